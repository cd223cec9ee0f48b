/*
 * Handles renaming and deleting recipes, removing ingredient rows, and deferred display refreshes
 * for the recipe management control. Both rename paths load the recipe, record its current name in
 * aktuelRezeptName and open Form_Umbenennen. Form_Umbenennen calls UmbenennenEingabeValidating,
 * which reads that field so the recipe's own name is not counted as a duplicate. A confirmed
 * rename is saved through contextRezeptverwaltung, and the header and the three search lists are
 * refreshed. loeschenRezept deletes only recipes that nothing else references, and undoes its
 * pending deletions if saving fails. aktualisiereAnzeige collects refresh flags and applies them
 * only once the control has a parent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Xml.Serialization;
using System.Linq.Expressions;

using TELROBEX.ALLEVIO.Lib;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.TELROBEXSystem;
using TELROBEX.ALLEVIO.ImportExport;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_Rezeptverwaltung : UC_Vorlage
    {
        /// <summary>
        /// Validator passed to Form_Umbenennen: setting Cancel to true with a Fehlertext rejects
        /// the input, and setting it to false accepts it. Names are checked for duplicates across
        /// all recipe collections that Queries.sucheSammlungen returns for the current user.
        /// </summary>
        private void UmbenennenEingabeValidating(Object sender, Form_Umbenennen.EingabeValidatingEventArgs eargs)
        {
            // wenn der neue Name mit einem der vorhandenen Namen übereinstimmt, zeige Fehlermeldung
            //Select Gruppe Name
            var betriebssamml = Queries.sucheSammlungen(contextRezeptverwaltung,klientcontext.Benutzer_ID,false,"R").ToList();
            // Builds a string predicate in which "it" refers to each BLS_LebensmittelMenge row.
            // There is one clause per collection, matching the new name inside that collection
            // while excluding rows that still carry the current name.
            var sammlungsFilter = string.Empty;
            foreach (LM_Sammlung blssamml in betriebssamml)
            {
                // After the first clause the text already contains "it.LM_Sammlung_ID", so every
                // later clause is joined with OR. For collections 5 and 7 the result is
                // "it.LM_Name = 'X' AND it.LM_Sammlung_ID = 5 AND it.LM_Name <> 'Alt' OR
                // it.LM_Name = 'X' AND it.LM_Sammlung_ID = 7 AND ...". AND binds tighter than OR,
                // so each clause stays grouped.
                if (sammlungsFilter.Contains("it.LM_Sammlung_ID"))
                {
                    sammlungsFilter += " OR ";
                }
                sammlungsFilter += " it.LM_Name = '" + TelrobexFormat.FormatSQL(eargs.Eingabe) +
                            "' AND it.LM_Sammlung_ID = " + blssamml.LM_Sammlung_ID + " AND  it.LM_Name <> '" + TelrobexFormat.FormatSQL(aktuelRezeptName) + "'";
            }

            // The filter has already been built at this point, but an empty input is rejected
            // before the filter is ever run.
            if (string.IsNullOrEmpty(eargs.Eingabe))
            {
                eargs.Fehlertext = "Bitte geben Sie einen gültigen Namen für das Rezept ein";
                eargs.Cancel = true;
                return;
            }
            else if (contextRezeptverwaltung.BLS_LebensmittelMenge.Where(sammlungsFilter).Count() > 0)
            {
                eargs.Fehlertext = "Name des Rezepts existiert bereits. Bitte geben Sie einen anderen Namen ein.";
                eargs.Cancel = true;
                return;
            }
            // Input is accepted when it is non-empty and no matching row exists in any of the
            // user's recipe collections.
            eargs.Cancel = false;
        }
        /// <summary>
        /// Renames the recipe currently open in the control, identified by rezept_id, with no
        /// permission check.
        /// </summary>
        public void rezept_Umbenennen()
        {
            // Frage nach neuem Namen und benenne Rezept um

            BLS_LM_Inhaltstoffe tmpl = contextRezeptverwaltung.BLS_LebensmittelMenge.OfType<BLS_LM_Inhaltstoffe>().Where(r => r.LM_ID == this.rezept_id).FirstOrDefault();
            
            string rezeptname = tmpl.LM_Name;
            // Must be set before the dialog opens, because the validator reads it to exclude the
            // unchanged name.
            aktuelRezeptName = tmpl.LM_Name;
            Form_Umbenennen formName = new Form_Umbenennen(contextRezeptverwaltung, klientcontext, "R");
            Form_Umbenennen.EingabeValidating eVal_formName = new Form_Umbenennen.EingabeValidating(UmbenennenEingabeValidating);
            // The dialog writes the entered name back through ref rezeptname, so rezeptname still
            // holds the old name if the user cancels.
            System.Windows.Forms.DialogResult dlgResult = formName.ShowDialog("Rezept umbenennen", "Bitte geben Sie einen neuen Namen an", eVal_formName, ref rezeptname);
            // Any result other than Cancel counts as confirmation.
            if (System.Windows.Forms.DialogResult.Cancel != dlgResult)
            {
                tmpl.LM_Name = rezeptname;
                contextRezeptverwaltung.SaveChanges();

                lbl_Ueberschrift.Text = "Rezept - " + rezeptname;

                // All three searches are refreshed so that every list showing the recipe picks up
                // the new name.
                aktualisierenRezeptsuche();
                aktualisierenLMSchnellsuche();
                aktualisierenLebensmittelsuche();
            }
        }
        /// <summary>
        /// Renames the recipe with ID rz_id, but only if the user owns or contributes to the recipe
        /// collection that contains it.
        /// </summary>
        public void rezept_Umbenennen(int rz_id)
        {
            var sammlungIds = (from samml in contextRezeptverwaltung.BLS_LebensmittelMenge where (samml.LM_ID ==rz_id) select samml.LM_Sammlung_ID);
            int samung = -1;
            // If several rows match, the last collection ID read wins. If no row matches, samung
            // keeps the value -1.
            foreach (int i in sammlungIds)
            {
                samung = Convert.ToInt32(i);
            }

            // Looks for a collection of type "R" with ID samung in which the current user holds
            // the owner or contributing role. A null result means the user lacks rename rights.
            LM_Sammlung betrieb = (from sammlung in contextRezeptverwaltung.LM_Sammlung
                                   join r in contextRezeptverwaltung.Benutzer_RollenMenge.OfType<Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen>()
                                   on sammlung.LM_Sammlung_ID equals r.Sammlung_ID
                                   where sammlung.Typ == "R" && r.Benutzer_ID == this.klientcontext.Benutzer_ID && (r.Rollen_ID == TelrobexConstants.BESITZER_ROLLE || r.Rollen_ID == TelrobexConstants.MITWIRKEN_ROLLE) && sammlung.LM_Sammlung_ID == samung
                                   select sammlung).FirstOrDefault();
           
            if (betrieb != null)
            {

                // Frage nach neuem Namen und benenne Rezept um

                BLS_LM_Inhaltstoffe tmpl = contextRezeptverwaltung.BLS_LebensmittelMenge.OfType<BLS_LM_Inhaltstoffe>().Where(r => r.LM_ID == rz_id).FirstOrDefault();
                
                string rezeptname = tmpl.LM_Name;
                aktuelRezeptName = tmpl.LM_Name;
                Form_Umbenennen formName = new Form_Umbenennen(contextRezeptverwaltung, klientcontext, "R");
                Form_Umbenennen.EingabeValidating eVal_formName = new Form_Umbenennen.EingabeValidating(UmbenennenEingabeValidating);
                System.Windows.Forms.DialogResult dlgResult = formName.ShowDialog("Rezept umbenennen", "Bitte geben Sie einen neuen Namen an", eVal_formName, ref rezeptname);
                if (System.Windows.Forms.DialogResult.Cancel != dlgResult)
                {
                    tmpl.LM_Name = rezeptname;
                    contextRezeptverwaltung.SaveChanges();

                    lbl_Ueberschrift.Text = "Rezept - " + rezeptname;

                    aktualisierenRezeptsuche();
                    aktualisierenLMSchnellsuche();
                    aktualisierenLebensmittelsuche();
                }
            }
            else
            {
                MessageBox.Show("Fehlende Rechte für das Umbenennen des Rezeptes.");
            }
        }
        /// <summary>
        /// Asks for confirmation and returns true only if the recipe was deleted and saved. A
        /// recipe that other data refers to is left alone and false is returned without refreshing
        /// the lists.
        /// </summary>
        public bool loeschenRezept()
        {
            bool loeschen = false;
            // The question reuses the header text, which holds "Rezept - " plus the recipe name.
            System.Windows.Forms.DialogResult response = System.Windows.Forms.MessageBox.Show("Möchten Sie das " + lbl_Ueberschrift.Text +" wirklich löschen?", "Warnung", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if(response == DialogResult.Yes)
            {
                // Wir können keine Rezepte löschen, die in der Bedarfsberechnung eingehen
                var Lebensmittel = contextRezeptverwaltung.SP_AufbauMenge.OfType<SP_Aufbau_Lebensmittel>().Where(s => s.LM_ID == rezept_id).FirstOrDefault();
                // These three lookups check meal plan entries, templates, and other recipes that
                // use this recipe as an ingredient (Bestandteil_ID).
                var Vorlagen = contextRezeptverwaltung.VP_Vorlage.OfType<VP_Vorlage_Lebensmittel>().Where(s => s.LM_ID == rezept_id).FirstOrDefault();
                var Rezept_Rezept = contextRezeptverwaltung.RZ_Aufbau.OfType<RZ_Aufbau_Lebensmittel>().Where(s => s.Bestandteil_ID == rezept_id).FirstOrDefault();
                
                if (Lebensmittel != null || Vorlagen != null || Rezept_Rezept != null)
                {
                    // Pop out
                    System.Windows.Forms.MessageBox.Show("Rezept konnte nicht gelöscht werden, da es in Beziehung mit Speisenplänen, Verzehrprotokolle oder anderen Rezepten steht.");
                    return false;
                }
                // Collects every row tied to rezept_id: the recipe's own composition rows, its
                // Rezept rows, its food entries and, further down, its overrides. All of them are
                // only marked as deleted here.
                var lebensmittelRezept = contextRezeptverwaltung.BLS_LebensmittelMenge.Where(lmRezept => 
                    lmRezept.LM_ID == rezept_id);
                var rezeptpartLebensmittel = contextRezeptverwaltung.Rezept.Where(lmRezept =>
                    lmRezept.LM_ID == rezept_id);
                var zutatenListe = contextRezeptverwaltung.RZ_Aufbau.Where(lmRezept =>
                    lmRezept.LM_ID == rezept_id);

                // Each DeleteObject only marks the object in the context, so nothing reaches the
                // database until the single SaveChanges call below.
                foreach (var zutat in zutatenListe)
                {
                    contextRezeptverwaltung.RZ_Aufbau.DeleteObject(zutat);
                }
                foreach (var partLebensmittel in rezeptpartLebensmittel)
                {
                    contextRezeptverwaltung.Rezept.DeleteObject(partLebensmittel);
                }
                foreach (var lebensmittel in lebensmittelRezept)
                {
                    contextRezeptverwaltung.BLS_LebensmittelMenge.DeleteObject(lebensmittel);
                }
                var listOvr = contextRezeptverwaltung.BLS_LebensmittelOverride.Where(
                    ovr => ovr.LM_ID == rezept_id);
                foreach (var item in listOvr)
                {
                    contextRezeptverwaltung.BLS_LebensmittelOverride.DeleteObject(item);
                }

                try
                {
                    // If saving fails, the message is shown, the deletions are taken back in the
                    // context and the method returns false.
                    contextRezeptverwaltung.SaveChanges();
                    // Pop out
                    System.Windows.Forms.MessageBox.Show("Das Rezept wurde erfolgreich gelöscht.", "Fehler",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    loeschen = true;
                }
                catch (Exception e)
                {
                    // Entity entries sort before relationship entries, since false orders before
                    // true, and then each is reset to Unchanged. This keeps the failed deletions
                    // from being sent again by a later SaveChanges on the same context.
                    foreach (var entry in contextRezeptverwaltung.ObjectStateManager.GetObjectStateEntries(EntityState.Deleted).OrderBy(en => en.IsRelationship).ToList())
                    {
                        entry.ChangeState(EntityState.Unchanged);
                    }
                    // Pop out
                    BrivoFen.TelrobexLogger.showMessage("Rezept konnte nicht gelöscht werden. (" + e.Message + ")", "Fehler",
                                             MessageBoxButtons.OK, MessageBoxIcon.Asterisk, e);
                    loeschen = false;
                }
            }
            // Runs after a successful delete, a failed save, and also after the user answered No.
            aktualisierenRezeptsuche();
            aktualisierenLMSchnellsuche();
            aktualisierenLebensmittelsuche();
            return loeschen; 
        }

        /// <summary>
        /// Removes every selected row of the active recipe grid and then recalculates quantities
        /// and nutrients. Nothing happens if no row is selected.
        /// </summary>
        public void loeschenZutat()
        {
            if (activeRezeptGrid.SelectedRows.Count != 0)
            {
                foreach (DataGridViewRow row in activeRezeptGrid.SelectedRows)
                {
                    // aus der DB löschen
                    activeRezeptGrid.removeActiveGridRow(row.Index);
                }
                // Nährwerte neu berechnen und anzeigen
                try
                {
                    // The servings count is parsed from txt_Personen. Non-numeric text makes
                    // Convert.ToInt32 throw, and that lands in the catch below.
                    rechneRezeptmengen(Convert.ToInt32(txt_Personen.Text));
                    berechnenInhaltsstoffe();
                    aktualisierenRezeptsuche();
                }
                catch (Exception ex)
                {
                    // The error is shown only while rows remain. Once the grid is empty a failed
                    // calculation is silently ignored.
                    if (activeRezeptGrid.Rows.Count != 0)
                    {
                        BrivoFen.TelrobexLogger.showMessage("Nährstoffmengen konnten nicht errechnet werden!", "Fehler", 
                                                 MessageBoxButtons.OK, MessageBoxIcon.Asterisk, ex);
                    }
                    // Returning here skips the mengenUmrechnen reset below.
                    return;
                }
                if (activeRezeptGrid.Rows.Count == 0)
                {
                    // With the last row gone, the quantity conversion flag is turned off.
                    mengenUmrechnen = false;
                }
            }
        }
        /// <summary>
        /// Adds the incoming flags to aktualisierenFlags without duplicates, so repeated requests
        /// do not reload twice. While the control has no Parent the flags stay pending until a
        /// later call finds one; sender is not used.
        /// </summary>
        public override void aktualisiereAnzeige(Control sender, List<Aktualisieren> flags) 
        {
            foreach (Aktualisieren aktualisieren in flags)
            {
                if (!(aktualisierenFlags.Contains(aktualisieren)))
                {
                    aktualisierenFlags.Add(aktualisieren);
                }
            }
            if (Parent != null)
            {
                if (aktualisierenFlags.Contains(Aktualisieren.InhKonfig))
                {
                    ladeSchemas();
                }

                if (aktualisierenFlags.Contains(Aktualisieren.Sammlungen))
                {
                    bindingSource_Sammlung.DataSource = getSammlungenInList();
                }
                if (aktualisierenFlags.Contains(Aktualisieren.Untergruppen))
                {
                    var list = Queries.gibUntergruppen(contextRezeptverwaltung, klientcontext.Benutzer_ID, "R");
                    bindingSource_Untergruppe.DataSource = list.ToList();
                }

                // Cleared only after processing, which is why pending flags survive calls made
                // while Parent is null.
                aktualisierenFlags.Clear();
            }
        }
        /// <summary>
        /// Passes the request straight on to the embedded override control.
        /// </summary>
        public void neue_Variation()
        {
            uC_Override_Zusatzstoffe.neue_Variation();
        }
    }
}
