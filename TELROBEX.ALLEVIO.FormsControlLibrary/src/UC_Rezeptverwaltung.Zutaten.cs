/*
 * Handles the ingredient side of the recipe editor. Foods enter the active recipe grid by drag and
 * drop or by paste, and their amounts are edited and checked in the grid. Each accepted change
 * recalculates the recipe amounts and then the recipe's nutrients, which are stored on bls_rezept
 * and read by the nutrient, energy and other tabs when they are selected. The drag handlers share
 * the drop target through rowIndexOfItemUnderMouseToDrop, and the drag and paste entry points
 * return early while the grid is read-only. Database lookups go through contextRezeptverwaltung,
 * and the person-count and recipe-name validators report through errorProvider_Rezept and cancel
 * on bad input.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using System.Data.Entity.Core.Objects;
using TELROBEX.ALLEVIO.Lib;
using System.Windows.Forms.DataVisualization.Charting;
using BrivoFen;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_Rezeptverwaltung : UC_Vorlage
    {
        /// <summary>
        /// Rebuilds the recipe's nutrients from scratch. A fresh accumulator collects, for each
        /// grid row with a food ID, that food's nutrient record scaled by the row's share of the
        /// total weight. The summed dictionary then replaces the nutrients on bls_rezept. Because
        /// the accumulator starts empty on every call, repeated calls don't add up.
        /// </summary>
        private void berechnenInhaltsstoffe()
        {
            BLS_LM_Inhaltstoffe newBlsItem = new BLS_LM_Inhaltstoffe();
            double menge;

            foreach (DataGridViewRow item in activeRezeptGrid.Rows)
            {
                // Rows whose food ID cell is empty are skipped and add nothing.
                if (item.Cells[lMIDDataGridViewTextBoxColumn.Index].Value != null)
                {

                    var bestandteil_id = Convert.ToInt32(item.Cells[lMIDDataGridViewTextBoxColumn.Index].Value);

                    menge = Convert.ToDouble(item.Cells[mengeDataGridViewTextBoxColumn.Index].Value);
                    IQueryable<BLS_LM_Inhaltstoffe> newBlsItemList = contextRezeptverwaltung.BLS_LebensmittelMenge.OfType<BLS_LM_Inhaltstoffe>()
                                            .Where(inh => inh.LM_ID == bestandteil_id);

                    // First() throws if no nutrient record exists for the food, and so does a
                    // non-numeric amount. The error is rethrown as a TelrobexException carrying
                    // only the message, so callers catch it and show it.
                    try
                    {
                        // The factor is the row's share of the recipe weight. For example, 200 g
                        // of an ingredient in a recipe weighing 800 g adds its nutrient record
                        // with factor 0.25.
                        newBlsItem.Hinzurechnen((double)(menge / bls_rezept.Rezept.Gesamtgewicht), newBlsItemList.First());
                    }
                    catch (Exception e)
                    {
                        throw new TelrobexException(e.Message);
                    }
                }
            }

            // Nutrients are written only after every row succeeded, so an exception in the loop
            // leaves the previous values on bls_rezept.
            bls_rezept.InhaltstoffeSetzen(newBlsItem.NewInhaltstoffeDictionary());

            if (txt_PortionMenge.Text != "")
                bls_rezept.GP = Convert.ToDouble(txt_PortionMenge.Text);
        }

        /// <summary>
        /// Adds one food row to the recipe grid and recalculates. The shown name, portion amount
        /// and unit come from the food, or from the override when lmo_ID is given, but the key
        /// always comes from the base food.
        /// </summary>
        private void einfuegenLebensmittel(int lebensmittel_ID, int? lmo_ID)
        {
            // Nothing is inserted while the recipe role is 4.
            if (UC_RezepteSuche.RolleRezept == 4)
            {
                return;
            }

            string portions_Einheit = "";
            double portionsMenge = 0;
            string bezeichnung = "";

            // An ID with no matching food yields null here, and the next reads then throw before
            // any row is added.
            BLS_Lebensmittel lm = (from inh in contextRezeptverwaltung.BLS_LebensmittelMenge
                                   where inh.LM_ID == lebensmittel_ID
                                   select inh).FirstOrDefault();

            portionsMenge = lm.GP;
            portions_Einheit = lm.GP_Einheit.EinheitMZ;
            bezeichnung = lm.LM_Name;

            if (lmo_ID != null)
            {
                BLS_LebensmittelOverride lmo = (from inh in contextRezeptverwaltung.BLS_LebensmittelOverride
                                                where inh.LMO_ID == lmo_ID
                                                select inh).FirstOrDefault();

                portionsMenge = lmo.GP;
                portions_Einheit = lmo.GP_Einheit.EinheitMZ;
                bezeichnung = lmo.LM_Name;
            }

            // The row is added first, so both recalculation passes below already include the new
            // ingredient.
            this.activeRezeptGrid.addActiveRezeptGridRow(lebensmittel_ID, lmo_ID, lm.LM_Schluessel, bezeichnung, portionsMenge, 1, portions_Einheit, false);


            // Errors, including a person count Convert.ToInt32 can't parse, are shown instead of
            // propagated. The inserted row stays in the grid even when the totals weren't updated.
            try
            {
                rechneRezeptmengen(Convert.ToInt32(txt_Personen.Text));
                berechnenInhaltsstoffe();
            }
            catch (Exception ex)
            {
                TelrobexLogger.showMessage("Werte konnten nicht geändert werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, ex);
            }
        }

        #region personen eingabe check
        /// <summary>
        /// Checks the person count only for an existing recipe outside a save. A positive integer
        /// passes unless it exceeds the recipe's total amount: with a total of 500, 600 persons is
        /// rejected and 500 accepted. Zero, negatives and non-integer text get their own messages,
        /// and each rejection sets e.Cancel so focus stays in the field.
        /// </summary>
        private void txt_Personen_Validating(object sender, CancelEventArgs e)
        {
            if (neuerDatensatz == false && this.speichervorgang == false)
            {
                int personen = -1;

                Control control = (Control)sender;

                if (Int32.TryParse(control.Text, out personen) && personen > 0)
                {
                    double gesamtmenge = Convert.ToDouble(txt_Gesamtmenge.Text);
                    if (personen > gesamtmenge)
                    {
                        this.errorProvider_Rezept.SetError(control, "Die Anzahl der Personen ist zu groß. Bitte geben Sie eine Zahl ein, die kleiner als die Gesamtmenge der Rezeptes ist.");
                        e.Cancel = true;
                    }
                    else
                    {
                        this.errorProvider_Rezept.SetError(control, null);
                    }
                }
                else
                {
                    int isInt = 0;
                    if (Int32.TryParse(txt_Personen.Text, out isInt))
                    {
                        if (isInt < 1)
                        {
                            this.errorProvider_Rezept.SetError(control, "Die Eingabe darf nicht kleiner als 1 sein.");
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                        this.errorProvider_Rezept.SetError(control, "Die Eingabe muss eine Ganzzahl sein.");
                        e.Cancel = true;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// CheckedChanged fires on both checking and unchecking, so the nutrient display is redrawn
        /// whenever the reference choice changes. Display errors become a warning rather than an
        /// exception.
        /// </summary>
        private void rb_100Gramm_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                zeigeInhaltsstoffe();
            }
            catch (Exception ex)
            {
                TelrobexLogger.showMessage("Beim Anzeigen der Inhaltsstoffe ist ein Fehler aufgetreten. (" + ex.Message + ")", "Warnung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, ex);
            }
        }


        /// <summary>
        /// Offers a drop only for the five formats the drop handler takes, and none while the grid
        /// is read-only. Formats are matched by the type's full name with no conversion.
        /// </summary>
        private void gv_Lebensmitteluebersicht_DragOver(object sender, DragEventArgs e)
        {
            if (activeRezeptGrid.ReadOnly == true)
            {
                return;
            }

            if (e.Data.GetDataPresent(typeof(UniversalCopyPasteObjects).ToString(), false) ||
                e.Data.GetDataPresent(typeof(UniversalCopyPasteObject).ToString(), false) ||
                e.Data.GetDataPresent(typeof(Sonderzeile).ToString(), false) ||
                e.Data.GetDataPresent(typeof(TELROBEX.ALLEVIO.Lib.CopyPasteObjects.Lebensmittel).ToString(), false) ||
                e.Data.GetDataPresent(typeof(DataGridViewRow).ToString(), false)
            )
            {
                e.Effect = DragDropEffects.All;
            }
        }

        /// <summary>
        /// Wraps each copied object in its own DataObject and sends it down the same path as a
        /// single dropped object, so pasting and dropping insert alike.
        /// </summary>
        public void einfuegen_Lebensmittel(UniversalCopyPasteObjects lebensmittel)
        {
            if (activeRezeptGrid.ReadOnly == true)
            {
                return;
            }

            foreach (UniversalCopyPasteObject item in lebensmittel)
            {
                einfuegen_UniversalCopyPasteObject(new DataObject(item));
            }
        }

        /// <summary>
        /// Drag and Drop der Lebensmittel in das Rezept.
        /// </summary>
        private void gv_Lebensmitteluebersicht_DragDrop(object sender, DragEventArgs e)
        {
            if (activeRezeptGrid.ReadOnly == true)
            {
                return;
            }


            // Drop coordinates arrive in screen space and must be converted to grid coordinates
            // before hit testing.
            Point clientPoint = this.activeRezeptGrid.PointToClient(new Point(e.X, e.Y));
            DataGridView.HitTestInfo hitTest = this.activeRezeptGrid.HitTest(clientPoint.X, clientPoint.Y);

            this.rowIndexOfItemUnderMouseToDrop = hitTest.RowIndex;

            // A drop outside any row gives -1 and targets the last row. In an empty grid the
            // target stays -1.
            if (hitTest.RowIndex == -1)
            {
                this.rowIndexOfItemUnderMouseToDrop = this.activeRezeptGrid.Rows.Count - 1;
            }

            // The drop target becomes the only selected row unless it already is; an empty grid
            // has nothing to select.
            if (this.activeRezeptGrid.Rows.Count != 0)
            {
                if (this.activeRezeptGrid.SelectedRows.Count != 1 ||
                    this.activeRezeptGrid.SelectedRows[0].Index != this.rowIndexOfItemUnderMouseToDrop)
                {
                    activeRezeptGrid.unselectAll();
                    activeRezeptGrid.selectRow(this.rowIndexOfItemUnderMouseToDrop);
                }
            }


            // Formats are tested in this order and only the first one present is handled. A
            // payload carrying several formats is therefore treated as a food ID list first, each
            // ID inserted without override.
            if (e.Data.GetDataPresent(typeof(TELROBEX.ALLEVIO.Lib.CopyPasteObjects.Lebensmittel).ToString(), false))
            {
                List<int> lebensmittelliste = (TELROBEX.ALLEVIO.Lib.CopyPasteObjects.Lebensmittel)(e.Data.GetData(typeof(TELROBEX.ALLEVIO.Lib.CopyPasteObjects.Lebensmittel)));
                foreach (int lm_id in lebensmittelliste)
                {
                    einfuegenLebensmittel(lm_id, null);
                }
            }
            else if (e.Data.GetDataPresent(typeof(UniversalCopyPasteObjects).ToString(), false))
            {
                UniversalCopyPasteObjects dataObject = (UniversalCopyPasteObjects)(e.Data.GetData(typeof(UniversalCopyPasteObjects)));
                foreach (UniversalCopyPasteObject item in dataObject)
                {
                    einfuegen_UniversalCopyPasteObject(new DataObject(item));
                }

            }
            else if (e.Data.GetDataPresent(typeof(UniversalCopyPasteObject).ToString(), false))
            {
                einfuegen_UniversalCopyPasteObject((DataObject)e.Data);
                return;
            }
            else if (e.Data.GetDataPresent(typeof(DataGridViewRow).ToString(), false))
            {
                // A dragged grid row reorders the recipe using the stored mouse-down index and the
                // drop index.
                DataGridViewRow item = (DataGridViewRow)e.Data.GetData(typeof(DataGridViewRow));
                aendereZeilenPosition();

            }
            else if (e.Data.GetDataPresent(typeof(Sonderzeile).ToString(), false))
            {
                Sonderzeile zeile = (Sonderzeile)(e.Data.GetData(typeof(Sonderzeile)));

                // A special row of type Ueberschrift inserts code "ue"; every other type inserts
                // code "lz".
                if (zeile.Zeilentyp.ToString() == "Ueberschrift")
                {
                    einfuegenSonderZeile("ue");
                }
                else
                {
                    einfuegenSonderZeile("lz");
                };
            }
        }


        /// <summary>
        /// Moves the row recorded in rowIndexFromMouseDown to the drop target. A target of -1 means
        /// the end of the grid, so with 5 rows the row goes to index 4.
        /// </summary>
        private void aendereZeilenPosition()
        {
            if (activeRezeptGrid.ReadOnly == true)
            {
                return;
            }

            if (this.rowIndexOfItemUnderMouseToDrop == -1)
            {
                this.rowIndexOfItemUnderMouseToDrop = this.activeRezeptGrid.Rows.Count - 1;
            }

            int neue_position = this.rowIndexOfItemUnderMouseToDrop;
            int alte_position = this.rowIndexFromMouseDown;

            activeRezeptGrid.moveActiveGridRow(alte_position, neue_position);

        }


        /// <summary>
        /// Double-clicking a food row opens the modal nutrient overview for that food or its
        /// override, passing the row's amount, portion and name. Header clicks (row -1) and rows
        /// without a food ID do nothing.
        /// </summary>
        private void gv_Lebensmitteluebersicht_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                ActiveRezeptGrid.ActiveRezeptGridRow row = (ActiveRezeptGrid.ActiveRezeptGridRow)activeRezeptGrid.Rows[e.RowIndex].DataBoundItem;

                if (this.activeRezeptGrid.Rows[e.RowIndex].Cells[lMIDDataGridViewTextBoxColumn.Index].Value != null)
                {
                    Inhaltsstoff_Uebersicht frmLeve = new Inhaltsstoff_Uebersicht(contextRezeptverwaltung, row.LM_ID.Value, row.LMO_ID, klientcontext, row.Menge.ToString(), row.Portion.ToString(), row.Bezeichnung.ToString(), "");
                    frmLeve.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Validates the amount just edited in a food row. Invalid input is restored; a valid
        /// amount triggers recalculation.
        /// </summary>
        private void gv_Lebensmitteluebersicht_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (this.activeRezeptGrid.Rows[e.RowIndex].Cells[lMIDDataGridViewTextBoxColumn.Index].Value != null)
            {
                int bestandtteil_id = Convert.ToInt32(this.activeRezeptGrid.Rows[e.RowIndex].Cells[lMIDDataGridViewTextBoxColumn.Index].Value);
                // Declared dynamic so one variable can hold either entity type, with .Menge
                // resolved at run time.
                dynamic rZ_Aufbau_Lebensmittel = null;
                // The stored recipe line is looked up in the table that matches the row kind,
                // override or plain food. Its amount is used to restore the cell after invalid
                // input. A row not saved yet has none; the grid's undo of the input, logged as 0 g,
                // puts back its amount and portion instead.
                if (this.activeRezeptGrid.Rows[e.RowIndex].Cells[lMOIDDataGridViewTextBoxColumn.Index].Value != null)
                {
                    rZ_Aufbau_Lebensmittel = (from lm in contextRezeptverwaltung.RZ_Aufbau.OfType<RZ_Aufbau_LebensmittelOverride>()
                                              where lm.LM_ID == rezept_id && lm.Bestandteil_ID == bestandtteil_id
                                              select lm).FirstOrDefault();
                }
                else
                {
                    rZ_Aufbau_Lebensmittel = (from lm in contextRezeptverwaltung.RZ_Aufbau.OfType<RZ_Aufbau_Lebensmittel>()
                                              where lm.LM_ID == rezept_id && lm.Bestandteil_ID == bestandtteil_id
                                              select lm).FirstOrDefault();
                }

                double menge;
                // The value is read from the current cell. Zero is rejected and restored. Any
                // value below 0.001, including negatives, is clamped to 0.001, so both -5 and
                // 0.0004 become 0.001 and are then recalculated.
                if (this.activeRezeptGrid.CurrentCell.Value != null && double.TryParse(this.activeRezeptGrid.CurrentCell.Value.ToString(), out menge))
                {
                    if (menge == 0)
                    {
                        MessageBox.Show("0 ist keine gültige Mengenangabe.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        if (rZ_Aufbau_Lebensmittel != null)
                        {
                            this.activeRezeptGrid.CurrentCell.Value = rZ_Aufbau_Lebensmittel.Menge;
                        }
                        else
                        {
                            this.activeRezeptGrid.undoAction();
                        }
                        return;
                    }
                    else if (menge < 0.001)
                    {
                        menge = 0.001;
                        this.activeRezeptGrid.CurrentCell.Value = menge;
                    }
                }
                else
                {
                    TelrobexLogger.showMessage("Die Eingabe besitzt ein falsches Format.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    if (rZ_Aufbau_Lebensmittel != null)
                    {
                        this.activeRezeptGrid.CurrentCell.Value = rZ_Aufbau_Lebensmittel.Menge;
                    }
                    else
                    {
                        this.activeRezeptGrid.undoAction();
                    }
                    return;
                }

                // Only values that passed the checks reach this point, and recalculation errors
                // are shown rather than thrown.
                try
                {
                    rechneRezeptmengen(Convert.ToInt32(txt_Personen.Text));
                    berechnenInhaltsstoffe();
                }
                catch (Exception ex)
                {
                    TelrobexLogger.showMessage("Werte konnten nicht geändert werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, ex);
                }
            }
        }


        /// <summary>
        /// Publishes the selected tab through the Registername and GesamtmengenUmrechnenMoeglich
        /// notifications, then refreshes the tab just shown. The first three tabs are matched by
        /// name, the last two by reference.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            registername = this.tabControl1.SelectedTab.Name;
            OnPropertyChanged("Registername");
            OnPropertyChanged("GesamtmengenUmrechnenMoeglich");

            if (this.tabControl1.SelectedTab.Name == tabPageInhaltsstoffe.Name)
            {
                try
                {
                    // The per-gram field takes the current total amount before the nutrients are
                    // displayed.
                    textBoxProGramm.Text = this.txt_Gesamtmenge.Text;
                    zeigeInhaltsstoffe();

                }
                catch (Exception ex)
                {
                    TelrobexLogger.showMessage("Beim Anzeigen der Inhaltsstoffe ist ein Fehler aufgetreten. (" + ex.Message + ")", "Warnung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, ex);
                }
                // Set outside the try, so the label shows the current portion amount even when the
                // display failed.
                rb_proPortion.Text = "pro Portion (" + this.txt_PortionMenge.Text + " g)";
            }
            else if (this.tabControl1.SelectedTab.Name == tabPageEnergie.Name)
            {
                // The chart reads the nutrients last stored on bls_rezept by
                // berechnenInhaltsstoffe and does not recalculate them.
                Dictionary<string, double> dict = bls_rezept.NewInhaltstoffeDictionary();
                uC_Energiekreis.zeige_Kuchendiagramm(dict);
            }
            else if (this.tabControl1.SelectedTab.Name == tabPageVariation.Name)
            {
                Boolean istRezept = true;
                uC_Override_Zusatzstoffe.zeigeDaten(rezept_id, istRezept, contextRezeptverwaltung, this.txt_Rezeptname.Text);
            }
            else if (this.tabControl1.SelectedTab == tabPageVerwendetVon)
            {
                uC_VerwendetVon.DatenErneuern(bls_rezept.LM_ID);
            }
            else if (this.tabControl1.SelectedTab == tabPageLebensmittel)
            {
                // Showing the foods tab sets mengenUmrechnen, and nothing in this method resets
                // it.
                mengenUmrechnen = true;
            }
        }

        #region Rezeptname Eingabe check
        /// <summary>
        /// An empty name is always rejected. A non-empty name is checked against other foods with
        /// the same name, excluding this recipe's own ID. A match blocks only a new recipe; for an
        /// existing one the error is cleared even when the name is taken.
        /// </summary>
        private void txt_Rezeptname_Validating(object sender, CancelEventArgs e)
        {
            if (this.txt_Rezeptname.Text != "")
            {
                IQueryable<BLS_Lebensmittel> rz = (from rz_name in contextRezeptverwaltung.BLS_LebensmittelMenge
                                                   where rz_name.LM_Name == this.txt_Rezeptname.Text && rz_name.LM_ID != rezept_id
                                                   select rz_name);
                // Count() sends the query to the database on each validation.
                if (rz.Count() != 0 && neuerDatensatz == true)
                {
                    this.errorProvider_Rezept.SetError(this.txt_Rezeptname, "Dieser Rezeptnamen ist bereits vorhanden, bitte wählen Sie einen anderen.");
                    e.Cancel = true;
                }
                else
                {
                    this.errorProvider_Rezept.SetError(this.txt_Rezeptname, null);
                }
            }
            else
            {
                this.errorProvider_Rezept.SetError(this.txt_Rezeptname, "Der Name darf nicht leer sein.");
                e.Cancel = true;
            }
        }
        #endregion
    }
}
