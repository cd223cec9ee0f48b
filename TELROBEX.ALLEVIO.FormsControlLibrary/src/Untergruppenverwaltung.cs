/*
 * Lets the signed-in user keep their own subgroups per collection: the combobox picks a
 * collection, the list box shows that collection's subgroups, and the two text boxes edit one
 * group. All queries and writes go through the context passed in by the caller. The combobox's
 * SelectedValue filters every group query. Choosing a list entry binds the text boxes to that
 * tracked entity, while "Neu" binds them to a detached object held in bls_untergruppe until it is
 * saved. After a successful save or delete the caller's delegate is invoked with a list of areas
 * to refresh.
 */
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.Entity.Core.Objects;


namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class Untergruppenverwaltung : Form
    {

        /// <summary>
        /// Owned by the caller; every query, AddObject, DeleteObject and SaveChanges here uses it,
        /// so SaveChanges also commits any changes pending in it from elsewhere.
        /// </summary>
        private ALLEVIO_SQL_DatabaseEntities contextUntergruppen;
        /// <summary>
        /// Supplies Benutzer_ID, which limits the collections offered in the combobox to the
        /// signed-in user.
        /// </summary>
        private KlientContext klientcontext;
        /// <summary>
        /// Called with (this, aktualisierungen) through DynamicInvoke after each successful save or
        /// delete, so the caller must assign a delegate taking a form and a
        /// List&lt;Aktualisieren&gt; before either button is used.
        /// </summary>
        public Delegate aktualisiereSeiteFunctionPointer;
        /// <summary>
        /// Non-null only between a click on "Neu" and the next save or list selection;
        /// btn_Speichern_Click uses it to decide between adding a new group and just committing
        /// edits.
        /// </summary>
        private BLS_Untergruppe bls_untergruppe;
        /// <summary>
        /// Each value is added at most once and the list is never cleared, so after the first save
        /// or delete it holds Untergruppen only.
        /// </summary>
        private List<Aktualisieren> aktualisierungen = new List<Aktualisieren>();

        /// <summary>
        /// Nothing is queried here; the first database access happens in the Load handler.
        /// </summary>
        public Untergruppenverwaltung(ALLEVIO_SQL_DatabaseEntities context, KlientContext klientContext)
        {
            this.contextUntergruppen = context;
            this.klientcontext = klientContext;

            InitializeComponent();
        }
        /// <summary>
        ///  "prüft" ob zum angemeldeten Benutzer Sammlungen vorhanden sind.
        /// </summary>
        public bool sammlungvorhanden()
        {
            // Runs the same collection query as the Load handler, so a caller can check before
            // showing the form that the combobox will have a selection.
            bool istvorhanden = false;

            var bls_sammlung = Queries.sucheSammlungen(this.contextUntergruppen, this.klientcontext.Benutzer_ID, false);

            if (bls_sammlung.Count() != 0)
            {
                istvorhanden = true;
            }

            return istvorhanden;
        }

        /// <summary>
        /// Needs a selected collection, since SelectedValue is cast to int. Shows the collection's
        /// long type name, reloads the group list and sets which controls are enabled.
        /// </summary>
        public void zeigeGruppen()
        {

            var sammlung = from sm in contextUntergruppen.LM_Sammlung
                          where sm.LM_Sammlung_ID == (int)cb_sammlungstyp.SelectedValue
                          select sm;

            // The one-letter Typ is mapped to a name, e.g. "S" fails the first two tests and gives
            // "Speisenplansammlung"; a letter outside R, L, S, B and V leaves the previous text
            // unchanged.
            if (sammlung.FirstOrDefault().Typ == "R")
            {
                txt_Sammlungstyp.Text = "Rezeptsammlung";
            }
            else if (sammlung.FirstOrDefault().Typ == "L")
            {
                txt_Sammlungstyp.Text = "Lebensmittelsammlung";
            }
            else if (sammlung.FirstOrDefault().Typ == "S")
            {
                txt_Sammlungstyp.Text = "Speisenplansammlung";
            }
            else if (sammlung.FirstOrDefault().Typ == "B")
            {
                txt_Sammlungstyp.Text = "BLS-Sammlung";
            }
            else if (sammlung.FirstOrDefault().Typ == "V")
            {
                txt_Sammlungstyp.Text = "Verzehrsprotokoll";
            }

            var untergruppen = from ug in contextUntergruppen.BLS_UntergruppeMenge
                                 where ug.LM_Sammlung_ID == (int)cb_sammlungstyp.SelectedValue
                                 select ug;
            // The list box is bound to this source, so the Items count checked below reflects the
            // query just run.
            bindingSourceUntergruppeListbox.DataSource = untergruppen.ToList();

            // With at least one group, editing is enabled. The else branch leaves btn_Neu and the
            // combobox as they are, so a new group can still be created in an empty collection.
            if (lb_Gruppen.Items.Count != 0)
            {
                btn_loeschen.Enabled = true;

                btn_Neu.Enabled = true;
                btn_Speichern.Enabled = true;
                txt_Gruppenbez.Enabled = true;
                txt_Gruppenname.Enabled = true;
                cb_sammlungstyp.Enabled = true;
            }
            else
            {
                btn_loeschen.Enabled = false;
                btn_Speichern.Enabled = false;
                txt_Gruppenbez.Enabled = false;
                txt_Gruppenname.Enabled = false;
            }
        }

        private void cb_sammlungstyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is null while the combobox has no items, and the int cast below needs
            // a value.
            if (cb_sammlungstyp.SelectedValue != null)
            {
                // Both sources get their own list from this query; the edit source's current item
                // is the first group, so the text boxes show that group until another is chosen.
                IQueryable<BLS_Untergruppe> untergruppen = from ug in contextUntergruppen.BLS_UntergruppeMenge
                                     where ug.LM_Sammlung_ID == (int)cb_sammlungstyp.SelectedValue
                                     select ug;
                bindingSourceUntergruppeListbox.DataSource = untergruppen.ToList();
                bindingSource_Untergruppe.DataSource = untergruppen.ToList();

                zeigeGruppen();
            }

            // Same enable rules as in zeigeGruppen.
            if (lb_Gruppen.Items.Count != 0)
            {
                btn_loeschen.Enabled = true;

                btn_Neu.Enabled = true;
                btn_Speichern.Enabled = true;
                txt_Gruppenbez.Enabled = true;
                txt_Gruppenname.Enabled = true;
                cb_sammlungstyp.Enabled = true;
            }
            else
            {
                btn_loeschen.Enabled = false;
                btn_Speichern.Enabled = false;
                txt_Gruppenbez.Enabled = false;
                txt_Gruppenname.Enabled = false;
            }
        }

        private void lb_Gruppen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is LM_Ugruppe_ID through the list box's ValueMember.
            if ((BLS_Untergruppe)lb_Gruppen.SelectedItem != null)
            {
                IQueryable<BLS_Untergruppe> untergruppe = from ug in contextUntergruppen.BLS_UntergruppeMenge
                                                          where ug.LM_Ugruppe_ID == (int)lb_Gruppen.SelectedValue
                                                          select ug;
                // The query by ID yields at most one group. Binding it makes the text boxes edit
                // that tracked entity; a new group not stored is given up, so the next save is this one's.
                this.bindingSource_Untergruppe.DataSource = untergruppe.ToList();
                bls_untergruppe = null;
            }
        }

        private void btn_Neu_Click(object sender, EventArgs e)
        {
            // The new group belongs to the selected collection and always gets LM_Hgruppe_ID 21.
            // It is not added to the context until it is saved.
            bls_untergruppe = new BLS_Untergruppe
            {
                LM_Sammlung_ID = (int)cb_sammlungstyp.SelectedValue,
                LM_UGruppe_Bez = String.Empty,
                LM_UgruppeName = String.Empty,
                LM_Hgruppe_ID = 21
            };

            // Binding the single object makes text typed into the two boxes go into
            // bls_untergruppe's name and code.
            this.bindingSource_Untergruppe.DataSource = bls_untergruppe;
            btn_Speichern.Enabled = true;
            txt_Gruppenbez.Enabled = true;
            txt_Gruppenname.Enabled = true;
            cb_sammlungstyp.Enabled = true;
        }

        /// <summary>
        /// Deletion needs a confirmed Yes and a group that no BLS_Lebensmittel entry references.
        /// Errors from the delete or the save are shown through the logger.
        /// </summary>
        private void btn_loeschen_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Möchten Sie diese Gruppe wirklich löschen?", "Warnung", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (result == DialogResult.Yes)
            {
                ///Prüfung ob Lebensmitteleinträge einer Untergruppe zugewiesen sind
                IQueryable<BLS_Lebensmittel> lebensmittel = from ug in contextUntergruppen.BLS_LebensmittelMenge
                                                            where ug.LM_Ugruppe_ID == (int)lb_Gruppen.SelectedValue
                                                            select ug;
                 // For example, a single food assigned to the selected group is enough to block
                 // deletion.
                 if (lebensmittel.ToList().Count != 0)
                {
                    MessageBox.Show("Es sind zu dieser Gruppe zugewiesene Einträge vorhanden, sie kann nicht gelöscht werden!", "Warnung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                 else
                 {
                     try
                     {
                         IQueryable<BLS_Untergruppe> untergruppe = from ug in contextUntergruppen.BLS_UntergruppeMenge
                                                               where ug.LM_Ugruppe_ID == (int)lb_Gruppen.SelectedValue
                                                               select ug;
                         contextUntergruppen.BLS_UntergruppeMenge.DeleteObject(untergruppe.FirstOrDefault());
                         contextUntergruppen.SaveChanges();
                         // Reloads the list without the deleted group; if it was the last one, the
                         // edit controls are disabled.
                         zeigeGruppen();
                         ///Wird an Delegate übergeben, um View zu aktualisieren
                         if (!aktualisierungen.Contains(Aktualisieren.Untergruppen))
                         {
                             aktualisierungen.Add(Aktualisieren.Untergruppen);
                         }
                         // Reached only after SaveChanges succeeded; a failure jumps to the catch,
                         // so the caller is not notified.
                         this.aktualisiereSeiteFunctionPointer.DynamicInvoke(this, aktualisierungen);
                         MessageBox.Show("Die Gruppe wurde erfolgreich gelöscht!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                     }
                     catch (Exception ex)
                     {
                         BrivoFen.TelrobexLogger.showMessage("Beim löschen der Gruppe ist ein Fehler aufgetreten.", "Warnung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, ex);                       

                     }
                 }
            }
        }

        private void btn_Speichern_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the name is required; an empty two-character code is accepted.
                if (this.txt_Gruppenname.Text == String.Empty)
                {
                    MessageBox.Show("Gruppe ohne Namen können nicht eingetragen werden.", "Warnung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    if (bls_untergruppe != null)
                    {
                        // Only new groups are checked. A group in the same collection with the
                        // same code or the same name blocks the save, e.g. code "AB" is rejected
                        // even with a new name. Edits to existing groups skip this check.
                        IQueryable<BLS_Untergruppe> vorhandeneGruppe = from ug in contextUntergruppen.BLS_UntergruppeMenge
                                                                       where (ug.LM_UGruppe_Bez == this.txt_Gruppenbez.Text || ug.LM_UgruppeName == this.txt_Gruppenname.Text)
                                                                        && ug.LM_Sammlung_ID == (int)cb_sammlungstyp.SelectedValue
                                                                       select ug;
                        if (vorhandeneGruppe.ToList().Count != 0)
                        {
                            MessageBox.Show("Es ist bereits eine Gruppe mit diesem Namen vorhanden. Bitte wählen Sie einen anderen.", "Warnung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }

                        this.contextUntergruppen.BLS_UntergruppeMenge.AddObject(bls_untergruppe);
                        this.btn_loeschen.Enabled = true;
                    }
                    // Commits either the added group or, when bls_untergruppe is null, the edits
                    // the bound text boxes wrote into the tracked entity.
                    contextUntergruppen.SaveChanges();
                    // Cleared so that a second click commits edits instead of adding the same
                    // object again.
                    bls_untergruppe = null;

                    this.btn_Neu.Enabled = true;

                    if (!aktualisierungen.Contains(Aktualisieren.Untergruppen))
                    {
                        aktualisierungen.Add(Aktualisieren.Untergruppen);
                    }
                    this.aktualisiereSeiteFunctionPointer.DynamicInvoke(this, aktualisierungen);
                    MessageBox.Show("Die Gruppe wurde erfolgreich gespeichert!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    IQueryable<BLS_Untergruppe> untergruppe = from ug in contextUntergruppen.BLS_UntergruppeMenge
                                                              where ug.LM_Sammlung_ID == (int)cb_sammlungstyp.SelectedValue
                                                              select ug;
                    // Reloads the list so a new group appears; the enabled states are not
                    // recomputed here.
                    bindingSourceUntergruppeListbox.DataSource = untergruppe.ToList();
                    }
           }
           catch (Exception ex)
           {
               BrivoFen.TelrobexLogger.showMessage("Beim Speichern der Gruppe ist ein Fehler aufgetreten.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, ex);               
           }
          
        }

        /// <summary>
        /// The int casts below need a selected collection, which sammlungvorhanden can confirm
        /// beforehand. zeigeGruppen runs once more at the end, so it runs twice when the list has a
        /// selection.
        /// </summary>
        private void Untergruppenverwaltung_Load(object sender, EventArgs e)
        {
            
            // The collections are bound first so the combobox has a SelectedValue before the group
            // query reads it. Mono's combobox loses its selection when the list of several collections
            // is reset after the position was set, so it takes the binding source's position again.
            var sammlungen = Queries.sucheSammlungen(contextUntergruppen, klientcontext.Benutzer_ID, false);
            bindingSource_Sammlung.DataSource = sammlungen.ToList();
            cb_sammlungstyp.SelectedIndex = bindingSource_Sammlung.Position;

            var listboxuntergruppe = from ug in contextUntergruppen.BLS_UntergruppeMenge
                                                    where ug.LM_Sammlung_ID == (int)cb_sammlungstyp.SelectedValue
                                                    select ug;
            bindingSourceUntergruppeListbox.DataSource = listboxuntergruppe.ToList();

            // When the list box has a current item, the edit boxes are bound to that group alone,
            // as on a list click.
            if ((BLS_Untergruppe)lb_Gruppen.SelectedItem != null)
            {
                IQueryable<BLS_Untergruppe> untergruppe = from ug in contextUntergruppen.BLS_UntergruppeMenge
                                                          where ug.LM_Ugruppe_ID == (int)lb_Gruppen.SelectedValue
                                                          select ug;
                this.bindingSource_Untergruppe.DataSource = untergruppe.ToList();

                zeigeGruppen();
            }

            if (lb_Gruppen.Items.Count != 0)
            {
                btn_loeschen.Enabled = true;

                btn_Neu.Enabled = true;
                btn_Speichern.Enabled = true;
                txt_Gruppenbez.Enabled = true;
                txt_Gruppenname.Enabled = true;
                cb_sammlungstyp.Enabled = true;
            }
            else
            {
                btn_loeschen.Enabled = false;
                btn_Speichern.Enabled = false;
                txt_Gruppenbez.Enabled = false;
                txt_Gruppenname.Enabled = false;
            }
            ///Zeigt abhängig von der Auswahl in der Combobox die zugewiesenen Gruppen.
            zeigeGruppen();
        }

        /// <summary>
        /// Closes without saving. Edits typed into an existing group stay as changes in the shared
        /// context until something calls SaveChanges on it.
        /// </summary>
        private void btn_Schliessen_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
