/*
 * Resolves an additive short code to a Zusatzstoffe row. mitKuerzel has interpretiereKuerzel split
 * the code into a user-defined flag, an allergen flag and a number, then queries for the row
 * matching all three; a code that cannot be split raises ArgumentException.
 */
using System;
using System.Linq;

namespace TELROBEX.ALLEVIO.DB_Access.Abfragen
{
    public static class Zusatzstoffe
    {
        public static TELROBEX.ALLEVIO.DB_Access.Zusatzstoffe mitKuerzel(ALLEVIO_SQL_DatabaseEntities context, string kuerzel)
        {
            bool eigenes, allergen;
            int kennziffer;

            if(!interpretiereKuerzel(kuerzel, out eigenes, out allergen, out kennziffer))
                throw new ArgumentException("Es wurde ein ungültiges Kürzel übergeben!", "kuerzel");

            // FirstOrDefault yields null when no row matches all three values.
            return (from zusatzstoff in context.Zusatzstoffe
                    where zusatzstoff.Ist_Benutzerdefiniert == eigenes && zusatzstoff.Ist_Allergen == allergen &&
                        zusatzstoff.Kennziffer == kennziffer
                    select zusatzstoff).FirstOrDefault();
        }

        // Interpretiert das übergebene Kürzel. Format: 'A'?\d\d?'E'?
        private static bool interpretiereKuerzel(string kuerzel, out bool eigenes, out bool allergen, out int kennziffer)
        {
            int start = 0;
            int end = kuerzel.Length-1;

            eigenes = false;
            allergen = false;
            kennziffer = 0;

            if (kuerzel.Length <= 0)
                return false;

            // Trailing and leading letters are peeled off before parsing; for "A12E", the 'E' sets
            // eigenes and end becomes 2, the 'A' sets allergen and start becomes 1, leaving "12".
            if (kuerzel[end] == 'E')
            {
                eigenes = true;
                end--;
            }
            else
                eigenes = false;

            if (kuerzel[0] == 'A')
            {
                allergen = true;
                start++;
            }

            // Catches codes with no digits left, such as "E", "A" or "AE".
            if (start > end)
                return false;

            return Int32.TryParse(kuerzel.Substring(start, end - start + 1), out kennziffer);
        }
    }
}
