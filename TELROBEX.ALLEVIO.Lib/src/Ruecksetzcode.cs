/*
 * Derives a six-character code from a date and accepts a code that matches the one for today or
 * for yesterday. Berechne builds the code from the month abbreviation of GibMonatBez and from the
 * day and year digits. PruefeCode runs Berechne for both dates and compares the results.
 */
using System;
using System.Linq;

namespace TELROBEX.ALLEVIO.Lib
{
    public class Ruecksetzcode
    {
        /// <summary>
        /// Example for 5 March 2024: month "Mar", day "05" and year "2024" give r, 5, 0, M, 4, 2,
        /// so the code is "r50M42". Only date fields are read, so the time of day has no effect.
        /// </summary>
        public static string Berechne(DateTime datum)
        {
            string code = string.Empty;

            // Monat
            int monat = datum.Month;

            // Tag tt  
            string tag = datum.Day.ToString();
            // Pads single-digit days to two characters so that ElementAt(1) below always exists;
            // day 5 becomes "05".
            if (tag.Count() < 2) tag = "0" + tag;
          
            // Jahr JJJJ
            int jahr = datum.Year;
            // Years below 1000 have fewer than four digits and make ElementAt(3) throw
            // ArgumentOutOfRangeException.
            string jahr_str = jahr.ToString();

            // Grundmonat (MMM)
            string mon = GibMonatBez(monat);

            // 1. Buchstabe = 3. Buchstabe des Monats (MMM)
            // 2+3. Buchstabe = Tag tt, umgekehrt
            // 4. Buchstabe = 1. Buchstabe des Monats (MMM)
            // 5+6. Buchstabe = Jahr JJ, umgekehrt
            code = mon.ElementAt(2).ToString() + tag.ElementAt(1) + tag.ElementAt(0) + mon.ElementAt(0) + jahr_str.ElementAt(3) + jahr_str.ElementAt(2);

            return code;

        }

        // Ermittelt die Bezeichnung eines Monats    
        public static string GibMonatBez(int monat)
        {
            // Numbers outside 1 to 12 give an empty string; Berechne only passes DateTime.Month,
            // which stays in that range.
            string mon_bez = string.Empty;
            switch (monat)
            {
                case 1:
                    mon_bez = "Jan";
                    break;

                case 2:
                    mon_bez = "Feb";
                    break;

                case 3:
                    mon_bez = "Mar";
                    break;

                case 4:
                    mon_bez = "Apr";
                    break;

                case 5:
                    mon_bez = "Mai";
                    break;

                case 6:
                    mon_bez = "Jun";
                    break;

                case 7:
                    mon_bez = "Jul";
                    break;

                case 8:
                    mon_bez = "Aug";
                    break;

                case 9:
                    mon_bez = "Sep";
                    break;

                case 10:
                    mon_bez = "Okt";
                    break;

                case 11:
                    mon_bez = "Nov";
                    break;

                case 12:
                    mon_bez = "Dez";
                    break;
            }

            return mon_bez;
        }

        public static bool PruefeCode(string code)
        {
            bool erg = false;

            // The comparison is exact and case-sensitive, so "R50M42" does not match "r50M42".
            // Because yesterday's code is also accepted, a code computed before midnight still
            // passes on the next day.
            DateTime heute = DateTime.Now;
            DateTime heute_minus_1 = heute.AddDays(-1);

            if (Berechne(DateTime.Today) == code 
                || 
                Berechne(heute_minus_1) == code)
            {
                erg = true;
            }

            return erg;
        }
    }
}
