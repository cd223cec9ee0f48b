// Stand-in for the LibreOffice office behind the CLI-UNO bridge that part 007 (ODTWriter) drives:
// bootstrap, the desktop that loads an ODT file, and a Writer text document kept in memory as the
// file's content.xml (text search and replace, tables, sections, pictures, and the dispatch commands
// the code sends). storeAsURL writes the document back as an ODT file; .uno:ExportDirectToPDF writes
// its text as a plain PDF. No layout and no index computation: a stand-in, not an office.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using unoidl.com.sun.star.awt;
using unoidl.com.sun.star.beans;
using unoidl.com.sun.star.container;
using unoidl.com.sun.star.document;
using unoidl.com.sun.star.drawing;
using unoidl.com.sun.star.frame;
using unoidl.com.sun.star.lang;
using unoidl.com.sun.star.table;
using unoidl.com.sun.star.text;
using unoidl.com.sun.star.uno;
using unoidl.com.sun.star.util;
using XText = unoidl.com.sun.star.text.XText;
using Knoten = System.Xml.Linq.XText;
using Exception = unoidl.com.sun.star.uno.Exception;

namespace uno.util
{
    public static class Bootstrap
    {
        /// <summary>
        /// Returns an in-memory context at once. The real Bootstrap.bootstrap starts or connects to
        /// a LibreOffice process, so here no office ever runs.
        /// </summary>
        public static XComponentContext bootstrap()
        {
            return new Kontext();
        }
    }

    internal class Kontext : XComponentContext, XMultiServiceFactory
    {
        public object getServiceManager()
        {
            return this;
        }

        public object createInstance(string dienst)
        {
            if (dienst == "com.sun.star.frame.Desktop")
                return new Desktop();
            if (dienst == "com.sun.star.frame.DispatchHelper")
                return new DispatchHelper();
            return null;
        }
    }

    internal class Desktop : XComponentLoader
    {
        /// <summary>
        /// Ignores the target frame, the flags and the arguments (such as Hidden) and reads the ODT
        /// file itself. LibreOffice would open the file in a frame and choose an import filter for
        /// it.
        /// </summary>
        public XComponent loadComponentFromURL(string url, string ziel, int flags, PropertyValue[] argumente)
        {
            return new TextDokument(Odf.Pfad(url));
        }
    }

    internal class DispatchHelper : XDispatchHelper
    {
        /// <summary>
        /// Ignores the target and the flags and always answers with a void Any. Any command that
        /// Rahmen.Ausfuehren does not list does nothing here, where LibreOffice would run it on the
        /// frame.
        /// </summary>
        public Any executeDispatch(XDispatchProvider rahmen, string befehl, string ziel, int flags, PropertyValue[] argumente)
        {
            ((Rahmen)rahmen).Ausfuehren(befehl, argumente ?? new PropertyValue[0]);
            return new Any(typeof(void), null);
        }
    }

    /// <summary>An element of the document that the code handles as a text content.</summary>
    internal interface IElement
    {
        XElement Element { get; }
    }

    internal static class Odf
    {
        public static readonly XNamespace Office = "urn:oasis:names:tc:opendocument:xmlns:office:1.0";
        public static readonly XNamespace Text = "urn:oasis:names:tc:opendocument:xmlns:text:1.0";
        public static readonly XNamespace Table = "urn:oasis:names:tc:opendocument:xmlns:table:1.0";
        public static readonly XNamespace Draw = "urn:oasis:names:tc:opendocument:xmlns:drawing:1.0";
        public static readonly XNamespace Style = "urn:oasis:names:tc:opendocument:xmlns:style:1.0";
        public static readonly XNamespace Fo = "urn:oasis:names:tc:opendocument:xmlns:xsl-fo-compatible:1.0";
        public static readonly XNamespace Svg = "urn:oasis:names:tc:opendocument:xmlns:svg-compatible:1.0";
        public static readonly XNamespace Xlink = "http://www.w3.org/1999/xlink";

