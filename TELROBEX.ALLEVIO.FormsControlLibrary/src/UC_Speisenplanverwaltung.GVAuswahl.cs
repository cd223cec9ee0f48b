/*
 * Handles the meal-plan control's reference-value selection, its collection checks and its grid
 * actions. Changes to the area, age group (DACH), catering type and PAL combo boxes go through
 * guarded handlers into cb_GV_Comboboxes_Set. That method refills each lower binding source from
 * GV_Referenzwerte and moves the cascade down one level by reassigning its sender. Once the
 * display is built, it commits pending edits and recalculates the reference values. The
 * disable_event flag is shared by all handlers, so combo boxes refilled during the cascade cannot
 * start it again. Other members block saving into a locked collection, export the plan to Excel,
 * refresh recipe rows and open recipe or nutrient views.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Linq.Expressions;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.DB_Access.Abfragen;
using TELROBEX.ALLEVIO.Lib;
using System.Data.Entity.Core.Objects;
using System.Diagnostics;
using System.Data.Entity;
using System.ComponentModel;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_Speisenplanverwaltung : UC_Vorlage
    {
        /// <summary>
        /// Cancels validation, which keeps focus in the combo box, only when the selected
        /// collection is locked and the grid or the context reports pending or new data.
        /// </summary>
        private void cb_Sammlung_Validating(object sender, CancelEventArgs e)
        {
            // In read-only mode nothing can be saved, so any earlier error is removed and leaving
            // the box is always allowed.
            if (ReadOnly)
            {
                errorProviderSpeisenplan.SetError(cb_Sammlung, null);
                return;
            }
            LM_Sammlung lm_Sammlung = null;
            // With no selected value the collection stays null and is handled like an unlocked
            // one, so the error is cleared.
            if (cb_Sammlung.SelectedValue != null)
            {         
                lm_Sammlung =
                    contextSpeisenplan.LM_Sammlung
                    .Where(s => s.LM_Sammlung_ID == (int)cb_Sammlung.SelectedValue)                    
                    .FirstOrDefault();
            }
            if (lm_Sammlung != null && lm_Sammlung.Gesperrt)
            {
                // These are the same three change sources that getChanges checks.
                if (gv_Speisenplan.hasChanges || contextSpeisenplan.HasChanges||contextSpeisenplan.HasNews)
                {
                    errorProviderSpeisenplan.SetError(cb_Sammlung, "Dies ist eine geschützte Sammlung, " +
                        "bitte wählen Sie zum Speichern eine andere Sammlung aus");
                    
                    e.Cancel = true;
                    return;
                }
               
            }
            // Reached on every accepted path, so a message from an earlier rejected attempt does
            // not stay on the control.
            errorProviderSpeisenplan.SetError(cb_Sammlung, null);
        }
        

        #region öffentliche Methoden
        /// <summary>
        /// schließt den Speiseplan und die zugehörigen Einträge
        /// so, dass, wenn das Haupformular geschlossen wird,
        /// keine Nachfragen zum Speichern gestellt werden
        /// </summary>
        public void schliessen()
        {
            // Resetting the ID and the new-record state and clearing the rows leaves nothing that
            // counts as a pending change. Without its plan, a later save can't store the cleared
            // rows as the plan's.
            sp_id = 0;
            speisenplan = null;
            speisenplanNeu = null;
            neuerDatensatz = false;
            gv_Speisenplan.Rows.Clear(); 
        }

        /// <summary>
        ///     Export des Speiseplans in eine neue Excel-Datei im angegebenen
        ///     Verzeichnis    
        /// </summary>
        public void export_Speiseplan(string pfad, int iButton)
        {
            try
            {
                // Only iButton 1 adds the extra entries to the export; 0 and any other value leave
                // ergaenzeReLM false.
                bool ergaenzeReLM = false;
                if (iButton == 0)
                {
                    ergaenzeReLM = false;
                }
                else if (iButton == 1)
                {
                    ergaenzeReLM = true;
                }

                ExcelHelper helper = new ExcelHelper();
                helper.Create(pfad, "Speiseplan", gv_Speisenplan, ergaenzeReLM);
                // Opens the new file with the application the shell associates with its type.
                Process.Start(pfad);
            }
            catch (Exception Ex)
            {
                // Errors from creating or opening the file are shown to the user and are not
                // passed on to the caller.
                BrivoFen.TelrobexLogger.showMessage(
                    "Fehler beim Export des Speiseplans", 
                    "Fehler", 
                    Ex);
            }
        }
        #endregion

        #region Ereignisbehandlungsroutinen
 
        private void cb_GVBereich_SelectedIndexChanged(object sender, EventArgs e)
        { 
            // Refilling a combo box's data source raises its SelectedIndexChanged. The flag makes
            // those nested events return at once, so one user change runs the cascade only once.
            // Past this check the saved value is always false, and the finally block restores it.
            if (disable_event) return;
            bool istEventDisabled = disable_event;
            disable_event = true;
            try
            {
                
                // A negative index means nothing is selected, for example while the list is empty
                // or being rebound.
                if (cb_GVBereich.SelectedIndex < 0)
                {
                    return;
                }

                cb_GV_Comboboxes_Set(sender);
            }
            finally
            {
                disable_event = istEventDisabled;    
            }
        }

        private void cb_DACH_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (disable_event) return;
            bool istEventDisabled = disable_event;
            disable_event = true;
            try
            {
                if (cb_GVBereich.SelectedIndex < 0 || cb_DACH.SelectedIndex < 0) return;
                cb_GV_Comboboxes_Set(sender);
            }
            finally
            {
                disable_event = istEventDisabled;
            }
        }

        private void cb_Verpflegung_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (disable_event) return;
            bool istEventDisabled = disable_event;
            disable_event = true;
            try
            {
                // A missing DACH selection is accepted only while the first area entry (index 0)
                // is selected. An area and a catering type are always required.
                if (cb_GVBereich.SelectedIndex < 0
                    || ((cb_DACH.SelectedIndex < 0) && cb_GVBereich.SelectedIndex != 0) || cb_Verpflegung.SelectedIndex < 0) return;
                cb_GV_Comboboxes_Set(sender);
            }
            finally
            {
                disable_event = istEventDisabled;
            }
        }

        private void cb_PAL_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (disable_event) return;
            bool istEventDisabled = disable_event;
            disable_event = true;
            try
            {
                // The sender cb_PAL matches none of the three cascade branches. Only the final
                // commit and recalculation in cb_GV_Comboboxes_Set run for it.
                if (cb_PAL.SelectedIndex < 0 || cb_GVBereich.SelectedIndex < 0
                    || cb_DACH.SelectedIndex < 0
                    || cb_Verpflegung.SelectedIndex < 0) return;
                cb_GV_Comboboxes_Set(sender);
            }
            finally
                {
                disable_event = istEventDisabled;
            }
        }

        /// <summary>
        /// Works top-down by reassigning sender: the area branch sets it to cb_DACH, and the DACH
        /// branch sets it to cb_Verpflegung. One area change therefore refills DACH, then catering,
        /// then PAL. Each lower query reads the SelectedValue a combo box holds after its data
        /// source was just replaced.
        /// </summary>
        private void cb_GV_Comboboxes_Set(object sender)
        {
            if (sender == cb_GVBereich)
            {
                if (cb_GVBereich.SelectedIndex < 0) return;

                // For Sofortversorgung the DACH and PAL boxes are hidden and only catering IDs up
                // to Verzehrmenge are offered. The sender is not reassigned, so no lower branch
                // runs.
                if ((int)cb_GVBereich.SelectedValue == (int)GV.Sofortversorgung)
                {
                    cb_DACH.Visible = false;
                    lbl_Dach.Visible = false;
                    bindingSource_Verpflegung.DataSource = contextSpeisenplan.VerpflegungMenge
                        .Where(v => v.Verpflegung_ID <= (Int32)Verpflegung.Verzehrmenge)
                        .Select(g => g)
                        .ToList();
                    cb_PAL.Visible = false;
                    lbl_PAL.Visible = false;
                }
                else
                {
                    cb_DACH.Visible = true;
                    lbl_Dach.Visible = true;
                    // PAL is offered only for area values at or above Senioren.
                    cb_PAL.Visible = (int)cb_GVBereich.SelectedValue >= (int)GV.Senioren;
                    lbl_PAL.Visible = (int)cb_GVBereich.SelectedValue >= (int)GV.Senioren;
                    
                    var gv_referenciquery = contextSpeisenplan.GV_Referenzwerte
                        .Where(gvr => gvr.GV_Bereich_ID == (int)cb_GVBereich.SelectedValue)
                        .Select(g => new { DACH_Gruppe_ID = g.DACH_Gruppe_ID });

                    var gv_referenz = gv_referenciquery.Distinct();
                    // With no reference rows for the area the method returns here, which also
                    // skips the commit and recalculation at the end.
                    if (gv_referenz.Count() == 0) return; 

                    string dach_where = string.Empty;

                    foreach (var item in gv_referenz)
                    {
                        // Builds an Entity SQL predicate over the alias "it". For DACH IDs 3 and 5
                        // the result is "it.DACH_Gruppe_ID==3 || it.DACH_Gruppe_ID==5".
                        dach_where += (string.IsNullOrEmpty(dach_where) ? "" : " || ") + "it.DACH_Gruppe_ID==" + item.DACH_Gruppe_ID;
                    }

                    // The string overload of ObjectQuery.Where evaluates that predicate, so only
                    // age groups that have reference values for this area are loaded.
                    ObjectQuery<DACH_GruppeMenge> dach_query = contextSpeisenplan.DACH_GruppeMenge.Where(dach_where);

                    // Two age groups get fixed display texts in place of their stored Bezeichnung;
                    // all other groups keep theirs.
                    var gv_ref_dachliste = dach_query
                        .Select(x => new 
                            { DACH_Gruppe_ID = x.DACH_Gruppe_ID,
                              Bezeichnung = x.DACH_Gruppe_ID == (int)DACH_Alter.Junge_Erw ? "19 bis unter 65 Jahre": 
                              x.DACH_Gruppe_ID == (int)DACH_Alter.JugendSchuelerPubertaetum ? "10 bis unter 19 Jahre" : x.Bezeichnung })
                        .ToList();

                    bindingSource_DACH.DataSource = gv_ref_dachliste;

                    // Passes control to the DACH branch below, which uses the newly bound
                    // selection.
                    sender = cb_DACH;
                
                }
            }

            if (sender == cb_DACH)
            {

                // Finds the catering types that have reference values for the current area and age
                // group.
                var gv_referenciquery = contextSpeisenplan.GV_Referenzwerte
                    .Where(gvr => gvr.GV_Bereich_ID == (int)cb_GVBereich.SelectedValue
                                    && gvr.DACH_Gruppe_ID == (int)cb_DACH.SelectedValue)
                    .Select(g => new { Verpflegung_ID = g.Verpflegung_ID });
                
                var gv_referenz = gv_referenciquery.Distinct();
                // No matching rows leaves the catering list unchanged and ends the method, again
                // skipping the recalculation.
                if (gv_referenz.Count() == 0) return; 

                string verpflegung_where = string.Empty;

                foreach (var item in gv_referenz)
                {
                    // The separator goes only before the second and later terms. IDs 1 and 2 give
                    // "it.Verpflegung_ID==1 || it.Verpflegung_ID==2".
                    if (!string.IsNullOrEmpty(verpflegung_where)) verpflegung_where += " || ";
                    verpflegung_where += "it.Verpflegung_ID==" + item.Verpflegung_ID;
                }

                bindingSource_Verpflegung.DataSource = contextSpeisenplan.VerpflegungMenge
                    .Where(verpflegung_where)
                    .Select(g => g)
                    .ToList();

                sender = cb_Verpflegung;
                    
            }

            // Runs only when reached through the cascade or the catering handler, and only for
            // area values above Sofortversorgung. Distinct turns repeated PAL values into one
            // entry each.
            if (sender == cb_Verpflegung && (int)cb_GVBereich.SelectedValue > (int)GV.Sofortversorgung)
            {
                var gv_referenzquery = contextSpeisenplan.GV_Referenzwerte
                    .Where(gvr => gvr.GV_Bereich_ID == (int)cb_GVBereich.SelectedValue
                        && gvr.DACH_Gruppe_ID == (int)cb_DACH.SelectedValue
                        && gvr.Verpflegung_ID == (int)cb_Verpflegung.SelectedValue
                        )
                    .Select(g => new { PAL = g.PAL })
                    .Distinct();
                bindingSource_PAL.DataSource = gv_referenzquery.ToList();
            }

            // Before the display is built, only the lists are refilled. After that, pending
            // control edits are written to the bound plan first, so the recalculation sees the new
            // selections.
            if (istAnzeigeAufgebaut)
            {
                bindingSource_Speisenplan.EndEdit();
                aktualisiereReferenzwerte();
            }
                       
        }

        private void txt_Personenzahl_Validated(object sender, EventArgs e)
        {
            if (disable_event) return;
            bool istEventDisabled = disable_event;
            disable_event = true;
            try
            {
                // Commits the entered person count to the bound plan before the reference values
                // are recalculated from it.
                bindingSource_Speisenplan.EndEdit();
                aktualisiereReferenzwerte();
            }
            finally
            {
                disable_event = istEventDisabled;
            }
        }

        private void txt_Dauer_Validated(object sender, EventArgs e)
        {
            if (disable_event) return;
            bool istEventDisabled = disable_event;
            disable_event = true;
            try
            {
                // The duration takes the same path as the person count: commit, then recalculate.
                bindingSource_Speisenplan.EndEdit();
                aktualisiereReferenzwerte();
                
            }
            finally
            {
                disable_event = istEventDisabled;
            }
        }

       
        private void cb_Sammlung_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (disable_event) return;
            bool istEventDisabled = disable_event;
            disable_event = true;
            try
            {
                if (cb_Sammlung.SelectedIndex < 0)
                {                    
                    return;
                }
                // A collection change is only committed to the plan; the reference values are not
                // recalculated here.
                bindingSource_Speisenplan.EndEdit();
            }
            finally
            {
                disable_event = istEventDisabled;
            }
        }

        private void txt_Personenzahl_KeyUp(object sender, KeyEventArgs e)
        {
            if (disable_event) return;
            bool istEventDisabled = disable_event;
            disable_event = true;
            try
            {
                int n;
                // Recalculation runs when Return is released or when the text of txt_Dauer parses
                // as an integer.
                if ((Keys.Return == e.KeyCode) || Int32.TryParse(txt_Dauer.Text, out n))
                {
                    bindingSource_Speisenplan.EndEdit();
                    aktualisiereReferenzwerte();
                }
            }
            finally
            {
                disable_event = istEventDisabled;
            }
        }

        /// <summary>
        /// prüft, ob die Zeile ein Rezept enthält
        /// </summary>
        public bool istZeileRezept(int rowindex)
        {
            bool flag = false;

            // A null or zero food ID means the row holds no food, so false is returned without a
            // database query.
            if (gv_Speisenplan.Rows[rowindex].Cells[lMIDDataGridViewTextBoxColumn.Index].Value != null
                && (int)gv_Speisenplan.Rows[rowindex].Cells[lMIDDataGridViewTextBoxColumn.Index].Value != 0)
            {
                int lm_id = (int)gv_Speisenplan.Rows[rowindex].Cells[lMIDDataGridViewTextBoxColumn.Index].Value;
                // A row counts as a recipe when any Rezept entity references its food ID.
                Rezept r = contextSpeisenplan.Rezept.Where(r1 => r1.LM_ID == lm_id).FirstOrDefault();
                if (r != null)
                {
                    flag = true;
                }
            }
            return flag;
        }
        /// <summary>
        /// For each non-heading row whose LM_ID equals rezept_ID, reloads the matching BLS entry
        /// and passes its base weight, unit, name, key and nutrient dictionary to the grid's
        /// aktualisiereInhaltStoffe.
        /// </summary>
        public void aktualisiereRezept(int rezept_ID)
        {
            string lebensmittel = string.Empty;
            double gewichtBasis = 0;
            string gewichtBasisEinheit = string.Empty;

            if (gv_Speisenplan.Rows.Count != 0)
            {
                foreach (DataGridViewRow r in gv_Speisenplan.Rows)
                {

                    // Heading rows carry no food data and are skipped.
                    if (!((ActiveGrid.ActiveGridRow)r.DataBoundItem).IstUeberschrift)
                    {
                        if (((ActiveGrid.ActiveGridRow)r.DataBoundItem).LM_ID != null)
                        {
                            if (((ActiveGrid.ActiveGridRow)r.DataBoundItem).LM_ID == rezept_ID)
                            {
                                BLS_LM_Inhaltstoffe bls_rezept =
                                    contextSpeisenplan.BLS_LebensmittelMenge
                                        .OfType<BLS_LM_Inhaltstoffe>()
                                        .Where(bls => bls.LM_ID == rezept_ID)
                                        .FirstOrDefault();
                                gewichtBasis = bls_rezept.GP;
                                lebensmittel = bls_rezept.LM_Name;
                                gewichtBasisEinheit = bls_rezept.GP_Einheit.EinheitMZ;

                                // When the row refers to an override and a matching one exists,
                                // its name, base weight and unit replace those of the base entry.
                                // The key and the nutrient values still come from the base entry.
                                if (((ActiveGrid.ActiveGridRow)r.DataBoundItem).LMO_ID != null)
                                {
                                    var lmo = bls_rezept.BLS_LebensmittelOverride.Where(
                                        lmor => lmor.LMO_ID == ((ActiveGrid.ActiveGridRow)r.DataBoundItem).LMO_ID).FirstOrDefault();
                                    if (lmo != null)
                                    {
                                        lebensmittel = lmo.LM_Name;
                                        gewichtBasis = lmo.GP;
                                        gewichtBasisEinheit = lmo.GP_Einheit.EinheitMZ;
                                    }
                                }

                                if (bls_rezept != null)
                                {
                                    var lm_inhaltstoffe = bls_rezept.NewInhaltstoffeDictionary();

                                    gv_Speisenplan.aktualisiereInhaltStoffe(r,
                                        gewichtBasis,
                                        bls_rezept.LM_Schluessel,
                                        lebensmittel,
                                        gewichtBasisEinheit,
                                        lm_inhaltstoffe);
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        private void gv_Speisenplan_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only rows with a non-zero food ID react; header clicks (row index -1) are ignored.
            if (e.RowIndex >= 0
                && gv_Speisenplan.Rows[e.RowIndex].Cells[lMIDDataGridViewTextBoxColumn.Index].Value != null
                && (int)gv_Speisenplan.Rows[e.RowIndex].Cells[lMIDDataGridViewTextBoxColumn.Index].Value != 0)
            {
                ActiveGrid.ActiveGridRow agr = (ActiveGrid.ActiveGridRow)gv_Speisenplan.Rows[e.RowIndex].DataBoundItem;

                // An editable recipe whose food belongs to a collection of kind "R" with write
                // permission is handed on instead of opened. The row's ID is stored in rezept_id
                // and a "Registername" property change is raised.
                if(!ReadOnly && istZeileRezept(e.RowIndex) == true)
                {   if( TELROBEX.ALLEVIO.DB_Access.Abfragen.Sammlungen
                            .mitSchreibrecht(contextSpeisenplan, "R")
                            .SelectMany(sam => sam.BLS_LebensmittelMenge)   
                            .Where(lm => lm.LM_ID == agr.LM_ID).Any() == true)
                        {

                            registername = "DoubleClick";
                            rezept_id = (int)gv_Speisenplan.Rows[e.RowIndex].Cells[lMIDDataGridViewTextBoxColumn.Index].Value;                       
                            OnPropertyChanged("Registername");
                            return;
                   
                        }
                }

                // In all other cases the nutrient overview for the row's food, override, quantity,
                // portion and name opens as a modal dialog.
                Inhaltsstoff_Uebersicht iu =
                    new Inhaltsstoff_Uebersicht(contextSpeisenplan, agr.LM_ID.Value,
                        agr.LMO_ID, klientcontext, agr.Menge.ToString(),
                        agr.Portion.ToString(), agr.Bezeichnung.ToString(), "");

                iu.ShowDialog();
            }
        }

        private void chbVerzehrvorlage_CheckedChanged(object sender, EventArgs e)
        {
            // Reloads the collections for the current read-only state. Rebinding and selecting the
            // first entry go through cb_Sammlung_SelectedIndexChanged, which commits pending
            // edits.
            List<LM_Sammlung> lmlist = getSammlungenInList(ReadOnly);
            
            cb_Sammlung.DataSource = lmlist;

            if (lmlist.Count > 0)
            {
                cb_Sammlung.SelectedIndex = 0;
            }
            
            // A checked box hides tableLayoutPanel2; an unchecked box shows it again.
            if (chbVerzehrvorlage.Checked == true)
            {
                tableLayoutPanel2.Visible = false;
            }
            else
            {
                tableLayoutPanel2.Visible = true;
            }
        }

        public bool getChanges()
        {
            bool flag = false;
            // Reports true if the grid, the context's changed entities or its new entities hold
            // unsaved data.
            if (gv_Speisenplan.hasChanges || contextSpeisenplan.HasChanges||contextSpeisenplan.HasNews)
            {
                flag = true;
            }
            return flag;
        }
    }
}
