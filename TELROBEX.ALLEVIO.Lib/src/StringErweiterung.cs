using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Globalization;

namespace TELROBEX.ALLEVIO.Lib
{
    /// <summary>
    /// A static extensions utility class for the <see cref="String"/> type.
    /// </summary>
    public static class StringErweiterung
    {

        /// <summary>
        /// Character that replaces every invalid file name character.
        /// </summary>
        private const char REPLACE_CHAR = '_';
        private const string DIGITS = "0123456789";
        private static char[] INVALID_PATH_CHARACTERS;

        /// <summary>
        /// Initializes this extension class.
        /// </summary>
        static StringErweiterung()
        {
            // Combined set of invalid file name and path characters, plus colon, question mark and
            // both slashes, without duplicates, so each is replaced once.
            INVALID_PATH_CHARACTERS = Path.GetInvalidFileNameChars().Concat(Path.GetInvalidPathChars())
                .Concat(":?\\/").Distinct().ToArray();
        }

        /// <summary>
        /// Checks whether the specified string contains the specified character.
        /// </summary>
        /// <param name="zeichenkette">The string that is going to be searched.</param>
        /// <param name="zeichen">The character to search for in the string.</param>
        /// <returns><c>True</c> if the string contains the character; otherwise <c>false</c>.</returns>
        public static bool Contains(this String zeichenkette, char zeichen)
        {
            int i = 0;
            // Empty loop body; it only advances i to the first match or the end. Null input
            // throws.
            for (; i < zeichenkette.Length && zeichenkette[i] != zeichen; i++) ;
            return i < zeichenkette.Length;
        }

        /// <summary>
        /// Gets a <see cref="StringCursor"/> instance for the string.
        /// 
        /// Purpose of a cursor is to access symbols of the string in a sequence.
        /// </summary>
        /// <param name="zeichenkette">The string that is going to be navigated using this cursor.</param>
        /// <param name="position">The initial position of the cursor. If omitted, the cursor starts at the first
        /// character position.</param>
        /// <returns>The string cursor instance.</returns>
        public static StringCursor GibCursor(this string zeichenkette, int position = 0)
        {
            return new StringCursor(zeichenkette, position);
        }

        /// <summary>
        /// Truncates the string to the specified maximum length.
        /// 
        /// Returns a new string instance whose length is smaller than or equal to the specified maximum length.
        /// </summary>
        /// <param name="text">The text, that is going to be truncated.</param>
        /// <param name="maxLength">The maximum allowed length of the specified text, or <c>null</c> if
        /// the text should be never truncated.</param>
        /// <returns>A string instance whose length is smaller than or equal to the specified maximum length.</returns>
        public static string Truncate(this string text, int? maxLength)
        {
            // A null maxLength never truncates, since comparison with null is false; a negative
            // value makes Remove throw.
            if (text.Length > maxLength && maxLength != null)
            {
                return text.Remove((int)maxLength);
            }
            else
            {
                return text;
            }
        }
        /// <summary>
        /// Establishes an ordering on strings by namely ordering its embedded numbers.
        /// </summary>
        /// <param name="strA">The first string in the comparison.</param>
        /// <param name="strB">The seconds string in the comparison.</param>
        /// <returns>
        /// A signed number indicating the relative values of this instance and value.
        /// </returns>
        public static int CompareToNumberAware(this String strA, string strB)
        {
            StringCursor lc = strA.GibCursor();
            StringCursor rc = strB.GibCursor();
            return StringVergleich(lc, rc);
        }

        /// <summary>
        /// Compares the string sequence of a cursor.
        /// </summary>
        /// <param name="quelle">The one cursor</param>
        /// <param name="vergleich">The other cursor</param>
        /// <returns>The comparison value.</returns>
        private static int StringVergleich(StringCursor quelle, StringCursor vergleich)
        {
            // Skips the common non-digit prefix; digits stop the loop so numbers are compared as a
            // whole.
            while (quelle.IstGueltig && vergleich.IstGueltig && quelle.GibZeichen == vergleich.GibZeichen
                && !DIGITS.Contains(quelle.GibZeichen))
            {
                quelle.weiter();
                vergleich.weiter();
            }

            // A string that ends first sorts first, e.g. "Tag" before "Tag 1".
            if (!quelle.IstGueltig && !vergleich.IstGueltig)
            {
                return 0;
            }
            else if (!quelle.IstGueltig)
            {
                return -1;
            }
            else if (!vergleich.IstGueltig)
            {
                return 1;
            }
            else if (DIGITS.Contains(quelle.GibZeichen) && DIGITS.Contains(vergleich.GibZeichen))
            {
                return ZahlenVergleich(quelle, vergleich);
            }
            else
            {
                // Differing non-digit characters compare by char code, which is case-sensitive.
                return quelle.GibZeichen - vergleich.GibZeichen;
            }
        }

