/*
 * Replaces every stored diet target with the values from a semicolon-separated table file. The
 * file is read into memory first. All existing DiaetVorgabe entities are then marked for deletion,
 * and one new entity is added for each filled cell of each data row. Rows 0, 2 and 4 act as column
 * headers giving the attribute key, ingredient abbreviation and reference for each value column,
 * and data starts at row 5. Any exception is logged, not rethrown.
 */
using System;
using System.Text;
using System.IO;
using PdfSharp.Pdf.Content.Objects;
using LumenWorks.Framework.IO.Csv;
using System.Linq;
using TELROBEX.ALLEVIO.DB_Access;
using System.Data.Entity;
using System.Data.Common;
using System.Globalization;
using TELROBEX.ALLEVIO.Lib;
using System.Windows.Forms;


namespace TELROBEX.ALLEVIO.ImportExport
{
    public static class DiaetVorgaben_Import
    {
        public static void import(string Dateiname)
        {
            try
            {
                // German culture accepts the decimal comma, so a cell "1,5" parses to 1.5 further
                // down.
                CultureInfo myci = new CultureInfo("DE-de");
                //Daten aus CSV-Datei einlesen
                string[][] records;
                using (StreamReader stuffData = new StreamReader(Dateiname, Encoding.UTF7))
                using (CachedCsvReader csv = new CachedCsvReader(stuffData, false, ';'))
                {
                    // Buffering the whole file lets the header rows be indexed freely while data
                    // rows are processed.
                    records = csv.ToArray();
                }
                using (ALLEVIO_SQL_DatabaseEntities etitiy_sql = ALLEVIO_SQL_DatabaseEntities.New())
                {
                    // Deletion only marks the entities, and the single SaveChanges at the end
                    // writes deletions and additions together, so a failure before it leaves the
                    // old values in place.
                    foreach (var j in etitiy_sql.DiaetVorgabe)
                    {
                        etitiy_sql.DiaetVorgabe.DeleteObject(j);
                    }

                    for (int i = 5; i < records.Count(); i++) //i ist die Zeile
                    {

                        if (!String.IsNullOrEmpty(records[i][0])) //diäten mit denen nichts gefüllt ist überspringen
                        {
                            var dachKurzBezeichnung = records[i][0];
                            var dachid = etitiy_sql.DACH_GruppeMenge.Where(g => g.DACH_Kurzbezeichnung == dachKurzBezeichnung).FirstOrDefault().DACH_Gruppe_ID;

                            // Row 0 sets the column count, and columns 0 and 1 are never read as
                            // values.
                            for (int j = 2; j < records[0].Count(); j++) //j ist die Spalte
                            {
                                // An empty cell or -1 creates no entity.
                                if (!String.IsNullOrEmpty(records[i][j]) && records[i][j].Trim() != "-1")
                                {
                                    var attributSchluessel = int.Parse(records[0][j].Trim());
                                    int? attributId = etitiy_sql.AttributMenge.Where(attr => attr.Attributschluessel == attributSchluessel).Select(attr => (int?)attr.Attribut_ID).FirstOrDefault();
                                    // Columns whose key matches no attribute are skipped silently.
                                    if (attributId != null)
                                    {
                                        TELROBEX.ALLEVIO.DB_Access.DiaetVorgabe d_neu = new TELROBEX.ALLEVIO.DB_Access.DiaetVorgabe
                                        {
                                            DACH_Gruppe_ID = dachid,
                                            Attribut_ID = attributId.Value,
                                            Inhaltsstoff_Kuerzel = records[2][j].Trim(),
                                            Bezug = records[4][j].Trim(),
                                            Vorgabewert = double.Parse(records[i][j].Trim(), myci)
                                        };
                                        etitiy_sql.DiaetVorgabe.AddObject(d_neu);
                                    }

                                }
                            }
                        }
                    }
                    //zum schluss speichern
                    etitiy_sql.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                BrivoFen.TelrobexLogger.getInstance().logError("Ein Fehler ist während des Imports der Diät Vorgaben aufgetreten.", "Diät Vorgaben Import Error", ex);
            }

        }


    }
}
