using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.Lib;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.TELROBEXSystem;
using System.Data;
using System.Linq;
using System.Data.Entity.Core.Objects;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_Rechteverwaltung : UC_Vorlage
    {

        // Stellt die gesetzenden Einstellungen zurück, bzw. gibt sie wieder richtig
        // frei, indem Eigentümer und Filter wieder richtig gesetzt werden.
        public bool abbrechen_Bearbeiten(bool showMessageBox)
        {
            DialogResult result = DialogResult.Yes;
            if (showMessageBox)
            {
                // Without a dialog, result stays Yes, so a silent call always cancels and returns
                // true.
                result = MessageBox.Show("Möchten Sie die Eingabe abbrechen ?", "Warnung", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            }
            if (result == DialogResult.Yes)
            {
                // Only the controls of the visible tab are reset. Tab changes are blocked while
                // editing, so edit mode can only be active on this tab.
                if (tab_Rechte.SelectedTab == klientenRechte)
                {
                    // The owner box is enabled again only for administrators; other users keep a
                    // fixed owner.
                    cb_KlientBesitzer.Enabled = Queries.isUserAdmin(contextRechteverwaltung, SystemVariablen.Benutzer_ID);
                    cb_Merkmal.Enabled = true;
                    // The object grid is enabled again and the user grid is locked. This is the
                    // non-editing state.
                    handleDataGridView(gv_Klienten, true);
                    handleDataGridView(gv_Benutzer, false);

                    // Raising the selection handler again reloads the assigned users from the
                    // database, which drops unsaved tick changes shown in the grid.
                    gv_Klienten_SelectionChanged(gv_Klienten, new EventArgs());
                }
                else if (tab_Rechte.SelectedTab == sammlungRechte)
                {
                    cb_Sammlung_Besitzer.Enabled = Queries.isUserAdmin(contextRechteverwaltung, SystemVariablen.Benutzer_ID);
                    cb_Sammlungstyp.Enabled = true;
                    handleDataGridView(gv_Sammlungen, true);
                    handleDataGridView(gv_SM_Besitzer, false);

                    gv_Sammlungen_SelectionChanged(gv_Sammlungen, new EventArgs());
                }
                else if (tab_Rechte.SelectedTab == vorlagenRechte)
                {
                    cb_VL_Besitzer.Enabled = Queries.isUserAdmin(contextRechteverwaltung, SystemVariablen.Benutzer_ID);
                    cb_Vorlagentyp.Enabled = true;
                    handleDataGridView(gv_Vorlagen, true);
                    handleDataGridView(gv_VL_Benutzer, false);

                    gv_Vorlagen_SelectionChanged(gv_Vorlagen, new EventArgs());
                }
                // The toolstrip is restored and editmode is cleared last, after the grids have
                // been reloaded.
                setToolstripStatus(true);
                editmode = false;
                return true;
            }
            else
            {
                return false;
            }
        }

        private void UC_Rechteverwaltung_Load(object sender, EventArgs e)
        {

            // Fügt dem Reiter Klienten auf der gleichen Höhe ein Datagridview zu und füllt dieses mit den Daten

            ObjectQuery<Benutzer> query_benutzer = contextRechteverwaltung.KontaktMenge.OfType<Benutzer>();

              var query_benutzer_ = from benutzer in query_benutzer
                                        select benutzer;

            benutzerBindingSource.DataSource = query_benutzer_.ToList();

            // Ist der Nutzer ein Admin, kann er alle Rechtemanipulieren
            if (Queries.isUserAdmin(contextRechteverwaltung, klientContext.Benutzer_ID))
            {
                cb_KlientBesitzer.Enabled = true;
                cb_Sammlung_Besitzer.Enabled = true;
                cb_VL_Besitzer.Enabled = true;
            }

            // Füllt die Combobox am Anfang mit der Benutzer_ID ist.

            var besitzerQuery = from besitzer in contextRechteverwaltung.KontaktMenge.OfType<Benutzer>()
                                orderby besitzer.Benutzername
                                select besitzer;

            // Each owner combo box gets its own list so that the three boxes do not share one
            // binding source; with a shared list, picking an owner on one tab would move the
            // selection on the others.
            List<Benutzer> a_klient_besitzer = besitzerQuery.ToList();
            List<Benutzer> a_sammlung_besitzer = besitzerQuery.ToList();
            List<Benutzer> a_vl_besitzer = besitzerQuery.ToList();

            // The placeholder entry has Kontakt_ID 0 and sits at index 0 of every owner list, so
            // an owner value of 0 always means "Kein Eigentümer". The same object instance goes
            // into all three lists.
            Benutzer none = new Benutzer();

            none.Benutzername = "Kein Eigentümer";
            none.Kontakt_ID = 0;

            a_klient_besitzer.Insert(0, none);
            a_sammlung_besitzer.Insert(0, none);
            a_vl_besitzer.Insert(0, none);

            // Setting DataSource can raise SelectedIndexChanged, which reloads the list for the
            // first owner. The SelectedValue assignment that follows selects the current user and
            // triggers another reload.
            cb_KlientBesitzer.DataSource = a_klient_besitzer;
            cb_KlientBesitzer.SelectedValue = klientContext.Benutzer_ID;

            cb_Sammlung_Besitzer.DataSource = a_sammlung_besitzer;
            cb_Sammlung_Besitzer.SelectedValue = klientContext.Benutzer_ID;

            cb_VL_Besitzer.DataSource = a_vl_besitzer;
            cb_VL_Besitzer.SelectedValue = klientContext.Benutzer_ID;


            // Role 1 is left out of the role list, so it can never be assigned from this panel.
            var query_rollen = from rechte in contextRechteverwaltung.RollenMenge
                                where rechte.Rollen_ID != TelrobexConstants.ADMINISTRATOR_ROLLE //ALLEVIO Admin (ID 1) auslassen
                                orderby rechte.Name
                                select rechte;

            rollenKlientBindingSource.DataSource = query_rollen.ToList();

            // Bei den Merkmalen werden die normalen Merkmale in einer Combobox angezeigt

            var queryMerkmal = from mk in contextRechteverwaltung.AttributMenge
                               where (mk.Attributschluessel > 10000 && mk.Attributschluessel < 20000)
                               select mk;

            List<Attribut> merkmal = queryMerkmal.ToList();
            // The "Alle Anzeigen" entry uses Attribut_ID 0. cb_Merkmal_SelectedIndexChanged treats
            // ID 0 as "no filter", so no real attribute may have ID 0.
            Attribut alle_anzeigen = new Attribut() { Attributname = "Alle Anzeigen", Attributschluessel = null, Attribut_ID = 0 };
            merkmal.Insert(0, alle_anzeigen);

            // DataSource is assigned before DisplayMember and ValueMember. Any
            // SelectedIndexChanged raised in between still works, because the handler reads
            // SelectedItem rather than SelectedValue.
            cb_Merkmal.DataSource = merkmal;
            cb_Merkmal.DisplayMember = "Attributname";
            cb_Merkmal.ValueMember = "Attribut_ID";

            this.editmode = false;

        }

        private void lb_zugewiesene_Klienten_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.All;
        }

        private void lb_verfuegbare_Klienten_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.All;
        }

        private void lb_Allg_zugewiesen_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.All;
        }

        private void lb_Allg_verfuegbar_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.All;
        }

        #region Klienten

        /// <summary>
        /// Filtert alle Klienten nach dem Merkmal
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_Merkmal_SelectedIndexChanged(object sender, EventArgs e)
        {

            IEnumerable<BesitzbaresObjekt> result = null;


            // klienten_query stays null until a client list has been loaded. Until then, changing
            // the feature leaves the grid unchanged.
            if (klienten_query != null)
            {

                if (((Attribut)cb_Merkmal.SelectedItem).Attribut_ID == 0)
                {
                    result = from klient in klienten_query
                             orderby klient.Vorname, klient.Nachname
                             select new BesitzbaresObjekt()
                             {
                                 Name = klient.Nachname + ", " + klient.Vorname,
                                 ID = klient.Kontakt_ID
                             };
                }
                else
                {
                    // The join yields one row per matching attribute link. A client that has the
                    // chosen attribute more than once would therefore be listed more than once.
                    var tmp = from klient in klienten_query
                              join atr in contextRechteverwaltung.Klient_AttributMenge on klient.Kontakt_ID equals atr.Kontakt_ID
                              select new { klient, atr }; ;
                    // The selected item is read again inside the query. The filter uses whatever
                    // ID is selected when the query is enumerated, not when it is built.
                    result = from a in tmp
                             where a.atr.Attribut_ID == ((Attribut)cb_Merkmal.SelectedItem).Attribut_ID
                             orderby a.klient.Vorname, a.klient.Nachname
                             select new BesitzbaresObjekt()
                             {
                                 Name = a.klient.Nachname + ", " + a.klient.Vorname,
                                 ID = a.klient.Kontakt_ID
                             };
                }
                // The id column name passed here must match the column in gv_Klienten that the
                // selection and click handlers read.
                zeigeBesitzbaresObjekt(gv_Klienten, gv_Klienten_SelectionChanged, result, "Kontakt_ID");
            }
        }

        /// <summary>
        /// Wird der der Eigentümer eines Klienten geändert, so wird die Liste der verfügbaren
        /// Klienten entsprechend geändert.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_KlientBesitzer_SelectedIndexChanged(object sender, EventArgs e)
        {
            zeigeKlienten();
            // Resetting to index 0 ("Alle Anzeigen") after the owner changes makes a feature
            // filter from the previous owner no longer apply.
            if (cb_Merkmal.Items.Count > 0)
                cb_Merkmal.SelectedIndex = 0;
        }

        /// <summary>
        /// Wird ein anderer Klient in der Klientenliste angewaehlt, so wird die Liste der zugeordneten Benutzer
        /// dessen Klienten aus der Datenbank geladen. Die Liste der zugeordneten Klienten wird sowie die Liste der
        /// zugeordneten Benutzer wird entsprechend angezeigt.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gv_Klienten_SelectionChanged(object sender, EventArgs e)
        {

            // The character code chooses which kind of object grid_SelectionEvent handles: 'K' for
            // clients, 'S' for collections, 'V' for templates.
            grid_SelectionEvent(gv_Klienten, gv_Benutzer, 'K');
        }

        /// <summary>
        /// Fügt/entfernt den entsprechenden Benutzer als Klient-Besitzer, wenn der zugehörige
        /// CheckBox betätigt wird. Stellt hierzu (ent-)sprechend eine zufügende Klientbesitzer-Query
        /// bzw. eine löschende Query zusammen und führt diese aus.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gv_Benutzer_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            grid_ClickEvent(gv_Benutzer, e);
        }

        #endregion

        #region Sammlungen

        /// <summary>
        /// Filtert die Sammlungen nach dem Merkmal
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_Sammlungstyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            IEnumerable<LM_Sammlung> result = null;
            // The cast throws if SelectedValue is null, for example before the owner box has a
            // data source.
            int sam_besitzer = (int)cb_Sammlung_Besitzer.SelectedValue;

            if (sammlungs_query != null)
            {
                // The branches depend on the exact order of entries in cb_Sammlungstyp. Index 1
                // combines types "L" and "B". Any index above 4 leaves result null, and the grid
                // is then cleared.
                if (cb_Sammlungstyp.SelectedIndex == 0)
                {
                    result = sammlungs_query;
                }
                else if (cb_Sammlungstyp.SelectedIndex == 1)
                {
                    result = sammlungs_query.Where(lms => lms.Typ == "L" || lms.Typ == "B");
                }
                else if (cb_Sammlungstyp.SelectedIndex == 2)
                {
                    result = sammlungs_query.Where(lms => lms.Typ == "R");
                }
                else if (cb_Sammlungstyp.SelectedIndex == 3)
                {
                    result = sammlungs_query.Where(lms => lms.Typ == "S");
                }
                else if (cb_Sammlungstyp.SelectedIndex == 4)
                {
                    result = sammlungs_query.Where(lms => lms.Typ == "V");
                }
            }
            // result is null either when no collections have been loaded or when the index is not
            // handled. In both cases the grid is emptied instead of showing stale rows.
            if (result != null)
            {
                IEnumerable<BesitzbaresObjekt> bObject = from sammlung in result
                                                         select new BesitzbaresObjekt()
                                                         {
                                                             Name = sammlung.SammlungName,
                                                             ID = sammlung.LM_Sammlung_ID
                                                         };
                zeigeBesitzbaresObjekt(gv_Sammlungen, gv_Sammlungen_SelectionChanged, bObject, "Sammlungs_ID");
            }
            else
            {
                gv_Sammlungen.Rows.Clear();
            }
        }

        /// <summary>
        /// Fügt/entfernt den entsprechenden Benutzer als Sammlungs-Besitzer, wenn der 
        /// zugehörige CheckBox betätigt wird. Stellt hierzu (ent-)sprechend eine zufügende
        /// Sammlungbesitzer-Query bzw. eine löschende Query zusammen und führt diese aus.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gv_SM_Besitzer_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            grid_ClickEvent(gv_SM_Besitzer, e);
        }

        /// <summary>
        /// Wird eine andere Sammlung in der Sammlungsliste angewaehlt, so wird die Liste der Sammlungsbenutzer
        /// sowie die Liste der zugeordnete Sammlungsbenutzer der entsprechenden Sammlung aus der Datenbank geladen.
        /// Die Liste der zugeordneten Sammlungen wird sowie die Liste der Sammlungsbenutzer wird entsprechend angezeigt.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gv_Sammlungen_SelectionChanged(object sender, EventArgs e)
        {
            grid_SelectionEvent(gv_Sammlungen, gv_SM_Besitzer, 'S');
        }

        /// <summary>
        /// Wird der der Eigentümer einer Sammlung geändert, so wird die Liste der verfügbaren
        ///  Sammlungen entsprechend geändert.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_Sammlung_Besitzer_SelectedIndexChanged(object sender, EventArgs e)
        {
            zeigeSammlungen();
            if (cb_Sammlungstyp.Items.Count > 0)
                cb_Sammlungstyp.SelectedIndex = 0;
        }

        #endregion

        #region Vorlagen

        /// <summary>
        /// Filtert die Vorlagen nach dem Merkmal
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_Vorlagentyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            IEnumerable<VorlagenMenge> result = null;
            // The cast throws if SelectedValue is null.
            int vl_besitzer = (int)cb_VL_Besitzer.SelectedValue;

            if (vorlagen_query != null)
            {
                // Indexes 1 to 12 map one-to-one onto category letters, so reordering the items in
                // cb_Vorlagentyp changes which category each entry filters on. Any other index
                // empties the grid.
                if (cb_Vorlagentyp.SelectedIndex == 0)
                {
                    result = vorlagen_query;
                }
                else if (cb_Vorlagentyp.SelectedIndex == 1)
                {
                    result = vorlagen_query.Where(v => v.Kategorie == "A");
                }
                else if (cb_Vorlagentyp.SelectedIndex == 2)
                {
                    result = vorlagen_query.Where(v => v.Kategorie == "E");
                }
                else if (cb_Vorlagentyp.SelectedIndex == 3)
                {
                    result = vorlagen_query.Where(v => v.Kategorie == "K");
                }
                else if (cb_Vorlagentyp.SelectedIndex == 4)
                {
                    result = vorlagen_query.Where(v => v.Kategorie == "R");
                }
                else if (cb_Vorlagentyp.SelectedIndex == 5)
                {
                    result = vorlagen_query.Where(v => v.Kategorie == "S");
                }
                else if (cb_Vorlagentyp.SelectedIndex == 6)
                {
                    result = vorlagen_query.Where(v => v.Kategorie == "V");
                }
                else if (cb_Vorlagentyp.SelectedIndex == 7)
                {
                    result = vorlagen_query.Where(v => v.Kategorie == "M");
                }
                else if (cb_Vorlagentyp.SelectedIndex == 8)
                {
                    result = vorlagen_query.Where(v => v.Kategorie == "W");
                }
                else if (cb_Vorlagentyp.SelectedIndex == 9)
                {
                    result = vorlagen_query.Where(v => v.Kategorie == "C");
                }
                else if (cb_Vorlagentyp.SelectedIndex == 10)
                {
                    result = vorlagen_query.Where(v => v.Kategorie == "N");
                }
                else if (cb_Vorlagentyp.SelectedIndex == 11)
                {
                    result = vorlagen_query.Where(v => v.Kategorie == "Z");
                }
                else if (cb_Vorlagentyp.SelectedIndex == 12)
                {
                    result = vorlagen_query.Where(v => v.Kategorie == "P");
                }
            }
            if (result != null)
            {
                IEnumerable<BesitzbaresObjekt> bObject = from vorlage in result
                                                         select new BesitzbaresObjekt()
                                                         {
                                                             Name = vorlage.Dateiname,
                                                             ID = vorlage.Vorlage_ID
                                                         };
                zeigeBesitzbaresObjekt(gv_Vorlagen, gv_Vorlagen_SelectionChanged, bObject, "Vorlagen_ID");
            }
            else
            {
                gv_Vorlagen.Rows.Clear();
            }
        }

        /// <summary>
        /// Wird der der Eigentümer einer Vorlage geändert, so wird die Liste der verfügbaren 
        /// Vorlagen entsprechend geändert.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_VL_Besitzer_SelectedIndexChanged(object sender, EventArgs e)
        {
            zeigeVorlagen();
            if (cb_Vorlagentyp.Items.Count > 0)
                cb_Vorlagentyp.SelectedIndex = 0;
        }

        private void gv_Vorlagen_SelectionChanged(object sender, EventArgs e)
        {
            grid_SelectionEvent(gv_Vorlagen, gv_VL_Benutzer, 'V');
        }

        /// <summary>
        /// Fügt/entfernt den entsprechenden Benutzer als Vorlagen-Besitzer, wenn der zu-
        /// gehörige CheckBox betätigt wird. Stellt hierzu (ent-)sprechend eine zufügende
        /// Vorlagenbesitzer-Query bzw. eine löschende Query zusammen und führt diese aus.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gv_VL_Benutzer_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            grid_ClickEvent(gv_VL_Benutzer, e);
        }

        #endregion

        #region Tabs und Datagridview
        /// <summary>
        /// Um bei einem Klick auf einen anderen Tab sich nicht in 
        /// einem bearbeitungmodus zu befinden muss dieser vorher
        /// Verlassen werden im abbrechenbearbeiten
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tab_Rechte_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Cancelling the Selecting event keeps the current tab, so the reset in
            // abbrechen_Bearbeiten only ever has to handle the tab that is shown.
            if (editmode)
            {
                MessageBox.Show("Der Reiter kann während der Bearbeitung nicht gewechselt werden.", "Warnung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Cancel = true;
            }
        }

        private void handleDataGridView(DataGridView dataGridView, Boolean enabled)
        {
            if (dataGridView == null)
            { return; }

            dataGridView.Enabled = enabled;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                if (row != null)
                {
                    // row.ReadOnly is set before the cells. For disabled grids the cells then stay
                    // read-only, including the checkboxes.
                    row.ReadOnly = !enabled;
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        // Every cell is first made read-only. When the grid is enabled, only
                        // checkbox cells are made editable again, so names can never be edited in
                        // place.
                        cell.ReadOnly = true;

                        DataGridViewCheckBoxCell cbCell = cell as DataGridViewCheckBoxCell;

                        if (enabled)
                        {
                            // The cell style is taken from the row default so that the grey set in
                            // the disabled branch is removed.
                            cell.Style.BackColor = cell.OwningRow.DefaultCellStyle.BackColor;
                            cell.Style.ForeColor = cell.OwningRow.DefaultCellStyle.ForeColor;

                            if (cbCell != null)
                            {
                                cbCell.FlatStyle = FlatStyle.Standard;
                                cbCell.ReadOnly = false;
                            }
                        }
                        else
                        {
                            cell.Style.BackColor = SystemColors.Control; ;
                            cell.Style.ForeColor = SystemColors.ControlDark;

                            if (cbCell != null)
                            {
                                // The flat checkbox style is only a visual cue for the locked
                                // state; the cells are already read-only at this point.
                                cbCell.FlatStyle = FlatStyle.Flat;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Konstruktor/Destruktor

        protected override void Dispose(bool disposing)
        {
            // components is only disposed when disposing is true. During finalization, managed
            // objects must not be touched.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

    }

}
