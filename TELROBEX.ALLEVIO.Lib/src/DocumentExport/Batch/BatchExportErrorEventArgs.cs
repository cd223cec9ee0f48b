/*
 * Batch export event arguments for an error, passing the message unchanged to the base.
 */
namespace TELROBEX.ALLEVIO.Lib.DocumentExport.Batch
{
    public class BatchExportErrorEventArgs : BatchExportMessageEventArgs
    {
        public BatchExportErrorEventArgs(string errorMessage)
            : base(errorMessage)
        {
        }
    }
}
