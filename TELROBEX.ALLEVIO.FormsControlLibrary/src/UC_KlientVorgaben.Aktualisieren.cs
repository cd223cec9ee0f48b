/*
 * Rebuilds the client's target-values screen from the database. aktualisiereVorgaben reloads the
 * client and fills a private copy of the parameter table. It reads the diet attributes and the
 * newest energy record saved on or before Datum, and writes ages, measures and the stored
 * macronutrient percentages into the grid rows. If no record exists, it writes fixed defaults
 * instead. It then runs the child, sport and calculation steps in a fixed order.
 * wertEintragenProzent is the shared helper that writes one percentage together with its fixed
 * flag and locks the percentage cell when the flag is set. The whole refresh runs with
 * disable_event set.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_KlientVorgaben : UC_Vorlage
    {
        /// <summary>
        /// Kurzform für Zeilen ohne Wert, Einheit oder Schreibrecht: die Zeile ist sichtbar und, wenn nicht anders angegeben, schreibgeschützt.
        /// </summary>
        private void addGridRow(DataGridView dgv, VorgabenEnum vge, string beschreibung, object wert = null, string einheit = null, bool istAusgeblendet = false, bool readOnly = true)
        {
            // Forwards every argument to the eight-parameter overload, adding true as the last
            // argument.
            addGridRow(dgv, vge, beschreibung, wert, einheit, istAusgeblendet, readOnly, true);
        }

        /// <summary>
        /// Liest Klientendaten, gespeicherte Energievorgaben (zum gewählten Datum) und Kinderangaben neu ein und berechnet alle Vorgaben neu.
        /// </summary>
        private void aktualisiereVorgaben()
        {
            // The previous disable_event value is kept and restored in finally. This happens even
            // on the early return or an exception, so a nested call does not clear a flag an outer
            // caller had set.
            bool alter_Zustand = disable_event;
            disable_event = true;
            try
            {
                int kontakt_ID = klientContext.Kontakt_ID;
                // The klient field is overwritten. If no client with this ID exists, the method
                // returns before touching any control, so the screen keeps the previous client's
                // values.
                klient = contextVorgaben.KontaktMenge.OfType<Klient>().Where(k => k.Kontakt_ID == kontakt_ID).FirstOrDefault();
                if (klient == null)
                {
                    return;
                }
                // Datum is read once, so the energy record query and everything after it use the
                // same cut-off.
                DateTime datum = Datum;
                Klientenparameter.fuelleParameterTabelle(contextVorgaben, klientContext);
                // eine eigene Tabelle für die Anzeige: speichernAttribute überträgt sie in die des KlientContext
                parametertab = new ParameterTabelle();
                foreach (var wert in klientContext.ParaTab)
                    parametertab[wert.Key] = wert.Value;
                // The one-letter code stored in geschlecht is derived here; the grid shows the
                // spelled-out form further down.
                geschlecht = klient.IstMaennlich ? "m" : "w";
                cbProteinvorgabe_Ueberwachen.Checked = klient.Proteinvorgabe_Ueberwachen;
                cbProteinvorgabe_Ueberwachen.ForeColor = klient.Proteinvorgabe_Ueberwachen ? System.Drawing.Color.Green : System.Drawing.Color.Red;
                // die Diäten des Klienten (Kategorien 22 und 2), wie speichernAttribute sie aus der Liste speichert
                uC_AuswahlListeDiaet.Items.Clear();
                // Items is cleared first, so the attribute names of the previously shown client do
                // not accumulate.
                uC_AuswahlListeDiaet.Items.AddRange(contextVorgaben.Klient_AttributMenge.Where(a => a.Kontakt_ID == kontakt_ID && (a.AttributMenge.Kategorie_ID == 22 || a.AttributMenge.Kategorie_ID == 2)).Select(a => a.AttributMenge.Attributname).ToArray());

                // Picks the newest record whose Klient_Auswertungsdatum is not later than Datum.
                // For records saved at times t1 < t2 with Datum between them, this yields t1. If
                // every record is later than Datum, the result is null and the default branch
                // runs.
                vorgaben = contextVorgaben.Klient_Energievorgaben.Where(vg => vg.Klient_ID == kontakt_ID && vg.Klient_Auswertungsdatum <= datum).OrderByDescending(vg => vg.Klient_Auswertungsdatum).FirstOrDefault();
                // The child data are the first matching row, or null when the client has none.
                kinder = contextVorgaben.KontaktMenge_Kind.Where(k => k.Kontakt_ID == kontakt_ID).FirstOrDefault();

                gridRow[VorgabenEnum.Geschlecht].Cells[ES_Wert.Index].Value = klient.IstMaennlich ? "männlich" : "weiblich";
                gridRow[VorgabenEnum.Geburtsdatum].Cells[ES_Wert.Index].Value = klient.Geburtstag.ToShortDateString();
                // A missing key shows 0 for the two age rows, and an empty string for height,
                // weight and PAL.
                gridRow[VorgabenEnum.Alter_Jahre].Cells[ES_Wert.Index].Value = parametertab.ContainsKey(ParEnum.P_Allg_Alter_Jahr) ? Convert.ToInt32(parametertab[ParEnum.P_Allg_Alter_Jahr]) : 0;
                gridRow[VorgabenEnum.Alter_Monate].Cells[ES_Wert.Index].Value = parametertab.ContainsKey(ParEnum.P_Allg_Alter_Monat) ? Convert.ToInt32(parametertab[ParEnum.P_Allg_Alter_Monat]) : 0;
                gridRow[VorgabenEnum.Körpergröße].Cells[ES_Wert.Index].Value = parametertab.ContainsKey(ParEnum.P_Allg_Körpergröße_cm) ? parametertab[ParEnum.P_Allg_Körpergröße_cm] : string.Empty;
                gridRow[VorgabenEnum.Gewicht].Cells[ES_Wert.Index].Value = parametertab.ContainsKey(ParEnum.P_Allg_Körpergewicht_kg) ? parametertab[ParEnum.P_Allg_Körpergewicht_kg] : string.Empty;
                gridRow[VorgabenEnum.PAL].Cells[ES_Wert.Index].Value = parametertab.ContainsKey(ParEnum.P_Allg_PAL) ? parametertab[ParEnum.P_Allg_PAL] : string.Empty;

                if (vorgaben != null)
                {
                    txt_Bemerkung.Text = vorgaben.Bemerkung;
                    // The <= comparison in the query drops rows whose date is null, so .Value has
                    // a value here.
                    txt_GespeichertAm.Text = vorgaben.Klient_Auswertungsdatum.Value.ToShortDateString();
                    // Comparing with == true maps a null flag to "nein", just like false.
                    gridRow[VorgabenEnum.Individueller_Energierichtwert].Cells[ES_Wert.Index].Value = vorgaben.Individueller_Energierichtwert == true ? "ja" : "nein";
                    gridRow[VorgabenEnum.Grundumsatz_kcal].Cells[ES_Wert.Index].Value = vorgaben.Klient_Grundumsatz_kcal;
                    gridRow[VorgabenEnum.Grundumsatz_kJ].Cells[ES_Wert.Index].Value = vorgaben.Klient_Grundumsatz_kJ;
                    gridRow[VorgabenEnum.Gewichtsklasse_geaendert].Cells[ES_Wert.Index].Value = vorgaben.Klient_Gewichtsklasse_Used == true ? "ja" : "nein";
                    gridRow[VorgabenEnum.extra_Sportrechnung].Cells[ES_Wert.Index].Value = vorgaben.Klient_Sport_Used == true ? "ja" : "nein";
                    // A null surcharge is shown as 0.0.
                    gridRow[VorgabenEnum.PAL_Aufschlag].Cells[ES_Wert.Index].Value = vorgaben.Klient_PAL_Aufschlag ?? 0.0;
                    // The cast to object lets ?? fall back to a string, so a missing target weight
                    // leaves the cell empty.
                    gridRow[VorgabenEnum.Zielgewicht].Cells[ES_Wert_Energierechner.Index].Value = (object)vorgaben.Klient_Zielgewicht ?? string.Empty;
                    txt_Dauer_Sport1.Text = vorgaben.Sportart1_Dauer.ToString();
                    txt_Dauer_Sport2.Text = vorgaben.Sportart2_Dauer.ToString();
                    txt_Dauer_Sport3.Text = vorgaben.Sportart3_Dauer.ToString();
                    txt_Dauer_Sport4.Text = vorgaben.Sportart4_Dauer.ToString();
                    // A null percentage leaves the cell's current value in place. The fixed flag
                    // and the cell's writability are still reset.
                    wertEintragenProzent(VorgabenEnum.Protein, Energie_Prozent.Index, istFixiert.Index, vorgaben.ZE_Energie_Proz, vorgaben.ZE_fixiert);
                    wertEintragenProzent(VorgabenEnum.Fett, Energie_Prozent.Index, istFixiert.Index, vorgaben.ZF_Energie_Proz, vorgaben.ZF_fixiert);
                    wertEintragenProzent(VorgabenEnum.Kohlenhydrat, Energie_Prozent.Index, istFixiert.Index, vorgaben.ZK_Energie_Proz, vorgaben.ZK_fixiert);
                    wertEintragenProzent(VorgabenEnum.einfach_unge_Fette, FetteEnergie_Prozent.Index, istFetteFixiert.Index, vorgaben.FU_Energie_Proz, vorgaben.FU_fixiert);
                    wertEintragenProzent(VorgabenEnum.mehrfach_unge_Fette, FetteEnergie_Prozent.Index, istFetteFixiert.Index, vorgaben.FP_Energie_Proz, vorgaben.FP_fixiert);
                    wertEintragenProzent(VorgabenEnum.gesaettigte_Fette, FetteEnergie_Prozent.Index, istFetteFixiert.Index, vorgaben.FS_Energie_Proz, vorgaben.FS_fixiert);
                    wertEintragenProzent(VorgabenEnum.Linolsaeure, OmegaEnergie_Prozent.Index, OmegaistFixiert.Index, vorgaben.F182_Energie_Proz, vorgaben.F182_fixiert);
                    wertEintragenProzent(VorgabenEnum.Linolensaeure, OmegaEnergie_Prozent.Index, OmegaistFixiert.Index, vorgaben.F183_Energie_Proz, vorgaben.F183_fixiert);
                    // The protein checkbox is set only for an explicit true; null counts as
                    // unchecked.
                    ck_Proteinvorgabe.Checked = vorgaben.ZE_Energie_g_kgKG_aktiv == true;
                    txt_Proteineingabe.Text = vorgaben.ZE_Energie_g_kgKG.ToString();
                }
                else
                {
                    // The defaults add up by group. Protein 15 + fat 30 + carbohydrate 55 = 100
                    // percent. The fat types 13 + 7 + 10 = 30 match the fat share, and the omega
                    // rows split 2.5 and 0.5. No default is marked as fixed.
                    txt_Bemerkung.Text = string.Empty;
                    txt_GespeichertAm.Text = string.Empty;
                    // keine Vorgaben des vorher gezeigten Klienten übernehmen: die Werte eines neuen Bildschirms
                    gridRow[VorgabenEnum.Individueller_Energierichtwert].Cells[ES_Wert.Index].Value = "nein";
                    gridRow[VorgabenEnum.Gewichtsklasse_geaendert].Cells[ES_Wert.Index].Value = "ja";
                    gridRow[VorgabenEnum.extra_Sportrechnung].Cells[ES_Wert.Index].Value = "nein";
                    gridRow[VorgabenEnum.PAL_Aufschlag].Cells[ES_Wert.Index].Value = 0.0;
                    gridRow[VorgabenEnum.Zielgewicht].Cells[ES_Wert_Energierechner.Index].Value = string.Empty;
                    txt_Dauer_Sport1.Text = txt_Dauer_Sport2.Text = txt_Dauer_Sport3.Text = txt_Dauer_Sport4.Text = string.Empty;
                    wertEintragenProzent(VorgabenEnum.Protein, Energie_Prozent.Index, istFixiert.Index, 15.0, false);
                    wertEintragenProzent(VorgabenEnum.Fett, Energie_Prozent.Index, istFixiert.Index, 30.0, false);
                    wertEintragenProzent(VorgabenEnum.Kohlenhydrat, Energie_Prozent.Index, istFixiert.Index, 55.0, false);
                    wertEintragenProzent(VorgabenEnum.einfach_unge_Fette, FetteEnergie_Prozent.Index, istFetteFixiert.Index, 13.0, false);
                    wertEintragenProzent(VorgabenEnum.mehrfach_unge_Fette, FetteEnergie_Prozent.Index, istFetteFixiert.Index, 7.0, false);
                    wertEintragenProzent(VorgabenEnum.gesaettigte_Fette, FetteEnergie_Prozent.Index, istFetteFixiert.Index, 10.0, false);
                    wertEintragenProzent(VorgabenEnum.Linolsaeure, OmegaEnergie_Prozent.Index, OmegaistFixiert.Index, 2.5, false);
                    wertEintragenProzent(VorgabenEnum.Linolensaeure, OmegaEnergie_Prozent.Index, OmegaistFixiert.Index, 0.5, false);
                    ck_Proteinvorgabe.Checked = false;
                    txt_Proteineingabe.Text = string.Empty;
                    // With the protein checkbox unchecked, the protein input stays read-only.
                    txt_Proteineingabe.ReadOnly = true;
                    // The fixed checkboxes of the three main nutrients are made editable again, so
                    // a restriction left by the previous client does not carry over.
                    makeCellWritable(gridRow[VorgabenEnum.Protein].Cells[istFixiert.Index], true);
                    makeCellWritable(gridRow[VorgabenEnum.Fett].Cells[istFixiert.Index], true);
                    makeCellWritable(gridRow[VorgabenEnum.Kohlenhydrat].Cells[istFixiert.Index], true);
                    // nor its split, which berechnenAlles writes again only with a weight and a target energy
                    foreach (VorgabenEnum zeile in new[] { VorgabenEnum.Protein, VorgabenEnum.Fett, VorgabenEnum.Kohlenhydrat })
                        gridRow[zeile].Cells[Gewicht.Index].Value = gridRow[zeile].Cells[Energie_kcal.Index].Value = 0;
                    // The fat-type and omega rows get zero grams and zero kcal as well, matching
                    // the main nutrients above.
                    foreach (VorgabenEnum zeile in new[] { VorgabenEnum.mehrfach_unge_Fette, VorgabenEnum.einfach_unge_Fette, VorgabenEnum.gesaettigte_Fette })
                        gridRow[zeile].Cells[FetteGewicht.Index].Value = gridRow[zeile].Cells[FetteEnergie_kcal.Index].Value = 0;
                    foreach (VorgabenEnum zeile in new[] { VorgabenEnum.Linolsaeure, VorgabenEnum.Linolensaeure })
                        gridRow[zeile].Cells[OmegaGewicht.Index].Value = gridRow[zeile].Cells[OmegaEnergie_kcal.Index].Value = 0;
                }

                // The order matters. Child and sport data are shown before berechnenAlles computes
                // the values. The reference values come after that. The read-only and visibility
                // check runs last, after every makeCellWritable call above.
                zeigeKind_Info();
                zeigeSportrechner();
                berechnenAlles();
                zeige_Referenzwerte(true);
                checkReadOnlyAndSetVisibilityFuerControls();
            }
            finally
            {
                // The flag is restored only here, after all dependent calculations ran with it
                // set.
                disable_event = alter_Zustand;
            }
        }

        /// <summary>
        /// Writes one nutrient's percentage and fixed flag into the given columns. For example,
        /// 30.0 with true sets the value to 30, checks the box and makes the percentage cell
        /// read-only. With null and null, the value stays, the box is cleared and the cell becomes
        /// writable.
        /// </summary>
        private void wertEintragenProzent(VorgabenEnum zeile, int prozentSpalte, int fixiertSpalte, double? prozent, bool? fixiert)
        {
            if (prozent.HasValue)
            {
                gridRow[zeile].Cells[prozentSpalte].Value = prozent.Value;
            }
            gridRow[zeile].Cells[fixiertSpalte].Value = fixiert == true;
            makeCellWritable(gridRow[zeile].Cells[prozentSpalte], fixiert != true);
        }
    }
}
