/*
 * Adapts the base document export to PDF, reporting ".pdf" as its suffix and adding no finishing
 * work.
 */
namespace TELROBEX.ALLEVIO.Lib.DocumentExport
{
    public class PDFExport : DocumentExport
    {
        public const string STANDARD_SUFFIX = ".pdf";

        public PDFExport(string path, bool replace)
            : base(path, replace)
        {
        }

        /// <summary>
        /// Backed by the public constant, so static and instance callers see the same suffix.
        /// </summary>
        public override string StandardSuffix
        {
            get { return STANDARD_SUFFIX; }
        }

        public override void Finish()
        {
        }
    }
}
