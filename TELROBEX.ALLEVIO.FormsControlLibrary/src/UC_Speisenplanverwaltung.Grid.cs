/*
 * Handles the meal-plan grid gv_Speisenplan: keyboard shortcuts, clipboard copy and paste, drag
 * and drop, nutrient columns laid out from a schema, validation of the duration and head-count
 * boxes, and highlighting of the current cell. Keyboard paste and the public
 * einfuegen_Lebensmittel wrap their payload in a DataObject and pass it to einfuegen_DataObject.
 * Drops of universal copy objects and special rows take the same path. einfuegen_DataObject checks
 * which formats are present and dispatches to the helpers for foods, special rows and universal
 * copy objects. Copying writes the UniversalCopyPasteObjects list and the plain Lebensmittel ID
 * list into one clipboard object. The shared context contextSpeisenplan feeds the combo boxes, the
 * schema list and the nutrient columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;
using TELROBEX.ALLEVIO.DB_Access.Abfragen;
using System.Linq;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    /// <summary>
    /// UserControl zur Verwaltung des SPeisenplans. Öffnet automatisch den ersten Speisenplan, falls einer vorhanden ist.
    /// Beim Schließen wird das Event Beenden ausgelöst
    /// </summary>
    public partial class UC_Speisenplanverwaltung : UC_Vorlage
    {

        #region Ereigniss
        /// <summary>
        /// Löschen einer Zeile, Kopieren, Einfügen, Rückgängigmachen und Wiederherstellen per Tastatur über STRG + C,V,Z,Y oder Entf/Del
        /// </summary>
        [STAThread()]
        private void gv_Speisenplan_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete removes the current row. Undo and redo check e.Control, so they still fire
            // when Shift or Alt is also held. Copy and paste compare KeyData for equality, so they
            // fire only on exactly Ctrl+C or Ctrl+V.
            if (e.KeyCode == Keys.Delete)
                loeschenZeile();
            if (e.KeyCode == Keys.Z && e.Control)
                gv_Speisenplan.undoAction();
            if (e.KeyCode == Keys.Y && e.Control)
                gv_Speisenplan.redoAction();
            if (e.KeyData == (Keys.C | Keys.Control))
                copyLebensmittelToClipboard();
            if (e.KeyData == (Keys.V | Keys.Control))
            {
                // Any exception during clipboard access or insertion is caught here and shown to
                // the user, so a bad clipboard state never escapes the key handler.
                try
                {
                    IDataObject clipboardData = Clipboard.GetDataObject();

                    // Formats are tried in priority order: the universal list first, then a single
                    // universal object, then the plain Lebensmittel ID list. A clipboard written
                    // by copyLebensmittelToClipboard holds both the list and the ID list, but only
                    // the list is used.
                    if (clipboardData.GetDataPresent(typeof(UniversalCopyPasteObjects)))
                    {
                        // Only the extracted payload is put into a new DataObject, so
                        // einfuegen_DataObject sees a single format and does not also insert the
                        // Lebensmittel ID list that was copied alongside it.
                        einfuegen_DataObject(new DataObject((UniversalCopyPasteObjects)clipboardData.GetData(typeof(UniversalCopyPasteObjects))));
                    }
                    else if (clipboardData.GetDataPresent(typeof(UniversalCopyPasteObject)))
                    {
                        einfuegen_DataObject(new DataObject((UniversalCopyPasteObject)clipboardData.GetData(typeof(UniversalCopyPasteObject))));
                    }
                    else if (clipboardData.GetDataPresent(typeof(CopyPasteObjects.Lebensmittel)))
                    {
                        einfuegen_DataObject(new DataObject((CopyPasteObjects.Lebensmittel)clipboardData.GetData(typeof(CopyPasteObjects.Lebensmittel))));
                    }
                }
                catch (Exception ex)
                {
                    BrivoFen.TelrobexLogger.showMessage("Fehler beim Einfügen aus der Zwischenablage"
                                                       , String.Empty
                                                       , MessageBoxButtons.OK
                                                       , MessageBoxIcon.Stop
                                                       , ex);
                }
                                               
            }

        }

        /// <summary>
        /// Kopiert die aktuell selektierten Zellen in den ClipBoard
        /// </summary>
        public override void copyLebensmittelToClipboard()
        {
            // SelectedRows is copied into a list so it can be sorted; with no selection nothing is
            // copied and the clipboard is left unchanged.
            List<DataGridViewRow> list = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in gv_Speisenplan.SelectedRows)
            {
                list.Add(row);
            }
            if (list.Count == 0)
                return;
            // Order depends on the grid's sort direction. For selected indices 2, 5, 3, an
            // Ascending grid gives 5, 3, 2; any other SortOrder gives 2, 3, 5. That order is kept
            // in both clipboard lists.
            list.Sort(delegate(DataGridViewRow x, DataGridViewRow y)
            {
                IComparable i1 = x.Index;
                IComparable i2 = y.Index;
                if (gv_Speisenplan.SortOrder == SortOrder.Ascending) return i2.CompareTo(i1);
                else return i1.CompareTo(i2);
            });
                UniversalCopyPasteObjects ucpoList = new UniversalCopyPasteObjects();
                
                TELROBEX.ALLEVIO.Lib.CopyPasteObjects.Lebensmittel speisenplanZusammenstellungRelationObjects = new TELROBEX.ALLEVIO.Lib.CopyPasteObjects.Lebensmittel();
                foreach (DataGridViewRow row in list)
                {
                    // Each row contributes its LM_ID, its LMO_ID and its Bezeichnung text.
                    // Convert.ToInt32 turns a DBNull or null cell into 0, and ToString on a null
                    // Bezeichnung value would throw.
                    ucpoList.Add(new UniversalCopyPasteObject(Convert.ToInt32(row.Cells[this.lMIDDataGridViewTextBoxColumn.Index].Value),
                        Convert.ToInt32(row.Cells[this.lMOIDDataGridViewTextBoxColumn.Index].Value),
                        row.Cells[this.bezeichnungDataGridViewTextBoxColumn.Index].Value.ToString(), null));
                    
                    // The older format keeps only the LM_ID of each row, in the same order as the
                    // universal list.
                    speisenplanZusammenstellungRelationObjects.Add(Convert.ToInt32(row.Cells[this.lMIDDataGridViewTextBoxColumn.Index].Value));
                }
                // ucpoList has at least one element here because of the early return on an empty
                // selection, so indexing [0] is valid.
                ucpoList[0].setType_ID(ucpoList);
                 
                //Einfügen sowohl des neuem als auch des alten copycodes für möglichst optimale Kompatibilität
                DataObject d;
                try
                {
                    d = new DataObject();
                    // The second argument of SetData is autoConvert. With false, each payload is
                    // stored only under its own type's full name, which is the format name the
                    // paste and drop code asks for.
                    d.SetData(typeof(UniversalCopyPasteObjects).FullName, false, ucpoList);
                    d.SetData(typeof(TELROBEX.ALLEVIO.Lib.CopyPasteObjects.Lebensmittel).FullName, false, speisenplanZusammenstellungRelationObjects);
                    // SetDataObject without the copy flag places the data on the clipboard only
                    // while this application is running.
                    Clipboard.SetDataObject(d);
                }
                catch (Exception ex)
                {
                    BrivoFen.TelrobexLogger.showMessage("Fehler beim Kopieren in die Zwischenablage"
                                                   , String.Empty
                                                   , MessageBoxButtons.OK
                                                   , MessageBoxIcon.Stop
                                                   , ex);
                }
               
        }

        #region Drag
        /// <summary>
        /// Point.Empty means no drag origin is set. MouseMove never starts a drag while this is
        /// empty and clears it whenever the left button is up.
        /// </summary>
        private Point DragStartPoint = Point.Empty;
        /// <summary>
        /// Set once DoDragDrop has started, so further mouse moves during the same press do not
        /// start a second drag; cleared on the next move without the left button.
        /// </summary>
        private bool Dragging = false;
        /// <summary>
        /// A drag starts only while the left button is held and the pointer has moved far enough
        /// from DragStartPoint. The row dragged is the one under the start point, not under the
        /// current position.
        /// </summary>
        private void gv_Speisenplan_MouseMove(object sender, MouseEventArgs e)
        {
            // If the left button isn't pressed, clear any drag start point.
            if (e.Button != MouseButtons.Left)
            {
                // Releasing the button resets both fields, so the next press must set a new origin
                // before a drag can begin.
                DragStartPoint = Point.Empty;
                Dragging = false;
                return;
            }
            // If we're already dragging, or they haven't moved far enough,
            // close the drag helper and exit.

            if ((Dragging) || (DragStartPoint.IsEmpty))
                return;
            // Check to see if the user moved the threshold amount. If not, bail.
            if ((Math.Abs(DragStartPoint.X - e.X) < MINIMUM_HORIZONTAL_DRAG_DISTANCE) && (Math.Abs(DragStartPoint.Y - e.Y) < MINIMUM_VERTICAL_DRAG_DISTANCE))
                return;
            // Get the row they're trying to drag.

            DataGridView.HitTestInfo hitTest = gv_Speisenplan.HitTest(DragStartPoint.X, DragStartPoint.Y);

            // A start point on a header or on empty space gives RowIndex -1, and no drag is
            // started.
            if (hitTest.RowIndex < 0)
                return;

            // Initiate a drag and drop.
            Dragging = true;
            // The DataGridViewRow itself is the payload, which gv_Speisenplan_DragDrop recognises
            // by its type name to move rows. DoDragDrop does not return until the drop ends.
            gv_Speisenplan.DoDragDrop(gv_Speisenplan.Rows[hitTest.RowIndex], DragDropEffects.Copy);

        }

        /// <summary>
        /// Setzt beim EinDrag den effect auf Copy
        /// Dragevent wird von den sammlungsdaten sowie von der gridview zum Datagraid gefeurt
        /// </summary>

        private void gv_Speisenplan_DragEnter(object sender, DragEventArgs e)
        {
            //Zuweisen des Effekts zum Datagrid Copy

            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Widens the effect to All only when the drag carries a format that the drop handler can
        /// process. For other data the effect set in DragEnter stays in place.
        /// </summary>
        private void gv_Speisenplan_DragOver(object sender, DragEventArgs e)
        {
            // GetDataPresent with a type's full name and autoConvert false matches only data
            // stored under exactly that format, the same check used in DragDrop and
            // einfuegen_DataObject.
            if ((((DataObject)e.Data).GetDataPresent(typeof(CopyPasteObjects.Lebensmittel).ToString(), false)) ||
                (((DataObject)e.Data).GetDataPresent(typeof(UniversalCopyPasteObjects).ToString(), false)) ||
                (((DataObject)e.Data).GetDataPresent(typeof(UniversalCopyPasteObject).ToString(), false)) ||
                (((DataObject)e.Data).GetDataPresent(typeof(Sonderzeile).ToString(), false)) ||
                (((DataObject)e.Data).GetDataPresent(typeof(DataGridViewRow).ToString(), false))
                )
            {
                //Zuweisen des Cursors Copy zum Datagrid
                e.Effect = DragDropEffects.All;

            }
        }

        /// <summary>
        /// Methode zum Einfügen von Lebensmitteln in den Speisenplan
        /// </summary>
        /// <param name="lebensmittel">Liste der Zutaten die eingefügt werden sollen</param>
        public void einfuegen_Lebensmittel(UniversalCopyPasteObjects lebensmittel)
        {
            // Routing through einfuegen_DataObject means the read-only check and the per-item
            // dispatch by Typ_ID apply to this public entry point as well.
            einfuegen_DataObject(new DataObject(lebensmittel));
        }

        /// <summary>
        /// Drops are accepted only on rows strictly between the first and the last row. With
        /// RowCount 10, indices 1 to 8 are valid. Index 0, the last row or a miss (-1) shows a
        /// message instead.
        /// </summary>
        private void gv_Speisenplan_DragDrop(object sender, DragEventArgs e)
        {
            //Zuweisen der Position / Zeile zum Datagrid
            Point clientPoint = gv_Speisenplan.PointToClient(new Point(e.X, e.Y));
            // DragEventArgs carries screen coordinates, so they are converted to client
            // coordinates before the hit test.
            DataGridView.HitTestInfo hitTest = gv_Speisenplan.HitTest(clientPoint.X, clientPoint.Y);
            //Einfügen zwischen den Zeilen 1 und Maximale Zeilenanzahl-1
            if (hitTest.RowIndex > 0 && hitTest.RowIndex < gv_Speisenplan.RowCount - 1)
            {
                // Universal payloads are inserted at the target by selecting that row first,
                // because the insertion helpers work from the current selection.
                DataObject dataObject = (DataObject)e.Data;

                if (dataObject.GetDataPresent(typeof(UniversalCopyPasteObjects).ToString(), false))
                {
                    gv_Speisenplan.selectRow(hitTest.RowIndex);
                    einfuegen_DataObject(new DataObject((UniversalCopyPasteObjects)dataObject.GetData(typeof(UniversalCopyPasteObjects))));
                }
                else if (dataObject.GetDataPresent(typeof(UniversalCopyPasteObject).ToString(), false))
                {
                    gv_Speisenplan.selectRow(hitTest.RowIndex);
                    einfuegen_DataObject(new DataObject((UniversalCopyPasteObject)dataObject.GetData(typeof(UniversalCopyPasteObject))));
                }
                //Abfrage ob Lebensmittel in den DragDrop einegfügt wird.


                if (((DataObject)e.Data).GetDataPresent(typeof(TELROBEX.ALLEVIO.Lib.CopyPasteObjects.Lebensmittel).ToString(), false))
                {

                    //Einfügen markieren zum Copypaste
                    gv_Speisenplan.selectRow(hitTest.RowIndex);

                    //Daten die über Strg C bereits kopiert wurden
                    foreach (int lebensmittel in (TELROBEX.ALLEVIO.Lib.CopyPasteObjects.Lebensmittel)e.Data.GetData(typeof(TELROBEX.ALLEVIO.Lib.CopyPasteObjects.Lebensmittel)))
                    {
                        //Prüfung ob das Lebensmittel sich einfügen lässt über die Eindeutigkeit der LMID's
                        if (!einfuegen_Lebensmittel(lebensmittel))
                        {
                            return;
                        }
                    }
                }
                else
                {
                    //Zeilen die mit der Maus verschoben wurden.
                    if (((DataObject)e.Data).GetDataPresent(typeof(DataGridViewRow).ToString(), false))
                    {
                        // A row dragged from this grid is moved rather than copied. Dropping it on
                        // itself or dragging row 0 does nothing.
                        DataGridViewRow source = (DataGridViewRow)e.Data.GetData(typeof(DataGridViewRow));
                        ActiveGrid.ActiveGridRow dataBoundparent = (ActiveGrid.ActiveGridRow)source.DataBoundItem;
                        //WEnn Drag- Drop auf der selben Zeile stattfindet wird abgebrochen
                        if (hitTest.RowIndex == source.Index) return;
                        //WEnn Drag von einer Überschrift aus Stardet wird zum Versetzen der Überschrift + deren Inhalt angewendet
                        if (source.Index == 0) return;
                        // A heading row is moved together with its block through moveBlock; any
                        // other row is moved alone to the target index.
                        if (dataBoundparent.IstUeberschrift)
                        {
                            gv_Speisenplan.moveBlock(source.Index, hitTest.RowIndex);
                            return;
                        }
                        else
                        {
                            //Ziel wird ausgewählt
                            gv_Speisenplan.selectRow(hitTest.RowIndex);
                            //Mindestens eine Zeile muss ausgewählt sein, da die verschobenen Zeilen eingesetzt werden sollen.
                            gv_Speisenplan.moveActiveGridRow(source.Index, hitTest.RowIndex);
                            return;
                        }

                    }
                    //Sonderzeilen per Drag and Drop einfügen
                    else if ((((DataObject)e.Data).GetDataPresent(typeof(Sonderzeile).ToString(), false)) ||
                        (((DataObject)e.Data).GetDataPresent(typeof(Sonderzeilen).ToString(), false))) 
                    {
                        // Special rows are passed on in the original DataObject, so
                        // einfuegen_DataObject can handle both a single Sonderzeile and a
                        // Sonderzeilen list.
                        gv_Speisenplan.selectRow(hitTest.RowIndex);
                        einfuegen_DataObject((DataObject)e.Data);
                        return;
                    }
                }
            }
            else
            {
                MessageBox.Show("An dieser Stelle darf nichts eingefügt werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #endregion

        #region Events
        /// <summary>
        /// Reloads the schema list for the current user. The previous selection is kept when it
        /// still exists; otherwise the user's default table schema from the display options is
        /// selected.
        /// </summary>
        private void ladeSchemas()
        {
            // Read before the data source is replaced, because rebinding changes SelectedValue.
            object selected = cb_Schema.SelectedValue;

            List<Inhaltsstoff_Konfig> schemas = TELROBEX.ALLEVIO.Lib.Queries.gibSchemas(contextSpeisenplan, klientcontext.Benutzer_ID);
            bindingSource_Schema.DataSource = schemas;
            // Object.Equals compares the boxed SelectedValue with each ID by value rather than by
            // reference.
            if (schemas.Any(x => Object.Equals(x.Inhaltstoff_Konfig_ID, selected)))
                cb_Schema.SelectedValue = selected;
            else
                cb_Schema.SelectedValue = TELROBEX.ALLEVIO.Lib.Queries.gibAnzeigeOptionen(contextSpeisenplan, klientcontext.Benutzer_ID).Standardtabellenschema;
        }
        
        /// <summary>
        /// Fügt eine Sonderzeile in einen leeren Datensatz ein. 
        /// Sollte dieser Datensatz mit Infos gefüllt sein(zB. Lebensmittel), wird der Datensatz als neuer Datensatz eingefügt
        /// und die Daten werden nach unten versetzt.
        /// </summary>
        private bool einfuegen_Sonderzeile(Sonderzeile sonderzeile)
        {
            // Inserts a special row at the selected row through newBlock. The first and last rows
            // are refused with a message and false is returned.
            try
            {
                // SelectedRows[0] needs at least one selected row. With none, the indexer throws,
                // the catch shows the error and false is returned.
                if (gv_Speisenplan.SelectedRows[0].Index != 0 && gv_Speisenplan.SelectedRows[0].Index != gv_Speisenplan.Rows.Count - 1)
                {
                    gv_Speisenplan.newBlock(sonderzeile);
                    return true;
                }
                else
                {
                    MessageBox.Show("Sonderzeilen dürfen an dieser Stelle nicht eingefügt werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return false;
            }
            catch (Exception ex)
            {
                BrivoFen.TelrobexLogger.showMessage("Beim Einfügen der Daten ist ein Fehler aufgetreten!", "Fehler"
                                               , MessageBoxButtons.OK
                                               , MessageBoxIcon.Information
                                               , ex);
                return false;

            }
        }

        /// <summary>
        /// Beim Laden der Form werden die SELECTs für die Combo- Boxen DACHGruppe, Verkaufsart und GV-Bereich initialisiert
        /// </summary>
        private void UC_Speisenplanverwaltung_Load(object sender, EventArgs e)
        {
            // Binds the DACH group, catering area and catering type lookups. Catering area ID 3 is
            // left out of its list.
            bindingSource_DACH.DataSource = contextSpeisenplan.DACH_GruppeMenge;
            bindingSource_GVBereich.DataSource = contextSpeisenplan.GV_BereichMenge.Where(b => b.GV_Bereich_ID != 3);
            bindingSource_Verpflegung.DataSource = contextSpeisenplan.VerpflegungMenge;
            // The control starts read-only, so pastes and cell edits are blocked until the
            // read-only state is changed elsewhere.
            ReadOnly=true;
            // The collection combo is filled with every collection (argument true), not only the
            // ones the user may write to.
            cb_Sammlung.DataSource = getSammlungenInList(true);
            ladeSchemas();
        }

        /// <summary>
        /// Returns true when the Speisenplan table has at least one row. Count runs as a query
        /// against the database, so no rows are loaded.
        /// </summary>
        public bool speisenplaenevorhanden()
        {
            bool vorhanden = false;
            IQueryable<TELROBEX.ALLEVIO.DB_Access.Speisenplan> sql =
                        from sp in contextSpeisenplan.Speisenplan
                        select sp;
            if (sql.Count() != 0)
            {
                vorhanden = true;
            }
            return vorhanden;

        }

        /// <summary>
        /// With alleAnwählen true, every LM_Sammlung is returned. Otherwise only collections with
        /// write access are returned, queried with "V" when chbVerzehrvorlage is checked and with
        /// "S" when it is not.
        /// </summary>
        private List<LM_Sammlung> getSammlungenInList(bool alleAnwählen)
        {
            if (alleAnwählen)
            {
                var sql =
                from sammlung in contextSpeisenplan.LM_Sammlung
                select sammlung;

                return sql.ToList<LM_Sammlung>();
                
            }
            else
            {
                //LM_Admin und/oder SpeisenPlanAdmin
                //ohne Verzehrvorlage
                if (!chbVerzehrvorlage.Checked)
                {
                    return Sammlungen.mitSchreibrecht(contextSpeisenplan, "S").ToList();
                }
                // mit Verzehrvorlage
                else
                {
                    return Sammlungen.mitSchreibrecht(contextSpeisenplan, "V").ToList();
                }
            }
        }

        /// <summary>
        /// Sets the editability of the entered cell from the row's bound ActiveGridRow and the
        /// control's ReadOnly flag.
        /// </summary>
        private void gv_Speisenplan_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            String propertyname = ((DataGridView)sender).Columns[e.ColumnIndex].DataPropertyName;
            DataGridViewRow row = ((DataGridView)sender).Rows[e.RowIndex];
            // Amount and portion cells are always locked on rows without an LM_ID; on food rows
            // they follow ReadOnly. A heading row with no LM_ID therefore never takes an amount.
            if (propertyname == "Menge" || propertyname == "Portion")
                row.Cells[e.ColumnIndex].ReadOnly = !((ActiveGrid.ActiveGridRow)row.DataBoundItem).LM_ID.HasValue ? true : this.ReadOnly;
            // The label is the reverse case: locked on food rows with an LM_ID, and following
            // ReadOnly on rows without one, so only free-text rows can be renamed.
            if (propertyname == "Bezeichnung")
                row.Cells[e.ColumnIndex].ReadOnly = ((ActiveGrid.ActiveGridRow)row.DataBoundItem).LM_ID.HasValue ? true : this.ReadOnly;
        }
        #endregion

        #region copypaste
        /// <summary>
        /// Methode überschreibt die "Einfügen"-Event vom Base_Control
        /// prüft, was im Clipboard ist und fügt dann die entsprechenden Daten ins Grid ein.
        /// </summary>
        /// <param name="dataObject"></param>
        public override void einfuegen_DataObject(DataObject dataObject)
        {
            // A read-only control ignores every paste and drop that comes through here.
            if (readOnly)
            {
                return;
            }
            //Für alle Lebensmittel        

            //Neues Zwischenablageobjekt zum reduzieren des Kopier-Codes
            if (dataObject.GetDataPresent(typeof(UniversalCopyPasteObjects).ToString(), false))
            {
                // Each object of the universal list is wrapped in its own DataObject, so
                // einfuegen_UniversalCopyPasteObject can read it under the single-object format.
                UniversalCopyPasteObjects ucpos = (UniversalCopyPasteObjects)dataObject.GetData(typeof(UniversalCopyPasteObjects));
                foreach (UniversalCopyPasteObject ucpo in ucpos)
                {
                    einfuegen_UniversalCopyPasteObject(new DataObject(ucpo));
                }
            }
            // Checked independently of the list above, so a DataObject holding both formats would
            // have both inserted.
            if (dataObject.GetDataPresent(typeof(UniversalCopyPasteObject).ToString(), false))
            {
                einfuegen_UniversalCopyPasteObject(dataObject);

            }
            // The rest is one chain: Lebensmittel IDs, then a dragged grid row, which is ignored
            // here, then a single Sonderzeile, then a Sonderzeilen list, then a bare int ID. Only
            // the first format found in this chain is handled.
            if(dataObject.GetDataPresent(typeof(CopyPasteObjects.Lebensmittel).ToString(), false))
            {
                // Stops at the first ID that einfuegen_Lebensmittel rejects; the later IDs are
                // skipped.
                foreach (int lebensmittel in (CopyPasteObjects.Lebensmittel)dataObject.GetData(typeof(CopyPasteObjects.Lebensmittel)))
                {
                    if (!einfuegen_Lebensmittel(lebensmittel))
                    {
                        return;
                    }
                }
            }
            else if (dataObject.GetDataPresent(typeof(DataGridViewRow).ToString(), false))
            {
                return;
            }
            //Für alle Sonderzeilen
            else if (dataObject.GetDataPresent(typeof(Sonderzeile).ToString(), false))
            {
                bool inserted = einfuegen_Sonderzeile((Sonderzeile)dataObject.GetData(typeof(Sonderzeile)));
                if (!inserted)
                {
                    return;
                }
            }
            else {
                if (dataObject.GetDataPresent(typeof(Sonderzeilen).ToString(), false))
                {
                    // Stops at the first special row that cannot be inserted, for example when the
                    // selection is on the first or last row.
                    foreach (Sonderzeile sonderzeilen in (Sonderzeilen)dataObject.GetData(typeof(Sonderzeilen)))
                    {
                        bool inserted = einfuegen_Sonderzeile(sonderzeilen);
                        if (!inserted)
                        {
                            break;
                        }
                    }
                }
                else if (dataObject.GetDataPresent(typeof(int).ToString(), false))
                {
                    // A bare integer is treated as a single LM_ID.
                    this.einfuegen_Lebensmittel((int)dataObject.GetData(typeof(int)));
                }
            }
        }

        /// <summary>
        /// Einfügen von Universalcopypaste
        /// </summary>
        /// <param name="dataObject">Die enthalenen Elemente:
        ///lm_id
        ///Typ_ID
        ///Lebensmittelname_ID
        ///Lm_ID
        ///Lmo_ID
        ///Bezeichnung</param>
        private void einfuegen_UniversalCopyPasteObject(DataObject dataObject)
        {
            // Typ_ID must have a value, because .Value is read without a check. Type IDs other
            // than 1, 2 and 3 insert nothing.
            switch (((UniversalCopyPasteObject)dataObject.GetData(typeof(UniversalCopyPasteObject))).Typ_ID.Value)
            {
                case 1://Lebensmittel
                    // Type 1 inserts the food by its LM_ID.
                    einfuegen_Lebensmittel(((UniversalCopyPasteObject)dataObject.GetData(typeof(UniversalCopyPasteObject))).Lm_ID);
                    break;
                case 2://Lebensmittelname
                    // Type 2 inserts the food under a chosen name, passing both the LM_ID and the
                    // LMO_ID.
                    einfuegenLebensmittelOverride(((UniversalCopyPasteObject)dataObject.GetData(typeof(UniversalCopyPasteObject))).Lm_ID, ((UniversalCopyPasteObject)dataObject.GetData(typeof(UniversalCopyPasteObject))).Lmo_ID);
                    break;
                case 3://Rezeptstruktur
                    // Type 3 inserts a comment row from the object's label, style and colours
                    // rather than a food.
                    einfuegen_Kommentar(((UniversalCopyPasteObject)dataObject.GetData(typeof(UniversalCopyPasteObject))).bezeichnung,
                        ((UniversalCopyPasteObject)dataObject.GetData(typeof(UniversalCopyPasteObject))).Style,
                        ((UniversalCopyPasteObject)dataObject.GetData(typeof(UniversalCopyPasteObject))).BackgroundColor,
                        ((UniversalCopyPasteObject)dataObject.GetData(typeof(UniversalCopyPasteObject))).ForegroundColor);
                    break;
            }
        }
        #endregion

        #region inhaltsstoffe
        /// <summary>
        /// SelectedIndex is -1 while nothing is selected, for example while the data source is
        /// being rebound, and then the columns are left unchanged.
        /// </summary>
        private void cb_Schema_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_Schema.SelectedIndex >= 0)
            {
                this.Schema_Setzen((Inhaltsstoff_Konfig)cb_Schema.SelectedItem);
            }
        }

        /// <summary>
        /// Versteckt die Inhaltstoffspalten der im übergebenen Schema nicht aufgeführten Inhaltsstoffe im
        /// SpeisenplanGrid.
        /// </summary>
        /// <param name="inh_konfig">Schema, das angezeigt werden soll</param>
        private void Schema_Setzen(Inhaltsstoff_Konfig inh_konfig)
        {
            // Hides every nutrient column and then shows again only those listed in the schema,
            // with header, width, number format and order taken from the schema entry. The factors
            // of the shown columns are then passed to the grid.
            string headername;
            string kuerzel = string.Empty;
            Dictionary<String, double> faktorDictionary = new Dictionary<string, double>();
            if (inh_konfig == null)
            {
                return;
            }
            // Frozen columns stay in front. Schema positions are counted from the first column
            // after them.
            int anzahlFixierterSpalten = gv_Speisenplan.Columns.GetColumnCount(DataGridViewElementStates.Frozen);
            // Layout is suspended while many column properties change, and resumed after the loop.
            gv_Speisenplan.SuspendLayout();

            foreach (BLS_Inhaltstoff bls_inh_element in contextSpeisenplan.BLS_InhaltstoffMenge)
            {
                kuerzel = bls_inh_element.Inh_Buchstaben;
                headername = gv_Speisenplan_ColumnName(bls_inh_element.Inh_Buchstaben);
                // A nutrient without a column in the grid is skipped, and no factor is recorded
                // for it.
                if (gv_Speisenplan.Columns.Contains(headername))
                {
                    DataGridViewColumn col = gv_Speisenplan.Columns[headername];
                    col.Visible = false;
                    EntityCollection<TELROBEX.ALLEVIO.DB_Access.Inhaltsstoff_Anzeige> inhaltsstoffAnzeigen = inh_konfig.Inhaltsstoff_Anzeige;
                    Inhaltsstoff_Anzeige ia = inhaltsstoffAnzeigen.Where(ian => ian.Inh_Kuerzel == kuerzel).FirstOrDefault();
                    if (ia != null)
                    {
                        // The header shows the short code over its unit in brackets, split by a
                        // line break.
                        col.HeaderText = kuerzel + "\n[" + ia.Inh_Einheit + "]";
                        // Spaltenweite anhand des Spaltentitels anpassen
                        // Spaltenweite angepasst an MS-Office
                        if (bls_inh_element.Inh_Buchstaben.Length < 4)
                        {
                            // Short codes of up to 3 characters get width 50. Longer codes add 7
                            // per extra character, so a 6-character code gives 50 + 3 * 7 = 71.
                            col.Width = 50;
                        }
                        else
                        {
                            col.Width = 50 + ((bls_inh_element.Inh_Buchstaben.Length - 3) * 7);
                        }
                        col.ToolTipText = bls_inh_element.Inh_Name;
                        int? nachkomma = ia.Inh_Nachkomma;
                        string format = "0";
                        // Decimal places 1 and 2 map to "0.0" and "0.00". Any other value, or
                        // null, keeps the integer format "0".
                        if (nachkomma == 1 && nachkomma != null)
                        {
                            format = "0.0";
                        }
                        if (nachkomma == 2 && nachkomma != null)
                        {
                            format = "0.00";
                        }
                        col.DefaultCellStyle.Format = format;
                        col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        col.Visible = true;
                        //Spaltenreihenfolge wird anhand der Position aus dem Datensatz ermittelt
                        col.DisplayIndex = ia.Position - 1 + anzahlFixierterSpalten;
                        //Kuerzel und Wert für Konfigurierten Eintrag wird in Liste eingetragen in der faktoren zwischengelagert werden

                        faktorDictionary.Add(kuerzel, ia.Faktor);
                    }
                }

            }
            //Faktoren in Aktivegrid übergeben
            gv_Speisenplan.KonfigFaktorAktualisieren(faktorDictionary);
            gv_Speisenplan.ResumeLayout();
        }
        #endregion

        #region Validating
        /// <summary>
        /// Accepts only a positive whole number. An empty box, text Convert.ToInt32 cannot parse or
        /// a value beyond int range, and 0 or negatives all set an error and cancel, which keeps
        /// focus in the box. For example "12" passes, while "0" and "1.5" are rejected.
        /// </summary>
        private void txt_Dauer_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (txt_Dauer.Text != String.Empty)
            {
                try
                {
                    int check = Convert.ToInt32(txt_Dauer.Text);
                    if (check <= 0)
                    {
                        errorProviderSpeisenplan.SetError(txt_Dauer, "Dies ist keine gültige Dauer, Werte kleiner oder gleich Null sind nicht zulässig.");
                        e.Cancel = true;
                    }
                    else
                    {
                        // Passing null clears an error shown by an earlier failed check.
                        errorProviderSpeisenplan.SetError(txt_Dauer, null);
                    }
                }
                catch (Exception)
                {
                    errorProviderSpeisenplan.SetError(txt_Dauer, "Dies ist keine gültige Dauer, es dürfen nur Ganzzahlen verwendet werden.");
                    e.Cancel = true;
                }
            }
            else
            {
                errorProviderSpeisenplan.SetError(txt_Dauer, "Dies ist keine gültige Dauer,, das Feld darf nicht leer gelassen werden");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same rules as the duration box: the head count must be a positive whole number, and an
        /// empty or invalid entry cancels validation and keeps focus.
        /// </summary>
        private void txt_Personenzahl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (txt_Personenzahl.Text != String.Empty)
            {
                try
                {
                    int check = Convert.ToInt32(txt_Personenzahl.Text);
                    if (check <= 0)
                    {
                        errorProviderSpeisenplan.SetError(txt_Personenzahl, "Dies ist keine gültige Personenanzahl, Werte kleiner oder gleich Null sind nicht zulässig.");
                        e.Cancel = true;
                    }
                    else
                    {
                        errorProviderSpeisenplan.SetError(txt_Personenzahl, null);
                    }
                }
                catch (Exception)
                {
                    errorProviderSpeisenplan.SetError(txt_Personenzahl, "Dies ist keine gültige Personenanzahl, es dürfen nur Ganzzahlen verwendet werden.");
                    e.Cancel = true;
                }
            }
            else
            {
                errorProviderSpeisenplan.SetError(txt_Personenzahl, "Dies ist keine gültige Personenanzahl, das Feld darf nicht leer gelassen werden");
                e.Cancel = true;
            }
        }
        #endregion


        #region speisenplangriddaten
        /// <summary>
        /// Ändert die Hintergrundfarbe der aktiven Zelle in Blau
        /// </summary>
        private void gv_Speisenplan_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Every cell is formatted, so non-current cells are reset to the default selection
            // colour; only the cell at the current row and column gets SteelBlue. Without a
            // current cell nothing is changed.
            if (gv_Speisenplan.CurrentCell != null)
            {
                if (e.RowIndex == gv_Speisenplan.CurrentCell.RowIndex & e.ColumnIndex == gv_Speisenplan.CurrentCell.ColumnIndex)
                {
                    e.CellStyle.SelectionBackColor = System.Drawing.Color.SteelBlue;
                }
                else
                {
                    e.CellStyle.SelectionBackColor = gv_Speisenplan.DefaultCellStyle.SelectionBackColor;
                }
            }
        }
        #endregion

        private void btn_Detailansicht_Click(object sender, EventArgs e)
        {
            // Each click toggles the first panel of splitContainer1 between collapsed and shown.
            this.splitContainer1.Panel1Collapsed = !this.splitContainer1.Panel1Collapsed;
        }
    }
}
