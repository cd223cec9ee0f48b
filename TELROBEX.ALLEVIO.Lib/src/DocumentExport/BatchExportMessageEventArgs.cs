/*
 * Event data carrying one message string, fixed at construction and exposed read-only.
 */
using System;

namespace TELROBEX.ALLEVIO.Lib.DocumentExport
{
  public class BatchExportMessageEventArgs : EventArgs
  {
    private string message;
    public BatchExportMessageEventArgs(string message)
    {
      // Stored as given, without a null check.
      this.message = message;
    }

    public string Message
    {
      get { return message; }
    }
  }
}
