/*
 * Provides extension methods on the database context that return a client's reference values as a
 * dictionary keyed by nutrient code.
 */
using TELROBEX.ALLEVIO.DB_Access;
using System;
using System.Collections.Generic;

namespace TELROBEX.ALLEVIO.Lib
{
    public static partial class Klientenparameter
    {
        /// <summary>
        /// Liest die aktuellen Referenzwerte des Klienten aus der Datenbank.
        /// </summary>
        /// <param name="referenzDatum">Datum des zuletzt erfassten Referenzwertes.</param>
        public static Dictionary<string, double> gibReferenzwerte(this ALLEVIO_SQL_DatabaseEntities dbContext, KlientContext klientContext, ref DateTime referenzDatum)
        {
            Dictionary<string, double> result = new BLS_LM_Inhaltstoffe().NewInhaltstoffeDictionary(); //alle Nullwerte
            // referenzDatum is passed on by reference, so whatever date the inner lookup sets
            // reaches the caller.
            Verzehrvorgaben refDict = dbContext.gibReferenzwerte(klientContext.Kontakt_ID, ref referenzDatum);

            //Überschreiben mit korrekten Werten
            foreach(KeyValuePair<string,Verzehrvorgabe> entry in refDict)
            {
                // Null entries and negative reference values leave the initial value for that key
                // in place.
                if(entry.Value != null && entry.Value.Referenzwert >= 0)
                {
                    // The stored value is the reference scaled by its factor; for example, 2.5
                    // with factor 1000 gives 2500.
                    result[entry.Key] = entry.Value.Referenzwert * entry.Value.Faktor;
                }
            }
            return result;
        }

        /// <summary>
        /// Starts the lookup from today and discards the date the lookup returns.
        /// </summary>
        public static Dictionary<string, double> gibReferenzwerte(this ALLEVIO_SQL_DatabaseEntities dbContext, KlientContext klientContext)
        {
            DateTime referenzDatum = DateTime.Today;
            return dbContext.gibReferenzwerte(klientContext, ref referenzDatum);
        }
    }
}
