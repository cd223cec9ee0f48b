using PdfSharp.Pdf.IO;
using System.IO;

namespace TELROBEX.ALLEVIO.ImportExport
{
    public static class CompatiblePdfReader
    {
        /// <summary>
        /// Reads the whole file into memory so both readers can rewind and parse the same bytes;
        /// the file is opened read-only.
        /// </summary>
        public static PdfSharp.Pdf.PdfDocument Open(string PdfPath, PdfDocumentOpenMode openmode)
        {
            using (FileStream file = new FileStream(PdfPath, FileMode.Open, FileAccess.Read))
            {
                // The length is cast to int, so files of 2 GB or more cannot be read this way.
                int bytesInStream = (int)file.Length;
                byte[] fileArray = new byte[bytesInStream];
                file.Read(fileArray, 0, bytesInStream);
                file.Close();

                return Open(fileArray, openmode);
            }
        }

        public static PdfSharp.Pdf.PdfDocument Open(byte[] fileArray, PdfDocumentOpenMode openmode)
        {
            return Open(new MemoryStream(fileArray), openmode);
        }

        /// <summary>
        /// First tries PDFsharp directly. If PDFsharp rejects the stream, iTextSharp rewrites it as
        /// PDF 1.4 and PDFsharp reads the rewritten copy.
        /// </summary>
        public static PdfSharp.Pdf.PdfDocument Open(MemoryStream sourceStream, PdfDocumentOpenMode openmode)
        {
            PdfSharp.Pdf.PdfDocument outputDocument = null;
            // Rewinds first because the stream may already have been read, for example by the
            // caller.
            sourceStream.Position = 0;
            try
            {
                // Versuche einzulesen (sollte i.d.R. auch funktionieren)
                outputDocument = PdfSharp.Pdf.IO.PdfReader.Open(sourceStream, openmode);
            }
            catch (PdfSharp.Pdf.IO.PdfReaderException) { }

            // Only a PdfReaderException leads to this branch; any other exception from the first
            // attempt reaches the caller.
            if (outputDocument == null)
            {
                // zweiter Versuch das Dokument zu öffnen, diesmal mit iTextSharp lesen und in neuen Stream schreiben,
                // der sollte nun von PdfSharp gelesen werden können

                //Den Stream als Reader für das iText-Lib vorbereiten
                sourceStream.Position = 0;
                // The rewritten document is collected here and read back by PDFsharp.
                MemoryStream outStream = new MemoryStream();
                iTextSharp.text.pdf.PdfReader itextReader = new iTextSharp.text.pdf.PdfReader(sourceStream);


                //Die iText- libs sind irgendwie kacke und müssen kompatibler gemacht werden.
                //Somit handelt es sich nun immer noch um einen kaputten PDF-Stream,
                //allerdings ist der jetzt für die PDFShar vorbereitet. Was für unser Arschloch iTextSharp kinderleicht ist.
                iTextSharp.text.pdf.PdfStamper stamper = new iTextSharp.text.pdf.PdfStamper(itextReader, outStream);
                stamper.Writer.SetPdfVersion(iTextSharp.text.pdf.PdfWriter.PdfVersion14);
                // Keeps outStream open after the stamper closes, so PDFsharp can still read it
                // below.
                stamper.Writer.CloseStream = false;
                // Closing the stamper writes the complete rewritten document into outStream.
                stamper.Close();

                // Nu noch mit PDFsharp einlesen (bzw noch PDF-Versionsfehler abfangen.

                outputDocument = PdfSharp.Pdf.IO.PdfReader.Open(outStream, openmode);

            }
            return outputDocument;
        }
    }
}
