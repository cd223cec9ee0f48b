/*
 * Runs a user control for external contacts: a search list in the split container's first panel
 * and an edit form for one contact in the second, with only one panel shown at a time. Searches,
 * the double click and zeige_extKontakte load Externe_Kontakte from the shared entity context into
 * extKontakt_BindingSource, to which every edit field is bound. A new contact is built in memory
 * by neuer_extKontakt and added to the context only by speichern_Daten. Edits reach the entity
 * only through EndEdit, which vorbereiten_Daten, speichern_Daten, pruefen_Neudaten and
 * verlasseSeite each call. The host must set setToolstripStatusFunctionPointer and pass a context
 * before the control loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;

namespace TELROBEX.ALLEVIO.FormsControlLibrary {
    public partial class UC_ExterneKontakte : UC_Vorlage {
        /// <summary>
        /// Leaves contextExterneAdressen null, so Load and every query here need one of the
        /// constructors that take a context.
        /// </summary>
        public UC_ExterneKontakte() {
            InitializeComponent();
            // Must follow InitializeComponent, because the labels it changes are created there.
            initPflichtfelder();
        }

        public UC_ExterneKontakte(ALLEVIO_SQL_DatabaseEntities context) {
            contextExterneAdressen = context;
            InitializeComponent();
            initPflichtfelder();
        }

        public UC_ExterneKontakte(ALLEVIO_SQL_DatabaseEntities context, KlientContext klientContext) {
            contextExterneAdressen = context;
            this.klientContext = klientContext;
            InitializeComponent();
            initPflichtfelder();
        }

        // Pflichtfelder (nicht leer lassen) mit * markieren
        private void initPflichtfelder() {
            // Appends the marker each time it runs, so a second call would show two asterisks.
            lblNachname.Text = lblNachname.Text + " *";
            lblVorname.Text = lblVorname.Text + " *";
        }

        /// <summary>
        /// Sort direction shared by all columns: each header click flips it, whichever column was
        /// clicked before.
        /// </summary>
        private bool sortDesc = false;
        private ALLEVIO_SQL_DatabaseEntities contextExterneAdressen;
        /// <summary>
        /// Last result list shown in the grid; header sorting always reorders this list, not the
        /// grid's current rows.
        /// </summary>
        private List<Externe_Kontakte> ergebnismengeAlle = new List<Externe_Kontakte>();
        private Externe_Kontakte extKontakt;
        /// <summary>
        /// Refresh flags gathered by aktualisiereAnzeige until the control has a parent and can act
        /// on them.
        /// </summary>
        private List<Aktualisieren> aktualisierenFlags = new List<Aktualisieren>();
        private KlientContext klientContext;
        /// <summary>
        /// True only between neuer_extKontakt and a successful save; it decides whether
        /// speichern_Daten adds the entity to the context.
        /// </summary>
        private bool neuerKontakt;
        /// <summary>
        /// Id of the contact open in the edit panel; 0 after schliesse_extKontakt.
        /// </summary>
        private int kontakt_ID;
        private ParameterTabelle paramErgebnisTabelle = new ParameterTabelle();
        /// <summary>
        /// Null until the first toolstrip update, so that first call always pushes a state;
        /// afterwards it holds the last pushed state.
        /// </summary>
        private bool? isRowsSelected = null;

        #region Page-Methoden

        /// <summary>
        /// Opens the only external contact directly when exactly one exists, hides the grid when
        /// there are none and lists them all when there are several.
        /// </summary>
        public void zeige_extKontakte() {
            // Replaces the designer's provider with a new one that has no container control set.
            errorProvider_ExterneKontakte = new ErrorProvider();

            neuerKontakt = false;

            // A deferred query: each ToList below runs it against the database again.
            var ext_kontakt = (from kontakte in contextExterneAdressen.KontaktMenge.OfType<Externe_Kontakte>()
                               select kontakte);

            if (ext_kontakt.ToList().Count == 1) {

                // Runs once, since this branch is only taken for exactly one contact.
                foreach (var kontakte in ext_kontakt) {
                    var extKontakt = kontakte;

                    lbl_extKontakt.Text = "Externer Kontakt  " + extKontakt.Vorname + " " + extKontakt.Nachname;
                    var o = (from ext in contextExterneAdressen.KontaktMenge.OfType<Externe_Kontakte>()
                             where ext.Kontakt_ID == extKontakt.Kontakt_ID
                             select ext);
                    kontakt_ID = extKontakt.Kontakt_ID;
                    // Binds a one-element list so the edit fields show that contact.
                    extKontakt_BindingSource.DataSource = o.ToList();
                }

                sC_ExtKontakte.Panel1Collapsed = true;
                sC_ExtKontakte.Panel2Collapsed = false;
            }
            else if (ext_kontakt.ToList().Count == 0) {
                gv_ExterneKontakte.Visible = false;
            }
            else if (ext_kontakt.ToList().Count > 1) {
                // The header sort works on ergebnismengeAlle, so it holds the listed contacts too.
                gv_ExterneKontakte.DataSource = ergebnismengeAlle = ext_kontakt.ToList();

            }
        }

        /// <summary>
        /// Shows the edit panel with a fresh, unsaved contact; nothing is written to the context
        /// here.
        /// </summary>
        public void neuer_extKontakt() {
            sC_ExtKontakte.Panel1Collapsed = true;
            sC_ExtKontakte.Panel2Collapsed = false;

            this.lbl_extKontakt.Text = "Externer Kontakt:";

            errorProvider_ExterneKontakte.Clear();

            // Text fields start as empty strings rather than null so bindings and the Nachname
            // check in speichern_Daten see text; "Herr" matches an item of the Anrede drop-down
            // list.
            this.extKontakt = new Externe_Kontakte { Zeitstempel = DateTime.Now,
                                                     Email = string.Empty,
                                                     Adresszusatz = string.Empty,
                                                     Anrede = "Herr",
                                                     FaxNr = string.Empty,
                                                     Handy = string.Empty,
                                                     Land = string.Empty,
                                                     Nachname = string.Empty,
                                                     Ort = string.Empty,
                                                     PLZ = string.Empty,
                                                     Strasse = string.Empty,
                                                     Telefon = string.Empty,
                                                     Titel = string.Empty,
                                                     Vorname = string.Empty,
                                                     Firma = string.Empty};

            // The same binding source feeds the search combo and the category combo of the form,
            // so this reload refreshes both.
            bs_KategorieExterneKontakte.DataSource = contextExterneAdressen.Kategorie_ExterneKontakte.ToList();
            // The category combo shows the list's current entry, but Mono selects none for an empty
            // category (SelectedIndex -1), so the new contact gets the entry shown.
            if (bs_KategorieExterneKontakte.Current != null)
                this.extKontakt.Ext_Kontakte_Kategorie_ID = ((Kategorie_ExterneKontakte)bs_KategorieExterneKontakte.Current).Kategorie_ID;
            // The binding source wraps the single entity, so Current is this contact until the
            // next rebind.
            extKontakt_BindingSource.DataSource = this.extKontakt;
            neuerKontakt = true;
        }

        /// <summary>
        /// Validates all controls first and commits the bound edits only if every one passed; any
        /// exception is reported and yields false.
        /// </summary>
        public override bool vorbereiten_Daten() {
            bool no_error = true;
            try {
                no_error = validiereControls(this);
                if (no_error)
                    extKontakt_BindingSource.EndEdit();
            }
            catch (Exception e) {
                BrivoFen.TelrobexLogger.showMessage("Beim Vorbereiten der Daten ist ein Fehler aufgetreten", "Fehler",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk, e);
                no_error = false;
            }

            return no_error;
        }

        /// <summary>
        /// Rejects a new contact without a last name before touching the context; an existing
        /// contact skips this check.
        /// </summary>
        public override bool speichern_Daten() {
            bool no_error = true;

            if (neuerKontakt) {
                if (extKontakt.Nachname == "" || extKontakt.Nachname == string.Empty) {
                    MessageBox.Show("Geben Sie den Nachnamen der Kontaktperson ein!", "Warnung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }

            try {
                // Only a new contact is added; an existing one is already tracked by the context
                // and saved through its changes.
                if (extKontakt != null && neuerKontakt)
                    contextExterneAdressen.KontaktMenge.AddObject(extKontakt);

                // Commits pending field edits into the entity before SaveChanges, otherwise the
                // last typed value would not be stored.
                extKontakt_BindingSource.EndEdit();
                contextExterneAdressen.SaveChanges();


                // After saving, Current holds the saved entity, so a new contact's Kontakt_ID is
                // read here once the store has given it.
                if (extKontakt_BindingSource.Current != null)
                    kontakt_ID = (extKontakt_BindingSource.Current as Externe_Kontakte).Kontakt_ID;
                neuerKontakt = false;

                // Clearing the entity makes pruefen_Neudaten and reject_Neudaten see no pending
                // new contact.
                extKontakt = null;
            }
            catch (Exception e) {
                no_error = false;
                BrivoFen.TelrobexLogger.showMessage("Beim Speichern der Daten ist ein Fehler aufgetreten", "Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, e);
                // On failure the view is reloaded from the context, leaving the form of the failed
                // edit.
                zeige_extKontakte();
            }

            return no_error;
        }

        public override bool pruefen_Neudaten() {
            // A new contact is only added to the context when it is saved, so it counts here too.
            bool has_date = neuerKontakt && extKontakt != null;

            extKontakt_BindingSource.EndEdit();

            // Besides the in-memory new contact, any entry still in the Added state in the
            // KontaktMenge set also counts as new data.
            var neueDaten = contextExterneAdressen.ObjectStateManager.GetObjectStateEntries(EntityState.Added);

            foreach (var entry in neueDaten) {
                if (entry.EntitySet.Name == "KontaktMenge") {
                    has_date = true;
                }
            }

            return has_date;
        }

        public override void reject_Neudaten() {
            // Deletes and saves only an unsaved new contact held in the context; one never added
            // there has nothing to delete.
            if (extKontakt != null && extKontakt.EntityState == EntityState.Added) {
                contextExterneAdressen.KontaktMenge.DeleteObject(extKontakt);
                contextExterneAdressen.SaveChanges();
            }
        }

        /// <summary>
        /// Asks first and deletes only on Yes; needs a selected grid row, since it reads that row's
        /// hidden contact id.
        /// </summary>
        public void loesche_Klient() {
            DialogResult result = MessageBox.Show("Möchten Sie diesen Kontakt wirklich löschen ?", "Warnung",
                MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

            if (result == DialogResult.Yes) {

                int kontakt_ID = (int)gv_ExterneKontakte.SelectedRows[0].Cells["Ext_Kontakt_ID"].Value;

                // Deletes every matching entity; the key filter gives at most one.
                var test = from k in contextExterneAdressen.KontaktMenge
                           where k.Kontakt_ID == kontakt_ID
                           select k;

                foreach (var t in test) {
                    contextExterneAdressen.KontaktMenge.DeleteObject(t);
                }

                try {
                    contextExterneAdressen.SaveChanges();
                    // The header sort rebinds ergebnismengeAlle, so the deleted contact leaves it too.
                    ergebnismengeAlle.RemoveAll(k => k.Kontakt_ID == kontakt_ID);

                    // Rebinds the grid to a projection with only some fields; the grid's columns
                    // stay the designer's ones, bound by property name.
                    var e_kontakte = contextExterneAdressen.KontaktMenge.OfType<Externe_Kontakte>();


                    var q1 = from kontakte in e_kontakte
                             select new { kontakte.Kontakt_ID, kontakte.Titel, kontakte.Vorname, kontakte.Nachname, kontakte.Telefon, kontakte.Firma };
                    gv_ExterneKontakte.DataSource = q1.ToList();

                    // The first column is the hidden contact id column, hidden again after the
                    // rebind.
                    gv_ExterneKontakte.Columns[0].Visible = false;

                    sC_ExtKontakte.Panel1Collapsed = false;
                    sC_ExtKontakte.Panel2Collapsed = true;
                }
                catch (Exception ex) {
                    BrivoFen.TelrobexLogger.showMessage("Beim Löschen ist ein Fehler aufgetreten", "Fehler",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk, ex);
                }
            }
        }

        //Wird aufgerufen, wenn sich die BindingsSources auf anderen Usercontrols ändern 
        public override void aktualisiereAnzeige(Control sender, List<Aktualisieren> flags) {
            // Merges the incoming flags without duplicates, so repeated calls before the control
            // is attached do not pile up entries.
            foreach (Aktualisieren aktualisieren in flags) {
                if (!aktualisierenFlags.Contains(aktualisieren))
                    aktualisierenFlags.Add(aktualisieren);
            }

            // Without a parent the flags stay stored and are handled on a later call once the
            // control is attached.
            if (this.Parent != null) {
                if (aktualisierenFlags.Contains(Aktualisieren.Kontaktgruppen)) {
                    bs_KategorieExterneKontakte.DataSource = contextExterneAdressen.Kategorie_ExterneKontakte.ToList();
                }

                aktualisierenFlags.Clear();
            }
        }

        /// <summary>
        /// Commits pending edits and always allows leaving; it does not validate or save.
        /// </summary>
        public bool verlasseSeite() {
            extKontakt_BindingSource.EndEdit();
            return true;
        }

        /// <summary>
        /// Returns to the list view and forgets the opened contact's id.
        /// </summary>
        public void schliesse_extKontakt() {
            sC_ExtKontakte.Panel1Collapsed = false;
            sC_ExtKontakte.Panel2Collapsed = true;
            kontakt_ID = 0;
        }

        #endregion

        //Serienbrief versenden
        public void exportiereSerienbriefMail() {
            MailBriefVersand mailBrief = new MailBriefVersand(contextExterneAdressen, klientContext);

            //prüfen ob Dokumentenpfad leer
            if (TELROBEX.ALLEVIO.TELROBEXSystem.Properties.Settings.Default.DokumentenPfad == string.Empty) {
                MessageBox.Show("Sie müssen zuerst einen Dokumentenpfad unter 'Extras -> Optionen -> Systemeinstellungen -> Allgemein' festlegen, bevor Sie fortfahren können!", "Fehlender Dokumentenpfad",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Hand);
                return;
            }

            SerienbriefMail_Auswahl sbm = new SerienbriefMail_Auswahl(contextExterneAdressen, klientContext);
            sbm.isExtKontakt = true; //Briefe/E-Mails an Externe Kontakte versenden - TELROBEXSystem
            // The selection dialog gets the grid itself, not a copy of its rows, and is shown
            // without blocking.
            sbm.gridview = gv_ExterneKontakte;
            sbm.Show();
        }

        #region Validation

        private void txtNachname_Validating(object sender, CancelEventArgs e) {

            string msg = Plausibilitaet.pruefenNachname(txtNachname.Text);

            if (string.IsNullOrEmpty(msg)) {
                this.errorProvider_ExterneKontakte.SetError(txtNachname, null);
            }
            else {
                this.errorProvider_ExterneKontakte.SetError(txtNachname, msg);
                e.Cancel = true;
            }
        }

        private void cbAnrede_Validating(object sender, CancelEventArgs e) {

            Control control = (Control)sender;
            string msg = Plausibilitaet.pruefenAnrede(cbAnrede.Text);

            if (string.IsNullOrEmpty(msg)) {
                this.errorProvider_ExterneKontakte.SetError(control, null);
            }
            else {
                this.errorProvider_ExterneKontakte.SetError(control, msg);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Focuses each control in turn, depth first, and calls Validate so the Validating handlers
        /// run as focus moves; stops and returns false at the first failed validation.
        /// </summary>
        private bool validiereControls(Control con) {

            con.Focus();

            if (!this.Validate())
                return false;

            foreach (Control c in con.Controls) {
                if (!validiereControls(c))
                    return false;
            }


            return true;
        }

        private void txtTel_Validating(object sender, CancelEventArgs e) {
            Control control = (Control)sender;

            string msg = Plausibilitaet.pruefenTelNr(control.Text);

            if (string.IsNullOrEmpty(msg)) {
                this.errorProvider_ExterneKontakte.SetError(control, null);
                return;
            }
            else {
                this.errorProvider_ExterneKontakte.SetError(control, msg);
                return;
            }
        }

        private void txtMobil_Validating(object sender, CancelEventArgs e) {
            Control control = (Control)sender;

            string msg = Plausibilitaet.pruefenMobilTelNr(control.Text);

            if (string.IsNullOrEmpty(msg)) {
                this.errorProvider_ExterneKontakte.SetError(control, null);
                return;
            }
            else {
                this.errorProvider_ExterneKontakte.SetError(control, msg);
                return;
            }
        }

        private void txt_Fax_Validating(object sender, CancelEventArgs e) {
            Control control = (Control)sender;

            string msg = Plausibilitaet.pruefenFax(control.Text);

            if (string.IsNullOrEmpty(msg)) {
                this.errorProvider_ExterneKontakte.SetError(control, null);
                return;
            }
            else {
                this.errorProvider_ExterneKontakte.SetError(control, msg);
                return;
            }
        }

        /// <summary>
        /// Shows an error icon for a non-empty invalid address but never cancels, so focus can
        /// leave the field; an empty field clears the error.
        /// </summary>
        private void txtEmail_Validating(object sender, CancelEventArgs e) {
            Control control = (Control)sender;
            
            if (control.Text != string.Empty) {
                string msg = Plausibilitaet.pruefenEmail(control.Text);

                if (string.IsNullOrEmpty(msg)) {
                    this.errorProvider_ExterneKontakte.SetError(control, null);
                }
                else {
                    this.errorProvider_ExterneKontakte.SetError(control, msg);
                }
            }
            else {
                this.errorProvider_ExterneKontakte.SetError(control, null);
            }
        }

        /// <summary>
        /// Like the e-mail check, this only marks the field and never keeps focus in it.
        /// </summary>
        private void txtPLZ_Validating(object sender, CancelEventArgs e) {
            Control control = (Control)sender;

            string msg = Plausibilitaet.pruefenPLZ(control.Text);

            if (string.IsNullOrEmpty(msg)) {
                this.errorProvider_ExterneKontakte.SetError(control, null);
            }
            else {
                this.errorProvider_ExterneKontakte.SetError(control, msg);
            }
        }
        #endregion

        /// <summary>
        /// Calls the toolstrip delegate right away, so setToolstripStatusFunctionPointer must be
        /// set before the control loads.
        /// </summary>
        private void UC_ExterneKontakte_Load(object sender, EventArgs e) {
            setToolstripAktionenVisibilityState();

            bs_KategorieExterneKontakte.DataSource = contextExterneAdressen.Kategorie_ExterneKontakte.ToList();

            gv_ExterneKontakte.Visible = true;
            // Clears the preselection so the first search runs without a category filter.
            cbKategorie.SelectedIndex = -1;

            // Fills the country list the Land binding picks from; the combo is a DropDownList, so
            // a stored value not in this list cannot be shown.
            foreach (string o in RegionaleEinstellungen.gibLaenderListe()) {
                cbCountry.Items.Add(o);
            }

            sC_ExtKontakte.Panel1Collapsed = false;
            sC_ExtKontakte.Panel2Collapsed = true;
        }

        /// <summary>
        /// Matches the free text against company, first name, last name and city, optionally
        /// narrowed to the chosen category, and shows the result in the grid or hides it when
        /// empty.
        /// </summary>
        private void btnSuchen_Click(object sender, EventArgs e) {
            var ext_kontakte = (from extKontakte in contextExterneAdressen.KontaktMenge.OfType<Externe_Kontakte>()
                                select extKontakte).
                Where(extKontakte => extKontakte.Firma.Contains(txtFreitext.Text)
                    || extKontakte.Vorname.Contains(txtFreitext.Text)
                    || extKontakte.Nachname.Contains(txtFreitext.Text)
                    || extKontakte.Ort.Contains(txtFreitext.Text));

            // With no category chosen, SelectedValue is null and all categories are searched.
            if (cbKategorie.SelectedValue != null) {
                extKontakt_BindingSource.DataSource = ext_kontakte.Where(k => k.Ext_Kontakte_Kategorie_ID == (int)cbKategorie.SelectedValue);
                // Runs the filtered query a second time to get the list the grid and the header
                // sort use.
                ergebnismengeAlle = ext_kontakte.Where(k => k.Ext_Kontakte_Kategorie_ID == (int)cbKategorie.SelectedValue).ToList();
            }
            else {
                extKontakt_BindingSource.DataSource = ext_kontakte;
                ergebnismengeAlle = ext_kontakte.ToList();
            }

            // An empty result hides the grid instead of showing an empty table.
            if (ergebnismengeAlle.Count != 0) {
                gv_ExterneKontakte.DataSource = ergebnismengeAlle;
                gv_ExterneKontakte.Visible = true;
            }
            else 
                gv_ExterneKontakte.Visible = false;
        }

        private void gv_ExterneKontakte_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e) {
            // A header row has index -1 and is ignored.
            if (e.RowIndex > -1) {
                // With full-row, single selection the double-clicked row is the selected one, and
                // column 0 holds the hidden contact id.
                kontakt_ID = (int)gv_ExterneKontakte.SelectedRows[0].Cells[0].Value;

                var k = from ext in contextExterneAdressen.KontaktMenge.OfType<Externe_Kontakte>()
                        where ext.Kontakt_ID == kontakt_ID
                        select ext;

                extKontakt_BindingSource.DataSource = k.ToList();

                // Each FirstOrDefault runs the query again.
                this.lbl_extKontakt.Text = "Externer Kontakt  " + k.FirstOrDefault().Vorname + " " + k.FirstOrDefault().Nachname;

                sC_ExtKontakte.Panel1Collapsed = true;
                sC_ExtKontakte.Panel2Collapsed = false;
            }
        }

        /// <summary>
        /// Runs on every repaint, but the toolstrip is only updated when the selection state has
        /// changed.
        /// </summary>
        private void gv_ExterneKontakte_Paint(object sender, PaintEventArgs e) {
            setToolstripAktionenVisibilityState();
        }

        /// <summary>
        /// initiiert die Suche in der Datenbank
        /// </summary>
        private void searchAfterEnter(object sender, KeyEventArgs e) {
            // Enter in the free text box runs the same search as the button.
            if (e.KeyCode == Keys.Return) {
                this.btnSuchen_Click(this, new EventArgs());
            }
        }

        /// <summary>
        /// Pushes the enable state for delete, mail and save actions to the host only when "any row
        /// selected" changes, e.g. from null to true on the first call; no selection also hides the
        /// grid.
        /// </summary>
        private void setToolstripAktionenVisibilityState() {
            if (isRowsSelected != (gv_ExterneKontakte.SelectedRows.Count > 0))
            {
                if (gv_ExterneKontakte.SelectedRows.Count > 0)
                {
                    // Invokes the host's delegate with two arguments: the action names and the
                    // enabled flag.
                    setToolstripStatusFunctionPointer.DynamicInvoke(new object[] { new object[] { "Kontakt löschen", "Brief/E-Mail versenden", "Kontakt speichern" }, true });
                }
                else
                {
                    setToolstripStatusFunctionPointer.DynamicInvoke(new object[] { new object[] { "Kontakt löschen", "Brief/E-Mail versenden", "Kontakt speichern" }, false });
                    gv_ExterneKontakte.Visible = false;
                }
            }

            isRowsSelected = (gv_ExterneKontakte.SelectedRows.Count > 0);
        }

        private void gv_ExterneKontakte_KeyDown(object sender, KeyEventArgs e) {
            // Delete on the grid goes through the same confirmed deletion as the toolstrip action.
            if (e.KeyData == Keys.Delete) {
                loesche_Klient();
            }
        }

        private void btn_reset_standard_Click(object sender, EventArgs e) {
            // Index -1 leaves SelectedValue null, so the search below runs without a category
            // filter.
            cbKategorie.SelectedIndex = -1;
            gv_ExterneKontakte.Visible = false;
            txtFreitext.Clear();

            //wird auf für die Zurücksetzen-Funktion benötigt
            btnSuchen_Click(this, new EventArgs());
        }

        //Ergenissmenge nach Spaltenname sortieren
        private void gv_ExterneKontakte_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
            
            // Alternates the flag passed to OrderBy on each click: the first click passes false,
            // the next true, and so on.
            if (sortDesc) {
                sortDesc = false;                       //zurücksetzen für anschließendes Absteigendes sortieren
                // Sorts by the clicked column's DataPropertyName, so every bound column can be
                // sorted by its entity property.
                gv_ExterneKontakte.DataSource = ergebnismengeAlle.OrderBy(gv_ExterneKontakte.Columns[e.ColumnIndex].DataPropertyName, true).ToList();
            }
            else {
                sortDesc = true;                        //absteigend nach Spaltenname sortieren
                gv_ExterneKontakte.DataSource = ergebnismengeAlle.OrderBy(gv_ExterneKontakte.Columns[e.ColumnIndex].DataPropertyName, false).ToList();
            }
        }

        /// <summary>
        /// Reloads categories each time the list opens, so ones added elsewhere appear, and clears
        /// the selection until the user picks one.
        /// </summary>
        private void cbKategorie_DropDown(object sender, EventArgs e) {
            bs_KategorieExterneKontakte.DataSource = contextExterneAdressen.Kategorie_ExterneKontakte.ToList();
            cbKategorie.SelectedIndex = -1;
        }
    }
}
