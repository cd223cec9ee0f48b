/*
 * Nutrient filter comparing a column directly with a value, building the query text and its single
 * parameter.
 */
using System.Linq;
using System.Text;
using System.Data.Entity.Core.Objects;
using System.Data.Entity;

namespace TELROBEX.ALLEVIO.Lib.LMSuche
{
    public class NaehrstoffFilterOhneBezug : NaehrstoffFilterBezug
    {
        public NaehrstoffFilterOhneBezug()
        {
        }


        public override string baueUngleichung(string bezeichner, string spalte, string vergleich, int nummer)
        {
            StringBuilder ungleichung = new StringBuilder();
            ungleichung.Append(bezeichner);
            ungleichung.Append('.');
            ungleichung.Append(spalte);
            ungleichung.Append(vergleich);
            ungleichung.Append('@');
            ungleichung.Append("W");
            ungleichung.Append(nummer);

            return ungleichung.ToString();
        }


        /// <summary>
        /// Supplies the raw value under the name used by baueUngleichung.
        /// </summary>
        public override ObjectParameter[] gibParameter(double wert, int nummer)
        {
            return new ObjectParameter[]
            {
                new ObjectParameter("W" + nummer, wert),
            };
        }


        /// <summary>
        /// All instances compare equal, and the hash depends only on the type, so equal filters
        /// hash alike.
        /// </summary>
        public override bool Equals(object objekt)
        {
            return objekt is NaehrstoffFilterOhneBezug;
        }


        public override int GetHashCode()
        {
            return this.GetType().GetHashCode();
        }
    }
}
