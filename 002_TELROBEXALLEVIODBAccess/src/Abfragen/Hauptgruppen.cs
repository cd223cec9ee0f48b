/*
 * Builds a query for main groups whose LM_Hgruppe_ID is in a given set of IDs.
 */
#region

using System.Collections.Generic;
using System.Linq;

#endregion

namespace TELROBEX.ALLEVIO.DB_Access.Abfragen
{
    public static class Hauptgruppen
    {
        public static IQueryable<BLS_Hauptgruppe> mitIDs(
            ALLEVIO_SQL_DatabaseEntities context, ICollection<int> ids)
        {
            // The query runs only when enumerated; ids.Contains becomes its filter, so an empty
            // ids collection matches no rows.
            return from hauptgruppe in context.BLS_HauptgruppeMenge
                   where ids.Contains(hauptgruppe.LM_Hgruppe_ID)
                   select hauptgruppe;
        }
    }
}
