/*
 * Imports nutrition reference data into the database through the entity context: nutrient
 * definitions, food rows, main and sub groups, preselections, serving sizes and allergen links.
 * The food data comes from a password-protected zip archive and the other data from
 * semicolon-separated text files. importBLS creates or reuses one collection of type "B" and fills
 * it with one food per data line. importVorauswahl, importMengenangabenTELROBEX and
 * allergenZuordnungImport look up that collection or its food keys, and rezepteNeuberechnen then
 * recalculates the user's own foods and recipes. The steps share state only through the database,
 * with the collection name acting as a marker for the serving-size import. Each long step reports
 * its progress as a 10-point slice on top of an outer percentage.
 */
using LumenWorks.Framework.IO.Csv;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;
using System.IO;
using Ionic.Zip;
using System.Globalization;
using TELROBEX.ALLEVIO.TELROBEXSystem;

namespace TELROBEX.ALLEVIO.ImportExport
{
    /// <summary>
    /// Stateless static class; the only shared member is the German culture field used to parse
    /// decimal-comma numbers from the semicolon files.
    /// </summary>
    public static class BLS_Import
    {

        #region LM - Inhaltstoff-liste einlesen
        /// <summary>
        /// Einlesen der BLS-Inhaltstoffe und Daten in die LM-Inhaltstoff Tabelle
        /// <para>Von der Bundesforschungsanstalt für Ernährung und Lebensmittel, Dokument: 53utf7inhalt.xls </para>
        /// </summary>
        /// <param name="fileBlsInhalt">Bls-Inhaltsdatei in utf-7-Format im besonderen Importverzeichnis</param>
        public static void importInhaltstoff(string fileBlsInhalt)
        {
            //Datei lesen
            String[][] fileContents;
            // The reader is closed explicitly after the CSV reader is disposed, so the file is
            // released before any database work starts.
            StreamReader r = new StreamReader(fileBlsInhalt, System.Text.Encoding.UTF7);
            // hasHeaders is false, so the header line comes back as row 0 and must be skipped by
            // index.
            using (CachedCsvReader csv = new CachedCsvReader(r, false, ';'))
            {
                // All rows are loaded into memory as string arrays, so later steps can index cells
                // freely.
                fileContents = csv.ToArray();
            }
            r.Close();
            using (var db = ALLEVIO_SQL_DatabaseEntities.New())
            {  
                // Every data row must have at least 11 cells, because indexes up to 10 are read; a
                // shorter row throws IndexOutOfRangeException.
                for (int i = 1; i < fileContents.Count(); i++) //Erste Zeile ist Tabellenkopfzeile
                {
                    string tabellenInhalt = fileContents[i][2];
                    // Lookup by the code in column 2: a nutrient already stored is left unchanged,
                    // so rerunning the import only adds new codes and never updates existing ones.
                    var inhaltstoff = db.BLS_InhaltstoffMenge.Where(inh => inh.Inh_Buchstaben == tabellenInhalt);
                    if (inhaltstoff.Count() == 0)
                    {
                        //LM-Inhalt hinzufügen  
                        var f = new BLS_Inhaltstoff
                        {
                            Inh_Buchstaben = fileContents[i][2],        //SEQUENCE
                            Inh_Name = fileContents[i][3],              //DESCRIPTION
                            Inh_Einheit = fileContents[i][6],           //REMARK
                            Telrobex_Einheit = fileContents[i][7],           //TELROBEX_UNIT_EXPORT
                            Telrobex_Faktor = double.Parse(fileContents[i][8], Importculture),          //TELROBEX_Factor
                            Telrobex_Nachkomma = int.Parse(fileContents[i][9]),        //TELROBEX_DECIMAL
                            //(neu ab V1.5)  
                            Inh_MinWert = 0.0,                                      //nicht in import datei enthalten
                            Inh_MaxWert = 0.0,                                      //nicht in import datei enthalten
                            Inh_StandardAnzeige = false,                            //nicht in import datei enthalten
                            Inh_Nachkomma = 0
                            ,
                            Berechnet = string.Empty,
                            Ist_BLS_Inhaltsstoff = int.Parse(fileContents[i][10]) == 1
                        };
                        // Column 5 is split at the comma and the part after it gives the decimal
                        // places; for example "8,2" yields 2, while "8" or "8,2,1" fall through to
                        // 0.
                        string[] werte = fileContents[i][5].Split(',');
                        if (werte.Length == 2)
                        {
                            f.Inh_Nachkomma = int.Parse(werte[1]);
                        }
                        else
                        {
                            f.Inh_Nachkomma = 0;
                        }
                        // A non-empty column 0 replaces the empty default of Berechnet; an empty
                        // cell keeps string.Empty.
                        if (fileContents[i][0].Length > 0)
                        {
                            f.Berechnet = fileContents[i][0];   //BLS_CALC_REPLACE:
                        }
                        //in Db-Perstenz-Layer neuen Datensatz anlegen
                        db.BLS_InhaltstoffMenge.AddObject(f);
                    }
                }
                // One save for the whole file, so an exception in any row before this point leaves
                // nothing from this call stored.
                db.SaveChanges();
            }
        }

