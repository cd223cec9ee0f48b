using System.Collections.Generic;
using System.Linq;

namespace TELROBEX.ALLEVIO.DB_Access.Abfragen {
	/// <summary>
	/// Stellt Datenbankabfragen für Lebensmittel bereit
	/// </summary>
	public static class Lebensmittel {
		/// <summary>
		/// Sucht Lebensmittel aus der BLS-Lebensmittelliste heraus
		/// </summary>
		/// <param name="context">Der DB-Kontext</param>
		/// <param name="ids">Die IDs der Lebensmittel die herausgesucht werden sollen</param>
		/// <returns></returns>
		public static IQueryable<BLS_Lebensmittel> mitIDs(ALLEVIO_SQL_DatabaseEntities context, ICollection<int> ids) {
			return context.BLS_LebensmittelMenge.Where(lebensmittel => ids.Contains(lebensmittel.LM_ID));
		}
		/// <summary>
		/// Liefert die IDs der Lebensmittel, die von dem angegebenen Lebensmittel abhängen
		/// </summary>
		/// <param name="context">Der DB-Kontext</param>
		/// <param name="id">Die ID des gesuchten Lebensmittels</param>
		/// <returns></returns>
		public static IEnumerable<int> IDsAbhaengiger(ALLEVIO_SQL_DatabaseEntities context, int id) {
			/* 
			 * IList
			 * Dient lediglich dafür, das richtige Ergebnis (auch ohne abhängige) zu liefern
			 */

			IList<int> abhaengige = new List<int>();
			abhaengige.Add(id);
			IEnumerable<int> abhaengigeTmp = abhaengige.AsEnumerable<int>();
			// The starting ID always comes first, so the result is never empty even when nothing
			// depends on it.
			return abhaengigeTmp.Concat(AbhaengigeRekursiv(context, id, abhaengigeTmp));
		}
		/// <summary>
		/// Liefert die IDs der Lebensmittel, die von dem angegebenen Lebensmittel abhängen 
		/// (besuchte IDs müssen mitübergeben werden!)
		/// </summary>
		/// <param name="context">Der DB-Kontext</param>
		/// <param name="id">Die ID des gesuchten Lebensmittels</param>
		/// <param name="besuchteIDs">Die IDs der bereits durchsuchten Lebensmittel</param>
		private static IEnumerable<int> AbhaengigeRekursiv(ALLEVIO_SQL_DatabaseEntities context, int id, IEnumerable<int> besuchteIDs) {
			// Finds items whose composition uses the given ID as a component, skipping ones
			// already visited so cycles stop.
			IQueryable<int> abhaengigeDD = (
				from rezept in context.RZ_Aufbau.OfType<RZ_Aufbau_Lebensmittel>()
				where rezept.Bestandteil_ID == id && !besuchteIDs.Contains(rezept.LM_ID)
				select rezept.LM_ID
			);

			IEnumerable<int> abhaengige;
			// These sequences are deferred queries, so the same query is re-run on each
			// enumeration and each Count().
			IEnumerable<int> abhaengigeTemp = abhaengigeDD;
			abhaengige = abhaengigeDD;
			IEnumerable<int> rekTMP;
			
			foreach (int abhaengigeID in abhaengigeTemp) {
				// Passing the IDs visited above together with the growing sequence as the visited
				// set keeps deeper levels from returning IDs already found here or above.
				rekTMP = AbhaengigeRekursiv(context, abhaengigeID, besuchteIDs.Concat(abhaengige));
				// Only nonempty results are appended, which keeps the concatenation chain from
				// growing with empty branches.
				if (rekTMP.Count() > 0) {
					abhaengige = abhaengige.Concat(rekTMP);
				}
			}

			// The same ID can still appear more than once if reached through separate branches,
			// and every element is recomputed against the database each time the result is
			// enumerated.
			return abhaengige;
		}
	}
}
