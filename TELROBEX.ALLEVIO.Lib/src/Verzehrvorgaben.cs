/*
 * Builds and maintains one client's per-nutrient intake targets. Verzehrvorgaben is a dictionary
 * keyed by nutrient short code. Each Verzehrvorgabe carries a D-A-CH layer, an optional diet layer
 * and an optional own value, and Referenzwert, VergleichsTyp and VorgabenName hold whichever layer
 * is currently in effect. KlientNeuberechnung must run first: it stores the database context and
 * group IDs the diet methods need, fills the D-A-CH layer and then applies the listed diets. An
 * own value outranks both other layers until it is removed, and removal falls back to the diet
 * layer, then to D-A-CH.
 */
using TELROBEX.ALLEVIO.DB_Access;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TELROBEX.ALLEVIO.Lib
{
    /// <summary>
    /// Numeric fields start at -1, which the methods here use as "no value" (DiaetEntfernen writes
    /// -1 back); faktor starts at 1, so dividing by it changes nothing.
    /// </summary>
    public class Verzehrvorgabe
    {
        /// <summary>
        /// Divisor for diet values, set by KlientNeuberechnung from the unit objects.
        /// </summary>
        private double faktor = 1.0;
        /// <summary>
        /// Only one of UR, MR, OR and OG is written per D-A-CH row, chosen by its Bezug; the others
        /// keep their earlier values.
        /// </summary>
        private double uR = -1.0;
        private double mR = -1.0;
        private double oR = -1.0;
        private double oG = -1.0;
        private double dachReferenzwert = -1;
        private string inh_name;
        private string dachreferenz_Text;
        private string einheit;
        private string einheitDach;
        private string dachVergleichsTyp;
        /// <summary>
        /// Diet layer: set by DiaetZuordnen, reset to false, -1 and empty strings by
        /// DiaetEntfernen.
        /// </summary>
        private bool diaetVorgabe;
        private double diaetReferenzwert = -1;
        private string diaetVergleichsTyp;
        private string diaetVorgabenName;
        /// <summary>
        /// Own layer: while true, diet and D-A-CH updates leave the effective fields untouched.
        /// </summary>
        private bool eigeneVorgabe;
        /// <summary>
        /// Effective value, copied from the own, diet or D-A-CH layer.
        /// </summary>
        private double referenzwert = -1;
        private string vorgabenName;
        private string vergleichsTyp;
        private string qualitaet;

        public string Inh_Name
        {
            get { return inh_name; }
            set { inh_name = value; }
        }
        public string Dachreferenz_Text { get => dachreferenz_Text; set => dachreferenz_Text = value; }
        public string Einheit { get => einheit; set => einheit = value; }
        public string EinheitDach { get => einheitDach; set => einheitDach = value; }
        public double Faktor { get => faktor; set => faktor = value; }
        public double UR { get => uR; set => uR = value; }
        public double MR { get => mR; set => mR = value; }
        public double OR { get => oR; set => oR = value; }
        public double OG { get => oG; set => oG = value; }
        public double DachReferenzwert { get => dachReferenzwert; set => dachReferenzwert = value; }
        public string DachVergleichsTyp { get => dachVergleichsTyp; set => dachVergleichsTyp = value; }
        public bool DiaetVorgabe { get => diaetVorgabe; set => diaetVorgabe = value; }
        public double DiaetReferenzwert { get => diaetReferenzwert; set => diaetReferenzwert = value; }
        public string DiaetVergleichsTyp { get => diaetVergleichsTyp; set => diaetVergleichsTyp = value; }
        public string DiaetVorgabenName { get => diaetVorgabenName; set => diaetVorgabenName = value; }
        public bool EigeneVorgabe { get => eigeneVorgabe; set => eigeneVorgabe = value; }
        public string VorgabenName { get => vorgabenName; set => vorgabenName = value; }
        public double Referenzwert { get => referenzwert; set => referenzwert = value; }
        public string VergleichsTyp { get => vergleichsTyp; set => vergleichsTyp = value; }
        public string Qualitaet { get => qualitaet; set => qualitaet = value; }
    }


    public class Verzehrvorgaben : Dictionary<string, Verzehrvorgabe>
    {
        private List<String> diaetnamen = new List<string>();
        /// <summary>
        /// Assigned only in KlientNeuberechnung; DiaetZuordnen and DiaetEntfernen query through it,
        /// so they need a recalculation first.
        /// </summary>
        private ALLEVIO_SQL_DatabaseEntities context;
        private int dachgruppe_Id;
        private int dachaltergruppe_Id;
        private double zielEnergierichtwert_kcal = 0.0;
        private double gewicht_kg = 0.0;
        private string land;
        private bool istMaennlich = false;

        /// <summary>
        /// AttributeMengen zu einer DiätVorgabe zuweisen in das Verzehrvorgabenobjekt
        /// controlliert die evtl. eigene Vorgabe / Diätvorgabe für die Darstellung  
        /// </summary>
        public bool DiaetZuordnen(String Diaetname)
        {
            // Diet rows are matched by attribute name and dachaltergruppe_Id, whereas D-A-CH rows
            // are matched by dachgruppe_Id.
            List<DiaetVorgabe> liDiaet = (from d in context.DiaetVorgabe
                                          where (Diaetname == d.AttributMenge.Attributname
                                          && d.DACH_Gruppe_ID == dachaltergruppe_Id)
                                          select d).ToList();

            foreach (DiaetVorgabe di in liDiaet)
            {
                var LocalInh_kuerzel = di.Inhaltsstoff_Kuerzel;
                // Diet rows for nutrients without an item are ignored, because only existing items
                // are updated.
                if (this.ContainsKey(LocalInh_kuerzel))
                {
                    var item = this[LocalInh_kuerzel];
                    item.DiaetVorgabe = true;
                    // For the attribute Raucher the stored Vorgabewert is not used; a fixed
                    // constant, different for men and women, is divided by Faktor instead.
                    if (di.AttributMenge.Attributname == "Raucher")
                    {
                        if (istMaennlich)
                        {
                            item.DiaetReferenzwert = 155000 / item.Faktor;
                        }
                        else
                        {
                            item.DiaetReferenzwert = 135000 / item.Faktor;
                        }
                    }
                    else
                    {
                        // Example: Vorgabewert 30 with Faktor 1000 gives DiaetReferenzwert 0.03.
                        // If several diets cover the same nutrient, the last one applied
                        // overwrites the earlier ones.
                        item.DiaetReferenzwert = di.Vorgabewert / item.Faktor;
                    }
                    item.DiaetVergleichsTyp = di.Bezug;
                    item.DiaetVorgabenName = di.AttributMenge.Attributname;
                    // An own value stays in effect; the diet layer is only recorded beneath it.
                    if (!item.EigeneVorgabe)
                    {
                        item.VorgabenName = item.DiaetVorgabenName;
                        item.Referenzwert = item.DiaetReferenzwert;
                        item.VergleichsTyp = item.DiaetVergleichsTyp;
                    }
                }
            }
            // Returns true whether or not any row matched.
            return true;
        }

        /// <summary>
        /// AttributeMengen einer Diätvorgabe entfernen
        /// controlliert ggf. evtl. eigene Vorgabe
        /// </summary>
        public bool DiaetEntfernen(String Diaetname)
        {
            // Same query as DiaetZuordnen, so the nutrients it touched are reset as long as the
            // age group ID has not changed.
            List<DiaetVorgabe> LiDiaet = (from d in context.DiaetVorgabe
                                          where (Diaetname == d.AttributMenge.Attributname
                                          && d.DACH_Gruppe_ID == dachaltergruppe_Id)
                                          select d).ToList();

            foreach (DiaetVorgabe di in LiDiaet)
            {
                var LocalInh_kuerzel = di.Inhaltsstoff_Kuerzel;
                if (this.ContainsKey(LocalInh_kuerzel))
                {
                    var item = this[LocalInh_kuerzel];
                    item.DiaetVorgabe = false;
                    item.DiaetReferenzwert = -1.0;
                    item.DiaetVergleichsTyp = String.Empty;
                    item.DiaetVorgabenName = String.Empty;
                    // Without an own value the effective fields fall back to D-A-CH, not to
                    // another diet that may also cover the nutrient.
                    if (!item.EigeneVorgabe)
                    {
                        item.VorgabenName = String.Empty;
                        item.Referenzwert = item.DachReferenzwert;
                        item.VergleichsTyp = item.DachVergleichsTyp;
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// setzt eine von der normalen DACH abweichende Referenz - eigene Vorgabe
        /// wenn diese (gerundet) der Diät- oder DACH-Referenz entspricht, wird diese verwendet
        /// setzt lediglich 
        /// VorgabenName nur bei eigenewerten
        /// Flag EigeneVorgabe
        /// Referenzwert
        /// Vergleichstyp
        /// </summary>
        public bool EigeneReferenzFestlegen(String Inh_kuerzel, double Referenzwert)
        {
            // Unknown short codes are rejected with false and nothing changes.
            if (!this.ContainsKey(Inh_kuerzel))
            {
                Referenzwert = -1;
                return false;
            }
            var item = this[Inh_kuerzel];
            // Values are compared after rounding to three decimals, and the diet is checked before
            // D-A-CH. Example: input 12.0004 against diet value 12.0 rounds to 12.000 on both
            // sides, so the diet layer is shown instead of an own value.
            if (item.DiaetVorgabe && Math.Round(Referenzwert, 3) == Math.Round(item.DiaetReferenzwert, 3))
            {
                // identisch mit der Diät => Anzeige der Diäteigenschaften
                item.EigeneVorgabe = false;
                item.VorgabenName = item.DiaetVorgabenName;
                item.Referenzwert = item.DiaetReferenzwert;
                item.VergleichsTyp = item.DiaetVergleichsTyp;
            }
            else if (Math.Round(Referenzwert, 3) == Math.Round(item.DachReferenzwert, 3))
            {
                // identisch mit der DACH => Anzeige DACH
                item.EigeneVorgabe = false;
                item.VorgabenName = String.Empty;
                item.Referenzwert = item.DachReferenzwert;
                item.VergleichsTyp = item.DachVergleichsTyp;
            }
            else
            {
                // eigene Vorgbae
                item.EigeneVorgabe = true;
                // Any other value becomes an own target with comparison type MR, whatever the
                // D-A-CH Bezug is.
                item.VergleichsTyp = "MR";
                item.VorgabenName = "Eigene Vorgabe";
                item.Referenzwert = Referenzwert;
            }
            return true;
        }

        public bool EigeneReferenzEntfernen(String Inh_kuerzel)
        {
            if (!this.ContainsKey(Inh_kuerzel))
            {
                return false;
            }
            var item = this[Inh_kuerzel];
            // Falls back to the diet layer if one is set, otherwise to D-A-CH.
            item.EigeneVorgabe = false;
            if (item.DiaetVorgabe)
            {
                item.VorgabenName = item.DiaetVorgabenName;
                item.Referenzwert = item.DiaetReferenzwert;
                item.VergleichsTyp = item.DiaetVergleichsTyp;
            }
            else
            {
                item.VorgabenName = String.Empty;
                item.Referenzwert = item.DachReferenzwert;
                item.VergleichsTyp = item.DachVergleichsTyp;
            }
            return true;
        }


        /// <summary>
        /// Berechnet die Vorgaben des Klienten neu: die D-A-CH-Referenzwerte seiner Gruppe (Land, Geschlecht,
        /// Bezug auf das Körpergewicht), umgerechnet in die Einheit der Nährwertdatenbank (Faktor), danach die
        /// zugeordneten Diäten. Eigene Vorgaben bleiben erhalten.
        /// </summary>
        public void KlientNeuberechnung(ALLEVIO_SQL_DatabaseEntities context, int dachgruppe_Id, int dachaltergruppe_Id, double gewicht_kg, double alter, string land, bool istMaennlich, List<string> diaetnamen)
        {
            // Stored for later calls of DiaetZuordnen and DiaetEntfernen.
            this.context = context;
            this.dachgruppe_Id = dachgruppe_Id;
            this.dachaltergruppe_Id = dachaltergruppe_Id;
            this.gewicht_kg = gewicht_kg;
            this.land = land;
            this.istMaennlich = istMaennlich;
            string geschlecht = istMaennlich ? "m" : "w";
            // Rows with null or empty Geschlecht apply to both sexes; rows with m or w apply only
            // to the matching sex.
            List<DACH_ReferenzMenge> referenzen = context.DACH_ReferenzMenge
                .Where(r => r.DACH_Gruppe_ID == dachgruppe_Id && r.Land == land && (r.Geschlecht == null || r.Geschlecht == "" || r.Geschlecht == geschlecht))
                .ToList();
            foreach (DACH_ReferenzMenge referenz in referenzen)
            {
                // The D-A-CH Inhaltstoff_ID is matched against Inh_Buchstaben. Rows without a
                // matching nutrient or without Menge are skipped, which leaves any existing item
                // for that key unchanged.
                BLS_Inhaltstoff inhaltsstoff = context.BLS_InhaltstoffMenge.FirstOrDefault(i => i.Inh_Buchstaben == referenz.Inhaltstoff_ID);
                if (inhaltsstoff == null || referenz.Menge == null)
                    continue;
                Verzehrvorgabe item;
                // Existing items are reused so their own and diet fields survive the
                // recalculation; items whose rows no longer match stay in the dictionary.
                if (!this.TryGetValue(referenz.Inhaltstoff_ID, out item))
                {
                    item = new Verzehrvorgabe();
                    this[referenz.Inhaltstoff_ID] = item;
                }
                Einheiten.Einheit dachEinheit = Einheiten.EinheitenFabrik.Instanz.getEinheit(referenz.Einheit);
                Einheiten.Einheit blsEinheit = Einheiten.EinheitenFabrik.Instanz.getEinheit(inhaltsstoff.Inh_Einheit);
                // Per-kilogram references are scaled by body weight: Menge 0.8 with Einheit_Bezug
                // kg and 70 kg gives 56. Any other Einheit_Bezug uses Menge as it is.
                double wert = referenz.Menge.Value * (referenz.Einheit_Bezug == "kg" ? gewicht_kg : 1);
                item.Inh_Name = inhaltsstoff.Inh_Name;
                item.Einheit = inhaltsstoff.Inh_Einheit;
                item.EinheitDach = referenz.Einheit;
                // If the units are compatible, Faktor is what blsEinheit.aus returns for one
                // D-A-CH unit, otherwise 1. It is applied to diet values only, so DachReferenzwert
                // stays in the D-A-CH unit.
                item.Faktor = blsEinheit.istKompatibel(dachEinheit) ? blsEinheit.aus(dachEinheit, 1) : 1;
                item.DachReferenzwert = wert;
                item.DachVergleichsTyp = referenz.Bezug;
                item.Dachreferenz_Text = referenz.Bezug + " " + wert + " " + referenz.Einheit;
                item.Qualitaet = referenz.Qualitaet;
                // Bezug UR, OR and OG each fill their own field; any other value, including null,
                // goes to MR.
                switch (referenz.Bezug)
                {
                    case "UR": item.UR = wert; break;
                    case "OR": item.OR = wert; break;
                    case "OG": item.OG = wert; break;
                    default: item.MR = wert; break;
                }
                // Without an own value the D-A-CH value takes effect here; diets applied below may
                // override it.
                if (!item.EigeneVorgabe)
                {
                    item.VorgabenName = String.Empty;
                    item.Referenzwert = wert;
                    item.VergleichsTyp = referenz.Bezug;
                }
            }
            // Diets are applied after every D-A-CH row is processed, because DiaetZuordnen updates
            // only existing items and divides by their Faktor.
            this.diaetnamen = diaetnamen;
            foreach (string diaetname in diaetnamen)
            {
                DiaetZuordnen(diaetname);
            }
        }
    }
}