        /// <summary>
        /// BLS 3.02 Importieren
        /// </summary>
        public static void importBLS(string fileBLS
            , reportProgressDelegate reportProgress
            , int outerPercentage
            )
        {
            //Datei lesen
            int lmCounter = 0;
            var totalLMs = 0;
            int sammlung_id;

            // The archive entry is extracted into memory, so no temporary file is written.
            MemoryStream ms = new MemoryStream();
            using (ZipFile zip1 = new ZipFile(fileBLS))
            {
                zip1.Encryption = EncryptionAlgorithm.WinZipAes256;
                // The entry is fetched by its exact name inside the archive.
                ZipEntry zipEntry = zip1["BLS_3.02.txt"];
                zipEntry.ExtractWithPassword(ms, "ZIP_PASSWORD_PLACEHOLDER");
                //nur eine Datei im Zip-Archiv
            }
            // Extraction leaves the stream position at the end; without rewinding, the reader
            // would see an empty file.
            ms.Seek(0, SeekOrigin.Begin);
            // Code page 1252 is the Windows Western European encoding, which this text file is
            // read with.
            StreamReader r = new StreamReader(ms, System.Text.Encoding.GetEncoding(1252));
            String[][] fileContents;
            // Tab-separated and without headers, so row 0 holds the column codes that serve as
            // dictionary keys below.
            using (CachedCsvReader csv = new CachedCsvReader(r, false, '\t'))
                fileContents = csv.ToArray();
            r.Close();
            lmCounter = 0;
            totalLMs = fileContents.Count();

            string[] tabellenKopfZeile = null;
            string lastUGruppe = string.Empty;
            int x = 0;
            BLS_Untergruppe ugruppe = null;

            // One dictionary is reused for all rows; each row reassigns the header-column keys it
            // has and all fixed keys set below.
            System.Collections.Generic.Dictionary<string, double> neuerinhalt = new Dictionary<string, double>(); ;

            // Both helpers open their own context and save before the context below opens, so the
            // collection and the main groups already exist in the store when sub groups are linked
            // to them.
            sammlung_id = anlegenSammlung();

            füllenHauptgruppe(sammlung_id);
            using (ALLEVIO_SQL_DatabaseEntities db = ALLEVIO_SQL_DatabaseEntities.New())
            {
                string SammlungsName = (from s in db.LM_Sammlung where (s.LM_Sammlung_ID == sammlung_id) select s).First().SammlungName;
                // The existing foods of the collection are loaded once, so the per-row key lookup
                // runs in memory rather than as one query per row.
                var alleEigenenLMs = (from l in db.BLS_LebensmittelMenge.OfType<BLS_LM_Inhaltstoffe>() where l.LM_Sammlung_ID == sammlung_id select l).ToList();

                int anzahlAlleEigenenLMs = alleEigenenLMs.Count;

                totalLMs = fileContents.Length;
                // An empty file ends the import after the collection and main groups were created,
                // without renaming the collection.
                if (totalLMs <= 0)
                    return;

                // Header layout: column 0 is the food key, 1 the German name, 2 the English name,
                // and from 3 on the nutrient codes.
                tabellenKopfZeile = fileContents[0];
                for (int i = 1; i < totalLMs; i++)
                {

                    #region Inhaltsstoffliste und alle abhängige Felder der Tabelle neu belegen

                    var r1 = fileContents[i];

                    var lmschluessel = r1[0].Trim();
                    var lmname = r1[1].Trim();
                    // Keys must have at least two characters, otherwise Substring throws
                    // ArgumentOutOfRangeException; the first two select the sub group, the first
                    // one the main group.
                    var ugruppe_bez = lmschluessel.Substring(0, 2);          //z.B. "BA" der UGruppe
                    var leadingCharForMengenangaben = lmschluessel.Substring(0, 1);          //ersten Buchsten des Schlüssel, z.B. T Fisch
                    // A match updates the stored food in place, so a re-import keeps its identity
                    // and links.
                    var alterLM = alleEigenenLMs.FirstOrDefault(delegate(BLS_LM_Inhaltstoffe lm)
                    {
                        return lm.LM_Schluessel == lmschluessel;    //gibt es schon ein LM mit diesem Schlüssel ?
                    });
                    if (alterLM == null)       //nur wenn das LM noch nicht existiert, neu anlegen, ansonsten updaten
                    {
                        // Licence filter: under a light licence, new foods whose first letter is
                        // P, T, U, V, W or X, or whose two-letter prefix is in the second list,
                        // are not created. For example "T123456" is skipped, while "N1..." and
                        // "B..." are imported; without a light licence every key is created.
                        string[] MengenangabenLebensmittelFtypeMaennchen = { "P", "T", "U", "V", "W", "X" };
                        string[] MengenangabenLebensmittelFtypeWeibchen = { "Y0", "Y1", "Y2", "Y3", "Y4", "Y5", "Y6", "N0", "N2", "N3", "N4", "N5", "N6", "N7" };
                        //ab hier:Mengenangaben
                        //für Lightversion: import von F-Typ P,T,U,V,W,X,Y0-6,N0,N2-7
                        if (!LizenzFeatures.IstLightlizenz 
                            ||
                            ( !(MengenangabenLebensmittelFtypeMaennchen.Contains(leadingCharForMengenangaben)
                                || MengenangabenLebensmittelFtypeWeibchen.Contains(ugruppe_bez))
                            )
                        )
                        {
                            alterLM = new BLS_LM_Inhaltstoffe
                                {
                                    LM_ID = 0,
                                    LM_Sammlung_ID = sammlung_id,
                                    LM_Schluessel = lmschluessel,
                                };
                            db.BLS_LebensmittelMenge.AddObject(alterLM);
                        }
                    }

                    // alterLM is null only for a new food that the licence filter excluded;
                    // existing foods are always updated whatever the licence.
                    if (alterLM != null) // null: LM ist "Light" und soll nicht importiert werden
                    {
                        alterLM.LM_Name = lmname;
                        alterLM.LM_NameEngl = r1[2];
                        // Default unit ID 1; it is switched to 2 below when the file gives no
                        // amount.
                        alterLM.GP_Einheit_ID = 1;       
                        alterLM.IstRezept = false;

                        #region UGruppe wechselt 
                        // The sub group is looked up only when the two-letter prefix changes, so a
                        // file sorted by key needs one query per group.
                        if (lastUGruppe != ugruppe_bez
                            || ugruppe == null
                            )
                        {
                            ugruppe = (from ug in db.BLS_UntergruppeMenge where ug.LM_UGruppe_Bez == ugruppe_bez select ug).FirstOrDefault();

                            // A missing sub group is created, named after the first food with that
                            // prefix and linked to the main group whose code is the key's first
                            // letter; that link stays null if no such main group exists.
                            if (ugruppe == null)
                            {
                                //Untergruppe existiert nicht, anlegen und referenzieren
                                ugruppe = new BLS_Untergruppe
                                {
                                    LM_Sammlung_ID = sammlung_id,
                                    LM_UGruppe_Bez = ugruppe_bez,

                                    BLS_HauptgruppeMenge = (from hg in db.BLS_HauptgruppeMenge where hg.LM_HGruppe_Bez == ugruppe_bez.Substring(0, 1) select hg).FirstOrDefault(),
                                    LM_UgruppeName = lmname
                                };
                                db.BLS_UntergruppeMenge.AddObject(ugruppe);
                            }
                            lastUGruppe = ugruppe_bez;
                        }
                        alterLM.BLS_UntergruppeMenge = ugruppe;
                        #endregion


                        // Nutrient cells are parsed with the invariant culture, so this file uses
                        // a decimal dot, unlike the semicolon files; an empty cell throws
                        // FormatException.
                        for (int j = 3; j < r1.Count(); j++)
                        {
                            neuerinhalt[tabellenKopfZeile[j]] = Double.Parse(r1[j], CultureInfo.InvariantCulture);
                        }

                        // These two keys are set to zero first; GMKOV is recomputed at the end of
                        // the row.
                        neuerinhalt["MSE"] = 0d;
                        neuerinhalt["GMKOV"] = 0d;

                        #region Bei BLS nicht berechnete, sondern rausgesuchte Sumen
                        // These sums need the header to contain F205, F226, ZK, ZB, KPON, FS, FU
                        // and FP, otherwise KeyNotFoundException is thrown; for example FS 2.0, FU
                        // 1.5 and FP 0.5 give FSUP 4.0.
                        neuerinhalt["FDHEP"] = neuerinhalt["F205"] + neuerinhalt["F226"]; //FDHEP
                        neuerinhalt["ZKZB"] = neuerinhalt["ZK"] + neuerinhalt["ZB"] + neuerinhalt["KPON"]; //"ZKZB",  //"One der Zucker, Mono u. Disaccharide
                        neuerinhalt["FSUP"] = neuerinhalt["FS"] + neuerinhalt["FU"] + neuerinhalt["FP"]; //"FSUP",  //"Fettsäuren, gesättigt, mehrfach ungesättigt u. Summe (FS+FU+ FP)",
                        #endregion

                        #region Leere Felder vorbelegen
                        // Fields absent from the file get zero, so every key has a defined value
                        // from this row before the dictionary is passed on.
                        neuerinhalt["PE"] = 0d;
                        neuerinhalt["PF"] = 0d;
                        neuerinhalt["PK"] = 0d;
                        neuerinhalt["PB"] = 0d;
                        neuerinhalt["PKB"] = 0d;
                        neuerinhalt["PKDS"] = 0d;
                        neuerinhalt["PKM"] = 0d;
                        neuerinhalt["PKD"] = 0d;
                        neuerinhalt["PKMD"] = 0d;
                        neuerinhalt["PFP"] = 0d;
                        neuerinhalt["PFU"] = 0d;
                        neuerinhalt["PFS"] = 0d;
                        neuerinhalt["PF182"] = 0d;
                        neuerinhalt["PF183"] = 0d;
                        neuerinhalt["QF182"] = 0d;
                        #endregion

                        //Neue/Berrechnete LM_Inhalte Einfach über eine gemeinsame Methode bei LM_Inhaltstoff setzen
                        alterLM.InhaltstoffeSetzen(neuerinhalt);

                        // An amount of 0 becomes 1.0 with unit ID 2, for example GP 0 turns into 1
                        // g.
                        alterLM.GP = neuerinhalt["GP"];
                        if (alterLM.GP == 0d)
                        {
                            alterLM.GP = 1.0;
                            alterLM.GP_Einheit_ID = 2;       // Gramm
                        }
                        //Überschreibt die gerade berechneten Daten.
                        alterLM.prozentwerteNeuBerechnen();
                        // Computed after the percentage recalculation, replacing the zero set for
                        // GMKOV above.
                        alterLM.GMKOV = alterLM.F_GMKOV();
                    }
                    #endregion
                    //Jedes LM soll erst in die Stack wandern, trotzdem ab hier eine Unterbrechung nach soundsoviel LMs einbauen,
                    //den Stack in der Datenbank flushen
                    if (x++ > 200)
                    {
                        // x is compared before it is incremented, so a save happens every 202 rows
                        // while lmCounter advances by 200; the reported percentage is therefore
                        // approximate.
                        lmCounter += 200;
                        x = 0;
                        // Saving in batches keeps the number of pending changes in the context
                        // bounded during long files.
                        db.SaveChanges();
                        GC.Collect();
                        if (reportProgress != null) 
                        {
                            // Integer arithmetic: lmCounter 8000 of 16000 rows gives p = 50 and
                            // adds 5 to outerPercentage, so this step spans 10 points.
                            int p = (int)((lmCounter * 100) / totalLMs);
                            reportProgress(
                                outerPercentage + (int)((p) / 10),      // 100 %-teil für 10 Prozent Fortschritt
                                "BLS 3.02 importieren (" + p + " %)"
                                );
                        }
                    }

                }
                // Saves the rows left over after the last full batch.
                db.SaveChanges();
                GC.Collect();
                //Sammlungsinormationen updaten, Zeitstempel um den Stand zu dokumentieren
                var s1 = db.LM_Sammlung.FirstOrDefault(s => s.LM_Sammlung_ID == sammlung_id);
                // Setting the name drops any "Mengenangaben TELROBEX V2" suffix, so
                // importMengenangabenTELROBEX will run again after a BLS import.
                s1.SammlungName = "BLS 3.02";
                // The timestamp records when the data was last imported.
                s1.Zeitstempel = DateTime.Now;
                db.SaveChanges();
                // Reports the end of the 10-point slice this step owns.
                if (reportProgress != null)
                    reportProgress(
                        outerPercentage + 10,      // 100 %-teil für 10 Prozent Fortschritt
                        "BLS 3.02 importieren (100 %)"
                        );
            }   //using-db
        }
        

