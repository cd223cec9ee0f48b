/*
 * Writes small ODT templates as zip packages into a temporary folder, runs
 * ODTWriter.exportODT_AusVorlage on them and reads content.xml back to check the filled
 * paragraphs, sections and tables. xUnit creates a new instance for each fact, so the constructor
 * and Dispose give every test its own folder and remove it afterwards. SchreibeVorlage builds the
 * package, Lesen loads its content, and Absaetze flattens the paragraphs into strings for
 * assertions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using TELROBEX.UNO;
using Xunit;

namespace TELROBEX.ALLEVIO.Tests
{
    /// <summary>
    /// ODTWriter fills an ODT template on the office stand-in (stubs/uno), called as part 004's
    /// ODT_Export calls it.
    /// </summary>
    public class UNOTests : IDisposable
    {
        private static readonly XNamespace text = "urn:oasis:names:tc:opendocument:xmlns:text:1.0";
        private static readonly XNamespace table = "urn:oasis:names:tc:opendocument:xmlns:table:1.0";
        /// <summary>
        /// A new GUID per instance keeps the folders of tests running in parallel apart.
        /// </summary>
        private readonly string ordner = Path.Combine(Path.GetTempPath(), "uno_" + Guid.NewGuid().ToString("N"));

        public UNOTests()
        {
            Directory.CreateDirectory(ordner);
        }

        public void Dispose()
        {
            Directory.Delete(ordner, true);
        }

        /// <summary>
        /// Placeholders are written as {&lt;[field]&gt;}. The template holds a section named ZF, a
        /// table named Zutaten with a header row and one empty row, and a Betreff paragraph.
        /// </summary>
        private const string Brief = "<text:p>{<[Anrede]>}</text:p><text:p>{<[Name Klient]>}, {<[Strasse mit Zusatz Klient]>}</text:p>" +
            "<text:section text:name=\"ZF\"><text:p>Fett: {<[ZF]>}</text:p></text:section>" +
            "<table:table table:name=\"Zutaten\"><table:table-column table:number-columns-repeated=\"2\"/>" +
            "<table:table-row><table:table-cell><text:p>Lebensmittel</text:p></table:table-cell><table:table-cell><text:p>Menge</text:p></table:table-cell></table:table-row>" +
            "<table:table-row><table:table-cell><text:p/></table:table-cell><table:table-cell><text:p/></table:table-cell></table:table-row></table:table>" +
            "<text:p>{<[Betreff]>}</text:p>";

        private string SchreibeVorlage(string name, string koerper)
        {
            string inhalt = "<office:document-content xmlns:office=\"urn:oasis:names:tc:opendocument:xmlns:office:1.0\" xmlns:text=\"" + text +
                "\" xmlns:table=\"" + table + "\" office:version=\"1.2\"><office:automatic-styles/><office:body><office:text>" +
                koerper.Replace("{<[", "{&lt;[").Replace("]>}", "]&gt;}") + "</office:text></office:body></office:document-content>";
            string pfad = Path.Combine(ordner, name);
            using (ZipArchive zip = new ZipArchive(File.Create(pfad), ZipArchiveMode.Create))
            {
                // The mimetype entry is created first, ahead of content.xml. StreamWriter uses
                // UTF-8 without a byte order mark.
                foreach (var datei in new[] { new[] { "mimetype", "application/vnd.oasis.opendocument.text" }, new[] { "content.xml", inhalt } })
                    using (StreamWriter schreiber = new StreamWriter(zip.CreateEntry(datei[0]).Open(), new UTF8Encoding(false)))
                        schreiber.Write(datei[1]);
            }
            return pfad;
        }

        private static XDocument Lesen(string pfad)
        {
            using (ZipArchive zip = ZipFile.OpenRead(pfad))
                return XDocument.Load(zip.GetEntry("content.xml").Open());
        }

        /// <summary>The paragraphs' texts, line breaks as "|".</summary>
        private static string[] Absaetze(XDocument dokument)
        {
            // Text nodes are joined in order, and every child element becomes "|". For example,
            // the line break created from "c/o Muster\r\nMusterweg 1" reads as "Erika Mustermann,
            // c/o Muster|Musterweg 1".
            return dokument.Descendants(text + "p").Select(p => string.Concat(p.Nodes().Select(n => n is XText ? ((XText)n).Value : "|"))).ToArray();
        }

        [Fact]
        public void ODTWriter_fuellt_die_Vorlage_und_speichert_ODT_und_PDF()
        {
            string vorlage = SchreibeVorlage("Vorlage.odt", Brief);
            Assert.Equal(new[] { "ZF" }, ODTWriter.getDokumentSections(vorlage));

            DataTable zutaten = new DataTable("Zutaten");
            zutaten.Columns.Add("Lebensmittel");
            zutaten.Columns.Add("Menge");
            zutaten.Rows.Add("", "");
            zutaten.Rows.Add("Äpfel", "200 g");
            zutaten.Rows.Add("Brot", "1 Stück");
            zutaten.ExtendedProperties.Add("FONTSIZE", 10);
            var felder = new Dictionary<string, object>();
            felder.Add("Anrede", "Sehr geehrte Frau Mustermann,");
            felder.Add("Name Klient", "Erika Mustermann");
            // The CRLF must become a line break inside the same paragraph, as the assertion on
            // Absaetze shows.
            felder.Add("Strasse mit Zusatz Klient", "c/o Muster\r\nMusterweg 1");
            // After export no text:section remains in the document.
            felder.Add("Delete section_ZF", "ZF");
            felder.Add("Zutaten", zutaten);
            felder.Add("Betreff", "Delete");

            string ausgabe = Path.Combine(ordner, "Brief.odt");
            // A null first argument means no content template. The single record dictionary
            // produces one letter.
            string url = ODTWriter.exportODT_AusVorlage(null, vorlage, ausgabe, null, new List<Dictionary<string, object>> { felder }, null);

            Assert.Equal("file:///" + ausgabe, url);
            // Tj is the PDF operator that shows a literal string. Only the text before the line
            // break appears in the same string operation.
            Assert.Contains("(Erika Mustermann, c/o Muster) Tj", File.ReadAllText(Path.Combine(ordner, "Brief.pdf"), Encoding.GetEncoding(28591)));
            XDocument dokument = Lesen(ausgabe);
            Assert.Equal(new[] { "Sehr geehrte Frau Mustermann,", "Erika Mustermann, c/o Muster|Musterweg 1", "",
                "Lebensmittel", "Menge", "Äpfel", "200 g", "Brot", "1 Stück", "", "", "" }, Absaetze(dokument));
            Assert.Empty(dokument.Descendants(text + "section"));
            // The filled table keeps a single table element but is renamed Zutaten1.
            Assert.Equal("Zutaten1", (string)dokument.Descendants(table + "table").Single().Attribute(table + "name"));
        }

        [Fact]
        public void ODTWriter_haengt_mit_Inhaltsvorlage_je_Datensatz_eine_Kopie_der_Vorlage_an()
        {
            string vorlage = SchreibeVorlage("Rezept.odt", Brief);
            string inhaltVorlage = SchreibeVorlage("Inhalt.odt", "<text:p>Inhaltsverzeichnis</text:p>");
            var rezepte = new List<Dictionary<string, object>>();
            foreach (string rezept in new[] { "Apfelkuchen", "Brotsalat" })
                rezepte.Add(new Dictionary<string, object> { { "Name Klient", rezept } });

            string ausgabe = Path.Combine(ordner, "Rezepte.odt");
            ODTWriter.exportODT_AusVorlage(inhaltVorlage, vorlage, ausgabe, null, rezepte, null);

            string[] absaetze = Absaetze(Lesen(ausgabe));
            // The content template's paragraph comes first, before the copies of the main
            // template.
            Assert.Equal("Inhaltsverzeichnis", absaetze[0]);
            // These records fill only Name Klient, so the other placeholders stay as literal text.
            // Each copy's name line then reads, for example, "Apfelkuchen, {<[Strasse mit Zusatz
            // Klient]>}", and the part before the comma gives the record names in order.
            Assert.Equal(new[] { "Apfelkuchen", "Brotsalat" }, absaetze.Where(a => a.Contains(", {<[")).Select(a => a.Split(',')[0]));
        }

        [Fact]
        public void ODTWriter_schreibt_ohne_Inhaltsvorlage_je_Datensatz_einen_Brief()
        {
            string vorlage = SchreibeVorlage("Serienbrief.odt", "<text:p>{<[Name Klient]>}</text:p>");
            var briefe = new List<Dictionary<string, object>>();
            foreach (string name in new[] { "Erika Mustermann", "Hans Müller", "Berta Brief" })
                briefe.Add(new Dictionary<string, object> { { "Name Klient", name } });

            string ausgabe = Path.Combine(ordner, "Serienbriefe.odt");
            ODTWriter.exportODT_AusVorlage(null, vorlage, ausgabe, null, briefe, null);

            // Without a content template, the three records become three paragraphs in the one
            // output file, in record order.
            Assert.Equal(new[] { "Erika Mustermann", "Hans Müller", "Berta Brief" }, Absaetze(Lesen(ausgabe)));
        }
    }
}