        /// <summary>
        /// Compares two numbers.
        /// </summary>
        /// <param name="quelle">The one string sequence cursor from which the number should be parsed.</param>
        /// <param name="vergleich">The other string sequence cursor from which the number should be parsed.</param>
        /// <returns>The comparison value.</returns>
        private static int ZahlenVergleich(StringCursor quelle, StringCursor vergleich)
        {
            // Digit runs longer than int range make int.Parse throw OverflowException.
            int quellZahl = int.Parse(quelle.gibZeichenUndWeiter(DIGITS));
            int vergleichZahl = int.Parse(vergleich.gibZeichenUndWeiter(DIGITS));

            // Equal numbers, e.g. "007" and "7", continue comparing the rest of the strings.
            if (quellZahl == vergleichZahl)
            {
                return StringVergleich(quelle, vergleich);
            }
            else
            {
                // The difference gives the sign only; the magnitude carries no meaning.
                return quellZahl - vergleichZahl;
            }
        }

        /// <summary>
        /// Establishes an ordering on strings by namely ordering its embedded numbers.
        /// </summary>
        /// <param name="text">The string, that should be compared with <c>value</c>'s string 
        /// representation.</param>
        /// <param name="value">The value, whose string representation should be compared with
        /// <c>text</c>.</param>
        /// <returns>
        ///		A signed number indicating the relative values of this instance and value.
        /// </returns>
        public static int CompareToNumberAware(this string text, object value)
        {
            return CompareToNumberAware(text, value.ToString());
        }
        
        /// <summary>
        /// Replaces all invalid path characters.
        /// </summary>
        /// <param name="pfad">The path string which should be sanitized 
        /// from invalid path characters.</param>
        /// <returns>Returns the path without invalid characters.
        /// This method makes sure that the result array of <see cref="Path.GetInvalidPathChars"/>
        /// will not remain included in the specified <c>pfad</c>.
        /// </returns>
        public static string ReplaceInvalidPathCharacters(this string pfad)
        {
            // Each segment between backslashes is cleaned separately so the separators survive.
            IList<string> teilPfade = new List<string>();
            string[] splittedPfad = pfad.Split('\\');
            // A UNC path starts with two backslashes; the extra entry rebuilds the leading double
            // backslash after empty segments are dropped.
            if (pfad.StartsWith("\\\\"))
            {
                teilPfade.Add("\\");
            }
            for (int i = 0; i < splittedPfad.Length; i++)
            {
                string teilPfad;
                // A leading drive such as "C:" is kept as is; elsewhere the colon would be
                // replaced.
                if (i == 0 && splittedPfad[0].Length == 2 && splittedPfad[0][1] == ':' && ((splittedPfad[0][0] >= 'a' && splittedPfad[0][0] <= 'z') ||
                    (splittedPfad[0][0] >= 'A' && splittedPfad[0][0] <= 'Z')))
                {
                    teilPfad = splittedPfad[0];
                }
                else
                {
                    teilPfad = splittedPfad[i].ReplaceInvalidFilenameCharacters();
                }
                // Empty segments are dropped, so doubled backslashes collapse into one.
                if (teilPfad.Length > 0)
                {
                    teilPfade.Add(teilPfad);
                }
            }
            return string.Join("\\", teilPfade);
        }

        public static string ReplaceInvalidFilenameCharacters(this string pfad)
        {
            foreach (char invalidPathCharacter in INVALID_PATH_CHARACTERS)
            {
                pfad = pfad.Replace(invalidPathCharacter, REPLACE_CHAR);
            }
            return pfad;
        }

        /// <summary>
        /// Folds the characters of the string into their lowercase
        /// representation, rather the the uppercase representation
        /// used in <c>String.toUpper</c>, and compares the results.
        /// </summary>
        /// <param name="left">The left string that should be compared.</param>
        /// <param name="right">The right string that should be compared.</param>
        /// <returns>
        ///		A signed number indicating the relative values of this instance and value.
        /// </returns>
        public static int CompareToCaseInsensitive(this String left, string right)
        {
            // ToLower uses the current culture, so results can differ between cultures.
            return left.ToLower().CompareTo(right.ToLower());
        }

        /// <summary>
        /// Folds the characters of the string into their lowercase
        /// representation, rather the the uppercase representation
        /// used in <c>String.toUpper</c>, and compares the results.
        /// </summary>
        /// <param name="left">The left string that should be compared.</param>
        /// <param name="right">The right object whose string representation should be compared.</param>
        /// <returns>
        ///		A signed number indicating the relative values of this instance and value.
        /// </returns>
        public static int CompareToCaseInsensitive(this String left, object right)
        {
            return left.ToLower().CompareTo(right.ToString().ToLower());
        }