        /// <summary>
        /// Creates the fixed main groups, each stored as a code followed by its name.
        /// </summary>
        private static void füllenHauptgruppe(int sammlung_id)
        {
            string[] BLS_Hauptgruppen = { 
                "B", "Brot und Kleingebäck",
                "C", "Cerealien, Getreide(Produkte), Reis",
                "D", "Backwaren", 
                "E", "Eier und Teigwaren",
                "F", "Früchte und Obst(erzeugnisse)",
                "G", "Gemüse(erzeugnisse)", 
                "H", "Hülsenfrüchte, Schalenobst und Samen", 
                "K","Kartoffeln und Pilze",
                "M","Milch(erzeugnisse) und Käse",
                "N","nichtalkoholische Getränke",
                "P","alkoholische Getränke",
                "Q","Öle, Fette, Butter, Schmalz",
                "R","Gewürze, Würzmittel, Hilfsstoffe", 
                "S", "Süßwaren, Zucker, Schokolade, Eis",
                "T","Fisch und Meeresfrüchte", 
                "U","Fleisch (Rind, Schwein, Lamm)",
                "V","Fleisch (Innereien; Wild, Geflügel)",
                "W","Wurst und Fleischwaren",
                "X","Menükomponenten: überwiegend pflanzlich",
                "Y","Menükomponenten: überwiegend tierisch",
                "&","Sonstige nichtkategorisierte Lebensmittel"
            };
            using (var db = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // Steps by two so that i is the code and i + 1 its name.
                for (int i = 0; i < BLS_Hauptgruppen.Length; i += 2)
                {
                    var ueberschrift = BLS_Hauptgruppen[i];
                    // Matched by code only; an existing group keeps its name and is not checked
                    // against sammlung_id.
                    var hpt = db.BLS_HauptgruppeMenge.Where(hgp => hgp.LM_HGruppe_Bez == ueberschrift);
                    if (hpt.Count() == 0)
                    {
                        var hgruppe = new BLS_Hauptgruppe
                        {
                            LM_Sammlung_ID = sammlung_id,
                            LM_HGruppe_Bez = BLS_Hauptgruppen[i],
                            LM_HgruppeName = BLS_Hauptgruppen[i + 1]
                        };
                        db.BLS_HauptgruppeMenge.AddObject(hgruppe);
                    }
                }
                db.SaveChanges();
            }
        }

