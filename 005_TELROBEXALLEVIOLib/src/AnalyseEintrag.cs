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
            get { return RohReferenz > 0 ? (int?)Math.Round(RohMenge * 100 / RohReferenz) : null; }
        }

        /// <summary>Wert der Balkenspalte (der Balken wird aus <see cref="Prozent"/> gezeichnet).</summary>
        public int? Bar
        {
            get { return Prozent; }
        }
    }
}
