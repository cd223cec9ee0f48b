/*
 * Formats a contact's name for display and for letters. A shared helper appends an optional title
 * and then first and last name, in an order set by two static flags. The public properties put the
 * salutation or a letter greeting in front of that name.
 */
#region

using System.Text;
using System.Xml.Serialization;

#endregion

namespace TELROBEX.ALLEVIO.DB_Access
{
    public partial class Kontakt
    {
        /// <summary>
        /// Both flags are static, so they apply to every contact; with both true, Titel "Dr.",
        /// Vorname "A" and Nachname "B" give "Dr. A B".
        /// </summary>
        static bool vornameVorNachname = true;
        static bool titelVorName = true;

        /// <summary>
        /// Appends to the caller's builder, so a caller can write the salutation first; a null or
        /// empty Vorname adds no separating space.
        /// </summary>
        void baueVollstaendigenNamen(ref StringBuilder ausgabe)
        {
            if (titelVorName
                && !string.IsNullOrEmpty(Titel))
            {
                ausgabe.Append(Titel);
                ausgabe.Append(" ");
            }

            if (vornameVorNachname)
            {
                ausgabe.Append(Vorname);

                if (!string.IsNullOrEmpty(Vorname)) ausgabe.Append(" ");

                ausgabe.Append(Nachname);
            }
            else
            {
                ausgabe.Append(Nachname);

                // Only an exact empty string drops the comma; a null Nachname still gets ", "
                // before the first name.
                if (Nachname != string.Empty)
                    ausgabe.Append(", ");

                ausgabe.Append(Vorname);
            }
        }

        #region Methods

        public string VollstaendigerName
        {
            get
            {
                var result = new StringBuilder();
                baueVollstaendigenNamen(ref result);
                return result.ToString();
            }
        }

        public string VollstaendigerNameMitAnrede
        {
            get
            {
                var result = new StringBuilder();

                // A null Anrede is not equal to string.Empty, so only a single space is added
                // before the name.
                if (Anrede != string.Empty)
                {
                    result.Append(Anrede);
                    result.Append(" ");
                }

                baueVollstaendigenNamen(ref result);

                return result.ToString();
            }
        }

        public string Anredeform
        {
            get
            {
                var result = new StringBuilder();

                // Any Anrede other than exactly "Herr", null included, gets the female greeting;
                // "Herr" with Nachname "B" and no title gives "Sehr geehrter Herr B,".
                if (Anrede == "Herr")
                {
                    result.Append("Sehr geehrter Herr ");
                }
                else
                {
                    result.Append("Sehr geehrte Frau ");
                }

                if (titelVorName
                    && !string.IsNullOrEmpty(Titel))
                {
                    result.Append(Titel);
                    result.Append(" ");
                }

                result.Append(Nachname);
                result.Append(",");

                return result.ToString();
            }
        }

        #endregion
    }
}
