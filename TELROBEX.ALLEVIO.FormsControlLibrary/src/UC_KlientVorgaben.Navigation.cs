/*
 * Handles user input on the client targets control: keyboard shortcuts for the children grid,
 * switching the energy rows between kJ and kcal, and checking and stepping the evaluation date.
 * The rows of the grid are reached through the gridRow lookup, keyed by VorgabenEnum. Each row's
 * istAusgeblendet cell decides whether that row may be shown at all. The date handlers check the
 * date against the client's birth date in contextVorgaben or search the stored
 * Klient_Energievorgaben records. After a date is accepted they update betrachtungsDatum and call
 * aktualisiereVorgaben to reload the targets, using the disable_event flag to block re-entry.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
	public partial class UC_KlientVorgaben : TELROBEX.ALLEVIO.FormsControlLibrary.UC_Vorlage
       {
        /// <summary>
        /// Lets the user set values in the children grid by key instead of typing. One key press is
        /// applied to every selected cell, so several rows can be set at once. A cell is handled
        /// only if it sits in the ES_Wert column and the first cell of its row is not null. The
        /// row's kind comes from casting its ES_ID cell to VorgabenEnum, and rows of any kind not
        /// listed below are left alone. Keys not handled by a case leave the cell unchanged.
        /// </summary>
        private void gv_Kinder_KeyDown(object sender, KeyEventArgs e)
        {
            foreach (DataGridViewCell cell in gv_Kinder.SelectedCells)
            {
                // A selection spanning other columns is fine, because only the ES_Wert cells pass
                // this test.
                if (cell.OwningRow.Cells[0].Value != null && cell.ColumnIndex == ES_Wert.Index)
                {
                    switch ((VorgabenEnum)cell.OwningRow.Cells[ES_ID.Index].Value)
                    {
                        // Yes/no rows: J writes "ja" and N writes "nein". Space writes "nein" only
                        // when the cell reads "ja", and "ja" for any other value, including an
                        // empty string.
                        case VorgabenEnum.Kind_1_Vollstillen_bis_Monat4:
                        case VorgabenEnum.Kind_2_Vollstillen_bis_Monat4:
                            if (e.KeyCode == Keys.J)
                            {
                                cell.Value = "ja";
                            }
                            else if (e.KeyCode == Keys.N)
                            {
                                cell.Value = "nein";
                            }
                            else if (e.KeyCode == Keys.Space)
                            {
                                // With several cells selected, Space flips each cell on its own,
                                // so a mix of "ja" and "nein" is inverted cell by cell rather than
                                // set to one value.
                                if (cell.Value.ToString() == "ja")
                                {
                                    cell.Value = "nein";
                                }
                                else
                                {
                                    cell.Value = "ja";
                                }
                            }
                            break;
                        // The partial-breastfeeding row of child 2 can only be changed while child
                        // 2's full-breastfeeding row, read from its ES_Wert_Kind cell, does not
                        // read "nein". If it reads "nein", every key is ignored here.
                        case VorgabenEnum.Kind_2_Teilstillen_ab_Monat4:
                            // The comparison is on the text of that cell, so any value other than
                            // exactly "nein" (for example "ja" or an empty string) allows the
                            // edit.
                            if (gridRow[VorgabenEnum.Kind_2_Vollstillen_bis_Monat4].Cells[ES_Wert_Kind.Index].Value.ToString() != "nein")
                            {
                                if (e.KeyCode == Keys.J)
                                {
                                    cell.Value = "ja";
                                }
                                else if (e.KeyCode == Keys.N)
                                {
                                    cell.Value = "nein";
                                }
                                else if (e.KeyCode == Keys.Space)
                                {
                                    if (cell.Value.ToString() == "ja")
                                    {
                                        cell.Value = "nein";
                                    }
                                    else
                                    {
                                        cell.Value = "ja";
                                    }
                                }
                            }
                            break;
                        // Same rule as above, for child 1: editable only while child 1's
                        // full-breastfeeding row is not "nein".
                        case VorgabenEnum.Kind_1_Teilstillen_ab_Monat4:
                            if (gridRow[VorgabenEnum.Kind_1_Vollstillen_bis_Monat4].Cells[ES_Wert_Kind.Index].Value.ToString() != "nein")
                            {
                                if (e.KeyCode == Keys.J)
                                {
                                    cell.Value = "ja";
                                }
                                else if (e.KeyCode == Keys.N)
                                {
                                    cell.Value = "nein";
                                }
                                else if (e.KeyCode == Keys.Space)
                                {
                                    if (cell.Value.ToString() == "ja")
                                    {
                                        cell.Value = "nein";
                                    }
                                    else
                                    {
                                        cell.Value = "ja";
                                    }
                                }
                            }
                            break;
                        // Number of children: the top-row and numpad digits 0 to 2 set the value
                        // directly. Space cycles 0 → 1 → 2 → 0.
                        case VorgabenEnum.Anzahl_Kinder:
                            if (e.KeyCode == Keys.D0 || e.KeyCode == Keys.NumPad0)
                            {
                                // Values are stored as int, but they are read back through
                                // ToString. An int 1 and a string "1" therefore both match "1"
                                // during the Space cycle.
                                cell.Value = 0;
                            }
                            else if (e.KeyCode == Keys.D1 || e.KeyCode == Keys.NumPad1)
                            {
                                cell.Value = 1;
                            }
                            else if (e.KeyCode == Keys.D2 || e.KeyCode == Keys.NumPad2)
                            {
                                cell.Value = 2;
                            }
                            else if (e.KeyCode == Keys.Space)
                            {
                                // A value outside 0 to 2 matches no branch, so Space leaves it
                                // unchanged. Only a digit key brings it back into the cycle.
                                if (cell.Value.ToString() == "0")
                                {
                                    cell.Value = 1;
                                }
                                else if (cell.Value.ToString() == "1")
                                {
                                    cell.Value = 2;
                                }
                                else if (cell.Value.ToString() == "2")
                                {
                                    cell.Value = 0;
                                }
                            }
                            break;
                        // Month up to which child 1 was fully breastfed: digits 0 to 6 set the
                        // value directly, and Space steps through 0 to 6. For example, Space on 6
                        // wraps to 0 and Space on 3 gives 4. Values outside 0 to 6 are not changed
                        // by Space.
                        case VorgabenEnum.Kind_1_Vollstillen_bis_Monat:
                            if (e.KeyCode == Keys.D0 || e.KeyCode == Keys.NumPad0)
                            {
                                cell.Value = 0;
                            }
                            else if (e.KeyCode == Keys.D1 || e.KeyCode == Keys.NumPad1)
                            {
                                cell.Value = 1;
                            }
                            else if (e.KeyCode == Keys.D2 || e.KeyCode == Keys.NumPad2)
                            {
                                cell.Value = 2;
                            }
                            else if (e.KeyCode == Keys.D3 || e.KeyCode == Keys.NumPad3)
                            {
                                cell.Value = 3;
                            }
                            else if (e.KeyCode == Keys.D4 || e.KeyCode == Keys.NumPad4)
                            {
                                cell.Value = 4;
                            }
                            else if (e.KeyCode == Keys.D5 || e.KeyCode == Keys.NumPad5)
                            {
                                cell.Value = 5;
                            }
                            else if (e.KeyCode == Keys.D6 || e.KeyCode == Keys.NumPad6)
                            {
                                cell.Value = 6;
                            }
                            else if (e.KeyCode == Keys.Space)
                            {
                                if (cell.Value.ToString() == "0")
                                {
                                    cell.Value = 1;
                                }
                                else if (cell.Value.ToString() == "1")
                                {
                                    cell.Value = 2;
                                }
                                else if (cell.Value.ToString() == "2")
                                {
                                    cell.Value = 3;
                                }
                                else if (cell.Value.ToString() == "3")
                                {
                                    cell.Value = 4;
                                }
                                else if (cell.Value.ToString() == "4")
                                {
                                    cell.Value = 5;
                                }
                                else if (cell.Value.ToString() == "5")
                                {
                                    cell.Value = 6;
                                }
                                else if (cell.Value.ToString() == "6")
                                {
                                    cell.Value = 0;
                                }
                            }
                            break;
                        // Same digit and Space handling as the child 1 month row, for child 2,
                        // with the range 0 to 6 and a wrap from 6 back to 0.
                        case VorgabenEnum.Kind_2_Vollstillen_bis_Monat:
                            if (e.KeyCode == Keys.D0 || e.KeyCode == Keys.NumPad0)
                            {
                                cell.Value = 0;
                            }
                            else if (e.KeyCode == Keys.D1 || e.KeyCode == Keys.NumPad1)
                            {
                                cell.Value = 1;
                            }
                            else if (e.KeyCode == Keys.D2 || e.KeyCode == Keys.NumPad2)
                            {
                                cell.Value = 2;
                            }
                            else if (e.KeyCode == Keys.D3 || e.KeyCode == Keys.NumPad3)
                            {
                                cell.Value = 3;
                            }
                            else if (e.KeyCode == Keys.D4 || e.KeyCode == Keys.NumPad4)
                            {
                                cell.Value = 4;
                            }
                            else if (e.KeyCode == Keys.D5 || e.KeyCode == Keys.NumPad5)
                            {
                                cell.Value = 5;
                            }
                            else if (e.KeyCode == Keys.D6 || e.KeyCode == Keys.NumPad6)
                            {
                                cell.Value = 6;
                            }
                            else if (e.KeyCode == Keys.Space)
                            {
                                if (cell.Value.ToString() == "0")
                                {
                                    cell.Value = 1;
                                }
                                else if (cell.Value.ToString() == "1")
                                {
                                    cell.Value = 2;
                                }
                                else if (cell.Value.ToString() == "2")
                                {
                                    cell.Value = 3;
                                }
                                else if (cell.Value.ToString() == "3")
                                {
                                    cell.Value = 4;
                                }
                                else if (cell.Value.ToString() == "4")
                                {
                                    cell.Value = 5;
                                }
                                else if (cell.Value.ToString() == "5")
                                {
                                    cell.Value = 6;
                                }
                                else if (cell.Value.ToString() == "6")
                                {
                                    cell.Value = 0;
                                }
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Return in the protein entry box moves focus forward to the next control in tab order,
        /// like pressing Tab. Other keys pass through unchanged.
        /// </summary>
        private void txt_Proteineingabe_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ProcessTabKey(true);
            }
        }
        #region Events UC

        /// <summary>
        /// Shows only the energy rows that match the chosen unit. Each of the ten energy values has
        /// a kJ row and a kcal row. Rows of the unused unit are always hidden. A row of the chosen
        /// unit is shown only if its istAusgeblendet cell is false. So a row flagged as hidden
        /// stays hidden in both units.
        /// </summary>
        private void rb_Anz_kcal_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_Anz_kcal.Checked)
            {
                // kcal selected: all ten kJ rows are hidden first, whatever their flag.
                gridRow[VorgabenEnum.GrundumsatzTELROBEX_kJ].Visible = false;
                gridRow[VorgabenEnum.Grundumsatz_kJ].Visible = false;
                gridRow[VorgabenEnum.EnergierichtwertTELROBEX_kJ].Visible = false;
                gridRow[VorgabenEnum.Energierichtwert_kJ].Visible = false;
                gridRow[VorgabenEnum.Sportzuschlag_kJ].Visible = false;
                gridRow[VorgabenEnum.Energiezuschlag_Kind_kJ].Visible = false;
                gridRow[VorgabenEnum.Energieverbrauch_kJ].Visible = false;
                gridRow[VorgabenEnum.Energiereduktion_kJ].Visible = false;
                gridRow[VorgabenEnum.Energiezuschlag_kJ].Visible = false;
                gridRow[VorgabenEnum.Zielenergierichtwert_kJ].Visible = false;

                // The cast expects istAusgeblendet to hold a bool. A flag of true gives Visible =
                // false, and false gives Visible = true.
                gridRow[VorgabenEnum.GrundumsatzTELROBEX_kcal].Visible = !(bool)gridRow[VorgabenEnum.GrundumsatzTELROBEX_kcal].Cells[istAusgeblendet.Index].Value;
                gridRow[VorgabenEnum.Grundumsatz_kcal].Visible = !(bool)gridRow[VorgabenEnum.Grundumsatz_kcal].Cells[istAusgeblendet.Index].Value;
                gridRow[VorgabenEnum.EnergierichtwertTELROBEX_kcal].Visible = !(bool)gridRow[VorgabenEnum.EnergierichtwertTELROBEX_kcal].Cells[istAusgeblendet.Index].Value;
                gridRow[VorgabenEnum.Energierichtwert_kcal].Visible = !(bool)gridRow[VorgabenEnum.Energierichtwert_kcal].Cells[istAusgeblendet.Index].Value;
                gridRow[VorgabenEnum.Sportzuschlag_kcal].Visible = !(bool)gridRow[VorgabenEnum.Sportzuschlag_kcal].Cells[istAusgeblendet.Index].Value;
                gridRow[VorgabenEnum.Energiezuschlag_Kind_kcal].Visible = !(bool)gridRow[VorgabenEnum.Energiezuschlag_Kind_kcal].Cells[istAusgeblendet.Index].Value;
                gridRow[VorgabenEnum.Energieverbrauch_kcal].Visible = !(bool)gridRow[VorgabenEnum.Energieverbrauch_kcal].Cells[istAusgeblendet.Index].Value;
                gridRow[VorgabenEnum.Energiereduktion_kcal].Visible = !(bool)gridRow[VorgabenEnum.Energiereduktion_kcal].Cells[istAusgeblendet.Index].Value;
                gridRow[VorgabenEnum.Energiezuschlag_kcal].Visible = !(bool)gridRow[VorgabenEnum.Energiezuschlag_kcal].Cells[istAusgeblendet.Index].Value;
                gridRow[VorgabenEnum.Zielenergierichtwert_kcal].Visible = !(bool)gridRow[VorgabenEnum.Zielenergierichtwert_kcal].Cells[istAusgeblendet.Index].Value;
            }
            else
            {
                // kJ selected: the same logic is mirrored. Each kJ row follows its own flag, and
                // all kcal rows are hidden below.
                gridRow[VorgabenEnum.GrundumsatzTELROBEX_kJ].Visible = !(bool)gridRow[VorgabenEnum.GrundumsatzTELROBEX_kJ].Cells[istAusgeblendet.Index].Value;
                gridRow[VorgabenEnum.Grundumsatz_kJ].Visible = !(bool)gridRow[VorgabenEnum.Grundumsatz_kJ].Cells[istAusgeblendet.Index].Value;
                gridRow[VorgabenEnum.EnergierichtwertTELROBEX_kJ].Visible = !(bool)gridRow[VorgabenEnum.EnergierichtwertTELROBEX_kJ].Cells[istAusgeblendet.Index].Value;
                gridRow[VorgabenEnum.Energierichtwert_kJ].Visible = !(bool)gridRow[VorgabenEnum.Energierichtwert_kJ].Cells[istAusgeblendet.Index].Value;
                gridRow[VorgabenEnum.Sportzuschlag_kJ].Visible = !(bool)gridRow[VorgabenEnum.Sportzuschlag_kJ].Cells[istAusgeblendet.Index].Value;
                gridRow[VorgabenEnum.Energiezuschlag_Kind_kJ].Visible = !(bool)gridRow[VorgabenEnum.Energiezuschlag_Kind_kJ].Cells[istAusgeblendet.Index].Value;
                gridRow[VorgabenEnum.Energieverbrauch_kJ].Visible = !(bool)gridRow[VorgabenEnum.Energieverbrauch_kJ].Cells[istAusgeblendet.Index].Value;
                gridRow[VorgabenEnum.Energiereduktion_kJ].Visible = !(bool)gridRow[VorgabenEnum.Energiereduktion_kJ].Cells[istAusgeblendet.Index].Value;
                gridRow[VorgabenEnum.Energiezuschlag_kJ].Visible = !(bool)gridRow[VorgabenEnum.Energiezuschlag_kJ].Cells[istAusgeblendet.Index].Value;
                gridRow[VorgabenEnum.Zielenergierichtwert_kJ].Visible = !(bool)gridRow[VorgabenEnum.Zielenergierichtwert_kJ].Cells[istAusgeblendet.Index].Value;

                gridRow[VorgabenEnum.GrundumsatzTELROBEX_kcal].Visible = false;
                gridRow[VorgabenEnum.Grundumsatz_kcal].Visible = false;
                gridRow[VorgabenEnum.EnergierichtwertTELROBEX_kcal].Visible = false;
                gridRow[VorgabenEnum.Energierichtwert_kcal].Visible = false;
                gridRow[VorgabenEnum.Sportzuschlag_kcal].Visible = false;
                gridRow[VorgabenEnum.Energiezuschlag_Kind_kcal].Visible = false;
                gridRow[VorgabenEnum.Energieverbrauch_kcal].Visible = false;
                gridRow[VorgabenEnum.Energiereduktion_kcal].Visible = false;
                gridRow[VorgabenEnum.Energiezuschlag_kcal].Visible = false;
                gridRow[VorgabenEnum.Zielenergierichtwert_kcal].Visible = false;
            }
        }

        /// <summary>
        /// Checks a newly picked evaluation date and reloads the targets for it. An accepted date
        /// lies between the client's birth date and the same day 130 years later. A rejected date
        /// puts the picker back to betrachtungsDatum, the last accepted date, after a message. The
        /// whole block runs only while disable_event is false.
        /// </summary>
        private void dp_Vorgaben_ValueChanged(object sender, EventArgs e)
        {
            if (!disable_event)
            {
                // The previous flag is saved and restored in finally rather than reset to false.
                // If setting dp_Vorgaben.Value below re-raises this handler, the nested call sees
                // the flag and returns. The caller's own flag state also survives the call.
                bool tmp = disable_event;
                disable_event = true;
                try
                {
                    var kontakt_ID = klientContext.Kontakt_ID;
                    // Looks up the birth date of the client in klientContext among the Klient
                    // entries of KontaktMenge. Any exception on the way, including one from a
                    // failed lookup, ends in the catch below and is shown as a message.
                    var datum = (from k in contextVorgaben.KontaktMenge.OfType<Klient>() where k.Kontakt_ID == kontakt_ID select k).FirstOrDefault().Geburtstag;
                    // A date before birth is rejected, and the picker returns to the last accepted
                    // date.
                    if (dp_Vorgaben.Value < datum)
                    {
                        MessageBox.Show("ungültiges Datum, Klient war noch nicht geboren");
                        dp_Vorgaben.Value = betrachtungsDatum;
                    }
                    else if (dp_Vorgaben.Value > datum.AddYears(130))
                    {
                        MessageBox.Show("ungültiges Datum, Klient wäre älter als 130 Jahre");
                        dp_Vorgaben.Value = betrachtungsDatum;
                    }
                    else
                    {
                        // Only an accepted date becomes the new betrachtungsDatum, and only then
                        // are the targets reloaded for it.
                        betrachtungsDatum = dp_Vorgaben.Value;
                        aktualisiereVorgaben();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    disable_event = tmp;
                }
            }


        }

        /// <summary>
        /// Steps back to the latest stored energy target record of the current client dated before
        /// the day shown in the picker. If there is none, nothing changes.
        /// </summary>
        private void btnLeft_Click(object sender, EventArgs e)
        {
            // Rounding through the short date string drops the time of day. A picker value of
            // 14:30 on some day becomes midnight of that same day. This uses the current culture
            // for both formatting and parsing.
            DateTime datum = Convert.ToDateTime(dp_Vorgaben.Value.ToShortDateString());
            // The comparison is strict and against midnight, so records on the picked day itself
            // are skipped. Descending order with FirstOrDefault picks the closest earlier record.
            Klient_Energievorgaben vorgabe = (from vg in contextVorgaben.Klient_Energievorgaben where vg.Klient_ID == klientContext.Kontakt_ID && vg.Klient_Auswertungsdatum < datum select vg).OrderByDescending(vg => vg.Klient_Auswertungsdatum).FirstOrDefault();
            if (vorgabe != null)
            {
                // The record's date is written into the picker and the targets are reloaded
                // directly. This does not depend on whether the picker's change handler accepts
                // the value.
                dp_Vorgaben.Value = vorgabe.Klient_Auswertungsdatum.Value;
                aktualisiereVorgaben();
            }
        }
        /// <summary>
        /// Steps forward to the earliest stored energy target record of the current client dated
        /// after the day shown in the picker. If there is none, nothing changes.
        /// </summary>
        private void btnRight_Click(object sender, EventArgs e)
        {
            // The time of day is dropped here too, so the search starts from midnight of the
            // picked day.
            DateTime datum = Convert.ToDateTime(dp_Vorgaben.Value.ToShortDateString());
            // Because the bound is midnight of the picked day, a record later on that same day,
            // with a time after 00:00, also counts as "after". Ascending order with FirstOrDefault
            // picks the closest one.
            Klient_Energievorgaben vorgabe = (from vg in contextVorgaben.Klient_Energievorgaben where vg.Klient_ID == klientContext.Kontakt_ID && vg.Klient_Auswertungsdatum > datum select vg).OrderBy(vg => vg.Klient_Auswertungsdatum).FirstOrDefault();
            if (vorgabe != null)
            {
                // As with the back button, the picker is set to the found record's date and the
                // targets are reloaded right away.
                dp_Vorgaben.Value = vorgabe.Klient_Auswertungsdatum.Value;
                aktualisiereVorgaben();
            }
        }
        #endregion
    }
}
