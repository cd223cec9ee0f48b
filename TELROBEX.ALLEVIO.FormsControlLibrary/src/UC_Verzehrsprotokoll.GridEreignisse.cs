/*
 * Handles the mouse, keyboard and cell events of gv_Verzehrprotokoll. Double-clicks open a
 * nutrient overview or the quick search, and drops and clipboard pastes are sent to
 * einfuegen_DataObject or the row-insert helpers. Row moves are written both to the VP_Vorlage
 * entities and to the grid. Dragging relies on shared fields: MouseDown records
 * rowIndexFromMouseDown and dragBoxFromMouseDown, MouseMove starts DoDragDrop once the pointer
 * leaves that box, and DragDrop reads rowIndexFromMouseDown again to reorder. Position and Aktiv
 * changes are saved at once through contextVerzehrsprotokoll.SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;
using static TELROBEX.ALLEVIO.Lib.CopyPasteObjects;
using TELROBEX.ALLEVIO.TELROBEXSystem;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_Verzehrsprotokoll : UC_Vorlage
    {
        private void gv_Verzehrprotokoll_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only double-clicks on the Lebensmittel column of a data row count, since header
            // clicks report RowIndex -1; the row's Tag type then decides which action runs.
            if (e.ColumnIndex == Lebensmittel.Index && e.RowIndex != -1)
            {
                if (gv_Verzehrprotokoll.Rows[e.RowIndex].Tag.GetType() == typeof(Queries.VorlageLebensmittelOverride))
                {
                    // The list is reloaded on each double-click so GP reflects the current
                    // database state, and the result also replaces the lmVorlagen_List field.
                    lmVorlagen_List = Queries.VorlagenLebensmittelMitOverrides(contextVerzehrsprotokoll, klientContext.Kontakt_ID).OrderBy(v => v.Position).ToList();
                    Queries.VorlageLebensmittelOverride lmVorlage = lmVorlagen_List.Where(l => l.LM_ID == Convert.ToInt32(gv_Verzehrprotokoll.Rows[e.RowIndex].Cells[LM_ID.Index].Value)).FirstOrDefault();
                    // Convert.ToInt32 turns a null LM_ID into 0, so the null and zero checks keep
                    // rows without a food ID away from the hard Int32 cast and the dialog.
                    if (lmVorlage != null && gv_Verzehrprotokoll.Rows[e.RowIndex].Cells[LM_ID.Index].Value != null && (Int32)gv_Verzehrprotokoll.Rows[e.RowIndex].Cells[LM_ID.Index].Value != 0)
                    {
                        Double Menge;
                        // When rb_proPortion is checked, Summe1 is multiplied by lmVorlage.GP,
                        // e.g. GP 150 and Summe1 2 give 300; otherwise Summe1 is passed on
                        // unchanged.
                        if (rb_proPortion.Checked)
                        {
                            Menge = lmVorlage.GP * Convert.ToDouble(gv_Verzehrprotokoll.Rows[e.RowIndex].Cells[Summe1.Index].Value);
                        }
                        else
                        {
                            Menge = Convert.ToDouble(gv_Verzehrprotokoll.Rows[e.RowIndex].Cells[Summe1.Index].Value);
                        }
                        // Amount and GP are passed as strings formatted with the current culture.
                        Inhaltsstoff_Uebersicht uebersicht = new Inhaltsstoff_Uebersicht(contextVerzehrsprotokoll, Convert.ToInt32(gv_Verzehrprotokoll.Rows[e.RowIndex].Cells[LM_ID.Index].Value), Convert.ToInt32(gv_Verzehrprotokoll.Rows[e.RowIndex].Cells[LMO_ID.Index].Value), klientContext, Menge.ToString(), "", gv_Verzehrprotokoll.Rows[e.RowIndex].Cells[Lebensmittel.Index].Value.ToString(), lmVorlage.GP.ToString());

                        uebersicht.ShowDialog();
                    }

                }
                // This is a separate if, not an else, but a Tag has a single type, so at most one
                // of the two branches runs.
                if (gv_Verzehrprotokoll.Rows[e.RowIndex].Tag.GetType() == typeof(VP_Vorlage_LM_Temp))
                {
                    // The search term is the name cell (fixed column 5) up to the first "(", e.g.
                    // "Apfel (roh)" becomes "Apfel " with its trailing space kept.
                    string name = gv_Verzehrprotokoll.Rows[e.RowIndex].Cells[5].Value.ToString();
                    if (name.Contains("("))
                    {
                        var splitted = name.Split('(', ')');
                        name = splitted[0];
                    }
                    // The quick-search panel is shown first, then given the term.
                    OnSchnellsuche_anzeigen();
                    uC_LMSchnellsuche.ZeigeSuche(name);
                }
            }
        }

        /// <summary>
        /// Sums the day cells by column index from Mo to So, so those columns must stay contiguous
        /// in grid order, and writes the total into Summe1.
        /// </summary>
        private void berechneSummeAfterEdit(int rowIndex)
        {
            Double sum = 0;
            for(int i = Mo.Index; i <= So.Index; i++)
            {
                DataGridViewCell cell = gv_Verzehrprotokoll.Rows[rowIndex].Cells[i];
                // Day cells are read as the strings typed while editing; blank ones add nothing,
                // and the rest are parsed with the current culture, e.g. "1" and "2.5" give 3.5.
                if (!String.IsNullOrWhiteSpace((String)cell.Value))
                {
                    sum = sum + Convert.ToDouble(cell.Value);
                }
            }
            // A total of zero leaves Summe1 empty rather than showing 0.
            if (sum == 0)
            {
                gv_Verzehrprotokoll.Rows[rowIndex].Cells[Summe1.Index].Value = null;
                return;
            }
            gv_Verzehrprotokoll.Rows[rowIndex].Cells[Summe1.Index].Value = sum;
        }

        private void rb_proProtion_CheckedChanged(object sender, EventArgs e)
        {
            // Exactly one of the two portion columns is visible at a time; zeigeMengen then
            // refreshes the amounts for the new mode.
            gv_Verzehrprotokoll.Columns[Portion_Gramm.Index].Visible = !rb_proPortion.Checked;
            gv_Verzehrprotokoll.Columns[Portion.Index].Visible = rb_proPortion.Checked; 
            zeigeMengen();
        }
        private void gv_Verzehrprotokoll_MouseMove(object sender, MouseEventArgs e)
        {
            // The bitwise test still matches when other buttons are held together with the left
            // one.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // If the mouse moves outside the rectangle, start the drag.
                if (dragBoxFromMouseDown != Rectangle.Empty && !dragBoxFromMouseDown.Contains(e.X, e.Y))
                {
                    // The guard covers a row that was removed between MouseDown and this move.
                    if (rowIndexFromMouseDown >= gv_Verzehrprotokoll.Rows.Count) { return; }
                    DataGridViewRow dataGridViewRow = gv_Verzehrprotokoll.Rows[rowIndexFromMouseDown];
                        // The row object itself is the drag payload, which DragDrop recognizes by
                        // the DataGridViewRow format.
                        gv_Verzehrprotokoll.DoDragDrop(dataGridViewRow,
				    DragDropEffects.Move);
                }
            }
        }

		public void einfuegen_Lebensmittel(UniversalCopyPasteObjects lebensmittel)
		{
			// Wrapping the list in a DataObject lets callers outside the grid use the same insert
			// path as drop and paste.
			einfuegen_DataObject(new DataObject(lebensmittel));
		}

        private void gv_Verzehrprotokoll_DragDrop(object sender, DragEventArgs e)
        {
            // Retrieve the client coordinates of the drop location.
            Point clientPoint = gv_Verzehrprotokoll.PointToClient(new Point(e.X, e.Y));


            // Determine if the drop location is over an actual row and
            // get the row if it is.
            DataGridView.HitTestInfo hit;
            hit = gv_Verzehrprotokoll.HitTest(clientPoint.X, clientPoint.Y);
            // RowIndex is -1 when the drop lands on the header or on empty space below the last
            // row.
            Int32 rowIndexOfItemUnderMouseToDrop = gv_Verzehrprotokoll.HitTest(clientPoint.X, clientPoint.Y).RowIndex;

            IDataObject dataObject = (DataObject)e.Data;
            // Formats are checked in a fixed order: object list, single object, Lebensmittel ID
            // list, Sonderzeile, then a dragged grid row; only the first match is handled.
            if (dataObject.GetDataPresent(typeof(UniversalCopyPasteObjects).ToString(), false))
            {
                // The row under the drop point is selected before inserting; a drop outside any
                // row leaves the selection unchanged.
                if (hit.RowIndex != -1)
                {
                    gv_Verzehrprotokoll.Rows[hit.RowIndex].Selected = true;
                }
                UniversalCopyPasteObjects obj = (UniversalCopyPasteObjects)dataObject.GetData(typeof(UniversalCopyPasteObjects));
                einfuegen_DataObject(new DataObject(obj));
            }
            else if (dataObject.GetDataPresent(typeof(UniversalCopyPasteObject).ToString(), false))
            {
                if (hit.RowIndex != -1)
                {
                    gv_Verzehrprotokoll.Rows[hit.RowIndex].Selected = true;
                }
                UniversalCopyPasteObject obj = (UniversalCopyPasteObject)dataObject.GetData(typeof(UniversalCopyPasteObject));
                einfuegen_DataObject(new DataObject(obj));
            }
            else if (((DataObject)e.Data).GetDataPresent(typeof(Lebensmittel).ToString(), false))
            {
                // Every ID is inserted at the same index, the drop row plus 2, e.g. a drop on row
                // 3 gives 5 and a drop outside any row gives 1.
                foreach (Int32 i in ((Lebensmittel)e.Data.GetData(typeof(Lebensmittel))))
                {
                    einfuegenLebensmittel(rowIndexOfItemUnderMouseToDrop + 2, i);
                }
            }
            else if (((DataObject)e.Data).GetDataPresent(typeof(Sonderzeile).ToString(), false))
            {
                // A Sonderzeile drop inserts a heading row with empty text at the same offset as
                // food IDs.
                einfuegenUeberschrift(rowIndexOfItemUnderMouseToDrop + 2, String.Empty);
            }
            else if (((DataObject)e.Data).GetDataPresent(typeof(DataGridViewRow).ToString(), false) && (rowIndexFromMouseDown + rowIndexOfItemUnderMouseToDrop) > 0)
            {
                // Users with LESEN_ROLLE cannot reorder rows, so neither database nor grid is
                // changed.
                if (klientContext.Rollen_ID == TelrobexConstants.LESEN_ROLLE) 
                {
                    return;
                }
                // The database is updated first, while rowIndexFromMouseDown and the target index
                // still point at the original rows; after the grid move they would refer to other
                // rows.
                aendereLebensmittelPosition(rowIndexOfItemUnderMouseToDrop);

                //If the drag operation was a move then remove and insert the row.
                deleteAndInsertRowInPositionAfterDrop(rowIndexOfItemUnderMouseToDrop);
            }
            // DebugRows runs after every drop, whichever branch was taken.
            DebugRows();
        }

        /// <summary>
        /// Moves the source template to the target's Position and shifts every entry of this client
        /// in between by one. Moving down from Position 2 to 5 turns 3..5 into 2..4 and the source
        /// into 5; moving up from 6 to 3 turns 3..5 into 4..6 and the source into 3.
        /// </summary>
        private void aendereLebensmittelPosition(int rowIndexOfItemUnderMouseToDrop)
        {
            if (rowIndexFromMouseDown < 0 || rowIndexFromMouseDown > (gv_Verzehrprotokoll.Rows.Count - 1)) { return; }
            // A drop outside any row (-1) is treated as a drop on the last row.
            if (rowIndexOfItemUnderMouseToDrop == -1 || rowIndexOfItemUnderMouseToDrop > gv_Verzehrprotokoll.Rows.Count)
            {
                rowIndexOfItemUnderMouseToDrop = (gv_Verzehrprotokoll.Rows.Count - 1);
            }

            DataGridViewCell cell = gv_Verzehrprotokoll.Rows[rowIndexFromMouseDown].Cells[Klient_Vorlage_ID.Index];
            // Rows whose Klient_Vorlage_ID is not an Int32 abort the move before anything is
            // saved.
            if (cell == null || !(cell.Value is Int32)) { return; }

            Int32 vorlage_ID_Quell = (Int32)cell.Value;

            cell = gv_Verzehrprotokoll.Rows[rowIndexOfItemUnderMouseToDrop].Cells[Klient_Vorlage_ID.Index];
            if (cell == null || !(cell.Value is Int32)) { return; }

            Int32 vorlage_ID_Ziel = (Int32)cell.Value;

            VP_Vorlage quellVorlage = contextVerzehrsprotokoll.VP_Vorlage.Where(v => v.Klient_Vorlage_ID == vorlage_ID_Quell).FirstOrDefault();
            if (quellVorlage == null)
            {
                return;
            }

            VP_Vorlage zielVorlage = contextVerzehrsprotokoll.VP_Vorlage.Where(v => v.Klient_Vorlage_ID == vorlage_ID_Ziel).FirstOrDefault();
            if (zielVorlage == null)
            {
                return;
            }

            // The target's Position is captured here because the target lies inside the shifted
            // range and is changed by the loop.
            Int32 position = zielVorlage.Position;


            // Equal indexes shift nothing, but SaveChanges still runs.
            if (rowIndexFromMouseDown > rowIndexOfItemUnderMouseToDrop)
            {
                var vorlagen = contextVerzehrsprotokoll.VP_Vorlage.Where(v => v.Klient_ID == klientContext.Kontakt_ID && (v.Position >= zielVorlage.Position && v.Position <= quellVorlage.Position));
                foreach (VP_Vorlage vorlage in vorlagen)
                {
                    if (vorlage.Klient_Vorlage_ID != quellVorlage.Klient_Vorlage_ID)
                    {
                        vorlage.Position = vorlage.Position + 1;
                    }
                    else
                    {
                        vorlage.Position = position;
                    }
                }
            }
            else if (rowIndexFromMouseDown < rowIndexOfItemUnderMouseToDrop)
            {
                var vorlagen = contextVerzehrsprotokoll.VP_Vorlage.Where(v => v.Klient_ID == klientContext.Kontakt_ID && (v.Position >= quellVorlage.Position && v.Position <= zielVorlage.Position));
                foreach (VP_Vorlage vorlage in vorlagen)
                {
                    if (vorlage.Klient_Vorlage_ID != quellVorlage.Klient_Vorlage_ID)
                    {
                        vorlage.Position = vorlage.Position - 1;
                    }
                    else
                    {
                        vorlage.Position = position;
                    }
                }
            }
            contextVerzehrsprotokoll.SaveChanges();
        }

        /// <summary>
        /// Mirrors the move in the grid and keeps each moved Tag's Position 1-based (index + 1).
        /// Dragging row 1 of A B C D E onto row 4: removing B and inserting at 4 gives A C D E B,
        /// then E is removed and reinserted at 3, giving A C D E B with E at Position 4 and B at 5.
        /// </summary>
        private void deleteAndInsertRowInPositionAfterDrop(Int32 rowIndexOfItemUnderMouseToDrop)
        {
            if (rowIndexOfItemUnderMouseToDrop == -1 || rowIndexOfItemUnderMouseToDrop > gv_Verzehrprotokoll.Rows.Count)
            {
                rowIndexOfItemUnderMouseToDrop = (gv_Verzehrprotokoll.Rows.Count - 1);
            }
            DataGridViewRow rowToMove = gv_Verzehrprotokoll.Rows[rowIndexFromMouseDown];
            DataGridViewRow rowToMoveDown = gv_Verzehrprotokoll.Rows[rowIndexOfItemUnderMouseToDrop];
            removeRowAtIndex(rowToMove.Index);
            rowToMove = insertRowAtIndex(rowIndexOfItemUnderMouseToDrop, rowToMove);
            Queries.VorlageLebensmittelOverride lmVorlage = rowToMove.Tag as Queries.VorlageLebensmittelOverride;
            if (lmVorlage != null)
            {
                lmVorlage.Position = rowIndexOfItemUnderMouseToDrop + 1;
            }

            removeRowAtIndex(rowToMoveDown.Index);
            // After an upward move the displaced target row goes just below the moved row; after a
            // downward move it goes just above it.
            if (rowIndexFromMouseDown > rowIndexOfItemUnderMouseToDrop)
            {
                rowToMoveDown = insertRowAtIndex(rowIndexOfItemUnderMouseToDrop + 1, rowToMoveDown);
                Queries.VorlageLebensmittelOverride lmVorlage2 = rowToMoveDown.Tag as Queries.VorlageLebensmittelOverride;
                if (lmVorlage2 != null)
                {
                    lmVorlage2.Position = rowIndexOfItemUnderMouseToDrop + 2;
                }

            }
            else if (rowIndexOfItemUnderMouseToDrop > 0)
            {
                rowToMoveDown = insertRowAtIndex(rowIndexOfItemUnderMouseToDrop - 1, rowToMoveDown);
                Queries.VorlageLebensmittelOverride lmVorlage2 = rowToMoveDown.Tag as Queries.VorlageLebensmittelOverride;
                if (lmVorlage2 != null)
                {
                    lmVorlage2.Position = rowIndexOfItemUnderMouseToDrop;
                }
            }
            else
            {
                // This return skips the selection update below.
                return;
            }

            gv_Verzehrprotokoll.ClearSelection();
            rowToMove.Selected = true;
        }

        private void gv_Verzehrprotokoll_MouseDown(object sender, MouseEventArgs e)
        {
            // Get the index of the item the mouse is below.
            rowIndexFromMouseDown = gv_Verzehrprotokoll.HitTest(e.X, e.Y).RowIndex;

            if (rowIndexFromMouseDown != -1)
            {
                // Remember the point where the mouse down occurred. 
                // The DragSize indicates the size that the mouse can move 
                // before a drag event should be started.                
                Size dragSize = SystemInformation.DragSize;

                // Create a rectangle using the DragSize, with the mouse position being
                // at the center of the rectangle.
                dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
            }
            else
                // Reset the rectangle if the mouse is not over a row of the grid.
                dragBoxFromMouseDown = Rectangle.Empty;
        }

		[STAThread]
        private void gv_Verzehrprotokoll_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == (Keys.Control | Keys.C))
            {
                copyLebensmittelToClipboard();
            }
            if (e.KeyData == (Keys.Control | Keys.V))
                try
                {
                    IDataObject dataObject = Clipboard.GetDataObject();
	                // Formats are tried in order; a copy from copyLebensmittelToClipboard holds
	                // both the object list and the Lebensmittel list, so pasting it takes the
	                // first branch.
	                if (dataObject.GetDataPresent(typeof(UniversalCopyPasteObjects)))
	                {
		                UniversalCopyPasteObjects obj = (UniversalCopyPasteObjects)dataObject.GetData(typeof(UniversalCopyPasteObjects));
		                einfuegen_DataObject(new DataObject(obj));
	                }
					else if (dataObject.GetDataPresent(typeof(UniversalCopyPasteObject)))
					{
						UniversalCopyPasteObject obj = (UniversalCopyPasteObject)dataObject.GetData(typeof(UniversalCopyPasteObject));
						einfuegen_DataObject(new DataObject(obj));
					}
	                else if (dataObject.GetDataPresent(typeof(Lebensmittel)))
	               {
		                Lebensmittel obj = (Lebensmittel)dataObject.GetData(typeof(Lebensmittel));
		                einfuegen_DataObject(new DataObject(obj));
	                }
                }
                catch (Exception ex)
                {
                    // Clipboard failures are reported to the user instead of propagating out of
                    // the key handler.
                    BrivoFen.TelrobexLogger.showMessage("Fehler beim Einfügen aus der Zwischenablage", String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, ex);
                }
            // KeyData must match exactly, so Delete with a modifier, or Ctrl+Shift+C, is ignored.
            if (e.KeyData == Keys.Delete)
            {
                loeschenLebensmittel();
            }

        }

        public override void copyLebensmittelToClipboard()
        {
            List<DataGridViewRow> selectedRows_list = new List<DataGridViewRow>();
            foreach (DataGridViewRow item in gv_Verzehrprotokoll.SelectedRows)
            {
                selectedRows_list.Add(item);
            }
            // With no selected rows nothing is copied, which also guarantees that uco[0] below
            // exists.
            if (selectedRows_list.Count == 0)
            {
                return;
            }

            // Rows are ordered by index: descending when the grid's SortOrder is Ascending,
            // otherwise ascending, e.g. selected rows 4, 1, 2 with SortOrder None become 1, 2, 4.
            selectedRows_list.Sort(
                delegate(DataGridViewRow x, DataGridViewRow y)
                {
                    var first = (IComparable)x.Index;
                    var second = (IComparable)y.Index;
                    if (gv_Verzehrprotokoll.SortOrder == SortOrder.Ascending)
                    {
                        return second.CompareTo(first);
                    }
                    else
                    {
                        return first.CompareTo(second);
                    }
                });


            var uco = new UniversalCopyPasteObjects();
            var lms = new Lebensmittel();
            foreach (DataGridViewRow item in selectedRows_list)
            {
                // Convert.ToInt32 turns empty ID cells into 0, and appending String.Empty turns a
                // null name into "".
                uco.Add(new UniversalCopyPasteObject(Convert.ToInt32(item.Cells[LM_ID.Index].Value), Convert.ToInt32(item.Cells[LMO_ID.Index].Value), item.Cells[Lebensmittel.Index].Value + String.Empty, null));
                lms.Add(Convert.ToInt32(item.Cells[LM_ID.Index].Value));
            }
            uco[0].setType_ID(uco);

            try
            {
                DataObject copyDataObject = new DataObject();
                // Format names are the types' full names, matching the typeof(...).ToString()
                // checks in DragDrop; autoConvert false stores each payload under that name only.
                copyDataObject.SetData(typeof(UniversalCopyPasteObjects).FullName, false, uco);
                copyDataObject.SetData(typeof(Lebensmittel).FullName, false, lms);
                Clipboard.SetDataObject(copyDataObject);
            }
            catch (Exception ex)
            {
                BrivoFen.TelrobexLogger.showMessage("Fehler beim Kopieren in die Zwischenablage", String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, ex);
            }
        }

        /// <summary>
        /// Hover shows the week-navigation hint on the button; the MouseLeave handlers hide it
        /// again.
        /// </summary>
        private void btnRight_MouseHover(object sender, EventArgs e)
        {
            toolTip1.InitialDelay = 1000;
            toolTip1.Show("Navigiert zur nächsten Kalenderwoche", btnRight);
        }

        private void btnLeft_MouseHover(object sender, EventArgs e)
        {
            toolTip1.InitialDelay = 1000;
            toolTip1.Show("Navigiert zur vorhigen Kalenderwoche", btnLeft);
        }

        private void btnLeft_MouseLeave(object sender, EventArgs e)
        {
            toolTip1.Hide(btnLeft);
        }

        private void btnRight_MouseLeave(object sender, EventArgs e)
        {
            toolTip1.Hide(btnRight);
        }

        private void gv_Verzehrprotokoll_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks in column 0 (the fixed column index checked here) of an existing data
            // row are handled.
            if(e.ColumnIndex != 0 || e.RowIndex < 0 || e.RowIndex > gv_Verzehrprotokoll.RowCount-1)
                return;
            DataGridViewCell cell = gv_Verzehrprotokoll.Rows[e.RowIndex].Cells[Klient_Vorlage_ID.Index];
            if (cell == null || !(cell.Value is Int32)) { return; }
            Int32 vorlageID = (Int32)cell.Value;
            DataGridViewCheckBoxCell aktiv = gv_Verzehrprotokoll.Rows[e.RowIndex].Cells[Aktiv.Index] as DataGridViewCheckBoxCell;
            // A checkbox whose Value is not yet a Boolean, such as null, is ignored.
            if (aktiv == null || !(aktiv.Value is Boolean)) { return; }
            // EditedFormattedValue holds the state after this click, while Value still holds the
            // state before it, since the checkbox edit is not committed yet.
            Boolean b = (Boolean)aktiv.EditedFormattedValue;
            VP_Vorlage lmVorlage = contextVerzehrsprotokoll.VP_Vorlage.Where(l => l.Klient_Vorlage_ID == vorlageID).FirstOrDefault();
            if (lmVorlage == null) { return; }
            lmVorlage.istAktiv = b;
            // The active flag is saved immediately, without waiting for the grid edit to end.
            contextVerzehrsprotokoll.SaveChanges();
        }

        private void gv_Verzehrprotokoll_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (gv_Verzehrprotokoll.CurrentCell != null)
            {
                // Only the current cell gets SteelBlue as its selection color, so it stands out
                // inside selected rows; all others use the grid default, and with no current cell
                // the style is left unchanged.
                if (e.RowIndex == gv_Verzehrprotokoll.CurrentCell.RowIndex && e.ColumnIndex == gv_Verzehrprotokoll.CurrentCell.ColumnIndex)
                {
                    e.CellStyle.SelectionBackColor = System.Drawing.Color.SteelBlue;
                }
                else
                {
                    e.CellStyle.SelectionBackColor = gv_Verzehrprotokoll.DefaultCellStyle.SelectionBackColor;
                }
            }
        }
    }
}