        //FOR ALL BLS IMPORTS create the Sammlung
        private static int anlegenSammlung()
        {
            int sammlung_id;
            using (var db = ALLEVIO_SQL_DatabaseEntities.New())
            {

                //für alle BLS-Imports (Version 302 oder auch 2013) die selbe SammlungsID
                var sammlung = db.LM_Sammlung.Where(s => s.Typ == "B").FirstOrDefault();
                // Every BLS import reuses the first collection of type "B", so repeated imports
                // update the same collection instead of adding one.
                if (sammlung == null)
                {
                    var newSammlung = new LM_Sammlung
                    {
                        Bemerkung = "Daten des BLS-Imports",
                        Gesperrt = true,
                        Oeffentlich = true,
                        SammlungName = "BLS 3.02",
                        Typ = "B",
                        Zeitstempel = DateTime.Now

                    };
                    db.LM_Sammlung.AddObject(newSammlung);
                    // The ID is read only after SaveChanges, so the value assigned on insert is
                    // the one returned.
                    db.SaveChanges();
                    sammlung_id = newSammlung.LM_Sammlung_ID;
                }
                else
                {
                    sammlung_id = sammlung.LM_Sammlung_ID;
                }
            }
            return sammlung_id;
        }

        #region importVorauswahl
        /// <summary>
        /// Builds or extends a shared preselection named VorauswahlName from a semicolon file,
        /// where column 0 holds a flag and column 1 a food key.
        /// </summary>
        public static void importVorauswahl(string filenameVorauswahl, string VorauswahlName)
        {
            //Vorauswahl von Inhaltsangaben lesen
            string[][] vorauswahl;
            StreamReader r = new StreamReader(filenameVorauswahl, System.Text.Encoding.UTF7);
            using (CachedCsvReader csv = new CachedCsvReader(r, false, ';'))
            {
                vorauswahl = csv.ToArray();
            }
            r.Close();

            // Only rows flagged with exactly "1" are used; the header row is dropped unless its
            // first cell is "1".
            List<string> blsVorauswahl = (from s in vorauswahl
                                          where (s[0] == "1")
                                          select s[1]).ToList();

            using (var db = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // A preselection without an owner and with this name is reused, so repeated
                // imports add to the same one.
                var exVorauswahl = db.LM_Vorauswahl.FirstOrDefault(v => v.Besitzer_ID == null && v.Name == VorauswahlName);
                //Wenn diese sonst grppierung noch nicht existiert, neu anlegen
                if (exVorauswahl == null)
                {
                    exVorauswahl = new LM_Vorauswahl { Besitzer_ID = null, Name = VorauswahlName, Gesperrt = true };
                    db.LM_Vorauswahl.AddObject(exVorauswahl);
                }
                // Saves the new preselection before foods are attached to it.
                db.SaveChanges();
                //ermittle alle LMs die im "Filter" sind, import wird zeitsparender, nachteil, müssen alle geladen werden
                var allewichtigenLM = db.BLS_LebensmittelMenge.Where(l => blsVorauswahl.Contains(l.LM_Schluessel)).ToList();
                // Keys are processed in file order; keys with no stored food are skipped silently.
                foreach (var bls_schluessel in blsVorauswahl)
                {
                    var kZusLm = allewichtigenLM.FirstOrDefault(l => l.LM_Schluessel == bls_schluessel);
                    if (kZusLm != null)
                        exVorauswahl.BLS_LebensmittelMenge.Add(kZusLm);
                }
                db.SaveChanges();
            }
        }
        #endregion 

