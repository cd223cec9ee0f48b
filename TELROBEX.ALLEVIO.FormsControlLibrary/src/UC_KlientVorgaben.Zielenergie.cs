/*
 * Recomputes the energy calculator rows of the client targets grid from the stored current weight
 * and the target weight cell, and stores the resulting target energy in the shared parameter
 * table. Three cases are handled: target equals weight (no change), target above weight (a daily
 * surplus), and target below weight (a daily reduction). In the last two cases an entered amount
 * yields the day count, or an entered day count yields the amount, through the Formeln helpers;
 * these read and write parametertab. A zero entry falls back to a default of 500 kcal. When the
 * stored target changes, dependent references are refreshed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.TELROBEXSystem;
using TELROBEX.ALLEVIO.Lib;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_KlientVorgaben : UC_Vorlage
    {
        /// <summary>
        /// Recomputes the target energy rows from current weight (P_Allg_Körpergewicht_kg) and the
        /// target weight cell. typ picks what is derived: berechneDauer takes the entered surplus
        /// or reduction and derives the days, berechneAenderung takes the entered days and derives
        /// the surplus or reduction, automatisch uses a default of 500 kcal.
        /// </summary>
        private void berechneZielenergie(ZielenergieBerechnungstyp typ)
        {

            // The flag is saved and set so that code checking disable_event sees it set while many
            // cells are rewritten below. Restoring the saved value in finally, instead of clearing
            // it, keeps a caller's own setting intact.
            bool disable_event_temp = disable_event;
            disable_event = true;
            try
            {
                // Without a stored weight the current weight is 0.0. Any positive target then
                // counts as a gain.
                Double Gewicht;
                if (parametertab.ContainsKey(ParEnum.P_Allg_Körpergewicht_kg))
                    Gewicht = Convert.ToDouble(parametertab[ParEnum.P_Allg_Körpergewicht_kg]);
                else
                    Gewicht = 0.0;
                double Zielgewicht = 0;
                // The cell value is turned into text and parsed with the current culture. Text
                // that does not parse (for example "abc") leads to the no-change case below.
                if (!Double.TryParse(gridRow[VorgabenEnum.Zielgewicht].Cells[ES_Wert_Energierechner.Index].Value.ToString(), out Zielgewicht))
                {
                    // Resets the unreadable cell to the stored weight, or to empty text when no
                    // weight is stored. Zielgewicht then equals Gewicht, so the equal branch runs.
                    gridRow[VorgabenEnum.Zielgewicht].Cells[ES_Wert_Energierechner.Index].Value = parametertab.ContainsKey(ParEnum.P_Allg_Körpergewicht_kg) ? parametertab[ParEnum.P_Allg_Körpergewicht_kg] : String.Empty;
                    Zielgewicht = Gewicht;
                }
                // Exact double equality. A target of 70.0 against a weight of 70.0 hides every
                // delta row, and the target energy becomes the plain consumption.
                if (Zielgewicht == Gewicht)
                { 
                    gridRow[VorgabenEnum.Energiereduktion_kcal].Visible = false;
                    gridRow[VorgabenEnum.Energiereduktion_kJ].Visible = false;
                    gridRow[VorgabenEnum.Energiezuschlag_kcal].Visible = false;
                    gridRow[VorgabenEnum.Energiezuschlag_kJ].Visible = false;
                    gridRow[VorgabenEnum.Tage_bis_Zielgewicht].Visible = false;
                    // The istAusgeblendet_Energierechner cells record the hidden state in the grid
                    // data, separately from the row's Visible property.
                    gridRow[VorgabenEnum.Energiereduktion_kcal].Cells[istAusgeblendet_Energierechner.Index].Value = true;
                    gridRow[VorgabenEnum.Energiereduktion_kJ].Cells[istAusgeblendet_Energierechner.Index].Value = true;
                    gridRow[VorgabenEnum.Energiezuschlag_kcal].Cells[istAusgeblendet_Energierechner.Index].Value = true;
                    gridRow[VorgabenEnum.Energiezuschlag_kJ].Cells[istAusgeblendet_Energierechner.Index].Value = true;
                    gridRow[VorgabenEnum.Energiereduktion_kcal].Cells[ES_Wert_Energierechner.Index].Value = 0;
                    gridRow[VorgabenEnum.Energiereduktion_kJ].Cells[ES_Wert_Energierechner.Index].Value = 0;
                    gridRow[VorgabenEnum.Energiezuschlag_kcal].Cells[ES_Wert_Energierechner.Index].Value = 0;
                    gridRow[VorgabenEnum.Energiezuschlag_kJ].Cells[ES_Wert_Energierechner.Index].Value = 0;
                    gridRow[VorgabenEnum.Tage_bis_Zielgewicht].Cells[ES_Wert_Energierechner.Index].Value = 0;
                    // With no weight change the target energy is the consumption value copied
                    // unchanged, in both units.
                    gridRow[VorgabenEnum.Zielenergierichtwert_kcal].Cells[ES_Wert_Energierechner.Index].Value = gridRow[VorgabenEnum.Energieverbrauch_kcal].Cells[ES_Wert.Index].Value;
                    gridRow[VorgabenEnum.Zielenergierichtwert_kJ].Cells[ES_Wert_Energierechner.Index].Value = gridRow[VorgabenEnum.Energieverbrauch_kJ].Cells[ES_Wert.Index].Value;
                }
                else if (Zielgewicht > Gewicht)
                {
                    // Gain case: the surplus rows are marked shown and the reduction rows hidden.
                    // Only one unit row is visible, chosen by the kcal radio button.
                    gridRow[VorgabenEnum.Energiezuschlag_kcal].Cells[istAusgeblendet_Energierechner.Index].Value = false;
                    gridRow[VorgabenEnum.Energiezuschlag_kJ].Cells[istAusgeblendet_Energierechner.Index].Value = false;
                    gridRow[VorgabenEnum.Energiereduktion_kcal].Cells[istAusgeblendet_Energierechner.Index].Value = true;
                    gridRow[VorgabenEnum.Energiereduktion_kJ].Cells[istAusgeblendet_Energierechner.Index].Value = true;
                    gridRow[VorgabenEnum.Energiezuschlag_kcal].Visible = rb_Anz_kcal.Checked;
                    gridRow[VorgabenEnum.Energiezuschlag_kJ].Visible = !rb_Anz_kcal.Checked;
                    gridRow[VorgabenEnum.Energiereduktion_kcal].Visible = false;
                    gridRow[VorgabenEnum.Energiereduktion_kJ].Visible = false;
                    gridRow[VorgabenEnum.Tage_bis_Zielgewicht].Visible = true;
                    // Duration mode takes the entered kcal surplus and derives the number of days.
                    if (typ == ZielenergieBerechnungstyp.berechneDauer)
                    {
                        double zuschlag = Convert.ToDouble(gridRow[VorgabenEnum.Energiezuschlag_kcal].Cells[ES_Wert_Energierechner.Index].Value);
                        // A zero surplus changes typ to automatisch, so the default block after
                        // this if/else chain runs instead.
                        if (zuschlag == 0)
                            typ = ZielenergieBerechnungstyp.automatisch;
                        else
                        {
                            // The kJ cell is always derived from the kcal entry, so both units
                            // agree after a recompute.
                            gridRow[VorgabenEnum.Energiezuschlag_kJ].Cells[ES_Wert_Energierechner.Index].Value = Math.Round(Formeln.berech_Kcal_zuKj(zuschlag));
                            parametertab[ParEnum.R_zielGewicht] = Zielgewicht;
                            parametertab[ParEnum.EnergieZuschlag] = zuschlag;
                            // Needs R_zielGewicht and EnergieZuschlag set first. The table is
                            // passed both as input and by ref, and the result is read back from
                            // R_anzahlTage. Convert.ToInt32 rounds that value; 42.5 becomes 42,
                            // since it rounds to even.
                            Formeln.berechnenTageBisGewicht(parametertab, ref parametertab);
                            gridRow[VorgabenEnum.Tage_bis_Zielgewicht].Cells[ES_Wert_Energierechner.Index].Value = Convert.ToInt32(parametertab[ParEnum.R_anzahlTage]);
                            // Target energy = consumption + surplus. Example: 2000 kcal
                            // consumption and a 300 kcal surplus give 2300 kcal.
                            gridRow[VorgabenEnum.Zielenergierichtwert_kcal].Cells[ES_Wert_Energierechner.Index].Value = Convert.ToDouble(gridRow[VorgabenEnum.Energieverbrauch_kcal].Cells[ES_Wert.Index].Value) + zuschlag;
                            gridRow[VorgabenEnum.Zielenergierichtwert_kJ].Cells[ES_Wert_Energierechner.Index].Value = Math.Round(Convert.ToDouble(gridRow[VorgabenEnum.Energieverbrauch_kJ].Cells[ES_Wert.Index].Value) + Formeln.berech_Kcal_zuKj(zuschlag));
                        }
                    }
                    else if (typ == ZielenergieBerechnungstyp.berechneAenderung)
                    {
                        // Change mode takes the entered day count, rounded to a whole number, and
                        // derives the daily surplus. A count that rounds to 0 (for example 0.4)
                        // falls back to the default.
                        double aenderung = Math.Round(Convert.ToDouble(gridRow[VorgabenEnum.Tage_bis_Zielgewicht].Cells[ES_Wert_Energierechner.Index].Value));
                        if (aenderung == 0)
                            typ = ZielenergieBerechnungstyp.automatisch;
                        else
                        {
                            parametertab[ParEnum.R_anzahlTage] = aenderung;
                            // Reads R_anzahlTage and writes EnergieZuschlag and EnergieZuschlagKj,
                            // which fill both surplus cells below.
                            Formeln.berechnenNährwertBisGewicht(parametertab, ref parametertab);
                            gridRow[VorgabenEnum.Energiereduktion_kcal].Cells[ES_Wert_Energierechner.Index].Value = 0;
                            gridRow[VorgabenEnum.Energiereduktion_kJ].Cells[ES_Wert_Energierechner.Index].Value = 0;
                            gridRow[VorgabenEnum.Energiezuschlag_kcal].Cells[ES_Wert_Energierechner.Index].Value = parametertab[ParEnum.EnergieZuschlag];
                            gridRow[VorgabenEnum.Energiezuschlag_kJ].Cells[ES_Wert_Energierechner.Index].Value = parametertab[ParEnum.EnergieZuschlagKj];
                            // The (double) unboxing casts require both values to be stored as
                            // boxed doubles. Any other boxed type throws InvalidCastException, and
                            // the catch below reports it.
                            gridRow[VorgabenEnum.Zielenergierichtwert_kcal].Cells[ES_Wert_Energierechner.Index].Value = Convert.ToDouble(gridRow[VorgabenEnum.Energieverbrauch_kcal].Cells[ES_Wert.Index].Value) + (double)parametertab[ParEnum.EnergieZuschlag];
                            gridRow[VorgabenEnum.Zielenergierichtwert_kJ].Cells[ES_Wert_Energierechner.Index].Value = Convert.ToDouble(gridRow[VorgabenEnum.Energieverbrauch_kJ].Cells[ES_Wert.Index].Value) + (double)parametertab[ParEnum.EnergieZuschlagKj];
                        }
                    }
                    // Runs when the caller asked for automatisch, or when either mode above met a
                    // zero entry. Example: 2000 kcal consumption gives a surplus of 500 and a
                    // target of 2500 kcal.
                    if (typ == ZielenergieBerechnungstyp.automatisch)
                    {
                        gridRow[VorgabenEnum.Energiezuschlag_kcal].Cells[ES_Wert_Energierechner.Index].Value = 500;
                        gridRow[VorgabenEnum.Energiezuschlag_kJ].Cells[ES_Wert_Energierechner.Index].Value = Math.Round(Formeln.berech_Kcal_zuKj(500.0));
                        parametertab[ParEnum.R_zielGewicht] = Zielgewicht;
                        parametertab[ParEnum.EnergieZuschlag] = 500.0;
                        Formeln.berechnenTageBisGewicht(parametertab, ref parametertab);
                        gridRow[VorgabenEnum.Tage_bis_Zielgewicht].Cells[ES_Wert_Energierechner.Index].Value = Convert.ToInt32(parametertab[ParEnum.R_anzahlTage]);
                        gridRow[VorgabenEnum.Zielenergierichtwert_kcal].Cells[ES_Wert_Energierechner.Index].Value = Convert.ToDouble(gridRow[VorgabenEnum.Energieverbrauch_kcal].Cells[ES_Wert.Index].Value) + 500.0;
                        gridRow[VorgabenEnum.Zielenergierichtwert_kJ].Cells[ES_Wert_Energierechner.Index].Value = Math.Round(Convert.ToDouble(gridRow[VorgabenEnum.Energieverbrauch_kJ].Cells[ES_Wert.Index].Value) + Formeln.berech_Kcal_zuKj(500.0));
                    }
                }
                else
                {
                    // Loss case, the mirror of the gain case: the reduction rows are shown in the
                    // chosen unit and the surplus rows hidden.
                    gridRow[VorgabenEnum.Energiezuschlag_kcal].Cells[istAusgeblendet_Energierechner.Index].Value = true;
                    gridRow[VorgabenEnum.Energiezuschlag_kJ].Cells[istAusgeblendet_Energierechner.Index].Value = true;
                    gridRow[VorgabenEnum.Energiereduktion_kcal].Cells[istAusgeblendet_Energierechner.Index].Value = false;
                    gridRow[VorgabenEnum.Energiereduktion_kJ].Cells[istAusgeblendet_Energierechner.Index].Value = false;
                    gridRow[VorgabenEnum.Energiereduktion_kcal].Visible = rb_Anz_kcal.Checked;
                    gridRow[VorgabenEnum.Energiereduktion_kJ].Visible = !rb_Anz_kcal.Checked;
                    gridRow[VorgabenEnum.Energiezuschlag_kcal].Visible = false;
                    gridRow[VorgabenEnum.Energiezuschlag_kJ].Visible = false;
                    gridRow[VorgabenEnum.Tage_bis_Zielgewicht].Visible = true;
                    if (typ == ZielenergieBerechnungstyp.berechneDauer)
                    {
                        // Duration mode for a loss: the entered kcal reduction drives the day
                        // count. A zero entry falls through to the default below.
                        double reduktion = Convert.ToDouble(gridRow[VorgabenEnum.Energiereduktion_kcal].Cells[ES_Wert_Energierechner.Index].Value);
                        if (reduktion == 0)
                            typ = ZielenergieBerechnungstyp.automatisch;
                        else
                        {
                            // Despite the name, this holds the kcal consumption value, and the
                            // kcal reduction is compared against it.
                            double kj_grundumsatz = Convert.ToDouble(gridRow[VorgabenEnum.Energieverbrauch_kcal].Cells[ES_Wert.Index].Value);
                            if (reduktion > kj_grundumsatz) //kann nicht mehr reduzieren als der Energieverbrauch beträgt, sonst gibt es einen negativen Zielenergie-Wert
                            {
                                // Example: 1800 kcal consumption and an entered reduction of 2000
                                // cut the reduction to 1800. Both reduction cells are overwritten
                                // with the consumption values, and the target becomes 0.
                                reduktion = kj_grundumsatz;
                                gridRow[VorgabenEnum.Energiereduktion_kcal].Cells[ES_Wert_Energierechner.Index].Value = gridRow[VorgabenEnum.Energieverbrauch_kcal].Cells[ES_Wert.Index].Value;
                                gridRow[VorgabenEnum.Energiereduktion_kJ].Cells[ES_Wert_Energierechner.Index].Value = gridRow[VorgabenEnum.Energieverbrauch_kJ].Cells[ES_Wert.Index].Value;
                            }
                            // The reduction is stored as a positive amount under the same
                            // EnergieZuschlag key that the gain case uses for the surplus.
                            parametertab[ParEnum.EnergieZuschlag] = reduktion;
                            parametertab[ParEnum.R_zielGewicht] = Zielgewicht;
                            Formeln.berechnenTageBisGewicht(parametertab, ref parametertab);
                            gridRow[VorgabenEnum.Tage_bis_Zielgewicht].Cells[ES_Wert_Energierechner.Index].Value = Convert.ToInt32(parametertab[ParEnum.R_anzahlTage]);
                            // Target energy = consumption − reduction. Example: 2000 kcal − 500
                            // kcal = 1500 kcal.
                            gridRow[VorgabenEnum.Zielenergierichtwert_kcal].Cells[ES_Wert_Energierechner.Index].Value = Convert.ToDouble(gridRow[VorgabenEnum.Energieverbrauch_kcal].Cells[ES_Wert.Index].Value) - reduktion;
                            gridRow[VorgabenEnum.Zielenergierichtwert_kJ].Cells[ES_Wert_Energierechner.Index].Value = Math.Round(Convert.ToDouble(gridRow[VorgabenEnum.Energieverbrauch_kJ].Cells[ES_Wert.Index].Value) - Formeln.berech_Kcal_zuKj(reduktion));
                        }
                    }
                    else if (typ == ZielenergieBerechnungstyp.berechneAenderung)
                    {
                        // Same day-count input as in the gain case. A count that rounds to 0 falls
                        // back to the default reduction.
                        double aenderung = Math.Round(Convert.ToDouble(gridRow[VorgabenEnum.Tage_bis_Zielgewicht].Cells[ES_Wert_Energierechner.Index].Value));
                        if (aenderung == 0)
                            typ = ZielenergieBerechnungstyp.automatisch;
                        else
                        {
                            parametertab[ParEnum.R_anzahlTage] = aenderung;
                            // The amount this call returns for EnergieZuschlag is shown as the
                            // reduction and subtracted from consumption. The surplus cells are
                            // zeroed.
                            Formeln.berechnenNährwertBisGewicht(parametertab, ref parametertab);
                            gridRow[VorgabenEnum.Energiereduktion_kcal].Cells[ES_Wert_Energierechner.Index].Value = parametertab[ParEnum.EnergieZuschlag];
                            gridRow[VorgabenEnum.Energiereduktion_kJ].Cells[ES_Wert_Energierechner.Index].Value = parametertab[ParEnum.EnergieZuschlagKj];
                            gridRow[VorgabenEnum.Energiezuschlag_kcal].Cells[ES_Wert_Energierechner.Index].Value = 0;
                            gridRow[VorgabenEnum.Energiezuschlag_kJ].Cells[ES_Wert_Energierechner.Index].Value = 0;
                            // Again needs boxed doubles in EnergieZuschlag and EnergieZuschlagKj
                            // for these casts to succeed.
                            gridRow[VorgabenEnum.Zielenergierichtwert_kcal].Cells[ES_Wert_Energierechner.Index].Value = Convert.ToDouble(gridRow[VorgabenEnum.Energieverbrauch_kcal].Cells[ES_Wert.Index].Value) - (double)parametertab[ParEnum.EnergieZuschlag];
                            gridRow[VorgabenEnum.Zielenergierichtwert_kJ].Cells[ES_Wert_Energierechner.Index].Value = Convert.ToDouble(gridRow[VorgabenEnum.Energieverbrauch_kJ].Cells[ES_Wert.Index].Value) - (double)parametertab[ParEnum.EnergieZuschlagKj];
                        }
                    }
                    // Reached by an explicit automatisch call, or by a zero reduction or zero day
                    // count above.
                    if (typ == ZielenergieBerechnungstyp.automatisch)
                    {
                        // The default reduction is 500 kcal, capped by the energy consumption
                        // cell so the target cannot go negative, as in the duration path. Example:
                        // a consumption of 400 gives a reduction of 400 and a target of 0.
                        double reduktion = Math.Min(500.0, Convert.ToDouble(gridRow[VorgabenEnum.Energieverbrauch_kcal].Cells[ES_Wert.Index].Value));
                        // The kJ cell is rounded to a whole number; the kcal cell keeps the capped
                        // value unrounded.
                        gridRow[VorgabenEnum.Energiereduktion_kJ].Cells[ES_Wert_Energierechner.Index].Value = Math.Round(Formeln.berech_Kcal_zuKj(reduktion));
                        gridRow[VorgabenEnum.Energiereduktion_kcal].Cells[ES_Wert_Energierechner.Index].Value = reduktion;
                        parametertab[ParEnum.R_zielGewicht] = Zielgewicht;
                        parametertab[ParEnum.EnergieZuschlag] = reduktion;
                        Formeln.berechnenTageBisGewicht(parametertab, ref parametertab);
                        gridRow[VorgabenEnum.Tage_bis_Zielgewicht].Cells[ES_Wert_Energierechner.Index].Value = Convert.ToInt32(parametertab[ParEnum.R_anzahlTage]);
                        gridRow[VorgabenEnum.Zielenergierichtwert_kcal].Cells[ES_Wert_Energierechner.Index].Value = Convert.ToDouble(gridRow[VorgabenEnum.Energieverbrauch_kcal].Cells[ES_Wert.Index].Value) - reduktion;
                        gridRow[VorgabenEnum.Zielenergierichtwert_kJ].Cells[ES_Wert_Energierechner.Index].Value = Math.Round(Convert.ToDouble(gridRow[VorgabenEnum.Energieverbrauch_kJ].Cells[ES_Wert.Index].Value) - Formeln.berech_Kcal_zuKj(reduktion));
                    }
                }
                // The stored and new values are compared as text, so a boxed 1800 and a boxed
                // 1800.0 both give "1800" and count as equal. Only a real change writes the value
                // and triggers the refresh of dependent references.
                if (!this.parametertab.ContainsKey(ParEnum.P_Allg_Ziel_Energierichtwert_kcal) || parametertab[ParEnum.P_Allg_Ziel_Energierichtwert_kcal].ToString() != gridRow[VorgabenEnum.Zielenergierichtwert_kcal].Cells[ES_Wert_Energierechner.Index].Value.ToString())
                {
                    this.parametertab[ParEnum.P_Allg_Ziel_Energierichtwert_kcal] = gridRow[VorgabenEnum.Zielenergierichtwert_kcal].Cells[ES_Wert_Energierechner.Index].Value;
                    // Called after parametertab holds the new target energy, so the refresh sees
                    // the updated value.
                    aktualisiereAbhaengigeReferenzen();
                }
            }
            catch (Exception ex)
            {
                // Any failure is shown as a message box and the method stops. Grid cells and
                // parametertab entries written before the failure keep their new values. The
                // finally block still restores the event flag.
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                disable_event = disable_event_temp;
            }
        }
    }
}
