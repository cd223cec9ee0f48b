// Small working replacement for MhanoHarkness.Base32Url (a single-file Base32 encoder, not served here).
// Only what BLS_Lebensmittel calls: the constructor and Encode. Bits are taken most significant first,
// five at a time, each group naming one character of the alphabet.
using System.Text;

namespace MhanoHarkness
{
    public class Base32Url
    {
        private readonly bool usePadding;
        private readonly bool toLowerCase;
        private readonly string alphabet;

        /// <param name="usePadding">pad the text with '=' to a multiple of eight characters</param>
        /// <param name="toLowerCase">give the text in lower case</param>
        /// <param name="ignoreCase">only for reading text back; Encode does not use it</param>
        /// <param name="alphabet">32 characters, the first one stands for zero</param>
        public Base32Url(bool usePadding, bool toLowerCase, bool ignoreCase, string alphabet)
        {
            this.usePadding = usePadding;
            this.toLowerCase = toLowerCase;
            this.alphabet = alphabet;
        }

        public string Encode(byte[] data)
        {
            StringBuilder text = new StringBuilder();
            int buffer = 0, bits = 0;
            foreach (byte b in data)
            {
                buffer = (buffer << 8) | b;
                bits += 8;
                while (bits >= 5)
                {
                    bits -= 5;
                    text.Append(alphabet[(buffer >> bits) & 31]);
                }
            }
            if (bits > 0)
                text.Append(alphabet[(buffer << (5 - bits)) & 31]);
            while (usePadding && text.Length % 8 != 0)
                text.Append('=');
            return toLowerCase ? text.ToString().ToLowerInvariant() : text.ToString();
        }
    }
}