        #region import Mengenangaben TELROBEX
        /// <summary>
        /// Sets the serving amount and unit of the "B" collection's foods from a semicolon file
        /// with the key in column 0, the unit name in column 2 and the amount in column 3, and then
        /// marks the collection name.
        /// </summary>
        public static void importMengenangabenTELROBEX(string filenameMengenangabenTELROBEX)
        {

            using (var db = ALLEVIO_SQL_DatabaseEntities.New())
            {
                //BLS ist da?
                var sammlung = (from s in db.LM_Sammlung where (s.Typ == "B") select s).FirstOrDefault();
                // Without a collection of type "B", nothing is read or changed.
                if (sammlung != null)
                {
                    //Wenn bereits erfolgt abbrechen
                    if (sammlung.SammlungName.EndsWith("Mengenangaben TELROBEX V2"))
                        return;

                    //import MengenangabenTELROBEX
                    string[][] mengenAngaben;
                    StreamReader r = new StreamReader(filenameMengenangabenTELROBEX, System.Text.Encoding.UTF7);
                    using (CachedCsvReader csv = new CachedCsvReader(r, false, ';'))
                    {
                        mengenAngaben = csv.ToArray();
                    }
                    r.Close();
                    //ermittle alle LMs die im "Filter" sind, import wird zeitsparender, nachteil, müssen alle geladen werden
                    var auswahl = (from s in mengenAngaben where s[0].Length > 0 select s[0]).ToList();

                    //alle BLS-LMs
                    var blsLMs = (from s in mengenAngaben where s[0].Length > 0 select s).ToList();
                    // All units are loaded once, so the per-row unit lookups run in memory.
                    var allGp = db.GP_Einheit.ToList();

                    // "Portion" is the fallback unit; if it doesn't exist, nothing is changed and
                    // the name marker is not set, so the import runs again next time.
                    var gpEinheit = allGp.FirstOrDefault(e => e.EinheitEZ == "Portion");

                    if (gpEinheit != null)
                    {

                        var MengenangabenTELROBEXImportwichtigeLMs = db.BLS_LebensmittelMenge.Where(l => auswahl.Contains(l.LM_Schluessel)).ToList();

                        foreach (var mengenAngabe in blsLMs)
                        {
                            var bls = MengenangabenTELROBEXImportwichtigeLMs.FirstOrDefault(l => l.LM_Schluessel == mengenAngabe[0]);
                            // The unit is matched by its exact name; an unknown name falls back to
                            // "Portion".
                            var einheit = allGp.FirstOrDefault(e => e.EinheitEZ == mengenAngabe[2]);
                            if (einheit == null)
                                einheit = gpEinheit;
                            if (bls != null)
                            {
                                // Parsed with the German culture, so "150,5" becomes 150.5; a
                                // header row passes the key filter but is only converted if its
                                // first cell matches a food key.
                                bls.GP = Convert.ToDouble(mengenAngabe[3], Importculture);
                                bls.GP_Einheit = einheit;
                            }
                        }

                        // Both versions are removed before appending, so the marker appears
                        // exactly once, for example "BLS 3.02" becomes "BLS 3.02Mengenangaben
                        // TELROBEX V2".
                        sammlung.SammlungName = sammlung.SammlungName.Replace("Mengenangaben TELROBEX V1", "");
                        sammlung.SammlungName = sammlung.SammlungName.Replace("Mengenangaben TELROBEX V2", "");
                        sammlung.SammlungName += "Mengenangaben TELROBEX V2";
                        sammlung.Zeitstempel = DateTime.Now;

                        // Saves all amounts and the marked name in one step.
                        db.SaveChanges();
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Zuordnung von Zusatzstoffen (nach BLS Allergenliste AllergenlisteBLS_HandelsnameZutatenverzeichnisEU_Richtlinie.csv)
        /// Liegt in BLS-Strukteur ungünstig, weil für jedes einzelne LM kontrolliert werden muss
        /// </summary>
        public static void allergenZuordnungImport(string DateinameAllergenliste
            , reportProgressDelegate reportProgress
            , int outerPercentage
            )
        {
            int lmCounter = 0;
            int splitCounter = 0;
            int totalLMs = 0;

            CultureInfo Importculture = new CultureInfo("DE-de");
            String[][] fileContents;
            //Datei lesen
            using (StreamReader r = new StreamReader(DateinameAllergenliste, System.Text.Encoding.UTF7))
            {
                using (CachedCsvReader csv = new CachedCsvReader(r, false, ';'))
                {
                    fileContents = csv.ToArray();
                }
            }
            // Row count including the header, used only for progress.
            totalLMs = fileContents.Count();

            using (var db = ALLEVIO_SQL_DatabaseEntities.New())
            {
                try
                {
                    // Without a collection of type "B", dereferencing the result throws; the
                    // handler below shows the error and rethrows it.
                    var sammlung_id = (from s in db.LM_Sammlung where (s.Typ == "B") select s).FirstOrDefault().LM_Sammlung_ID;
                    // All foods of the collection are loaded once and searched in memory per row.
                    var alleLMs = (from l in db.BLS_LebensmittelMenge where l.LM_Sammlung_ID == sammlung_id select l).ToList();
                    //dictionary erstellen
                    List<int> kennzahlZeile = new List<int>();
                    // Parallel to kennzahlZeile: entry k describes file column k + 2, holding the
                    // allergen additive or null.
                    List<TELROBEX.ALLEVIO.DB_Access.Zusatzstoffe> ZusatzstoffAllergenZeile = new List<TELROBEX.ALLEVIO.DB_Access.Zusatzstoffe>();
                    // Header columns from index 2 up to, but not including, the last column are
                    // allergen columns.
                    for (int i = 2; i < fileContents[0].Count() - 1; i++)
                    {
                        var kennziffer = 0;
                        TELROBEX.ALLEVIO.DB_Access.Zusatzstoffe kZusStoff = null;
                        // The header cell starts with the additive code, for example "7 Milch"
                        // yields 7; a cell that isn't numeric leaves 0, which marks the column as
                        // ignored.
                        var tmpkennz = fileContents[0][i].Trim().Split();
                        Int32.TryParse(tmpkennz[0], out kennziffer);
                        if (kennziffer != 0)
                        {
                            // Only additives flagged as allergens count; a code without such an
                            // additive is reset to 0 so its column is skipped.
                            kZusStoff = db.Zusatzstoffe.Where(z => z.Kennziffer == kennziffer && z.Ist_Allergen == true).FirstOrDefault();
                            if (kZusStoff == null)
                            {
                                kennziffer = 0;
                            }
                        }
                        ZusatzstoffAllergenZeile.Add(kZusStoff);
                        kennzahlZeile.Add(kennziffer);
                    }
                    //Nachdem die Liste erstellt, wird diese mit allen LMs abgeglichen
                    for (int i = 1; i < fileContents.Count(); i++)
                    {
                        // Saves and reports every 502 rows, with lmCounter advancing by 500,
                        // similar to the batching in importBLS.
                        if (splitCounter++ > 500)
                        {
                            lmCounter += 500;
                            splitCounter = 0;
                            db.SaveChanges();
                            GC.Collect();
                            if (reportProgress != null)
                            {
                                // lmCounter 5000 of 10000 rows gives p = 50, adding 5 to
                                // outerPercentage.
                                int p = (int)((lmCounter * 100) / totalLMs);
                                reportProgress(
                                    outerPercentage + (int)((p) / 10),      // 100 %-teil für 10 Prozent Fortschritt
                                    "BLS Allergene zuordnen (" + p + " %)"
                                    );
                            }
                        }
                        // Rows without a key are skipped; keys with no stored food are skipped
                        // below.
                        if (!string.IsNullOrEmpty(fileContents[i][0]))
                        {
                            var bls_schluessel = (fileContents[i][0]);

                            BLS_Lebensmittel lm =
                                (    from l in alleLMs 
                                     where l.LM_Schluessel == bls_schluessel 
                                     select l
                                     ).FirstOrDefault();

                            if (lm != null)
                            {
                                // Same column range as the header loop, so j - 2 indexes both
                                // parallel lists.
                                for (int j = 2; j < fileContents[i].Count() - 1; j++)
                                {
                                    TELROBEX.ALLEVIO.DB_Access.Zusatzstoffe col = null;
                                    var kennziffer = kennzahlZeile[j - 2];
                                    if (kennziffer != 0)
                                    {
                                        // A cell "1" marks the allergen; for code 7 a food with
                                        // KDL at least 0.01 is also marked, for example a cell "0"
                                        // with KDL 0.02. The cast is evaluated only in that case
                                        // and throws if the food isn't a BLS_LM_Inhaltstoffe.
                                        var gemarkt = fileContents[i][j].Trim() == "1" || (kennziffer == 7 && ((BLS_LM_Inhaltstoffe)lm).KDL >= 0.01);
                                        //kommt der zusatstoff bereits bei dem lebensmittel vor?
                                        if (lm.Zusatzstoffe.Any())
                                            col = (from k in lm.Zusatzstoffe where k.Kennziffer == kennziffer && k.Ist_Allergen == true select k).FirstOrDefault();
                                        // True when the food already has an allergen additive with
                                        // this code.
                                        bool istAllergen = (col != null);
                                        //soll der Zusatzstoff gemarkt/geloescht werden?
                                        if (istAllergen != gemarkt)
                                        {
                                            if (gemarkt) //wenn gemarkt und noch nicht vorhanden -> neu hinzufuegen
                                                lm.Zusatzstoffe.Add(ZusatzstoffAllergenZeile[j - 2]);
                                            else
                                                lm.Zusatzstoffe.Remove(ZusatzstoffAllergenZeile[j - 2]);
                                        }
                                        //für alle TELROBEX-Override-Version ebenfalls setzen
                                        foreach (var lmOverride in lm.BLS_LebensmittelOverride)
                                        {
                                            // Each override of the food gets the same
                                            // add-or-remove decision, so overrides follow the file
                                            // too.
                                            col = null;
                                            if (lmOverride.Zusatzstoffe.Any())
                                                col = (from k in lmOverride.Zusatzstoffe where k.Kennziffer == kennziffer && k.Ist_Allergen == true select k).FirstOrDefault();
                                            istAllergen = (col != null);
                                            if (istAllergen != gemarkt)
                                            {
                                                if (gemarkt) //wenn gemarkt und noch nicht vorhanden -> neu hinzufuegen
                                                    lmOverride.Zusatzstoffe.Add(ZusatzstoffAllergenZeile[j - 2]);
                                                else
                                                    lmOverride.Zusatzstoffe.Remove(ZusatzstoffAllergenZeile[j - 2]);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Saves the rows left after the last batch.
                    db.SaveChanges();
                }
                catch (Exception e)
                {
                    // The error is shown to the user and then rethrown; batches saved earlier stay
                    // in the database.
                    BrivoFen.TelrobexLogger.showMessage(e.Message , "Fehler beim Speichern der Allergenliste",  e);
                    throw e; 
                }
            }
        }
        #endregion


        /// <summary>
        /// Recalculates the user's foods in collections of type "L" and then the recipes in
        /// collections of type "R", but only when a "B" collection exists. reportProgress is called
        /// without a null check here, so it must be supplied.
        /// </summary>
        public static void rezepteNeuberechnen(
            reportProgressDelegate reportProgress
            , int outerPercentage
            )
        {
            int counter = 0, totalLMs = 0;
            using (var db = ALLEVIO_SQL_DatabaseEntities.New())
            {
                var sammlung =  (from s in db.LM_Sammlung where (s.Typ == "B") select s).
                    FirstOrDefault();
                if (sammlung != null)
                {
                    // Selects foods from every collection of type "L", not only from one
                    // collection.
                    var alleEigenenLMsErsteberechnung = (from l in db.BLS_LebensmittelMenge.OfType<BLS_LM_Inhaltstoffe>() 
                                                         where l.LM_Sammlung.Typ == "L" // Nur die eigenen LM ! 
                                                         select l).ToList(); 
                    totalLMs= alleEigenenLMsErsteberechnung.Count();
                    counter = 0;
                    if (totalLMs > 0)
                    {
                        foreach (var lm in alleEigenenLMsErsteberechnung)
                        {
                            // Progress is reported every 10 foods; counter 50 of 200 gives p = 25,
                            // adding 2 to outerPercentage.
                            if (counter % 10 == 0)
                            {
                                int p = (int)((counter * 100) / totalLMs);
                                reportProgress(
                                    outerPercentage + (int)((p) / 10),      // 10 % 
                                    "Eigene Lebensmittel neu berechnen (" + p + " %)"
                                    );
                            }
                            lm.vorV1_8_4_fehlendeNaehrstoffeBerechnen();
                            lm.relativewerteNeuBerechnen();
                            lm.prozentwerteNeuBerechnen();
                            counter++;
                        }
                        // One save for all foods of type "L" before the recipes are processed.
                        db.SaveChanges();  
                    }
                    var alleEigenenLMs = (from l in db.BLS_LebensmittelMenge.OfType<BLS_LM_Inhaltstoffe>() where l.LM_Sammlung.Typ == "R" select l).ToList(); // Nur die eigenen Rezepte ! 
                    totalLMs = alleEigenenLMs.Count();
                    counter = 0;
                    if (totalLMs > 0)
                    {
                        counter = 0;
                        string Gesamtfehler = string.Empty;
                        // The same loop-control list and error text are passed by reference to
                        // every recipe, so they accumulate over the whole pass.
                        List<int> loopkontrolle = new List<int>();
                        foreach (var lm in alleEigenenLMs)
                        {
                            if (counter % 10 == 0)
                            {
                                int p = (int)((counter * 100) / totalLMs);
                                reportProgress(
                                    outerPercentage + (int)((p) / 10),      // 10 %
                                    "Abhängige Rezepte neu berechnen (" + p + " %)"
                                    );
                            }
                            lm.berechneNeuNichtberechnete(ref loopkontrolle, ref Gesamtfehler);
                            counter++;
                        }
                        // Collected recipe errors are shown once and not thrown, so the collection
                        // is still renamed.
                        if (Gesamtfehler.Length > 0)
                        {
                            var e = new Exception(Gesamtfehler);
                            BrivoFen.TelrobexLogger.showMessage(e.Message, "Fehlerhafte Rezepte gefunden, bitte kontrollieren Sie das Logfile: %appdata%\\telrobex\\solrinix\\solrinix.log.", e);
                        }
                    }

                    //Sammlungsinormationen updaten, Zeitstempel wäre von Vorteil
                    sammlung.SammlungName = "BLS 3.02 - mit Allergenen V2, Mengenangaben TELROBEX V2";
                    // The name assigned above ends with "Mengenangaben TELROBEX V2", so
                    // importMengenangabenTELROBEX returns early until importBLS resets the name.
                    sammlung.Zeitstempel = DateTime.Now;
                    // A failed save is shown but not rethrown, and the final progress is still
                    // reported.
                    try { db.SaveChanges(); } catch (Exception e) {
                        BrivoFen.TelrobexLogger.showMessage(e.Message , "Fehler beim neu Berechnen" ,  e);
                    }

                    // Reports the end of this step's 10-point slice.
                    reportProgress(
                        outerPercentage + (int)((100) / 10),      // 10 %
                        "Abhängige Rezepte neu berechnen (100 %)"
                        );
                }
            }
        }

        /// <summary>
        /// German culture, whose decimal separator is the comma, so "1,5" parses as 1.5.
        /// </summary>
        private static CultureInfo Importculture = new CultureInfo("de-de");

        /// <summary>
        /// percentage is the overall progress including the outer offset, and status is a display
        /// text.
        /// </summary>
        public delegate void reportProgressDelegate(int percentage, string status);

    }

}
