/*
 * Describes a nutrient filter bound to an amount in a weight unit, turning it into a parameterized
 * comparison for an Entity Framework query. baueUngleichung writes the text with placeholders @V
 * and @W, and gibParameter supplies the matching values; both must get the same nummer so the
 * names line up. Changing the unit rescales the stored amount, and Equals compares amounts across
 * compatible units.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.TELROBEXSystem;
using TELROBEX.ALLEVIO.Lib.Einheiten;

namespace TELROBEX.ALLEVIO.Lib.LMSuche
{
    public class NaehrstoffFilterGewichtsBezug : NaehrstoffFilterBezug
    {
        private GewichtsEinheit einheit;

        public NaehrstoffFilterGewichtsBezug(double menge, GewichtsEinheit einheit)
        {
            // Menge is set before Einheit: while einheit is still null the setter keeps this
            // amount unconverted.
            Menge = menge;
            Einheit = einheit;
        }

        public GewichtsEinheit Einheit
        {
            get { return einheit; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("Einheit darf nicht null sein!");

                // Re-expresses the existing amount in the new unit with value.aus, so the quantity
                // stays the same and only its unit changes.
                if (einheit != null)
                    Menge = value.aus(Einheit, Menge);

                einheit = value;
            }
        }

        public override string baueUngleichung(string bezeichner, string spalte, string vergleich, int nummer)
        {
            StringBuilder bau = new StringBuilder();

            bau.Append(bezeichner);
            bau.Append('.');
            bau.Append(spalte);
            bau.Append(" * @");
            bau.Append("V");
            bau.Append(nummer);
            bau.Append(vergleich);
            bau.Append(" @");
            bau.Append("W");
            bau.Append(nummer);

            return bau.ToString();
        }

        public override System.Data.Entity.Core.Objects.ObjectParameter[] gibParameter(double wert, int nummer)
        {
            // V is the amount in grams and W is 100 times wert, e.g. 50 g and wert 3 give V2 = 50
            // and W2 = 300.
            return new System.Data.Entity.Core.Objects.ObjectParameter[] { 
                new System.Data.Entity.Core.Objects.ObjectParameter("V" + nummer, Gramm.Instanz.aus(this.Einheit, this.Menge)),
                new System.Data.Entity.Core.Objects.ObjectParameter("W" + nummer, 100 * wert)
            };
        }


        public override bool Equals(object objekt)
        {
            if (objekt is NaehrstoffFilterGewichtsBezug)
            {
                NaehrstoffFilterGewichtsBezug bezug = (NaehrstoffFilterGewichtsBezug)objekt;
                // The other amount is converted into this unit before comparing with EQ.
                return Einheit.istKompatibel(bezug.Einheit) && this.Menge.EQ(Einheit.aus(bezug.Einheit, bezug.Menge));
            }
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
