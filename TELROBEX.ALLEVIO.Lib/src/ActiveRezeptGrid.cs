/*
 * Extends the WinForms DataGridView into an editable recipe ingredient list with a linear
 * undo/redo history, and its rows are ActiveRezeptGridRow objects held in a binding list.
 * Insertions go through insertActiveGridRowWithLog, which places the row relative to the current
 * selection, and removals go through removeActiveGridRow; outside undo and redo, both record an
 * Add or Remove entry through notifyAction. Amount and portion edits are checked in
 * OnCellValidating, which rescales the partner value and logs a Modify entry carrying the ratio of
 * new to old. Undo and redo replay entries through the same insert, remove and rescale methods
 * with logAktion set, so the replay is not logged, and they use the selection to steer where
 * cloned rows land.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using TELROBEX.ALLEVIO.DB_Access;
using WF = System.Windows.Forms;

namespace TELROBEX.ALLEVIO.Lib
{
    public class ActiveRezeptGrid : DataGridView
    {
        /// <summary>
        /// Number of history entries currently applied, and the index of the entry that redo would
        /// replay next; it equals aktionsliste.Count unless actions were undone.
        /// </summary>
        private int aktionspointer;
        /// <summary>
        /// Value of aktionspointer at the last acceptChanges call; hasChanges compares against it.
        /// </summary>
        private int abgespeichertPointer;
        /// <summary>
        /// Set only while undo or redo replays an entry, so the inserts, removals and rescales it
        /// performs add no new history entries.
        /// </summary>
        private bool logAktion;

        /// <summary>
        /// Rows in grid order; the index-based code reads this.Rows[i] right after changing this
        /// list, so it assumes the grid rows mirror it one to one.
        /// </summary>
        public BindingList<ActiveRezeptGridRow> activeGridRows = new BindingList<ActiveRezeptGridRow>();
        /// <summary>
        /// Undo history, oldest first; entries hold row objects by reference, so an Add or Modify
        /// entry that points at a live row sees later changes made to that row.
        /// </summary>
        private List<ActionLogRezept> aktionsliste = new List<ActionLogRezept>();

        public Inhaltsstoff_Konfig inh_konfig_akt;

        /// <summary>
        /// Holds only factors that do not round to 1.0 at one decimal; KonfigFaktorAktualisieren
        /// keeps it that way.
        /// </summary>
        public Dictionary<string, double> konfigVector = new Dictionary<string, double>();

        public ActiveRezeptGrid()
        {
           
        }

        /// <summary>
        /// Fügt dem Grid eine neue Zutat hinzu
        /// </summary>
        /// <param name="lm_id">ID Lebensmittel-Tabelle</param>
        public ActiveRezeptGridRow addActiveRezeptGridRow(int? lm_id, int? lmo_id, string schluessel, string bezeichnung, double? menge, double? portion, string einheit, bool istUeberschrift)
        {
            // IDs of 0 are stored as null, so a row created with lm_id 0 is handled like a text
            // row: no nutrient correction, and the cursor goes to the description cell.
            var newGridRow = new ActiveRezeptGridRow
            {
                LM_ID = (lm_id != 0 && lm_id != null) ? lm_id : null,
                LMO_ID = (lmo_id != 0 && lmo_id != null) ? lmo_id : null,
                Schluessel = schluessel,
                Bezeichnung = bezeichnung,
                Menge = menge,
                Portion = portion,
                Einheit = einheit,
                IstUeberschrift = istUeberschrift
            };

            insertActiveGridRowWithLog(newGridRow);

            return newGridRow;
        }

        /// <summary>
        /// Fügt einen Text als Kommentar in den ActiveGrid ein.
        /// </summary>
        public ActiveRezeptGridRow addKommentar(string bezeichnung)
        {
            // A comment is a heading row with no IDs and no amount, so OnCellValidating never
            // rescales it, and insertion puts the cursor on its text.
            var addKommentar = new ActiveRezeptGridRow
            {
                LM_ID = null,
                LMO_ID = null,
                Schluessel = string.Empty,
                Bezeichnung = bezeichnung,
                Menge = null,
                Portion = null,
                Einheit = null,
                IstUeberschrift = true
            };
            insertActiveGridRowWithLog(addKommentar);

            return addKommentar;
        }

        /// <summary>
        /// Klont eine vorhandene activeRezeptGridRow
        /// </summary>
        public ActiveRezeptGridRow cloneActiveGridRow(ActiveRezeptGridRow agr)
        {
            // Copies the eight data properties into a new object and inserts it after the
            // selection; undo of Remove, redo of Add and moveActiveGridRow use it, so the row put
            // back is a new object, not the one a history entry holds.
            var addActiveGridRow = new ActiveRezeptGridRow()
            {
                LM_ID = agr.LM_ID,
                LMO_ID = agr.LMO_ID,
                Schluessel = agr.Schluessel,
                Bezeichnung = agr.Bezeichnung,
                Menge = agr.Menge,
                Portion = agr.Portion,
                Einheit = agr.Einheit,
                IstUeberschrift = agr.IstUeberschrift
            };

            insertActiveGridRowWithLog(addActiveGridRow);

            return addActiveGridRow;
        }
        //wird vom addActiveXXXX verwendet
        private void insertActiveGridRowWithLog(ActiveRezeptGridRow newGridRow)
        {
            // Three cases: with nothing selected the row goes to the top, with the last row
            // selected it is appended, and otherwise it goes just below the first selected row.
            // Example: with 5 rows and row 1 selected, the new row takes index 2.
            int zielIndex = 0;

            //wenn leer einfügen
            if (this.SelectedRows.Count == 0)
            {
                zielIndex = 0;
                activeGridRows.Insert(zielIndex, newGridRow);
            }
            else if (this.Rows.Count == 0 || this.SelectedRows[0].Index + 1 == this.Rows.Count)//wenn das letzte Element markiert ist, hänge an
            {
                zielIndex = this.Rows.Count;
                activeGridRows.Add(newGridRow);
            }
            else //einfügen nach Markierung
            {
                zielIndex = this.SelectedRows[0].Index + 1;
                activeGridRows.Insert(zielIndex, newGridRow);
            }

            // Selecting the new row makes the next insertion go below it, which keeps consecutive
            // additions in order.
            this.SetSelectedRowCore(zielIndex, true);
            this.Rows[zielIndex].Selected = true;

            if (newGridRow.LM_ID != null && newGridRow.LM_ID != 0)
            {
                // A food row passes factor 1 and the new grid row's Tag as target;
                // korrigiereInhaltsstoffe does nothing when that Tag is null.
                korrigiereInhaltsstoffe(1, ((DataGridViewRow)this.Rows[zielIndex].Tag), newGridRow);
                // Food rows open on the amount cell for immediate entry, and other rows open on
                // the description cell.
                this.CurrentCell = this.Rows[zielIndex].Cells["mengeDataGridViewTextBoxColumn"];
            }
            else
            {
                this.CurrentCell = this.Rows[zielIndex].Cells["bezeichnungDataGridViewTextBoxColumn"];
            }
            // Logged with factor 1 and the row object itself; undo removes the row at zielIndex,
            // and redo clones this object back into that position.
            notifyAction(zielIndex, 1, "Add", newGridRow);
        }

        /// <summary>
        /// Clears the selection row by row through SetSelectedRowCore; with nothing selected the
        /// next insertion goes to index 0, which undo and redo rely on to restore a row at the top.
        /// </summary>
        public void unselectAll()
        {
            foreach (DataGridViewRow dataGridColumns in this.SelectedRows)
            {
                this.SetSelectedRowCore(dataGridColumns.Index, false);
            }
        }

        /// <summary>
        /// Removes the row and then inserts a copy through cloneActiveGridRow after selecting the
        /// row at the adjusted destIndex. The move therefore enters history as a Remove followed by
        /// an Add, and it takes two undo steps to reverse.
        /// </summary>
        public void moveActiveGridRow(int sourceIndex, int destIndex)
        {
            if (sourceIndex != destIndex)
            {
                // das zu bewegende Element speichern
                ActiveRezeptGridRow quellZeile = (ActiveRezeptGridRow)this.Rows[sourceIndex].DataBoundItem;

                removeActiveGridRow(sourceIndex);

                if (sourceIndex < destIndex)
                {
                    // Removing a row above the target shifts the target up by one. Example: moving
                    // row 1 to row 4 first removes row 1, so the old row 4 is now at index 3.
                    destIndex--;
                }

                selectRow(destIndex);

                //Annahme: removeActiveGridRow macht ein notifyaction das undo muss aber cloneaktive nicht, daher
                //so gemacht und logaktion vorher nicht auf false setzten
                cloneActiveGridRow(quellZeile);
            }
        }

        public void removeActiveGridRow(int index)
        {
            // Read before removal so the Remove entry can hold the object and undo can clone it
            // back.
            ActiveRezeptGridRow dgvr = (ActiveRezeptGridRow)this.Rows[index].DataBoundItem;
            activeGridRows.RemoveAt(index);
                        
            notifyAction(index, 1, "Remove", dgvr);

            // After the last row is removed the selection falls back by one. Example: with 3 rows,
            // removing index 2 leaves a count of 2, and row 1 is selected. An emptied grid selects
            // nothing.
            if (index >= activeGridRows.Count)
            {
                index--;
            }

            if (activeGridRows.Count > 0)
            {
                selectRow(index);
            }
        }

        /// <summary>
        /// True whenever the applied history count differs from the saved one, so undoing back to
        /// the save point makes it false again.
        /// </summary>
        public Boolean hasChanges
        {
            get { return !(aktionspointer == abgespeichertPointer); }
        }

        /// <summary>
        /// Marks the current state as saved by setting both pointers to the history length; with
        /// deleteHistory true the history is cleared first, so nothing can be undone afterwards.
        /// </summary>
        public void acceptChanges(bool deleteHistory)
        {
            if (deleteHistory == true)
            {
                aktionsliste.Clear();
            }
            aktionspointer = aktionsliste.Count;
            abgespeichertPointer = aktionsliste.Count;
        }
               
        public Boolean CanUndoAction
        {
            get { return aktionspointer > 0; }
        }

        /// <summary>
        /// Steps the pointer back and inverts that entry while logAktion blocks re-logging; an
        /// exception is swallowed after logAktion is cleared, and the pointer stays decremented.
        /// </summary>
        public void undoAction()
        {
            if (aktionspointer != 0)
            {
                try
                {
                    aktionspointer--;
                    logAktion = true;
                    switch (aktionsliste[aktionspointer].OpCode)
                    {
                        case "Add":
                            {
                                // Undo of Add removes the row at its logged index, then selects
                                // the row above it, or nothing at the top, which leaves the
                                // selection where a redo would insert.
                                selectRow(aktionsliste[aktionspointer].StartIndex);
                                removeActiveGridRow(aktionsliste[aktionspointer].StartIndex);
                                if (aktionsliste[aktionspointer].StartIndex == 0)
                                {
                                    this.unselectAll();
                                }
                                else
                                {
                                    selectRow(aktionsliste[aktionspointer].StartIndex - 1);
                                }
                            }
                            break;
                        case "Modify":
                            {
                                selectRow(aktionsliste[aktionspointer].StartIndex);
                                // Undo applies 1/Faktor - 1 as a relative change: a logged factor
                                // of 1.5 gives -1/3, so 150 g becomes 150 + 150 * (-1/3) = 100 g.
                                // A logged factor of 0 restores the kept amount and portion instead.
                                if (aktionsliste[aktionspointer].Faktor == 0)
                                {
                                    ActiveRezeptGridRow ziel = (ActiveRezeptGridRow)this.Rows[aktionsliste[aktionspointer].StartIndex].DataBoundItem;
                                    ziel.Menge = aktionsliste[aktionspointer].AktuelleGridRow.Menge;
                                    ziel.Portion = aktionsliste[aktionspointer].AktuelleGridRow.Portion;
                                }
                                else
                                {
                                    korrigiereInhaltsstoffe(1 / aktionsliste[aktionspointer].Faktor - 1, this.Rows[aktionsliste[aktionspointer].StartIndex], (ActiveRezeptGridRow)this.Rows[aktionsliste[aktionspointer].StartIndex].DataBoundItem);
                                }
                            }
                            break;
                        case "Remove":
                            {
                                // Selecting the row above StartIndex, or clearing the selection
                                // when StartIndex is 0, makes cloneActiveGridRow insert at
                                // StartIndex. Example: StartIndex 3 selects row 2, so the copy
                                // lands at 3.
                                if (aktionsliste[aktionspointer].StartIndex == 0)
                                {
                                    this.unselectAll();
                                }
                                else
                                {
                                    selectRow(aktionsliste[aktionspointer].StartIndex - 1);
                                }
                                cloneActiveGridRow(aktionsliste[aktionspointer].AktuelleGridRow);
                            }
                            break;
                    }
                    logAktion = false;
                }
                catch (Exception)
                {
                    logAktion = false;
                }
            }
        }

        private void notifyAction(int startIndex, double faktor, string opcode, ActiveRezeptGridRow agr)
        {
            // While undo or redo runs, nothing is recorded.
            if (logAktion == false)
            {
                //falls die undo-liste grösser ist als aktionspointer entferne alles dahinter
                if (aktionspointer < aktionsliste.Count)
                {
                    aktionsliste.RemoveRange(aktionspointer, aktionsliste.Count - aktionspointer);
                }
                ActionLogRezept aL = new ActionLogRezept();
                aL.StartIndex = startIndex;
                aL.Faktor = faktor;
                aL.OpCode = opcode;
                aL.AktuelleGridRow = agr;
                aktionsliste.Add(aL);

                // The pointer then equals the list length again, so CanRedoAction is false after
                // any new action.
                aktionspointer++;
            }
        }
        
        public Boolean CanRedoAction
        {
            get { return aktionspointer < aktionsliste.Count; }
        }

        /// <summary>
        /// Replays the entry at aktionspointer and advances the pointer only when no exception
        /// occurs.
        /// </summary>
        public void redoAction()
        {
            if (aktionspointer < aktionsliste.Count)
            {
                try
                {
                    logAktion = true;
                    switch (aktionsliste[aktionspointer].OpCode)
                    {
                        case "Add":
                            {
                                if (aktionsliste[aktionspointer].StartIndex == 0)
                                {
                                    this.unselectAll();
                                }
                                else
                                {
                                    selectRow(aktionsliste[aktionspointer].StartIndex - 1);
                                }
                                cloneActiveGridRow(aktionsliste[aktionspointer].AktuelleGridRow);
                            }
                            break;
                        case "Modify":
                            {
                                selectRow(aktionsliste[aktionspointer].StartIndex);
                                // Redo applies Faktor - 1 as a relative change: a logged factor of
                                // 1.5 gives 0.5, so 100 g becomes 100 + 100 * 0.5 = 150 g, and the
                                // portion follows in the same ratio.
                                korrigiereInhaltsstoffe(aktionsliste[aktionspointer].Faktor - 1, this.Rows[aktionsliste[aktionspointer].StartIndex], (ActiveRezeptGridRow)this.Rows[aktionsliste[aktionspointer].StartIndex].DataBoundItem);
                            }
                            break;
                        case "Remove":
                            {
                                selectRow(aktionsliste[aktionspointer].StartIndex);
                                removeActiveGridRow(aktionsliste[aktionspointer].StartIndex);
                            }
                            break;
                    }
                    aktionspointer++;
                    logAktion = false;
                }
                catch (Exception)
                {
                    logAktion = false;
                }
            }
        }

        /// <summary>
        /// Moves the current cell to the row's description column when the index is in range, then
        /// flags the row as selected so that the next insertion goes below it.
        /// </summary>
        public void selectRow(int index)
        {
            if (index >= 0 && index < this.RowCount)
            {
                this.CurrentCell = this.Rows[index].Cells["bezeichnungDataGridViewTextBoxColumn"];
            }

            this.Rows[index].Selected = true;
        }

        /// <summary>
        /// Runs before an edited cell commits, and only handles amount or portion cells of
        /// non-heading rows that have a food ID. It updates the bound row directly, rescales the
        /// partner value by the ratio new/old, and records that ratio in a Modify entry.
        /// </summary>
        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            //hier wird der Faktor auf 1 gestellt da wir mit return auschecken könnten falls wir etwas (keine Menge auf Überschrift setzen)
            //das ist auch unturfreundlich.
            double eingabewert, eingabewertP, faktor = 1;
            ActiveRezeptGridRow row = (ActiveRezeptGridRow)this.Rows[e.RowIndex].DataBoundItem;
            ActiveRezeptGridRow vorher = null;

            if (!((ActiveRezeptGridRow)this.Rows[e.RowIndex].DataBoundItem).IstUeberschrift)
            {
                if (((ActiveRezeptGridRow)this.Rows[e.RowIndex].DataBoundItem).LM_ID != null && !this.Columns[e.ColumnIndex].ReadOnly)
                {
                    //es ist die MENGE die geändert wird

                    if (this.Columns[e.ColumnIndex].DataPropertyName == "Menge")
                    {
                        // An empty amount (passed as null where the grid parses the text before
                        // this check) counts as 0 g and is rescaled and logged like a typed 0; the
                        // cell itself still commits it empty. A negative or unparsable amount is
                        // rejected and keeps the editor open.
                        if (Convert.ToString(e.FormattedValue) == string.Empty)
                        {
                            eingabewert = 0;
                        }
                        else if (!double.TryParse(e.FormattedValue.ToString(), out eingabewert) || eingabewert < 0)
                        {
                            WF.MessageBox.Show("Ungültige Gewichtsangabe");
                            e.Cancel = true;
                        }

                        if (!e.Cancel)
                        {
                            // During validation the cell still holds the committed old value, so
                            // that value serves as the divisor.
                            double? mengeAlt = (double?)this.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;

                            if (mengeAlt == null)
                            {
                                WF.MessageBox.Show("Fehlerhafte gespeicherte Daten");
                                e.Cancel = true;
                            }
                            else
                            {
                                // Example: 200 g with portion 2, changed to 300 g, gives factor
                                // 1.5 and portion 3.
                                faktor = eingabewert / (double)mengeAlt;

                                // A factor of 0 cannot be reversed, so the old values are kept for undo.
                                if (faktor == 0)
                                {
                                    vorher = new ActiveRezeptGridRow { Menge = mengeAlt, Portion = row.Portion };
                                }

                                row.Portion = (double?)faktor * row.Portion;

                                row.Menge = eingabewert;
                            }
                        }
                    }

                    //es ist die PORTION die geändert wird
                    else if (this.Columns[e.ColumnIndex].DataPropertyName == "Portion")
                    {
                        // A portion must be positive because it becomes the divisor of the next
                        // portion edit on this row.
                        if (!double.TryParse(e.FormattedValue.ToString(), out eingabewertP) || eingabewertP <= 0)
                        {
                            WF.MessageBox.Show("Ungültige Portionsangabe");
                            e.Cancel = true;
                        }
                        else
                        {
                            double? portionAlt = (double?)this.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;

                            if (portionAlt == null)
                            {
                                WF.MessageBox.Show("Fehlerhafte gespeicherte Daten");
                            }
                            else
                            {
                                // Example: portion 2 changed to 4 gives factor 2, so 200 g becomes
                                // 400 g.
                                faktor = (double)eingabewertP / (double)portionAlt;

                                row.Menge = (double?)faktor * row.Menge;

                                row.Portion = eingabewertP;
                            }
                        }
                    }

                    // Only a change whose factor differs from 1 enters the undo list. An unchanged
                    // value or a rejected entry leaves the factor at 1, so nothing is logged.
                    if (faktor != 1)
                    {
                        notifyAction(e.RowIndex, faktor, "Modify", vorher ?? (ActiveRezeptGridRow)this.Rows[e.RowIndex].DataBoundItem);
                    }
                }
            }
            // The base call raises the CellValidating event for other handlers, even when the
            // entry was cancelled.
            base.OnCellValidating(e);
        }

        /// <summary>
        /// Forwards to the bound row behind dgvr, with delta supplying the amount that is scaled by
        /// faktor; a null grid row is ignored.
        /// </summary>
        private void korrigiereInhaltsstoffe(double faktor, DataGridViewRow dgvr, ActiveRezeptGridRow delta)
        {
            if (dgvr != null)
            {
                ((ActiveRezeptGridRow)dgvr.DataBoundItem).rechneInhaltsstoffe(faktor, delta);
            }
        }

        /// <summary>
        /// Adds a heading row only to an empty grid by appending straight to the list without
        /// notifyAction, so the row cannot be undone and does not affect hasChanges.
        /// </summary>
        public void newBlock(Sonderzeile sonderzeile)
        {
            if (this.Rows.Count == 0)
            {
                var addActiveGridRow = new ActiveRezeptGridRow
                {
                    LM_ID = null,
                    LMO_ID =  null,
                    Schluessel = string.Empty,
                    Bezeichnung = sonderzeile.Bezeichnung,
                    Menge = null,
                    Portion = null,
                    Einheit = string.Empty,
                    IstUeberschrift = true
                };
                this.activeGridRows.Add(addActiveGridRow);
            }
        }

        /// <summary>
        /// Merges new factors into konfigVector and treats any value that rounds to 1.0 at one
        /// decimal as neutral: such a value removes an existing key and adds no new one. Example:
        /// 0.96 drops its key, while 1.2 stores it. Keys absent from FaktorVectorNeu stay
        /// unchanged.
        /// </summary>
        public void KonfigFaktorAktualisieren(Dictionary<string, double> FaktorVectorNeu) 
        {
            foreach (KeyValuePair<string, double> kvp in FaktorVectorNeu) 
            {
                bool itemFound = false;

                if (konfigVector.ContainsKey(kvp.Key))
                {
                    itemFound = true;

                    if (Math.Round(kvp.Value, 1) == 1)
                    {
                        konfigVector.Remove(kvp.Key);
                    }
                    else
                    {
                        konfigVector[kvp.Key] = kvp.Value;
                    }
                }

                if (itemFound == false)
                {
                    if (Math.Round(kvp.Value, 1) != 1)
                    {
                        konfigVector.Add(kvp.Key, kvp.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Bound data object for one grid line. Each setter raises PropertyChanged with its
        /// property name, even when the value is unchanged, so bound views can refresh the cell.
        /// The ReadOnly and DisplayName attributes set how bound property descriptors present each
        /// property.
        /// </summary>
        [Serializable]
        public class ActiveRezeptGridRow : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            public ActiveRezeptGridRow()
            {
            }

            private void ActiveGridRow_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged(e.PropertyName);
            }

            private void NotifyPropertyChanged(String name)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }

            private bool istUeberschrift;
            [ReadOnly(true)]
            public bool IstUeberschrift
            {
                get { return istUeberschrift; }
                set { istUeberschrift = value; NotifyPropertyChanged("IstUeberschrift"); }
            }
            
            private int? lM_ID;
            [ReadOnly(true)]
            public int? LM_ID
            {
                get { return lM_ID; }
                set { lM_ID = value; NotifyPropertyChanged("LM_ID"); }
            }
            
            private int? lMO_ID;
            [ReadOnly(true)]
            public int? LMO_ID
            {
                get { return lMO_ID; }
                set { lMO_ID = value; NotifyPropertyChanged("LMO_ID"); }
            }
            
            private string schluessel;
            [DisplayName("Schlüssel"), ReadOnly(true)]
            public string Schluessel
            {
                get { return schluessel; }
                set { schluessel = value; NotifyPropertyChanged("Schluessel"); }
            }
            
            private double? portion;
            [DisplayName("Portion")]
            public double? Portion
            {
                get { return portion; }
                set { portion = value; NotifyPropertyChanged("Portion"); }
            }
            
            private string einheit;
            [ReadOnly(true)]
            public string Einheit
            {
                get { return einheit; }
                set { einheit = value; NotifyPropertyChanged("Einheit"); }
            }

            private string bezeichnung;
            [DisplayName("Lebensmittel")]
            public string Bezeichnung
            {
                get { return bezeichnung; }
                set { bezeichnung = value; NotifyPropertyChanged("Bezeichnung"); }
            }

              private double? menge;
            [DisplayName("Menge [g]")]
            public double? Menge
            {
                get { return menge; }
                set { menge = value;  NotifyPropertyChanged("Menge"); }
            }

            /// <summary>
            /// Adds row.Menge times faktor to this row's amount and scales the portion by the
            /// resulting ratio new/old. Passing the row itself gives relative scaling: 200 g with
            /// portion 2 and faktor 0.5 yields 300 g and portion 3. Nothing changes when row.Menge
            /// is null or faktor is 0.
            /// </summary>
            public void rechneInhaltsstoffe(double faktor, ActiveRezeptGridRow row)
            {
                if (row.Menge != null && faktor != 0)
                {
                    double mengeAlt = Menge != null ? (double)Menge : 0;
                    double mengeNeu = mengeAlt + (double)row.Menge * faktor;
                    double portionAlt = Portion != null ? (double)Portion : 0;
                    double portionNeu = 0;

                    // With no old amount there is no ratio, so the portion stays as it is; a
                    // computed portion of 0 is stored as null.
                    if (Portion != null && mengeAlt != 0)
                    {
                        portionNeu = mengeNeu / mengeAlt * portionAlt;
                        Portion = portionNeu != 0 ? (double?)portionNeu : null;
                    }
                    
                    // The amount is set in both cases, after the portion.
                    Menge = mengeNeu;
                }
            }
        }
    }
}
