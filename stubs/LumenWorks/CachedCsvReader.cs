// Stands in for LumenWorks.Framework.IO.Csv.CachedCsvReader (LumenWorks' CSV reader, not served):
// only what part 004 calls - the constructor (reader, hasHeaders, delimiter), enumeration of the
// records as string[] and Dispose.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace LumenWorks.Framework.IO.Csv
{
    /// <summary>
    /// Reads delimited text whole into memory: one string[] per record. A field may be quoted
    /// with '"' (then it may hold the delimiter, line breaks and doubled quotes); unquoted fields
    /// are trimmed of blanks. Empty lines are skipped. With hasHeaders the first record is the
    /// header and is not enumerated.
    /// </summary>
    public class CachedCsvReader : IEnumerable<string[]>, IDisposable
    {
        private const char Quote = '"';
        private readonly List<string[]> records = new List<string[]>();
        private TextReader reader;

        public CachedCsvReader(TextReader reader, bool hasHeaders, char delimiter)
        {
            if (reader == null)
                throw new ArgumentNullException("reader");
            this.reader = reader;
            // Reads and parses the whole input in the constructor, whereas the LumenWorks reader
            // pulls records from the TextReader only as they are enumerated, so here a format
            // error surfaces at construction.
            lesen(reader.ReadToEnd(), delimiter);
            if (hasHeaders && records.Count > 0)
                records.RemoveAt(0);
        }

        private void lesen(string text, char delimiter)
        {
            List<string> felder = new List<string>();
            StringBuilder feld = new StringBuilder();
            bool inQuotes = false, quoted = false, leereZeile = true;
            int zeile = 1, quoteZeile = 0;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (inQuotes)
                {
                    if (c == Quote && i + 1 < text.Length && text[i + 1] == Quote)
                    {
                        feld.Append(Quote);
                        i++;
                    }
                    else if (c == Quote)
                        inQuotes = false;
                    else
                    {
                        if (c == '\n')
                            zeile++;
                        feld.Append(c);
                    }
                }
                else if (c == Quote && feld.ToString().Trim().Length == 0 && !quoted)
                {
                    feld.Length = 0;
                    inQuotes = quoted = true;
                    leereZeile = false;
                    quoteZeile = zeile;
                }
                else if (c == delimiter)
                {
                    felder.Add(feldWert(feld, quoted, delimiter));
                    quoted = false;
                    leereZeile = false;
                }
                else if (c == '\r' || c == '\n')
                {
                    if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
                        i++;
                    zeile++;
                    satzAbschliessen(felder, feld, quoted, leereZeile, delimiter);
                    quoted = false;
                    leereZeile = true;
                }
                else
                {
                    feld.Append(c);
                    leereZeile = false;
                }
            }
            if (inQuotes)
                throw new InvalidDataException(string.Format("CSV: Anführungszeichen aus Zeile {0} wird nicht geschlossen.", quoteZeile));
            satzAbschliessen(felder, feld, quoted, leereZeile, delimiter);
        }

        private void satzAbschliessen(List<string> felder, StringBuilder feld, bool quoted, bool leereZeile, char delimiter)
        {
            if (!leereZeile)
            {
                felder.Add(feldWert(feld, quoted, delimiter));
                records.Add(felder.ToArray());
            }
            felder.Clear();
            feld.Length = 0;
        }

        private static string feldWert(StringBuilder feld, bool quoted, char delimiter)
        {
            string wert = feld.ToString();
            feld.Length = 0;
            if (quoted)
                return wert;
            return delimiter == '\t' ? wert.Trim(' ') : wert.Trim(' ', '\t');
        }

        public IEnumerator<string[]> GetEnumerator()
        {
            return records.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Dispose()
        {
            if (reader != null)
                reader.Dispose();
            reader = null;
        }
    }
}
