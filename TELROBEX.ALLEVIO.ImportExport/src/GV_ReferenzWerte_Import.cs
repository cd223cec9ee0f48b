/*
 * Replaces the whole reference value table with the rows of a semicolon-separated CSV file. The
 * file is read fully into memory first. Every existing row is then marked for deletion and one
 * entity is queued per valid data row. A single SaveChanges at the end commits deletions and
 * inserts together. Each row's ID string encodes area, group, activity level and catering in its
 * last seven characters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TELROBEX.ALLEVIO.DB_Access;
using System.Globalization;
using System.IO;
using TELROBEX.ALLEVIO.TELROBEXSystem;
using LumenWorks.Framework.IO.Csv;

namespace TELROBEX.ALLEVIO.ImportExport
{
	public static class GV_ReferenzWerte_Import
    {
        /// <summary>
        /// These static fields receive the TryParse results of each row and keep the values of the
        /// last parsed row between calls, since the class is static.
        /// </summary>
        static int dach_Gruppe_ID;
        static int gv_Bereich_ID;
        static int verpflegung_ID;

		#region Methoden
		static public void import(String fileGV_Referenzwerte)
		{
            // German culture makes the comma the decimal separator when the value columns are
            // parsed.
            CultureInfo DE_deCultureInfo = new CultureInfo("DE-de");
            
            String[][] referenzwerte;

            using (StreamReader sr = new StreamReader(fileGV_Referenzwerte, Encoding.UTF7))
            {
                // hasHeaders is false, so header lines arrive as ordinary rows; the loop below
                // skips them by index.
                using (CachedCsvReader csv = new CachedCsvReader(sr, false, ';'))
                {
                    // Read sets of CSV data
                    referenzwerte = csv.ToArray();
                }
            }
            using (ALLEVIO_SQL_DatabaseEntities dbALLEVIO = ALLEVIO_SQL_DatabaseEntities.New())
            {
                List<String> dach_gruppe_ids = new List<string>();
                List<string> verpflegung_ids = new List<string>();
                // Functional Overload von ForEach verwenden, gibt es aber nicht
                var ctx = from gv in dbALLEVIO.GV_Referenzwerte
                          select gv;

                // DeleteObject only marks rows; nothing is removed from the database until
                // SaveChanges, so an exception before that leaves the old data in place.
                foreach (var gv in ctx)
                {
                    dbALLEVIO.GV_Referenzwerte.DeleteObject(gv);
                }

                // Starting at index 3 skips the first three rows of the file.
                for (int i = 3; i < referenzwerte.Count(); i++)
                {
                    // Rows with an empty first cell are skipped.
                    if (!String.IsNullOrEmpty(referenzwerte[i][0]))
                    {
                        String GV_Referenzwert_ID = referenzwerte[i][0].Trim();

                        int lenGV_Ref_ID = GV_Referenzwert_ID.Length;
                        int var_Wert;

                        // Only the last seven characters of the ID are decoded. For "1234567": "1"
                        // gives gv_Bereich_ID 1, "23" gives dach_Gruppe_ID 23, "45" gives var_Wert
                        // 45 (PAL 4.5) and "67" gives verpflegung_ID 67. Because of short-circuit
                        // evaluation, a failed parse leaves later fields unchanged, and the row is
                        // dropped without notice.
                        if (lenGV_Ref_ID >= 7 && int.TryParse(GV_Referenzwert_ID.Substring(lenGV_Ref_ID - 7, 1), out gv_Bereich_ID)
                            && int.TryParse(GV_Referenzwert_ID.Substring(lenGV_Ref_ID - 6, 2), out dach_Gruppe_ID) 
                            && int.TryParse(GV_Referenzwert_ID.Substring(lenGV_Ref_ID - 4, 2), out var_Wert) 
                            && int.TryParse(GV_Referenzwert_ID.Substring(lenGV_Ref_ID - 2, 2), out verpflegung_ID))
                        {
                            try
                            {
                                // Columns 2 to 42 are parsed with German culture, so "1,5" gives
                                // 1.5. An empty or non-numeric cell, or a missing column, throws
                                // and aborts the import before anything is saved.
                                GV_Referenzwerte referenzwert = new GV_Referenzwerte()
                                {
                                    GV_Referenz_ID = GV_Referenzwert_ID,
                                    GV_Bereich_ID = gv_Bereich_ID,
                                    DACH_Gruppe_ID = dach_Gruppe_ID,
                                    Verpflegung_ID = verpflegung_ID,
                                    PAL = var_Wert / 10.0,
                                    Name = referenzwerte[i][1],
                                    GCALZB = Double.Parse(referenzwerte[i][2], DE_deCultureInfo),
                                    GJZB = Double.Parse(referenzwerte[i][3], DE_deCultureInfo),
                                    GCAL = Double.Parse(referenzwerte[i][4], DE_deCultureInfo),
                                    GJ = Double.Parse(referenzwerte[i][5], DE_deCultureInfo),
                                    ZE = Double.Parse(referenzwerte[i][6], DE_deCultureInfo),
                                    ZF = Double.Parse(referenzwerte[i][7], DE_deCultureInfo),
                                    FP = Double.Parse(referenzwerte[i][8], DE_deCultureInfo),
                                    FU = Double.Parse(referenzwerte[i][9], DE_deCultureInfo),
                                    FS = Double.Parse(referenzwerte[i][10], DE_deCultureInfo),
                                    F182 = Double.Parse(referenzwerte[i][11], DE_deCultureInfo),
                                    F183 = Double.Parse(referenzwerte[i][12], DE_deCultureInfo),
                                    FC = Double.Parse(referenzwerte[i][13], DE_deCultureInfo),
                                    ZK = Double.Parse(referenzwerte[i][14], DE_deCultureInfo),
                                    ZB = Double.Parse(referenzwerte[i][15], DE_deCultureInfo),
                                    ZA = Double.Parse(referenzwerte[i][16], DE_deCultureInfo),
                                    VA = Double.Parse(referenzwerte[i][17], DE_deCultureInfo),
                                    VD = Double.Parse(referenzwerte[i][18], DE_deCultureInfo),
                                    VE = Double.Parse(referenzwerte[i][19], DE_deCultureInfo),
                                    VK = Double.Parse(referenzwerte[i][20], DE_deCultureInfo),
                                    VB1 = Double.Parse(referenzwerte[i][21], DE_deCultureInfo),
                                    VB2 = Double.Parse(referenzwerte[i][22], DE_deCultureInfo),
                                    VB3A = Double.Parse(referenzwerte[i][23], DE_deCultureInfo),
                                    VB6 = Double.Parse(referenzwerte[i][24], DE_deCultureInfo),
                                    VB9G = Double.Parse(referenzwerte[i][25], DE_deCultureInfo),
                                    VB5 = Double.Parse(referenzwerte[i][26], DE_deCultureInfo),
                                    VB7 = Double.Parse(referenzwerte[i][27], DE_deCultureInfo),
                                    VB12 = Double.Parse(referenzwerte[i][28], DE_deCultureInfo),
                                    VC = Double.Parse(referenzwerte[i][29], DE_deCultureInfo),
                                    ZW = Double.Parse(referenzwerte[i][30], DE_deCultureInfo),
                                    MNA = Double.Parse(referenzwerte[i][31], DE_deCultureInfo),
                                    MCL = Double.Parse(referenzwerte[i][32], DE_deCultureInfo),
                                    MK = Double.Parse(referenzwerte[i][33], DE_deCultureInfo),
                                    MCA = Double.Parse(referenzwerte[i][34], DE_deCultureInfo),
                                    MP = Double.Parse(referenzwerte[i][35], DE_deCultureInfo),
                                    MMG = Double.Parse(referenzwerte[i][36], DE_deCultureInfo),
                                    MFE = Double.Parse(referenzwerte[i][37], DE_deCultureInfo),
                                    MJ = Double.Parse(referenzwerte[i][38], DE_deCultureInfo),
                                    MF = Double.Parse(referenzwerte[i][39], DE_deCultureInfo),
                                    MZN = Double.Parse(referenzwerte[i][40], DE_deCultureInfo),
                                    MCU = Double.Parse(referenzwerte[i][41], DE_deCultureInfo),
                                    MMN = Double.Parse(referenzwerte[i][42], DE_deCultureInfo)
                                };


                                dbALLEVIO.GV_Referenzwerte.AddObject(referenzwert);
                            }
                            catch (Exception)
                            {
                                throw;
                            }
                        }
 
                    }
                }

                // Deletions and inserts are committed in one call, so a row that fails to parse
                // abandons the whole import and the old data remains.
                dbALLEVIO.SaveChanges();
            }
            
        }
        #endregion
    }
}
