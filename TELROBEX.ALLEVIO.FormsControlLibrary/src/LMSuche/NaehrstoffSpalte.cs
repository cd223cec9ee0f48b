/*
 * Text column for one nutrient: assigning the nutrient binds the column to the data property named
 * by its abbreviation and uses its description as tooltip, while nutrient and unit together form
 * the header. Each setter rebuilds the header, so they can be assigned in any order.
 */
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.Lib;
using TELROBEX.ALLEVIO.Lib.Einheiten;

namespace TELROBEX.ALLEVIO.FormsControlLibrary.LMSuche
{
    public class NaehrstoffSpalte : DataGridViewTextBoxColumn
    {
        private NaehrstoffDaten daten;
        private Einheit einheit;

        public NaehrstoffSpalte()
            : base()
        { }

        public NaehrstoffDaten Naehrstoff
        {
            get { return daten; }
            set
            {
                daten = value;
                if (value != null)
                {
                    // A null nutrient keeps any earlier binding and tooltip but drops the
                    // abbreviation from the header.
                    this.DataPropertyName = this.Naehrstoff.Kuerzel;
                    this.ToolTipText = this.Naehrstoff.Bezeichnung;
                }
                korrigiereHeaderText();
            }
        }

        public Einheit Einheit
        {
            get { return einheit; }
            set
            {
                einheit = value;
                if (value != null)
                {
                    this.einheit = value;
                }
                korrigiereHeaderText();
            }
        }


        private void korrigiereHeaderText()
        {
            StringBuilder header = new StringBuilder();
            if (this.Naehrstoff != null)
            {
                header.Append(this.Naehrstoff.Kuerzel);
            }

            // Header is always two lines, e.g. abbreviation "EW" with unit "g" gives "EW\n[g]",
            // and neither set gives just "\n".
            header.Append('\n');
            
            if (this.Einheit != null)
            {
                header.Append('[');
                header.Append(this.Einheit.Kuerzel);
                header.Append(']');
            }

            this.HeaderText = header.ToString();
        }

    }
}
