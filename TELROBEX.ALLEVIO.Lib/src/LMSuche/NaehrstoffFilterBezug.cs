/*
 * Builds a query condition and its parameters for filtering foods by how a nutrient column relates
 * to a reference amount held in Menge. NaehrstoffFilterEnergieBezug keeps that amount in an
 * EnergieEinheit, converts it whenever the unit changes, and hands it to the query in KiloJoule.
 * baueUngleichung and gibParameter must get the same nummer, because the text refers to @V and @W
 * followed by that number and gibParameter names its parameters the same way.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.Entity.Core.Objects;
using TELROBEX.ALLEVIO.Lib.NaehrstoffRechner.Naehrstoffe;
using TELROBEX.ALLEVIO.Lib.Einheiten;
using TELROBEX.ALLEVIO.Lib.NaehrstoffRechner.NaehrstoffBehaelter;
using TELROBEX.ALLEVIO.TELROBEXSystem;

namespace TELROBEX.ALLEVIO.Lib.LMSuche
{
    public abstract class NaehrstoffFilterBezug
    {
        private double menge;

        /// <summary>
        /// These prefixes are joined with a filter's nummer to name its parameters; nummer 2 gives
        /// "W2" and "V2".
        /// </summary>
        protected const string WERT_BEZEICHNER = "W";
        protected const string VERHAELTNIS_BEZEICHNER = "V";

        public abstract String baueUngleichung(String bezeichner, String spalte, String vergleich, int nummer);
        public abstract ObjectParameter[] gibParameter(double wert, int nummer);

        public double Menge {
            get
            {
                return menge;
            }
            set
            {
                if (menge < 0)
                {
                    throw new ArgumentException("Menge darf nicht kleiner als 0 sein!");
                }

                menge = value;
            }
        }
    }

    public class NaehrstoffFilterEnergieBezug : NaehrstoffFilterBezug
    {
        private EnergieEinheit einheit;

        /// <summary>
        /// Menge is assigned while the unit is still null, so the Einheit setter stores the amount
        /// as given and does not convert it.
        /// </summary>
        public NaehrstoffFilterEnergieBezug(double menge, EnergieEinheit einheit) {
            Menge = menge;
            Einheit = einheit;
        }

        public EnergieEinheit Einheit {
            get {
                return einheit;
            }
            set {
                if (value == null)
                {
                    throw new ArgumentNullException("Einheit darf nicht null sein!");
                }

                // When the unit changes later, the stored amount is rewritten into the new unit so
                // the quantity stays the same. The first assignment has no old unit to convert
                // from.
                if (einheit != null)
                {
                    Menge = value.aus(Einheit, Menge);
                }

                einheit = value;
            }
        }

        public override string baueUngleichung(string bezeichner, string spalte, string vergleich, int nummer)
        {

            StringBuilder builder = new System.Text.StringBuilder();

            builder.Append("((");
            builder.Append(bezeichner);
            builder.Append(".");
            builder.Append(spalte);
            builder.Append(" != 0 OR ");
            builder.Append(bezeichner);
            builder.Append(".GJZB != 0) AND ");
            builder.Append(bezeichner);
            builder.Append(".");
            builder.Append(spalte);
            builder.Append(" * @");
            builder.Append(NaehrstoffFilterBezug.VERHAELTNIS_BEZEICHNER);
            builder.Append(nummer);
            builder.Append(vergleich);
            builder.Append(bezeichner);
            builder.Append(".GJZB * @");
            builder.Append(NaehrstoffFilterBezug.WERT_BEZEICHNER);
            builder.Append(nummer);
            builder.Append(")");

            return builder.ToString();
        }

        /// <summary>
        /// V holds Menge converted from its own unit into KiloJoule, and W holds the comparison
        /// value unchanged.
        /// </summary>
        public override ObjectParameter[] gibParameter(double wert, int nummer)
        {
            return new ObjectParameter[] {new ObjectParameter(NaehrstoffFilterBezug.VERHAELTNIS_BEZEICHNER + nummer, KiloJoule.Instanz.aus(this.Einheit, this.Menge)),
                                          new ObjectParameter(NaehrstoffFilterBezug.WERT_BEZEICHNER + nummer, wert)};
        }

        /// <summary>
        /// Two instances are equal when their units are compatible and the other amount, converted
        /// into this unit, matches Menge according to EQ.
        /// </summary>
        public override bool Equals(object objekt)
        {
            if(objekt is NaehrstoffFilterEnergieBezug) {

                NaehrstoffFilterEnergieBezug fb = (NaehrstoffFilterEnergieBezug)objekt;
                return this.Einheit.istKompatibel(fb.Einheit) && this.Menge.EQ(this.Einheit.aus(fb.Einheit, fb.Menge));

            }else {

                return false;
            }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
