using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace TELROBEX.ALLEVIO.Lib.DocumentExport.Processing
{
    /// <summary>
    /// Bearbeitet ein Dokument.
    /// </summary>
    public abstract class DocumentProcessor
    {
    }
}
