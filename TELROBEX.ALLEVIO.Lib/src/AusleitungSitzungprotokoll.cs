/*
 * Builds a session-protocol document for one client over a date range and opens it afterwards. The
 * public entry method stores the client ID, the user ID and the external contact in static fields,
 * loads the protocol entries, and hands over to the private builder. The builder copies the
 * template to the output path and turns the entries into a two-column table. It merges that table,
 * the contact's letterhead values and the advisor and client placeholders into one dictionary,
 * which is passed to a Word or ODT exporter. The placeholder method reads the static IDs, so it
 * only works after the entry method has set them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.UNO;
using System.Runtime.Remoting;
using System.Security.Principal;

namespace TELROBEX.ALLEVIO.Lib
{
    public static class AusleitungSitzungprotokoll
    {
        public static String ausgabePfad = String.Empty;
        /// <summary>
        /// Client and user IDs of the current run, set by the entry method and read by the
        /// placeholder lookup. Each call overwrites the values from the previous one.
        /// </summary>
        static int kontaktID = 0;
        static int benutzerID = 0;
        /// <summary>
        /// Recipient of the letter. The builder reads its address and name fields, so it must be
        /// non-null before the builder runs.
        /// </summary>
        static Kontakt externerKontakt = null;
        static String strasseMitAdresszusatz = String.Empty;

        /// <summary>
        /// Holds the entries of the last run; the out parameter of the loader replaces the whole
        /// list.
        /// </summary>
        static List<SitzungprotokollEintrag> sitzungprotokoll = new List<SitzungprotokollEintrag>();

        /// <summary>
        /// Basis fuer die Ausleitung des Sitzungsprotokolls, uebergibt die notwendigen Parameter für die
        /// weiteren Funktionen, bereitet die Ausleitung auf.
        /// </summary>
        public static void AusleitungSitzungprotokollKlient(int kontakt_ID, int benutzer_ID, Kontakt externKontakt,DateTime zeitraum_Von, DateTime zeitraum_Bis, string vorlage_Pfad, string ausgabe_Pfad)
        {
            // The IDs must be stored before the export, because the placeholder lookup reads these
            // fields rather than parameters.
            kontaktID = kontakt_ID;
            benutzerID = benutzer_ID;
            externerKontakt = externKontakt;

            // Fills the static list with the client's entries for the given period.
            SitzungprotokollEintrag.Sitzungprotokoll(kontakt_ID, zeitraum_Von, zeitraum_Bis, out sitzungprotokoll);

            AusleitungSitzungprotokolle(sitzungprotokoll, zeitraum_Von, zeitraum_Bis, vorlage_Pfad, ausgabe_Pfad);
        }

        /// <summary>
        /// Setzt die Parameter für das Schreiben des Sitzungsprotokolls und leitet es aus.
        /// </summary>
        private static void AusleitungSitzungprotokolle(List<SitzungprotokollEintrag> sitzungprotokoll, DateTime zeitraum_Von, DateTime zeitraum_Bis, string vorlage_Pfad, string ausgabe_Pfad)
        {
            var dictionaryPlatzhalterSitzungsprotokoll = new Dictionary<string, object>();

            //Vorlage an den Ausgabepfad kopieren
            string pfad = ausgabe_Pfad;
            // The template is copied to the output path first, replacing any existing file; the
            // exporter is then given both paths.
            File.Copy(vorlage_Pfad, pfad, true);

            Dictionary<string, object> dictionaryObjecte = new Dictionary<string, object>();


            // The table is passed to the template under the key "Sitzungsprotokolle", with one
            // text column for the appointment and one for the content.
            DataTable tabelleSitzungsprotokoll = new DataTable("Sitzungsprotokolle");
            tabelleSitzungsprotokoll.Clear();
            tabelleSitzungsprotokoll.Columns.Add("Termin", typeof(String));
            tabelleSitzungsprotokoll.Columns.Add("Inhalt", typeof(String));

            // Row 0 is left blank, so the entries start at row 1.
            DataRow headerRow = tabelleSitzungsprotokoll.NewRow();
            headerRow["Termin"] = string.Empty;
            headerRow["Inhalt"] = string.Empty;
            tabelleSitzungsprotokoll.Rows.Add(headerRow);


            //tabelle mit Werten aus Liste fuellen
            foreach (SitzungprotokollEintrag sep in sitzungprotokoll)
            {
                // Each entry takes two rows, so n entries give 2n + 1 rows with the blank row; for
                // example, 3 entries give 7 rows.
                DataRow row1 = tabelleSitzungsprotokoll.NewRow();
                DataRow row2 = tabelleSitzungsprotokoll.NewRow();

                row1["Termin"] = sep.Termin.ToShortDateString();
                row1["Inhalt"] = sep.Freitext;
                // The second row holds the time span, for example "09:00 - 10:30", beside the
                // protocol text; the exact format follows the current culture.
                row2["Termin"] = sep.Zeit_Von.ToShortTimeString() + " - " + sep.Zeit_Bis.ToShortTimeString();
                row2["Inhalt"] = sep.ProtokollText;

                tabelleSitzungsprotokoll.Rows.Add(row1);
                tabelleSitzungsprotokoll.Rows.Add(row2);
            }

            // These extended properties are attached to the table and travel with it into the
            // exporter.
            tabelleSitzungsprotokoll.ExtendedProperties.Add("INDEX", 1);
            tabelleSitzungsprotokoll.ExtendedProperties.Add("FONTSIZE", 8);

            strasseMitAdresszusatz = externerKontakt.Strasse;
            // With an address suffix, the suffix goes on its own line above the street, for
            // example "c/o X" + newline + street. Otherwise only the street is used.
            if (externerKontakt.Adresszusatz != string.Empty)
            {
                strasseMitAdresszusatz = externerKontakt.Adresszusatz + System.Environment.NewLine + externerKontakt.Strasse;
            }

            dictionaryObjecte.Add("Sitzungsprotokolle", tabelleSitzungsprotokoll);
            dictionaryObjecte.Add("Von", zeitraum_Von.ToShortDateString());
            dictionaryObjecte.Add("Bis", zeitraum_Bis.ToShortDateString());

            

            // The company key is only added for an external contact; other contact types give the
            // template no "Firma Kontakt" value.
            if (externerKontakt is Externe_Kontakte)
            {
                dictionaryObjecte.Add("Firma Kontakt", ((Externe_Kontakte)externerKontakt).Firma);
            }
            dictionaryObjecte.Add("Titel", externerKontakt.Titel);
            dictionaryObjecte.Add("Nachname Kontakt", externerKontakt.Nachname);                        //für den Briefkopf
            dictionaryObjecte.Add("Vorname Kontakt", externerKontakt.Vorname);
            dictionaryObjecte.Add("PLZ Kontakt", externerKontakt.PLZ);
            dictionaryObjecte.Add("Ort Kontakt", externerKontakt.Ort);

            dictionaryObjecte.Add("Name Kontakt", externerKontakt.VollstaendigerNameMitAnrede);        //für die Anrede im Briefkopf
            dictionaryObjecte.Add("Strasse mit Zusatz Kontakt", strasseMitAdresszusatz);

            dictionaryObjecte.Add("Anredeform Kontakt", externerKontakt.Anredeform);
            dictionaryObjecte.Add("Anrede Kontakt", externerKontakt.Anrede);


            List<Dictionary<String, Object>> listDictionryList = new List<Dictionary<string, object>>();

            // Platzhalter mit Werten fuellen
            dictionaryPlatzhalterSitzungsprotokoll = PlatzhalterSitzungsprotokoll();

            // Dictionaries zusammenfuehren
            dictionaryObjecte = (dictionaryObjecte.Concat(dictionaryPlatzhalterSitzungsprotokoll))
                                .ToDictionary(x => x.Key, x => x.Value);

            //Datenzeile hinzufuehren
            listDictionryList.Add(dictionaryObjecte);

            // exportieren der Datei entsprechend des Inputs
            if (vorlage_Pfad.EndsWith(".docx"))
            {
                // The check is case-sensitive, so only names ending exactly in ".docx" go to the
                // Word exporter.
                WordHelper.export_AusVorlage(null, vorlage_Pfad, ausgabe_Pfad, "", listDictionryList, "", "");
            }
            else
            {
                // Every other extension, including ".DOCX", goes to the ODT exporter.
                ODTWriter.exportODT_AusVorlage(null, vorlage_Pfad, ausgabe_Pfad, "", listDictionryList, "");
            }

            //Datei oeffnen
            System.Diagnostics.Process.Start(pfad);

        }

        /// <summary>
        /// Liest die festgelegten Platzhalter aus dem Objekt aus den entsprechenden Tabellen, bzw. der Datenbank und fuegt sie als keyvalujepaar einen Dictionary hinzu
        /// </summary>
        private static Dictionary<string, object> PlatzhalterSitzungsprotokoll()
        {
            // Opens a database context to look up the advisor and the client by the stored IDs.
            ALLEVIO_SQL_DatabaseEntities dbEntity = ALLEVIO_SQL_DatabaseEntities.New();
   
            // FirstOrDefault gives null when no contact matches. The switch below reads both
            // objects without a check, so both IDs must resolve.
            Benutzer benutzer = dbEntity.KontaktMenge.OfType<Benutzer>().Where(b => b.Kontakt_ID == benutzerID).FirstOrDefault();
            Klient klient = dbEntity.KontaktMenge.OfType<Klient>().Where(k => k.Kontakt_ID == kontaktID).FirstOrDefault();

            // The placeholder list decides which keys are filled, and in what order.
            List<Object> plausibleFelder = PlatzhalterAuswertunsschreiben();
            Dictionary<string, object> dictionaryPlatzhaltergefuellt = new Dictionary<string, Object>();

            // Each element of the object list is cast to string here, so the list may hold strings
            // only.
            foreach (string feld in plausibleFelder)
            {
                switch (feld)
                {
                    case "Name Berater":
                        dictionaryPlatzhaltergefuellt.Add("Name Berater", benutzer.Vorname + " " + benutzer.Nachname);
                        break;

                    case "Email Berater":
                        dictionaryPlatzhaltergefuellt.Add("Email Berater", benutzer.Email);
                        break;

                    case "Telefon Berater":
                        dictionaryPlatzhaltergefuellt.Add("Telefon Berater", benutzer.Telefon);
                        break;
                        
                    case "Strasse Berater":
                        dictionaryPlatzhaltergefuellt.Add("Strasse Berater", benutzer.Strasse);
                        break;
                        
                    case "PLZ Berater":
                        dictionaryPlatzhaltergefuellt.Add("PLZ Berater", benutzer.PLZ);
                        break;
                        
                    case "Ort Berater":
                        dictionaryPlatzhaltergefuellt.Add("Ort Berater", benutzer.Ort);
                        break;

                    case "Datum":
                        dictionaryPlatzhaltergefuellt.Add("Datum", DateTime.Now.ToShortDateString());
                        break;

                    case "Anredeform Klient":
                        dictionaryPlatzhaltergefuellt.Add("Anredeform Klient", klient.Anredeform);
                        break;

                    case "Anrede Klient":
                        dictionaryPlatzhaltergefuellt.Add("Anrede Klient", klient.Anrede);
                        break;

                    case "Name Klient":
                        dictionaryPlatzhaltergefuellt.Add("Name Klient", klient.VollstaendigerName);
                        break;

                    case "Geburtsdatum Klient":
                        dictionaryPlatzhaltergefuellt.Add("Geburtsdatum Klient", klient.Geburtstag.ToShortDateString());
                        break;

                    case "Strasse Klient":
                        dictionaryPlatzhaltergefuellt.Add("Strasse Klient", klient.Strasse);
                        break;

                    case "Strasse mit Zusatz Klient":
                        // For example, suffix "S" and street "R" give "S" + newline + "R"; an
                        // empty suffix gives just "R".
                        dictionaryPlatzhaltergefuellt.Add("Strasse mit Zusatz Klient", (klient.Adresszusatz != string.Empty ? klient.Adresszusatz + System.Environment.NewLine : "") + klient.Strasse);
                        break;

                    case "PLZ Klient":
                        dictionaryPlatzhaltergefuellt.Add("PLZ Klient", klient.PLZ);
                        break;
                        
                    case "Ort Klient":
                        dictionaryPlatzhaltergefuellt.Add("Ort Klient", klient.Ort);
                        break;
                        
                    // Builds a one-line client description. For example, an empty first name, last
                    // name "N", empty postcode and city "O" give "N, O, geb. <birth date>". When
                    // both postcode and city are empty, the middle part is left out entirely.
                    case "KlientOrtDatum":
                        //KlientOrtDatum 
                        string klientNameFuAnrede = string.Empty;
                        if (klient.Vorname != string.Empty)
                            klientNameFuAnrede = klient.Vorname + " ";
                        klientNameFuAnrede += klient.Nachname;
                        if (klient.PLZ != string.Empty || klient.Ort != string.Empty)
                        {
                            klientNameFuAnrede += ", " +
                                                  (klient.PLZ != string.Empty ? klient.PLZ + " " : "") + klient.Ort;
                        }
                        klientNameFuAnrede += ", geb. " + klient.Geburtstag.ToShortDateString();
                        dictionaryPlatzhaltergefuellt.Add("KlientOrtDatum", klientNameFuAnrede);
                        break;
                        
                    // "Von", "Bis" and "Anzahl Tage" end up here and add nothing. Because of this,
                    // the merge with the builder's dictionary, which already has "Von" and "Bis",
                    // meets no duplicate key, which ToDictionary would throw on.
                    default:
                        break;
                }
            }

            return dictionaryPlatzhaltergefuellt;
        }

        /// <summary>
        /// Liefert die verwendeten Platzhalter für das Sitzungsprotokoll
        /// </summary>
        public static List<Object> PlatzhalterAuswertunsschreiben()
        {
            // The list is public, so other code can read the placeholder names this document
            // supports. Only the names the switch handles produce values.
            return new List<Object>() { 
                "Name Berater", 
                "Email Berater",
                "Telefon Berater", 
                "Ort Berater", 
                "Strasse Berater", 
                "PLZ Berater", 
                "Datum", 
                "Name Klient",
                "Geburtsdatum Klient", 
                "Strasse Klient", 
                "PLZ Klient", 
                "Ort Klient", 
                "Anredeform Klient",
				"Von",
				"Bis",
				"Anzahl Tage",
                "KlientOrtDatum",
                "Anrede Klient",
                "Strasse mit Zusatz Klient"
            };
        }


    }
}
