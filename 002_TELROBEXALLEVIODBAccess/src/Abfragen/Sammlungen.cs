using System;
using System.Collections.Generic;
using System.Linq;
using TELROBEX.ALLEVIO.TELROBEXSystem;

namespace TELROBEX.ALLEVIO.DB_Access.Abfragen
{
    /// <summary>
    /// Hier befinden sich Abfragen an der Datenbank für Sammlungen.
    /// </summary>
    public static class Sammlungen
    {

        /// <summary>
        /// Gibt alle Sammlungen zurück, deren ID in einer bestimmten Liste vorhanden ist
        /// </summary>
        /// <param name="context">Der ALLEVIO_SQL_DatabaseEntities-Context</param>
        /// <param name="ids">Eine Liste mit den IDs die zurückgegeben werden sollen</param>
        /// <returns>Die gefilterte Abfrage</returns>
        public static IQueryable<LM_Sammlung> mitIDs(ALLEVIO_SQL_DatabaseEntities context, ICollection<int> ids)
        {
            // The ids collection is captured into the query and only used when the query is
            // enumerated, so changes to it before then affect the result. An empty collection
            // yields no rows.
            return context.LM_Sammlung.Where(sammlung => ids.Contains(sammlung.LM_Sammlung_ID));
        }

        /// <summary>
        /// Gibt alle Sammlungen der angegebenen Sammlungstypen zurück, auf denen der angegebene Benutzer und alle seine Rollen Zugriffsrechte hat.
        /// </summary>
        /// <param name="context">Der ALLEVIO_SQL_DatabaseEntities-Context</param>
        /// <param name="benutzerID">Der Benutzer für den die Sammlungen gesucht werden</param>
        /// <param name="sammlungsTypen">Die Sammlungstypen die gesucht werden</param>
        /// <returns>Die gefilterte Abfrage</returns>
        public static IQueryable<LM_Sammlung> mitZugriffsrecht(ALLEVIO_SQL_DatabaseEntities context, int benutzerID, IList<string> sammlungsTypen)
        {
            // Collections of type "B" and public collections are returned for every user
            // regardless of sammlungsTypen, so the type filter only narrows the role-based half of
            // the union. Union removes duplicates, so a public collection the user also holds a
            // role on appears once.
            return context.LM_Sammlung.Where(sammlung => sammlung.Typ == "B" || sammlung.Oeffentlich).Union(
                    context.Benutzer_RollenMenge.OfType<Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen>()
                        .Where(sammlung => sammlung.Benutzer_ID == benutzerID
                            && (sammlung.Rollen_ID == TelrobexConstants.BESITZER_ROLLE || sammlung.Rollen_ID == TelrobexConstants.MITWIRKEN_ROLLE || sammlung.Rollen_ID == TelrobexConstants.LESEN_ROLLE)
                            && sammlungsTypen.Contains(sammlung.LM_Sammlung.Typ))
                        .Select(sammlung => sammlung.LM_Sammlung)
                        );
        }

        /// <summary>
        /// Gibt alle Sammlungen der angegebenen Sammlungstypen zurück, auf denen der angegebene Benutzer und alle seine Rollen Zugriffsrechte hat.
        /// </summary>
        /// <param name="context">Der ALLEVIO_SQL_DatabaseEntities-Context</param>
        /// <param name="benutzer">Der Benutzer für den die Sammlungen gesucht werden</param>
        /// <param name="sammlungsTypen">Die Sammlungstypen die gesucht werden</param>
        /// <returns>Die gefilterte Abfrage</returns>
        public static IQueryable<LM_Sammlung> mitZugriffsrecht(ALLEVIO_SQL_DatabaseEntities context, DB_Access.Benutzer benutzer, IList<string> sammlungsTypen)
        {
            return mitZugriffsrecht(context, benutzer.Kontakt_ID, sammlungsTypen);
        }

        /// <summary>
        /// Gibt alle IDs von Sammlungen vom Typ L und R zurück, auf den der angegebene Benutzer und alle seine Rollen Zugriffsrechte hat.
        /// </summary>
        /// <param name="context">Der ALLEVIO_SQL_DatabaseEntities-Context</param>
        /// <param name="benutzerID">Der Benutzer für den die Sammlungen gesucht werden</param>
        /// <returns>Die gefilterte Abfrage</returns>
        public static IQueryable<int> idsMitZugriffsrechtLM(ALLEVIO_SQL_DatabaseEntities context, int benutzerID)
        {

            // Same rule as mitZugriffsrecht with the types fixed to "L" and "R", but projected to
            // IDs before the union so duplicates are removed on the ID values.
            return context.LM_Sammlung.Where(sammlung => sammlung.Typ == "B" || sammlung.Oeffentlich).Select(sammlung => sammlung.LM_Sammlung_ID).Union(
                    context.Benutzer_RollenMenge.OfType<Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen>()
                        .Where(sammlung => sammlung.Benutzer_ID == benutzerID
                            && (sammlung.Rollen_ID == TelrobexConstants.BESITZER_ROLLE || sammlung.Rollen_ID == TelrobexConstants.MITWIRKEN_ROLLE || sammlung.Rollen_ID == TelrobexConstants.LESEN_ROLLE)
                            && (sammlung.LM_Sammlung.Typ == "L" || sammlung.LM_Sammlung.Typ == "R"))
                        .Select(sammlung => sammlung.LM_Sammlung.LM_Sammlung_ID)
                        );
        }

