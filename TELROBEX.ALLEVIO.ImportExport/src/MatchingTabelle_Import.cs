/*
 * Imports a semicolon-separated mapping of new to old codes into BLS_MatchingTabelle. Each data
 * row yields one entity per comma-separated old code in column 2, all paired with the new code in
 * column 0. Column 1 is not read. Existing rows are kept, so importing the same file again adds
 * the mappings a second time. Everything queued is saved in one SaveChanges call.
 */
using System;
using System.Linq;
using System.Text;
using TELROBEX.ALLEVIO.DB_Access;
using System.IO;
using TELROBEX.ALLEVIO.TELROBEXSystem;
using LumenWorks.Framework.IO.Csv;

namespace TELROBEX.ALLEVIO.ImportExport
{
	public static class MatchingTabelle_Import
	{
		#region Methoden
		static public void import(String fileMatchingTabelle)
		{
			BLS_MatchingTabelle matchingtabelle;		
			StreamReader sr = new StreamReader(fileMatchingTabelle, Encoding.UTF7);
            String[][] linesMatchingtabelle;

            using (CachedCsvReader csv = new CachedCsvReader(sr, false, ';'))
            {
                // Read sets of CSV data
                linesMatchingtabelle = csv.ToArray();
            }
			
			sr.Close();
            using (ALLEVIO_SQL_DatabaseEntities dbALLEVIO = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // Index 1 skips the header row, since the reader is created without header
                // handling.
                for (int i = 1; i < linesMatchingtabelle.Count(); i++)
                {
                    // A cell "A1,B2" produces two rows, A1 and B2; a cell without a comma is
                    // stored whole. Split pieces are not trimmed, so "A1, B2" stores " B2" with a
                    // leading space.
                    if (linesMatchingtabelle[i][2].Split(',').Count() > 1)
                    {
                        foreach (String alterBLS in linesMatchingtabelle[i][2].Split(','))
                        {
                            matchingtabelle = new BLS_MatchingTabelle()
                            {
                                Neuer_BLS = linesMatchingtabelle[i][0],
                                Alter_BLS = alterBLS
                            };
                            dbALLEVIO.BLS_MatchingTabelle.AddObject(matchingtabelle);
                        }
                    }
                    else
                    {
                        matchingtabelle = new BLS_MatchingTabelle()
                        {
                            Neuer_BLS = linesMatchingtabelle[i][0],
                            Alter_BLS = linesMatchingtabelle[i][2]
                        };
                        dbALLEVIO.BLS_MatchingTabelle.AddObject(matchingtabelle);
                    }
                    
                }
                dbALLEVIO.SaveChanges();
            }
        }
        #endregion

    }
}
