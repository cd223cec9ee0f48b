namespace TELROBEX.ALLEVIO.DB_Access.Abfragen {
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Enthält Abfragen für Vorauswahlen, die in anderen Modulen verwendet werden können.
    /// </summary>
    public static class Vorauswahlen {

        #region Identifikation

        /// <summary>
        /// Erstellt eine Abfrage für alle <see cref="LM_Vorauswahl"/> mit den angegebenen IDs.
        /// </summary>
        /// <param name="context">Der <see cref="ALLEVIO_SQL_DatabaseEntities"/>-Kontext, in dem die Abfrage erstellt
        ///     werden soll.</param>
        /// <param name="ids">IDs, auf die Ergebnisse eingeschränkt werden sollen.</param>
        /// <returns>Abfrage für <see cref="LM_Vorauswahl"/> mit den angegebenen IDs.</returns>
        public static IQueryable<LM_Vorauswahl> mitIDs(ALLEVIO_SQL_DatabaseEntities context, ICollection<int> ids) {
            // This starts from the whole LM_Vorauswahl set of the context, not from a given query.
            // To combine it with other filters, chain them onto the returned query. An empty ids
            // collection yields no rows.
            return from vorauswahl in context.LM_Vorauswahl
                   where ids.Contains(vorauswahl.Vorauswahl_ID)
                   select vorauswahl;
        }

        #endregion

        #region Zugriffsrechte

        /// <summary>
        /// Erstellt eine Abfrage für alle <see cref="LM_Vorauswahl"/> mit einem gegebenen Besitzer als
        /// Zugriffsrecht.
        /// </summary>
        /// <param name="context">Der <see cref="ALLEVIO_SQL_DatabaseEntities"/>-Kontext, in dem die Abfrage erstellt
        ///     werden soll.</param>
        /// <param name="benutzerID">Die ID des Benutzers, der die Zugriffsrechte ausübt.</param>
        /// <returns>Abfrage für <see cref="LM_Vorauswahl"/> mit den angegebenen Zugriffsrechten.</returns>
        public static IQueryable<LM_Vorauswahl> mitZugriffsrecht(ALLEVIO_SQL_DatabaseEntities context, int benutzerID) {
            // Preselections without an owner (null Besitzer_ID) are visible to every user. The
            // result is therefore those shared entries plus the ones owned by benutzerID.
            return from vorauswahl in context.LM_Vorauswahl
                   where vorauswahl.Besitzer_ID == null || vorauswahl.Besitzer_ID == benutzerID
                   select vorauswahl;
        }

        /// <summary>
        /// Erstellt eine Abfrage für alle <see cref="LM_Vorauswahl"/> mit einem gegebenen Besitzer als
        /// Zugriffsrecht.
        /// </summary>
        /// <param name="context">Der <see cref="ALLEVIO_SQL_DatabaseEntities"/>-Kontext, in dem die Abfrage erstellt
        ///     werden soll.</param>
        /// <param name="benutzer">Der <see cref="TELROBEX.ALLEVIO.DB_Access.Benutzer"/>, der die Zugriffsrechte ausübt.</param>
        /// <returns>Abfrage für <see cref="LM_Vorauswahl"/> mit den angegebenen Zugriffsrechten.</returns>
        public static IQueryable<LM_Vorauswahl> mitZugriffsrecht(ALLEVIO_SQL_DatabaseEntities context, TELROBEX.ALLEVIO.DB_Access.Benutzer benutzer) {
            // The user's Kontakt_ID serves as the owner id. Passing null for benutzer throws a
            // NullReferenceException before any query is built.
            return Vorauswahlen.mitZugriffsrecht(context, benutzer.Kontakt_ID);
        }

        #endregion

    }
}
