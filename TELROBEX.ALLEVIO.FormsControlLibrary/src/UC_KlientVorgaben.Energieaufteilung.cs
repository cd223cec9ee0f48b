/*
 * Fills the client presets grid with energy, gram and reference values for protein, fat and
 * carbohydrate, for the fat subtypes and for the two essential fatty acids, and adds up weekly
 * sport consumption into a daily surcharge. For each nutrient row, a kcal cell is derived from its
 * percentage cell and the target energy in the Zielenergierichtwert_kcal row, and a gram cell is
 * then derived from that kcal cell. The protein method also reads parametertab and the DACH tables
 * in contextVorgaben, stores reference queries in the fields dachreferenz and dachalterreferenz,
 * and may ask the user to adjust the protein target. Every method sets disable_event while it
 * writes and restores the previous value in finally. Exceptions are shown in a message box instead
 * of being rethrown.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;

namespace TELROBEX.ALLEVIO.FormsControlLibrary {
    using KlientVorgabenEnum = ParEnum;

    public partial class UC_KlientVorgaben : UC_Vorlage {
        // Diese Klasse dient dazu, die Vorgaben des Klienten in der ErnährungsAuswertung anzuzeigen.

        private void eintragenEngerieaufteilung() {
            // The previous flag value is saved rather than reset to false, so a caller that had
            // already set it gets it back unchanged when this method ends.
            bool prevEventDisableState = disable_event;
            disable_event = true;

            try {
                // If the cell value is null, ToString throws, and the catch below reports it in a
                // message box.
                var zieldaten = gridRow[VorgabenEnum.Zielenergierichtwert_kcal].Cells[ES_Wert_Energierechner.Index].Value.ToString();
                double Zielenergierichtwert_kcal = 0;
                // Splitting only runs when the target energy parses and the body weight
                // exists, because line 62 divides by it. It also needs all three macro percentage
                // cells to be free of validation errors. Otherwise the grid is left untouched.
                if (double.TryParse(zieldaten, out Zielenergierichtwert_kcal) && parametertab.ContainsKey(KlientVorgabenEnum.P_Allg_Körpergewicht_kg) && string.IsNullOrWhiteSpace(gridRow[VorgabenEnum.Protein].Cells[Energie_Prozent.Index].ErrorText) && string.IsNullOrWhiteSpace(gridRow[VorgabenEnum.Fett].Cells[Energie_Prozent.Index].ErrorText) && string.IsNullOrWhiteSpace(gridRow[VorgabenEnum.Kohlenhydrat].Cells[Energie_Prozent.Index].ErrorText)) {
                    // This call comes before Enum_DACHKategorie is read from parametertab on the
                    // next line.
                    Formeln.bestimmenDACHGruppe(this.parametertab, ref parametertab);
                    string dachgruppe_bez = parametertab[KlientVorgabenEnum.Enum_DACHKategorie].ToString();
                    int dachgruppe_id = 0;
                    // When no group has this name, dachgruppe_id stays 0 and the reference query
                    // below filters on ID 0.
                    DACH_GruppeMenge gruppenentnahme = contextVorgaben.DACH_GruppeMenge.Where(g => g.Bezeichnung == dachgruppe_bez).FirstOrDefault();
                    if (gruppenentnahme != null)
                        dachgruppe_id = gruppenentnahme.DACH_Gruppe_ID;
                    // Only groups with an ID of 16 or higher put their name into
                    // textSchwangerStillen; for any lower ID, including the 0 fallback, the box is
                    // cleared.
                    this.textSchwangerStillen.Text = dachgruppe_id >= 16 ? dachgruppe_bez : string.Empty;
                    // Where is deferred, so these queries are only stored in the fields here and
                    // run when zeigeFettReferenzwerte or other code enumerates them.
                    dachreferenz = contextVorgaben.DACH_ReferenzMenge.Where(dr => dr.DACH_Gruppe_ID == dachgruppe_id).Select(dr => dr);
                    dachalterreferenz = contextVorgaben.DACH_ReferenzMenge.Where(dr => dr.DACH_Gruppe_ID == dachaltergruppe_id).Select(dr => dr);
                    // Täglich notwendige Proteinzufuhr in Abhängigkeit vom Alter,Geschlecht etc.
                    double Protein_Empfehlung_g_pro_kgKG = this.Protein_Empfehlung_g_pro_kgKG;
                    // Stays 0 unless the manual target or the grid's protein grams set it, and
                    // that value takes part in the monitoring comparison further down.
                    double Protein_Vorgabe_g_pro_kgKG = 0d;

                    double Zusatz_Protein_Empfehlung_g_pro_kgKG = 0d;

                    // The three checks run in order and each one overwrites the last, so if both
                    // vegetarian flags are set the semi-vegetarian 21 wins, and Mischkost or Vegan
                    // always gives 23.
                    if (parametertab.IsTrue(ParEnum.Ernährungsform_veg_Vollwert_1_5)) {
                        Zusatz_Protein_Empfehlung_g_pro_kgKG = 7d;
                    }
                    if (parametertab.IsTrue(ParEnum.Ernährungsform_semi_veg_Vollwert_1_5)) {
                        Zusatz_Protein_Empfehlung_g_pro_kgKG = 21d;
                    }
                    if (parametertab.IsTrue(ParEnum.Ernährungsform_Mischkost_Vollwert_1_5)
                        || parametertab.IsTrue(ParEnum.Ernährungsform_Vegan)) {
                        Zusatz_Protein_Empfehlung_g_pro_kgKG = 23d;
                    }
                    // The surcharge in g is divided by the body weight, e.g. 21 g at 70 kg adds
                    // 0.3 g/kg to the recommendation. The unboxing cast succeeds only if the
                    // stored value is a boxed double; any other stored type throws and ends up
                    // in the catch below.
                    Protein_Empfehlung_g_pro_kgKG += Zusatz_Protein_Empfehlung_g_pro_kgKG / (double)parametertab[ParEnum.P_Allg_Körpergewicht_kg];
                    // With a manual target, unparsable input falls back to the recommendation and
                    // is written back with two decimals, e.g. "abc" becomes "1.10" for a
                    // recommendation of 1.1.
                    if (ck_Proteinvorgabe.Checked) {
                        if (!double.TryParse(txt_Proteineingabe.Text, out Protein_Vorgabe_g_pro_kgKG)) {
                            Protein_Vorgabe_g_pro_kgKG = Protein_Empfehlung_g_pro_kgKG;
                            txt_Proteineingabe.Text = string.Format("{0:f2}", Protein_Vorgabe_g_pro_kgKG);
                        }
                        // This runs before the protein kcal cell is computed from the percentage
                        // cell below.
                        eintragenProteinProzent_aus_Protein_g_kgKG(Protein_Vorgabe_g_pro_kgKG);
                    }
                    // The input box can only be edited while the manual protein target is checked.
                    txt_Proteineingabe.ReadOnly = !ck_Proteinvorgabe.Checked;
                    // Protein kcal comes from its percentage and the target energy, and grams come
                    // from that kcal value, so the order of these two assignments matters.
                    gridRow[VorgabenEnum.Protein].Cells[Energie_kcal.Index].Value
                        = rechneAnteil(Convert.ToDouble(gridRow[VorgabenEnum.Protein].Cells[Energie_Prozent.Index].Value), Zielenergierichtwert_kcal);
                    gridRow[VorgabenEnum.Protein].Cells[Gewicht.Index].Value
                        = gibEnergie_in_Gramm(Convert.ToDouble(gridRow[VorgabenEnum.Protein].Cells[Energie_kcal.Index].Value), VorgabenEnum.Protein);
                    // The reference text shows the recommendation including the diet surcharge
                    // from above.
                    gridRow[VorgabenEnum.Protein].Cells[Referenz.Index].Value
                        = string.Format("Empfohlene Zufuhr: {0:f2} g/kg", Protein_Empfehlung_g_pro_kgKG);
                    // Without a manual target, the displayed g/kg value is taken from the grid's
                    // protein grams divided by the body weight. For example, 70 g at 70 kg
                    // shows 1.00.
                    if (!ck_Proteinvorgabe.Checked) {
                        if (parametertab.ContainsKey(ParEnum.P_Allg_Körpergewicht_kg)) {
                            Protein_Vorgabe_g_pro_kgKG = Convert.ToDouble(gridRow[VorgabenEnum.Protein].Cells[Gewicht.Index].Value) / Convert.ToDouble(parametertab[ParEnum.P_Allg_Körpergewicht_kg]);
                        }
                        txt_Proteineingabe.Text = string.Format("{0:f2}", Protein_Vorgabe_g_pro_kgKG);
                    }
                    // Both checks use a 0.01 g/kg tolerance, e.g. recommendation 1.00 and target
                    // 0.98 gives 1.00 > 0.99 and asks, while target 0.995 does not.
                    if (klient.Proteinvorgabe_Ueberwachen) {
                        var _res_ = DialogResult.No;
                        if (Protein_Empfehlung_g_pro_kgKG > Protein_Vorgabe_g_pro_kgKG + 0.01) {
                            _res_ = MessageBox.Show(
                                "Die Proteinvorgabe " + Protein_Vorgabe_g_pro_kgKG.ToString("0.00")
                                + " gr/kgKG" + " liegt unterhalb der empfohlenen Zufuhr von " + Protein_Empfehlung_g_pro_kgKG.ToString("0.00") + " g/kgKG. Soll die Proteinvorgabe an die Empfehlung angepasst werden?",
                                "Proteinvorgabe überprüfen", MessageBoxButtons.YesNo);
                        }

                        // An upper limit of 0 turns this check off. If both dialogs appear, only
                        // the answer to this second one is kept.
                        if (Protein_obereGrenze_g_pro_kgKG != 0 && Protein_obereGrenze_g_pro_kgKG + 0.01 < Protein_Vorgabe_g_pro_kgKG) {
                            _res_ = MessageBox.Show(
                                "Die Proteinvorgabe " + Protein_Vorgabe_g_pro_kgKG.ToString("0.00")
                                + " gr/kgKG" + " liegt oberhalb der empfohlenen maximalen Zufuhr von " + Protein_obereGrenze_g_pro_kgKG.ToString("0.00") + " g/kgKG. Soll die Proteinvorgabe an die Empfehlung angepasst werden?",
                                "Proteinvorgabe überprüfen", MessageBoxButtons.YesNo);
                        }

                        // In both cases, Yes sets the target to the recommendation, not to the
                        // upper limit, and updates the text box and the protein percentage.
                        if (_res_ == System.Windows.Forms.DialogResult.Yes) {
                            Protein_Vorgabe_g_pro_kgKG = Protein_Empfehlung_g_pro_kgKG;
                            txt_Proteineingabe.Text = string.Format("{0:f2}", Protein_Vorgabe_g_pro_kgKG);
                            eintragenProteinProzent_aus_Protein_g_kgKG(Protein_Vorgabe_g_pro_kgKG);
                        }
                    }
                    // Receives the queries stored just above, with the group ID that was looked up
                    // in this call.
                    zeigeFettReferenzwerte(dachreferenz, dachalterreferenz);

                    // The first fixed row, checked in the order protein, fat, carbohydrate, is
                    // passed on, and a manual protein target counts as fixed protein; if none is
                    // fixed, protein is used. Casting a null cell value to bool throws and ends in
                    // the catch.
                    if ((bool)gridRow[VorgabenEnum.Protein].Cells[istFixiert.Index].Value
                        || ck_Proteinvorgabe.Checked) {
                        bestimmeEnergieaufteilung(VorgabenEnum.Protein);
                    } else if ((bool)gridRow[VorgabenEnum.Fett].Cells[istFixiert.Index].Value) {
                        bestimmeEnergieaufteilung(VorgabenEnum.Fett);
                    } else if ((bool)gridRow[VorgabenEnum.Kohlenhydrat].Cells[istFixiert.Index].Value) {
                        bestimmeEnergieaufteilung(VorgabenEnum.Kohlenhydrat);
                    } else {
                        bestimmeEnergieaufteilung(VorgabenEnum.Protein);
                    }
                    // Carbohydrate and fat kcal and grams are recomputed only after the split, so
                    // they reflect the percentages it leaves in the grid.
                    gridRow[VorgabenEnum.Kohlenhydrat].Cells[Energie_kcal.Index].Value
                        = rechneAnteil(Convert.ToDouble(gridRow[VorgabenEnum.Kohlenhydrat].Cells[Energie_Prozent.Index].Value), Zielenergierichtwert_kcal);
                    gridRow[VorgabenEnum.Kohlenhydrat].Cells[Gewicht.Index].Value
                        = gibEnergie_in_Gramm(Convert.ToDouble(gridRow[VorgabenEnum.Kohlenhydrat].Cells[Energie_kcal.Index].Value), VorgabenEnum.Kohlenhydrat);

                    gridRow[VorgabenEnum.Fett].Cells[Energie_kcal.Index].Value
                        = rechneAnteil(Convert.ToDouble(gridRow[VorgabenEnum.Fett].Cells[Energie_Prozent.Index].Value), Zielenergierichtwert_kcal);
                    gridRow[VorgabenEnum.Fett].Cells[Gewicht.Index].Value
                        = gibEnergie_in_Gramm(Convert.ToDouble(gridRow[VorgabenEnum.Fett].Cells[Energie_kcal.Index].Value), VorgabenEnum.Fett);
                }
            } catch (Exception ex) {
                // Any failure in the steps above only shows its message, and the cells written
                // before it keep their new values.
                MessageBox.Show(ex.Message);
            } finally {
                disable_event = prevEventDisableState;
            }
        }

        /// <summary>
        /// Splits the fat energy into saturated, mono- and polyunsaturated rows, using the same
        /// pattern of save flag, fill cells, restore in finally.
        /// </summary>
        private void eintragenFettEngerieaufteilung() {
            bool prevEventDisableState = disable_event;
            disable_event = true;
            try {
                // For clients under 15 nothing is filled; the return inside try still runs
                // finally, so the flag is restored.
                if (this.alterJahre < 15) {
                    return;
                }

                var zieldaten = gridRow[VorgabenEnum.Zielenergierichtwert_kcal].Cells[ES_Wert_Energierechner.Index].Value.ToString();
                double Zielenergierichtwert_kcal = 0;
                // A failed parse leaves the value at 0, so the zero check below covers both an
                // empty or unparsable cell and a real target of 0.
                double.TryParse(zieldaten, out Zielenergierichtwert_kcal);
                // Runs only when the fat percentage and all three subtype percentages have no
                // validation error text.
                if (Zielenergierichtwert_kcal != 0
                    && string.IsNullOrWhiteSpace(gridRow[VorgabenEnum.Fett].Cells[Energie_Prozent.Index].ErrorText)
                    && string.IsNullOrWhiteSpace(gridRow[VorgabenEnum.mehrfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].ErrorText) && string.IsNullOrWhiteSpace(gridRow[VorgabenEnum.einfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].ErrorText)
                    && string.IsNullOrWhiteSpace(gridRow[VorgabenEnum.gesaettigte_Fette].Cells[FetteEnergie_Prozent.Index].ErrorText)) {
                        // The fixed subtype is chosen in the order mono-, poly-, saturated; if
                        // none is fixed, the overall fat row is passed instead.
                        if ((bool)gridRow[VorgabenEnum.einfach_unge_Fette].Cells[istFetteFixiert.Index].Value) {
                            bestimmeFetteEnergieaufteilung(VorgabenEnum.einfach_unge_Fette);
                        } else if ((bool)gridRow[VorgabenEnum.mehrfach_unge_Fette].Cells[istFetteFixiert.Index].Value) {
                            bestimmeFetteEnergieaufteilung(VorgabenEnum.mehrfach_unge_Fette);
                        } else if ((bool)gridRow[VorgabenEnum.gesaettigte_Fette].Cells[istFetteFixiert.Index].Value) {
                            bestimmeFetteEnergieaufteilung(VorgabenEnum.gesaettigte_Fette);
                        } else {
                            bestimmeFetteEnergieaufteilung(VorgabenEnum.Fett);
                        }
                        // Subtype kcal is taken from the subtype percentage and the overall target
                        // energy, not from the fat row's kcal value.
                        gridRow[VorgabenEnum.mehrfach_unge_Fette].Cells[FetteEnergie_kcal.Index].Value
                            = rechneAnteil(Convert.ToDouble(gridRow[VorgabenEnum.mehrfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].Value), Zielenergierichtwert_kcal);
                        gridRow[VorgabenEnum.mehrfach_unge_Fette].Cells[FetteGewicht.Index].Value
                            = gibEnergie_in_Gramm(Convert.ToDouble(gridRow[VorgabenEnum.mehrfach_unge_Fette].Cells[FetteEnergie_kcal.Index].Value), VorgabenEnum.mehrfach_unge_Fette);

                        gridRow[VorgabenEnum.einfach_unge_Fette].Cells[FetteEnergie_kcal.Index].Value
                            = rechneAnteil(Convert.ToDouble(gridRow[VorgabenEnum.einfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].Value), Zielenergierichtwert_kcal);
                        gridRow[VorgabenEnum.einfach_unge_Fette].Cells[FetteGewicht.Index].Value
                            = gibEnergie_in_Gramm(Convert.ToDouble(gridRow[VorgabenEnum.einfach_unge_Fette].Cells[FetteEnergie_kcal.Index].Value), VorgabenEnum.einfach_unge_Fette);

                        gridRow[VorgabenEnum.gesaettigte_Fette].Cells[FetteEnergie_kcal.Index].Value
                            = rechneAnteil(Convert.ToDouble(gridRow[VorgabenEnum.gesaettigte_Fette].Cells[FetteEnergie_Prozent.Index].Value), Zielenergierichtwert_kcal);
                        gridRow[VorgabenEnum.gesaettigte_Fette].Cells[FetteGewicht.Index].Value
                            = gibEnergie_in_Gramm(Convert.ToDouble(gridRow[VorgabenEnum.gesaettigte_Fette].Cells[FetteEnergie_kcal.Index].Value), VorgabenEnum.gesaettigte_Fette);
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            } finally {
                disable_event = prevEventDisableState;
            }
        }

        /// <summary>
        /// Fills kcal and grams for linoleic and linolenic acid from their percentages, with no
        /// distribution step in between.
        /// </summary>
        private void eintragenEssentielleFettsaeuren() {
            bool prevEventDisableState = disable_event;
            disable_event = true;
            try {
                var zieldaten = gridRow[VorgabenEnum.Zielenergierichtwert_kcal].Cells[ES_Wert_Energierechner.Index].Value.ToString();
                double Zielenergierichtwert_kcal = 0;
                double.TryParse(zieldaten, out Zielenergierichtwert_kcal);
                // Both omega percentage cells must be free of validation errors, and the target
                // must parse to a nonzero value.
                if (Zielenergierichtwert_kcal != 0
                    && string.IsNullOrWhiteSpace(gridRow[VorgabenEnum.Linolensaeure].Cells[OmegaEnergie_Prozent.Index].ErrorText)
                    && string.IsNullOrWhiteSpace(gridRow[VorgabenEnum.Linolsaeure].Cells[OmegaEnergie_Prozent.Index].ErrorText)) {
                    gridRow[VorgabenEnum.Linolsaeure].Cells[OmegaEnergie_kcal.Index].Value
                        = rechneAnteil(Convert.ToDouble(gridRow[VorgabenEnum.Linolsaeure].Cells[OmegaEnergie_Prozent.Index].Value), Zielenergierichtwert_kcal);
                    gridRow[VorgabenEnum.Linolsaeure].Cells[OmegaGewicht.Index].Value
                        = gibEnergie_in_Gramm(Convert.ToDouble(gridRow[VorgabenEnum.Linolsaeure].Cells[OmegaEnergie_kcal.Index].Value), VorgabenEnum.Linolsaeure);

                    gridRow[VorgabenEnum.Linolensaeure].Cells[OmegaEnergie_kcal.Index].Value
                        = rechneAnteil(Convert.ToDouble(gridRow[VorgabenEnum.Linolensaeure].Cells[OmegaEnergie_Prozent.Index].Value), Zielenergierichtwert_kcal);
                    gridRow[VorgabenEnum.Linolensaeure].Cells[OmegaGewicht.Index].Value
                        = gibEnergie_in_Gramm(Convert.ToDouble(gridRow[VorgabenEnum.Linolensaeure].Cells[OmegaEnergie_kcal.Index].Value), VorgabenEnum.Linolensaeure);
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            } finally {
                disable_event = prevEventDisableState;
            }
        }

        /// <summary>
        /// Totals up to four sport entries into weekly minutes and kcal, then a daily kcal value,
        /// and copies that value into the surcharge rows when extra sport calculation is on.
        /// </summary>
        private void berechneSportwerte() {
            bool prevEventDisableState = disable_event;
            disable_event = true;
            try {
                // Slots that are skipped keep 0 here, so they add nothing to the sums.
                Int32 dauer_Sport1 = 0;
                Int32 dauer_Sport2 = 0;
                Int32 dauer_Sport3 = 0;
                Int32 dauer_Sport4 = 0;

                Int32 summeMinuten;

                Int32 verbrauch_Sport1 = 0;
                Int32 verbrauch_Sport2 = 0;
                Int32 verbrauch_Sport3 = 0;
                Int32 verbrauch_Sport4 = 0;
                Int32 summeVerbrauch;

                double tageswertKcal = 0;

                // A slot counts only if its duration text is not empty, a sport type is selected
                // and the duration parses as an integer; a skipped slot's consumption box keeps
                // whatever text it had before.
                if (txt_Dauer_Sport1.Text != string.Empty && cb_SportArt1.SelectedIndex >= 0 && Int32.TryParse(txt_Dauer_Sport1.Text, out dauer_Sport1)) {
                    // The total uses the value as written into the text box and read back as an
                    // integer, not the returned value itself.
                    txt_Verbrauch_Sport1.Text = Formeln.berechnenSportverbrauch(parametertab, Convert.ToInt32(cb_SportArt1.SelectedValue), dauer_Sport1).ToString();
                    verbrauch_Sport1 = Convert.ToInt32(txt_Verbrauch_Sport1.Text);
                }

                if (txt_Dauer_Sport2.Text != string.Empty && cb_SportArt2.SelectedIndex >= 0 && Int32.TryParse(txt_Dauer_Sport2.Text, out dauer_Sport2)) {
                    txt_Verbrauch_Sport2.Text = Formeln.berechnenSportverbrauch(parametertab, Convert.ToInt32(cb_SportArt2.SelectedValue), dauer_Sport2).ToString();
                    verbrauch_Sport2 = Convert.ToInt32(txt_Verbrauch_Sport2.Text);
                }

                if (txt_Dauer_Sport3.Text != string.Empty && cb_SportArt3.SelectedIndex >= 0 && Int32.TryParse(txt_Dauer_Sport3.Text, out dauer_Sport3)) {
                    txt_Verbrauch_Sport3.Text = Formeln.berechnenSportverbrauch(parametertab, Convert.ToInt32(cb_SportArt3.SelectedValue), dauer_Sport3).ToString();
                    verbrauch_Sport3 = Convert.ToInt32(txt_Verbrauch_Sport3.Text);
                }
                if (txt_Dauer_Sport4.Text != string.Empty && cb_SportArt4.SelectedIndex >= 0 && Int32.TryParse(txt_Dauer_Sport4.Text, out dauer_Sport4)) {
                    txt_Verbrauch_Sport4.Text = Formeln.berechnenSportverbrauch(parametertab, Convert.ToInt32(cb_SportArt4.SelectedValue), dauer_Sport4).ToString();
                    verbrauch_Sport4 = Convert.ToInt32(txt_Verbrauch_Sport4.Text);
                }

                // Summed as Int32, with no overflow check in this code.
                summeMinuten = dauer_Sport1 + dauer_Sport2 + dauer_Sport3 + dauer_Sport4;
                txt_SummeMinuten.Text = summeMinuten.ToString();

                summeVerbrauch = verbrauch_Sport1 + verbrauch_Sport2 + verbrauch_Sport3 + verbrauch_Sport4;
                txt_SummeVerbrauch.Text = summeVerbrauch.ToString();

                // Verbrauch pro Woche / 7 Tage
                tageswertKcal = summeVerbrauch / (double)7;
                // Rounded to two decimals, e.g. 1000 kcal per week gives 142.857… and then 142.86.
                tageswertKcal = Math.Round(tageswertKcal, 2);
                txt_kcalTag.Text = tageswertKcal.ToString();

                // Only the exact text "ja" turns this on; any other value leaves both surcharge
                // cells unchanged.
                if (gridRow[VorgabenEnum.extra_Sportrechnung].Cells[ES_Wert.Index].Value.ToString() == "ja" && txt_kcalTag.Text != string.Empty) {
                    // The text was just written from a double with the current culture, so reading
                    // it back with the same culture gives the rounded daily value.
                    var sport_kcal = Convert.ToDouble(txt_kcalTag.Text);
                    // The daily value is rounded again to whole kcal, e.g. 142.86 becomes 143, and
                    // the kJ cell is converted from the unrounded 142.86 and then rounded.
                    gridRow[VorgabenEnum.Sportzuschlag_kcal].Cells[ES_Wert.Index].Value = Math.Round(sport_kcal, 0);
                    gridRow[VorgabenEnum.Sportzuschlag_kJ].Cells[ES_Wert.Index].Value = Math.Round(Formeln.berech_Kcal_zuKj(sport_kcal), 0);
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            } finally {
                disable_event = prevEventDisableState;
            }
        }
    }
}
