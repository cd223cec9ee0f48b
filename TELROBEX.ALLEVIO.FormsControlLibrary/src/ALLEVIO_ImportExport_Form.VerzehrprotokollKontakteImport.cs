/*
 * Copies a client's food-log templates and their daily amounts, plus external contacts and their
 * categories, from the deserialized export data in deserializeObject into the target context
 * contextExport. Foods named in the export are matched to target foods through importRezept,
 * pruefeLebensmittel or a key lookup, and every copied row takes the resolved target IDs instead
 * of the exported ones. External contacts are deduplicated by name and company, and each category
 * is mapped to a target category with the same name, which is created if none exists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;
using System.Data.Entity.Core.Objects;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class ALLEVIO_ImportExport_Form : Form
    {
        /// <summary>
        /// Goes through the exported client's template entries in Position order and rebuilds each
        /// one for the target client, along with the daily amounts tied to its food. Entries whose
        /// food cannot be resolved are skipped, so their amounts are not copied either. If the
        /// exported client has no template entries, the work is handed to
        /// importKlientVerzehrprotokoll_old.
        /// </summary>
        private void importKlientVerzehrprotokoll(Klient klient, Klient klientAusExport)
        {
            try
            {
                // The export is filtered by the exported client's Kontakt_ID, not the target
                // client's. The Position ordering makes entries come out in template order, for
                // example 1, 2, 3, whatever order they have in the file.
                var vpVorlagenExternerKlient = from v in deserializeObject.Klient_VP_Vorlage
                                       where v.Klient_ID == klientAusExport.Kontakt_ID
                                       orderby v.Position
                                       select v;

                // Count() runs the query once, and the foreach below runs it again. If there are
                // no entries, nothing is imported here and the older import path does the work.
                if ((vpVorlagenExternerKlient == null) || (vpVorlagenExternerKlient.Count() == 0))
                {
                    importKlientVerzehrprotokoll_old(klient, klientAusExport);
                    return;
                }

                foreach (VP_Vorlage vp_VorlageAusExport in vpVorlagenExternerKlient)
                {
                    // Comment and heading entries have no food, so only text, heading flag,
                    // position, active flag and parent ID are copied. This is a plain if, so a
                    // comment entry also passes through the food type checks below.
                    if (vp_VorlageAusExport is VP_Vorlage_Kommentar)
                    {
                        VP_Vorlage_Kommentar vpKommentar = new VP_Vorlage_Kommentar();
                        vpKommentar.Text = ((VP_Vorlage_Kommentar)vp_VorlageAusExport).Text;
                        vpKommentar.istUeberschrift = ((VP_Vorlage_Kommentar)vp_VorlageAusExport).istUeberschrift;
                        vpKommentar.KontaktMenge_Klient = klient;
                        vpKommentar.Position = vp_VorlageAusExport.Position;
                        vpKommentar.istAktiv = vp_VorlageAusExport.istAktiv;
                        vpKommentar.Klient_Vorlage_Parent_ID = vp_VorlageAusExport.Klient_Vorlage_Parent_ID;
                    }

                    // The override type is tested before the plain food type. Because the second
                    // test is an else-if, an entry that matches both types only takes this
                    // override path.
                    if (vp_VorlageAusExport is VP_Vorlage_LebensmittelOverride)
                    {
                        // The override and the food are looked up separately, by LMO_ID and LM_ID,
                        // in the export lists. Either lookup may yield null.
                        BLS_LebensmittelOverride lmOverrideAusExport = deserializeObject.LebensmittelOverrideInVerzehrprotokoll.Where(l => l.LMO_ID == ((VP_Vorlage_LebensmittelOverride)vp_VorlageAusExport).LMO_ID).FirstOrDefault();

                        BLS_LM_Inhaltstoffe lebensmittel_AusExport = deserializeObject.LebensmittelInVerzehrprotokoll.Where(l => l.LM_ID == ((VP_Vorlage_LebensmittelOverride)vp_VorlageAusExport).LM_ID).FirstOrDefault();

                        BLS_LM_Inhaltstoffe neuesLM = null;

                        if (lebensmittel_AusExport != null)
                        {

                            // Recipes go through importRezept, foods outside collection 4 go
                            // through pruefeLebensmittel, and collection-4 foods are not copied.
                            // For the last group, the target food with the same LM_Schluessel is
                            // reused, if one exists.
                            if (lebensmittel_AusExport.IstRezept)
                            {
                                neuesLM = importRezept(lebensmittel_AusExport);
                            }

                            else if (lebensmittel_AusExport.LM_Sammlung_ID != 4)
                            {
                                neuesLM = pruefeLebensmittel(lebensmittel_AusExport);
                            }
                            else
                            {
                                // If no target food has the same LM_Schluessel, neuesLM stays null
                                // and the entry is skipped below.
                                neuesLM = contextExport.BLS_LebensmittelMenge.OfType<BLS_LM_Inhaltstoffe>().Where(l => l.LM_Schluessel == lebensmittel_AusExport.LM_Schluessel).FirstOrDefault();
                            }
                        }

                        // The entry is skipped with no message, unlike the plain food branch
                        // further down.
                        if (neuesLM == null)
                        {
                            continue;
                        }

                        // The target override comes from checkIfLebensmittelOverrideExist. Its
                        // LMO_ID, not the exported one, is written onto both the template entry
                        // and its daily amounts.
                        BLS_LebensmittelOverride neuesLMO = checkIfLebensmittelOverrideExist(lmOverrideAusExport, neuesLM);
                        VP_Vorlage_LebensmittelOverride vpVorlageLM = new VP_Vorlage_LebensmittelOverride();
                        vpVorlageLM.LMO_ID = neuesLMO.LMO_ID;
                        vpVorlageLM.LM_ID = neuesLM.LM_ID;
                        vpVorlageLM.Position = vp_VorlageAusExport.Position;
                        vpVorlageLM.istAktiv = vp_VorlageAusExport.istAktiv;
                        vpVorlageLM.Klient_Vorlage_Parent_ID = vp_VorlageAusExport.Klient_Vorlage_Parent_ID;
                        vpVorlageLM.KontaktMenge_Klient = klient;

                        // Daily amounts are matched to their template row through the client, the
                        // food and the variation of the template entry.
                        IEnumerable<VP_AufbauOverride> lmOverrideVPAufbau = from v in deserializeObject.Klient_VP_Aufbau.OfType<VP_AufbauOverride>()
                                                                            where v.LM_ID == ((VP_Vorlage_LebensmittelOverride)vp_VorlageAusExport).LM_ID && v.LMO_ID == ((VP_Vorlage_LebensmittelOverride)vp_VorlageAusExport).LMO_ID &&
                                                                            v.Klient_ID == klientAusExport.Kontakt_ID
                                                                            select v;

                        // Every exported amount is copied with its Menge and Datum unchanged. Only
                        // the food ID, the override ID and the client are replaced with target
                        // values. For example, an amount of 150 on a given date keeps both values
                        // but points at neuesLM.LM_ID.
                        foreach (VP_AufbauOverride vp_AufbauAusExport in lmOverrideVPAufbau)
                        {
                            if (vp_AufbauAusExport != null)
                            {
                                VP_AufbauOverride vpAufbauLM = new VP_AufbauOverride();
                                vpAufbauLM.LMO_ID = neuesLMO.LMO_ID;
                                vpAufbauLM.LM_ID = neuesLM.LM_ID;
                                vpAufbauLM.Menge = vp_AufbauAusExport.Menge;
                                vpAufbauLM.Datum = vp_AufbauAusExport.Datum;
                                vpAufbauLM.KontaktMenge_Klient = klient;
                            }
                        }
                    }
                    else if (vp_VorlageAusExport is VP_Vorlage_Lebensmittel)
                    {
                        BLS_LM_Inhaltstoffe lebensmittelInVP_Vorlage = null;
                        BLS_LM_Inhaltstoffe lebensmittel_AusExport = null;
                        // When the export's general food list is empty, the food is looked up in
                        // the client-specific list. The override branch above only reads the
                        // general list.
                        if (deserializeObject.LebensmittelInVerzehrprotokoll.Count > 0)
                        {
                            lebensmittel_AusExport = deserializeObject.LebensmittelInVerzehrprotokoll.Where(l => l.LM_ID == ((VP_Vorlage_Lebensmittel)vp_VorlageAusExport).LM_ID).FirstOrDefault();
                        }
                        else
                        {
                            lebensmittel_AusExport = deserializeObject.Klient_LebensmittelInVerzehrprotokoll.Where(l => l.LM_ID == ((VP_Vorlage_Lebensmittel)vp_VorlageAusExport).LM_ID).FirstOrDefault();
                        }
                        if (lebensmittel_AusExport != null)
                        {
                            if (lebensmittel_AusExport.IstRezept)
                            {
                                lebensmittelInVP_Vorlage = importRezept(lebensmittel_AusExport);
                            }
                            else if (lebensmittel_AusExport.LM_Sammlung_ID != 4)
                            {
                                lebensmittelInVP_Vorlage = pruefeLebensmittel(lebensmittel_AusExport);
                            }
                            else
                            {
                                lebensmittelInVP_Vorlage = contextExport.BLS_LebensmittelMenge.OfType<BLS_LM_Inhaltstoffe>().Where(l => l.LM_Schluessel == lebensmittel_AusExport.LM_Schluessel).FirstOrDefault();
                            }
                        }
                        // One message box is shown for each unresolved entry, and the import waits
                        // until it is closed.
                        if (lebensmittelInVP_Vorlage == null)
                        {
                            //Wenn ein Problem auftritt ist LM und damit VP_Vorlage null -> assoziierte Explosionen für die weiteren Objekte abschirmen --> continue
                            System.Windows.Forms.MessageBox.Show("not found");
                            continue;
                        }

                        // The new template and amount objects are not added to a set in this
                        // method. They are linked to the target only by setting
                        // KontaktMenge_Klient to the target client.
                        VP_Vorlage_Lebensmittel vpVorlage_Lm = new VP_Vorlage_Lebensmittel();
                        vpVorlage_Lm.LM_ID = lebensmittelInVP_Vorlage.LM_ID;
                        vpVorlage_Lm.Position = vp_VorlageAusExport.Position;
                        vpVorlage_Lm.istAktiv = vp_VorlageAusExport.istAktiv;
                        vpVorlage_Lm.Klient_Vorlage_Parent_ID = vp_VorlageAusExport.Klient_Vorlage_Parent_ID;
                        vpVorlage_Lm.KontaktMenge_Klient = klient;

                        // Daily amounts are found by the food of the template entry and the exported
                        // client ID; override rows are left out here, they belong to the branch above.
                        IEnumerable<VP_Aufbau> lm_VPAufbaue = from v in deserializeObject.Klient_VP_Aufbau
                                                              where v.LM_ID == ((VP_Vorlage_Lebensmittel)vp_VorlageAusExport).LM_ID && !(v is VP_AufbauOverride)
                                                              && v.Klient_ID == klientAusExport.Kontakt_ID
                                                              select v;

                        foreach (VP_Aufbau vp_AufbauAusExport in lm_VPAufbaue)
                        {
                            if (vp_AufbauAusExport != null)
                            {
                                VP_Aufbau vpAufbauLM = new VP_Aufbau();
                                vpAufbauLM.LM_ID = lebensmittelInVP_Vorlage.LM_ID;
                                vpAufbauLM.Menge = vp_AufbauAusExport.Menge;
                                vpAufbauLM.Datum = vp_AufbauAusExport.Datum;
                                vpAufbauLM.KontaktMenge_Klient = klient;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Only the message of the caught exception is logged. The new exception names the
                // client by first and last name but does not carry the original as its inner
                // exception.
                BrivoFen.TelrobexLogger.getInstance().logWarning(e.Message);
                throw new Exception("Fehler beim Import des Verzehrprotokolls des klienten " +
                    klient.Vorname + " " + klient.Nachname);
            }
        }

        /// <summary>
        /// Adds to the target database every exported external contact that has no match there.
        /// Each new contact is saved immediately, and any failure stops the import with a generic
        /// error.
        /// </summary>
        private void importExterneKontakte()
        {
            List<Externe_Kontakte> externeKontakteInExportDatei = deserializeObject.ExterneKontakte;
            // The existing contacts are loaded once, before the loop. Contacts added during the
            // loop are not in this list, so two export rows with the same first name, last name
            // and company are both inserted.
            List<Externe_Kontakte> externeKontakteInALLEVIODatenbank = contextExport.KontaktMenge.OfType<Externe_Kontakte>().ToList();

            foreach (Externe_Kontakte externerKontaktAusExport in externeKontakteInExportDatei)
            {
                // A contact counts as already present when its first name, last name and company
                // all equal those of an existing contact. All other fields, such as address or
                // email, play no part in the match.
                if (externeKontakteInALLEVIODatenbank.Any(
                    e => e.Vorname == externerKontaktAusExport.Vorname
                    && e.Nachname == externerKontaktAusExport.Nachname
                    && e.Firma == externerKontaktAusExport.Firma) == false)
                {
                    // The category ID is turned into the target's ID through
                    // getKategorieExterneKontakte_ID, which may create and save a category first.
                    // A contact with no category keeps null.
                    Externe_Kontakte kontakt = new Externe_Kontakte()
                        {
                            Anrede = externerKontaktAusExport.Anrede,
                            Titel = externerKontaktAusExport.Titel,
                            Vorname = externerKontaktAusExport.Vorname,
                            Nachname = externerKontaktAusExport.Nachname,
                            Strasse = externerKontaktAusExport.Strasse,
                            PLZ = externerKontaktAusExport.PLZ,
                            Ort = externerKontaktAusExport.Ort,
                            Adresszusatz = externerKontaktAusExport.Adresszusatz,
                            Land = externerKontaktAusExport.Land,
                            Telefon = externerKontaktAusExport.Telefon,
                            Handy = externerKontaktAusExport.Handy,
                            FaxNr = externerKontaktAusExport.FaxNr,
                            Email = externerKontaktAusExport.Email,
                            Zeitstempel = externerKontaktAusExport.Zeitstempel,
                            Ext_Kontakte_Kategorie_ID = externerKontaktAusExport.Ext_Kontakte_Kategorie_ID.HasValue ? getKategorieExterneKontakte_ID(externerKontaktAusExport.Ext_Kontakte_Kategorie_ID.Value) : (int?)null,
                            Firma = externerKontaktAusExport.Firma
                        };
                    contextExport.KontaktMenge.AddObject(kontakt);
                    try
                    {
                        // Saving happens for each contact. If a later save fails, the contacts
                        // saved before it stay in the database.
                        contextExport.SaveChanges();
                    }
                    catch (Exception e)
                    {
                        BrivoFen.TelrobexLogger.getInstance().logWarning(e.Message);
                        throw new Exception("Fehler beim Import der externen Kontakte");
                    }
                }
            }
        }

        /// <summary>
        /// Turns an export category ID into a target category ID by matching category names. For
        /// example, export ID 3 named "Ärzte" returns 12 if the target already holds "Ärzte" under
        /// ID 12. Otherwise a new category with that name is created and its new ID is returned.
        /// </summary>
        private int getKategorieExterneKontakte_ID(int kategorieExtKontakt_ID)
        {
            Kategorie_ExterneKontakte katExtKontaktFromExport = deserializeObject.KategorieExterneKontakte.Where(
                k => k.Kategorie_ID == kategorieExtKontakt_ID).FirstOrDefault();
            if (contextExport.Kategorie_ExterneKontakte.Any(
                k => k.Kategoriename == katExtKontaktFromExport.Kategoriename) == false)
            {
                Kategorie_ExterneKontakte kategorieKontakt = new Kategorie_ExterneKontakte()
                {
                     Kategoriename = katExtKontaktFromExport.Kategoriename
                };
                contextExport.Kategorie_ExterneKontakte.AddObject(kategorieKontakt);
                // The save happens at once so that the database-generated Kategorie_ID is set on
                // kategorieKontakt before it is read on the next line.
                contextExport.SaveChanges();
                kategorieExtKontakt_ID = kategorieKontakt.Kategorie_ID;
            }
            else
            {
                // If several target categories share the name, the ID of the first one returned by
                // the query is used.
                kategorieExtKontakt_ID = contextExport.Kategorie_ExterneKontakte.Where(
                    k => k.Kategoriename == katExtKontaktFromExport.Kategoriename).FirstOrDefault().Kategorie_ID;
            }
            return kategorieExtKontakt_ID;
        }
    }
}