        /// <summary>"file:///" + a path as the code builds them ("file:////tmp/a.odt", "file:///C:\a.odt").</summary>
        public static string Pfad(string url)
        {
            string pfad = url.StartsWith("file://") ? url.Substring(7) : url;
            while (pfad.StartsWith("//"))
                pfad = pfad.Substring(1);
            if (pfad.Length > 2 && pfad[0] == '/' && pfad[2] == ':')
                pfad = pfad.Substring(1);
            return pfad.Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>Text with "\n" as line breaks, into a paragraph.</summary>
        public static List<object> Zeilen(string text)
        {
            List<object> inhalt = new List<object>();
            string[] zeilen = text.Split('\n');
            for (int i = 0; i < zeilen.Length; i++)
            {
                if (i > 0)
                    inhalt.Add(new XElement(Text + "line-break"));
                inhalt.Add(new Knoten(zeilen[i]));
            }
            return inhalt;
        }

        /// <summary>The text of an element, line breaks as "\n".</summary>
        public static string Lesen(XElement element)
        {
            StringBuilder text = new StringBuilder();
            foreach (XNode knoten in element.DescendantNodes())
            {
                XElement e = knoten as XElement;
                if (knoten is Knoten)
                    text.Append(((Knoten)knoten).Value);
                else if (e.Name == Text + "line-break")
                    text.Append('\n');
                else if (e.Name == Text + "tab" || e.Name == Text + "s")
                    text.Append(' ', e.Name == Text + "s" ? ((int?)e.Attribute(Text + "c") ?? 1) : 1);
            }
            return text.ToString();
        }

        /// <summary>A length such as "4cm", "40mm", "1.5in" or "12pt" in 1/100 mm.</summary>
        public static int Hundertstelmm(string laenge)
        {
            if (string.IsNullOrEmpty(laenge))
                return 0;
            string einheit = new string(laenge.Where(char.IsLetter).ToArray());
            double wert = double.Parse(laenge.Substring(0, laenge.Length - einheit.Length), CultureInfo.InvariantCulture);
            switch (einheit)
            {
                case "cm": return (int)Math.Round(wert * 1000);
                case "in": return (int)Math.Round(wert * 2540);
                case "pt": return (int)Math.Round(wert * 2540 / 72);
                default: return (int)Math.Round(wert * 100);
            }
        }

        public static string Millimeter(object hundertstelmm)
        {
            return (Convert.ToDouble(hundertstelmm) / 100).ToString("0.##", CultureInfo.InvariantCulture) + "mm";
        }
    }

