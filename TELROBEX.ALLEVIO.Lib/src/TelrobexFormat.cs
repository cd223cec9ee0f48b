/*
 * Formats quantities for display and converts between unit prefixes. The three AutoFormat
 * overloads follow one scheme: for µg and mg, and for g in the second overload, they test
 * thresholds from largest to smallest, pick the largest listed unit in which the value reaches 1,
 * and choose a number format that keeps about three significant digits. The first overload returns
 * a factor and a format string, the second returns the formatted number and the unit separately,
 * and the third returns the finished text. berechneFaktor gives the multiplier between two
 * prefixed units, and FormatSQL escapes text for SQL literals.
 */
using System;

namespace TELROBEX.ALLEVIO.Lib
{
    public static class TelrobexFormat
    {
        /// <summary>
        /// Doubles every single quote so the text can sit inside a single-quoted SQL string
        /// literal; it's becomes it''s. A null eingabe throws NullReferenceException.
        /// </summary>
        public static string FormatSQL(string eingabe)
        {
            return eingabe.Replace("'", "''");
        }

        /// <summary>
        /// Formats nothing itself: faktor converts wert into the unit written in formatstring, so
        /// wert * faktor is the number meant for {0}. Both out parameters are assigned on every
        /// path. Example: 12345 µg hits the 10000 branch, giving faktor 0.001 and "{0:#0.0} mg",
        /// which turns 12.345 into "12.3 mg".
        /// </summary>
        public static void AutoFormat(double wert, string einheit, out double faktor, out string formatstring)
        {
            switch (einheit)
            {
                case "%":
                    faktor = 1;
                    formatstring = "{0:#0.0} %";
                    break;

                case "µg":
                    // Thresholds are checked from the largest down, so the first match wins. Each
                    // decade inside a unit gets its own pattern: ##0 from 100, #0.0 from 10 and
                    // 0.00 below that.
                    if (wert >= 1000000000)
                    {
                        // From 1e9 µg upward the value is shown in kilograms; 2.5e9 µg times 1e-9
                        // gives "2.50 kg".
                        faktor = .000000001;
                        formatstring = "{0:#0.00} kg";
                        break;
                    }

                    if (wert >= 100000000)
                    {
                        faktor = .000001;
                        formatstring = "{0:##0} g";
                        break;
                    }

                    if (wert >= 10000000)
                    {
                        faktor = .000001;
                        formatstring = "{0:#0.0} g";
                        break;
                    }

                    if (wert >= 1000000)
                    {
                        faktor = .000001;
                        formatstring = "{0:0.00} g";
                        break;
                    }

                    if (wert >= 100000)
                    {
                        faktor = 0.001;
                        formatstring = "{0:##0} mg";
                        break;
                    }

                    if (wert >= 10000)
                    {
                        faktor = 0.001;
                        formatstring = "{0:#0.0} mg";
                        break;
                    }

                    if (wert >= 1000)
                    {
                        faktor = 0.001;
                        formatstring = "{0:0.00} mg";
                        break;
                    }

                    if (wert >= 100)
                    {
                        faktor = 1;
                        formatstring = "{0:##0} µg";
                        break;
                    }

                    if (wert >= 10)
                    {
                        faktor = 1;
                        formatstring = "{0:#0.0} µg";
                        break;
                    }

                    // < 10
                    faktor = 1;
                    formatstring = "{0:0.00} µg";
                    break;
                case "mg":
                    // The same scheme shifted by one prefix: 1e6 mg is 1 kg and 1000 mg is 1 g.
                    if (wert >= 1000000)
                    {
                        faktor = .000001;
                        formatstring = "{0:#0.00} kg";
                        break;
                    }

                    if (wert >= 100000)
                    {
                        faktor = .001;
                        formatstring = "{0:##0} g";
                        break;
                    }

                    if (wert >= 10000)
                    {
                        faktor = .001;
                        formatstring = "{0:#0.0} g";
                        break;
                    }

                    if (wert >= 1000)
                    {
                        faktor = .001;
                        formatstring = "{0:0.00} g";
                        break;
                    }

                    if (wert >= 100)
                    {
                        faktor = 1;
                        formatstring = "{0:##0} mg";
                        break;
                    }

                    if (wert >= 10)
                    {
                        faktor = 1;
                        formatstring = "{0:#0.0} mg";
                        break;
                    }

                    if (wert >= 1)
                    {
                        faktor = 1;
                        formatstring = "{0:0.00} mg";
                        break;
                    }


                    if (wert >= .1)
                    {
                        // Below 1 mg the value switches to micrograms with factor 1000, so 0.25 mg
                        // becomes 250 µg.
                        faktor = 1000;
                        formatstring = "{0:##0} µg";
                        break;
                    }

                    if (wert >= .01)
                    {
                        faktor = 1000;
                        formatstring = "{0:#0.0} µg";
                        break;
                    }

                    // < 0.01
                    faktor = 1000;
                    formatstring = "{0:0.00} µg";
                    break;

                case "kcal":
                    // Energy values keep their unit and get one decimal, with no rescaling.
                    faktor = 1;
                    formatstring = "{0:#0.0} kcal";
                    break;

                case "kJ":
                    faktor = 1;
                    formatstring = "{0:#0.0} kJ";
                    break;

                default:
                    // Any other unit, null included, leaves wert unscaled and puts einheit after a
                    // general-format number; a null einheit adds nothing after the space.
                    faktor = 1;
                    formatstring = "{0:g} " + einheit;
                    break;
            }
        }

