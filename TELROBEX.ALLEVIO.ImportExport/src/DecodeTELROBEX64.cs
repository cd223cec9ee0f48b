using System;
using System.Collections.Generic;

namespace TELROBEX.ALLEVIO.ImportExport
{
    /// <summary>
    /// Decodes the meal plan text of the older program version's export ("pl" lines): six bits
    /// per character in the Base64 alphabet (A-Z, a-z, 0-9, '+', '/'), '=' padding at the end
    /// optional. Each full group of eight bits gives one byte.
    /// </summary>
    public class DecodeTELROBEX64
    {
        private const string Alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";
        private readonly char[] zeichen;

        public DecodeTELROBEX64(char[] zeichen)
        {
            this.zeichen = zeichen;
        }

        public byte[] GetDecoded()
        {
            List<byte> daten = new List<byte>(zeichen.Length * 3 / 4);
            int puffer = 0, bits = 0;
            foreach (char c in zeichen)
            {
                if (c == '=')
                    break;
                int wert = Alphabet.IndexOf(c);
                if (wert < 0)
                    throw new FormatException("Unzulässiges Zeichen '" + c + "' im Speisenplan");
                puffer = (puffer << 6) | wert;
                bits += 6;
                if (bits >= 8)
                {
                    bits -= 8;
                    daten.Add((byte)(puffer >> bits));
                    puffer &= (1 << bits) - 1;
                }
            }
            return daten.ToArray();
        }
    }
}
