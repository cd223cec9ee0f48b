/*
 * Merges additive entries from a semicolon-separated CSV into the Zusatzstoffe table. A row
 * matches an existing entity by number and allergen flag. A match gets its name and short name
 * updated; otherwise a new non-user-defined, dominant entry is queued. A row that fails to parse
 * shows a message and is skipped, and all other changes are saved together at the end.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Globalization;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.TELROBEXSystem;
using LumenWorks.Framework.IO.Csv;
using System.Linq;

namespace TELROBEX.ALLEVIO.ImportExport
{
	public static class Zusatzstoffe_Import
	{

		public static void import(String DateinameZusatzstoffe)
		{
			CultureInfo culture = new CultureInfo("DE-de");
			String[][] zusatzstoffe;

			using (StreamReader sr = new StreamReader(DateinameZusatzstoffe, Encoding.UTF7))
			{

				using (CachedCsvReader csv = new CachedCsvReader(sr, false, ';'))
				{

					zusatzstoffe = csv.ToArray();
				}
			}
			using (ALLEVIO_SQL_DatabaseEntities dbALLEVIO = ALLEVIO_SQL_DatabaseEntities.New()) {
				// Index 1 skips the header row; rows with an empty first cell are ignored.
				for (int zeilenZaehler = 1; zeilenZaehler < zusatzstoffe.Count(); zeilenZaehler++)
				{
					if (!String.IsNullOrEmpty(zusatzstoffe[zeilenZaehler][0]))
					{
						try
						{
							// Column 3 must be an integer; "1" marks an allergen and any other
							// number does not. Non-numeric text throws and skips the row.
							bool istAllergen = int.Parse(zusatzstoffe[zeilenZaehler][3].Trim()) == 1 ? true : false;
							int kennziffer = int.Parse(zusatzstoffe[zeilenZaehler][0].Trim());

							// Number and allergen flag together form the key, so the same number
							// can exist once as an allergen and once as a plain additive.
							Zusatzstoffe zusatzstoff = dbALLEVIO.Zusatzstoffe.Where(z => z.Kennziffer == kennziffer && z.Ist_Allergen == istAllergen).FirstOrDefault();

							if (zusatzstoff != null)
							{
								zusatzstoff.Zusatzstoff_Bez = zusatzstoffe[zeilenZaehler][1].Trim();
								zusatzstoff.Kurzbezeichnung = zusatzstoffe[zeilenZaehler][2].Trim();
							}
							else
							{
								zusatzstoff = new Zusatzstoffe()
								{
									Kennziffer = int.Parse(zusatzstoffe[zeilenZaehler][0].Trim()),
									Zusatzstoff_Bez = zusatzstoffe[zeilenZaehler][1].Trim(),
									Kurzbezeichnung = zusatzstoffe[zeilenZaehler][2].Trim(),
									Ist_Allergen = istAllergen,
									Ist_Benutzerdefiniert = false,
									Ist_Dominant = true
								};
								dbALLEVIO.Zusatzstoffe.AddObject(zusatzstoff);
							}
							

							
						}
						catch (Exception e)
						{
							// One message box per failed row; the loop continues with the next
							// row.
							MessageBox.Show("Zusatzstoffe Import:" + e.Message);
						}

					}

				}

				dbALLEVIO.SaveChanges();
			}
		}


	}
}
