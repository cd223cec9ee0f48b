/*
 * Extends DataGridView into an editor for rows bound through activeGridRows. Each grid row's Tag
 * points to the row, usually a sum row (IstSummenzeile), that accumulates its Menge and content
 * values. Row changes push a row's contribution up that Tag chain through korrigiereInhaltsstoffe:
 * factor -1 before a row leaves, and factor 1 in OnRowsAdded once it arrives. Adds, removals and
 * Menge or Portion edits are logged by notifyAction into a list that undoAction and redoAction
 * walk with a pointer. Placement follows the current selection, which newBlock and
 * GridRowSelektierenFuerEinfuegenSonderzeile adjust for nested blocks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Linq;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.TELROBEXSystem;

namespace TELROBEX.ALLEVIO.Lib
{
    [System.Reflection.Obfuscation(ApplyToMembers = false)]
    public class ActiveGrid : DataGridView
    {
        /// <summary>
        /// Number of logged actions currently applied. redoAction replays the entry at this index,
        /// and undoAction reverts the entry just below it.
        /// </summary>
        private int aktionspointer;
        /// <summary>
        /// Value of aktionspointer at the last acceptChanges; hasChanges compares against it.
        /// </summary>
        private int abgespeichertPointer;
        /// <summary>
        /// Set while undoAction or redoAction replay an entry, so that the add, remove and modify
        /// hooks the replay triggers do not log new entries through notifyAction.
        /// </summary>
        private bool logAktion;
        public Inhaltsstoff_Konfig inh_konfig_akt;
        /// <summary>
        /// Bound list behind the grid. The methods insert into and remove from this list and then
        /// read the result back through Rows, using the same index for both.
        /// </summary>
        public BindingList<ActiveGridRow> activeGridRows = new BindingList<ActiveGridRow>();
        /// <summary>
        /// Undo history in order of execution. Entries at or above aktionspointer form the redo
        /// tail, which is dropped as soon as a new action is logged.
        /// </summary>
        private List<ActionLog> aktionsliste = new List<ActionLog>();
        /// <summary>
        /// Per-key scale factors for content values; a missing key means factor 1.
        /// addActiveGridRow, addDachReferenz and aktualisiereInhaltStoffe divide incoming values by
        /// these factors, and vervollstaendigeInhaltsstoffe multiplies them back in when it derives
        /// values.
        /// </summary>
        public Dictionary<string, double> konfigVector = new Dictionary<string, double>();

        public ActiveGrid()
        {
        }

        /// <summary>
        /// Creates a row with an LM_ID; an id, Menge, portion or Gp of 0 is stored as null. The
        /// caller's inhaltsstoffe dictionary is changed in place. Every konfigVector key must exist
        /// in it, else the indexer throws KeyNotFoundException, and each such value is divided by
        /// its factor: 10 with factor 2 becomes 5. Inserting into activeGridRows makes the grid
        /// raise OnRowsAdded, which links the row, updates totals and logs an Add.
        /// </summary>
        public ActiveGridRow addActiveGridRow(int? lm_id, int? lmo_id, string schluessel, string bezeichnung, double? menge, double? portion, string einheit, double? gp, bool istUeberschrift, bool istSummenzeile, Dictionary<string, double> inhaltsstoffe)
        {
            ActiveGridRow agr = new ActiveGridRow();
            agr.LM_ID = lm_id == 0 ? null : lm_id;
            agr.LMO_ID = lmo_id == 0 ? null : lmo_id;
            agr.Schluessel = schluessel;
            agr.Bezeichnung = bezeichnung;
            agr.Menge = menge == 0 ? null : menge;
            agr.Portion = portion == 0 ? null : portion;
            agr.Einheit = einheit;
            agr.Gp = gp == 0 ? null : gp;
            agr.IstUeberschrift = istUeberschrift;
            agr.IstSummenzeile = istSummenzeile;
            if (inhaltsstoffe != null)
            {
                foreach (KeyValuePair<string, double> faktor in konfigVector)
                {
                    inhaltsstoffe[faktor.Key] = inhaltsstoffe[faktor.Key] / faktor.Value;
                }
                agr.InhaltstoffeSetzen(inhaltsstoffe);
                // Receives the argument menge as given, so a Menge of 0 reaches this call as 0
                // even though the row stores null.
                agr.rechneInhaltsstoffMenge(menge);
            }
            // Append when the grid is empty, nothing is selected or the last row is selected;
            // otherwise insert just below the selected row. addKommentar, addDachReferenz and
            // cloneActiveGridRow use the same rule.
            if (Rows.Count == 0 || SelectedRows.Count == 0 || SelectedRows[0].Index + 1 == Rows.Count)
            {
                activeGridRows.Add(agr);
            }
            else
            {
                activeGridRows.Insert(SelectedRows[0].Index + 1, agr);
            }
            return agr;
        }

        /// <summary>
        /// Adds a free-text row with no ids, amounts or ZeilenTyp. Style and colours are applied
        /// only when supplied. Because Menge is null, the total update in OnRowsAdded skips the
        /// Menge and Portion part for this row.
        /// </summary>
        public ActiveGridRow addKommentar(string bezeichnung, FontStyle? style, Color? backgroundColor, Color? foregroundColor)
        {
            ActiveGridRow agr = new ActiveGridRow();
            agr.LM_ID = null;
            agr.LMO_ID = null;
            agr.Schluessel = string.Empty;
            agr.Bezeichnung = bezeichnung;
            agr.Menge = null;
            agr.Portion = null;
            agr.Einheit = null;
            agr.IstUeberschrift = false;
            agr.IstSummenzeile = false;
            agr.ZeilenTyp = null;
            if (style.HasValue)
            {
                agr.Style = style.Value;
            }
            if (backgroundColor.HasValue)
            {
                agr.BackgroundColor = backgroundColor.Value;
            }
            if (foregroundColor.HasValue)
            {
                agr.ForegroundColor = foregroundColor.Value;
            }
            if (Rows.Count == 0 || SelectedRows.Count == 0 || SelectedRows[0].Index + 1 == Rows.Count)
            {
                activeGridRows.Add(agr);
            }
            else
            {
                activeGridRows.Insert(SelectedRows[0].Index + 1, agr);
            }
            return agr;
        }

        /// <summary>
        /// Adds a Referenzzeile row that carries content values but no Menge. It divides the
        /// caller's dictionary by konfigVector in place, as addActiveGridRow does, but does not
        /// call rechneInhaltsstoffMenge.
        /// </summary>
        public ActiveGridRow addDachReferenz(string bezeichnung, Dictionary<string, double> inhaltsstoffe)
        {
            ActiveGridRow agr = new ActiveGridRow();
            agr.LM_ID = null;
            agr.LMO_ID = null;
            agr.Schluessel = string.Empty;
            agr.Bezeichnung = bezeichnung;
            agr.Menge = null;
            agr.Portion = null;
            agr.Einheit = string.Empty;
            agr.IstUeberschrift = false;
            agr.IstSummenzeile = false;
            agr.ZeilenTyp = Sonderzeile.Typ.Referenzzeile;
            if (inhaltsstoffe != null)
            {
                foreach (KeyValuePair<string, double> faktor in konfigVector)
                {
                    inhaltsstoffe[faktor.Key] = inhaltsstoffe[faktor.Key] / faktor.Value;
                }
                agr.InhaltstoffeSetzen(inhaltsstoffe);
            }
            if (Rows.Count == 0 || SelectedRows.Count == 0 || SelectedRows[0].Index + 1 == Rows.Count)
            {
                activeGridRows.Add(agr);
            }
            else
            {
                activeGridRows.Insert(SelectedRows[0].Index + 1, agr);
            }
            return agr;
        }

        /// <summary>
        /// Builds a new row from agr's fields and content values and places it below the selection.
        /// Undo, redo and the move methods re-create rows this way, so the new row gets its Tag and
        /// totals afresh in OnRowsAdded and does not inherit them from agr.
        /// </summary>
        public ActiveGridRow cloneActiveGridRow(ActiveGridRow agr)
        {
            ActiveGridRow kopie = new ActiveGridRow();
            kopie.LM_ID = agr.LM_ID;
            kopie.LMO_ID = agr.LMO_ID;
            kopie.Schluessel = agr.Schluessel;
            kopie.Bezeichnung = agr.Bezeichnung;
            kopie.Menge = agr.Menge;
            kopie.Gp = agr.Gp;
            kopie.Portion = agr.Portion;
            kopie.Einheit = agr.Einheit;
            kopie.IstUeberschrift = agr.IstUeberschrift;
            kopie.IstSummenzeile = agr.IstSummenzeile;
            kopie.BackgroundColor = agr.BackgroundColor;
            kopie.ForegroundColor = agr.ForegroundColor;
            kopie.AnteilTageszufuhr = agr.AnteilTageszufuhr;
            kopie.ZeilenTyp = agr.ZeilenTyp;
            kopie.Style = agr.Style;
            kopie.InhaltstoffeSetzen(agr.NewInhaltstoffeDictionary());
            if (Rows.Count == 0 || SelectedRows.Count == 0 || SelectedRows[0].Index + 1 == Rows.Count)
            {
                activeGridRows.Add(kopie);
            }
            else
            {
                activeGridRows.Insert(SelectedRows[0].Index + 1, kopie);
            }
            return kopie;
        }

        /// <summary>
        /// Moves one row by removing it and inserting a rebuilt one. Its contribution is subtracted
        /// from its ancestors, it is removed and logged as Remove, and the copy placed below
        /// destIndex is logged as Add by OnRowsAdded, so one move takes two undo steps. Example:
        /// moving from 2 to 5 removes index 2, the target row shifts to 4 and the copy lands at 5.
        /// </summary>
        public void moveActiveGridRow(int sourceIndex, int destIndex)
        {
            // Must run before RemoveAt, while Rows[sourceIndex] still holds the row and its Tag.
            korrigiereInhaltsstoffe(-1, (DataGridViewRow)Rows[sourceIndex].Tag, (ActiveGridRow)Rows[sourceIndex].DataBoundItem);
            ActiveGridRow agr = (ActiveGridRow)Rows[sourceIndex].DataBoundItem;
            activeGridRows.RemoveAt(sourceIndex);
            // Selection falls back to the preceding row, or stays at 0. This index is what the
            // Remove entry records, which is why redo removes StartIndex + 1.
            if (sourceIndex > 0)
            {
                sourceIndex--;
            }
            if (activeGridRows.Count > 0)
            {
                selectRow(sourceIndex);
            }
            notifyAction(sourceIndex, 1, "Remove", agr);
            if (sourceIndex < destIndex)
            {
                destIndex--;
            }
            selectRow(destIndex);
            cloneActiveGridRow(agr);
        }

        /// <summary>
        /// Moves a whole block when the source row is a heading or sum row; for other rows nothing
        /// happens. Rows are removed one by one. Each non-sum heading is rebuilt at the target with
        /// newBlock, which creates a fresh heading and sum row, and rows with an LM_ID are rebuilt
        /// with cloneActiveGridRow. Sum rows, blank rows and comment rows from the old block are
        /// not re-inserted.
        /// </summary>
        public void moveBlock(int sourceIndex, int destIndex)
        {
            int startIndex = -1;
            int anzahl = -1;
            DataGridViewRow zielRow = Rows[destIndex];
            DataGridViewRow summenRow, ersteRow;
            ActiveGridRow quelle = (ActiveGridRow)Rows[sourceIndex].DataBoundItem;
            if (quelle.IstUeberschrift)
            {
                if (quelle.IstSummenzeile)
                {
                    summenRow = Rows[sourceIndex];
                }
                else
                {
                    summenRow = (DataGridViewRow)Rows[sourceIndex].Tag;
                }
                startIndex = 0;
                // The first row, scanning from 0, whose Tag is summenRow is taken as the block
                // start; the check further down requires it to be a heading.
                while (Rows[startIndex].Tag != summenRow)
                {
                    startIndex++;
                }
                // Example: a start of 4 and a sum row at 9 give 6 rows. A following non-heading
                // row with no LM_ID and an empty Bezeichnung, the blank separator, raises this to
                // 7.
                anzahl = summenRow.Index - startIndex + 1;
                if (Rows.Count > summenRow.Index + 1 && !((ActiveGridRow)Rows[summenRow.Index + 1].DataBoundItem).IstUeberschrift)
                {
                    ActiveGridRow folgeZeile = (ActiveGridRow)Rows[summenRow.Index + 1].DataBoundItem;
                    if (!folgeZeile.LM_ID.HasValue && folgeZeile.Bezeichnung == string.Empty)
                    {
                        anzahl++;
                    }
                }
                // A target inside the block itself is refused.
                if (destIndex >= startIndex && destIndex <= summenRow.Index)
                {
                    MessageBox.Show("Abschnitt darf nicht in den gleichen Abschnitt verschoben werden");
                    return;
                }
                ersteRow = Rows[startIndex];
                if (!((ActiveGridRow)ersteRow.DataBoundItem).IstUeberschrift)
                {
                    MessageBox.Show("erste Zeile im Quellblock  ist keine Überschrift");
                    return;
                }
                // The block total held in its sum row is subtracted from the rows above it once,
                // here. The per-row RemoveAt calls below therefore change no totals.
                korrigiereInhaltsstoffe(-1, (DataGridViewRow)summenRow.Tag, (ActiveGridRow)summenRow.DataBoundItem);
                DataGridViewRow aktuelleRow = Rows[startIndex];
                zielRow = Rows[destIndex];
                // zielRow is tracked as a row object because each RemoveAt shifts indices; its
                // current Index is read again on every pass.
                for (int zaehler = 0; zaehler < anzahl; zaehler++)
                {
                    startIndex = aktuelleRow.Index;
                    ActiveGridRow agr = (ActiveGridRow)aktuelleRow.DataBoundItem;
                    activeGridRows.RemoveAt(startIndex);
                    // If the removed row was the last one, step back so the reference to the next
                    // row stays in range.
                    if (Rows.Count == startIndex)
                    {
                        startIndex--;
                    }
                    aktuelleRow = Rows[startIndex];
                    if (startIndex > 0)
                    {
                        startIndex--;
                    }
                    notifyAction(startIndex, 1, "Remove", agr);
                    destIndex = zielRow.Index;
                    selectRow(destIndex);
                    // newBlock ends by inserting the new heading, and OnRowsAdded selects it. The
                    // following rows with an LM_ID are therefore inserted below that heading and
                    // take its Tag, the new sum row, as their parent.
                    if (agr.IstUeberschrift && !agr.IstSummenzeile)
                    {
                        newBlock(new Sonderzeile(0, agr.ZeilenTyp.Value, agr.Bezeichnung, agr.Style, agr.ForegroundColor, agr.BackgroundColor, agr.AnteilTageszufuhr));
                        zielRow = SelectedRows[0];
                    }
                    else if (!agr.IstUeberschrift && agr.LM_ID.HasValue)
                    {
                        cloneActiveGridRow(agr);
                    }
                }
            }
        }

        /// <summary>
        /// Subtracts the row's contribution from its ancestors and removes the row. It then selects
        /// the preceding row if any rows remain and logs a Remove with that preceding index; undo
        /// re-inserts a copy below it.
        /// </summary>
        public void removeActiveGridRow(int index)
        {
            // Totals are corrected before RemoveAt, while the row's Tag is still reachable.
            korrigiereInhaltsstoffe(-1, (DataGridViewRow)Rows[index].Tag, (ActiveGridRow)Rows[index].DataBoundItem);
            ActiveGridRow agr = (ActiveGridRow)Rows[index].DataBoundItem;
            activeGridRows.RemoveAt(index);
            if (index > 0)
            {
                index--;
            }
            if (activeGridRows.Count > 0)
            {
                selectRow(index);
            }
            notifyAction(index, 1, "Remove", agr);
        }

        protected override void OnRowsRemoved(DataGridViewRowsRemovedEventArgs e)
        {
            base.OnRowsRemoved(e);
        }

        /// <summary>
        /// Mono's DataGridView appends the row of an item added to the bound list at the end and
        /// raises no RowsAdded for it. Under Mono the grid's list manager is therefore also
        /// watched here, after the grid itself: the new row is moved to the item's index, and
        /// Rows.Insert then raises OnRowsAdded as .NET does.
        /// </summary>
        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
            if (Type.GetType("Mono.Runtime") != null && DataSource != null)
            {
                CurrencyManager liste = (CurrencyManager)BindingContext[DataSource, DataMember];
                // Unsubscribing first keeps a single handler when binding completes more than
                // once.
                liste.ListChanged -= liste_ListChanged;
                liste.ListChanged += liste_ListChanged;
            }
        }

        private void liste_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                DataGridViewRow zeile = Rows[Rows.Count - 1];
                Rows.Remove(zeile);
                Rows.Insert(e.NewIndex, zeile);
            }
        }

        /// <summary>
        /// True whenever the undo pointer differs from the position recorded by acceptChanges, so
        /// undoing past the saved state also counts as a change. Example: saved at 3, one undo
        /// gives 2 and true, and a redo returns to 3 and false.
        /// </summary>
        public bool hasChanges
        {
            get { return aktionspointer != abgespeichertPointer; }
        }

        /// <summary>
        /// Marks the current position as saved. With deleteHistory the log is emptied first, so
        /// both pointers become 0 and nothing can be undone or redone.
        /// </summary>
        public void acceptChanges(bool deleteHistory)
        {
            if (deleteHistory)
            {
                aktionsliste.Clear();
            }
            aktionspointer = aktionsliste.Count;
            abgespeichertPointer = aktionsliste.Count;
        }

        public bool CanUndoAction
        {
            get { return aktionspointer > 0; }
        }

        /// <summary>
        /// Reverts the entry below aktionspointer. An Add is undone by removing the row at its
        /// index, a Modify by scaling the row with the inverse factor, and a Remove by inserting a
        /// copy of the stored row below the selected StartIndex. logAktion keeps these replays out
        /// of the log, and an exception is swallowed after the flag is reset.
        /// </summary>
        public void undoAction()
        {
            if (aktionspointer != 0)
            {
                try
                {
                    aktionspointer--;
                    logAktion = true;
                    ActionLog aktion = aktionsliste[aktionspointer];
                    if (activeGridRows.Count > 0)
                    {
                        selectRow(aktion.StartIndex);
                    }
                    switch (aktion.OpCode)
                    {
                        case "Add":
                            removeActiveGridRow(aktion.StartIndex);
                            break;
                        case "Modify":
                            // Example: a Modify logged with factor 2 is undone with 1/2 - 1 =
                            // -0.5. A row at 300 g loses 150 g, and each of its ancestors loses
                            // the same 150 g.
                            korrigiereInhaltsstoffe(1 / aktion.Faktor - 1, Rows[aktion.StartIndex], (ActiveGridRow)Rows[aktion.StartIndex].DataBoundItem);
                            break;
                        case "Remove":
                            cloneActiveGridRow(aktion.AktuelleGridRow);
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

        /// <summary>
        /// Appends an entry unless a replay is running. Any redo tail above aktionspointer is
        /// discarded first, so a new action after an undo makes the undone entries unreachable.
        /// </summary>
        private void notifyAction(int startIndex, double faktor, string opcode, ActiveGridRow agr)
        {
            if (!logAktion)
            {
                if (aktionspointer < aktionsliste.Count)
                {
                    aktionsliste.RemoveRange(aktionspointer, aktionsliste.Count - aktionspointer);
                }
                ActionLog aktion = new ActionLog();
                aktion.StartIndex = startIndex;
                aktion.Faktor = faktor;
                aktion.OpCode = opcode;
                aktion.AktuelleGridRow = agr;
                aktionsliste.Add(aktion);
                aktionspointer++;
            }
        }

        public bool CanRedoAction
        {
            get { return aktionspointer < aktionsliste.Count; }
        }

        /// <summary>
        /// Replays the entry at aktionspointer and advances the pointer only when the replay
        /// completes. A Remove is replayed at StartIndex + 1 because removeActiveGridRow records
        /// the index of the preceding row. An Add selects StartIndex - 1 so that the clone lands at
        /// StartIndex.
        /// </summary>
        public void redoAction()
        {
            if (aktionspointer < aktionsliste.Count)
            {
                try
                {
                    logAktion = true;
                    ActionLog aktion = aktionsliste[aktionspointer];
                    switch (aktion.OpCode)
                    {
                        case "Add":
                            if (activeGridRows.Count > 0 && aktion.StartIndex > 0)
                            {
                                selectRow(aktion.StartIndex - 1);
                            }
                            cloneActiveGridRow(aktion.AktuelleGridRow);
                            break;
                        case "Modify":
                            if (activeGridRows.Count > 0)
                            {
                                selectRow(aktion.StartIndex);
                            }
                            // Reapplies the logged factor. For factor 2, faktor - 1 = 1, so the
                            // row's current Menge is added once more to the row and to its
                            // ancestors.
                            korrigiereInhaltsstoffe(aktion.Faktor - 1, Rows[aktion.StartIndex], (ActiveGridRow)Rows[aktion.StartIndex].DataBoundItem);
                            break;
                        case "Remove":
                            if (activeGridRows.Count > 0 && aktion.StartIndex + 1 < activeGridRows.Count)
                            {
                                selectRow(aktion.StartIndex + 1);
                            }
                            removeActiveGridRow(aktion.StartIndex + 1);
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
        /// Makes the row current through its schluesselDataGridViewTextBoxColumn cell, so that
        /// column must exist. The insertion code reads SelectedRows afterwards to decide where new
        /// rows go.
        /// </summary>
        public void selectRow(int index)
        {
            CurrentCell = Rows[index].Cells["schluesselDataGridViewTextBoxColumn"];
            Rows[index].Selected = true;
        }

        /// <summary>
        /// For non-heading rows with an LM_ID, turns an edit of Menge or Portion into a factor
        /// new/old, applies it to the row and its ancestors, and logs a Modify. Example: Menge 150
        /// edited to 300 gives faktor 2, and korrigiereInhaltsstoffe(1, ...) adds 150 to each
        /// ancestor and raises the row to 300. Invalid or non-positive input cancels the edit; an
        /// empty Menge leaves faktor at 1, so nothing is recalculated or logged.
        /// </summary>
        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            double neueMenge, neuePortion;
            double? alteMenge, altePortion;
            double faktor = 1;
            ActiveGridRow agr = (ActiveGridRow)Rows[e.RowIndex].DataBoundItem;
            if (!agr.IstUeberschrift && agr.LM_ID.HasValue)
            {
                if (Columns[e.ColumnIndex].DataPropertyName == "Menge")
                {
                    if (e.FormattedValue.ToString() == string.Empty)
                    {
                        neueMenge = 0;
                    }
                    else if (!double.TryParse(e.FormattedValue.ToString(), out neueMenge) || neueMenge <= 0)
                    {
                        MessageBox.Show("Ungültige Gewichtsangabe");
                        e.Cancel = true;
                    }
                    else
                    {
                        // During validation the cell still holds the committed old value while
                        // FormattedValue holds the typed one, so the old value serves as the
                        // divisor.
                        alteMenge = (double?)Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                        if (!alteMenge.HasValue)
                        {
                            MessageBox.Show("Fehlerhafte gespeicherte Daten");
                            e.Cancel = true;
                        }
                        else
                        {
                            faktor = neueMenge / alteMenge.Value;
                        }
                    }
                }
                else if (Columns[e.ColumnIndex].DataPropertyName == "Portion")
                {
                    if (!double.TryParse(e.FormattedValue.ToString(), out neuePortion) || neuePortion <= 0)
                    {
                        MessageBox.Show("Ungültige Portionsangabe");
                        e.Cancel = true;
                    }
                    else
                    {
                        altePortion = (double?)Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                        // For Portion, a missing old value only shows the message; the edit is not
                        // cancelled and faktor stays 1.
                        if (!altePortion.HasValue)
                        {
                            MessageBox.Show("Fehlerhafte gespeicherte Daten");
                        }
                        else
                        {
                            faktor = neuePortion / altePortion.Value;
                        }
                    }
                }
                // When faktor is still 1, because the value is unchanged, the edit was cancelled
                // or Menge was emptied, totals and log stay untouched.
                if (faktor != 1)
                {
                    korrigiereInhaltsstoffe(faktor - 1, Rows[e.RowIndex], agr);
                    notifyAction(e.RowIndex, faktor, "Modify", agr);
                }
            }
            base.OnCellValidating(e);
        }

        /// <summary>
        /// Links each new row into the hierarchy through Tag, applies its colours and font, adds
        /// its content to the Tag chain, selects it and logs an Add. With nothing selected, Tag
        /// stays null and no totals change.
        /// </summary>
        protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e)
        {
            base.OnRowsAdded(e);
            if (e.RowIndex >= 0 && e.RowCount > 0)
            {
                for (int index = e.RowIndex; index < e.RowIndex + e.RowCount; index++)
                {
                    ActiveGridRow agr = (ActiveGridRow)Rows[index].DataBoundItem;
                    if (SelectedRows.Count != 0)
                    {
                        // The selected row becomes the parent when it is a sum row below the new
                        // row, as when newBlock inserts a heading above its own sum row, or when
                        // it sits at index 1. Otherwise the new row takes the selected row's
                        // parent and becomes its sibling.
                        if ((((ActiveGridRow)SelectedRows[0].DataBoundItem).IstSummenzeile && SelectedRows[0].Index > index) || SelectedRows[0].Index == 1)
                        {
                            Rows[index].Tag = Rows[SelectedRows[0].Index];
                        }
                        else
                        {
                            Rows[index].Tag = SelectedRows[0].Tag;
                        }
                    }
                    Rows[index].DefaultCellStyle.BackColor = agr.BackgroundColor;
                    Rows[index].DefaultCellStyle.ForeColor = agr.ForegroundColor;
                    Rows[index].DefaultCellStyle.Font = new Font(this.Font, agr.Style);
                    // The parent is passed, not the new row, so the row's own values are not added
                    // to themselves; each ancestor up the chain adds them once.
                    korrigiereInhaltsstoffe(1, (DataGridViewRow)Rows[index].Tag, agr);
                    // Selecting the new row makes it the anchor for the next insertion. newBlock
                    // relies on this when it reads SelectedRows after adding rows.
                    SetSelectedRowCore(index, true);
                    Rows[index].Selected = true;
                    CurrentCell = Rows[index].Cells["schluesselDataGridViewTextBoxColumn"];
                    notifyAction(index, 1, "Add", agr);
                }
            }
        }

        /// <summary>
        /// Replaces the data of an existing row but keeps its Menge. The old contribution is
        /// removed from the row and its ancestors, the new values are set, Portion is derived as
        /// menge / Gp, and the new contribution is added back to the ancestors. Example: Menge 250
        /// with Gp 125 gives Portion 2; a Gp of 0 or null gives a null Portion. This change is not
        /// logged for undo.
        /// </summary>
        public void aktualisiereInhaltStoffe(DataGridViewRow dgvr, double? gp, string schluessel, string bezeichnung, string einheit, Dictionary<string, double> inhaltsstoffe)
        {
            ActiveGridRow agr = (ActiveGridRow)dgvr.DataBoundItem;
            // Saved first, because the -1 correction below also applies to the row itself and sets
            // its Menge to 0.
            double? menge = agr.Menge;
            korrigiereInhaltsstoffe(-1, dgvr, agr);
            agr.Gp = gp == 0 ? null : gp;
            agr.Bezeichnung = bezeichnung;
            agr.Schluessel = schluessel;
            agr.Menge = menge;
            agr.Portion = menge / agr.Gp;
            agr.Einheit = einheit;
            if (inhaltsstoffe != null)
            {
                foreach (KeyValuePair<string, double> faktor in konfigVector)
                {
                    inhaltsstoffe[faktor.Key] = inhaltsstoffe[faktor.Key] / faktor.Value;
                }
                agr.InhaltstoffeSetzen(inhaltsstoffe);
                agr.rechneInhaltsstoffMenge(menge);
            }
            // The add-back goes only up the parent chain, because the row's own values were set
            // directly just above.
            if (dgvr.Tag != null)
            {
                korrigiereInhaltsstoffe(1, (DataGridViewRow)dgvr.Tag, agr);
            }
        }

        /// <summary>
        /// Applies faktor times delta's values to dgvr and to every row above it through Tag, each
        /// row using its own grid's konfigVector. The recursion reaches the topmost ancestor first
        /// and updates dgvr last. When dgvr is delta's own row, the ancestors therefore see delta's
        /// Menge before it is scaled. Factor 1 adds, -1 subtracts, and faktor - 1 rescales a row by
        /// faktor.
        /// </summary>
        private void korrigiereInhaltsstoffe(double faktor, DataGridViewRow dgvr, ActiveGridRow delta)
        {
            if (dgvr != null)
            {
                if (dgvr.Tag != null)
                {
                    korrigiereInhaltsstoffe(faktor, (DataGridViewRow)dgvr.Tag, delta);
                }
                ((ActiveGridRow)dgvr.DataBoundItem).rechneInhaltsstoffe(faktor, delta, ((ActiveGrid)dgvr.DataGridView).konfigVector);
            }
        }

        /// <summary>
        /// Inserts block structure at the selection. On an empty grid it adds one row flagged as
        /// both heading and sum row, which heads the hierarchy. For the enum's default type or
        /// Kommentar it adds a single styled row with an empty Bezeichnung below the adjusted
        /// selection. For other types it adds a heading and a Summe row, plus blank separator rows
        /// where the block would follow a sum row or precede a heading.
        /// </summary>
        public void newBlock(Sonderzeile sonderzeile)
        {
            // With rows present but none selected there is no anchor, so nothing is inserted.
            if (Rows.Count != 0 && SelectedRows.Count == 0)
            {
                return;
            }
            if (Rows.Count == 0)
            {
                ActiveGridRow ersteZeile = new ActiveGridRow();
                ersteZeile.LM_ID = null;
                ersteZeile.LMO_ID = null;
                ersteZeile.Schluessel = string.Empty;
                ersteZeile.Bezeichnung = sonderzeile.Bezeichnung;
                ersteZeile.Menge = null;
                ersteZeile.Portion = null;
                ersteZeile.Einheit = string.Empty;
                ersteZeile.IstUeberschrift = true;
                ersteZeile.IstSummenzeile = true;
                ersteZeile.BackgroundColor = sonderzeile.BackgroundColor;
                ersteZeile.ForegroundColor = sonderzeile.ForegroundColor;
                ersteZeile.Style = sonderzeile.Style;
                ersteZeile.ZeilenTyp = sonderzeile.Zeilentyp;
                activeGridRows.Add(ersteZeile);
                return;
            }
            if (sonderzeile.Zeilentyp == default(Sonderzeile.Typ) || sonderzeile.Zeilentyp == Sonderzeile.Typ.Kommentar)
            {
                // This check may move the selection up the hierarchy, or refuse the insertion
                // outright.
                if (!GridRowSelektierenFuerEinfuegenSonderzeile(sonderzeile))
                {
                    return;
                }
                ActiveGridRow einzelZeile = new ActiveGridRow();
                einzelZeile.LM_ID = null;
                einzelZeile.LMO_ID = null;
                einzelZeile.Schluessel = string.Empty;
                einzelZeile.Bezeichnung = string.Empty;
                einzelZeile.Menge = null;
                einzelZeile.Portion = null;
                einzelZeile.Einheit = string.Empty;
                einzelZeile.IstUeberschrift = false;
                einzelZeile.IstSummenzeile = false;
                einzelZeile.BackgroundColor = sonderzeile.BackgroundColor;
                einzelZeile.ForegroundColor = sonderzeile.ForegroundColor;
                einzelZeile.Style = sonderzeile.Style;
                einzelZeile.ZeilenTyp = sonderzeile.Zeilentyp;
                int einfuegeIndex = SelectedRows[0].Index;
                if (einfuegeIndex + 1 == Rows.Count)
                {
                    activeGridRows.Add(einzelZeile);
                    return;
                }
                activeGridRows.Insert(einfuegeIndex + 1, einzelZeile);
                return;
            }
            if (!GridRowSelektierenFuerEinfuegenSonderzeile(sonderzeile))
            {
                return;
            }
            ActiveGridRow leerzeile = new ActiveGridRow();
            leerzeile.LM_ID = null;
            leerzeile.LMO_ID = null;
            leerzeile.Schluessel = string.Empty;
            leerzeile.Bezeichnung = string.Empty;
            leerzeile.Menge = null;
            leerzeile.Portion = null;
            leerzeile.Einheit = string.Empty;
            leerzeile.IstUeberschrift = false;
            leerzeile.IstSummenzeile = false;
            ActiveGridRow ueberschrift = new ActiveGridRow();
            ueberschrift.LM_ID = null;
            ueberschrift.LMO_ID = null;
            ueberschrift.Schluessel = string.Empty;
            ueberschrift.Bezeichnung = sonderzeile.Bezeichnung;
            ueberschrift.Menge = null;
            ueberschrift.Portion = null;
            ueberschrift.Einheit = string.Empty;
            ueberschrift.IstUeberschrift = true;
            ueberschrift.IstSummenzeile = false;
            ueberschrift.BackgroundColor = sonderzeile.BackgroundColor;
            ueberschrift.ForegroundColor = sonderzeile.ForegroundColor;
            ueberschrift.Style = sonderzeile.Style;
            ueberschrift.ZeilenTyp = sonderzeile.Zeilentyp;
            ActiveGridRow summenzeile = new ActiveGridRow();
            summenzeile.LM_ID = null;
            summenzeile.LMO_ID = null;
            summenzeile.Schluessel = string.Empty;
            summenzeile.Bezeichnung = "Summe " + sonderzeile.Bezeichnung;
            summenzeile.Menge = null;
            summenzeile.Portion = null;
            summenzeile.Einheit = string.Empty;
            summenzeile.IstUeberschrift = true;
            summenzeile.IstSummenzeile = true;
            summenzeile.BackgroundColor = sonderzeile.BackgroundColor;
            summenzeile.ForegroundColor = sonderzeile.ForegroundColor;
            summenzeile.Style = sonderzeile.Style;
            summenzeile.ZeilenTyp = sonderzeile.Zeilentyp;
            // index is the anchor before any insertion. Later reads of SelectedRows see the most
            // recently added row, because OnRowsAdded selects it.
            int index = SelectedRows[0].Index;
            // At the end of the grid, a blank separator comes first if the anchor is a sum row.
            // The sum row is appended and selected, and the heading is then inserted at its index,
            // directly above it, so OnRowsAdded makes the sum row the heading's parent.
            if (index + 1 == Rows.Count)
            {
                if (((ActiveGridRow)Rows[index].DataBoundItem).IstSummenzeile)
                {
                    activeGridRows.Add(leerzeile);
                    activeGridRows.Add(summenzeile);
                }
                else
                {
                    activeGridRows.Add(summenzeile);
                }
                activeGridRows.Insert(SelectedRows[0].Index, ueberschrift);
                return;
            }
            // A following heading gets a blank separator in front of it.
            if (((ActiveGridRow)Rows[index + 1].DataBoundItem).IstUeberschrift && !((ActiveGridRow)Rows[index + 1].DataBoundItem).IstSummenzeile)
            {
                activeGridRows.Insert(index + 1, leerzeile);
            }
            // After a sum row, index moves past it and a blank row is placed there, so the new
            // block starts after a separator.
            if (((ActiveGridRow)Rows[index].DataBoundItem).IstSummenzeile)
            {
                index++;
                activeGridRows.Insert(index, leerzeile);
            }
            // The sum row goes after the anchor or separator. The heading is then inserted at the
            // index of that selected sum row, directly above it.
            activeGridRows.Insert(index + 1, summenzeile);
            activeGridRows.Insert(SelectedRows[0].Index, ueberschrift);
        }

        /// <summary>
        /// Adjusts the selection so that a block of sonderzeile's type is inserted at the right
        /// nesting level, and returns false when it must not be inserted. Moving up one level means
        /// selecting the row held in the selected row's Tag. If the selected row has no ZeilenTyp,
        /// or the new type is none of Woche, Tag and Mahlzeit, insertion goes ahead at the current
        /// selection.
        /// </summary>
        private bool GridRowSelektierenFuerEinfuegenSonderzeile(Sonderzeile sonderzeile)
        {
            if (Rows.Count != 0 && SelectedRows.Count == 0)
            {
                return false;
            }
            int index = SelectedRows[0].Index;
            ActiveGridRow agr = (ActiveGridRow)Rows[index].DataBoundItem;
            if (!agr.ZeilenTyp.HasValue)
            {
                return true;
            }
            switch (sonderzeile.Zeilentyp)
            {
                // A Woche block is kept outside Tag and Mahlzeit blocks: from inside one it climbs
                // a level and checks again, and from a Woche heading it moves to that heading's
                // parent.
                case Sonderzeile.Typ.Woche:
                    switch (agr.ZeilenTyp.Value)
                    {
                        case Sonderzeile.Typ.Tag:
                        case Sonderzeile.Typ.Mahlzeit:
                            selectRow(((DataGridViewRow)SelectedRows[0].Tag).Index);
                            return GridRowSelektierenFuerEinfuegenSonderzeile(sonderzeile);
                        case Sonderzeile.Typ.Woche:
                            if (!agr.IstSummenzeile)
                            {
                                selectRow(((DataGridViewRow)SelectedRows[0].Tag).Index);
                            }
                            return true;
                        default:
                            return true;
                    }
                // A Tag block may go below a Woche heading but not after a Woche sum row. From a
                // Tag heading it moves to the parent, and from a Mahlzeit row it climbs a level
                // and checks again.
                case Sonderzeile.Typ.Tag:
                    switch (agr.ZeilenTyp.Value)
                    {
                        case Sonderzeile.Typ.Tag:
                            if (!agr.IstSummenzeile)
                            {
                                selectRow(((DataGridViewRow)SelectedRows[0].Tag).Index);
                            }
                            return true;
                        case Sonderzeile.Typ.Woche:
                            return !agr.IstSummenzeile;
                        case Sonderzeile.Typ.Mahlzeit:
                            selectRow(((DataGridViewRow)SelectedRows[0].Tag).Index);
                            return GridRowSelektierenFuerEinfuegenSonderzeile(sonderzeile);
                    }
                    break;
                // A Mahlzeit block may go below a Tag heading but never on a Woche row or after a
                // Tag sum row. From a Mahlzeit heading it moves to the parent; on a Mahlzeit sum
                // row it stays.
                case Sonderzeile.Typ.Mahlzeit:
                    switch (agr.ZeilenTyp.Value)
                    {
                        case Sonderzeile.Typ.Tag:
                            return !agr.IstSummenzeile;
                        case Sonderzeile.Typ.Woche:
                            return false;
                        case Sonderzeile.Typ.Mahlzeit:
                            if (!agr.IstSummenzeile)
                            {
                                selectRow(((DataGridViewRow)SelectedRows[0].Tag).Index);
                            }
                            break;
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// Applies a new set of konfigVector factors. For each changed key the ratio old/new is
        /// collected, and a key that was absent counts as old factor 1, giving 1/new. Example:
        /// factor 2 changed to 4 gives 0.5. The ratios are handed to
        /// InhaltstoffeVectorMultiplizieren for the affected rows. Keys missing from
        /// FaktorVectorNeu keep their factor.
        /// </summary>
        public void KonfigFaktorAktualisieren(Dictionary<string, double> FaktorVectorNeu)
        {
            Dictionary<string, double> faktoren = new Dictionary<string, double>();
            foreach (KeyValuePair<string, double> eintrag in FaktorVectorNeu)
            {
                if (konfigVector.ContainsKey(eintrag.Key))
                {
                    if (konfigVector[eintrag.Key] != eintrag.Value)
                    {
                        faktoren.Add(eintrag.Key, konfigVector[eintrag.Key] / eintrag.Value);
                    }
                    // A factor that rounds to 1.0 at one decimal is dropped from konfigVector,
                    // since a missing key already means 1. For example, 1.04 is removed and 1.06
                    // is stored.
                    if (Math.Round(eintrag.Value, 1) == 1)
                    {
                        konfigVector.Remove(eintrag.Key);
                    }
                    else
                    {
                        konfigVector[eintrag.Key] = eintrag.Value;
                    }
                }
                else
                {
                    faktoren.Add(eintrag.Key, 1 / eintrag.Value);
                    if (Math.Round(eintrag.Value, 1) != 1)
                    {
                        konfigVector.Add(eintrag.Key, eintrag.Value);
                    }
                }
            }
            if (faktoren.Count > 0)
            {
                // Only rows with an LM_ID, sum rows, Referenzzeile rows and Ueberschrift-typed
                // rows are rescaled. Comments, blank rows and headings of other types are left
                // unchanged.
                foreach (ActiveGridRow agr in activeGridRows.Where(row => row.LM_ID.HasValue || row.IstSummenzeile || row.ZeilenTyp == Sonderzeile.Typ.Referenzzeile || row.ZeilenTyp == Sonderzeile.Typ.Ueberschrift))
                {
                    agr.InhaltstoffeVectorMultiplizieren(faktoren);
                }
            }
        }

        /// <summary>
        /// Bound item for one grid row. It adds ids, flags, display style and amounts to
        /// InhaltsstoffRow, and every setter raises PropertyChanged so the bound grid refreshes.
        /// Bezeichnung, Portion and Menge are the only properties without ReadOnly(true);
        /// DisplayName supplies the column headers.
        /// </summary>
        [Serializable()]
        public class ActiveGridRow : InhaltsstoffRow, INotifyPropertyChanged
        {
            /// <summary>
            /// Subscribes to the base class's PropertyChanged through a cast, because this class
            /// declares its own event of the same name, and forwards each base notification to its
            /// own subscribers.
            /// </summary>
            public ActiveGridRow()
                : base()
            {
                ((InhaltsstoffRow)this).PropertyChanged += new PropertyChangedEventHandler(ActiveGridRow_PropertyChanged);
            }

            private void ActiveGridRow_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged(e.PropertyName);
            }

            #region INotifyPropertyChanged Members
            public event PropertyChangedEventHandler PropertyChanged;

            private void NotifyPropertyChanged(String name)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }
            #endregion

            private bool istUeberschrift;

            [System.ComponentModel.ReadOnly(true)]
            public bool IstUeberschrift
            {
                get { return istUeberschrift; }
                set { istUeberschrift = value; NotifyPropertyChanged("IstUeberschrift"); }
            }

            private bool istSummenzeile;

            [System.ComponentModel.ReadOnly(true)]
            public bool IstSummenzeile
            {
                get { return istSummenzeile; }
                set { istSummenzeile = value; NotifyPropertyChanged("IstSummenzeile"); }
            }

            /// <summary>
            /// A value here is the test OnCellValidating, moveBlock, KonfigFaktorAktualisieren and
            /// the blank-row checks use to tell data rows from headings, comments and blank rows.
            /// </summary>
            private int? lM_ID;

            [System.ComponentModel.ReadOnly(true)]
            public int? LM_ID
            {
                get { return lM_ID; }
                set { lM_ID = value; NotifyPropertyChanged("LM_ID"); }
            }

            private int? lMO_ID;

            [System.ComponentModel.ReadOnly(true)]
            public int? LMO_ID
            {
                get { return lMO_ID; }
                set { lMO_ID = value; NotifyPropertyChanged("LMO_ID"); }
            }

            /// <summary>
            /// Null for rows from addActiveGridRow and addKommentar; addDachReferenz sets
            /// Referenzzeile, and newBlock copies the Sonderzeile type.
            /// </summary>
            private Sonderzeile.Typ? zeilenTyp;

            [System.ComponentModel.ReadOnly(true)]
            public Sonderzeile.Typ? ZeilenTyp
            {
                get { return zeilenTyp; }
                set { zeilenTyp = value; NotifyPropertyChanged("ZeilenTyp"); }
            }

            private Color foregroundColor;

            [System.ComponentModel.ReadOnly(true)]
            public Color ForegroundColor
            {
                get { return foregroundColor; }
                set { foregroundColor = value; NotifyPropertyChanged("ForegroundColor"); }
            }

            private Color backgroundColor;

            [System.ComponentModel.ReadOnly(true)]
            public Color BackgroundColor
            {
                get { return backgroundColor; }
                set { backgroundColor = value; NotifyPropertyChanged("BackgroundColor"); }
            }

            private FontStyle style;

            [System.ComponentModel.ReadOnly(true)]
            public FontStyle Style
            {
                get { return style; }
                set { style = value; NotifyPropertyChanged("Style"); }
            }

            private double? anteilTageszufuhr;

            [System.ComponentModel.ReadOnly(true)]
            public double? AnteilTageszufuhr
            {
                get { return anteilTageszufuhr; }
                set { anteilTageszufuhr = value; NotifyPropertyChanged("AnteilTageszufuhr"); }
            }

            private string schluessel;

            [System.ComponentModel.DisplayName("Schlüssel")]
            [System.ComponentModel.ReadOnly(true)]
            public string Schluessel
            {
                get { return schluessel; }
                set { schluessel = value; NotifyPropertyChanged("Schluessel"); }
            }

            private string bezeichnung;

            [System.ComponentModel.DisplayName("Bezeichnung")]
            public string Bezeichnung
            {
                get { return bezeichnung; }
                set { bezeichnung = value; NotifyPropertyChanged("Bezeichnung"); }
            }

            private double? portion;

            [System.ComponentModel.DisplayName("Anz.")]
            public double? Portion
            {
                get { return portion; }
                set { portion = value; NotifyPropertyChanged("Portion"); }
            }

            private string einheit;

            [System.ComponentModel.ReadOnly(true)]
            public string Einheit
            {
                get { return einheit; }
                set { einheit = value; NotifyPropertyChanged("Einheit"); }
            }

            private double? menge;

            [System.ComponentModel.DisplayName("Menge [g]")]
            public double? Menge
            {
                get { return menge; }
                set { menge = value; NotifyPropertyChanged("Menge"); }
            }

            private double? gp;

            [System.ComponentModel.DisplayName("Port. [g]")]
            [System.ComponentModel.ReadOnly(true)]
            public double? Gp
            {
                get { return gp; }
                set { gp = value; NotifyPropertyChanged("Gp"); }
            }

            /// <summary>
            /// Adds faktor times row's Menge to this row's Menge and scales Portion by the same
            /// ratio, then updates the content values in the base class and recomputes the derived
            /// values. Example: Menge 200, Portion 2, row.Menge 100 and faktor 1 give Menge 300 and
            /// Portion 3. Faktor -1 with row.Menge 200 gives Menge 0 and Portion null. A null
            /// row.Menge or a faktor of 0 leaves Menge and Portion untouched.
            /// </summary>
            public void rechneInhaltsstoffe(double faktor, ActiveGridRow row, Dictionary<string, double> konfigVector)
            {
                double buffMenge, newPortion, faktorPortion;
                if (row.Menge != null && faktor != 0)
                {
                    buffMenge = (Menge ?? 0) + (row.Menge ?? 0) * faktor;
                    newPortion = Portion ?? 0;
                    // Portion is rescaled only when both values exist and Menge is nonzero, which
                    // avoids dividing by zero. A row starting without a Menge gets Menge set but
                    // keeps its Portion.
                    if ((Portion.HasValue) && (Menge.HasValue) && (Menge.Value != 0))
                    {
                        faktorPortion = (buffMenge / Menge.Value) * newPortion;
                        Portion = faktorPortion != 0 ? faktorPortion : (double?)null;
                    }
                    Menge = buffMenge;
                }
                base.rechneInhaltsstoffe(faktor, row);
                vervollstaendigeInhaltsstoffe(konfigVector);
            }

            /// <summary>
            /// Recomputes the derived values from the stored ones. Each input is multiplied by its
            /// konfigVector factor, 1 when the key is absent, or taken as 0 when null. The outputs
            /// are cleared first, so they stay null when GJZB is null or not positive. Each output
            /// is a fixed coefficient times its scaled input divided by GJZB, and is null when its
            /// input is null. Example: input 10, factor 2, coefficient 3.7 and GJZB 100 give 0.74.
            /// </summary>
            public void vervollstaendigeInhaltsstoffe(Dictionary<string, double> konfigVector)
            {
                double pz_K, pz_B, pz_F, pz_FP, pz_FU, pz_FS, pz_F182, pz_F183, pz_KD, pz_KDS, pz_KM, pz_KMD, pz_KA;
                PE = PK = PB = PKB = PF = PFP = PFU = PFS = PF182 = PF183 = PKD = PKDS = PKM = PKMD = null;
                // PK soll auch ohne Berücksichtigung Ballaststoffe gerechnet werden
                pz_K = ZK != null ? (konfigVector.ContainsKey("ZK") ? konfigVector["ZK"] : 1) * (double)ZK : 0;
                pz_B = ZB != null ? (konfigVector.ContainsKey("ZB") ? konfigVector["ZB"] : 1) * (double)ZB : 0;
                pz_F = ZF != null ? (konfigVector.ContainsKey("ZF") ? konfigVector["ZF"] : 1) * (double)ZF : 0;
                pz_FP = FP != null ? (konfigVector.ContainsKey("FP") ? konfigVector["FP"] : 1) * (double)FP : 0;
                pz_FU = FU != null ? (konfigVector.ContainsKey("FU") ? konfigVector["FU"] : 1) * (double)FU : 0;
                pz_FS = FS != null ? (konfigVector.ContainsKey("FS") ? konfigVector["FS"] : 1) * (double)FS : 0;
                pz_F182 = F182 != null ? (konfigVector.ContainsKey("F182") ? konfigVector["F182"] : 1) * (double)F182 : 0;
                pz_F183 = F183 != null ? (konfigVector.ContainsKey("F183") ? konfigVector["F183"] : 1) * (double)F183 : 0;
                pz_KD = KD != null ? (konfigVector.ContainsKey("KD") ? konfigVector["KD"] : 1) * (double)KD : 0;
                pz_KDS = KDS != null ? (konfigVector.ContainsKey("KDS") ? konfigVector["KDS"] : 1) * (double)KDS : 0;
                pz_KM = KM != null ? (konfigVector.ContainsKey("KM") ? konfigVector["KM"] : 1) * (double)KM : 0;
                pz_KMD = KMD != null ? (konfigVector.ContainsKey("KMD") ? konfigVector["KMD"] : 1) * (double)KMD : 0;
                pz_KA = KA != null ? (konfigVector.ContainsKey("KA") ? konfigVector["KA"] : 1) * (double)KA : 0;
                if (GJZB != null && (double)GJZB > 0)
                {
                    // ZE is scaled inline here rather than through a pz_ variable, with the same
                    // default factor of 1.
                    PE = ZE != null ? (((konfigVector.ContainsKey("ZE") ? konfigVector["ZE"] : 1) * 1.7 * (double)ZE) / (double)GJZB) : (double?)null;
                    PF = ZF != null ? (3.7 * pz_F / (double)GJZB) : (double?)null;
                    // Subtracts 0.7 times the scaled KA value, which counts as 0 when KA is null.
                    // Example: scaled inputs 20 and 10 with GJZB 100 give (34 - 7) / 100 = 0.27.
                    PK = ZK != null ? ((1.7 * pz_K - 0.7 * pz_KA) / (double)GJZB) : (double?)null;
                    PB = ZB != null ? (0.8 * pz_B / (double)GJZB) : (double?)null;
                    // Presence is checked on ZKZB, not on ZK or ZB; a missing ZK or ZB enters the
                    // sum as 0.
                    PKB = ZKZB != null ? ((1.7 * pz_K - 0.7 * pz_KA + 0.8 * pz_B) / (double)GJZB) : (double?)null;
                    PFP = FP != null ? (3.7 * pz_FP / (double)GJZB) : (double?)null;
                    PFU = FU != null ? (3.7 * pz_FU / (double)GJZB) : (double?)null;
                    PFS = FS != null ? (3.7 * pz_FS / (double)GJZB) : (double?)null;
                    PF182 = F182 != null ? (3.7 * pz_F182 / (double)GJZB) : (double?)null;
                    PF183 = F183 != null ? (3.7 * pz_F183 / (double)GJZB) : (double?)null;
                    PKD = KD != null ? (1.7 * pz_KD / (double)GJZB) : (double?)null;
                    PKDS = KDS != null ? (1.7 * pz_KDS / (double)GJZB) : (double?)null;
                    PKM = KM != null ? (1.7 * pz_KM / (double)GJZB) : (double?)null;
                    PKMD = KMD != null ? (1.7 * pz_KMD / (double)GJZB) : (double?)null;
                }
                // These two ratios are computed regardless of GJZB and are null when the scaled
                // denominator is 0, which includes the case where that input is null.
                GFPS = (pz_FS != 0) ? (pz_FP / pz_FS) : (double?)null;
                QF182 = (pz_F183 != 0) ? (pz_F182 / pz_F183) : (double?)null;
            }
        }
    }
}
