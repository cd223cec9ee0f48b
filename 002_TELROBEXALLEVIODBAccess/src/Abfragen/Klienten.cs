using System.Collections.Generic;
using System.Linq;

namespace TELROBEX.ALLEVIO.DB_Access.Abfragen
{
    /// <summary>
    /// LINQ-Abfragen auf Klienten
    /// </summary>
    public static class Klienten
    {
        /// <summary>
        /// Definiert eine Abfrage, um alle Klienten mit den übergeben IDs zu laden
        /// </summary>
        public static IQueryable<Klient> mitIDs(ALLEVIO_SQL_DatabaseEntities context, ICollection<int> ids)
        {
            // ids.Contains becomes an IN list in SQL, and an empty collection yields no clients.
            return from klient in context.KontaktMenge.OfType<Klient>()
                   where ids.Contains(klient.Kontakt_ID)
                   select klient;
        }

        /// <summary>
        /// Definiert eine Abfrage, um alle Klienten zu laden, auf die der übergebene Benutzer Zugriff hat
        /// </summary>
        public static IQueryable<Klient> mitZugriffsrecht(ALLEVIO_SQL_DatabaseEntities context, int benutzerID)
        {
            // Only role IDs 2, 3 and 4 give access. There is no Distinct here, so a client linked
            // to the user by several matching role rows appears once per row.
            return from klient in context.Benutzer_RollenMenge.OfType<Benutzer_Klienten_Rollen>()
                   where klient.Benutzer_ID == benutzerID && (klient.Rollen_ID == TelrobexConstants.BESITZER_ROLLE || klient.Rollen_ID == TelrobexConstants.MITWIRKEN_ROLLE || klient.Rollen_ID == TelrobexConstants.LESEN_ROLLE)
                   select klient.KontaktMenge_Klient;
        }

        /// <summary>
        /// Definiert eine Abfrage, um alle Klienten zu laden, auf die der übergebene Benutzer Zugriff hat
        /// </summary>
        public static IQueryable<Klient> mitZugriffsrecht(ALLEVIO_SQL_DatabaseEntities context, TELROBEX.ALLEVIO.DB_Access.Benutzer benutzer)
        {
            // The user's Kontakt_ID serves as the user ID, so a null benutzer throws here.
            return mitZugriffsrecht(context, benutzer.Kontakt_ID);
        }

        public static IQueryable<Klient> mitVerzehrtenLebensmitteln(ALLEVIO_SQL_DatabaseEntities context, IEnumerable<int> ids)
        {
            // Distinct is needed because one client can have several template rows for the given
            // foods, which would otherwise return that client more than once.
            return (from verzehrprotokoll in context.VP_Vorlage.OfType<VP_Vorlage_Lebensmittel>()
                   where ids.Contains(verzehrprotokoll.LM_ID)
                   select verzehrprotokoll.KontaktMenge_Klient)
                   .Distinct();
        }
    }
}