    /// <summary>A Writer text document: the zip entries of the ODT file and its content.xml.</summary>
    internal class TextDokument : XComponent, XTextDocument, XStorable, XSearchable, XTextTablesSupplier,
        XTextSectionsSupplier, XTextGraphicObjectsSupplier, XMultiServiceFactory
    {
        private readonly List<KeyValuePair<string, byte[]>> dateien = new List<KeyValuePair<string, byte[]>>();
        private readonly XDocument inhalt;
        internal readonly XElement Text;
        private readonly Rahmen rahmen;

        public TextDokument(string pfad)
        {
            if (!File.Exists(pfad))
                throw new Exception("Die Datei existiert nicht: " + pfad);
            using (ZipArchive zip = new ZipArchive(File.OpenRead(pfad), ZipArchiveMode.Read))
            {
                foreach (ZipArchiveEntry eintrag in zip.Entries)
                {
                    MemoryStream daten = new MemoryStream();
                    using (Stream strom = eintrag.Open())
                        strom.CopyTo(daten);
                    dateien.Add(new KeyValuePair<string, byte[]>(eintrag.FullName, daten.ToArray()));
                }
            }
            byte[] xml = dateien.Where(d => d.Key == "content.xml").Select(d => d.Value).FirstOrDefault();
            if (xml == null)
                throw new Exception("Kein OpenDocument-Text: " + pfad);
            inhalt = XDocument.Load(new MemoryStream(xml), LoadOptions.PreserveWhitespace);
            Text = inhalt.Root.Element(Odf.Office + "body").Element(Odf.Office + "text");
            rahmen = new Rahmen(this);
        }

        /// <summary>
        /// Does nothing here, while in LibreOffice dispose closes the document and frees it.
        /// </summary>
        public void dispose() { }

        public XController getCurrentController()
        {
            return rahmen;
        }

        public XText getText()
        {
            return new Textinhalt(Text);
        }

        /// <summary>
        /// Always writes an ODT package and ignores the arguments, so a FilterName for another
        /// format has no effect. LibreOffice stores in the format of the filter it is given.
        /// </summary>
        public void storeAsURL(string url, PropertyValue[] argumente)
        {
            MemoryStream xml = new MemoryStream();
            inhalt.Save(xml, SaveOptions.DisableFormatting);
            using (ZipArchive zip = new ZipArchive(File.Create(Odf.Pfad(url)), ZipArchiveMode.Create))
            {
                byte[] mimetype = Encoding.ASCII.GetBytes("application/vnd.oasis.opendocument.text");
                Schreiben(zip, "mimetype", dateien.Where(d => d.Key == "mimetype").Select(d => d.Value).FirstOrDefault() ?? mimetype, CompressionLevel.NoCompression);
                foreach (KeyValuePair<string, byte[]> datei in dateien.Where(d => d.Key != "mimetype" && d.Key != "content.xml"))
                    Schreiben(zip, datei.Key, datei.Value, CompressionLevel.Optimal);
                Schreiben(zip, "content.xml", xml.ToArray(), CompressionLevel.Optimal);
            }
        }

        private static void Schreiben(ZipArchive zip, string name, byte[] daten, CompressionLevel stufe)
        {
            using (Stream strom = zip.CreateEntry(name, stufe).Open())
                strom.Write(daten, 0, daten.Length);
        }

        public XSearchDescriptor createSearchDescriptor()
        {
            return new Suche();
        }

        /// <summary>
        /// Compares ordinally using only the search string, and a match must lie within a single
        /// text node. Text split by a span is therefore not found, while LibreOffice matches across
        /// formatting within a paragraph.
        /// </summary>
        public object findFirst(XSearchDescriptor suche)
        {
            return Suchen(null, 0, suche.getSearchString());
        }

        public object findNext(object start, XSearchDescriptor suche)
        {
            Bereich bereich = (Bereich)start;
            return Suchen(bereich.Knoten, bereich.Start + bereich.Laenge, suche.getSearchString());
        }

        /// <summary>The first occurrence in document order from position ab of knoten on (null: from the start).</summary>
        internal Bereich Suchen(Knoten knoten, int ab, string gesucht)
        {
            bool vorStart = knoten != null;
            foreach (Knoten k in Text.DescendantNodes().OfType<Knoten>().ToList())
            {
                if (vorStart && k != knoten)
                    continue;
                int von = vorStart ? Math.Min(ab, k.Value.Length) : 0;
                vorStart = false;
                int stelle = k.Value.IndexOf(gesucht, von, StringComparison.Ordinal);
                if (stelle >= 0)
                    return new Bereich(k, stelle, gesucht.Length);
            }
            return null;
        }

        private XNameAccess Namen(XName art, XName name, Func<XElement, object> objekt)
        {
            return new Namen(() => Text.Descendants(art).Where(e => e.Attribute(name) != null)
                .Select(e => new KeyValuePair<string, object>((string)e.Attribute(name), objekt(e))));
        }

        public XNameAccess getTextTables()
        {
            return Namen(Odf.Table + "table", Odf.Table + "name", e => new Tabelle(e));
        }

        public XNameAccess getTextSections()
        {
            return Namen(Odf.Text + "section", Odf.Text + "name", e => new Abschnitt(e));
        }

        public XNameAccess getGraphicObjects()
        {
            return new Namen(() => Text.Descendants(Odf.Draw + "frame").Where(e => e.Element(Odf.Draw + "image") != null)
                .Select(e => new KeyValuePair<string, object>((string)e.Attribute(Odf.Draw + "name"), new Grafik(e))));
        }

        public object createInstance(string dienst)
        {
            if (dienst == "com.sun.star.text.TextTable")
                return new Tabelle(new XElement(Odf.Table + "table",
                    new XAttribute(Odf.Table + "name", "Tabelle" + (getTextTables().getElementNames().Length + 1))));
            if (dienst == "com.sun.star.text.GraphicObject")
                return new Grafik(new XElement(Odf.Draw + "frame",
                    new XAttribute(Odf.Draw + "name", "Bild" + (getGraphicObjects().getElementNames().Length + 1)),
                    new XElement(Odf.Draw + "image")));
            return null;
        }

        /// <summary>A paragraph with a page break before it, at the end.</summary>
        internal void Seitenumbruch()
        {
            XElement stile = inhalt.Root.Element(Odf.Office + "automatic-styles");
            if (stile == null)
                inhalt.Root.Element(Odf.Office + "body").AddBeforeSelf(stile = new XElement(Odf.Office + "automatic-styles"));
            if (!stile.Elements().Any(s => (string)s.Attribute(Odf.Style + "name") == "Seitenumbruch"))
                stile.Add(new XElement(Odf.Style + "style", new XAttribute(Odf.Style + "name", "Seitenumbruch"),
                    new XAttribute(Odf.Style + "family", "paragraph"),
                    new XElement(Odf.Style + "paragraph-properties", new XAttribute(Odf.Fo + "break-before", "page"))));
            Text.Add(new XElement(Odf.Text + "p", new XAttribute(Odf.Text + "style-name", "Seitenumbruch")));
        }

        /// <summary>Appends the content of another ODT file, with the automatic styles this one lacks.</summary>
        internal void Einfuegen(string pfad)
        {
            TextDokument anderes = new TextDokument(pfad);
            XElement stile = inhalt.Root.Element(Odf.Office + "automatic-styles");
            XElement andereStile = anderes.inhalt.Root.Element(Odf.Office + "automatic-styles");
            if (stile != null && andereStile != null)
                stile.Add(andereStile.Elements().Where(s => !stile.Elements().Any(
                    e => (string)e.Attribute(Odf.Style + "name") == (string)s.Attribute(Odf.Style + "name"))).ToList());
            Text.Add(anderes.Text.Nodes().Where(n => !(n is XElement) || !((XElement)n).Name.LocalName.EndsWith("-decls")).ToList());
        }
    }

