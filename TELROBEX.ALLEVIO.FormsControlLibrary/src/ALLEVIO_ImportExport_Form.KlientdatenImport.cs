/*
 * Copies one client's data from a deserialized export file into the target database context, for a
 * client record that already exists there. Each method receives the client as stored in the target
 * and the same client as read from the file. It filters a collection of the file object by the
 * file client's Kontakt_ID, builds new entities that copy the values, and links them to the target
 * client by its Kontakt_ID or by a navigation property. All methods share the deserialized file
 * object and the target object context. Only the session protocol import calls SaveChanges, and it
 * does so once per protocol, so it also stores whatever the other methods have added to the
 * context before it runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Xml.Serialization;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.ImportExport;
using TELROBEX.ALLEVIO.Lib;
using System.Linq.Expressions;
using System.Linq;
using System.Collections;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using TELROBEX.ALLEVIO.KVK_EGK;
using TELROBEX.ALLEVIO.CTAPI;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class ALLEVIO_ImportExport_Form : Form
    {
        #region Klient Import
        /// <summary>
        /// Importiert die Attribute die ein Klient sammeln musste
        /// </summary>
        /// <param name="klient">Klient Objekt, für das die Attribute importiert werden</param>
        /// <param name="klientAusExport">Klient Objekt aus der Exportdatei, von dem die Attribute exportiert werden</param>
        private void importKlientAttribute(Klient klient, Klient klientAusExport)
        {
            // Client attributes in the file are linked to the file client's Kontakt_ID, not to the
            // target client's ID, so the file client's ID is the filter.
            IEnumerable<Klient_Attribut> attributeAusKlientExport = deserializeObject.KlientAttribut.Where(a => a.Kontakt_ID == klientAusExport.Kontakt_ID);
            foreach (Klient_Attribut attr in attributeAusKlientExport)
            {
                // The attribute definition comes from the file's own attribute list and is matched
                // by ID; only its name is carried over, because IDs in the file need not match IDs
                // in the target.
                Attribut attributAusKlientImport = deserializeObject.Attribut.Where(a => a.Attribut_ID == attr.Attribut_ID).FirstOrDefault();
                // Attributes are matched across databases by name: a name missing from the target
                // creates a new attribute, and an existing name reuses the target's attribute.
                if (!contextExport.AttributMenge.Any(a => a.Attributname == attributAusKlientImport.Attributname))
                {
                    // A new attribute key is one above the highest key in use. This query reads
                    // the database and cannot see attributes that were added to the context but
                    // not yet saved.
                    int? maxAttributSchlussel = contextExport.AttributMenge.Max(key => key.Attributschluessel);
                    // Attributes created earlier in the same import are still in the Added state,
                    // so their keys are read from the object state manager. The cast to int? lets
                    // Max return null when no attribute has been added.
                    int? maxNeuerSchlussel = contextExport.ObjectStateManager.GetObjectStateEntries(EntityState.Added)
                        .Select(e => e.Entity).OfType<Attribut>().Max(a => (int?)a.Attributschluessel);
                    // The larger of the two maxima wins. Example: the database holds key 57 and an
                    // unsaved attribute holds 59, so 59 is kept and the new attribute gets 60.
                    // With no added attributes, 57 is kept and the new key is 58.
                    if (maxNeuerSchlussel.HasValue && (!maxAttributSchlussel.HasValue || maxNeuerSchlussel > maxAttributSchlussel))
                    {
                        maxAttributSchlussel = maxNeuerSchlussel;
                    }
                    // The new attribute takes only the name from the file. It is always placed in
                    // category 20, whatever category it had in the export.
                    attributAusKlientImport = new Attribut
                        {
                            Attributname = attributAusKlientImport.Attributname,
                            Attributschluessel = maxAttributSchlussel.Value + 1,
                            Kategorie_ID = 20
                        };
                    contextExport.AttributMenge.AddObject(attributAusKlientImport);
                }
                else
                {
                    // The existing target attribute with the same name is used, so no duplicate
                    // name is created for it.
                    attributAusKlientImport = contextExport.AttributMenge.Where(a => a.Attributname == attributAusKlientImport.Attributname).FirstOrDefault();
                }

                // The link row pairs the target client's ID with the target-side attribute object,
                // never with the attribute object from the file.
                Klient_Attribut attribut = new Klient_Attribut
                {
                    Kontakt_ID = klient.Kontakt_ID,
                    AttributMenge = attributAusKlientImport
                };
                contextExport.Klient_AttributMenge.AddObject(attribut);
            }
        }

        /// <summary>
        /// Importiert das Sitzungsprotokoll eines Klienten
        /// </summary>
        /// <param name="klient">Klient Objekt, für den das Sitzungsprotokoll importiert wird</param>
        /// <param name="klient_AusExport">Klient Objekt aus der Exportdatei, von dem das Sitzungsprotokoll exportiert wird</param>
        private void importKlientSitzungsprotokoll(Klient klient, Klient klient_AusExport)
        {
            // Session protocols are matched to the file client by Kontakt_ID, and each one is
            // copied field by field onto the target client.
            IEnumerable<Klient_Sitzungsprotokoll> objektAusDatei = deserializeObject.KlientSitzungsprotokoll.Where(s => s.Kontakt_ID == klient_AusExport.Kontakt_ID);
            foreach (Klient_Sitzungsprotokoll sitzungsprotokoll in objektAusDatei)
            {
                Klient_Sitzungsprotokoll sp = new Klient_Sitzungsprotokoll
                {
                    Kontakt_ID = klient.Kontakt_ID,
                    Termin = sitzungsprotokoll.Termin,
                    Freitext = sitzungsprotokoll.Freitext,
                    Zeit_Von = sitzungsprotokoll.Zeit_Von,
                    Zeit_Bis = sitzungsprotokoll.Zeit_Bis,
                    Protokolltext = sitzungsprotokoll.Protokolltext,
                    Energieberechnung_Vorhanden = sitzungsprotokoll.Energieberechnung_Vorhanden
                };
                // Protocols are added to the Klient_TerminMenge set of the context.
                contextExport.Klient_TerminMenge.AddObject(sp);
                try
                {
                    // SaveChanges runs once per protocol and stores every pending change in the
                    // context, including attributes and targets added earlier for this or other
                    // clients.
                    contextExport.SaveChanges();
                }
                catch (Exception e)
                {
                    // Only the message of the original exception is logged. The exception that is
                    // thrown instead names the protocol's free text and the client, and it does
                    // not carry the original exception.
                    BrivoFen.TelrobexLogger.getInstance().logWarning(e.Message);
                    throw new Exception("Fehler beim Import des Sitzungsprotokolls " + sp.Freitext + " des Klienten " + klient.Vorname + " " +
                        klient.Nachname);
                }
            }
        }

        /// <summary>
        /// Importiert die Klienten Energievorgaben in die Datenbank
        /// </summary>
        /// <param name="klient">Klient Objekt, mit dem die Energievorgaben verbunden werden</param>
        /// <param name="klientAusExport">Klient Objekt aus der Exportdatei, dem die Energievorgaben gehören.</param>
        private void importKlientEnergievorgaben(Klient klient, Klient klientAusExport)
        {
            // At most one energy target record is taken per client. Further records for the same
            // client in the file are ignored, and a client without a record is skipped.
            Klient_Energievorgaben energie = deserializeObject.KlientEnergievorgaben.Where(e => e.Klient_ID == klientAusExport.Kontakt_ID).FirstOrDefault();
            if (energie != null)
            {
                // The copy is made by the context's CopyEntity helper. This method does not call
                // AddObject for the copy.
                Klient_Energievorgaben neueEnergie = contextExport.CopyEntity(energie, false);

                // The copy is linked to the target client through the navigation property, not
                // through a Klient_ID value.
                neueEnergie.KontaktMenge_Klient = klient;
            }
        }

        /// <summary>
        /// Importiert die nährstoffeigenen Vorgaben eines Klienten in die Datenbank
        /// </summary>
        /// <param name="neuerklient">Klient Objekt, mit dem die Inhaltsstoff_Vorgaben verbunden sind</param>
        /// <param name="klientAusExport">Klient Objekt aus der Exportdatei, dem die Inhaltsstoff_Vorgaben gehört.</param>
        private void importKlientInhaltsstoffVorgaben(Klient neuerklient, Klient klientAusExport)
        {
            // Every nutrient target stored for the file client is copied, and each copy is added
            // to the context unsaved.
            IEnumerable<Inhaltsstoff_Vorgaben> klientInhaltsstoffVorgaben = deserializeObject.KlientInhaltsstoffVorgaben.Where(i => i.Klienten_ID == klientAusExport.Kontakt_ID);
            foreach (Inhaltsstoff_Vorgaben vorgabe in klientInhaltsstoffVorgaben)
            {
                Inhaltsstoff_Vorgaben inVorgabe = new Inhaltsstoff_Vorgaben
                {
                    Inhaltsstoff = vorgabe.Inhaltsstoff,
                    Richtwert_Unten = vorgabe.Richtwert_Unten,
                    Richtwert_Mitte = vorgabe.Richtwert_Mitte,
                    Richtwert_Oben = vorgabe.Richtwert_Oben,
                    Grenze_Unten = vorgabe.Grenze_Unten,
                    Grenze_Oben = vorgabe.Grenze_Oben,
                    Grenzen_Deaktiviert = vorgabe.Grenzen_Deaktiviert,
                    Eigene_Vorgaben = vorgabe.Eigene_Vorgaben,
                    Zeitstempel = vorgabe.Zeitstempel
                };
                // The link to the new client is set through the navigation property, so no ID from
                // the file is copied onto the new record.
                inVorgabe.KontaktMenge_Klient = neuerklient;
                contextExport.Inhaltsstoff_Vorgaben.AddObject(inVorgabe);
            }
            
        }

        /// <summary>
        /// Importiert das Verzehrprotokoll eines Klienten
        /// </summary>
        /// <param name="klient">Klient Objekt, für den das Verzehrprotokoll importiert wird</param>
        /// <param name="klientAusExport">Klient Objekt aus der Exportdatei, von dem das Verzehrprotokoll exportiert wird</param>
        private void importKlientVerzehrprotokoll_old(Klient klient, Klient klientAusExport)
        {
            try
            {
                // Template food entries are read in Position order, so the copies are created in
                // the same order as in the export.
                var v_vorlage_lebensmittel = deserializeObject.Klient_VP_Lebensmittel.Where(v => v.Klient_ID == klientAusExport.Kontakt_ID).OrderBy(v => v.Position);
                foreach (VP_Vorlage_Lebensmittel vp_VorlageLebensmittelAusExport in v_vorlage_lebensmittel)
                {
                    // Override entries, which refer to a replacement food by LMO_ID, take this
                    // branch. Plain entries take the else branch, and null entries match neither
                    // branch because the is test fails on null.
                    if (vp_VorlageLebensmittelAusExport is VP_Vorlage_LebensmittelOverride)
                    {
                        // The replacement food is looked up in the file by the entry's LMO_ID, and
                        // the base food is looked up by its LM_ID.
                        BLS_LebensmittelOverride ersatzlebensmittel_AusExport = deserializeObject.LebensmittelOverrideInVerzehrprotokoll.Where(
                            l => l.LMO_ID == ((VP_Vorlage_LebensmittelOverride)vp_VorlageLebensmittelAusExport).LMO_ID).FirstOrDefault();
                        BLS_LM_Inhaltstoffe lebensmittel_AusExport = deserializeObject.LebensmittelInVerzehrprotokoll.Where(
                            l => l.LM_ID == vp_VorlageLebensmittelAusExport.LM_ID).FirstOrDefault();
                        BLS_LM_Inhaltstoffe lebensmittel = null;
                        if (lebensmittel_AusExport != null)
                        {
                            // The base food is resolved to a target food in one of three ways:
                            // recipes are imported, foods with a collection ID other than 4 are
                            // checked against the target by pruefeLebensmittel, and foods from
                            // collection 4 are looked up in the target by LM_Schluessel only.
                            if (lebensmittel_AusExport.IstRezept)
                            {
                                lebensmittel = importRezept(lebensmittel_AusExport);
                            }
                            else if (lebensmittel_AusExport.LM_Sammlung_ID != 4)
                            {
                                lebensmittel = pruefeLebensmittel(lebensmittel_AusExport);
                            }
                            else
                            {
                                lebensmittel = contextExport.BLS_LebensmittelMenge.OfType<BLS_LM_Inhaltstoffe>().Where(l => l.LM_Schluessel == lebensmittel_AusExport.LM_Schluessel).FirstOrDefault();
                            }
                        }

                        // When no target food can be found, a message box is shown and the entry
                        // is skipped. The import then goes on with the next entry instead of
                        // failing.
                        if (lebensmittel == null)
                        {
                            MessageBox.Show("not found");
                            continue;
                        }

                        // The replacement food from the file is matched to an existing target
                        // replacement for the resolved food, or one is created by
                        // checkIfLebensmittelOverrideExist. Its LMO_ID then replaces the ID from
                        // the file.
                        BLS_LebensmittelOverride ersatzLebensmittel = checkIfLebensmittelOverrideExist(ersatzlebensmittel_AusExport, lebensmittel);
                        // The new template entry uses only target-side food IDs, copies Position,
                        // istAktiv and Klient_Vorlage_Parent_ID unchanged, and is joined to the
                        // client through the navigation property without an AddObject call.
                        VP_Vorlage_LebensmittelOverride v_vorlagelebensmittel = new VP_Vorlage_LebensmittelOverride
                        {
                            LMO_ID = ersatzLebensmittel.LMO_ID,
                            LM_ID = lebensmittel.LM_ID,
                            Position = vp_VorlageLebensmittelAusExport.Position,
                            istAktiv = vp_VorlageLebensmittelAusExport.istAktiv,
                            Klient_Vorlage_Parent_ID = vp_VorlageLebensmittelAusExport.Klient_Vorlage_Parent_ID,
                            KontaktMenge_Klient = klient
                        };

                        // Override build-up entries are matched by the file client's ID and the
                        // override ID from the file, not by the food ID.
                        var v_aafbau = deserializeObject.Klient_VP_Aufbau.OfType<VP_AufbauOverride>().Where(a => 
                            a.Klient_ID == vp_VorlageLebensmittelAusExport.Klient_ID && a.LMO_ID == ((VP_Vorlage_LebensmittelOverride)vp_VorlageLebensmittelAusExport).LMO_ID);
                        foreach (VP_AufbauOverride vp_aufbau in v_aafbau)
                        {
                            if (vp_aufbau != null)
                            {
                                // Each build-up copy is joined to the client only through
                                // KontaktMenge_Klient, and the local variable is not used after
                                // that.
                                VP_AufbauOverride vpAufbau = new VP_AufbauOverride
                                {
                                    LMO_ID = ersatzLebensmittel.LMO_ID,
                                    LM_ID = lebensmittel.LM_ID,
                                    Menge = vp_aufbau.Menge,
                                    Datum = vp_aufbau.Datum,
                                    KontaktMenge_Klient = klient
                                };
                            }
                        }
                    }
                    else if (vp_VorlageLebensmittelAusExport != null)
                    {
                        BLS_LM_Inhaltstoffe lebensmittel = null;
                        BLS_LM_Inhaltstoffe lebensmittel_AusExport = null;
                        // The food for a plain entry is read from LebensmittelInVerzehrprotokoll
                        // when that list has any entries, and otherwise from
                        // Klient_LebensmittelInVerzehrprotokoll. The two lists are never searched
                        // together.
                        if (deserializeObject.LebensmittelInVerzehrprotokoll.Count > 0)
                        {
                            lebensmittel_AusExport = deserializeObject.LebensmittelInVerzehrprotokoll.Where(
                            l => l.LM_ID == vp_VorlageLebensmittelAusExport.LM_ID).FirstOrDefault();
                        }
                        else
                        {
                            lebensmittel_AusExport = deserializeObject.Klient_LebensmittelInVerzehrprotokoll.Where(
                            l => l.LM_ID == vp_VorlageLebensmittelAusExport.LM_ID).FirstOrDefault();

                        }
                        if (lebensmittel_AusExport != null)
                        {
                            if (lebensmittel_AusExport.IstRezept)
                            {
                                lebensmittel = importRezept(lebensmittel_AusExport);
                            }
                            else if (lebensmittel_AusExport.LM_Sammlung_ID != 4)
                            {
                                lebensmittel = pruefeLebensmittel(lebensmittel_AusExport);
                            }
                            else
                            {
                                lebensmittel = contextExport.BLS_LebensmittelMenge.OfType<BLS_LM_Inhaltstoffe>().Where(l => l.LM_Schluessel == lebensmittel_AusExport.LM_Schluessel).FirstOrDefault();
                            }
                        }
                        // A missing food shows the same message box as the override branch.
                        // Because of the else below, no template or build-up entries are created
                        // for it.
                        if (lebensmittel == null)
                        {
                            MessageBox.Show("not found");
                        }
                        else
                        {
                            // The plain template entry gets the target food ID in place of the ID
                            // from the file, and it is joined to the client through the navigation
                            // property.
                            VP_Vorlage_Lebensmittel vp_Vorlage = new VP_Vorlage_Lebensmittel
                            {
                                LM_ID = lebensmittel.LM_ID,
                                Position = vp_VorlageLebensmittelAusExport.Position,
                                istAktiv = vp_VorlageLebensmittelAusExport.istAktiv,
                                Klient_Vorlage_Parent_ID = vp_VorlageLebensmittelAusExport.Klient_Vorlage_Parent_ID,
                                KontaktMenge_Klient = klient
                            };

                            // Build-up entries are matched by the client and the food of the template
                            // entry from the file.
                            var v_aafbau = deserializeObject.Klient_VP_Aufbau.Where(a => 
                                a.Klient_ID == vp_VorlageLebensmittelAusExport.Klient_ID && a.LM_ID == vp_VorlageLebensmittelAusExport.LM_ID && !(a is VP_AufbauOverride));
                            foreach (var vp_aufbau in v_aafbau)
                            {
                                if (vp_aufbau != null)
                                {
                                    // Build-up entries keep the amount and date from the file and
                                    // take the target food ID in place of the ID from the file.
                                    VP_Aufbau vpAufbau = new VP_Aufbau
                                    {
                                        LM_ID = lebensmittel.LM_ID,
                                        Menge = vp_aufbau.Menge,
                                        Datum = vp_aufbau.Datum,
                                        KontaktMenge_Klient = klient
                                    };
                                }
                            }
                        }
                    }
                }

                // Comment and heading rows of the template are read from the file in Position
                // order, with no food lookup.
                var v_vorlage_kommentar = deserializeObject.Klient_VP_Kommentar.Where(v => v.Klient_ID == klientAusExport.Kontakt_ID).OrderBy(v => v.Position);
                foreach (VP_Vorlage_Kommentar vp in v_vorlage_kommentar)
                {
                    if (vp != null)
                    {
                        // Text, heading flag, position, active flag and parent ID are copied
                        // unchanged, and the new row is joined to the client through its
                        // navigation property.
                        VP_Vorlage_Kommentar vpKommentar = new VP_Vorlage_Kommentar
                        {
                            Text = vp.Text,
                            istUeberschrift = vp.istUeberschrift,
                            KontaktMenge_Klient = klient,
                            Position = vp.Position,
                            istAktiv = vp.istAktiv,
                            Klient_Vorlage_Parent_ID = vp.Klient_Vorlage_Parent_ID
                        };
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure in the loops above is logged with its message only, then replaced by
                // an exception naming the client, so the caller cannot tell which entry failed.
                BrivoFen.TelrobexLogger.getInstance().logWarning(e.Message);
                throw new Exception("Fehler beim Import des Verzehrprotokolls des klienten " + klient.Vorname + " " + klient.Nachname);
            }
        }
        #endregion
    }
}
