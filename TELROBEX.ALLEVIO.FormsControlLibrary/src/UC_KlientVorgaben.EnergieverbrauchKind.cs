/*
 * Works out the pregnancy or breastfeeding energy allowance from the grid's rows for up to two
 * children and the reference date in dp_Vorgaben, then adds up the total energy use.
 * berechneEnergiezuschlagKind shows or hides the child rows and keeps the kcal and kJ inputs in
 * step. It assigns each child a phase with an allowance, keeps one result, and writes it back into
 * the grid. It also updates the phase keys in parametertab, and in klientContext.ParaTab when the
 * date is today, then derives the DACH group ids from parametertab. berechneEnergieverbrauch only
 * reads the Energiezuschlag_Kind cells, so its total reflects the child allowance only after
 * berechneEnergiezuschlagKind has written them. Both methods hold disable_event at true while they
 * work and put back the caller's value at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using TELROBEX.ALLEVIO.Lib;
using TELROBEX.ALLEVIO.DB_Access;
using System.Data.Entity.Core.Objects.DataClasses;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_KlientVorgaben : UC_Vorlage
    {
        /// <summary>
        /// Each child gets at most one phase: pregnant (0, 250 or 500 kcal by distance to the birth
        /// date), fully breastfeeding (500 kcal) or partially breastfeeding (the individual kcal
        /// value). Both pregnancy and breastfeeding count only up to that child's end date.
        /// </summary>
        private void berechneEnergiezuschlagKind()
        {
            // The previous flag is saved and restored in finally, also after an exception, so a
            // nested call does not clear the caller's setting while the cells below are written.
            bool tmp_disable_event=disable_event;
            disable_event = true;
            try
            {
                ParEnum? par = null;

                double kcal = 0.0;
                string mz = string.Empty;

                string mz1 = string.Empty;
                string mz2 = string.Empty;

                double kcal1 = 0.0;
                double kcal2 = 0.0;
                ParEnum? par1=null;
                ParEnum? par2=null;

                // Convert.ToInt32 turns a null cell into 0, which hides every child row. Only rows
                // for children 1 and 2 exist, so a count above 2 behaves like 2.
                int anz_kind = Convert.ToInt32(gridRow[VorgabenEnum.Anzahl_Kinder].Cells[ES_Wert_Kind.Index].Value);

                // The round trip through the short date string drops the time of day, so all date
                // comparisons below are by calendar day.
                DateTime stichtag = Convert.ToDateTime(dp_Vorgaben.Value.ToShortDateString());

                gridRow[VorgabenEnum.Kind_1].Visible = anz_kind > 0;
                gridRow[VorgabenEnum.Kind_1_Endedatum].Visible = anz_kind > 0;
                gridRow[VorgabenEnum.Kind_1_Geburtsdatum].Visible = anz_kind > 0;
                // The rows for partial breastfeeding and the full-breastfeeding month only appear
                // when full breastfeeding is "ja". A null Value makes ToString throw, which the
                // catch block reports.
                gridRow[VorgabenEnum.Kind_1_Teilstillen_ab_Monat4].Visible = gridRow[VorgabenEnum.Kind_1_Vollstillen_bis_Monat4].Cells[ES_Wert_Kind.Index].Value.ToString() == "ja" && anz_kind > 0;
                gridRow[VorgabenEnum.Kind_1_Vollstillen_bis_Monat4].Visible = anz_kind > 0;
                gridRow[VorgabenEnum.Kind_1_Vorname].Visible = anz_kind > 0;
                gridRow[VorgabenEnum.Kind_1_Vollstillen_bis_Monat].Visible = gridRow[VorgabenEnum.Kind_1_Vollstillen_bis_Monat4].Cells[ES_Wert_Kind.Index].Value.ToString() == "ja" && anz_kind > 0;
                // The individual allowance is shown only when partial breastfeeding is "ja", and
                // only in the unit chosen by rb_Anz_kcal_Kind.
                gridRow[VorgabenEnum.Kind_1_Individuelle_EnZulage_kcal].Visible = (anz_kind > 0 && gridRow[VorgabenEnum.Kind_1_Teilstillen_ab_Monat4].Cells[ES_Wert_Kind.Index].Value.ToString() == "ja") && rb_Anz_kcal_Kind.Checked;
                gridRow[VorgabenEnum.Kind_1_Individuelle_EnZulage_kJ].Visible = (anz_kind > 0 && gridRow[VorgabenEnum.Kind_1_Teilstillen_ab_Monat4].Cells[ES_Wert_Kind.Index].Value.ToString() == "ja") && !rb_Anz_kcal_Kind.Checked;

                gridRow[VorgabenEnum.Kind_2].Visible = anz_kind > 1;
                gridRow[VorgabenEnum.Kind_2_Endedatum].Visible = anz_kind > 1;
                gridRow[VorgabenEnum.Kind_2_Geburtsdatum].Visible = anz_kind > 1;
                gridRow[VorgabenEnum.Kind_2_Teilstillen_ab_Monat4].Visible = gridRow[VorgabenEnum.Kind_2_Vollstillen_bis_Monat4].Cells[ES_Wert_Kind.Index].Value.ToString() == "ja" && anz_kind > 1;
                gridRow[VorgabenEnum.Kind_2_Vollstillen_bis_Monat4].Visible = anz_kind > 1;
                gridRow[VorgabenEnum.Kind_2_Vorname].Visible = anz_kind > 1;
                gridRow[VorgabenEnum.Kind_2_Vollstillen_bis_Monat].Visible = gridRow[VorgabenEnum.Kind_2_Vollstillen_bis_Monat4].Cells[ES_Wert_Kind.Index].Value.ToString() == "ja" && anz_kind > 1;
                gridRow[VorgabenEnum.Kind_2_Individuelle_EnZulage_kcal].Visible = (anz_kind > 1 && gridRow[VorgabenEnum.Kind_2_Teilstillen_ab_Monat4].Cells[ES_Wert_Kind.Index].Value.ToString() == "ja") && rb_Anz_kcal_Kind.Checked;
                gridRow[VorgabenEnum.Kind_2_Individuelle_EnZulage_kJ].Visible = (anz_kind > 1 && gridRow[VorgabenEnum.Kind_2_Teilstillen_ab_Monat4].Cells[ES_Wert_Kind.Index].Value.ToString() == "ja") && !rb_Anz_kcal_Kind.Checked;

                // The hidden unit is recomputed from the visible one for both children, whatever
                // anz_kind is, and rounded to whole numbers. This lets the partial breastfeeding
                // branch always read the kcal cell. An empty cell converts to 0.
                if (!rb_Anz_kcal_Kind.Checked)
                {
                    double kj = 0.0;
                    kj = Convert.ToDouble(gridRow[VorgabenEnum.Kind_1_Individuelle_EnZulage_kJ].Cells[ES_Wert_Kind.Index].Value);
                    gridRow[VorgabenEnum.Kind_1_Individuelle_EnZulage_kcal].Cells[ES_Wert_Kind.Index].Value = Math.Round(Formeln.berech_Kj_zuKcal(kj));

                    kj = Convert.ToDouble(gridRow[VorgabenEnum.Kind_2_Individuelle_EnZulage_kJ].Cells[ES_Wert_Kind.Index].Value);
                    gridRow[VorgabenEnum.Kind_2_Individuelle_EnZulage_kcal].Cells[ES_Wert_Kind.Index].Value = Math.Round(Formeln.berech_Kj_zuKcal(kj));

                }
                else
                {
                    double kcal_tmp = 0.0;
                    kcal_tmp = Convert.ToDouble(gridRow[VorgabenEnum.Kind_1_Individuelle_EnZulage_kcal].Cells[ES_Wert_Kind.Index].Value);
                    gridRow[VorgabenEnum.Kind_1_Individuelle_EnZulage_kJ].Cells[ES_Wert_Kind.Index].Value = Math.Round(Formeln.berech_Kcal_zuKj(kcal_tmp));

                    kcal_tmp = Convert.ToDouble(gridRow[VorgabenEnum.Kind_2_Individuelle_EnZulage_kcal].Cells[ES_Wert_Kind.Index].Value);
                    gridRow[VorgabenEnum.Kind_2_Individuelle_EnZulage_kJ].Cells[ES_Wert_Kind.Index].Value = Math.Round(Formeln.berech_Kcal_zuKj(kcal_tmp));

                }


                // Pregnancy example with birth date B: a reference day one month before B falls
                // within B-2 months, giving 500 kcal. Three months before B falls within B-5
                // months, giving 250 kcal. Seven months before B still sets a phase, but with 0
                // kcal. More than nine months before B matches no branch, because both
                // breastfeeding conditions need a day on or after B.
                if (anz_kind >= 1)
                {
                    DateTime Kind1_Geburtsdatum = Convert.ToDateTime(gridRow[VorgabenEnum.Kind_1_Geburtsdatum].Cells[ES_Wert_Kind.Index].Value);
                    DateTime Kind1_EndeStillzeit = Convert.ToDateTime(gridRow[VorgabenEnum.Kind_1_Endedatum].Cells[ES_Wert_Kind.Index].Value);


                    // After the end date no phase is set, so kcal1 stays 0 and mz1 stays empty.
                    if (stichtag <= Kind1_EndeStillzeit)
                    {
                        if ((Kind1_Geburtsdatum.AddMonths(-9) <= stichtag) && (stichtag < Kind1_Geburtsdatum))
                        {
                            if (Kind1_Geburtsdatum.AddMonths(-2) <= stichtag)
                            {
                                kcal1 = 500;
                                mz1 = "Schwanger ab 7. Monat";
                                par1 = ParEnum.A_SchwangerAb7;
                            }
                            else if (Kind1_Geburtsdatum.AddMonths(-5) <= stichtag)
                            {
                                kcal1 = 250;
                                mz1 = "Schwanger ab 4. Monat";
                                par1 = ParEnum.A_SchwangerAb4;
                            }
                            else
                            {
                                kcal1 = 0;
                                mz1 = "Schwanger vor 4. Monat";
                                par1 = ParEnum.A_Schwanger;
                            }
                        }
                        else  //Kind ist am Leben
                        {
                            // Full breastfeeding runs from the birth day up to, but not including,
                            // birth plus the given number of months. With 4 months, a reference
                            // day 3 months after birth gives 500 kcal, and a day exactly 4 months
                            // after birth does not.
                            if ((Kind1_Geburtsdatum <= stichtag) && (stichtag < (Kind1_Geburtsdatum.AddMonths(Convert.ToInt32(gridRow[VorgabenEnum.Kind_1_Vollstillen_bis_Monat].Cells[ES_Wert_Kind.Index].Value)))) && (gridRow[VorgabenEnum.Kind_1_Vollstillen_bis_Monat4].Cells[ES_Wert_Kind.Index].Value.ToString() == "ja"))
                            {
                                kcal1 = 500;
                                mz1 = "Vollstillen";
                                par1 = ParEnum.A_StillenVor4;
                            }
                            else
                                if ((Kind1_Geburtsdatum.AddMonths(Convert.ToInt32(gridRow[VorgabenEnum.Kind_1_Vollstillen_bis_Monat].Cells[ES_Wert_Kind.Index].Value)) <= stichtag) && (gridRow[VorgabenEnum.Kind_1_Teilstillen_ab_Monat4].Cells[ES_Wert_Kind.Index].Value.ToString() == "ja"))
                                {
                                    // Partial breastfeeding starts exactly where full
                                    // breastfeeding ends and uses the individual kcal value. In kJ
                                    // mode that value was filled from the kJ input above. Only the
                                    // partial flag is checked here, not the full-breastfeeding
                                    // flag.
                                    kcal1 = Convert.ToDouble(gridRow[VorgabenEnum.Kind_1_Individuelle_EnZulage_kcal].Cells[ES_Wert_Kind.Index].Value.ToString());
                                    mz1 = "Partielles Stillen";
                                    par1 = ParEnum.A_StillenNach4teilw;
                                }
                        }
                    }
                }

                // Child 2 follows the same rules, using only its own rows.
                if (anz_kind >= 2)
                {
                    DateTime Kind2_Geburtsdatum = Convert.ToDateTime(gridRow[VorgabenEnum.Kind_2_Geburtsdatum].Cells[ES_Wert_Kind.Index].Value);
                    DateTime Kind2_EndeStillzeit = Convert.ToDateTime(gridRow[VorgabenEnum.Kind_2_Endedatum].Cells[ES_Wert_Kind.Index].Value);

                    if (stichtag <= Kind2_EndeStillzeit)
                    {
                        if ((Kind2_Geburtsdatum.AddMonths(-9) <= stichtag) && (stichtag < Kind2_Geburtsdatum))
                        {
                            if (Kind2_Geburtsdatum.AddMonths(-2) <= stichtag)
                            {
                                kcal2 = 500;
                                mz2 = "Schwanger ab 7. Monat";
                                par2 = ParEnum.A_SchwangerAb7;
                            }
                            else if (Kind2_Geburtsdatum.AddMonths(-5) <= stichtag)
                            {
                                kcal2 = 250;
                                mz2 = "Schwanger ab 4. Monat";
                                par2 = ParEnum.A_SchwangerAb4;
                            }
                            else
                            {
                                kcal2 = 0;
                                mz2 = "Schwanger vor 4. Monat";
                                par2 = ParEnum.A_Schwanger;
                            }
                        }
                        else  //Kind ist am Leben
                        {
                            if ((Kind2_Geburtsdatum <= stichtag) && (stichtag < Kind2_Geburtsdatum.AddMonths(Convert.ToInt32(gridRow[VorgabenEnum.Kind_2_Vollstillen_bis_Monat].Cells[ES_Wert_Kind.Index].Value))) && (gridRow[VorgabenEnum.Kind_2_Vollstillen_bis_Monat4].Cells[ES_Wert_Kind.Index].Value.ToString() == "ja"))
                            {
                                kcal2 = 500;
                                mz2 = "Vollstillen";
                                par2 = ParEnum.A_StillenVor4;
                            }
                            else
                                if ((Kind2_Geburtsdatum.AddMonths(Convert.ToInt32(gridRow[VorgabenEnum.Kind_2_Vollstillen_bis_Monat].Cells[ES_Wert_Kind.Index].Value)) <= stichtag) && (gridRow[VorgabenEnum.Kind_2_Teilstillen_ab_Monat4].Cells[ES_Wert_Kind.Index].Value.ToString() == "ja"))
                                {
                                    kcal2 = Convert.ToDouble(gridRow[VorgabenEnum.Kind_2_Individuelle_EnZulage_kcal].Cells[ES_Wert_Kind.Index].Value.ToString());
                                    mz2 = "Partielles Stillen";
                                    par2 = ParEnum.A_StillenNach4teilw;
                                }
                        }
                    }
                }

                // Only one allowance applies, the larger one, and never the sum of both. On a tie
                // child 1 wins if it has a phase, also when both are 0; otherwise child 2's phase
                // and label are used.
                if (kcal1 > kcal2 || (kcal1 == kcal2 && mz1 != string.Empty))
                {
                    kcal = kcal1;
                    mz = mz1;
                    par = par1;
                }
                else
                {
                    kcal = kcal2;
                    mz = mz2;
                    par = par2;
                }

                //Übergewicht führt IMMER zu kcal=0
                if (gridRow[VorgabenEnum.Gewichtsklasse].Cells[ES_Wert.Index].Value.ToString() == "adipös" || gridRow[VorgabenEnum.Gewichtsklasse].Cells[ES_Wert.Index].Value.ToString() == "übergewichtig")
                {
                    // Overweight sets the allowance to 0 but keeps the phase. The label then
                    // becomes, for example, "adipös  (Vollstillen)", so the phase row and
                    // parameter below are still set.
                    kcal = 0;
                    if (mz != string.Empty)
                        mz = gridRow[VorgabenEnum.Gewichtsklasse].Cells[ES_Wert.Index].Value.ToString() + "  (" + mz + ")";

                }
                // The label doubles as the marker for whether any phase applies. Every branch that
                // sets mz also sets par, so a non-empty mz means par has a value.
                gridRow[VorgabenEnum.Kind_Merkmal].Cells[ES_Wert_Kind.Index].Value = mz;


                // The allowance goes both to the child columns (ES_Wert_Kind) and to the main
                // column (ES_Wert) that berechneEnergieverbrauch sums. kcal is stored unrounded
                // and kJ is rounded.
                gridRow[VorgabenEnum.Kind_Energiezuschlag_kcal].Cells[ES_Wert_Kind.Index].Value = kcal;
                gridRow[VorgabenEnum.Kind_Energiezuschlag_kj].Cells[ES_Wert_Kind.Index].Value = Math.Round(Formeln.berech_Kcal_zuKj(kcal));


                gridRow[VorgabenEnum.Energiezuschlag_Kind_kcal].Cells[ES_Wert.Index].Value = kcal;
                gridRow[VorgabenEnum.Energiezuschlag_Kind_kJ].Cells[ES_Wert.Index].Value = Math.Round(Formeln.berech_Kcal_zuKj(kcal));

                gridRow[VorgabenEnum.Schwanger_Stillend].Visible = mz != string.Empty;
                // istAusgeblendet always holds the opposite of the row's visibility.
                gridRow[VorgabenEnum.Schwanger_Stillend].Cells[this.istAusgeblendet.Index].Value = !(mz != string.Empty);

                // Every phase key is removed before at most one is added back, so parametertab
                // never holds two phases. Stillen_ab_Woche_11 is removed here but never set by
                // this method.
                parametertab.Remove(ParEnum.A_Schwanger);
                parametertab.Remove(ParEnum.A_SchwangerAb4);
                parametertab.Remove(ParEnum.A_SchwangerAb7);
                parametertab.Remove(ParEnum.A_StillenVor4);
                parametertab.Remove(ParEnum.Stillen_ab_Woche_11);
                parametertab.Remove(ParEnum.A_StillenNach4teilw);

                if (mz != string.Empty)
                {
                    // The chosen phase goes in as true. The rows below are then unhidden and shown
                    // in the unit chosen by rb_Anz_kcal, which is a separate toggle from the child
                    // tab's rb_Anz_kcal_Kind.
                    parametertab.Add(par.Value, true);

                    gridRow[VorgabenEnum.Energiezuschlag_Kind_kcal].Cells[this.istAusgeblendet.Index].Value = false;
                    gridRow[VorgabenEnum.Energiezuschlag_Kind_kJ].Cells[this.istAusgeblendet.Index].Value = false;

                    gridRow[VorgabenEnum.Energiezuschlag_Kind_kcal].Visible = rb_Anz_kcal.Checked;
                    gridRow[VorgabenEnum.Energiezuschlag_Kind_kJ].Visible = !rb_Anz_kcal.Checked;
                }
                else
                {
                    // Without a phase, both allowance rows are marked hidden and made invisible.
                    // Their values are still written as 0 above.
                    gridRow[VorgabenEnum.Energiezuschlag_Kind_kcal].Cells[this.istAusgeblendet.Index].Value = true;
                    gridRow[VorgabenEnum.Energiezuschlag_Kind_kJ].Cells[this.istAusgeblendet.Index].Value = true;

                    gridRow[VorgabenEnum.Energiezuschlag_Kind_kcal].Visible = false;
                    gridRow[VorgabenEnum.Energiezuschlag_Kind_kJ].Visible = false;
                }





                // bestimmenDACHGruppe receives parametertab both by value and by ref, and the DACH
                // category is read back from parametertab afterwards.
                Formeln.bestimmenDACHGruppe(parametertab, ref parametertab);

                dachgruppe_bez = parametertab[ParEnum.Enum_DACHKategorie].ToString();

                // If no group has this designation, dachgruppe_id keeps its earlier value.
                var dachgruppe = contextVorgaben.DACH_GruppeMenge.Where(g => g.Bezeichnung == dachgruppe_bez).FirstOrDefault();
                if (dachgruppe != null)
                {
                    dachgruppe_id = dachgruppe.DACH_Gruppe_ID;

                }
                // die reine Altersgruppe (ohne Schwangerschaft/Stillen) für Referenzwerte und Diätliste
                string dachaltergruppe_bez = parametertab[ParEnum.Enum_DACHAlterKategorie].ToString();
                // Unlike the lookup above, a missing designation sets the id to 0, because
                // FirstOrDefault on the projected int returns 0.
                dachaltergruppe_id = contextVorgaben.DACH_GruppeMenge.Where(g => g.Bezeichnung == dachaltergruppe_bez).Select(g => g.DACH_Gruppe_ID).FirstOrDefault();

                // The client's own parameter table changes only when the reference date is today.
                // Other dates affect only the local parametertab used for the DACH lookup.
                if (dp_Vorgaben.Value.Date == DateTime.Today)
                {


                    klientContext.ParaTab.Remove(ParEnum.A_Schwanger);
                    klientContext.ParaTab.Remove(ParEnum.A_SchwangerAb4);
                    klientContext.ParaTab.Remove(ParEnum.A_SchwangerAb7);
                    klientContext.ParaTab.Remove(ParEnum.A_StillenVor4);
                    klientContext.ParaTab.Remove(ParEnum.Stillen_ab_Woche_11);
                    klientContext.ParaTab.Remove(ParEnum.A_StillenNach4teilw);

                    if (par != null)
                    {
                        // Here par is used, not mz. That selects the same cases, because par and
                        // mz are always set together.
                        klientContext.ParaTab.Add(par.Value, true);
                    }
                }
            }
            catch (Exception ex)
            {

                // Any failure, such as a null cell or an unparsable date, shows its message.
                // Values written before the failure are not rolled back.
                MessageBox.Show(ex.Message);
            }

            finally
            {
                disable_event = tmp_disable_event;
            }
        }

        
         /// <summary>
        /// Berechnung des Energieverbrauchs für aktuelle WB mit allen anderen Eingaben
        /// </summary>
        private void berechneEnergieverbrauch()
        {
            // Same flag handling as in berechneEnergiezuschlagKind: the caller's value is restored
            // in finally.
            bool temp_disable_event = disable_event;
            disable_event = true;

            try
            {
                // Each unit is summed from its own cells, not converted from the other. For
                // example, 2000 + 300 + 500 gives 2800 kcal. An empty cell counts as 0.
                double kcal = Convert.ToDouble(gridRow[VorgabenEnum.Energierichtwert_kcal].Cells[ES_Wert.Index].Value) +
                       Convert.ToDouble(gridRow[VorgabenEnum.Sportzuschlag_kcal].Cells[ES_Wert.Index].Value) +
                       Convert.ToDouble(gridRow[VorgabenEnum.Energiezuschlag_Kind_kcal].Cells[ES_Wert.Index].Value);

                double kj = Convert.ToDouble(gridRow[VorgabenEnum.Energierichtwert_kJ].Cells[ES_Wert.Index].Value) +
                            Convert.ToDouble(gridRow[VorgabenEnum.Sportzuschlag_kJ].Cells[ES_Wert.Index].Value) +
                            Convert.ToDouble(gridRow[VorgabenEnum.Energiezuschlag_Kind_kJ].Cells[ES_Wert.Index].Value);

                // The sums are written unrounded, so the kJ total carries the rounding of the
                // parts it was added from.
                gridRow[VorgabenEnum.Energieverbrauch_kcal].Cells[ES_Wert.Index].Value =kcal;
                gridRow[VorgabenEnum.Energieverbrauch_kJ].Cells[ES_Wert.Index].Value = kj;


                
            }
            catch (Exception ex)
            {

                // A cell that cannot be converted to a number shows its message. If either sum
                // fails, neither total cell is updated.
                MessageBox.Show(ex.Message);
            }

            finally
            {
                disable_event = temp_disable_event;
            }
        }
    }
}