        /// <summary>
        /// Scales like the first overload, but formats the number itself and returns the unit
        /// separately in zielEinheit. Unlike the other overloads it has a "g" case and no "%" case,
        /// so percentages go through default and come out in general format. string.Format is
        /// called without a provider, so the decimal separator follows the current culture.
        /// </summary>
        public static void AutoFormat(double wert, string einheit, out string wertString, out string zielEinheit)
        {
            double returnwert = 0;

            switch (einheit)
            {
                case "µg":
                    if (wert >= 1000000000)
                    {
                        // Example: 3.2e9 µg times 1e-9 is 3.2, formatted as "3.20" with unit "kg".
                        returnwert = wert * .000000001;
                        zielEinheit = "kg";
                        wertString = string.Format("{0:#0.00}", returnwert);
                        break;
                    }

                    if (wert >= 100000000)
                    {
                        returnwert = wert * .000001;
                        zielEinheit = "g";
                        wertString = string.Format("{0:##0}", returnwert);
                        break;
                    }

                    if (wert >= 10000000)
                    {
                        returnwert = wert * .000001;
                        zielEinheit = "g";
                        wertString = string.Format("{0:#0.0}", returnwert);
                        break;
                    }

                    if (wert >= 1000000)
                    {
                        returnwert = wert * .000001;
                        zielEinheit = "g";
                        wertString = string.Format("{0:0.00}", returnwert);
                        break;
                    }

                    if (wert >= 100000)
                    {
                        // Example: 456789 µg times 0.001 is 456.789, which ##0 rounds to "457" mg.
                        returnwert = wert * 0.001;
                        zielEinheit = "mg";
                        wertString = string.Format("{0:##0}", returnwert);
                        break;
                    }

                    if (wert >= 10000)
                    {
                        returnwert = wert * 0.001;
                        zielEinheit = "mg";
                        wertString = string.Format("{0:#0.0}", returnwert);
                        break;
                    }

                    if (wert >= 1000)
                    {
                        returnwert = wert * 0.001;
                        zielEinheit = "mg";
                        wertString = string.Format("{0:0.00}", returnwert);
                        break;
                    }

                    if (wert >= 100)
                    {
                        returnwert = wert;
                        zielEinheit = "µg";
                        wertString = string.Format("{0:##0}", returnwert);
                        break;
                    }

                    if (wert >= 10)
                    {
                        returnwert = wert;
                        zielEinheit = "µg";
                        wertString = string.Format("{0:#0.0}", returnwert);
                        break;
                    }

                    // < 10
                    returnwert = wert;
                    zielEinheit = "µg";
                    wertString = string.Format("{0:0.00}", returnwert);
                    break;
                case "mg":
                    // Same steps as the µg case shifted by one prefix: 1e6 mg is 1 kg and 1000 mg
                    // is 1 g.
                    if (wert >= 1000000)
                    {
                        returnwert = wert * .000001;
                        zielEinheit = "kg";
                        wertString = string.Format("{0:#0.00}", returnwert);
                        break;
                    }

                    if (wert >= 100000)
                    {
                        returnwert = wert * .001;
                        zielEinheit = "g";
                        wertString = string.Format("{0:##0}", returnwert);
                        break;
                    }

                    if (wert >= 10000)
                    {
                        returnwert = wert * .001;
                        zielEinheit = "g";
                        wertString = string.Format("{0:#0.0}", returnwert);
                        break;
                    }

                    if (wert >= 1000)
                    {
                        returnwert = wert * .001;
                        zielEinheit = "g";
                        wertString = string.Format("{0:0.00}", returnwert);
                        break;
                    }

                    if (wert >= 100)
                    {
                        returnwert = wert;
                        zielEinheit = "mg";
                        wertString = string.Format("{0:##0}", returnwert);
                        break;
                    }

                    if (wert >= 10)
                    {
                        returnwert = wert;
                        zielEinheit = "mg";
                        wertString = string.Format("{0:#0.0}", returnwert);
                        break;
                    }

                    if (wert >= 1)
                    {
                        returnwert = wert;
                        zielEinheit = "mg";
                        wertString = string.Format("{0:0.00}", returnwert);
                        break;
                    }


                    if (wert >= .1)
                    {
                        // Below 1 mg the value is multiplied by 1000 and reported in µg; 0.05 mg
                        // gives "50.0" µg through the next branch.
                        returnwert = wert * 1000;
                        zielEinheit = "µg";
                        wertString = string.Format("{0:##0}", returnwert);
                        break;
                    }

                    if (wert >= .01)
                    {
                        returnwert = wert * 1000;
                        zielEinheit = "µg";
                        wertString = string.Format("{0:#0.0}", returnwert);
                        break;
                    }

                    // < 0.01
                    returnwert = wert * 1000;
                    zielEinheit = "µg";
                    wertString = string.Format("{0:0.00}", returnwert);
                    break;

                case "g":
                    // Grams from 1000 upward become kilograms; this first test uses the raw value.
                    if (wert >= 1000)
                    {
                        returnwert = wert * .001;
                        zielEinheit = "kg";
                        wertString = string.Format("{0:#0.00}", returnwert);
                        break;
                    }

                    // From here each threshold compares wert rounded to the precision its own
                    // branch prints, so a value that would round up into the next decade takes the
                    // coarser pattern. Example: 99.96 rounds to 100 and prints "100" g instead of
                    // "100.0" from the #0.0 branch. Math.Round rounds halves to even, so 98.5
                    // stays below 100 and prints "98.5".
                    if (Math.Round(wert) >= 100)
                    {
                        returnwert = wert;
                        zielEinheit = "g";
                        wertString = string.Format("{0:##0}", returnwert);
                        break;
                    }

                    if (Math.Round(wert, 1) >= 10)
                    {
                        returnwert = wert;
                        zielEinheit = "g";
                        wertString = string.Format("{0:#0.0}", returnwert);
                        break;
                    }

                    if (Math.Round(wert, 2) >= 1)
                    {
                        returnwert = wert;
                        zielEinheit = "g";
                        wertString = string.Format("{0:0.00}", returnwert);
                        break;
                    }

                    // Below 1 g the value moves to milligrams, and the rounding digits grow by one
                    // per decade to match what the scaled value shows. Example: 0.0999 g rounds to
                    // 0.1, becomes 99.9 mg and prints "100".
                    if (Math.Round(wert, 3) >= .1)
                    {
                        returnwert = wert * 1000;
                        zielEinheit = "mg";
                        wertString = string.Format("{0:##0}", returnwert);
                        break;
                    }

                    if (Math.Round(wert, 4) >= .01)
                    {
                        returnwert = wert * 1000;
                        zielEinheit = "mg";
                        wertString = string.Format("{0:#0.0}", returnwert);
                        break;
                    }

                    if (Math.Round(wert, 5) >= .001)
                    {
                        returnwert = wert * 1000;
                        zielEinheit = "mg";
                        wertString = string.Format("{0:0.00}", returnwert);
                        break;
                    }

                    if (Math.Round(wert, 6) >= .0001)
                    {
                        // Below 0.001 g the factor is 1e6 and the unit is µg; 0.00025 g prints
                        // "250" µg.
                        returnwert = wert * 1000000;
                        zielEinheit = "µg";
                        wertString = string.Format("{0:##0}", returnwert);
                        break;
                    }

                    if (Math.Round(wert, 7) >= .00001)
                    {
                        returnwert = wert * 1000000;
                        zielEinheit = "µg";
                        wertString = string.Format("{0:#0.0}", returnwert);
                        break;
                    }

                    // < 0.00001
                    returnwert = wert * 1000000;
                    zielEinheit = "µg";
                    wertString = string.Format("{0:0.00}", returnwert);
                    break;

                case "kcal":
                    // Energy units keep their value and unit and print as whole numbers here,
                    // while the other overloads show one decimal.
                    returnwert = wert;
                    zielEinheit = "kcal";
                    wertString = string.Format("{0:#0}", returnwert);
                    break;

                case "kJ":
                    returnwert = wert;
                    zielEinheit = "kJ";
                    wertString = string.Format("{0:#0}", returnwert);
                    break;

                default:
                    // Other units pass through unchanged: zielEinheit is whatever was passed, null
                    // included, and the number uses the general format, so 1234.5 prints as
                    // "1234.5" with the culture's separator.
                    returnwert = wert;
                    zielEinheit = einheit;
                    wertString = string.Format("{0:g}", returnwert);
                    break;
            }
        }

