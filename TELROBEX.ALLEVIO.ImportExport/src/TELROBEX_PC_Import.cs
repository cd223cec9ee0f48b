/*
 * Parses a line-based text export, taken from a ZIP entry named "~FOS.tmp" or from the plain file,
 * into public lists of portion units, food extensions, recipes, clients and meal plans. import
 * reads one shared StreamReader and dispatches on each line's first space-separated token. PR and
 * RG lines set category state that later records inherit. Each record tag passes the same reader
 * to an auslesen_ method, which consumes lines up to a terminator beginning with "@" ("S@" for
 * sessions), so the outer loop resumes after the record. Client records nest sessions, and
 * sessions decode meal plans into speisenplanList.
 */
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.TELROBEXSystem;
using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace TELROBEX.ALLEVIO.ImportExport
{
    /// <summary>
    /// Results are kept in public list fields that import appends to and never clears, so calling
    /// import twice on one instance accumulates the records of both files.
    /// </summary>
    public class TELROBEX_PC_Import
    {

        /// <summary>
        /// Filled from top-level ER records; an ER record whose reader throws is not added.
        /// </summary>
        public List<TELROBEX_PC_BLS_Erweiterung> blsErweiterungenList = new List<TELROBEX_PC_BLS_Erweiterung>();
        /// <summary>
        /// Filled from top-level AE records, one entry per AE line.
        /// </summary>
        public List<TELROBEX_PC_Portionseinheit> portionseinheitList = new List<TELROBEX_PC_Portionseinheit>();
        /// <summary>
        /// Filled from top-level RR records; a recipe whose reader throws is not added.
        /// </summary>
        public List<TELROBEX_PC_Rezept> rezepteList = new List<TELROBEX_PC_Rezept>();
        /// <summary>
        /// Filled from top-level KD records, each carrying its session records; a client is dropped
        /// entirely if any of its sessions fails.
        /// </summary>
        public List<TELROBEX_PC_Klient> klientenList = new List<TELROBEX_PC_Klient>();
        /// <summary>
        /// Not filled by a top-level tag: auslesen_SZ adds each decoded meal plan here while
        /// reading a client's sessions. It is linked back by Klient_ID and Sitzung_ID. Plans added
        /// before a later failure in the same client remain in the list even though that client is
        /// dropped.
        /// </summary>
        public List<TELROBEX_PC_Speisenplan> speisenplanList = new List<TELROBEX_PC_Speisenplan>();

        /// <summary>
        /// Reads the whole export in one pass. Failures inside the ER, RR and KD readers are logged
        /// and shown per record, and reading then continues. Any other exception, such as a missing
        /// token in an AE, PR or RG line or a PR/RG header at end of stream, ends the import
        /// through the outer catch. Whatever was added to the lists before that point is kept. The
        /// version line is not checked here; its first token matches no case and is ignored.
        /// </summary>
        public void import(string filename)
        {
            // These four values persist across lines. PR sets the main group and RG the lower
            // group, and every later ER, RR and KD record copies whichever values were set last.
            // They stay empty until the first PR or RG line.
            string hauptWarengruppeKuerzel = String.Empty;
            string hauptWarengruppeBezeichnung = String.Empty;
            string untererWarengruppeKuerzel = String.Empty;
            string untererWarengruppeBezeichnung = String.Empty;

            // Null comes back when a ZIP file lacks the "~FOS.tmp" entry. The using statement
            // accepts null, and the check below then skips the import without any message.
            using (MemoryStream zipStream = ExtractMemoryStreamFromFile(filename))
            {
                // Shared by all record errors in this run. Each failure appends its text before
                // logging, so every logged message also repeats the texts of the failures logged
                // earlier.
                var exceptionString = new System.Text.StringBuilder();
                if (zipStream != null)
                {
                    // Decodes with the same encoding as isImportVersionValid, so both read
                    // identical text from the same file.
                    using (StreamReader reader = new StreamReader(zipStream, Encoding.UTF7))
                    {
                        string currentLine;

                        // currentLine will be null when the StreamReader reaches the end of file
                        int lineCount = 0;
                        try
                        {
                            // The record readers advance this same reader. After a case returns,
                            // the next ReadLine yields the line following that record's
                            // terminator, not the line after the record's header.
                            while ((currentLine = reader.ReadLine()) != null)
                            {
                                // Fields are positional. Consecutive spaces give empty tokens, and
                                // an empty line gives words[0] == "", which falls to default.
                                string[] words = currentLine.Split(' ');

                                switch (words[0])
                                {
                                    // The BLS key concatenates tokens 1 to 3 without separators.
                                    // For example, "AE B 01 234" gives "B01234". This case has no
                                    // try block, so a line with fewer than four tokens or a parse
                                    // failure in auslesen_AE ends the whole import.
                                    case "AE":
                                        {
                                            TELROBEX_PC_Portionseinheit portionseinheit = new TELROBEX_PC_Portionseinheit();
                                            portionseinheit.BLS_Schluessel = words[1] + words[2] + words[3];
                                            portionseinheitList.Add(auslesen_AE(reader, portionseinheit));
                                            break;
                                        }
                                    // Terminator lines are normally consumed by the readers. A
                                    // stray one reaching this loop, like an F0 line, is skipped.
                                    case "@":
                                        {

                                            break;
                                        }
                                    case "F0":
                                        {
                                            break;
                                        }
                                    // Token 1 is the main group abbreviation. The name is token 1
                                    // of the following line, which is consumed here, so only the
                                    // text up to its next space is kept. If the header is the last
                                    // line, ReadLine returns null and the outer catch ends the
                                    // import.
                                    case "PR":
                                        {
                                            hauptWarengruppeKuerzel = words[1];
                                            hauptWarengruppeBezeichnung = reader.ReadLine().Split(' ')[1];
                                            break;
                                        }
                                    // LM_ID is the current main group abbreviation followed by
                                    // token 1. For example, main group "B" and "ER 123" give
                                    // "B123". The line after the header is read and discarded
                                    // before auslesen_ER starts.
                                    case "ER":
                                        {
                                            TELROBEX_PC_BLS_Erweiterung blsErweiterung = new TELROBEX_PC_BLS_Erweiterung();
                                            blsErweiterung.Kategorie = hauptWarengruppeKuerzel;
                                            blsErweiterung.KategorieName = hauptWarengruppeBezeichnung;
                                            blsErweiterung.LM_ID = hauptWarengruppeKuerzel + words[1];
                                            reader.ReadLine();
                                            // On failure the record is logged, shown and not
                                            // added. The reader stays wherever the exception was
                                            // raised, so the record's remaining lines reach the
                                            // top-level switch, where unknown tags are ignored and
                                            // its "@" is skipped.
                                            try
                                            {
                                                blsErweiterungenList.Add(auslesen_ER(reader, blsErweiterung));
                                            }
                                            catch (Exception e)
                                            {
                                                exceptionString.Append("Lebensmittel / Lebensmittel konnte nicht gelesen werden.");
                                                BrivoFen.TelrobexLogger.getInstance().logError(exceptionString.ToString(), "Import error", e);
                                                // Bezeichnung is still null if the failure came
                                                // before the bz line; concatenating null adds
                                                // nothing to the message.
                                                BrivoFen.TelrobexLogger.showMessage("Fehler beim Lesen des Lebensmittels " + blsErweiterung.Bezeichnung + System.Environment.NewLine + System.Environment.NewLine + e.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, e);
                                            }
                                            break;
                                        }
                                    // Token 1 is the lower group abbreviation and the next line's
                                    // token 1 is its name; that line is consumed here.
                                    case "RG":
                                        {
                                            untererWarengruppeKuerzel = words[1];
                                            // One-character abbreviations are zero-padded to two,
                                            // for example "5" becomes "05". This gives one- and
                                            // two-character codes the same width inside RezeptID.
                                            // Longer codes are kept unchanged.
                                            if (untererWarengruppeKuerzel.Length == 1)
                                            {
                                                untererWarengruppeKuerzel = "0" + untererWarengruppeKuerzel;
                                            }
                                            untererWarengruppeBezeichnung = reader.ReadLine().Split(' ')[1];
                                            break;
                                        }
                                    // The recipe takes both group levels as last set. A recipe
                                    // after a new PR line but no new RG line keeps the previous
                                    // lower group.
                                    case "RR":
                                        {
                                            TELROBEX_PC_Rezept rezept = new TELROBEX_PC_Rezept();
                                            rezept.RezeptKategorie_Kuerzel = hauptWarengruppeKuerzel;
                                            rezept.RezeptKategorie_Name = hauptWarengruppeBezeichnung;
                                            rezept.RezeptGruppe_Kuerzel = untererWarengruppeKuerzel;
                                            rezept.RezeptGruppe_Name = untererWarengruppeBezeichnung;
                                            // For example, main group "A", lower group "05" and
                                            // "RR 12" give RezeptID "A0512".
                                            rezept.RezeptID = hauptWarengruppeKuerzel + untererWarengruppeKuerzel + words[1];
                                            try
                                            {
                                                rezepteList.Add(auslesen_RR(reader, rezept));
                                            }
                                            catch (Exception e)
                                            {
                                                exceptionString.Append("Rezept / Rezept konnte nicht gelesen werden.");
                                                BrivoFen.TelrobexLogger.getInstance().logError(exceptionString.ToString(), "Import error", e);
                                                BrivoFen.TelrobexLogger.showMessage("Fehler beim Lesen des Rezeptes " + rezept.RezeptBezeichnung + System.Environment.NewLine + System.Environment.NewLine + e.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, e);
                                            }
                                            break;
                                        }
                                    // KlientID is the current main group abbreviation followed by
                                    // token 1. The line with the "KD" tag itself is not passed to
                                    // auslesen_KD.
                                    case "KD":
                                        {
                                            TELROBEX_PC_Klient klient = new TELROBEX_PC_Klient();
                                            klient.KlientID = hauptWarengruppeKuerzel + words[1];
                                            try
                                            {
                                                klientenList.Add(auslesen_KD(reader, klient));
                                            }
                                            catch (Exception e)
                                            {
                                                exceptionString.Append("Klient / Klient konnte nicht gelesen werden.");
                                                BrivoFen.TelrobexLogger.getInstance().logError(exceptionString.ToString(), "Import error", e);
                                                // Only the exception text is shown. For meal plan
                                                // failures that text already names the client,
                                                // because auslesen_SZ builds it from Vorname and
                                                // Nachname.
                                                BrivoFen.TelrobexLogger.showMessage(e.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, e);
                                            }
                                            break;
                                        }

                                    // Unknown tags, including the version line and stray record
                                    // lines after a failed record, are ignored.
                                    default:
                                        {

                                            break;
                                        }

                                }

                                ++lineCount;
                            }
                        }
                        catch (Exception e)
                        {
                            // Any exception not caught per record ends reading here. The lists
                            // keep the records added so far, and only this message is shown;
                            // nothing is logged.
                            BrivoFen.TelrobexLogger.showMessage("Fehler beim Import: " + e.Message, "", e);
                        }


                    }
                }

            }
        }

        /// <summary>
        /// Returns true only if the first line is exactly "Version=2", "Version=3", "Version=4" or
        /// "Version=5". Trailing spaces or any other text give false. An empty file, or a ZIP
        /// without the "~FOS.tmp" entry, also gives false.
        /// </summary>
        public bool isImportVersionValid(string filename)
        {
            bool isValid = false;
            // Opens the file again independently of import, so checking the version and importing
            // each read the file from its start.
            using (MemoryStream zipStream = ExtractMemoryStreamFromFile(filename))
            {
                if (zipStream != null)
                {
                    // Create the StreamReader to read the combination file
                    using (StreamReader reader = new StreamReader(zipStream, Encoding.UTF7))
                    {
                        string currentLine;
                        // Stays 0: the method returns while handling the first line, so no later
                        // line is read.
                        int lineCount = 0;
                        while ((currentLine = reader.ReadLine()) != null)
                        {
                            if (lineCount == 0)
                            {
                                // Matching is ordinal and case-sensitive on the whole line.
                                switch (currentLine)
                                {
                                    case "Version=2":
                                        {
                                            isValid = true;
                                            break;
                                        }
                                    case "Version=3":
                                        {
                                            isValid = true;
                                            break;
                                        }
                                    case "Version=4":
                                        {
                                            isValid = true;
                                            break;
                                        }
                                    case "Version=5":
                                        {
                                            isValid = true;
                                            break;
                                        }
                                    default:
                                        {
                                            isValid = false;
                                            break;
                                        }
                                }
                                // Returning inside the loop limits the check to the first line,
                                // however long the file is.
                                return isValid;
                            }
                        }
                    }
                }
            }
            // Reached only when the stream is null or contains no line at all.
            return isValid;

        }

        /// <summary>
        /// Returns a stream positioned at 0 holding the text to parse, or null when a ZIP file
        /// lacks "~FOS.tmp". Callers must treat null as "nothing to read". A file starting with the
        /// ZIP local-header signature 50-4B-03-04 is opened as an archive; any other file is copied
        /// byte for byte.
        /// </summary>
        private static MemoryStream ExtractMemoryStreamFromFile(string filename)
        {
            MemoryStream zipStream = new MemoryStream();

            bool isZIP = FileChecker.CheckSignature(filename, 4, "50-4B-03-04");
            if (isZIP)
            {
                using (ZipFile zip = new ZipFile(filename))
                {

                    zip.Encryption = EncryptionAlgorithm.WinZipAes256;
                    // Only this one entry is read; all other archive entries are ignored.
                    ZipEntry zipEntry = zip["~FOS.tmp"];
                    if (zipEntry == null)
                    {
                        return null;
                    }
                    // Extracts the entry's decompressed bytes into the memory stream, leaving its
                    // position at the end.
                    zipEntry.Extract(zipStream);

                }

                // Rewinding is required after extraction; without it the StreamReader would start
                // at the end and read no lines.
                zipStream.Seek(0, SeekOrigin.Begin);

            }
            else
            {
                // Copies the file directly into the memory stream's buffer. SetLength grows the
                // buffer to at least the file length and leaves the position at 0, so no seek is
                // needed on this path.
                using (var fileStream = File.OpenRead(filename))
                {
                    zipStream.SetLength(fileStream.Length);
                    fileStream.Read(zipStream.GetBuffer(), 0, (int)fileStream.Length);
                }
            }
            return zipStream;
        }

        /// <summary>
        /// Fills one portion unit from the lines after an AE header until a line starting with "@",
        /// or until the end of the stream. Tags are matched with StartsWith on the whole line, so
        /// order inside the record does not matter. A repeated tag overwrites the earlier value.
        /// </summary>
        private TELROBEX_PC_Portionseinheit auslesen_AE(StreamReader reader, TELROBEX_PC_Portionseinheit portion)
        {
            // Defaults that remain in place when the record has no eh line.
            portion.Einheit_EZ = "Portion";
            portion.Einheit_MZ = "Portionen";
            // German culture settings, where the comma is the decimal separator, so "1,5" parses
            // as 1.5.
            CultureInfo culture = new CultureInfo("DE");
            string currentLine;
            while ((currentLine = reader.ReadLine()) != null)
            {
                var words = currentLine.Split(' ');

                // The name is token 2; token 1 of a bz line is skipped here.
                if (currentLine.StartsWith("bz"))
                {
                    portion.Bezeichnung = words[2];
                }

                // Tokens 1 and 3 are flags; an amount is parsed only when its flag is "J". For
                // example, "pt J 1,5 N 0" sets Portion_EZ to 1.5 and leaves Portion_MZ unchanged.
                // A pt line with fewer than four tokens throws, which ends the whole import
                // because AE has no per-record catch.
                if (currentLine.StartsWith("pt"))
                {
                    if (words[1] == "J")
                    {
                        portion.Portion_EZ = double.Parse(words[2], culture);
                    }

                    if (words[3] == "J")
                    {
                        portion.Portion_MZ = double.Parse(words[4], culture);
                    }

                }

                // Overrides the default unit names with tokens 1 and 2.
                if (currentLine.StartsWith("eh"))
                {
                    portion.Einheit_EZ = words[1];
                    portion.Einheit_MZ = words[2];
                }

                // Ends the record. The "@" line is consumed here, so import continues with the
                // line after it.
                if (currentLine.StartsWith("@"))
                {
                    return portion;
                }
            }
            return portion;
        }

        /// <summary>
        /// Fills one recipe from the lines after an RR header until "@" or the end of the stream.
        /// Ingredient entries are collected in a local list that is attached only when "@" is
        /// reached.
        /// </summary>
        private TELROBEX_PC_Rezept auslesen_RR(StreamReader reader, TELROBEX_PC_Rezept rezept)
        {
            CultureInfo culture = new CultureInfo("DE");
            List<string> rezeptlang = new List<string>();
            string currentLine;
            while ((currentLine = reader.ReadLine()) != null)
            {
                var words = currentLine.Split(' ');

                // Token 1 is the person count, parsed with the current culture, and token 2 is the
                // name. A non-integer count throws, and import then drops the recipe.
                if (currentLine.StartsWith("bz"))
                {
                    rezept.RezeptBezeichnung = words[2];
                    rezept.PersonenAnzahl = int.Parse(words[1]);
                }

                if (currentLine.StartsWith("bs"))
                {
                    // Only the first word after the tag is stored; a second bs line overwrites it.
                    rezept.RezeptBeschreibung = words[1];
                }

                if (currentLine.StartsWith("an"))
                {
                    // Each an line appends its first word after a "#" separator to whatever the
                    // property held before. Two lines "an a" and "an b" therefore add "#a#b".
                    rezept.RezeptZubereitung = rezept.RezeptZubereitung + "#" + words[1];
                }

                if (currentLine.StartsWith("zt"))
                {
                    // For tokens "B LS", the entry is key plus "_" plus the amount. The amount is
                    // parsed with German rules and printed back with the current culture. For
                    // example, "zt B LS X1 2,5" gives "X1_2,5" under a German current culture but
                    // "X1_2.5" under an English one. Other zt lines join tokens 1 to 3 and append
                    // the raw token 4 unparsed.
                    if (words[1] == "B" && words[2] == "LS")
                    {
                        rezeptlang.Add(words[3] + "_" + double.Parse(words[4], culture));
                    }
                    else rezeptlang.Add(words[1] + words[2] + words[3] + "_" + words[4]);
                }


                // Lebensmittel_Menge is assigned only here. A recipe cut off by the end of the
                // stream returns without this list.
                if (currentLine.StartsWith("@"))
                {
                    rezept.Lebensmittel_Menge = rezeptlang;
                    return rezept;
                }
            }
            return rezept;
        }

        /// <summary>
        /// Fills one client from the lines after a KD header until "@" or the end of the stream.
        /// Most tags store only the first word after the tag. SZ lines start nested session
        /// records, which are read by auslesen_SZ from the same reader up to their own "S@"
        /// terminator.
        /// </summary>
        private TELROBEX_PC_Klient auslesen_KD(StreamReader reader, TELROBEX_PC_Klient klient)
        {
            string currentLine;
            while ((currentLine = reader.ReadLine()) != null)
            {
                var words = currentLine.Split(' ');

                if (currentLine.StartsWith("an"))
                {
                    klient.Anrede = words[1];
                }

                if (currentLine.StartsWith("na"))
                {
                    klient.Nachname = words[1];
                }

                if (currentLine.StartsWith("vn"))
                {
                    klient.Vorname = words[1];
                }

                if (currentLine.StartsWith("st"))
                {
                    klient.Strasse = words[1];
                }

                if (currentLine.StartsWith("pz"))
                {
                    klient.Plz = words[1];
                }

                if (currentLine.StartsWith("or"))
                {
                    klient.Ort = words[1];
                }

                if (currentLine.StartsWith("tl"))
                {
                    klient.Telefon = words[1];
                }

                //freit_text
                if (currentLine.StartsWith("tx"))
                {
                    klient.Freitext = words[1];
                }

                if (currentLine.StartsWith("bi"))
                {
                    // Parsed with the current culture, so the accepted date layout depends on the
                    // machine's settings. An unparsable date throws, and import then drops the
                    // client.
                    klient.Geburtstag = DateTime.Parse(words[1]);
                }

                if (currentLine.StartsWith("ge"))
                {
                    klient.Geschlecht = words[1];
                }

                // The po value fills the last name only when no na line has set one earlier in the
                // record; underscores become spaces. An na line that comes later still overwrites
                // it.
                if (currentLine.StartsWith("po") && String.IsNullOrWhiteSpace(klient.Nachname))
                {
                    klient.Nachname = words[1].Replace('_', ' ');
                }

                //email
                if (currentLine.StartsWith("em"))
                {
                    klient.Email = words[1];
                }

                //job
                if (currentLine.StartsWith("bf"))
                {
                    klient.Beruf = words[1];
                }

                //kranken_kasse
                if (currentLine.StartsWith("kv"))
                {
                    klient.Krankenkasse = words[1];
                }

                //versicherung
                if (currentLine.StartsWith("vr"))
                {
                    klient.Versicherungs_Nr = words[1];
                }

                // The session reader consumes every line through "S@". currentLine here still
                // holds the SZ line afterwards, so the "@" check below never mistakes the session
                // terminator for the end of the client.
                if (currentLine.StartsWith("SZ"))
                {
                    TELROBEX_PC_Sitzungsprotokoll sitzung = new TELROBEX_PC_Sitzungsprotokoll();
                    sitzung.sitzung_ID = words[1];
                    try
                    {
                        klient.SitzungsProtokolle.Add(auslesen_SZ(reader, sitzung, klient));
                    }
                    catch (Exception e)
                    {
                        // Rewraps with the same message so the failure reaches import, which logs
                        // it and drops this client including any sessions already read.
                        throw new Exception(e.Message, e);
                    }
                }

                if (currentLine.StartsWith("@"))
                {
                    return klient;
                }
            }

            return klient;
        }

        /// <summary>
        /// Fills one session from the lines after an SZ header until a line starting with "S@", or
        /// until the end of the stream. Besides dates, text and body parameters it collects
        /// consumption entries, each with an optional following m line. It also gathers consecutive
        /// pl lines into one encoded text, decodes it into a meal plan, and adds the plan to the
        /// importer's speisenplanList rather than to the session.
        /// </summary>
        private TELROBEX_PC_Sitzungsprotokoll auslesen_SZ(StreamReader reader, TELROBEX_PC_Sitzungsprotokoll sitzung, TELROBEX_PC_Klient klient)
        {
            CultureInfo culture = new CultureInfo("DE");
            string currentLine;
            string speisenplanString = string.Empty;
            string speisenplanStart = string.Empty;

            while ((currentLine = reader.ReadLine()) != null)
            {
                var words = currentLine.Split(' ');

                if (currentLine.StartsWith("dt"))
                {
                    // Converted with the current culture, as with the client's birth date.
                    sitzung.Termin = Convert.ToDateTime(words[1]);
                }

                if (currentLine.StartsWith("bs"))
                {
                    sitzung.ProtokollText = words[1];
                }

                if (currentLine.StartsWith("so"))
                {
                    // The whole so line is split at each 'J'. Segment 3's token 1 is stored as the
                    // weight text unparsed. Segment 2 is parsed with German rules and multiplied
                    // by 100, so "1,75" becomes 175 and is then stored as text in the current
                    // culture. PAL is always stored as the fixed text "1,40".
                    var so = currentLine.Split('J');
                    sitzung.klient_Parameter.Add("Gewicht", so[3].Split(' ')[1]);
                    sitzung.klient_Parameter.Add("Größe", (double.Parse(so[2], culture) * 100d).ToString());
                    sitzung.klient_Parameter.Add("PAL", "1,40");
                }

                if (currentLine.StartsWith("fa"))
                {
                    sitzung.klient_Parameter.Add("Körperfett", words[1]);
                }

                // Tokens 1 and 2 form the category and token 3 the key. Portion and amount are
                // parsed with German rules and popularity as an integer. A line with fewer than
                // seven tokens throws and fails the whole client.
                if (currentLine.StartsWith("vz"))
                {
                    TELROBEX_PC_LM_In_Verzehrsprotokoll Lebensmittel_In_VZ = new TELROBEX_PC_LM_In_Verzehrsprotokoll();
                    Lebensmittel_In_VZ.Kategorie = words[1] + words[2];
                    Lebensmittel_In_VZ.Lm_Schluessel = words[3];
                    Lebensmittel_In_VZ.Portion = Convert.ToDouble(words[4], culture);
                    Lebensmittel_In_VZ.Menge = Convert.ToDouble(words[5], culture);
                    Lebensmittel_In_VZ.Beliebtheit = Convert.ToInt32(words[6]);

                    //check if next char is a 'm'
                    int intPeekCharacter = reader.Peek();
                    char peekCharacter = (char)intPeekCharacter;
                    if (peekCharacter == 'm')
                    {
                        currentLine = reader.ReadLine();
                        Lebensmittel_In_VZ.Min = Convert.ToDouble(currentLine.Split(' ')[2], culture);
                        Lebensmittel_In_VZ.Max = Convert.ToDouble(currentLine.Split(' ')[4], culture);
                    }
                    sitzung.Lebensmittel_In_VZ.Add(Lebensmittel_In_VZ);
                }

                // The same so line also supplies the number of days from token 9 of its space
                // split. It is handled in a separate block from the 'J' split above.
                if (currentLine.StartsWith("so"))
                {
                    sitzung.AnzahlTage = Convert.ToInt32(words[9]);
                }

                // Marks that a run of pl lines is open and appends each line's token 1 without
                // separators, so the encoded text may span several lines.
                if (currentLine.StartsWith("pl"))
                {
                    speisenplanStart = words[0];
                    speisenplanString = speisenplanString + words[1];
                }

                // The first line after a run that does not start with pl closes it and decodes it.
                // That line is still handled by its own checks in this iteration. Because this
                // block runs before the "S@" check, a plan directly before the session end is
                // still decoded. A run cut off by the end of the stream is never decoded.
                if (!currentLine.StartsWith("pl") && speisenplanStart == "pl")
                {
                    speisenplanStart = String.Empty;
                    speisenplanString = speisenplanString.Replace("pl ", String.Empty);
                    //code to remove the break line
                    speisenplanString = speisenplanString.Replace("\n", String.Empty);
                    speisenplanString = speisenplanString.Replace("\r", String.Empty);
                    TELROBEX_PC_Speisenplan speisenplan = new TELROBEX_PC_Speisenplan();
                    try
                    {
                        char[] chars = speisenplanString.ToCharArray();
                        // The accumulated text is cleared before decoding, so the next pl run
                        // starts empty even if decoding throws.
                        speisenplanString = string.Empty;
                        DecodeTELROBEX64 decoder = new DecodeTELROBEX64(chars);
                        byte[] data = decoder.GetDecoded();
                        // Klient_ID and Sitzung_ID are set only after the plan has been read
                        // successfully; a plan that fails to decode is never added.
                        speisenplan.Read(data);
                        speisenplan.Klient_ID = klient.KlientID;
                        speisenplan.Sitzung_ID = sitzung.sitzung_ID;
                        speisenplanList.Add(speisenplan);
                    }
                    catch (Exception e)
                    {
                        // The message names the client, so the text shown by import identifies
                        // whose plan failed. The exception ends this session and, through
                        // auslesen_KD, the whole client.
                        throw new Exception("Fehler beim Importieren des Speisenplans des Klienten " + klient.Vorname + " " + klient.Nachname + System.Environment.NewLine + System.Environment.NewLine + e.Message + System.Environment.NewLine, e);
                    }

                }



                // Ends the session; the "S@" line is consumed and the client reader resumes with
                // the line after it.
                if (currentLine.StartsWith("S@"))
                {
                    return sitzung;
                }
            }

            return sitzung;
        }

        /// <summary>
        /// Fills one food extension from the lines after the ER header and the line import skips,
        /// up to "@" or the end of the stream. A bz line gives the name and portion. Each is line
        /// names a nutrient code in token 1 and a "value_unit" amount in token 2. berechneMenge
        /// converts that amount to the unit fixed per code in the switch. Unknown codes are ignored
        /// and a repeated code overwrites.
        /// </summary>
        private TELROBEX_PC_BLS_Erweiterung auslesen_ER(StreamReader reader, TELROBEX_PC_BLS_Erweiterung blsErweiterung)
        {
            CultureInfo culture = new CultureInfo("DE");
            string currentLine;

            while ((currentLine = reader.ReadLine()) != null)
            {
                var words = currentLine.Split(' ');

                if (currentLine.StartsWith("bz"))
                {
                    blsErweiterung.Bezeichnung = words[1];
                    // The portion is parsed with German rules, so "100,5" means 100.5. A failure
                    // throws, and import then drops this food.
                    blsErweiterung.Portion = double.Parse(words[2], culture);
                }

                if (currentLine.StartsWith("is"))
                {
                    // Used only in berechneMenge's warning text to say which food had an
                    // unreadable value. It includes the name only if the bz line came before this
                    // is line.
                    string kontext = "BLS Erweiterung '" + blsErweiterung.Bezeichnung + "'";
                    switch (words[1])
                    {
                        // The E codes in this group are all converted to milligrams.
                        case "EALA":
                            {
                                blsErweiterung.Eala = berechneMenge(kontext, words[2], "mg");

                                break;
                            }
                        case "EARG":
                            {
                                blsErweiterung.Earg = berechneMenge(kontext, words[2], "mg");

                                break;
                            }
                        case "EASP":
                            {
                                blsErweiterung.Easp = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "ECYS":
                            {
                                blsErweiterung.Ecys = berechneMenge(kontext, words[2], "mg");
                                break;
                            }

                        case "EEA":
                            {
                                blsErweiterung.Eea = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "EGLU":
                            {
                                blsErweiterung.Eglu = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "EGLY":
                            {
                                blsErweiterung.Egly = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "EH":
                            {
                                blsErweiterung.Eh = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "EHIS":
                            {
                                blsErweiterung.Ehis = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "EILE":
                            {
                                blsErweiterung.Eile = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "ELEU":
                            {
                                blsErweiterung.Eleu = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "ELYS":
                            {
                                blsErweiterung.Elys = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "EMET":
                            {
                                blsErweiterung.Emet = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "ENA":
                            {
                                blsErweiterung.Ena = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "EP":
                            {
                                blsErweiterung.Ep = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "EPHE":
                            {
                                blsErweiterung.Ephe = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "EPRO":
                            {
                                blsErweiterung.Epro = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "ESER":
                            {
                                blsErweiterung.Eser = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "ETHR":
                            {
                                blsErweiterung.Ethr = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "ETRP":
                            {
                                blsErweiterung.Etrp = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "ETYR":
                            {
                                blsErweiterung.Etyr = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "EVAL":
                            {
                                blsErweiterung.Eval = berechneMenge(kontext, words[2], "mg");
                                break;
                            }

                        // All F codes, and the codes through FU, are converted to milligrams as
                        // well.
                        case "F100":
                            {
                                blsErweiterung.F100 = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "F120":
                            {
                                blsErweiterung.F120 = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "F140":
                            {
                                blsErweiterung.F140 = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "F141":
                            {
                                blsErweiterung.F141 = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "F150":
                            {
                                blsErweiterung.F150 = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "F151":
                            {
                                blsErweiterung.F151 = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "F160":
                            {
                                blsErweiterung.F160 = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "F161":
                            {
                                blsErweiterung.F161 = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "F162":
                            {
                                blsErweiterung.F162 = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "F164":
                            {
                                blsErweiterung.F164 = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "F170":
                            {
                                blsErweiterung.F170 = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "F171":
                            {
                                blsErweiterung.F171 = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "F180":
                            {
                                blsErweiterung.F180 = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "F181":
                            {
                                blsErweiterung.F181 = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "F182":
                            {
                                blsErweiterung.F182 = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "F183":
                            {
                                blsErweiterung.F183 = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "F184":
                            {
                                blsErweiterung.F184 = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "F193":
                            {
                                blsErweiterung.F193 = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "F200":
                            {
                                blsErweiterung.F200 = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "F201":
                            {
                                blsErweiterung.F201 = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "F202":
                            {
                                blsErweiterung.F202 = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "F203":
                            {
                                blsErweiterung.F203 = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "F204":
                            {
                                blsErweiterung.F204 = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "F205":
                            {
                                blsErweiterung.F205 = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "F220":
                            {
                                blsErweiterung.F220 = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "F221":
                            {
                                blsErweiterung.F221 = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "F222":
                            {
                                blsErweiterung.F222 = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "F223":
                            {
                                blsErweiterung.F223 = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "F224":
                            {
                                blsErweiterung.F224 = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "F225":
                            {
                                blsErweiterung.F225 = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "F226":
                            {
                                blsErweiterung.F226 = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "F240":
                            {
                                blsErweiterung.F240 = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "F241":
                            {
                                blsErweiterung.F241 = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "F40":
                            {
                                blsErweiterung.F40 = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "F60":
                            {
                                blsErweiterung.F60 = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "F80":
                            {
                                blsErweiterung.F80 = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "FC":
                            {
                                blsErweiterung.FC = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "FG":
                            {
                                blsErweiterung.FG = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "FK":
                            {
                                blsErweiterung.FK = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "FL":
                            {
                                blsErweiterung.FL = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "FM":
                            {
                                blsErweiterung.FM = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "FO3":
                            {
                                blsErweiterung.FO3 = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "FO6":
                            {
                                blsErweiterung.FO6 = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "FP":
                            {
                                blsErweiterung.FP = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "FS":
                            {
                                blsErweiterung.FS = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "FU":
                            {
                                blsErweiterung.FU = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        // kcal is no mass unit in berechneMenge, so the factor stays 1 and the
                        // value is kept as written, whatever its unit suffix.
                        case "GCAL":
                            {
                                blsErweiterung.GCAL = berechneMenge(kontext, words[2], "kcal");
                                break;
                            }
                        case "GFPS":
                            {
                                // An empty target unit also keeps the factor at 1, so the number
                                // is taken as written.
                                blsErweiterung.GFPS = berechneMenge(kontext, words[2], "");
                                break;
                            }
                        case "GJ":
                            {
                                // kJ, like kcal, passes through berechneMenge unconverted.
                                blsErweiterung.Gj = berechneMenge(kontext, words[2], "kJ");
                                break;
                            }
                        case "GKB":
                            {
                                // BE is likewise not a mass unit, so the value passes through
                                // unchanged.
                                blsErweiterung.GKB = berechneMenge(kontext, words[2], "BE");
                                break;
                            }
                        case "GMKO":
                            {
                                blsErweiterung.GMKO = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "GP":
                            {
                                blsErweiterung.GP = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "KA":
                            {
                                blsErweiterung.Ka = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "KAM":
                            {
                                blsErweiterung.Kam = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "KAS":
                            {
                                blsErweiterung.Kas = berechneMenge(kontext, words[2], "mg");
                                break;
                            }

                        case "KAX":
                            {
                                blsErweiterung.Kax = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "KBC":
                            {
                                blsErweiterung.Kbc = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "KBH":
                            {
                                blsErweiterung.Kbh = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "KBL":
                            {
                                blsErweiterung.Kbl = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "KBN":
                            {
                                blsErweiterung.Kbn = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "KBP":
                            {
                                blsErweiterung.Kbp = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "KBU":
                            {
                                blsErweiterung.Kbu = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "KBW":
                            {
                                blsErweiterung.Kbw = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        // This is a nutrient code read from token 1 of an is line. It is unrelated
                        // to the top-level KD client tag, because this switch only sees is lines
                        // inside an ER record.
                        case "KD":
                            {
                                blsErweiterung.Kd = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "KDL":
                            {
                                blsErweiterung.Kdl = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "KDM":
                            {
                                blsErweiterung.Kdm = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "KDS":
                            {
                                blsErweiterung.Kds = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "KM":
                            {
                                blsErweiterung.Km = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "KMD":
                            {
                                blsErweiterung.Kmd = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "KMF":
                            {
                                blsErweiterung.Kmf = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "KMG":
                            {
                                blsErweiterung.Kmg = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "KMT":
                            {
                                blsErweiterung.Kmt = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "KP":
                            {
                                blsErweiterung.Kp = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "KPG":
                            {
                                blsErweiterung.Kpg = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "KPON":
                            {
                                blsErweiterung.Kpon = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "KPOR":
                            {
                                blsErweiterung.Kpor = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "KPS":
                            {
                                blsErweiterung.Kps = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "MCA":
                            {
                                blsErweiterung.Mca = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "MCL":
                            {
                                blsErweiterung.Mcl = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "MCU":
                            {
                                // From here on, several M codes and all V codes use micrograms.
                                // For example, "0,5_mg" becomes 500.
                                blsErweiterung.Mcu = berechneMenge(kontext, words[2], "µg");
                                break;
                            }
                        case "MF":
                            {
                                blsErweiterung.Mf = berechneMenge(kontext, words[2], "µg");
                                break;
                            }
                        case "MFE":
                            {
                                blsErweiterung.MFE = berechneMenge(kontext, words[2], "µg");
                                break;
                            }
                        case "MJ":
                            {
                                blsErweiterung.Mj = berechneMenge(kontext, words[2], "µg");
                                break;
                            }
                        case "MK":
                            {
                                blsErweiterung.Mk = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "MMG":
                            {
                                blsErweiterung.Mmg = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "MMN":
                            {
                                blsErweiterung.Mmn = berechneMenge(kontext, words[2], "µg");
                                break;
                            }
                        case "MNA":
                            {
                                blsErweiterung.Mna = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "MP":
                            {
                                blsErweiterung.Mp = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "MS":
                            {
                                blsErweiterung.Ms = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "MZN":
                            {
                                blsErweiterung.Mzn = berechneMenge(kontext, words[2], "µg");
                                break;
                            }
                        case "VA":
                            {
                                blsErweiterung.Va = berechneMenge(kontext, words[2], "µg");
                                break;
                            }
                        case "VAC":
                            {
                                blsErweiterung.Vac = berechneMenge(kontext, words[2], "µg");
                                break;
                            }
                        case "VAR":
                            {
                                blsErweiterung.Var = berechneMenge(kontext, words[2], "µg");
                                break;
                            }
                        case "VB1":
                            {
                                blsErweiterung.Vb1 = berechneMenge(kontext, words[2], "µg");
                                break;
                            }
                        case "VB12":
                            {
                                blsErweiterung.Vb12 = berechneMenge(kontext, words[2], "µg");
                                break;
                            }
                        case "VB2":
                            {
                                blsErweiterung.Vb2 = berechneMenge(kontext, words[2], "µg");
                                break;
                            }
                        case "VB3":
                            {
                                blsErweiterung.Vb3 = berechneMenge(kontext, words[2], "µg");
                                break;
                            }
                        case "VB3A":
                            {
                                blsErweiterung.Vb3a = berechneMenge(kontext, words[2], "µg");
                                break;
                            }
                        case "VB5":
                            {
                                blsErweiterung.Vb5 = berechneMenge(kontext, words[2], "µg");
                                break;
                            }
                        case "VB6":
                            {
                                blsErweiterung.Vb6 = berechneMenge(kontext, words[2], "µg");
                                break;
                            }
                        case "VB7":
                            {
                                blsErweiterung.Vb7 = berechneMenge(kontext, words[2], "µg");
                                break;
                            }
                        case "VB9G":
                            {
                                blsErweiterung.Vb9g = berechneMenge(kontext, words[2], "µg");
                                break;
                            }
                        case "VC":
                            {
                                blsErweiterung.Vc = berechneMenge(kontext, words[2], "µg");
                                break;
                            }
                        case "VD":
                            {
                                blsErweiterung.Vd = berechneMenge(kontext, words[2], "µg");
                                break;
                            }
                        case "VE":
                            {
                                blsErweiterung.Ve = berechneMenge(kontext, words[2], "µg");
                                break;
                            }
                        case "VEAT":
                            {
                                blsErweiterung.Veat = berechneMenge(kontext, words[2], "µg");
                                break;
                            }
                        case "VK":
                            {
                                blsErweiterung.Vk = berechneMenge(kontext, words[2], "µg");
                                break;
                            }
                        // The Z codes are converted to milligrams.
                        case "ZA":
                            {
                                blsErweiterung.Za = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "ZB":
                            {
                                blsErweiterung.Zb = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "ZE":
                            {
                                blsErweiterung.Ze = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "ZF":
                            {
                                blsErweiterung.Zf = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "ZK":
                            {
                                blsErweiterung.Zk = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "ZM":
                            {
                                blsErweiterung.Zm = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "ZO":
                            {
                                blsErweiterung.Zo = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        case "ZW":
                            {
                                blsErweiterung.Zw = berechneMenge(kontext, words[2], "mg");
                                break;
                            }
                        // Unknown nutrient codes are ignored and leave the property at its current
                        // value.
                        default:
                            {
                                break;
                            }

                    }
                }



                // Ends the food record; import continues with the line after this terminator.
                if (currentLine.StartsWith("@"))
                {
                    return blsErweiterung;
                }
            }
            return blsErweiterung;
        }

        /// <summary>
        /// Converts a "value_unit" text to a number in zielEinheit. The value is multiplied by how
        /// many target units make one source unit. For example, "12,5_g" with target "mg" gives
        /// 12.5 × 1000 = 12500. An unparsable value is logged as a warning and returns 0 instead of
        /// throwing.
        /// </summary>
        private double berechneMenge(string kontext, string telrobexMenge, string zielEinheit)
        {
            double bewertung = 0;
            double vorfaktor = 1;
            // Only the parts before and after the first '_' are used. Text after a second '_' is
            // ignored, and a value without '_' has no source unit.
            string[] telrobexWertUndEinheit = telrobexMenge.Split('_');
            string origEinheit = "";
            // With no unit part, origEinheit stays empty and every branch below picks factor 1, so
            // the number is taken as written.
            if(telrobexWertUndEinheit.Length > 1)
            {
                origEinheit = telrobexWertUndEinheit[1];
            }
            //µg, mg, g oder kg
            switch (zielEinheit)
            {
                // Micrograms: "3_mg" gives 3 × 1000 = 3000, and "2_g" gives 2 × 1e6.
                case "µg":
                    {
                        switch (origEinheit)
                        {
                            case "µg":
                                vorfaktor = 1;
                                break;
                            case "mg":
                                vorfaktor = 1000;
                                break;
                            case "g":
                                vorfaktor = 1e6;
                                break;
                            case "kg":
                                vorfaktor = 1e9;
                                break;
                            default:
                                vorfaktor = 1;
                                break;
                        }
                        break;
                    }
                // Milligrams: "250_µg" gives 250 × 1e-3 = 0.25, and "1,2_g" gives 1200.
                case "mg":
                    {
                        switch (origEinheit)
                        {
                            case "µg":
                                vorfaktor = 1e-3;
                                break;
                            case "mg":
                                vorfaktor = 1;
                                break;
                            case "g":
                                vorfaktor = 1000;
                                break;
                            case "kg":
                                vorfaktor = 1e6;
                                break;
                            default:
                                vorfaktor = 1;
                                break;
                        }
                        break;
                    }
                // Grams is not used as a target by auslesen_ER but is handled the same way, for
                // example "500_mg" gives 0.5.
                case "g":
                    {
                        switch (origEinheit)
                        {
                            case "µg":
                                vorfaktor = 1e-6;
                                break;
                            case "mg":
                                vorfaktor = 1e-3;
                                break;
                            case "g":
                                vorfaktor = 1;
                                break;
                            case "kg":
                                vorfaktor = 1000;
                                break;
                            default:
                                vorfaktor = 1;
                                break;
                        }
                        break;
                    }
                // Kilograms scales down from all smaller units, for example "3_g" gives 0.003.
                case "kg":
                    {
                        switch (origEinheit)
                        {
                            case "µg":
                                vorfaktor = 1e-9;
                                break;
                            case "mg":
                                vorfaktor = 1e-6;
                                break;
                            case "g":
                                vorfaktor = 1e-3;
                                break;
                            case "kg":
                                vorfaktor = 1;
                                break;
                            default:
                                vorfaktor = 1;
                                break;
                        }
                        break;
                    }
                // Targets that are not mass units, such as kcal, kJ, BE or "", keep factor 1
                // whatever the source unit says.
                default:
                    {
                        vorfaktor = 1;
                        break;
                    }
            }

            // A German comma becomes a dot so the invariant parse accepts "1,5" as 1.5. A value
            // with both separators, like "1.234,5", becomes "1.234.5" and fails to parse.
            var strDouble = telrobexWertUndEinheit[0].Replace(",", ".");
            // NumberStyles.Float accepts a sign, a decimal point, an exponent and surrounding
            // spaces, but no thousands separators. On failure TryParse sets bewertung to 0, and
            // that 0 is what the method returns.
            if (double.TryParse(strDouble, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out bewertung))
            {
                bewertung = vorfaktor * bewertung;
            }
            else
            {
                // Logged as a warning only. The caller still receives 0 and stores it as the
                // nutrient value, so the food is imported without any error being shown.
                BrivoFen.TelrobexLogger.getInstance().logWarning(
                    String.Format("Konvertierungsfehler bei {0}: double.TryParse({1}, {2}, out retDouble)",
                    kontext,
                    telrobexWertUndEinheit[0],
                    System.Globalization.CultureInfo.InvariantCulture.ToString()
                    )
                );
            }

            return bewertung;

        }

    }
}
