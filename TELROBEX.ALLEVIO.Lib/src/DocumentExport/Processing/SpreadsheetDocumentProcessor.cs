using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace TELROBEX.ALLEVIO.Lib.DocumentExport.Processing
{
    public class SpreadsheetDocumentProcessor : DocumentProcessor
    {
        #region Constants

        private const string BORDER_ID_ATTRIBUTE = "borderId";
        private const string FORMAT_ID_ATTRIBUTE = "xfId";
        private const string NUMBERING_FORMAT_ID_ATTRIBUTE = "numFmtId";
        private const string FILL_ID_ATTRIBUTE = "fillId";
        private const string FONT_ID_ATTRIBUTE = "fontId";
        private const string COLUMN_STYLE_ID_ATTRIBUTE = "style";
        private const string ROW_STYLE_ID_ATTRIBUTE = "s";
        private const string CELL_STYLE_ID_ATTRIBUTE = "s";
        private const string DIFFERENTIAL_FORMAT_ID_ATTRIBUTE = "dxfId";

        private const uint MIN_CUSTOM_NUMBERING_FORMAT_ID = 164;

        // Das Duplikat-Zeichen, das an einen Tabellennamen angefügt wird
        private const string DUPLICATE_SHEET_NUMBER_PREFIX = "#";

        #endregion Constants

        #region Members

        /// <summary>
        /// Gets the document.
        /// </summary>
        /// <value>The document.</value>
        private SpreadsheetDocument document;

        /// <summary>
        /// Represents the processing state of the document processing.
        /// </summary>
        private bool finished;

        #endregion Members

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SpreadsheetDocumentProcessor" /> class.
        /// </summary>
        /// <param name="document">The document.</param>
        public SpreadsheetDocumentProcessor(SpreadsheetDocument document)
        {
            this.document = document;
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// Gets the document.
        /// </summary>
        /// <value>The document.</value>
        public SpreadsheetDocument Document
        {
            get { return this.document; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Creates a new spreadsheet document at the given path.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns>SpreadsheetDocumentProcessor.</returns>
        public static SpreadsheetDocumentProcessor Create(string path)
        {
            SpreadsheetDocumentProcessor processor = new SpreadsheetDocumentProcessor(
                SpreadsheetDocument.Create(path, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook)
            );
            // The new package gets its workbook, styles and shared strings before it is returned.
            processor.InitialiseNewSpreadsheetDocument();

            return processor;
        }

        /// <summary>
        /// Öffnet ein bestehendes Spreadsheet-Dokument zur Bearbeitung.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns>SpreadsheetDocumentProcessor.</returns>
        public static SpreadsheetDocumentProcessor Open(string path)
        {
            return new SpreadsheetDocumentProcessor(
                SpreadsheetDocument.Open(path, true)
            );
        }

        /// <summary>
        /// Erstellt ein neues Spreadsheet-Dokument am angegebenen Pfad, wenn unter dem Pfad noch
        /// keine Datei liegt bzw. öffnet das vorhandene Spreadsheet-Dokument am anzegebenen Pfad.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns>SpreadsheetDocumentProcessor.</returns>
        public static SpreadsheetDocumentProcessor CreateOrOpen(string path)
        {
            // An existing file is opened read-write, and a new one is created and initialised.
            if (File.Exists(path))
            {
                return SpreadsheetDocumentProcessor.Open(path);
            }
            else
            {
                return SpreadsheetDocumentProcessor.Create(path);
            }
        }

        /// <summary>
        /// Initialises the new spreadsheet document.
        /// </summary>
        public void InitialiseNewSpreadsheetDocument()
        {
            CheckState();
            // Add a WorkbookPart to the document.
            WorkbookPart workbookPart = this.document.AddWorkbookPart();

            // Empty style and shared string parts are created up front. A later merge then clones
            // each source section into them unchanged, and no indices need remapping.
            workbookPart.AddNewPart<WorkbookStylesPart>(workbookPart.GetNextReferenceId()).Stylesheet = new Stylesheet();
            workbookPart.AddNewPart<SharedStringTablePart>(workbookPart.GetNextReferenceId()).SharedStringTable = new SharedStringTable();
            // The workbook part is moved to the next free relationship id of the package.
            this.document.ChangeIdOfPart(workbookPart, this.document.GetNextReferenceId());

            // Add Sheets to the Workbook.
            workbookPart.Workbook = new Workbook { Sheets = new Sheets() };
        }

        /// <summary>
        /// Erstellt einen neues Arbeitsblatt.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns>Worksheet.</returns>
        public DocumentFormat.OpenXml.Spreadsheet.Worksheet CreateWorksheet(string name)
        {
            CheckState();

            WorkbookPart workbookPart = document.WorkbookPart;
            if (workbookPart == null)
            {
                workbookPart = document.AddWorkbookPart();
            }

            // Erstelle das Buch, wenn nicht vorhanden
            Workbook workbook = workbookPart.Workbook;
            if (workbook == null)
            {
                workbook = new Workbook();
                workbookPart.Workbook = workbook;
            }

            // Erstelle den Sheets-Container, wenn nicht vorhanden
            DocumentFormat.OpenXml.Spreadsheet.Sheets sheets = workbook.Sheets;
            if (sheets == null)
            {
                sheets = new DocumentFormat.OpenXml.Spreadsheet.Sheets();
                workbook.Sheets = sheets;
            }

            // Add a blank WorksheetPart.
            string worksheetPartId = workbookPart.GetNextReferenceId();
            // The worksheet starts with an empty SheetData, the minimal content of a worksheet.
            DocumentFormat.OpenXml.Spreadsheet.Worksheet worksheet = new DocumentFormat.OpenXml.Spreadsheet.Worksheet(new SheetData());
            WorksheetPart worksheetPart = workbookPart.AddNewPart<WorksheetPart>(worksheetPartId);
            worksheetPart.Worksheet = worksheet;

            Sheet sheet = new Sheet
            {
                SheetId = this.GetMaxSheetId(sheets) + 1,
                Name = name,
                Id = worksheetPartId
            };

            sheets.Append(sheet);

            return worksheet;
        }

        /// <summary>
        /// Merges the specified source into merged document.
        /// </summary>
        /// <param name="sourcePath">The path to the source document.</param>
        /// <returns>IEnumerable&lt;WorksheetPart&gt;.</returns>
        public IEnumerable<WorksheetPart> Merge(string sourcePath)
        {
            CheckState();

            // The source is opened read-only, and the merge only reads from it.
            using (SpreadsheetDocument source = SpreadsheetDocument.Open(sourcePath, false))
            {
                return Merge(source);
            }
        }

        /// <summary>
        /// Merges the specified source into merged document.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns>IEnumerable&lt;WorksheetPart&gt;.</returns>
        public IEnumerable<WorksheetPart> Merge(SpreadsheetDocument source)
        {
            CheckState();

            // A null source, or no target document, gives an empty result instead of an exception.
            if (this.document == null || source == null)
            {
                return new List<WorksheetPart>();
            }

            // Merge the worksheet parts
            return MergeWorkbookPart(this.document, source);
        }

        /// <summary>
        /// Retrieves all worksheet parts.
        /// </summary>
        /// <returns>A list containing all wort</returns>
        public IEnumerable<WorksheetPart> GetAllWorksheetParts()
        {
            // The result is never null. It is empty when there is no workbook part.
            IEnumerable<WorksheetPart> worksheetParts = null;
            WorkbookPart workbookPart = null;
            if ((workbookPart = this.document.WorkbookPart) != null)
            {
                worksheetParts = workbookPart.WorksheetParts;
            }

            if (worksheetParts == null)
            {
                worksheetParts = Enumerable.Empty<WorksheetPart>();
            }

            return worksheetParts;
        }

        /// <summary>
        /// Finishes this document.
        /// </summary>
        public void Finish()
        {
            // Closing saves and releases the package. After this the document must not be used.
            this.document.Close();
        }

        #endregion Methods

        #region Merger Methods

        /// <summary>
        /// Merges the workbook part.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="source">The source.</param>
        /// <returns>IEnumerable of worksheet parts that have been newly added to the target</returns>
        private IEnumerable<WorksheetPart> MergeWorkbookPart(SpreadsheetDocument target, SpreadsheetDocument source)
        {
            // Wenn dadurch eine vollständige Übernahme möglich wird, benutze diese als Performance-Optimierung
            IList<WorksheetPart> newWorksheetParts = null;

            if (source.WorkbookPart != null)
            {
                if (target.WorkbookPart == null)
                {
                    // When the target has no workbook part, the source part is added whole, with
                    // its sub-parts. No sheet parts are collected then, so the returned list is
                    // empty.
                    target.AddPart(source.WorkbookPart, target.GetNextReferenceId());
                }
                else
                {
                    IDictionary<uint, uint> sharedStringIndexAssociation;
                    IDictionary<uint, uint> styleIndexAssociation;
                    IDictionary<uint, uint> differentialFormatIndexAssociation;
                    IDictionary<string, string> worksheetIndexAssociation;
                    IDictionary<string, string> sheetNameAssociation;

                    this.MergeThemePart(target.WorkbookPart, source.WorkbookPart);
                    this.MergeSharedStringTablePart(target.WorkbookPart, source.WorkbookPart, out sharedStringIndexAssociation);
                    this.MergeWorkbookStylesPart(target.WorkbookPart, source.WorkbookPart, out styleIndexAssociation, out differentialFormatIndexAssociation);
                    // Shared string and style maps must exist before this point, because
                    // MergeWorksheetParts rewrites copied cells with them. MergeWorkbook must also
                    // run first, since its relationship ids are the ids under which the worksheet
                    // parts get added.
                    this.MergeWorkbook(target.WorkbookPart, source.WorkbookPart, out worksheetIndexAssociation, out sheetNameAssociation);

                    this.MergeWorksheetParts(
                        target.WorkbookPart, source.WorkbookPart, worksheetIndexAssociation, sheetNameAssociation,
                        sharedStringIndexAssociation, styleIndexAssociation, differentialFormatIndexAssociation,
                        out newWorksheetParts
                    );
                }
            }

            // The result is never null. Callers get an empty list when nothing was merged.
            if (newWorksheetParts == null)
            {
                newWorksheetParts = new List<WorksheetPart>();
            }

            return newWorksheetParts;
        }

        /// <summary>
        /// Merges the theme part.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="source">The source.</param>
        private void MergeThemePart(WorkbookPart target, WorkbookPart source)
        {
            if (source.ThemePart != null)
            {
                if (target.ThemePart == null)
                {
                    target.AddPart(source.ThemePart, target.GetNextReferenceId());
                }
                else
                {
                    this.MergeTheme(target.ThemePart, source.ThemePart);
                }
            }
        }

        /// <summary>
        /// Merges the theme.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="source">The source.</param>
        private void MergeTheme(ThemePart target, ThemePart source)
        {
            if (source.Theme != null && source.Theme.ChildElements.Count > 0)
            {
                // A theme is copied only when the target has none or an empty one. Otherwise the
                // target theme stays and the source theme is dropped.
                if (target.Theme == null || target.Theme.ChildElements.Count == 0)
                {
                    target.Theme = (Theme)source.Theme.CloneNode(true);
                }
            }
        }

        /// <summary>
        /// Merges the shared string table part.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="source">The source.</param>
        /// <param name="sharedStringIndexAssociation">The shared string index association.</param>
        private void MergeSharedStringTablePart(WorkbookPart target, WorkbookPart source, out IDictionary<uint, uint> sharedStringIndexAssociation)
        {
            // Filter output
            sharedStringIndexAssociation = null;

            if (source.SharedStringTablePart != null)
            {
                if (target.SharedStringTablePart == null)
                {
                    // The whole source part is taken over, so source indices stay valid and the
                    // map stays empty.
                    target.AddPart(source.SharedStringTablePart, target.GetNextReferenceId());
                }
                else
                {
                    this.MergeSharedStringTable(target.SharedStringTablePart, source.SharedStringTablePart, out sharedStringIndexAssociation);
                }
            }

            if (sharedStringIndexAssociation == null)
            {
                sharedStringIndexAssociation = new Dictionary<uint, uint>();
            }
        }

        /// <summary>
        /// Merges the shared string table.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="source">The source.</param>
        /// <param name="sharedStringIndexAssociation">The shared string index association.</param>
        private void MergeSharedStringTable(SharedStringTablePart target, SharedStringTablePart source, out IDictionary<uint, uint> sharedStringIndexAssociation)
        {
            // Filter output
            sharedStringIndexAssociation = null;

            if (source.SharedStringTable != null)
            {
                if (target.SharedStringTable == null)
                {
                    // When the target table is empty, the whole source table is cloned and no
                    // index map is produced, because the source indices stay valid.
                    target.SharedStringTable = (SharedStringTable)source.SharedStringTable.CloneNode(true);
                }
                else
                {
                    this.MergeSharedStrings(target.SharedStringTable, source.SharedStringTable, out sharedStringIndexAssociation);
                    // After the merge, UniqueCount equals the number of items in the table.
                    target.SharedStringTable.UniqueCount = (uint)target.SharedStringTable.ChildElements.Count;

                    // Count is the total number of references. It is summed only when both tables
                    // state it. If the source does not state it, the target value is removed
                    // because the total is no longer known.
                    if (target.SharedStringTable.Count != null)
                    {
                        if (source.SharedStringTable.Count == null)
                        {
                            target.SharedStringTable.Count = null;
                        }
                        else
                        {
                            target.SharedStringTable.Count = target.SharedStringTable.Count.Value + source.SharedStringTable.Count.Value;
                        }
                    }
                }
            }

            if (sharedStringIndexAssociation == null)
            {
                sharedStringIndexAssociation = new Dictionary<uint, uint>();
            }
        }

        /// <summary>
        /// Merges the shared strings.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="source">The source.</param>
        /// <param name="sharedStringIndexAssociation">The shared string index association.</param>
        private void MergeSharedStrings(SharedStringTable target, SharedStringTable source, out IDictionary<uint, uint> sharedStringIndexAssociation)
        {
            // Speichert alle strings in einem Dictionary
            IDictionary<string, uint> stringsLookupTable = new Dictionary<string, uint>();
            uint index = 0, sourceStringIndex = 0, stringIndexAssociationIndex = 0;

            // Filter output
            sharedStringIndexAssociation = new Dictionary<uint, uint>();

            // The lookup is keyed by plain text and holds the target's index for each string.
            // Matching uses only Text, not the other child content of an item.
            foreach (SharedStringItem item in target)
            {
                if (item.Text != null && item.Text.Text != null && !stringsLookupTable.ContainsKey(item.Text.Text))
                {
                    stringsLookupTable.Add(item.Text.Text, index);
                }
                index++;
            }

            // Appended strings are numbered from here on. This count must be taken before the next
            // loop, because that loop reuses index as the out variable of TryGetValue.
            stringIndexAssociationIndex = index;

            foreach (SharedStringItem sharedStringItem in source)
            {
                // A source string whose text already exists in the target maps to the existing
                // index instead of being appended. Example: target "a","b","c" and source "b","d"
                // give the map 0→1 and 1→3, and only "d" is appended.
                if (sharedStringItem.Text != null && sharedStringItem.Text.Text != null && stringsLookupTable.TryGetValue(sharedStringItem.Text.Text, out index))
                {
                    // No entry is made when the index stays the same. ReallocateIndexInCellValue
                    // leaves values without an entry untouched, so a missing key means
                    // "unchanged".
                    if (sourceStringIndex != index)
                    {
                        sharedStringIndexAssociation.Add(sourceStringIndex, index);
                    }
                }
                else
                {
                    // Zeichenfolge ist bisher nicht vorhanden
                    target.AppendChild<OpenXmlElement>((OpenXmlElement)sharedStringItem.CloneNode(true));

                    // Index muss verändert werden
                    sharedStringIndexAssociation.Add(sourceStringIndex, stringIndexAssociationIndex);

                    stringIndexAssociationIndex++;
                }

                sourceStringIndex++;
            }

        }

        /// <summary>
        /// Merges the stylesheet.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="source">The source.</param>
        private void MergeWorkbookStylesPart(WorkbookPart target, WorkbookPart source, out IDictionary<uint, uint> styleIndexAssociation, out IDictionary<uint, uint> differentialFormatIndexAssociation)
        {
            // Filter output
            styleIndexAssociation = null;
            differentialFormatIndexAssociation = null;

            if (source.WorkbookStylesPart != null)
            {
                if (target.WorkbookStylesPart == null)
                {
                    target.AddPart(source.WorkbookStylesPart, target.GetNextReferenceId());
                }
                else
                {
                    this.MergeStylesheet(target.WorkbookStylesPart, source.WorkbookStylesPart, out styleIndexAssociation, out differentialFormatIndexAssociation);
                }
            }

            if (styleIndexAssociation == null)
            {
                styleIndexAssociation = new Dictionary<uint, uint>();
            }

            if (differentialFormatIndexAssociation == null)
            {
                differentialFormatIndexAssociation = new Dictionary<uint, uint>();
            }
        }

        /// <summary>
        /// Merges the stylesheet.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="source">The source.</param>
        /// <param name="cellStyleIndexAssociation"></param>
        /// <param name="differentialFormatIndexAssociation">The differential format index association.</param>
        private void MergeStylesheet(WorkbookStylesPart target, WorkbookStylesPart source, out IDictionary<uint, uint> cellStyleIndexAssociation, out IDictionary<uint, uint> differentialFormatIndexAssociation)
        {
            cellStyleIndexAssociation = null;
            differentialFormatIndexAssociation = null;

            if (source.Stylesheet != null)
            {
                if (target.Stylesheet == null)
                {
                    target.Stylesheet = (Stylesheet)source.Stylesheet.CloneNode(true);
                }
                else
                {
                    this.MergeStyles(target.Stylesheet, source.Stylesheet, out cellStyleIndexAssociation, out differentialFormatIndexAssociation);
                }
            }

            if (cellStyleIndexAssociation == null)
            {
                cellStyleIndexAssociation = new Dictionary<uint, uint>();
            }

            if (differentialFormatIndexAssociation == null)
            {
                differentialFormatIndexAssociation = new Dictionary<uint, uint>();
            }
        }

        /// <summary>
        /// Merges the styles.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="source">The source.</param>
        /// <param name="styleIndexAssociation">The style index association.</param>
        /// <param name="differentialFormatIndexAssociation">The differential format index association.</param>
        private void MergeStyles(Stylesheet target, Stylesheet source, out IDictionary<uint, uint> styleIndexAssociation, out IDictionary<uint, uint> differentialFormatIndexAssociation)
        {
            IDictionary<uint, uint> mruColorIndexAssociation = null;
            // Each map goes from a source index to a target index. A missing key means the index
            // is unchanged.
            IDictionary<uint, uint> borderColorIndexAssociation = null;
            IDictionary<uint, uint> fillIndexAssociation = null;
            IDictionary<uint, uint> fontIndexAssociation = null;
            IDictionary<uint, uint> numberingFormatAssociation = null;
            IDictionary<uint, uint> tableStyleIndexAssociation = null;
            IDictionary<uint, uint> cellStyleFormatIndexAssociation = null;
            IDictionary<uint, uint> cellStyleIndexAssociation = null;

            // Filter output parameters
            styleIndexAssociation = null;
            differentialFormatIndexAssociation = null;

            if (source.Colors != null)
            {
                if (target.Colors == null)
                {
                    // When the target lacks this section, the source section is cloned unchanged,
                    // so the source indices stay valid and the map stays empty. The same holds for
                    // each section below.
                    target.Colors = (Colors)source.Colors.CloneNode(true);
                }
                else
                {
                    this.MergeColors(target.Colors, source.Colors, out mruColorIndexAssociation);
                }
            }

            // Erstelle leere Verknüpfung, falls keine Verknüpfungen erzeugt werden konnten
            if (mruColorIndexAssociation == null)
            {
                mruColorIndexAssociation = new Dictionary<uint, uint>();
            }

            if (source.Borders != null)
            {
                if (target.Borders == null)
                {
                    target.Borders = (Borders)source.Borders.CloneNode(true);
                }
                else
                {
                    this.MergeBorders(target.Borders, source.Borders, out borderColorIndexAssociation);
                    ((Borders)target.Borders).Count = (uint)(target.Borders.ChildElements.Count);
                }
            }

            // Erstelle leere Verknüpfung, falls keine Verknüpfungen erzeugt werden konnten
            if (borderColorIndexAssociation == null)
            {
                borderColorIndexAssociation = new Dictionary<uint, uint>();
            }

            if (source.DifferentialFormats != null)
            {
                if (target.DifferentialFormats == null)
                {
                    target.DifferentialFormats = (DifferentialFormats)source.DifferentialFormats.CloneNode(true);
                }
                else
                {
                    this.MergeDifferentialFormats(target.DifferentialFormats, source.DifferentialFormats, out differentialFormatIndexAssociation);
                    target.DifferentialFormats.Count = (uint)target.DifferentialFormats.ChildElements.Count;
                }
            }

            // Erstelle leere Verknüpfung, falls keine Verknüpfungen erzeugt werden konnten
            if (differentialFormatIndexAssociation == null)
            {
                differentialFormatIndexAssociation = new Dictionary<uint, uint>();
            }

            if (source.Fills != null)
            {
                if (target.Fills == null)
                {
                    target.Fills = (Fills)source.Fills.CloneNode(true);
                }
                else
                {
                    this.MergeFills(target.Fills, source.Fills, out fillIndexAssociation);
                    ((Fills)target.Fills).Count = (uint)(target.Fills.ChildElements.Count);
                }
            }

            // Erstelle leere Verknüpfung, falls keine Verknüpfungen erzeugt werden konnten
            if (fillIndexAssociation == null)
            {
                fillIndexAssociation = new Dictionary<uint, uint>();
            }

            if (source.Fonts != null)
            {
                if (target.Fonts == null)
                {
                    target.Fonts = (DocumentFormat.OpenXml.Spreadsheet.Fonts)source.Fonts.CloneNode(true);
                }
                else
                {
                    this.MergeFonts(target.Fonts, source.Fonts, out fontIndexAssociation);
                    ((DocumentFormat.OpenXml.Spreadsheet.Fonts)target.Fonts).Count = (uint)(target.Fonts.ChildElements.Count);
                }
            }

            // Erstelle leere Verknüpfung, falls keine Verknüpfungen erzeugt werden konnten
            if (fontIndexAssociation == null)
            {
                fontIndexAssociation = new Dictionary<uint, uint>();
            }

            if (source.NumberingFormats != null)
            {
                if (target.NumberingFormats == null)
                {
                    target.NumberingFormats = (NumberingFormats)source.NumberingFormats.CloneNode(true);
                }
                else
                {
                    this.MergeNumberingFormats(target.NumberingFormats, source.NumberingFormats, out numberingFormatAssociation);
                    target.NumberingFormats.Count = (uint)target.NumberingFormats.ChildElements.Count;
                }
            }

            // Erstelle leere Verknüpfung, falls keine Verknüpfungen erzeugt werden konnten
            if (numberingFormatAssociation == null)
            {
                numberingFormatAssociation = new Dictionary<uint, uint>();
            }

            if (source.TableStyles != null)
            {
                if (target.TableStyles == null)
                {
                    target.TableStyles = (TableStyles)source.TableStyles.CloneNode(true);
                }
                else
                {
                    this.MergeTableStyles(target.TableStyles, source.TableStyles, differentialFormatIndexAssociation, out tableStyleIndexAssociation);
                    ((TableStyles)target.TableStyles).Count = (uint)target.TableStyles.ChildElements.Count;
                }
            }

            // Erstelle leere Verknüpfung, falls keine Verknüpfungen erzeugt werden konnten
            if (tableStyleIndexAssociation == null)
            {
                tableStyleIndexAssociation = new Dictionary<uint, uint>();
            }

            if (source.CellStyleFormats != null)
            {
                if (target.CellStyleFormats == null)
                {
                    target.CellStyleFormats = (CellStyleFormats)source.CellStyleFormats.CloneNode(true);
                }
                else
                {
                    // The border, fill, font and numbering format maps must be complete at this
                    // point, which is why those sections are merged first.
                    this.MergeCellStyleFormats(
                        target.CellStyleFormats, source.CellStyleFormats,
                        borderColorIndexAssociation, fillIndexAssociation, fontIndexAssociation, numberingFormatAssociation,
                        out cellStyleFormatIndexAssociation
                    );

                    ((CellStyleFormats)target.CellStyleFormats).Count = (uint)target.CellStyleFormats.ChildElements.Count;
                }
            }

            // Erstelle leere Verknüpfung, falls keine Verknüpfungen erzeugt werden konnten
            if (cellStyleFormatIndexAssociation == null)
            {
                cellStyleFormatIndexAssociation = new Dictionary<uint, uint>();
            }

            if (source.CellStyles != null)
            {
                if (target.CellStyles == null)
                {
                    target.CellStyles = (CellStyles)source.CellStyles.CloneNode(true);
                }
                else
                {
                    // This needs the cell style format map, so it must come after the cell style
                    // format merge.
                    this.MergeCellStyles(target.CellStyles, source.CellStyles, cellStyleFormatIndexAssociation, out cellStyleIndexAssociation);
                    ((CellStyles)target.CellStyles).Count = (uint)target.CellStyles.ChildElements.Count;
                }
            }

            if (cellStyleIndexAssociation == null)
            {
                cellStyleIndexAssociation = new Dictionary<uint, uint>();
            }

            if (source.CellFormats != null)
            {
                if (target.CellFormats == null)
                {
                    target.CellFormats = (CellFormats)source.CellFormats.CloneNode(true);
                }
                else
                {
                    // This needs every earlier map, so cell formats are merged last. Its result is
                    // the style map used for worksheet cells.
                    this.MergeCellFormats(
                        target.CellFormats, source.CellFormats,
                        borderColorIndexAssociation, fillIndexAssociation, fontIndexAssociation, numberingFormatAssociation,
                        cellStyleFormatIndexAssociation, out styleIndexAssociation
                    );

                    ((CellFormats)target.CellFormats).Count = (uint)target.CellFormats.ChildElements.Count;
                }
            }

            if (styleIndexAssociation == null)
            {
                styleIndexAssociation = new Dictionary<uint, uint>();
            }
        }

        /// <summary>
        /// Merges the colors.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="source">The source.</param>
        /// <param name="mruColorIndexAssociation">The mru color index association.</param>
        private void MergeColors(Colors target, Colors source, out IDictionary<uint, uint> mruColorIndexAssociation)
        {
            // Filter out parameters
            mruColorIndexAssociation = null;

            // Merge indexed colors
            if (source.IndexedColors != null)
            {
                if (target.IndexedColors == null)
                {
                    target.IndexedColors = (IndexedColors)source.IndexedColors.CloneNode(true);
                }
                else
                {
                    // Indexed colors are appended without building an index map.
                    this.MergeIndexedColors(target.IndexedColors, source.IndexedColors);
                }
            }

            // Merge mru colors
            if (source.MruColors != null)
            {
                if (target.MruColors == null)
                {
                    target.MruColors = (MruColors)source.MruColors.CloneNode(true);
                }
                else
                {
                    this.MergeMruColors(target.MruColors, source.MruColors, out mruColorIndexAssociation);
                }
            }

            // Erstelle leere Verknüpfung, falls keine Verknüpfungen erzeugt werden konnten
            if (mruColorIndexAssociation == null)
            {
                mruColorIndexAssociation = new Dictionary<uint, uint>();
            }
        }

        /// <summary>
        /// Merges the indexed colors.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="source">The source.</param>
        private void MergeIndexedColors(IndexedColors target, IndexedColors source)
        {
            foreach (var element in source)
            {
                target.AppendChild(element.CloneNode(true));
            }
        }

        /// <summary>
        /// Merges the mined colors.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="source">The source.</param>
        /// <param name="mruColorIndexAssociation">The mru color index association.</param>
        private void MergeMruColors(MruColors target, MruColors source, out IDictionary<uint, uint> mruColorIndexAssociation)
        {
            // Filter out parameters
            mruColorIndexAssociation = new Dictionary<uint, uint>();

            // Register the next available color in the target document
            uint colorIndex = (uint)target.LongCount();

            uint mruColorAssociationIndex = 0;
            foreach (var element in source)
            {
                target.AppendChild(element.CloneNode(true));

                // The indices can only be equal when the target started empty. Equal indices get
                // no entry, and a missing key means "unchanged".
                if (mruColorAssociationIndex != colorIndex)
                {
                    mruColorIndexAssociation.Add(mruColorAssociationIndex, colorIndex);
                }

                colorIndex++;
                mruColorAssociationIndex++;
            }
        }

        /// <summary>
        /// Merges the borders.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="source">The source.</param>
        /// <param name="borderColorIndexAssociation">The border color index association.</param>
        private void MergeBorders(Borders target, Borders source, out IDictionary<uint, uint> borderColorIndexAssociation)
        {
            // Filter out parameters
            borderColorIndexAssociation = new Dictionary<uint, uint>();

            // Register the next available color in the target document
            uint colorIndex = (uint)target.LongCount();

            uint borderColorAssociationIndex = 0;
            foreach (var element in source)
            {
                target.AppendChild(element.CloneNode(true));

                if (borderColorAssociationIndex != colorIndex)
                {
                    borderColorIndexAssociation.Add(borderColorAssociationIndex, colorIndex);
                }

                colorIndex++;
                borderColorAssociationIndex++;
            }
        }

        /// <summary>
        /// Merges the differential formats.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="source">The source.</param>
        /// <param name="differentialFormatIndexAssociation">The differential format index association.</param>
        private void MergeDifferentialFormats(DifferentialFormats target, DifferentialFormats source, out IDictionary<uint, uint> differentialFormatIndexAssociation)
        {
            // Filter out parameters
            differentialFormatIndexAssociation = new Dictionary<uint, uint>();

            // Register the next available color in the target document
            uint differentialFormatIndex = (uint)target.LongCount();

            uint differentialFormatAssociationIndex = 0;
            foreach (var element in source)
            {
                target.AppendChild(element.CloneNode(true));

                if (differentialFormatAssociationIndex != differentialFormatIndex)
                {
                    differentialFormatIndexAssociation.Add(differentialFormatAssociationIndex, differentialFormatIndex);
                }

                differentialFormatIndex++;
                differentialFormatAssociationIndex++;
            }
        }

        /// <summary>
        /// Merges the fills.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="source">The source.</param>
        /// <param name="fillIndexAssociation">The fill index association.</param>
        private void MergeFills(Fills target, Fills source, out IDictionary<uint, uint> fillIndexAssociation)
        {
            // Filter out parameters
            fillIndexAssociation = new Dictionary<uint, uint>();

            // Register the next available color in the target document
            uint fillIndex = (uint)target.LongCount();

            uint fillAssociationIndex = 0;
            foreach (var element in source)
            {
                target.AppendChild(element.CloneNode(true));

                if (fillAssociationIndex != fillIndex)
                {
                    fillIndexAssociation.Add(fillAssociationIndex, fillIndex);
                }

                fillIndex++;
                fillAssociationIndex++;
            }
        }

        /// <summary>
        /// Merges the fonts.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="source">The source.</param>
        /// <param name="fontIndexAssociation">The font index association.</param>
        private void MergeFonts(DocumentFormat.OpenXml.Spreadsheet.Fonts target, DocumentFormat.OpenXml.Spreadsheet.Fonts source, out IDictionary<uint, uint> fontIndexAssociation)
        {
            // Filter out parameters
            fontIndexAssociation = new Dictionary<uint, uint>();

            // Register the next available color in the target document
            uint fontIndex = (uint)target.LongCount();

            uint fontAssociationIndex = 0;
            foreach (var element in source)
            {
                target.AppendChild(element.CloneNode(true));

                if (fontAssociationIndex != fontIndex)
                {
                    fontIndexAssociation.Add(fontAssociationIndex, fontIndex);
                }

                fontIndex++;
                fontAssociationIndex++;
            }
        }

        /// <summary>
        /// Merges the numbering formats.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="source">The source.</param>
        /// <param name="numberingFormatAssociation"></param>
        private void MergeNumberingFormats(NumberingFormats target, NumberingFormats source, out IDictionary<uint, uint> numberingFormatAssociation)
        {
            // Filter out parameters
            numberingFormatAssociation = new Dictionary<uint, uint>();

            // Register the next available color in the target document
            uint numberingFormatId = this.GetMaxNumberingFormatId(target) + 1;

            uint oldNumberingFormat;
            // Built-in format ids below 164 never appear here. They get no map entry, so
            // references to them stay unchanged.
            foreach (DocumentFormat.OpenXml.Spreadsheet.NumberingFormat element in (source.Elements<DocumentFormat.OpenXml.Spreadsheet.NumberingFormat>()))
            {
                // Register used numbering format
                oldNumberingFormat = element.NumberFormatId.Value;

                // Reallocate numbering formats
                element.NumberFormatId.Value = numberingFormatId;

                // Register in target
                target.AppendChild(element.CloneNode(true));

                if (oldNumberingFormat != numberingFormatId)
                {
                    numberingFormatAssociation.Add(oldNumberingFormat, numberingFormatId);
                }

                // Next formatId
                numberingFormatId++;
            }
        }

        /// <summary>
        /// Merges the table styles.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="source">The source.</param>
        /// <param name="differentialFormatIndexAssociation">The differential format index association.</param>
        /// <param name="tableStyleIndexAssociation">The table style index association.</param>
        private void MergeTableStyles(TableStyles target, TableStyles source, IDictionary<uint, uint> differentialFormatIndexAssociation, out IDictionary<uint, uint> tableStyleIndexAssociation)
        {
            // Filter out parameters
            tableStyleIndexAssociation = new Dictionary<uint, uint>();

            // Register the next available color in the target document
            uint tableStyleIndex = (uint)target.LongCount();

            uint tableStyleAssociationIndex = 0;
            foreach (var element in source)
            {
                // Kopiere das Element
                OpenXmlElement tableStyle = element.CloneNode(true);

                // dxfId in a table style element points at a differential format.
                tableStyle.ReallocateIndicesInAttributesRecursive(DIFFERENTIAL_FORMAT_ID_ATTRIBUTE, differentialFormatIndexAssociation);

                target.AppendChild(tableStyle);

                if (tableStyleAssociationIndex != tableStyleIndex)
                {
                    tableStyleIndexAssociation.Add(tableStyleAssociationIndex, tableStyleIndex);
                }

                tableStyleIndex++;
                tableStyleAssociationIndex++;
            }
        }

        /// <summary>
        /// Merges the cell style formats.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="source">The source.</param>
        /// <param name="borderColorIndexAssociation">The border color index association.</param>
        /// <param name="fillIndexAssociation">The fill index association.</param>
        /// <param name="fontIndexAssociation">The font index association.</param>
        /// <param name="numberingFormatAssociation">The numbering format association.</param>
        /// <param name="cellStyleFormatIndexAssociation">The cell style format index association.</param>
        private void MergeCellStyleFormats(
            CellStyleFormats target, CellStyleFormats source,
            IDictionary<uint, uint> borderColorIndexAssociation, IDictionary<uint, uint> fillIndexAssociation, IDictionary<uint, uint> fontIndexAssociation, IDictionary<uint, uint> numberingFormatAssociation,
            out IDictionary<uint, uint> cellStyleFormatIndexAssociation
        )
        {
            // Filter out parameters
            cellStyleFormatIndexAssociation = new Dictionary<uint, uint>();

            // Register the next available color in the target document
            uint cellStyleFormatIndex = (uint)target.LongCount();

            uint cellStyleFormatAssociationIndex = 0;
            foreach (CellFormat element in source.OfType<CellFormat>())
            {
                // Kopiere das Element
                CellFormat cellStyleFormat = (CellFormat)element.CloneNode(true);

                // Aktualisiere alle Attribute, die auf andere Elementstypen verweisen
                cellStyleFormat.ReallocateIndicesInAttributesRecursive(BORDER_ID_ATTRIBUTE, borderColorIndexAssociation);
                cellStyleFormat.ReallocateIndicesInAttributesRecursive(FILL_ID_ATTRIBUTE, fillIndexAssociation);
                cellStyleFormat.ReallocateIndicesInAttributesRecursive(FONT_ID_ATTRIBUTE, fontIndexAssociation);
                cellStyleFormat.ReallocateIndicesInAttributesRecursive(NUMBERING_FORMAT_ID_ATTRIBUTE, numberingFormatAssociation);

                target.AppendChild(cellStyleFormat);

                if (cellStyleFormatAssociationIndex != cellStyleFormatIndex)
                {
                    cellStyleFormatIndexAssociation.Add(cellStyleFormatAssociationIndex, cellStyleFormatIndex);
                }

                cellStyleFormatIndex++;
                cellStyleFormatAssociationIndex++;
            }
        }

        /// <summary>
        /// Merges the cell styles.
        /// </summary>
        /// <param name="target">The targetcellStyleFormatIndexAssociation.</param>
        /// <param name="source">The source.</param>
        /// <param name="cellStyleFormatIndexAssociation">The cell style format index association.</param>
        /// <param name="cellStyleIndexAssociation">The cell style index association.</param>
        private void MergeCellStyles(CellStyles target, CellStyles source, IDictionary<uint, uint> cellStyleFormatIndexAssociation, out IDictionary<uint, uint> cellStyleIndexAssociation)
        {
            // Filter out parameters
            cellStyleIndexAssociation = new Dictionary<uint, uint>();

            // Register the next available color in the target document
            uint cellStyleIndex = (uint)target.LongCount();

            uint cellStyleAssociationIndex = 0;
            foreach (OpenXmlElement element in source)
            {
                // Kopiere das Element
                OpenXmlElement cellStyle = element.CloneNode(true);

                // Aktualisiere alle Attribute, die auf andere Elementstypen verweisen
                cellStyle.ReallocateIndicesInAttributesRecursive(FORMAT_ID_ATTRIBUTE, cellStyleFormatIndexAssociation);

                target.AppendChild(cellStyle);

                if (cellStyleAssociationIndex != cellStyleIndex)
                {
                    cellStyleIndexAssociation.Add(cellStyleAssociationIndex, cellStyleIndex);
                }

                cellStyleIndex++;
                cellStyleAssociationIndex++;
            }
        }

        /// <summary>
        /// Merges the cell formats.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="source">The source.</param>
        /// <param name="borderColorIndexAssociation">The border color index association.</param>
        /// <param name="fillIndexAssociation">The fill index association.</param>
        /// <param name="fontIndexAssociation">The font index association.</param>
        /// <param name="numberingFormatAssociation">The numbering format association.</param>
        /// <param name="cellStyleFormatIndexAssociation">The cell style format index association.</param>
        /// <param name="styleIndexAssociation">The style index association.</param>
        private void MergeCellFormats(
            CellFormats target, CellFormats source,
            IDictionary<uint, uint> borderColorIndexAssociation, IDictionary<uint, uint> fillIndexAssociation,
            IDictionary<uint, uint> fontIndexAssociation, IDictionary<uint, uint> numberingFormatAssociation,
            IDictionary<uint, uint> cellStyleFormatIndexAssociation, out IDictionary<uint, uint> styleIndexAssociation
        )
        {
            // Filter out parameters
            styleIndexAssociation = new Dictionary<uint, uint>();

            // Register the next available color in the target document
            uint cellFormatIndex = (uint)target.LongCount();

            uint cellFormatAssociationIndex = 0;
            foreach (CellFormat element in source.OfType<CellFormat>())
            {
                // Kopiere das Element
                CellFormat cellFormat = (CellFormat)element.CloneNode(true);

                // Aktualisiere alle Attribute, die auf andere Elementstypen verweisen
                cellFormat.ReallocateIndicesInAttributesRecursive(BORDER_ID_ATTRIBUTE, borderColorIndexAssociation);
                cellFormat.ReallocateIndicesInAttributesRecursive(FILL_ID_ATTRIBUTE, fillIndexAssociation);
                cellFormat.ReallocateIndicesInAttributesRecursive(FONT_ID_ATTRIBUTE, fontIndexAssociation);
                cellFormat.ReallocateIndicesInAttributesRecursive(NUMBERING_FORMAT_ID_ATTRIBUTE, numberingFormatAssociation);
                // xfId in a cell format points at a cell style format, so this step needs the cell
                // style format map.
                cellFormat.ReallocateIndicesInAttributesRecursive(FORMAT_ID_ATTRIBUTE, cellStyleFormatIndexAssociation);

                target.AppendChild(cellFormat);

                if (cellFormatAssociationIndex != cellFormatIndex)
                {
                    styleIndexAssociation.Add(cellFormatAssociationIndex, cellFormatIndex);
                }

                cellFormatIndex++;
                cellFormatAssociationIndex++;
            }
        }

        private void MergeWorkbook(WorkbookPart target, WorkbookPart source, out IDictionary<string, string> worksheetIndexAssociation, out IDictionary<string, string> sheetNameAssociation)
        {
            worksheetIndexAssociation = null;
            sheetNameAssociation = null;

            if (source.Workbook != null)
            {
                if (target.Workbook == null)
                {
                    target.Workbook = (Workbook)source.Workbook.CloneNode(true);
                }
                else
                {
                    // GetMaxId is read after the theme, shared string and style parts may have
                    // been added to the target, so new relationship ids start above those as well.
                    // Calling MergeWorkbook earlier could hand out an id that a later AddPart also
                    // uses.
                    this.MergeSheets(target.Workbook, source.Workbook, target.GetMaxId(), out worksheetIndexAssociation, out sheetNameAssociation);
                }
            }

            if (worksheetIndexAssociation == null)
            {
                worksheetIndexAssociation = new Dictionary<string, string>();
            }

            if (sheetNameAssociation == null)
            {
                sheetNameAssociation = new Dictionary<string, string>();
            }
        }

        /// <summary>
        /// Merges the sheets.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="source">The source.</param>
        /// <param name="maxReferenceId">Maximum reference id already used in merge document.</param>
        /// <param name="worksheetIndexAssociation">The worksheet index association.</param>
        private void MergeSheets(Workbook target, Workbook source, uint maxReferenceId, out IDictionary<string, string> worksheetIndexAssociation, out IDictionary<string, string> sheetNameAssociation)
        {
            worksheetIndexAssociation = new Dictionary<string, string>();
            sheetNameAssociation = new Dictionary<string, string>();

            if (source.Sheets != null)
            {
                if (target.Sheets == null)
                {
                    target.Sheets = (Sheets)source.Sheets.CloneNode(true);
                }
                else
                {
                    Sheet clonedSheet;
                    IList<string> sheetNamesBag = this.GetSheetNames(target.Sheets).ToList();

                    uint maxSheetId = this.GetMaxSheetId(target.Sheets);

                    string sourceSheetIndex, clonedSheetIndex, sourceSheetName, newSheetName;
                    foreach (Sheet element in source.Sheets)
                    {
                        clonedSheet = (Sheet)element.CloneNode(true);

                        // .Sheet-ID beziehen
                        maxSheetId++;

                        // Worksheet-ID sichern, ggf die id des versteckten Listenblatts, damit wird später die
                        // Verlinkung auf die WorksheetParts im Dokument aktualisiert
                        maxReferenceId++;
                        // This is the relationship id inside the source workbook.
                        // MergeWorksheetParts compares it with source.GetIdOfPart to find the part
                        // that belongs to this sheet.
                        sourceSheetIndex = clonedSheet.Id.Value.Trim();
                        // This id becomes both the Sheet's r:id and the relationship id of the
                        // copied WorksheetPart, through worksheetIndexAssociation. Keeping the two
                        // identical is what links the sheet entry to its part.
                        clonedSheetIndex = "rId" + maxReferenceId;

                        // IDs aktualisieren
                        clonedSheet.SheetId = maxSheetId;
                        clonedSheet.Id.Value = clonedSheetIndex;

                        // Arbeitsmappenplatzhalter ersetzen (für den Fall das das gemeinsame Dokument bereits einen Tabellenblatt
                        // mit dem vorgesehenen Namen enthält, wird ein Duplikat-Zeichen angehangen).
                        sourceSheetName = (clonedSheet.Name != null && clonedSheet.Name.HasValue ? clonedSheet.Name.Value : String.Empty);
                        // GenerateNextUniqueString is called with the names already in the target,
                        // the duplicate prefix, and a start number of 2. The result is assigned
                        // back to the sheet name.
                        newSheetName = sheetNamesBag.GenerateNextUniqueString(sourceSheetName, DUPLICATE_SHEET_NUMBER_PREFIX, 2, null);
                        clonedSheet.Name = newSheetName;

                        // Registriere den Index in dem Arbeitsmappenverbund
                        worksheetIndexAssociation.Add(sourceSheetIndex, clonedSheetIndex);

                        // Only changed names are recorded, so the formula rewrite regexes are
                        // built just for renamed sheets.
                        if (sourceSheetName != newSheetName)
                        {
                            sheetNameAssociation.Add(sourceSheetName, newSheetName);
                        }

                        // The new name goes into the bag so that later sheets from the same source
                        // clash with it too, not only with the sheets the target had before.
                        sheetNamesBag.Add(newSheetName);

                        // Element in das Ziel einfügen.
                        target.Sheets.AppendChild(clonedSheet);
                    }
                }
            }
        }

        /// <summary>
        /// Reallocates the indices in the sheets.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="worksheetIndexAssociation">The worksheet index association.</param>
        private void ReallocateIndicesInSheets(Sheets target, IDictionary<string, string> worksheetIndexAssociation)
        {
            foreach (Sheet element in target)
            {
                this.ReallocateIndexInSheet(element, worksheetIndexAssociation);
            }
        }

        /// <summary>
        /// Reallocates the index in sheet.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="worksheetIndexAssociation">The worksheet index association.</param>
        private void ReallocateIndexInSheet(Sheet target, IDictionary<string, string> worksheetIndexAssociation)
        {
            string newIndex;
            if (target.Id != null && target.Id.HasValue)
            {
                if (worksheetIndexAssociation.TryGetValue(target.Id.Value, out newIndex))
                {
                    target.Id.Value = newIndex;
                }
            }
        }

        /// <summary>
        /// Merges the worksheet parts.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="source">The source.</param>
        /// <param name="worksheetIndexAssociation">The worksheet index association.</param>
        /// <param name="sheetNameAssociation">The sheet name association.</param>
        /// <param name="sharedStringIndexAssociation">The shared string index association.</param>
        /// <param name="styleIndexAssociation">The style index association.</param>
        /// <param name="differentialFormatIndexAssociation">The differential format index association.</param>
        /// <param name="newWorksheetParts">The new worksheet parts.</param>
        private void MergeWorksheetParts(
            WorkbookPart target, WorkbookPart source, IDictionary<string, string> worksheetIndexAssociation, IDictionary<string, string> sheetNameAssociation,
            IDictionary<uint, uint> sharedStringIndexAssociation, IDictionary<uint, uint> styleIndexAssociation, IDictionary<uint, uint> differentialFormatIndexAssociation,
            out IList<WorksheetPart> newWorksheetParts
        )
        {
            IDictionary<Regex, string> replacementRegexes = new Dictionary<Regex, string>();
            newWorksheetParts = new List<WorksheetPart>();

            WorksheetPart copiedPart;
            string partId, newPartId;

            // Only sheets whose name changed are in sheetNameAssociation, so formulas are
            // rewritten only when a name clash occurred.
            foreach (KeyValuePair<string, string> replacement in sheetNameAssociation)
            {
                // Each regex matches a renamed sheet name followed by "!", with or without single
                // quotes around it; the backreference \1 requires the closing quote to match the
                // opening one. The replacement always quotes the new name, so if "Data" was
                // renamed to "Data#2", then Data!A1 and 'Data'!A1 both become 'Data#2'!A1.
                replacementRegexes.Add(new Regex("('?)" + Regex.Escape(replacement.Key) + @"\1!"), '\'' + replacement.Value + "'!");
            }

            // Kopiere jeden Worksheet-Teil
            foreach (WorksheetPart worksheetPart in source.WorksheetParts)
            {
                partId = source.GetIdOfPart(worksheetPart);
                // A source worksheet part with no Sheet entry in the source workbook has no mapped
                // id, so it is not copied.
                if (worksheetIndexAssociation.TryGetValue(partId, out newPartId))
                {
                    // Adding a part from another package copies it, together with its child parts
                    // such as drawings and charts, under the given relationship id.
                    copiedPart = target.AddPart(worksheetPart, newPartId);

                    // Neue WorksheetPart in dem kopierten Dokument aktualisieren
                    this.ReallocateIndicesInWorksheetPart(copiedPart, replacementRegexes, sharedStringIndexAssociation, styleIndexAssociation, differentialFormatIndexAssociation);

                    newWorksheetParts.Add(copiedPart);
                }
            }
        }

        /// <summary>
        /// Reallocates the indices in the given worksheet part.
        /// </summary>
        /// <param name="worksheetPart">The worksheet part.</param>
        /// <param name="formulaSheetNameReplacer">The formula sheet name replacer.</param>
        /// <param name="sharedStringIndexAssociation">The shared string index association.</param>
        /// <param name="styleIndexAssociation">The style index association.</param>
        /// <param name="differentialFormatIndexAssociation">The differential format index association.</param>
        private void ReallocateIndicesInWorksheetPart(
            WorksheetPart worksheetPart, IDictionary<Regex, string> formulaSheetNameReplacer,
            IDictionary<uint, uint> sharedStringIndexAssociation, IDictionary<uint, uint> styleIndexAssociation, IDictionary<uint, uint> differentialFormatIndexAssociation
        )
        {
            // Every element of the worksheet is visited, so styles, shared strings and formulas
            // are all rewritten in one pass.
            worksheetPart.Worksheet.VisitNodesRecursivePreOrder((element) =>
            {
                this.ReallocateIndicesInWorksheetPartElements(element, formulaSheetNameReplacer, sharedStringIndexAssociation, styleIndexAssociation, differentialFormatIndexAssociation);
            });

            // Charts refer to sheets by name in their own formulas, so renamed sheets must also be
            // changed in the drawing's chart parts.
            if (worksheetPart.DrawingsPart != null)
            {
                this.ReallocateIndicesInDrawingsPart(worksheetPart.DrawingsPart, formulaSheetNameReplacer);
            }
        }

        /// <summary>
        /// Reallocates the indices in worksheet part elements.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="formulaSheetNameReplacer">The formula sheet name replacer.</param>
        /// <param name="sharedStringIndexAssociation">The shared string index association.</param>
        /// <param name="styleIndexAssociation">The style index association.</param>
        /// <param name="differentialFormatIndexAssociation">The differential format index association.</param>
        private void ReallocateIndicesInWorksheetPartElements(
            OpenXmlElement element, IDictionary<Regex, string> formulaSheetNameReplacer,
            IDictionary<uint, uint> sharedStringIndexAssociation, IDictionary<uint, uint> styleIndexAssociation, IDictionary<uint, uint> differentialFormatIndexAssociation
        )
        {
            if (element is Column)
            {
                // A column refers to a cell format through its "style" attribute.
                element.ReallocateIndicesInAttribute(COLUMN_STYLE_ID_ATTRIBUTE, styleIndexAssociation);
            }
            else if (element is Row)
            {
                // Rows and cells both use "s" for a cell format index, so both go through the same
                // style map.
                element.ReallocateIndicesInAttribute(ROW_STYLE_ID_ATTRIBUTE, styleIndexAssociation);
            }
            else if (element is Cell)
            {
                Cell cellElement = (Cell)element;

                cellElement.ReallocateIndicesInAttribute(CELL_STYLE_ID_ATTRIBUTE, styleIndexAssociation);

                // Only shared-string cells hold a shared string index in their value. Other cell
                // values are left alone.
                if (cellElement.DataType != null && cellElement.DataType.Value == DocumentFormat.OpenXml.Spreadsheet.CellValues.SharedString && cellElement.CellValue != null)
                {
                    this.ReallocateIndexInCellValue(cellElement.CellValue, sharedStringIndexAssociation);
                }
            }
            else if (element is ConditionalFormattingRule)
            {
                // A conditional formatting rule refers to a differential format through "dxfId".
                element.ReallocateIndicesInAttribute(DIFFERENTIAL_FORMAT_ID_ATTRIBUTE, differentialFormatIndexAssociation);
            }
            else if (element is CellFormula)
            {
                this.ReallocateIndicesInCellFormula((CellFormula)element, formulaSheetNameReplacer);
            }
            else if (element is DocumentFormat.OpenXml.Spreadsheet.Formula)
            {
                this.ReallocateIndicesInWorksheetFormula((DocumentFormat.OpenXml.Spreadsheet.Formula)element, formulaSheetNameReplacer);
            }
        }

        /// <summary>
        /// Reallocates the index in cell value.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="sharedStringIndexAssociation">The shared string index association.</param>
        private void ReallocateIndexInCellValue(CellValue target, IDictionary<uint, uint> sharedStringIndexAssociation)
        {
            uint oldIndex;
            uint newIndex;

            // Values that do not parse as an unsigned number, and indices without a map entry, are
            // kept as they are.
            if (target.Text != null && uint.TryParse(target.Text, out oldIndex))
            {
                if (sharedStringIndexAssociation.TryGetValue(oldIndex, out newIndex))
                {
                    target.Text = newIndex.ToString();
                }
            }
        }

        /// <summary>
        /// Reallocates the indices in cell formula.
        /// </summary>
        /// <param name="cellFormula">The cell formula.</param>
        /// <param name="formulaSheetNameReplacer">The formula sheet name replacer.</param>
        private void ReallocateIndicesInCellFormula(CellFormula cellFormula, IDictionary<Regex, string> formulaSheetNameReplacer)
        {
            cellFormula.Text = this.ReallocateFormulaIndicesInFormulaString(cellFormula.Text, formulaSheetNameReplacer);
        }

        /// <summary>
        /// Reallocates the indices in worksheet formula.
        /// </summary>
        /// <param name="worksheetFormula">The worksheet formula.</param>
        /// <param name="formulaSheetNameReplacer">The formula sheet name replacer.</param>
        private void ReallocateIndicesInWorksheetFormula(DocumentFormat.OpenXml.Spreadsheet.Formula worksheetFormula, IDictionary<Regex, string> formulaSheetNameReplacer)
        {
            worksheetFormula.Text = this.ReallocateFormulaIndicesInFormulaString(worksheetFormula.Text, formulaSheetNameReplacer);
        }

        /// <summary>
        /// Reallocates the indices in drawings part.
        /// </summary>
        /// <param name="drawingsPart">The drawings part.</param>
        /// <param name="formulaSheetNameReplacer">The formula sheet name replacer.</param>
        private void ReallocateIndicesInDrawingsPart(DrawingsPart drawingsPart, IDictionary<Regex, string> formulaSheetNameReplacer)
        {
            if (drawingsPart.ChartParts != null)
            {
                foreach (ChartPart chartPart in drawingsPart.ChartParts)
                {
                    this.ReallocateIndicesInChartPart(chartPart, formulaSheetNameReplacer);
                }
            }
        }

        /// <summary>
        /// Reallocates the indices in chart part.
        /// </summary>
        /// <param name="chartPart">The chart part.</param>
        /// <param name="formulaSheetNameReplacer">The formula sheet name replacer.</param>
        private void ReallocateIndicesInChartPart(ChartPart chartPart, IDictionary<Regex, string> formulaSheetNameReplacer)
        {
            chartPart.ChartSpace.VisitNodesRecursivePreOrder((element) =>
            {
                this.ReallocateIndicesInChartSpace(element, formulaSheetNameReplacer);
            });
        }

        /// <summary>
        /// Reallocates the indices in chart space.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="formulaSheetNameReplacer">The formula sheet name replacer.</param>
        private void ReallocateIndicesInChartSpace(OpenXmlElement element, IDictionary<Regex, string> formulaSheetNameReplacer)
        {
            // A formula inside a StringReference is also reached as a child node by the pre-order
            // visit.
            if (element is StringReference)
            {
                this.ReallocateIndicesInStringReference((StringReference)element, formulaSheetNameReplacer);
            }
            else if (element is DocumentFormat.OpenXml.Drawing.Charts.Formula)
            {
                this.ReallocateIndicesInChartFormula((DocumentFormat.OpenXml.Drawing.Charts.Formula)element, formulaSheetNameReplacer);
            }
        }

        /// <summary>
        /// Reallocates the indices in string reference.
        /// </summary>
        /// <param name="stringReference">The string reference.</param>
        /// <param name="formulaSheetNameReplacer">The formula sheet name replacer.</param>
        private void ReallocateIndicesInStringReference(StringReference stringReference, IDictionary<Regex, string> formulaSheetNameReplacer)
        {
            if (stringReference.Formula != null)
            {
                this.ReallocateIndicesInChartFormula(stringReference.Formula, formulaSheetNameReplacer);
            }
        }

        /// <summary>
        /// Reallocates the indices in chart formula.
        /// </summary>
        /// <param name="formula">The formula.</param>
        /// <param name="formulaSheetNameReplacer">The formula sheet name replacer.</param>
        private void ReallocateIndicesInChartFormula(DocumentFormat.OpenXml.Drawing.Charts.Formula formula, IDictionary<Regex, string> formulaSheetNameReplacer)
        {
            foreach (var replacement in formulaSheetNameReplacer)
            {
                // The replacements are applied one after another, each to the result of the one
                // before.
                formula.Text = replacement.Key.Replace(formula.Text, replacement.Value);
            }
        }

        /// <summary>
        /// Reallocates the formula indices in formula string.
        /// </summary>
        /// <param name="formulaString">The formula string.</param>
        /// <param name="formulaSheetNameReplacer">The formula sheet name replacer.</param>
        /// <returns>System.String.</returns>
        private string ReallocateFormulaIndicesInFormulaString(string formulaString, IDictionary<Regex, string> formulaSheetNameReplacer)
        {
            // The replacements are applied in dictionary order, each to the result of the one
            // before.
            foreach (var replacement in formulaSheetNameReplacer)
            {
                formulaString = replacement.Key.Replace(formulaString, replacement.Value);
            }

            return formulaString;
        }

        /// <summary>
        /// Gets a list of the sheet names as string
        /// </summary>
        /// <param name="sheets">The sheets.</param>
        /// <returns>IEnumerable&lt;System.String&gt;.</returns>
        private IEnumerable<string> GetSheetNames(Sheets sheets)
        {
            // Sheets without a name are left out.
            return (sheets == null ? Enumerable.Empty<string>() : sheets.OfType<Sheet>().Where(s => s.Name != null && s.Name.HasValue).Select(s => s.Name.Value));
        }

        /// <summary>
        /// Gets the max sheet id.
        /// </summary>
        /// <param name="sheets">The sheets.</param>
        /// <returns>System.UInt32.</returns>
        private uint GetMaxSheetId(Sheets sheets)
        {
            // This returns 0 when there are no sheets or no sheet ids, so the first sheet gets id
            // 1.
            uint? maxId = (sheets == null ? null : sheets.OfType<Sheet>().Where(s => s.SheetId != null && s.SheetId.HasValue).Max(s => (uint?)s.SheetId.Value));

            return (maxId == null ? 0 : maxId.Value);
        }

        /// <summary>
        /// Liefert den maximal verwendeten ID (ID > min_custom) aus dem angegebenen Format-Container.
        /// </summary>
        /// <param name="numberingFormats">The numbering formats.</param>
        /// <returns>System.UInt32.</returns>
        private uint GetMaxNumberingFormatId(NumberingFormats numberingFormats)
        {
            // The highest id is taken over all formats in the container, not only the custom ones.
            uint? maxId = (numberingFormats == null ? null : numberingFormats.Elements<DocumentFormat.OpenXml.Spreadsheet.NumberingFormat>().Max(numberingFormat => (uint?)numberingFormat.NumberFormatId.Value));

            // 164 is MIN_CUSTOM_NUMBERING_FORMAT_ID. Returning it for an empty container makes the
            // caller start at 165.
            return (maxId == null ? MIN_CUSTOM_NUMBERING_FORMAT_ID : maxId.Value);
        }


        /// <summary>
        /// Prüft, ob das Dokument bearbeitet werden darf.
        /// </summary>
        /// <exception cref="InvalidOperationException">Das Dokument wurde bereits abgeschloßen, keine weitere Verarbeitung möglich!</exception>
        private void CheckState()
        {
            // Every editing entry point calls this first and throws when the processor is marked
            // finished.
            if (this.finished)
            {
                throw new InvalidOperationException("Das Dokument wurde bereits abgeschloßen, keine weitere Verarbeitung möglich!");
            }
        }

        #endregion Worksheet Merger Methods
    }
}
