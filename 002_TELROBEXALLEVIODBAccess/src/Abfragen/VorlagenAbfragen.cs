namespace TELROBEX.ALLEVIO.DB_Access.Abfragen {
    using TELROBEX.ALLEVIO.TELROBEXSystem;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Enthält Abfragen für Vorlagen, die in anderen Modulen verwendet werden können.
    /// </summary>
    public static class VorlagenAbfragen {

        #region Identifikation

        /// <summary>
        /// Beschränkt die gegebene Abfrage auf die angegebenen Vorlagen-IDs (Konjunktion).
        /// </summary>
        /// <param name="query">Abfrage.</param>
        /// <param name="ids">IDs, auf die Ergebnisse eingeschränkt werden sollen.</param>
        /// <returns>Abfrage mit IDs-Konjunktion.</returns>
        public static IQueryable<VorlagenMenge> MitIds(this IQueryable<VorlagenMenge> query, ICollection<int> ids) {
            // The ids collection is read when the query is enumerated, not when this method is
            // called. An empty collection matches no template.
            return from vorlage in query
                   where ids.Contains(vorlage.Vorlage_ID)
                   select vorlage;
        }

        #endregion

        #region Lesezugriff

        /// <summary>
        /// Beschränkt die gegebene Abfrage auf Vorlagen, deren Versionen für den Benutzer mit der gegebenen
        /// ID lesbar sind.
        /// </summary>
        /// <param name="query">Abfrage.</param>
        /// <param name="benutzerId">Benutzer-ID.</param>
        /// <returns>Abfrage für Versionen, die von dem gegebenen Benutzer gelesen werden dürfen.</returns>
        public static IQueryable<VorlagenMenge> MitLeseRecht(this IQueryable<VorlagenMenge> query, int benutzerId) {
            // A null Oeffentlich counts as not public. The recorded owner always passes, whatever
            // role entries exist. The role ids accepted here (2, 3, 4) are a superset of those in
            // MitSchreibRecht (2, 3) and MitBesitzerRecht (2), so every template that passes those
            // filters also passes this one.
            return
                    from vorlage
                    in query
                    where
                    (
                        vorlage.Oeffentlich ?? false
                    ) || vorlage.Besitzer_ID == benutzerId || (
                        vorlage.Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen.Any(rolle =>
                            rolle.Benutzer_ID == benutzerId &&
                            (
                                rolle.Rollen_ID == TelrobexConstants.BESITZER_ROLLE ||
                                rolle.Rollen_ID == TelrobexConstants.MITWIRKEN_ROLLE ||
                                rolle.Rollen_ID == TelrobexConstants.LESEN_ROLLE
                            )
                        )
                    )
                    select vorlage;
        }

        /// <summary>
        /// Beschränkt die gegebene Abfrage auf Vorlagen, deren Versionen für den aktuell angemeldeten Benutzer
        /// lesbar sind.
        /// </summary>
        /// <param name="query">Abfrage.</param>
        /// <returns>Abfrage für Versionen, die von dem aktuellen Benutzer gelesen werden dürfen.</returns>
        public static IQueryable<VorlagenMenge> MitLeseRecht(this IQueryable<VorlagenMenge> query) {
            // The current id is passed by value, so a later change of SystemVariablen.Benutzer_ID
            // does not affect a query built here.
            return query.MitLeseRecht(SystemVariablen.Benutzer_ID);
        }

        #endregion

        #region Schreibzugriff

        /// <summary>
        /// Beschränkt die gegebene Abfrage auf Vorlagen, deren Versionen für den Benutzer mit der gegebenen
        /// ID beschreibbar sind.
        /// </summary>
        /// <param name="query">Abfrage.</param>
        /// <param name="benutzerId">Benutzer-ID.</param>
        /// <returns>Abfrage für Versionen, die von dem gegebenen Benutzer beschrieben werden dürfen.</returns>
        public static IQueryable<VorlagenMenge> MitSchreibRecht(this IQueryable<VorlagenMenge> query, int benutzerId) {
            // Oeffentlich is not checked, so a public template is readable by everyone but
            // writable only by its owner or through role 2 or 3. A role entry with id 4 alone
            // grants reading but not writing.
            return
                    from vorlage
                    in query
                    where
                    ( vorlage.Besitzer_ID == benutzerId
                    ) || (
                        vorlage.Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen.Any(rolle =>
                            rolle.Benutzer_ID == benutzerId &&
                            (
                                rolle.Rollen_ID == TelrobexConstants.BESITZER_ROLLE ||
                                rolle.Rollen_ID == TelrobexConstants.MITWIRKEN_ROLLE
                            )
                        )
                    )
                    select vorlage;
        }

        /// <summary>
        /// Beschränkt die gegebene Abfrage auf Vorlagen, deren Versionen für den aktuell angemeldeten Benutzer
        /// beschreibbar sind.
        /// </summary>
        /// <param name="query">Abfrage.</param>
        /// <returns>Abfrage für Versionen, die von dem aktuellen Benutzer beschrieben werden dürfen.</returns>
        public static IQueryable<VorlagenMenge> MitSchreibRecht(this IQueryable<VorlagenMenge> query) {
            // The id is fixed when this method is called, as in MitLeseRecht.
            return query.MitSchreibRecht(SystemVariablen.Benutzer_ID);
        }

        #endregion

        #region Rollen

        /// <summary>
        /// Beschränkt die gegebene Abfrage auf Vorlagen, deren Versionen für den Benutzer mit der gegebenen
        /// ID die Rolle "Besitzer" haben.
        /// </summary>
        /// <param name="query">Abfrage.</param>
        /// <param name="benutzerId">Benutzer-ID.</param>
        /// <returns>Abfrage für Versionen, die von dem gegebenen Benutzer als "Besitzer" geschrieben werden dürfen.</returns>
        public static IQueryable<VorlagenMenge> MitBesitzerRecht(this IQueryable<VorlagenMenge> query, int benutzerId) {
            // The recorded owner and a user with a role entry of id 2 pass alike. A role entry
            // with id 3 passes MitSchreibRecht but not this filter.
            return
                    from vorlage
                    in query
                    where
                    (
                        vorlage.Besitzer_ID == benutzerId
                    ) || (
                        vorlage.Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen.Any(rolle =>
                            rolle.Benutzer_ID == benutzerId &&
                            (
                                rolle.Rollen_ID == TelrobexConstants.BESITZER_ROLLE
                            )
                        )
                    )
                    select vorlage;
        }

        /// <summary>
        /// Beschränkt die gegebene Abfrage auf Vorlagen, deren Versionen für den aktuell angemeldeten Benutzer
        /// als "Besitzer" schreibbar sind.
        /// </summary>
        /// <param name="query">Abfrage.</param>
        /// <returns>Abfrage für Versionen, die der aktuelle Benutzer als "Besitzer" beschreiben darf.</returns>
        public static IQueryable<VorlagenMenge> MitBesitzerRecht(this IQueryable<VorlagenMenge> query) {
            // The id is fixed when this method is called, as in MitLeseRecht.
            return query.MitBesitzerRecht(SystemVariablen.Benutzer_ID);
        }

        #endregion

    }

}
