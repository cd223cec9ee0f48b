/*
 * Shows the current user's reminders and upcoming client birthdays in two grids, and lets the host
 * control create, save, cancel, delete and open reminders. The constructor reads the user's two
 * look-ahead day counts once. zeigeErinnerungen then fills the birthday grid through isGeburtstag
 * and the reminder grid through assignSorted, which the column-header sorting also uses through
 * sortProperty and sortDesc. A new reminder lives only in the erinnerung field, flagged by
 * isNeueErinnerung, until speichern_Daten adds it to the context; pruefen_Neudaten,
 * reject_Neudaten and eingabe_Abbrechen read or reset that same pair. aktualisiereAnzeige holds
 * refresh requests until the control has a parent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TELROBEX.ALLEVIO.DB_Access;

using TELROBEX.ALLEVIO.Lib;
using TELROBEX.ALLEVIO.TELROBEXSystem;


using System.Data.Entity.Core.Objects;

using System.Data;
using System.Data.Entity;
using System.Windows.Forms;
using System.Reflection;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_Erinnerungen : UC_Vorlage
    {
        /// <summary>
        /// Method Pointer auf die Methode MoveToSelected in UC_Klient 
        /// </summary>
        public Delegate ErinnerungFunctionPointer;

        /// <summary>
        /// isNeueErinnerung is set by neue_Erinnerung and cleared by a successful save, a reject or
        /// a cancel; IsEditErinnerung is only read and cleared here, so the host sets it when an
        /// existing reminder is being edited.
        /// </summary>
        public bool isNeueErinnerung = false;
        public bool IsEditErinnerung = false;

        /// <summary>
        /// Copied into Usercontrol of each new reminder; the double-click handler later passes that
        /// stored value back through ErinnerungFunctionPointer.
        /// </summary>
        public string UrspungsUC = string.Empty;

        /// <summary>
        /// Every query, add, delete and save here goes through this one context, so SaveChanges
        /// also commits any other pending changes it holds, including ones made by a caller that
        /// passed it in.
        /// </summary>
        ALLEVIO_SQL_DatabaseEntities contextErinnerung;
        KlientContext klientContext;
        Klient_Erinnerung erinnerung;

        /// <summary>
        /// Shared result of isGeburtstag and isErinnerung_Allgemein; each returns this field rather
        /// than a local value.
        /// </summary>
        bool isErinnerung = false;

        /// <summary>
        /// Sort state for the reminder grid; it starts as Datum ascending and is reapplied on every
        /// refresh through assignSorted.
        /// </summary>
        private bool sortDesc = false;
        private PropertyInfo sortProperty = typeof(Erinnerung).GetProperty("Datum");
        /// <summary>
        /// Requested refresh kinds collected while the control has no parent, without duplicates.
        /// </summary>
        List<Aktualisieren> aktualisierenFlags = new List<Aktualisieren>();


        /// <summary>
        /// Erinnerungstage für Erinnerung 
        /// </summary>


        int erinnerungstage_query;
        /// <summary>
        /// Day counts looked ahead for reminders and for birthdays; both stay 0 when the current
        /// user is not found, which limits reminders to due ones and birthdays to today.
        /// </summary>
        int erinnerungGeburtstag_query;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public UC_Erinnerungen()
        {
            InitializeComponent();
            // Only the other constructor sets klientContext, which zeigeErinnerungen,
            // isErinnerung_Allgemein and neue_Erinnerung read.
            contextErinnerung = ALLEVIO_SQL_DatabaseEntities.New(); 
        }
        
        public UC_Erinnerungen(ALLEVIO_SQL_DatabaseEntities context, KlientContext klientcontext)

        {

            /// <summary>
            /// Datenbankkontext
            /// </summary>
            contextErinnerung = context;
           
            /// <summary>
            /// Klientenkontext
            /// </summary>
            klientContext = klientcontext;

            InitializeComponent();

            /// <summary>
            /// Klient
            /// </summary>
            var kontakte = context.KontaktMenge.OfType<Klient>();
            klientenBindingSource.DataSource = kontakte.ToList();



            var query = from erin in contextErinnerung.KontaktMenge.OfType<Benutzer>()
                        where erin.Kontakt_ID == SystemVariablen.Benutzer_ID
                        select erin.Erinnerungstage;
            // FirstOrDefault yields 0 when no Benutzer row matches SystemVariablen.Benutzer_ID.
            erinnerungstage_query = query.FirstOrDefault();
            
            var query2 = from erin in contextErinnerung.KontaktMenge.OfType<Benutzer>()
                        where erin.Kontakt_ID == SystemVariablen.Benutzer_ID
                        select erin.Erinnerungstage_Geburtstag;
            erinnerungGeburtstag_query = query2.FirstOrDefault();
        }

        public bool isGeburtstag()
        {
            IList<string> geb = new List<string>();

            var query = from k in contextErinnerung.KontaktMenge.OfType<Klient>()
                        select new { k.Vorname, k.Nachname, k.Geburtstag }
                        ;
            string erinnerungstext = " ";
            foreach (var erin in query)
            {
                DateTime datum = erin.Geburtstag.Date;

                // Days until the next birthday, wrapping over the year end: birthday day 10 with
                // today day 360 gives (375 - 360) % 365 = 15; day 100 with today day 95 gives 5; a
                // birthday today gives 0. A birthday 5 days past gives 360, so it only shows if
                // the limit is that large.
                if (((datum.DayOfYear + 365) - DateTime.Now.DayOfYear) % 365 <= erinnerungGeburtstag_query)
                {
                    // The text shows the full birth date, including the birth year, not the coming
                    // anniversary.
                    erinnerungstext = "Geburtstag von " + erin.Vorname + " " + erin.Nachname + " ist am " + datum.Day + ". " + datum.Month + "." + datum.Year;
                    geb.Add(erinnerungstext);
                }
            }
            
            if (geb.ToList().Count > 0)
            {
                lblGeburtstag.Text = "Folgende Klienten haben Geburtstag";
                gv_Geburtstage.DataSource = (from x in geb
                                             select new { Informationen = x }).ToList();
                gv_Geburtstage.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                isErinnerung = true;
            }
            else
            {
                // With no birthdays the label is blanked; the caller also clears the grid's data
                // source.
                lblGeburtstag.Text = string.Empty;
                isErinnerung = false;
            }
            return isErinnerung;
        }



        public bool isErinnerung_Allgemein()
        {
            IList<string> erin = new List<string>();

            var query = from er in contextErinnerung.ErinnerungMenge
                        where er.Benutzer_ID == klientContext.Benutzer_ID
                        select er;
            // The collected dates only decide whether anything is due; the texts themselves are
            // never shown.
            String erinnerungstext = string.Empty;

            foreach (var e in query)
            {
                DateTime datum = e.Datum;
                // Due is every entry up to erinnerungstage_query days ahead, overdue ones included,
                // the same cutoff zeigeErinnerungen shows. The list is only used to set the flag.
                if (datum <= DateTime.Now.AddDays(erinnerungstage_query))
                {
                   
                        erinnerungstext = e.Datum.ToString();
                        erin.Add(erinnerungstext);
                    
                }
            }
            // Runs the query again and binds all of the user's reminders, sorted, not only the due
            // ones collected above.
            assignSorted(query);
            // The shared field is only ever set to true here, so a true left by an earlier
            // isGeburtstag call is returned as well.
            if (erin.ToList().Count > 0)
            {
                isErinnerung = true;
            }


            return isErinnerung;
        }


        /// <summary>
        /// Erinnerungen für Klient anzeigen
        /// </summary>
        public void zeigeErinnerungen()
        {
           
            
            // isGeburtstag already rebinds the birthday grid when it finds entries; only the empty
            // case needs the grid cleared here.
            if (!isGeburtstag())
            {
                gv_Geburtstage.DataSource = null;

            }
                      
            var erinnerungszeitVor = DateTime.Now.AddDays(erinnerungstage_query);
            var tmp = contextErinnerung.ErinnerungMenge.OfType<Klient_Erinnerung>()
                        .Where(e => e.Benutzer_ID == klientContext.Benutzer_ID)
                        .OrderBy(e => e.Datum);
            // Unlike the wrap-around birthday check, this is an absolute cutoff: every entry up to
            // now plus erinnerungstage_query days, including all past ones, is shown.
            var query = from q in tmp where q.Datum <= erinnerungszeitVor select q;
                        

                        

            // The database ordering by Datum is replaced here by an in-memory sort on the current
            // sortProperty and direction.
            assignSorted(query);
           

            gv_Erinnerungen.DataSource = erinnerungenBindingSource;


            // Executes the query once more only to count; the grid shows the list bound by
            // assignSorted above.
            if (query.ToList().Count > 0)
            {

                /* ErinnerungsID, Usercontrol usw. ausblenden */
                this.gv_Erinnerungen.Columns[0].Visible = false;
                // Indices follow the designer's column order: 0 Erinnerung_ID, 1 Usercontrol, 2
                // Klient_ID, 3 Datum, 4 Text.
                this.gv_Erinnerungen.Columns[1].Visible = false;
                this.gv_Erinnerungen.Columns[2].Visible = false;

                // Datum von Erinnerungen formatieren
                this.gv_Erinnerungen.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                // Overrides the designer's "d" format; in a custom format the slash is the current
                // culture's date separator, and day and month are zero-padded.
                this.gv_Erinnerungen.Columns[3].DefaultCellStyle.Format = "dd/MM/yyyy";


                /* Textfeld passend zur Tabelle anzeigen */
                this.gv_Erinnerungen.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                /* Gitter und Tabelle anzeigen */
                this.gv_Erinnerungen.Visible = true;
                lblAllgemeineErinnerungen.Text = "Allgemeine Erinnerungen";
            }
            else
            {
                // Hiding the grid also makes loeschen_Erinnerung report that there is nothing to
                // delete.
                this.gv_Erinnerungen.Visible = false;
                lblAllgemeineErinnerungen.Text = string.Empty;
            }



        }

        //Alle Controls aktualisieren
        public override void aktualisiereAnzeige(Control sender, List<Aktualisieren> flags)
        {
            // Flags merge into the pending list, so requests made while unparented are not lost.
            foreach (Aktualisieren akt in flags)
            {
                if (!aktualisierenFlags.Contains(akt))
                {
                    aktualisierenFlags.Add(akt);
                }
            }

            if (this.Parent != null)
            {
                if (aktualisierenFlags.Contains(Aktualisieren.Erinnerung))
                {
                    zeigeErinnerungen();
                }

                // Pending flags are cleared after any parented call, even when none of them asked
                // for a reminder refresh.
                aktualisierenFlags.Clear();
            }
        }


        /// <summary>
        /// Erinnerung anlegen (Buttonhandler ButtonHinzufuegen in UC_Klient)
        /// </summary>
        public void neue_Erinnerung()
        {
            int kontakt_id = klientContext.Kontakt_ID;
            isNeueErinnerung = true;
            // A reminder without a client is stored with the user's own ID as Klient_ID.
            if (klientContext.Kontakt_ID == 0)                   //Fall: allgemeine Erinnerung angelegt
            {
                kontakt_id = klientContext.Benutzer_ID;
            }

            // The new entity is neither added to the context nor to the binding source here;
            // speichern_Daten adds it.
            erinnerung = new Klient_Erinnerung
            {
                Datum = DateTime.Now,
                Text = string.Empty,
                Benutzer_ID = klientContext.Benutzer_ID,
                Klient_ID = kontakt_id,
                Usercontrol = this.UrspungsUC
            };
        }

        /// <summary>
        /// Erinnerung speichern (Buttonhandler ButtonSpeichern in UC_Klient)
        /// </summary>
        public override bool speichern_Daten()
        {
           bool resultOk = true;

            try
            {
                if (erinnerung != null && isNeueErinnerung)
                {
                    // Adds the pending reminder only once per neue_Erinnerung, since the flag is
                    // cleared after a successful save.
                    contextErinnerung.ErinnerungMenge.AddObject(erinnerung);
                }

                // Commits any pending grid edit into the bound entity before saving, so edits to
                // existing reminders are saved too.
                erinnerungenBindingSource.EndEdit();
                contextErinnerung.SaveChanges();
                zeigeErinnerungen();
                // On an exception this line is skipped, so the reminder still counts as new and
                // the method returns false.
                isNeueErinnerung = false; 
            }

            catch (Exception e)
            {
        
                BrivoFen.TelrobexLogger.showMessage("Beim Speichern der Erinnerung ist ein Fehler aufgetreten", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Information, e);
                resultOk = false;
            }
           
            return resultOk;
            
        }

        public override bool pruefen_Neudaten()
        {
            // A new reminder is only added to the context when it is saved, so it counts here too.
            bool isneudaten = isNeueErinnerung && erinnerung != null;

            // Pushes an open grid edit into its entity before the state entries are checked.
            this.erinnerungenBindingSource.EndEdit();
           var objectStates = contextErinnerung.ObjectStateManager.GetObjectStateEntries(EntityState.Added);
            foreach (var objectState in objectStates)
            {
                // Any added entity in the ErinnerungMenge set counts, not only the one held in
                // erinnerung.
                if (objectState.EntitySet.Name == "ErinnerungMenge")
                    isneudaten = true;
            }
            
            return isneudaten;
        }

        public override void reject_Neudaten()
        {
            // Only a new reminder added to the context and not yet saved is deleted; a saved one
            // stays, and one never added has nothing to delete.
            if (erinnerung != null && erinnerung.EntityState == EntityState.Added)
            {
                contextErinnerung.ErinnerungMenge.DeleteObject(erinnerung);
                contextErinnerung.SaveChanges();
            }
            // A discarded reminder is no longer new, so a later save does not add it.
            isNeueErinnerung = false;
        }

        /// <summary>
        ///  Löschen von Erinnerungen (für die angehakten Klienten) (Buttonhandler ButtonLoeschen in UC_Klient)
        /// </summary>
        public void loeschen_Erinnerung()
        {
            if (gv_Erinnerungen.Visible == true)
            {
                List<int> erins = new List<int>();

                DialogResult dr = DialogResult.None;
                // Only the wording changes between one and several selected rows; an empty
                // selection takes the singular text.
                if (gv_Erinnerungen.SelectedRows.Count > 1)
                {
                    dr = MessageBox.Show("Möchten Sie diese Erinnerungen wirklich löschen?", string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
                else
                {
                    dr = MessageBox.Show("Möchten Sie diese Erinnerung wirklich löschen?", string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }

                if (dr == DialogResult.Yes)
                {
                    try
                    {
                        foreach (DataGridViewRow row in gv_Erinnerungen.SelectedRows)
                        {

                            // The binding source holds only Klient_Erinnerung items, set by
                            // assignSorted, so every bound row casts.
                            Klient_Erinnerung klientErinnerung = (Klient_Erinnerung)row.DataBoundItem;
                            int eid = klientErinnerung.Erinnerung_ID;
                            // All IDs are gathered from the current selection before any entity is
                            // deleted, and each is loaded again from the context by ID.
                            erins.Add(eid);

                        }
                        foreach (int erin in erins)
                        {
                            Erinnerung zuLoeschen = contextErinnerung.ErinnerungMenge.Where(e => e.Erinnerung_ID == erin).FirstOrDefault();
                            contextErinnerung.DeleteObject(zuLoeschen);
                        }

                        // One SaveChanges commits all deletions together; on an error the message
                        // is shown and the grid is not refreshed.
                        contextErinnerung.SaveChanges();
                        zeigeErinnerungen();
                    }
                    catch (Exception ex)
                    {
                        BrivoFen.TelrobexLogger.showMessage("Beim Löschen ist Fehler aufgetreten", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Information, ex);
                    }
                }
                else
                {
                    return;
                }
            }
            else
            {
                MessageBox.Show("Es sind keine Erinnerungen zum Löschen vorhanden.", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Erinnerung Abbruch  (Buttonhandler ButtonAbbruch in UC_Klient)
        /// </summary>
        public void eingabe_Abbrechen()
        {
            if (isNeueErinnerung)
            {
                // A new reminder is detached again before the edit is cancelled; the order matters
                // because CancelEdit works on the binding source only. Only speichern_Daten adds it
                // to the context, so one not yet added has nothing to detach.
                if (erinnerung.EntityState != EntityState.Detached)
                    contextErinnerung.ErinnerungMenge.DeleteObject(erinnerung);
                this.erinnerungenBindingSource.CancelEdit();
                // Commits the removal of the pending reminder, if there was one, together with
                // anything else pending in the context.
                contextErinnerung.SaveChanges();
                isNeueErinnerung = false;
            }
            
            if (IsEditErinnerung == true)
            {
                this.erinnerungenBindingSource.CancelEdit();

                // Editing is cancelled in the binding source first, and then the context's pending
                // changes are dropped.
                contextErinnerung.RejectChanges();
                IsEditErinnerung = false;
            }

            // Always rebinds both grids, so the shown state matches the context after a cancel.
            zeigeErinnerungen();
            
        }

        private void gv_Erinnerungen_DoubleClick(object sender, DataGridViewCellEventArgs e)
        {

            // Header clicks arrive with RowIndex -1 and are ignored; with full-row selection the
            // double-clicked row is SelectedRows[0].
            if (e.RowIndex != -1 && e.RowIndex < gv_Erinnerungen.Rows.Count)
            {
                var zelle = gv_Erinnerungen.SelectedRows[0].Cells[0].Value;
                if (zelle != null)
                {
                    if (zelle.ToString() != string.Empty)
                    {
                        // Index 5 is the column bound to Benutzer_ID; a 0 there skips opening.
                        int kontakt_ID = int.Parse(gv_Erinnerungen.SelectedRows[0].Cells[5].Value.ToString());
                        if (kontakt_ID != 0)
                        {
                            Kontakt kont = contextErinnerung.KontaktMenge.Where(k => k.Kontakt_ID == kontakt_ID).First();

                            // The delegate is called with Usercontrol, Klient_ID and Text in that
                            // order, so its parameters must match; ErinnerungFunctionPointer must
                            // be set before such a double click.
                            this.ErinnerungFunctionPointer.DynamicInvoke(new object[] {gv_Erinnerungen.SelectedRows[0].Cells[usercontrolDataGridViewTextBoxColumn.Index].Value.ToString(),
                                                                                       int.Parse(gv_Erinnerungen.SelectedRows[0].Cells[klientIDDataGridViewTextBoxColumn.Index].Value.ToString()),
                                                                                       gv_Erinnerungen.SelectedRows[0].Cells[textDataGridViewTextBoxColumn.Index].Value.ToString()});
                        }
                    }
                }
            }
        }

        

        private void gv_Geburtstage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete)
            {
                // Birthdays are display-only text, so Delete here acts on the reminders selected
                // in gv_Erinnerungen.
                loeschen_Erinnerung();
            }
        }

        private void gv_Erinnerungen_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete)
            {
                loeschen_Erinnerung();
            }
        }

        private void gv_Erinnerungen_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            PropertyInfo pi = null;
            if (e.ColumnIndex == datumDataGridViewTextBoxColumn.Index)
            {
                pi = typeof(Erinnerung).GetProperty("Datum");
            }
            else if (e.ColumnIndex == textDataGridViewTextBoxColumn.Index)
            {
                pi = typeof(Erinnerung).GetProperty("Text");
            }

            // Clicking the current sort column flips direction; another sortable column starts
            // ascending. Example: Datum ascending, click Datum gives descending, then click Text
            // gives Text ascending. Other columns leave the sort unchanged and just reapply it.
            if (this.sortProperty != null && this.sortProperty == pi)
            {
                this.sortDesc = !this.sortDesc;
            }
            else if (pi != null)
            {
                this.sortDesc = false;
                this.sortProperty = pi;
            }
            this.sort();
        }

        void sort()
        {
            // Before any reminder list is bound, the data source is the designer's Type object, so
            // nothing is sorted.
            if (this.erinnerungenBindingSource != null  && this.erinnerungenBindingSource.DataSource != null && this.erinnerungenBindingSource.DataSource is IEnumerable<Erinnerung>)
            {
                this.assignSorted((IEnumerable<Erinnerung>)this.erinnerungenBindingSource.DataSource);
            }
        }

        private void assignSorted(IEnumerable<Erinnerung> erinnerungen)
        {
            if (erinnerungen == null)
            {
                throw new System.ArgumentNullException("erinnerungen", "Null ist keine gültige Erinnerungesliste!");
            }
            if (sortProperty != null)
            {
                if (this.sortDesc)
                {
                    // Values are read by reflection and compared with the default comparer; OfType
                    // keeps only Klient_Erinnerung items and ToList runs the query, so the binding
                    // source holds a fixed list.
                    this.erinnerungenBindingSource.DataSource = erinnerungen.OrderByDescending(erinnerung => this.sortProperty.GetValue(erinnerung, null)).OfType<Klient_Erinnerung>().ToList();
                }
                else
                {
                    this.erinnerungenBindingSource.DataSource = erinnerungen.OrderBy(erinnerung => this.sortProperty.GetValue(erinnerung, null)).OfType<Klient_Erinnerung>().ToList();
                }
            }
            else
            {
                this.erinnerungenBindingSource.DataSource = erinnerungen.OfType<Klient_Erinnerung>().ToList();
            }
        }
    }
}
