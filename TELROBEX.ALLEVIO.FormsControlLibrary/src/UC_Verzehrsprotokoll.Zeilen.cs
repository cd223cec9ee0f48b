/*
 * Handles editing in the weekly consumption grid and stores each edit in the entity context.
 * CellBeginEdit decides which cells may be edited. CellEndEdit then writes the value back,
 * choosing the path by the row's Tag type: a comment text, a template value per day, or food
 * build-up entries per day. The painting and hover handlers share the fields inError and
 * cellErrorText to show an error icon and tooltip. The row helpers keep the Position of
 * VorlageLebensmittelOverride tags in step with the grid order when rows are inserted or removed.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.Lib;
using static TELROBEX.ALLEVIO.Lib.Queries;
using TELROBEX.ALLEVIO.DB_Access;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    /// <summary>
    /// UserControl zur Erfassung von Verzehrsprotokollen
    /// </summary>
    public partial class UC_Verzehrsprotokoll : UC_Vorlage
    {
        #region Edit

        /// <summary>
        /// Runs after a cell edit and saves the value through contextVerzehrsprotokoll, which this
        /// class shares with the other handlers. Day columns are mapped to dates by their offset
        /// from the Mo column.
        /// </summary>
        void gv_Verzehrprotokoll_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            double dblMenge = 0;
            string mengeString;

            DataGridViewRow zeile = gv_Verzehrprotokoll.Rows[e.RowIndex];
            bool istKommentarBool = istKommentar(zeile);
            double faktor;
            // The portion factor is the number before the first 'g' in the text before any
            // parenthesis. For example, "150g (Teller)" gives "150g " and then "150", so the
            // factor is 150. Text that does not parse leaves the factor at 0.
            if (istKommentarBool == false)
            {
                string portionValue = gv_Verzehrprotokoll.Rows[e.RowIndex].Cells[Portion.Index].Value.ToString();
                string[] parts = Convert.ToString(portionValue).Split(new[] { '(', ')' });
                string[] atr = parts[0].Split(new[] { 'g' });
                mengeString = atr[0];
                double resFaktor;
                double.TryParse(mengeString, out resFaktor);
                faktor = resFaktor;
            }
            else
            {
                // Comment rows have no portion, so their factor is 1.
                faktor = 1;
            }
            
            DataGridViewCell cell = gv_Verzehrprotokoll.Rows[e.RowIndex].Cells[e.ColumnIndex];

            if (cell.ReadOnly) return;

            // Rows without a Tag have no entity behind them, so nothing is stored for them.
            if (gv_Verzehrprotokoll.Rows[e.RowIndex].Tag == null) return;

            if (gv_Verzehrprotokoll.Rows[e.RowIndex].Tag.GetType() == typeof(VP_Vorlage_Kommentar))
            {
                // An empty text cell leaves the stored comment text unchanged.
                if (gv_Verzehrprotokoll.Rows[e.RowIndex].Cells[Lebensmittel.Index].Value == null) return;

                ((VP_Vorlage_Kommentar)gv_Verzehrprotokoll.Rows[e.RowIndex].Tag).Text = gv_Verzehrprotokoll.Rows[e.RowIndex].Cells[Lebensmittel.Index].Value.ToString();
                contextVerzehrsprotokoll.SaveChanges();
            }
            else if (gv_Verzehrprotokoll.Rows[e.RowIndex].Tag.GetType() == typeof(VP_Vorlage_LM_Temp))
            {
                // The template is found by the current row's index in this client's templates
                // ordered by Position. This only works while the grid rows match that order one to
                // one.
                var vorlagen = contextVerzehrsprotokoll.VP_Vorlage.Where(v => v.Klient_ID == klientContext.Kontakt_ID).OrderBy(v => v.Position).ToList();
                DateTime wochentag = VP_WochenAnfang.AddDays(cell.ColumnIndex - Mo.Index);

                int index = gv_Verzehrprotokoll.CurrentRow.Index;
                VP_Vorlage vp_vorlage = vorlagen[index];

                VP_Vorlage vorlage = contextVerzehrsprotokoll.VP_Vorlage.Where(k => k.Klient_Vorlage_ID == vp_vorlage.Klient_Vorlage_ID).FirstOrDefault();

                int klient_vorlage_id = vorlage.Klient_Vorlage_ID;
                
                berechneSummeAfterEdit(e.RowIndex);
                try
                {
                    // At most one temp value is read per client, day and template; FirstOrDefault
                    // returns null if none exists.
                    VP_Vorlage_LM_Temp_Werte temp = contextVerzehrsprotokoll.VP_Vorlage_LM_Temp_Werte.Where(k => (k.VP_Vorlage_LM_Temp.Klient_ID == klientContext.Kontakt_ID && k.Datum == wochentag && k.Klient_Vorlage_ID == klient_vorlage_id)).FirstOrDefault();
                    
                    // An empty cell deletes the stored value for that day.
                    if (cell.EditedFormattedValue == null || string.IsNullOrWhiteSpace((string)cell.EditedFormattedValue))
                    {
                        contextVerzehrsprotokoll.VP_Vorlage_LM_Temp_Werte.DeleteObject(temp);
                        contextVerzehrsprotokoll.SaveChanges();
                    }
                    else
                    {
                        // The input is rounded to two decimals. In per-portion mode it is then
                        // scaled by the factor, so 1.5 portions at factor 150 give 225.
                        dblMenge = Math.Round(double.Parse(cell.EditedFormattedValue.ToString()), 2);
                        if (rb_proPortion.Checked)
                            dblMenge = dblMenge * faktor;
                        if (temp == null)
                        {
                            temp = new VP_Vorlage_LM_Temp_Werte { Klient_Vorlage_ID = klient_vorlage_id, Menge = dblMenge, Datum = wochentag };
                            contextVerzehrsprotokoll.VP_Vorlage_LM_Temp_Werte.AddObject(temp);
                        }
                        else
                            temp.Menge = dblMenge;

                        contextVerzehrsprotokoll.SaveChanges();
                    }
                }
                catch
                {
                }
            }
            else if (gv_Verzehrprotokoll.Rows[e.RowIndex].Tag.GetType() == typeof(VorlageLebensmittelOverride))
            {
                // Only the Mo to So columns hold daily amounts; other columns are not saved here.
                if (cell.ColumnIndex < Mo.Index || cell.ColumnIndex > So.Index) return;

                VorlageLebensmittelOverride vorlage = (VorlageLebensmittelOverride)gv_Verzehrprotokoll.Rows[e.RowIndex].Tag;
                // The Mo column gives VP_WochenAnfang, and each column to its right adds one day.
                DateTime tag = VP_WochenAnfang.AddDays(cell.ColumnIndex - Mo.Index);

                // An empty cell counts as 0, so the day's entries are removed and none is added.
                if (cell.EditedFormattedValue == null || string.IsNullOrWhiteSpace((string)cell.EditedFormattedValue))
                {
                    dblMenge = 0;
                }
                else
                {
                    dblMenge = Math.Round(double.Parse(cell.EditedFormattedValue.ToString()), 2);
                    // In per-portion mode the amount is scaled by the template's GP value.
                    if (rb_proPortion.Checked)
                        dblMenge = dblMenge * vorlage.GP;
                }


                //IF EXISTS aufbau LEBENSMITTEL UPDATE ohne override. ELSE INSERT
                var aufbaue = (vorlage.LMO_ID == null) ?
                        contextVerzehrsprotokoll.VP_Aufbau.Where(v => !(v is VP_AufbauOverride) && v.LM_ID == vorlage.LM_ID && v.Klient_ID == klientContext.Kontakt_ID && v.Datum == tag)
                    :
                        contextVerzehrsprotokoll.VP_Aufbau.OfType<VP_AufbauOverride>().Where(v => v.Klient_ID == klientContext.Kontakt_ID && v.LM_ID == vorlage.LM_ID && v.LMO_ID == vorlage.LMO_ID && v.Datum == tag);

                // All matching entries for the day are deleted first. Without LMO_ID, only plain
                // VP_Aufbau rows count, not overrides; with LMO_ID, only overrides with that id
                // count. This leaves at most one entry per day.
                foreach (VP_Aufbau aufbau in aufbaue)
                {
                    contextVerzehrsprotokoll.VP_Aufbau.DeleteObject(aufbau);
                }

                // The new entry is added only for a positive amount, so 0 leaves the day empty.
                if (dblMenge > 0)
                {
                    VP_Aufbau neuerAufbau = getAufbau(vorlage.LM_ID, vorlage.LMO_ID, dblMenge, tag);
                    contextVerzehrsprotokoll.VP_Aufbau.AddObject(neuerAufbau);
                }

                //Zeile einmal neu berechnen
                berechneSummeAfterEdit(e.RowIndex);
                // A single SaveChanges commits the deletes and the insert together.
                contextVerzehrsprotokoll.SaveChanges();
            }
        }

        /// <summary>
        /// Methode die ein AufbauObjekt erzeugt und zurückliefert
        /// </summary>
        /// <returns>Falls übergebene lmoId null ist wird ein VP_Aufbau zurückgeliefert andernfalls ein VP_AufbauOverride</returns>
        private VP_Aufbau getAufbau(int lmId, int? lmoId, double menge, DateTime tag)
        {
            // A given override id produces the VP_AufbauOverride subtype, so the OfType queries in
            // CellEndEdit will find it later.
            if (lmoId != null)
            {
                return new VP_AufbauOverride { Klient_ID = klientContext.Kontakt_ID, LM_ID = lmId, LMO_ID = lmoId.Value, Menge = menge, Datum = tag };
            }

            return new VP_Aufbau { Klient_ID = klientContext.Kontakt_ID, LM_ID = lmId, Menge = menge, Datum = tag };
        }

        /// <summary>
        /// Editing is allowed in three cases: day cells of rows that have a Tag, the food column of
        /// untagged or comment rows, and the Aktiv checkbox. Every other cell is cancelled.
        /// </summary>
        void gv_Verzehrprotokoll_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Header cells have a row index below zero.
            if (e.RowIndex < 0) return;

            if (e.ColumnIndex >= Mo.Index && e.ColumnIndex <= So.Index && gv_Verzehrprotokoll.Rows[e.RowIndex].Tag != null
                || e.ColumnIndex == Lebensmittel.Index && (gv_Verzehrprotokoll.Rows[e.RowIndex].Tag == null || gv_Verzehrprotokoll.Rows[e.RowIndex].Tag.GetType() == typeof(VP_Vorlage_Kommentar))
                || e.ColumnIndex == Aktiv.Index)
                return;

            e.Cancel = true;
        }
        #endregion

        #region Errors
        /// <summary>
        /// Acts only while the current cell is dirty and has error text. It draws just the error
        /// icon, shifted 18 pixels to the right, and sets Handled so the default painting is
        /// skipped.
        /// </summary>
        private void gv_Verzehrprotokoll_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (gv_Verzehrprotokoll.IsCurrentCellDirty && !String.IsNullOrEmpty(e.ErrorText))
            {
                System.Drawing.Drawing2D.GraphicsContainer container = e.Graphics.BeginContainer();
                r = gv_Verzehrprotokoll.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                e.Graphics.TranslateTransform(18f, 0f);
                e.Paint(this.ClientRectangle, DataGridViewPaintParts.ErrorIcon);
                e.Graphics.EndContainer(container);
                // MouseHover reads this flag to decide whether to show the tooltip.
                inError = true;
                e.Handled = true;
            }
        }

        private void gv_Verzehrprotokoll_MouseHover(object sender, EventArgs e)
        {
            if (inError)
            {
                PointToClient(Cursor.Position);
                // Shows cellErrorText at the editing control for 3000 milliseconds.
                toolTip.Show(cellErrorText, gv_Verzehrprotokoll.EditingControl, 3000);
            }
        }
        #endregion

        #region Helfer

        /// <summary>
        /// Without a selection, the result is the row count plus one. With a selection, it is the
        /// first listed entry's Index plus two, capped at the row count plus one. For example,
        /// Index 3 gives 5, and in a grid of 3 rows it is capped at 4.
        /// </summary>
        private int getPositionFuerNeuesDataObject()
        {
            int insertIndex = gv_Verzehrprotokoll.Rows.Count + 1;

            List<GridEintrag> temp = ZuGridEintragListe(gv_Verzehrprotokoll.SelectedRows);

            if (temp.Count != 0)
            {
                insertIndex = temp[0].Index + 2;
                if (insertIndex > gv_Verzehrprotokoll.Rows.Count + 1) 
                    insertIndex = gv_Verzehrprotokoll.Rows.Count + 1;
            }
            return insertIndex;
        }

        /// <summary>
        /// After the insert, every row below the new one moves down, so each of their
        /// VorlageLebensmittelOverride tags gets Position plus one. For example, inserting at 2
        /// into a grid that then has 5 rows shifts rows 3 and 4.
        /// </summary>
        private DataGridViewRow insertRowAtIndex(int index, DataGridViewRow row)
        {
            gv_Verzehrprotokoll.Rows.Insert(index, row);
            for (var i = gv_Verzehrprotokoll.Rows.Count; index + 1 < i; index++)
            {
                DataGridViewRow tempRow = gv_Verzehrprotokoll.Rows[index + 1];
                VorlageLebensmittelOverride vorlageLM = tempRow.Tag as VorlageLebensmittelOverride;
                if (vorlageLM != null)
                    vorlageLM.Position++;
            }

            // The inserted row is looked up again by IndexOf and returned from the grid's
            // collection.
            int newRowIndex = gv_Verzehrprotokoll.Rows.IndexOf(row);
            return gv_Verzehrprotokoll.Rows[newRowIndex];
        }

        /// <summary>
        /// Rows from the removed index to the end move up, so each of their
        /// VorlageLebensmittelOverride tags gets Position minus one.
        /// </summary>
        private void removeRowAtIndex(int index)
        {
            gv_Verzehrprotokoll.Rows.RemoveAt(index);
            for (var i = gv_Verzehrprotokoll.Rows.Count; index < i; index++)
            {
                DataGridViewRow tempRow = gv_Verzehrprotokoll.Rows[index];
                VorlageLebensmittelOverride vorlageLM = tempRow.Tag as VorlageLebensmittelOverride;
                if (vorlageLM != null)
                    vorlageLM.Position--;
            }
        }

        private void DebugRows()
        {
        }

        /// <summary>
        /// Returns true when no row's Aktiv cell is checked, which includes an empty grid. Each
        /// Aktiv value is cast straight to bool.
        /// </summary>
        public bool hatNurInaktiveZeilen()
        {
            foreach (DataGridViewRow row in gv_Verzehrprotokoll.Rows)
            {
                bool checkBox = (bool)row.Cells[Aktiv.Index].Value;
                if (checkBox)
                    return false;
            }

            return true;
        }
        #endregion

        #region control Methoden
        /// <summary>
        /// Moves focus to btnLeft so that the grid leaves edit mode while a cell is still being
        /// edited.
        /// </summary>
        public void EndEdit()
        {
            if (gv_Verzehrprotokoll.CurrentCell != null &&
                gv_Verzehrprotokoll.CurrentCell.IsInEditMode)
                btnLeft.Focus();
        }
        #endregion
    }
}