    /// <summary>Frame and controller of a document, with its view cursor; runs the dispatch commands.</summary>
    internal class Rahmen : XController, XFrame, XDispatchProvider
    {
        private readonly TextDokument dokument;
        private Bereich auswahl;

        public Rahmen(TextDokument dokument)
        {
            this.dokument = dokument;
        }

        public XFrame getFrame()
        {
            return this;
        }

        private static string Wert(PropertyValue[] argumente, string name)
        {
            return argumente.Where(a => a != null && a.Name == name).Select(a => a.Value.Value as string).FirstOrDefault();
        }

        internal void Ausfuehren(string befehl, PropertyValue[] argumente)
        {
            switch (befehl)
            {
                case ".uno:GoToStartOfDoc":
                // Both commands clear the selection, so the next .uno:ExecuteSearch starts again
                // at the beginning of the document. In LibreOffice, .uno:GoToEndOfDoc instead puts
                // the view cursor at the end.
                case ".uno:GoToEndOfDoc":
                    auswahl = null;
                    break;
                // Appends an empty page-break paragraph at the end of the body, rather than
                // breaking at the view cursor as LibreOffice does.
                case ".uno:InsertPagebreak":
                    dokument.Seitenumbruch();
                    break;
                // Appends the other file at the end of the body wherever the cursor is, whereas
                // LibreOffice inserts it at the view cursor.
                case ".uno:InsertDoc":
                    dokument.Einfuegen(Odf.Pfad(Wert(argumente, "Name")));
                    break;
                case ".uno:ExecuteSearch":
                    Bereich gefunden = dokument.Suchen(auswahl == null ? null : auswahl.Knoten,
                        auswahl == null ? 0 : auswahl.Start + auswahl.Laenge, Wert(argumente, "SearchItem.SearchString"));
                    if (gefunden != null)
                        auswahl = gefunden;
                    break;
                case ".uno:Delete":
                    // the selection, or else the character after the cursor
                    if (auswahl != null && auswahl.Laenge == 0 && auswahl.Start < auswahl.Knoten.Value.Length)
                        auswahl.Laenge = 1;
                    if (auswahl != null)
                        auswahl.setString("");
                    break;
                // Writes only the paragraph and heading text as plain lines. LibreOffice would
                // render the laid-out document with its fonts and pictures.
                case ".uno:ExportDirectToPDF":
                    Pdf.Schreiben(dokument.Text, Odf.Pfad(Wert(argumente, "URL")));
                    break;
            }
        }
    }

    internal class Suche : XSearchDescriptor
    {
        private string suchtext = "";

        public string getSearchString()
        {
            return suchtext;
        }

        public void setSearchString(string text)
        {
            suchtext = text;
        }
    }

    /// <summary>A piece of one text node of the document.</summary>
    internal class Bereich : XTextRange
    {
        internal Knoten Knoten;
        internal int Start, Laenge;

        public Bereich(Knoten knoten, int start, int laenge)
        {
            Knoten = knoten;
            Start = start;
            Laenge = laenge;
        }

        public string getString()
        {
            return Knoten.Value.Substring(Start, Laenge);
        }