        /// <summary>
        /// Folds the characters of the string into their lowercase
        /// representation, rather the the uppercase representation
        /// used in <c>String.toUpper</c>, and compares the results.
        /// </summary>
        /// <param name="left">The left string that should be compared.</param>
        /// <param name="right">The right string that should be compared.</param>
        /// <returns>
        ///		<c>True</c> if both strings are equal ignoring case; otherwise <c>false</c>.
        /// </returns>
        public static bool EqualsCaseInsensitive(this String left, string right)
        {
            return left.ToLower().Equals(right.ToLower());
        }

        /// <summary>
        /// Folds the characters of the string into their lowercase
        /// representation, rather the the uppercase representation
        /// used in <c>String.toUpper</c>, and compares the results.
        /// </summary>
        /// <param name="left">The left string that should be compared.</param>
        /// <param name="right">The right object whose string representation should be compared.</param>
        /// <returns>
        ///		<c>True</c> if both strings are equal ignoring case; otherwise <c>false</c>.
        /// </returns>
        public static bool EqualsCaseInsensitive(this String left, object right)
        {
            return left.ToLower().Equals(right.ToString().ToLower());
        }

        /// <summary>
        /// Uses the specified list of <c>otherStrings</c> and selects a unique string name
        /// based on the specified <c>newString</c> string.
        /// 
        /// Appends the specified <c>numberPrefix</c>, numbers and the specified <c>numberPostfix</c>
        /// string on the end of the resultant string.
        /// </summary>
        /// <param name="otherStrings">A list of existing strings.</param>
        /// <param name="newString">The new string.</param>
        /// <param name="numberPrefix">The prefix string of numbers.</param>
        /// <param name="startNumber">The first number that should be searched for.</param>
        /// <param name="numberPostfix">The postfix string of numbers.</param>
        /// <returns>A unique string name that is not present in the list of existing <c>otherStrings</c> yet.</returns>
        public static String GenerateNextUniqueString(this IEnumerable<string> otherStrings, String newString,
            string numberPrefix, int startNumber, String numberPostfix)
        {
            // A null list means no conflicts, so the base string is returned unchanged.
            if (otherStrings == null)
            {
                return newString ?? String.Empty;
            }

            // create hashset of otherStrings for O(1) search time
            ISet<string> stringContainer = new HashSet<string>(otherStrings);
            string generatedString = newString ?? String.Empty;

            // Numbering starts only after a clash; e.g. "Rezept" with "Rezept" taken, prefix " (",
            // start 2 and postfix ")" gives "Rezept (2)".
            while (stringContainer.Contains(generatedString))
            {
                generatedString = (newString ?? String.Empty) + (numberPrefix ?? String.Empty)
                    + startNumber + (numberPostfix ?? String.Empty);
                startNumber = startNumber + 1;
            }

            return generatedString;
        }
        
        /// <summary>
        /// Parses a string consisting number to a <c>Nullable</c> containing an int.
        /// </summary>
        /// <param name="stringWithNumbers">The text which contains only numbers.</param>
        /// <returns>A nullable int.</returns>
        public static int? ToIntOrNull(this String stringWithNumbers)
        {
            return ToIntOrNull(stringWithNumbers, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Parses a string consisting number to a <c>Nullable</c> containing an int.
        /// </summary>
        /// <param name="stringWithNumbers">The text which contains only numbers.</param>
        /// <param name="culture">The culture information.</param>
        /// <returns>A nullable int.</returns>
        public static int? ToIntOrNull(this String stringWithNumbers, CultureInfo culture)
        {
            int result;
            // Leading and trailing whitespace is trimmed; null, empty or unparsable text, and
            // values outside int range, give null instead of throwing.
            if (!String.IsNullOrEmpty(stringWithNumbers) && Int32.TryParse(stringWithNumbers.Trim(),
                NumberStyles.Integer, culture.NumberFormat, out result))
                return result;
            else
                return null;
        }

        /// <summary>
        /// Parses a string consisting number to a <c>Nullable</c> containing a double.
        /// </summary>
        /// <param name="stringWithNumbers">The text which contains only numbers.</param>
        /// <returns>A nullable double.</returns>
        public static double? ToDoubleOrNull(this String stringWithNumbers)
        {
            return ToDoubleOrNull(stringWithNumbers, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Parses a string consisting number to a <c>Nullable</c> containing a double.
        /// </summary>
        /// <param name="stringWithNumbers">The text which contains only numbers.</param>
        /// <param name="culture">The culture information.</param>
        /// <returns>A nullable double.</returns>
        public static double? ToDoubleOrNull(this String stringWithNumbers, CultureInfo culture)
        {
            double result;
            // Float style allows sign, exponent and decimal point but no thousands separators; the
            // invariant overload expects a dot as decimal separator.
            if (!String.IsNullOrEmpty(stringWithNumbers) && Double.TryParse(stringWithNumbers.Trim(),
                NumberStyles.Float, culture.NumberFormat, out result))
                return result;
            else
                return null;
        }
    }
}
