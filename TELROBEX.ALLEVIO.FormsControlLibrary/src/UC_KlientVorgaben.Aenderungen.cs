/*
 * Decides whether the client-settings control holds anything unsaved, by comparing what it shows
 * with the stored records. It compares the grid rows, text boxes and combo boxes against the
 * loaded vorgaben and kinder objects, the client's attributes and the client's reference values.
 * The three checks read shared state of the partial class: gridRow, parametertab, klient,
 * contextVorgaben and the date picker dp_Vorgaben. Each check returns true as soon as it finds the
 * first difference and false only when every comparison matches. The override at the end passes
 * saving on to an overload with the flag set to true.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_KlientVorgaben : UC_Vorlage
    {
        /// <summary>
        /// Walks the energy, sport, child, macronutrient and PAL values in a fixed order and
        /// reports true at the first mismatch. Most numeric rows are read from the ES_Wert column.
        /// Target-energy rows use ES_Wert_Energierechner, child rows use ES_Wert_Kind, and nutrient
        /// shares use the percentage columns. The numeric comparisons are handed to
        /// istDoubleVerschieden and istIntVerschieden.
        /// </summary>
        private bool energieDatenGeaendert()
        {
            // Without loaded settings, nothing can be compared, so the data is treated as changed.
            if (vorgaben == null)
                return true;

            // Prüfen, ob Kinderdaten geladen sind, sofern der Klient kein Mann ist
            if (kinder == null && geschlecht != "m")
                return true;

            // The grid row is picked by its VorgabenEnum key, and the cell is picked by the
            // column's Index. For example, the stored kcal guide value is compared with the
            // Energierichtwert_kcal row in the ES_Wert column.
            if (istDoubleVerschieden(vorgaben.Klient_Energierichtwert_kcal, gridRow[VorgabenEnum.Energierichtwert_kcal].Cells[ES_Wert.Index].Value))
                return true;

            if (istDoubleVerschieden(vorgaben.Klient_Energierichtwert_kJ, gridRow[VorgabenEnum.Energierichtwert_kJ].Cells[ES_Wert.Index].Value))
                return true;

            if (istDoubleVerschieden(vorgaben.Klient_Energieverbrauch_kcal, gridRow[VorgabenEnum.Energieverbrauch_kcal].Cells[ES_Wert.Index].Value))
                return true;

            if (istDoubleVerschieden(vorgaben.Klient_Energieverbrauch_kJ, gridRow[VorgabenEnum.Energieverbrauch_kJ].Cells[ES_Wert.Index].Value))
                return true;

            if (istDoubleVerschieden(vorgaben.Klient_Gewicht, gridRow[VorgabenEnum.Gewicht].Cells[ES_Wert.Index].Value))
                return true;

            if (istDoubleVerschieden(vorgaben.Klient_Groesse, gridRow[VorgabenEnum.Körpergröße].Cells[ES_Wert.Index].Value))
                return true;

            // Yes/no rows hold text, so the stored boolean is compared with whether the cell text
            // equals "ja". Any other text, including "nein", counts as false.
            if (vorgaben.Individueller_Energierichtwert != (gridRow[VorgabenEnum.Individueller_Energierichtwert].Cells[ES_Wert.Index].Value.ToString() == "ja"))
                return true;

            if (istDoubleVerschieden(vorgaben.Klient_Grundumsatz_kcal, gridRow[VorgabenEnum.Grundumsatz_kcal].Cells[ES_Wert.Index].Value))
                return true;

            if (istDoubleVerschieden(vorgaben.Klient_Grundumsatz_kJ, gridRow[VorgabenEnum.Grundumsatz_kJ].Cells[ES_Wert.Index].Value))
                return true;

            if (istDoubleVerschieden(vorgaben.Klient_BMI, gridRow[VorgabenEnum.BMI].Cells[ES_Wert.Index].Value))
                return true;

            // This is a plain string comparison. A stored null next to an empty text box counts as
            // a change, because null and "" are not equal.
            if (vorgaben.Bemerkung != txt_Bemerkung.Text)
                return true;

            // EnergieRechner-Daten
            if (istDoubleVerschieden(vorgaben.Klient_Zielenergierichtwert_kcal, gridRow[VorgabenEnum.Zielenergierichtwert_kcal].Cells[ES_Wert_Energierechner.Index].Value))
                return true;

            if (istDoubleVerschieden(vorgaben.Klient_Zielenergierichtwert_kJ, gridRow[VorgabenEnum.Zielenergierichtwert_kJ].Cells[ES_Wert_Energierechner.Index].Value))
                return true;

            if (istIntVerschieden(vorgaben.Klient_Diaetdauer, gridRow[VorgabenEnum.Tage_bis_Zielgewicht].Cells[ES_Wert_Energierechner.Index].Value))
                return true;

            if (istDoubleVerschieden(vorgaben.Klient_Zielgewicht, gridRow[VorgabenEnum.Zielgewicht].Cells[ES_Wert_Energierechner.Index].Value))
                return true;

            if (istDoubleVerschieden(vorgaben.Klient_Reduktion_kcal, gridRow[VorgabenEnum.Energiereduktion_kcal].Cells[ES_Wert_Energierechner.Index].Value))
                return true;

            if (istDoubleVerschieden(vorgaben.Klient_Zuschlag_kcal, gridRow[VorgabenEnum.Energiezuschlag_kcal].Cells[ES_Wert_Energierechner.Index].Value))
                return true;

            if (istDoubleVerschieden(vorgaben.Klient_Reduktion_kJ, gridRow[VorgabenEnum.Energiereduktion_kJ].Cells[ES_Wert_Energierechner.Index].Value))
                return true;

            if (istDoubleVerschieden(vorgaben.Klient_Zuschlag_kJ, gridRow[VorgabenEnum.Energiezuschlag_kJ].Cells[ES_Wert_Energierechner.Index].Value))
                return true;

            // The sport and child surcharges sit in the energy-calculator block but are read from
            // the ES_Wert column, not ES_Wert_Energierechner.
            if (istDoubleVerschieden(vorgaben.Klient_Sportzuschlag_kcal, gridRow[VorgabenEnum.Sportzuschlag_kcal].Cells[ES_Wert.Index].Value))
                return true;

            if (istDoubleVerschieden(vorgaben.Energiezuschlag_Kind_kcal, gridRow[VorgabenEnum.Energiezuschlag_Kind_kcal].Cells[ES_Wert.Index].Value))
                return true;

            if (istDoubleVerschieden(vorgaben.Energiezuschlag_Kind_kJ, gridRow[VorgabenEnum.Energiezuschlag_Kind_kJ].Cells[ES_Wert.Index].Value))
                return true;

            if (istDoubleVerschieden(vorgaben.Klient_PAL_Aufschlag, gridRow[VorgabenEnum.PAL_Aufschlag].Cells[ES_Wert.Index].Value))
                return true;

            if (vorgaben.Klient_Gewichtsklasse_Used != (gridRow[VorgabenEnum.Gewichtsklasse_geaendert].Cells[ES_Wert.Index].Value.ToString() == "ja"))
                return true;

            if (vorgaben.Klient_Sport_Used != (gridRow[VorgabenEnum.extra_Sportrechnung].Cells[ES_Wert.Index].Value.ToString() == "ja"))
                return true;

            // Blank or whitespace-only text becomes null, which matches a stored null through
            // lifted nullable comparison. Other text goes through Convert.ToInt32, so "45"
            // compares as 45. Text that is not numeric raises a FormatException instead of
            // returning.
            if(vorgaben.Sportart1_Dauer != ((string.IsNullOrWhiteSpace(txt_Dauer_Sport1.Text)) ? ((int?)null) : Convert.ToInt32(txt_Dauer_Sport1.Text)))
                return true;

            if (vorgaben.Sportart2_Dauer != ((string.IsNullOrWhiteSpace(txt_Dauer_Sport2.Text)) ? ((int?)null) : Convert.ToInt32(txt_Dauer_Sport2.Text)))
                return true;

            if (vorgaben.Sportart3_Dauer != ((string.IsNullOrWhiteSpace(txt_Dauer_Sport3.Text)) ? ((int?)null) : Convert.ToInt32(txt_Dauer_Sport3.Text)))
                return true;

            if (vorgaben.Sportart4_Dauer != ((string.IsNullOrWhiteSpace(txt_Dauer_Sport4.Text)) ? ((int?)null) : Convert.ToInt32(txt_Dauer_Sport4.Text)))
                return true;

            // With no selection, the ID is null. Otherwise the selected item is cast to Parameter
            // and its Schluessel is compared with the stored sport ID.
            if (vorgaben.Sportart1_ID != ((cb_SportArt1.SelectedItem == null) ? ((int?)null) : ((Parameter)cb_SportArt1.SelectedItem).Schluessel))
                return true;

            if (vorgaben.Sportart2_ID != ((cb_SportArt2.SelectedItem == null) ? ((int?)null) : ((Parameter)cb_SportArt2.SelectedItem).Schluessel))
                return true;

            if (vorgaben.Sportart3_ID != ((cb_SportArt3.SelectedItem == null) ? ((int?)null) : ((Parameter)cb_SportArt3.SelectedItem).Schluessel))
                return true;
            if (vorgaben.Sportart4_ID != ((cb_SportArt4.SelectedItem == null) ? ((int?)null) : ((Parameter)cb_SportArt4.SelectedItem).Schluessel))
                return true;



            // Kinderdaten nur bei weiblichen Klienten prüfen
            if (geschlecht != "m")
            {
                // The null check at the top guarantees kinder is loaded whenever this block runs,
                // because both depend on geschlecht not being "m".
                if (istIntVerschieden(kinder.Anzahl_Kinder, gridRow[VorgabenEnum.Anzahl_Kinder].Cells[ES_Wert_Kind.Index].Value))
                    return true;

                if (kinder.Kind1_Vorname != gridRow[VorgabenEnum.Kind_1_Vorname].Cells[ES_Wert_Kind.Index].Value.ToString())
                    return true;

                // Convert.ToDateTime turns a null cell value into DateTime.MinValue, so an empty
                // date cell compares as that value.
                if (kinder.Kind1_Beruecksichtigungsende != Convert.ToDateTime(gridRow[VorgabenEnum.Kind_1_Endedatum].Cells[ES_Wert_Kind.Index].Value))
                    return true;

                if (kinder.Kind1_Geburtsdatum != Convert.ToDateTime(gridRow[VorgabenEnum.Kind_1_Geburtsdatum].Cells[ES_Wert_Kind.Index].Value))
                    return true;

                if (kinder.Kind2_Vorname != gridRow[VorgabenEnum.Kind_2_Vorname].Cells[ES_Wert_Kind.Index].Value.ToString())
                    return true;

                if (kinder.Kind2_Beruecksichtigungsende != Convert.ToDateTime(gridRow[VorgabenEnum.Kind_2_Endedatum].Cells[ES_Wert_Kind.Index].Value))
                    return true;

                if (kinder.Kind2_Geburtsdatum != Convert.ToDateTime(gridRow[VorgabenEnum.Kind_2_Geburtsdatum].Cells[ES_Wert_Kind.Index].Value))
                    return true;

                // The breastfeeding flags and contact ID are compared with the stored kinder data.
                if (kinder.Kontakt_ID != klientContext.Kontakt_ID)
                    return true;
                // The four breastfeeding rows follow the same "ja" text rule as the other yes/no
                // rows.
                if (kinder.Kind1_Teilstillen_ab_4 != (gridRow[VorgabenEnum.Kind_1_Teilstillen_ab_Monat4].Cells[ES_Wert_Kind.Index].Value.ToString() == "ja"))
                    return true;
                if (kinder.Kind1_Vollstillen_bis_4 != (gridRow[VorgabenEnum.Kind_1_Vollstillen_bis_Monat4].Cells[ES_Wert_Kind.Index].Value.ToString() == "ja"))
                    return true;
                if (kinder.Kind2_Teilstillen_ab_4 != (gridRow[VorgabenEnum.Kind_2_Teilstillen_ab_Monat4].Cells[ES_Wert_Kind.Index].Value.ToString() == "ja"))
                    return true;
                if (kinder.Kind2_Vollstillen_bis_4 != (gridRow[VorgabenEnum.Kind_2_Vollstillen_bis_Monat4].Cells[ES_Wert_Kind.Index].Value.ToString() == "ja"))
                    return true;
            }

            // Vorgabewerte

            if (istDoubleVerschieden(vorgaben.FU_Energie_Proz, gridRow[VorgabenEnum.einfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].Value))
                return true;

            // The three fat-type shares are read from the FetteEnergie_Prozent column. The main
            // macronutrients below use Energie_Prozent instead.
            if (istDoubleVerschieden(vorgaben.FP_Energie_Proz, gridRow[VorgabenEnum.mehrfach_unge_Fette].Cells[FetteEnergie_Prozent.Index].Value))
                return true;

            if (istDoubleVerschieden(vorgaben.FS_Energie_Proz, gridRow[VorgabenEnum.gesaettigte_Fette].Cells[FetteEnergie_Prozent.Index].Value))
                return true;

            if (istDoubleVerschieden(vorgaben.ZE_Energie_Proz, gridRow[VorgabenEnum.Protein].Cells[Energie_Prozent.Index].Value))
                return true;

            if (istDoubleVerschieden(vorgaben.ZF_Energie_Proz, gridRow[VorgabenEnum.Fett].Cells[Energie_Prozent.Index].Value))
                return true;

            if (istDoubleVerschieden(vorgaben.ZK_Energie_Proz, gridRow[VorgabenEnum.Kohlenhydrat].Cells[Energie_Prozent.Index].Value))
                return true;

            // The fixed flags are unboxed directly, so these cells must hold a boolean value. Any
            // other content raises an InvalidCastException.
            if (vorgaben.ZF_fixiert != (bool)gridRow[VorgabenEnum.Fett].Cells[istFixiert.Index].Value)
                return true;

            if (vorgaben.ZE_fixiert != (bool)gridRow[VorgabenEnum.Protein].Cells[istFixiert.Index].Value)
                return true;
            if (vorgaben.ZK_fixiert != (bool)gridRow[VorgabenEnum.Kohlenhydrat].Cells[istFixiert.Index].Value)
                return true;

            if (vorgaben.FU_fixiert != (bool)gridRow[VorgabenEnum.einfach_unge_Fette].Cells[istFetteFixiert.Index].Value)
                return true;

            if (vorgaben.FP_fixiert != (bool)gridRow[VorgabenEnum.mehrfach_unge_Fette].Cells[istFetteFixiert.Index].Value)
                return true;
            if (vorgaben.FS_fixiert != (bool)gridRow[VorgabenEnum.gesaettigte_Fette].Cells[istFetteFixiert.Index].Value)
                return true;

            // Linoleic and linolenic acid shares and their fixed flags come from the separate
            // Omega columns.
            if (istDoubleVerschieden(vorgaben.F182_Energie_Proz, gridRow[VorgabenEnum.Linolsaeure].Cells[OmegaEnergie_Prozent.Index].Value))
                return true;

            if (istDoubleVerschieden(vorgaben.F183_Energie_Proz, gridRow[VorgabenEnum.Linolensaeure].Cells[OmegaEnergie_Prozent.Index].Value))
                return true;

            if (vorgaben.F182_fixiert != (bool)gridRow[VorgabenEnum.Linolsaeure].Cells[OmegaistFixiert.Index].Value)
                return true;
            if (vorgaben.F183_fixiert != (bool)gridRow[VorgabenEnum.Linolensaeure].Cells[OmegaistFixiert.Index].Value)
                return true;

            if (vorgaben.ZE_Energie_g_kgKG_aktiv != ck_Proteinvorgabe.Checked)
                return true;
            // If parsing fails, TryParse sets aux to 0. Empty or unreadable input therefore
            // compares as 0 against the stored grams per kilogram. Parsing uses the current
            // culture.
            double aux = 0; double.TryParse(txt_Proteineingabe.Text, out aux);
            if (vorgaben.ZE_Energie_g_kgKG != aux)
                return true;

            // PAL-Wert aus der Parametertabelle
            if (!parametertab.ContainsKey(ParEnum.P_Allg_PAL))
                return true;

            if ((double)parametertab[ParEnum.P_Allg_PAL] != Convert.ToDouble(gridRow[VorgabenEnum.PAL].Cells[ES_Wert.Index].Value))
                return true;
            // This point is reached only when every comparison above matched.
            return false;
        }


        /// <summary>
        /// Prüft, ob sich die im Aktuelle-Diaet-Block eingelesenen Diaetattribute zu denen in der Datenbank unterscheiden.
        /// Es wird auch geprueft, ob es fuer den ausgewaehlten Tag bereits Daten gibt.
        /// </summary>
        /// <returns>Gibt TRUE zurueck, falls auch nur ein Attribut anders ist, sonst FALSE.</returns>
        private bool aktuelleAttributeGeaendert()
        {

            // Formatting to a short date and parsing it back drops the time of day. For example,
            // 14:30 on a given day becomes midnight of that day. Only the current day is checked,
            // and any other date falls through to false.
            DateTime auswertungs_datum = Convert.ToDateTime(dp_Vorgaben.Value.ToShortDateString());
            if (auswertungs_datum == DateTime.Today) // ist auswertungs_datum heute?
            {
                // These are the full-balance attributes the client already has. Each must still be
                // switched on in the parameter table.
                var attribut_liste = klient.Klient_Attribut.Where(a => a.AttributMenge.Kategorie_ID == (int)enum_kat.Kat_Vollbilanz ).Select(am => am);
                // The loop runs backwards with ElementAt, which re-enumerates the query each time.
                // Since any miss returns true at once, the order does not change the result.
                for (int i = attribut_liste.Count() - 1; i >= 0; i--)
                {
                    // An attribute the client has whose parameter is not true counts as a change.
                    if (!parametertab.IsTrue((ParEnum)attribut_liste.ElementAt(i).AttributMenge.Attributschluessel))
                        return true;
                }
                // pruefen, ob sich die Advanced-Diaetvorgaben der Vollbilanzauswertung (lt Parametertabelle) geaendert haben 
                foreach (KeyValuePair<ParEnum, object> param in parametertab)
                {
                    // Only parameter keys that match an existing attribute are considered. Other
                    // entries in parametertab are skipped.
                    TELROBEX.ALLEVIO.DB_Access.Attribut att = contextVorgaben.AttributMenge.Where(a => a.Attributschluessel == (int)param.Key).FirstOrDefault(); ;
                    if (att != null)
                    {
                        // The value is cast to bool?, so a null value skips this branch. A
                        // non-boolean value would raise an InvalidCastException.
                        if ((bool?)param.Value == true) //  nach der Parametertabelle soll die Diaetvorgabe hinzugefuegt werden
                        {
                            // ueberpruefen, ob die Diaetvorgabe schon der Klient hinzugefuegt wurde
                            if (!klient.Klient_Attribut.Any(ka => ka.AttributMenge.Attributschluessel == (int)param.Key))
                                return true;
                        }
                    }
                }

                // pruefen, ob sich die Spezial-Diaetvorgaben der Vollbilanzauswertung geaendert haben

                List<string> shownDiaetvorgaben = ((IEnumerable)uC_AuswahlListeDiaet.Items).Cast<string>().ToList();
                // This query reads the client's special-diet and medical-nutrition attributes from
                // the database context, matched by the client's contact ID.
                IQueryable<Klient_Attribut> KlientenAttribute = contextVorgaben.Klient_AttributMenge.Where(atr => atr.Kontakt_ID == klientContext.Kontakt_ID && (atr.AttributMenge.Kategorie_ID == (int)enum_kat.Kat_Diaet_Spezialvorgabe || atr.AttributMenge.Kategorie_ID == (int)enum_kat.Kat_Medizinische_Ernaehrung));
                foreach (Klient_Attribut ka in KlientenAttribute)
                {
                    // A stored attribute whose name is missing from the displayed list counts as a
                    // change. A list entry with no stored attribute is not detected by this loop.
                    if (!shownDiaetvorgaben.Contains(ka.AttributMenge.Attributname))
                    {
                        return true;
                    }

                }
            }   
            
             // This is reached for any date other than today, or when all three attribute checks
             // passed.
             return false;
        }

        /// <summary>
        /// Pruefung, ob im Ausgewaehlten Zeitrahmen bereits Daten vorhanden sind
        /// </summary>
        /// <returns></returns>
        private bool referenzwerteGeaendert()
        {
            // The time of day is removed the same way as in aktuelleAttributeGeaendert, so values
            // dated on the chosen day compare equal.
            DateTime auswertungs_datum = Convert.ToDateTime(dp_Vorgaben.Value.ToShortDateString());

            // The first pass looks only at entries loaded from the database.
            foreach (var kv in verzehrvorgaben)
            {
                string kuerzel = kv.Key;
                Verzehrvorgabe verzehrvorgabe = kv.Value;
                if (verzehrvorgabe.EigeneVorgabe == false) // nur von der Datenbank gelesenen Verzehrvorgabenwerte pruefen; der Benutzer ist ja noch nicht soweit, Eintraege vorzunehmen, wenn er diese Maske aufruft
                {
                    // This query finds the client's reference values for this nutrient dated on or
                    // before the evaluation day, newest first.
                    var Referenzwerte = klient.Klient_Referenzwerte.Where(v => v.Inhaltsstoff_Kuerzel == kuerzel && v.Datum <= auswertungs_datum).OrderByDescending(v => v.Datum).Select(v => v);
                    // Together, the four branches return true whenever at least one such reference
                    // value exists, whatever its date or sign. For example, with values dated the
                    // 1st and the 10th and an evaluation on the 5th, only the 1st qualifies, and
                    // the last branch returns true.
                    if (Referenzwerte.Count() == 1 && Referenzwerte.First().Datum == auswertungs_datum) // nichts gemacht worden --> Weiter-Button wurde gedrueckt
                    {
                        return true;
                    }
                    else if (Referenzwerte.Count() >= 1 && Referenzwerte.First().Vorgabewert < 0) // hat der Klient fuer das heutige Datum Vorgabewerte ueberschrieben und wieder deaktiviert?
                    {
                        return true;
                    }
                    else if (Referenzwerte.Count() >= 1 && Referenzwerte.First().Datum == auswertungs_datum) // bei vorhandenem Datum --> bereits vorhandenene Werte
                    {
                        return true;
                    }
                    else if (Referenzwerte.Count() >= 1 && Referenzwerte.First().Datum < auswertungs_datum) // d.h. es wurden vorher schon mal Ref.wert von Hand geandert
                    {
                        return true;
                    }

                }


            }
            // gibt es abweichende Eigene Vorgaben (Anderung)?
            foreach (var kv in verzehrvorgaben)
            {
                string kuerzel = kv.Key;
                Verzehrvorgabe verzehrvorgabe = kv.Value;
                if (verzehrvorgabe.EigeneVorgabe == true) // nur fuer Eigene Vorgaben pruefen, ob sie geaendert wurden
                {
                    // Both outcomes below return true. Any entry marked as the user's own ends the
                    // method with true, whether or not a reference value exists for that day.
                    Klient_Referenzwerte Referenzwert = klient.Klient_Referenzwerte.Where(v => v.Inhaltsstoff_Kuerzel == kuerzel && v.Datum <= auswertungs_datum).OrderByDescending(v => v.Datum).Select(v => v).FirstOrDefault();
                    // wenn die Referenz von heute ist, so sollte natuerlich auch gespeichert werden
                   if(Referenzwert != null && Referenzwert.Datum == auswertungs_datum){
                       return true;
                   }
                    return true;
                }


            }
            // This is reached only if there are no own entries and no database entry has a
            // reference value on or before the chosen day.
            return false;
        }

        /// <summary>
        /// Delegates to the overload and passes true; that overload's result is returned unchanged.
        /// </summary>
        public override bool speichern_Daten()
        {
            return speichern_Daten(true);
        }

    }

}