        /// <summary>Replaces the piece; "\n" becomes a line break, and the range then covers the new text's last line.</summary>
        public void setString(string text)
        {
            string rest = Knoten.Value.Substring(Start + Laenge);
            List<object> zeilen = Odf.Zeilen(text);
            Knoten erste = (Knoten)zeilen[0];
            Knoten.Value = Knoten.Value.Substring(0, Start) + erste.Value;
            Laenge = erste.Value.Length;
            if (zeilen.Count > 1)
            {
                Knoten.AddAfterSelf(zeilen.Skip(1));
                Knoten = (Knoten)zeilen.Last();
                Start = 0;
                Laenge = Knoten.Value.Length;
            }
            Knoten.Value += rest;
        }
    }

    /// <summary>The whole content of an element (a section's anchor).</summary>
    internal class Inhalt : XTextRange
    {
        private readonly XElement element;

        public Inhalt(XElement element)
        {
            this.element = element;
        }

        public string getString()
        {
            return Odf.Lesen(element);
        }

        public void setString(string text)
        {
            element.RemoveNodes();
            element.Add(new XElement(Odf.Text + "p", Odf.Zeilen(text)));
        }
    }

    internal class Eigenschaften : XPropertySet
    {
        private readonly Dictionary<string, Any> werte = new Dictionary<string, Any>();

        public virtual Any getPropertyValue(string name)
        {
            Any wert;
            return werte.TryGetValue(name, out wert) ? wert : new Any(typeof(void), null);
        }

        public virtual void setPropertyValue(string name, Any wert)
        {
            werte[name] = wert;
        }
    }

    /// <summary>The text of the document body or of a table cell.</summary>
    internal class Textinhalt : Eigenschaften, XText, XCell
    {
        private readonly XElement container;

        public Textinhalt(XElement container)
        {
            this.container = container;
        }

        public XTextCursor createTextCursor()
        {
            return new Cursor(this);
        }

        private static bool AmEnde(XTextRange bereich)
        {
            return !(bereich is Cursor) || ((Cursor)bereich).AmEnde;
        }

        /// <summary>
        /// Inserts only at the start of the first paragraph or the end of the last, depending on
        /// whether the range is a cursor moved by gotoEnd, and ignores ersetzen. LibreOffice
        /// inserts at the range's own position and can replace the range.
        /// </summary>
        public void insertString(XTextRange bereich, string text, bool ersetzen)
        {
            IEnumerable<XElement> absaetze = container.Descendants(Odf.Text + "p");
            XElement absatz = AmEnde(bereich) ? absaetze.LastOrDefault() : absaetze.FirstOrDefault();
            if (absatz == null)
                container.Add(absatz = new XElement(Odf.Text + "p"));
            if (AmEnde(bereich))
                absatz.Add(Odf.Zeilen(text));
            else
                absatz.AddFirst(Odf.Zeilen(text));
        }

        public void insertTextContent(XTextRange bereich, XTextContent inhalt, bool ersetzen)
        {
            XElement element = ((IElement)inhalt).Element;
            object neu = element.Name == Odf.Draw + "frame" ? new XElement(Odf.Text + "p", element) : element;
            if (AmEnde(bereich))
                container.Add(neu);
            else
                container.AddFirst(neu);
        }

        /// <summary>A section goes and its content stays; any other content goes whole.</summary>
        public void removeTextContent(XTextContent inhalt)
        {
            XElement element = ((IElement)inhalt).Element;
            if (element.Name == Odf.Text + "section")
                element.ReplaceWith(element.Nodes().ToList());
            else
                element.Remove();
        }

        internal void DokumentEinfuegen(string pfad)
        {
            container.Add(new TextDokument(pfad).Text.Nodes().ToList());
        }
    }

    internal class Cursor : Eigenschaften, XTextCursor, XDocumentInsertable
    {
        private readonly Textinhalt text;
        internal bool AmEnde;

        public Cursor(Textinhalt text)
        {
            this.text = text;
        }

        public void gotoEnd(bool erweitern)
        {
            AmEnde = true;
        }

        /// <summary>
        /// Always returns an empty string, where a LibreOffice cursor returns the text it spans.
        /// </summary>
        public string getString()
        {
            return "";
        }

        public void setString(string neu)
        {
            text.insertString(this, neu, false);
        }

        public void insertDocumentFromURL(string url, PropertyValue[] optionen)
        {
            text.DokumentEinfuegen(Odf.Pfad(url));
        }
    }

