/*
 * Extension helpers for building Open XML Word and Excel packages, computing free numeric ids for
 * parts and child elements, walking element trees, remapping index-valued attributes and producing
 * validation reports. The id helpers read relationship ids such as "rId7" from a container's
 * parts, take the largest number and add one. The recursion and remapping helpers traverse every
 * descendant of an element, so they can be used together to renumber references across a whole
 * part. The validation helpers come in parallel sets for elements, packages and parts, each
 * funnelling into one shared text formatter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;
using System.Globalization;
using System.Threading;
using System.Text;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Validation;

using Drawing = DocumentFormat.OpenXml.Drawing;
using Wordprocessing = DocumentFormat.OpenXml.Wordprocessing;
using Spreadsheet = DocumentFormat.OpenXml.Spreadsheet;
using Presentation = DocumentFormat.OpenXml.Presentation;

namespace TELROBEX.ALLEVIO.Lib.DocumentExport.Processing
{
    public static class OpenXMLExtension
    {
        public const string REFERENCE_ID_PREFIX = "rId";


        #region OpenXmlPackage helpers
	
		/// <summary>
		/// Creates the package with auto-save on, so edits are written when the returned document
		/// is disposed; no main document part is added, so the caller must add one.
		/// </summary>
		public static WordprocessingDocument CreateWordprocessingDocument(string path)
		{
			WordprocessingDocument document = WordprocessingDocument.Create(path, WordprocessingDocumentType.Document, true);
			return document;
		}

        /// <summary>
        /// Builds a workbook with styles, shared string and theme parts, each holding an empty root
        /// element, and with an empty sheet list. No worksheet is created, so callers add sheets
        /// and their entries in Sheets themselves.
        /// </summary>
        public static SpreadsheetDocument CreateSpreadsheetDocument(string path)
        {
            SpreadsheetDocument document = SpreadsheetDocument.Create(path, SpreadsheetDocumentType.Workbook, true);
            WorkbookPart workbookPart = document.AddWorkbookPart();

            WorkbookStylesPart stylesheet = workbookPart.AddNewPart<WorkbookStylesPart>();
            SharedStringTablePart sharedStringTable = workbookPart.AddNewPart<SharedStringTablePart>();
            ThemePart themePart = workbookPart.AddNewPart<ThemePart>();

            // 1. Workbook
            Workbook workbook = new Workbook();

            // 2. Theme
            Drawing.Theme theme = new Drawing.Theme();

            // 3. Stylesheet
            Stylesheet styles = new Stylesheet();

            // 4. Sheets
            Sheets sheets = new Sheets();

            // 5. SST
            SharedStringTable sst = new SharedStringTable();

            // Link parts together.
            stylesheet.Stylesheet = styles;
            // Each new part is empty until its root element is assigned here; a part left without
            // a root has no XML content to save.
            themePart.Theme = theme;
            sharedStringTable.SharedStringTable = sst;
            workbook.Sheets = sheets;

            // Assign workbook to the package.
            workbookPart.Workbook = workbook;

            // Save the Workbook document.
            workbook.Save();

            return document;
        }

        /// <summary>
        /// Finds the largest numeric Id among the direct children of type T, read by reflection
        /// from a property named "Id". Only StringValue-typed ids are read; T without such a
        /// property, or with an Id of another type, gives 0.
        /// </summary>
        public static uint GetMaxChildId<T>(this OpenXmlElement element)
        {
            PropertyInfo idProperty = typeof(T).GetProperty("Id");
            if (idProperty == null)
            {
                return 0;
            }

            if (idProperty.PropertyType == typeof(StringValue))
            {
                uint id = 0;

                // The Where predicate writes the parsed number into id and Select reads it back
                // for the same child, which works because LINQ streams one child through both
                // steps before the next. Ids "2", "9" and "x" give 9; no parsable id gives null
                // from Max, which becomes 0.
                return element
                           .OfType<T>()
                           .Where(child => (idProperty.GetValue(child, null) != null && uint.TryParse(((StringValue)idProperty.GetValue(child, null)).Value, out id)))
                           .Select(child => (uint?)id)
                           .Max() ?? (uint)0;
            }

            return 0;
        }

		public static string GetNextReferenceId(this OpenXmlPartContainer partContainer)
		{
            return GetNextId(partContainer, REFERENCE_ID_PREFIX);
		}

        /// <summary>
        /// Returns only the number without a prefix, though the count is taken from ids starting
        /// with "rId"; with parts rId1 and rId4 the result is "5".
        /// </summary>
        public static string GetNextId(this OpenXmlPartContainer partContainer)
        {
			return (GetMaxId(partContainer) + 1).ToString();
		}
		
		/// <summary>
		/// With parts "rId1", "rId3" and prefix "rId" this returns "rId4"; with no matching parts
		/// it returns prefix + "1".
		/// </summary>
		public static string GetNextId(this OpenXmlPartContainer partContainer, string idPrefix)
		{
			return idPrefix + (GetMaxId(partContainer, idPrefix) + 1);
		}
        
		
		
		public static uint GetMaxReferenceId(this OpenXmlPartContainer partContainer)
		{
			return GetMaxId(partContainer, REFERENCE_ID_PREFIX);
		}
		
		public static uint GetMaxId(this OpenXmlPartContainer partContainer)
		{
			return GetMaxId(partContainer, REFERENCE_ID_PREFIX);
		}
		
		/// <summary>
		/// A null container counts as having no ids and gives 0, so the next id is then 1.
		/// </summary>
		public static uint GetMaxId(this OpenXmlPartContainer partContainer, string idPrefix)
		{
			if (partContainer == null)
			{
				return 0;
			}
			
			uint id = 0;
			// Relationship ids are matched by ordinal prefix and the remainder must parse as uint:
			// "rId12" gives 12, while "rIdA" or "rId" alone are skipped. The shared id variable
			// works the same way as in GetMaxChildId.
			return partContainer.Parts.Where(partPair => partPair.RelationshipId.StartsWith(idPrefix) &&
			                                             uint.TryParse(partPair.RelationshipId.Substring(idPrefix.Length), out id))
								.Select(partPair => (uint?)id)
								.Max() ?? (uint)0;
		}


        /// <summary>
        /// Filters by the runtime type of each part, so subclasses of T match too; only parts
        /// directly under this container are returned.
        /// </summary>
        public static IEnumerable<IdPartPair> GetParts<T>(this OpenXmlPartContainer partContainer) where T : OpenXmlPart
        {
            return partContainer.Parts.Where(idPartPair => (idPartPair.OpenXmlPart is T));
        }

		#endregion
		
		
		#region Node Recursion Helpers
		
		public static void VisitNodesRecursivePostOrder(this OpenXmlElement element, Action<OpenXmlElement> callback)
		{
			VisitNodesRecursivePostOrder<OpenXmlElement>(element, callback);
		}
		
		/// <summary>
		/// Calls the callback for children before their parent, so the callback can change or
		/// remove an element's children after they have been visited. Every descendant is walked
		/// whatever its type; T only filters which nodes reach the callback, and a null callback
		/// walks the tree without doing anything.
		/// </summary>
		public static void VisitNodesRecursivePostOrder<T>(this OpenXmlElement element, Action<T> callback) where T : OpenXmlElement
		{
			foreach (OpenXmlElement child in element)
			{
				VisitNodesRecursivePostOrder<T>(child, callback);
			}
			
			if (callback != null && element is T)
			{
				callback((T)element);
			}
		}
		
		
		
		public static void VisitNodesRecursivePreOrder(this OpenXmlElement element, Action<OpenXmlElement> callback)
		{
			VisitNodesRecursivePreOrder<OpenXmlElement>(element, callback);
		}
		
		/// <summary>
		/// Calls the callback for a parent before its children, so children the callback adds to
		/// the current element are visited too.
		/// </summary>
		public static void VisitNodesRecursivePreOrder<T>(this OpenXmlElement element, Action<T> callback) where T : OpenXmlElement
		{
			if (callback != null && element is T)
			{
				callback((T)element);
			}
			
			foreach (OpenXmlElement child in element)
			{
				VisitNodesRecursivePreOrder<T>(child, callback);
			}
		}

		#endregion
		
		
		#region Attribute Reference Updater Helpers
		
		/// <summary>
		/// Applies the remapping to the element itself and then to every descendant, in pre-order.
		/// </summary>
		public static void ReallocateIndicesInAttributesRecursive(this OpenXmlElement element, string xmlAttribute, IDictionary<uint,uint> indexAssociation)
		{
			ReallocateIndicesInAttribute(element, xmlAttribute, indexAssociation);
			foreach (OpenXmlElement child in element)
			{
				child.ReallocateIndicesInAttributesRecursive(xmlAttribute, indexAssociation);
			}
        }

        /// <summary>
        /// Matches attributes by local name in any namespace. A value such as " 3 " is trimmed,
        /// parsed as 3 and, with the map {3 → 7}, becomes "7"; values that do not parse or have no
        /// entry in the map are left unchanged.
        /// </summary>
        public static void ReallocateIndicesInAttribute(this OpenXmlElement element, string xmlAttribute, IDictionary<uint, uint> indexAssociation)
        {
            // The matching attributes are taken into a list first, because the loop removes and
            // re-adds attributes on the same element.
            IList<OpenXmlAttribute> attributes = element
                .GetAttributes()
                .Where(a => a.LocalName == xmlAttribute)
                .ToList();

            uint oldValue;
            uint newValue;
            foreach (OpenXmlAttribute attr in attributes)
            {
                if (uint.TryParse(attr.Value.Trim(), out oldValue) && indexAssociation.TryGetValue(oldValue, out newValue))
                {
                    // The old attribute is removed before the new one is set, keeping its prefix
                    // and namespace, so the element ends with one attribute of that name.
                    element.RemoveAttribute(attr.LocalName, attr.NamespaceUri);
                    element.SetAttribute(new OpenXmlAttribute(attr.Prefix, attr.LocalName, attr.NamespaceUri, newValue.ToString()));
                }
            }
		}
		
		public static void ReallocateIndicesInAttributesRecursive(this OpenXmlElement element, string xmlAttribute, IDictionary<string,string> indexAssociation)
		{
			ReallocateIndicesInAttribute(element, xmlAttribute, indexAssociation);
			foreach (OpenXmlElement child in element)
			{
				child.ReallocateIndicesInAttributesRecursive(xmlAttribute, indexAssociation);
			}
		}
		
		/// <summary>
		/// Same remapping as the uint overload but by trimmed string key, so no parsing is done and
		/// an unparsable value can still be mapped, e.g. "rId2" to "rId5".
		/// </summary>
		public static void ReallocateIndicesInAttribute(this OpenXmlElement element, string xmlAttribute, IDictionary<string,string> indexAssociation)
		{
			IList<OpenXmlAttribute> attributes = element
				                                        .GetAttributes()
				                                        .Where(a => a.LocalName == xmlAttribute)
				                                        .ToList();
			
			string newValue;
			foreach (OpenXmlAttribute attr in attributes)
			{
				if (indexAssociation.TryGetValue(attr.Value.Trim(), out newValue))
				{
					element.RemoveAttribute(attr.LocalName, attr.NamespaceUri);
					element.SetAttribute(new OpenXmlAttribute(attr.Prefix, attr.LocalName, attr.NamespaceUri, newValue));
				}
			}
		}

		#endregion
		
		
		#region Document part validation helpers (3 overloads)

		public static IEnumerable<ValidationErrorInfo> Validate(this OpenXmlElement element)
		{
			OpenXmlValidator validator = new OpenXmlValidator();
			return validator.Validate(element);
		}

		/// <summary>
		/// Switches the thread to the invariant culture while validating, so any culture-sensitive
		/// formatting in the report does not depend on the machine. The validator's results are
		/// enumerated inside GenerateValidationResultString, so errors raised during validation
		/// fall under this catch and come back as the report text. The finally block restores the
		/// caller's culture on both paths.
		/// </summary>
		public static string GetValidationReport(this OpenXmlElement element)
		{
			CultureInfo temp = Thread.CurrentThread.CurrentCulture;
			try
			{
				Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
				return GenerateValidationResultString(element.Validate());
			}
			catch (Exception ex)
			{
				return ex.Message;
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = temp;
			}
		}

		/// <summary>
		/// Writes the report to Console.Out.
		/// </summary>
		public static void WriteValidationReport(this OpenXmlElement element)
		{
			element.WriteValidationReport(Console.Out);
		}

		/// <summary>
		/// FileMode.Create replaces any existing file at the path.
		/// </summary>
		public static void WriteValidationReport(this OpenXmlElement element, string path)
		{
			using (FileStream fs = new FileStream(path, FileMode.Create))
			{
				element.WriteValidationReport(fs);
			}
		}

		/// <summary>
		/// Disposing the StreamWriter also closes the given stream, so the caller cannot keep
		/// writing to it afterwards.
		/// </summary>
		public static void WriteValidationReport(this OpenXmlElement element, Stream output)
		{
			using (StreamWriter sw = new StreamWriter(output))
			{
				element.WriteValidationReport(sw);
			}
		}

		public static void WriteValidationReport(this OpenXmlElement element, TextWriter output)
		{
			output.Write(element.GetValidationReport());
		}

        /// <summary>
        /// Validates the whole package, all its parts, in one pass.
        /// </summary>
        public static IEnumerable<ValidationErrorInfo> Validate(this OpenXmlPackage document)
        {
            OpenXmlValidator validator = new OpenXmlValidator();
            return validator.Validate(document);
        }

        /// <summary>
        /// Same culture switch, exception-to-text handling and culture restore as the element
        /// overload, applied to the whole package.
        /// </summary>
        public static string GetValidationReport(this OpenXmlPackage document)
        {
            CultureInfo temp = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                return GenerateValidationResultString(document.Validate());
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = temp;
            }
        }

        public static void WriteValidationReport(this OpenXmlPackage document)
        {
            document.WriteValidationReport(Console.Out);
        }

        public static void WriteValidationReport(this OpenXmlPackage document, string path)
        {
            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                document.WriteValidationReport(fs);
            }
        }

        public static void WriteValidationReport(this OpenXmlPackage document, Stream output)
        {
            using (StreamWriter sw = new StreamWriter(output))
            {
                document.WriteValidationReport(sw);
            }
        }

        public static void WriteValidationReport(this OpenXmlPackage document, TextWriter output)
        {
            output.Write(document.GetValidationReport());
        }

        /// <summary>
        /// Validates one part, including its relationships to other parts.
        /// </summary>
        public static IEnumerable<ValidationErrorInfo> Validate(this OpenXmlPart part)
        {
            OpenXmlValidator validator = new OpenXmlValidator();
            return validator.Validate(part);
        }

        public static string GetValidationReport(this OpenXmlPart part)
        {
            CultureInfo temp = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                return GenerateValidationResultString(part.Validate());
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = temp;
            }
        }

        public static void WriteValidationReport(this OpenXmlPart part)
        {
            part.WriteValidationReport(Console.Out);
        }

        public static void WriteValidationReport(this OpenXmlPart part, string path)
        {
            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                part.WriteValidationReport(fs);
            }
        }

        public static void WriteValidationReport(this OpenXmlPart part, Stream output)
        {
            using (StreamWriter sw = new StreamWriter(output))
            {
                part.WriteValidationReport(sw);
            }
        }

        public static void WriteValidationReport(this OpenXmlPart part, TextWriter output)
        {
            output.Write(part.GetValidationReport());
        }

        /// <summary>
        /// Formats each error as a numbered block with its description, type, node, XPath and part
        /// URI, separated by a dashed line. The closing count line is added only if there was at
        /// least one error, so a valid target yields an empty string; two errors end with
        /// "count=2".
        /// </summary>
        private static string GenerateValidationResultString(IEnumerable<ValidationErrorInfo> errors)
        {
            StringBuilder sb = new StringBuilder();
            int count = 0;
            foreach (ValidationErrorInfo info in errors)
            {
                count++;
                sb.AppendLine("Error " + count);
                sb.AppendLine("Description: " + info.Description);
                sb.AppendLine("ErrorType: " + info.ErrorType);
                sb.AppendLine("Node: " + info.Node);
                sb.AppendLine("Path: " + info.Path.XPath);
                sb.AppendLine("Part: " + info.Part.Uri);
                sb.AppendLine("-------------------------------------------");
            }

            if (count > 0)
            {
                sb.Append("count=");
                sb.AppendLine(count.ToString());
            }

            return sb.ToString();
        }
		#endregion

    }
}
