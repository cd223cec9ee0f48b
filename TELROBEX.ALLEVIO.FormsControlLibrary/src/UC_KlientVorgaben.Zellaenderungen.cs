/*
 * Three CellValueChanged handlers for the energy balance, child and energy calculator grids turn a
 * user's cell edit into follow-up values and a recalculation. Each handler returns at once while
 * the shared disable_event flag is set and sets the flag itself, so its own writes to grid cells
 * do not re-enter any of the three handlers. The row's ID cell is cast to VorgabenEnum to pick a
 * case. A case may round the entry, mirror it between kcal and kJ, or write it into parametertab
 * and rows reached through gridRow, and most cases then call berechnenAlles with a
 * RechenStartpunkt that sets where the recalculation begins. Any exception ends the edit with a
 * message box, and the finally block restores the flag.
 */
using System;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;
using System.Globalization;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_KlientVorgaben : TELROBEX.ALLEVIO.FormsControlLibrary.UC_Vorlage
    {
        /// <summary>
        /// Handles edits in the energy balance grid; only the value column is evaluated, and each
        /// row is identified by the VorgabenEnum in its ID cell.
        /// </summary>
        private void gv_Energiebilanz_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Cell writes made below raise CellValueChanged again; this return stops that
            // recursion and also mutes the handler while other code holds the flag.
            if (disable_event) return;
            // A negative row index belongs to the header row, which has no ID or value cell to
            // read.
            if (e.RowIndex < 0) return;

            // Because of the return above, the saved value is always false here, so the finally
            // block hands the flag back cleared.
            bool alt_disable_event = disable_event;
            disable_event = true;
            try
            {
                #region CellValueChanged auswerten
                // Edits in any other column, such as the ID or caption, cause no recalculation.
                if (e.ColumnIndex == ES_Wert.Index)
                {
                    DataGridViewCell cellID = gv_Energiebilanz.Rows[e.RowIndex].Cells[ES_ID.Index];
                    DataGridViewCell cellWert = gv_Energiebilanz.Rows[e.RowIndex].Cells[ES_Wert.Index];

                    // Rows whose ID cell is empty are skipped, so a row with no enum value behind
                    // it never reaches the switch.
                    if (cellID != null && cellID.Value != null)
                    {
                        // An ID cell holding a value that cannot be unboxed to VorgabenEnum throws
                        // here and ends in the message box of the catch block.
                        VorgabenEnum enumWert = (VorgabenEnum)cellID.Value;
                        double valueDouble = 0.0;
                        double Zielgewicht_dbl = 0.0;
                        double pal = 0;

                        switch (enumWert)
                        {
                            case VorgabenEnum.Körpergröße:
                                // A non-empty ErrorText means validation rejected the entry, so
                                // the case neither stores it nor recalculates.
                                if (string.IsNullOrWhiteSpace(cellWert.ErrorText))
                                {
                                    valueDouble = 0.0;
                                    // AllowDecimalPoint with the current culture accepts digits
                                    // and that culture's decimal separator only, so a sign, spaces
                                    // or group separators make the parse fail. With a comma
                                    // culture, "178,46" parses to 178.46 and is then rounded to
                                    // 178.5.
                                    if (cellWert.Value != null && double.TryParse(cellWert.Value.ToString(), NumberStyles.AllowDecimalPoint, CultureInfo.CurrentCulture, out valueDouble))
                                    {
                                        valueDouble = Math.Round(valueDouble, 1);
                                        // The rounded number replaces the typed text; the write
                                        // raises no handler because the flag is set.
                                        cellWert.Value = valueDouble;
                                        parametertab[ParEnum.P_Allg_Körpergröße_cm] = valueDouble;
                                        gridRow[VorgabenEnum.Körpergröße].Cells[ES_Wert.Index].Value = valueDouble;
                                    }
                                    // Runs even when the parse failed, so the recalculation then
                                    // works with whatever parametertab already held.
                                    berechnenAlles(RechenStartpunkt.Energierichtwert);
                                }
                                break;

                            case VorgabenEnum.Gewicht:
                                if (string.IsNullOrWhiteSpace(cellWert.ErrorText))
                                {
                                    valueDouble = 0.0;
                                    Zielgewicht_dbl = 0.0;
                                    if (cellWert.Value != null && double.TryParse(cellWert.Value.ToString(), NumberStyles.AllowDecimalPoint, CultureInfo.CurrentCulture, out valueDouble))
                                    {
                                        valueDouble = Math.Round(valueDouble, 1);
                                        cellWert.Value = valueDouble;
                                        // The target weight is parsed with default number styles
                                        // and its result is ignored; a failed parse leaves 0,
                                        // which makes both target-weight conditions below false.
                                        double.TryParse(gridRow[VorgabenEnum.Zielgewicht].Cells[ES_Wert.Index].Value.ToString(), out Zielgewicht_dbl);
                                        parametertab[ParEnum.P_Allg_Körpergewicht_kg] = valueDouble;

                                        // The target weight is set to the new weight when no
                                        // surcharge or reduction row is visible, when a surcharge
                                        // row is visible and the weight is above a positive
                                        // target, or when a reduction row is visible and the
                                        // weight is below it. Example: surcharge shown, target 60,
                                        // new weight 65 gives target 65; a new weight of 55 leaves
                                        // it at 60.
                                        if ((!gridRow[VorgabenEnum.Energiezuschlag_kcal].Visible
                                            && !gridRow[VorgabenEnum.Energiezuschlag_kJ].Visible
                                            && !gridRow[VorgabenEnum.Energiereduktion_kcal].Visible
                                            && !gridRow[VorgabenEnum.Energiereduktion_kJ].Visible)
                                            || ((gridRow[VorgabenEnum.Energiezuschlag_kcal].Visible || gridRow[VorgabenEnum.Energiezuschlag_kJ].Visible) && Zielgewicht_dbl > 0 && valueDouble > Zielgewicht_dbl)
                                            || ((gridRow[VorgabenEnum.Energiereduktion_kcal].Visible || gridRow[VorgabenEnum.Energiereduktion_kJ].Visible) && Zielgewicht_dbl > 0 && valueDouble < Zielgewicht_dbl))
                                        {
                                            gridRow[VorgabenEnum.Zielgewicht].Cells[ES_Wert.Index].Value = valueDouble;
                                            // The error is cleared because the target now equals
                                            // the current weight and so passes any earlier
                                            // complaint.
                                            gridRow[VorgabenEnum.Zielgewicht].Cells[ES_Wert.Index].ErrorText = string.Empty;
                                        }
                                    }

                                    // Weight uses the berechnenAlles overload without a start
                                    // point; the dependent references are refreshed only after
                                    // that recalculation has finished.
                                    berechnenAlles();
                                    aktualisiereAbhaengigeReferenzen();
                                }
                                break;

                            // These two rows carry no value to parse; the change alone triggers a
                            // recalculation from the energy guide value.
                            case VorgabenEnum.Individueller_Energierichtwert:
                            case VorgabenEnum.Gewichtsklasse_geaendert:
                                berechnenAlles(RechenStartpunkt.Energierichtwert);
                                break;

                            case VorgabenEnum.Grundumsatz_kcal:
                                if (string.IsNullOrWhiteSpace(cellWert.ErrorText))
                                {
                                    // Mirrors kcal into kJ with the factor 4.184, rounded to whole
                                    // numbers: 1500 kcal becomes 6276 kJ.
                                    gridRow[VorgabenEnum.Grundumsatz_kJ].Cells[ES_Wert.Index].Value = Math.Round(Convert.ToDouble(gridRow[VorgabenEnum.Grundumsatz_kcal].Cells[ES_Wert.Index].Value) * 4.184, 0);
                                    berechnenAlles(RechenStartpunkt.Energierichtwert);
                                }
                                break;
                            case VorgabenEnum.Grundumsatz_kJ:
                                if (string.IsNullOrWhiteSpace(cellWert.ErrorText))
                                {
                                    // The reverse conversion: 6276 kJ divided by 4.184 gives 1500
                                    // kcal.
                                    gridRow[VorgabenEnum.Grundumsatz_kcal].Cells[ES_Wert.Index].Value = Math.Round(Convert.ToDouble(gridRow[VorgabenEnum.Grundumsatz_kJ].Cells[ES_Wert.Index].Value) / 4.184, 0);
                                    berechnenAlles(RechenStartpunkt.Energierichtwert);
                                }
                                break;

                            case VorgabenEnum.PAL:
                                if (string.IsNullOrWhiteSpace(cellWert.ErrorText))
                                {
                                    parametertab[ParEnum.P_Allg_PAL] = Convert.ToDouble(cellWert.Value);
                                    berechnenAlles(RechenStartpunkt.Energierichtwert);
                                }
                                break;

                            case VorgabenEnum.extra_Sportrechnung:
                                // Sport calculation and PAL surcharge restart the calculation at
                                // the sport surcharge, after the energy guide value.
                                berechnenAlles(RechenStartpunkt.Sportzuschlag);
                                break;

                            case VorgabenEnum.PAL_Aufschlag:
                                berechnenAlles(RechenStartpunkt.Sportzuschlag);
                                break;

                            case VorgabenEnum.Energierichtwert_kcal:
                                if (string.IsNullOrWhiteSpace(cellWert.ErrorText))
                                {
                                    // The kJ counterpart is derived first, because the basal rate
                                    // below divides both the kcal and the kJ guide value by PAL:
                                    // 2000 kcal gives 8368 kJ.
                                    gridRow[VorgabenEnum.Energierichtwert_kJ].Cells[ES_Wert.Index].Value = Math.Round(Convert.ToDouble(cellWert.Value) * 4.184, 0);
                                    // The basal rate is back-calculated only for an age of at
                                    // least one year and a PAL cell without a validation error.
                                    if ((int)parametertab[ParEnum.P_Allg_Alter_Jahr] >= 1 && string.IsNullOrWhiteSpace(gridRow[VorgabenEnum.PAL].Cells[ES_Wert.Index].ErrorText))
                                    {
                                        pal = 1.4;
                                        // TryParse always overwrites pal, so the 1.4 set before it
                                        // never survives; if the parse fails, pal is 0 and the
                                        // back-calculation is skipped.
                                        if (double.TryParse(gridRow[VorgabenEnum.PAL].Cells[ES_Wert.Index].Value.ToString(), out pal))
                                        {
                                            // parametertab[ParEnum.P_Allg_Alter_Jahr] is cast to int and
                                            // compared against 1 and 18. When it is below 18, pal
                                            // is multiplied by 1.01 before dividing.
                                            if ((int)parametertab[ParEnum.P_Allg_Alter_Jahr] < 18)
                                            {
                                                pal *= 1.01;
                                            }
                                            // Basal rate equals guide value divided by PAL. For an
                                            // adult with 2000 kcal and PAL 1.4, that is 1429 kcal
                                            // and 8368 / 1.4 = 5977 kJ; at age 10 the divisor is
                                            // 1.414, giving 1414 kcal.
                                            gridRow[VorgabenEnum.Grundumsatz_kcal].Cells[ES_Wert.Index].Value = Math.Round(Convert.ToDouble(gridRow[VorgabenEnum.Energierichtwert_kcal].Cells[ES_Wert.Index].Value) / pal, 0);
                                            gridRow[VorgabenEnum.Grundumsatz_kJ].Cells[ES_Wert.Index].Value = Math.Round(Convert.ToDouble(gridRow[VorgabenEnum.Energierichtwert_kJ].Cells[ES_Wert.Index].Value) / pal, 0);
                                        }
                                    }
                                }
                                // Sits outside the ErrorText check, so a rejected kcal entry still
                                // triggers the recalculation from the sport surcharge.
                                berechnenAlles(RechenStartpunkt.Sportzuschlag);
                                break;
                            case VorgabenEnum.Energierichtwert_kJ:
                                {
                                    // This case has no ErrorText check, so the kJ entry is always
                                    // converted back: 8368 kJ gives 2000 kcal.
                                    gridRow[VorgabenEnum.Energierichtwert_kcal].Cells[ES_Wert.Index].Value = Math.Round(Convert.ToDouble(gridRow[VorgabenEnum.Energierichtwert_kJ].Cells[ES_Wert.Index].Value) / 4.184, 0);

                                    // Same basal-rate back-calculation as in the kcal case, here
                                    // run after the kcal value has been refreshed from the kJ
                                    // entry.
                                    if ((int)parametertab[ParEnum.P_Allg_Alter_Jahr] >= 1 && string.IsNullOrWhiteSpace(gridRow[VorgabenEnum.PAL].Cells[ES_Wert.Index].ErrorText))
                                    {
                                        pal = 1.4;
                                        if (double.TryParse(gridRow[VorgabenEnum.PAL].Cells[ES_Wert.Index].Value.ToString(), out pal))
                                        {
                                            if ((int)parametertab[ParEnum.P_Allg_Alter_Jahr] < 18)
                                            {
                                                pal *= 1.01;
                                            }
                                            gridRow[VorgabenEnum.Grundumsatz_kcal].Cells[ES_Wert.Index].Value = Math.Round(Convert.ToDouble(gridRow[VorgabenEnum.Energierichtwert_kcal].Cells[ES_Wert.Index].Value) / pal, 0);
                                            gridRow[VorgabenEnum.Grundumsatz_kJ].Cells[ES_Wert.Index].Value = Math.Round(Convert.ToDouble(gridRow[VorgabenEnum.Energierichtwert_kJ].Cells[ES_Wert.Index].Value) / pal, 0);
                                        }
                                    }
                                }
                                berechnenAlles(RechenStartpunkt.Sportzuschlag);
                                break;

                            case VorgabenEnum.Sportzuschlag_kcal:
                            case VorgabenEnum.Sportzuschlag_kJ:
                            case VorgabenEnum.Energiezuschlag_Kind_kcal:
                            case VorgabenEnum.Energiezuschlag_Kind_kJ:
                                // Surcharges for sport and child only change the final
                                // consumption, so the recalculation starts at that later step.
                                berechnenAlles(RechenStartpunkt.Energieverbrauch);
                                break;
                            // Every other row ID in this grid causes no recalculation.
                            default:
                                break;
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // The exception message is shown, and the rest of the case, including any pending
                // berechnenAlles call, is skipped.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on success and on failure, so an exception cannot leave every grid muted.
                disable_event = alt_disable_event;
            }
        }

        #region Kindervorgaben Parameter

        /// <summary>
        /// Handles edits in the child grid; it uses the same guard and the same ID lookup as the
        /// energy balance handler, but with the child grid's own column indexes.
        /// </summary>
        private void gv_Kinder_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (disable_event) return;
            if (e.RowIndex < 0) return;

            bool alt_disable_event = disable_event;
            disable_event = true;
            try
            {
                #region CellValueChanged auswerten
                // Only the child value column is evaluated; ID and caption edits are ignored.
                if (e.ColumnIndex == this.ES_Wert_Kind.Index)
                {
                    DataGridViewCell cellID = gv_Kinder.Rows[e.RowIndex].Cells[ES_ID_Kind.Index];
                    DataGridViewCell cellWert = gv_Kinder.Rows[e.RowIndex].Cells[ES_Wert_Kind.Index];

                    if (cellID != null && cellID.Value != null)
                    {
                        VorgabenEnum enumWert = (VorgabenEnum)cellID.Value;

                        switch (enumWert)
                        {
                            case VorgabenEnum.Kind_1_Geburtsdatum:
                                DateTime date = DateTime.Today;
                                // Parses with the current culture. A null value throws at ToString
                                // and lands in the catch block; unparsable text takes the else
                                // branch.
                                if (DateTime.TryParse(cellWert.Value.ToString(), out date))
                                {
                                    // The end date is four months after the birth date, stored as
                                    // a short date string; AddMonths clamps the day to the last
                                    // day of a shorter target month.
                                    gridRow[VorgabenEnum.Kind_1_Endedatum].Cells[ES_Wert_Kind.Index].Value = date.AddMonths(4).ToShortDateString();
                                    berechnenAlles(RechenStartpunkt.EnergiezuschlagKind);
                                }
                                else
                                {
                                    // Unparsable input is replaced by today. The end date is then
                                    // stored as a DateTime rather than a string, and this branch
                                    // runs no recalculation.
                                    cellWert.Value = DateTime.Today.ToShortDateString();
                                    gridRow[VorgabenEnum.Kind_1_Endedatum].Cells[ES_Wert_Kind.Index].Value = Convert.ToDateTime(cellWert.Value).AddMonths(4);
                                }
                                break;

                            case VorgabenEnum.Kind_2_Geburtsdatum:
                                DateTime date2 = DateTime.Today;
                                if (DateTime.TryParse(cellWert.Value.ToString(), out date2))
                                {
                                    // Same four-month end date as for child 1, written to child
                                    // 2's end date row.
                                    gridRow[VorgabenEnum.Kind_2_Endedatum].Cells[ES_Wert_Kind.Index].Value = date2.AddMonths(4).ToShortDateString();
                                    berechnenAlles(RechenStartpunkt.EnergiezuschlagKind);
                                }
                                else
                                {
                                    // Same reset to today as for child 1, again storing the end
                                    // date as a DateTime without a recalculation.
                                    cellWert.Value = DateTime.Today.ToShortDateString();
                                    gridRow[VorgabenEnum.Kind_2_Endedatum].Cells[ES_Wert_Kind.Index].Value = Convert.ToDateTime(cellWert.Value).AddMonths(4);
                                }
                                break;

                            case VorgabenEnum.Kind_1_Endedatum:
                                DateTime date3 = DateTime.Today;
                                // A valid end date is kept as typed and only triggers the
                                // recalculation.
                                if (DateTime.TryParse(cellWert.Value.ToString(), out date3))
                                {
                                    berechnenAlles(RechenStartpunkt.EnergiezuschlagKind);
                                }
                                else
                                {
                                    cellWert.Value = DateTime.Today.ToShortDateString();
                                    // After an invalid entry, the end date row is rebuilt from
                                    // child 1's birth date plus four months, so a bad birth date
                                    // cell makes Convert.ToDateTime throw into the catch block.
                                    gridRow[VorgabenEnum.Kind_1_Endedatum].Cells[ES_Wert_Kind.Index].Value = Convert.ToDateTime(gridRow[VorgabenEnum.Kind_1_Geburtsdatum].Cells[ES_Wert_Kind.Index].Value).AddMonths(4);
                                }
                                break;

                            case VorgabenEnum.Kind_2_Endedatum:
                                DateTime date4 = DateTime.Today;
                                if (DateTime.TryParse(cellWert.Value.ToString(), out date4))
                                {
                                    berechnenAlles(RechenStartpunkt.EnergiezuschlagKind);
                                }
                                else
                                {
                                    cellWert.Value = DateTime.Today.ToShortDateString();
                                    // Same rebuild for child 2, taken from child 2's birth date.
                                    gridRow[VorgabenEnum.Kind_2_Endedatum].Cells[ES_Wert_Kind.Index].Value = Convert.ToDateTime(gridRow[VorgabenEnum.Kind_2_Geburtsdatum].Cells[ES_Wert_Kind.Index].Value).AddMonths(4);
                                }
                                break;

                            case VorgabenEnum.Anzahl_Kinder:
                                int anzKind = 0;
                                int.TryParse(cellWert.Value.ToString(), NumberStyles.Integer, CultureInfo.CurrentCulture, out anzKind);
                                // Any change to the number of children recalculates the child
                                // energy surcharge.
                                berechnenAlles(RechenStartpunkt.EnergiezuschlagKind);
                                break;

                            case VorgabenEnum.Kind_1_Vollstillen_bis_Monat4:
                                // The comparison is exact and case-sensitive. Setting full
                                // breastfeeding to "nein" forces partial breastfeeding to "nein"
                                // as well.
                                if (cellWert.Value.ToString() == "nein")
                                {
                                    gridRow[VorgabenEnum.Kind_1_Teilstillen_ab_Monat4].Cells[ES_Wert_Kind.Index].Value = "nein";
                                }
                                berechnenAlles(RechenStartpunkt.EnergiezuschlagKind);
                                break;

                            case VorgabenEnum.Kind_2_Vollstillen_bis_Monat4:
                                if (cellWert.Value.ToString() == "nein")
                                {
                                    gridRow[VorgabenEnum.Kind_2_Teilstillen_ab_Monat4].Cells[ES_Wert_Kind.Index].Value = "nein";
                                }
                                berechnenAlles(RechenStartpunkt.EnergiezuschlagKind);
                                break;

                            case VorgabenEnum.Kind_1_Teilstillen_ab_Monat4:
                                if (cellWert.Value.ToString() == "ja")
                                {
                                    // Choosing "ja" for partial breastfeeding presets the
                                    // individual allowance to 525 kcal, stored as text, and fills
                                    // the kJ row with the rounded converted value before the
                                    // warning is shown.
                                    gridRow[VorgabenEnum.Kind_1_Individuelle_EnZulage_kcal].Cells[ES_Wert_Kind.Index].Value = "525";
                                    gridRow[VorgabenEnum.Kind_1_Individuelle_EnZulage_kJ].Cells[ES_Wert_Kind.Index].Value = Math.Round(TELROBEX.ALLEVIO.Lib.Formeln.berech_Kcal_zuKj(525));
                                    MessageBox.Show(Warnung_Milchmenge_txt, "Hinweis");
                                }
                                berechnenAlles(RechenStartpunkt.EnergiezuschlagKind);
                                break;

                            case VorgabenEnum.Kind_2_Teilstillen_ab_Monat4:
                                // Child 2 recalculates once before the allowance rows are preset
                                // and again after, so the second pass sees the 525 kcal value.
                                berechnenAlles(RechenStartpunkt.EnergiezuschlagKind);
                                if (cellWert.Value.ToString()== "ja")
                                {
                                    gridRow[VorgabenEnum.Kind_2_Individuelle_EnZulage_kcal].Cells[ES_Wert_Kind.Index].Value = "525";
                                    gridRow[VorgabenEnum.Kind_2_Individuelle_EnZulage_kJ].Cells[ES_Wert_Kind.Index].Value = Math.Round(TELROBEX.ALLEVIO.Lib.Formeln.berech_Kcal_zuKj(525));
                                    MessageBox.Show(Warnung_Milchmenge_txt, "Hinweis");
                                }
                                berechnenAlles(RechenStartpunkt.EnergiezuschlagKind);
                                break;

                            case VorgabenEnum.Kind_1_Individuelle_EnZulage_kcal:
                                // Individual allowances and the full breastfeeding month only feed
                                // the child surcharge, so each of them simply restarts that
                                // calculation.
                                berechnenAlles(RechenStartpunkt.EnergiezuschlagKind);
                                break;

                            case VorgabenEnum.Kind_1_Individuelle_EnZulage_kJ:
                                berechnenAlles(RechenStartpunkt.EnergiezuschlagKind);
                                break;

                            case VorgabenEnum.Kind_2_Individuelle_EnZulage_kcal:
                                berechnenAlles(RechenStartpunkt.EnergiezuschlagKind);
                                break;

                            case VorgabenEnum.Kind_2_Individuelle_EnZulage_kJ:
                                berechnenAlles(RechenStartpunkt.EnergiezuschlagKind);
                                break;

                            case VorgabenEnum.Kind_1_Vollstillen_bis_Monat:
                                berechnenAlles(RechenStartpunkt.EnergiezuschlagKind);
                                break;

                            case VorgabenEnum.Kind_2_Vollstillen_bis_Monat:
                                berechnenAlles(RechenStartpunkt.EnergiezuschlagKind);
                                break;
                        }
                        // Runs after the switch for every row ID, including IDs without a case, so
                        // the reference values are redrawn after each evaluated edit.
                        zeige_Referenzwerte(false);
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // As in the other handlers, the message replaces any further processing, and the
                // finally block still clears the flag.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Restores the flag to false, the value saved before this handler set it.
                disable_event = alt_disable_event;
            }
        }

        #endregion

        #region Energierechner Vorgaben

        /// <summary>
        /// Handles the energy calculator grid, where target weight, daily surcharge or reduction
        /// and days to target weight are computed from one another.
        /// </summary>
        private void gv_Energierechner_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (disable_event) return;
            if (e.RowIndex < 0) return;

            bool alt_disable_event = disable_event;
            disable_event = true;
            try
            {
                #region CellValueChanged auswerten
                if (e.ColumnIndex == this.ES_Wert_Energierechner.Index)
                {
                    DataGridViewCell cellID = gv_Energierechner.Rows[e.RowIndex].Cells[ES_ID_Energierechner.Index];
                    DataGridViewCell cellWert = gv_Energierechner.Rows[e.RowIndex].Cells[ES_Wert_Energierechner.Index];

                    if (cellID != null && cellID.Value != null)
                    {
                        VorgabenEnum enumWert = (VorgabenEnum)cellID.Value;

                        switch (enumWert)
                        {
                            case VorgabenEnum.Zielgewicht:
                                if (string.IsNullOrWhiteSpace(cellWert.ErrorText))
                                {
                                    double val = 0.0;
                                    // Parses with default styles and the current culture; a failed
                                    // parse leaves the switch without rounding or recalculating. A
                                    // null value throws at ToString.
                                    if (!double.TryParse(cellWert.Value.ToString(), out val)) break;

                                    cellWert.Value = Math.Round(val, 1);
                                    // The automatic mode derives the remaining target values from
                                    // the new target weight; the errors on the listed rows are
                                    // cleared only after this call returns.
                                    berechnenAlles(RechenStartpunkt.Zielenergie, ZielenergieBerechnungstyp.automatisch);
                                    gridRow[VorgabenEnum.Energiezuschlag_kJ].Cells[ES_Wert_Energierechner.Index].ErrorText = string.Empty;
                                    gridRow[VorgabenEnum.Energiezuschlag_kcal].Cells[ES_Wert_Energierechner.Index].ErrorText = string.Empty;
                                    gridRow[VorgabenEnum.Energiereduktion_kJ].Cells[ES_Wert_Energierechner.Index].ErrorText = string.Empty;
                                    gridRow[VorgabenEnum.Energierichtwert_kcal].Cells[ES_Wert_Energierechner.Index].ErrorText = string.Empty;
                                    gridRow[VorgabenEnum.Tage_bis_Zielgewicht].Cells[ES_Wert_Energierechner.Index].ErrorText = string.Empty;
                                }
                                break;

                            case VorgabenEnum.Energiezuschlag_kcal:
                                if (string.IsNullOrWhiteSpace(cellWert.ErrorText))
                                {
                                    double val = 0.0;
                                    // A null or unparsable entry leaves the switch; with
                                    // AllowDecimalPoint only, negative input fails the parse.
                                    if (cellWert.Value == null || !double.TryParse(cellWert.Value.ToString(), NumberStyles.AllowDecimalPoint, CultureInfo.CurrentCulture, out val)) break;

                                    // The surcharge is kept to whole kcal, and the kJ row gets the
                                    // rounded result of Formeln.berech_Kcal_zuKj on the unrounded
                                    // input.
                                    cellWert.Value = Math.Round(val);
                                    gridRow[VorgabenEnum.Energiezuschlag_kJ].Cells[ES_Wert_Energierechner.Index].Value
                                        = Math.Round(Formeln.berech_Kcal_zuKj(val));
                                    // berechneDauer derives the days to target weight from this
                                    // daily amount, so only the days row has its error cleared
                                    // afterwards.
                                    berechnenAlles(RechenStartpunkt.Zielenergie, ZielenergieBerechnungstyp.berechneDauer);
                                    gridRow[VorgabenEnum.Tage_bis_Zielgewicht].Cells[ES_Wert_Energierechner.Index].ErrorText = string.Empty;
                                }
                                break;

                            case VorgabenEnum.Energiereduktion_kcal:
                                if (string.IsNullOrWhiteSpace(cellWert.ErrorText))
                                {
                                    double val = 0.0;
                                    if (cellWert.Value == null || !double.TryParse(cellWert.Value.ToString(), NumberStyles.AllowDecimalPoint, CultureInfo.CurrentCulture, out val)) break;
                                    cellWert.Value = Math.Round(val);
                                    // The reduction mirrors its kcal entry into the kJ row in the
                                    // same way as the surcharge.
                                    gridRow[VorgabenEnum.Energiereduktion_kJ].Cells[ES_Wert_Energierechner.Index].Value
                                        = Math.Round(Formeln.berech_Kcal_zuKj(val));
                                    berechnenAlles(RechenStartpunkt.Zielenergie, ZielenergieBerechnungstyp.berechneDauer);
                                    gridRow[VorgabenEnum.Tage_bis_Zielgewicht].Cells[ES_Wert_Energierechner.Index].ErrorText = string.Empty;
                                }
                                break;

                            case VorgabenEnum.Energiezuschlag_kJ:
                                if (string.IsNullOrWhiteSpace(cellWert.ErrorText))
                                {
                                    double val = 0.0;
                                    if (cellWert.Value == null || !double.TryParse(cellWert.Value.ToString(), NumberStyles.AllowDecimalPoint, CultureInfo.CurrentCulture, out val)) break;

                                    cellWert.Value = Math.Round(val);
                                    // The kJ entry is converted back with Formeln.berech_Kj_zuKcal
                                    // and rounded to whole kcal before the duration is
                                    // recalculated.
                                    gridRow[VorgabenEnum.Energiezuschlag_kcal].Cells[ES_Wert_Energierechner.Index].Value
                                        = Math.Round(Formeln.berech_Kj_zuKcal(val));
                                    berechnenAlles(RechenStartpunkt.Zielenergie, ZielenergieBerechnungstyp.berechneDauer);
                                    gridRow[VorgabenEnum.Tage_bis_Zielgewicht].Cells[ES_Wert_Energierechner.Index].ErrorText = string.Empty;
                                }
                                break;

                            case VorgabenEnum.Energiereduktion_kJ:
                                if (string.IsNullOrWhiteSpace(cellWert.ErrorText))
                                {
                                    double val = 0.0;
                                    if (cellWert.Value == null || !double.TryParse(cellWert.Value.ToString(), NumberStyles.AllowDecimalPoint, CultureInfo.CurrentCulture, out val)) break;
                                    cellWert.Value = Math.Round(val);
                                    // Same reverse mirroring for the reduction entered in kJ.
                                    gridRow[VorgabenEnum.Energiereduktion_kcal].Cells[ES_Wert_Energierechner.Index].Value
                                        = Math.Round(Formeln.berech_Kj_zuKcal(val));
                                    berechnenAlles(RechenStartpunkt.Zielenergie, ZielenergieBerechnungstyp.berechneDauer);
                                    gridRow[VorgabenEnum.Tage_bis_Zielgewicht].Cells[ES_Wert_Energierechner.Index].ErrorText = string.Empty;
                                }
                                break;

                            case VorgabenEnum.Tage_bis_Zielgewicht:
                                if (string.IsNullOrWhiteSpace(cellWert.ErrorText) && string.IsNullOrWhiteSpace(cellWert.ErrorText))
                                {
                                    double val = 0.0;
                                    // NumberStyles.Integer rejects decimal separators, so a
                                    // fractional day count parses as false and nothing is
                                    // recalculated.
                                    if (cellWert.Value != null && double.TryParse(cellWert.Value.ToString(), NumberStyles.Integer, CultureInfo.CurrentCulture, out val))
                                    {
                                        cellWert.Value = Math.Round(val);
                                        // berechneAenderung goes the other way from the energy
                                        // rows: it derives the daily change from the number of
                                        // days, after which the errors on the energy rows are
                                        // cleared.
                                        berechnenAlles(RechenStartpunkt.Zielenergie, ZielenergieBerechnungstyp.berechneAenderung);
                                        gridRow[VorgabenEnum.Energiezuschlag_kJ].Cells[ES_Wert_Energierechner.Index].ErrorText = string.Empty;
                                        gridRow[VorgabenEnum.Energiezuschlag_kcal].Cells[ES_Wert_Energierechner.Index].ErrorText = string.Empty;
                                        gridRow[VorgabenEnum.Energiereduktion_kJ].Cells[ES_Wert_Energierechner.Index].ErrorText = string.Empty;
                                        gridRow[VorgabenEnum.Energierichtwert_kcal].Cells[ES_Wert_Energierechner.Index].ErrorText = string.Empty;
                                    }
                                }
                                break;
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // The error message is shown and the rest of the current case is skipped.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Hands the shared flag back so that later user edits are evaluated again.
                disable_event = alt_disable_event;
            }
        }

        #endregion
    }
}