        /// <summary>
        /// Returns number and unit as one display string. It uses the same thresholds and factors
        /// as the first overload, but its default case shows up to three decimals instead of the
        /// general format.
        /// </summary>
        public static void AutoFormat(double wert, string einheit, out string wertString)
        {
            double returnwert = 0;

            switch (einheit)
            {
                case "%":
                    // Percent keeps the value and adds " %" after one decimal; 12.34 gives "12.3
                    // %".
                    returnwert = wert;
                    wertString = string.Format("{0:#0.0} %", returnwert);
                    break;

                case "µg":
                    if (wert >= 1000000000)
                    {
                        // Example: 1.5e9 µg times 1e-9 gives "1.50 kg".
                        returnwert = wert * .000000001;
                        wertString = string.Format("{0:#0.00} kg", returnwert);
                        break;
                    }

                    if (wert >= 100000000)
                    {
                        returnwert = wert * .000001;
                        wertString = string.Format("{0:##0} g", returnwert);
                        break;
                    }

                    if (wert >= 10000000)
                    {
                        returnwert = wert * .000001;
                        wertString = string.Format("{0:#0.0} g", returnwert);
                        break;
                    }

                    if (wert >= 1000000)
                    {
                        returnwert = wert * .000001;
                        wertString = string.Format("{0:0.00} g", returnwert);
                        break;
                    }

                    if (wert >= 100000)
                    {
                        // Example: 250000 µg times 0.001 is 250, printed as "250 mg".
                        returnwert = wert * 0.001;
                        wertString = string.Format("{0:##0} mg", returnwert);
                        break;
                    }

                    if (wert >= 10000)
                    {
                        returnwert = wert * 0.001;
                        wertString = string.Format("{0:#0.0} mg", returnwert);
                        break;
                    }

                    if (wert >= 1000)
                    {
                        returnwert = wert * 0.001;
                        wertString = string.Format("{0:0.00} mg", returnwert);
                        break;
                    }

                    if (wert >= 100)
                    {
                        returnwert = wert;
                        wertString = string.Format("{0:##0} µg", returnwert);
                        break;
                    }

                    if (wert >= 10)
                    {
                        returnwert = wert;
                        wertString = string.Format("{0:#0.0} µg", returnwert);
                        break;
                    }

                    // < 10
                    returnwert = wert;
                    wertString = string.Format("{0:0.00} µg", returnwert);
                    break;
                case "mg":
                    // Same steps as the µg case shifted by one prefix, ending in µg for values
                    // below 1 mg.
                    if (wert >= 1000000)
                    {
                        returnwert = wert * .000001;
                        wertString = string.Format("{0:#0.00} kg", returnwert);
                        break;
                    }

                    if (wert >= 100000)
                    {
                        returnwert = wert * .001;
                        wertString = string.Format("{0:##0} g", returnwert);
                        break;
                    }

                    if (wert >= 10000)
                    {
                        returnwert = wert * .001;
                        wertString = string.Format("{0:#0.0} g", returnwert);
                        break;
                    }

                    if (wert >= 1000)
                    {
                        returnwert = wert * .001;
                        wertString = string.Format("{0:0.00} g", returnwert);
                        break;
                    }

                    if (wert >= 100)
                    {
                        returnwert = wert;
                        wertString = string.Format("{0:##0} mg", returnwert);
                        break;
                    }

                    if (wert >= 10)
                    {
                        returnwert = wert;
                        wertString = string.Format("{0:#0.0} mg", returnwert);
                        break;
                    }

                    if (wert >= 1)
                    {
                        returnwert = wert;
                        wertString = string.Format("{0:0.00} mg", returnwert);
                        break;
                    }


                    if (wert >= .1)
                    {
                        // Below 1 mg the value is shown in micrograms; 0.5 mg becomes "500 µg".
                        returnwert = wert * 1000;
                        wertString = string.Format("{0:##0} µg", returnwert);
                        break;
                    }

                    if (wert >= .01)
                    {
                        returnwert = wert * 1000;
                        // Values from 0.01 to under 0.1 mg use the same whole-number µg pattern as
                        // the branch above, so 0.0456 mg prints "46 µg".
                        wertString = string.Format("{0:##0} µg", returnwert);
                        break;
                    }

                    // < 0.01
                    returnwert = wert * 1000;
                    // Values under 0.01 mg, zero and negatives included, get two decimals in µg.
                    wertString = string.Format("{0:0.00} µg", returnwert);
                    break;
                
                case "kcal":
                    returnwert = wert;
                    // Energy values keep their unit and get one decimal with no rescaling; 1234.56
                    // kcal gives "1234.6 kcal".
                    wertString = string.Format("{0:#0.0} " + einheit, returnwert);
                    break;

                case "kJ":
                    returnwert = wert;
                    wertString = string.Format("{0:#0.0} " + einheit, returnwert);
                    break;

                default:
                    returnwert = wert;
                    // Other units follow a number with up to three decimals and no trailing zeros:
                    // 2.5 gives "2.5 ml" and 3 gives "3 ml". einheit becomes part of the composite
                    // format string, so a unit containing { or } makes string.Format throw
                    // FormatException.
                    wertString = string.Format("{0:#0.###} " + einheit, returnwert);
                    break;
            }
        }

