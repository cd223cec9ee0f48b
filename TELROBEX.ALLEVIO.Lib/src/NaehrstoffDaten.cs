/*
 * Holds fixed descriptive data for one nutrient: whether it is virtual, its abbreviation, its
 * display name, a unit, a separate reporting unit and a reporting position. Values are set only by
 * the two constructors and read through get-only properties, so an instance never changes after
 * construction. The shorter constructor fills the reporting fields with defaults, and ToString
 * combines name and abbreviation for display.
 */
using System;
using System.Linq;
using System.Text;
using TELROBEX.ALLEVIO.Lib.Einheiten;

namespace TELROBEX.ALLEVIO.Lib
{
    public class NaehrstoffDaten
    {
        private bool istVirtuell;
        private String kuerzel;
        private String bezeichnung;
        private TELROBEX.ALLEVIO.Lib.Einheiten.Einheit einheit;
        /// <summary>
        /// Unit used for reporting; the shorter constructor sets it to the same object as einheit.
        /// </summary>
        private Einheit einheit_TELROBEX;
        private int position_TELROBEX;

        /// <summary>
        /// Stores every argument as given, with no checks, so null strings or units and any
        /// position value are accepted.
        /// </summary>
        public NaehrstoffDaten(bool istVirtuell, String kuerzel, String bezeichnung, Einheit einheit, Einheit einheit_TELROBEX, int position_TELROBEX)
        {
            this.istVirtuell = istVirtuell;
            this.kuerzel = kuerzel;
            this.bezeichnung = bezeichnung;
            this.einheit = einheit;
            this.einheit_TELROBEX = einheit_TELROBEX;
            this.position_TELROBEX = position_TELROBEX;
        }

        /// <summary>
        /// Without reporting data the reporting unit falls back to the regular unit, so
        /// Einheit_TELROBEX is never left unset by this overload.
        /// </summary>
        public NaehrstoffDaten(bool istVirtuell, String kuerzel, String bezeichnung, Einheit einheit)
        {
            this.istVirtuell = istVirtuell;
            this.kuerzel = kuerzel;
            this.bezeichnung = bezeichnung;
            this.einheit = einheit;
            this.einheit_TELROBEX = einheit;
            // -1 marks a nutrient that has no reporting position; callers sorting or indexing by
            // Position_TELROBEX must handle it.
            this.position_TELROBEX = -1;
        }

        public bool IstVirtuell
        {
            get 
            {
                return istVirtuell;
            }
        }

        public String Kuerzel
        {
            get
            {
                return kuerzel;
            }
        }

        public String Bezeichnung
        {
            get
            {
                return bezeichnung;
            }
        }

        public Einheit Einheit
        {
            get
            {
                return einheit;
            }
        }

        public Einheit Einheit_TELROBEX
        {
            get
            {
                return einheit_TELROBEX;
            }
        }

        public int Position_TELROBEX
        {
            get
            {
                return position_TELROBEX;
            }
        }

        /// <summary>
        /// Builds "Bezeichnung (Kuerzel)"; for example, Bezeichnung "Eiweiss" and Kuerzel "EW" give
        /// "Eiweiss (EW)". A null name or abbreviation appends nothing, leaving only the brackets.
        /// </summary>
        public override String ToString()
        {
            StringBuilder str = new StringBuilder();
            str.Append(this.Bezeichnung);
            str.Append(" (");
            str.Append(this.Kuerzel);
            str.Append(")");
            return str.ToString();
        }
    }
}
