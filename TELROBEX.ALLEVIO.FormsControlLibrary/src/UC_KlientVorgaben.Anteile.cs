/*
 * Keeps a client's energy targets consistent in a grid of rows keyed by VorgabenEnum. The protein,
 * fat and carbohydrate percentages are kept summing to 100, and the three fat kinds are kept
 * summing to the total fat percentage. When one value changes, the two rebalancing methods round
 * it to one decimal, leave rows flagged as fixed alone and fill the free rows with remainders or
 * preset values. Helpers turn grams into kcal and kcal into percent of the target energy. Others
 * report how many points are left beside the fixed rows. A key handler edits yes/no and PAL
 * surcharge cells.
 */
using System;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;
using TELROBEX.UNO;
using TELROBEX.ALLEVIO.KVK_EGK;
using Ionic.Zip;
using PdfSharp;
using PdfSharp.Pdf;
using PdfSharp.Pdf.AcroForms;
using TELROBEX.ALLEVIO.CTAPI;
using TELROBEX.ALLEVIO.TELROBEXSystem;
using TELROBEX.ALLEVIO.FormsControlLibrary.Properties;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    #region UC_KlientVorgaben

    /// <summary>
    /// Steuerelement: UC_KlientVorgaben
    /// </summary>
    public partial class UC_KlientVorgaben : UC_Vorlage
    {
        #region METHODS

        /// <summary>
        /// Fetteneergieberechnung und-aufteilung
        /// </summary>
        private bool bestimmeFetteEnergieaufteilung(VorgabenEnum vorgabe)
        {
            // The flag is saved and set so that writing grid cells below does not re-trigger the
            // change handling. The finally block restores the saved value, including after the
            // early return.
            bool savedisableevent = disable_event;
            disable_event = true;
            // ret is never changed, so the method returns true on every path, including when it
            // skips because of validation errors.
            bool ret = true;
            try
            {
                // If any of the four percentages involved carries a validation error text, nothing
                // is redistributed.
                if (!(string.IsNullOrWhiteSpace(gridRow[VorgabenEnum.Fett].Cells[Energie_Prozent.Index].ErrorText) && string.IsNullOrWhiteSpace(gridRow[VorgabenEnum.mehrfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].ErrorText) && string.IsNullOrWhiteSpace(gridRow[VorgabenEnum.einfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].ErrorText) && string.IsNullOrWhiteSpace(gridRow[VorgabenEnum.gesaettigte_Fette].Cells[FetteEnergie_Prozent.Index].ErrorText)))
                    return ret;

                // The three fat kinds are rounded to one decimal. The edited one is written back
                // in its case below. The total fat percentage is used unrounded.
                double mufs = Math.Round(Convert.ToDouble(gridRow[VorgabenEnum.mehrfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].Value), 1);
                double eufs = Math.Round(Convert.ToDouble(gridRow[VorgabenEnum.einfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].Value), 1);
                double gs = Math.Round(Convert.ToDouble(gridRow[VorgabenEnum.gesaettigte_Fette].Cells[FetteEnergie_Prozent.Index].Value), 1);
                double gesamtfettanteil = Convert.ToDouble(gridRow[VorgabenEnum.Fett].Cells[Energie_Prozent.Index].Value);
                switch (vorgabe)
                {
                    // A polyunsaturated edit is absorbed by a fixed row's partner: a fixed
                    // saturated row makes mono take the remainder, and a fixed mono row makes
                    // saturated take it. Otherwise the default split below applies.
                    case VorgabenEnum.mehrfach_unge_Fette:
                        gridRow[VorgabenEnum.mehrfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].Value = mufs;
                        // Exact double comparison. Only an actual mismatch triggers rebalancing,
                        // so a consistent set is left as it is.
                        if (mufs + eufs + gs != gesamtfettanteil)
                        {
                            if ((bool)gridRow[VorgabenEnum.gesaettigte_Fette].Cells[istFetteFixiert.Index].Value) // istFixiert
                                gridRow[VorgabenEnum.einfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].Value = (gesamtfettanteil - (mufs + gs));
                            else if ((bool)gridRow[VorgabenEnum.einfach_unge_Fette].Cells[istFetteFixiert.Index].Value) // istFixiert
                                gridRow[VorgabenEnum.gesaettigte_Fette].Cells[FetteEnergie_Prozent.Index].Value = (gesamtfettanteil - (eufs + mufs));
                            else
                            {
                                // Default split: mono is capped at 13 and saturated at 10, then
                                // mono is reset to the remainder so the sum matches the total.
                                // Example with total 35 and poly 7: mono becomes 13, saturated
                                // becomes 10, then mono becomes 35 - 17 = 18.
                                eufs = Math.Min(13, (gesamtfettanteil - mufs));
                                gridRow[VorgabenEnum.einfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].Value = eufs;
                                gs = Math.Min(10, (gesamtfettanteil - mufs - eufs));
                                gridRow[VorgabenEnum.gesaettigte_Fette].Cells[FetteEnergie_Prozent.Index].Value = gs;
                                // This overwrite gives any surplus above the caps, or any
                                // shortfall, to the mono row. With total 15 and poly 7: mono
                                // becomes 8, saturated becomes 0, and mono stays 8.
                                gridRow[VorgabenEnum.einfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].Value = (gesamtfettanteil - (gs + mufs));
                            }
                        }
                        break;
                    // For a mono edit, a fixed saturated row makes poly take the remainder, and a
                    // fixed poly row makes saturated take it. Otherwise poly is capped at 7 and
                    // saturated gets the rest.
                    case VorgabenEnum.einfach_unge_Fette:
                        gridRow[VorgabenEnum.einfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].Value = eufs;
                        if (mufs + eufs + gs != gesamtfettanteil)
                        {
                            if ((bool)gridRow[VorgabenEnum.gesaettigte_Fette].Cells[istFetteFixiert.Index].Value) // istFixiert
                                gridRow[VorgabenEnum.mehrfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].Value = (gesamtfettanteil - (eufs + gs));
                            else if ((bool)gridRow[VorgabenEnum.mehrfach_unge_Fette].Cells[istFetteFixiert.Index].Value) // istFixiert
                                gridRow[VorgabenEnum.gesaettigte_Fette].Cells[FetteEnergie_Prozent.Index].Value = (gesamtfettanteil - (eufs + mufs));
                            else
                            {
                                // Example with total 30 and mono 15: poly becomes min(7, 15) = 7,
                                // and saturated becomes 30 - 22 = 8.
                                mufs = Math.Min(7, (gesamtfettanteil - eufs));
                                gridRow[VorgabenEnum.mehrfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].Value = mufs;
                                gridRow[VorgabenEnum.gesaettigte_Fette].Cells[FetteEnergie_Prozent.Index].Value = (gesamtfettanteil - (eufs + mufs));
                            }
                        }
                        break;
                    // For a saturated edit, a fixed mono row makes poly take the remainder, and a
                    // fixed poly row makes mono take it. Otherwise mono absorbs the difference.
                    case VorgabenEnum.gesaettigte_Fette:
                        gridRow[VorgabenEnum.gesaettigte_Fette].Cells[FetteEnergie_Prozent.Index].Value = gs;
                        if (mufs + eufs + gs != gesamtfettanteil)
                        {
                            if ((bool)gridRow[VorgabenEnum.einfach_unge_Fette].Cells[istFetteFixiert.Index].Value) // istFixiert
                                gridRow[VorgabenEnum.mehrfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].Value = (gesamtfettanteil - (eufs + gs));
                            else if ((bool)gridRow[VorgabenEnum.mehrfach_unge_Fette].Cells[istFetteFixiert.Index].Value) // istFixiert
                                gridRow[VorgabenEnum.einfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].Value = (gesamtfettanteil - (mufs + gs));
                            else
                            {
                                // Poly is reset to at most 7 only when it is below 7 or would
                                // overflow the total together with saturated. A larger valid poly
                                // value is kept. Example with total 30, saturated 10 and poly 9:
                                // poly stays 9 and mono becomes 11.
                                if (mufs < 7 || (mufs + gs > gesamtfettanteil))
                                {
                                    mufs = Math.Min(7, (gesamtfettanteil - gs));
                                    gridRow[VorgabenEnum.mehrfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].Value = mufs;
                                }
                                gridRow[VorgabenEnum.einfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].Value = (gesamtfettanteil - (mufs + gs));
                            }
                        }
                        break;
                    // Reached for any other row, for example a change of the total fat percentage.
                    // The fixed rows are checked in the order saturated, mono, poly, and the first
                    // fixed one found keeps its value.
                    default:
                        if (mufs + eufs + gs != gesamtfettanteil)
                        {
                            if ((bool)gridRow[VorgabenEnum.gesaettigte_Fette].Cells[istFetteFixiert.Index].Value) // istFixiert
                            {
                                // A fixed share larger than the new total is clamped to the total,
                                // and the other two kinds are set to 0.
                                if (gs > gesamtfettanteil)
                                {
                                    gridRow[VorgabenEnum.einfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].Value = 0;
                                    gridRow[VorgabenEnum.mehrfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].Value = 0;
                                    gs = gesamtfettanteil;
                                    gridRow[VorgabenEnum.gesaettigte_Fette].Cells[FetteEnergie_Prozent.Index].Value = gs;
                                }
                                else
                                {
                                    // Example with total 30 and fixed saturated 12: poly becomes
                                    // 7, and mono becomes 30 - 19 = 11.
                                    mufs = Math.Min(7, (gesamtfettanteil - gs));
                                    gridRow[VorgabenEnum.mehrfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].Value = mufs;
                                    gridRow[VorgabenEnum.einfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].Value = (gesamtfettanteil - (mufs + gs));
                                }
                            }
                            else if ((bool)gridRow[VorgabenEnum.einfach_unge_Fette].Cells[istFetteFixiert.Index].Value) // istFixiert
                            {
                                // Same clamping as above, applied to a fixed mono share. Example
                                // with total 20 and mono 25: mono becomes 20, and the other two
                                // kinds become 0.
                                if (eufs > gesamtfettanteil)
                                {
                                    eufs = gesamtfettanteil;
                                    gridRow[VorgabenEnum.einfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].Value = eufs;
                                    gridRow[VorgabenEnum.mehrfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].Value = 0;
                                    gridRow[VorgabenEnum.gesaettigte_Fette].Cells[FetteEnergie_Prozent.Index].Value = 0;
                                }
                                else
                                {
                                    // Example with total 30 and fixed mono 20: poly becomes min(7,
                                    // 10) = 7, and saturated becomes 3.
                                    mufs = Math.Min(7, (gesamtfettanteil - eufs));
                                    gridRow[VorgabenEnum.mehrfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].Value = mufs;
                                    gridRow[VorgabenEnum.gesaettigte_Fette].Cells[FetteEnergie_Prozent.Index].Value = (gesamtfettanteil - (eufs + mufs));
                                }
                            }
                            else if ((bool)gridRow[VorgabenEnum.mehrfach_unge_Fette].Cells[istFetteFixiert.Index].Value) // istFixiert
                            {
                                // A fixed poly share larger than the total takes the whole total,
                                // and mono and saturated are set to 0.
                                if (mufs > gesamtfettanteil)
                                {
                                    gridRow[VorgabenEnum.einfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].Value = 0;
                                    gridRow[VorgabenEnum.gesaettigte_Fette].Cells[FetteEnergie_Prozent.Index].Value = 0;
                                    mufs = gesamtfettanteil;
                                    gridRow[VorgabenEnum.mehrfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].Value = mufs;
                                }
                                else
                                {
                                    // Same capped split as the poly case: mono up to 13, saturated
                                    // up to 10, and mono finally takes the exact remainder.
                                    eufs = Math.Min(13, (gesamtfettanteil - mufs));
                                    gridRow[VorgabenEnum.einfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].Value = eufs;
                                    gs = Math.Min(10, gesamtfettanteil - mufs - eufs);
                                    gridRow[VorgabenEnum.gesaettigte_Fette].Cells[FetteEnergie_Prozent.Index].Value = gs;
                                    gridRow[VorgabenEnum.einfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].Value = (gesamtfettanteil - (gs + mufs));
                                }
                            }
                            else
                            {
                                // Nothing is fixed, so the full preset split applies in the order
                                // poly, saturated, mono. Example with total 25: poly is 7,
                                // saturated is min(10, 5) = 5, and mono is 25 - 12 = 13. With
                                // total 40, mono becomes 23.
                                mufs = Math.Min(7, gesamtfettanteil);
                                gridRow[VorgabenEnum.mehrfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].Value = mufs;
                                eufs = Math.Min(13, (gesamtfettanteil - mufs));
                                gridRow[VorgabenEnum.einfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].Value = eufs;
                                gs = Math.Min(10, (gesamtfettanteil - mufs - eufs));
                                gridRow[VorgabenEnum.gesaettigte_Fette].Cells[FetteEnergie_Prozent.Index].Value = gs;
                                gridRow[VorgabenEnum.einfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].Value = (gesamtfettanteil - (gs + mufs));
                            }
                        }
                        break;
                }
            }
            catch (Exception e) { MessageBox.Show(e.Message); }
            finally { disable_event = savedisableevent; }
            // Any exception from conversions or casts is shown to the user in the catch above
            // rather than being rethrown.
            return ret;
        }
        /// <summary>
        /// Energieberechnung und-aufteilung
        /// </summary>
        private bool bestimmeEnergieaufteilung(VorgabenEnum vorgabe)
        {
            // Same event suppression as in the fat method, restored in finally.
            bool savedisableevent = disable_event;
            disable_event = true;
            bool ret = true;
            try
            {
                // The macronutrient split is left untouched while any of the three percentage
                // cells shows a validation error.
                if (!(string.IsNullOrWhiteSpace(gridRow[VorgabenEnum.Protein].Cells[Energie_Prozent.Index].ErrorText) && string.IsNullOrWhiteSpace(gridRow[VorgabenEnum.Fett].Cells[Energie_Prozent.Index].ErrorText) && string.IsNullOrWhiteSpace(gridRow[VorgabenEnum.Kohlenhydrat].Cells[Energie_Prozent.Index].ErrorText)))
                    return ret;

                // Each value is rounded to one decimal before comparing with 100, and the edited
                // value is written back rounded.
                double prot = Math.Round(Convert.ToDouble(gridRow[VorgabenEnum.Protein].Cells[Energie_Prozent.Index].Value), 1);
                double ch = Math.Round(Convert.ToDouble(gridRow[VorgabenEnum.Kohlenhydrat].Cells[Energie_Prozent.Index].Value), 1);
                double fet = Math.Round(Convert.ToDouble(gridRow[VorgabenEnum.Fett].Cells[Energie_Prozent.Index].Value), 1);
                switch (vorgabe)
                {
                    // For a protein edit, a fixed carbohydrate row makes fat take the remainder.
                    // Otherwise fat is reset to its guide value unless it is fixed, and
                    // carbohydrates take the rest.
                    case VorgabenEnum.Protein:
                        gridRow[VorgabenEnum.Protein].Cells[Energie_Prozent.Index].Value = prot;
                        if (prot + fet + ch != 100)
                        {
                            if ((bool)gridRow[VorgabenEnum.Kohlenhydrat].Cells[istFixiert.Index].Value) // istFixiert
                                gridRow[VorgabenEnum.Fett].Cells[Energie_Prozent.Index].Value = (100 - (prot + ch));
                            else
                            {
                                // Die Fettempfehlung muss die Rechnung bestimmen.
                                if (!(bool)gridRow[VorgabenEnum.Fett].Cells[istFixiert.Index].Value) // istFixiert
                                {
                                    // Example with a guide value of 30 and protein at 20: fat
                                    // becomes 30, and carbohydrates become 50.
                                    fet = Math.Round(Fett_Richtwert_Prozent, 1);
                                    gridRow[VorgabenEnum.Fett].Cells[Energie_Prozent.Index].Value = fet;
                                }

                                // If protein plus fat exceeds 100, carbohydrates drop to 0 and fat
                                // is cut to 100 - protein. With protein 80 and fat 30, fat becomes
                                // 20. This also overrides a fixed fat value.
                                if ((100 - prot - fet) < 0)
                                {
                                    gridRow[VorgabenEnum.Kohlenhydrat].Cells[Energie_Prozent.Index].Value = 0;
                                    gridRow[VorgabenEnum.Fett].Cells[Energie_Prozent.Index].Value = (100 - prot);
                                }
                                else
                                    gridRow[VorgabenEnum.Kohlenhydrat].Cells[Energie_Prozent.Index].Value = (100 - (fet + prot));
                            }
                        }
                        break;
                    // For a fat edit, a fixed carbohydrate row makes protein take the remainder,
                    // and a fixed protein row makes carbohydrates take it. Otherwise protein is
                    // raised to its recommendation and carbohydrates fill the gap.
                    case VorgabenEnum.Fett:
                        gridRow[VorgabenEnum.Fett].Cells[Energie_Prozent.Index].Value = fet;
                        if (prot + fet + ch != 100)
                        {
                            if ((bool)gridRow[VorgabenEnum.Kohlenhydrat].Cells[istFixiert.Index].Value) // istFixiert
                                gridRow[VorgabenEnum.Protein].Cells[Energie_Prozent.Index].Value = (100 - (fet + ch));
                            else if ((bool)gridRow[VorgabenEnum.Protein].Cells[istFixiert.Index].Value) // istFixiert
                                gridRow[VorgabenEnum.Kohlenhydrat].Cells[Energie_Prozent.Index].Value = (100 - (fet + prot));
                            else
                            {
                                // Protein is only raised, never lowered, to the recommended
                                // percentage. Example with a recommendation of 15, protein at 12
                                // and fat at 35: protein becomes 15, and carbohydrates become 50.
                                if (prot < Protein_Empfehlung_Prozent)
                                {
                                    prot = Math.Round(Protein_Empfehlung_Prozent, 1);
                                    gridRow[VorgabenEnum.Protein].Cells[Energie_Prozent.Index].Value = prot;
                                }

                                // When fat plus protein exceeds 100, carbohydrates become 0 and
                                // protein is reduced to 100 - fat, which can put it below the
                                // recommendation.
                                if ((100 - prot - fet) < 0)
                                {
                                    gridRow[VorgabenEnum.Kohlenhydrat].Cells[Energie_Prozent.Index].Value = 0;
                                    gridRow[VorgabenEnum.Protein].Cells[Energie_Prozent.Index].Value = (100 - fet);
                                }
                                else
                                    gridRow[VorgabenEnum.Kohlenhydrat].Cells[Energie_Prozent.Index].Value = (100 - (fet + prot));
                            }
                        }
                        break;
                    // Mirrors the fat case. The fixed checks run in the order fat, then protein,
                    // and fat is the row that absorbs the difference.
                    case VorgabenEnum.Kohlenhydrat:
                        gridRow[VorgabenEnum.Kohlenhydrat].Cells[Energie_Prozent.Index].Value = ch;
                        if (prot + fet + ch != 100)
                        {
                            if ((bool)gridRow[VorgabenEnum.Fett].Cells[istFixiert.Index].Value) // istFixiert
                                gridRow[VorgabenEnum.Protein].Cells[Energie_Prozent.Index].Value = (100 - (fet + ch));
                            else if ((bool)gridRow[VorgabenEnum.Protein].Cells[istFixiert.Index].Value) // istFixiert
                                gridRow[VorgabenEnum.Fett].Cells[Energie_Prozent.Index].Value = (100 - (prot + ch));
                            else
                            {
                                if (prot < Protein_Empfehlung_Prozent)
                                {
                                    prot = Math.Round(Protein_Empfehlung_Prozent, 1);
                                    gridRow[VorgabenEnum.Protein].Cells[Energie_Prozent.Index].Value = prot;
                                }

                                // With carbohydrates at 90 and protein raised to 15, fat becomes 0
                                // and protein becomes 10.
                                if ((100 - ch - prot) < 0)
                                {
                                    gridRow[VorgabenEnum.Fett].Cells[Energie_Prozent.Index].Value = 0;
                                    gridRow[VorgabenEnum.Protein].Cells[Energie_Prozent.Index].Value = (100 - ch);
                                }
                                else
                                    gridRow[VorgabenEnum.Fett].Cells[Energie_Prozent.Index].Value = (100 - (ch + prot));
                            }
                        }
                        // Rows without a case here, such as the fat kinds, leave the macronutrient
                        // split unchanged.
                        break;
                }
            }
            catch (Exception e) { MessageBox.Show(e.Message); }
            finally { disable_event = savedisableevent; }
            return ret;
        }

        /// <summary>
        /// Errechnung Proteineinheit Prozent von Protein g/kgKg aus Energiezielrichtwert
        /// </summary>
        private void eintragenProteinProzent_aus_Protein_g_kgKG(double energie)
        {
            // The target energy in kcal is read from the energy calculator column of the
            // Zielenergierichtwert row. The protein row is then filled with grams, kcal and a
            // percentage rounded to one decimal.
            double zielenergierichtwert = Convert.ToDouble(gridRow[VorgabenEnum.Zielenergierichtwert_kcal].Cells[ES_Wert_Energierechner.Index].Value);
            // The energie parameter is the protein in g per kg, multiplied by the body weight.
            // Example: 0.8 g/kg at 70 kg gives 56 g.
            double p = energie * Convert.ToDouble(parametertab[ParEnum.P_Allg_Körpergewicht_kg]);
            double e_ges = 0;
            // Example: 56 g gives 56 * 17 / 4.184 ≈ 227.5 kcal in the line below. With a target of
            // 2000 kcal, the percentage cell becomes 11.4.
            gridRow[VorgabenEnum.Protein].Cells[Gewicht.Index].Value = p;

            // energieanteil in Kcal anhand von Protein in g bestimmen
            e_ges = gibEnergie_in_Kcal(p, VorgabenEnum.Protein);
            gridRow[VorgabenEnum.Protein].Cells[Energie_kcal.Index].Value = e_ges;

            // energieanteil in prozent eintragen
            gridRow[VorgabenEnum.Protein].Cells[Energie_Prozent.Index].Value = Math.Round((gibEnergie_in_Prozent(e_ges, zielenergierichtwert)), 1);
        }
        /// <summary>
        /// Ermittlung des Anteils aller Energieeinheiten (prozent)
        /// </summary>
        private double rechneAnteil(double prozentsatz, double energie)
        {
            // Returns the given percentage of an energy amount. Example: 30 percent of 2000 is
            // 600.
            double anteil_energie_prozent = 0;
            anteil_energie_prozent = energie * (prozentsatz / 100);
            return anteil_energie_prozent;
        }
        /// <summary>
        /// Umrechnung von Kcal auf Gramm anhand von Inhaltsstoff
        /// </summary>
        private double gibEnergie_in_Gramm(double energie, VorgabenEnum inh)
        {
            // Protein and carbohydrate results are divided by 17, and the fat rows, including both
            // fatty acid rows, by 37, after passing through Formeln.berech_Kcal_zuKj. Any other
            // row returns 0.
            double grammEnergie_ges = 0;
            switch (inh)
            {
                case VorgabenEnum.Protein:
                case VorgabenEnum.Kohlenhydrat:
                    grammEnergie_ges = Formeln.berech_Kcal_zuKj(energie) / 17;
                    break;
                case VorgabenEnum.Fett:
                case VorgabenEnum.mehrfach_unge_Fette:
                case VorgabenEnum.einfach_unge_Fette:
                case VorgabenEnum.gesaettigte_Fette:
                case VorgabenEnum.Linolsaeure:
                case VorgabenEnum.Linolensaeure:
                    grammEnergie_ges = Formeln.berech_Kcal_zuKj(energie) / 37;
                    break;
            }
            return grammEnergie_ges;
        }

        /// <summary>
        /// Umrechnung von Gramm auf Kcal anhand von Inhaltsstoff
        /// </summary>
        private double gibEnergie_in_Kcal(double gramm, VorgabenEnum inh)
        {
            // Grams times 17 for protein and carbohydrate, or times 37 for the fat kinds, divided
            // by 4.184. Example: 10 g of fat gives 370 / 4.184 ≈ 88.4. Rows not listed, including
            // the fatty acid rows, return 0.
            double kcalEnergie_ges = 0;
            switch (inh)
            {
                case VorgabenEnum.Protein:
                case VorgabenEnum.Kohlenhydrat:
                    kcalEnergie_ges = gramm / 4.184 * 17;
                    break;
                case VorgabenEnum.Fett:
                case VorgabenEnum.mehrfach_unge_Fette:
                case VorgabenEnum.einfach_unge_Fette:
                case VorgabenEnum.gesaettigte_Fette:
                    kcalEnergie_ges = gramm / 4.184 * 37;
                    break;
            }
            return kcalEnergie_ges;
        }
        /// <summary>
        /// Umrechnung eines Energieanteils (Kcal) in Prozent des Zielenergierichtwerts
        /// </summary>
        private double gibEnergie_in_Prozent(double energieanteil_Kcal, double zielenergierichtwert)
        {
            // Plain double division. A target of 0 gives an infinite or NaN result instead of
            // throwing.
            return energieanteil_Kcal / zielenergierichtwert * 100;
        }
        /// <summary>
        /// Errechnung der max. Prozentpunkte allgemein
        /// </summary>
        private double bestimmeMaxProzent(VorgabenEnum vorgabe)
        {
            // Starts from 100 and subtracts each fixed macronutrient row other than the one being
            // edited. A fixed row with an error text is not subtracted. Example: fat fixed at 30
            // and protein fixed at 15 leave 55 for carbohydrates.
            double maxprozent = 100;
            if ((bool)gridRow[VorgabenEnum.Kohlenhydrat].Cells[istFixiert.Index].Value && VorgabenEnum.Kohlenhydrat != vorgabe) // istFixiert
                if (string.IsNullOrEmpty(gridRow[VorgabenEnum.Kohlenhydrat].Cells[Energie_Prozent.Index].ErrorText))
                    maxprozent = maxprozent - Convert.ToDouble(gridRow[VorgabenEnum.Kohlenhydrat].Cells[Energie_Prozent.Index].Value);

            if ((bool)gridRow[VorgabenEnum.Fett].Cells[istFixiert.Index].Value && VorgabenEnum.Fett != vorgabe) // istFixiert
                if (string.IsNullOrEmpty(gridRow[VorgabenEnum.Fett].Cells[Energie_Prozent.Index].ErrorText))
                    maxprozent = maxprozent - Convert.ToDouble(gridRow[VorgabenEnum.Fett].Cells[Energie_Prozent.Index].Value);

            // Unlike the two checks above, the protein cell is unboxed with a direct cast, so it
            // must hold a double or an InvalidCastException is thrown.
            if ((bool)gridRow[VorgabenEnum.Protein].Cells[istFixiert.Index].Value && VorgabenEnum.Protein != vorgabe) // istFixiert
                if (string.IsNullOrEmpty(gridRow[VorgabenEnum.Protein].Cells[Energie_Prozent.Index].ErrorText))
                    maxprozent = maxprozent - (double)gridRow[VorgabenEnum.Protein].Cells[Energie_Prozent.Index].Value;

            return maxprozent;
        }
        /// <summary>
        /// Errechnung der max. Prozentpunkte Fette
        /// </summary>
        private double bestimmeMaxFettProzent(VorgabenEnum vorgabe)
        {
            // Returns 100 when any of the four fat cells has an error text. Otherwise the limit
            // starts from the total fat percentage rather than from 100.
            double maxprozent = 100;
            if (string.IsNullOrWhiteSpace(gridRow[VorgabenEnum.Fett].Cells[Energie_Prozent.Index].ErrorText) && string.IsNullOrWhiteSpace(gridRow[VorgabenEnum.mehrfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].ErrorText) && string.IsNullOrWhiteSpace(gridRow[VorgabenEnum.einfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].ErrorText) && string.IsNullOrWhiteSpace(gridRow[VorgabenEnum.gesaettigte_Fette].Cells[FetteEnergie_Prozent.Index].ErrorText))
            {
                maxprozent = Convert.ToDouble(gridRow[VorgabenEnum.Fett].Cells[Energie_Prozent.Index].Value);
                // Fixed fat kinds other than the edited one are subtracted. Example: total fat 30
                // with saturated fixed at 10 leaves 20 for a mono edit.
                if ((bool)gridRow[VorgabenEnum.gesaettigte_Fette].Cells[istFetteFixiert.Index].Value && VorgabenEnum.gesaettigte_Fette != vorgabe) // istFixiert
                    if (string.IsNullOrEmpty(gridRow[VorgabenEnum.gesaettigte_Fette].Cells[FetteEnergie_Prozent.Index].ErrorText))
                        maxprozent = maxprozent - Convert.ToDouble(gridRow[VorgabenEnum.gesaettigte_Fette].Cells[FetteEnergie_Prozent.Index].Value);

                if ((bool)gridRow[VorgabenEnum.einfach_unge_Fette].Cells[istFetteFixiert.Index].Value && VorgabenEnum.einfach_unge_Fette != vorgabe) // istFixiert
                    if (string.IsNullOrEmpty(gridRow[VorgabenEnum.einfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].ErrorText))
                        maxprozent = maxprozent - Convert.ToDouble(gridRow[VorgabenEnum.einfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].Value);

                if ((bool)gridRow[VorgabenEnum.mehrfach_unge_Fette].Cells[istFetteFixiert.Index].Value && VorgabenEnum.mehrfach_unge_Fette != vorgabe) // istFixiert
                    if (string.IsNullOrEmpty(gridRow[VorgabenEnum.mehrfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].ErrorText))
                        maxprozent = maxprozent - Convert.ToDouble(gridRow[VorgabenEnum.mehrfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].Value);
            }
            return maxprozent;
        }
        #endregion METHODS

        #region HANDLERS

        /// <summary>
        /// Tasteneingabe setzt Ja/Nein-Werte bzw. schaltet den PAL-Aufschlag weiter
        /// </summary>
        private void gv_Energiebilanz_KeyDown(object sender, KeyEventArgs e)
        {
            // Holds the current PAL surcharge, read once per cell, so the chain of checks below
            // advances exactly one step per key press.
            double ret;
            // Every selected cell is handled, so one key press can change several cells. Rows
            // whose first cell is null are skipped.
            foreach (DataGridViewCell c in gv_Energiebilanz.SelectedCells)
            {
                // Kontrolle auf 1.Spaltenwert
                if (c.OwningRow.Cells[0].Value != null)
                {
                    // Spalte "Einheit" -> Zellenwert
                    if (c.ColumnIndex == ES_Wert.Index)
                    {
                        // The row's meaning comes from the enum stored in its ES_ID cell. Only
                        // cells in the ES_Wert column react to keys.
                        switch ((VorgabenEnum)c.OwningRow.Cells[ES_ID.Index].Value)
                        {
                            case VorgabenEnum.BMI:
                                break;
                            case VorgabenEnum.Individueller_Energierichtwert:
                            case VorgabenEnum.Gewichtsklasse_geaendert:
                            case VorgabenEnum.extra_Sportrechnung:
                                if (e.KeyCode == Keys.J)
                                    c.Value = "ja";
                                else if (e.KeyCode == Keys.N)
                                    c.Value = "nein";
                                else if (e.KeyCode == Keys.Space)
                                {
                                    // Space switches "ja" to "nein". Any other value, including
                                    // "nein", becomes "ja".
                                    if (c.Value.ToString() == "ja")
                                        c.Value = "nein";
                                    else
                                        c.Value = "ja";
                                }
                                break;
                            case VorgabenEnum.PAL_Aufschlag:
                                if (e.KeyCode == Keys.Space)
                                {
                                    try
                                    {
                                        // Space cycles the values 0, 0.1, 0.2, 0.3 and back to 0.
                                        // Because each check tests ret and not the new cell value,
                                        // the steps do not cascade within one press. A value
                                        // outside this set is left unchanged.
                                        ret = (double)c.Value;
                                        if (ret == 0) c.Value = 0.1;
                                        if (ret == 0.1) c.Value = 0.2;
                                        if (ret == 0.2) c.Value = 0.3;
                                        if (ret == 0.3) c.Value = 0d;
                                    }
                                    catch
                                    {
                                        // A cell value that is not a boxed double, such as null,
                                        // an int or a string, makes the cast throw, and the value
                                        // is reset to 0.
                                        c.Value = 0d;
                                    }
                                }
                                break;
                        }
                    }
                }
            }
        }
        #endregion HANDLERS
    }
    #endregion UC_KlientVorgaben
}
