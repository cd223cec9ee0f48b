/*
 * Declares the delegate type for cell owner-draw event handlers.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DGVPrinterHelper
{
   public delegate void CellOwnerDrawEventHandler(Object sender, DGVCellDrawingEventArgs e);
}
