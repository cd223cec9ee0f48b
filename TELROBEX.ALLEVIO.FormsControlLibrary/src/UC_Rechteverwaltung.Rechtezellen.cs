/*
 * Keeps the checkbox columns of the rights grids consistent while the user clicks them, refreshes
 * the owner combo boxes and the client, collection and template lists, and writes template rights
 * back through contextRechteverwaltung. grid_ClickEvent compares the pending value of the clicked
 * cell (getChangedState) with the committed values of the other cells in the row
 * (getCurrentState), then either adjusts neighbouring cells or cancels the edit.
 * aktualisiereAnzeige collects refresh flags and acts on them only once the control has a parent,
 * rebuilding the combo boxes through handleComboBox before reloading the lists. Saving runs only
 * in edit mode and dispatches on the selected tab; speichere_Daten_Vorlagen first commits the grid
 * edit so the saved states match what is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;
using System.Diagnostics;


namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_Rechteverwaltung : UC_Vorlage
    {
        // Hinweis: Diese Datei hat einen Bezug zur Datei UC_Rechteverwaltung.Designer.cs.

        private void grid_ClickEvent(DataGridView gv, DataGridViewCellEventArgs e)
        {
            // The guard skips empty grids, a missing current cell and header clicks, whose
            // RowIndex is -1.
            if (gv.Rows.Count != 0 && gv.CurrentCell != null && e.RowIndex >= 0)
            {
                // Despite its name, this holds the pending value of whichever cell was clicked:
                // true, false, or null for indeterminate. It is read from EditedFormattedValue
                // before the edit is committed, and it is false for a non-checkbox cell.
                bool? initialstate_eigentuemer = getChangedState(gv.CurrentCell);
                // Column 1 is the owner column. Ownership can only be handed over: unchecking is
                // refused, and checking moves ownership away from every other row.
                if (e.ColumnIndex == 1)
                {
                    // Ownership can always change in gv_Benutzer. In the collection or template
                    // grid it can change only while the matching owner combo box has a non-zero
                    // selected value.
                    if (gv.Name == gv_Benutzer.Name || (gv.Name == gv_SM_Besitzer.Name && (int)cb_Sammlung_Besitzer.SelectedValue != 0) || (gv.Name == gv_VL_Benutzer.Name && (int)cb_VL_Besitzer.SelectedValue != 0))
                    {
                        // Only a click that checks the box hands over ownership; unchecking or the
                        // indeterminate state falls to the else branch.
                        if (initialstate_eigentuemer != null && (bool)initialstate_eigentuemer && initialstate_eigentuemer != null)
                        {
                            DialogResult result = MessageBox.Show("Sind Sie sicher, dass Sie das Eigentums-Recht abgeben möchten ?", "Warnung", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                            if (result != DialogResult.Yes)
                            {
                                // On refusal the pending check is reset to false and the edit is
                                // discarded, so the row keeps its previous state.
                                gv.Rows[e.RowIndex].Cells[1].Value = false; // cancel edit
                                gv.CancelEdit();
                                return;
                            }
                            // Clears the owner cell in every other row, so afterwards only the
                            // clicked row, which keeps its pending true value, is owner.
                            foreach (DataGridViewRow item in gv.Rows) //remove the rights from other users
                            {
                                if (item.Index != e.RowIndex)
                                {
                                    item.Cells[1].Value = false;
                                }
                            }
                            // An owner also gets Mitwirken and Lesen, the same rule the column 2
                            // and 3 branches enforce from the other side.
                            gv.Rows[e.RowIndex].Cells[2].Value = true; //set mitwirken to true
                            gv.Rows[e.RowIndex].Cells[3].Value = true; //set lesen to true
                            return;
                        }
                        else
                        {
                            // Unchecking the owner cell or setting it to indeterminate is refused.
                            // The value is forced back to true, the edit is cancelled and focus
                            // moves to the next control.
                            MessageBox.Show("Das Eigentums-Recht kann nur weiter gegeben werden.", "Warnung", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            gv.Rows[e.RowIndex].Cells[1].Value = true; // cancel edit
                            gv.CancelEdit();
                            this.SelectNextControl(gv, true, true, true, true);
                            return;
                        }
                    }
                    else
                    {
                        // Any other grid, and a collection or template grid whose owner combo box
                        // is at 0, rejects the change.
                        MessageBox.Show("Das Eigentums-Recht kann nur bei Sammlungen und Vorlagen weiter gegeben werden, die schon einen Eigentümer haben..", "Warnung", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        gv.CancelEdit();
                        return;
                    }
                }
                else if (e.ColumnIndex == 2) // mitwirken
                {

                    // Column 2 is Mitwirken. A click that leaves it indeterminate is refused while
                    // the row's owner cell is currently true.
                    if (initialstate_eigentuemer == null)
                    {
                        // getCurrentState reads the committed owner value rather than an edited
                        // one, because the edit in progress belongs to column 2.
                        if ((bool?)getCurrentState(gv.Rows[e.RowIndex].Cells[1]) == true)
                        {
                            MessageBox.Show("Eigentümer ist gesetzt, Mitwirken darf darum nicht auf undefiniert gesetzt werden.", "Warnung", MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
                            gv.CancelEdit();
                            return;
                        }
                    }
                    else if (initialstate_eigentuemer != null && (bool)initialstate_eigentuemer)
                    {
                        // Checking Mitwirken also forces Lesen to true.
                        gv.Rows[e.RowIndex].Cells[2].Value = true;
                        gv.Rows[e.RowIndex].Cells[3].Value = true; //set lesen to true
                        return;
                    }
                    else
                    {
                        // Unchecking Mitwirken is refused while the row is owner.
                        if ((bool?)getCurrentState(gv.Rows[e.RowIndex].Cells[1]) == true)
                        {
                            MessageBox.Show("Eigentümer ist gesetzt, Mitwirken muss gesetzt bleiben.", "Warnung", MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
                            gv.CancelEdit();
                            return;
                        }
                    }

                }
                else if (e.ColumnIndex == 3) // lesen
                {
                    // Column 3 is Lesen. Making it indeterminate is refused for an owner row, and
                    // a checked Mitwirken is pulled down to indeterminate along with it.
                    if (initialstate_eigentuemer == null)
                    {
                        if ((bool?)getCurrentState(gv.Rows[e.RowIndex].Cells[1]) == true)
                        {
                            MessageBox.Show("Eigentümer ist gesetzt, Lesen darf nicht auf undefiniert gesetzt werden.", "Warnung", MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
                            gv.CancelEdit();
                            return;
                        }
                        if ((bool?)getCurrentState(gv.Rows[e.RowIndex].Cells[2]) == true) 
                        {
                             DataGridViewCheckBoxCell chkBox = gv.Rows[e.RowIndex].Cells[2] as DataGridViewCheckBoxCell;
                             if (chkBox != null)
                            {
                                // A three-state Mitwirken cell can follow, leaving both cells
                                // indeterminate; with a two-state cell the Lesen edit is cancelled
                                // instead.
                                if (chkBox.ThreeState)
                                {
                                    gv.Rows[e.RowIndex].Cells[2].Value = CheckState.Indeterminate;
                                }
                                else
                                {
                                    MessageBox.Show("Mitwirken ist gesetzt, Lesen darf nicht auf undefiniert gesetzt werden.", "Warnung", MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                                    gv.CancelEdit();
                                    return;
                                }
                            }
                        }
                       
                    }
                    else if (initialstate_eigentuemer != null && !(bool)initialstate_eigentuemer)
                    {
                        // Unchecking Lesen is refused while the row is owner.
                        if ((bool?)getCurrentState(gv.Rows[e.RowIndex].Cells[1]) == true)
                        {
                            MessageBox.Show("Eigentümer ist gesetzt, Lesen muss gesetzt bleiben.", "Warnung", MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
                            gv.CancelEdit();
                            return;
                        }
                        {
                            // Otherwise owner and Mitwirken are cleared with it, since the rules
                            // above never allow them without Lesen. Checking Lesen needs no
                            // adjustment and falls through.
                            gv.Rows[e.RowIndex].Cells[1].Value = false;
                            gv.Rows[e.RowIndex].Cells[2].Value = false;
                        }
                    }
                }
                
            }
        }

        /// <summary>
        /// Gibt an, welchen Status die Zelle geradeeben hat.
        /// </summary>
        /// <param name="zelle"></param>
        /// <returns>true = Zelle ist gesetzt, null = Zelle ist undefiniert, false = Zelle ist nicht gesetzt</returns>
        private bool? getCurrentState(DataGridViewCell zelle)
        {
            // Maps the committed Value as follows: null or CheckState.Indeterminate gives null,
            // CheckState.Checked or bool true gives true, and CheckState.Unchecked or bool false
            // gives false. Any other value is cast to bool. Example: a three-state cell holding
            // Indeterminate yields null.
            bool? initialstate_eigentuemer = false;
            if (zelle.Value != null)
            {
                // A cell can hold a CheckState or a bool, so the type is tested before casting.
                if (zelle.Value is CheckState)
                {
                    if ((CheckState)zelle.Value == CheckState.Checked)
                        initialstate_eigentuemer = true;
                    else if ((CheckState)zelle.Value == CheckState.Indeterminate)
                        initialstate_eigentuemer = null;
                }
                else if ((bool)zelle.Value)
                    initialstate_eigentuemer = true;
            }
            else
                initialstate_eigentuemer = null;
            return initialstate_eigentuemer;
        }
        /// <summary>
        /// Für Checkboxen mit zwei oder drei Zuständen.
        /// Prüft, ob es sich um eine changed-Checkbox handelt und returned den neuen Wert.
        /// </summary>
        private bool? getChangedState(DataGridViewCell zelle)
        {
            // Unlike getCurrentState, this reads EditedFormattedValue, the value the user has just
            // clicked, so callers see the new state before the grid commits it.
            bool? initialstate_eigentuemer = false;
            // Non-checkbox cells count as not set.
            if (!(zelle is DataGridViewCheckBoxCell))
            {
                return false;
            }
            // The formatted value of a three-state checkbox cell is a CheckState and that of a
            // two-state cell is a bool, which decides the cast. Unchecked and false both leave the
            // default false.
            if (((DataGridViewCheckBoxCell)zelle).ThreeState)
            {
                if ((CheckState)zelle.EditedFormattedValue == CheckState.Checked)
                {
                    initialstate_eigentuemer = true;
                }
                else if ((CheckState)zelle.EditedFormattedValue == CheckState.Indeterminate)
                {
                    initialstate_eigentuemer = null;
                }
            }
            else if ((bool)zelle.EditedFormattedValue)
            {
                initialstate_eigentuemer = true;
            }
            return initialstate_eigentuemer;
        }

        /// <summary>
        /// Flags from each call are merged into aktualisierenFlags without duplicates, so requests
        /// made while the control has no parent are kept and run together by a later call.
        /// </summary>
        public override void aktualisiereAnzeige(Control sender, List<Aktualisieren> flags)
        {
            foreach (Aktualisieren item in flags)
            {
                if (!aktualisierenFlags.Contains(item))
                    aktualisierenFlags.Add(item);
            }

            // Nothing is loaded while the control has no parent, and the flags are cleared only
            // after a refresh has run.
            if (this.Parent != null)
            {
                if (aktualisierenFlags.Contains(Aktualisieren.Benutzer))
                {
                    // One ordered query of all Benutzer contacts feeds all three owner combo
                    // boxes; handleComboBox executes it once per box.
                    var klient_Besitzer_query = from besitzer in contextRechteverwaltung.KontaktMenge.OfType<Benutzer>()
                                                orderby besitzer.Benutzername
                                                select besitzer;
                    handleComboBox(klient_Besitzer_query, cb_KlientBesitzer, cb_KlientBesitzer_SelectedIndexChanged);
                    handleComboBox(klient_Besitzer_query, cb_Sammlung_Besitzer, cb_Sammlung_Besitzer_SelectedIndexChanged);
                    handleComboBox(klient_Besitzer_query, cb_VL_Besitzer, cb_VL_Besitzer_SelectedIndexChanged);
                }
                // The lists are reloaded after the combo boxes, whose handlers have already run
                // once inside handleComboBox.
                if (aktualisierenFlags.Contains(Aktualisieren.KlientSuche))
                {
                    zeigeKlienten();
                }
                if (aktualisierenFlags.Contains(Aktualisieren.Sammlungen))
                {
                    zeigeSammlungen();
                }
                if (aktualisierenFlags.Contains(Aktualisieren.Vorlage))
                {
                    zeigeVorlagen();
                }
                aktualisierenFlags.Clear();
            }
        }

        /// <summary>
        /// die Comboboxen zu initialisieren und mit einem Event zu hinterlegen.
        /// </summary>
        /// <param name="klient_Besitzer_query">die query, um die Auswahl herauszufinden.</param>
        /// <param name="cb_Klient">die entsprechende combobox.</param>
        /// <param name="eventHandler">Der Event, der ausgewertet bzw. ausgeführt wird.</param>
        private void handleComboBox(IOrderedQueryable<Benutzer> klient_Besitzer_query, ComboBox cb_Klient, EventHandler eventHandler)
        {
            // The query is materialized so the previous selection can be checked against it and
            // the list bound as DataSource.
            List<Benutzer> list = klient_Besitzer_query.ToList();
            // The current selection is remembered before rebinding. It is kept only if a user with
            // that Kontakt_ID is still in the list.
            var selected = cb_Klient.SelectedValue;
            bool vorhandenerWird = list.Any(benutzer => Object.Equals(benutzer.Kontakt_ID, selected));
            // die SelectedIndexChanged funktion aushängen, weil sonst die Vorlagen-/ Sammlunglist neu geladen wird. 
            cb_Klient.SelectedIndexChanged -= eventHandler;
            cb_Klient.DataSource = list;
            if (vorhandenerWird)
            {
                cb_Klient.SelectedValue = selected; // darf erst nach DataSource geschehn, sonst wird der letzte Wert selektiert.
            }
            else
            {
                // Fallback when the previous user is gone or nothing was selected.
                cb_Klient.SelectedValue = klientContext.Benutzer_ID;
            }
            // The handler is reattached and then called once directly with null sender and
            // arguments, so the dependent list loads once for the new binding. Each handler passed
            // in must therefore accept nulls.
            cb_Klient.SelectedIndexChanged += eventHandler;
            eventHandler(null, null);
        }

        #region Überschriebene Methoden

        public override bool vorbereiten_Daten()
        {
            // The caller's name is read from the stack. A call from toolStripSpeichern_Click
            // returns true at once, so saving is not preceded by abandoning the edit.
            StackTrace st = new StackTrace();
            string methodname = st.GetFrame(1).GetMethod().Name;
            if (Object.Equals(methodname, "toolStripSpeichern_Click"))
                return true;
            // Any other caller in edit mode triggers abbrechen_Bearbeiten(false), whose result
            // decides whether preparation may continue.
            if (editmode)
            {
                return abbrechen_Bearbeiten(false);
            }
            return true;
        }

        public override bool speichern_Daten()
        {
            // Saving outside edit mode does nothing and reports false.
            if (editmode == false)
            {
                return false;
            }
            // Only the rights on the tab currently shown are written.
            if (tab_Rechte.SelectedTab == klientenRechte)
            {
                speichere_Daten_Klienten();
            }
            else if (tab_Rechte.SelectedTab == sammlungRechte)
            {
                speichere_Daten_Sammlungen();
            }
            else if (tab_Rechte.SelectedTab == vorlagenRechte)
            {
                speichere_Daten_Vorlagen();
            }
            // The base result is passed to setToolstripStatus and then returned.
            bool result = base.speichern_Daten();
            setToolstripStatus(result);
            return result;
        }

        private void setToolstripStatus(bool normal)
        {
            // Each DynamicInvoke passes two arguments: an array of toolstrip item names and a
            // flag. The save and cancel items always receive the opposite flag of the edit item.
            // Example: normal = true sends false for "Rechte speichern" and "Bearbeiten abbrechen"
            // and true for "Rechte bearbeiten".
            setToolstripStatusFunctionPointer.DynamicInvoke(new object[] { new object[] { "Rechte speichern", "Bearbeiten abbrechen" }, !normal });
            setToolstripStatusFunctionPointer.DynamicInvoke(new object[] { new object[] { "Rechte bearbeiten" }, normal });
        }

        private void speichere_Daten_Vorlagen()
        {
            // EndEdit commits the pending checkbox edit so getCurrentState reads the values shown,
            // not the last committed ones.
            gv_VL_Benutzer.EndEdit();
            // Every selected template gets the same user rights, because the user grid's rows are
            // written once per selected template.
            foreach (DataGridViewRow datarow in gv_Vorlagen.SelectedRows) // für jede Vorlage, die ausgewählt wurde
            {
                VorlagenSchluessel vorlage = new VorlagenSchluessel() { vorlagen_id = (int)datarow.Cells[Vorlagen_ID.Name].Value };

                foreach (DataGridViewRow row in gv_VL_Benutzer.Rows) // für jeden Benutzer
                {
                    BenutzerVorlagenSchluessel benutzerVorlage = new BenutzerVorlagenSchluessel();
                    benutzerVorlage.vorlage = vorlage;
                    benutzerVorlage.benutzer_id = (int)row.Cells[VL_Benutzer_ID.Name].Value;

                    // Looks up the existing owner, Mitwirken and Lesen role rows for this user and
                    // template, which is three queries per user per template. FirstOrDefault gives
                    // null where no such row exists.
                    Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen eigentuemer_alt_db = (from r in contextRechteverwaltung.Benutzer_RollenMenge.OfType<Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen>()
                                                                                        where r.Benutzer_ID == benutzerVorlage.benutzer_id && r.Vorlagen_ID == vorlage.vorlagen_id && r.Rollen_ID == TelrobexConstants.BESITZER_ROLLE
                                                                                        select r).FirstOrDefault();
                    Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen mitwirken_alt_db = (from r in contextRechteverwaltung.Benutzer_RollenMenge.OfType<Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen>()
                                                                                      where r.Benutzer_ID == benutzerVorlage.benutzer_id && r.Vorlagen_ID == vorlage.vorlagen_id && r.Rollen_ID == TelrobexConstants.MITWIRKEN_ROLLE
                                                                                      select r).FirstOrDefault();
                    Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen lesen_alt_db = (from r in contextRechteverwaltung.Benutzer_RollenMenge.OfType<Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen>()
                                                                                  where r.Benutzer_ID == benutzerVorlage.benutzer_id && r.Vorlagen_ID == vorlage.vorlagen_id && r.Rollen_ID == TelrobexConstants.LESEN_ROLLE
                                                                                  select r).FirstOrDefault();
                    // The new states come from the grid as true, false or null (indeterminate).
                    // They are passed to speichere_Daten together with the old rows and a fresh
                    // role entity carrying the user and template IDs.
                    bool? eigentuemer_neu = getCurrentState(row.Cells[VL_Eigentuemer.Name]);
                    bool? mitwirken_neu = getCurrentState(row.Cells[VL_Mitwirken.Name]);
                    bool? lesen_neu = getCurrentState(row.Cells[VL_Lesen.Name]);
                    // speichert die Zeilen-Daten
                    speichere_Daten(eigentuemer_neu, eigentuemer_alt_db, mitwirken_neu, mitwirken_alt_db, lesen_neu, lesen_alt_db, new Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen() { Benutzer_ID = benutzerVorlage.benutzer_id, Vorlagen_ID = vorlage.vorlagen_id });
                }
            }
            // All changes for all selected templates are saved with a single SaveChanges. Only on
            // success are the grids and combo boxes switched back, edit mode left and the
            // templates reloaded.
            try
            {
                contextRechteverwaltung.SaveChanges();
                handleDataGridView(gv_VL_Benutzer, false);
                handleDataGridView(gv_Vorlagen, true);
                cb_Vorlagentyp.Enabled = true;
                cb_VL_Besitzer.Enabled = true;
                editmode = false;
                zeigeVorlagen();
            }
            catch (Exception)
            {
                // On failure only a message is shown, and editmode remains true.
                MessageBox.Show("Beim Speichern der Rechte ist ein Fehler aufgetreten.", "Warnung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion
        /// <summary>
        /// Helferklasse
        /// </summary>
        private class BenutzerVorlagenSchluessel
        {
            /// <summary>
            /// The template key this user row belongs to.
            /// </summary>
            public VorlagenSchluessel vorlage;
            /// <summary>
            /// User ID read from the VL_Benutzer_ID column of a row in gv_VL_Benutzer.
            /// </summary>
            public int benutzer_id;
        }
        /// <summary>
        /// Helferklasse
        /// </summary>
        private class VorlagenSchluessel
        {
            /// <summary>
            /// ID taken from the Vorlagen_ID column of a selected row in gv_Vorlagen.
            /// </summary>
            public int vorlagen_id;
        }
    }
}
