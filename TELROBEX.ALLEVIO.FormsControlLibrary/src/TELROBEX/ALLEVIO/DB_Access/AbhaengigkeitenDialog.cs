using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access.Abfragen;
using TELROBEX.ALLEVIO.Lib;

namespace TELROBEX.ALLEVIO.DB_Access
{
    /// <summary>
    /// Dependency check shown before an ingredient is changed or removed; it shows a Yes/No prompt
    /// only when something still uses the ingredient.
    /// </summary>
    public class AbhaengigkeitenDialog
    {
        /// <summary>
        /// Zeigt einen Meldung-Dialog an, wenn das Lebensmittel oder eines seiner Unterlebensmittel in Rezepten, Speisenplänen oder Verzehrprotokollen verwendet wird.
        /// Andernfalls wird kein Dialog angezeigt.
        /// </summary>
        /// <param name="lebensmittelID">ID des Lebensmittels, dessen abhängige Lebensmittel,
        /// Speisenpläne und Verzehrprotokolle bestimmt werden. Bei der ID 0 (keine) kommt immer DialogResult.None heraus</param>
        /// <param name="einleitung">Die erste Zeile im angezeigten Dialog. Der Rest der Meldung ist immer derselbe.</param>
        /// <param name="schluss">Der letzte Teil der Meldung. Es sind auf jeden Fall zwei Buttons "Ja" und "Nein".</param>
        /// <returns>Wenn das gegebene Lebensmittel verwendet wird,
        /// wird Yes oder No zurückgegeben. Andernfalls wird immer DialogResult.None zurückgegeben</returns>
        public DialogResult fuerLebensmittel(int lebensmittelID, string einleitung, string schluss)
        {
            // ID 0 means no ingredient, so no query runs and the caller gets None.
            if (lebensmittelID == 0)
                return DialogResult.None;

            ALLEVIO_SQL_DatabaseEntities db = ALLEVIO_SQL_DatabaseEntities.New();
            IEnumerable<int> abhaengigeLebensmittelIDs = Lebensmittel.IDsAbhaengiger(db, lebensmittelID);
            //eigene ID ist mitgezählt
            int lebensmittel = abhaengigeLebensmittelIDs.Count()-1;
            // All three counts use the whole ID set, so uses of dependent items count as well as
            // direct uses.
            int rezepte = Speisenplaene.mitEnthaltenenLebensmitteln(db, abhaengigeLebensmittelIDs).Count();
            int speisenplaene = Klienten.mitVerzehrtenLebensmitteln(db, abhaengigeLebensmittelIDs).Count();

            // None therefore means nothing depends on the item, not that the user declined.
            if ((lebensmittel + rezepte + speisenplaene) > 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(einleitung);
                sb.Append('\n');
                // The counts are listed in a fixed order, each with a fixed label, so the text
                // does not adapt to which count is non-zero.
                sb.Append(lebensmittel);
                sb.Append("  bei Rezepten,\n");
                sb.Append(rezepte);
                sb.Append("  bei Speisenplänen und\n");
                sb.Append(speisenplaene);
                sb.Append("  bei Verzehrprotokollen.\n");
                sb.Append("Eine genauere Aufschlüsselung finden sie im Reiter \"Verwendet von\".\n\n");
                sb.Append(schluss);
                return MessageBox.Show(sb.ToString(), "Abhängigkeiten vorhanden.", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            else
                return DialogResult.None;
        }

    }
}
