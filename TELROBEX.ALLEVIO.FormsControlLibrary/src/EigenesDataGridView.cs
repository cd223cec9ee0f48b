using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    /// <summary>
    /// Die Klasse EigenesDatagridView erweitert die DataGridView-Klasse additiv um die Methoden IsRowSelected,
    /// SelectRow, UnselectRow, GetSelectedRowIndexes.
    /// </summary>
    public class EigenesDataGridView : DataGridView
    {
        public EigenesDataGridView()
        {
            this.selectedRows = new HashSet<int>();
        }

        #region Abschnitt Selektion

        private ISet<int> selectedRows;

        /// <summary>
        /// Diese Methode gibt einen boolschen Wert zurück. Der Wert ist true, wenn die durch rowIndex
        /// spezifizierte Zeilenposition der Auswahlliste hinzugefügt wurde. Der Wert ist false, wenn
        /// die spezifizierte Zeile nicht der Auswahlliste hinzugefügt wurde. 
        /// </summary>
        /// <param name="rowIndex">Zeilenindex</param>
        public bool IsRowSelected(int rowIndex)
        {
            return this.selectedRows.Contains(rowIndex);
        }

        /// <summary>
        /// Markiert oder demarkiert eine Zeile, wenn "select = true" bzw. "select = false".
        /// </summary>
        /// <param name="rowIndex">Zeilenindex</param>
        /// <param name="select">select = true, um Zeile zu markieren; select = false, um Zeile zu demarkieren.</param>
        public void SelectRow(int rowIndex, bool select=true)
        {
            // Every mark and unmark, including those the grid makes itself, goes through
            // SetSelectedRowCore and so stays in the set.
            this.SetSelectedRowCore(rowIndex, select);
            this.OnSelectionChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Demarkiert die mit "RowIndex" bezeichnete Zeile.
        /// </summary>
        /// <param name="rowIndex">Zeilenindex</param>
        public void UnselectRow(int rowIndex)
        {
            // Unlike SelectRow, this does not raise SelectionChanged itself.
            this.SetSelectedRowCore(rowIndex, false);
        }

        /// <summary>
        /// Diese Methode gibt das Indexfeld zurück, das die Indizes der Zeilen enthält, die durch den Benutzer
        /// ausgewaehlt wurden. 
        /// </summary>
        public IList<int> GetSelectedRowIndexes()
        {
            // A copy is returned, so callers cannot change the set; its order is not defined.
            return new List<int>(this.selectedRows);
        }

        /// <summary>
        /// Gibt die Anzahl der vom Benutzer ausgewählten Zeilen zurück.
        /// Hinweis: Gibt die Anzahl zurück, auch wenn die entsprechenden Zeilen nicht angezeigt werden. 
        /// </summary>
        public int SelectedRowsCount
        {
            get
            {
                // Counts marked positions, also ones not shown.
                return this.selectedRows.Count;
            }
        }

        protected override void SetSelectedRowCore(int rowIndex, bool selected)
        {
            if (selected)
            {
                this.selectedRows.Add(rowIndex);
            }
            else
            {
                this.selectedRows.Remove(rowIndex);
            }
            // The base call runs after the set is updated, so handlers of the selection change it
            // raises already see the new state in IsRowSelected and SelectedRowsCount.
            base.SetSelectedRowCore(rowIndex, selected);
        }
        #endregion

        #region MouseDown (!) Events Datagridview
        public event MouseEventHandler EigenerMouseDown
        {
            add
            {
                this.mouseDownEvents += value;
            }
            remove
            {
                this.mouseDownEvents -= value;
            }
        }

        protected override void OnMouseDown(MouseEventArgs eventArgumente)
        {
            // HandledMouseEventArgs lets a subscriber set Handled to true and so skip the default
            // handling, including the grid's own selection on press.
            HandledMouseEventArgs localEventArguments = 
                new HandledMouseEventArgs(eventArgumente.Button, 
                    eventArgumente.Clicks, eventArgumente.X, eventArgumente.Y, 
                    eventArgumente.Delta);
            if (this.mouseDownEvents != null)
            {
                this.mouseDownEvents(this, localEventArguments);
            }
            // When no subscriber exists, Handled stays false and the base handling always runs.
            if (!localEventArguments.Handled)
            {
                base.OnMouseDown(localEventArguments);
            }
        }

        protected override void OnDataBindingComplete(System.Windows.Forms.DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
            // Marks are kept by row position, so after a full reload they would point at other
            // rows; only a Reset forgets them.
            if (e.ListChangedType == System.ComponentModel.ListChangedType.Reset)
            {
                this.selectedRows.Clear();
                // ClearSelection calls SetSelectedRowCore for each selected row, which would empty
                // the set anyway; Clear above also drops indexes of rows the grid no longer has.
                this.ClearSelection();
            }
        }

        private event MouseEventHandler mouseDownEvents;
        #endregion
    }
}
