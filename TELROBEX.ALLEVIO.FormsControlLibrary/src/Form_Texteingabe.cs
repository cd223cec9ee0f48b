/*
 * A modal dialog that asks for a text and a collection (Sammlung) the user may write to. The
 * constructor lists the writable collections of the given type. If there are none, it shows a
 * message and sets abort, so ShowDialog returns Cancel without opening. Each text change runs
 * ValidateChildren, which passes the text to the caller's callback. A rejected text shows the
 * error and disables the Save button. On OK, the chosen collection ID is stored in sammlungID.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.DB_Access.Abfragen;
using TELROBEX.ALLEVIO.Lib;

namespace TELROBEX.ALLEVIO.FormsControlLibrary {
    public partial class Form_Texteingabe : Form {
        /// <summary>
        /// Passed to the callback with the current text. Setting Cancel rejects the text, and
        /// Fehlertext becomes the message shown beside the text box.
        /// </summary>
        public class EingabeValidatingEventArgs : CancelEventArgs {
            #region Felder

            internal string eingabe;
            internal string fehlertext;

            #endregion

            #region Properties

            public string Eingabe {
                get { return eingabe; }
            }

            public string Fehlertext {
                get { return fehlertext; }
                set { fehlertext = value; }
            }

            #endregion
        }

        public delegate void EingabeValidating(object sender, EingabeValidatingEventArgs e);

        #region Felder

        private bool abort;
        public int sammlungID;
        private EingabeValidating eingabevalidating;

        #endregion

        #region Konstruktor

        public Form_Texteingabe(ALLEVIO_SQL_DatabaseEntities context, KlientContext klientContext, string sammlungsTyp) {
            InitializeComponent();
            var sammlungen = Sammlungen.mitSchreibrecht(context, sammlungsTyp);
            if (sammlungen.Any()) {
                // The sorted list replaces the designer's binding source, and selecting index 0
                // gives the dialog a valid default.
                cbSammlungen.DataSource = sammlungen.OrderBy(s => s.SammlungName).ToList();
                cbSammlungen.SelectedIndex = 0;
            }
            else {
                MessageBox.Show("Bitte legen Sie eine Verzehrprotokollvorlagen Sammlung an");
                abort = true;
            }
        }

        #endregion

        #region Events-Handler

        private void btn_OK_Click(object sender, EventArgs e) {
            if (cbSammlungen.SelectedValue != null) {
                // Validates again directly, so pressing Enter checks the current text. The dialog
                // closes only when the error provider holds no message.
                txt_Eingabe_Validating(txt_Eingabe, new CancelEventArgs());
                if (errorProviderEingabe.GetError(txt_Eingabe) == string.Empty) {
                    // SelectedValue is the LM_Sammlung_ID because ValueMember points to it.
                    sammlungID = (int) cbSammlungen.SelectedValue;
                    DialogResult = DialogResult.OK;
                }
            }
            else {
                MessageBox.Show("Bitte eine Sammlung anlegen und auswählen");
            }
        }

        private void btn_abbrechen_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
        }        

        private void txt_Eingabe_Validating(object sender, CancelEventArgs e) {
            // Without a callback nothing is checked, and the button and error keep their previous
            // state.
            if (eingabevalidating != null) {
                var args = new EingabeValidatingEventArgs {eingabe = txt_Eingabe.Text};
                eingabevalidating(sender, args);
                e.Cancel = args.Cancel;
                if (e.Cancel) {
                    errorProviderEingabe.SetError(txt_Eingabe, args.Fehlertext);
                    btn_OK.Enabled = false;
                }
                else {
                    errorProviderEingabe.SetError(txt_Eingabe, null);
                    btn_OK.Enabled = true;
                }
            }
        }

        #endregion

        #region Methoden

        public DialogResult ShowDialog(string ueberschrift, string beschreibung, EingabeValidating eingabevalidating, ref string resultstring) {
            if (abort) return DialogResult.Cancel;
            Text = ueberschrift;
            lbl_Beschreibung.Text = beschreibung;
            this.eingabevalidating = eingabevalidating;
            txt_Eingabe.Text = resultstring;
            // Preselects the collection whose ID a caller may have put in the public field
            // beforehand.
            cbSammlungen.SelectedValue = sammlungID;
            var returnVal = base.ShowDialog();
            // The text is copied back even when the dialog was cancelled.
            resultstring = txt_Eingabe.Text;
            return returnVal;
        }

        #endregion

        private void txt_Eingabe_TextChanged(object sender, EventArgs e) {
            this.ValidateChildren();
        }
    }
}
