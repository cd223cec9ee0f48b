/*
 * Builds an additive's short code from its allergen flag, its Kennziffer and its user-defined
 * flag.
 */
#region

using System.Text;
using System.Xml.Serialization;

#endregion

namespace TELROBEX.ALLEVIO.DB_Access
{
    public partial class Zusatzstoffe
    {
        public const char EIGENE_POSTFIX      = 'E';
        public const char ALLERGEN_PREFIX     = 'A';
        public const char ZUSATZSTOFF_PREFIX  = 'Z';

        #region Properties

        /// <summary>
        /// Computed from the current values on each read and never stored.
        /// </summary>
        public string Kuerzel
        {
            get { return GeneriereKuerzel(Ist_Allergen, Ist_Benutzerdefiniert, Kennziffer); }
        }

        public static string GeneriereKuerzel(bool allergen, bool eigen, int kennziffer)
        {
            return GeneriereKuerzel(allergen, eigen, kennziffer.ToString());
        }

        /// <summary>
        /// The code is an optional 'A', then the number, then an optional 'E'; allergen and eigen
        /// both true with kennziffer 12 gives "A12E", and neither flag gives "12".
        /// </summary>
        public static string GeneriereKuerzel(bool allergen, bool eigen, string kennziffer)
        {
            var result = new StringBuilder();
            if (allergen)
            {
                result.Append(ALLERGEN_PREFIX);
            }

            result.Append(kennziffer);

            if (eigen)
            {
                result.Append(EIGENE_POSTFIX);
            }

            return result.ToString();
        }

        #endregion
    }
}
