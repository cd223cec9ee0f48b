/*
 * Checks what the user types into the client-target control's energy grids, protein box and sport
 * fields, and reruns the dependent calculations once input is accepted. The Validating and
 * CellValidating handlers check ranges: they set errorProviderEnergie or cell error text and
 * cancel bad input. The Validated, CellValidated and CellValueChanged handlers then redistribute
 * shares or call berechnenAlles. The disable_event flag is set during every recalculating handler,
 * so values that code writes into the grids don't trigger the handlers again. gridRow maps a
 * VorgabenEnum value to its grid row and is read across several grids.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Globalization;
using TELROBEX.ALLEVIO.Lib;

namespace TELROBEX.ALLEVIO.FormsControlLibrary {
    public partial class UC_KlientVorgaben : UC_Vorlage
    {
        /// <summary>
        /// Allows at most one of the Protein, Fett and Kohlenhydrat rows to be fixed after this
        /// handler runs. Ticking a row's istFixiert box passes false to makeCellWritable for that
        /// row's Energie_Prozent cell. It also unticks the other two rows and passes true for their
        /// percent cells. Unticking passes true for the row's own percent cell and leaves the other
        /// rows alone.
        /// </summary>
        private void gv_Energieaufteilung_Allg_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // disable_event is true while any handler here is running, so the istFixiert values
            // written below end here instead of recursing into this handler.
            if (disable_event == true)
                return;
            // Header-row events carry RowIndex -1, which has no cells to read.
            if (e.RowIndex < 0)
                return;
            // The flag is restored in finally, so an exception caught below cannot leave all later
            // events suppressed.
            bool alt_disable_event = this.disable_event;
            this.disable_event = true;
            try
            {
                // Only a change in the istFixiert column matters; edits in other columns fall
                // through with no effect.
                if (e.ColumnIndex == istFixiert.Index)
                {
                    DataGridViewCell vorgabe = gv_Energieaufteilung_Allg.Rows[e.RowIndex].Cells[Energieaufteilung_All_Enum.Index];
                    DataGridViewCell ck_fixiert = gv_Energieaufteilung_Allg.Rows[e.RowIndex].Cells[istFixiert.Index];

                    // The Energieaufteilung_All_Enum column holds the row's VorgabenEnum. A value
                    // of another type makes the cast throw, and the catch below reports it.
                    if(vorgabe != null && vorgabe.Value != null)
                        switch ((UC_KlientVorgaben.VorgabenEnum)vorgabe.Value)
                        {
                            case UC_KlientVorgaben.VorgabenEnum.Protein:
                                // The flag is true exactly when the box is now unticked.
                                // ck_fixiert.Value must be a boxed bool, or the cast throws into
                                // the catch.
                                makeCellWritable(gridRow[VorgabenEnum.Protein].Cells[Energie_Prozent.Index], (bool)ck_fixiert.Value == false);
                                if ((bool)ck_fixiert.Value == true)
                                {
                                    makeCellWritable(gridRow[VorgabenEnum.Fett].Cells[Energie_Prozent.Index], true);
                                    makeCellWritable(gridRow[VorgabenEnum.Kohlenhydrat].Cells[Energie_Prozent.Index], true);
                                    // These writes run while disable_event is true. They change
                                    // the other rows' checkboxes without firing this handler for
                                    // those rows.
                                    gridRow[VorgabenEnum.Fett].Cells[istFixiert.Index].Value = false;
                                    gridRow[VorgabenEnum.Kohlenhydrat].Cells[istFixiert.Index].Value = false;
                                }
                                break;
                            case UC_KlientVorgaben.VorgabenEnum.Fett:
                                makeCellWritable(gridRow[VorgabenEnum.Fett].Cells[Energie_Prozent.Index], (bool)ck_fixiert.Value == false);
                                if ((bool)ck_fixiert.Value == true)
                                {
                                    makeCellWritable(gridRow[VorgabenEnum.Protein].Cells[Energie_Prozent.Index], true);
                                    makeCellWritable(gridRow[VorgabenEnum.Kohlenhydrat].Cells[Energie_Prozent.Index], true);
                                    gridRow[VorgabenEnum.Protein].Cells[istFixiert.Index].Value = false;
                                    gridRow[VorgabenEnum.Kohlenhydrat].Cells[istFixiert.Index].Value = false;
                                }
                                break;
                            case UC_KlientVorgaben.VorgabenEnum.Kohlenhydrat:
                                makeCellWritable(gridRow[VorgabenEnum.Kohlenhydrat].Cells[Energie_Prozent.Index], (bool)ck_fixiert.Value == false);
                                if ((bool)ck_fixiert.Value == true)
                                {
                                    makeCellWritable(gridRow[VorgabenEnum.Protein].Cells[Energie_Prozent.Index], true);
                                    makeCellWritable(gridRow[VorgabenEnum.Fett].Cells[Energie_Prozent.Index], true);
                                    gridRow[VorgabenEnum.Fett].Cells[istFixiert.Index].Value = false;
                                    gridRow[VorgabenEnum.Protein].Cells[istFixiert.Index].Value = false;
                                }
                                break;
                            // Rows other than the three macronutrient rows are ignored.
                            default:
                                break;
                        }
                }
            }
            catch (Exception ex)
            {
                // Any failure is shown in a message box, for example a null checkbox value. The
                // grid keeps whatever changes were made before the exception.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                this.disable_event = alt_disable_event;
            }            
        }

        /// <summary>
        /// Applies the same one-fixed-row rule to the fat split grid. It uses istFetteFixiert and
        /// FetteEnergie_Prozent over the mehrfach_unge_Fette, einfach_unge_Fette and
        /// gesaettigte_Fette rows.
        /// </summary>
        private void gv_Energieaufteilung_Fette_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (disable_event == true)
                return;
            if (e.RowIndex < 0)
                return;
            bool alt_disable_event = this.disable_event;
            this.disable_event = true;
            try
            {
                // Only the istFetteFixiert column triggers the rule.
                if (e.ColumnIndex == istFetteFixiert.Index)
                {
                    DataGridViewCell vorgabe = gv_Energieaufteilung_Fette.Rows[e.RowIndex].Cells[Energieaufteilung_Fett_Enum.Index];
                    DataGridViewCell ck_fixiert = gv_Energieaufteilung_Fette.Rows[e.RowIndex].Cells[istFetteFixiert.Index];

                    if (vorgabe != null && vorgabe.Value != null)
                        switch ((UC_KlientVorgaben.VorgabenEnum)vorgabe.Value)
                        {
                            case UC_KlientVorgaben.VorgabenEnum.mehrfach_unge_Fette:
                                // The flag is true exactly when this row's box is now unticked.
                                // The cast needs a bool in the checkbox cell.
                                makeCellWritable(gridRow[VorgabenEnum.mehrfach_unge_Fette].Cells[FetteEnergie_Prozent.Index], (bool)ck_fixiert.Value == false);
                                if ((bool)ck_fixiert.Value == true)
                                {
                                    makeCellWritable(gridRow[VorgabenEnum.einfach_unge_Fette].Cells[FetteEnergie_Prozent.Index], true);
                                    makeCellWritable(gridRow[VorgabenEnum.gesaettigte_Fette].Cells[FetteEnergie_Prozent.Index], true);
                                    gridRow[VorgabenEnum.einfach_unge_Fette].Cells[istFetteFixiert.Index].Value = false;
                                    gridRow[VorgabenEnum.gesaettigte_Fette].Cells[istFetteFixiert.Index].Value = false;
                                }
                                break;
                            case UC_KlientVorgaben.VorgabenEnum.einfach_unge_Fette:
                                makeCellWritable(gridRow[VorgabenEnum.einfach_unge_Fette].Cells[FetteEnergie_Prozent.Index], (bool)ck_fixiert.Value == false);
                                if ((bool)ck_fixiert.Value == true)
                                {
                                    makeCellWritable(gridRow[VorgabenEnum.mehrfach_unge_Fette].Cells[FetteEnergie_Prozent.Index], true);
                                    makeCellWritable(gridRow[VorgabenEnum.gesaettigte_Fette].Cells[FetteEnergie_Prozent.Index], true);
                                    gridRow[VorgabenEnum.mehrfach_unge_Fette].Cells[istFetteFixiert.Index].Value = false;
                                    gridRow[VorgabenEnum.gesaettigte_Fette].Cells[istFetteFixiert.Index].Value = false;
                                }
                                break;
                            case UC_KlientVorgaben.VorgabenEnum.gesaettigte_Fette:
                                makeCellWritable(gridRow[VorgabenEnum.gesaettigte_Fette].Cells[FetteEnergie_Prozent.Index], (bool)ck_fixiert.Value == false);
                                if ((bool)ck_fixiert.Value == true)
                                {
                                    makeCellWritable(gridRow[VorgabenEnum.mehrfach_unge_Fette].Cells[FetteEnergie_Prozent.Index], true);
                                    makeCellWritable(gridRow[VorgabenEnum.einfach_unge_Fette].Cells[FetteEnergie_Prozent.Index], true);
                                    gridRow[VorgabenEnum.mehrfach_unge_Fette].Cells[istFetteFixiert.Index].Value = false;
                                    gridRow[VorgabenEnum.einfach_unge_Fette].Cells[istFetteFixiert.Index].Value = false;
                                }
                                break;
                            // Rows outside the three fat kinds are left untouched.
                            default:
                                break;
                        }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                this.disable_event = alt_disable_event;
            }            
        }

        /// <summary>
        /// Runs only after txt_Proteineingabe_Validating accepted the text. The parsed value serves
        /// only as a gate: when it parses, berechnenAlles reruns the whole calculation from the
        /// Energieaufteilung step.
        /// </summary>
        private void txt_Proteineingabe_Validated(object sender, EventArgs e)
        {
            Control txt = (Control)sender;
            if (disable_event == true)
                return;
            bool alt_disable_event = this.disable_event;
            this.disable_event = true;
            try
            {
                double prozent = 0;
                // AllowDecimalPoint on its own permits only digits and the current culture's
                // decimal separator. Under a German culture "1,8" parses as 1.8. Text with a sign,
                // spaces or group separators fails, and then nothing is recalculated.
                if (double.TryParse(txt.Text, System.Globalization.NumberStyles.AllowDecimalPoint,
                        System.Globalization.CultureInfo.CurrentCulture, out prozent))
                    berechnenAlles(UC_KlientVorgaben.RechenStartpunkt.Energieaufteilung);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                this.disable_event = alt_disable_event;
            }            
        }

        /// <summary>
        /// Redistributes the general energy split after a percent cell is committed. It runs only
        /// when that cell has no error text, is not read-only and its row carries a VorgabenEnum.
        /// </summary>
        private void gv_Energieaufteilung_Allg_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (disable_event == true)
                return;
            if (e.RowIndex < 0)
                return;
            bool alt_disable_event = this.disable_event;
            this.disable_event = true;
            try
            {
                DataGridViewCell vorgabe = gv_Energieaufteilung_Allg.Rows[e.RowIndex].Cells[Energieaufteilung_All_Enum.Index];
                DataGridViewCell energieanteil = gv_Energieaufteilung_Allg.Rows[e.RowIndex].Cells[Energie_Prozent.Index];

                // Error text left by gv_Energieaufteilung_Allg_CellValidating blocks
                // redistribution, so a value that failed the range check never reaches the
                // calculations.
                if (e.ColumnIndex == Energie_Prozent.Index && (string.IsNullOrWhiteSpace(energieanteil.ErrorText))
                    && (vorgabe != null) && (!energieanteil.ReadOnly) && vorgabe.Value != null)
                {
                    // The general split and the fat split are both recalculated for the edited row
                    // first. berechnenAlles then runs the full calculation from Energieaufteilung,
                    // after both steps.
                    bestimmeEnergieaufteilung((UC_KlientVorgaben.VorgabenEnum)vorgabe.Value);
                    bestimmeFetteEnergieaufteilung((UC_KlientVorgaben.VorgabenEnum)vorgabe.Value);
                    berechnenAlles(UC_KlientVorgaben.RechenStartpunkt.Energieaufteilung);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                this.disable_event = alt_disable_event;
            }            
        }

        /// <summary>
        /// The fat grid counterpart recalculates only the fat split and writes it back through
        /// eintragenFettEngerieaufteilung, without calling berechnenAlles. Unlike the general grid,
        /// it does not test the cell's error text.
        /// </summary>
        private void gv_Energieaufteilung_Fette_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (disable_event == true)
                return;
            if (e.RowIndex < 0)
                return;
            bool alt_disable_event = this.disable_event;
            this.disable_event = true;
            try
            {
                DataGridViewCell vorgabe = gv_Energieaufteilung_Fette.Rows[e.RowIndex].Cells[Energieaufteilung_Fett_Enum.Index];

                if (e.ColumnIndex == FetteEnergie_Prozent.Index)
                {
                    DataGridViewCell energieanteil = gv_Energieaufteilung_Fette.Rows[e.RowIndex].Cells[FetteEnergie_Prozent.Index];
                    // Read-only percent cells are skipped.
                    if ((vorgabe != null) && (!energieanteil.ReadOnly) && vorgabe.Value != null)
                    {
                        bestimmeFetteEnergieaufteilung((UC_KlientVorgaben.VorgabenEnum)vorgabe.Value);
                        eintragenFettEngerieaufteilung();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                this.disable_event = alt_disable_event;
            }            
        }

        /// <summary>
        /// Switches between entering protein in txt_Proteineingabe and setting it through the grid.
        /// Ticked, the box becomes editable and the Protein row is marked fixed. The other two rows
        /// are unmarked and their percent cells writable, and focus moves to the box. Unticked, the
        /// box becomes read-only and all three fixed checkboxes become writable again.
        /// </summary>
        private void ck_Proteinvorgabe_CheckedChanged(object sender, EventArgs e)
        {
            if (disable_event == true)
                return;
            bool alt_disable_event = this.disable_event;
            this.disable_event = true;
            try
            {
                // When the box is ticked, all three istFixiert cells end up with false passed to
                // makeCellWritable, and two of them are set again below.
                makeCellWritable(gridRow[VorgabenEnum.Protein].Cells[istFixiert.Index], ck_Proteinvorgabe.Checked == false);
                makeCellWritable(gridRow[VorgabenEnum.Fett].Cells[istFixiert.Index], ck_Proteinvorgabe.Checked == false);
                makeCellWritable(gridRow[VorgabenEnum.Kohlenhydrat].Cells[istFixiert.Index], ck_Proteinvorgabe.Checked == false);
                txt_Proteineingabe.ReadOnly = ck_Proteinvorgabe.Checked == false;
                if (ck_Proteinvorgabe.Checked == true)
                {
                    // These Value writes run while disable_event is true.
                    // gv_Energieaufteilung_Allg_CellValueChanged returns at once and does not
                    // apply its own unticking.
                    gridRow[VorgabenEnum.Protein].Cells[istFixiert.Index].Value = true;
                    gridRow[VorgabenEnum.Fett].Cells[istFixiert.Index].Value = false;
                    gridRow[VorgabenEnum.Kohlenhydrat].Cells[istFixiert.Index].Value = false;
                    makeCellWritable(gridRow[VorgabenEnum.Protein].Cells[Energie_Prozent.Index], false);
                    makeCellWritable(gridRow[VorgabenEnum.Fett].Cells[istFixiert.Index], false);
                    makeCellWritable(gridRow[VorgabenEnum.Kohlenhydrat].Cells[istFixiert.Index], false);
                    makeCellWritable(gridRow[VorgabenEnum.Fett].Cells[Energie_Prozent.Index], true);
                    makeCellWritable(gridRow[VorgabenEnum.Kohlenhydrat].Cells[Energie_Prozent.Index], true);
                    // Selecting the whole text lets the first keystroke replace the old amount.
                    txt_Proteineingabe.Focus();
                    txt_Proteineingabe.SelectAll();
                }
                else
                {
                    // Passes true only when the Protein row's istFixiert value is false. That
                    // value must be a boxed bool, or the cast throws into the catch.
                    makeCellWritable(gridRow[VorgabenEnum.Protein].Cells[Energie_Prozent.Index], (bool)gridRow[VorgabenEnum.Protein].Cells[istFixiert.Index].Value == false);
                    makeCellWritable(gridRow[VorgabenEnum.Protein].Cells[istFixiert.Index], true);
                    makeCellWritable(gridRow[VorgabenEnum.Fett].Cells[istFixiert.Index], true);
                    makeCellWritable(gridRow[VorgabenEnum.Kohlenhydrat].Cells[istFixiert.Index], true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                this.disable_event = alt_disable_event;
            }            
        }

        /// <summary>
        /// Recalculates from the Sportzuschlag step only when a sport is selected and its duration
        /// box has text. Clearing the selection (SelectedIndex -1) or choosing a sport before a
        /// duration does nothing. cb_SportArt2 to cb_SportArt4 repeat this with their own duration
        /// boxes.
        /// </summary>
        private void cb_SportArt1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (disable_event == true)
                return;
            bool alt_disable_event = this.disable_event;
            this.disable_event = true;
            try
            {
                // Only emptiness is tested here; txt_Dauer_Sport_Validating has already checked
                // the duration text.
                if (cb_SportArt1.SelectedIndex >= 0 && txt_Dauer_Sport1.Text != string.Empty)
                    berechnenAlles(UC_KlientVorgaben.RechenStartpunkt.Sportzuschlag);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                this.disable_event = alt_disable_event;
            }            
        }

        private void cb_SportArt2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (disable_event == true)
                return;
            bool alt_disable_event = this.disable_event;
            this.disable_event = true;
            try
            {
                if (cb_SportArt2.SelectedIndex >= 0 && txt_Dauer_Sport2.Text != string.Empty)
                    berechnenAlles(UC_KlientVorgaben.RechenStartpunkt.Sportzuschlag);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                this.disable_event = alt_disable_event;
            }            
        }

        private void cb_SportArt3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (disable_event == true)
                return;
            bool alt_disable_event = this.disable_event;
            this.disable_event = true;
            try
            {
                if (cb_SportArt3.SelectedIndex >= 0 && txt_Dauer_Sport3.Text != string.Empty)
                    berechnenAlles(UC_KlientVorgaben.RechenStartpunkt.Sportzuschlag);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                this.disable_event = alt_disable_event;
            }            
        }

        private void cb_SportArt4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (disable_event == true)
                return;
            bool alt_disable_event = this.disable_event;
            this.disable_event = true;
            try
            {
                if (cb_SportArt4.SelectedIndex >= 0 && txt_Dauer_Sport4.Text != string.Empty)
                    berechnenAlles(UC_KlientVorgaben.RechenStartpunkt.Sportzuschlag);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                this.disable_event = alt_disable_event;
            }            
        }

        /// <summary>
        /// Shared by the duration boxes and never reads sender. Every validated duration reruns the
        /// calculation from Sportzuschlag, including an empty box, which Validating lets through.
        /// </summary>
        private void txt_Dauer_Sport_Validated(object sender, EventArgs e)
        {
            if (disable_event == true)
                return;
            bool alt_disable_event = this.disable_event;
            this.disable_event = true;
            try
            {
                berechnenAlles(UC_KlientVorgaben.RechenStartpunkt.Sportzuschlag);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                this.disable_event = alt_disable_event;
            }            
        }

        /// <summary>
        /// Checks the protein amount in g/kg body weight. A read-only box returns at once, and
        /// finally then clears any old error because Cancel is still false. Text that double.Parse
        /// rejects, such as empty text, throws and reaches the catch.
        /// </summary>
        private void txt_Proteineingabe_Validating(object sender, CancelEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            try
            {
                if (txt.ReadOnly == true)
                    return;
                // Uses the same styles and culture as the TryParse in
                // txt_Proteineingabe_Validated, so text accepted here also passes that parse.
                double prozent = double.Parse(txt.Text, System.Globalization.NumberStyles.AllowDecimalPoint,
                    System.Globalization.CultureInfo.CurrentCulture);
                if (prozent < 0)
                {
                    this.errorProviderEnergie.SetError(txt, "negative Eiweiß-Vorgaben sind nicht zulässig");
                    e.Cancel = true;
                }
                // If the weight is missing or zero, or the target energy is missing, no
                // limit can be computed. Input is then refused outright rather than accepted
                // unchecked.
                if (parametertab.ContainsKey(ParEnum.P_Allg_Ziel_Energierichtwert_kcal) == true && parametertab.ContainsKey(ParEnum.P_Allg_Körpergewicht_kg) == true && (double)parametertab[ParEnum.P_Allg_Körpergewicht_kg] > 0)
                {
                    // The upper limit is the target energy in kJ divided by 17 kJ per gram of
                    // protein, divided by body weight, giving g/kg. For example, 8400 kJ / 17 ≈
                    // 494 g, and 494 g / 70 kg ≈ 7.06 g/kg. Any value above that would need more
                    // than the whole energy target to come from protein.
                    double proteinmaximum = (double)Formeln.berech_Kcal_zuKj(Convert.ToDouble(parametertab[ParEnum.P_Allg_Ziel_Energierichtwert_kcal]))
                                            / 17.0
                                            / (double)parametertab[ParEnum.P_Allg_Körpergewicht_kg];
                    if (prozent > proteinmaximum)
                    {
                        // {1:f2} shows the limit with two decimals in the current culture, for
                        // example 7,06 under a German culture.
                        this.errorProviderEnergie.SetError(txt, string.Format("der eingegebene Wert {0} ist zu groß, der größte zulässige Wert beträgt: {1:f2} g/kg KG",
                            prozent, proteinmaximum));
                        e.Cancel = true;
                    }
                }
                else
                {
                    // Setting e.Cancel keeps focus in the box until body weight and target energy
                    // are present or the box becomes read-only.
                    this.errorProviderEnergie.SetError(txt, "derzeit keine Eingabe möglich (unvollständige Angaben zu Körpergewicht und Zielenergierichtwert)");
                    e.Cancel = true;
                }
            }
            catch (Exception x)
            {
                // The exception message, for example a parse error, is shown beside the box, and
                // focus is held.
                this.errorProviderEnergie.SetError(txt, x.Message);
                e.Cancel = true;
            }
            finally
            {
                // The error is cleared only when the input was accepted, so any message set above
                // stays visible while focus is held.
                if (!e.Cancel)
                    this.errorProviderEnergie.SetError(txt, null);
            }
        }

        /// <summary>
        /// Checks a percent in the general split in two stages. First it checks 0 to 100, which
        /// relies on dgvcValidateDouble reporting through the cell's ErrorText. Only if that stage
        /// left no error does it check 0 to bestimmeMaxProzent for the row. If that returned 60,
        /// for example, 75 would pass the first stage and fail the second.
        /// </summary>
        private void gv_Energieaufteilung_Allg_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex == Energie_Prozent.Index)
            {
                DataGridViewCell vorgabe = gv_Energieaufteilung_Allg.Rows[e.RowIndex].Cells[Energieaufteilung_All_Enum.Index];
                DataGridViewCell energieanteil = gv_Energieaufteilung_Allg.Rows[e.RowIndex].Cells[Energie_Prozent.Index];
                // Rows without a VorgabenEnum in the first column are not checked at all.
                if (vorgabe != null && vorgabe.Value != null)
                {
                    dgvcValidateDouble(e, energieanteil, 0, 100);
                    if (string.IsNullOrWhiteSpace(energieanteil.ErrorText))
                    {
                        double maxprozent = bestimmeMaxProzent((UC_KlientVorgaben.VorgabenEnum)vorgabe.Value);
                        dgvcValidateDouble(e, energieanteil, 0, maxprozent);
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same two-stage check to the fat split grid, with bestimmeMaxFettProzent as
        /// the row-specific upper bound.
        /// </summary>
        private void gv_Energieaufteilung_Fette_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Header-row events carry RowIndex -1 and are ignored.
            if (e.RowIndex < 0)
                return;
            if (e.ColumnIndex == FetteEnergie_Prozent.Index)
            {
                DataGridViewCell vorgabe = gv_Energieaufteilung_Fette.Rows[e.RowIndex].Cells[Energieaufteilung_Fett_Enum.Index];
                DataGridViewCell energieanteil = gv_Energieaufteilung_Fette.Rows[e.RowIndex].Cells[FetteEnergie_Prozent.Index];
                if (vorgabe != null && vorgabe.Value != null)
                {
                    dgvcValidateDouble(e, energieanteil, 0, 100);
                    if (string.IsNullOrWhiteSpace(energieanteil.ErrorText))
                    {
                        double maxprozent = bestimmeMaxFettProzent((UC_KlientVorgaben.VorgabenEnum)vorgabe.Value);
                        dgvcValidateDouble(e, energieanteil, 0, maxprozent);
                    }
                }
            }
        }

        /// <summary>
        /// Empty text is accepted and means no duration. Otherwise the text must be an integer from
        /// 0 to 7*24*60 = 10080. int.TryParse with default styles allows surrounding whitespace and
        /// a leading sign, so "-5" parses and the range test rejects it.
        /// </summary>
        private void txt_Dauer_Sport_Validating(object sender, CancelEventArgs e)
        {
            Control txt = (Control)sender;
            try
            {
                if(!string.IsNullOrWhiteSpace(txt.Text))
                {
                    int dauer;
                    if(!int.TryParse(txt.Text, out dauer))
                    {
                        this.errorProviderEnergie.SetError(txt, "Bitte geben Sie eine sinnvolle Dauer an!");
                        e.Cancel = true;
                    }
                    else if (dauer < 0 || dauer > 7 * 24 * 60)
                    {
                        this.errorProviderEnergie.SetError(txt, "Bitte geben Sie eine sinnvolle Dauer an!");            
                        e.Cancel = true;
                    }
                }
            }
            catch
            {
                // Any unexpected exception gets the same message as an invalid duration and holds
                // focus.
                this.errorProviderEnergie.SetError(txt, "Bitte geben Sie eine sinnvolle Dauer an!");
                e.Cancel = true;
            }
            finally
            {
                // The error marker is cleared only for accepted input.
                if(!e.Cancel)
                    this.errorProviderEnergie.SetError(txt, null);
            }
            
        }

        /// <summary>
        /// Sets plausibility ranges for the ES_Wert cells of the energy balance grid by row:
        /// Körpergröße 20 to 300, Gewicht 0.5 to 600 and PAL 1.2 to 2.5. The Grundumsatz rows are
        /// bounded relative to the matching GrundumsatzTELROBEX row, and other rows are not
        /// checked.
        /// </summary>
        private void gv_Energiebilanz_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            if (e.ColumnIndex == ES_Wert.Index)
            {
                DataGridViewCell vorgabe = gv_Energiebilanz.Rows[e.RowIndex].Cells[ES_ID.Index];
                DataGridViewCell wert = gv_Energiebilanz.Rows[e.RowIndex].Cells[ES_Wert.Index];
                if (vorgabe != null && vorgabe.Value != null)
                    switch ((UC_KlientVorgaben.VorgabenEnum)vorgabe.Value)
                    {
                        case UC_KlientVorgaben.VorgabenEnum.Körpergröße:
                            dgvcValidateDouble(e, wert, 20, 300);
                            break;
                        case UC_KlientVorgaben.VorgabenEnum.Gewicht:
                            dgvcValidateDouble(e, wert, 0.5, 600);
                            break;
                        case UC_KlientVorgaben.VorgabenEnum.PAL:
                            dgvcValidateDouble(e, wert, 1.2, 2.5);
                            break;
                        case UC_KlientVorgaben.VorgabenEnum.Grundumsatz_kcal:
                            // The allowed range runs from a third of the rounded reference value
                            // to three times the reference, rounded. For a reference of 1500.4,
                            // that gives 1500 / 3 = 500 up to round(4501.2) = 4501. The reference
                            // cell must hold a boxed double, and this handler has no catch.
                            double grundumsatzkcal = (double)gridRow[UC_KlientVorgaben.VorgabenEnum.GrundumsatzTELROBEX_kcal].Cells[ES_Wert.Index].Value;
                            dgvcValidateDouble(e, wert, Math.Round(grundumsatzkcal, 0) / 3.0, Math.Round(grundumsatzkcal * 3.0, 0));
                            break;
                        case UC_KlientVorgaben.VorgabenEnum.Grundumsatz_kJ:
                            // The kJ row uses the same third-to-triple range, based on
                            // GrundumsatzTELROBEX_kJ.
                            double grundumsatzkj = (double)gridRow[UC_KlientVorgaben.VorgabenEnum.GrundumsatzTELROBEX_kJ].Cells[ES_Wert.Index].Value;
                            dgvcValidateDouble(e, wert,  Math.Round(grundumsatzkj, 0) / 3.0, Math.Round(grundumsatzkj * 3.0, 0));
                            break;
                        default:
                            break;
                    }
            }
        }

        /// <summary>
        /// Sets the ES_Wert_Energierechner ranges by row. Energiereduktion is capped by the current
        /// Energieverbrauch value in the same unit. Energiezuschlag has fixed ranges.
        /// Tage_bis_Zielgewicht must be at least a minimum number of days derived from the planned
        /// weight change.
        /// </summary>
        private void gv_Energierechner_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            double grenze = 0;
            if (e.RowIndex < 0)
                return;
            if (e.ColumnIndex == ES_Wert_Energierechner.Index)
            {
                DataGridViewCell vorgabe = gv_Energierechner.Rows[e.RowIndex].Cells[ES_ID_Energierechner.Index];
                DataGridViewCell wert = gv_Energierechner.Rows[e.RowIndex].Cells[ES_Wert_Energierechner.Index];
                if (vorgabe != null && vorgabe.Value != null)
                    switch ((UC_KlientVorgaben.VorgabenEnum)vorgabe.Value)
                    {
                        case UC_KlientVorgaben.VorgabenEnum.Zielgewicht:
                            dgvcValidateDouble(e, wert, 0.5, 600);
                            break;
                        case UC_KlientVorgaben.VorgabenEnum.Energiereduktion_kcal:
                            // When the Energieverbrauch_kcal cell is empty, grenze stays at its
                            // initial 0 and becomes the upper bound.
                            if (gridRow[UC_KlientVorgaben.VorgabenEnum.Energieverbrauch_kcal].Cells[ES_Wert.Index].Value != null)
                                grenze = Convert.ToDouble(gridRow[UC_KlientVorgaben.VorgabenEnum.Energieverbrauch_kcal].Cells[ES_Wert.Index].Value);
                            dgvcValidateDouble(e, wert, 10, grenze);
                            break;
                        case UC_KlientVorgaben.VorgabenEnum.Energiezuschlag_kcal:
                            dgvcValidateDouble(e, wert, 10, 20000);
                            break;
                        case UC_KlientVorgaben.VorgabenEnum.Energiezuschlag_kJ:
                            dgvcValidateDouble(e, wert, 40, 20000);
                            break;
                        case UC_KlientVorgaben.VorgabenEnum.Energiereduktion_kJ:
                            // The kJ reduction is capped by Energieverbrauch_kJ, with a lower
                            // bound of 40.
                            if (gridRow[UC_KlientVorgaben.VorgabenEnum.Energieverbrauch_kJ].Cells[ES_Wert.Index].Value != null)
                                grenze = Convert.ToDouble(gridRow[UC_KlientVorgaben.VorgabenEnum.Energieverbrauch_kJ].Cells[ES_Wert.Index].Value);
                            dgvcValidateDouble(e, wert, 40, grenze);
                            break;
                        // dauertag is the target weight minus the current weight. For a loss, the
                        // minimum is round(loss * 7000 / consumption + 0.5). For a gain, it is
                        // round(gain * 7000 / 5000 + 0.5). For example, 70 to 66 kg at 2500 kcal
                        // gives 11.2 + 0.5 = 11.7, so at least 12 days. A gain from 70 to 73 gives
                        // 4.2 + 0.5 = 4.7, so at least 5 days.
                        case UC_KlientVorgaben.VorgabenEnum.Tage_bis_Zielgewicht:
                            double grenze2 = 1;
                            double grenze1 = 0;
                            if (gridRow[UC_KlientVorgaben.VorgabenEnum.Energieverbrauch_kcal].Cells[ES_Wert.Index].Value != null)
                                grenze1 = Convert.ToDouble(gridRow[UC_KlientVorgaben.VorgabenEnum.Energieverbrauch_kcal].Cells[ES_Wert.Index].Value);

                            double dauertag = (string.IsNullOrWhiteSpace(gridRow[UC_KlientVorgaben.VorgabenEnum.Zielgewicht].Cells[ES_Wert.Index].ErrorText) ?
                                Convert.ToDouble(gridRow[UC_KlientVorgaben.VorgabenEnum.Zielgewicht].Cells[ES_Wert.Index].Value) : 
                                Convert.ToDouble(gridRow[UC_KlientVorgaben.VorgabenEnum.Zielgewicht].Cells[ES_Wert.Index].Tag))
                                - (string.IsNullOrWhiteSpace(gridRow[UC_KlientVorgaben.VorgabenEnum.Gewicht].Cells[ES_Wert.Index].ErrorText) ?
                                Convert.ToDouble(gridRow[UC_KlientVorgaben.VorgabenEnum.Gewicht].Cells[ES_Wert.Index].Value) :
                                Convert.ToDouble(gridRow[UC_KlientVorgaben.VorgabenEnum.Gewicht].Cells[ES_Wert.Index].Tag));
                            if(dauertag < 0)
                                grenze2 = Math.Round(-dauertag * 7000.0 / grenze1 + 0.5, 0);
                            else
                                grenze2 = Math.Round(dauertag * 7000.0 / 5000 + 0.5, 0);

                            // The upper bound is fixed at 5000 days whatever the weight change.
                            dgvcValidateDouble(e, wert, grenze2, 5000);
                            break;
                        default:
                            break;
                    }
            }
        }

        /// <summary>
        /// Checks an entered reference value against 0 and the row's obererGrenzwert. Empty input
        /// is accepted without any check.
        /// </summary>
        private void gv_Referenzwerte_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            try
            {
                if (e.ColumnIndex == wirksameVorgabe.Index)
                {
                    DataGridViewCell kürzel = gv_Referenzwerte.Rows[e.RowIndex].Cells[Inhaltstoff_Kuerzel.Index];
                    DataGridViewCell wert = gv_Referenzwerte.Rows[e.RowIndex].Cells[wirksameVorgabe.Index];

                    // Clearing the error first means a cell that was flagged before is clean again
                    // when its input is emptied or becomes valid.
                    wert.ErrorText = string.Empty;

                    if (kürzel != null && e.FormattedValue != null && !string.IsNullOrWhiteSpace(e.FormattedValue.ToString()))
                    {
                        double grenze = double.MaxValue; // es gibt einen Wert, der nicht überschritten werden sollte
                        if (gv_Referenzwerte.Rows[e.RowIndex].Cells[obererGrenzwert.Index].Value != null &&
                                          gv_Referenzwerte.Rows[e.RowIndex].Cells[obererGrenzwert.Index].Value.ToString() != string.Empty)
                            grenze = Convert.ToDouble(gv_Referenzwerte.Rows[e.RowIndex].Cells[obererGrenzwert.Index].Value);

                        dgvcValidateDouble(e, wert, 0, grenze);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// A clicked checkbox cell otherwise stays dirty until the user leaves the cell. Committing
        /// at once makes CellValueChanged fire on the click, so the one-fixed-row rule takes effect
        /// right away. Only checkbox cells are committed this way; text cells commit normally.
        /// </summary>
        private void gv_Energieaufteilung_Allg_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            //wenn der Focus in den Checkboxen ist
            //commit eine checkbox change
            if (gv_Energieaufteilung_Allg.IsCurrentCellDirty && gv_Energieaufteilung_Allg.CurrentCell.GetType() == typeof(DataGridViewCheckBoxCell))
            {
                gv_Energieaufteilung_Allg.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Does the same immediate commit for the fat grid's checkbox cells.
        /// </summary>
        private void gv_Energieaufteilung_Fette_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            //wenn der Focus in den Checkboxen ist
            //commit eine checkbox change
            if (gv_Energieaufteilung_Fette.IsCurrentCellDirty && gv_Energieaufteilung_Fette.CurrentCell.GetType() == typeof(DataGridViewCheckBoxCell))
            {
                gv_Energieaufteilung_Fette.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// The DataGridView reuses its editing control across edits. Removing the handler before
        /// adding it keeps one subscription instead of adding another on every edit. The cast
        /// expects a text box editing control.
        /// </summary>
        private void gv_Inhalsstoffe_EditingControlShowing(object sender,
                              DataGridViewEditingControlShowingEventArgs e)
        {
            //da die Zell-Edits abgebrochen werden und dadurch die CellValidate-Ereignisse zum Stoppen gebracht werden müssen 
            //sowie der alte Wert zurückgesetzt werden muss,
            //kann es nicht über die normalen CellValidate-Ereignisse geregelt werden, sondern muss in der gesamten View geregelt werden.
            DataGridViewTextBoxEditingControl txtBox;
            txtBox = (DataGridViewTextBoxEditingControl)e.Control;

            txtBox.KeyUp -= new KeyEventHandler(gv_Inhalsstoffe_KeyPress);
            txtBox.KeyUp += new KeyEventHandler(gv_Inhalsstoffe_KeyPress);
        }

        /// <summary>
        /// Despite its name, this handler is attached to KeyUp. KeyData must match Escape or Ctrl+Z
        /// exactly, so other modifier keys prevent the match. It does nothing when no row is
        /// selected.
        /// </summary>
        private void gv_Inhalsstoffe_KeyPress(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape || e.KeyData == (Keys.Z | Keys.Control))
            {
                if (gv_Referenzwerte.SelectedRows.Count == 0)
                    return;
                // Eingabe der Esc-Taste oder des Tastenkombinationsstrg + z: Zelle wird wieder mit dem ursprünglichen Wert gefüllt.
                // Muss an dieser Stelle passieren, im eigentlichen Event untergehen. 
                ((DataGridViewTextBoxEditingControl)sender).Text = gv_Referenzwerte.CurrentRow.Cells[wirksameVorgabe.Index].Tag.ToString();
            }
        }

    }

}