        /// <summary>
        /// Expresses each unit relative to its base (g, cal or J) and divides the two values.
        /// Example: "mg" to "g" gives 0.001 / 1 = 0.001, and "µg" to "kg" gives 0.000001 / 1000 =
        /// 1e-9. The units share one scale and unknown units, null included, count as 1, so "kcal"
        /// to "kJ" returns 1 and "ml" to "g" returns 1 without an error.
        /// </summary>
        public static double berechneFaktor(string einheitVon, string einheitNach)
        {
            // Both values start at 1, which is also the value the default cases use.
            double einheitVonAufG = 1.0;
            double einheitNachAufG = 1.0;

            switch (einheitVon)
            {
                case "µg":
                    einheitVonAufG = .000001;
                    break;

                case "mg":
                    einheitVonAufG = 0.001;
                    break;

                case "g":
                    einheitVonAufG = 1;
                    break;

                case "kg":
                    einheitVonAufG = 1000;
                    break;

                case "cal":
                    einheitVonAufG = 1;
                    break;

                case "kcal":
                    einheitVonAufG = 1000;
                    break;

                case "Mcal":
                    einheitVonAufG = 1000000;
                    break;

                case "J":
                    einheitVonAufG = 1;
                    break;

                case "kJ":
                    einheitVonAufG = 1000;
                    break;

                case "MJ":
                    einheitVonAufG = 1000000;
                    break;

                default:
                    einheitVonAufG = 1;
                    break;
            }

            switch (einheitNach)
            {
                case "µg":
                    einheitNachAufG = .000001;
                    break;

                case "mg":
                    einheitNachAufG = 0.001;
                    break;

                case "g":
                    einheitNachAufG = 1;
                    break;

                case "kg":
                    einheitNachAufG = 1000;
                    break;

                case "cal":
                    einheitNachAufG = 1;
                    break;

                case "kcal":
                    einheitNachAufG = 1000;
                    break;

                case "Mcal":
                    einheitNachAufG = 1000000;
                    break;

                case "J":
                    einheitNachAufG = 1;
                    break;

                case "kJ":
                    einheitNachAufG = 1000;
                    break;

                case "MJ":
                    einheitNachAufG = 1000000;
                    break;

                default:
                    einheitNachAufG = 1;
                    break;
            }

            // Every branch sets a positive value, so the divisor is never zero; "kg" to "mg" gives
            // 1000 / 0.001 = 1000000.
            return einheitVonAufG / einheitNachAufG;
        }
    }

}
