/*
 * Imports menu plans from a deserialized export into the target context, with their comment rows,
 * food rows and food overrides, and creates collections with an owner role. importSpeisenplan is
 * the entry point. It resolves the plan's collection, then reuses a plan already imported in this
 * run or one of the same name in that collection; otherwise it copies the plan and fills in its
 * comments and foods. Food rows pull in recipes, plain foods or overrides, and overrides are
 * resolved through checkIfLebensmittelOverrideExist. The methods share contextExport,
 * deserializeObject, the dictionary imported_LM_Rezept_SP_Var_dict (keyed both by exported plan
 * objects and by override IDs) and the lists that report existing, imported and failed elements.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class ALLEVIO_ImportExport_Form : Form
    {
        #region Speisenplan

        /// <summary>
        /// Returns the plan in the target database that matches the exported plan, creating it if
        /// needed; returns null when the collection ID is 0.
        /// </summary>
        private Speisenplan importSpeisenplan(Speisenplan speisenplanAusExport)
        {
            Speisenplan speisenplan = null;
            LM_Sammlung sammlung = deserializeObject.Sammlungen
                                        .Where(a => a.LM_Sammlung_ID == speisenplanAusExport.Sammlungs_ID)
                                        .FirstOrDefault();
            // The collection is the plan's own, found by its ID in the file. An ID of 0 is
            // treated as "no collection assigned", and no plan is imported.
            int sammlung_ID = getSammlungID(sammlung);
            // The stored name is compared with the FormatSQL form of the exported name, while the
            // status messages use the raw name.
            string speisenplanName = TelrobexFormat.FormatSQL(speisenplanAusExport.Name);

            // The dictionary is checked first, so a plan referenced twice in one run is reused
            // without querying the database again.
            if (imported_LM_Rezept_SP_Var_dict.ContainsKey(speisenplanAusExport))
            {
                speisenplan = (Speisenplan)imported_LM_Rezept_SP_Var_dict[speisenplanAusExport];
                string typElementExistiert = string.Format("Speisenplan: {0}", speisenplanAusExport.Name);
                // The plan is reported as existing only if neither list holds it yet, so a plan
                // imported earlier in this run is not reported a second time as existing.
                if (!elementExistiertList.Contains(typElementExistiert) && !elementImportiertList.Contains(typElementExistiert))
                {
                    elementExistiertList.Add(typElementExistiert);
                }
            }
            else if (sammlung_ID == 0)
            {
                // Keine Sammlung selektiert. Bitte zuerst Sammlung zuweisen
                MessageBox.Show("Keine Sammlung selektiert. Bitte zuerst Sammlung zuweisen", "",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                try
                {
                    // The match needs both name and collection, so a plan with the same name in
                    // another collection leads to a new copy.
                    speisenplan = contextExport.Speisenplan
                        .Where(s => s.Name == speisenplanName && s.Sammlungs_ID == sammlung_ID)
                        .FirstOrDefault();

                    if (speisenplan != null)
                    {
                        string typElementExistiert = string.Format("Speisenplan: {0}", speisenplanAusExport.Name);
                        if (!elementExistiertList.Contains(typElementExistiert) && !elementImportiertList.Contains(typElementExistiert))
                        {
                            elementExistiertList.Add(typElementExistiert);
                        }
                    }
                    else
                    {
                        // Import normale Spalten
                        speisenplan = contextExport.CopyEntity(speisenplanAusExport, false);
                        // The collection ID from the file belongs to the source data, so it is
                        // replaced by the ID resolved in the target.
                        speisenplan.Sammlungs_ID = sammlung_ID;
                        
                        // Anhängen der kopierten Entität im Kontext
                        contextExport.Speisenplan.AddObject(speisenplan);
                        // The plan is saved before its child rows are built, so the rows that link
                        // to it refer to a plan that is already stored.
                        contextExport.SaveChanges();
                        
                        // Importiere Untertabelle: SP_Aufbau_Kommentar
                        importSpeisenplanKommentare(speisenplan, speisenplanAusExport);

                        // Importiere Untertabelle: SP_Aufbau_Lebensmittel/ SP_Aufbau_Lebensmittel_Override
                        importSpeisenplanLebensmittel(speisenplan, speisenplanAusExport);

                        // This second save writes the comment and food rows, which reach the
                        // context only through their link to the plan.
                        contextExport.SaveChanges();

                        // Uses the new entity's name, the same text as the exported name unless
                        // CopyEntity changed it.
                        elementImportiertList.Add(string.Format("Speisenplan: {0}", speisenplan.Name));

                        // Add to Dic, so dont have to import it again
                        imported_LM_Rezept_SP_Var_dict.Add(speisenplanAusExport, speisenplan);
                    }
                }
                catch (Exception ex)
                {
                    // A failed plan is listed once under its exported name. The method then still
                    // returns whatever speisenplan held at the failure, for example the copied
                    // plan if the error came after CopyEntity.
                    string typElementError = string.Format("Fehlerhafter Speisenplan: {0}", speisenplanAusExport.Name);
                    if (!elementUnbekanntLMList.Contains(typElementError))
                    {
                        elementUnbekanntLMList.Add(typElementError);
                    }

                    BrivoFen.TelrobexLogger.showMessage(ex.Message, "Fehler beim Importieren der Speisenpläne",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error, ex);
                }
            }

            return speisenplan;
        }

        /// <summary>
        /// Rebuilds the plan's food rows in the target. Each exported row is mapped to a target
        /// food (and, for overrides, a target override) and linked to the new plan.
        /// </summary>
        private void importSpeisenplanLebensmittel(Speisenplan speisenplan, Speisenplan speisenplanAusExport)
        {
            // Declared outside the loop, but every branch of the lookup below assigns it again on
            // each pass.
            BLS_LM_Inhaltstoffe importedLebensmittel_entity = null;

            // Rows are selected by the exported SP_ID, that is, by the key from the source data,
            // not by the new plan's key.
            var SP_Aufbau_LM_Liste = deserializeObject.SpeisenplanLebensmittel
                            .Where(a => a.SP_ID == speisenplanAusExport.SP_ID);

            // Iteriere über alle Lebensmittel des aktuellen Speisenplans
            foreach (SP_Aufbau_Lebensmittel SP_Aufbau_LM_AusExport in SP_Aufbau_LM_Liste)
            {
                BLS_LM_Inhaltstoffe lebensmittel_AusExport = null;
                BLS_LebensmittelOverride LMO_AusExport = null;

                // The exact type is compared, so an override row never takes the plain food
                // branch. Here the lookup goes by LM_ID, and for overrides by LMO_ID and then
                // the LM_ID of the variation.
                if(SP_Aufbau_LM_AusExport.GetType() == typeof(SP_Aufbau_Lebensmittel))
                {
                    lebensmittel_AusExport = deserializeObject.LebensmittelInSpeisenplan
                                    .Where(a => a.LM_ID == SP_Aufbau_LM_AusExport.LM_ID)
                                    .FirstOrDefault();
                }
                else if(SP_Aufbau_LM_AusExport.GetType() == typeof(SP_Aufbau_LebensmittelOverride))
                {
                    // The override is found by its LMO_ID, and its base food is then found by the
                    // override's LM_ID.
                    LMO_AusExport = deserializeObject.LebensmittelOverrideInSpeisenplan
                                    .Where(a => a.LMO_ID == ((SP_Aufbau_LebensmittelOverride)SP_Aufbau_LM_AusExport).LMO_ID)
                                    .FirstOrDefault();
                    lebensmittel_AusExport = deserializeObject.LebensmittelInSpeisenplan
                                    .Where(a => a.LM_ID == LMO_AusExport.LM_ID)
                                    .FirstOrDefault();
                }   
                
                // There are three ways to resolve the food. A recipe goes to importRezept, a food
                // from any collection other than 4 goes to pruefeLebensmittel, and a food from
                // collection 4 is looked up by LM_Schluessel. For example, IstRezept false with
                // LM_Sammlung_ID 4 takes the key lookup.
                if (lebensmittel_AusExport.IstRezept)
                {
                    // Lebensmittel ist Rezept, muss zuerst überprüft und importiert werden
                    importedLebensmittel_entity = importRezept(lebensmittel_AusExport);
                }
                else if (lebensmittel_AusExport.LM_Sammlung_ID != 4)
                {
                    // Lebensmittel ist kein Rezept,  Prüfung ob Lebensmittel vorhanden
                    importedLebensmittel_entity = pruefeLebensmittel(lebensmittel_AusExport);
                }
                else
                {
                    // wenn SammlungID = 4 (Datenbankimport), mit LM_Schluessel prüfen, geht schneller
                    importedLebensmittel_entity = contextExport.BLS_LebensmittelMenge.OfType<BLS_LM_Inhaltstoffe>()
                        .Where(l => l.LM_Schluessel == lebensmittel_AusExport.LM_Schluessel)
                        .FirstOrDefault();

                    if (importedLebensmittel_entity == null)
                    {
                        // An unknown collection-4 food is listed once for each food name and plan,
                        // and its row is not created.
                        string typLMUnbekannt = string.Format("BLS 3.01: {0}Speisenplan: {1}", lebensmittel_AusExport.LM_Name, speisenplanAusExport.Name);
                        if (!elementUnbekanntLMList.Contains(typLMUnbekannt))
                        {
                            elementUnbekanntLMList.Add(typLMUnbekannt);
                        }
                    }
                }
                

                // Rows whose food could not be resolved are skipped, so the imported plan can have
                // fewer rows than the exported one.
                if (importedLebensmittel_entity != null)
                {
                    if (LMO_AusExport != null)
                    {
                        // LebensmittelOverride aus dem exportierten Speisenplan
                        BLS_LebensmittelOverride importedLMO_entity = checkIfLebensmittelOverrideExist(LMO_AusExport, importedLebensmittel_entity);

                        // Override rows link both the override and its base food. Neither row type
                        // is added to the context directly; each is attached through the
                        // Speisenplan link.
                        if (importedLMO_entity != null)
                        {
                            // Speisenplan zu importierendes Lebensmittel zuordnen
                            var importSP_Aufbau_Lebensmittel = new SP_Aufbau_LebensmittelOverride
                            {
                                Position = SP_Aufbau_LM_AusExport.Position,
                                BLS_LebensmittelOverride = importedLMO_entity,
                                BLS_LebensmittelMenge = importedLebensmittel_entity,
                                Menge = SP_Aufbau_LM_AusExport.Menge,
                                SP_Aufbau_Parent_ID = SP_Aufbau_LM_AusExport.SP_Aufbau_Parent_ID,
                                Speisenplan = speisenplan
                            };
                        }
                    }
                    else
                    {
                        // Speisenplan zu importierendes Lebensmittel zuordnen
                        var importSP_Aufbau_Lebensmittel = new SP_Aufbau_Lebensmittel
                        {
                            Position = SP_Aufbau_LM_AusExport.Position,
                            BLS_LebensmittelMenge = importedLebensmittel_entity,
                            Menge = SP_Aufbau_LM_AusExport.Menge,
                            Speisenplan = speisenplan,
                            SP_Aufbau_Parent_ID = SP_Aufbau_LM_AusExport.SP_Aufbau_Parent_ID
                        };
                    }
                }
                
            } //End foreach
        }

        /// <summary>
        /// Finds or creates the target override for an exported override under the given imported
        /// food. The order is: the dictionary keyed by the exported LMO_ID, then an existing
        /// override of that food with the same name, GP and unit, and otherwise a new override.
        /// </summary>
        private BLS_LebensmittelOverride checkIfLebensmittelOverrideExist(BLS_LebensmittelOverride lebensmittelOverride_AusExport, BLS_LM_Inhaltstoffe imported_LM)
        {
            // search in Dictionary
            if (imported_LM_Rezept_SP_Var_dict.ContainsKey(lebensmittelOverride_AusExport.LMO_ID))
            {
                return (BLS_LebensmittelOverride)imported_LM_Rezept_SP_Var_dict[lebensmittelOverride_AusExport.LMO_ID];
            }

            // prüfen ob die passende LebensmittelOverride bereits vorliegt
            IEnumerable<BLS_LebensmittelOverride> ExistingLMOs = imported_LM.BLS_LebensmittelOverride
                                        .Where(lmo => lmo.LM_Name == lebensmittelOverride_AusExport.LM_Name 
                                            && lmo.GP == lebensmittelOverride_AusExport.GP 
                                            && lmo.GP_Einheit_ID == lebensmittelOverride_AusExport.GP_Einheit_ID);

            // A matching override is returned without being added to the dictionary, so later rows
            // with the same LMO_ID run this query again.
            if (ExistingLMOs != null && ExistingLMOs.Count() > 0)
            {
                return ExistingLMOs.FirstOrDefault();
            }

            // create new BLS_LebensmittelOverride
            BLS_LebensmittelOverride importLebensmittelOverride_entity = new BLS_LebensmittelOverride
            {
                BLS_LebensmittelMenge = imported_LM,
                LM_Name = lebensmittelOverride_AusExport.LM_Name,
                GP_Einheit_ID = lebensmittelOverride_AusExport.GP_Einheit_ID,
                GP = lebensmittelOverride_AusExport.GP
            };

            // Add to context
            contextExport.BLS_LebensmittelOverride.AddObject(importLebensmittelOverride_entity);
           
            // Save new BLS_LebensmittelOverride to DB
            contextExport.SaveChanges();

            // Importiere Untertabelle: Zusatzstoffe
            assignZusatzstoffeOverrideToLebensmittel(lebensmittelOverride_AusExport, importLebensmittelOverride_entity);

            // Add to Dic, so dont have to import it again
            imported_LM_Rezept_SP_Var_dict.Add(lebensmittelOverride_AusExport.LMO_ID, importLebensmittelOverride_entity);

            // The new override is saved before its additives are assigned and is then recorded by
            // LMO_ID so later rows reuse it.
            return importLebensmittelOverride_entity;
        }

        /// <summary>
        /// Copies every exported comment row of the plan, with text, row type, daily-intake share
        /// and font and color settings, onto the new plan.
        /// </summary>
        private void importSpeisenplanKommentare(Speisenplan speisenplan, Speisenplan speisenplanAusExport)
        {
            var TELROBEX_SP_Aufbau_Kommentar_pruefung = deserializeObject.SpeisenplanKommentar
                        .Where(a => a.SP_ID == speisenplanAusExport.SP_ID);

            // Iteriere über alle Kommentare des Speisenplans
            foreach (SP_Aufbau_Kommentar SP_Aufbau_Kommentar_AusExport in TELROBEX_SP_Aufbau_Kommentar_pruefung)
            {
                // The new comment is not added to the context explicitly; it becomes tracked
                // through its Speisenplan link and is written by the SaveChanges below.
                var neueSpAufbauKommentar = new SP_Aufbau_Kommentar
                {
                    SP_Aufbau_Parent_ID = SP_Aufbau_Kommentar_AusExport.SP_Aufbau_Parent_ID,
                    Position = SP_Aufbau_Kommentar_AusExport.Position,
                    Text = SP_Aufbau_Kommentar_AusExport.Text,
                    istUeberschrift = SP_Aufbau_Kommentar_AusExport.istUeberschrift,
                    Zeilentyp = SP_Aufbau_Kommentar_AusExport.Zeilentyp,
                    AnteilTageszufuhr = SP_Aufbau_Kommentar_AusExport.AnteilTageszufuhr,
                    istFettSchrift = SP_Aufbau_Kommentar_AusExport.istFettSchrift,
                    istKursivSchrift = SP_Aufbau_Kommentar_AusExport.istKursivSchrift,
                    Hintergrund_R = SP_Aufbau_Kommentar_AusExport.Hintergrund_R,
                    Hintergrund_G = SP_Aufbau_Kommentar_AusExport.Hintergrund_G,
                    Hintergrund_B = SP_Aufbau_Kommentar_AusExport.Hintergrund_B,
                    Vordergrund_B = SP_Aufbau_Kommentar_AusExport.Vordergrund_B,
                    Vordergrund_G = SP_Aufbau_Kommentar_AusExport.Vordergrund_G,
                    Vordergrund_R = SP_Aufbau_Kommentar_AusExport.Vordergrund_R,
                    Speisenplan = speisenplan
                };
            }

            // Runs even when the plan has no comments, and only then saves the rows created in the
            // loop.
            contextExport.SaveChanges();
        }       
        #endregion


        #region Sammlung
        /// <summary>
        /// Keeps the collection's own type; the other overload allows a different type.
        /// </summary>
        private LM_Sammlung importSammlung(LM_Sammlung sammlung, Benutzer benutzer)
        {
            return importSammlung(sammlung, sammlung.Typ, benutzer);
        }

        /// <summary>
        /// Reuses a target collection with the same name and type. Otherwise it creates one and
        /// makes the given user its owner.
        /// </summary>
        private LM_Sammlung importSammlung(LM_Sammlung sammlung, string neuerSammlungTyp, Benutzer benutzer)
        {
            LM_Sammlung neueSammlung = contextExport.LM_Sammlung
                                        .Where(s => s.SammlungName == sammlung.SammlungName && s.Typ == neuerSammlungTyp)
                                        .FirstOrDefault();

            if (neueSammlung == null)
            {
                neueSammlung = new LM_Sammlung
                {
                    SammlungName = sammlung.SammlungName,
                    Typ = neuerSammlungTyp,
                    Oeffentlich = sammlung.Oeffentlich,
                    Gesperrt = sammlung.Gesperrt,
                    Zeitstempel = sammlung.Zeitstempel,
                    Bemerkung = sammlung.Bemerkung
                };
                contextExport.LM_Sammlung.AddObject(neueSammlung);

                // The owner role is taken from the role list in the file by the BESITZER_ROLLE
                // constant, and only its Rollen_ID is used.
                TELROBEX.ALLEVIO.Lib.Rollen rolle = deserializeObject.BenutzerRollen
                                                .Where(r => r.Rollen_ID == TelrobexConstants.BESITZER_ROLLE)
                                                .FirstOrDefault();

                // The link is not added explicitly; it refers to the new collection and the user
                // and is saved together with them.
                Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen benutzer_rollen =
                        new Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen
                        {
                            Rollen_ID = rolle.Rollen_ID,
                            Benutzer_ID = benutzer.Kontakt_ID,
                            LM_Sammlung = neueSammlung,
                            KontaktMenge_Benutzer = benutzer,
                        };

                try
                {
                    // Only runs when the collection was created; an existing collection is
                    // returned without saving.
                    contextExport.SaveChanges();
                }
                catch(Exception e) 
                {
                    // The original message is only logged as a warning. The exception thrown to
                    // the caller names just the user.
                    BrivoFen.TelrobexLogger.getInstance().logWarning(e.Message);
                    throw new Exception("Fehler beim Import der Sammlung des Benutzers " + benutzer.Benutzername);
                }
            }

            return neueSammlung;
        }
        #endregion

    }
}
