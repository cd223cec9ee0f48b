/*
 * Fills the client requirements control with its grids: energy balance, energy calculator,
 * children, macronutrient split, fat split and omega acids. Each grid gets labelled rows keyed by
 * VorgabenEnum, with default values and units. `lade_Gridviews` builds all rows in a fixed order
 * and then styles them by looking rows up through `gridRow` with the same enum keys. It colours
 * section headers, makes chosen value cells editable and sets tooltips on yes/no and toggle cells.
 * `zeigeVorgaben` refreshes the values for the current client, but only when the client has
 * changed or `pruefen_Daten("Alle")` reports the stored data as not current. During that refresh
 * it holds `disable_event` raised.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.Lib;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_KlientVorgaben : UC_Vorlage
    {
        #region Variablen

        /// <summary>
        /// Builds every grid row and then styles them; the styling part indexes `gridRow` by enum
        /// key, so it has to come after the `addGridRow` calls that use those keys.
        /// </summary>
        private void lade_Gridviews()
        {
            // Calls that pass only a key and a label, like this one, are the section header rows;
            // these same keys get the PeachPuff background further down.
            addGridRow(gv_Energiebilanz, VorgabenEnum.Persönliche_Daten, "Persönliche Daten");
			addGridRow(gv_Energiebilanz, VorgabenEnum.Geschlecht, "Geschlecht", "");
			addGridRow(gv_Energiebilanz, VorgabenEnum.Geburtsdatum, "Geburtsdatum", "");
			addGridRow(gv_Energiebilanz, VorgabenEnum.Alter_Jahre, "Alter", "", "Jahr/e");
			addGridRow(gv_Energiebilanz, VorgabenEnum.Alter_Monate, "Alter", "", "Monat/e");
			// Körpergröße, Gewicht and PAL are the three rows here called with a third trailing
			// `true`, and they are also the three energy-balance value cells later passed to
			// `makeCellWritable`.
			addGridRow(gv_Energiebilanz, VorgabenEnum.Körpergröße, "Körpergröße", "", "cm", false, false, true);
			addGridRow(gv_Energiebilanz, VorgabenEnum.Gewicht, "Gewicht", "", "kg", false, false, true);

			addGridRow(gv_Energiebilanz, VorgabenEnum.Grundauswertung, "Grundauswertung");
			// Starts as the text "nein". The cell is later given a white background and
			// `ToolTipText_J_N` rather than being made writable, the same treatment as the other
			// yes/no rows.
			addGridRow(gv_Energiebilanz, VorgabenEnum.Individueller_Energierichtwert, "Individueller Energierichtwert", "nein", null, false, false);
			addGridRow(gv_Energiebilanz, VorgabenEnum.BMI, "BMI", "");
			addGridRow(gv_Energiebilanz, VorgabenEnum.Gewichtsklasse_geaendert, "BMI-Kategorie berücksichtigt", "ja");
            addGridRow(gv_Energiebilanz, VorgabenEnum.Gewichtsklasse, "BMI-Kategorie", "normal");
			// Each energy figure appears twice, once in kcal and once in kJ, under its own enum
			// key. Any lookup or change has to address both keys of a pair.
			addGridRow(gv_Energiebilanz, VorgabenEnum.GrundumsatzTELROBEX_kcal, "Ruheenergieverbrauch (TELROBEX)", "", "kcal");
			addGridRow(gv_Energiebilanz, VorgabenEnum.GrundumsatzTELROBEX_kJ, "Ruheenergieverbrauch (TELROBEX)", "", "kJ");
			addGridRow(gv_Energiebilanz, VorgabenEnum.Grundumsatz_kcal, "Ruheenergieverbrauch", "", "kcal");
			addGridRow(gv_Energiebilanz, VorgabenEnum.Grundumsatz_kJ, "Ruheenergieverbrauch", "", "kJ");

			addGridRow(gv_Energiebilanz, VorgabenEnum.körperliche_Aktivität, "körperliche Aktivität");
			addGridRow(gv_Energiebilanz, VorgabenEnum.PAL, "PAL", "", null, false, false, true);

			addGridRow(gv_Energiebilanz, VorgabenEnum.EnergierichtwertTELROBEX_kcal, "Energierichtwert (TELROBEX)", "", "kcal");
			addGridRow(gv_Energiebilanz, VorgabenEnum.EnergierichtwertTELROBEX_kJ, "Energierichtwert (TELROBEX)", "", "kJ");
			addGridRow(gv_Energiebilanz, VorgabenEnum.Energierichtwert_kcal, "Energierichtwert", "", "kcal");
			addGridRow(gv_Energiebilanz, VorgabenEnum.Energierichtwert_kJ, "Energierichtwert", "", "kJ");

			addGridRow(gv_Energiebilanz, VorgabenEnum.extra_Sportrechnung, "extra Sportrechnung", "nein");
			// This default is the double 0.0 rather than a string, so a different `addGridRow`
			// overload is chosen than for the text-valued rows above.
			addGridRow(gv_Energiebilanz, VorgabenEnum.PAL_Aufschlag, "PAL Aufschlag", 0.0);
			addGridRow(gv_Energiebilanz, VorgabenEnum.Sportzuschlag_kcal, "Sportzuschlag", 0.0, "kcal");
			addGridRow(gv_Energiebilanz, VorgabenEnum.Sportzuschlag_kJ, "Sportzuschlag", 0.0, "kJ");

			addGridRow(gv_Energiebilanz, VorgabenEnum.Schwanger_Stillend, "Schwanger/Stillen");
			addGridRow(gv_Energiebilanz, VorgabenEnum.Energiezuschlag_Kind_kcal, "Energiezuschlag Kind", 0.0, "kcal");
			addGridRow(gv_Energiebilanz, VorgabenEnum.Energiezuschlag_Kind_kJ, "Energiezuschlag Kind", 0.0, "kJ");

			addGridRow(gv_Energiebilanz, VorgabenEnum.Gesamtverbrauch, "Gesamtverbrauch");
			addGridRow(gv_Energiebilanz, VorgabenEnum.Energieverbrauch_kcal, "Energieverbrauch", 0.0, "kcal");
			addGridRow(gv_Energiebilanz, VorgabenEnum.Energieverbrauch_kJ, "Energieverbrauch", 0.0, "kJ");

			// The calculator rows go into `gv_Energierechner`, so their editable cells are
			// addressed below through `ES_Wert_Energierechner.Index`, not `ES_Wert.Index`.
			addGridRow(gv_Energierechner, VorgabenEnum.Energierechner, "Energierechner");
            addGridRow(gv_Energierechner, VorgabenEnum.Zielgewicht, "Zielgewicht", "", "kg");
            // Blank_01 and Blank_02 are empty-label rows with empty value and unit, placed between
            // groups of calculator rows.
            addGridRow(gv_Energierechner, VorgabenEnum.Blank_01, string.Empty, string.Empty, string.Empty, false, true, true);
			addGridRow(gv_Energierechner, VorgabenEnum.Energiereduktion_kcal, "Energiereduktion", 0.0, "kcal", true, true, false);
			addGridRow(gv_Energierechner, VorgabenEnum.Energiereduktion_kJ, "Energiereduktion", 0.0, "kJ", true, true, false);
			addGridRow(gv_Energierechner, VorgabenEnum.Energiezuschlag_kcal, "Energiezuschlag", 0.0, "kcal", true, true, false);
			addGridRow(gv_Energierechner, VorgabenEnum.Energiezuschlag_kJ, "Energiezuschlag", 0.0, "kJ", true, true, false);
			// Tage_bis_Zielgewicht starts as the int 0, unlike the double 0.0 defaults of its
			// neighbouring rows.
			addGridRow(gv_Energierechner, VorgabenEnum.Tage_bis_Zielgewicht, "Tage zum Zielgewicht", 0, "Tage");
            addGridRow(gv_Energierechner, VorgabenEnum.Blank_02, string.Empty, string.Empty, string.Empty, false, true, true);
            addGridRow(gv_Energierechner, VorgabenEnum.Zielenergierichtwert_kcal, "Zielenergierichtwert", 0.0, "kcal", false,true);
			addGridRow(gv_Energierechner, VorgabenEnum.Zielenergierichtwert_kJ, "Zielenergierichtwert", 0.0, "kJ",false,true);

			// The children grid holds two identical per-child blocks (Kind_1_*, Kind_2_*) followed
			// by result rows. A change to one child's rows or styling has to be repeated for the
			// other.
			addGridRow(gv_Kinder, VorgabenEnum.Kinder, "Kinder");
            addGridRow(gv_Kinder, VorgabenEnum.Anzahl_Kinder, "Anzahl Kinder");
			addGridRow(gv_Kinder, VorgabenEnum.Kind_1, "1. Kind");
			addGridRow(gv_Kinder, VorgabenEnum.Kind_1_Vorname, "Vorname", "", null, false, false);
			// The birth-date default is today's date as a short date string, so its text format
			// follows the current culture.
			addGridRow(gv_Kinder, VorgabenEnum.Kind_1_Geburtsdatum, "Geburtsdatum / erwartetes Geburtsdatum", DateTime.Today.ToShortDateString(), null, false, false);
			addGridRow(gv_Kinder, VorgabenEnum.Kind_1_Vollstillen_bis_Monat4, "Ausschließlich Stillen (nach Geburt)", "nein");
			// The full-breastfeeding month defaults to 4, which matches the end date default two
			// rows below, today plus four months.
			addGridRow(gv_Kinder, VorgabenEnum.Kind_1_Vollstillen_bis_Monat, "Ausschließlich Stillen bis Monat", 4);
			addGridRow(gv_Kinder, VorgabenEnum.Kind_1_Teilstillen_ab_Monat4, "Partielles Stillen (anschließend)", "nein");
			addGridRow(gv_Kinder, VorgabenEnum.Kind_1_Individuelle_EnZulage_kJ, "Energiezuschlag bei partiellem Stillen", 0.0, "kJ", false, false);
			addGridRow(gv_Kinder, VorgabenEnum.Kind_1_Individuelle_EnZulage_kcal, "Energiezuschlag bei partiellem Stillen", 0.0, "kcal", false, false);
			// AddMonths(4) on today; when the target month is shorter, DateTime clamps the result
			// to that month's last day.
			addGridRow(gv_Kinder, VorgabenEnum.Kind_1_Endedatum, "Berücksichtigungsende", DateTime.Today.AddMonths(4).ToShortDateString(), null, false, false);
			addGridRow(gv_Kinder, VorgabenEnum.Kind_2, "2. Kind");
			addGridRow(gv_Kinder, VorgabenEnum.Kind_2_Vorname, "Vorname", "", null, false, false);
			addGridRow(gv_Kinder, VorgabenEnum.Kind_2_Geburtsdatum, "Geburtsdatum / erwartetes Geburtsdatum", DateTime.Today.ToShortDateString(), null, false, false);
			addGridRow(gv_Kinder, VorgabenEnum.Kind_2_Vollstillen_bis_Monat4, "Ausschließlich Stillen (nach Geburt)", "nein");
			addGridRow(gv_Kinder, VorgabenEnum.Kind_2_Vollstillen_bis_Monat, "Ausschließlich Stillen bis Monat", 4);
			addGridRow(gv_Kinder, VorgabenEnum.Kind_2_Teilstillen_ab_Monat4, "Partielles Stillen (anschließend)", "nein");
			addGridRow(gv_Kinder, VorgabenEnum.Kind_2_Individuelle_EnZulage_kJ, "Energiezuschlag bei partiellem Stillen", 0.0, "kJ", false, false);
			addGridRow(gv_Kinder, VorgabenEnum.Kind_2_Individuelle_EnZulage_kcal, "Energiezuschlag bei partiellem Stillen", 0.0, "kcal", false, false);
			addGridRow(gv_Kinder, VorgabenEnum.Kind_2_Endedatum, "Berücksichtigungsende", DateTime.Today.AddMonths(4).ToShortDateString(), null, false, false);
			addGridRow(gv_Kinder, VorgabenEnum.Kind_Ergebnis, "Ergebnis");
			addGridRow(gv_Kinder, VorgabenEnum.Kind_Merkmal, "Merkmal");
            addGridRow(gv_Kinder, VorgabenEnum.Kind_Energiezuschlag_kcal, "Energiezuschlag Kind", "", "kcal");
			// The last row of the children grid is the only one in this grid called with a single
			// trailing `true` after the unit.
			addGridRow(gv_Kinder, VorgabenEnum.Kind_Energiezuschlag_kj, "Energiezuschlag Kind", "", "kJ", true); 

			//setzen der Hintergrundfarbe bei Zeilenüberschriften
            gridRow[VorgabenEnum.Energierechner].DefaultCellStyle.BackColor = Color.PeachPuff;
			gridRow[VorgabenEnum.Persönliche_Daten].DefaultCellStyle.BackColor = Color.PeachPuff;
			gridRow[VorgabenEnum.Grundauswertung].DefaultCellStyle.BackColor = Color.PeachPuff;
			gridRow[VorgabenEnum.körperliche_Aktivität].DefaultCellStyle.BackColor = Color.PeachPuff;
			gridRow[VorgabenEnum.Schwanger_Stillend].DefaultCellStyle.BackColor = Color.PeachPuff;
			gridRow[VorgabenEnum.Gesamtverbrauch].DefaultCellStyle.BackColor = Color.PeachPuff;

            //Zellen editierbar machen
			makeCellWritable(gridRow[VorgabenEnum.Körpergröße].Cells[ES_Wert.Index], true);
			// Editable cells in the energy balance grid are in the `ES_Wert` column; the label and
			// unit cells of these rows are left as they are.
			makeCellWritable(gridRow[VorgabenEnum.Gewicht].Cells[ES_Wert.Index], true);
			makeCellWritable(gridRow[VorgabenEnum.PAL].Cells[ES_Wert.Index], true);
			// Not passed to `makeCellWritable`; the white background and tooltip mark it as a cell
			// the user changes some other way, as with Gewichtsklasse_geaendert, PAL_Aufschlag and
			// extra_Sportrechnung below.
			gridRow[VorgabenEnum.Individueller_Energierichtwert].Cells[ES_Wert.Index].Style.BackColor = Color.White;
			gridRow[VorgabenEnum.Individueller_Energierichtwert].Cells[ES_Wert.Index].ToolTipText = ToolTipText_J_N;
			
            gridRow[VorgabenEnum.Gewichtsklasse_geaendert].Cells[ES_Wert.Index].Style.BackColor = Color.White;
			gridRow[VorgabenEnum.Gewichtsklasse_geaendert].Cells[ES_Wert.Index].ToolTipText = ToolTipText_J_N;
			gridRow[VorgabenEnum.PAL_Aufschlag].Cells[ES_Wert.Index].Style.BackColor = Color.White;
			// PAL_Aufschlag uses `ToolTipText_Toggle` where the other white cells here use the
			// yes/no tooltip.
			gridRow[VorgabenEnum.PAL_Aufschlag].Cells[ES_Wert.Index].ToolTipText = ToolTipText_Toggle;
			gridRow[VorgabenEnum.extra_Sportrechnung].Cells[ES_Wert.Index].Style.BackColor = Color.White;
			gridRow[VorgabenEnum.extra_Sportrechnung].Cells[ES_Wert.Index].ToolTipText = ToolTipText_J_N;

			//Energierechner Felder
			makeCellWritable(gridRow[VorgabenEnum.Energiereduktion_kcal].Cells[ES_Wert_Energierechner.Index], true);
			// All six calculator cells use the `ES_Wert_Energierechner` column index; using
			// another grid's column index here would target a different cell position.
			makeCellWritable(gridRow[VorgabenEnum.Energiereduktion_kJ].Cells[ES_Wert_Energierechner.Index],true);
			makeCellWritable(gridRow[VorgabenEnum.Energiezuschlag_kcal].Cells[ES_Wert_Energierechner.Index], true);
			makeCellWritable(gridRow[VorgabenEnum.Energiezuschlag_kJ].Cells[ES_Wert_Energierechner.Index], true);
            makeCellWritable(gridRow[VorgabenEnum.Tage_bis_Zielgewicht].Cells[ES_Wert_Energierechner.Index], true);
            makeCellWritable(gridRow[VorgabenEnum.Zielgewicht].Cells[ES_Wert_Energierechner.Index], true);
			
			//Kinderrechner Felder
			gridRow[VorgabenEnum.Anzahl_Kinder].Cells[ES_Wert_Kind.Index].ToolTipText = ToolTipText_0_1_2;
			// Anzahl_Kinder is not made writable; it is styled white with the 0/1/2 tooltip.
			gridRow[VorgabenEnum.Anzahl_Kinder].Cells[ES_Wert_Kind.Index].Style.BackColor = Color.White;

			// For the first child, end date, birth date, first name, full-breastfeeding month and
			// both individual allowance units are made writable.
			makeCellWritable(gridRow[VorgabenEnum.Kind_1_Endedatum].Cells[ES_Wert_Kind.Index], true);
			makeCellWritable(gridRow[VorgabenEnum.Kind_1_Geburtsdatum].Cells[ES_Wert_Kind.Index], true);
			makeCellWritable(gridRow[VorgabenEnum.Kind_1_Vorname].Cells[ES_Wert_Kind.Index], true);
			makeCellWritable(gridRow[VorgabenEnum.Kind_1_Vollstillen_bis_Monat].Cells[ES_Wert_Kind.Index], true);
			makeCellWritable(gridRow[VorgabenEnum.Kind_1_Individuelle_EnZulage_kJ].Cells[ES_Wert_Kind.Index],true);
			makeCellWritable(gridRow[VorgabenEnum.Kind_1_Individuelle_EnZulage_kcal].Cells[ES_Wert_Kind.Index], true);
			gridRow[VorgabenEnum.Kind_1_Vollstillen_bis_Monat4].Cells[ES_Wert_Kind.Index].ToolTipText = ToolTipText_J_N;
			gridRow[VorgabenEnum.Kind_1_Vollstillen_bis_Monat4].Cells[ES_Wert_Kind.Index].Style.BackColor = Color.White;
			gridRow[VorgabenEnum.Kind_1_Teilstillen_ab_Monat4].Cells[ES_Wert_Kind.Index].ToolTipText = ToolTipText_J_N;
			gridRow[VorgabenEnum.Kind_1_Teilstillen_ab_Monat4].Cells[ES_Wert_Kind.Index].Style.BackColor = Color.White;
			// Vollstillen_bis_Monat is the only child cell that is both writable and given a
			// tooltip, `ToolTipText_0_1_2`.
			gridRow[VorgabenEnum.Kind_1_Vollstillen_bis_Monat].Cells[ES_Wert_Kind.Index].ToolTipText = ToolTipText_0_1_2;
			gridRow[VorgabenEnum.Kind_1_Vollstillen_bis_Monat].Cells[ES_Wert_Kind.Index].Style.BackColor = Color.White;
			
			// The second child gets exactly the same cells and styling as the first, through the
			// Kind_2_* keys.
			makeCellWritable(gridRow[VorgabenEnum.Kind_2_Endedatum].Cells[ES_Wert_Kind.Index], true);
			makeCellWritable(gridRow[VorgabenEnum.Kind_2_Geburtsdatum].Cells[ES_Wert_Kind.Index], true);
			makeCellWritable(gridRow[VorgabenEnum.Kind_2_Vorname].Cells[ES_Wert_Kind.Index], true);
			makeCellWritable(gridRow[VorgabenEnum.Kind_2_Vollstillen_bis_Monat].Cells[ES_Wert_Kind.Index], true);
			makeCellWritable(gridRow[VorgabenEnum.Kind_2_Individuelle_EnZulage_kJ].Cells[ES_Wert_Kind.Index],true);
			makeCellWritable(gridRow[VorgabenEnum.Kind_2_Individuelle_EnZulage_kcal].Cells[ES_Wert_Kind.Index],true);
			gridRow[VorgabenEnum.Kind_2_Vollstillen_bis_Monat4].Cells[ES_Wert_Kind.Index].ToolTipText = ToolTipText_J_N;
			gridRow[VorgabenEnum.Kind_2_Vollstillen_bis_Monat4].Cells[ES_Wert_Kind.Index].Style.BackColor = Color.White;
			gridRow[VorgabenEnum.Kind_2_Teilstillen_ab_Monat4].Cells[ES_Wert_Kind.Index].ToolTipText = ToolTipText_J_N;
			gridRow[VorgabenEnum.Kind_2_Teilstillen_ab_Monat4].Cells[ES_Wert_Kind.Index].Style.BackColor = Color.White;
			gridRow[VorgabenEnum.Kind_2_Vollstillen_bis_Monat].Cells[ES_Wert_Kind.Index].ToolTipText = ToolTipText_0_1_2;
			gridRow[VorgabenEnum.Kind_2_Vollstillen_bis_Monat].Cells[ES_Wert_Kind.Index].Style.BackColor = Color.White;

			//Zeilenüberschrift richtig färben
			gridRow[VorgabenEnum.Kinder].DefaultCellStyle.BackColor = Color.PeachPuff;
			// The child sub-headers and the result header get the same PeachPuff background as the
			// section headers in the energy balance grid.
			gridRow[VorgabenEnum.Kind_1].DefaultCellStyle.BackColor = Color.PeachPuff;
			gridRow[VorgabenEnum.Kind_2].DefaultCellStyle.BackColor = Color.PeachPuff;
			gridRow[VorgabenEnum.Kind_Ergebnis].DefaultCellStyle.BackColor = Color.PeachPuff;


			//Controls sichtbar machen, die aktiviert sind.
            zeigeSportrechner();


			// In the split grids, the two flag columns have centred headers and the weight, kcal
			// and percent columns have right-aligned headers. The fat and omega grids below repeat
			// this.
			gv_Energieaufteilung_Allg.Columns[istGeaendert.Index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			gv_Energieaufteilung_Allg.Columns[Gewicht.Index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
			gv_Energieaufteilung_Allg.Columns[Energie_kcal.Index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
			gv_Energieaufteilung_Allg.Columns[Energie_Prozent.Index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
			gv_Energieaufteilung_Allg.Columns[istFixiert.Index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

			// Default energy shares are protein 15.0, fat 30.0 and carbohydrate 55.0 percent,
			// which add up to 100.
			addGridRow(gv_Energieaufteilung_Allg, VorgabenEnum.Protein, "Protein", false, 0, 0, 15.0, false, false);
			addGridRow(gv_Energieaufteilung_Allg, VorgabenEnum.Fett, "Fett", false, 0, 0, 30.0, false, false);
			addGridRow(gv_Energieaufteilung_Allg, VorgabenEnum.Kohlenhydrat, "Kohlenhydrate", false, 0, 0, 55.0, false, false);

			// Called after the three rows exist, so the tab order covers the rows just added.
			SetTabIndex(gv_Energieaufteilung_Allg);


			gv_Energieaufteilung_Fette.Columns[istFetteGeaendert.Index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			gv_Energieaufteilung_Fette.Columns[FetteGewicht.Index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
			gv_Energieaufteilung_Fette.Columns[FetteEnergie_kcal.Index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
			gv_Energieaufteilung_Fette.Columns[FetteEnergie_Prozent.Index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
			gv_Energieaufteilung_Fette.Columns[istFetteFixiert.Index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

			// Default fat shares are 7.0 + 13 + 10.0 = 30, which equals the fat share of 30.0 in
			// the general split.
			addGridRow(gv_Energieaufteilung_Fette, VorgabenEnum.mehrfach_unge_Fette, "mehrfach ungesättigte FS", false, 0, 0, 7.0, false, false);
			addGridRow(gv_Energieaufteilung_Fette, VorgabenEnum.einfach_unge_Fette, "einfach ungesättigte FS", false, 0, 0, 13, false, false);
			addGridRow(gv_Energieaufteilung_Fette, VorgabenEnum.gesaettigte_Fette, "gesättigte FS", false, 0, 0, 10.0, false, false);

			SetTabIndex(gv_Energieaufteilung_Fette);


			gv_Omega_Saeuren.Columns[OmegaistGeandert.Index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			gv_Omega_Saeuren.Columns[OmegaGewicht.Index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
			gv_Omega_Saeuren.Columns[OmegaEnergie_kcal.Index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
			gv_Omega_Saeuren.Columns[OmegaEnergie_Prozent.Index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
			gv_Omega_Saeuren.Columns[OmegaistFixiert.Index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			
            // Default omega shares are 2.5 + 0.5 = 3.0.
            addGridRow(gv_Omega_Saeuren, VorgabenEnum.Linolsaeure, "Linolsäure", false, 0, 0, 2.5, false, false);
			addGridRow(gv_Omega_Saeuren, VorgabenEnum.Linolensaeure, "Linolensäure", false, 0, 0, 0.5, false, false);

			// Called after both omega rows are added, as for the other two split grids.
			SetTabIndex(gv_Omega_Saeuren);

        }
		#endregion

        #region öffentliche Methoden
        /// <summary>
        /// Hält die GUI (Formularanzeige für den Klienten) auf aktuellem Stand
		/// d.h. grundsätzlich muss die Methode vor Aktivieren dieses Tabs aufgerufen werden.
		/// Vorausgesetzt jede Veränderung der Klientendaten ist mit dem Aufruf dieser Methode abgeschlossen
		/// (bisher ohne gefahr der permanenten Wiederholung)
        /// </summary>
        public void zeigeVorgaben()
        {
			// Keeps the previous flag value so that the finally block restores it. A caller that
			// already had `disable_event` raised therefore gets it back unchanged.
			bool alter_Zustand = disable_event;
			disable_event = true;
			try
			{
				// Kontakt_ID 0 means no client is set. Resetting `letzte_klient_ID` makes the next
				// call with any nonzero ID do a full refresh.
				if(klientContext.Kontakt_ID == 0)
				{
					letzte_klient_ID = 0;
					return;
				}

				//nur updaten, wenn sich der Klient ändert oder die Vorgaben veraltert sind.
				if (klientContext.Kontakt_ID == letzte_klient_ID && pruefen_Daten("Alle")) return;

				// Reached only when the client differs from the last one shown, or when
				// `pruefen_Daten("Alle")` returned false for the same client. Because of `&&`,
				// `pruefen_Daten` is only evaluated for the same client.
				dp_Vorgaben.Value = DateTime.Today;

				// The ID is recorded before `aktualisiereVorgaben` runs. If that call throws, a
				// later call for the same client depends only on `pruefen_Daten` to decide whether
				// to refresh again.
				letzte_klient_ID = klientContext.Kontakt_ID;
				aktualisiereVorgaben();
				// Runs after the new values are computed, with `false` as its argument.
				speichern_Daten(false);
			}
			catch (Exception ex)
			{
				// Any exception is shown to the user as a message box and not rethrown, so callers
				// cannot see that the refresh failed.
				MessageBox.Show(ex.Message);
			}
			finally
			{
				// Also runs on both early returns, so the flag is always restored to its value
				// from before the call.
				disable_event = alter_Zustand;
			}
        }
		#endregion
    }
}
