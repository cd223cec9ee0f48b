/*
 * Deletes foods, clients and meal plans with an Entity Framework ObjectContext. Each delete method
 * marks the chosen records and their dependent rows with DeleteObject, then commits with one
 * SaveChanges call after the loop. IDs that match nothing are skipped. Any exception is shown to
 * the user and turns into a false result. pruefenObLoeschen only reads: it splits food IDs into
 * deletable ones and counts the protected and the used ones through its ref parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.TELROBEXSystem;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    /// <summary>
    /// Löschen von Lebensmitteln, Klienten und Speisenplänen samt der Datensätze, die von ihnen abhängen.
    /// Die Listen werden in einem SaveChanges gelöscht; schlägt es fehl, wird gemeldet und false zurückgegeben.
    /// </summary>
    public static class Loeschfunktionen
    {
        /// <summary>
        /// Gibt die IDs der Lebensmittel zurück, die gelöscht werden dürfen. Geschützt sind BLS-Lebensmittel und
        /// Lebensmittel aus Sammlungen, die dem angemeldeten Benutzer nicht gehören; benutzt sind Lebensmittel, die in
        /// Rezepten, Speisenplänen, Verzehrvorlagen oder Verzehrprotokollen stehen.
        /// </summary>
        public static List<int> pruefenObLoeschen(ALLEVIO_SQL_DatabaseEntities context, List<int> ids, ref int anzahlGeschuetzt, ref int anzahlBenutzt)
        {
            List<int> loeschbar = new List<int>();
            // The current user is read once and used for every ownership check.
            int benutzer_ID = SystemVariablen.Benutzer_ID;

            // The loop keeps the input order. A duplicate ID that is deletable is added again.
            foreach (int id in ids)
            {
                BLS_Lebensmittel lebensmittel = context.BLS_LebensmittelMenge.Where(lm => lm.LM_ID == id).FirstOrDefault();
                // Unknown IDs are neither counted nor returned.
                if (lebensmittel == null)
                    continue;

                int sammlung_ID = lebensmittel.LM_Sammlung_ID;
                // The user owns the collection only if they hold the owner role for the food's
                // collection.
                bool istBesitzer = context.Benutzer_RollenMenge.OfType<Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen>()
                    .Any(r => r.Sammlung_ID == sammlung_ID && r.Benutzer_ID == benutzer_ID && r.Rollen_ID == TelrobexConstants.BESITZER_ROLLE);
                // A food of collection type SAMMLUNGSTYP_B, or one the user does not own, counts
                // as protected and is not checked for use.
                if (lebensmittel.LM_Sammlung.Typ == TelrobexConstants.SAMMLUNGSTYP_B || !istBesitzer)
                {
                    // Both counters add to the values the caller passes in, so the caller should
                    // start them at 0.
                    anzahlGeschuetzt++;
                    continue;
                }

                // The check stops at the first use found. Recipes refer to the food through
                // Bestandteil_ID, and the other tables through LM_ID. For example, with IDs {1, 2,
                // 3} where 1 is protected, 2 is in a recipe and 3 is free, the counters each rise
                // by 1 and the result is [3].
                bool istBenutzt = context.RZ_Aufbau.OfType<RZ_Aufbau_Lebensmittel>().Any(r => r.Bestandteil_ID == id)
                    || context.SP_AufbauMenge.OfType<SP_Aufbau_Lebensmittel>().Any(s => s.LM_ID == id)
                    || context.VP_Vorlage.OfType<VP_Vorlage_Lebensmittel>().Any(v => v.LM_ID == id)
                    || context.VP_Aufbau.Any(v => v.LM_ID == id);
                if (istBenutzt)
                {
                    anzahlBenutzt++;
                    continue;
                }

                loeschbar.Add(id);
            }
            return loeschbar;
        }

        /// <summary>
        /// Löscht die Lebensmittel mit ihren Variationen, Kategoriezuordnungen und, bei Rezepten, Rezeptdaten und Zutaten.
        /// </summary>
        public static bool löscheNahrungListe(ALLEVIO_SQL_DatabaseEntities context, List<int> ids)
        {
            // The try covers both the lookups and SaveChanges, so an error at either point gives
            // false.
            try
            {
                foreach (int id in ids)
                {
                    BLS_Lebensmittel lebensmittel = context.BLS_LebensmittelMenge.Where(lm => lm.LM_ID == id).FirstOrDefault();
                    if (lebensmittel == null)
                        continue;

                    // This deletes the recipe rows whose LM_ID is this food. Rows that name it as
                    // Bestandteil_ID are left alone. ToList materialises each query before
                    // anything is deleted.
                    foreach (RZ_Aufbau zutat in context.RZ_Aufbau.Where(rz => rz.LM_ID == id).ToList())
                        context.RZ_Aufbau.DeleteObject(zutat);
                    foreach (Rezept rezept in context.Rezept.Where(rz => rz.LM_ID == id).ToList())
                        context.Rezept.DeleteObject(rezept);
                    foreach (BLS_LebensmittelOverride variation in context.BLS_LebensmittelOverride.Where(ovr => ovr.LM_ID == id).ToList())
                    {
                        // Geladene Beziehungen (Zusatzstoffe) werden mit dem Objekt gelöscht.
                        variation.Zusatzstoffe.Load();
                        context.BLS_LebensmittelOverride.DeleteObject(variation);
                    }
                    // A copy is taken with ToList first, because DeleteObject removes each join
                    // entity from the collection being enumerated.
                    foreach (LM_Kategorie_Join kategorie in lebensmittel.LM_Kategorie_Join.ToList())
                        context.LM_Kategorie_Join.DeleteObject(kategorie);
                    // As with the variations, both relations are loaded so they are removed
                    // together with the food.
                    lebensmittel.Zusatzstoffe.Load();
                    lebensmittel.LM_Vorauswahl.Load();
                    context.BLS_LebensmittelMenge.DeleteObject(lebensmittel);
                }
                // One SaveChanges covers all IDs and runs as one transaction, so a failure writes
                // none of the deletions. The deletions do stay marked in the context, so reusing
                // that context would attempt them again.
                context.SaveChanges();
                return true;
            }
            catch (Exception ex)
            {
                // The user sees the exception message, and the exception itself goes to the
                // logger.
                BrivoFen.TelrobexLogger.showMessage("Lebensmittel konnten nicht gelöscht werden. (" + ex.Message + ")", "Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, ex);
                return false;
            }
        }

        /// <summary>
        /// Löscht die Klienten mit Terminen, Parametern, Merkmalen, Vorgaben, Verzehrprotokollen und Rechten.
        /// </summary>
        public static bool löscheKlientliste(ALLEVIO_SQL_DatabaseEntities context, List<int> ids)
        {
            try
            {
                foreach (int id in ids)
                {
                    Klient klient = context.KontaktMenge.OfType<Klient>().Where(k => k.Kontakt_ID == id).FirstOrDefault();
                    if (klient == null)
                        continue;

                    // The value rows of LM_Temp templates are deleted first, while the templates
                    // are still attached, because the next loop deletes every template of the
                    // client, including these.
                    foreach (VP_Vorlage_LM_Temp temp in klient.VP_Vorlage.OfType<VP_Vorlage_LM_Temp>().ToList())
                        foreach (VP_Vorlage_LM_Temp_Werte werte in temp.VP_Vorlage_LM_Temp_Werte.ToList())
                            context.VP_Vorlage_LM_Temp_Werte.DeleteObject(werte);
                    foreach (VP_Vorlage vorlage in klient.VP_Vorlage.ToList())
                        context.VP_Vorlage.DeleteObject(vorlage);
                    foreach (VP_Aufbau aufbau in klient.VP_Aufbau.ToList())
                        context.VP_Aufbau.DeleteObject(aufbau);
                    foreach (Klient_Termin termin in klient.Klient_Termin.ToList())
                        context.Klient_TerminMenge.DeleteObject(termin);
                    foreach (Klient_Attribut attribut in klient.Klient_Attribut.ToList())
                        context.Klient_AttributMenge.DeleteObject(attribut);
                    foreach (Inhaltsstoff_Vorgaben vorgabe in klient.Inhaltsstoff_Vorgaben.ToList())
                        context.Inhaltsstoff_Vorgaben.DeleteObject(vorgabe);
                    foreach (Klient_Energievorgaben vorgabe in klient.Klient_Energievorgaben.ToList())
                        context.Klient_Energievorgaben.DeleteObject(vorgabe);
                    foreach (Klient_Referenzwerte referenzwert in klient.Klient_Referenzwerte.ToList())
                        context.Klient_Referenzwerte.DeleteObject(referenzwert);
                    // Only the client-related role rows are removed, and they go through the
                    // shared Benutzer_RollenMenge set.
                    foreach (Benutzer_Klienten_Rollen rolle in klient.Benutzer_RollenMenge_Benutzer_Klienten_Rollen.ToList())
                        context.Benutzer_RollenMenge.DeleteObject(rolle);
                    // The optional child record is deleted only when it exists.
                    if (klient.KontaktMenge_Kind != null)
                        context.KontaktMenge_Kind.DeleteObject(klient.KontaktMenge_Kind);
                    // The client itself is marked last, after all of its dependents.
                    context.KontaktMenge.DeleteObject(klient);
                }
                context.SaveChanges();
                return true;
            }
            catch (Exception ex)
            {
                BrivoFen.TelrobexLogger.showMessage("Klienten konnten nicht gelöscht werden. (" + ex.Message + ")", "Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, ex);
                return false;
            }
        }

        /// <summary>
        /// Löscht die Speisenpläne mit ihren Zeilen; Klienten, denen ein Plan zugewiesen war, verlieren die Zuweisung.
        /// Bereits gelöschte IDs werden übergangen.
        /// </summary>
        public static bool löscheSPliste(ALLEVIO_SQL_DatabaseEntities context, List<int> ids)
        {
            try
            {
                foreach (int id in ids)
                {
                    // IDs that no longer exist are skipped, so repeated or stale IDs cause no
                    // error.
                    Speisenplan speisenplan = context.Speisenplan.Where(sp => sp.SP_ID == id).FirstOrDefault();
                    if (speisenplan == null)
                        continue;

                    // Every line of the plan is deleted through its SP_ID.
                    foreach (SP_Aufbau zeile in context.SP_AufbauMenge.Where(z => z.SP_ID == id).ToList())
                        context.SP_AufbauMenge.DeleteObject(zeile);
                    // Clients that used this plan are kept and only lose the assignment, so no
                    // client references a deleted plan.
                    foreach (Klient klient in context.KontaktMenge.OfType<Klient>().Where(k => k.SP_ID == id).ToList())
                        klient.SP_ID = null;
                    context.Speisenplan.DeleteObject(speisenplan);
                }
                context.SaveChanges();
                return true;
            }
            catch (Exception ex)
            {
                // Same handling as for foods: message, logging and false.
                BrivoFen.TelrobexLogger.showMessage("Speisenpläne konnten nicht gelöscht werden. (" + ex.Message + ")", "Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, ex);
                return false;
            }
        }
    }
}
