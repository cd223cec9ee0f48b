/*
 * Lets the user enter a new name and choose a collection and subgroup for saving a record, then
 * returns them through ref parameters. The constructor loads the collections once, and the
 * CurrentChanged handler loads the subgroups of the current one. ShowDialog preselects the passed
 * IDs, installs the caller's name check and opens the dialog. The check runs on every text change
 * and again on OK, and OK closes the dialog only when neither the name nor the subgroup has an
 * error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    /// <summary>
    /// Fragt einen neuen Namen und die Sammlung mit Untergruppe ab, unter denen ein Datensatz gespeichert wird.
    /// Angeboten werden die Sammlungen des Typs, an denen der Benutzer die Rolle 2 oder 3 hat.
    /// </summary>
    public partial class Form_Speichern_Unter : Form
    {
        /// <summary>
        /// Set when the user has no usable collection; ShowDialog then returns Cancel without
        /// opening.
        /// </summary>
        bool abort;
        /// <summary>
        /// Kept from the constructor so the subgroups of each newly selected collection can be
        /// queried.
        /// </summary>
        private ALLEVIO_SQL_DatabaseEntities contextSammlung;

        public Form_Speichern_Unter(ALLEVIO_SQL_DatabaseEntities context, KlientContext klientContext, string sammlungsTyp)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.TELROBEX;
            contextSammlung = context;

            // The type filter runs in the database and the role check runs in memory after the
            // first ToList. Type "V" yields only V collections, while "S" yields S and V
            // collections, sorted by name.
            List<LM_Sammlung> sammlungen = context.LM_Sammlung
                .Where(s => s.Typ == sammlungsTyp || (sammlungsTyp == "S" && s.Typ == "V"))
                .OrderBy(s => s.SammlungName).ToList()
                .Where(s => s.Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen.Any(r => r.Benutzer_ID == klientContext.Benutzer_ID && (r.Rollen_ID == TelrobexConstants.BESITZER_ROLLE || r.Rollen_ID == TelrobexConstants.MITWIRKEN_ROLLE)))
                .ToList();

            // With an empty list there is no current collection, so no subgroups are loaded; the
            // abort flag keeps ShowDialog from reaching them.
            if (sammlungen.Count == 0)
            {
                MessageBox.Show("Bitte legen Sie vorab eine Sammlung an");
                abort = true;
            }
            bindingSource_Sammlung.DataSource = sammlungen;
            // Called directly so the subgroup list of the first collection exists before
            // ShowDialog searches it for a position.
            bindingSource_Sammlung_CurrentChanged(bindingSource_Sammlung, EventArgs.Empty);
        }

        /// <summary>
        /// Passed to the caller's check: Eingabe holds the current text, and the check sets Cancel
        /// and Fehlertext to reject it.
        /// </summary>
        public class EingabeValidatingEventArgs : System.ComponentModel.CancelEventArgs
        {
            internal string eingabe;
            public string Eingabe
            {
                get { return eingabe; }
            }

            internal string fehlertext;
            public string Fehlertext
            {
                get { return fehlertext; }
                set { fehlertext = value; }
            }
        }

        public delegate void EingabeValidating(object sender, EingabeValidatingEventArgs e);
        /// <summary>
        /// Set on each ShowDialog call; null skips the check, so the name never gets an error and
        /// OK stays enabled.
        /// </summary>
        EingabeValidating eingabevalidating;

        private void bindingSource_Sammlung_CurrentChanged(object sender, EventArgs e)
        {
            // When Current is null, the previous subgroup list stays bound.
            LM_Sammlung sammlung = bindingSource_Sammlung.Current as LM_Sammlung;
            if (sammlung != null)
            {
                int sammlung_ID = sammlung.LM_Sammlung_ID;
                bindingSource_Untergruppe.DataSource = contextSammlung.BLS_UntergruppeMenge
                    .Where(u => u.LM_Sammlung_ID == sammlung_ID)
                    .OrderBy(u => u.LM_UgruppeName).ToList();
            }
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Called explicitly so a click that never leaves the text box still checks the name;
            // GetError gives an empty string when no error is set.
            txt_Eingabe_Validating(txt_Eingabe, new CancelEventArgs());
            // Ohne Untergruppe kann der Datensatz nicht gespeichert werden.
            errorProviderEingabe.SetError(cb_Untergruppe, bindingSource_Untergruppe.Current == null ? "Bitte wählen Sie eine Untergruppe aus" : null);
            if (errorProviderEingabe.GetError(txt_Eingabe) == String.Empty && errorProviderEingabe.GetError(cb_Untergruppe) == String.Empty)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void btn_abbrechen_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void txt_Eingabe_Validating(object sender, CancelEventArgs e)
        {
            if (eingabevalidating != null)
            {
                EingabeValidatingEventArgs evea = new EingabeValidatingEventArgs();
                evea.eingabe = txt_Eingabe.Text;
                eingabevalidating(sender, evea);
                e.Cancel = evea.Cancel;
                if (e.Cancel)
                {
                    this.errorProviderEingabe.SetError(this.txt_Eingabe, evea.Fehlertext);
                    // Stays disabled until a later check passes; a text change triggers that
                    // check.
                    btn_OK.Enabled = false;
                }
                else
                {
                    this.errorProviderEingabe.SetError(this.txt_Eingabe, null);
                    btn_OK.Enabled = true;
                }
            }
        }

        public DialogResult ShowDialog(string ueberschrift, string beschreibung, EingabeValidating eingabevalidating, ref string resultstring, ref int sammlungs_ID, ref int untergruppen_ID)
        {
            if (abort)
            {
                return DialogResult.Cancel;
            }
            this.Text = ueberschrift;
            lbl_Beschreibung.Text = beschreibung;
            // Must be assigned before the text is filled in below, because that assignment already
            // triggers the check.
            this.eingabevalidating = eingabevalidating;
            int id = sammlungs_ID;
            int position = ((List<LM_Sammlung>)bindingSource_Sammlung.DataSource).FindIndex(s => s.LM_Sammlung_ID == id);
            if (position >= 0)
            {
                // Moving the collection raises CurrentChanged and rebinds the subgroups, so the
                // subgroup lookup must come after it; an unknown ID keeps the first entry.
                // Example: collection 7 at index 2 sets Position 2, which loads the subgroups of
                // collection 7, where untergruppen_ID is then searched.
                bindingSource_Sammlung.Position = position;
            }
            id = untergruppen_ID;
            position = ((List<BLS_Untergruppe>)bindingSource_Untergruppe.DataSource).FindIndex(u => u.LM_Ugruppe_ID == id);
            if (position >= 0)
            {
                bindingSource_Untergruppe.Position = position;
            }

            // Raises TextChanged, which checks the preset name with the delegate assigned above.
            txt_Eingabe.Text = resultstring;
            DialogResult res = base.ShowDialog();
            // The name is written back even on Cancel, but the IDs only on OK.
            resultstring = txt_Eingabe.Text;
            if (res == DialogResult.OK)
            {
                sammlungs_ID = ((LM_Sammlung)bindingSource_Sammlung.Current).LM_Sammlung_ID;
                untergruppen_ID = ((BLS_Untergruppe)bindingSource_Untergruppe.Current).LM_Ugruppe_ID;
            }
            return res;
        }

        private void txt_Eingabe_TextChanged(object sender, EventArgs e)
        {
            // Revalidates on every keystroke so the error mark and the OK button follow the input.
            this.ValidateChildren();
        }
    }
}
