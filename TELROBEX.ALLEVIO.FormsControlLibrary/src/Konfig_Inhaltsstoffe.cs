/*
 * Lets the user browse nutrient-display schemas and edit one: which nutrients it shows, in what
 * order, with which unit and how many decimals, and which additives and allergens it flags. All
 * reads and writes go through contextTemporary, a context created by this form, so edits pile up
 * there until SaveChanges. After saving or deleting, contextApplication is refreshed and
 * aktualisiereSeiteFunctionPointer is invoked so other windows can reload. The split container
 * switches between the schema list (Panel1, filled by zeigeSchemas) and the editor (Panel2, filled
 * by zeigeInhaltsstoffe, btn_NeuAnlage_Click or btn_Vorlage_Click). The shared flag neuerDatensatz
 * decides whether saving inserts a new schema or updates the one selected in the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using System.Linq;
using TELROBEX.ALLEVIO.Lib;
using System.ComponentModel;
using System.Data.Entity.Core.Objects;
using System.Data;
using System.Data.Entity;

namespace TELROBEX.ALLEVIO.FormsControlLibrary {
    public partial class Konfig_Inhaltsstoffe : Form {
        /// <summary>
        /// The application's shared context. This form only refreshes it after a successful save or
        /// delete, so other parts of the program see the new Inhaltsstoff_Konfig and
        /// Inhaltsstoff_Anzeige rows.
        /// </summary>
        ALLEVIO_SQL_DatabaseEntities contextApplication;
        /// <summary>
        /// Private context for this form. Every query, AddObject and DeleteObject here runs against
        /// it, so unsaved edits stay invisible to contextApplication until SaveChanges succeeds.
        /// </summary>
        ALLEVIO_SQL_DatabaseEntities contextTemporary;
        /// <summary>
        /// Update kinds passed to the callback after a save or delete. InhKonfig is added only if
        /// it is not already in the list, so it appears once however many times the user saves.
        /// </summary>
        List<Aktualisieren> aktualisierungen = new List<Aktualisieren>();
        /// <summary>
        /// Supplies Benutzer_ID. It filters the schema list, scopes the duplicate-name check, and
        /// finds the Benutzer whose settings choose which additive columns are shown.
        /// </summary>
        KlientContext klientcontext;
        /// <summary>
        /// Called by DynamicInvoke with the arguments (this, aktualisierungen) after each
        /// successful save or delete. The opener assigns it, and its target must accept exactly
        /// those two arguments.
        /// </summary>
        public Delegate aktualisiereSeiteFunctionPointer;

        #region Konstruktor
        /// <summary>
        /// The caller's context is kept for refreshing only. A fresh context is created for this
        /// form's own work.
        /// </summary>
        public Konfig_Inhaltsstoffe(ALLEVIO_SQL_DatabaseEntities contextApplication, KlientContext klientContex) {
            this.contextApplication = contextApplication;
            this.contextTemporary = ALLEVIO_SQL_DatabaseEntities.New();
            this.klientcontext = klientContex;
            // Must run before the tab removal below, because tabPage2 and the tab control are
            // created here.
            InitializeComponent();

            // Without the IstGVlizenz flag the additives tab is hidden. GridViewZusatzstoffe is
            // still filled and still read when saving, so its rows stay part of the saved schema.
            if (!TELROBEXSystem.LizenzFeatures.IstGVlizenz) {
                this.tabControl_Naehrstoffe.TabPages.Remove(tabPage2);
            }
        }
        #endregion

        #region Methoden

        /// <summary>
        /// Shows the schema list panel, reloads its rows from contextTemporary, and reselects the
        /// schema with selectedId. For example, after a save of schema 12, the row with Konfig_ID
        /// 12 ends up selected.
        /// </summary>
        public void zeigeSchemas(int? selectedId) {
            this.splitContainer1.Panel2Collapsed = true;
            this.splitContainer1.Panel1Collapsed = false;

            // With no id given, the row selected before the reload is kept. For example, Abbrechen
            // passes null and the schema that was opened stays selected. After Neu the selection
            // was cleared, so nothing is reselected.
            if (!selectedId.HasValue) {
                //selectedId ist noch nichts definiert. Vermutlich wurde ein zusätzliches Schema angelegt.
                foreach (DataGridViewRow zeile in this.gv_Schema.Rows) {
                    if (zeile.Selected) {
                        selectedId = (int)zeile.Cells["Konfig_ID"].Value;
                        break;
                    }
                }
            }

            // The handler is detached while rows are cleared and re-added, so it does not run for
            // every intermediate selection. It is reattached below and called once by hand to set
            // btn_Löschen for the final selection.
            this.gv_Schema.SelectionChanged -= gv_Schema_SelectionChanged;
            this.gv_Schema.Rows.Clear();

            // Rows come from Queries.gibSchemas for the current Benutzer_ID. They appear in the
            // order that call returns them.
            List<Inhaltsstoff_Konfig> Inhaltsstoff_Schemas = Queries.gibSchemas(this.contextTemporary, this.klientcontext.Benutzer_ID);
            // Looked up once. Every row's Eigentümer cell shows this user's Benutzername, whatever
            // Benutzer_ID the schema itself carries.
            var user = (from b in this.contextTemporary.KontaktMenge.OfType<Benutzer>()
                        where b.Kontakt_ID == klientcontext.Benutzer_ID
                        select b).FirstOrDefault();

            foreach (Inhaltsstoff_Konfig standard in Inhaltsstoff_Schemas) {
                gv_Schema.Rows.Add(new object[] {
                  standard.Inhaltstoff_Konfig_ID,  
                    standard.Schema_Name,
                    user.Benutzername
                });
            }

            // Matches the hidden Konfig_ID column against selectedId. Nullable<int>.Equals returns
            // false when selectedId has no value, so a null id selects no row here.
            foreach (DataGridViewRow zeile in this.gv_Schema.Rows) {
                int id;

                id = (int)zeile.Cells["Konfig_ID"].Value;

                if (selectedId.Equals(id)) {
                    zeile.Selected = true;
                }
            }

            this.gv_Schema.SelectionChanged += gv_Schema_SelectionChanged;
            // Runs the handler once by hand so the delete button reflects the restored selection.
            gv_Schema_SelectionChanged(gv_Schema, EventArgs.Empty);
        }


        /// <summary>
        /// Fills the editor for one schema. It loads the assigned nutrients into the left grid and
        /// every other nutrient into the right grid, ticks the additives and allergens linked to
        /// the schema, and locks everything if the selected schema is predefined.
        /// </summary>
        private void zeigeInhaltsstoffe(int inh_konfig_ID) {

            #region Buttons und Eingabefelder anpassen
            // Resets the editor to its editable look first. The predefined-schema block at the end
            // switches back to read-only when needed.
            this.GridViewAllergene.ReadOnly = false;
            this.GridViewZusatzstoffe.ReadOnly = false;
            this.GridViewAllergene.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.GridViewZusatzstoffe.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.btn_Speichern.Visible = true;
            this.btn_AlsVorlage.Visible = false;
            #endregion

            this.gv_Verfuegbare_Inh.Rows.Clear();
            this.gv_Zugewiesene_Inh.Rows.Clear();

            var user = (from b in contextTemporary.KontaktMenge.OfType<Benutzer>()
                        where b.Kontakt_ID == klientcontext.Benutzer_ID
                        select b).FirstOrDefault();

            // The schema is looked up by id and is expected to exist, since its id came from a row
            // in gv_Schema.
            Inhaltsstoff_Konfig schema = (from standard in this.contextTemporary.Inhaltsstoff_Konfig
                                          where standard.Inhaltstoff_Konfig_ID == inh_konfig_ID
                                          select standard).FirstOrDefault();

            bindingSource_Schema_Eingabe.DataSource = schema;
            this.txt_Schema_Ausgabe.Text = schema.Schema_Name;
            
            // Zugewiesene Inhaltsstoffe finden
            List<BLS_Inhaltstoff> Zugewdesene_Inh = null;

            // Yields the schema's assigned entries, ordered by Position. Each is joined to its BLS
            // nutrient by Kürzel for the display name, and carries the unit and decimals stored
            // per schema.
            var Verfügbare_Inh = from inhAnzeige in this.contextTemporary.Inhaltsstoff_Anzeige
                                 join inh in this.contextTemporary.BLS_InhaltstoffMenge on inhAnzeige.Inh_Kuerzel equals inh.Inh_Buchstaben
                                 where inhAnzeige.Inh_Konfig_ID == inh_konfig_ID
                                 orderby inhAnzeige.Position
                                 select new TempAnzeige { Position = inhAnzeige.Position, Name = inh.Inh_Name, Kuerzel = inh.Inh_Buchstaben, Einheit = inhAnzeige.Inh_Einheit, Nachkomma = inhAnzeige.Inh_Nachkomma };

            List<TempAnzeige> listInhAnzeige = Verfügbare_Inh.ToList();

            #region Fall, wenn noch keine Daten in den Schaltflächen zu finden sind
            // Fallback when no display rows exist but the comma list in Inhaltsstoffe is filled.
            // The list is rebuilt with the BLS default unit and decimals. For example, with three
            // codes where the second has no BLS row, the first and third get positions 1 and 2,
            // because position only advances for codes that are found.
            if (listInhAnzeige.Count == 0 && !string.IsNullOrEmpty(schema.Inhaltsstoffe)) // Möglich, wenn kein Schema existiert bzw. ein Fehler bei der BLS aufgetreten ist, aber trotzdem schon alles zugewiesen wurde.
            {
                string[] aliasse = schema.Inhaltsstoffe.Split(',');
                int position = 1;
                foreach (string inhKuerzel in aliasse) {
                    TempAnzeige temp = new TempAnzeige { Position = position };

                    var inh = this.contextTemporary.BLS_InhaltstoffMenge.Where(i => i.Inh_Buchstaben == inhKuerzel).FirstOrDefault();
                    if (inh != null) {
                        // Adding the object before its fields are set is fine here, because the
                        // list holds a reference and the same object is filled below.
                        listInhAnzeige.Add(temp);
                        temp.Name = inh.Inh_Name;
                        temp.Kuerzel = inh.Inh_Buchstaben;
                        temp.Einheit = inh.Telrobex_Einheit ?? "";
                        temp.Nachkomma = inh.Telrobex_Nachkomma ?? 0;
                        position++;
                    }
                }
            }
            #endregion

            // With nothing assigned, every BLS nutrient goes to the available grid and the left
            // grid stays empty.
            if (listInhAnzeige == null || listInhAnzeige.Count == 0) {
                Zugewdesene_Inh = this.contextTemporary.BLS_InhaltstoffMenge.ToList();
            } else {
                // Builds an Entity SQL filter over the default alias "it" that excludes every
                // assigned Kürzel. For two entries it reads "it.Inh_Buchstaben <> @kuerzel0 AND
                // it.Inh_Buchstaben <> @kuerzel1", with one ObjectParameter each. The same loop
                // fills the left grid in Position order.
                string sqlWhere = "";
                List<ObjectParameter> sqlParameter = new List<ObjectParameter>();
                foreach (TempAnzeige eintrag in listInhAnzeige) {
                    if (sqlWhere.Length > 0) {
                        sqlWhere += " AND ";
                    }
                    string parameterName = "kuerzel" + sqlParameter.Count;
                    sqlWhere += "it.Inh_Buchstaben <> @" + parameterName;
                    // A null Kürzel is sent as an empty string, so the parameter always has a
                    // value.
                    sqlParameter.Add(new ObjectParameter(parameterName, eintrag.Kuerzel ?? string.Empty));
                    DataGridViewRow neueZeile = getDataGridViewRow(eintrag.Position, eintrag.Kuerzel, eintrag.Name, eintrag.Einheit, eintrag.Nachkomma);
                    this.gv_Zugewiesene_Inh.Rows.Add(neueZeile);
                }
                Zugewdesene_Inh = this.contextTemporary.BLS_InhaltstoffMenge.Where(sqlWhere, sqlParameter.ToArray()).ToList();
            }

            foreach (BLS_Inhaltstoff inh in Zugewdesene_Inh) {
                gv_Verfuegbare_Inh.Rows.Add(new object[] { inh.Inh_Buchstaben, inh.Inh_Name });

            }
            // Reorders the freshly filled right grid to match the A-Z or D-A-CH radio button.
            verfuegbareInhaltsstoffeSortieren();

            #region Zusatzstoffe und Allergene laden
            this.GridViewZusatzstoffe.Rows.Clear();
            this.GridViewAllergene.Rows.Clear();
            // Additives are ordered with ZusatzstoffComparer before display. Ist_Allergen false
            // sends a row to the additives grid, and true sends it to the allergens grid.
            var zusatzstoffQuery = this.contextTemporary.Zusatzstoffe.AsEnumerable().OrderBy(zusatzstoff => zusatzstoff, new ZusatzstoffComparer()); //Zusatzstoffe mit dem ZusatzstoffComparer sortiert
            foreach (Zusatzstoffe zus in zusatzstoffQuery) {
                if (zus.Ist_Allergen == false) {
                    // The box is ticked when the schema has at least one link to this additive.
                    // Comparing entities by reference works because schema links and zus come from
                    // the same context, which hands out one instance per row.
                    IEnumerable<Inhaltsstoff_Zusatzstoff_Konfig> eintraege = from eintrag in schema.Inhaltsstoff_Zusatzstoff_Konfig
                                                                             where eintrag.Zusatzstoffe == zus
                                                                             select eintrag;
                    int Chb = eintraege.Count();
                    bool Chb2;
                    if (Chb > 0) {
                        Chb2 = true;
                    } else {
                        Chb2 = false;
                    }
                    // The fifth value fills the hidden Objekt column with the entity itself.
                    // btn_Speichern_Click reads it back to create or delete links.
                    this.GridViewZusatzstoffe.Rows.Add(new object[] { Chb2, zus.Kurzbezeichnung, zus.Kuerzel, zus.Zusatzstoff_Bez, zus });
                } else if (zus.Ist_Allergen == true) {
                    IEnumerable<Inhaltsstoff_Zusatzstoff_Konfig> eintraege = from eintrag in schema.Inhaltsstoff_Zusatzstoff_Konfig
                                                                             where eintrag.Zusatzstoffe == zus
                                                                             select eintrag;
                    int Chb = eintraege.Count();
                    bool Chb2;
                    if (Chb > 0) {
                        Chb2 = true;
                    } else {
                        Chb2 = false;
                    }

                    this.GridViewAllergene.Rows.Add(new object[] { Chb2, zus.Kurzbezeichnung, zus.Kuerzel, zus.Zusatzstoff_Bez, zus });
                }
            }

            // The user's setting chooses which identifier column the two grids show. The
            // Kurzbezeichnung columns are shown when it is set, and the Kennziffer columns, which
            // hold zus.Kuerzel, are shown otherwise.
            if (user.Benutzerdefinierte_Allergenkennzeichen) {
                this.GridViewZusatzstoffe.Columns["txb_Kennziffer"].Visible = false;
                this.GridViewZusatzstoffe.Columns["Kurzbezeichnung"].Visible = true;
                this.GridViewAllergene.Columns["Kurzbezeichnung_Allergene"].Visible = true;
                this.GridViewAllergene.Columns["dataGridViewTextBoxColumn1"].Visible = false;
            } else {
                this.GridViewZusatzstoffe.Columns["txb_Kennziffer"].Visible = true;
                this.GridViewZusatzstoffe.Columns["Kurzbezeichnung"].Visible = false;
                this.GridViewAllergene.Columns["Kurzbezeichnung_Allergene"].Visible = false;
                this.GridViewAllergene.Columns["dataGridViewTextBoxColumn1"].Visible = true;
            }
            #endregion
            #region vordefinierte Schemas anpassen
            // Predefined schemas become read-only and grey, and the save button is hidden.
            // istVordefiniertesSchema looks at the row selected in gv_Schema, which is still the
            // one that was double-clicked.
            if (istVordefiniertesSchema()) {
                this.GridViewAllergene.ReadOnly = true;
                this.GridViewZusatzstoffe.ReadOnly = true;
                this.GridViewAllergene.DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                this.GridViewZusatzstoffe.DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                this.btn_Speichern.Visible = false;
                this.btn_AlsVorlage.Visible = false;
            }
            #endregion
        }
        /// <summary>
        /// Reorders the available grid. A-Z sorts by name. D-A-CH rebuilds the rows in the order of
        /// the comma list of the schema named "Alle Inhaltsstoffe", keeping only codes already in
        /// the grid, then restores the selection by Kürzel.
        /// </summary>
        private void verfuegbareInhaltsstoffeSortieren() {
            if (rb_Alphabetisch.Checked) {
                gv_Verfuegbare_Inh.Sort(gv_Verfuegbare_Inh.Columns["Name_Verf"], ListSortDirection.Ascending);

            } else {

                // Kürzel are collected before clearing, because the rows and their Selected flags
                // are gone after Rows.Clear.
                List<string> aktuelleKuerzel = new List<string>();
                List<string> selektierteKuerzel = new List<string>();
                foreach (DataGridViewRow row in gv_Verfuegbare_Inh.Rows) {
                    string kuerzel = row.Cells["Kuerzel_Verf"].Value.ToString();
                    aktuelleKuerzel.Add(kuerzel);
                    if (row.Selected) {
                        selektierteKuerzel.Add(kuerzel);
                    }
                }

                gv_Verfuegbare_Inh.Rows.Clear();

                // The reference order comes from the schema with this exact name. A code currently
                // in the grid but absent from its comma list does not come back after the rebuild.
                Inhaltsstoff_Konfig standard =  (from standar in this.contextTemporary.Inhaltsstoff_Konfig
                                                where standar .Schema_Name == "Alle Inhaltsstoffe"
                                                select standar).FirstOrDefault();

                string[] aliasse = standard.Inhaltsstoffe.Split(',');
                foreach (string inh in aliasse) {
                    if (aktuelleKuerzel.Contains(inh)) {
                        BLS_Inhaltstoff name = this.contextTemporary.BLS_InhaltstoffMenge.Where(n => n.Inh_Buchstaben == inh).FirstOrDefault();
                        gv_Verfuegbare_Inh.Rows.Add(new object[] { inh, name.Inh_Name });
                    }

                }

                // Clears any default selection that re-adding rows may have made, then reselects
                // exactly the codes that were selected before.
                gv_Verfuegbare_Inh.ClearSelection();
                foreach (DataGridViewRow row in gv_Verfuegbare_Inh.Rows) {
                    string kuerzel = row.Cells["Kuerzel_Verf"].Value.ToString();
                    if (selektierteKuerzel.Contains(kuerzel)) {
                        row.Selected = true;
                    }
                }
            }

            // Scrolls so the first selected row is visible, for example a nutrient the user just
            // moved back from the left grid.
            if (gv_Verfuegbare_Inh.SelectedRows.Count != 0) {
                gv_Verfuegbare_Inh.FirstDisplayedScrollingRowIndex = gv_Verfuegbare_Inh.SelectedRows[0].Index;
            }

        }

        /// <summary>
        /// Moves the selected rows of the assigned grid back to the available grid. For a schema
        /// already saved, it also marks their display entities deleted in contextTemporary, then
        /// renumbers the remaining positions and re-sorts the available list.
        /// </summary>
        private void inhaltsstoffeEntfernen() {
            if (gv_Zugewiesene_Inh.SelectedRows.Count == 0) {
                return;
            }

            // Index-Merker für anschließende Selektion
            List<int> selectionInexes = new List<int>();
            // Zeilen-Merker für Löschung
            List<DataGridViewRow> deleteRows = new List<DataGridViewRow>();
            // Selektierte Zeilen in die rechte DGV kopieren
            foreach (DataGridViewRow row in gv_Zugewiesene_Inh.SelectedRows) {
                // Only Kürzel and name go back to the right grid. The unit and decimals chosen on
                // the left are dropped with the row.
                int idx = gv_Verfuegbare_Inh.Rows.Add(new object[] { row.Cells["Kuerzel_Zugw"].Value, row.Cells["Name_Zugw"].Value });
                selectionInexes.Add(idx);
                // Rows are collected first and removed in a second loop, because removing rows
                // while walking SelectedRows would change the collection being enumerated.
                deleteRows.Add(row);
            }

            foreach (DataGridViewRow row in deleteRows) {
                // For an existing schema, the matching display entity is marked deleted in
                // contextTemporary right away. It reaches the database when this schema is saved;
                // Abbrechen discards it.
                if (!neuerDatensatz) {
                    string kuerzel = row.Cells["Kuerzel_Zugw"].Value.ToString();
                    // The schema id comes from the list row selected when the schema was opened,
                    // which is still selected while the list panel is hidden.
                    int konfigId = (int)gv_Schema.SelectedRows[0].Cells["Konfig_ID"].Value;
                    Inhaltsstoff_Anzeige anzeige = (from inh in this.contextTemporary.Inhaltsstoff_Anzeige
                                                    where inh.Inh_Kuerzel == kuerzel
                                                       && inh.Inh_Konfig_ID == konfigId
                                                    select inh).FirstOrDefault();
                    if (anzeige != null) {
                        this.contextTemporary.Inhaltsstoff_Anzeige.DeleteObject(anzeige);
                    }
                }

                // Removing the row after the entity lookup keeps its cell values readable for that
                // lookup.
                gv_Zugewiesene_Inh.Rows.Remove(row);
            }

            // Alle deselektieren
            gv_Zugewiesene_Inh.ClearSelection();
            gv_Verfuegbare_Inh.ClearSelection();

            // Wieder auswählen
            foreach (int idx in selectionInexes) {
                // Indexes recorded when the rows were added. The re-sort below may move these
                // rows, and in D-A-CH mode it restores the selection by Kürzel.
                gv_Verfuegbare_Inh.Rows[idx].Selected = true;
                gv_Verfuegbare_Inh.FirstDisplayedScrollingRowIndex = idx;
            }

            #region Neu merken
            // Renumbers the remaining rows 1..n top to bottom. For example, removing position 2 of
            // 4 leaves positions 1, 2 and 3, and saving writes these values to Position.
            int position = 1;
            foreach (DataGridViewRow dataRow in gv_Zugewiesene_Inh.Rows) {
                dataRow.Cells["Position"].Value = position;
                position++;
            }
            #endregion

            #region Verfügbare sortieren
            verfuegbareInhaltsstoffeSortieren();
            gv_Zugewiesene_Inh.Focus();
            #endregion
        }

        /// <summary>
        /// Builds one row for the assigned grid. Its cells follow the designer's column order
        /// Position, Name, Kürzel, Einheit, Nachkomma, although the parameters list kuerzel before
        /// name.
        /// </summary>
        DataGridViewRow getDataGridViewRow(int position, string kuerzel, string name, string einheit, int nachkomma) {
            DataGridViewRow r = new DataGridViewRow();

            DataGridViewTextBoxCell positionCell = new DataGridViewTextBoxCell();
            positionCell.Value = position;

            DataGridViewTextBoxCell kuerzelCell = new DataGridViewTextBoxCell();
            kuerzelCell.Value = kuerzel;

            DataGridViewTextBoxCell nameCell = new DataGridViewTextBoxCell();
            nameCell.Value = name;

            DataGridViewComboBoxCell einheitCell = new DataGridViewComboBoxCell();
            // The unit choices depend on the Kürzel. The stored unit is appended when it is not
            // among them, because a DataGridViewComboBoxCell whose value is missing from Items
            // raises a DataError when drawn. For example, "mg" stored for a code offered only
            // "kcal" gives the items kcal and mg.
            string[] comboEintraege = bestimmeComboBoxEintraege(kuerzel);
            einheitCell.Items.AddRange(comboEintraege);
            if (!comboEintraege.Contains(einheit)) {
                einheitCell.Items.Add(einheit);
            }

            einheitCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            einheitCell.Value = einheit;

            DataGridViewComboBoxCell nachkommaCell = new DataGridViewComboBoxCell();
            // Decimal choices are strings, so the value is converted to a string as well, for
            // example 1 becomes "1" and matches an item.
            nachkommaCell.Items.AddRange(new object[] { "0", "1", "2" });
            nachkommaCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            nachkommaCell.Value = Convert.ToString(nachkomma);

            r.Cells.Add(positionCell);
            // Name, Kürzel and Position are locked per cell. Only unit and decimals stay editable
            // in the EditOnEnter grid.
            positionCell.ReadOnly = true;
            r.Cells.Add(nameCell);
            nameCell.ReadOnly = true;
            r.Cells.Add(kuerzelCell);
            kuerzelCell.ReadOnly = true;
            r.Cells.Add(einheitCell);
            r.Cells.Add(nachkommaCell);

            return r;
        }

        /// <summary>
        /// Moves every selected row of the available grid into the assigned grid, just below the
        /// lowest selected assigned row, or at the end if none is selected. It then reselects the
        /// inserted rows and renumbers all positions.
        /// </summary>
        private void inhaltsstoffeHinzufuegen() {
            // Unterste Zeile ermitteln als Anfangswert.
            int rowIdx = gv_Zugewiesene_Inh.Rows.Count;
            if (gv_Zugewiesene_Inh.SelectedRows.Count != 0) {
                // Finds the highest selected index. For example, with rows 2 and 5 selected the
                // insertion starts at 6, and two moved nutrients land at 6 and 7.
                int tmpMax = -1;
                foreach (DataGridViewRow row in gv_Zugewiesene_Inh.SelectedRows) {
                    if (row.Index > tmpMax) {
                        tmpMax = row.Index;
                    }
                }
                rowIdx = tmpMax + 1;
            }

            // Merker für die selektierten Zeilen, um sie nach dem Hinzufügen selektieren zu können
            List<int> selektiertAuswahl = new List<int>();
            // Rechts selektierte Zeilen in die linke DGV kopieren und merken
            List<DataGridViewRow> entferneZeile = new List<DataGridViewRow>();
            // Walks all rows in display order rather than SelectedRows, so the moved nutrients
            // keep their top-to-bottom order from the right grid.
            foreach (DataGridViewRow row in gv_Verfuegbare_Inh.Rows) {
                if (row.Selected) {
                    string kuerzel = row.Cells["Kuerzel_Verf"].Value.ToString();

                    BLS_Inhaltstoff inha = (from inh in this.contextTemporary.BLS_InhaltstoffMenge
                                            where inh.Inh_Buchstaben == kuerzel
                                            select inh).FirstOrDefault();

                    // Position -1 is a placeholder that the renumbering below overwrites. Unit and
                    // decimals start from the BLS defaults, or from an empty string and 0 when
                    // those are null.
                    DataGridViewRow newRow = getDataGridViewRow(-1, inha.Inh_Buchstaben, inha.Inh_Name, inha.Telrobex_Einheit ?? "", inha.Telrobex_Nachkomma ?? 0);
                    gv_Zugewiesene_Inh.Rows.Insert(rowIdx, newRow);

                    // Merken damit nachher mit "selektiert" auftaucht
                    selektiertAuswahl.Add(rowIdx);
                    entferneZeile.Add(row);

                    rowIdx++;

                }
            }
            // Löschen
            foreach (DataGridViewRow deleteR in entferneZeile) {
                // Rows are removed after the loop, because removing them during the walk over Rows
                // would change the collection being enumerated.
                gv_Verfuegbare_Inh.Rows.Remove(deleteR);
            }

            // Alle deselektieren
            gv_Zugewiesene_Inh.ClearSelection();
            gv_Verfuegbare_Inh.ClearSelection();

            #region Neu merken
            // One pass renumbers all rows from 1 and reselects the inserted indexes, scrolling to
            // the last of them.
            int position = 1;
            foreach (DataGridViewRow dataRow in gv_Zugewiesene_Inh.Rows) {
                // Wieder auswählen
                if (selektiertAuswahl.Contains(dataRow.Index)) {
                    dataRow.Selected = true;
                    gv_Zugewiesene_Inh.FirstDisplayedScrollingRowIndex = dataRow.Index;
                }
                // Position aktualisieren
                dataRow.Cells["Position"].Value = position;
                position++;
            }
            #endregion

            gv_Zugewiesene_Inh.Focus();
        }

        /// <summary>
        /// Maps a Kürzel to its allowed unit list. Tests run in order and the first match wins:
        /// prefix GCAL, prefix GJ, exact GKB, exact GFPS, then prefix P. Any other code gets the
        /// four mass units. For example, "GKB" yields { "BE" }, and a code starting with "P" yields
        /// { "%" }.
        /// </summary>
        private String[] bestimmeComboBoxEintraege(string inh_kuerzel) {
            String[] comboEintraege;
            if (inh_kuerzel.StartsWith("GCAL")) {
                comboEintraege = new string[] { "kcal" };
            } else if (inh_kuerzel.StartsWith("GJ")) {
                comboEintraege = new string[] { "kJ" };
            } else if (inh_kuerzel == "GKB") {
                comboEintraege = new string[] { "BE" };
            } else if (inh_kuerzel == "GFPS") {
                comboEintraege = new string[] { "-" };
            } else if (inh_kuerzel.StartsWith("P")) {
                comboEintraege = new string[] { "%" };
            } else {
                comboEintraege = new string[] { "kg", "g", "mg", "µg" };
            }

            return comboEintraege;
        }
        #endregion

        #region Eventhandler

        /// <summary>
        /// Also wired to double-clicks on the assigned grid. The guard keeps predefined schemas
        /// from being changed that way too.
        /// </summary>
        private void btn_Entfernen_Click(object sender, EventArgs e) {
            if (!istVordefiniertesSchema()) {
                inhaltsstoffeEntfernen();
            }
        }

        /// <summary>
        /// Also wired to double-clicks on the available grid, with the same predefined-schema
        /// guard.
        /// </summary>
        private void btn_Hinzufuegen_Click(object sender, EventArgs e) {
            if (!istVordefiniertesSchema()) {
                inhaltsstoffeHinzufuegen();
            }
        }
        /// <summary>
        /// True after Neu or Kopie anlegen until a save succeeds, and false once an existing schema
        /// is opened. It picks insert or update when saving, and whether removing a nutrient
        /// deletes its display entity.
        /// </summary>
        private bool neuerDatensatz;
        /// <summary>
        /// Opens an empty editor. Every BLS nutrient is available, every additive and allergen is
        /// unticked, and the list selection is cleared, so istVordefiniertesSchema is false and
        /// everything is editable.
        /// </summary>
        private void btn_NeuAnlage_Click(object sender, EventArgs e) {

            this.neuerDatensatz = true;
            this.gv_Schema.ClearSelection();
            this.txt_Schema_Ausgabe.Text = String.Empty;
            this.gv_Zugewiesene_Inh.Rows.Clear();
            this.gv_Verfuegbare_Inh.Rows.Clear();
            // Setting D-A-CH fires rb_Dach's CheckedChanged only if it was unchecked. That sort
            // runs on an empty grid, and the explicit call below sorts the filled one.
            this.rb_Dach.Checked = true;
            this.GridViewZusatzstoffe.Rows.Clear();
            this.GridViewAllergene.Rows.Clear();


            var aliasse = this.contextTemporary.BLS_InhaltstoffMenge.ToList();

            foreach (BLS_Inhaltstoff inh in aliasse) {
                gv_Verfuegbare_Inh.Rows.Add(new object[] { inh.Inh_Buchstaben, inh.Inh_Name });

            }
            verfuegbareInhaltsstoffeSortieren();

            // Unlike the other loaders, additives here come in store order without
            // ZusatzstoffComparer.
            foreach (Zusatzstoffe zusatzstoff in this.contextTemporary.Zusatzstoffe) {
                if (zusatzstoff.Ist_Allergen == false) {

                    this.GridViewZusatzstoffe.Rows.Add(new object[] { false, zusatzstoff.Kurzbezeichnung, zusatzstoff.Kuerzel, zusatzstoff.Zusatzstoff_Bez, zusatzstoff });
                } else if (zusatzstoff.Ist_Allergen == true) {
                    this.GridViewAllergene.Rows.Add(new object[] { false, zusatzstoff.Kurzbezeichnung, zusatzstoff.Kuerzel, zusatzstoff.Zusatzstoff_Bez, zusatzstoff });
                }


            }
            var benutzerDaten = (from b in contextTemporary.KontaktMenge.OfType<Benutzer>()
                                 where b.Kontakt_ID == klientcontext.Benutzer_ID
                                 select b).FirstOrDefault();

            if (benutzerDaten.Benutzerdefinierte_Allergenkennzeichen) {
                this.GridViewZusatzstoffe.Columns["txb_Kennziffer"].Visible = false;
                this.GridViewZusatzstoffe.Columns["Kurzbezeichnung"].Visible = true;
                this.GridViewAllergene.Columns["Kurzbezeichnung_Allergene"].Visible = true;
                this.GridViewAllergene.Columns["dataGridViewTextBoxColumn1"].Visible = false;
            } else {
                this.GridViewZusatzstoffe.Columns["txb_Kennziffer"].Visible = true;
                this.GridViewZusatzstoffe.Columns["Kurzbezeichnung"].Visible = false;
                this.GridViewAllergene.Columns["Kurzbezeichnung_Allergene"].Visible = false;
                this.GridViewAllergene.Columns["dataGridViewTextBoxColumn1"].Visible = true;
            }

            this.btn_Speichern.Visible = true;
            this.btn_AlsVorlage.Visible = false;

            this.btn_Speichern.Enabled = true;
            this.gv_Zugewiesene_Inh.ReadOnly = false;
            this.txt_Schema_Ausgabe.ReadOnly = false;

            // Hides the list and shows the editor panel.
            this.splitContainer1.Panel1Collapsed = true;
            this.splitContainer1.Panel2Collapsed = false;
        }

        /// <summary>
        /// Saves the editor's contents. It builds the comma list of Kürzel, checks the name,
        /// inserts a schema or updates the selected one with its display entries, syncs additive
        /// and allergen links, writes everything in one SaveChanges, then refreshes the application
        /// context and notifies other windows.
        /// </summary>
        private void btn_Speichern_Click(object sender, EventArgs e) {
            String AliasString = String.Empty;
            // Joins Kürzel in grid order. For example, rows with the codes A, B and C give
            // "A,B,C", and an empty grid gives an empty string.
            foreach (DataGridViewRow zeile in this.gv_Zugewiesene_Inh.Rows) {
                if (AliasString != string.Empty) {
                    AliasString = AliasString + "," + zeile.Cells["Kuerzel_Zugw"].Value;
                } else {
                    AliasString = zeile.Cells["Kuerzel_Zugw"].Value.ToString();
                }
            }
            #region Schema anlegen bzw. bearbeiten
            Inhaltsstoff_Konfig schemaEintrag = null;
            // An empty name stops the save before anything is added to contextTemporary.
            if (this.txt_Schema_Ausgabe.Text != String.Empty) {
                #region Neuen Datensatz anlegen
                if (neuerDatensatz) {
                    // The duplicate-name check is scoped to the current user and runs only when a
                    // new schema is created.
                    var anzeigename = from inh in this.contextTemporary.Inhaltsstoff_Konfig
                                      where inh.Schema_Name == this.txt_Schema_Ausgabe.Text && inh.Benutzer_ID == this.klientcontext.Benutzer_ID
                                      select inh;

                    if (anzeigename.Count() != 0) {
                        MessageBox.Show("Es ist bereits ein Schema mit diesem Namen vorhanden.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    schemaEintrag = new Inhaltsstoff_Konfig {
                        Benutzer_ID = this.klientcontext.Benutzer_ID,
                        Inhaltsstoffe = AliasString,
                        Schema_Name = this.txt_Schema_Ausgabe.Text
                    };
                    this.contextTemporary.Inhaltsstoff_Konfig.AddObject(schemaEintrag);

                    foreach (DataGridViewRow zeile in this.gv_Zugewiesene_Inh.Rows) {
                        String kuerzel = zeile.Cells["Kuerzel_Zugw"].Value.ToString();
                        string einheit = zeile.Cells["Einheit"].Value.ToString();

                        BLS_Inhaltstoff inh = this.contextTemporary.BLS_InhaltstoffMenge.Where(i => i.Inh_Buchstaben == kuerzel).FirstOrDefault();

                        Inhaltsstoff_Anzeige inhanz = new Inhaltsstoff_Anzeige();
                        // Assigning the navigation property to the added schemaEintrag brings each
                        // new display entry into contextTemporary as added, which is why no
                        // AddObject call is needed here.
                        inhanz.Inhaltsstoff_Konfig = schemaEintrag;
                        inhanz.Inh_Kuerzel = kuerzel;
                        inhanz.Inh_Nachkomma = Convert.ToInt32(zeile.Cells["Nachkomma"].Value);
                        inhanz.Inh_Einheit = einheit;
                        inhanz.Position = Convert.ToInt32(zeile.Cells["Position"].Value);
                        // Faktor is computed by berechneFaktor from the chosen unit and the
                        // nutrient's BLS unit.
                        inhanz.Faktor = TelrobexFormat.berechneFaktor(einheit, inh.Inh_Einheit);
                    }

                }
                #endregion

                #region Einen bestehenden Datensatz bearbeiten
                else {
                    // Editing targets the schema selected in the list, the same row that was
                    // double-clicked to open it.
                    int konfig_id = (int)gv_Schema.SelectedRows[0].Cells["Konfig_ID"].Value;

                    schemaEintrag = (from inh in this.contextTemporary.Inhaltsstoff_Konfig
                                     where inh.Inhaltstoff_Konfig_ID == konfig_id
                                     select inh).FirstOrDefault();

                    schemaEintrag.Schema_Name = this.txt_Schema_Ausgabe.Text;
                    schemaEintrag.Inhaltsstoffe = AliasString;

                    // Inhaltsstoff_Anzeige
                    foreach (DataGridViewRow zeile in this.gv_Zugewiesene_Inh.Rows) {

                        String kuerzel = zeile.Cells["Kuerzel_Zugw"].Value.ToString();
                        string einheit = zeile.Cells["Einheit"].Value.ToString();

                        BLS_Inhaltstoff inh = this.contextTemporary.BLS_InhaltstoffMenge.Where(i => i.Inh_Buchstaben == kuerzel).FirstOrDefault();

                        // Looks for an existing display entry. One the user removed earlier in
                        // this session is still tracked as Deleted, so it is not reused and a
                        // fresh entry is added beside it. Entries for rows no longer in the grid
                        // were already marked deleted by inhaltsstoffeEntfernen.
                        Inhaltsstoff_Anzeige inhanz = (from anz in this.contextTemporary.Inhaltsstoff_Anzeige
                                                       where anz.Inh_Kuerzel == kuerzel
                                                          && anz.Inh_Konfig_ID == konfig_id
                                                       select anz).FirstOrDefault();

                        if (inhanz != null && inhanz.EntityState != EntityState.Deleted) {
                            inhanz.Inh_Nachkomma = Convert.ToInt32(zeile.Cells["Nachkomma"].Value);
                            inhanz.Inh_Einheit = einheit;
                            inhanz.Position = Convert.ToInt32(zeile.Cells["Position"].Value);
                            inhanz.Faktor = TelrobexFormat.berechneFaktor(einheit, inh.Inh_Einheit);
                        } else {
                            inhanz = new Inhaltsstoff_Anzeige
                             {
                                 Inh_Konfig_ID = konfig_id,
                                 Inh_Kuerzel = kuerzel,
                                 Inh_Nachkomma = Convert.ToInt32(zeile.Cells["Nachkomma"].Value),
                                 Inh_Einheit = einheit,
                                 Position = Convert.ToInt32(zeile.Cells["Position"].Value),
                                 Faktor = TelrobexFormat.berechneFaktor(einheit, inh.Inh_Einheit)
                             };
                            this.contextTemporary.Inhaltsstoff_Anzeige.AddObject(inhanz);
                        }
                    }
                }
                #endregion


            } else {
                MessageBox.Show("Der Name des Schemas darf nicht leer gelassen werden.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            #endregion

            #region Einträge der Tabelle Inhaltsstoff_Zusatzstoff_Konfig löschen und neu schreiben

            #region Zusatzstoffe
            // Syncs links with the checkboxes. A ticked box with no link adds one, an unticked box
            // with a link deletes the first match, and the other two cases leave things as they
            // are.
            foreach (DataGridViewRow zeile in this.GridViewZusatzstoffe.Rows) {
                // Objekt.Index works for both grids, because the hidden entity column is fifth in
                // each of them.
                Zusatzstoffe zusatzstoff = (Zusatzstoffe)zeile.Cells[Objekt.Index].Value;
                // The cast relies on the cell holding a bool, which every loader puts in the first
                // column.
                bool zusatzstoffAngezeigt = (bool)zeile.Cells["Chb_Zusatzstoff"].Value;
                var zusatzstoffInKonfig = from eintrag in schemaEintrag.Inhaltsstoff_Zusatzstoff_Konfig
                                          where eintrag.Zusatzstoff_ID == zusatzstoff.Zusatzstoff_ID
                                          select eintrag;
                bool existiertInKonfig = zusatzstoffInKonfig.Count() > 0;

                // Wenn der Zusatzstoff angezeigt wird und noch nicht existiert, wird er neu angelegt. 
                if (zusatzstoffAngezeigt == true && !existiertInKonfig) {
                    var neuerEintrag = new Inhaltsstoff_Zusatzstoff_Konfig();
                    neuerEintrag.Zusatzstoffe = zusatzstoff;
                    neuerEintrag.Inhaltsstoff_Konfig = schemaEintrag;
                    this.contextTemporary.Inhaltsstoff_Zusatzstoff_Konfig.AddObject(neuerEintrag);
                } else if (zusatzstoffAngezeigt == false) {
                    // Wenn der Zusatzstoff nicht angezeigt wird und dennoch existiert, wird er gelöscht. 
                    if (existiertInKonfig) {
                        var zuLoeschen = zusatzstoffInKonfig.FirstOrDefault();
                        this.contextTemporary.Inhaltsstoff_Zusatzstoff_Konfig.DeleteObject(zuLoeschen);
                    }
                }

            }
            #endregion

            #region Allergene
            foreach (DataGridViewRow zeile in this.GridViewAllergene.Rows) {
                // Uses the additives grid's column index, which matches the allergens grid's
                // hidden object column at the same position.
                Zusatzstoffe allergen = (Zusatzstoffe)zeile.Cells[Objekt.Index].Value;
                bool allergenEnthalten = (bool)zeile.Cells["Chb_Allergen"].Value;
                var allergenInKonfig = from eintrag in schemaEintrag.Inhaltsstoff_Zusatzstoff_Konfig
                                       where eintrag.Zusatzstoff_ID == allergen.Zusatzstoff_ID
                                       select eintrag;
                bool existiertInKonfig = allergenInKonfig.Count() > 0;

                // Wenn das Allergen angezeigt werden soll und noch keinen Eintrag aufweist, wird dieser neu angelegt.
                if (allergenEnthalten == true && !existiertInKonfig) {
                    var neuerEintrag = new Inhaltsstoff_Zusatzstoff_Konfig();
                    neuerEintrag.Zusatzstoffe = allergen;
                    neuerEintrag.Inhaltsstoff_Konfig = schemaEintrag;
                    this.contextTemporary.Inhaltsstoff_Zusatzstoff_Konfig.AddObject(neuerEintrag);
                } else if (allergenEnthalten == false) {
                    // Wenn das Allergen nicht angezeigt werden soll und einen Eintrag besitzt, wird dieser gelöscht.
                    if (existiertInKonfig) {
                        var zuLoeschen = allergenInKonfig.FirstOrDefault();
                        this.contextTemporary.Inhaltsstoff_Zusatzstoff_Konfig.DeleteObject(zuLoeschen);
                    }
                }

            }
            #endregion

            #endregion

            #region Speichern
            // All pending adds, updates and deletes, including deletes queued when nutrients were
            // removed, are written in this single call.
            try {
                this.contextTemporary.SaveChanges();
                // Reset before zeigeSchemas, so further edits of the reloaded schema update it
                // instead of inserting again. Inhaltstoff_Konfig_ID holds the store-generated id
                // once the insert has run.
                this.neuerDatensatz = false;
                zeigeSchemas(schemaEintrag.Inhaltstoff_Konfig_ID);
                //Context in der Appl. aktualisieren
                this.contextApplication.Refresh(RefreshMode.StoreWins, this.contextApplication.Inhaltsstoff_Konfig);
                this.contextApplication.Refresh(RefreshMode.StoreWins, this.contextApplication.Inhaltsstoff_Anzeige);

                if (!aktualisierungen.Contains(Aktualisieren.InhKonfig)) {
                    aktualisierungen.Add(Aktualisieren.InhKonfig);
                }
                //Context in Kindfenstern aktualisieren
                aktualisiereSeiteFunctionPointer.DynamicInvoke(new object[] { this, aktualisierungen });
                
                MessageBox.Show("Das Schema wurde erfolgreich gespeichert!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            } catch (Exception exception) {
                // For a failed insert, all added entities are detached, so a retry does not add a
                // second schema. Pending edits of an existing schema remain in contextTemporary.
                if (this.neuerDatensatz) {
                    verwerfeEintraege(EntityState.Added);
                }
                BrivoFen.TelrobexLogger.showMessage("Beim Speichern des Schemas ist ein Fehler aufgetreten!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, exception);
            }
            #endregion
        }


        /// <summary>
        /// Drops pending deletes queued by removing nutrients, so a later save does not write them,
        /// then returns to the list with the previous selection.
        /// </summary>
        private void btn_Abbrechen_Click(object sender, EventArgs e) {
            verwerfeEintraege(EntityState.Deleted);
            zeigeSchemas(null);
        }

        /// <summary>
        /// Detaches every entity, skipping relationship entries, in the given state. ToList takes a
        /// snapshot first, because Detach changes the state manager while it would otherwise be
        /// enumerated.
        /// </summary>
        private void verwerfeEintraege(EntityState zustand) {
            foreach (ObjectStateEntry eintrag in this.contextTemporary.ObjectStateManager.GetObjectStateEntries(zustand).Where(en => !en.IsRelationship).ToList()) {
                this.contextTemporary.Detach(eintrag.Entity);
            }
        }

        /// <summary>
        /// Deletes the selected schema. It refuses when an Anzeige_Option uses it as
        /// Standardtabellenschema or Rezeptschema, or when it is predefined, and asks for
        /// confirmation before Queries.inhaltsstoffSchemaDeleteByID and SaveChanges.
        /// </summary>
        private void btn_Loeschen_Click(object sender, EventArgs e) {
            int konfig_id = (int)gv_Schema.SelectedRows[0].Cells["Konfig_ID"].Value;
            // The usage check comes first, so a schema still in use gets the "in use" message even
            // if it is also predefined.
            var rest = this.contextTemporary.Anzeige_OptionMenge.Where(anz => anz.Standardtabellenschema == konfig_id || anz.Rezeptschema == konfig_id);
            if (rest.Count() == 0) {
                if (istVordefiniertesSchema()) {
                    MessageBox.Show("Standardschemas dürfen nicht gelöscht werden werden!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                DialogResult result = MessageBox.Show(string.Format("Sind Sie sicher, dass Sie das Schema '{0}' wirklich löschen wollen?", gv_Schema.SelectedRows[0].Cells["Namen"].Value), "Warnung", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (result != DialogResult.Yes) {
                    return;
                }
                Queries.inhaltsstoffSchemaDeleteByID(this.contextTemporary, konfig_id);

                try {
                    this.contextTemporary.SaveChanges();
                    zeigeSchemas(null);

                    //Context in der Appl. aktualisieren
                    this.contextApplication.Refresh(RefreshMode.ClientWins, this.contextApplication.Inhaltsstoff_Anzeige);
                    this.contextApplication.Refresh(RefreshMode.ClientWins, this.contextApplication.Inhaltsstoff_Konfig);
                    //Context in Kindfenstern aktualisieren
                    if (!aktualisierungen.Contains(Aktualisieren.InhKonfig)) {
                        aktualisierungen.Add(Aktualisieren.InhKonfig);
                    }
                    aktualisiereSeiteFunctionPointer.DynamicInvoke(new object[] { this, aktualisierungen });
                } catch (Exception exception) {
                    BrivoFen.TelrobexLogger.showMessage("Schema wurde erfolgreich gelöscht!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, exception);
                }
            } else {
                MessageBox.Show("Schema wird bereits vom Programm als Standard verwendet und kann nicht gelöscht werden.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btn_Schliessen_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// Draws a silver line on each edge of the splitter, 5 pixels short of the top and bottom.
        /// For example, with SplitterDistance 308, the default SplitterWidth of 4 and height 624,
        /// the lines run at x 308 and 311 from y 5 to 619.
        /// </summary>
        private void splitContainer1_Paint(object sender, PaintEventArgs e) {
            SplitContainer sc = sender as SplitContainer;
            if (sc != null) {
                // Mit 5Pixel als Puffer oben und unten
                int startY = 5;
                int endY = sc.Height - 5;
                int line1 = sc.SplitterDistance;
                int line2 = line1 + sc.SplitterWidth - 1;

                e.Graphics.DrawLine(System.Drawing.Pens.Silver, line1, startY, line1, endY);
                e.Graphics.DrawLine(System.Drawing.Pens.Silver, line2, startY, line2, endY);
            }
        }

        /// <summary>
        /// Only rb_Dach is subscribed. Checking A-Z unchecks rb_Dach and fires this too, so both
        /// directions re-sort.
        /// </summary>
        private void rb_Dach_CheckedChanged(object sender, EventArgs e) {
            verfuegbareInhaltsstoffeSortieren();
        }

        /// <summary>
        /// Opens the double-clicked schema in the editor. Header clicks with RowIndex -1 are
        /// ignored. The controls are first made editable, then locked again after loading if the
        /// schema is predefined.
        /// </summary>
        private void gv_Schema_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e) {
            if (e.RowIndex < 0) { return; }

            if (gv_Schema.SelectedRows.Count != 0) {
                int id = (int)gv_Schema.SelectedRows[0].Cells["Konfig_ID"].Value;
                this.neuerDatensatz = false;
                this.btn_Speichern.Enabled = true;
                this.gv_Zugewiesene_Inh.ReadOnly = false;
                this.txt_Schema_Ausgabe.ReadOnly = false;
                zeigeInhaltsstoffe(id);

                this.splitContainer1.Panel1Collapsed = true;
                this.splitContainer1.Panel2Collapsed = false;

                if (istVordefiniertesSchema()) {
                    this.btn_Speichern.Enabled = false;
                    this.gv_Zugewiesene_Inh.ReadOnly = true;
                    this.txt_Schema_Ausgabe.ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// Decides from the row selected in gv_Schema. Konfig_ID below 4 is predefined, and with
        /// the IstGVlizenz flag two fixed names are as well. For example, id 3 returns true, and id
        /// 9 with another name returns false. With no selection, as after Neu, it returns false.
        /// </summary>
        bool istVordefiniertesSchema() {
            if (gv_Schema == null || gv_Schema.SelectedRows.Count == 0) { return false; }

            var rowId = (int)gv_Schema.SelectedRows[0].Cells[Konfig_ID.Index].Value;
            var rowName = (string)gv_Schema.SelectedRows[0].Cells[Namen.Index].Value;
            if (rowId < 4) { return true; }
            else {
                return TELROBEXSystem.LizenzFeatures.IstGVlizenz && (new[] { "TELROBEX LOGO", "BIG 7" }).Contains(rowName);
            }
        }

        /// <summary>
        /// Löschen is enabled only for a selected schema that is not predefined.
        /// </summary>
        private void gv_Schema_SelectionChanged(object sender, EventArgs e) {
            var view = sender as DataGridView;
            if (view == null) { return; }

            if (this.istVordefiniertesSchema()) {
                this.btn_Löschen.Enabled = false;
                return;
            }
            this.btn_Löschen.Enabled = view.SelectedRows.Count > 0;
        }

        /// <summary>
        /// The remove arrow is enabled only while assigned rows are selected and the opened schema
        /// is not predefined.
        /// </summary>
        private void gv_Zugewiesene_Inh_SelectionChanged(object sender, EventArgs e) {
            var view = sender as DataGridView;
            if (view == null) { return; }

            if (this.istVordefiniertesSchema()) {
                this.btn_Entfernen.Enabled = false;
                return;
            }
            this.btn_Entfernen.Enabled = view.SelectedRows.Count > 0;
        }

        /// <summary>
        /// Same rule for the add arrow, based on the available grid's selection.
        /// </summary>
        private void gv_Verfuegbare_Inh_SelectionChanged(object sender, EventArgs e) {
            var view = sender as DataGridView;
            if (view == null) { return; }

            if (this.istVordefiniertesSchema()) {
                this.btn_Hinzufuegen.Enabled = false;
                return;
            }
            this.btn_Hinzufuegen.Enabled = view.SelectedRows.Count > 0;
        }

        /// <summary>
        /// Row pressed last and a box around the press point. A drag starts only when the mouse
        /// leaves the box with the left button down.
        /// </summary>
        private int itemIndexFromMouseDown;
        private System.Drawing.Rectangle dragBoxFromMouseDown;

        private void gv_Zugewiesene_Inh_MouseDown(object sender, MouseEventArgs e) {
            // Get the index of the item the mouse is below. 
            itemIndexFromMouseDown = gv_Zugewiesene_Inh.HitTest(e.X, e.Y).RowIndex;
            // A press outside any row clears the box, so MouseMove starts no drag.
            if (itemIndexFromMouseDown != -1) {
                // Remember the point where the mouse down occurred. 
                // The DragSize indicates the size that the mouse can move 
                // before a drag event should be started.                 
                System.Drawing.Size dragSize = SystemInformation.DragSize;

                // Centres a DragSize box on the press point. For example, with a 4 by 4 DragSize a
                // press at (100, 50) gives the box at (98, 48), 4 wide and 4 high.
                dragBoxFromMouseDown = new System.Drawing.Rectangle(new System.Drawing.Point(
                       e.X - (dragSize.Width / 2),
                       e.Y - (dragSize.Height / 2)), dragSize);
            } else
                dragBoxFromMouseDown = System.Drawing.Rectangle.Empty;
        }

        /// <summary>
        /// Moves the dragged row to the drop row. The target index is taken before removal, so
        /// moving down puts the row after the target and moving up puts it before. With rows
        /// a,b,c,d,e, dropping b on d gives a,c,d,b,e, and dropping d on b gives a,d,b,c,e.
        /// </summary>
        private void gv_Zugewiesene_Inh_DragDrop(object sender, DragEventArgs e) {
            // The mouse locations are relative to the screen, so they must be  
            // converted to client coordinates.

            // Get the row index of the item the mouse is below. 
            DataGridViewRow rowToMove = gv_Zugewiesene_Inh.Rows[itemIndexFromMouseDown];

            System.Drawing.Point clientPoint = gv_Zugewiesene_Inh.PointToClient(new System.Drawing.Point(e.X, e.Y));

            var hitTestInfo = gv_Zugewiesene_Inh.HitTest(clientPoint.X, clientPoint.Y);

            var rowIndexOfItemUnderMouseToDrop = gv_Zugewiesene_Inh.HitTest(clientPoint.X, clientPoint.Y).RowIndex;

            if (rowIndexOfItemUnderMouseToDrop != -1) {
                gv_Zugewiesene_Inh.Rows.RemoveAt(itemIndexFromMouseDown);
                gv_Zugewiesene_Inh.Rows.Insert(rowIndexOfItemUnderMouseToDrop, rowToMove);
            } else {                
                // A drop below the last row, where HitTest returns -1, appends the row at the end.
                gv_Zugewiesene_Inh.Rows.RemoveAt(itemIndexFromMouseDown);
                gv_Zugewiesene_Inh.Rows.Add(rowToMove);
            }

            // Renumbers 1..n so Position matches the new order when saving.
            int position = 1;
            foreach (DataGridViewRow dataRow in gv_Zugewiesene_Inh.Rows) {
                dataRow.Cells["Position"].Value = position;
                position++;

            }
        }

        /// <summary>
        /// Accepts the drop over the whole grid. DragDrop then moves the row recorded at mouse
        /// down.
        /// </summary>
        private void gv_Zugewiesene_Inh_DragOver(object sender, DragEventArgs e) {
            e.Effect = DragDropEffects.All;
        }

        private void gv_Zugewiesene_Inh_MouseMove(object sender, MouseEventArgs e) {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left &&
                    dragBoxFromMouseDown != System.Drawing.Rectangle.Empty &&
                    !dragBoxFromMouseDown.Contains(e.X, e.Y)) {
                // DoDragDrop runs the drag loop and returns only once the drop or cancel has
                // happened.
                gv_Zugewiesene_Inh.DoDragDrop(gv_Zugewiesene_Inh.Rows[itemIndexFromMouseDown],
                    DragDropEffects.Move);
            }
        }


        /// <summary>
        /// Copies the selected schema into a new, unsaved one. Its nutrients, units, decimals and
        /// ticks are loaded as in zeigeInhaltsstoffe, but the name is empty and neuerDatensatz is
        /// true, so saving inserts a new schema. Also wired to btn_AlsVorlage.
        /// </summary>
        private void btn_Vorlage_Click(object sender, EventArgs e) {

            var inhName = new List<String>();

            int gewählteInhKonfigID = -1;
            if (this.gv_Schema.SelectedRows.Count > 0) {
                gewählteInhKonfigID = (int)gv_Schema.SelectedRows[0].Cells["Konfig_ID"].Value;
            } else {
                return;
            }
            var vorlage = (from standard in this.contextTemporary.Inhaltsstoff_Konfig
                           where standard.Inhaltstoff_Konfig_ID == gewählteInhKonfigID
                           select standard).FirstOrDefault();

            this.neuerDatensatz = true;
            // The id and template are read before the selection is cleared. With no selection,
            // istVordefiniertesSchema is false, so a copy of a predefined schema is editable.
            this.gv_Schema.ClearSelection();
            this.txt_Schema_Ausgabe.Text = String.Empty;
            this.gv_Zugewiesene_Inh.Rows.Clear();
            this.gv_Verfuegbare_Inh.Rows.Clear();
            this.rb_Dach.Checked = true;
            this.GridViewZusatzstoffe.Rows.Clear();
            this.GridViewAllergene.Rows.Clear();

            #region zugewiesene INHs einfügen, verf. INhs 
            var Anzeigewerte = from inhAnzeige in this.contextTemporary.Inhaltsstoff_Anzeige
                               join inh in this.contextTemporary.BLS_InhaltstoffMenge on inhAnzeige.Inh_Kuerzel equals inh.Inh_Buchstaben
                               where inhAnzeige.Inh_Konfig_ID == gewählteInhKonfigID
                               orderby inhAnzeige.Position
                               select new TempAnzeige { Position = inhAnzeige.Position, Name = inh.Inh_Name, Kuerzel = inh.Inh_Buchstaben, Einheit = inhAnzeige.Inh_Einheit, Nachkomma = inhAnzeige.Inh_Nachkomma };
            var listInhAnzeige = Anzeigewerte.ToList();

            // Rows are built the same way as in getDataGridViewRow, with the stored position kept.
            foreach (var anzWert in listInhAnzeige) {
                inhName.Add(anzWert.Name);

                DataGridViewRow r = new DataGridViewRow();

                DataGridViewTextBoxCell positionCell = new DataGridViewTextBoxCell();
                positionCell.Value = anzWert.Position;

                DataGridViewTextBoxCell kuerzelCell = new DataGridViewTextBoxCell();
                kuerzelCell.Value = anzWert.Kuerzel;

                DataGridViewTextBoxCell nameCell = new DataGridViewTextBoxCell();
                nameCell.Value = anzWert.Name;

                DataGridViewComboBoxCell einheitCell = new DataGridViewComboBoxCell();

                string[] comboEintraege = bestimmeComboBoxEintraege(kuerzelCell.Value.ToString());
                einheitCell.Items.AddRange(comboEintraege);
                if (!comboEintraege.Contains(anzWert.Einheit)) {
                    einheitCell.Items.Add(anzWert.Einheit);
                }

                einheitCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                einheitCell.Value = anzWert.Einheit;

                DataGridViewComboBoxCell nachkommaCell = new DataGridViewComboBoxCell();
                nachkommaCell.Items.AddRange(new object[] { "0", "1", "2" });
                nachkommaCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                nachkommaCell.Value = Convert.ToString(anzWert.Nachkomma);

                r.Cells.Add(positionCell);
                positionCell.ReadOnly = true;
                r.Cells.Add(nameCell);
                nameCell.ReadOnly = true;
                r.Cells.Add(kuerzelCell);
                kuerzelCell.ReadOnly = true;
                r.Cells.Add(einheitCell);
                r.Cells.Add(nachkommaCell);

                gv_Zugewiesene_Inh.Rows.Add(r);

            }

            // Available nutrients are filtered by name rather than by Kürzel, against the names
            // just copied.
            var Verfügbare_Inh = from inha in this.contextTemporary.BLS_InhaltstoffMenge
                                 where !inhName.Contains(inha.Inh_Name)
                                 select inha;
            foreach (BLS_Inhaltstoff name in Verfügbare_Inh) {
                gv_Verfuegbare_Inh.Rows.Add(new object[] { name.Inh_Buchstaben, name.Inh_Name });
            }
            #endregion

            verfuegbareInhaltsstoffeSortieren();

            #region Zusatzstoffe & Allergene

            var zusatzstoffe = this.contextTemporary.Zusatzstoffe.AsEnumerable().OrderBy(zusatzstoff => zusatzstoff, new ZusatzstoffComparer());

            foreach (Zusatzstoffe zus in zusatzstoffe) {
                if (zus.Ist_Allergen == false) {
                    // Ticks come from the template's links, and saving creates new links for the
                    // new schema.
                    IEnumerable<Inhaltsstoff_Zusatzstoff_Konfig> eintraege = from eintrag in vorlage.Inhaltsstoff_Zusatzstoff_Konfig
                                                                             where eintrag.Zusatzstoffe == zus
                                                                             select eintrag;
                    int Chb = eintraege.Count();
                    bool Chb2;
                    if (Chb > 0) {
                        Chb2 = true;
                    } else {
                        Chb2 = false;
                    }
                    this.GridViewZusatzstoffe.Rows.Add(new object[] { Chb2, zus.Kurzbezeichnung, zus.Kuerzel, zus.Zusatzstoff_Bez, zus });
                } else if (zus.Ist_Allergen == true) {
                    IEnumerable<Inhaltsstoff_Zusatzstoff_Konfig> eintraege = from eintrag in vorlage.Inhaltsstoff_Zusatzstoff_Konfig
                                                                             where eintrag.Zusatzstoffe == zus
                                                                             select eintrag;
                    int Chb = eintraege.Count();
                    bool Chb2;
                    if (Chb > 0) {
                        Chb2 = true;
                    } else {
                        Chb2 = false;
                    }
                    this.GridViewAllergene.Rows.Add(new object[] { Chb2, zus.Kurzbezeichnung, zus.Kuerzel, zus.Zusatzstoff_Bez, zus });
                }
            }

            var benutzerDaten = (from b in contextTemporary.KontaktMenge.OfType<Benutzer>()
                                 where b.Kontakt_ID == klientcontext.Benutzer_ID
                                 select b).FirstOrDefault();

            if (benutzerDaten.Benutzerdefinierte_Allergenkennzeichen) {
                this.GridViewZusatzstoffe.Columns["txb_Kennziffer"].Visible = false;
                this.GridViewZusatzstoffe.Columns["Kurzbezeichnung"].Visible = true;
                this.GridViewAllergene.Columns["Kurzbezeichnung_Allergene"].Visible = true;
                this.GridViewAllergene.Columns["dataGridViewTextBoxColumn1"].Visible = false;
            } else {
                this.GridViewZusatzstoffe.Columns["txb_Kennziffer"].Visible = true;
                this.GridViewZusatzstoffe.Columns["Kurzbezeichnung"].Visible = false;
                this.GridViewAllergene.Columns["Kurzbezeichnung_Allergene"].Visible = false;
                this.GridViewAllergene.Columns["dataGridViewTextBoxColumn1"].Visible = true;
            }
            #endregion


            this.btn_Speichern.Visible = true;
            this.btn_AlsVorlage.Visible = false;

            this.btn_Speichern.Enabled = true;
            this.gv_Zugewiesene_Inh.ReadOnly = false;
            this.txt_Schema_Ausgabe.ReadOnly = false;

            this.splitContainer1.Panel1Collapsed = true;
            this.splitContainer1.Panel2Collapsed = false;
        }


        #endregion

        /// <summary>
        /// Clicking a header switches to A-Z, which through rb_Dach's CheckedChanged sorts by name.
        /// </summary>
        private void gv_Verfuegbare_Inh_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
            rb_Alphabetisch.Checked = true;
        }

        #region temporäre Klasse
        /// <summary>
        /// Row projection shared by the display-entry query and the comma-list fallback in
        /// zeigeInhaltsstoffe, and by the template copy.
        /// </summary>
        private class TempAnzeige {
            public String Name { get; set; }
            public String Kuerzel { get; set; }
            public int Position { get; set; }
            public String Einheit { get; set; }
            public int Nachkomma { get; set; }
        }
        #endregion


    }
}
