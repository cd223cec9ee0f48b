using System;
using System.Linq;
using TELROBEX.ALLEVIO.DB_Access;

namespace TELROBEX.ALLEVIO.Lib
{
	/// <summary>
	/// Statische Klasse zum Validieren von Dateneingaben.
	/// </summary>
	public static class Validierung
	{

		/// <summary>
		/// Das Optionencontext für den die folgenden Validierungsmethoden aufgerufen werden.
		/// </summary>
		private static ALLEVIO_SQL_DatabaseEntities contextOptionen = ALLEVIO_SQL_DatabaseEntities.New();


		/// <summary>
		/// Validiert den Wert eines DB-Parameters (gegeben durch den Schlüssel).
		/// </summary>
		/// <param name="schluessel">Der DB-Schlüssel des Parameters.</param>
		/// <param name="wert">Der zu validierende Wert des Parameters.</param>
		/// <returns>true wenn der Wert oberhalb des Min und unterhalb des Max-Wertes liegt, ansonsten false.</returns>
		public static bool validiereParameter(int schluessel, double wert)
        {
			bool retval = true;
			// A single context shared across all calls for the lifetime of the class, and the
			// query runs again each time ToArray is called.
			var max = contextOptionen.ParameterMenge.Where(werte => werte.Schluessel == schluessel);

			try
			{
				// A null bound is skipped, because a comparison with a null double? is false. If
				// no parameter has this key, indexing throws, the exception is logged, and the
				// value counts as valid.
				if (wert < max.ToArray()[0].Minwert && max.ToArray()[0].Minwert != null ||
					wert > max.ToArray()[0].Maxwert && max.ToArray()[0].Maxwert != null)
				{
					retval = false;
				}
			}
			catch (Exception e)
			{
				BrivoFen.TelrobexLogger.getInstance().logWarning(e.Message);
			}
			

			// Stays true unless a bound was clearly exceeded, so lookup failures never reject
			// input.
			return retval;
		}
	}
}
