/*
 * Event handlers for a client settings control built from tab pages and data grids. The energy
 * balance grid hooks its text editor so that Escape or Ctrl+Z puts back the value kept in the
 * cell's Tag. The reference value grid, the children grid and the protein monitoring box validate
 * their input and pass it to the client's own settings. The disable_event flag is read by the
 * handlers that change grid cells or check boxes, and the one that writes cells raises it while it
 * does so to suppress nested events. On load, tab pages are added or removed from the sport
 * setting and the client's age, and leaving a page runs pruefen_Daten for it first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.Lib;
using TELROBEX.ALLEVIO.DB_Access;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_KlientVorgaben : UC_Vorlage
    {
        /// <summary>
        /// The grid reuses its editing control from cell to cell, so the handler is removed before
        /// it is added; without that, each new edit would attach one more copy and the key would be
        /// handled several times.
        /// </summary>
        private void gv_Energiebilanz_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridViewTextBoxEditingControl dataGridViewTextBoxEditingControl = (DataGridViewTextBoxEditingControl)e.Control; //if your editable cell is text box type
            dataGridViewTextBoxEditingControl.KeyUp -= new KeyEventHandler(gv_Energiebilanz_KeyPress);
            dataGridViewTextBoxEditingControl.KeyUp += new KeyEventHandler(gv_Energiebilanz_KeyPress);
        }

        private void gv_Energiebilanz_KeyPress(object sender, KeyEventArgs e)
        {
            // Only Escape alone or Ctrl+Z match, because KeyData holds the key together with its
            // modifiers.
            if ((e.KeyData == Keys.Escape) || (e.KeyData == (Keys.Z | Keys.Control)))
            {
                // Die UserEingaben werden verworfen (Escape), bzw. 
                // mit der "Undo"-Funktion auf den letzten Wert im 
                // Bearbeitungsmodus zurückgesetzt.
                if ((gv_Energiebilanz.SelectedRows.Count != 0) && (gv_Energiebilanz.CurrentRow.Cells[ES_Wert.Index].Tag != null))
                {
                    ((DataGridViewTextBoxEditingControl)sender).Text = gv_Energiebilanz.CurrentRow.Cells[ES_Wert.Index].Tag.ToString();
                }
            }
        }

        private void uC_AuswahlListeDiaet_ItemRemoved(object sender, UC_AuswahlListe.MessageEventArgs e)
        {
            String dropDownitem = e.Message;
            // false marks a removed diet, and the ItemAdded handler below passes true for the same
            // string.
            aktualisiereDiaeten(dropDownitem, false);
        }

        private void uC_AuswahlListeDiaet_ItemAdded(object sender, UC_AuswahlListe.MessageEventArgs e)
        {
            String dropDownItem = e.Message;
            aktualisiereDiaeten(dropDownItem, true);
        }

        private void uC_AuswahlListeDiaet_DropDownOpening(object sender, EventArgs e)
        {
            // Only diet rules in category 2 or 22 that belong to the client's DACH age group are
            // considered.
            var DiaetenDB = contextVorgaben.DiaetVorgabe
                .Where(d => (d.AttributMenge.Kategorie_ID == 2 || d.AttributMenge.Kategorie_ID == 22) && d.DACH_Gruppe_ID == dachaltergruppe_id);

            var DiaetenDB_select = DiaetenDB.Select(d => d);

            List<String> klient_diaetattributnamen = uC_AuswahlListeDiaet.Items.Cast<String>().ToList();

            // Collects the distinct nutrient codes of the rules whose attribute name the client
            // has already chosen.
            List<String> inhaltsstoffeVerwendet =
                                    DiaetenDB_select
                                        .Where(d => klient_diaetattributnamen.Contains(d.AttributMenge.Attributname))
                                        .Select(d => d.Inhaltsstoff_Kuerzel).Distinct().ToList();
            // The drop-down offers the attribute names from rules whose nutrient code is not in
            // that list. If a chosen diet covers code A, every rule with code A is left out, but
            // an attribute that also has rules with other codes still appears through those rules.
            var dropDown = DiaetenDB_select.Where(d => inhaltsstoffeVerwendet.Contains(d.Inhaltsstoff_Kuerzel) == false).Select(d => d.AttributMenge.Attributname).Distinct().ToList();

            uC_AuswahlListeDiaet.DropDownItems = dropDown;
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The tab's Name, not its caption, is stored and announced under the property name
            // "Registername".
            registername = tabControl1.SelectedTab.Name;
            OnPropertyChanged("Registername");
        }

        private void txt_Dauer_Sport1_KeyDown(object sender, KeyEventArgs e)
        {
            // Return moves the focus through the sport fields: each duration box leads to the next
            // sport type box, and the fourth leads to the sum of minutes.
            if (e.KeyCode == Keys.Return)
            {
                cb_SportArt2.Focus();
            }
        }

        private void txt_Dauer_Sport2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cb_SportArt3.Focus();
            }
        }

        private void txt_Dauer_Sport3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cb_SportArt4.Focus();
            }
        }

        private void txt_Dauer_Sport4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txt_SummeMinuten.Focus();
            }
        }

        private void gv_Referenzwerte_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // The check is skipped while another handler is writing cells, so the changes made
            // below do not start this handler again.
            if (disable_event)
                return;

            if (e.RowIndex < 0)
                return;

            // The earlier flag value is restored in finally, so a caller that had already set it
            // keeps it set, even when an exception is thrown.
            bool olddisable_event = disable_event;
            disable_event = true;
            try
            {

                if (e.ColumnIndex == wirksameVorgabe.Index)
                {
                    DataGridViewCell wert = gv_Referenzwerte.Rows[e.RowIndex].Cells[e.ColumnIndex];

                    // Only runs when the cell has no error text, so a value rejected during
                    // validation is not stored.
                    if (String.IsNullOrEmpty(wert.ErrorText))
                    {
                        // A null value and null Tags become empty strings, so later code can call
                        // ToString on them.
                        if (wert.Value == null)
                            wert.Value = String.Empty;

                        if (wert.Tag == null)
                            wert.Tag = String.Empty;

                        if (gv_Referenzwerte.Rows[e.RowIndex].Cells[EigeneVorgaben.Index].Tag == null)
                            gv_Referenzwerte.Rows[e.RowIndex].Cells[EigeneVorgaben.Index].Tag = String.Empty;

                        // An empty or whitespace value removes the client's own reference value
                        // for the row; any other text is stored as the new own value.
                        if ((wert.Value == null) || (String.IsNullOrWhiteSpace(wert.Value.ToString())))
                        {
                            eigenenReferenzwertEntfernen(gv_Referenzwerte.Rows[e.RowIndex]);
                        }
                        else
                        {
                            eigenenReferenzwertSetzen(gv_Referenzwerte.Rows[e.RowIndex], wert.Value.ToString());
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors are only shown to the user; the grid keeps whatever was written before
                // the exception.
                MessageBox.Show(ex.Message);
            }
            finally {disable_event = olddisable_event; }
        }

        private void UC_KlientVorgaben_Load(object sender, EventArgs e)
        {
            // The sport calculator page is shown at position 1 only when the extra_Sportrechnung
            // setting reads "ja"; the Contains checks stop it from being added twice or removed
            // when it is missing.
            if (gridRow[VorgabenEnum.extra_Sportrechnung].Cells[ES_Wert.Index].Value.ToString()=="ja")
            {
                if (tabControl1.TabPages.Contains(tabPageSportrechner)==false)
                {
                    tabControl1.TabPages.Insert(1, tabPageSportrechner);
                }
            }
            else if (tabControl1.TabPages.Contains(tabPageSportrechner) == true)
            {
                tabControl1.TabPages.Remove(tabPageSportrechner);
            }

            // The children page is shown only when children are not profiled separately and the
            // age is at least 12 years; in every other case it is removed.
            if  ( parametertab.IsTrue(ParEnum.extra_Kinder_Profilieren) ||  
                    (Convert.ToInt32(parametertab[ParEnum.P_Allg_Alter_Jahr])) < 12)
            {
                if (tabControl1.TabPages.Contains(tabPageKinder) == true)
                {
                    tabControl1.TabPages.Remove(tabPageKinder);
                }
            }
            else
            {
                // With four pages, Count - 1 is 3, so the children page goes in just ahead of the
                // last page.
                if ( tabControl1.TabPages.Contains(tabPageKinder) == false && 
                     !parametertab.IsTrue(ParEnum.extra_Kinder_Profilieren) &&
                     (Convert.ToInt32(parametertab[ParEnum.P_Allg_Alter_Jahr])) >= 12 )
                {
                    // Seite "Kinder" wird vor der letzten Seite eingefügt.
                    tabControl1.TabPages.Insert(tabControl1.TabPages.Count-1, tabPageKinder);
                }
            }
        }

        private void tabControl1_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            //Es müssen die Logikchecks der alten Daten erfolgen, um die Werte für die Algorithmen der Folgeseiten bereitzustellen zu können. 
            // Mono raises Deselecting with no page selected when a page before the selected one is removed: nothing to check.
            if (tabControl1.SelectedTab != null && pruefen_Daten(tabControl1.SelectedTab.Name) == false)
            {
                // Yes cancels the change so the user stays on the page to correct it; No lets the
                // user leave with the data as it is.
                DialogResult button = MessageBox.Show("Die eingegebenen Daten sind unvollständig oder fehlerhaft. Möchten Sie diese korrigieren?", "Hinweis", MessageBoxButtons.YesNo, MessageBoxIcon.Hand);
                if (button == DialogResult.Yes)
                {
                    e.Cancel = true;
                }
            }
        }

        private void gv_Energiebilanz_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Each time one of the four energy rows (basal rate and target value, both in kcal and
            // kJ) is painted, its value cell is passed to makeCellWritable together with
            // eigeneEnergievorgaben.
            if (e.RowIndex == gridRow[VorgabenEnum.Grundumsatz_kcal].Index)
            {
                makeCellWritable(gridRow[VorgabenEnum.Grundumsatz_kcal].Cells[ES_Wert.Index], eigeneEnergievorgaben);
                return;
            }
            if (e.RowIndex == gridRow[VorgabenEnum.Grundumsatz_kJ].Index)
            {
                makeCellWritable(gridRow[VorgabenEnum.Grundumsatz_kJ].Cells[ES_Wert.Index], eigeneEnergievorgaben);
                return;
            }
            if (e.RowIndex == gridRow[VorgabenEnum.Energierichtwert_kcal].Index)
            {
                makeCellWritable(gridRow[VorgabenEnum.Energierichtwert_kcal].Cells[ES_Wert.Index], eigeneEnergievorgaben);
                return;
            }

            if (e.RowIndex == gridRow[VorgabenEnum.Energierichtwert_kJ].Index)
            {
                makeCellWritable(gridRow[VorgabenEnum.Energierichtwert_kJ].Cells[ES_Wert.Index], eigeneEnergievorgaben);
                return;
            }
        }

        private void SetTabIndex(DataGridView gvr)
        {
            Int16 index=0;
            gvr.TabIndex =  ++index;
        }

        private void cbProteinvorgabe_Ueberwachen_CheckedChanged(object sender, EventArgs e)
        {
            // Ignored while disable_event is set, so the box can be set by code without asking the
            // user.
            if (disable_event)
                return;

            if (cbProteinvorgabe_Ueberwachen.Checked == false)
            {
                // Unchecking has to be confirmed; the text colour shows the state, red for off and
                // green for on.
                DialogResult dlg = MessageBox.Show("Wollen Sie die Überwachung der Proteinvorgabe wirkich abschalten?", "Überwachung der Proteinvorgabe", MessageBoxButtons.YesNo);

                if (dlg == DialogResult.Yes)
                {
                    this.klient.Proteinvorgabe_Ueberwachen = false;

                    cbProteinvorgabe_Ueberwachen.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    // Checking the box again raises this handler once more and runs the checked
                    // branch, which sets the same values again.
                    cbProteinvorgabe_Ueberwachen.Checked = true;
                    this.klient.Proteinvorgabe_Ueberwachen = true;

                    cbProteinvorgabe_Ueberwachen.ForeColor = System.Drawing.Color.Green;
                }
            }
            else
            {
                this.klient.Proteinvorgabe_Ueberwachen = true;

                cbProteinvorgabe_Ueberwachen.ForeColor = System.Drawing.Color.Green;
            }
        }

        private void gv_Kinder_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Header cells (RowIndex -1) and cells outside the value column are not checked.
            if (e.RowIndex < 0)
                return;

            if (e.ColumnIndex == ES_Wert.Index)
            {
                DataGridViewCell c_id = gv_Kinder.Rows[e.RowIndex].Cells[ES_ID.Index];
                DataGridViewCell c = gv_Kinder.Rows[e.RowIndex].Cells[ES_Wert.Index];

                if (c_id != null && c_id.Value != null)
                {
                    // The ID cell must hold a boxed VorgabenEnum, or the cast throws. Only the
                    // individual energy allowances for child 1 and 2, in kJ and kcal, are
                    // validated, as numbers from 0 to 10000; other rows accept any input.
                    switch ((VorgabenEnum)c_id.Value)
                    {
                        case VorgabenEnum.Kind_1_Individuelle_EnZulage_kJ:
                            dgvcValidateDouble(e, c, 0, 10000);
                            break;
                        case VorgabenEnum.Kind_1_Individuelle_EnZulage_kcal:
                            dgvcValidateDouble(e, c, 0, 10000);
                            break;
                        case VorgabenEnum.Kind_2_Individuelle_EnZulage_kJ:
                            dgvcValidateDouble(e, c, 0, 10000);
                            break;
                        case VorgabenEnum.Kind_2_Individuelle_EnZulage_kcal:
                            dgvcValidateDouble(e, c, 0, 10000);
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        private void rb_Anz_kcal_Kind_CheckedChanged(object sender, EventArgs e)
        {
            // Example: with one child and kcal selected, where child 1 is partly breastfed ("ja"),
            // the kcal surcharge row and child 1's kcal allowance row are shown, the kJ rows are
            // hidden, and the child 2 rows stay hidden because 1 > 1 is false.
            int anzKinder = Convert.ToInt32(gridRow[VorgabenEnum.Anzahl_Kinder].Cells[ES_Wert_Kind.Index].Value);
            gridRow[VorgabenEnum.Kind_Energiezuschlag_kcal].Visible = (anzKinder > 0) && (rb_Anz_kcal_Kind.Checked);
            gridRow[VorgabenEnum.Kind_Energiezuschlag_kj].Visible = (anzKinder > 0) && (rb_Anz_kcal_Kind.Checked == false);

            gridRow[VorgabenEnum.Kind_1_Individuelle_EnZulage_kcal].Visible = (anzKinder > 0) && 
                                                                             (gridRow[VorgabenEnum.Kind_1_Teilstillen_ab_Monat4].Cells[ES_Wert_Kind.Index].Value.ToString() == "ja") && 
                                                                             (rb_Anz_kcal_Kind.Checked);
            gridRow[VorgabenEnum.Kind_1_Individuelle_EnZulage_kJ].Visible = (anzKinder > 0) && 
                                                                             (gridRow[VorgabenEnum.Kind_1_Teilstillen_ab_Monat4].Cells[ES_Wert_Kind.Index].Value.ToString() == "ja") && 
                                                                             (rb_Anz_kcal_Kind.Checked == false);
            
            gridRow[VorgabenEnum.Kind_2_Individuelle_EnZulage_kcal].Visible = (anzKinder > 1) && 
                                                                             (gridRow[VorgabenEnum.Kind_2_Teilstillen_ab_Monat4].Cells[ES_Wert_Kind.Index].Value.ToString() == "ja") && 
                                                                             (rb_Anz_kcal_Kind.Checked);
            gridRow[VorgabenEnum.Kind_2_Individuelle_EnZulage_kJ].Visible = (anzKinder > 1) && 
                                                                             (gridRow[VorgabenEnum.Kind_2_Teilstillen_ab_Monat4].Cells[ES_Wert_Kind.Index].Value.ToString() == "ja") && 
                                                                             (rb_Anz_kcal_Kind.Checked == false);
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components and is disposed only when called
            // from Dispose() rather than from a finalizer; the base class then releases the
            // control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
