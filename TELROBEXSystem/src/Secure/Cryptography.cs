using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace TELROBEX.Secure.Access
{
    /// <summary>
    /// Encrypts the values that are stored encrypted (licence rows, the SMTP password): AES with a
    /// fresh IV for every value; the stored form is Base64 of IV and cipher text.
    /// </summary>
    public static class Cryptography
    {
        private static readonly byte[] salz = Encoding.UTF8.GetBytes("TELROBEX.ALLEVIO.Daten");

        private static Aes erzeugeAes()
        {
            Aes aes = Aes.Create();
            using (Rfc2898DeriveBytes ableitung = new Rfc2898DeriveBytes("TELROBEX.Secure.Access", salz, 1000))
            {
                aes.Key = ableitung.GetBytes(32);
            }
            return aes;
        }

        public static string EncryptString(string klartext)
        {
            using (Aes aes = erzeugeAes())
            {
                aes.GenerateIV();
                using (MemoryStream ziel = new MemoryStream())
                {
                    ziel.Write(aes.IV, 0, aes.IV.Length);
                    using (CryptoStream krypto = new CryptoStream(ziel, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] daten = Encoding.UTF8.GetBytes(klartext ?? string.Empty);
                        krypto.Write(daten, 0, daten.Length);
                    }
                    return Convert.ToBase64String(ziel.ToArray());
                }
            }
        }

        public static string DecryptString(string verschluesselt)
        {
            byte[] daten = Convert.FromBase64String(verschluesselt);
            using (Aes aes = erzeugeAes())
            {
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(daten, iv, iv.Length);
                aes.IV = iv;
                using (MemoryStream quelle = new MemoryStream(daten, iv.Length, daten.Length - iv.Length))
                using (CryptoStream krypto = new CryptoStream(quelle, aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (StreamReader leser = new StreamReader(krypto, Encoding.UTF8))
                {
                    return leser.ReadToEnd();
                }
            }
        }
    }
}
