/*
 * Handles clicks in the consumption grid by passing the "Variation anwenden" entry and a flag to a
 * delegate held by the control: false while a weekday cell is being edited or several rows are
 * selected, true otherwise. It also disposes the control's components.
 */
using System;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_Verzehrsprotokoll : UC_Vorlage
    {
        private void rb_Gramm_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void gv_Verzehrprotokoll_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // CurrentCell is read only once edit mode is confirmed. Selecting more than one row
            // yields false even when no cell is being edited.
            if ((gv_Verzehrprotokoll.IsCurrentCellInEditMode &&
               (gv_Verzehrprotokoll.CurrentCell.ColumnIndex == Mo.Index ||
               gv_Verzehrprotokoll.CurrentCell.ColumnIndex == Di.Index ||
               gv_Verzehrprotokoll.CurrentCell.ColumnIndex == Mi.Index ||
               gv_Verzehrprotokoll.CurrentCell.ColumnIndex == Do.Index ||
               gv_Verzehrprotokoll.CurrentCell.ColumnIndex == Fr.Index ||
               gv_Verzehrprotokoll.CurrentCell.ColumnIndex == Sa.Index ||
               gv_Verzehrprotokoll.CurrentCell.ColumnIndex == So.Index)) ||
               gv_Verzehrprotokoll.SelectedRows.Count > 1)
            {
                // The outer array is DynamicInvoke's argument list, so the delegate receives two
                // arguments: an object array holding the entry text, and the flag.
                setToolstripStatusFunctionPointer.DynamicInvoke(new object[]{new object[]{"Variation anwenden"},false});
            }
            else
            {
                setToolstripStatusFunctionPointer.DynamicInvoke(new object[]{new object[]{"Variation anwenden"},true});
            }
            return;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal, and only if the container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Called on both paths, so the base class always cleans up.
            base.Dispose(disposing);
        }
    }
}
