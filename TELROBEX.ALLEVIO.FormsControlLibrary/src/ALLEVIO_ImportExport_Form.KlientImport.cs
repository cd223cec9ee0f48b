/*
 * Imports one exported client into the database context, starting from a tree node whose Name
 * holds the client's export ID. pruefe_Klient looks that client up in deserializeObject and skips
 * it if its ID is already in the archive list. It then chooses the owning user: in administrative
 * mode it matches or imports the exported user, otherwise it takes klientContext's user. If no
 * client with the same first name, last name and birthday exists, importKlient copies the client
 * and its dependent data into contextExport and saves twice. Results go into shared string lists
 * for imported, already existing and faulty elements.
 */
using System;
using System.Data.Entity.Core.Objects;
using System.Linq;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;
using System.Windows.Forms;
using System.Xml.Serialization;
using TELROBEX.ALLEVIO.ImportExport;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class ALLEVIO_ImportExport_Form : Form
    {
        /// <summary>
        /// Prüft einen Klienten aus dem Export und importiert ihn, falls er noch nicht vorhanden ist
        /// </summary>
        private void pruefe_Klient(TreeNode klient)
        {
            int neu_benutzer_id = 0;

            String name = String.Empty;

            /*Name extrahieren*/
            String[] tmp = klient.Text.Split('_');

            //get id
            int klient_ID = Convert.ToInt32(klient.Name);

            //templ: "geholtes Geburtsdatum " ist  das Geburtsdatum des Klienten " Klient 1 "  ODER " Klient 2 " u.s.w.
            var templ = deserializeObject.Klient.Where(k => k.Kontakt_ID == klient_ID).FirstOrDefault();

            //The data from the template that was created in the export will be passed to the import (vorname, nachname, geburtstag)
            var vorname = templ.Vorname;
            var nachname = templ.Nachname;
            var geburtstag = templ.Geburtstag;

            //Archiv ?
            if (!elementImportiertArchiveList.Contains("Klient: " + klient_ID))
            {
                // Only administrative mode resolves an owner from the export; otherwise the client
                // is always owned by the context's current user.
                if (isAdministrativ)
                {
                    // Only the first role entry for this client is used, even if the export holds
                    // several.
                    var rollenAusExport = deserializeObject.Benutzer_Klienten_Rollen.Where(b => b.Klient_ID == klient_ID).FirstOrDefault();
                    Benutzer benutzerAusExport = null;

                    // Without a role entry or its user in the export (a client file holds no users),
                    // the current context user is used.
                    if(rollenAusExport!=null)
                    benutzerAusExport = deserializeObject.Benutzer.Where(b => b.Kontakt_ID == rollenAusExport.Benutzer_ID).FirstOrDefault();
                    if(benutzerAusExport==null)
                    benutzerAusExport = contextExport.KontaktMenge.OfType<Benutzer>().Where(b => b.Kontakt_ID == klientContext.Benutzer_ID).FirstOrDefault();
                    Benutzer b1 = null;
                    // An exported user with Kontakt_ID 1 is not matched by name but mapped
                    // straight to the context's current user.
                    if (benutzerAusExport.Kontakt_ID == 1)
                    {
                        b1 = contextExport.KontaktMenge.OfType<Benutzer>()
                            .Where(b => b.Kontakt_ID == klientContext.Benutzer_ID).FirstOrDefault();
                    }
                    else
                    {
                        // A local user is matched by first and last name only; with duplicates,
                        // the first row found wins.
                        b1 = contextExport.KontaktMenge.OfType<Benutzer>().
                            Where(b => b.Vorname == benutzerAusExport.Vorname && b.Nachname == benutzerAusExport.Nachname)
                            .FirstOrDefault();
                    }

                    // When no local user matches, the user is imported together with its
                    // ingredient configuration and templates before the client can be assigned to
                    // it.
                    if (b1==null)
                    {
                        try
                        {
                            // import von Benutzer
                            b1 = importBenutzer(benutzerAusExport);

                            //Benutzer Inhaltsstoffe neu aufbauen
                            importBenutzerInhaltsstoffeKonfig(b1);

                            //Wunschkonstellationen generieren
                            importVorlagenDesBenutzers(b1, benutzerAusExport);
                        }
                        catch (Exception ex)
                        {
                            // If any of the three user import steps fails, the client is recorded
                            // as faulty and is not imported.
                            BrivoFen.TelrobexLogger.showMessage("Benutzer konnte nicht importiert werden!", "Fehler",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk, ex);
                            var benutzerFehlerStr = "Fehlerhafter Klient: " + vorname + " " + nachname;
                            // Duplicate-free by text, so two faulty clients with the same name
                            // share one entry.
                            if (!elementUnbekanntLMList.Contains(benutzerFehlerStr))
                            {
                                elementUnbekanntLMList.Add(benutzerFehlerStr);
                            }
                            // Returning here leaves the archive key unset, so a later call for the
                            // same ID tries the import again.
                            return;
                        }

                        // Reached only after a successful user import, so b1 is set here.
                        neu_benutzer_id = b1.Kontakt_ID;
                    }
                    else
                    {
                        neu_benutzer_id = b1.Kontakt_ID;
                    }
                }
                else
                {
                    neu_benutzer_id = klientContext.Benutzer_ID;
                }

                // Existence is judged by first name, last name and birthday, not by the exported
                // ID; all three must be equal.
                Klient neuer_klient = contextExport.KontaktMenge.OfType<Klient>()
                    .Where(k => k.Vorname == vorname && k.Nachname == nachname && k.Geburtstag == geburtstag)
                    .FirstOrDefault();

                if (neuer_klient == null)
                {
                    try
                    {
                        //import von Klient
                        importKlient(deserializeObject, klient_ID, neu_benutzer_id);

                        elementImportiertList.Add("Klient: " + vorname + " " + nachname);
                        // The archive key uses the export ID, for example "Klient: 7" for node
                        // Name "7". A second call with that ID then goes straight to the existing
                        // list.
                        elementImportiertArchiveList.Add("Klient: " + klient_ID);
                    }
                    catch (Exception ex)
                    {
                        // A failed client import is reported only through the error list; the
                        // method then ends normally.
                        var klientFehlerStr = "Fehlerhafter Klient: " + vorname + " " + nachname;

                        if (!elementUnbekanntLMList.Contains(klientFehlerStr))
                        {
                            elementUnbekanntLMList.Add(klientFehlerStr);
                        }
                    }

                }
                else
                {
                    elementExistiertList.Add("Klient: " + vorname + " " + nachname);
                }
            }
            else
            {
                // The ID is already in the archive list, so the client counts as existing without
                // a database query.
                elementExistiertList.Add("Klient: " + vorname + " " + nachname);
            }
        }

        #region "Klient importieren"

        /// <summary>
        /// Importiert den kompletten Klient
        /// </summary>
        public void importKlient(ObjectToSerialize deserializeObject, int klient_ID, int benutzer_ID)
        {
            Speisenplan neu_speiseplan = null;

            //Klient anhand der gespeicherten Id, z.B. ID1=1_Klient
            var klientAusExport = deserializeObject.Klient.Where(k => k.Kontakt_ID == klient_ID).FirstOrDefault();

            // The exported client is copied into a new entity and added as a new contact. Its
            // dependents are attached before the first save so that one SaveChanges writes them
            // together.
            var neuer_klient = contextExport.CopyEntity(klientAusExport, false);
            contextExport.KontaktMenge.AddObject(neuer_klient);

            //Kind Importieren
            importKind(neuer_klient, klientAusExport);
            //Klient Attribute Importieren
            importKlientAttribute(neuer_klient, klientAusExport);
            //Klient Energievorgaben Importieren
            importKlientEnergievorgaben(neuer_klient, klientAusExport);
            //Klient InhaltsstoffVorgaben Importieren
            importKlientInhaltsstoffVorgaben(neuer_klient, klientAusExport);
            //Klient Sitzungsprotokoll Importieren
            importKlientSitzungsprotokoll(neuer_klient, klientAusExport);
            //Klient VerzehrProtokoll Importieren
            importKlientVerzehrprotokoll(neuer_klient, klientAusExport);

            // This first save assigns the new client its Kontakt_ID; the parameters, the meal plan
            // and the role below need that ID, so this order must be kept.
            try
            {
                // importKlientParameter, the meal plan link and importKlientRollen all read
                // neuer_klient.Kontakt_ID, so they must come after this call.
                contextExport.SaveChanges();
            }
            catch (Exception ex)
            {
                BrivoFen.TelrobexLogger.getInstance().logWarning(ex.Message);
                // The thrown exception carries only the client's name; the original message goes
                // only to the log. pruefe_Klient catches it and lists the client as faulty.
                throw new Exception("Fehler beim Import des Klienten  " + neuer_klient.Vorname + " " + neuer_klient.Nachname);
            }

            //Klient Parameter Importieren
            importKlientParameter(neuer_klient, klientAusExport);

            // Without SP_ID in the export, the client gets no meal plan and neu_speiseplan stays
            // null.
            if (klientAusExport.SP_ID != null)
            {
                var export_speiseplan = this.deserializeObject.Speisenplan.Where(s => s.SP_ID == klientAusExport.SP_ID)
                        .FirstOrDefault();

                //Alten Speisenplan importieren wenn vorhanden
                if (export_speiseplan != null)
                {
                    // importSpeisenplan may return null, in which case the client keeps no meal
                    // plan link.
                    neu_speiseplan = importSpeisenplan(export_speiseplan);

                    //haben wir ihn importieren können?
                    if (neu_speiseplan != null)
                    {
                        // The link is set in both directions: the client points to the plan and
                        // the plan points back to the client's new Kontakt_ID.
                        neuer_klient.SP_ID = neu_speiseplan.SP_ID;
                        // The exported area ID is not kept; the imported plan gets area ID 0.
                        neu_speiseplan.GV_Bereich_ID = 0;
                        neu_speiseplan.Klient_ID = neuer_klient.Kontakt_ID;
                    }
                }
            }

            //Benutzer Klienten Rollen Importieren
            importKlientRollen(neuer_klient, klientAusExport, benutzer_ID);

            try
            {
                // The second save writes the parameters, the meal plan links and the owner role
                // added after the first save.
                contextExport.SaveChanges();
            }
            catch (Exception ex)
            {
                BrivoFen.TelrobexLogger.getInstance().logWarning(ex.Message);
                throw new Exception("Fehler beim Import des Klienten  " + neuer_klient.Vorname + " " + neuer_klient.Nachname);
            }
        }

        /// <summary>
        /// Kind Importieren
        /// </summary>
        private void importKind(Klient klient, Klient klient_AusExport)
        {
            // Only the first Kind with the exported client's Kontakt_ID is copied; if there is
            // none, nothing is added.
            if (deserializeObject.Kind.Any(k => k.Kontakt_ID == klient_AusExport.Kontakt_ID))
            {
                var kind = deserializeObject.Kind.Where(k => k.Kontakt_ID == klient_AusExport.Kontakt_ID).FirstOrDefault();

                var neuer_kind = contextExport.CopyEntity(kind, false);
                // The link is set through the navigation property, so the key is filled in when
                // the context saves.
                neuer_kind.KontaktMenge_Klient = klient;
                contextExport.KontaktMenge_Kind.AddObject(neuer_kind);
            }
        }

        /// <summary>
        /// KlientRollen Importieren
        /// </summary>
        private void importKlientRollen(Klient klient, Klient klientAusExport, int benutzer_ID)
        {

            // Each imported client gets exactly one owner role (BESITZER_ROLLE) for the given
            // user. Its Klient_ID is only valid after the first save.
            Benutzer_Klienten_Rollen rolle = new Benutzer_Klienten_Rollen()
            {
                Klient_ID = klient.Kontakt_ID,
                Rollen_ID = TelrobexConstants.BESITZER_ROLLE,
                Benutzer_ID = benutzer_ID
            };
            contextExport.Benutzer_RollenMenge.AddObject(rolle);
        }

        /// <summary>
        /// Klient Paramter importieren
        /// </summary>
        private void importKlientParameter(Klient klient, Klient klient_AusExport)
        {
            /* Parameter aus dem ExportObject -> in Datenbank speichern! */
            var export_paramter = deserializeObject.Parameter;
            // Only parameter rows of the exported client are taken; each one becomes a new
            // Klient_Parameter row for the new client.
            var kp = deserializeObject.Klient_Parameter.Where(k => k.Kontakt_ID == klient_AusExport.Kontakt_ID);
            
            foreach (var param in kp)
            {
                // If the export holds no parameter list, the exported Parameter_ID is used
                // unchanged.
                int? para_id = param.Parameter_ID;

                if (export_paramter != null && export_paramter.Count > 0)
                {
                    // The exported ID is translated through its Schluessel. For example, export ID
                    // 12 with key K maps to the local parameter with key K, say ID 30, and the new
                    // row then uses 30.
                    var schluessel = export_paramter.Where(p => p.Parameter_ID == param.Parameter_ID).Select(p => p.Schluessel).FirstOrDefault();

                    para_id = contextExport.ParameterMenge.Where(p => p.Schluessel == schluessel)
                        .Select(p => (int?)p.Parameter_ID).FirstOrDefault();
                }

                // A parameter with no local counterpart is reported in a message box and skipped;
                // the other parameters are still imported.
                if (para_id==null)
                {
                    System.Windows.Forms.MessageBox.Show("Klient: "+klient.Nachname+"\nParameter: "+param.Parameter_ID,"Fehler beim Parameterimport");
                    continue;
                }
                try
                {
                    var neuer_param = new Klient_Parameter
                    {
                        Kontakt_ID = klient.Kontakt_ID,
                        Termin = param.Termin,
                        Freitext = param.Freitext,
                        Parameter_ID = para_id,
                        Parameter_Wert = param.Parameter_Wert
                    };
                    // The row is only added here; it is written by importKlient's second
                    // SaveChanges.
                    contextExport.Klient_TerminMenge.AddObject(neuer_param);
                }
                catch (Exception e)
                {
                    throw e;
                }

            }
        }

        #endregion
    }
}
