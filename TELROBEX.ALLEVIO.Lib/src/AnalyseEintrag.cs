/*
 * Builds the rows of a nutrient analysis comparing actual intake with reference values. Each
 * public entry point opens and disposes its own database context. It loads either consumption log
 * entries or a meal plan's food entries and adds each food's nutrients, scaled by grams/100, into
 * one BLS_LM_Inhaltstoffe sum. Analyse turns that sum into a daily average, or a total compared
 * with reference values multiplied by the day count. It rounds both sides to two decimals and
 * creates one row per ingredient in the schema's comma-separated list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELROBEX.ALLEVIO.DB_Access;

namespace TELROBEX.ALLEVIO.Lib
{
    /// <summary>
    /// Eine Zeile der Nährstoffanalyse: Ist-Menge eines Inhaltsstoffs gegen seinen Referenzwert.
    /// </summary>
    public class AnalyseEintrag
    {
        public AnalyseEintrag()
        {
        }

        public AnalyseEintrag(int pos, string name, string inhaltsstoff, string menge, double rohMenge, double rohReferenz, string referenz)
        {
            Pos = pos;
            Name = name;
            Inhaltsstoff = inhaltsstoff;
            Menge = menge;
            RohMenge = rohMenge;
            RohReferenz = rohReferenz;
            Referenz = referenz;
        }

        public int Pos { get; set; }
        /// <summary>Das Kürzel des Inhaltsstoffs (Inh_Buchstaben).</summary>
        public string Name { get; set; }
        /// <summary>Der Name des Inhaltsstoffs.</summary>
        public string Inhaltsstoff { get; set; }
        public string Menge { get; set; }
        public string Referenz { get; set; }
        public double RohMenge { get; set; }
        public double RohReferenz { get; set; }

        /// <summary>Ist-Menge in Prozent des Referenzwertes; ohne Referenzwert null.</summary>
        public int? Prozent
        {
            // With no reference value (zero or less) the result is null. Example: RohMenge 45 and
            // RohReferenz 60 give 4500 / 60 = 75. Math.Round rounds midpoints to even, so 62.5
            // becomes 62.
            get { return RohReferenz > 0 ? (int?)Math.Round(RohMenge * 100 / RohReferenz) : null; }
        }

        /// <summary>Wert der Balkenspalte (der Balken wird aus <see cref="Prozent"/> gezeichnet).</summary>
        public int? Bar
        {
            // Mirrors Prozent, so rows without a reference value have no bar value either.
            get { return Prozent; }
        }

        /// <summary>
        /// Analyse des Verzehrprotokolls eines Klienten von bis bis (einschließlich) über tage Tage gegen seine
        /// Referenzwerte zum Referenzdatum: Tagesdurchschnitt, oder mit gesamtsumme die Summe gegen die mit tage
        /// vervielfachten Referenzwerte. kreisDiagramWerte erhält die ungeteilten Summen.
        /// </summary>
        public static void AusVerzehrprotokoll(int schema_ID, int klient_ID, DateTime von, DateTime bis, int tage, DateTime referenzDatum, bool gesamtsumme,
            out List<AnalyseEintrag> analyseEintraege, out Dictionary<string, double> kreisDiagramWerte, out string referenz, out string analyseobjekt)
        {
            using (ALLEVIO_SQL_DatabaseEntities context = ALLEVIO_SQL_DatabaseEntities.New())
            {
                BLS_LM_Inhaltstoffe summe = new BLS_LM_Inhaltstoffe();
                // Both date limits are inclusive; ToList loads the entries before the loop body
                // runs its own queries on the same context.
                foreach (VP_Aufbau eintrag in context.VP_Aufbau.Where(v => v.Klient_ID == klient_ID && v.Datum >= von && v.Datum <= bis).ToList())
                {
                    // Entries whose food has no nutrient record, or whose Menge is null, are
                    // skipped without notice.
                    Hinzurechnen(context, summe, eintrag.LM_ID, eintrag.Menge);
                }
                analyseobjekt = "Verzehrprotokoll " + von.ToShortDateString() + " - " + bis.ToShortDateString();
                // The day count comes from the caller and is not derived from von and bis; Analyse
                // raises values below 1 to 1.
                Analyse(context, schema_ID, klient_ID, referenzDatum, summe, tage, gesamtsumme, ref analyseobjekt, out analyseEintraege, out kreisDiagramWerte, out referenz);
            }
        }

        /// <summary>
        /// Analyse des Speisenplans eines Klienten (sp_ID -1: der ihm zugeordnete Speisenplan).
        /// zusatzinformationen erhält Beschreibung und Dauer des Speisenplans.
        /// </summary>
        public static void AusSpeisenplan(int schema_ID, int klient_ID, int sp_ID, DateTime referenzDatum, bool gesamtsumme,
            out List<AnalyseEintrag> analyseEintraege, out Dictionary<string, double> kreisDiagramWerte, out string referenz, out string analyseobjekt,
            out Dictionary<string, string> zusatzinformationen)
        {
            using (ALLEVIO_SQL_DatabaseEntities context = ALLEVIO_SQL_DatabaseEntities.New())
            {
                if (sp_ID == -1)
                {
                    // First throws if no Klient has this ID, and .Value throws if the client has
                    // no meal plan assigned.
                    sp_ID = context.KontaktMenge.OfType<Klient>().First(k => k.Kontakt_ID == klient_ID).SP_ID.Value;
                }
                Speisenplan speisenplan = context.Speisenplan.First(sp => sp.SP_ID == sp_ID);
                zusatzinformationen = new Dictionary<string, string>();
                zusatzinformationen["Speisenplan"] = speisenplan.Beschreibung;
                // Uses the same default of 1 day that the analysis later uses as the divisor.
                zusatzinformationen["Dauer"] = (speisenplan.Dauer_Tage ?? 1).ToString();
                AusSpeisenplan(context, schema_ID, klient_ID, speisenplan, referenzDatum, gesamtsumme, out analyseEintraege, out kreisDiagramWerte, out referenz, out analyseobjekt);
            }
        }

        /// <summary>
        /// Analyse eines Speisenplans ohne Klientenbezug (Referenzwerte des Klienten des Speisenplans, falls einer
        /// zugeordnet ist).
        /// </summary>
        public static void AusSpeisenplan(int schema_ID, int sp_ID, bool gesamtsumme,
            out List<AnalyseEintrag> analyseEintraege, out Dictionary<string, double> kreisDiagramWerte, out string referenz, out string analyseobjekt)
        {
            using (ALLEVIO_SQL_DatabaseEntities context = ALLEVIO_SQL_DatabaseEntities.New())
            {
                Speisenplan speisenplan = context.Speisenplan.First(sp => sp.SP_ID == sp_ID);
                // A plan without a client passes 0, so Analyse finds reference values only if a
                // Klient with Kontakt_ID 0 exists; the reference date is today.
                AusSpeisenplan(context, schema_ID, speisenplan.Klient_ID ?? 0, speisenplan, DateTime.Today, gesamtsumme, out analyseEintraege, out kreisDiagramWerte, out referenz, out analyseobjekt);
            }
        }

        private static void AusSpeisenplan(ALLEVIO_SQL_DatabaseEntities context, int schema_ID, int klient_ID, Speisenplan speisenplan, DateTime referenzDatum, bool gesamtsumme,
            out List<AnalyseEintrag> analyseEintraege, out Dictionary<string, double> kreisDiagramWerte, out string referenz, out string analyseobjekt)
        {
            int sp_ID = speisenplan.SP_ID;
            BLS_LM_Inhaltstoffe summe = new BLS_LM_Inhaltstoffe();
            // Only food entries (SP_Aufbau_Lebensmittel) are counted; other kinds of plan entries
            // are ignored.
            foreach (SP_Aufbau_Lebensmittel eintrag in context.SP_AufbauMenge.OfType<SP_Aufbau_Lebensmittel>().Where(a => a.SP_ID == sp_ID).ToList())
            {
                Hinzurechnen(context, summe, eintrag.LM_ID, eintrag.Menge);
            }
            analyseobjekt = "Speisenplan " + speisenplan.Beschreibung;
            Analyse(context, schema_ID, klient_ID, referenzDatum, summe, speisenplan.Dauer_Tage ?? 1, gesamtsumme, ref analyseobjekt, out analyseEintraege, out kreisDiagramWerte, out referenz);
        }

        /// <summary>
        /// Rechnet menge Gramm des Lebensmittels (Werte je 100 g) zur Summe hinzu.
        /// </summary>
        private static void Hinzurechnen(ALLEVIO_SQL_DatabaseEntities context, BLS_LM_Inhaltstoffe summe, int lm_ID, double? menge)
        {
            BLS_LM_Inhaltstoffe lebensmittel = context.BLS_LebensmittelMenge.OfType<BLS_LM_Inhaltstoffe>().FirstOrDefault(lm => lm.LM_ID == lm_ID);
            if (lebensmittel != null && menge.HasValue)
            {
                // Nutrient values are stored per 100 g, so 250 g adds the food's values times 2.5.
                summe.Hinzurechnen(menge.Value / 100, lebensmittel);
            }
        }

        /// <summary>
        /// Stellt die Einträge für die Inhaltsstoffe des Schemas zusammen (wie die Inhaltsanalyse der Oberfläche).
        /// </summary>
        private static void Analyse(ALLEVIO_SQL_DatabaseEntities context, int schema_ID, int klient_ID, DateTime referenzDatum, BLS_LM_Inhaltstoffe summe, int tage, bool gesamtsumme,
            ref string analyseobjekt, out List<AnalyseEintrag> analyseEintraege, out Dictionary<string, double> kreisDiagramWerte, out string referenz)
        {
            // A day count of 0 or less becomes 1, so the average never divides by zero.
            tage = Math.Max(tage, 1);
            // Taken from the sum before any scaling, so the pie chart always gets the undivided
            // totals.
            kreisDiagramWerte = summe.NewInhaltstoffeDictionary();
            Dictionary<string, double> referenzWerte = new BLS_LM_Inhaltstoffe().NewInhaltstoffeDictionary();
            if (context.KontaktMenge.OfType<Klient>().Any(k => k.Kontakt_ID == klient_ID))
            {
                // gibReferenzwerte receives referenzDatum by ref, and the referenz text below uses
                // the date as it is after this call.
                referenzWerte = context.gibReferenzwerte(new KlientContext(new ParameterTabelle()) { Kontakt_ID = klient_ID }, ref referenzDatum);
            }
            // Copies into separate objects so the scaling below leaves summe and the chart values
            // untouched.
            BLS_LM_Inhaltstoffe ist = new BLS_LM_Inhaltstoffe();
            ist.InhaltstoffeSetzen(kreisDiagramWerte);
            BLS_LM_Inhaltstoffe soll = new BLS_LM_Inhaltstoffe();
            soll.InhaltstoffeSetzen(referenzWerte);
            // Example over 3 days with a sum of 6000 and a daily reference of 2000: the average
            // compares 2000 with 2000, and the total compares 6000 with 6000.
            if (gesamtsumme)
            {
                soll.Multiplizieren(tage);
                analyseobjekt += " (Gesamtsumme)";
            }
            else
            {
                ist.Dividieren(tage);
                analyseobjekt += " (Durchschnitt)";
            }
            // Rounding happens after scaling, so RohMenge, RohReferenz and Prozent all work with
            // the two-decimal values.
            ist.Runden(2);
            soll.Runden(2);
            Dictionary<string, double> istWerte = ist.NewInhaltstoffeDictionary();
            Dictionary<string, double> sollWerte = soll.NewInhaltstoffeDictionary();
            referenz = "Referenzwerte vom " + referenzDatum.ToShortDateString();

            analyseEintraege = new List<AnalyseEintrag>();
            Inhaltsstoff_Konfig schema = context.Inhaltsstoff_Konfig.FirstOrDefault(k => k.Inhaltstoff_Konfig_ID == schema_ID);
            // A missing schema or an empty ingredient list gives an empty row list, while referenz
            // is already set.
            if (schema == null || string.IsNullOrEmpty(schema.Inhaltsstoffe))
                return;
            // Split does not trim, so each entry must match Inh_Buchstaben and the dictionary keys
            // exactly. Rows follow the schema's order, and Pos counts only the rows kept, so
            // skipped entries leave no gaps.
            foreach (string inh in schema.Inhaltsstoffe.Split(','))
            {
                BLS_Inhaltstoff inhaltstoffDaten = context.BLS_InhaltstoffMenge.FirstOrDefault(i => i.Inh_Buchstaben == inh);
                if (inhaltstoffDaten == null || !istWerte.ContainsKey(inh) || !sollWerte.ContainsKey(inh))
                    continue;
                string istWert, referenzWert;
                // Formats each value together with the ingredient's unit for display; the
                // unformatted numbers go into RohMenge and RohReferenz.
                TelrobexFormat.AutoFormat(istWerte[inh], inhaltstoffDaten.Inh_Einheit, out istWert);
                TelrobexFormat.AutoFormat(sollWerte[inh], inhaltstoffDaten.Inh_Einheit, out referenzWert);
                analyseEintraege.Add(new AnalyseEintrag(analyseEintraege.Count + 1, inh, inhaltstoffDaten.Inh_Name, istWert, istWerte[inh], sollWerte[inh], referenzWert));
            }
        }
    }
}