    /// <summary>Names and objects of the tables, sections or pictures, read anew from the document on each call.</summary>
    internal class Namen : XNameAccess, XIndexAccess
    {
        private readonly Func<IEnumerable<KeyValuePair<string, object>>> liste;

        public Namen(Func<IEnumerable<KeyValuePair<string, object>>> liste)
        {
            this.liste = liste;
        }

        public Any getByName(string name)
        {
            foreach (KeyValuePair<string, object> eintrag in liste())
                if (eintrag.Key == name)
                    return new Any(eintrag.Value);
            // LibreOffice throws NoSuchElementException here. This stub throws a plain UNO
            // Exception that only carries that name in its message, so a catch for
            // NoSuchElementException does not see it.
            throw new Exception("NoSuchElementException: " + name);
        }

        public string[] getElementNames()
        {
            return liste().Select(e => e.Key).ToArray();
        }

        public bool hasByName(string name)
        {
            return getElementNames().Contains(name);
        }

        public bool hasElements()
        {
            return getCount() > 0;
        }

        public int getCount()
        {
            return liste().Count();
        }

        public Any getByIndex(int index)
        {
            return new Any(liste().ElementAt(index).Value);
        }
    }

    internal class Tabelle : XTextTable, XNamed, IElement
    {
        public XElement Element { get; private set; }

        public Tabelle(XElement element)
        {
            Element = element;
        }

        public string getName()
        {
            return (string)Element.Attribute(Odf.Table + "name");
        }

        public void setName(string name)
        {
            Element.SetAttributeValue(Odf.Table + "name", name);
        }

        public XTextRange getAnchor()
        {
            return new Inhalt(Element);
        }

        public void initialize(int zeilen, int spalten)
        {
            Element.Add(new XElement(Odf.Table + "table-column", new XAttribute(Odf.Table + "number-columns-repeated", spalten)));
            for (int z = 0; z < zeilen; z++)
                Element.Add(new XElement(Odf.Table + "table-row",
                    Enumerable.Range(0, spalten).Select(s => new XElement(Odf.Table + "table-cell", new XElement(Odf.Text + "p")))));
        }

        public XTableRows getRows()
        {
            return new Zeilen(Element);
        }

        /// <summary>"C3": column C (the third), row 3; null when the table has no such cell.</summary>
        public XCell getCellByName(string name)
        {
            int i = 0, spalte = 0, zeile;
            while (i < name.Length && char.IsLetter(name[i]))
                spalte = spalte * 26 + char.ToUpperInvariant(name[i++]) - 'A' + 1;
            List<XElement> zeilen = Zeilen.Von(Element);
            if (i == 0 || !int.TryParse(name.Substring(i), out zeile) || zeile < 1 || zeile > zeilen.Count)
                return null;
            XElement zelle = zeilen[zeile - 1].Elements()
                .Where(e => e.Name == Odf.Table + "table-cell" || e.Name == Odf.Table + "covered-table-cell").ElementAtOrDefault(spalte - 1);
            return zelle == null ? null : new Textinhalt(zelle);
        }
    }

    internal class Zeilen : XTableRows
    {
        private readonly XElement tabelle;

        public Zeilen(XElement tabelle)
        {
            this.tabelle = tabelle;
        }

        internal static List<XElement> Von(XElement tabelle)
        {
            return tabelle.Descendants(Odf.Table + "table-row").Where(z => z.Ancestors(Odf.Table + "table").First() == tabelle).ToList();
        }

        public int getCount()
        {
            return Von(tabelle).Count;
        }

        public bool hasElements()
        {
            return getCount() > 0;
        }

        public Any getByIndex(int index)
        {
            return new Any(new Inhalt(Von(tabelle)[index]));
        }

        /// <summary>New empty rows before row index (at the end for index = count), shaped like the row before.</summary>
        public void insertByIndex(int index, int anzahl)
        {
            List<XElement> zeilen = Von(tabelle);
            XElement vorlage = zeilen[Math.Max(0, Math.Min(index, zeilen.Count) - 1)];
            for (int n = 0; n < anzahl; n++)
            {
                XElement neu = new XElement(vorlage);
                foreach (XElement zelle in neu.Elements(Odf.Table + "table-cell"))
                {
                    XElement absatz = zelle.Element(Odf.Text + "p");
                    zelle.RemoveNodes();
                    zelle.Add(absatz == null ? new XElement(Odf.Text + "p") : new XElement(absatz.Name, absatz.Attributes()));
                }
                if (index < zeilen.Count)
                    zeilen[index].AddBeforeSelf(neu);
                else
                    zeilen[zeilen.Count - 1].AddAfterSelf(neu);
            }
        }
    }

