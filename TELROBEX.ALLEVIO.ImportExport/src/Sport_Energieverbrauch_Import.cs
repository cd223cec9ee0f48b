/*
 * Imports a semicolon-separated table of energy use per sport and body weight into the database.
 * Row 0 of the file holds weights from column 2 on; each later row holds an integer sport key, a
 * name and one kcal value per weight column. A first pass creates a parameter row for each sport
 * key not yet stored and saves them. A second pass looks each sport up by key and adds or updates
 * one energy row per weight.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;
using LumenWorks.Framework.IO.Csv;


namespace TELROBEX.ALLEVIO.ImportExport
{
    public static class Sport_Energieverbrauch_Import
    {
        /*
         Datei muss im folgenden Format vorliegen:
         Header mit Formel/Gewichte in Kopf, Zeilen mit Sportarten
         */
        public static void import(String fileSport_Energieverbrauch)
        {
            // German culture reads a comma as the decimal separator, so a cell "72,5" parses as
            // 72.5.
            System.Globalization.CultureInfo decSep = new System.Globalization.CultureInfo("de-de"); //Punkt und Komma tauschen
            //Datei einlesen in csv.struktur
            string[][] sport_Energieverbrauch;
            System.IO.StreamReader reader = new System.IO.StreamReader(fileSport_Energieverbrauch, Encoding.UTF7);
            // No header row is taken, so row 0 stays in the array and is later read as the weight
            // row.
            using (CachedCsvReader csv = new CachedCsvReader(reader, false, ';'))
            {
                sport_Energieverbrauch = csv.ToArray();
            }


            reader.Close();

            using (ALLEVIO_SQL_DatabaseEntities contextSport_Energieverbrauch = ALLEVIO_SQL_DatabaseEntities.New())
            {
                //Parameter in Datenbank aufnehmen (falls noch nicht vorhanden)
                for (int i = 1; i < sport_Energieverbrauch.Count(); i++)
                {
                    int pruefschluessel = int.Parse(sport_Energieverbrauch[i][0]);
                    
                    var parameterQuery = from p in contextSport_Energieverbrauch.ParameterMenge
                                             where p.Schluessel == pruefschluessel
                                             select p;
                    if(parameterQuery.Count() == 0)
                    {
                        // New sports get fixed default settings; only the name and the key come
                        // from the file, and the code is "S-" plus the key, e.g. key 12 gives
                        // "S-12".
                        Parameter cP = new Parameter()
                        {
                            Einheit = "min",
                            Kategorie_ID = 11,
                            Maxwert = 20,
                            Minwert = 0,
                            Nachkommastellen = 1,
                            Name = sport_Energieverbrauch[i][1],
                            Schluessel = int.Parse(sport_Energieverbrauch[i][0]),
                            Wert_berechnet = false,
                            Kennung = "S-" + sport_Energieverbrauch[i][0]
                        };

                        contextSport_Energieverbrauch.ParameterMenge.AddObject(cP);
                    }
                }
                // Saving here is needed because the second pass finds each sport by querying the
                // database by key, and parameters only added to the context would not be returned
                // by that query.
                contextSport_Energieverbrauch.SaveChanges();

                //importierte Daten in Datenbank aufnehmen
                    for (int i = 1; i < sport_Energieverbrauch.Count(); i++)
                    {
                        {
                            int schluessel = int.Parse(sport_Energieverbrauch[i][0]);
                            
                            //sportart herausfinden
                            var sportart_query = from sp in contextSport_Energieverbrauch.ParameterMenge
                                                    where sp.Schluessel == schluessel
                                                    select sp;

                            //exisitierenden Sportart die Werte updaten bzw neuen anlegen
                            for (int j = 2; j < 27; j++)
                            {
                                double gewicht = double.Parse(sport_Energieverbrauch[0][j], decSep);
                                
                                // An energy row matches on both the sport's parameter and the
                                // exact weight value read from the header cell.
                                var parameterquery = from se in contextSport_Energieverbrauch.Sport_EnergieverbrauchMenge
                                                     where se.Parameter_ID == sportart_query.FirstOrDefault().Parameter_ID && se.Gewicht_kg == gewicht
                                                     select se;

                                // With no match a new row is added; otherwise every matching row
                                // takes the kcal value from this file.
                                if (parameterquery.Count() == 0)
                                {
                                    Sport_Energieverbrauch sport = new Sport_Energieverbrauch()
                                    {
                                        Parameter_ID = sportart_query.First().Parameter_ID,
                                        Gewicht_kg = double.Parse(sport_Energieverbrauch[0][j], decSep),
                                        Energieverbrauch_kcal = double.Parse(sport_Energieverbrauch[i][j]
                                        , decSep)
                                    };
                                    contextSport_Energieverbrauch.Sport_EnergieverbrauchMenge.AddObject(sport);

                                }
                                else
                                {
                                    foreach (Sport_Energieverbrauch bearb in parameterquery)
                                    {
                                        bearb.Gewicht_kg = double.Parse(sport_Energieverbrauch[0][j], decSep);
                                        bearb.Energieverbrauch_kcal = double.Parse(sport_Energieverbrauch[i][j], decSep);
                                    }
                                }

                            }
                        }
                        // Saving once per sport row means rows handled before a parse error stay
                        // stored, while later rows are not imported.
                        contextSport_Energieverbrauch.SaveChanges();
                    }
            }

            
        }
    }
}
