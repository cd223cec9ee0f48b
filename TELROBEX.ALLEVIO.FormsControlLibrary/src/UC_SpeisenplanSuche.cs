/*
 * Provides a search mask for meal plans, with two modes that share one result grid: a standard
 * search on name and category, and a category search on several filter fields. Each search asks
 * the database context for the plans the user may access, narrows them by the filled-in fields,
 * projects them to meinSpeisenplanTyp and binds the list to gv_Speisenplaene, showing SucheLeer
 * when nothing is found. The host must set the two delegate fields before the grid is used,
 * because opening a plan and changing the toolstrip go through them. RefreshSuchmaske switches the
 * mode and reruns the search; the public deletion and ID methods act on the selected grid rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.Lib;
using TELROBEX.ALLEVIO.TELROBEXSystem;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.DB_Access.Abfragen;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_SpeisenplanSuche : UC_Vorlage
    {
        /// <summary>
        /// Set only at the end of the Load handler, so the category change made in the constructor
        /// does not start a search before the data sources are bound.
        /// </summary>
        private bool loaded;
        /// <summary>
        /// Called with an array of toolstrip item names and a bool that enables or disables them;
        /// must be set by the host before any grid selection change.
        /// </summary>
        public Delegate SetToolstripStatusFunctionPointer;
        /// <summary>
        /// Called with the SP_ID of the plan to open, on a double click or Enter in the grid; must
        /// be set by the host.
        /// </summary>
        public Delegate SpeisenplanSucheFunctionPointer;
        /// <summary>
        /// These three texts are both the items of cmbKategorie and the values compared with
        /// SelectedItem, so they must stay the only source of those items.
        /// </summary>
        private const string KATEGORIE_SPEISENPLAENE = "Speisenpläne";
        private const string KATEGORIE_VERZEHRVORLAGEN = "Verzehrprotokollvorlagen";
        private const string KATEGORIE_ALLE = "Alles";

        /// <summary>
        /// Row type bound to the grid; its property names match the columns' DataPropertyName
        /// values, so renaming one empties that column.
        /// </summary>
        public class meinSpeisenplanTyp
        {
            public Int32 Speisenplan_ID { get; set; }
            public String Name { get; set; }
            public String Beschreibung { get; set; }
            public DateTime Zeitstempel { get; set; }
        }

        /// <summary>
        /// Last unsorted search result; header sorting always starts from this list, not from the
        /// grid's current order.
        /// </summary>
        private List<meinSpeisenplanTyp> ergebnismengeAlle;

        /// <summary>
        /// Selection state from the last toolstrip update; null at first, so the first update
        /// always calls the delegate.
        /// </summary>
        private Boolean? isRowsSelected = null;

        /// <summary>
        /// A single flag shared by all columns and flipped on every header click.
        /// </summary>
        private bool sortDesc;

        private bool istSort;

        private ALLEVIO_SQL_DatabaseEntities contextSpeisenplanSuche;

        /// <summary>
        /// Its Benutzer_ID decides ownership when deleting, while the searches use
        /// SystemVariablen.Benutzer_ID.
        /// </summary>
        private TELROBEX.ALLEVIO.Lib.KlientContext contextKlient;

        private List<Aktualisieren> aktualisierenFlags = new List<Aktualisieren>();

        /// <summary>
        /// The contexts are stored before InitializeComponent so that no handler wired there can
        /// run without them.
        /// </summary>
        public UC_SpeisenplanSuche(ALLEVIO_SQL_DatabaseEntities context, KlientContext klientContext)
        {
            contextSpeisenplanSuche = context;
            contextKlient = klientContext;
            InitializeComponent();

            // Only the four designer columns are shown; without this, binding the list would add a
            // column per property.
            gv_Speisenplaene.AutoGenerateColumns = false;

            cmbKategorie.Items.Clear();
            cmbKategorie.Items.Add(KATEGORIE_SPEISENPLAENE);
            cmbKategorie.Items.Add(KATEGORIE_VERZEHRVORLAGEN);
            cmbKategorie.Items.Add(KATEGORIE_ALLE);
            // Raises cmbKategorie_SelectedIndexChanged, which does nothing yet because loaded is
            // still false.
            cmbKategorie.SelectedItem = KATEGORIE_SPEISENPLAENE;

        }

        #region public methods
        /// <summary>
        /// Diese Methode versetzt das Control in den letzten aufgerufenen Zustand,
        /// d.h. aufgrund des Parameters wird in die Standardsuche oder in die Kategoriensuche gesprungen
        /// Ist der übergebene Parameter ein Leerstring, so wird der letzte aufgerufene Zustand ermittelt und gezeigt.
        /// </summary>
        /// <param name="filename"></param>
        public void RefreshSuchmaske(String filename)
        {
            // Holds the smallest selected row index, so the selection can be placed again after
            // the search rebinds the grid.
            int lowestSelectedIndex = -1;
            if (filename == string.Empty)
            {
                foreach (DataGridViewRow selectedRow in gv_Speisenplaene.SelectedRows)
                {
                    if (lowestSelectedIndex == -1 || lowestSelectedIndex > selectedRow.Index)
                    {
                        lowestSelectedIndex = selectedRow.Index;
                    }
                }

                // With no mode given, the visible panel tells which search was last active: a
                // collapsed category panel means the standard search.
                if (splitContainerSpeisenplan.Panel2Collapsed)
                {
                    filename = "Standard";
                }
                else
                {
                    filename = "Kategorie";
                }
            }

            // The search runs first and the panels are switched afterwards; any other mode text
            // only restores the selection.
            if (filename == "Standard")
            {
                btnSpeisenplanStandardsuche_Click(this, new EventArgs());
                splitContainerSpeisenplan.Panel1Collapsed = false;
                splitContainerSpeisenplan.Panel2Collapsed = true;
                // The top panel is sized for the shown mode, 110 for the single standard row and
                // 280 for the category table.
                splitContainer1.SplitterDistance = 110;
                splitContainer1.FixedPanel = FixedPanel.Panel1; 
                txtSpeisenplanStandardsuche.Focus();
            }
            else if (filename == "Kategorie")
            {
                btnKategorienSuche_Click(this, new EventArgs());
                splitContainerSpeisenplan.Panel2Collapsed = false;
                splitContainerSpeisenplan.Panel1Collapsed = true;
                splitContainer1.SplitterDistance = 280;
                splitContainer1.FixedPanel = FixedPanel.Panel1; 
                txtSpeiseplanname.Focus();
            }

            // Rebinding loses the selection, so the remembered row is selected again and scrolled
            // to the top.
            if (lowestSelectedIndex >= 0 && gv_Speisenplaene.Rows.Count > 0) 
            {
                // Clamps to the last row when the new result is shorter; e.g. rows 5 and 7
                // selected and 3 rows found gives 5, then 2.
                if (lowestSelectedIndex >= gv_Speisenplaene.Rows.Count)
                {
                    lowestSelectedIndex = gv_Speisenplaene.Rows.Count - 1;
                }
                gv_Speisenplaene.ClearSelection();
                gv_Speisenplaene.FirstDisplayedScrollingRowIndex = lowestSelectedIndex;
                
                gv_Speisenplaene.Rows[lowestSelectedIndex].Selected = true;
            }
        }

        /// <summary>
        /// Builds a filter text from the selected rows, e.g. IDs 4 and 9 give "it.SP_ID = 4 OR
        /// it.SP_ID = 9"; no selection gives an empty string.
        /// </summary>
        public String speisenplaeneAusSuche()
        {
            String objectIds = string.Empty;

            foreach (DataGridViewRow selectedRow in gv_Speisenplaene.SelectedRows)
            {
                if (objectIds.Length > 0)
                {
                    objectIds = objectIds + " OR "; 
                }
                // Column 0 is colSpeisenplan_ID, the first column added in the designer.
                objectIds = objectIds + @"it.SP_ID = " + selectedRow.Cells[0].Value.ToString();
            }
            return objectIds;
        }

        /// <summary>
        /// Diese Prozedur löscht alle markierten ObjektInstanzen aus der Datenbank, wenn der Benutzer das möchte.
        /// </summary>
        public void loescheSpeisenplan()
        {
            DialogResult response;
            List<Int32> deleteIds = new List<Int32>();
            // Only the wording changes with the count; the first question covers every selected
            // row.
            if (gv_Speisenplaene.SelectedRows.Count > 1)
            {
                response = MessageBox.Show("Möchten Sie die Speisepläne wirklich löschen?", "Warnung", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            }
            else
            {
                response = MessageBox.Show("Möchten Sie den Speiseplan wirklich löschen?", "Warnung", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            }
            if (response == DialogResult.Yes)
            {
                int erfolg = 0;
                int fehler = 0;
                int geschuetzt = 0;
                int anderweitigZugewiesen = 0;
                foreach (DataGridViewRow dgr in gv_Speisenplaene.SelectedRows)
                {
                    // Per row it loads any client using the plan, the plan itself and the roles on
                    // the plan's collection, then decides whether the plan may be deleted.
                    int id = (Int32)dgr.Cells[colSpeisenplan_ID.Index].Value;
                    var klientzzgwo = contextSpeisenplanSuche.KontaktMenge.OfType<Klient>().Where(k => k.SP_ID == id).FirstOrDefault();
                    var name = (String)dgr.Cells[colName.Index].Value;
                    var speisenplan = contextSpeisenplanSuche.Speisenplan.Where(plan => plan.SP_ID == id).FirstOrDefault();
                    // Only a user holding the owner role on the plan's collection may delete the
                    // plan.
                    var brs = contextSpeisenplanSuche.Benutzer_RollenMenge.OfType<Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen>().Where(sp => sp.Sammlung_ID == speisenplan.Sammlungs_ID);
                    var briO =
                        (from r in brs
                         where r.Benutzer_ID == contextKlient.Benutzer_ID
                         && r.Rollen_ID == TelrobexConstants.BESITZER_ROLLE
                         select r
                       );
                    // Not owner: counted as protected and reported at once, and the plan is kept.
                    if (!briO.Any())
                    {
                        geschuetzt++;
                        response = MessageBox.Show("Der Speisenplan \"" + name + "\" kann nicht gelöscht werden.\r\n Sie müssen der Eigentümer dieses Speisenplans sein, um ihn löschen zu können.",
                            "Warnung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else if (klientzzgwo != null)
                    {
                        // An assigned plan needs a second yes for this plan; a no keeps it and
                        // counts it as assigned elsewhere.
                        response = MessageBox.Show("Der Speiseplan \"" + name + "\" wurde dem Klienten: " + klientzzgwo.Vorname + " " + klientzzgwo.Nachname + " zugewiesen.\r\n" +
                            " Möchten Sie diesen Plan trotzdem löschen?", "Warnung", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        if (response == DialogResult.Yes)
                        {
                            deleteIds.Add(id);
                        }
                        else
                        {
                            anderweitigZugewiesen++;
                        }
                    }
                    else
                    {
                        deleteIds.Add(id);
                    }
                }

                // Each ID is deleted in its own call, so its result is counted on its own as
                // success or failure.
                foreach (int id in deleteIds)
                {
                    bool loesch_erfolg = Loeschfunktionen.löscheSPliste(contextSpeisenplanSuche, new List<Int32> { id });
                    if (loesch_erfolg == false)
                        fehler++;
                    else
                        erfolg++;
                }

                // Reports only the deleted and the protected counts.
                ShowDeletionErrorStatus(erfolg, geschuetzt);
                
                // Resets the mode now shown, which also reruns its search, so deleted rows leave
                // the grid.
                if (splitContainerSpeisenplan.Panel2Collapsed)
                    btn_reset_standard_Click(this, new EventArgs());
                else
                    btn_Reset_Click(this, new EventArgs());


            }
        }
        /// <summary>
        /// Diese Funktion bestimmt den Speisenplan, welcher in der Masterview gezeigt werden soll.
        /// OUTPUT: 0, wenn kein oder mehr als ein Speisenplan markiert ist
        /// OUTPUT: sonst die ID des markierten Speisenplans
        /// </summary>
        /// <returns></returns>
        public int gibSpeisenplan_ID()
        {
            // Returns 0 for no selection and, after a warning, for more than one selected row;
            // otherwise the SP_ID of the single row.
            int id = 0;
            if (gv_Speisenplaene.SelectedRows.Count != 0)
            {
                if (gv_Speisenplaene.SelectedRows.Count > 1)
                {
                    MessageBox.Show("Bitte nur ein Speiseplan markieren!", "Warnung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return 0;
                }
                id = (Int32)gv_Speisenplaene.SelectedRows[0].Cells[colSpeisenplan_ID.Index].Value;
            }
            return id;
        }

        public void starteStandardsuche()
        {
            SucheLeer.Visible = false;

            // A null from the formatter becomes an empty text, which in both branches leaves the
            // names unfiltered.
            String suche = Lib.TelrobexFormat.FormatSQL(txtSpeisenplanStandardsuche.Text);
            if (suche == null)
                suche = "";

            IQueryable<meinSpeisenplanTyp> results;

            // The SQLCE branch chains a Where only for each filled criterion; the SQL Server
            // branch puts every criterion into one query and switches them off with conditions.
            if (TELROBEX.ALLEVIO.TELROBEXSystem.SystemVariablen.Ist_SQLCE)
            {
                #region SQLCE
                var speisenplan_mit_Zugriffsrecht = TELROBEX.ALLEVIO.DB_Access.Abfragen.Speisenplaene.mitZugriffsrecht(contextSpeisenplanSuche, SystemVariablen.Benutzer_ID);
                if (suche != String.Empty)
                    speisenplan_mit_Zugriffsrecht = speisenplan_mit_Zugriffsrecht.Where(sp => sp.Name.Contains(suche));

                // SelectedItem is an object, so == compares references; it matches because the
                // items were added from these constants. Alles adds no type filter.
                if (cmbKategorie.SelectedItem == KATEGORIE_SPEISENPLAENE)
                    speisenplan_mit_Zugriffsrecht = speisenplan_mit_Zugriffsrecht.Where(sp => sp.LM_Sammlung.Typ == "S");

                if (cmbKategorie.SelectedItem == KATEGORIE_VERZEHRVORLAGEN)
                    speisenplan_mit_Zugriffsrecht = speisenplan_mit_Zugriffsrecht.Where(sp => sp.LM_Sammlung.Typ == "V");

                results = speisenplan_mit_Zugriffsrecht.Select(sp => new meinSpeisenplanTyp
                {
                    Speisenplan_ID = sp.SP_ID,
                    Name = sp.Name,
                    Beschreibung = sp.Beschreibung,
                    Zeitstempel = sp.Zeitstempel,
                });
                #endregion
            }
            else
            {
                #region SQLSERVER 
                var speisenplan_mit_Zugriffsrecht = TELROBEX.ALLEVIO.DB_Access.Abfragen.Speisenplaene.mitZugriffsrecht(contextSpeisenplanSuche, SystemVariablen.Benutzer_ID);

                // The name condition is always present; with an empty text it is Contains(""). Typ
                // "S" and "V" stand for the two categories, and Alles lets every type through.
                var speisepans = from sp in speisenplan_mit_Zugriffsrecht
                                    where sp.Name.Contains(suche)
                                    && ((cmbKategorie.SelectedItem == KATEGORIE_ALLE) || (cmbKategorie.SelectedItem == KATEGORIE_SPEISENPLAENE && sp.LM_Sammlung.Typ == "S")
                                        || (cmbKategorie.SelectedItem == KATEGORIE_VERZEHRVORLAGEN && sp.LM_Sammlung.Typ == "V"))
                                    select sp;

                // A missing description becomes an empty string here, while the SQLCE branch keeps
                // it as it is.
                results = from sp in speisepans
                          select new meinSpeisenplanTyp
                          {
                              Speisenplan_ID = sp.SP_ID,
                              Name = sp.Name,
                              Beschreibung = sp.Beschreibung == null ? string.Empty : sp.Beschreibung,
                              Zeitstempel = sp.Zeitstempel,
                          };
                #endregion
            }                                  
            
            // The query runs only here; the list is kept for later header sorting.
            ergebnismengeAlle = results.ToList();
            gv_Speisenplaene.DataSource = ergebnismengeAlle;

            // An empty result hides the grid and shows the notice; the grid is shown again in
            // setToolstripAktionenVisibilityState once rows exist.
            if (ergebnismengeAlle.Count() == 0)
            {
                gv_Speisenplaene.Visible = false;
                SucheLeer.Visible = true;
            }
        }

        #endregion

        #region private methods
        /// <summary>
        /// Builds one line per nonzero count with singular or plural wording; e.g. 1 protected and
        /// 3 deleted give two lines, and with both counts at 0 no message appears.
        /// </summary>
        private void ShowDeletionErrorStatus(int anzahlErfolgreich, int anzahlFehlerGeschuetzt)
        {
            if (anzahlFehlerGeschuetzt > 0 || anzahlErfolgreich > 0)
            {
                StringBuilder resultMessage = new StringBuilder();
                if (anzahlFehlerGeschuetzt == 1)
                {
                    resultMessage.Append(String.Format("{0} Speisenplan ist geschützt und kann nicht gelöscht werden.\n", anzahlFehlerGeschuetzt));
                }
                else if (anzahlFehlerGeschuetzt > 1)
                {
                    resultMessage.Append(String.Format("{0} Speisenpläne sind geschützt und können nicht gelöscht werden.\n", anzahlFehlerGeschuetzt));
                }
                if (anzahlErfolgreich == 1)
                {
                    resultMessage.Append(String.Format("{0} Speisenplan wurde erfolgreich gelöscht\n", anzahlErfolgreich));
                }
                else if (anzahlErfolgreich > 1)
                {
                    resultMessage.Append(String.Format("{0} Speisenpläne wurden erfolgreich gelöscht.\n", anzahlErfolgreich));
                }

                MessageBox.Show(resultMessage.ToString()); 
            }
        }
        #endregion

        #region private  EventHandler
        private void btnSpeisenplanStandardsuche_Click(object sender, EventArgs e)
        {
            starteStandardsuche();
        }

        /// <summary>
        /// Enter in the standard text box starts the standard search; Enter in any other text box
        /// or in the collection combobox starts the category search.
        /// </summary>
        private void searchAfterEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (sender.GetType() == typeof(TextBox))
                {
                    if (((TextBox)(sender)).Name == txtSpeisenplanStandardsuche.Name)
                    {
                        btnSpeisenplanStandardsuche_Click(this, new EventArgs());
                    }
                    else
                    {
                        btnKategorienSuche_Click(this, new EventArgs());
                    }
                }
                else
                {
                    btnKategorienSuche_Click(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Clears the category fields and the selections, goes back to own plans and then searches
        /// again, so the grid shows the unfiltered list.
        /// </summary>
        private void btn_Reset_Click(object sender, EventArgs e)
        {
            ClearAllControls(tableLayoutPanelKategorie);
            gv_Speisenplaene.DataSource = null;
            cbSammlung.SelectedIndex = -1;
            rBtnEigeneSpeisen.Checked = true;

            btnKategorienSuche_Click(sender, e);

        }

        /// <summary>
        /// Diese Methode Sucht nach dem Kategorienkriterium und zeigt das Ergebnis im gv_Speisenplaene an
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnKategorienSuche_Click(object sender, EventArgs e)
        {
            // Fields left empty or not parseable act as "no filter": 0 for duration and PAL, 100
            // for the area, null for age group and collection.
            SucheLeer.Visible = false;

            // input
            String speisenP_Name = txtSpeiseplanname.Text;
            String beschreibung = txtBeschreibung.Text;

            // Because 0 means "no filter", a duration of exactly 0 days cannot be searched for;
            // the same holds for a PAL value of 0.
            int dauer;
            if (!Int32.TryParse(txt_Dauer.Text, out dauer))
            {
                dauer = 0;
            }
            double pAL;
            if (!double.TryParse(txt_PAL.Text, out pAL))
            {
                pAL = 0.0;
            }

            // 100 is only a marker for an empty area box and is compared with 100 again below.
            Int32? bereich;
            if (cb_Bereich.Text == String.Empty)
            {
                bereich = 100;
            }
            else
            {
                bereich = Convert.ToInt32(cb_Bereich.SelectedValue);
            }
            // Only an Int32 value is used; any other value, such as before binding, leaves the age
            // group unfiltered.
            Int32? cb_DACH_Wert;
            if (cb_DACH.SelectedValue == null || cb_DACH.SelectedValue is Int32 == false)
            {
                cb_DACH_Wert = null;
            }
            else
                cb_DACH_Wert = (Int32)cb_DACH.SelectedValue;
            
            // Takes the ID from the selected LM_Sammlung item; a typed text without a selected
            // item gives no collection filter.
            Int32? sammlungsID;
            if (cbSammlung.SelectedItem == null || (cbSammlung.SelectedItem is LM_Sammlung) == false)
            {
                sammlungsID = null;
            }
            else
                sammlungsID = ((LM_Sammlung)cbSammlung.SelectedItem).LM_Sammlung_ID;

            // The radio button chooses between the user's own plans (eigeneSP) and all plans the
            // user may access (mitZugriffsrecht).
            bool alleSpeisenplaene = rbtnAlleSpeisen.Checked;

            // The SQLCE branch adds a Where for each filled field, with no conditions on the
            // collection flags.
            if (TELROBEX.ALLEVIO.TELROBEXSystem.SystemVariablen.Ist_SQLCE)
            {
                #region SQLCE

                IQueryable<Speisenplan> speisenplan_mit_Zugriffsrecht;
                if (alleSpeisenplaene)
                    speisenplan_mit_Zugriffsrecht = TELROBEX.ALLEVIO.DB_Access.Abfragen.Speisenplaene.mitZugriffsrecht(contextSpeisenplanSuche, SystemVariablen.Benutzer_ID);
                else
                    speisenplan_mit_Zugriffsrecht = TELROBEX.ALLEVIO.DB_Access.Abfragen.Speisenplaene.eigeneSP(contextSpeisenplanSuche, SystemVariablen.Benutzer_ID);

                if (speisenP_Name != String.Empty)
                    speisenplan_mit_Zugriffsrecht = speisenplan_mit_Zugriffsrecht.Where(sp => sp.Name.Contains(speisenP_Name));

                if (beschreibung != String.Empty)
                    speisenplan_mit_Zugriffsrecht = speisenplan_mit_Zugriffsrecht.Where(sp => sp.Beschreibung != null && sp.Beschreibung.Contains(beschreibung));

                if (dauer != 0)
                    speisenplan_mit_Zugriffsrecht = speisenplan_mit_Zugriffsrecht.Where(sp => sp.Dauer_Tage == dauer);

                if (pAL != 0)
                    speisenplan_mit_Zugriffsrecht = speisenplan_mit_Zugriffsrecht.Where(sp => sp.PAL_Wert == pAL);

                if (bereich != 100)
                    speisenplan_mit_Zugriffsrecht = speisenplan_mit_Zugriffsrecht.Where(sp => sp.GV_Bereich_ID == bereich);

                if (cb_DACH_Wert != null)
                    speisenplan_mit_Zugriffsrecht = speisenplan_mit_Zugriffsrecht.Where(sp => sp.DACH_Gruppe_ID == cb_DACH_Wert);

                if (sammlungsID != null)
                    speisenplan_mit_Zugriffsrecht = speisenplan_mit_Zugriffsrecht.Where(sp => sp.Sammlungs_ID == sammlungsID);

                ergebnismengeAlle = speisenplan_mit_Zugriffsrecht.Select(sp => new meinSpeisenplanTyp
                {
                    Speisenplan_ID = sp.SP_ID,
                    Name = sp.Name,
                    Beschreibung = sp.Beschreibung,
                    Zeitstempel = sp.Zeitstempel,
                }).ToList<meinSpeisenplanTyp>();

                #endregion
            }
            else
            {
                #region SQLSERVER

                // Own plans are shown here only from collections that are not public and have type
                // "S".
                if (!alleSpeisenplaene)
                {
                    var gesuchterEigenerSpeisenplan = from eigene in TELROBEX.ALLEVIO.DB_Access.Abfragen.Speisenplaene.eigeneSP(contextSpeisenplanSuche, SystemVariablen.Benutzer_ID)
                                                      where eigene.Name.Contains(speisenP_Name)
                                                      && (beschreibung == string.Empty || (eigene.Beschreibung != null && eigene.Beschreibung.Contains(beschreibung)))
                                                      && (dauer == 0 || eigene.Dauer_Tage == dauer)
                                                      && (pAL == 0 || eigene.PAL_Wert == pAL)
                                                      && (bereich == 100 || eigene.GV_Bereich_ID == bereich)
                                                      && (cb_DACH_Wert == null || eigene.DACH_Gruppe_ID == cb_DACH_Wert)
                                                      && (sammlungsID == null || eigene.Sammlungs_ID == sammlungsID)
                                                      && (!eigene.LM_Sammlung.Oeffentlich && eigene.LM_Sammlung.Typ == "S")
                                                      select eigene;

                    ergebnismengeAlle = (from eigenersp in gesuchterEigenerSpeisenplan
                                        select new meinSpeisenplanTyp
                                        {
                                            Speisenplan_ID = eigenersp.SP_ID,
                                            Name = eigenersp.Name,
                                            Beschreibung = eigenersp.Beschreibung ?? string.Empty,
                                            Zeitstempel = eigenersp.Zeitstempel,
                                        }).ToList();
                }
                else
                {
                    // From all accessible plans it keeps those whose collection is not locked, or
                    // is public and of type "S".
                    var speisenplan_mit_Zugriffsrecht = from sp in TELROBEX.ALLEVIO.DB_Access.Abfragen.Speisenplaene.mitZugriffsrecht(contextSpeisenplanSuche, SystemVariablen.Benutzer_ID)
                                                        where sp.Name.Contains(speisenP_Name)
                                                        && (beschreibung == string.Empty || (sp.Beschreibung != null && sp.Beschreibung.Contains(beschreibung)))
                                                        && (dauer == 0 || sp.Dauer_Tage == dauer)
                                                        && (pAL == 0 || sp.PAL_Wert == pAL)
                                                        && (bereich == 100 || sp.GV_Bereich_ID == bereich)
                                                        && (cb_DACH_Wert == null || sp.DACH_Gruppe_ID == cb_DACH_Wert)
                                                        && (sammlungsID == null || sp.Sammlungs_ID == sammlungsID)
                                                        && (!sp.LM_Sammlung.Gesperrt || (sp.LM_Sammlung.Oeffentlich && sp.LM_Sammlung.Typ == "S"))
                                                        select sp;

                    ergebnismengeAlle = (from sp in speisenplan_mit_Zugriffsrecht
                                        select new meinSpeisenplanTyp
                                        {
                                            Speisenplan_ID = sp.SP_ID,
                                            Name = sp.Name,
                                            Beschreibung = sp.Beschreibung ?? string.Empty,
                                            Zeitstempel = sp.Zeitstempel,
                                        }).ToList();
                }
                #endregion
            }
            // Binding and counting are wrapped so that a failure here shows a hint to change the
            // search instead of an exception.
            try
            {
                gv_Speisenplaene.DataSource = ergebnismengeAlle;

                if (ergebnismengeAlle.Count() == 0)
                {
                    gv_Speisenplaene.Visible = false;
                    SucheLeer.Visible = true;
                }
            }
            catch (Exception)
            {
                BrivoFen.TelrobexLogger.showMessage("Keine gültige Kombination." + "Verändern Sie Ihre Suchbedingungen.");
            }
        }

        private void gv_Speisenplaene_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row, which has no plan ID.
            if (e.RowIndex != -1)
            {
                int id = (Int32)gv_Speisenplaene.Rows[e.RowIndex].Cells[colSpeisenplan_ID.Index].Value;
                var speisenplan = contextSpeisenplanSuche.Speisenplan.Where(sp => sp.SP_ID == id).FirstOrDefault();
                // Passes the SP_ID of the clicked row to the host as an Int32.
                SpeisenplanSucheFunctionPointer.DynamicInvoke((Int32)gv_Speisenplaene.Rows[e.RowIndex].Cells[colSpeisenplan_ID.Index].Value);
            }
        }

        private void gv_Speisenplaene_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter opens the plan of the first entry in SelectedRows; Delete starts the deletion,
            // which asks for confirmation first.
            if (e.KeyCode == Keys.Enter && gv_Speisenplaene.SelectedRows.Count > 0)
            {
                SpeisenplanSucheFunctionPointer.DynamicInvoke((Int32)gv_Speisenplaene.SelectedRows[0].Cells[colSpeisenplan_ID.Index].Value);
            }

            if (e.KeyCode == Keys.Delete)
            {
                loescheSpeisenplan();
            }
        }

        private void setToolstripAktionenVisibilityState()
        {
            // The delegate is called only when the selection state changes: selecting a first row
            // calls it with true, and selecting another row as well does not call it.
            if (isRowsSelected != (gv_Speisenplaene.SelectedRows.Count > 0))
            {
                if (gv_Speisenplaene.SelectedRows.Count > 0)
                {
                    SetToolstripStatusFunctionPointer.DynamicInvoke(new object[] {new object[] {"Plan exportieren", "Plan löschen"}, true});
                }
                else
                {
                    SetToolstripStatusFunctionPointer.DynamicInvoke(new object[] { new object[] { "Plan exportieren", "Plan löschen" }, false });
                }
            }
            // This is where a grid hidden by an empty result becomes visible again once it has
            // rows.
            if (gv_Speisenplaene.Rows.Count > 0)
            {
                gv_Speisenplaene.Visible = true;
                gv_Speisenplaene.AllowUserToResizeColumns = true;
            }
            else
            {
                gv_Speisenplaene.Visible = false;
            }
            isRowsSelected = (gv_Speisenplaene.SelectedRows.Count > 0);
        }

        /// <summary>
        /// Clears the standard text, sets the category back to plans and searches again.
        /// </summary>
        private void btn_reset_standard_Click(object sender, EventArgs e)
        {
            ClearAllControls(tableLayoutPanel2);
            cmbKategorie.SelectedItem = KATEGORIE_SPEISENPLAENE;
            gv_Speisenplaene.DataSource = null;
            starteStandardsuche();
        }

        private void gv_Speisenplaene_SelectionChanged(object sender, EventArgs e)
        {
            setToolstripAktionenVisibilityState();
        }

        /// <summary>
        /// Opening the list drops the previous choice, so closing it without a choice leaves the
        /// collection unfiltered.
        /// </summary>
        private void cbSammlung_DropDown(object sender, EventArgs e)
        {
            cbSammlung.SelectedIndex = -1;
            if (cbSammlung.SelectedIndex == -1)
            {
                cbSammlung.Text = String.Empty;
            }
        }

        private void gv_Speisenplaene_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            istSort = true;

            sortDesc = !sortDesc;
            // Sorts by the column's header text with a direction given as a bool, so header texts
            // must match property names; the first click sorts descending, since sortDesc starts
            // false.
            gv_Speisenplaene.DataSource = ergebnismengeAlle.OrderBy(gv_Speisenplaene.Columns[e.ColumnIndex].HeaderText, sortDesc).ToList<meinSpeisenplanTyp>();
        }

        #region event cb_Dach_DropDown
        /// <summary>
        /// Opening the list drops the previous choice, so closing it without a choice leaves the
        /// age group unfiltered.
        /// </summary>
        private void cb_DACH_DropDown(object sender, EventArgs e)
        {
            cb_DACH.SelectedIndex = -1;
        }
        #endregion

        #region event cb_Bereich_DropDown
        /// <summary>
        /// Opening the list drops the previous choice, so an unchosen area can leave the text empty
        /// and give the marker value 100.
        /// </summary>
        private void cb_Bereich_DropDown(object sender, EventArgs e)
        {
            cb_Bereich.SelectedIndex = -1;
        }

        private void btn_reset_standard_Click()
        {
        }

        /// <summary>
        /// Beim Laden werden die Auswahllisten der Kategoriensuche (Sammlung, GV-Bereich, DACH-Gruppe) gefüllt.
        /// </summary>
        private void UC_SpeisenplanSuche_Load(object sender, EventArgs e)
        {
            // Collections are read once when loading, kept to types "S" and "V", sorted by name
            // and stored as a list.
            bindingSourceSammlung.DataSource = TELROBEX.ALLEVIO.DB_Access.Abfragen.Sammlungen.mitZugriffsrecht(contextSpeisenplanSuche, SystemVariablen.Benutzer_ID, new List<string> { "S", "V" })
                .Where(sammlung => sammlung.Typ == "S" || sammlung.Typ == "V").OrderBy(sammlung => sammlung.SammlungName).ToList();
            // Areas and age groups are bound to the context's entity sets directly.
            bindingSource_Bereich.DataSource = contextSpeisenplanSuche.GV_BereichMenge;
            bindingSource_DACH.DataSource = contextSpeisenplanSuche.DACH_GruppeMenge;
            // No choice means no filter, so the lists start without a selection.
            cbSammlung.SelectedIndex = -1;
            cb_Bereich.SelectedIndex = -1;
            cb_DACH.SelectedIndex = -1;
            // Set last, so category changes before this point start no search.
            loaded = true;
        }

        private void cmbKategorie_SelectedIndexChanged(object sender, EventArgs e)
        {
            // After loading, every change of category reruns the standard search.
            if (loaded)
            {
                starteStandardsuche();
            }
        }
        #endregion
        #endregion
    }
}