        /// <summary>
        /// Gibt alle IDs von Sammlungen vom Typ L und R zurück, auf den der angegebene Benutzer und alle seine Rollen Zugriffsrechte hat.
        /// </summary>
        /// <param name="context">Der ALLEVIO_SQL_DatabaseEntities-Context</param>
        /// <param name="benutzer">Der Benutzer für den die Sammlungen gesucht werden</param>
        /// <returns>Die gefilterte Abfrage</returns>
        public static IQueryable<int> idsMitZugriffsrechtLM(ALLEVIO_SQL_DatabaseEntities context, DB_Access.Benutzer benutzer)
        {
            return idsMitZugriffsrechtLM(context, benutzer.Kontakt_ID);
        }

        /// <summary>
        /// Gibt alle Sammlungen der angegebenen Sammlungstypen zurück, auf denen der angegebene Benutzer Schreibrechte hat, und die nicht gesperrt sind.
        /// </summary>
        /// <param name="context">Der ALLEVIO_SQL_DatabaseEntities-Context</param>
        /// <param name="benutzerID">Der Benutzer für den die Sammlungen gesucht werden</param>
        /// <param name="sammlungsTypen">Die Sammlungstypen die gesucht werden</param>
        /// <returns>Die gefilterte Abfrage</returns>
        public static IQueryable<LM_Sammlung> mitSchreibrecht(ALLEVIO_SQL_DatabaseEntities context, int benutzerID, IList<string> sammlungsTypen)
        {
            // Locked collections are excluded even for their owner. Ownership alone grants write
            // access without any role entry.
            return context.LM_Sammlung.Where(sammlung => sammlungsTypen.Contains(sammlung.Typ) && sammlung.Gesperrt == false
                &&
                (
                    sammlung.Besitzer_ID == benutzerID
                    ||
                    sammlung.Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen.Any(
                            rolle => rolle.Benutzer_ID == benutzerID && (rolle.Rollen_ID == TelrobexConstants.BESITZER_ROLLE || rolle.Rollen_ID == TelrobexConstants.MITWIRKEN_ROLLE)
                        )
                )
            );
        }

        /// <summary>
        /// Gibt alle Sammlungen der angegebenen Sammlungstypen zurück, auf denen der akuelle Benutzer Schreibrechte hat, und die nicht gesperrt sind.
        /// </summary>
        /// <param name="context">Der ALLEVIO_SQL_DatabaseEntities-Context</param>
        /// <param name="sammlungsTypen">Die Sammlungstypen die gesucht werden</param>
        /// <returns>Die gefilterte Abfrage</returns>
        public static IQueryable<LM_Sammlung> mitSchreibrecht(ALLEVIO_SQL_DatabaseEntities context, IList<string> sammlungsTypen)
        {
            // Reads the current user from the global SystemVariablen when the method is called,
            // not when the query is enumerated.
            int benutzerID = SystemVariablen.Benutzer_ID;
            return mitSchreibrecht(context, benutzerID, sammlungsTypen);
        }

        /// <summary>
        /// Gibt alle Sammlungen des Typs sammlungsTyp zurück, auf denen der angegebene Benutzer Schreibrechte hat, und die nicht gesperrt sind.
        /// </summary>
        /// <param name="context">Der ALLEVIO_SQL_DatabaseEntities-Context</param>
        /// <param name="benutzerID">Der Benutzer für den die Sammlungen gesucht werden</param>
        /// <param name="sammlungsTyp">Der Sammlungstyp der gesucht wird</param>
        /// <returns>Die gefilterte Abfrage</returns>
        public static IQueryable<LM_Sammlung> mitSchreibrecht(ALLEVIO_SQL_DatabaseEntities context, int benutzerID, string sammlungsTyp)
        {            
            // Single-type variant of the list overload; the same ownership, lock and role rules
            // apply, so both must be changed together.
            return context.LM_Sammlung.Where(sammlung => sammlungsTyp == sammlung.Typ && sammlung.Gesperrt == false
                &&
                (
                    sammlung.Besitzer_ID == benutzerID
                    ||
                    sammlung.Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen.Any(
                            rolle => rolle.Benutzer_ID == benutzerID && (rolle.Rollen_ID == TelrobexConstants.BESITZER_ROLLE || rolle.Rollen_ID == TelrobexConstants.MITWIRKEN_ROLLE)
                        )
                )
            );
        }

        /// <summary>
        /// Gibt alle Sammlungen des Typs sammlungsTyp zurück, auf denen der akuelle Benutzer Schreibrechte hat, und die nicht gesperrt sind.
        /// </summary>
        /// <param name="context">Der ALLEVIO_SQL_DatabaseEntities-Context</param>
        /// <param name="sammlungsTyp">Der Sammlungstyp der gesucht wird</param>
        /// <returns>Die gefilterte Abfrage</returns>
        public static IQueryable<LM_Sammlung> mitSchreibrecht(ALLEVIO_SQL_DatabaseEntities context, string sammlungsTyp)
        {
            // The user ID is read now and captured as a value, so a later change of
            // SystemVariablen.Benutzer_ID does not affect an already built query.
            int benutzerID = SystemVariablen.Benutzer_ID;
            return mitSchreibrecht(context, benutzerID, sammlungsTyp);
        }
    }
}
