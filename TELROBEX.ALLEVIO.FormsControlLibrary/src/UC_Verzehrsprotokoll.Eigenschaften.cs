/*
 * Builds summary values for one client's consumption protocol and drives the editing rules of the
 * gv_Verzehrprotokoll grid. The data properties query contextVerzehrsprotokoll.VP_Aufbau for rows
 * whose Klient_ID equals klientContext.Kontakt_ID and whose Datum lies between VP_WochenAnfang and
 * VP_WochenEnde inclusive, so both bounds must be set before they are read. Inhaltsstoffe adds up
 * each row's food nutrients, scaled by its amount, into one BLS_LM_Inhaltstoffe accumulator and
 * turns it into a dictionary. The grid handlers use istKommentar to tell food rows from comment
 * rows, check gram entries in the Mo to So columns, and report row position and available actions
 * through setToolstripStatusFunctionPointer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_Verzehrsprotokoll : UC_Vorlage
    {
        #region public properties

        public string Bezeichnung
        {
            get
            {
                // Looks up the client's contact record to get the name; AnzahlTage runs its own
                // query, and the date span shown comes from txtWochenanfang's text and dpVP's
                // date.
                Kontakt klient = contextVerzehrsprotokoll.KontaktMenge.Where(k => k.Kontakt_ID == klientContext.Kontakt_ID).FirstOrDefault();
                string bezeichnung = "Verzehrprotokoll: " + klient.Vorname + " " + klient.Nachname + "; Auswertungstage: " +  this.AnzahlTage + " von " + txtWochenanfang.Text + " bis " + dpVP.Value.ToShortDateString();
                return bezeichnung;
            }
        }

        public Dictionary<String, double> Inhaltsstoffe
        {
            get
            {
                Dictionary<String, double> Inhaltsstoffe = new Dictionary<String, double>();
                BLS_LM_Inhaltstoffe rInhaltsstoffe = new BLS_LM_Inhaltstoffe();
                // ToList loads all matching rows first, so the loop below works on objects already
                // in memory.
                List<VP_Aufbau> VP_Zeile = contextVerzehrsprotokoll.VP_Aufbau.Where(p => p.Klient_ID == klientContext.Kontakt_ID && p.Datum >= VP_WochenAnfang && p.Datum <= VP_WochenEnde).ToList<VP_Aufbau>();
                foreach (VP_Aufbau item in VP_Zeile)
                {
                    // The factor is Menge / 100, so 250 becomes 2.5 and that food's nutrient
                    // record counts two and a half times into the total.
                    rInhaltsstoffe.Hinzurechnen((double)item.Menge.Value / 100, (BLS_LM_Inhaltstoffe)item.BLS_LebensmittelMenge);
                }
                // Rounding to two places happens once, after every row has been added.
                rInhaltsstoffe.Runden(2);
                Inhaltsstoffe = rInhaltsstoffe.NewInhaltstoffeDictionary();
                return Inhaltsstoffe;
            }
        }

        /// <summary>
        /// Die Inhaltstoffe werden ab sofort aus der tabelle "Aufbau" ausgelesen. Vorher stand das auf dem gv_Verzehrprotokoll
        /// und wurde hier berechnet. Asche wurde nicht berücksichtigt, die aussenstehende Tabelle aber schon.
        /// Somit hatten wir da Unstimmigkeiten. Ist aber offenbar nicht mehr aktiv im Programm drin.
        /// </summary>
        public Dictionary<String, double> Inhaltsstoffe_old
        {
            get
            {
                Dictionary<String, double> Inhaltsstoffe = new Dictionary<String, double>();
                BLS_LM_Inhaltstoffe rInhaltsstoffe = new BLS_LM_Inhaltstoffe();
                // Same filter as Inhaltsstoffe, but the rows are still a query and the nutrient
                // record is fetched by a separate query for each row.
                IQueryable<VP_Aufbau> VP_Zeile = contextVerzehrsprotokoll.VP_Aufbau.Where(protokoll => protokoll.Klient_ID == klientContext.Kontakt_ID && protokoll.Datum >= VP_WochenAnfang && protokoll.Datum <= VP_WochenEnde);
                IQueryable<BLS_LM_Inhaltstoffe> inhaltstoffe;
                double menge;
                foreach (var item in VP_Zeile)
                {
                    System.Data.Entity.Core.Objects.ObjectQuery<BLS_LM_Inhaltstoffe> inhaltstoffQuery = contextVerzehrsprotokoll.BLS_LebensmittelMenge.OfType<BLS_LM_Inhaltstoffe>();
                    // Picks the nutrient record by the row's LM_ID; if no record matches,
                    // FirstOrDefault hands null to Hinzurechnen.
                    inhaltstoffe = inhaltstoffQuery.Where( inh => inh.LM_ID == item.LM_ID);
                    menge = (double)item.Menge.Value / 100;
                    // Unlike Inhaltsstoffe, the factor is rounded for each row before adding; if
                    // Menge held 12.5, the factor 0.125 would round to 0.12.
                    menge = Math.Round(menge, 2);
                    rInhaltsstoffe.Hinzurechnen(menge, inhaltstoffe.FirstOrDefault());
                }
                rInhaltsstoffe.Runden(2);
                Inhaltsstoffe = rInhaltsstoffe.NewInhaltstoffeDictionary();
                return Inhaltsstoffe;
            }
        }


        public int AnzahlTage
        {
            get
            {
                // Counts distinct dates, not rows: two entries on one day and one on another in
                // the range give 2.
                return (from anzahl in contextVerzehrsprotokoll.VP_Aufbau
                        where anzahl.Klient_ID == klientContext.Kontakt_ID && anzahl.Datum >= VP_WochenAnfang && anzahl.Datum <= VP_WochenEnde
                        group anzahl by anzahl.Datum into datum
                        select datum).Count();
            }
        }

        public DateTime Wochenende
        {
            get
            {
                // Returns the start bound VP_WochenAnfang, the same value the queries above use as
                // their lower limit.
                return VP_WochenAnfang;
            }
        }
        #endregion

        #region DataGridView Events

        private void gv_Verzehrprotokoll_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // With the read-only role, all listed columns are locked, whatever the row.
            if (klientContext.Rollen_ID == TelrobexConstants.LESEN_ROLLE)
            {
                Aktiv.ReadOnly = true;
                Lebensmittel.ReadOnly = true;
                Mo.ReadOnly = true;
                Di.ReadOnly = true;
                Mi.ReadOnly = true;
                Do.ReadOnly = true;
                Fr.ReadOnly = true;
                Sa.ReadOnly = true;
                So.ReadOnly = true;
            }
            else
            {
                // Otherwise Aktiv stays editable, and each cell's lock depends on its row type; a
                // header cell (RowIndex -1) is left as it is.
                Aktiv.ReadOnly = false;
                if (e.RowIndex >= 0)
                {
                    DataGridViewCell row = gv_Verzehrprotokoll.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    Boolean istKommentar = this.istKommentar(this.gv_Verzehrprotokoll.Rows[e.RowIndex]);
                    // Treats every column whose index lies between Mo and So as a day column, so
                    // these columns must stay next to each other. Day cells can be edited only on
                    // food rows, and the Lebensmittel cell only on comment rows.
                    if (e.ColumnIndex >= Mo.Index && e.ColumnIndex <= So.Index)
                    {
                        gv_Verzehrprotokoll.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = istKommentar;
                    }
                    else if (e.ColumnIndex == Lebensmittel.Index)
                    {
                        gv_Verzehrprotokoll.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = !istKommentar;
                    }
                }
            }
        }

        /// <summary>
        /// prüft, ob die gewählte reihe keine Lebensmittelzeile ist und somit als kommentarzeile gilt.
        /// </summary>
        /// <param name="gvr"></param>
        /// <returns>Ob Kommentar oder nicht</returns>
        private Boolean istKommentar(DataGridViewRow gvr)
        {
            // A missing row, a row with no Tag, or one tagged with VP_Vorlage_Kommentar counts as
            // a comment; any other Tag marks a food row.
            if (gvr == null)
                return true;
            else
                return (gvr.Tag == null || gvr.Tag is VP_Vorlage_Kommentar);
        }

        #endregion

        private void gv_Verzehrprotokoll_SelectionChanged(object sender, EventArgs e)
        {


            // While the grid rebinds, the selection can change with no current row.
            if (gv_Verzehrprotokoll.CurrentRow != null)
            {
                // Shows the current row number starting at 1, e.g. index 2 of 10 rows gives
                // "3/10".
                lblCounter.Text = "" + (gv_Verzehrprotokoll.CurrentRow.Index + 1) + "/" + gv_Verzehrprotokoll.Rows.Count;
            }
            else
            {
                lblCounter.Text = "0/0";
            }

            if (gv_Verzehrprotokoll.Rows.Count > 0)
            {
                // The delegate gets an array of action names and a flag that enables or disables
                // them.
                setToolstripStatusFunctionPointer.DynamicInvoke(new object[] { new object[] { "VP exportieren", "Zeile löschen", "Speisenplan aus Verzehrprotokol" }, true });
                chkEingetrageneWochen.Enabled = true;
            }
            else
            {
                // An empty grid disables all four actions and resets chkEingetrageneWochen, then
                // returns so that the selection checks below are skipped.
                setToolstripStatusFunctionPointer.DynamicInvoke(new object[] { new object[] { "VP exportieren", "Zeile löschen", "Variation anwenden", "Speisenplan aus Verzehrprotokol" }, false });
                chkEingetrageneWochen.Checked = false;
                chkEingetrageneWochen.Enabled = false;
                return;
            }

            // With nothing selected, only row deletion is switched off here.
            if (gv_Verzehrprotokoll.SelectedRows.Count == 0)
            {
                setToolstripStatusFunctionPointer.DynamicInvoke(new object[] { new object[] { "Zeile löschen" }, false });
            }

            // "Variation anwenden" is enabled only when exactly one row is selected.
            if (gv_Verzehrprotokoll.SelectedRows.Count == 1)
            {
                int lm_id = Convert.ToInt32(gv_Verzehrprotokoll.SelectedRows[0].Cells[LM_ID.Index].Value);
                setToolstripStatusFunctionPointer.DynamicInvoke(new object[] { new object[] { "Variation anwenden" }, true });
            }
            else
            {
                setToolstripStatusFunctionPointer.DynamicInvoke(new object[] { new object[] { "Variation anwenden" }, false });
            }
        }

        private void gv_Verzehrprotokoll_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex >= Mo.Index && e.ColumnIndex <= So.Index && e.RowIndex >= 0)
            {
                // Only rows with no Tag are skipped here, so rows tagged with VP_Vorlage_Kommentar
                // are still checked.
                if (gv_Verzehrprotokoll.Rows[e.RowIndex].Tag != null) // Betrifft nur Lebensmittelzeilen
                {

                    DataGridViewCell cell = gv_Verzehrprotokoll.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    try
                    {
                        if (!String.IsNullOrWhiteSpace(e.FormattedValue.ToString()))
                        {
                            // Parsing uses the current culture's decimal separator and allows no
                            // sign or thousands separator; text that does not parse throws, and
                            // the catch shows that message as the cell error.
                            double gramm = double.Parse(e.FormattedValue.ToString(), System.Globalization.NumberStyles.AllowDecimalPoint);
                            if (gramm < 0)
                            {
                                throw new Exception(String.Format("Der Wert ({0}) darf nicht negativ sein.", gramm));
                            }

                            // Values up to 1,000,000 inclusive are accepted, and an empty cell
                            // counts as valid.
                            double MaxGramming = 1000000;
                            if (gramm > MaxGramming)
                            {
                                throw new Exception(String.Format("Der Wert ({0}) ist zu groß. Er darf nicht über {1} liegen", gramm, MaxGramming));
                            }
                                                       
                        }
                        
                        // After an earlier error, a valid or cleared value puts back the padding
                        // saved in cell.Tag and resets inError.
                        if (!String.IsNullOrEmpty(cell.ErrorText))
                        {//wichtig beim löschen des Eintrages
                            inError = false;
                            cell.Style.Padding = (Padding)cell.Tag;
                            cell.Tag = null;
                        }
                        cell.ErrorText = String.Empty;
                        cellErrorText = String.Empty;
                    }
                    catch (Exception ex)
                    {
                        cell.ErrorText = ex.Message;
                        cellErrorText = ex.Message;
                        // The original padding is saved only on the first failure, so later
                        // failures don't replace it with the widened padding meant for the error
                        // icon.
                        if (cell.Tag == null)
                        {
                            cell.Tag = cell.Style.Padding;
                            cell.Style.Padding = new Padding(0, 0, 18, 0);
                        }
                        // Cancelling keeps the user in the cell until the value is corrected or
                        // cleared.
                        e.Cancel = true;
                    }
                }
            }
        }

        public override bool vorbereiten_Daten()
        {
            if(gv_Verzehrprotokoll.Rows.Count > 0 && gv_Verzehrprotokoll.SelectedRows.Count != 0) {
                // Moves the current cell to column 5 of the first selected row; the method returns
                // true in every case.
                gv_Verzehrprotokoll.CurrentCell =  gv_Verzehrprotokoll[5,gv_Verzehrprotokoll.SelectedRows[0].Index];
            }
            return true;
        }
    }
}
