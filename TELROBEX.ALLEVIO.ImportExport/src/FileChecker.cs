/*
 * Checks whether a file starts with a given byte signature. It reads exactly the first
 * signatureSize bytes and compares their BitConverter hex text with the expected string. It
 * returns false for files shorter than the signature, and throws ArgumentException when the path
 * or expected signature is null or empty.
 */
using System;
using System.IO;

namespace TELROBEX.ALLEVIO.ImportExport
{
    public static class FileChecker
    {
        public static bool CheckSignature(string filepath, int signatureSize, string expectedSignature)
        {
            if (string.IsNullOrEmpty(filepath))
            {
                throw new ArgumentException("Must specify a filepath");
            }
            if (string.IsNullOrEmpty(expectedSignature))
            {
                throw new ArgumentException("Must specify a value for the expected file signature");
            }
            // FileShare.ReadWrite lets the check open a file that another process still holds open
            // for reading or writing.
            using (FileStream fs = new FileStream(filepath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // A file shorter than the signature cannot match, so this returns false before any
                // read.
                if (fs.Length < signatureSize)
                {
                    return false;
                }
                byte[] signature = new byte[signatureSize];
                int bytesRequired = signatureSize;
                int index = 0;
                // Stream.Read may return fewer bytes than asked for, so the loop reads until the
                // buffer is full, advancing the offset by each partial count.
                while (bytesRequired > 0)
                {
                    int bytesRead = fs.Read(signature, index, bytesRequired);
                    bytesRequired -= bytesRead;
                    index += bytesRead;
                }
                // BitConverter.ToString writes uppercase hex pairs joined by hyphens, e.g. bytes
                // 0x0A, 0x1B give "0A-1B", so expectedSignature must use that exact case-sensitive
                // form; with signatureSize 0 the text is empty and never equals the non-empty
                // expected value.
                string actualSignature = BitConverter.ToString(signature);
                if (actualSignature == expectedSignature)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
