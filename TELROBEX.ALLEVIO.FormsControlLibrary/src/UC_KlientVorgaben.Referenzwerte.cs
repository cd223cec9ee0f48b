/*
 * Builds and maintains the grid of nutrient reference values and upper limits for one client, and
 * keeps two dictionaries handed to klientContext in step with that grid. zeige_Referenzwerte
 * recalculates the targets from weight, age, country, sex and the listed diets, can overlay the
 * client's own stored values valid on the chosen date, and refills the grid. aktualisiereDiaeten
 * refills the grid after a diet change without calling KlientNeuberechnung. Single cell edits go
 * through eigenenReferenzwertSetzen and eigenenReferenzwertEntfernen, which patch one row and one
 * dictionary entry in place. A value of -1 marks a missing reference or limit throughout, and the
 * helpers at the end compare values for change detection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.Lib;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.TELROBEXSystem;
using System.Runtime.Serialization.Json;
using System.Data.Entity.Core.Objects;

namespace TELROBEX.ALLEVIO.FormsControlLibrary {
    public partial class UC_KlientVorgaben : UC_Vorlage {

        /// <summary>
        /// With EigeneVorgabenLaden true the vorgaben are emptied first and the client's stored own
        /// values are reapplied; with false verzehrvorgaben keeps what it holds when
        /// KlientNeuberechnung runs. dictReferenzwerte maps each shown kuerzel to its grid row
        /// index and is rebuilt from scratch, so indexes from an earlier call are stale.
        /// </summary>
        public void zeige_Referenzwerte(bool EigeneVorgabenLaden) {
            dictReferenzwerte.Clear();
            // Without both weight and age nothing is recalculated and the grid and context are
            // emptied, so no rows of the client shown before remain.
            if (parametertab.ContainsKey(ParEnum.P_Allg_Körpergewicht_kg) && parametertab.ContainsKey(ParEnum.P_Allg_Alter_Jahr)) { 
                if (EigeneVorgabenLaden) {
                    verzehrvorgaben.Clear();
                }


                verzehrvorgaben.KlientNeuberechnung(contextVorgaben, dachgruppe_id, dachaltergruppe_id, (double)parametertab[ParEnum.P_Allg_Körpergewicht_kg], Convert.ToDouble(parametertab[ParEnum.P_Allg_Alter_Jahr]), (klient.Land == "Schweiz") ? "CH" : "D", (this.geschlecht == "m"), uC_AuswahlListeDiaet.Items.Cast<string>().ToList() );

            if (EigeneVorgabenLaden) {
                // The round trip through ToShortDateString drops the time of day, so a stored
                // value whose Datum lies after midnight of the chosen day is excluded.
                DateTime auswertungs_datum = Convert.ToDateTime(dp_Vorgaben.Value.ToShortDateString());

                List<string> eigeneRef = klient.Klient_Referenzwerte.Where((v) => { return v.Datum <= auswertungs_datum; }).Select(v => v.Inhaltsstoff_Kuerzel).Distinct().ToList();


                foreach (var inh_kuerzel in eigeneRef) {
                    // The newest entry on or before the date wins: with one entry from an earlier
                    // day and one from a later day, and the date between them, the earlier one is
                    // used.
                    var q = klient.Klient_Referenzwerte.Where((v) => { return v.Inhaltsstoff_Kuerzel == inh_kuerzel && v.Datum<=auswertungs_datum; }).OrderByDescending(v=>v.Datum).FirstOrDefault();
                    // Negative stored values are skipped, so the calculated value stays for that
                    // nutrient.
                    if (q != null && q.Vorgabewert >= 0) {
                        verzehrvorgaben.EigeneReferenzFestlegen(inh_kuerzel, q.Vorgabewert);
                    }

                }
            }

                gv_Referenzwerte.Rows.Clear();

            dictKlientContextGrenzwerte.Clear();
            dictKlientContextReferenzwerte.Clear();
            foreach (KeyValuePair<string, Verzehrvorgabe> kv in verzehrvorgaben) {
                Verzehrvorgabe v = kv.Value;
                string inh_kuerzel= kv.Key;

                string sRef = string.Empty;
                string sOG = string.Empty;
                string sVorgaben_Name= string.Empty;
                // Nutrients listed in inhaltsstoffeEnergieFett get no row and no context entry.
                if(!inhaltsstoffeEnergieFett.Contains<string>(inh_kuerzel))
                {
                    // -1 marks no value and is shown as an empty cell.
                    if (v.Referenzwert != -1d)
                    {
                        sRef =v.Referenzwert.ToString("G5");
                    }
                    if (v.OG != -1d)
                    {
                        sOG = v.OG.ToString("G5");
                    }
                    sVorgaben_Name = v.VorgabenName ;

                    gv_Referenzwerte.Rows.Add(new Object[] {
                        inh_kuerzel,
                        v.Inh_Name,
                        v.Dachreferenz_Text,
                        sOG,
                        sRef,
                        v.Einheit,
                        sVorgaben_Name,
                        v.Faktor
                   });
                    gv_Referenzwerte.Rows[gv_Referenzwerte.Rows.Count - 1].Cells[wirksameVorgabe.Index].Tag = sRef;
                    // The index is that of the row just added, which later lookups by kuerzel rely
                    // on.
                    dictReferenzwerte.Add(inh_kuerzel,gv_Referenzwerte.Rows.Count-1);

                    if (sRef!=string.Empty)
                    {
                        // The context value is parsed back from the G5 text, so it carries the
                        // rounding to five significant digits: 12.34567 becomes 12.346, and with
                        // Faktor 2 the entry is 24.692. Parsing uses the current culture, like the
                        // ToString above.
                        dictKlientContextReferenzwerte.Add(inh_kuerzel, Convert.ToDouble(sRef) * (double) v.Faktor );
                    }

                    if (sOG!=string.Empty)
                    {
                        // Upper limits are stored without the factor.
                        dictKlientContextGrenzwerte.Add(inh_kuerzel, Convert.ToDouble(sOG));
                    }

                }
            }
            }
            else
            {
                verzehrvorgaben.Clear();
                gv_Referenzwerte.Rows.Clear();
                dictKlientContextGrenzwerte.Clear();
                dictKlientContextReferenzwerte.Clear();
            }
            // The context receives the same dictionary instances, so later edits to them are
            // visible there without reassignment; emptied, they replace the references to a date
            // taken for the client shown before.
            klientContext.DictReferenzen=dictKlientContextReferenzwerte;
            klientContext.DictGrenzwerte=dictKlientContextGrenzwerte;
        }

        public void aktualisiereAbhaengigeReferenzen() {
            // Passing false keeps the current verzehrvorgaben contents and does not reload the
            // client's stored own values.
            zeige_Referenzwerte(false);

        }

        public void aktualisiereDiaeten(string diaetname, bool hinzufuegen) {
            if (hinzufuegen)
            {
                verzehrvorgaben.DiaetZuordnen(diaetname);
            }
            else
            {
                verzehrvorgaben.DiaetEntfernen(diaetname);
            }

            // From here the grid and both context dictionaries are rebuilt by the same steps as in
            // zeige_Referenzwerte, but from the vorgaben as they stand; keep both copies in step
            // when changing one.
            dictReferenzwerte.Clear();
            gv_Referenzwerte.Rows.Clear();

            dictKlientContextGrenzwerte.Clear();
            dictKlientContextReferenzwerte.Clear();
            foreach (KeyValuePair<string, Verzehrvorgabe> kv in verzehrvorgaben)
            {
                Verzehrvorgabe v = kv.Value;
                string inh_kuerzel = kv.Key;

                string sRef = string.Empty;
                string sOG = string.Empty;
                string sVorgaben_Name = string.Empty;
                if (!inhaltsstoffeEnergieFett.Contains<string>(inh_kuerzel))
                {
                    if (v.Referenzwert != -1d)
                    {
                        sRef = v.Referenzwert.ToString("G5");
                    }
                    if (v.OG != -1d)
                    {
                        sOG = v.OG.ToString("G5");
                    }
                    sVorgaben_Name = v.VorgabenName;

                    gv_Referenzwerte.Rows.Add(new Object[] {
                        inh_kuerzel,
                        v.Inh_Name,
                        v.Dachreferenz_Text,
                        sOG,
                        sRef,
                        v.Einheit,
                        sVorgaben_Name,
                        v.Faktor
                   });
                    gv_Referenzwerte.Rows[gv_Referenzwerte.Rows.Count - 1].Cells[wirksameVorgabe.Index].Tag = sRef;
                    dictReferenzwerte.Add(inh_kuerzel, gv_Referenzwerte.Rows.Count - 1);

                    if (sRef != string.Empty)
                    {
                        dictKlientContextReferenzwerte.Add(inh_kuerzel, Convert.ToDouble(sRef) * (double)v.Faktor);
                    }

                    if (sOG != string.Empty)
                    {
                        dictKlientContextGrenzwerte.Add(inh_kuerzel, Convert.ToDouble(sOG));
                    }

                }
            }
            klientContext.DictReferenzen = dictKlientContextReferenzwerte;
            klientContext.DictGrenzwerte = dictKlientContextGrenzwerte;
        }


        public void eigenenReferenzwertSetzen(DataGridViewRow gvr, string cellvalue) {
            // A blank or whitespace entry removes the own value instead of setting one.
            if (String.IsNullOrWhiteSpace(cellvalue)) {
                eigenenReferenzwertEntfernen(gvr);
            } else {
                string kuerzel = gvr.Cells[this.Inhaltstoff_Kuerzel.Index].Value.ToString();
                // double.Parse uses the current culture and throws FormatException for non-numeric
                // text. When EigeneReferenzFestlegen returns false, neither the row nor the
                // dictionaries change.
                if (verzehrvorgaben.EigeneReferenzFestlegen(kuerzel, double.Parse(cellvalue))) {
                    
                    Verzehrvorgabe vv = verzehrvorgaben[kuerzel];
                    // The row shows the reference that applies after the change; when that is -1
                    // the cell is emptied and the nutrient leaves the context reference
                    // dictionary.
                    if (vv.Referenzwert == -1d)
                    {
                        gvr.Cells[this.wirksameVorgabe.Index].Value = string.Empty;
                        gvr.Cells[this.EigeneVorgaben.Index].Value = vv.VorgabenName;
                        gvr.Cells[this.wirksameVorgabe.Index].Tag = gvr.Cells[this.wirksameVorgabe.Index].Value;
                        gvr.Cells[this.EigeneVorgaben.Index].Tag = gvr.Cells[this.EigeneVorgaben.Index].Value;

                        if (dictKlientContextReferenzwerte.ContainsKey(kuerzel))
                        {
                            dictKlientContextReferenzwerte.Remove(kuerzel);
                        }
                    }
                    else
                    {
                        gvr.Cells[this.wirksameVorgabe.Index].Value = vv.Referenzwert.ToString("G5");
                        gvr.Cells[this.EigeneVorgaben.Index].Value = vv.VorgabenName;
                        gvr.Cells[this.wirksameVorgabe.Index].Tag = gvr.Cells[this.wirksameVorgabe.Index].Value;
                        gvr.Cells[this.EigeneVorgaben.Index].Tag = gvr.Cells[this.EigeneVorgaben.Index].Value;

                        if (!dictKlientContextReferenzwerte.ContainsKey(kuerzel))
                        {
                            // Unlike the grid rebuild, the context value here is the unrounded
                            // Referenzwert times Faktor.
                            dictKlientContextReferenzwerte.Add(kuerzel, vv.Referenzwert * (double)vv.Faktor);
                        }
                        else
                        {
                            dictKlientContextReferenzwerte[kuerzel] = vv.Referenzwert * (double)vv.Faktor;
                        }
                    }
                    klientContext.DictReferenzen = dictKlientContextReferenzwerte;
                }
            }
        }

        public void eigenenReferenzwertEntfernen(DataGridViewRow gvr) {
            string kuerzel = gvr.Cells[this.Inhaltstoff_Kuerzel.Index].Value.ToString();
            // Nothing changes when EigeneReferenzEntfernen returns false; otherwise the row shows
            // the value that now applies, read back from verzehrvorgaben.
            if (verzehrvorgaben.EigeneReferenzEntfernen(kuerzel))
            {   
                
                Verzehrvorgabe vv = verzehrvorgaben[kuerzel];
                if (vv.Referenzwert == -1d)
                {
                    gvr.Cells[wirksameVorgabe.Index].Value = string.Empty;
                    gvr.Cells[EigeneVorgaben.Index].Value = vv.VorgabenName;
                    gvr.Cells[this.wirksameVorgabe.Index].Tag = gvr.Cells[this.wirksameVorgabe.Index].Value;
                    gvr.Cells[this.EigeneVorgaben.Index].Tag = gvr.Cells[this.EigeneVorgaben.Index].Value;

                    if (dictKlientContextReferenzwerte.ContainsKey(kuerzel))
                    {
                        dictKlientContextReferenzwerte.Remove(kuerzel);
                    }
                }
                else
                {
                    gvr.Cells[wirksameVorgabe.Index].Value = vv.Referenzwert.ToString("G5");
                    gvr.Cells[EigeneVorgaben.Index].Value = vv.VorgabenName;
                    gvr.Cells[this.wirksameVorgabe.Index].Tag = gvr.Cells[this.wirksameVorgabe.Index].Value;
                    gvr.Cells[this.EigeneVorgaben.Index].Tag = gvr.Cells[this.EigeneVorgaben.Index].Value;


                    // An existing context entry is updated, but a nutrient without an entry is not
                    // added here.
                    if (dictKlientContextReferenzwerte.ContainsKey(kuerzel))
                    {
                        dictKlientContextReferenzwerte[kuerzel] = vv.Referenzwert * (double)vv.Faktor; 
                    }
                    
                }                
                klientContext.DictReferenzen = dictKlientContextReferenzwerte;
            }
        }



        /// <summary>
        /// Returns true when the values differ. Both null counts as equal, exactly one null as
        /// different, and an oWert that is neither a boxed double nor a boxed int, such as a
        /// decimal or a string, as different.
        /// </summary>
        private bool istDoubleVerschieden(double? xWert, object oWert) {
            if ((xWert == null) && (oWert == null)) { return false; }
            if ((xWert == null) && (oWert != null)) { return true; }
            if ((xWert != null) && (oWert == null)) { return true; }
            if (!(oWert is double) && !(oWert is int)) { return true; }
            double d = Convert.ToDouble(oWert);
            // Both sides are rounded to five decimals with Math.Round's default to-even midpoint
            // rule, so 1.000004 and 1.000001 both become 1.00000 and count as equal.
            return (Math.Round((double)xWert, 5) != Math.Round(d, 5));
        }

        private bool istIntVerschieden(double? xWert, object oWert) {
            if ((xWert == null) && (oWert == null)) { return false; }
            if ((xWert == null) && (oWert != null)) { return true; }
            if ((xWert != null) && (oWert == null)) { return true; }
            // Only a boxed int is accepted; a long or a double in oWert counts as different.
            if (!(oWert is int)) { return true; }
            // The cast truncates toward zero, so an xWert of 2.9 against an oWert of 2 counts as
            // equal.
            int iX = (int)xWert;
            int i = Convert.ToInt32(oWert);

            return (iX != i);
        }

        /// <summary>
        /// The checks run in this order and stop at the first one that reports a change, so later
        /// ones are then not evaluated.
        /// </summary>
        private bool datenGeaendert() {
            if (energieDatenGeaendert()) { return true; }
            if (aktuelleAttributeGeaendert()) { return true; }
            if (referenzwerteGeaendert()) { return true; }
            return false;
        }
    }
}
