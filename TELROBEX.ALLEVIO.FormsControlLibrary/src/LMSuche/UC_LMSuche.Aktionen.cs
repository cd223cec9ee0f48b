/*
 * Handles user actions in the food search control. Plus and Minus buttons, and double or right
 * clicks on the source lists, turn the selected entries into including or excluding restrictions
 * through zumSuchraumHinzufuegen. The toolbar can invert or remove restrictions, open the template
 * dialog, or store the current SuchKonfiguration as a named LM_Suchfilter in the database.
 * Deleting foods from the grid or tree view asks for confirmation, lets Loeschfunktionen filter
 * out blocked entries, deletes the rest and reports counts. The flags aktiveFilterWahl and
 * sucheNachFilterWahl stop code-driven template combo changes from reloading the configuration or
 * restarting the search.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access.Abfragen;
using TELROBEX.ALLEVIO.Lib;
using System.Linq;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib.LMSuche;
using TELROBEX.ALLEVIO.Lib.Einheiten;
using System.Data.Entity.Core.EntityClient;
using System.Data.Common;

using Zusatzstoffe = TELROBEX.ALLEVIO.DB_Access.Zusatzstoffe;

namespace TELROBEX.ALLEVIO.FormsControlLibrary.LMSuche
{
    public partial class UC_LMSuche : UC_Vorlage
    {
        /// <summary>
        /// Default unit used when no other unit is chosen; it is the shared Gramm instance, not a
        /// new object.
        /// </summary>
        private static readonly Lib.Einheiten.Einheit STANDARD_PRO_EINHEIT = Gramm.Instanz;
        /// <summary>
        /// Black and red text colours, named for a non-empty and an empty hit count.
        /// </summary>
        private static readonly Color MEHR_ALS_NULL_TREFFER = Color.Black;
        private static readonly Color NULL_TREFFER = Color.Red;
        /// <summary>
        /// The readonly modifier only stops reassignment of the field; the List itself stays
        /// mutable.
        /// </summary>
        private static readonly IList<string> SAMMLUNGS_TYPEN = new List<string> { "S", "L", "R", "B" };

        #region Buttons mit Einfuegen/Ausblenden


        /// <summary>
        /// Each selected sub-group becomes its own including restriction, added in the order of the
        /// ListBox selection; nothing happens when nothing is selected.
        /// </summary>
        private void btnUntergruppePlus_Click(object sender, EventArgs e)
        {
            foreach (BLS_Untergruppe bls in lstUntergruppen.SelectedItems)
            {
                zumSuchraumHinzufuegen(new SuchraumEingrenzung(bls, true));
            }
        }

        /// <summary>
        /// Same as the Plus handler, but every selected sub-group is added as an excluding
        /// restriction (second argument false).
        /// </summary>
        private void btnUntergruppeMinus_Click(object sender, EventArgs e)
        {
            foreach (BLS_Untergruppe bls in lstUntergruppen.SelectedItems)
            {
                zumSuchraumHinzufuegen(new SuchraumEingrenzung(bls, false));
            }
        }

        /// <summary>
        /// Adds each selected menu plan as an including restriction of the search space.
        /// </summary>
        private void btnSpeisenplanPlus_Click(object sender, EventArgs e)
        {
            foreach (Speisenplan speisenplan in lstSpeisenplaene.SelectedItems)
            {
                zumSuchraumHinzufuegen(new SuchraumEingrenzung(speisenplan, true));
            }
        }

        /// <summary>
        /// Adds each selected menu plan as an excluding restriction.
        /// </summary>
        private void btnSpeisenplanMinus_Click(object sender, EventArgs e)
        {
            foreach (Speisenplan speisenplan in lstSpeisenplaene.SelectedItems)
            {
                zumSuchraumHinzufuegen(new SuchraumEingrenzung(speisenplan, false));
            }
        }

        /// <summary>
        /// Each selected client becomes an including restriction, used to narrow the search by that
        /// client's consumption records.
        /// </summary>
        private void btnVerzehrprotokollPlus_Click(object sender, EventArgs e)
        {
            foreach (Klient klient in lstKlienten.SelectedItems)
            {
                zumSuchraumHinzufuegen(new SuchraumEingrenzung(klient, true));
            }
        }

        /// <summary>
        /// Each selected client becomes an excluding restriction.
        /// </summary>
        private void btnVerzehrprotokollMinus_Click(object sender, EventArgs e)
        {
            foreach (Klient klient in lstKlienten.SelectedItems)
            {
                zumSuchraumHinzufuegen(new SuchraumEingrenzung(klient, false));
            }
        }

        /// <summary>
        /// Adds each selected preselection as an including restriction.
        /// </summary>
        private void btnVorauswahlPlus_Click(object sender, EventArgs e)
        {
            foreach (LM_Vorauswahl vorauswahl in lstVorauswahl.SelectedItems)
            {
                zumSuchraumHinzufuegen(new SuchraumEingrenzung(vorauswahl, true));
            }
        }

        /// <summary>
        /// Adds each selected preselection as an excluding restriction.
        /// </summary>
        private void btnVorauswahlMinus_Click(object sender, EventArgs e)
        {
            foreach (LM_Vorauswahl vorauswahl in lstVorauswahl.SelectedItems)
            {
                zumSuchraumHinzufuegen(new SuchraumEingrenzung(vorauswahl, false));
            }
        }

        #endregion //Buttons mit Ausblenden


        #region ListBox Auswahl mit Rechts und Doppelklick


        #region ListBox Suchraum

        /// <summary>
        /// Die einschließene Liste wechselt ihren Zustand.
        /// </summary>
        private void lstSuchraum_MouseDown(object sender, MouseEventArgs e)
        {
            // IndexFromPoint returns -1 (ListBox.NoMatches) when the click lands below the last
            // item, so both branches below fall through for a click on empty space.
            int index = lstSuchraum.IndexFromPoint(e.Location);

            // A double click only acts when it hits an item that is already selected. The first
            // click of the pair has normally selected it. Left double click inverts the selected
            // restrictions and right double click removes them.
            if (e.Clicks == 2 && lstSuchraum.SelectedIndices.Contains(index))
            {
                if (e.Button == MouseButtons.Left)
                {
                    this.btnEintragUmkehren_Click(sender, e);
                }
                else if (e.Button == MouseButtons.Right)
                {
                    this.btnEintragEntfernen_Click(sender, e);
                }
            }
            else if (e.Button == MouseButtons.Right && index >= 0 && index < lstSuchraum.Items.Count)
            {
                lstSuchraum.ClearSelected();
                lstSuchraum.SelectedIndex = index;
            }
        }

        #endregion //ListBox Suchraum

        #region ListBox Sammlungen

        /// <summary>
        /// Linke Maustaste einfügen, rechtet rauslöschen.
        /// </summary>
        private void lstSammlungen_MouseDown(object sender, MouseEventArgs e)
        {
            // Same click pattern as the search-space list: a double click on a selected collection
            // forwards to the Plus or Minus handler, a right click selects just the clicked entry.
            int index = lstSammlungen.IndexFromPoint(e.Location);
            if (e.Clicks == 2 && lstSammlungen.SelectedIndices.Contains(index))
            {
                if (e.Button == MouseButtons.Left)
                {
                    this.btnSammlungPlus_Click(sender, e);
                }
                else if (e.Button == MouseButtons.Right)
                {
                    this.btnSammlungMinus_Click(sender, e);
                }
            }
            else if (e.Button == MouseButtons.Right && index >= 0 && index < lstSammlungen.Items.Count)
            {
                lstSammlungen.ClearSelected();
                lstSammlungen.SelectedIndex = index;
            }
        }

        #endregion //ListBox Sammlungen

        #region ListBox BLS Hauptgruppe

        /// <summary>
        /// Linke Maustaste einfügen, rechtet rauslöschen.
        /// </summary>
        private void lstHauptgruppen_MouseDown(object sender, MouseEventArgs e)
        {
            // Double click on a selected main group forwards to the Plus (left) or Minus (right)
            // handler; a single right click reduces the selection to the clicked entry.
            int index = lstHauptgruppen.IndexFromPoint(e.Location);
            if (e.Clicks == 2 && lstHauptgruppen.SelectedIndices.Contains(index))
            {
                if (e.Button == MouseButtons.Left)
                {
                    this.btnHauptgruppePlus_Click(sender, e);
                }
                else if (e.Button == MouseButtons.Right)
                {
                    this.btnHauptgruppeMinus_Click(sender, e);
                }
            }
            else if (e.Button == MouseButtons.Right && index >= 0 && index < lstHauptgruppen.Items.Count)
            {
                lstHauptgruppen.ClearSelected();
                lstHauptgruppen.SelectedIndex = index;
            }
        }

        #endregion //ListBox BLS Hauptgruppe

        #region ListBox BLS Untergruppe

        /// <summary>
        /// Linke Maustaste einfügen, rechtet rauslöschen.
        /// </summary>
        private void lstUntergruppen_MouseDown(object sender, MouseEventArgs e)
        {
            // Double click on a selected sub-group adds it including (left) or excluding (right);
            // a single right click selects only the clicked entry.
            int index = lstUntergruppen.IndexFromPoint(e.Location);
            if (e.Clicks == 2 && lstUntergruppen.SelectedIndices.Contains(index))
            {
                if (e.Button == MouseButtons.Left)
                {
                    this.btnUntergruppePlus_Click(sender, e);
                }
                else if (e.Button == MouseButtons.Right)
                {
                    this.btnUntergruppeMinus_Click(sender, e);
                }
            }
            else if (e.Button == MouseButtons.Right && index >= 0 && index < lstUntergruppen.Items.Count)
            {
                lstUntergruppen.ClearSelected();
                lstUntergruppen.SelectedIndex = index;
            }
        }

        #endregion //ListBox BLS Untergruppe

        #region ListBox Speisenplan

        /// <summary>
        /// Linke Maustaste einfügen, rechtet rauslöschen.
        /// </summary>
        private void lstSpeisenplaene_MouseDown(object sender, MouseEventArgs e)
        {
            // Double click on a selected menu plan adds it including (left) or excluding (right);
            // a single right click selects only the clicked entry.
            int index = lstSpeisenplaene.IndexFromPoint(e.Location);
            if (e.Clicks == 2 && lstSpeisenplaene.SelectedIndices.Contains(index))
            {
                if (e.Button == MouseButtons.Left)
                {
                    this.btnSpeisenplanPlus_Click(sender, e);
                }
                else if (e.Button == MouseButtons.Right)
                {
                    this.btnSpeisenplanMinus_Click(sender, e);
                }
            }
            else if (e.Button == MouseButtons.Right && index >= 0 && index < lstSpeisenplaene.Items.Count)
            {
                lstSpeisenplaene.ClearSelected();
                lstSpeisenplaene.SelectedIndex = index;
            }
        }

        #endregion //ListBox Speisenplan

        #region ListBox Klienten

        /// <summary>
        /// Linke Maustaste einfügen, rechtet rauslöschen.
        /// </summary>
        private void lstKlienten_MouseDown(object sender, MouseEventArgs e)
        {
            // Double click on a selected client adds a consumption-record restriction, including
            // (left) or excluding (right); a single right click selects only the clicked entry.
            int index = lstKlienten.IndexFromPoint(e.Location);
            if (e.Clicks == 2 && lstKlienten.SelectedIndices.Contains(index))
            {
                if (e.Button == MouseButtons.Left)
                {
                    this.btnVerzehrprotokollPlus_Click(sender, e);
                }
                else if (e.Button == MouseButtons.Right)
                {
                    this.btnVerzehrprotokollMinus_Click(sender, e);
                }
            }
            else if (e.Button == MouseButtons.Right && index >= 0 && index < lstKlienten.Items.Count)
            {
                lstKlienten.ClearSelected();
                lstKlienten.SelectedIndex = index;
            }
        }

        #endregion //ListBox Klienten

        #region ListBox Vorauswahl

        /// <summary>
        /// Linke Maustaste einfügen, rechtet rauslöschen.
        /// </summary>
        private void lstVorauswahl_MouseDown(object sender, MouseEventArgs e)
        {
            // Double click on a selected preselection adds it including (left) or excluding
            // (right); a single right click selects only the clicked entry.
            int index = lstVorauswahl.IndexFromPoint(e.Location);
            if (e.Clicks == 2 && lstVorauswahl.SelectedIndices.Contains(index))
            {
                if (e.Button == MouseButtons.Left)
                {
                    this.btnVorauswahlPlus_Click(sender, e);
                }
                else if (e.Button == MouseButtons.Right)
                {
                    this.btnVorauswahlMinus_Click(sender, e);
                }
            }
            else if (e.Button == MouseButtons.Right && index >= 0 && index < lstVorauswahl.Items.Count)
            {
                lstVorauswahl.ClearSelected();
                lstVorauswahl.SelectedIndex = index;
            }
        }

        #endregion //ListBox Vorauswahl

        #endregion //ListBox Auswahl mit Rechts und Doppelklick


        #region ToolStrip Buttons
        /// <summary>
        /// Ein- oder ausgeschlossenen LM-Suchraum umkehren
        /// </summary>
        private void btnEintragUmkehren_Click(object sender, EventArgs e)
        {
            // Flips the flag in place on each selected restriction, so an including entry becomes
            // excluding and vice versa.
            foreach (SuchraumEingrenzung eingrenzung in lstSuchraum.SelectedItems)
            {
                eingrenzung.Einschliessend = !eingrenzung.Einschliessend;
            }

            // Changing a property of a bound item does not by itself refresh the ListBox;
            // ResetBindings(false) makes the BindingSource re-read the values without treating the
            // schema as changed.
            this.suchraum.ResetBindings(false);
        }

        /// <summary>
        /// Eintrag aus Suchraum entfernen
        /// </summary>
        private void btnEintragEntfernen_Click(object sender, EventArgs e)
        {
            // Selected items are copied first, because removing entries from the bound list while
            // enumerating SelectedItems would change that collection during the loop.
            IList<SuchraumEingrenzung> eintraegeAnsuchraum = new List<SuchraumEingrenzung>();
            foreach (SuchraumEingrenzung eingrenzung in lstSuchraum.SelectedItems)
            {
                eintraegeAnsuchraum.Add(eingrenzung);
            }

            foreach (SuchraumEingrenzung eingrenzung in eintraegeAnsuchraum)
            {
                suchraum.Remove(eingrenzung);
            }
        }

        /// <summary>
        /// Filter- und Suchraumverwaltungsfenster öffnen
        /// </summary>
        private void btnBearbeiten_Click(object sender, EventArgs e)
        {
            // TopMost is saved and cleared while the modal dialog is open, then restored
            // afterwards whatever the dialog result.
            bool topMostMerker = ParentForm.TopMost;

            //Formular temporär den TopMost Status entziehen
            ParentForm.TopMost = false;

            // While the dialog runs, aktiveFilterWahl is false, so template combo changes raised
            // in the meantime are ignored by cmbVorlage_SelectedValueChanged.
            this.aktiveFilterWahl = false; //Änderung abfangen
            this.frmVorlagen.ShowDialog(this);
            this.aktiveFilterWahl = true; //einschalten für Vorlagenänderung

            ParentForm.TopMost = topMostMerker;

            //Wurde die Konfiguration übernommen?
            if (this.frmVorlagen.DialogResult == DialogResult.OK)
            {
                // The combined configuration from the dialog is applied. The template name is then
                // cleared with both flags off, so the combo reacts neither by loading a template
                // nor by searching. After that, exactly one explicit search runs.
                this.Konfiguration = this.frmVorlagen.KombinierteKonfiguration;
                this.sucheNachFilterWahl = false; //Änderung abfangen
                this.aktiveFilterWahl = false;
                this.cmbVorlage.Text = "";
                this.aktiveFilterWahl = true;

                this.sucheNachFilterWahl = true; //einschalten für Vorlagenänderung
                starteSuche();
            }
        }

        /// <summary>
        /// Filtervorlage speichern
        /// </summary>
        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            // A name is required, because templates are found and stored by the text typed into
            // cmbVorlage.
            if (cmbVorlage.Text == string.Empty)
            {
                MessageBox.Show("Bitte vergeben Sie einen Namen für die Suchvorlage!", "Kein Name.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            LM_Suchfilter filter;
            SuchKonfiguration aktVorlage;
            string konfigText;
            IList<Aktualisieren> aktualisieren = new List<Aktualisieren>();

           
            // Looks up a template with this name among those the current user has access to;
            // FirstOrDefault yields null when none exists, which selects the insert branch below.
            filter = Suchfilter
                .mitZugriffsrecht(context, benutzer)
                .Where(f => f.Name == this.cmbVorlage.Text)
                    .FirstOrDefault();
            aktVorlage = this.Konfiguration;
            // The current search mode is OR-ed into the settings flags before serialising, so the
            // stored template records whether it searched foods or recipes; other modes add no
            // flag.
            switch (Modus)
            {
                case SuchModus.Lebensmittelsuche:
                    aktVorlage.Einstellungen |= EinstellungsFlags.LEBENSMITTEL_SUCHEN;
                    break;
                case SuchModus.Rezeptsuche:
                    aktVorlage.Einstellungen |= EinstellungsFlags.REZEPTE_SUCHEN;
                    break;
                default:
                    break;
            }
            // The serialised configuration is checked against the database column length of
            // LM_Suchfilter.Konfiguration.
            konfigText = aktVorlage.ToString();

            int textLen = konfigText.Length;

            // GetMaxLength returns int?, so the comparison is a lifted one: with a limit of 4000
            // and a text of 4100 characters the warning shows, and with a null limit textLen >
            // maxLength is false and the length check does not apply.
            int? maxLength = this.context.GetMaxLength("LM_Suchfilter", "Konfiguration");
            if ((textLen > maxLength) && maxLength != null)
            {
                //Die Länge der Vorlage ist zu lang.
                MessageBox.Show("Die Suchvorlage ist zu umfangreich!\nBitte entfernen sie einige Filter und Suchräume aus der Suche.", "Suchvorlage zu umfangreich!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (filter == null)
            {
                //Die Vorlage ist nicht eingetragen -> neue Vorlageneinstellungen
                filter = new LM_Suchfilter();
                // A new template belongs to the current user's contact, takes the typed name and
                // starts unlocked.
                filter.Besitzer_ID = benutzer.Kontakt_ID;
                filter.Name = cmbVorlage.Text;
                filter.Konfiguration = aktVorlage.ToString();
                filter.Gesperrt = false;

                //eintragen in DB
                this.context.LM_Suchfilter.AddObject(filter);
                // It is saved first; only then is the template combo rebuilt around the new filter
                // and the search restarted.
                this.context.SaveChanges();

                erneuereCmbVorlagen(filter);
                starteSuche();

                aktualisieren.Add(Aktualisieren.Suchvorlagen);
            }
            else
            {
                // An existing unlocked template is overwritten with the current configuration; a
                // locked one is left untouched and the user is asked for another name.
                if (!filter.Gesperrt)
                {
                    //Die Vorlage ist vorhanden -> neue Einstellungen überschreiben
                    filter.Konfiguration = aktVorlage.ToString();
                    this.context.SaveChanges();

                    starteSuche();

                    aktualisieren.Add(Aktualisieren.Suchvorlagen);
                }
                else
                {
                    MessageBox.Show("Die Suchvorlage ist gesperrt!\nWählen Sie einenen anderen Namen um die Suchkonfiguration in einer neuen Suchvorlage zu speichern.", "Gesperrt!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }

            // Other pages are only told to refresh their template lists when something was
            // actually saved; the too-long and locked cases leave the list empty.
            if (aktualisieren.Count > 0)
            {
                AktualisiereSeiteFunctionPointer.DynamicInvoke(this, aktualisieren);
            }
        }

        #endregion //ToolStrip Buttons


        #region ComboBox Handling

        private void cmbVorlage_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Return in the template combo runs the same path as the save button.
            if(e.KeyCode == System.Windows.Forms.Keys.Return || e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                this.btnSpeichern.PerformClick();
            }
        }

        private void cmbVorlage_SelectedValueChanged(object sender, EventArgs e)
        {
            // Ignored while aktiveFilterWahl is false, which is how code-driven changes to the
            // combo are muted.
            if (this.aktiveFilterWahl)
            {
                object ausgewaehlt = cmbVorlage.SelectedItem;
                // A chosen stored template is parsed from its saved configuration string; any
                // other selection, including none, resets to an empty default configuration.
                if (ausgewaehlt is LM_Suchfilter)
                {
                    LM_Suchfilter suchfilter = (LM_Suchfilter)ausgewaehlt;
                    Konfiguration = new SuchKonfiguration(suchfilter.Konfiguration);
                }
                else
                {
                    Konfiguration = new SuchKonfiguration();
                }

                // The search only restarts when sucheNachFilterWahl allows it; focus then returns
                // to the active result view either way.
                if(sucheNachFilterWahl)
                    this.starteSuche();

                this.aktuelleAnsicht.Focus();
            }
        }
        #endregion //ComboBox Handling

        #region EinheitenComboBox Handling

        /// <summary>
        /// Anzeigen des Bezeichnung der Mengeneinheit in der Combobox 
        /// oder in einem Tooltip, falls die Combobox zu schmal ist.
        /// </summary>
        private void cmbEinheit_MouseHover(object sender, EventArgs e)
        {
            // The cast assumes the handler is only attached to ComboBoxes; the tooltip shows the
            // full text of the selected unit, which may be cut off in a narrow box.
            ComboBox cmb = (ComboBox)sender;
            if (cmb.SelectedItem != null)
            {
                tltHinweis.SetToolTip(cmb, cmb.SelectedItem.ToString());
            }
        }
        #endregion //EinheitenComboBox Handling

        #region Grid & Baum Ansicht

        private void btnAktionen_Click(object sender, EventArgs e)
        {
            // Shows the active view's action menu at the cursor; MousePosition is in screen
            // coordinates, which is what ContextMenuStrip.Show(Point) expects.
            aktuelleAnsicht.gibAktionsMenue().Show(MousePosition);
        }
        #region Löschfunktion

        /// <summary>
        /// Löscht die Lebensmittel in der übergebenen Liste.
        /// Übergebene Liste ist das Ergebnis der Abfrage
        /// </summary>
        /// <param name="lebensmittel"></param>
        private void loeschenLebensmittel(UniversalCopyPasteObjects lebensmittel)
        {
    
            // Counters for the final report; anzahlFehlerGeschuetzt and anzahlBenutzt are filled
            // by reference inside pruefenObLoeschen.
            DialogResult dr;
            int anzahlErfolgreich = 0;
            int anzahlBenutzt = 0;
            int anzahlFehlerGeschuetzt = 0;
            int anzahlRezepte = 0;
            //ID Liste ohne doppelte Einträge wird zum Lebensmittel löschen herangezogen
            IList<int> alleIds = lebensmittel.Select(lm => lm.Lm_ID).Distinct().ToList();
            // The cast to List<int> below works because ToList creates a List<int>.
            List<int> idsZumLoeschen = new List<int>();

            // Frage in Einzahl oder Mehrzahl, je nach Anzahl der ausgewählten Lebensmittel
            if (alleIds.Count > 1)
                dr = MessageBox.Show("Wollen Sie die Lebensmittel wirklich löschen?", string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            else
                dr = MessageBox.Show("Wollen Sie das Lebensmittel wirklich löschen?", string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dr == DialogResult.Yes)
            {
                // Die Methode gibt eine Liste mit IDs, welche gelöscht werden dürfen.
                idsZumLoeschen =  Loeschfunktionen.pruefenObLoeschen(context, (List<int>)alleIds, ref anzahlFehlerGeschuetzt, ref anzahlBenutzt);

                // Zählt, wie viele Elemente, in den Lebensmitteln rezepte sind
                IQueryable<Rezept> rezepte;
                // Runs one database count per deletable ID and counts how many of these IDs have
                // at least one Rezept row pointing to them.
                foreach (int rez in idsZumLoeschen)
                {
                    rezepte = from r in this.context.Rezept where r.LM_ID == rez select r;
                    if (rezepte.Count() > 0)
                        anzahlRezepte++;
                }

                // Das Lebensmittel wird entfernt, falls noch welche in der Liste sind.
                if (idsZumLoeschen.Count > 0)
                {
                    // If deletion fails, the method returns without any summary message; otherwise
                    // every ID that passed the check counts as deleted.
                    bool erfolg = Loeschfunktionen.löscheNahrungListe(context, idsZumLoeschen);
                    if (!erfolg)
                    {
                        return;
                    }
                    else
                    {
                        //Anzahl Erfolgreicher Löschungen
                        anzahlErfolgreich = idsZumLoeschen.Count;
                    }
                }
                
                // The summary is also reached when no ID passed the check, so protected and used
                // counts are still reported.
                ShowDeletionErrorStatus(anzahlBenutzt, anzahlErfolgreich, anzahlFehlerGeschuetzt, anzahlRezepte);
            }

        }

        /// <summary>
        /// Builds a single message from the four counts and shows it in one MessageBox.
        /// </summary>
        private void ShowDeletionErrorStatus(int anzahlBenutzt, int anzahlErfolgreich, int anzahlFehlerGeschuetzt, int anzahlRezepte)
        {
            //nur Anzeigen, wenn Fehler entstanden sind, Fehler müssen nicht zusammengefasst werden, 
            //da sie sowieso nur zusammen angezeigt werden.
            if (anzahlBenutzt > 0 || anzahlFehlerGeschuetzt > 0 || anzahlErfolgreich > 0)
            {

                // Each count adds a singular line for 1, a plural line for more than 1, and
                // nothing for 0. For example, 1 protected and 3 deleted produce two lines.
                StringBuilder sb = new StringBuilder();
                if (anzahlFehlerGeschuetzt == 1)
                    sb.Append(string.Format("{0} Lebensmittel ist geschützt und kann nicht gelöscht werden.\n", anzahlFehlerGeschuetzt));

                if (anzahlFehlerGeschuetzt > 1)
                    sb.Append(string.Format("{0} Lebensmittel sind geschützt und können nicht gelöscht werden.\n", anzahlFehlerGeschuetzt));

                if (anzahlBenutzt == 1)
                    sb.Append(string.Format("{0} Lebensmittel wird verwendet und kann nicht gelöscht werden.\n", anzahlBenutzt));

                if (anzahlBenutzt > 1)
                    sb.Append(string.Format("{0} Lebensmittel werden verwendet und können nicht gelöscht werden.\n", anzahlBenutzt));

                if (anzahlRezepte == 1)
                    sb.Append(string.Format("{0} Lebensmittel ist ein Rezept und kann nicht gelöscht werden.\n", anzahlRezepte));

                if (anzahlRezepte > 1)
                    sb.Append(string.Format("{0} Lebensmittel sind Rezepte und können nicht gelöscht werden.\n", anzahlRezepte));

                if (anzahlErfolgreich == 1)
                    sb.Append(string.Format("{0} Lebensmittel wurde erfolgreich gelöscht\n", anzahlErfolgreich));
            
                if (anzahlErfolgreich > 1)
                    sb.Append(string.Format("{0} Lebensmittel wurden erfolgreich gelöscht.\n", anzahlErfolgreich));
                
                MessageBox.Show(sb.ToString(), "Lebensmittel löschen");
            }

        }

        /// <summary>
        /// Grid and tree views raise this event with the foods the user chose; the list is passed
        /// on unchanged.
        /// </summary>
        private void gridUndBaumAnsicht_Loeschen(object sender, LebensmittelEventArgs e)
        {
            loeschenLebensmittel(e.Liste);

        }
        #endregion //Löschfunktion

        #endregion //Grid & Baum Ansicht

        #region Zusatzstoffe Handling
        private void btnZusatzstoffEnthalten_Click(object sender, EventArgs e)
        {
            // Nothing happens when no entry or an entry of another type is selected.
            object ausgewaehlt = cmbZusatzstoff.SelectedItem;
            if (ausgewaehlt != null && ausgewaehlt is Zusatzstoffe)
            {
                zusatzstoffAuswahlHinzufuegen((Zusatzstoffe)ausgewaehlt, true);
            }
        }

        private void btnZusatzstoffNichtEnthalten_Click(object sender, EventArgs e)
        {
            // Adds the selected additive as a "must not contain" condition.
            object ausgewaehlt = cmbZusatzstoff.SelectedItem;
            if (ausgewaehlt != null && ausgewaehlt is Zusatzstoffe)
            {
                zusatzstoffAuswahlHinzufuegen((Zusatzstoffe)ausgewaehlt, false);
            }
        }

        private void btnAllergenEnthalten_Click(object sender, EventArgs e)
        {
            // Allergens use the same Zusatzstoffe type but go into their own panel and dictionary.
            object ausgewaehlt = cmbAllergen.SelectedItem;
            if (ausgewaehlt != null && ausgewaehlt is Zusatzstoffe)
            {
                allergenAuswahlHinzufuegen((Zusatzstoffe)ausgewaehlt, true);
            }
        }

        private void btnAllergenNichtEnthalten_Click(object sender, EventArgs e)
        {
            // Adds the selected allergen as a "must not contain" condition.
            object ausgewaehlt = cmbAllergen.SelectedItem;
            if (ausgewaehlt != null && ausgewaehlt is Zusatzstoffe)
            {
                allergenAuswahlHinzufuegen((Zusatzstoffe)ausgewaehlt, false);
            }
        }

        private void zusatzstoffAuswahlHinzufuegen(Zusatzstoffe zusatzstoff, bool enthalten)
        {
            // The new selection control is added last to the panel and recorded in the dictionary
            // keyed by the additive.
            UC_ZusatzstoffAuswahl uc = new UC_ZusatzstoffAuswahl(zusatzstoff, enthalten);
            uc.Dock = DockStyle.Bottom;
            uc.EntfernenCLick += zusatzstoffAuswahl_EntfernenClick;
            pnlZusatzstoffListe.Controls.Add(uc);
            // The indexer assignment replaces an existing entry for the same key instead of
            // throwing as Add would.
            zusatzstoffAuswahlen[zusatzstoff] = uc;

            // Order matters: the panel is sorted first, then the combo entries and the additive
            // columns of the result view are rebuilt from the updated selection.
            zusatzstoffeSortieren(pnlZusatzstoffListe.Controls);

            erneuereCmbZusatzstoffe();
            erneuereZusatzstoffSpalten();
        }

        private void allergenAuswahlHinzufuegen(Zusatzstoffe zusatzstoff, bool enthalten)
        {
            // Mirrors zusatzstoffAuswahlHinzufuegen, but for the allergen panel, allergen
            // dictionary and allergen combo.
            UC_ZusatzstoffAuswahl uc = new UC_ZusatzstoffAuswahl(zusatzstoff, enthalten);
            uc.Dock = DockStyle.Bottom;
            uc.EntfernenCLick += allergenAuswahl_EntfernenClick;
            pnlAllergenListe.Controls.Add(uc);
            allergenAuswahlen[zusatzstoff] = uc;

            zusatzstoffeSortieren(pnlAllergenListe.Controls);

            erneuereCmbAllergene();
            erneuereZusatzstoffSpalten();
        }

        /// <summary>
        /// Insertion step that assumes all controls except the last are already sorted; the last
        /// one is moved to lower child indexes while it compares less than its neighbour.
        /// </summary>
        private void zusatzstoffeSortieren(Control.ControlCollection controlCollection)
        {
            int index = controlCollection.Count;
            if (index > 1)
            {
                // Every child of the panel must be a UC_ZusatzstoffAuswahl, otherwise these casts
                // throw.
                UC_ZusatzstoffAuswahl aktZusatzstoff = (UC_ZusatzstoffAuswahl)controlCollection[index - 1];
                UC_ZusatzstoffAuswahl comparePos;
                int compareIndex = index - 2;
                bool gefunden = false;
                // Trace for [A, C, D] plus B: B < D moves B to index 2, giving [A, C, B, D]. B < C
                // moves it to 1, giving [A, B, C, D]. B is not less than A, so the loop stops.
                do
                {
                    comparePos = (UC_ZusatzstoffAuswahl)controlCollection[compareIndex];
                    if (new ZusatzstoffComparer().Compare(aktZusatzstoff.Zusatzstoff, comparePos.Zusatzstoff) < 0)
                    {
                        controlCollection.SetChildIndex(aktZusatzstoff, compareIndex);
                        compareIndex--;
                    }
                    else
                    {
                        gefunden = true;
                    }
                } while (compareIndex >= 0 && !gefunden);
            }
        }

        private void zusatzstoffAuswahl_EntfernenClick(object sender, EventArgs e)
        {
            // The control removes itself through its EntfernenCLick event; panel child and
            // dictionary entry are removed together so they stay in step.
            if (sender is UC_ZusatzstoffAuswahl)
            {
                UC_ZusatzstoffAuswahl uc = (UC_ZusatzstoffAuswahl)sender;
                pnlZusatzstoffListe.Controls.Remove(uc);
                zusatzstoffAuswahlen.Remove(uc.Zusatzstoff);

                // As when adding, the combo and the additive columns are rebuilt after the change.
                erneuereCmbZusatzstoffe();
                erneuereZusatzstoffSpalten();

            }
        }

        private void allergenAuswahl_EntfernenClick(object sender, EventArgs e)
        {
            // Removes an allergen selection from its panel and dictionary, then rebuilds the
            // allergen combo and the columns.
            if (sender is UC_ZusatzstoffAuswahl)
            {
                UC_ZusatzstoffAuswahl uc = (UC_ZusatzstoffAuswahl)sender;
                pnlAllergenListe.Controls.Remove(uc);
                allergenAuswahlen.Remove(uc.Zusatzstoff);

                erneuereCmbAllergene();
                erneuereZusatzstoffSpalten();

            }
        }

        private void cmbZusatzstoff_MouseHover(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            // The tooltip shows the full additive name, which may not fit in the combo.
            if (cmb.SelectedItem != null && cmb.SelectedItem is Zusatzstoffe)
            {
                tltHinweis.SetToolTip(cmb, ((Zusatzstoffe)cmb.SelectedItem).Zusatzstoff_Bez);
            }
        }

        private void cmbZusatzstoff_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The name combo and the short-code combo select the same objects; each change is
            // copied to the partner. The inequality check makes the partner's handler do nothing,
            // so the pair settles after one round.
            if (cmbZusatzstoffKuerzel.SelectedItem != cmbZusatzstoff.SelectedItem)
            {
                cmbZusatzstoffKuerzel.SelectedItem = cmbZusatzstoff.SelectedItem;
            }
        }

        private void cmbZusatzstoffKuerzel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reverse direction of the name/short-code sync for additives.
            if (cmbZusatzstoff.SelectedItem != cmbZusatzstoffKuerzel.SelectedItem)
            {
                cmbZusatzstoff.SelectedItem = cmbZusatzstoffKuerzel.SelectedItem;
            }
        }

        private void cmbAllergen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same two-way sync between the allergen name and short-code combos.
            if (cmbAllergenKuerzel.SelectedItem != cmbAllergen.SelectedItem)
            {
                cmbAllergenKuerzel.SelectedItem = cmbAllergen.SelectedItem;
            }
        }

        private void cmbAllergenKuerzel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reverse direction of the allergen sync.
            if (cmbAllergen.SelectedItem != cmbAllergenKuerzel.SelectedItem)
            {
                cmbAllergen.SelectedItem = cmbAllergenKuerzel.SelectedItem;
            }
        }

        private void zusatzstoffAuswahlenEntfernen()
        {
            // Panel and dictionary are cleared together, then the combo and columns are rebuilt,
            // the same as after a single removal.
            pnlZusatzstoffListe.Controls.Clear();
            zusatzstoffAuswahlen.Clear();

            erneuereCmbZusatzstoffe();
            erneuereZusatzstoffSpalten();
        }

        private void allergenAuswahlenEntfernen()
        {
            // Clears every allergen selection at once, keeping panel and dictionary in step before
            // refreshing.
            pnlAllergenListe.Controls.Clear();
            allergenAuswahlen.Clear();

            erneuereCmbAllergene();
            erneuereZusatzstoffSpalten();
        }
        #endregion //Zusatzstoffe Handling
    }
}
