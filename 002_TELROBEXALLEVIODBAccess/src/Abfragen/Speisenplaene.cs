using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;

namespace TELROBEX.ALLEVIO.DB_Access.Abfragen
{
    public static class Speisenplaene
    {
        /// <summary>
        /// Ermittelt die Speisenpläne mit den angegebenen Speisenplan-ID's
        /// </summary>
        /// <param name="context">Datenkontext</param>
        /// <param name="ids">Speisenplan-ID's</param>
        /// <returns>IQueryable<Speisenplan></returns>
        public static IQueryable<Speisenplan> mitIDs(ALLEVIO_SQL_DatabaseEntities context, ICollection<int> ids)
        {
            return context.Speisenplan.Where(speisenplan => ids.Contains(speisenplan.SP_ID));
        }

        /// <summary>
        /// Ermittelt die Speisenpläne eines Benutzers
        /// <para />
        /// Bedingungen:
        /// Speisenplan gehört einer Sammlung an auf die der
        /// Anfragende Benutzer Rechte hat
        /// </summary>
        /// <param name="benutzerID">Benutzer-ID des anfragenden Benutzers</param>
        /// <returns>IQueryable<Speisenplan></returns>
        public static IQueryable<Speisenplan> mitZugriffsrecht(ALLEVIO_SQL_DatabaseEntities context, int benutzerID)
        {
            // Public collections count only for types "S" and "V"; the same type condition is
            // applied in the role-based part below.
            var oeffentlicheSammlungen = context.LM_Sammlung
                                    .Where(s => s.Oeffentlich == true  &&  (s.Typ == "S" || s.Typ == "V"))
                                    .Select(s => s.LM_Sammlung_ID);

            var eigeneBesondereSammlungen = context
                .Benutzer_RollenMenge
                .OfType<Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen>()
                .Where(s => ((s.Benutzer_ID == benutzerID
                  && (s.Rollen_ID == TelrobexConstants.BESITZER_ROLLE || s.Rollen_ID == TelrobexConstants.MITWIRKEN_ROLLE || s.Rollen_ID == TelrobexConstants.LESEN_ROLLE))
                  || s.LM_Sammlung.Oeffentlich == true)
                  && (s.LM_Sammlung.Typ == "S" || s.LM_Sammlung.Typ == "V"))
                .Select(s => s.Sammlung_ID);

            // ToList runs the ID query right away, so later Contains on Speisenplan is translated
            // with a fixed list of collection IDs instead of a subquery.
            var sammlung_IDs = oeffentlicheSammlungen.Union(eigeneBesondereSammlungen).Distinct().ToList();
            return context.Speisenplan.Where(s => sammlung_IDs.Contains(s.Sammlungs_ID));
        }

        /// <summary>
        /// Ermittelt die Speisenpläne eines Benutzers
        /// <para />
        /// Bedingungen:
        /// Speisenplan gehört einer eigenen Sammlung an
        /// </summary>
        /// <param name="benutzerID">Benutzer-ID des anfragenden Benutzers</param>
        /// <returns>IQueryable<Speisenplan></returns>
        public static IQueryable<Speisenplan> eigeneSP(ALLEVIO_SQL_DatabaseEntities context, int benutzerID)
        {
            var eigeneBesondereSammlungen = context
                .Benutzer_RollenMenge
                .OfType<Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen>()
                .Where(s => s.Benutzer_ID == benutzerID
                    && (s.Rollen_ID == TelrobexConstants.BESITZER_ROLLE
                        && (s.LM_Sammlung.Typ == "S" || s.LM_Sammlung.Typ == "V")
                    )
                )
                .Select(s => s.Sammlung_ID);

            var sammlung_IDs = eigeneBesondereSammlungen.Distinct().ToList();
            return context.Speisenplan.Where(s => sammlung_IDs.Contains(s.Sammlungs_ID));
        }

        /// <summary>
        /// Ermittelt die sichtbaren Speisepläne eines Benutzers
        /// </summary>
        /// <param name="benutzer">Benutzer</param>
        /// <returns>IQueryable<Speisenplan></returns>
        public static IQueryable<Speisenplan> mitZugriffsrecht(ALLEVIO_SQL_DatabaseEntities context, DB_Access.Benutzer benutzer)
        {
            // The user is looked up by Kontakt_ID, which is passed on as the benutzerID.
            return mitZugriffsrecht(context, benutzer.Kontakt_ID);
        }

        /// <summary>
        /// Ermittelt eine Liste von Speisenplänen, die mindestens ein zu findendes Lebensmittel beinhaltet
        /// </summary>
        /// <param name="ids">Lebensmittel-ID's</param>
        /// <returns>IQueryable<Speisenplan></returns>
        public static IQueryable<Speisenplan> mitEnthaltenenLebensmitteln(ALLEVIO_SQL_DatabaseEntities context, IEnumerable<int> ids)
        {
            return context
                .SP_AufbauMenge
                .OfType<SP_Aufbau_Lebensmittel>()
                .Where(speisenplan => ids.Contains(speisenplan.LM_ID))
                .Select(speisenplan => speisenplan.Speisenplan)
                .Distinct();
        }
    }
}
