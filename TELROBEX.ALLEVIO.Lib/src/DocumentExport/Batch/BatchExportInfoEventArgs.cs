/*
 * Carries an informational batch export message, passing its text unchanged to the base message
 * arguments.
 */
using System;

namespace TELROBEX.ALLEVIO.Lib.DocumentExport.Batch
{
    public class BatchExportInfoEventArgs : BatchExportMessageEventArgs
    {
        public BatchExportInfoEventArgs(String infoMessage)
            : base(infoMessage)
        {
        }
    }
}
