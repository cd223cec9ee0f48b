// Stands in for OpenXmlPowerTools (not served): WmlDocument, Source, DocumentBuilder.BuildDocument and
// TextReplacer.SearchAndReplace, as far as WordHelper (part 005) calls them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace OpenXmlPowerTools
{
    /// <summary>A Word document given by its file.</summary>
    public class WmlDocument
    {
        public WmlDocument(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; private set; }
    }

    /// <summary>A document that DocumentBuilder puts into the result.</summary>
    public class Source
    {
        public Source(WmlDocument source, bool keepSections)
        {
            WmlDocument = source;
            KeepSections = keepSections;
        }

        public WmlDocument WmlDocument { get; private set; }
        public bool KeepSections { get; private set; }
    }

    public static class DocumentBuilder
    {
        /// <summary>
        /// Writes the first source to fileName and appends the bodies of the others, each one starting
        /// a new section (keepSections) or a new page.
        /// </summary>
        public static void BuildDocument(List<Source> sources, string fileName)
        {
            if (sources.Count == 0)
                return;
            File.Copy(sources[0].WmlDocument.FileName, fileName, true);
            using (WordprocessingDocument target = WordprocessingDocument.Open(fileName, true))
            {
                Body body = target.MainDocumentPart.Document.Body;
                SectionProperties lastSection = body.Elements<SectionProperties>().LastOrDefault();
                foreach (Source source in sources.Skip(1))
                {
                    using (WordprocessingDocument doc = WordprocessingDocument.Open(source.WmlDocument.FileName, false))
                    {
                        Body sourceBody = doc.MainDocumentPart.Document.Body;
                        OpenXmlElement breakBefore = source.KeepSections && lastSection != null
                            ? (OpenXmlElement)new Paragraph(new ParagraphProperties((SectionProperties)lastSection.CloneNode(true)))
                            : new Paragraph(new Run(new Break { Type = BreakValues.Page }));
                        InsertBefore(body, lastSection, breakBefore);
                        // Only body elements are cloned, and no parts travel with them.
                        // OpenXmlPowerTools' DocumentBuilder also merges each source's styles,
                        // numbering, images and other related parts into the result, so content
                        // that refers to such parts behaves differently here.
                        foreach (OpenXmlElement element in sourceBody.ChildElements.Where(e => !(e is SectionProperties)))
                        {
                            InsertBefore(body, lastSection, element.CloneNode(true));
                        }
                    }
                }
                target.MainDocumentPart.Document.Save();
            }
        }

        private static void InsertBefore(Body body, SectionProperties lastSection, OpenXmlElement element)
        {
            if (lastSection != null)
                body.InsertBefore(element, lastSection);
            else
                body.AppendChild(element);
        }
    }

    public static class TextReplacer
    {
        /// <summary>
        /// Replaces search with replace in every paragraph of the main part, the headers and the footers,
        /// also where the text is split over several runs (the matched text then takes the first run's format).
        /// </summary>
        public static void SearchAndReplace(WordprocessingDocument wordDoc, string search, string replace, bool matchCase)
        {
            List<OpenXmlPartRootElement> roots = new List<OpenXmlPartRootElement> { wordDoc.MainDocumentPart.Document };
            roots.AddRange(wordDoc.MainDocumentPart.HeaderParts.Select(p => (OpenXmlPartRootElement)p.Header));
            roots.AddRange(wordDoc.MainDocumentPart.FooterParts.Select(p => (OpenXmlPartRootElement)p.Footer));
            StringComparison comparison = matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            foreach (OpenXmlPartRootElement root in roots)
            {
                foreach (Paragraph paragraph in root.Descendants<Paragraph>().ToList())
                {
                    ReplaceInParagraph(paragraph, search, replace, comparison);
                }
                root.Save();
            }
        }

        private static void ReplaceInParagraph(Paragraph paragraph, string search, string replace, StringComparison comparison)
        {
            List<Text> texts = paragraph.Descendants<Text>().ToList();
            int index = string.Concat(texts.Select(t => t.Text)).IndexOf(search, comparison);
            while (index >= 0)
            {
                int position = 0, end = index + search.Length;
                bool first = true;
                foreach (Text text in texts)
                {
                    int start = position, length = text.Text.Length;
                    position += length;
                    if (start + length <= index || start >= end)
                        continue;
                    int from = Math.Max(index, start) - start, to = Math.Min(end, start + length) - start;
                    text.Text = text.Text.Substring(0, from) + (first ? replace : string.Empty) + text.Text.Substring(to);
                    text.Space = SpaceProcessingModeValues.Preserve;
                    first = false;
                }
                index = string.Concat(texts.Select(t => t.Text)).IndexOf(search, index + replace.Length, comparison);
            }
        }
    }
}
