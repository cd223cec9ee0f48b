/*
 * Fills Word templates with OpenXML: the template is copied to a temporary file and opened, then
 * sections and paragraphs are removed, placeholders of the form {<[key]>} get text, marked
 * drawings get new pictures, and marked tables get DataTable rows, in that order. Write saves the
 * edited copy to an output path, and Close deletes the working copy and any appended source files.
 * The static export methods build one filled letter per dictionary and merge them behind a filled
 * content document with OpenXmlPowerTools' DocumentBuilder. Each instance keeps one open document,
 * its temp path and a list of appended sources; edits need Open first and must come before Write.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;
using A = DocumentFormat.OpenXml.Drawing;
using O = DocumentFormat.OpenXml.Office;
using V = DocumentFormat.OpenXml.Vml;
using M = DocumentFormat.OpenXml.Math;
using System.Drawing.Imaging;

using OpenXmlPowerTools;

namespace TELROBEX.ALLEVIO.Lib
{
    /// <summary>
    /// Edits a private working copy and never writes to the template file itself; after Write the
    /// document handle is null, so edit methods throw until another Open.
    /// </summary>
    public class WordHelper
    {
        /// <summary>
        /// Open handle on the temp copy; null before Open and after Write or Close, and every edit
        /// method depends on it.
        /// </summary>
        private WordprocessingDocument wordDoc;

        /// <summary>
        /// für ReplaceText(): erstellt wird: {<[amtlicheUeberschrift]>}
        /// </summary>
        /// <param name="replaceText"></param>
        /// <returns></returns>
        private static string searchPattern(string replaceText)
        {
            // All markers share this wrapper: text keys, table names, column names and section
            // names are searched in this form, while removeParagraph matches the bare key.
            return "{<[" + replaceText + "]>}";
        }

        /// <summary>
        /// Path of the working copy made by Open; Close deletes the file and resets this to empty.
        /// </summary>
        string tempFileName = string.Empty;
        /// <summary>
        /// Documents queued by Append for merging; Close deletes each of their files from disk.
        /// </summary>
        List<Source> sources = new List<Source>();


        public WordHelper()
        {
        }

        /// <summary>
        /// Création d'objet de type WordHelper à partir du fichier passé en param.
        /// </summary>
        /// <param name="vorlagenPfad"></param>
        public WordHelper(string vorlagenPfad)
        {
            Open(vorlagenPfad);
        }

        /// <summary>
        /// Création d'objet de type WordHelper à partir des variales passée en param. (vorlagenPfad et dict).
        /// On copie le fichier vorlagenPfad, puis on remlace le texte, les images ...
        /// </summary>
        /// <param name="vorlagenPfad"> templeteName </param>
        /// <param name="dict"> Dictionnaire des texte à ajouter dans le fichier template souhaité </param>
        public WordHelper(string vorlagenPfad, Dictionary<string, object> dict)
        {
            // The steps run in a fixed order: removals first, so deleted paragraphs are gone
            // before any placeholder in them is filled, then text, pictures and tables.
            Open(vorlagenPfad);
            try
            {
                removeSections(dict);
                ReplaceText(dict);
                ReplaceImages(dict);
                FillTables(dict);
            }
            catch (Exception ex)
            {
                // Deletes the temp copy before rethrowing, so a failed fill leaves no working file
                // behind.
                Close();
                throw ex;
            }
        }

        /// <summary>
        /// erstellt aus der Inhaltsvorlage und der Serienbriefvorlage ein zusammengefügtes Dokument
        /// </summary>
        /// <param name="inhaltVorlagenPfad"></param>
        /// <param name="vorlagenPfad"></param>
        /// <param name="docAusgabePfad"></param>
        /// <param name="serienbriefePfad"></param>
        /// <param name="listDict"></param>
        /// <param name="filterName"></param>
        /// <param name="kategorie"></param>
        /// <returns></returns>

        public static string export_AusVorlage(string inhaltVorlagenPfad, string vorlagenPfad, string docAusgabePfad, string serienbriefePfad,
            List<Dictionary<string, object>> listDict, string filterName, string kategorie = null)
        {
            // listDict must hold at least one dictionary, since both branches read listDict[0];
            // with no content template only that first dictionary is used.
            if (inhaltVorlagenPfad == null)
            {
                docAusgabePfad = export_AusVorlage(vorlagenPfad, docAusgabePfad, listDict[0]);
            }
            else
            {

                try
                {
                    // The content document is filled with the first dictionary, the same one the
                    // first letter uses.
                    WordHelper wordHelper = new WordHelper(inhaltVorlagenPfad, listDict[0]);
                    foreach (Dictionary<string, object> dict in listDict)
                    {
                        var whSerie = new WordHelper(vorlagenPfad, dict);
                        // Each letter is written to its own new temp file; whSerie.Close deletes
                        // only its working copy, so the written file survives until the merged
                        // output is built.
                        string file = whSerie.Write();
                        wordHelper.Append(file);
                        // The written letter files are kept in wordHelper.sources, so
                        // wordHelper.Close deletes them after the merge.
                        whSerie.Close();
                    }
                    string outputFile = wordHelper.Write();
                    // Inserting at index 0 puts the filled content document before all letters,
                    // and queuing it here lets Close delete this temp file too; the true flag
                    // keeps each source's sections.
                    wordHelper.sources.Insert(0, new Source(new WmlDocument(outputFile), true));
                    DocumentBuilder.BuildDocument(wordHelper.sources, docAusgabePfad);
                    wordHelper.Close();
                }
                catch (Exception ex)
                {
                    // Any failure during merging is shown to the user and reported to the caller
                    // as a null path rather than an exception.
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                    docAusgabePfad = null;
                }
            }

            return docAusgabePfad;
        }

        /// <summary>
        /// Stellt den aktuellen Inhalt der serienbriefvorlage dar (kssa, nominierung, oder amtl Uebersetzung).
        /// </summary>
        /// <param name="vorlagenPfad"></param>
        /// <param name="docAusgabePfad"></param>
        /// <param name="dict"></param>
        /// <returns></returns>
        public static string export_AusVorlage(string vorlagenPfad, string docAusgabePfad, Dictionary<string, object> dict)
        {
            // A failure here propagates to the caller, unlike the merging overload, which catches
            // it.
            WordHelper wordHelper = new WordHelper(vorlagenPfad, dict);
            string outputfilename = wordHelper.Write(docAusgabePfad);
            wordHelper.Close();

            return outputfilename;
        }

        public void Open(string fileName)
        {
            // A new GUID per call keeps concurrent instances from sharing a working file, so
            // File.Copy without overwrite does not collide.
            tempFileName = System.IO.Path.GetTempPath() + System.Guid.NewGuid().ToString() + ".docx";
            File.Copy(fileName, tempFileName);
            // Opened editable, so closing the package later saves changes back into this temp
            // file.
            wordDoc = WordprocessingDocument.Open(tempFileName, true);
        }

        /// <summary>
        /// in eine neue Datei schreiben
        /// </summary>
        /// <param name="fileName"></param>
        public string Write(string fileName)
        {
            // Close the document.
            if (wordDoc == null)
                throw new Exception("Word document is not opended");

            // Closing saves the edits into the temp file before it is copied; an error while
            // closing is swallowed and the copy still goes ahead.
            try
            {
                wordDoc.Close();
                wordDoc = null;
            }
            catch
            {

            }
            // A null or empty name makes a fresh temp path, which the parameterless Write and the
            // exporters use for intermediate files.
            if (string.IsNullOrEmpty(fileName))
                fileName = System.IO.Path.GetTempPath() + System.Guid.NewGuid().ToString() + ".docx";

            // Overwrites an existing output file; the temp copy stays in place for Close to
            // delete.
            File.Copy(tempFileName, fileName, true);

            return fileName;
        }


        /// <summary>
        /// Die vom WordHelper bearbeitete Datei in eine neue Datei schreiben
        /// </summary>
        public string Write()
        {
            return Write(null);
        }



        /// <summary>
        /// Schließt die Datei und löscht sie 
        /// </summary>
        internal void Close()
        {
            // Safe to call after Write, since the handle is already null then and only the file
            // cleanup runs.
            if (wordDoc != null)
            {
                try
                {
                    wordDoc.Close();
                    wordDoc = null;
                }
                catch
                {

                }
            }
            {
                // This block runs whether or not a document was open; any delete failure is
                // swallowed, and if deleting the temp file throws, the source files are left in
                // place.
                try
                {
                    if (!string.IsNullOrEmpty(tempFileName))
                    {
                        File.Delete(tempFileName);
                        tempFileName = string.Empty;
                    }

                    foreach (Source source in sources)
                    {

                        if (source.WmlDocument != null && !string.IsNullOrEmpty(source.WmlDocument.FileName))
                        {
                            File.Delete(source.WmlDocument.FileName);
                        }
                    }

                    // Resets the list so a second Close does not try to delete the same files
                    // again.
                    sources = new List<Source>();
                }
                catch
                {

                }

            }

        }

        /// <summary>
        /// Update/refresh des Word Doks
        /// </summary>
        internal void Update()
        {
            // Closing saves the edited parts to the temp file and reopening gives a fresh
            // in-memory tree, so the next edit step works on what the previous step saved; once
            // Write has run this does nothing.
            if (wordDoc != null && tempFileName != string.Empty)
            {
                wordDoc.Close();
                wordDoc = WordprocessingDocument.Open(tempFileName, true);
            }
        }

        public void Append(string fileName)
        {
            // The file is only queued here; it is read and merged when DocumentBuilder runs in
            // export_AusVorlage.
            sources.Add(new Source(new WmlDocument(fileName), true));
        }

        /// <summary>
        /// Alle Texte aus dem einem Dictionary <key, object> durch "{<[Key]>}" im Text ersetzen
        /// </summary>
        /// <param name="dict"></param>
        public void ReplaceText(Dictionary<string, object> dict)
        {
            if (wordDoc == null)
                throw new Exception("Word document is not opended");


            // Table and picture entries are filled elsewhere, and keys starting with Delete are
            // removal commands for removeSections, so none of them is written as text.
            var dictText = dict.Where(d => !(d.Value is DataTable) && !(d.Value is Bitmap) && !d.Key.StartsWith("Delete"));

            // Only a carriage return sends a value to the multi-line path; a value that holds just
            // '\n' goes through TextReplacer as one line.
            var dictMultilineText = dictText.Where(d => d.Value.ToString().Contains("\r"));

            var dictSingleText = dictText.Where(d => !d.Value.ToString().Contains("\r"));

            foreach (var d in dictSingleText)
            {
                string replaceText = d.Value.ToString();
                // An empty value becomes one space before it is passed to TextReplacer.
                if (string.IsNullOrEmpty(replaceText))
                {
                    replaceText = " ";
                }
                // OpenXmlPowerTools matches the marker case-sensitively, also where Word has split
                // it across several runs.
                TextReplacer.SearchAndReplace(wordDoc, searchPattern(d.Key), replaceText, true);
            }
            // Reloads so the multi-line pass walks the tree as TextReplacer saved it.
            Update();
            foreach (var d in dictMultilineText)
            {
                string replaceText = d.Value.ToString();
                // Searches the whole main document body; headers and footers are in other parts
                // and are not searched here.
                openxml_replace_text(wordDoc.MainDocumentPart.RootElement, searchPattern(d.Key), replaceText);

            }
            Update();

        }

        /// <summary>
        /// bestimmt alle Indexe an denen substr steht
        /// </summary>
        /// <param name="str"></param>
        /// <param name="substr"></param>
        /// <param name="ignoreCase"></param>
        /// <returns></returns>
        public static List<int> AllIndexesOf(string str, string substr, bool ignoreCase = false)
        {
            List<int> index = new List<int>();
            // Whitespace-only input also gives an empty list, which lets openxml_replace_text
            // return early.
            if (string.IsNullOrWhiteSpace(str) || string.IsNullOrWhiteSpace(substr))
            {

                return index;
            }
            int pos = 0;
            while ((pos = str.IndexOf(substr, pos, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal)) != -1)
            {
                // Moves on by one character, not by the length of the match, so overlapping
                // matches are all reported: "aaa" with "aa" gives [0, 1].
                index.Add(pos++);
            }
            return index;
        }



        /// <summary>
        /// ersetzt Text im Dokument (wohl auch mit Zeilenumbruechen \n)
        /// </summary>
        /// <param name="el"></param>
        /// <param name="from"></param>
        /// <param name="to"></param>
        public static void openxml_replace_text(OpenXmlElement el, string from, string to)
        {
            // Find out how the document is split into <w:t> tags:
            StringBuilder all_text = new StringBuilder();
            // The concatenated text gives every character one global position, so a marker split
            // over several w:t elements can still be found.
            foreach (W.Text text_container in el.Descendants<W.Text>())
            {
                all_text.Append(text_container.Text);
            }

            // Find all the matches:
            string search = all_text.ToString();

            // Each start position has an inclusive end, start + from.Length - 1; for example a
            // 10-character marker at 5 covers positions 5 to 14.
            List<int> indices = AllIndexesOf(search, from);
            List<int> indexEnd = new List<int>();
            for (int i = 0; i < indices.Count; i++)
            {
                indexEnd.Add(indices[i] + from.Length - 1);
            }
            List<W.Text> foundIn = new List<W.Text>();
            List<W.Text> foundOut = new List<W.Text>();
            List<string> replaces = new List<string>();

            int current = 0;
            int last = -1;
            int i1 = 0;
            // With no match the element is left exactly as it was.
            if (indices.Count == 0) return;

            foreach (W.Text text_container in el.Descendants<W.Text>())
            {
                // [current, last] is this container's global character range; an empty w:t gives
                // last = current - 1 and is never rewritten.
                current = last + 1;
                last = last + text_container.Text.Length;
                if (indices.Count == 0) break;


                // Rewrites the container if it starts inside the next pending match, ends inside
                // it, or holds all of it; matches are handled strictly in order because only the
                // first list entry is checked.
                if ((indices.First() <= current && current <= indexEnd.First()) || (indices.First() <= last && last <= indexEnd.First()) || 
                    (current <= indices.First() && indexEnd.First() <= last))
                {
                    StringBuilder new_text = new StringBuilder();
                    int pos = current;
                    for (int i = 0; i < text_container.Text.Length; i++)
                    {
                        if (indices.Count == 0) break;
                        // At a match start the whole replacement is written once, and the
                        // remaining characters of the match are dropped, even when they sit in
                        // later containers.
                        if (pos == indices.First())
                        {
                            new_text.Append(to);
                        }
                        else if (pos >= indices.First() && pos <= indexEnd.First())
                        {
                            // On the last character of a match that match is retired; if it was
                            // the final one, the rest of this container is appended at once and
                            // the loop then stops because the list is empty.
                            if (pos == indexEnd.First())
                            {
                                if (i + 1 < text_container.Text.Length && indices.Count == 1)
                                {
                                    new_text.Append(text_container.Text.Substring(i + 1));
                                }
                                indices.RemoveAt(0);
                                indexEnd.RemoveAt(0);
                            }
                        }
                        else
                        {
                            new_text.Append(text_container.Text[i]);
                        }
                        pos++;
                    }
                    string newText = new_text.ToString();
                    // Text without '\n' is set directly; text with a line break needs new runs, so
                    // it is queued to keep the tree unchanged while Descendants is still being
                    // enumerated.
                    if (newText.IndexOf('\n') == -1)
                    {
                        text_container.Text = newText;
                    }
                    else 
                    {
                        // A marker value that the second pass overwrites with the first line.
                        text_container.Text = "to be replaced";
                        foundIn.Add(text_container);
                        replaces.Add(newText);
                    }
                    // A container left empty, such as the tail of a marker split as "{<[" and
                    // "Name]>}", has its parent run removed afterwards.
                    if (newText.Length == 0)
                    {
                        foundOut.Add(text_container);
                    }

                }
            }

            // Each queued text is split into lines; "A\r\nB\r\nC" ends up as runs A, break, B,
            // break, C, all copying the original run's formatting.
            for (i1 = 0; i1 < foundIn.Count; i1++)
            {
                string[] lines = replaces[i1].Replace("\r", "").Split('\n');
                W.Text text_container2 = foundIn[i1];
                text_container2.Text = lines[0];
                for (int i = 1; i < lines.Length; i++)
                {
                    // A full copy of the run keeps its formatting and carries the next line in its
                    // first w:t.
                    OpenXmlElement test2 = text_container2.Parent.CloneNode(true);
                    W.Text text_container = test2.Descendants<W.Text>().First();
                    text_container.Text = lines[i];
                    // A second copy keeps only rPr plus a w:br, so the break run has the same
                    // formatting as the text.
                    OpenXmlElement test1 = text_container2.Parent.CloneNode(true);
                    foreach (var e in test1.ChildElements.Where(e => e.LocalName != "rPr"))
                    {
                        e.Remove();
                    }
                    test1.AppendChild(new W.Break());
                    text_container2.Parent.InsertAfterSelf(test2);
                    // Both are inserted directly after the current run, the text first and then
                    // the break, so the break ends up between them.
                    text_container2.Parent.InsertAfterSelf(test1);
                    // The next line is inserted after the run just added, which keeps the lines in
                    // order.
                    text_container2 = text_container;
                }
            }



            // Done last, so runs emptied by the replacement disappear only after all w:t
            // containers have been read.
            for (int i = 0; i < foundOut.Count; i++)
            {
                W.Text text_container = foundOut[i];
                text_container.Parent.Remove();
            }


        }

        /// <summary>
        /// ersetzt Platzhalter für Bilder im Originaldokument durch neue Bilder
        /// Achtung der Platzhalter ist auf Beschreibung 
        /// </summary>
        /// <param name="dict"></param>
        public void ReplaceImages(Dictionary<string, object> dict)
        {
            bool replace = false;
            foreach (string imageName in dict.Keys)
            {
                if (dict[imageName] is Bitmap)
                {
                    // Every picture entry is tried; || replace keeps the flag true once any
                    // replacement succeeded, without skipping the call.
                    replace = replaceImage(imageName, (Bitmap)dict[imageName]) || replace;
                }
            }
            // One reload after all pictures is enough, and none happens when nothing changed.
            if (replace)

                Update();
        }

        /// <summary>
        /// ersetzt Platzhalter für Bild im Originaldokument durch neue Bild
        /// Achtung der Platzhalter ist auf Beschreibung 
        /// </summary>
        /// <param name="imageName"></param>
        /// <param name="image"></param>
        /// <returns></returns>
        public bool replaceImage(string imageName, Image image)
        {
            bool replaced = false;


            // First you need to Open your document,    Open the document with WordprocessingDocument.Open() method
            if (wordDoc == null)
                throw new Exception("no opened word document");

            // Then look for drawing nodes
            var singleDrawing = (W.Drawing)null;
            var document = wordDoc.MainDocumentPart.Document;
            var drawings = document.Descendants<W.Drawing>();
            // Only the first drawing whose alt-text description equals the key is used, so one key
            // fills at most one picture.
            foreach (var drawing in drawings)
            {
                // Look for the specific drawing node that contains the named image object.
                var docProps = drawing.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.DocProperties>();
                if (docProps.FirstOrDefault(d => d.Description == imageName) != null)
                {
                    singleDrawing = drawing;
                    break;
                }
            }

            if (singleDrawing != null)
            {
                // Works on a copy with the same Tag, because the code below reads the Tag and then
                // disposes the copy.
                System.Drawing.Image patientImage = new Bitmap(image) { Tag = image.Tag };
                String strRelId = "default value";
                A.Blip blip = null;
                // An image is replaced only when its Tag is set. Otherwise the drawing stays
                // unchanged, but the copy is still disposed below.
                if (patientImage.Tag != null)
                {
                    // The existing image part referenced by the blip is overwritten in place, so
                    // the drawing keeps its relationship id.
                    blip = singleDrawing.Descendants<A.Blip>().First();
                    if (blip != null)
                    {
                        // ImageParts contained in MainDocumentPart
                        strRelId = blip.Embed.Value;

                        ImagePart imagePart = (ImagePart)wordDoc.MainDocumentPart.GetPartById(strRelId);

                        var extNewDim = singleDrawing.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.Extent>().FirstOrDefault();
                        var ext = singleDrawing.Descendants<A.Extents>().FirstOrDefault();

                        double cxNew = (double)extNewDim.Cx;
                        double cyNew = (double)extNewDim.Cy;
                        // 9525 EMU per pixel is 914400 EMU per inch divided by 96 pixels per inch.
                        double cx = patientImage.Width * 9525;
                        double cy = patientImage.Height * 9525;

                        var asRatioNew = (double)cxNew / cyNew;
                        var asRatio = (double)cx / cy;
                        // Scales so the picture fits inside the placeholder box and keeps its
                        // aspect ratio: a 2,000,000 x 1,000,000 EMU box with a 400 x 400 px image
                        // (3,810,000 EMU square) takes the height ratio and becomes 1,000,000 x
                        // 1,000,000.
                        var ratio = asRatio > asRatioNew ? (double)cxNew / (double)cx : (double)cyNew / (double)cy;
                        extNewDim.Cx = Convert.ToInt64(ratio * cx);
                        extNewDim.Cy = Convert.ToInt64(ratio * cy);
                        // The inline extent and the shape's own extents are both set, so the frame
                        // and the rendered picture match.
                        ext.Cx = extNewDim.Cx;
                        ext.Cy = extNewDim.Cy;

                        using (var stream = new MemoryStream())
                        {
                            // Always stored as JPEG, whatever the source format, and the stream is
                            // rewound before FeedData reads it.
                            patientImage.Save(stream, ImageFormat.Jpeg);

                            stream.Seek(0, SeekOrigin.Begin);

                            imagePart.FeedData(stream);
                        }

                        replaced = true;
                    }
                }

                // A working copy of the passed image is always disposed when a drawing was found.
                // The caller's Bitmap stays usable.
                patientImage.Dispose();
            }

            return replaced;
        }

        /// <summary>
        /// ersetzt Platzhalter für Tabellen im Originaldokument durch neue Tabellen mit neuen Daten
        /// </summary>
        /// <param name="dict"></param>
        public void FillTables(Dictionary<string, object> dict)
        {
            bool replace = false;
            foreach (string tableName in dict.Keys)
            {
                if (dict[tableName] is DataTable)
                {
                    replace = FillTable((DataTable)dict[tableName]) || replace;
                }
            }
            if (replace)
                Update();
        }

        /// <summary>
        /// ersetzt Platzhalter für Tabelle im Originaldokument durch neue Tabelle mit neuen Daten
        /// </summary>
        /// <param name="datatable"></param>
        /// <returns></returns>
        public bool FillTable(DataTable datatable)
        {
            bool replaced = false;
            W.Table xmlTable = null;
            W.TableCell tblCellFound = null;
            // Only top-level body tables are searched; a table nested inside another table is not
            // found.
            List<W.Table> Tables = new List<W.Table>(wordDoc.MainDocumentPart.Document.Body.Elements<W.Table>());

            // A table matches if the first cell of its first row holds the table-name marker; all
            // tables are scanned and the last match wins.
            Tables.ForEach(table =>
            {
                W.TableRow row = table.GetFirstChild<W.TableRow>();
                if (row != null)
                {
                    W.TableCell cell = row.Elements<W.TableCell>().FirstOrDefault();
                    if (cell != null)
                    {
                        if (cell.InnerText.Contains(searchPattern(datatable.TableName)))
                        {
                            xmlTable = table;
                            tblCellFound = cell;

                        }
                    }
                }
            });

            if (xmlTable != null)
            {
                // Row 0 is the header row whose cells may carry column markers.
                W.TableRow templateRow = xmlTable.Elements<W.TableRow>().ElementAt(0);
                int columns = datatable.Columns.Count;
                int[] columnPositions = new int[columns];
                for (int i = 0; i < columns; i++)
                {
                    var col = datatable.Columns[i];
                    // A column without a marker in the header row keeps its own index, so column i
                    // goes into cell i.
                    columnPositions[i] = i;

                    var suchName = searchPattern(col.ColumnName);

                    var o = templateRow.Elements<W.TableCell>().ElementAt(columnPositions[i]);
                    // A header cell holding {<[ColumnName]>} sets the column's cell index, and
                    // that marker is then cleared from the header.
                    var c = templateRow.Elements<W.TableCell>().FirstOrDefault(c1 => c1.InnerText.Contains(suchName));
                    if (c != null)
                    {
                        var c1 = c;
                        columnPositions[i] = templateRow.Elements<W.TableCell>().ToList().IndexOf(c);
                        c = templateRow.Elements<W.TableCell>().ElementAt(columnPositions[i]);
                        // The cell holding the table marker is skipped here and only has the table
                        // marker removed below.
                        if (c1 != tblCellFound)
                        {
                            openxml_replace_text(c1, suchName, "");
                        }
                    }
                }
                openxml_replace_text(tblCellFound, searchPattern(datatable.TableName), "");

                int row1 = 1;
                // The template needs at least two rows, since ElementAt(1) throws otherwise; row 1
                // is copied before it is filled, so appended rows start from the template's
                // content.
                W.TableRow tableRow = xmlTable.Elements<W.TableRow>().ElementAt(row1);
                W.TableRow templateTableRow = (W.TableRow)(tableRow.Clone());
                row1 = 1;
                // DataTable row k is written into table row k and the loop starts at 1, so data
                // row 0, which lines up with the header, is not written; surplus template rows
                // stay as they are.
                for (; row1 < datatable.Rows.Count; row1++)
                {
                    var row = datatable.Rows[row1];
                    // Rows are appended one at a time, only when the table has no row at this
                    // index yet.
                    if (xmlTable.Elements<W.TableRow>().Count() <= row1)
                    {
                        xmlTable.AppendChild((W.TableRow)(templateTableRow.Clone()));
                    }
                    tableRow = xmlTable.Elements<W.TableRow>().ElementAt(row1);
                    for (int col = 0; col < columns; col++)
                    {
                        var value = row[col].ToString();
                        if (columnPositions[col] >= 0)
                        {
                            
                            W.TableCell table_cell = tableRow.Elements<W.TableCell>().ElementAt(columnPositions[col]);
                            // The value goes into the first text of the first run of the cell's
                            // first paragraph; other runs in the cell keep their text.
                            W.Paragraph p = table_cell.Elements<W.Paragraph>().First();
                            W.Run r = p.Elements<W.Run>().First();
                            W.Text text_container2 = r.Elements<W.Text>().First();
                            // Multi-line values get a break run and a formatted text run per extra
                            // line, in the same way as openxml_replace_text.
                            string[] lines = value.Replace("\r", "").Split('\n');
                            text_container2.Text = lines[0];
                            for (int i = 1; i < lines.Length; i++)
                            {
                                OpenXmlElement test2 = text_container2.Parent.CloneNode(true);
                                W.Text text_container = test2.Descendants<W.Text>().First();
                                text_container.Text = lines[i];
                                OpenXmlElement test1 = text_container2.Parent.CloneNode(true);
                                foreach (var e in test1.ChildElements.Where(e => e.LocalName != "rPr"))
                                {
                                    e.Remove();
                                }
                                test1.AppendChild(new W.Break());
                                text_container2.Parent.InsertAfterSelf(test2);
                                text_container2.Parent.InsertAfterSelf(test1);
                                text_container2 = text_container;
                            }
                        }
                    }

                }
            }
            return replaced;

        }

        /// <summary>
        /// Entfernt Bereiche aus dem Originaldokument
        /// </summary>
        /// <param name="dict"></param>
        public void removeSections(Dictionary<string, object> dict)
        {

            //Sectionkey
            //Delete Paragraph
            bool removed = false;
            foreach (string name in dict.Keys)
            {
                // The value of a "Delete section" key names the section marker to remove, and
                // these keys are skipped by ReplaceText.
                if (name.StartsWith("Delete section"))
                {
                    removed = removeSection(dict[name].ToString()) || removed;
                }

            }
            // Runs after all section removals; an entry whose value is exactly "Delete" removes
            // every paragraph containing its key text.
            foreach (string name in dict.Keys)
            {
                if (dict[name].ToString() == "Delete")
                {
                    removed = removeParagraph(name) || removed;
                }
            }
            if (removed)
                Update();
        }

        /// <summary>
        /// Entfernt Bereiche aus dem Originaldokument
        /// </summary>
        /// <param name="compareString"></param>
        /// <returns></returns>
        internal bool removeSection(string compareString)
        {
            bool removed = false;
            compareString = searchPattern(compareString);
            // Get the main document part.
            MainDocumentPart mainPart = wordDoc.MainDocumentPart;

            // Set once the marker is seen and kept for the rest of the scan, so the section
            // holding it is collected up to its closing break.
            bool delete = false;
            List<OpenXmlElement> newOpenXmlElementsForRemove = new List<OpenXmlElement>();

            // Loop through the child elements of the body.
            foreach (OpenXmlElement element in mainPart.Document.Body.ChildElements)
            {
                // Every body child is collected, including the one that carries the section break,
                // so the break paragraph is removed along with its section.
                newOpenXmlElementsForRemove.Add(element);
                string el_temp = string.Empty;
                foreach (W.Text text in element.Descendants().OfType<W.Text>())
                {
                    el_temp = el_temp + text.InnerText;
                }
                // The text of each child is joined first, so a marker split across runs is still
                // found.
                if (el_temp.Contains(compareString))
                    delete = true;

                //suchen nach die SectionProperties, die bis zum ersten Section Break kommen
                if (element.Descendants().OfType<W.SectionProperties>().Any())
                {
                    // A section break either ends the scan once the marker was found, or discards
                    // the collected elements so that collection starts again with the next
                    // section.
                    if (delete)
                        break;
                    else
                        newOpenXmlElementsForRemove.Clear();
                }
            }

            // Only the first section holding the marker is removed; if it lies after the last
            // paragraph-level break, everything after that break up to the end of the body's
            // children is collected.
            if (delete && newOpenXmlElementsForRemove.Count > 0)
            {
                foreach (OpenXmlElement el in newOpenXmlElementsForRemove)
                {
                    el.RemoveAllChildren();
                    el.Remove();
                    removed = true;
                }
            }
            return removed;
        }

        /// <summary>
        /// Entfernt Markerhafte Paragraphen aus dem Originaldokument
        /// </summary>
        /// <param name="compareString"></param>
        /// <returns></returns>
        public bool removeParagraph(string compareString)
        {
            bool removed = false;
            // Get the main document part.
            MainDocumentPart mainPart = wordDoc.MainDocumentPart;

            // Look for paragraphs containing the searched text
            IEnumerable<W.Paragraph> paras = mainPart.Document.Body.Descendants<W.Paragraph>();
            // Copied to a list first, since paragraphs are removed during the loop; paragraphs
            // inside tables are included.
            foreach (W.Paragraph para in paras.ToList())
            {
                // Matches the bare key text, case-sensitively and without the {<[ ]>} wrapper.
                if (para.InnerText.Contains(compareString))
                {
                    para.Remove();
                    removed = true;
                }
            }

            return removed;
        }
    }
}
