/*
 * Event handlers and helpers for the recipe management control, which react to user input on the
 * active recipe grid, combo boxes, text boxes and picture boxes. Grid keystrokes feed clipboard
 * copy and paste, undo and redo, and deletion, and undo or redo is followed by recalculating
 * quantities and nutrients. Mouse down and mouse move share the remembered row index and drag
 * rectangle, so a drag can only start after a mouse down over a row. The refresh helpers add a
 * flag to a shared list and pass that list to the page refresh delegate. The portion dialog
 * rescales every grid quantity, and the Excel export first checks for a usable template.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;
using static TELROBEX.ALLEVIO.Lib.CopyPasteObjects;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_Rezeptverwaltung : UC_Vorlage
    {
        /// <summary>
        /// Runs on each change of the collection selection and reloads the subgroup list used by
        /// the subgroup binding source.
        /// </summary>
        private void cb_sammlung_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex -1 means nothing is selected, so SelectedValue cannot be cast to int;
            // the previous subgroup list is then kept.
            if (cb_sammlung.SelectedIndex != -1)
            {
                // Joins each subgroup to its main group and keeps only subgroups of the selected
                // collection whose main group label is one of two fixed labels, ordered by
                // subgroup name.
                var untergruppenQuery =
                   from ug in contextRezeptverwaltung.BLS_UntergruppeMenge
                   join hg in contextRezeptverwaltung.BLS_HauptgruppeMenge on ug.LM_Hgruppe_ID equals hg.LM_Hgruppe_ID
                   where ug.LM_Sammlung_ID == (int)cb_sammlung.SelectedValue && (hg.LM_HGruppe_Bez == "X" || hg.LM_HGruppe_Bez == "Y")
                   orderby ug.LM_UgruppeName
                   select ug;
                // ToList runs the query once here, so the binding source holds a fixed list rather
                // than a query that would run again on each access.
                bindingSource_Untergruppe.DataSource = untergruppenQuery.ToList();
            }
        }

        [STAThread]
        private void gv_Lebensmitteluebersicht_KeyUp(object sender, KeyEventArgs e)
        {
             /// Copy
            if (e.KeyData == (Keys.Control | Keys.C))
            {
                // The shortcut checks are separate ifs rather than else-ifs, so each branch is
                // tested against the same key event.
                copyLebensmittelToClipboard();
            }

            ///// Paste
            if (e.KeyData == (Keys.Control | Keys.V))
            {
                pasteObject();
            }

            ///// Undo strg+z
            if (e.KeyCode == Keys.Z && e.Control)
            {
                // Undo changes the grid rows, so quantities are recalculated for the person count
                // in the text box and then the nutrient values are recalculated; this needs text
                // that Convert.ToInt32 can parse.
                activeRezeptGrid.undoAction();

                rechneRezeptmengen(Convert.ToInt32(txt_Personen.Text));
                berechnenInhaltsstoffe();
            }

            ///// Redo strg+y
            if (e.KeyCode == Keys.Y && e.Control)
            {
                // Redo is followed by the same recalculation as undo, for the same reason.
                activeRezeptGrid.redoAction();

                rechneRezeptmengen(Convert.ToInt32(txt_Personen.Text));
                berechnenInhaltsstoffe();
            }

            /// delete button == 46
            if (e.KeyValue == 46)
            {
                // Allgemein
                loeschenZutat();
            }
        }
        /// <summary>
        /// Kopieren der Daten für Strg+C Einfügen
        /// </summary>
        public override void copyLebensmittelToClipboard()
        {
            // Two clipboard formats are built from the same selection: the universal object list
            // and a plain list of food IDs.
            UniversalCopyPasteObjects copiedObjects = new UniversalCopyPasteObjects();
            TELROBEX.ALLEVIO.Lib.CopyPasteObjects.Lebensmittel copiedLM_old = new TELROBEX.ALLEVIO.Lib.CopyPasteObjects.Lebensmittel();

            int originalID;
            int typeId;
            // Each selected row becomes one entry; an empty selection leaves both lists empty and
            // nothing is put on the clipboard.
            foreach (DataGridViewRow row in activeRezeptGrid.SelectedRows)
            {
                // Both values are reset for every row, so a row without a readable original ID
                // gets original ID 0 and type 1.
                originalID = 0;
                typeId = 1;

                if (row.Cells[lMOIDDataGridViewTextBoxColumn.Index].Value != null &&
                    Int32.TryParse(row.Cells[lMOIDDataGridViewTextBoxColumn.Index].Value.ToString(),
                    out originalID))
                {
                    // A row whose original-ID cell holds an integer is marked as type 2, e.g. a
                    // cell value "57" gives originalID 57 and typeId 2.
                    typeId = 2;
                }
                copiedObjects.Add(new UniversalCopyPasteObject(Convert.ToInt32(row.Cells[lMIDDataGridViewTextBoxColumn.Index].Value), originalID, row.Cells[bezeichnungDataGridViewTextBoxColumn.Index].Value.ToString(), typeId));
                copiedLM_old.Add(Convert.ToInt32(row.Cells[lMIDDataGridViewTextBoxColumn.Index].Value));
            }

            if (copiedObjects.Count == 0)
                return;

            // setType_ID is called once, on the first entry, with the whole list.
            copiedObjects[0].setType_ID(copiedObjects);

            try // Im try-catch wegen stack Exception return void
            {
                DataObject data = new DataObject();
                // Each format is stored under the full name of its type with autoconversion off,
                // so it can only be read back under that exact format name.
                data.SetData(typeof(TELROBEX.ALLEVIO.Lib.UniversalCopyPasteObjects).FullName, false, copiedObjects);
                data.SetData(typeof(TELROBEX.ALLEVIO.Lib.CopyPasteObjects.Lebensmittel).FullName, false, copiedLM_old);
                // Any exception while setting the clipboard is caught and shown to the user, so
                // the key handler carries on.
                Clipboard.SetDataObject(data);

            }
            catch (Exception ex)
            {
                BrivoFen.TelrobexLogger.showMessage("Fehler beim Kopieren in die Zwischenablage", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand, ex);
            }
        }
        private void pasteObject()
        {
            try
            {
                // Formats are checked from the most specific to the oldest: an object list first,
                // then a single object, then the plain food ID list; only the first one found is
                // pasted.
                IDataObject data = Clipboard.GetDataObject();

                // GetDataPresent with a Type looks up the type's full name, which matches the
                // format names written by copyLebensmittelToClipboard.
                if (data.GetDataPresent(typeof(UniversalCopyPasteObjects)))
                {
                    einfuegen_DataObject(new DataObject((UniversalCopyPasteObjects)data.GetData(typeof(UniversalCopyPasteObjects))));
                }
                else if (data.GetDataPresent(typeof(UniversalCopyPasteObject)))
                {
                    einfuegen_DataObject(new DataObject((UniversalCopyPasteObject)data.GetData(typeof(UniversalCopyPasteObject))));
                }
                else if (data.GetDataPresent(typeof(TELROBEX.ALLEVIO.Lib.CopyPasteObjects.Lebensmittel)))
                {
                    einfuegen_DataObject(new DataObject((TELROBEX.ALLEVIO.Lib.CopyPasteObjects.Lebensmittel)data.GetData(typeof(TELROBEX.ALLEVIO.Lib.CopyPasteObjects.Lebensmittel))));
                }
            }
            catch (Exception ex)
            {
                BrivoFen.TelrobexLogger.showMessage("Fehler beim Einfügen aus der Zwischenablage", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand, ex);
            }
        }

        /// <summary>
        /// A change of the nutrient schema redraws the nutrient display; a failure there is shown
        /// as a warning with the exception message instead of being thrown.
        /// </summary>
        private void cb_Schema_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_Schema.SelectedIndex != -1)
            {
                try
                {
                    zeigeInhaltsstoffe();
                }
                catch (Exception ex)
                {
                    BrivoFen.TelrobexLogger.showMessage(
                        "Beim Anzeigen der Inhaltsstoffe ist ein Fehler aufgetreten. (" + ex.Message + ")", "Warnung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, ex);
                }
            }
        }

        private void btn_Portionen_Click(object sender, EventArgs e)
        {
            // alternativeinheit toggles the grid between two views: portion and unit columns, or
            // the key column; the button text names the view that the next click will show.
            if (alternativeinheit == true)
            {
                activeRezeptGrid.Columns[portionDataGridViewTextBoxColumn.Index].Visible = true;
                activeRezeptGrid.Columns[einheitDataGridViewTextBoxColumn.Index].Visible = true;
                activeRezeptGrid.Columns[schluesselDataGridViewTextBoxColumn.Index].Visible = false;
                btn_Portionen.Text = "Schlüssel";
                alternativeinheit = false;
            }
            else
            {
                activeRezeptGrid.Columns[portionDataGridViewTextBoxColumn.Index].Visible = false;
                activeRezeptGrid.Columns[einheitDataGridViewTextBoxColumn.Index].Visible = false;
                activeRezeptGrid.Columns[schluesselDataGridViewTextBoxColumn.Index].Visible = true;
                btn_Portionen.Text = "Portion";
                alternativeinheit = true;
            }
        }

        /// <summary>
        /// Stores the row under the cursor and a drag threshold box for activeRezeptGrid_MouseMove,
        /// which needs both to start a drag.
        /// </summary>
        private void activeRezeptGrid_MouseDown(object sender, MouseEventArgs e)
        {
            // Get the index of the item the mouse is below.
            rowIndexFromMouseDown = activeRezeptGrid.HitTest(e.X, e.Y).RowIndex;

            // If DragSize were 4 by 4 and the click at (100, 50), the box would span (98, 48) to
            // (102, 52).
            if (rowIndexFromMouseDown != -1)
            {
                // Remember the point where the mouse down occurred.
                // The DragSize indicates the size that the mouse can move 
                // before a drag event should be started.                
                Size dragSize = SystemInformation.DragSize;

                // Create a rectangle using the DragSize, with the mouse position being
                // at the center of the rectangle.
                dragBoxFromMouseDown = new Rectangle(new Point(
                                                    e.X - (dragSize.Width / 2),
                                                    e.Y - (dragSize.Height / 2)),
                                          dragSize);
            }
            else
                // Reset the rectangle if the mouse is not over an item in the ListBox.
                dragBoxFromMouseDown = Rectangle.Empty;
        }

        /// <summary>
        /// A drag starts only while the left button is held and the pointer has left the box set on
        /// mouse down; an empty box, set when the press missed a row, blocks the drag.
        /// </summary>
        private void activeRezeptGrid_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // If the mouse moves outside the rectangle, start the drag.
                if (dragBoxFromMouseDown != Rectangle.Empty &&
                    !dragBoxFromMouseDown.Contains(e.X, e.Y))
                {
                    //DragDropTest
                    activeRezeptGrid.DoDragDrop(activeRezeptGrid.Rows[rowIndexFromMouseDown],
                        DragDropEffects.Move);
                }
            }
        }



        /// <summary>
        /// A double-click opens the picture in a modal preview window, and only when a picture is
        /// loaded.
        /// </summary>
        private void pb_Bild_DoubleClick(object sender, EventArgs e)
        {
            if (pb_Bild.Image != null)
            {
                Bildvorschau form_Bildvorschau = new Bildvorschau();
                form_Bildvorschau.zeigeBild(pb_Bild.Image);
                form_Bildvorschau.ShowDialog();
            }
        }

        /// <summary>
        /// Same preview as for the recipe picture, used for the second picture box.
        /// </summary>
        private void pb_GVBild_DoubleClick(object sender, EventArgs e)
        {
            if (pb_GVBild.Image != null)
            {
                Bildvorschau form_Bildvorschau = new Bildvorschau();
                form_Bildvorschau.zeigeBild(pb_GVBild.Image);
                form_Bildvorschau.ShowDialog();
            }
        }



        /// <summary>
        /// Return forces validation of the child controls, so the person count is applied without
        /// leaving the text box.
        /// </summary>
        private void txt_Personen_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.ValidateChildren();
            }
        }

        /// <summary>
        /// The recalculation takes the person count from the recipe object, not from the text box
        /// text.
        /// </summary>
        private void txt_Personen_Validated(object sender, EventArgs e)
        {
            rechneRezeptmengen(bls_rezept.Rezept.PersonenAnzahl);
        }

        /// <summary>
        /// Leaving the text box also validates, so a change always reaches txt_Personen_Validated.
        /// </summary>
        private void txt_Personen_Leave(object sender, EventArgs e)
        {
            this.ValidateChildren();
        }

        /// <summary>
        /// Each refresh helper adds its flag only once and then passes the shared flag list to the
        /// refresh delegate, if one is set; the flag list is not cleared here, so earlier flags are
        /// passed again.
        /// </summary>
        private void aktualisierenRezeptsuche()
        {
            if (!aktualisierungen.Contains(Aktualisieren.RezeptSuche))
                aktualisierungen.Add(Aktualisieren.RezeptSuche);
            if (aktualisiereSeiteFunctionPointer != null)
                aktualisiereSeiteFunctionPointer.DynamicInvoke(this, aktualisierungen);
        }

        /// <summary>
        /// The quick-search flag is kept in a separate list, so this call passes only the flags
        /// collected in aktualisierungen2.
        /// </summary>
        private void aktualisierenLMSchnellsuche()
        {
            if (!aktualisierungen2.Contains(Aktualisieren.LMSchnellsuche))
                aktualisierungen2.Add(Aktualisieren.LMSchnellsuche);
            if (aktualisiereSeiteFunctionPointer != null)
                aktualisiereSeiteFunctionPointer.DynamicInvoke(this, aktualisierungen2);
        }

        private void aktualisierenLebensmittelsuche()
        {
            if (!aktualisierungen.Contains(Aktualisieren.LMkategoriensuche))
                aktualisierungen.Add(Aktualisieren.LMkategoriensuche);
            if (aktualisiereSeiteFunctionPointer != null)
                aktualisiereSeiteFunctionPointer.DynamicInvoke(this, aktualisierungen);
        }

        /// <summary>
        /// A change of subgroup only sets changeUgruppe; nothing is reloaded here.
        /// </summary>
        private void cb_Untergruppe_SelectedIndexChanged(object sender, EventArgs e)
        {
            changeUgruppe = true;
        }

        /// <summary>
        /// Typing a gram amount refreshes the nutrients only in variable mode, and clicking the box
        /// switches to that mode.
        /// </summary>
        private void textBoxProGramm_TextChanged(object sender, EventArgs e)
        {
            if (rbVariable.Checked)
            {
                zeigeInhaltsstoffe();
            }
        }

        private void textBoxProGramm_Click(object sender, EventArgs e)
        {
            rbVariable.Checked = true;
        }

        /// <summary>
        /// Methode zum Drucken; Das Drucken wurde zwischen Rezeptverwaltungsordner und den Verwendet von (kopie vom Rezept) Ordner aufgeteilt
        /// </summary>
        public override void print()
        {
            // When the used-by tab is open, printing goes to that tab's control instead of the
            // base print.
            if (tabControl1.SelectedTab == tabPageVerwendetVon)
                uC_VerwendetVon.print();
            else
                base.print();
        }

        /// <summary>
        /// Fills the portion dialog with the current total weight, person count and portion size
        /// rounded to one decimal, then applies the values confirmed there.
        /// </summary>
        public void mengePortionAusrechnen()
        {
            FormPortion form_Portion = new FormPortion();

            form_Portion.Gesamtgewicht = Convert.ToDouble(txt_Gesamtmenge.Text);
            form_Portion.Personenanzahl = Convert.ToInt32(txt_Personen.Text);
            form_Portion.Portion = Math.Round(Convert.ToDouble(txt_PortionMenge.Text), 1);

            // The recipe search refresh is requested before the dialog opens, whether or not the
            // user confirms.
            aktualisierenRezeptsuche();

            form_Portion.ShowDialog();
            if (form_Portion.DialogResult == DialogResult.Cancel)
                return;
            if (form_Portion.DialogResult == DialogResult.OK)
            {
                Double gesamtgewichtExakt;
                // The old total must be read here, before the next lines overwrite it with the
                // dialog value, because it is the divisor for rescaling each row.
                Double gesamtgewichtAlt = Convert.ToDouble(bls_rezept.Rezept.Gesamtgewicht);

                bls_rezept.Rezept.PersonenAnzahl = form_Portion.Personenanzahl;
                bls_rezept.GP = form_Portion.Portion;
                bls_rezept.Rezept.Gesamtgewicht = form_Portion.Gesamtgewicht;

                gesamtgewichtExakt = form_Portion.Gesamtgewicht;

                foreach (DataGridViewRow row in activeRezeptGrid.Rows)
                {
                    var menge = Convert.ToDouble(row.Cells[mengeDataGridViewTextBoxColumn.Index].Value);
                    // Each quantity is scaled by the ratio of new to old total weight, e.g. 250 g
                    // in a 1000 g recipe becomes 375 g when the total changes to 1500 g. With an
                    // old total of 0 there is no ratio, so the quantity is left as it is.
                    if (gesamtgewichtAlt != 0)
                        row.Cells[mengeDataGridViewTextBoxColumn.Index].Value = Math.Round(menge * (form_Portion.Gesamtgewicht / gesamtgewichtAlt), 1);
                }
                // The stored total is replaced by the value rounded to one decimal only if it
                // differs, e.g. 1234.56 becomes 1234.6.
                gesamtgewichtExakt = Math.Round(gesamtgewichtExakt, 1);
                if (bls_rezept.Rezept.Gesamtgewicht != gesamtgewichtExakt)
                    bls_rezept.Rezept.Gesamtgewicht = gesamtgewichtExakt;

                // All changes to the recipe and the grid rows are saved in one call.
                contextRezeptverwaltung.SaveChanges();

                return;
            }
            // Only Cancel and OK are handled; any other dialog result ends in this exception.
            throw new Exception("Unerwarteter Fehler!");
        }

        private void txt_Personen_TextChanged(object sender, EventArgs e)
        {
            double gesamt = 0;
            // The check only runs when portionFest is set; text that is not an integer is ignored
            // until it parses.
            if (portionFest)
            {
                if (!Int32.TryParse(txt_Personen.Text, out int personenEingabe))
                    return;
                // Zero people is refused: a message is shown and the text is reset to "1", which
                // raises this event again with a valid count.
                if (personenEingabe == 0)
                {
                    MessageBox.Show("Keine Berechnung bei 0 Personen möglich!");
                    txt_Personen.Text = "1";
                    return;
                }

                int personenAnzahl = Convert.ToInt32(txt_Personen.Text);

                double portion = Convert.ToDouble(txt_PortionMenge.Text);

                // Adds up every row's quantity, rounded to one decimal, e.g. 120.34 and 80 give
                // 200.3.
                foreach (DataGridViewRow row in activeRezeptGrid.Rows)
                {
                    var menge = Convert.ToDouble(row.Cells[mengeDataGridViewTextBoxColumn.Index].Value);

                    gesamt += menge;
                }

                gesamt = Math.Round(gesamt, 1);
            }
        }

        /// <summary>
        /// Methode zum Exportieren in eine Excel Vorlage
        /// </summary>
        public void rezeptExportExcel()
        {
            List<int> rezeptIds = new List<int>();
            // The list holds only the current recipe, which is passed to the template selection
            // form.
            rezeptIds.Add(rezept_id);
            // Export needs at least one public recipe Excel template ("C", the category the selection below lists) owned by
            // the current user; without one, the user is offered an import.
            if (contextRezeptverwaltung.VorlagenMenge.Any(v => v.Besitzer_ID == klientcontext.Benutzer_ID && v.Oeffentlich == true && v.Kategorie == "C"))
            {
                Vorlagen_Auswahl_Rezept.documetGenerateType = "Rezept";
                // rezept_id 0 marks a recipe that has not been saved yet, so the export form is
                // not opened and the user is asked to save first.
                if (rezept_id != 0)
                {
                    Vorlagen_Auswahl_RezeptExcel form = new Vorlagen_Auswahl_RezeptExcel(contextRezeptverwaltung, klientcontext, "C", rezeptIds, txt_PortionMenge.Text);
                    // The template selection opens without blocking this control, while the import
                    // dialog below is modal.
                    form.Show();
                }
                else
                {
                    MessageBox.Show("Bitte speichern Sie das Rezept bevor Sie die Datei erstellen.");
                }
                
            }
            else
            {
                var result = MessageBox.Show("Es wurde noch keine Rezeptvorlage zum Auswählen importiert. Wollen Sie jetzt eine Vorlage importieren?",
                                "Vorgang abgebrochen", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                // Only Yes opens template management; No and Cancel end the export without further
                // action.
                if (result == DialogResult.Yes)
                {
                    Vorlagenverwaltung form = new Vorlagenverwaltung(contextRezeptverwaltung, klientcontext, "Rezept", aktualisiereSeiteFunctionPointer);
                    form.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Runs when a row becomes current and changes cell editing only for heading rows: their
        /// name can be edited and their quantity cannot. Other rows keep their settings.
        /// </summary>
        private void activeRezeptGrid_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow row = activeRezeptGrid.Rows[e.RowIndex];
            
            if (((ActiveRezeptGrid.ActiveRezeptGridRow)row.DataBoundItem).IstUeberschrift)
            {
                row.Cells[bezeichnungDataGridViewTextBoxColumn.Index].ReadOnly = false;
                row.Cells[mengeDataGridViewTextBoxColumn.Index].ReadOnly = true; 
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer pattern: components are disposed only on an explicit Dispose call, and the
            // base class always gets the call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }

}
