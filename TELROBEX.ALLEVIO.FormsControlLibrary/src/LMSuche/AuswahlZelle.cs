/*
 * Mirrors a row's selection state as a two-state checkbox: reading the cell tells whether the row
 * is selected, and writing a bool selects or deselects the row, through EigenesDataGridView's own
 * selection methods when the grid is one.
 */
using System.Windows.Forms;

namespace TELROBEX.ALLEVIO.FormsControlLibrary.LMSuche
{
    public class AuswahlZelle : DataGridViewCheckBoxCell
    {
        public AuswahlZelle() : base()
        {
            this.ThreeState = false;
        }
        
        /// <summary>
        /// Without a grid the value is false; otherwise either selection source counts as checked.
        /// </summary>
        protected override object GetValue(int rowIndex)
        {
            return (this.DataGridView != null)&& 
                    ((this.DataGridView is EigenesDataGridView && ((EigenesDataGridView)this.DataGridView).IsRowSelected(rowIndex)) ||
                    (this.DataGridView.Rows[rowIndex].Selected));
        }

        /// <summary>
        /// Null, non-bool values or a cell without a grid return false and change nothing.
        /// </summary>
        protected override bool SetValue(int rowIndex, object value)
        {
            if(value is bool && this.DataGridView != null)
            {
                if (this.DataGridView is EigenesDataGridView)
                {
                    ((EigenesDataGridView)this.DataGridView).SelectRow(rowIndex, value != null && value is bool && (bool)value);
                }
                else
                {
                    this.DataGridView.Rows[rowIndex].Selected = (bool)value;
                }
                return true;
            }
            return false;
        }
    }
}
