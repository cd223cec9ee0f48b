/*
 * Nutrient filter relating a column to a portion: the column is multiplied by the row's GP column
 * and by the portion amount Menge, then compared with 100 times the given value.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.Entity.Core.Objects;
using System.Data.Entity;
using TELROBEX.ALLEVIO.TELROBEXSystem;

namespace TELROBEX.ALLEVIO.Lib.LMSuche
{
    public class NaehrstoffFilterPortionsBezug : NaehrstoffFilterBezug
    {
        public NaehrstoffFilterPortionsBezug(Double menge)
        {
            this.Menge = menge;
        }


        /// <summary>
        /// Parameter names carry the number so several filters can share one query.
        /// </summary>
        public override String baueUngleichung(String bezeichner, String spalte, String vergleich, int nummer)
        {
            StringBuilder ungleichung = new StringBuilder();
            // z.B. N.N42 * N.GP * @V2<=@W2
            ungleichung.Append(bezeichner);
            ungleichung.Append('.');
            ungleichung.Append(spalte);
            ungleichung.Append(" * ");
            ungleichung.Append(bezeichner);
            ungleichung.Append(".GP");
            ungleichung.Append(" * @");
            ungleichung.Append("V");
            ungleichung.Append(nummer);
            ungleichung.Append(vergleich);
            ungleichung.Append('@');
            ungleichung.Append("W");
            ungleichung.Append(nummer);

            return ungleichung.ToString();
        }


        /// <summary>
        /// V carries Menge and W carries 100 * wert; with Menge 150 and wert 5 the example
        /// inequality becomes N.N42 * N.GP * 150 &lt;= 500.
        /// </summary>
        public override ObjectParameter[] gibParameter(Double wert, int nummer)
        {
            return new ObjectParameter[]
            {
                new ObjectParameter("V" + nummer, this.Menge),
                new ObjectParameter("W" + nummer, 100.0 * wert),
            };
        }


        /// <summary>
        /// Filters are equal when their amounts satisfy the EQ comparison; the hash comes from the
        /// base class, not from Menge.
        /// </summary>
        public override Boolean Equals(Object objekt)
        {
            return objekt is NaehrstoffFilterPortionsBezug && this.Menge.EQ(((NaehrstoffFilterPortionsBezug)objekt).Menge);
        }


        public override Int32 GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
