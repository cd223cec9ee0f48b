/*
 * Manages the list of additive records (Zusatzstoffe) from the entity context. The grid shows them
 * through a BindingSource over an in-memory sorted list, and selecting a row copies that entity
 * into the detail fields. The Zustand property switches the form between viewing and editing (new
 * or existing) by toggling which inputs are writable and which buttons are shown. Save checks the
 * inputs, copies them into the selected entity and calls SaveChanges on the shared context. Delete
 * first detaches the record from foods, food variations and config rows. Only user-defined records
 * may be edited or deleted, and closing while editing asks for confirmation first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.TELROBEXSystem;
using TELROBEX.ALLEVIO.Lib;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class Zusatzstoffeverwaltung : Form
    {
        #region Felder

        /// <summary>
        /// Supplied by the caller, or created by the parameterless constructor. All loads, adds,
        /// deletes and SaveChanges go through it, so edited entities stay tracked here until saved.
        /// </summary>
        private ALLEVIO_SQL_DatabaseEntities context;
        /// <summary>
        /// Backing field for ZusatzstoffeGeaendert. It is set to true after each successful save or
        /// delete and is never reset after the constructor.
        /// </summary>
        private bool zusatzstoffeGeaendert;
        /// <summary>
        /// Binds the grid to a List of entities. Add, Remove and ResetItem on it keep the grid in
        /// step with the context without querying the database again.
        /// </summary>
        private BindingSource zusatzstoffeBindung;
        /// <summary>
        /// The entity shown in the detail fields and the target of save and delete. It is null when
        /// nothing is selected, and in NEU it is a new entity not yet attached to the context.
        /// </summary>
        private Zusatzstoffe ausgewaehlterZusatzstoff;
        private Zustandswert zustand;

        #endregion

        #region Properties

        /// <summary>
        /// ANZEIGE is view-only. BEARBEITEN and NEU share one layout and differ only in whether
        /// save attaches the entity as new and whether cancel discards it.
        /// </summary>
        private enum Zustandswert : byte { ANZEIGE, BEARBEITEN, NEU }

        private Zustandswert Zustand
        {
            get
            {
                return zustand;
            }
            // The controls are changed before the field is stored, so an invalid value throws in
            // the default branch and leaves zustand unchanged. Because the setter uses the
            // controls, it can only run after InitializeComponent.
            set
            {
                switch (value)
                {
                    case Zustandswert.ANZEIGE:
                        txbBezeichnung.ReadOnly = true;
                        txbKennziffer.ReadOnly = true;
                        chbAllergen.Enabled = false;
                        chbDominant.Enabled = false;
                        txb_Kurzbezeichnung.Enabled = false;

                        btnNeu.Visible = true;
                        btnBearbeiten.Visible = true;
                        btnLoeschen.Visible = true;
                        btnSpeichern.Visible = false;
                        btnAbbrechen.Visible = false;

                        break;

                    case Zustandswert.BEARBEITEN:
                        //fallthrough

                    case Zustandswert.NEU:
                        txbBezeichnung.ReadOnly = false;
                        txbKennziffer.ReadOnly = false;
                        // The allergen flag is editable only when LizenzFeatures.IstGVlizenz is
                        // true. Otherwise it keeps the value it was loaded with.
                        chbAllergen.Enabled = LizenzFeatures.IstGVlizenz;
                        chbDominant.Enabled = true;
                        txb_Kurzbezeichnung.Enabled = true;

                        btnNeu.Visible = false;
                        btnBearbeiten.Visible = false;
                        btnLoeschen.Visible = false;
                        btnSpeichern.Visible = true;
                        btnAbbrechen.Visible = true;

                        break;

                    default:
                        throw new ArgumentException("Ungültiger Zustandswert!", "value");
                }
                zustand = value;
            }
        }

        /// <summary>
        /// Lets the opener see, after the dialog closes, whether any record was saved or deleted.
        /// </summary>
        public bool ZusatzstoffeGeaendert
        {
            get
            {
                return zusatzstoffeGeaendert;
            }
        }

        #endregion

        #region Konstruktoren

        public Zusatzstoffeverwaltung(ALLEVIO_SQL_DatabaseEntities context)
        {
            InitializeComponent();

            this.context = context;
            // Set through the property rather than the field, so the controls start in the
            // read-only layout.
            Zustand = Zustandswert.ANZEIGE;
            zusatzstoffeGeaendert = false;

            IQueryable<Zusatzstoffe> z = this.context.Zusatzstoffe;
            // Without the GV licence only records with Ist_Allergen set are listed. Only those
            // records then take part in the duplicate checks on save.
            if (!LizenzFeatures.IstGVlizenz)
            {
                z = this.context.Zusatzstoffe.Where(x => x.Ist_Allergen == true);
            }

            zusatzstoffeBindung = new BindingSource();
            // AsEnumerable moves the sort into memory, because a custom comparer cannot be
            // translated into a database query. ToList gives the BindingSource a list it can add
            // to and remove from.
            zusatzstoffeBindung.DataSource = z.AsEnumerable().OrderBy(zusatzstoff => zusatzstoff, new ZusatzstoffComparer()).ToList();

            // Only the designer columns are shown, each bound by its DataPropertyName.
            dgvZusatzstoffe.AutoGenerateColumns = false;
            dgvZusatzstoffe.DataSource = zusatzstoffeBindung;
        }

        /// <summary>
        /// Creates its own context through ALLEVIO_SQL_DatabaseEntities.New.
        /// </summary>
        public Zusatzstoffeverwaltung()
            : this(ALLEVIO_SQL_DatabaseEntities.New())
        {
        }

        #endregion

        #region Methoden

        // Übernimmt die Werte aus dem Attribut ausgewaehlterZusatzstoff in die UI-Komponenten
        private void ladeAusZusatzstoff()
        {
            // Assigning Text and Checked raises the TextChanged and CheckedChanged handlers, which
            // regenerate txbKuerzel. CheckedChanged fires only when the value actually changes, so
            // a loaded Kuerzel can be overwritten by a generated one when a checkbox flips after
            // it.
            if (ausgewaehlterZusatzstoff != null)
            {
                txbBezeichnung.Text = ausgewaehlterZusatzstoff.Zusatzstoff_Bez;
                txbKennziffer.Text = ausgewaehlterZusatzstoff.Kennziffer.ToString();
                txbKuerzel.Text = ausgewaehlterZusatzstoff.Kuerzel;
                txb_Kurzbezeichnung.Text = ausgewaehlterZusatzstoff.Kurzbezeichnung;
                chbAllergen.Checked = ausgewaehlterZusatzstoff.Ist_Allergen;
                chbDominant.Checked = ausgewaehlterZusatzstoff.Ist_Dominant;
            }
            else
            {
                txbBezeichnung.Text = string.Empty;
                txbKennziffer.Text = string.Empty;
                txbKuerzel.Text = string.Empty;
                txb_Kurzbezeichnung.Text = string.Empty;
                // Empty defaults: the allergen box starts checked only without the GV licence,
                // which matches the filter that lists only allergens in that case.
                chbAllergen.Checked = !LizenzFeatures.IstGVlizenz;
                chbDominant.Checked = true;
            }
        }

        // Schreibt die Eingaben aus den UI-Komponenten in den Zusatzstoff
        private void schreibeInZusatzstoff()
        {
            ausgewaehlterZusatzstoff.Zusatzstoff_Bez = txbBezeichnung.Text;

            // If parsing fails, TryParse leaves kennziffer at 0, so the box shows "0" and the
            // entity keeps its previous Kennziffer. btnSpeichern rejects such text before it calls
            // this method.
            int kennziffer;
            if (int.TryParse(txbKennziffer.Text, out kennziffer))
            {
                ausgewaehlterZusatzstoff.Kennziffer = kennziffer;
            }
            else
            {
                txbKennziffer.Text = kennziffer.ToString();
            }

            ausgewaehlterZusatzstoff.Ist_Allergen = chbAllergen.Checked;
            ausgewaehlterZusatzstoff.Ist_Dominant = chbDominant.Checked;

            txbKuerzel.Text = ausgewaehlterZusatzstoff.Kuerzel;
            ausgewaehlterZusatzstoff.Kurzbezeichnung = txb_Kurzbezeichnung.Text;
        }

        #endregion

        #region Ereignismethoden

        /// <summary>
        /// Loads the selected row only in ANZEIGE. While editing, or when not exactly one row is
        /// selected, it restores the selection to the row bound to ausgewaehlterZusatzstoff, so the
        /// grid stays matched to the record in the detail fields.
        /// </summary>
        private void dgvZusatzstoffe_SelectionChanged(object sender, EventArgs e)
        {
            DataGridViewRow ausgewaehlKandidat = null;

            // wenn ein Zusatzstoff ausgewählt ist => lade ihn
            if (dgvZusatzstoffe.SelectedRows.Count == 1 && Zustand == Zustandswert.ANZEIGE)
            {
                ausgewaehlterZusatzstoff = (Zusatzstoffe)dgvZusatzstoffe.SelectedRows[0].DataBoundItem;
                ladeAusZusatzstoff();
            }
            else
            {
                // Ohne aktuelle Zelle löst das Grid seine Bindung (unter Mono auch beim Erzeugen des Handles): die
                // Zeilen werden gleich ersetzt, eine hier ausgewählte bliebe als ausgewählt zurück.
                if (ausgewaehlterZusatzstoff != null && dgvZusatzstoffe.CurrentCell != null)
                {
                    // Searches by reference equality on the bound entity and stops at the first
                    // match. A NEU entity is not yet in the list, so no row matches it.
                    for (int i = 0; i < dgvZusatzstoffe.Rows.Count && ausgewaehlKandidat == null; i++)
                    {
                        if (dgvZusatzstoffe.Rows[i].DataBoundItem == ausgewaehlterZusatzstoff)
                        {
                            ausgewaehlKandidat = dgvZusatzstoffe.Rows[i];
                        }
                    }
                }
                // Setting Selected raises SelectionChanged again, and the check on Selected keeps
                // this from repeating. With no matching row any selection is cleared, for example
                // after btnNeu, so no old row appears selected.
                if (ausgewaehlKandidat != null)
                {
                    if (!ausgewaehlKandidat.Selected)
                    {
                        ausgewaehlKandidat.Selected = true;
                    }
                }
                else if (dgvZusatzstoffe.SelectedRows.Count > 0)
                {
                    dgvZusatzstoffe.ClearSelection();
                }
            }
        }

        // Neuer Zusatzstoff
        private void btnNeu_Click(object sender, EventArgs e)
        {
            // Defaults for a new record: user-defined, so it can later be edited and deleted, with
            // both flags set. The entity is added to the context only when saving.
            ausgewaehlterZusatzstoff = new Zusatzstoffe();
            ausgewaehlterZusatzstoff.Ist_Benutzerdefiniert = true;
            ausgewaehlterZusatzstoff.Ist_Dominant = true;
            ausgewaehlterZusatzstoff.Ist_Allergen = true;
            ladeAusZusatzstoff();
            // ClearSelection comes after the switch to NEU. The resulting SelectionChanged
            // therefore takes the restore branch instead of loading a grid row over the new
            // record.
            Zustand = Zustandswert.NEU;
            dgvZusatzstoffe.ClearSelection();
        }

        // Bearbeiten eines bereits bestehenden Zusatzstoffes
        private void btnBearbeiten_Click(object sender, EventArgs e)
        {
            // Records that are not user-defined stay read-only, and the same rule guards deletion.
            if (ausgewaehlterZusatzstoff != null)
            {
                if (ausgewaehlterZusatzstoff.Ist_Benutzerdefiniert)
                {
                    Zustand = Zustandswert.BEARBEITEN;
                }
                else
                {
                    MessageBox.Show("Es dürfen nur selbst erstellte Zusatzstoffe bearbeitet werden!", "Kein eigener Zusatzstoff!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        // Löscht den ausgewählten Zusatzstoff
        private void btnLoeschen_Click(object sender, EventArgs e)
        {
            // Lebensmittel, bei denen der Zusatzstoff verwendet wird
            IList<BLS_Lebensmittel> lebensmittel;
            // Lebensmittelvariationen, bei denen der Zusatzstoff verwendet wird
            IList<BLS_LebensmittelOverride> variationen;
            // Konfigurationseinträge, bei denen der Zusatzstoff Verwendung findet
            IList<Inhaltsstoff_Zusatzstoff_Konfig> konfigeintraege;

            // Runs only in ANZEIGE, so an entity that is being edited or not yet saved is never
            // deleted.
            if (ausgewaehlterZusatzstoff != null && Zustand == Zustandswert.ANZEIGE)
            {
                if (ausgewaehlterZusatzstoff.Ist_Benutzerdefiniert)
                {
                    // Both food queries load all rows with their Zusatzstoffe and filter in memory
                    // by reference against the entity tracked by this context. Config rows are
                    // matched by ID inside the database query.
                    lebensmittel = context.BLS_LebensmittelMenge.Include("Zusatzstoffe").AsEnumerable().Where(lm => lm.Zusatzstoffe.Contains(ausgewaehlterZusatzstoff)).ToList();
                    variationen = context.BLS_LebensmittelOverride.Include("Zusatzstoffe").AsEnumerable().Where(over => over.Zusatzstoffe.Contains(ausgewaehlterZusatzstoff)).ToList();
                    konfigeintraege = context.Inhaltsstoff_Zusatzstoff_Konfig.Where(konfig => konfig.Zusatzstoffe.Zusatzstoff_ID == ausgewaehlterZusatzstoff.Zusatzstoff_ID).ToList();

                    // The counts shown cover only foods and variations; config rows are deleted as
                    // well but not counted. No is the default button.
                    DialogResult result = MessageBox.Show("Wollen sie den Zusatzstoff tatsächlich endgültig löschen?"+
                                                          "\nEr wird aktuell von " + lebensmittel.Count + " Lebensmitteln" +
                                                          "\nund " + variationen.Count + " Lebensmittelvariationen verwendet.",
                                                          "Zusatzstoff endgültig löschen?",
                                                          MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                    if (result == DialogResult.Yes)
                    {
                        // All links are removed and the config rows deleted in the same context
                        // before the record itself, so one SaveChanges writes the whole deletion.
                        foreach (BLS_Lebensmittel lm in lebensmittel)
                        {
                            lm.Zusatzstoffe.Remove(ausgewaehlterZusatzstoff);
                        }

                        foreach (BLS_LebensmittelOverride over in variationen)
                        {
                            over.Zusatzstoffe.Remove(ausgewaehlterZusatzstoff);
                        }

                        foreach(Inhaltsstoff_Zusatzstoff_Konfig konf in konfigeintraege)
                        {
                            context.Inhaltsstoff_Zusatzstoff_Konfig.DeleteObject(konf);
                        }

                        context.Zusatzstoffe.DeleteObject(ausgewaehlterZusatzstoff);
                        context.SaveChanges();
                        // Removing the entity from the binding drops its grid row. Clearing
                        // ausgewaehlterZusatzstoff afterwards empties the detail fields.
                        zusatzstoffeBindung.Remove(ausgewaehlterZusatzstoff);

                        ausgewaehlterZusatzstoff = null;
                        ladeAusZusatzstoff();
                        zusatzstoffeGeaendert = true;
                    }
                }
                else
                {
                    MessageBox.Show("Es dürfen nur selbst erstellte Zusatzstoffe gelöscht werden!", "Kein eigener Zusatzstoff!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        // prüft den Zusatzstoff auf Richtigkeit und schreibt ihn in die Datenbank
        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            // Checks run in a fixed order and stop at the first failure: duplicate
            // Kurzbezeichnung, empty Kurzbezeichnung, empty Bezeichnung, duplicate Kuerzel, then
            // Kennziffer. Duplicates are searched only in the bound list, and the record itself is
            // excluded by reference.
            int kennziffer;
            var kuerzelverwendet = zusatzstoffeBindung.OfType<Zusatzstoffe>().Where(zusatzstoff => zusatzstoff != ausgewaehlterZusatzstoff && zusatzstoff.Kurzbezeichnung == txb_Kurzbezeichnung.Text).FirstOrDefault();
            // Compares the generated Kuerzel shown in txbKuerzel, not the Kennziffer text, with
            // every other listed record.
            var kennziffervorhanden = zusatzstoffeBindung.OfType<Zusatzstoffe>().Where(zusatzstoff => zusatzstoff != ausgewaehlterZusatzstoff && zusatzstoff.Kuerzel == txbKuerzel.Text).FirstOrDefault();

            if (kuerzelverwendet != null)
            {
                string meldung;
                if (chbAllergen.Checked)
                {
                    meldung = "Ein Allergen mit dieser Kurzbezeichnung ist bereits vorhanden!\n\n";
                }
                else
                {
                    meldung = "Ein Zusatzstoff mit dieser Kurzbezeichnung ist bereits vorhanden!\n\n";
                }
                meldung += "Bitte ändern sie die Kurzbezeichnung ab und speichern erneut ab.";
                MessageBox.Show(meldung, "Kurzbezeichnung bereits vorhanden!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (txb_Kurzbezeichnung.Text == string.Empty)
            {
                MessageBox.Show("Bitte geben sie eine gültige Kurzbezeichnung ein.", "Ungültige Kurzbezeichnung!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (txbBezeichnung.Text == string.Empty)
            {
                MessageBox.Show("Bitte geben Sie eine Bezeichnung ein.", "Leere Bezeichnung!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (kennziffervorhanden != null)
            {
                string meldung;
                if (chbAllergen.Checked)
                {
                    meldung = "Ein Allergen mit dieser Kennziffer ist bereits vorhanden!\n\n";
                }
                else
                {
                    meldung = "Ein Zusatzstoff mit dieser Kennziffer ist bereits vorhanden!\n\n";
                }
                meldung += "Bitte ändern sie die Kennziffer ab und speichern erneut ab.";
                MessageBox.Show(meldung, "Kennziffer bereits vorhanden!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (!int.TryParse(txbKennziffer.Text, out kennziffer) || kennziffer <= 0)
            {
                MessageBox.Show("Bitte geben sie eine gültige Kennziffer ein.", "Ungültige Kennziffer!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // A new entity is attached first and then filled, and both steps happen before the
                // single SaveChanges.
                if (Zustand == Zustandswert.NEU)
                {
                    context.Zusatzstoffe.AddObject(ausgewaehlterZusatzstoff);
                }
                schreibeInZusatzstoff();
                context.SaveChanges();
                zusatzstoffeGeaendert = true;    // dadurch wird die äußere Auswahl (in der Lebensmittelverwaltung) geupdatet

                // A new entity is appended to the end of the list rather than placed in comparer
                // order. An edited one is refreshed in place through its index.
                if (Zustand == Zustandswert.NEU)
                {
                    zusatzstoffeBindung.Add(ausgewaehlterZusatzstoff);
                }
                else
                {
                    zusatzstoffeBindung.ResetItem(zusatzstoffeBindung.IndexOf(ausgewaehlterZusatzstoff));   // das enspricht einem Refresh, falls sich im Bindungselement etwas geändert hat
                }
                // Returns to ANZEIGE, and the saved entity stays as ausgewaehlterZusatzstoff.
                Zustand = Zustandswert.ANZEIGE;
            }
        }

        // Verwirft die Eingaben nach Rückfrage und kehrt in die Anzeige zurück
        private bool abbrechen()
        {
            // Asks for confirmation only while editing; answering No keeps the edit running and
            // returns false. In ANZEIGE it just reloads the fields and returns true.
            if (Zustand == Zustandswert.NEU || Zustand == Zustandswert.BEARBEITEN)  // Dialog abbrechen
            {
                DialogResult result;
                string ueberschrift;
                string dialogtext;

                if (Zustand == Zustandswert.NEU)
                {
                    ueberschrift = "Anlegen abbrechen?";
                    dialogtext = "Wollen sie das Anlegen eines neuen Zusatzstoffes wirklich abbrechen?";
                }
                else
                {
                    ueberschrift = "Bearbeitung abbrechen?";
                    dialogtext = "Wollen sie die Bearbeitung eines Zusatzstoffes wirklich abbrechen?";
                }

                result = MessageBox.Show(dialogtext, ueberschrift,
                                         MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                if(result != System.Windows.Forms.DialogResult.Yes)
                {
                    return false;
                }
            }

            // In BEARBEITEN the entity still holds its old values, because inputs are copied into
            // it only on save. Reloading therefore restores those values.
            if (Zustand == Zustandswert.NEU)
            {
                ausgewaehlterZusatzstoff = null;
            }
            ladeAusZusatzstoff();    // im Fall, dass der neue Zusatzstoff verworfen wird, werden die Felder geleert, sonst die alten Daten neu geladen
            Zustand = Zustandswert.ANZEIGE;
            return true;
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            abbrechen();
        }

        private void btnSchliessen_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Zusatzstoffeverwaltung_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled only when editing and the user declines. Because of
            // short-circuiting, abbrechen is not called in ANZEIGE.
            e.Cancel = (Zustand == Zustandswert.BEARBEITEN || Zustand == Zustandswert.NEU) && !abbrechen();
        }

        private void dgvZusatzstoffe_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Colours each newly added row: user-defined records white, all others light grey.
            // With RowIndex 2 and RowCount 3, rows 2 to 4 are coloured, limited by the current row
            // count.
            if (e.RowIndex >= 0)
            {
                for (int i = e.RowIndex; i < (e.RowIndex + e.RowCount) && i < dgvZusatzstoffe.Rows.Count; i++)
                {
                    DataGridViewRow dr = dgvZusatzstoffe.Rows[i];
                    if (((Zusatzstoffe)dr.DataBoundItem).Ist_Benutzerdefiniert)
                    {
                        dr.DefaultCellStyle.BackColor = Color.White;
                    }
                    else
                    {
                        dr.DefaultCellStyle.BackColor = Color.LightGray;
                    }
                }
            }
        }

        private void generiereKuerzel()
        {
            // Rebuilds the Kuerzel from the allergen flag and the raw Kennziffer text each time
            // either input changes. The chbDominant handler calls it too.
            txbKuerzel.Text = Zusatzstoffe.GeneriereKuerzel(chbAllergen.Checked, true, txbKennziffer.Text);
        }

        private void txbKennziffer_TextChanged(object sender, EventArgs e)
        {
            generiereKuerzel();
        }

        private void chbAllergen_CheckedChanged(object sender, EventArgs e)
        {
            generiereKuerzel();
        }

        private void chbDominant_CheckedChanged(object sender, EventArgs e)
        {
            generiereKuerzel();
        }

        private void txbKurzbezeichnung_TextChanged(object sender, EventArgs e)
        {
        }

        #endregion
    }
}
