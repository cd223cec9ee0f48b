namespace TELROBEX.ALLEVIO.DB_Access.Abfragen {
    using TELROBEX.ALLEVIO.TELROBEXSystem;
    using System.Linq;

    /// <summary>
    /// Enthält Abfragen für Benutzer, die in anderen Modulen verwendet werden können.
    /// </summary>
    public static class Benutzer {

        /// <summary>
        /// Gibt eine Datenbankentität für den aktuellen Benutzer zurück, falls verfügbar.
        /// </summary>
        /// <param name="context">Der <see cref="ALLEVIO_SQL_DatabaseEntities"/>-Kontext, in dem die Abfrage erstellt
        ///     werden soll.</param>
        /// <returns>Aktuellen Benutzer-Entität, falls verfügbar, oder <see langword="null"/>.</returns>
        public static TELROBEX.ALLEVIO.DB_Access.Benutzer aktuellerBenutzer(ALLEVIO_SQL_DatabaseEntities context) {
            // This yields null when no contact of type Benutzer has the current Benutzer_ID.
            return mitID(context, SystemVariablen.Benutzer_ID);
        }

        /// <summary>
        /// Gibt eine Datenbankentität für den Benutzer mit der angegebenen ID zurück, falls verfügbar.
        /// </summary>
        /// <param name="context">Der <see cref="ALLEVIO_SQL_DatabaseEntities"/>-Kontext, in dem die Abfrage erstellt
        ///     werden soll.</param>
        /// <param name="id">ID des Benutzers, der geladen werden soll.</param>
        /// <returns>Benutzer-Entität, falls verfügbar, oder <see langword="null"/>.</returns>
        public static TELROBEX.ALLEVIO.DB_Access.Benutzer mitID(ALLEVIO_SQL_DatabaseEntities context, int id) {
            // OfType restricts the search to contacts that are Benutzer. A contact of another type
            // with the same Kontakt_ID is ignored, and the result is null. FirstOrDefault also
            // returns null when nothing matches.
            return (from benutzer in context.KontaktMenge.OfType<TELROBEX.ALLEVIO.DB_Access.Benutzer>()
                    where benutzer.Kontakt_ID == id
                    select benutzer).FirstOrDefault();
        }

        /// <summary>
        /// Gibt eine Datenbankentität für den Benutzer mit der angegebenen ID zurück, falls verfügbar. Andernfalls
        /// wird ein neuer Benutzer angelegt.
        /// </summary>
        /// <param name="context">Der <see cref="ALLEVIO_SQL_DatabaseEntities"/>-Kontext, in dem die Abfrage erstellt
        ///     werden soll.</param>
        /// <param name="id">ID des Benutzers, der geladen werden soll.</param>
        /// <returns>Benutzer-Entität, falls verfügbar, oder ein neuer <see cref="TELROBEX.ALLEVIO.DB_Access.Benutzer"/>.</returns>
        public static TELROBEX.ALLEVIO.DB_Access.Benutzer mitIDOderNeu(ALLEVIO_SQL_DatabaseEntities context, int id) {
            TELROBEX.ALLEVIO.DB_Access.Benutzer benutzer = Benutzer.mitID(context, id);
            if (benutzer == null) {
                // The new object is only constructed here. It is not added to context and does not
                // receive id as its Kontakt_ID.
                benutzer = new TELROBEX.ALLEVIO.DB_Access.Benutzer();
            }
            return benutzer;
        }
    }
}
