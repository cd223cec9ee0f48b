using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms; 

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    /// <summary>
    /// Klasse zur Verwaltung der angegebenen Sonderzeilen.
    /// </summary>
    public partial class UC_Sonderzeilen : UserControl
    {
        #region Konstanten, Events & Membervariable

        /// <summary>
        /// Distances in pixels, measured from the press point in grid client coordinates. A drag
        /// starts once either axis reaches 3; a move from (10,10) to (12,12) does not, but one to
        /// (13,10) does.
        /// </summary>
        const int MINIMUM_HORIZONTAL_DRAG_DISTANCE = 3;
        const int MINIMUM_VERTICAL_DRAG_DISTANCE = 3;

        /// <summary>
        /// Raised on double-click with the same DataObject a drag of that row would carry, so the
        /// host can handle both the same way.
        /// </summary>
        public event DataObjectEventHandler BubbleClick;

        bool dragging = false;
        // The point that the users finger or mouse went down
        Point dragStartPoint = Point.Empty;

        /// <summary>
        /// One list per setzeSonderzeilen code: "S" plan rows, "R" recipe rows, "V" intake rows.
        /// </summary>
        BindingList<TELROBEX.ALLEVIO.Lib.Sonderzeile> sonderzeilenRows = new BindingList<TELROBEX.ALLEVIO.Lib.Sonderzeile>();
        BindingList<TELROBEX.ALLEVIO.Lib.Sonderzeile> sonderzeilenRezeptRows = new BindingList<TELROBEX.ALLEVIO.Lib.Sonderzeile>();
        BindingList<TELROBEX.ALLEVIO.Lib.Sonderzeile> sonderzeilenVerzehrRows = new BindingList<TELROBEX.ALLEVIO.Lib.Sonderzeile>();

        #endregion

        #region Konstruktor(en) & Initialisierungen

        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public UC_Sonderzeilen()
        {
            // InitializeComponent must run first because it creates the grid and binding source
            // that the next two calls use.
            InitializeComponent();
            InitialisiereSonderzeilen();
            setzeSonderzeilen("S");
        }
        //-------------------------------------------------------------------------

        /// <summary>
        /// Methode zur Initialisierung der Sonderzeilen. 
        /// </summary>
        private void InitialisiereSonderzeilen()
        {
            // List order is display order. IDs repeat (4 to 9 appear twice), so ID is not a unique
            // key. It only selects the packing in dataObjectAusSonderzeile.
            sonderzeilenRows.Add(new TELROBEX.ALLEVIO.Lib.Sonderzeile(4, TELROBEX.ALLEVIO.Lib.Sonderzeile.Typ.VierWochen5Tage3Mahlzeiten, "4 Wochen (5 Tage, 3 Mahlzeiten)"));
            sonderzeilenRows.Add(new TELROBEX.ALLEVIO.Lib.Sonderzeile(5, TELROBEX.ALLEVIO.Lib.Sonderzeile.Typ.VierWochen5Tage5Mahlzeiten, "4 Wochen (5 Tage, 5 Mahlzeiten)"));
            sonderzeilenRows.Add(new TELROBEX.ALLEVIO.Lib.Sonderzeile(6, TELROBEX.ALLEVIO.Lib.Sonderzeile.Typ.VierWochen7Tage3Mahlzeiten, "4 Wochen (7 Tage, 3 Mahlzeiten)"));
            sonderzeilenRows.Add(new TELROBEX.ALLEVIO.Lib.Sonderzeile(7, TELROBEX.ALLEVIO.Lib.Sonderzeile.Typ.VierWochen7Tage5Mahlzeiten, "4 Wochen (7 Tage, 5 Mahlzeiten)"));
            sonderzeilenRows.Add(new TELROBEX.ALLEVIO.Lib.Sonderzeile(9, TELROBEX.ALLEVIO.Lib.Sonderzeile.Typ.Woche, "Woche"));
            sonderzeilenRows.Add(new TELROBEX.ALLEVIO.Lib.Sonderzeile(4, TELROBEX.ALLEVIO.Lib.Sonderzeile.Typ.Woche5Tage, "Woche (5 Tage)"));
            sonderzeilenRows.Add(new TELROBEX.ALLEVIO.Lib.Sonderzeile(5, TELROBEX.ALLEVIO.Lib.Sonderzeile.Typ.Woche5Tage3Mahlzeiten, "Woche (5 Tage, 3 Mahlzeiten)"));
            sonderzeilenRows.Add(new TELROBEX.ALLEVIO.Lib.Sonderzeile(6, TELROBEX.ALLEVIO.Lib.Sonderzeile.Typ.Woche5Tage5Mahlzeiten, "Woche (5 Tage, 5 Mahlzeiten)"));
            sonderzeilenRows.Add(new TELROBEX.ALLEVIO.Lib.Sonderzeile(7, TELROBEX.ALLEVIO.Lib.Sonderzeile.Typ.Woche7Tage, "Woche (7 Tage)"));
            sonderzeilenRows.Add(new TELROBEX.ALLEVIO.Lib.Sonderzeile(8, TELROBEX.ALLEVIO.Lib.Sonderzeile.Typ.Woche7Tage3Mahlzeiten, "Woche (7 Tage, 3 Mahlzeiten)"));
            sonderzeilenRows.Add(new TELROBEX.ALLEVIO.Lib.Sonderzeile(9, TELROBEX.ALLEVIO.Lib.Sonderzeile.Typ.Woche7Tage5Mahlzeiten, "Woche (7 Tage, 5 Mahlzeiten)"));
            sonderzeilenRows.Add(new TELROBEX.ALLEVIO.Lib.Sonderzeile(11, TELROBEX.ALLEVIO.Lib.Sonderzeile.Typ.Tag, "Tag"));
            sonderzeilenRows.Add(new TELROBEX.ALLEVIO.Lib.Sonderzeile(12, TELROBEX.ALLEVIO.Lib.Sonderzeile.Typ.Tag3Mahlzeiten, "Tag (3 Mahlzeiten)"));
            sonderzeilenRows.Add(new TELROBEX.ALLEVIO.Lib.Sonderzeile(13, TELROBEX.ALLEVIO.Lib.Sonderzeile.Typ.Tag5Mahlzeiten, "Tag (5 Mahlzeiten)"));
            sonderzeilenRows.Add(new TELROBEX.ALLEVIO.Lib.Sonderzeile(14, TELROBEX.ALLEVIO.Lib.Sonderzeile.Typ.Tag, "Montag"));
            sonderzeilenRows.Add(new TELROBEX.ALLEVIO.Lib.Sonderzeile(15, TELROBEX.ALLEVIO.Lib.Sonderzeile.Typ.Tag, "Dienstag"));
            sonderzeilenRows.Add(new TELROBEX.ALLEVIO.Lib.Sonderzeile(16, TELROBEX.ALLEVIO.Lib.Sonderzeile.Typ.Tag, "Mittwoch"));
            sonderzeilenRows.Add(new TELROBEX.ALLEVIO.Lib.Sonderzeile(17, TELROBEX.ALLEVIO.Lib.Sonderzeile.Typ.Tag, "Donnerstag"));
            sonderzeilenRows.Add(new TELROBEX.ALLEVIO.Lib.Sonderzeile(18, TELROBEX.ALLEVIO.Lib.Sonderzeile.Typ.Tag, "Freitag"));
            sonderzeilenRows.Add(new TELROBEX.ALLEVIO.Lib.Sonderzeile(19, TELROBEX.ALLEVIO.Lib.Sonderzeile.Typ.Tag, "Samstag"));
            sonderzeilenRows.Add(new TELROBEX.ALLEVIO.Lib.Sonderzeile(20, TELROBEX.ALLEVIO.Lib.Sonderzeile.Typ.Tag, "Sonntag"));
            sonderzeilenRows.Add(new TELROBEX.ALLEVIO.Lib.Sonderzeile(22, TELROBEX.ALLEVIO.Lib.Sonderzeile.Typ.Mahlzeit, "Frühstück"));
            sonderzeilenRows.Add(new TELROBEX.ALLEVIO.Lib.Sonderzeile(23, TELROBEX.ALLEVIO.Lib.Sonderzeile.Typ.Mahlzeit, "Zwischenmahlzeit"));
            sonderzeilenRows.Add(new TELROBEX.ALLEVIO.Lib.Sonderzeile(24, TELROBEX.ALLEVIO.Lib.Sonderzeile.Typ.Mahlzeit, "Mittagessen"));
            sonderzeilenRows.Add(new TELROBEX.ALLEVIO.Lib.Sonderzeile(25, TELROBEX.ALLEVIO.Lib.Sonderzeile.Typ.Mahlzeit, "Abendessen"));
            sonderzeilenRows.Add(new TELROBEX.ALLEVIO.Lib.Sonderzeile(26, TELROBEX.ALLEVIO.Lib.Sonderzeile.Typ.Trennzeile, string.Empty));
            sonderzeilenRows.Add(new TELROBEX.ALLEVIO.Lib.Sonderzeile(9, TELROBEX.ALLEVIO.Lib.Sonderzeile.Typ.Kommentar, "Kommentar"));
            sonderzeilenRows.Add(new TELROBEX.ALLEVIO.Lib.Sonderzeile(1, TELROBEX.ALLEVIO.Lib.Sonderzeile.Typ.Ueberschrift, "Überschrift"));
            
            this.sonderzeileBindingSource.DataSource = this.sonderzeilenRows;
            this.dg_Sonderzeilen.Columns[0].Visible = false;

            // IDs 1 to 3 fall outside both ranges in dataObjectAusSonderzeile, so recipe and
            // intake rows are always handed over as a single Sonderzeile.
            sonderzeilenRezeptRows.Add(new TELROBEX.ALLEVIO.Lib.Sonderzeile(1, TELROBEX.ALLEVIO.Lib.Sonderzeile.Typ.Ueberschrift, "Überschrift"));
            sonderzeilenRezeptRows.Add(new TELROBEX.ALLEVIO.Lib.Sonderzeile(2, TELROBEX.ALLEVIO.Lib.Sonderzeile.Typ.Trennzeile, string.Empty));

            sonderzeilenVerzehrRows.Add(new TELROBEX.ALLEVIO.Lib.Sonderzeile(3, TELROBEX.ALLEVIO.Lib.Sonderzeile.Typ.Ueberschrift, "Überschrift"));

        }
        //-------------------------------------------------------------------------

        public void setzeSonderzeilen(string typ)
        {
            // Any other code keeps the current list bound.
            if (typ == "S")
            {
                this.sonderzeileBindingSource.DataSource = this.sonderzeilenRows;
            }
            else if (typ == "R")
            {
                this.sonderzeileBindingSource.DataSource = this.sonderzeilenRezeptRows;
            }
            else if (typ == "V")
            {
                this.sonderzeileBindingSource.DataSource = this.sonderzeilenVerzehrRows;
            }
            // Column 0 is the ID column. It is hidden again after every rebind so that only the
            // Bezeichnung shows.
            dg_Sonderzeilen.Columns[0].Visible = false;
        }
        #endregion
        #region Ereignisbehandlungen

        /// <summary>
        /// Fires again for every row each time the DataSource is switched, so row colours and font
        /// always follow the list being shown.
        /// </summary>
        private void dg_Sonderzeilen_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            for (int i = e.RowIndex; i < e.RowIndex + e.RowCount; i++)
            {
                var row = dg_Sonderzeilen.Rows[i];
                row.DefaultCellStyle.BackColor = (row.DataBoundItem as TELROBEX.ALLEVIO.Lib.Sonderzeile).BackgroundColor;
                row.DefaultCellStyle.ForeColor = (row.DataBoundItem as TELROBEX.ALLEVIO.Lib.Sonderzeile).ForegroundColor;
                row.DefaultCellStyle.Font = new Font(this.Font,
                                                     (row.DataBoundItem as TELROBEX.ALLEVIO.Lib.Sonderzeile).Style);
            }
        }
        //-------------------------------------------------------------------------

        /// <summary>
        /// Methode zum Erzeugen eines Drag-und-Drop-Objekt aus einer Sonderzeile.
        /// </summary>
        /// <param name="sonderzeile">Sonderezeile, aus der ein Drag-und-Drop-Objekt erstellt werden soll.</param>
        /// <returns>Drag-und-Drop-Objekt aus der Sonderzeile.</returns>
        private DataObject dataObjectAusSonderzeile(TELROBEX.ALLEVIO.Lib.Sonderzeile sonderzeile)
        {
            DataObject sonderzeileObjekt = null;

            // The ID decides the packing, except that a KOMMENTAR row always goes out as itself.
            // Any other row with an ID from 4 to 9 goes
            // out as a "Woche" block, one with 12 or 13 as a "Tag" block, and all others as the
            // row itself. The argument must not be null, or reading ID throws.
            if ((sonderzeile.ID >= 4) && (sonderzeile.ID <= 9) &&
                (sonderzeile.Zeilentyp != TELROBEX.ALLEVIO.Lib.Sonderzeile.Typ.Kommentar))
            {
                Lib.Sonderzeilen sonderzeilen = new Lib.Sonderzeilen(sonderzeile.Zeilentyp, "Woche");
                sonderzeileObjekt = new DataObject(sonderzeilen);
            }
            else if ((sonderzeile.ID >= 12) && (sonderzeile.ID <= 13))
            {
                Lib.Sonderzeilen sonderzeilen = new Lib.Sonderzeilen(sonderzeile.Zeilentyp, "Tag");
                sonderzeileObjekt = new DataObject(sonderzeilen);
            }
            else
            {
                sonderzeileObjekt = new DataObject(sonderzeile);
            }

            return sonderzeileObjekt;
        }


        private void dg_Sonderzeilen_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The DataObject is only built when someone has subscribed.
            if (BubbleClick != null && e.RowIndex >= 0)
            {
                DataObject obj = dataObjectAusSonderzeile(dg_Sonderzeilen.Rows[e.RowIndex].DataBoundItem as TELROBEX.ALLEVIO.Lib.Sonderzeile);

                DataObjectEventArgs eventArgs = new DataObjectEventArgs(obj);

                BubbleClick(this, eventArgs);
            }
        }
        //-------------------------------------------------------------------------

        /// <summary>
        /// Methode zur Ereignisbehandlung für das MouseDown-Ereignis, wobei ein Drag and Drop eingeleitet werden soll.
        /// </summary>
        /// <param name="sender">Klasse, die das Ereignis ausgelöst hat.</param>
        /// <param name="e">Eventhandlerargumente.</param>
        private void dg_Sonderzeilen_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Reset the drag state
            dragging = false;

            // Only accept the left mouse button, and no drag while resizing or outside a row
            if ((e.Button != MouseButtons.Left) ||
                (Cursor.Current == Cursors.SizeNS || Cursor.Current == Cursors.SizeWE || e.RowIndex == -1))
            {
                // Point.Empty means no drag start, so MouseMove will not begin a drag. A press at
                // exactly (0,0) is treated the same way.
                dragStartPoint = Point.Empty;

                return;
            }

            // Mouse position relative to the grid's client area
            Point mouseClientPos = dg_Sonderzeilen.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Location;
            // e.Location is relative to the cell. Adding the cell's display position gives grid
            // client coordinates, the same frame as MouseMove's e.X and e.Y.
            mouseClientPos.Offset(e.Location);
            dragStartPoint = mouseClientPos;

        }
        //-------------------------------------------------------------------------

        /// <summary>
        /// Methode zur Ereignisbehandlung für das DragEnter-Ereignis.
        /// </summary>
        /// <param name="sender">Klasse, die das Ereignis ausgelöst hat.</param>
        /// <param name="e">Eventhandlerargumente.</param>
        private void dg_Sonderzeilen_DragEnter(object sender, DragEventArgs e)
        {
            // Any data dragged over the grid, its own rows included, is shown with the copy
            // cursor.
            e.Effect = DragDropEffects.Copy;
        }
        //-------------------------------------------------------------------------

        /// <summary>
        /// Methode zur Ereignisbehandlung des Drag-und-Drop-Vorgangs.
        /// </summary>
        /// <param name="sender">Klasse, die das Ereignis ausgelöst hat.</param>
        /// <param name="e">Eventhandlerargumente.</param>
        private void dg_Sonderzeilen_MouseMove(object sender, MouseEventArgs e)
        {
            // Not dragging if the left mouse button isn't pressed
            if (e.Button != MouseButtons.Left)

            {

                // Releasing the button ends the drag state, so the next drag needs a new press.
                dragStartPoint = Point.Empty;

                dragging = false;

                return;

            }
            // Do not initiate a drag if one is already running or the drag start point has not been set
            if (dragging || dragStartPoint.IsEmpty)
            {
                // This keeps MouseMove from calling DoDragDrop again while the flag is still set
                // from an earlier drag.
                return;
            }


            // If the user hasn't moved more than the drag threshold return
            if (Math.Abs(dragStartPoint.X - e.X) < MINIMUM_HORIZONTAL_DRAG_DISTANCE && Math.Abs(dragStartPoint.Y - e.Y) < MINIMUM_VERTICAL_DRAG_DISTANCE)
            {
                return;
            }

            // The hit test uses the press point, not the current cursor, so the row dragged is the
            // row pressed even if the cursor has already moved onto another row.
            DataGridView.HitTestInfo hitTest = dg_Sonderzeilen.HitTest(dragStartPoint.X, dragStartPoint.Y);
            
            // If the drag did not start over a valid row, return
            if (hitTest.RowIndex < 0)
                return;
            
            // Mark that you are performing a drag and drop operation
            dragging = true;


            // The grid is bound to BindingList<Sonderzeile>, so DataBoundItem is a Sonderzeile
            // here.
            DataObject sonderzeileObjekt = dataObjectAusSonderzeile(dg_Sonderzeilen.Rows[hitTest.RowIndex].DataBoundItem as TELROBEX.ALLEVIO.Lib.Sonderzeile);

           

            // Initiate the drag and drop operation
            dg_Sonderzeilen.DoDragDrop(sonderzeileObjekt, DragDropEffects.Copy);
        }
        //-------------------------------------------------------------------------

        #endregion
    }
}