    internal class Abschnitt : XTextContent, XNamed, IElement
    {
        public XElement Element { get; private set; }

        public Abschnitt(XElement element)
        {
            Element = element;
        }

        public string getName()
        {
            return (string)Element.Attribute(Odf.Text + "name");
        }

        public void setName(string name)
        {
            Element.SetAttributeValue(Odf.Text + "name", name);
        }

        public XTextRange getAnchor()
        {
            return new Inhalt(Element);
        }
    }

    /// <summary>A picture: a draw:frame with a draw:image.</summary>
    internal class Grafik : Eigenschaften, XNamed, XShape, XTextContent, IElement
    {
        public XElement Element { get; private set; }

        public Grafik(XElement element)
        {
            Element = element;
        }

        public string getName()
        {
            return (string)Element.Attribute(Odf.Draw + "name");
        }

        public void setName(string name)
        {
            Element.SetAttributeValue(Odf.Draw + "name", name);
        }

        public XTextRange getAnchor()
        {
            return new Inhalt(Element.Parent ?? Element);
        }

        public void setSize(Size groesse)
        {
            setPropertyValue("Width", new Any(groesse.Width));
            setPropertyValue("Height", new Any(groesse.Height));
        }

        public override Any getPropertyValue(string name)
        {
            if (name == "Width" || name == "Height")
                return new Any(Odf.Hundertstelmm((string)Element.Attribute(Odf.Svg + name.ToLowerInvariant())));
            return base.getPropertyValue(name);
        }

        public override void setPropertyValue(string name, Any wert)
        {
            if (name == "Width" || name == "Height")
                Element.SetAttributeValue(Odf.Svg + name.ToLowerInvariant(), Odf.Millimeter(wert.Value));
            else if (name == "GraphicURL")
                Element.Element(Odf.Draw + "image").SetAttributeValue(Odf.Xlink + "href", wert.Value);
            else if (name == "AnchorType")
                Element.SetAttributeValue(Odf.Text + "anchor-type",
                    (TextContentAnchorType)wert.Value == TextContentAnchorType.AS_CHARACTER ? "as-char" : "paragraph");
            base.setPropertyValue(name, wert);
        }
    }

    /// <summary>The document's paragraphs and headings as lines of plain text in a PDF (A4, Helvetica 11 pt).</summary>
    internal static class Pdf
    {
        private const int ZeilenJeSeite = 54;

        public static void Schreiben(XElement text, string pfad)
        {
            List<string> zeilen = text.Descendants().Where(e => e.Name == Odf.Text + "p" || e.Name == Odf.Text + "h")
                .SelectMany(e => Odf.Lesen(e).Split('\n')).ToList();
            int seiten = Math.Max(1, (zeilen.Count + ZeilenJeSeite - 1) / ZeilenJeSeite);

            List<string> objekte = new List<string>();
            objekte.Add("<< /Type /Catalog /Pages 2 0 R >>");
            objekte.Add("<< /Type /Pages /Kids [" + string.Join(" ", Enumerable.Range(0, seiten).Select(s => (4 + 2 * s) + " 0 R"))
                + "] /Count " + seiten + " >>");
            objekte.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
            for (int s = 0; s < seiten; s++)
            {
                StringBuilder strom = new StringBuilder("BT /F1 11 Tf 14 TL 56 790 Td\n");
                foreach (string zeile in zeilen.Skip(s * ZeilenJeSeite).Take(ZeilenJeSeite))
                    strom.Append("(").Append(zeile.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
                strom.Append("ET");
                objekte.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents "
                    + (5 + 2 * s) + " 0 R >>");
                objekte.Add("<< /Length " + strom.Length + " >>\nstream\n" + strom + "\nendstream");
            }

            // one byte per character (Latin-1), so string positions are byte offsets
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            List<int> versatz = new List<int>();
            for (int i = 0; i < objekte.Count; i++)
            {
                versatz.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objekte[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objekte.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (int v in versatz)
                pdf.Append(v.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objekte.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            File.WriteAllBytes(pfad, Encoding.GetEncoding(28591).GetBytes(pdf.ToString()));
        }
    }
}
