/*
 * Exports nutrition analyses to Excel. Each public entry point stores its output path in the
 * shared static field, has AnalyseEintrag build the entries, pie-chart values, reference text and
 * analysed object, and passes them to AusleitungAnalyse. That method fills a copy of the template
 * and opens it. Because AusleitungAnalyse reads the path from the static field, the field must be
 * set before it runs.
 */
using TELROBEX.ALLEVIO.DB_Access;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace TELROBEX.ALLEVIO.Lib
{
    /// <summary>
    /// Diese Klasse stellt eine Sammlung von Operationen zur Verfügung,
    /// Analysen in das Excel-Format zu exportieren
    /// </summary>
    public static class AusleitungsHelper
    {

        /// <summary>
        /// Der Pfad der auszugebenden Excel-Datei
        /// </summary>
        public static string ausgabePfad = string.Empty;

        public static void AusleitungAnalyseVerzehrprotokoll(int schema_ID, int klient_ID, DateTime zeitraum_Von, DateTime zeitraum_Bis, int tage, DateTime referenz_Datum, bool Gesamtsumme, string vorlagePfad, string ausgabe_Pfad)
        {
            // Set first: AusleitungAnalyse reads this static field instead of a parameter, so the
            // most recent call's path is the one used.
            ausgabePfad = ausgabe_Pfad;
            List<AnalyseEintrag> analyseEintraege = new List<AnalyseEintrag>();
            Dictionary<string, double> kreisDiagramWerte = new Dictionary<string, double>();
            string referenz;
            string analyseobject;
            // The out parameters replace the empty list and dictionary created above, so the lists
            // passed on come from AnalyseEintrag.
            AnalyseEintrag.AusVerzehrprotokoll(schema_ID, klient_ID, zeitraum_Von, zeitraum_Bis, tage, referenz_Datum, Gesamtsumme, out analyseEintraege, out kreisDiagramWerte, out referenz, out analyseobject);
            AusleitungAnalyse(analyseEintraege, kreisDiagramWerte, vorlagePfad, referenz, analyseobject);
        }
        public static void AusleitungAnalyseSpeisenplan(int schema_ID, int klient_ID, int sp_ID, DateTime referenz_Datum, bool Gesamtsumme, string vorlagePfad, string ausgabe_Pfad)
        {
            ausgabePfad = ausgabe_Pfad;
            Dictionary<string, string> rezepturDaten = new Dictionary<string, string>();
            List<AnalyseEintrag> analyseEintraege = new List<AnalyseEintrag>();
            Dictionary<string, double> kreisDiagramWerte = new Dictionary<string, double>();
            string referenz;
            string analyseobject;
            AnalyseEintrag.AusSpeisenplan(schema_ID, klient_ID, sp_ID, referenz_Datum, Gesamtsumme, out analyseEintraege, out kreisDiagramWerte, out referenz, out analyseobject, out rezepturDaten);
            AusleitungAnalyse(analyseEintraege, kreisDiagramWerte, vorlagePfad, referenz, analyseobject);
        }
        /// <summary>
        /// Overload without client, reference date or day count: only the schema and menu plan
        /// choose the data.
        /// </summary>
        public static void AusleitungAnalyseSpeisenplan(int schema_ID, int speisenplan_ID, bool Gesamtsumme, string vorlagePfad, string ausgabe_Pfad)
        {
            ausgabePfad = ausgabe_Pfad;
            List<AnalyseEintrag> analyseEintraege = new List<AnalyseEintrag>();
            Dictionary<string, double> kreisDiagramWerte = new Dictionary<string, double>();
            string referenz;
            string analyseobject;
            AnalyseEintrag.AusSpeisenplan(schema_ID, speisenplan_ID, Gesamtsumme, out analyseEintraege, out kreisDiagramWerte, out referenz, out analyseobject);
            AusleitungAnalyse(analyseEintraege, kreisDiagramWerte, vorlagePfad, referenz, analyseobject);
        }
        /// <summary>
        /// Copies the template to the output path, exports into that copy, then opens it, in that
        /// order.
        /// </summary>
        private static void AusleitungAnalyse(IList<AnalyseEintrag> analyseEintraege,Dictionary<string, double> kreisDiagramWerte,string vorlagePfad,string referenz,string analyseobject)
        {
            string pfad = ausgabePfad;
            // Overwrite is on, so an existing file at the output path is replaced; the template
            // itself is never written to.
            File.Copy(vorlagePfad, pfad, true);
            ExcelHelper eh = new ExcelHelper();
            eh.Analyse_Export(pfad, kreisDiagramWerte, analyseEintraege, referenz, analyseobject);
            // Opens the finished file by its path, so the system picks the program associated with
            // its extension.
            System.Diagnostics.Process.Start(pfad);
        }
    }

    /// <summary>
    /// Sorts additives that are not allergens before allergens, then non-user-defined before
    /// user-defined, then by ascending Kennziffer.
    /// </summary>
    public class ZusatzstoffComparer : Comparer<Zusatzstoffe>
    {
        public override int Compare(Zusatzstoffe x, Zusatzstoffe y)
        {
            if (x.Ist_Allergen != y.Ist_Allergen)
            {
                return x.Ist_Allergen ? 1 : -1;
            }
            if (x.Ist_Benutzerdefiniert != y.Ist_Benutzerdefiniert)
            {
                return x.Ist_Benutzerdefiniert ? 1 : -1;
            }
            // Only reached when both flags match, e.g. two plain additives with Kennziffer 3 and 7
            // give -4, so 3 sorts first.
            return x.Kennziffer - y.Kennziffer;
        }
    }
}
