/*
 * Lets the current user list, create, edit and delete the collections they own, per collection
 * type, and can also find or create a recipe collection by name without user input. All reads and
 * writes go through a context that the form creates itself. After each save or delete, the
 * caller's context is refreshed and the caller's update delegate is invoked. Two binding sources
 * drive the screen: one fills the name-sorted list box, and the other feeds the name and
 * description boxes with the selected, new or reloaded collection. The buttons switch between a
 * display state and an edit state, and in the edit state the list, Neu and Löschen are locked.
 */
#region using

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;

#endregion

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class Sammlungsverwaltung : Form
    {
        #region Attribute

        /// <summary>
        /// Context handed in by the caller; this form never queries or writes through it and only
        /// refreshes its collections after a save or delete.
        /// </summary>
        private readonly ALLEVIO_SQL_DatabaseEntities contextSammlung;
        /// <summary>
        /// The form's own context, created in the constructor; every query, insert, delete and
        /// SaveChanges in this form uses it.
        /// </summary>
        private readonly ALLEVIO_SQL_DatabaseEntities contextTemporary;
        /// <summary>
        /// Passed to the update delegate; Sammlungen is added only once however many saves or
        /// deletes happen.
        /// </summary>
        private readonly List<Aktualisieren> aktualisierungen = new List<Aktualisieren>();
        /// <summary>
        /// Supplies Benutzer_ID, which limits every query to collections owned by that user and
        /// becomes the owner of new collections.
        /// </summary>
        private readonly KlientContext klientcontext;
        /// <summary>
        /// The record being created after Neu or by sammlung_automatisch_anlegen; it is added to
        /// the context only on save.
        /// </summary>
        private LM_Sammlung lm_sammlung;
        private BLS_Hauptgruppe hauptgruppe;
        /// <summary>
        /// Invoked through DynamicInvoke with this form and the update list after every successful
        /// save or delete, so the caller must assign it, with a matching signature, before either
        /// can succeed.
        /// </summary>
        public Delegate aktualisiereSeiteFunctionPointer;
        /// <summary>
        /// One-letter type code (L, R, S or V) taken from the combo box just before saving and used
        /// both for the new record and to reload the list.
        /// </summary>
        private string typ;
        /// <summary>
        /// True between Neu and the save that inserts the record; it chooses between insert and
        /// update and turns on the duplicate-name check.
        /// </summary>
        private bool neuerDatensatz;
        /// <summary>
        /// Set only by a passing validation; SaveSammlung writes nothing while it is false and
        /// resets it after writing.
        /// </summary>
        private bool mCanSave;

        private List<LM_Sammlung> mLM_SammlungList;
        /// <summary>
        /// The detail data source that was bound before Neu, kept so that Abbrechen can restore it.
        /// </summary>
        private object angezeigteSammlung;

        #endregion

        #region Konstruktoren

        public Sammlungsverwaltung(ALLEVIO_SQL_DatabaseEntities contextSammlung, KlientContext klientContext)
        {
            // The form gets a context of its own, separate from the caller's, so its edits stay
            // pending there until SaveChanges.
            this.contextTemporary = ALLEVIO_SQL_DatabaseEntities.New();
            this.contextSammlung = contextSammlung;
            klientcontext = klientContext;
            InitializeComponent();
            // Must follow InitializeComponent, because the label it changes is created there.
            initPflichtfelder();
        }

        /// <summary>
        /// Markiert die Pflichtfelder der Maske.
        /// </summary>
        private void initPflichtfelder()
        {
            // Gives "Name *"; the text is appended, so a second call would add a second star.
            this.lbl_Sammlungsname.Text += " *";
        }
        #endregion

        #region Methoden

        /// <summary>
        /// Zeigt die angegebene Sammlung an.
        /// </summary>
        /// <param name="sammlungstyp">Der Typ der Sammlung. Nach diesem Parameter wird die Sammlung nachgeschlagen.</param>
        public void zeigeSammlung(string sammlungstyp)
        {
            // Sammlungstyp in ComboBox selektieren
            if(sammlungstyp=="L")
            {
                // Setting the index raises cb_sammlungstyp_SelectedIndexChanged whenever the index
                // actually changes, and that handler also loads the lists. An unknown code leaves
                // the combo box unchanged but still runs the query below.
                this.cb_sammlungstyp.SelectedIndex = 0;
            }
            if (sammlungstyp == "R")
            {
                this.cb_sammlungstyp.SelectedIndex = 1;
            }
            if (sammlungstyp == "S")
            {
                this.cb_sammlungstyp.SelectedIndex = 2;
            }
            if (sammlungstyp == "V")
            {
                this.cb_sammlungstyp.SelectedIndex = 3;
            }

            // The query is deferred, so each ToList below runs it again against the database.
            IQueryable<LM_Sammlung> sammlungen = GetSammlungByType(sammlungstyp);

            mLM_SammlungList = sammlungen.ToList();

            // Rebinding the list source can move the list's selection, and the selection handler
            // then loads the matching collection into the detail boxes.
            bindingSource_SammlungListbox.DataSource = sammlungen.OrderBy(s => s.SammlungName).ToList();
            setElementeFuerAnzeige();
        }

        /// <summary>
        /// Display state: the list can be used and the edit boxes are read-only. Save and cancel
        /// are off, whether or not the current type has collections.
        /// </summary>
        private void setElementeFuerAnzeige()
        {
            lb_Sammlungen.Enabled = true;
            // Bearbeiten and Löschen need a selected collection, so they are enabled only when the
            // list has entries (counted on its source: Mono's list holds no items before its handle
            // exists). In both branches the name and description boxes end up read-only.
            if(bindingSource_SammlungListbox.Count>0)
            {
                btn_loeschen.Enabled = true;
                btn_Neu.Enabled = true;
                txt_Beschreibung.Enabled = true;
                txt_Sammlungsname.Enabled = false;
                cb_sammlungstyp.Enabled = true;
                btn_Speichern.Enabled = false;
                txt_Beschreibung.Enabled = false;
                btn_Abbrechen.Enabled = false;
                btn_Bearbeiten.Enabled = true;
                // The list marks the collection the boxes show, which Löschen takes (Mono's list marks none after it is bound
                // again or was disabled).
                if (bindingSource_Sammlung.Current is LM_Sammlung gezeigt)
                    lb_Sammlungen.SelectedValue = gezeigt.LM_Sammlung_ID;
            }
            else
            {
                btn_loeschen.Enabled = false;
                btn_Neu.Enabled = true;
                txt_Beschreibung.Enabled = false;
                txt_Sammlungsname.Enabled = false;
                cb_sammlungstyp.Enabled = true;
                btn_Speichern.Enabled = false;
                txt_Beschreibung.Enabled = false;
                btn_Abbrechen.Enabled = false;
                btn_Bearbeiten.Enabled = false;
            }
        }

        /// <summary>
        /// Edit state: the list, Neu, Löschen and Bearbeiten are locked so that the record being
        /// edited can't be switched, which leaves Speichern and Abbrechen as the only ways out.
        /// </summary>
        private void setElementeFuerBearbeitung()
        {
            lb_Sammlungen.Enabled = false;
            btn_loeschen.Enabled = false;
            btn_Neu.Enabled = false;
            txt_Beschreibung.Enabled = true;
            txt_Sammlungsname.Enabled = true;
            cb_sammlungstyp.Enabled = true;
            btn_Speichern.Enabled = true;
            btn_Abbrechen.Enabled = true;
            btn_Bearbeiten.Enabled = false;
        }

        /// <summary>
        /// Inner join of collections with this user's owner-role rows, filtered by type code. For
        /// example, a user who owns A (R) and B (L) gets only A for "R". Collections that the user
        /// holds only in some other role are left out.
        /// </summary>
        private IQueryable<LM_Sammlung> GetSammlungByType(string sammlungstyp)
        {
            return contextTemporary.LM_Sammlung
                .Join(from b in contextTemporary.Benutzer_RollenMenge.OfType<Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen>()
                                                                         where b.Benutzer_ID == this.klientcontext.Benutzer_ID
                                                                         && b.Rollen_ID == TelrobexConstants.BESITZER_ROLLE
                                                                         select b, lms => lms.LM_Sammlung_ID, rolle => rolle.Sammlung_ID, (lms, rolle) => new {lms, rolle})
                                                   .Where(paar => paar.lms.Typ == sammlungstyp)
                                                   .Select(paar => paar.lms);
        }

        /// <summary>
        /// Reverse of the mapping in zeigeSammlung. The indexes follow the designer's item order
        /// Lebensmittel, Rezept, Speisenplan, Verzehrprotokollvorlagen, so both must change
        /// together. With no selection, typ keeps its previous value.
        /// </summary>
        private void SetNourishmentManagementDataCollectionType()
        {
            // Typ ermitteln - 1=Rezept
            if (cb_sammlungstyp.SelectedIndex == 0)
            {
                this.typ = "L";
            }
            else if (cb_sammlungstyp.SelectedIndex == 1)
            {
                this.typ = "R";
            }
            else if (cb_sammlungstyp.SelectedIndex == 2)
            {
                this.typ = "S";
            }
            else if(cb_sammlungstyp.SelectedIndex == 3)
            {
                this.typ = "V";
            }
        }
        
        private void SaveSammlung()
        {
            // Validation shows its own message and leaves mCanSave false, so a rejected name ends
            // the save silently here.
            ValidateLMSammlung();
            if (this.mCanSave)
            {
                if (this.neuerDatensatz)
                {
                    // The new record takes its type only now, so changing the combo box while
                    // editing decides which type is stored.
                    this.lm_sammlung.Typ = typ;
                    contextTemporary.LM_Sammlung.AddObject(lm_sammlung);
                    this.neuerDatensatz = false;
                    // This first save lets the database assign LM_Sammlung_ID, which the
                    // owner-role row below needs as its Sammlung_ID.
                    this.contextTemporary.SaveChanges();
                    Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen br = new Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen();
                    br.Benutzer_ID = klientcontext.Benutzer_ID;
                    br.Rollen_ID = TelrobexConstants.BESITZER_ROLLE;
                    br.Sammlung_ID = lm_sammlung.LM_Sammlung_ID;
                    contextTemporary.Benutzer_RollenMenge.AddObject(br);
                }

                // Writes the owner-role row of a new collection, or the pending edits of an
                // existing one.
                this.contextTemporary.SaveChanges();
                // Reloads the list and detail sources for the saved type, so the saved collection
                // appears in the sorted list.
                zeigeSammlung(typ);

                //aktualisierung des ALLEVIO Kontextes und der damit verbundenen Sammlungen
                this.contextSammlung.Refresh(RefreshMode.ClientWins, this.contextSammlung.LM_Sammlung);
                if (!aktualisierungen.Contains(Aktualisieren.Sammlungen))
                {
                    aktualisierungen.Add(Aktualisieren.Sammlungen);
                }
                // Any exception here or above reaches the catch in btn_Speichern_Click, and then
                // mCanSave is not reset below.
                aktualisiereSeiteFunctionPointer.DynamicInvoke(this, aktualisierungen);

                this.mCanSave = false;
                setElementeFuerAnzeige();
                MessageBox.Show("Die Sammlung wurde erfolgreich gespeichert!", "Hinweis", MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Only Modified entries of type LM_Sammlung count, so an unsaved new record is not asked
        /// about. If the user answers No, the edits stay pending in the context and go out with its
        /// next SaveChanges.
        /// </summary>
        private void HandleUnsavedChanges()
        {
            string[] entities = null;
            entities = new string[] { typeof(LM_Sammlung).Name };
            if (entities != null)
            {
                List<string> gefundeneEntities = new List<string>();
                bool hasChanges = false;
                // The entries are filtered by the name of their entity set's element type against
                // the single-entry name array above.
                IEnumerable<ObjectStateEntry> entries = this.contextTemporary.ObjectStateManager.GetObjectStateEntries(EntityState.Modified);
                if (entries.Count() > 0)
                {
                    foreach (ObjectStateEntry entity in entries)
                    {
                        if (entities.Contains(entity.EntitySet.ElementType.Name))
                        {
                            hasChanges = true;
                            if (!gefundeneEntities.Contains(entity.EntitySet.ElementType.Name))
                            {
                                gefundeneEntities.Add(entity.EntitySet.ElementType.Name);
                            }
                        }
                    }
                }
                if (hasChanges)
                {
                    DialogResult mitteilung = MessageBox.Show("Eine Sammlung wurden geändert. Wollen Sie dennoch abbrechen und die Änderungen verwerfen?", "Klient schließen", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    //Änderungen rückgängig machen
                    if (DialogResult.Yes == mitteilung && entries.Count() > 0)
                    {
                        foreach (ObjectStateEntry entity in entries)
                        {
                            if (entities.Contains(entity.EntitySet.ElementType.Name))
                            {
                                //um Änderungen rückgängig zu machen, werden die Originalwerte in die aktuellen geschrieben.
                                for (int i = 0; i < entity.OriginalValues.FieldCount; i++)
                                {
                                    entity.CurrentValues.SetValue(i, entity.OriginalValues[i]);
                                }
                                //danach wird der Status von Modified auf Unchanged gesetzt.
                                entity.AcceptChanges();
                            }
                        }
                        // After AcceptChanges the reverted entries are Unchanged, so this call
                        // writes nothing for them.
                        this.contextTemporary.SaveChanges();
                    }
                }
            }
        }

        /// <summary>
        /// A whitespace-only name counts as empty because of Trim. The duplicate check runs only
        /// for new records, compares the name bound into lm_sammlung and searches the user's owned
        /// collections of every type. For example, an owned recipe collection "Brot" blocks a new
        /// food collection "Brot".
        /// </summary>
        private void ValidateLMSammlung()
        {
            if (txt_Sammlungsname.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Sammlungen ohne Namen können nicht eingetragen werden.", "Warnung",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                //wenn neuer Datensatz: prüfen ob bereits ein Datensatz mit der gleichen Bezeichnung existiert.
                if (lm_sammlung != null && neuerDatensatz && GetLMSamelungByName(lm_sammlung.SammlungName) != null)
                {
                    // Edits of an existing collection skip this check, so renaming one to the name
                    // of another passes validation.
                    MessageBox.Show("Es ist bereits eine Sammlung mit diesem Namen vorhanden. Bitte wählen Sie einen anderen.", "Warnung",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                else
                {
                    this.mCanSave = true;
                }
            }
        }

        /// <summary>
        /// Gibt die Lebensmittelsammlung mit dem angegebenen Namen aus der Datenbank zurück
        /// </summary>
        /// <param name="sammlungName">Name der Sammlung, der gesucht ist</param>
        /// <returns>Sammlung, die den angegebenen Namensattr. hat. NULL wenn die Sammlung nicht gefunden wurde.</returns>
        private LM_Sammlung GetLMSamelungByName(string sammlungName)
        {
            // Same owner join as GetSammlungByType, but with no type filter. SingleOrDefault
            // returns null when nothing matches and throws when more than one owned collection has
            // the name.
            return contextTemporary.LM_Sammlung
                .Join(from b in contextTemporary.Benutzer_RollenMenge.OfType<Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen>()
                                                                         where b.Benutzer_ID == this.klientcontext.Benutzer_ID
                                                                         && b.Rollen_ID == TelrobexConstants.BESITZER_ROLLE
                                                                         select b, sammlung => sammlung.LM_Sammlung_ID, rolle => rolle.Sammlung_ID, (sammlung, rolle) => new {sammlung, rolle})
                .Where(paar => paar.sammlung.SammlungName == sammlungName)
                .Select(paar => paar.sammlung).SingleOrDefault();
        }
        #endregion

        #region Events

        /// <summary>
        /// Reloads the selected collection by the list's value member LM_Sammlung_ID and binds it
        /// as a one-item list, so the detail boxes show and edit that entity as the context tracks
        /// it.
        /// </summary>
        private void lb_Sammlungen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lb_Sammlungen.SelectedItem != null)
            {
                IQueryable<LM_Sammlung> sammlung =
                                contextTemporary.LM_Sammlung.Where(
                                        s => s.LM_Sammlung_ID == (int)lb_Sammlungen.SelectedValue);
            
                this.bindingSource_Sammlung.DataSource = sammlung.ToList();
                // Only a trace of the bound source's runtime type; it changes nothing on the form.
                Trace.WriteLine("DataSource-Type: " + this.bindingSource_Sammlung.DataSource.GetType());
            }
        }
    
        /// <summary>
        /// Wird aufgerufen, wenn ein neuer Datensatz angelegt werden soll.
        /// Zeigt ein leeren Datensatz und berechtigt zur Neuanlage 
        /// </summary>
        private void btn_Neu_Click(object sender, EventArgs e)
        {
            // Pending edits of the shown collection are offered for reverting before the detail
            // boxes switch to the new record.
            HandleUnsavedChanges();

            lm_sammlung = new LM_Sammlung() { Zeitstempel = DateTime.Now };
            // The name is read from the text box while it still shows the previously selected
            // collection.
            hauptgruppe = new BLS_Hauptgruppe() { LM_HGruppe_Bez = "&", LM_HgruppeName = "Sonstige " + txt_Sammlungsname.Text } ;     // Hauptgruppe wird mit "Sonstige" und dem Sammlungsnamen definiert

            this.neuerDatensatz = true;
            this.angezeigteSammlung = this.bindingSource_Sammlung.DataSource;
            // Binding the bare object makes the name and description boxes write into lm_sammlung,
            // which is still outside the context.
            this.bindingSource_Sammlung.DataSource = lm_sammlung;
            setElementeFuerBearbeitung();
            this.txt_Sammlungsname.Focus();
        }

        private void btn_Abbrechen_Click(object sender, EventArgs e)
        {
            // A new record is given up and the collection shown before Neu shown again, so the next
            // save is that one's (under Mono the list has no selected item after a save or a type change).
            if (this.neuerDatensatz)
                this.bindingSource_Sammlung.DataSource = angezeigteSammlung;
            // Edits of the shown collection are given up, so a later save doesn't write them.
            else if (this.bindingSource_Sammlung.Current is LM_Sammlung gezeigt)
            {
                // StoreWins overwrites the entity's current values with the stored ones.
                this.contextTemporary.Refresh(RefreshMode.StoreWins, gezeigt);
                // The boxes don't see values changed by Refresh until the bindings are reset.
                this.bindingSource_Sammlung.ResetBindings(false);
            }
            this.neuerDatensatz = false;
            setElementeFuerAnzeige();
        }

        /// <summary>
        /// Each branch loads the user's owned collections of one type; the list gets them sorted by
        /// name and the detail source gets them in query order. Index -1 reloads nothing but still
        /// resets the buttons.
        /// </summary>
        private void cb_sammlungstyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_sammlungstyp.SelectedIndex == 0)
            {
                IQueryable<LM_Sammlung> sammlungen = GetSammlungByType("L");
                this.bindingSource_SammlungListbox.DataSource = sammlungen.OrderBy(s => s.SammlungName).ToList();
                this.bindingSource_Sammlung.DataSource = sammlungen.ToList();
            }
            else if (cb_sammlungstyp.SelectedIndex == 1)
            {
                IQueryable<LM_Sammlung> sammlungen = GetSammlungByType("R");
                this.bindingSource_SammlungListbox.DataSource = sammlungen.OrderBy(s => s.SammlungName).ToList();
                this.bindingSource_Sammlung.DataSource = sammlungen.ToList();
            }
            else if(cb_sammlungstyp.SelectedIndex == 2)
            {
                IQueryable<LM_Sammlung> sammlungen = GetSammlungByType("S");
                this.bindingSource_SammlungListbox.DataSource = sammlungen.OrderBy(s => s.SammlungName).ToList();
                this.bindingSource_Sammlung.DataSource = sammlungen.ToList();
            }
            else if(cb_sammlungstyp.SelectedIndex == 3)
            {
                IQueryable<LM_Sammlung> sammlungen = GetSammlungByType("V");
                this.bindingSource_SammlungListbox.DataSource = sammlungen.OrderBy(s => s.SammlungName).ToList();
                this.bindingSource_Sammlung.DataSource = sammlungen.ToList();
            }
            setElementeFuerAnzeige();
        }

        private void btn_Speichern_Click(object sender, EventArgs e)
        {
            try
            {
                // The type must be set first, since SaveSammlung stores it on a new record and
                // reloads the list by it.
                this.SetNourishmentManagementDataCollectionType();
                this.SaveSammlung();
                cb_sammlungstyp.Focus();
            }
            catch (Exception ex)
            {
                // Any failure in validation, either SaveChanges, the refresh or the update
                // delegate ends here, and the exception is passed to the logger along with its
                // message.
                BrivoFen.TelrobexLogger.showMessage("Beim Speichern der Sammlung ist ein Fehler aufgetreten. (" + ex.Message + ")", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Information, ex);
            }
        }

        /// <summary>
        /// Deletes the selected collection only if no food item or meal plan refers to it and no
        /// role row for it exists besides one. The role row, subgroups and collection are removed
        /// in a single SaveChanges, and the code assumes the list has a selection.
        /// </summary>
        private void btn_loeschen_Click(object sender, EventArgs e)
        {
            //Prüfung, ob Löschen noch zulässig ist
            IQueryable<BLS_Lebensmittel> BLSLM = contextTemporary.BLS_LebensmittelMenge.Where(bls => bls.LM_Sammlung_ID == (int)lb_Sammlungen.SelectedValue);
            IQueryable<Speisenplan>  SpeisenplanSL = contextTemporary.Speisenplan.Where(sp => sp.Sammlungs_ID == (int)lb_Sammlungen.SelectedValue);

            // For example, one meal plan with this Sammlungs_ID is enough to refuse the delete
            // before the confirmation question is asked.
            if (BLSLM.ToList().Count != 0||  SpeisenplanSL.Count() != 0)
            {
                MessageBox.Show("Sammlung kann nicht gelöscht werden, da diese bereits in Verwendung ist!", "Warnung", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else
            { 

                // Option mit Rückfrage
                DialogResult dr = MessageBox.Show("Möchten Sie diese Sammlung wirklich löschen?", "Warnung", MessageBoxButtons.YesNo, MessageBoxIcon.Information);

                if (dr == DialogResult.Yes)
                {
                    try
                    {
                        IQueryable<LM_Sammlung> sammlung =
                                                contextTemporary.LM_Sammlung.Where(
                                                        s => s.LM_Sammlung_ID == (int)lb_Sammlungen.SelectedValue);

                        // Abfrage ob Zugriffsrechte auch verwendet sind

                        IQueryable<Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen> RollenListe=contextTemporary.Benutzer_RollenMenge.OfType<Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen>().Where(r => r.Sammlung_ID == (int)lb_Sammlungen.SelectedValue);

                        // Counts role rows for this collection across all users and roles: an
                        // owner plus a second user gives 2 and refuses the delete, while a single
                        // row (normally the owner) is marked for deletion.
                        if(RollenListe!=null)
                        {
                            if (RollenListe.Count() > 1)
                            {
                                MessageBox.Show("Sammlung kann nicht gelöscht werden, da diese Zugriffsrechte für anderen Benutzer besitzt.", "Warnung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            else
                            { 
                                // Zugriffsrechte löschen
                                foreach(Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen r in RollenListe)  
                                { 
                                    contextTemporary.Benutzer_RollenMenge.DeleteObject(r);
                                }
                            }
                        }
                            
                        // Untergruppen löschen
                        List<BLS_Untergruppe> blsUG = contextTemporary.BLS_UntergruppeMenge.Where(ug => ug.LM_Sammlung_ID == (int)lb_Sammlungen.SelectedValue).ToList();

                        if (blsUG.Count() != 0)
                        {
                            foreach (BLS_Untergruppe dr2 in blsUG)
                            {
                                contextTemporary.BLS_UntergruppeMenge.DeleteObject(dr2);
                            }
                        }

                        // Subgroups and role rows are marked before the collection itself, and one
                        // SaveChanges below sends every delete.
                        contextTemporary.LM_Sammlung.DeleteObject(sammlung.FirstOrDefault());
                        this.contextTemporary.SaveChanges();
                        // The list is reloaded for the deleted collection's type, read from the
                        // list's selected item.
                        zeigeSammlung(((LM_Sammlung)lb_Sammlungen.SelectedItem).Typ);

                        //aktualisierung des ALLEVIO Kontextes und der damit verbundenen Sammlungen
                        this.contextSammlung.Refresh(RefreshMode.ClientWins, this.contextSammlung.LM_Sammlung);
                        if (!aktualisierungen.Contains(Aktualisieren.Sammlungen))
                        {
                            aktualisierungen.Add(Aktualisieren.Sammlungen);
                        }
                        aktualisiereSeiteFunctionPointer.DynamicInvoke(this, aktualisierungen);
                        MessageBox.Show("Die Sammlung wurde erfolgreich gelöscht.", "Warnung", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception ex)
                    {
                        // Covers failures of the queries, SaveChanges, the refresh and the update
                        // delegate; the early returns above skip the focus line below.
                        BrivoFen.TelrobexLogger.showMessage("Beim Löschen der Sammlung ist ein Fehler aufgetreten. (" + ex.Message + ")", "Warnung", MessageBoxButtons.OK, MessageBoxIcon.Information, ex);
                    }
                } 
            }
            cb_sammlungstyp.Focus();
        }

        private void btn_Bearbeiten_Click(object sender, EventArgs e)
        {
            setElementeFuerBearbeitung();
        }

        private void btn_Schliessen_Click(object sender, EventArgs e)
        {
            // The dialog result OK is set whether or not anything was saved.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
        #endregion

        #region FC-Methoden
        /// <summary>
        /// Returns the ID of the user's recipe collection with exactly this name, creating it
        /// together with an owner-role row when none exists. For example, with "Brot" and "Kuchen"
        /// owned, "Kuchen" returns Kuchen's ID and inserts nothing. Unlike SaveSammlung it neither
        /// invokes the update delegate nor shows a message.
        /// </summary>
        public int sammlung_automatisch_anlegen(string sammlungsname)
        {
            int rueckgabewert = 0;
            // zeige Sammlungsliste mit Rezeptsammlung an 
                IQueryable<LM_Sammlung> sammlungen = GetSammlungByType("R");
                // Both binding sources are set to the recipe collections, as the type change would
                // do, but the button states are left unchanged.
                this.bindingSource_SammlungListbox.DataSource = sammlungen.OrderBy(s => s.SammlungName).ToList();
                this.bindingSource_Sammlung.DataSource = sammlungen.ToList();
            // prüfe ob Name schon existiert
                this.neuerDatensatz = true;
                // These flags start true so that an empty list leads to creation; only an exact
                // name match clears them and stops the loop.
                this.mCanSave = true;

                foreach (LM_Sammlung s in sammlungen.ToList())
                {
                    if (sammlungsname == s.SammlungName)
                    {
                        this.neuerDatensatz = false;
                        this.mCanSave = false;
                        rueckgabewert = s.LM_Sammlung_ID;
                        break;
                    }
                    else
                    {
                        this.neuerDatensatz = true;
                        this.mCanSave = true;
                    }
                }
            if (this.mCanSave==true&&this.neuerDatensatz==true)
            {
                lm_sammlung = new LM_Sammlung() { Zeitstempel = DateTime.Now, Typ = "R", SammlungName = sammlungsname };
                hauptgruppe = new BLS_Hauptgruppe() { LM_HGruppe_Bez = "&", LM_HgruppeName = "Sonstige " + sammlungsname };     // Hauptgruppe wird mit "Sonstige" und dem Sammlungsnamen definiert
                this.contextTemporary.LM_Sammlung.AddObject(lm_sammlung);
                this.neuerDatensatz = false;
                // As in SaveSammlung, this first save assigns the new ID that the owner-role row
                // and the return value need.
                this.contextTemporary.SaveChanges();

                Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen br = new Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen();
                br.Benutzer_ID = klientcontext.Benutzer_ID;
                br.Rollen_ID = TelrobexConstants.BESITZER_ROLLE;
                br.Sammlung_ID = lm_sammlung.LM_Sammlung_ID;
                this.contextTemporary.Benutzer_RollenMenge.AddObject(br);

                rueckgabewert = lm_sammlung.LM_Sammlung_ID;
            }
                // Writes the owner-role row of a new collection. When an existing one was found,
                // it writes whatever else is pending in the form's context.
                this.contextTemporary.SaveChanges();

                //aktualisierung des ALLEVIO Kontextes und der damit verbundenen Sammlungen
                this.contextSammlung.Refresh(RefreshMode.ClientWins, this.contextSammlung.LM_Sammlung);

                // Leaves the form so that no later save runs without passing validation first.
                this.mCanSave = false;
                
            return rueckgabewert;
        }
        #endregion
    }
}
