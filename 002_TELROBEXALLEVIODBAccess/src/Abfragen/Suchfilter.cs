using System.Linq;

namespace TELROBEX.ALLEVIO.DB_Access.Abfragen
{
    /// <summary>
    /// Hier befinden sich Abfragen an der Datenbank für Suchfilter.
    /// </summary>
    public static class Suchfilter
    {
        /// <summary>
        /// Gibt den Standard-Suchfilter mit einer angegebenen Benutzer-ID zurück.
        /// </summary>
        /// <param name="context">Der ALLEVIO_SQL_DatabaseEntities-Context</param>
        /// <param name="benutzerID">Der Benutzer der verwendet wird.</param>
        /// <returns>Der Suchfilter</returns>
        public static LM_Suchfilter standardFilter(ALLEVIO_SQL_DatabaseEntities context, int benutzerID)
        {
            // Returns null from FirstOrDefault when no Benutzer has this ID; the overload below
            // then dereferences it, so an unknown ID ends in an exception rather than a null
            // filter.
            DB_Access.Benutzer benutzer = context.KontaktMenge.OfType<DB_Access.Benutzer>().Where(b => b.Kontakt_ID == benutzerID).FirstOrDefault();
            return standardFilter(context, benutzer);
        }

        /// <summary>
        /// Gibt den Standard-Suchfilter für einen angegebenen Benutzer zurück.
        /// </summary>
        /// <param name="context">Der ALLEVIO_SQL_DatabaseEntities-Context</param>
        /// <param name="benutzer">Der Benutzer höchstselbst</param>
        /// <returns>Der Suchfilter</returns>
        public static LM_Suchfilter standardFilter(ALLEVIO_SQL_DatabaseEntities context, DB_Access.Benutzer benutzer)
        {
            // Yields null when the user has no default filter set or the referenced filter does
            // not exist.
            return context.LM_Suchfilter.Where(suchfilter => suchfilter.Filter_ID == benutzer.Suche_Standard_Suchfilter).FirstOrDefault();
        }

        /// <summary>
        /// Gibt alle Suchfilter zurück, auf denen der angegebene Benutzer und alle seine Rollen Zugriffsrechte haben.
        /// </summary>
        /// <param name="context">Der ALLEVIO_SQL_DatabaseEntities-Context</param>
        /// <param name="benutzerID">Der Benutzer für den die Suchfilter gesucht werden</param>
        /// <returns>Die gefilterte Abfrage</returns>
        public static IQueryable<LM_Suchfilter> mitZugriffsrecht(ALLEVIO_SQL_DatabaseEntities context, int benutzerID)
        {
            // Filters without an owner are shared and visible to everyone; roles are not consulted
            // here despite the summary.
            return context.LM_Suchfilter.Where(suchfilter => suchfilter.Besitzer_ID == null || suchfilter.Besitzer_ID == benutzerID);
        }

        /// <summary>
        /// Gibt alle Suchfilter zurück, auf denen der angegebene Benutzer und alle seine Rollen Zugriffsrechte haben.
        /// </summary>
        /// <param name="context">Der ALLEVIO_SQL_DatabaseEntities-Context</param>
        /// <param name="benutzer">Der Benutzer für den die Suchfilter gesucht werden</param>
        /// <returns>Die gefilterte Abfrage</returns>
        public static IQueryable<LM_Suchfilter> mitZugriffsrecht(ALLEVIO_SQL_DatabaseEntities context, DB_Access.Benutzer benutzer)
        {
            return mitZugriffsrecht(context, benutzer.Kontakt_ID);
        }
    }
}
