namespace TELROBEX.ALLEVIO.DB_Access.Abfragen {
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Enthält Abfragen für Untergruppen, die in anderen Modulen verwendet werden können.
    /// </summary>
    public static class Untergruppen {

        #region Identifikation

        /// <summary>
        /// Erstellt eine Abfrage für alle <see cref="BLS_Untergruppe"/> mit den angegebenen IDs.
        /// </summary>
        /// <param name="context">Der <see cref="ALLEVIO_SQL_DatabaseEntities"/>-Kontext, in dem die Abfrage erstellt
        ///     werden soll.</param>
        /// <param name="ids">IDs, auf die Ergebnisse eingeschränkt werden sollen.</param>
        /// <returns>Abfrage für <see cref="BLS_Untergruppe"/> mit den angegebenen IDs.</returns>
        public static IQueryable<BLS_Untergruppe> mitIDs(ALLEVIO_SQL_DatabaseEntities context, ICollection<int> ids) {
            // This matches on LM_Ugruppe_ID and starts from the whole BLS_UntergruppeMenge. An
            // empty ids collection yields no rows.
            return from untergruppe in context.BLS_UntergruppeMenge
                   where ids.Contains(untergruppe.LM_Ugruppe_ID)
                   select untergruppe;
        }

        #endregion

    }
}
