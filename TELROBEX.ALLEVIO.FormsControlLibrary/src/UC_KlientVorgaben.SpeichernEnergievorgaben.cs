/*
 * Copies the edited energy targets from the control's grid, text boxes and combo boxes into entity
 * objects in the data context, for the current client and the date chosen in the date picker.
 * speichern_Energievorgaben first returns early when weight or height is empty, then checks the
 * four sport durations, so that no field is changed when one of them is not a whole number. It
 * reuses the loaded vorgaben entity only if its evaluation date equals the picker's date;
 * otherwise it creates and adds a new one. It then fills energy, calculator, sport, distribution
 * and protein values, and writes children data into a separate kinder entity only when geschlecht
 * is not "m". No save call is made here, so the changes stay in contextVorgaben.
 */
using System;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_KlientVorgaben : UC_Vorlage
    {
        /// <summary>
        /// Übernehmen der veränderten Energievorgaben in den Datenkontext
        /// </summary>
        /// <returns>true, außer bei einer Sportdauer, die keine ganze Zahl ist</returns>
        private bool speichern_Energievorgaben()
        {
            // Formatting to a short date and converting back drops the time of day, so the
            // comparison with the stored evaluation date below is made on the date alone; for
            // example, 14:30 on a day becomes midnight of that day. Both steps use the current
            // culture.
            var dt = Convert.ToDateTime(dp_Vorgaben.Value.ToShortDateString());

            //Wird gesetzt falls nicht null
            if (gridRow[VorgabenEnum.Gewicht].Cells[ES_Wert.Index].Value.ToString() == string.Empty
                || gridRow[VorgabenEnum.Körpergröße].Cells[ES_Wert.Index].Value.ToString() == string.Empty)
            {
                // Returning true reports success to the caller even though nothing was
                // transferred.
                return true;
            } 
            
            
            // All four durations are checked before any entity is touched, so a rejected input
            // leaves vorgaben and the context unchanged. Blank or whitespace-only text counts as
            // valid and is stored as null further down.
            if (!istGanzzahlOderLeer(txt_Dauer_Sport1.Text) || !istGanzzahlOderLeer(txt_Dauer_Sport2.Text)
                || !istGanzzahlOderLeer(txt_Dauer_Sport3.Text) || !istGanzzahlOderLeer(txt_Dauer_Sport4.Text))
            {
                MessageBox.Show("Die Dauer einer Sportart muss eine ganze Zahl sein.");
                // False tells the caller that the input was rejected after the message was shown.
                return false;
            }

            // An entity loaded for another date is only released from the field, not removed from
            // the context. A new record is then created for dt instead of overwriting the other
            // date's values; for example, a record from the 1st stays as it is when the picker
            // shows the 5th.
            if (vorgaben != null && vorgaben.Klient_Auswertungsdatum != dt) vorgaben = null;

            if (vorgaben == null)
            {
                // A new record is keyed by client ID and evaluation date.
                vorgaben = new Klient_Energievorgaben
                {
                    Klient_ID = klientContext.Kontakt_ID,
                    Klient_Auswertungsdatum = dt
                };
                // Adding it to the context makes it part of the next save. Keeping it in the field
                // means a second call for the same date updates this object instead of adding
                // another one.
                contextVorgaben.Klient_Energievorgaben.AddObject(vorgaben);
            }

            // The basic values are read from the ES_Wert column, while the calculator values
            // further down come from ES_Wert_Energierechner.
            vorgaben.Klient_Energierichtwert_kcal = convertToNullableDouble(gridRow[VorgabenEnum.Energierichtwert_kcal].Cells[ES_Wert.Index].Value);
            vorgaben.Klient_Energierichtwert_kJ = convertToNullableDouble(gridRow[VorgabenEnum.Energierichtwert_kJ].Cells[ES_Wert.Index].Value);
            vorgaben.Klient_Energieverbrauch_kcal = convertToNullableDouble(gridRow[VorgabenEnum.Energieverbrauch_kcal].Cells[ES_Wert.Index].Value);
            vorgaben.Klient_Energieverbrauch_kJ = convertToNullableDouble(gridRow[VorgabenEnum.Energieverbrauch_kJ].Cells[ES_Wert.Index].Value);
            vorgaben.Klient_Gewicht = convertToNullableDouble(gridRow[VorgabenEnum.Gewicht].Cells[ES_Wert.Index].Value);
            vorgaben.Klient_Groesse = convertToNullableDouble(gridRow[VorgabenEnum.Körpergröße].Cells[ES_Wert.Index].Value);
            // Flag rows hold the text "ja"; any other text, including an empty string, gives
            // false.
            vorgaben.Individueller_Energierichtwert = gridRow[VorgabenEnum.Individueller_Energierichtwert].Cells[ES_Wert.Index].Value.ToString() == "ja";
            vorgaben.Klient_Grundumsatz_kcal = gridRow[VorgabenEnum.Grundumsatz_kcal].Cells[ES_Wert.Index].Value == null ? null : convertToNullableDouble(gridRow[VorgabenEnum.Grundumsatz_kcal].Cells[ES_Wert.Index].Value);
            vorgaben.Klient_Grundumsatz_kJ = gridRow[VorgabenEnum.Grundumsatz_kJ].Cells[ES_Wert.Index].Value == null ? null : convertToNullableDouble(gridRow[VorgabenEnum.Grundumsatz_kJ].Cells[ES_Wert.Index].Value);
            // BMI is cast directly rather than converted, so the cell must hold a boxed double;
            // any other non-null type throws InvalidCastException.
            vorgaben.Klient_BMI = gridRow[VorgabenEnum.BMI].Cells[ES_Wert.Index].Value == null ? null : (double?)gridRow[VorgabenEnum.BMI].Cells[ES_Wert.Index].Value;

            vorgaben.Bemerkung = txt_Bemerkung.Text;

            vorgaben.Klient_Zielenergierichtwert_kcal = convertToNullableDouble(gridRow[VorgabenEnum.Zielenergierichtwert_kcal].Cells[ES_Wert_Energierechner.Index].Value);
            vorgaben.Klient_Zielenergierichtwert_kJ = convertToNullableDouble(gridRow[VorgabenEnum.Zielenergierichtwert_kJ].Cells[ES_Wert_Energierechner.Index].Value);
            // Convert.ToInt32 on a double rounds to the nearest integer and sends halves to the
            // even neighbour, so 10.5 days becomes 10 and 11.5 becomes 12.
            vorgaben.Klient_Diaetdauer = gridRow[VorgabenEnum.Tage_bis_Zielgewicht].Cells[ES_Wert_Energierechner.Index].Value == null ? null : (int?)Convert.ToInt32(gridRow[VorgabenEnum.Tage_bis_Zielgewicht].Cells[ES_Wert_Energierechner.Index].Value);
            vorgaben.Klient_Zielgewicht = gridRow[VorgabenEnum.Zielgewicht].Cells[ES_Wert_Energierechner.Index].Value == null ? null : convertToNullableDouble(gridRow[VorgabenEnum.Zielgewicht].Cells[ES_Wert_Energierechner.Index].Value);
            vorgaben.Klient_Reduktion_kcal = gridRow[VorgabenEnum.Energiereduktion_kcal].Cells[ES_Wert_Energierechner.Index].Value == null ? null : convertToNullableDouble(gridRow[VorgabenEnum.Energiereduktion_kcal].Cells[ES_Wert_Energierechner.Index].Value);
            vorgaben.Klient_Zuschlag_kcal = gridRow[VorgabenEnum.Energiezuschlag_kcal].Cells[ES_Wert_Energierechner.Index].Value == null ? null : convertToNullableDouble(gridRow[VorgabenEnum.Energiezuschlag_kcal].Cells[ES_Wert_Energierechner.Index].Value);
            vorgaben.Klient_Reduktion_kJ = gridRow[VorgabenEnum.Energiereduktion_kJ].Cells[ES_Wert_Energierechner.Index].Value == null ? null : convertToNullableDouble(gridRow[VorgabenEnum.Energiereduktion_kJ].Cells[ES_Wert_Energierechner.Index].Value);
            vorgaben.Klient_Zuschlag_kJ = gridRow[VorgabenEnum.Energiezuschlag_kJ].Cells[ES_Wert_Energierechner.Index].Value == null ? null : convertToNullableDouble(gridRow[VorgabenEnum.Energiezuschlag_kJ].Cells[ES_Wert_Energierechner.Index].Value);
            // The sport, child and PAL supplements are read from ES_Wert again, unlike the
            // calculator rows just above.
            vorgaben.Klient_Sportzuschlag_kcal = gridRow[VorgabenEnum.Sportzuschlag_kcal].Cells[ES_Wert.Index].Value == null ? null : convertToNullableDouble(gridRow[VorgabenEnum.Sportzuschlag_kcal].Cells[ES_Wert.Index].Value);
            vorgaben.Energiezuschlag_Kind_kcal = gridRow[VorgabenEnum.Energiezuschlag_Kind_kcal].Cells[ES_Wert.Index].Value == null ? null : convertToNullableDouble(gridRow[VorgabenEnum.Energiezuschlag_Kind_kcal].Cells[ES_Wert.Index].Value);
            vorgaben.Energiezuschlag_Kind_kJ = gridRow[VorgabenEnum.Energiezuschlag_Kind_kJ].Cells[ES_Wert.Index].Value == null ? null : convertToNullableDouble(gridRow[VorgabenEnum.Energiezuschlag_Kind_kJ].Cells[ES_Wert.Index].Value);
            vorgaben.Klient_PAL_Aufschlag = gridRow[VorgabenEnum.PAL_Aufschlag].Cells[ES_Wert.Index].Value == null ? null : convertToNullableDouble(gridRow[VorgabenEnum.PAL_Aufschlag].Cells[ES_Wert.Index].Value);

            vorgaben.Klient_Gewichtsklasse_Used = gridRow[VorgabenEnum.Gewichtsklasse_geaendert].Cells[ES_Wert.Index].Value.ToString() == "ja";
            vorgaben.Klient_Sport_Used = gridRow[VorgabenEnum.extra_Sportrechnung].Cells[ES_Wert.Index].Value.ToString() == "ja";
            // The duration fields accept any text; it was checked above to be a whole number
            // before any field was changed.
            vorgaben.Sportart1_Dauer = string.IsNullOrWhiteSpace(txt_Dauer_Sport1.Text) ? null : (int?)Convert.ToInt32(txt_Dauer_Sport1.Text);
            vorgaben.Sportart2_Dauer = string.IsNullOrWhiteSpace(txt_Dauer_Sport2.Text) ? null : (int?)Convert.ToInt32(txt_Dauer_Sport2.Text);
            vorgaben.Sportart3_Dauer = string.IsNullOrWhiteSpace(txt_Dauer_Sport3.Text) ? null : (int?)Convert.ToInt32(txt_Dauer_Sport3.Text);
            vorgaben.Sportart4_Dauer = string.IsNullOrWhiteSpace(txt_Dauer_Sport4.Text) ? null : (int?)Convert.ToInt32(txt_Dauer_Sport4.Text);
            // Items in the sport combo boxes are expected to be Parameter objects, and their
            // Schluessel is stored as the sport ID; with no selection, the ID becomes null.
            vorgaben.Sportart1_ID = cb_SportArt1.SelectedItem == null ? null : (int?)((Parameter)cb_SportArt1.SelectedItem).Schluessel;
            vorgaben.Sportart2_ID = cb_SportArt2.SelectedItem == null ? null : (int?)((Parameter)cb_SportArt2.SelectedItem).Schluessel;
            vorgaben.Sportart3_ID = cb_SportArt3.SelectedItem == null ? null : (int?)((Parameter)cb_SportArt3.SelectedItem).Schluessel;
            vorgaben.Sportart4_ID = cb_SportArt4.SelectedItem == null ? null : (int?)((Parameter)cb_SportArt4.SelectedItem).Schluessel;

            //Kinder-Angaben
            if (kinder == null && geschlecht != "m")
            {
                // The children record is created and added only once per control, and only for a
                // geschlecht other than "m"; for "m" no children data is created or changed.
                kinder = new KontaktMenge_Kind { Kontakt_ID = klientContext.Kontakt_ID };
                contextVorgaben.KontaktMenge_Kind.AddObject(kinder);
            }
            if (geschlecht != "m")
            {
                // Convert.ToInt32 and Convert.ToDateTime on a null object give 0 and
                // DateTime.MinValue, so an empty child row is stored with those values rather than
                // null.
                kinder.Anzahl_Kinder = Convert.ToInt32(gridRow[VorgabenEnum.Anzahl_Kinder].Cells[ES_Wert_Kind.Index].Value);
                kinder.Kind1_Vorname = gridRow[VorgabenEnum.Kind_1_Vorname].Cells[ES_Wert_Kind.Index].Value.ToString();
                kinder.Kind1_Beruecksichtigungsende = Convert.ToDateTime(gridRow[VorgabenEnum.Kind_1_Endedatum].Cells[ES_Wert_Kind.Index].Value);
                kinder.Kind1_Geburtsdatum = Convert.ToDateTime(gridRow[VorgabenEnum.Kind_1_Geburtsdatum].Cells[ES_Wert_Kind.Index].Value);
                kinder.Kind1_Individuelle_EnZulage_kJ = convertToNullableDouble(gridRow[VorgabenEnum.Kind_1_Individuelle_EnZulage_kJ].Cells[ES_Wert_Kind.Index].Value);
                kinder.Kind1_Individuelle_EnZulage_kcal = convertToNullableDouble(gridRow[VorgabenEnum.Kind_1_Individuelle_EnZulage_kcal].Cells[ES_Wert_Kind.Index].Value);
                // Here the value is first turned into text and then parsed, so non-numeric text
                // throws FormatException.
                kinder.Kind1_Vollstillen_bis_Monat = Convert.ToInt32(gridRow[VorgabenEnum.Kind_1_Vollstillen_bis_Monat].Cells[ES_Wert_Kind.Index].Value.ToString());

                kinder.Kind2_Vorname = gridRow[VorgabenEnum.Kind_2_Vorname].Cells[ES_Wert_Kind.Index].Value.ToString();
                kinder.Kind2_Beruecksichtigungsende = Convert.ToDateTime(gridRow[VorgabenEnum.Kind_2_Endedatum].Cells[ES_Wert_Kind.Index].Value);
                kinder.Kind2_Geburtsdatum = Convert.ToDateTime(gridRow[VorgabenEnum.Kind_2_Geburtsdatum].Cells[ES_Wert_Kind.Index].Value);
                kinder.Kind2_Individuelle_EnZulage_kJ = convertToNullableDouble(gridRow[VorgabenEnum.Kind_2_Individuelle_EnZulage_kJ].Cells[ES_Wert_Kind.Index].Value);
                kinder.Kind2_Individuelle_EnZulage_kcal = convertToNullableDouble(gridRow[VorgabenEnum.Kind_2_Individuelle_EnZulage_kcal].Cells[ES_Wert_Kind.Index].Value);
                kinder.Kind2_Vollstillen_bis_Monat = Convert.ToInt32(gridRow[VorgabenEnum.Kind_2_Vollstillen_bis_Monat].Cells[ES_Wert_Kind.Index].Value.ToString());

                kinder.Kind1_Teilstillen_ab_4 = gridRow[VorgabenEnum.Kind_1_Teilstillen_ab_Monat4].Cells[ES_Wert_Kind.Index].Value.ToString() =="ja"; ;
                kinder.Kind1_Vollstillen_bis_4 = gridRow[VorgabenEnum.Kind_1_Vollstillen_bis_Monat4].Cells[ES_Wert_Kind.Index].Value.ToString() =="ja"; ;
               
                kinder.Kind2_Teilstillen_ab_4 = gridRow[VorgabenEnum.Kind_2_Teilstillen_ab_Monat4].Cells[ES_Wert_Kind.Index].Value.ToString() =="ja"; ;
                kinder.Kind2_Vollstillen_bis_4 = gridRow[VorgabenEnum.Kind_2_Vollstillen_bis_Monat4].Cells[ES_Wert_Kind.Index].Value.ToString() =="ja"; ;
            }
           
            //Verteilung
            vorgaben.FU_Energie_Proz = convertToNullableDouble(gridRow[VorgabenEnum.einfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].Value);
            // Percentages of the fat subtypes come from the FetteEnergie_Prozent column, and those
            // of the main nutrients from Energie_Prozent.
            vorgaben.FP_Energie_Proz = convertToNullableDouble(gridRow[VorgabenEnum.mehrfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].Value);
            vorgaben.FS_Energie_Proz = convertToNullableDouble(gridRow[VorgabenEnum.gesaettigte_Fette].Cells[FetteEnergie_Prozent.Index].Value);
            vorgaben.ZE_Energie_Proz = convertToNullableDouble(gridRow[VorgabenEnum.Protein].Cells[Energie_Prozent.Index].Value);
            vorgaben.ZF_Energie_Proz = convertToNullableDouble(gridRow[VorgabenEnum.Fett].Cells[Energie_Prozent.Index].Value);
            vorgaben.ZK_Energie_Proz = convertToNullableDouble(gridRow[VorgabenEnum.Kohlenhydrat].Cells[Energie_Prozent.Index].Value);
                
            // The fixed-share cells are unboxed directly, so each must hold a bool; a null cell
            // throws here.
            vorgaben.ZF_fixiert = (bool)gridRow[VorgabenEnum.Fett].Cells[istFixiert.Index].Value;
            vorgaben.ZE_fixiert = (bool)gridRow[VorgabenEnum.Protein].Cells[istFixiert.Index].Value;
            vorgaben.ZK_fixiert = (bool)gridRow[VorgabenEnum.Kohlenhydrat].Cells[istFixiert.Index].Value;
            vorgaben.FU_fixiert = (bool)gridRow[VorgabenEnum.einfach_unge_Fette].Cells[istFetteFixiert.Index].Value;
            vorgaben.FP_fixiert = (bool)gridRow[VorgabenEnum.mehrfach_unge_Fette].Cells[istFetteFixiert.Index].Value;
            vorgaben.FS_fixiert = (bool)gridRow[VorgabenEnum.gesaettigte_Fette].Cells[istFetteFixiert.Index].Value;

            // The two fatty-acid rows use their own percentage and fixed-share columns.
            vorgaben.F182_Energie_Proz = convertToNullableDouble(gridRow[VorgabenEnum.Linolsaeure].Cells[OmegaEnergie_Prozent.Index].Value);
            vorgaben.F183_Energie_Proz = convertToNullableDouble(gridRow[VorgabenEnum.Linolensaeure].Cells[OmegaEnergie_Prozent.Index].Value);
            vorgaben.F182_fixiert = (bool)gridRow[VorgabenEnum.Linolsaeure].Cells[OmegaistFixiert.Index].Value;
            vorgaben.F183_fixiert = (bool)gridRow[VorgabenEnum.Linolensaeure].Cells[OmegaistFixiert.Index].Value;

            vorgaben.ZE_Energie_g_kgKG_aktiv = ck_Proteinvorgabe.Checked;
            double zeAlt;

            // The protein target per kilogram of body weight is overwritten only when the text
            // parses as a number in the current culture; "1,2" gives 1.2 under a German culture.
            // Unparsable text keeps the previous value, which is the entity's default for a new
            // record.
            if (double.TryParse(txt_Proteineingabe.Text, out zeAlt))
            {
                vorgaben.ZE_Energie_g_kgKG = zeAlt;
            }

            // The evaluation date equals dt at this point, both for a reused entity and for a new
            // one, so Value always has a value and the label shows the date just used.
            txt_GespeichertAm.Text = vorgaben.Klient_Auswertungsdatum.Value.ToShortDateString();

            return true;
        }

        /// <summary>
        /// Accepts empty input so that a sport with no duration is allowed, and rejects anything
        /// that would make Convert.ToInt32 fail later.
        /// </summary>
        private static bool istGanzzahlOderLeer(string text)
        {
            int wert;
            // int.TryParse accepts a sign and surrounding whitespace, so " -5 " passes. "2.5",
            // "1,5" and numbers outside the int range fail, which makes the caller show its
            // message and return false.
            return string.IsNullOrWhiteSpace(text) || int.TryParse(text, out wert);
        }
    }
}
