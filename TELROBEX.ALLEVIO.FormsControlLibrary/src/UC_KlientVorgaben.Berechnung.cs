/*
 * Recalculates a client's energy targets as a chain of stages, starting at a chosen stage and
 * running every later one in fixed order, from energy reference value and sport surcharge through
 * to the fat and essential fatty acid splits. The energy reference stage reads age, weight and
 * height from parametertab and calls Formeln.berechnenEnergiezufuhr to fill a scratch table. It
 * then writes BMI, weight class, basal rate and reference values into grid rows and stores the
 * reference values back into parametertab. The sport stage either reads the sport calculator tab
 * or multiplies a PAL surcharge with the basal rate from parametertab. Both stage methods suppress
 * events through disable_event while they write cells, restore its previous value afterwards, and
 * show exceptions in a message box instead of rethrowing them.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;

#endregion

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_KlientVorgaben : UC_Vorlage
    {
        /// <summary>
        /// Each case falls through to the next by goto case, so a start point runs its own stage
        /// and all later ones. Starting at Zielenergie, for example, runs berechneZielenergie, the
        /// energy split, the fat split and the essential fatty acid split, while the earlier stages
        /// keep whatever values they stored before. zielenergieBerechnungstyp is used only by the
        /// Zielenergie stage. A start point that matches no case runs nothing.
        /// </summary>
        private void berechnenAlles(RechenStartpunkt startpunkt, ZielenergieBerechnungstyp zielenergieBerechnungstyp)
        {
            switch (startpunkt)
            {
                case RechenStartpunkt.Energierichtwert:
                    berechneEnergierichtwert();
                    goto case RechenStartpunkt.Sportzuschlag;

                case RechenStartpunkt.Sportzuschlag:
                    berechneSportzuschlag();
                    goto case RechenStartpunkt.EnergiezuschlagKind;

                case RechenStartpunkt.EnergiezuschlagKind:
                    berechneEnergiezuschlagKind();
                    goto case RechenStartpunkt.Energieverbrauch;

                case RechenStartpunkt.Energieverbrauch:
                    berechneEnergieverbrauch();
                    goto case RechenStartpunkt.Zielenergie;

                case RechenStartpunkt.Zielenergie:
                    berechneZielenergie(zielenergieBerechnungstyp);
                    goto case RechenStartpunkt.Energieaufteilung;

                case RechenStartpunkt.Energieaufteilung:
                    eintragenEngerieaufteilung();
                    goto case RechenStartpunkt.FettEnergieaufteilung;

                case RechenStartpunkt.FettEnergieaufteilung:
                    eintragenFettEngerieaufteilung();
                    goto case RechenStartpunkt.EssentielleFettsaeurenAufteilung;

                case RechenStartpunkt.EssentielleFettsaeurenAufteilung:
                    eintragenEssentielleFettsaeuren();
                    break;
            }
        }

        /// <summary>
        /// Uses berechneDauer as the target energy calculation type.
        /// </summary>
        private void berechnenAlles(RechenStartpunkt startpunkt)
        {
            berechnenAlles(startpunkt, ZielenergieBerechnungstyp.berechneDauer);
        }

        /// <summary>
        /// Full recalculation starting from the first stage.
        /// </summary>
        private void berechnenAlles()
        {
            berechnenAlles(RechenStartpunkt.Energierichtwert);
        }

        private void berechneEnergierichtwert()
        {
            // The previous flag is saved and restored rather than reset to false, so a call made
            // while events are already suppressed leaves them suppressed on return.
            bool disable_event_tmp = disable_event;
            disable_event = true;

            try
            {
                // The age in years decides the branches: under 1 year counts as baby, 18 years or
                // more counts as erwachsen.
                bool baby = (int)parametertab[ParEnum.P_Allg_Alter_Jahr] < 1;
                bool erwachsen = (int)parametertab[ParEnum.P_Allg_Alter_Jahr] >= 18;

                // Only the exact text "ja" enables own energy values. A null cell value throws
                // here and ends in the catch below with nothing recalculated.
                eigeneEnergievorgaben = (gridRow[VorgabenEnum.Individueller_Energierichtwert].Cells[ES_Wert.Index].Value.ToString() == "ja");

                // The TELROBEX rows are shown only with own values and only in the unit chosen by
                // rb_Anz_kcal, and the basal rate rows are also hidden for babies. istAusgeblendet
                // does not depend on the unit: with own values, no baby and kcal checked, the kJ
                // row is invisible but its istAusgeblendet flag is still false.
                gridRow[VorgabenEnum.GrundumsatzTELROBEX_kcal].Visible = eigeneEnergievorgaben && !baby && rb_Anz_kcal.Checked;
                gridRow[VorgabenEnum.GrundumsatzTELROBEX_kcal].Cells[istAusgeblendet.Index].Value = !(eigeneEnergievorgaben && !baby);

                gridRow[VorgabenEnum.GrundumsatzTELROBEX_kJ].Visible = eigeneEnergievorgaben && !baby && !rb_Anz_kcal.Checked;
                gridRow[VorgabenEnum.GrundumsatzTELROBEX_kJ].Cells[istAusgeblendet.Index].Value = !eigeneEnergievorgaben || baby;

                gridRow[VorgabenEnum.EnergierichtwertTELROBEX_kcal].Visible = eigeneEnergievorgaben && rb_Anz_kcal.Checked;
                gridRow[VorgabenEnum.EnergierichtwertTELROBEX_kcal].Cells[istAusgeblendet.Index].Value = !eigeneEnergievorgaben;

                gridRow[VorgabenEnum.EnergierichtwertTELROBEX_kJ].Visible = eigeneEnergievorgaben && !rb_Anz_kcal.Checked;
                gridRow[VorgabenEnum.EnergierichtwertTELROBEX_kJ].Cells[istAusgeblendet.Index].Value = !eigeneEnergievorgaben;


                // Stays empty when weight or height is missing, so the BMI, basal rate and
                // reference rows below are set to null.
                ParameterTabelle tmp = new ParameterTabelle();
                if (parametertab.ContainsKey(ParEnum.P_Allg_Körpergewicht_kg) && parametertab.ContainsKey(ParEnum.P_Allg_Körpergröße_cm))
                {
                    // The manual BMI category flag is true only for adults whose changed weight
                    // class is marked "ja". It is stored in parametertab before the formula call
                    // that receives that table.
                    if (erwachsen && (gridRow[VorgabenEnum.Gewichtsklasse_geaendert].Cells[ES_Wert.Index].Value.ToString() == "ja"))
                    {
                        parametertab[ParEnum.Manuelle_BMIKategorie_Aenderung] = true;
                    }
                    else
                    {
                        parametertab[ParEnum.Manuelle_BMIKategorie_Aenderung] = false;
                    }
                    Formeln.berechnenEnergiezufuhr(ref parametertab, ref tmp);
                    if (erwachsen && (gridRow[VorgabenEnum.Gewichtsklasse_geaendert].Cells[ES_Wert.Index].Value.ToString() == "ja") && (tmp.ContainsKey(ParEnum.Enum_BMIKategorie)))
                    {
                        string gewicht = String.Empty;
                        // Turns the computed category into the cell text; a category not listed
                        // leaves an empty string.
                        switch ((Formeln.BMIkategorie)tmp[ParEnum.Enum_BMIKategorie])
                        {
                            case Formeln.BMIkategorie.untergewichtig:
                                gewicht = "untergewichtig";
                                break;
                            case Formeln.BMIkategorie.normal:
                                gewicht = "normal";
                                break;
                            case Formeln.BMIkategorie.adipös:
                                gewicht = "adipös";
                                break;
                            case Formeln.BMIkategorie.übergewichtig:
                                gewicht = "übergewichtig";
                                break;
                        }
                        gridRow[VorgabenEnum.Gewichtsklasse].Cells[ES_Wert.Index].Value = gewicht;
                    }
                    else
                    {
                        // Children, unchanged weight classes and results without a category all
                        // fall back to "normal".
                        gridRow[VorgabenEnum.Gewichtsklasse].Cells[ES_Wert.Index].Value = "normal";
                    }
                }
                gridRow[VorgabenEnum.BMI].Cells[ES_Wert.Index].Value = tmp.ContainsKey(ParEnum.P_Allg_BMI) ? tmp[ParEnum.P_Allg_BMI] : null;
                gridRow[VorgabenEnum.GrundumsatzTELROBEX_kcal].Cells[ES_Wert.Index].Value = tmp.ContainsKey(ParEnum.P_Allg_Grundumsatz_kcal) ? tmp[ParEnum.P_Allg_Grundumsatz_kcal] : null;
                gridRow[VorgabenEnum.GrundumsatzTELROBEX_kJ].Cells[ES_Wert.Index].Value = tmp.ContainsKey(ParEnum.P_Allg_Grundumsatz_kJ) ? tmp[ParEnum.P_Allg_Grundumsatz_kJ] : null;
                gridRow[VorgabenEnum.EnergierichtwertTELROBEX_kcal].Cells[ES_Wert.Index].Value = tmp.ContainsKey(ParEnum.P_Allg_Energierichtwert_kcal) ? tmp[ParEnum.P_Allg_Energierichtwert_kcal] : null;
                gridRow[VorgabenEnum.EnergierichtwertTELROBEX_kJ].Cells[ES_Wert.Index].Value = tmp.ContainsKey(ParEnum.P_Allg_Energierichtwert_kJ) ? tmp[ParEnum.P_Allg_Energierichtwert_kJ] : null;

                if (eigeneEnergievorgaben)
                {
                    // Babies, and a PAL cell that carries error text, skip the calculation, so the
                    // reference value cells and parametertab keep their previous values.
                    if (!baby && string.IsNullOrWhiteSpace(gridRow[VorgabenEnum.PAL].Cells[ES_Wert.Index].ErrorText))
                    {
                        // The PAL factor is applied to both the kcal and the kJ basal rate. For a
                        // minor with a basal rate of 1500 kcal and a PAL of 1.4, the factor
                        // becomes 1.414 and the result 2121 kcal; an adult gets 2100 kcal.
                        double r_kcal = Convert.ToDouble(gridRow[VorgabenEnum.PAL].Cells[ES_Wert.Index].Value);

                        if (!erwachsen)
                        {
                            r_kcal *= 1.01;
                        }

                        gridRow[VorgabenEnum.Energierichtwert_kcal].Cells[ES_Wert.Index].Value = Math.Round(Convert.ToDouble(gridRow[VorgabenEnum.Grundumsatz_kcal].Cells[ES_Wert.Index].Value) * r_kcal, 0);
                        gridRow[VorgabenEnum.Energierichtwert_kJ].Cells[ES_Wert.Index].Value = Math.Round(Convert.ToDouble(gridRow[VorgabenEnum.Grundumsatz_kJ].Cells[ES_Wert.Index].Value) * r_kcal, 0);

                        if ((gridRow[VorgabenEnum.Energierichtwert_kcal].Cells[ES_Wert.Index].Value != null) && (gridRow[VorgabenEnum.Energierichtwert_kJ].Cells[ES_Wert.Index].Value != null))
                        {
                            parametertab[ParEnum.P_Allg_Energierichtwert_kcal] = (double)gridRow[VorgabenEnum.Energierichtwert_kcal].Cells[ES_Wert.Index].Value;
                            parametertab[ParEnum.P_Allg_Energierichtwert_kJ] = (double)gridRow[VorgabenEnum.Energierichtwert_kJ].Cells[ES_Wert.Index].Value;
                        }
                    }
                }
                else
                {
                    // Without own values, the computed TELROBEX figures are copied into the
                    // editable rows, null included.
                    gridRow[VorgabenEnum.Grundumsatz_kcal].Cells[ES_Wert.Index].Value = gridRow[VorgabenEnum.GrundumsatzTELROBEX_kcal].Cells[ES_Wert.Index].Value;
                    gridRow[VorgabenEnum.Grundumsatz_kJ].Cells[ES_Wert.Index].Value = gridRow[VorgabenEnum.GrundumsatzTELROBEX_kJ].Cells[ES_Wert.Index].Value;
                    gridRow[VorgabenEnum.Energierichtwert_kcal].Cells[ES_Wert.Index].Value = gridRow[VorgabenEnum.EnergierichtwertTELROBEX_kcal].Cells[ES_Wert.Index].Value;
                    gridRow[VorgabenEnum.Energierichtwert_kJ].Cells[ES_Wert.Index].Value = gridRow[VorgabenEnum.EnergierichtwertTELROBEX_kJ].Cells[ES_Wert.Index].Value;

                    // The values stay null when the scratch table lacked them, and then
                    // parametertab keeps its earlier reference values. The double casts need boxed
                    // doubles; anything else throws InvalidCastException, which the catch below
                    // handles.
                    if ((gridRow[VorgabenEnum.Energierichtwert_kcal].Cells[ES_Wert.Index].Value != null) && (gridRow[VorgabenEnum.Energierichtwert_kJ].Cells[ES_Wert.Index].Value != null))
                    {
                        parametertab[ParEnum.P_Allg_Energierichtwert_kcal] = (double)gridRow[VorgabenEnum.Energierichtwert_kcal].Cells[ES_Wert.Index].Value;
                        parametertab[ParEnum.P_Allg_Energierichtwert_kJ] = (double)gridRow[VorgabenEnum.Energierichtwert_kJ].Cells[ES_Wert.Index].Value;
                    }
                }
            }
            catch (Exception ex)
            {
                // Because the exception is not rethrown, berechnenAlles continues with the next
                // stages on whatever values were already written.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                disable_event = disable_event_tmp;
            }
        }

        /// <summary>
        /// Sets the sport surcharge in kcal and kJ, either from the sport calculator or from the
        /// PAL surcharge. The calculator tab is shown or hidden to match the extra_Sportrechnung
        /// cell.
        /// </summary>
        private void berechneSportzuschlag()
        {
            bool disable_event_tmp = disable_event;
            disable_event = true;

            try
            {
                if (gridRow[VorgabenEnum.extra_Sportrechnung].Cells[ES_Wert.Index].Value.ToString() == "ja")
                {
                    // The check stops the tab from being inserted twice; index 1 places it
                    // directly after the first tab page.
                    if (!tabControl1.TabPages.Contains(tabPageSportrechner))
                    {
                        tabControl1.TabPages.Insert(1, tabPageSportrechner);
                    }

                    berechneSportwerte();

                    double txt_kcalTagDouble;
                    gridRow[VorgabenEnum.PAL_Aufschlag].Visible = false;
                    // Text that cannot be parsed as a number gives a surcharge of 0 in both units.
                    if (double.TryParse(txt_kcalTag.Text, out txt_kcalTagDouble))
                    {
                        gridRow[VorgabenEnum.Sportzuschlag_kcal].Cells[ES_Wert.Index].Value = Math.Round(txt_kcalTagDouble, 0);
                        // The kJ value is converted from the unrounded kcal figure and only then
                        // rounded.
                        gridRow[VorgabenEnum.Sportzuschlag_kJ].Cells[ES_Wert.Index].Value = Math.Round(Formeln.berech_Kcal_zuKj(txt_kcalTagDouble), 0);
                    }
                    else
                    {
                        gridRow[VorgabenEnum.Sportzuschlag_kcal].Cells[ES_Wert.Index].Value = 0;
                        gridRow[VorgabenEnum.Sportzuschlag_kJ].Cells[ES_Wert.Index].Value = 0;
                    }
                }
                else
                {
                    if (tabControl1.TabPages.Contains(tabPageSportrechner))
                    {
                        tabControl1.TabPages.Remove(tabPageSportrechner);
                    }

                    // Age is read from the grid cell here rather than from parametertab; the int
                    // cast requires the cell to hold a boxed int.
                    if ((int)gridRow[VorgabenEnum.Alter_Jahre].Cells[ES_Wert.Index].Value < 1)
                    {
                        gridRow[VorgabenEnum.Sportzuschlag_kcal].Cells[ES_Wert.Index].Value = 0;
                        gridRow[VorgabenEnum.Sportzuschlag_kJ].Cells[ES_Wert.Index].Value = 0;
                    }
                    else
                    {
                        gridRow[VorgabenEnum.PAL_Aufschlag].Visible = true;
                        // An empty surcharge cell converts to 0 and so takes the zero branch.
                        double PALAufschlag = Convert.ToDouble(gridRow[VorgabenEnum.PAL_Aufschlag].Cells[ES_Wert.Index].Value);

                        if (PALAufschlag == 0d)
                        {
                            gridRow[VorgabenEnum.Sportzuschlag_kcal].Cells[ES_Wert.Index].Value = 0d;
                            gridRow[VorgabenEnum.Sportzuschlag_kJ].Cells[ES_Wert.Index].Value = 0d;
                        }
                        else
                        {
                            // The basal rate comes from parametertab, not from the editable grid
                            // rows, and a missing key counts as 0. A basal rate of 1500 kcal with
                            // a surcharge of 0.2 gives 300 kcal. Math.Round without digits rounds
                            // midpoints to even, so 300.5 becomes 300.
                            double grundumsatzTELROBEX_kcal = parametertab.ContainsKey(ParEnum.P_Allg_Grundumsatz_kcal) ? (double)parametertab[ParEnum.P_Allg_Grundumsatz_kcal] : 0d;
                            double grundumsatzTELROBEX_kJ = parametertab.ContainsKey(ParEnum.P_Allg_Grundumsatz_kJ) ? (double)parametertab[ParEnum.P_Allg_Grundumsatz_kJ] : 0d;
                            gridRow[VorgabenEnum.Sportzuschlag_kcal].Cells[ES_Wert.Index].Value = Math.Round(grundumsatzTELROBEX_kcal * PALAufschlag);
                            gridRow[VorgabenEnum.Sportzuschlag_kJ].Cells[ES_Wert.Index].Value = Math.Round(grundumsatzTELROBEX_kJ * PALAufschlag);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                disable_event = disable_event_tmp;
            }
        }
    }
}
