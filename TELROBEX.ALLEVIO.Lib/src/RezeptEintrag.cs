namespace TELROBEX.ALLEVIO.Lib
{
    #region Using-Direktiven

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    using TELROBEX.ALLEVIO.DB_Access;
    using TELROBEX.ALLEVIO.TELROBEXSystem;

    #endregion Using-Direktiven

    /// <summary>
    /// Record-Eintrag
    /// </summary>
    public class RezeptEintrag
    {
        #region Methoden

        /// <summary>
        /// Methode, die sich um das Generieren des Excel-Dokuments kümmert
        /// </summary>
        /// <param name="rezept_ID">Die ID des Rezepts welches ausgegeben werden soll</param>
        /// <param name="schema_ID">Die ID des Schemas welches verwendet werden soll</param>
        /// <param name="bezugsmenge">Die Bezugsmenge welche verwendet werden soll</param>
        /// <param name="lm_Tabelle">outputparameter</param>
        /// <param name="rezeptUeberschrift">outputparameter</param>
        public static void RezeptExcel(int rezept_ID, int schema_ID, Bezugsmenge bezugsmenge, out DataTable lm_Tabelle, out Dictionary<string, string> rezeptUeberschrift)
        {
            var context = ALLEVIO_SQL_DatabaseEntities.New();

            lm_Tabelle = new DataTable();
            rezeptUeberschrift = new Dictionary<string, string>();
            double dbLebensmittelMenge = 0;
            double dbLebensmittelPortion = 0;
            double gw = 0;
            string sLebensmittelName = string.Empty;
            string sLM_Schlüssel = string.Empty;
            double inhPerGW = 0d;

            // Spalten für die Tabelle erstellen
            lm_Tabelle.Columns.Add("Schlüssel", typeof(string));
            lm_Tabelle.Columns.Add("Zutat", typeof(string));
            lm_Tabelle.Columns.Add("Anzahl", typeof(object));
            lm_Tabelle.Columns.Add("Portion", typeof(object));
            lm_Tabelle.Columns.Add("Menge", typeof(object));

            // erste Zeile erstellen
            DataRow newRow = lm_Tabelle.NewRow();
            // The first row holds units instead of values. The total row is later inserted right
            // after it.
            newRow["Menge"] = "g";
            newRow["Portion"] = "g";

            string benutzerwahl = string.Empty;

            // Abfrage welche Mengenangabe gewählt wurde
            if (bezugsmenge.ToString() == "Pro_Gesamtmenge")
            {
                benutzerwahl = "pro Gesamtmenge";
            }
            else if (bezugsmenge.ToString() == "Pro_Portion")
            {
                benutzerwahl = "pro Portion";
            }
            else if (bezugsmenge.ToString() == "Pro_100Gramm")
            {
                benutzerwahl = "pro 100 g";
            }

            // LM_Inh erstellen um die Inhaltsstoffe des Rezeptes hinzuzufügen
            BLS_LM_Inhaltstoffe inhalt = new BLS_LM_Inhaltstoffe();

            // Schema Auslesen
            Inhaltsstoff_Konfig schema = context.Inhaltsstoff_Konfig.Where(s => s.Inhaltstoff_Konfig_ID == schema_ID).First();

            // Kontaktliste die ausgegeben werden soll
            List<Zusatzstoffe> KontaktZus = new List<Zusatzstoffe>();

            // Allergenliste die ausgegeben werden soll
            List<Zusatzstoffe> AllergieZus = new List<Zusatzstoffe>();

            // Liste der im Rezept vorkommenden Kontaktstoffe
            List<Zusatzstoffe> RezQueryKontakt = new List<Zusatzstoffe>();
            // Liste der im Rezept vorkommenden Allergene
            List<Zusatzstoffe> RezQueryAllergene = new List<Zusatzstoffe>();

            // This lookup is the same as schema above. If the ID is not present, First throws
            // before this line is reached.
            Inhaltsstoff_Konfig ctx_Schema = context.Inhaltsstoff_Konfig.Where(standard => standard.Inhaltstoff_Konfig_ID == schema_ID).FirstOrDefault();

            bool ust = false;

            ALLEVIO_SQL_DatabaseEntities DB_Con = ALLEVIO_SQL_DatabaseEntities.New();
            try
            {
                var bns = DB_Con.KontaktMenge.OfType<Benutzer>();
                // The current user decides which name is used for the additive columns. If no user
                // is found, ust stays false and Kuerzel is used.
                var bn = bns.Where(b => b.Kontakt_ID == SystemVariablen.Benutzer_ID).FirstOrDefault();
                if (bn != null)
                {
                    if (bn.Benutzerdefinierte_Allergenkennzeichen == false)
                    {
                        ust = false;
                    }
                    else
                    {
                        ust = true;
                    }
                }
            }
            finally
            {
                if (DB_Con != null)
                {
                    DB_Con.Dispose();
                }
            }

            // Für jeden Zusatzstoff im Order vergleichen ob dieser Allergen ist
            foreach (Zusatzstoffe zus in context.Zusatzstoffe.AsEnumerable().OrderBy(zusatzstoff => zusatzstoff, new ZusatzstoffComparer()))
            {
                if (zus.Ist_Allergen == false)
                {
                    var konfig = ctx_Schema.Inhaltsstoff_Zusatzstoff_Konfig;
                    var tst = konfig.Where(eintrag => eintrag.Zusatzstoffe == zus);
                    var y = tst.Count();
                    if (y > 0)
                    {
                        KontaktZus.Add(zus);
                    }
                }
                else if (zus.Ist_Allergen == true)
                {
                    var konfig = ctx_Schema.Inhaltsstoff_Zusatzstoff_Konfig;
                    var tst = konfig.Where(eintrag => eintrag.Zusatzstoffe == zus);
                    var y = tst.Count();
                    if (y > 0)
                    {
                        AllergieZus.Add(zus);
                    }
                }
            }

            // Inhaltsstoffe aus dem Schema extrahieren und die gefundenen Inhaltsstoffe aufsteigend in eine Liste schreiben
            List<Inhaltsstoff_Anzeige> InhListe = schema.Inhaltsstoff_Anzeige.OrderBy(i => i.Position).ToList();

            // Inhaltsstoffe den Headern hinzufügen, sowie zu der später zuhinzufügendenZeile
            foreach (Inhaltsstoff_Anzeige eintrag in InhListe)
            {
                // The nutrient columns follow the schema's Position order. The unit of each one
                // goes into the first row. Two entries with the same Kuerzel would throw
                // DuplicateNameException.
                lm_Tabelle.Columns.Add(eintrag.Inh_Kuerzel, typeof(object));
                newRow[eintrag.Inh_Kuerzel] = eintrag.Inh_Einheit;
            }

            // Zeile in lm_Tabelle hinzufügen.
            lm_Tabelle.Rows.Add(newRow);

            // Kontrolle ob der BenutzerAllergenKennzeichen wählen darf. Dem Header dazuzuschreibende Zusatzstoffe bestimmen nach Ausgabe der erlaubten Inh.Std
            if (ust == true)
            {
                // Benutzer darf die Allergenkennzeichen wählen
                foreach (Zusatzstoffe kont in KontaktZus)
                {
                    lm_Tabelle.Columns.Add(kont.Kurzbezeichnung);
                }

                foreach (Zusatzstoffe l_all in AllergieZus)
                {
                    lm_Tabelle.Columns.Add(l_all.Kurzbezeichnung);
                }
            }
            else
            {
                // Benutzer darf die Allergenkennzeichen nicht wählen
                foreach (Zusatzstoffe x in KontaktZus)
                {
                    lm_Tabelle.Columns.Add(x.Kuerzel);
                }

                foreach (Zusatzstoffe x in AllergieZus)
                {
                    lm_Tabelle.Columns.Add(x.Kuerzel);
                }
            }

            // jede der Zutaten abfragen
            Rezept rz_Datensatz = context.Rezept.Where(rez => rez.LM_ID == rezept_ID).FirstOrDefault();

            if (rz_Datensatz != null)
            {
                rezeptUeberschrift.Add("Rezeptname", rz_Datensatz.BLS_LebensmittelMenge.LM_Name);
                rezeptUeberschrift.Add("AnzahlPersonen", rz_Datensatz.PersonenAnzahl.ToString());
                rezeptUeberschrift.Add("Sammlung", rz_Datensatz.BLS_LebensmittelMenge.LM_Sammlung.SammlungName);
                // Datum must have a value, or .Value throws.
                rezeptUeberschrift.Add("Datum", rz_Datensatz.Datum.Value.ToShortDateString());
                rezeptUeberschrift.Add("Bezug", benutzerwahl);
                rezeptUeberschrift.Add("Schema", schema.Schema_Name);
            }

            // rz_Datensatz is dereferenced here even when no recipe was found above, so a missing
            // recipe ID throws at this point. Ingredients are processed in their stored Position
            // order.
            foreach (RZ_Aufbau rz_Zutat in rz_Datensatz.RZ_Aufbau.OrderBy(r => r.Position))
            {
                // Hilfsvariable welch ebei dem Befüllen der Zeile benötigt wird.
                BLS_Lebensmittel bls_lm = null;

                // Abfruf der verschiedenen Daten für jeden einzelnen eintrag
                if (rz_Zutat is RZ_Aufbau_LebensmittelOverride)
                {
                    RZ_Aufbau_LebensmittelOverride rz_Override = (RZ_Aufbau_LebensmittelOverride)rz_Zutat;
                    bls_lm = rz_Override.BLS_LebensmittelMenge;
                    dbLebensmittelMenge = rz_Override.Menge;
                    sLebensmittelName = rz_Override.BLS_LebensmittelOverride.LM_Name;
                    dbLebensmittelPortion = rz_Override.BLS_LebensmittelOverride.GP;
                    sLM_Schlüssel = rz_Override.BLS_LebensmittelOverride.BLS_LebensmittelMenge.LM_Schluessel;
                    // For an override, the name and portion size come from the override food. The
                    // amount, nutrients and additives come from BLS_LebensmittelMenge.
                    RezQueryAllergene = rz_Override.BLS_LebensmittelMenge.Zusatzstoffe.ToList();
                }
                else if (rz_Zutat is RZ_Aufbau_Lebensmittel)
                {
                    RZ_Aufbau_Lebensmittel rz_Direct = (RZ_Aufbau_Lebensmittel)rz_Zutat;
                    bls_lm = rz_Direct.BLS_LebensmittelMenge;
                    dbLebensmittelMenge = rz_Direct.Menge;
                    sLebensmittelName = rz_Direct.BLS_LebensmittelMenge.LM_Name;
                    dbLebensmittelPortion = rz_Direct.BLS_LebensmittelMenge.GP;
                    sLM_Schlüssel = rz_Direct.BLS_LebensmittelMenge.LM_Schluessel;
                    RezQueryAllergene = rz_Direct.BLS_LebensmittelMenge.Zusatzstoffe.ToList();
                }
                else if (rz_Zutat is RZ_Aufbau_Kommentar)
                {
                    // Comment rows produce no table row. Any other subtype leaves bls_lm null, and
                    // umrechnen then fails at Multiplizieren.
                    continue;
                }

                // Die umzurechnenden Inhaltsstoffe in eine eigene Hilfsvariable packen
                BLS_LM_Inhaltstoffe umrechnen = new BLS_LM_Inhaltstoffe();
                umrechnen.Hinzurechnen(1, bls_lm as BLS_LM_Inhaltstoffe);

                // Bezug der Mengen auf die gewünschte Eingabe.
                switch (bezugsmenge)
                {
                    case Bezugsmenge.Pro_Gesamtmenge:
                        {
                            // For the whole recipe the ingredient amount is used as is. The total
                            // row shows the recipe's total weight.
                            gw = dbLebensmittelMenge;
                            inhPerGW = (double)rz_Datensatz.Gesamtgewicht.Value;
                            break;
                        }

                    case Bezugsmenge.Pro_Portion:
                        {
                            // For Pro_Portion the ingredient amount and the reference weight are
                            // both divided by the number of persons. Example: 400 g for 4 persons
                            // gives gw = 100. PersonenAnzahl must not be zero.
                            gw = dbLebensmittelMenge / rz_Datensatz.PersonenAnzahl;
                            inhPerGW = (double)rz_Datensatz.Gesamtgewicht.Value / rz_Datensatz.PersonenAnzahl;
                            break;
                        }

                    case Bezugsmenge.Pro_100Gramm:
                        {
                            // Pro_100Gramm scales each amount to its share of 100 g of the
                            // finished recipe. Example: 250 g of an ingredient in a 1000 g recipe
                            // gives gw = 250 * 100 / 1000 = 25. The total weight must be non-null;
                            // a zero weight turns gw into Infinity or NaN.
                            gw = dbLebensmittelMenge * 100 / (double)rz_Datensatz.Gesamtgewicht.Value;
                            inhPerGW = 100;
                            break;
                        }
                }

                // Umrechnen der mengen auf die gewünschte Bezugsmenge
                umrechnen.Multiplizieren(gw / 100);

                // Addieren der Inhaltsstoffe von allen Zutaten für die Zusammenfassung
                inhalt.Hinzurechnen(1, umrechnen);

                // Dictionary der Inhaltsstoffe für das Füllen der Datenspalten
                Dictionary<string, double> umgerechneteInh = umrechnen.NewInhaltstoffeDictionary();

                // Zeile füllen
                var neuerAuftrag = lm_Tabelle.NewRow();
                neuerAuftrag["Schlüssel"] = sLM_Schlüssel;
                neuerAuftrag["Zutat"] = sLebensmittelName;
                // Anzahl is how many portions of the ingredient make up gw. A GP of 0 gives
                // Infinity or NaN instead of an exception.
                neuerAuftrag["Anzahl"] = gw / dbLebensmittelPortion;
                neuerAuftrag["Portion"] = dbLebensmittelPortion;
                neuerAuftrag["Menge"] = gw;
                foreach (Inhaltsstoff_Anzeige inhaltsstoff in InhListe)
                {
                    // Each shown nutrient is divided by its display factor. The Inh_Kuerzel must
                    // be a key in the dictionary, or a KeyNotFoundException is thrown.
                    neuerAuftrag[inhaltsstoff.Inh_Kuerzel] = umgerechneteInh[inhaltsstoff.Inh_Kuerzel] / inhaltsstoff.Faktor;
                }

                // Für jede Zutat müssen die Allergenkennzeichen eingeteilt sein (wie bei den Inhaltstoffen)
                if (ust == true)
                {
                    // Benutzer darf wählen
                    foreach (Zusatzstoffe al in RezQueryAllergene)
                    {
                        // The ingredient can carry additives that were not configured in the
                        // schema. They have no column, so the failed write is ignored and no mark
                        // is set.
                        try
                        {
                            neuerAuftrag[al.Kurzbezeichnung] = "✔";
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                else
                {
                    // Benutzer darf nicht wählen
                    foreach (Zusatzstoffe x in RezQueryAllergene)
                    {
                        try
                        {
                            neuerAuftrag[x.Kuerzel] = "✔";
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                // Zeile in die tabelle aufnehmen
                lm_Tabelle.Rows.Add(neuerAuftrag);
            }

            // Allergenabfrage für das gesamte Rezept (steht bei ist Allergen)
            Dictionary<string, double> gesamteAls = inhalt.NewInhaltstoffeDictionary();
            var gesamtZeile = lm_Tabelle.NewRow();
            gesamtZeile["Zutat"] = "Gesamtsumme";
            // inhPerGW comes from the last ingredient that was processed. If the recipe has no
            // food ingredients, it keeps its starting value of 0.
            gesamtZeile["Menge"] = inhPerGW;

            // Gespeicherte Zusatzstoffe aus der Datenbank lesen und noch einmal aufteilen
            List<Zusatzstoffe> gesamtAllergene = rz_Datensatz.BLS_LebensmittelMenge.Zusatzstoffe.ToList();

            // Only the recipe's own additives that appear in the schema's additive configuration
            // are marked in the total row. The ingredient marks are not combined into this row.
            foreach (Zusatzstoffe z in gesamtAllergene)
            {
                var konfig = ctx_Schema.Inhaltsstoff_Zusatzstoff_Konfig;
                var tst = konfig.Where(eintrag => eintrag.Zusatzstoffe == z);
                var w = tst.Count();
                if (w > 0)
                {
                    RezQueryKontakt.Add(z);
                }
            }

            // Gesamtrezept Zeile unten in der Tabelle einstellen
            if (ust == true)
            {
                foreach (Zusatzstoffe z in RezQueryKontakt)
                {
                    // Every additive taken from the schema already has a column, so unlike the
                    // ingredient rows this write has no try/catch.
                    gesamtZeile[z.Kurzbezeichnung] = "✔";
                }
            }
            else
            {
                foreach (Zusatzstoffe z in RezQueryKontakt)
                {
                    gesamtZeile[z.Kuerzel] = "✔";
                }
            }

            // Inhaltsstoffe für die Gesamtzeile nachtragen
            foreach (Inhaltsstoff_Anzeige ise in InhListe)
            {
                gesamtZeile[ise.Inh_Kuerzel] = gesamteAls[ise.Inh_Kuerzel] / ise.Faktor;
            }

            // Gesamtrezept Zeile an die 2te Stelle nach den Überschriften einfügen.
            lm_Tabelle.Rows.InsertAt(gesamtZeile, 1);
        }

        /// <summary>
        /// Zurück in Gramm/Liter oder mg/ml umrechnen für die Zutaten Tabelle (nur bei Lebensmittelmengen Excel)
        /// </summary>
        /// <param name="context"></param>
        /// <param name="lmListe"></param>
        /// <param name="schemaId"></param>
        /// <returns></returns>
        private static Dictionary<string, double> autoFormatLM(ALLEVIO_SQL_DatabaseEntities context, Dictionary<string, double> lmListe, int schemaId)
        {
            Dictionary<string, double> returnDic = new Dictionary<string, double>();

            var schema = context.Inhaltsstoff_Konfig.Where(s => s.Inhaltstoff_Konfig_ID == schemaId).First();
            var alleInh_Einheiten = context.BLS_InhaltstoffMenge.ToDictionary(n => n.Inh_Buchstaben);

            foreach (Inhaltsstoff_Anzeige zusatz in schema.Inhaltsstoff_Anzeige.OrderBy(inh => inh.Position))
            {
                string name = string.Empty;
                string einheit = string.Empty;

                BLS_Inhaltstoff inhStf = context.BLS_InhaltstoffMenge.Where(i => i.Inh_Buchstaben == zusatz.Inh_Kuerzel).FirstOrDefault();
                // AutoFormat picks a factor and a unit for the value. Only the factor is used
                // here, and the unit is not returned. A missing nutrient record makes inhStf null.
                TelrobexFormat.AutoFormat(lmListe[zusatz.Inh_Kuerzel], inhStf.Inh_Einheit, out double faktor, out einheit);

                double inh_Menge = lmListe[zusatz.Inh_Kuerzel] * faktor;

                returnDic.Add(zusatz.Inh_Kuerzel, inh_Menge);
            }

            return returnDic;
        }

        /// <summary>
        /// Einheiten vorbelegen für die Zutaten Tabelle (nur bei Lebensmittelmengen Excel)
        /// </summary>
        /// <param name="context"></param>
        /// <param name="lmEinheiten"></param>
        /// <param name="schemaId"></param>
        /// <returns></returns>
        private static Dictionary<string, string> einheiten(ALLEVIO_SQL_DatabaseEntities context, Dictionary<string, double> lmEinheiten, int schemaId)
        {
            Dictionary<string, string> returnDic = new Dictionary<string, string>();
            var schema = context.Inhaltsstoff_Konfig.Where(s => s.Inhaltstoff_Konfig_ID == schemaId).First();
            var alleInh_Einheiten = context.BLS_InhaltstoffMenge.ToDictionary(n => n.Inh_Buchstaben);

            foreach (Inhaltsstoff_Anzeige zusatz in schema.Inhaltsstoff_Anzeige.OrderBy(inh => inh.Position))
            {
                string name = string.Empty;
                string einheit = string.Empty;

                BLS_Inhaltstoff inhStf = context.BLS_InhaltstoffMenge.Where(i => i.Inh_Buchstaben == zusatz.Inh_Kuerzel).FirstOrDefault();
                // Units are read from the nutrient records in schema Position order. The
                // lmEinheiten values are not used.
                returnDic[zusatz.Inh_Kuerzel] = inhStf.Inh_Einheit;
            }

            return returnDic;
        }

        #endregion Methoden
    }
}
