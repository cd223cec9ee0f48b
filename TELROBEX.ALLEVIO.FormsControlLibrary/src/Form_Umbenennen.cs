/*
 * Shows a modal text-entry dialog whose input must pass a validation delegate supplied by the
 * caller before it can be confirmed. The constructor looks up the collections of the given type,
 * or types "S" and "V" when the type is "S". If the current user has neither the owner role nor
 * the contributing role on any of them, it shows a message and sets a flag. With that flag set,
 * ShowDialog returns Cancel without opening the form. Otherwise ShowDialog stores the delegate,
 * fills the text box from the ref string and copies the text back after the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.Lib;
using System.Linq;
using TELROBEX.ALLEVIO.FormsControlLibrary;
using TELROBEX.ALLEVIO.DB_Access;



namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class Form_Umbenennen :  Form
    {
        /// <summary>
        /// Set by the constructor when no collection grants the user a role, and checked first in
        /// ShowDialog.
        /// </summary>
        bool abort;
        public int sammlungID;
        public int untergruppenID;
        private ALLEVIO_SQL_DatabaseEntities contextSammlung;
        public Form_Umbenennen(ALLEVIO_SQL_DatabaseEntities context, KlientContext klientContext, string sammlungsTyp)
        {
            InitializeComponent();
            contextSammlung = context;

            var sammlungen = from s in context.LM_Sammlung
                             where s.Typ == sammlungsTyp
                             select s;

            if (sammlungsTyp == "S")
            {
                sammlungen = from s in context.LM_Sammlung
                             where s.Typ == sammlungsTyp || s.Typ == "V"
                             select s;
            }

            // Only whether this is empty is checked below, and it stays empty unless some
            // collection grants the user one of the two roles.
            string whereauswahl = string.Empty;

            foreach (var sammlung in sammlungen)
            {
                // A collection counts if any of its role entries links the current user to the
                // owner role or to the contributing role.
                if (sammlung.Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen.Any(s => (s.Benutzer_ID == klientContext.Benutzer_ID && s.Rollen_ID == TelrobexConstants.BESITZER_ROLLE) || (s.Benutzer_ID == klientContext.Benutzer_ID && s.Rollen_ID == TelrobexConstants.MITWIRKEN_ROLLE)))
                {
                    if (whereauswahl.Length > 0)
                    {
                        whereauswahl = whereauswahl + " OR ";
                    }
                    whereauswahl = whereauswahl + "it.LM_Sammlung_ID = " + sammlung.LM_Sammlung_ID;
                }
            }

            if (String.IsNullOrEmpty(whereauswahl))
            {
                MessageBox.Show("Bitte legen Sie vorab eine Sammlung an");
                abort = true;
            }
        }

        /// <summary>
        /// Carries the current text to the validation delegate, which sets Cancel and Fehlertext to
        /// reject the input.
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
        EingabeValidating eingabevalidating;

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Runs validation again so the error marker matches the current text, and the dialog
            // closes with OK only when no error text is set.
            txt_Eingabe_Validating(txt_Eingabe, new System.ComponentModel.CancelEventArgs());
            if (errorProviderEingabe.GetError(txt_Eingabe) == String.Empty)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void btn_abbrechen_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void txt_Eingabe_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Without a delegate no check is made and the error marker stays as it is.
            if (eingabevalidating != null)
            {
                EingabeValidatingEventArgs evea = new EingabeValidatingEventArgs();
                evea.eingabe = txt_Eingabe.Text;
                eingabevalidating(sender, evea);
                // For example, a delegate that sets Cancel to true with a Fehlertext shows that
                // text beside the box and disables OK until a later change passes.
                e.Cancel = evea.Cancel;
                if (e.Cancel)
                {
                    this.errorProviderEingabe.SetError(this.txt_Eingabe, evea.Fehlertext);
                    btn_OK.Enabled = false;
                }
                else
                {
                    this.errorProviderEingabe.SetError(this.txt_Eingabe, null);
                    btn_OK.Enabled = true;
                }
            }
        }

        /// <summary>
        /// The ref string gives the starting text and, after the dialog closes, receives the final
        /// text even when the result is Cancel.
        /// </summary>
        public DialogResult ShowDialog(string ueberschrift, string beschreibung, EingabeValidating eingabevalidating, ref string resultstring)
        {
            if (abort)
            {
                return DialogResult.Cancel;
            }
            else
            {
                this.Text = ueberschrift;
                lbl_Beschreibung.Text = beschreibung;
                // Assigned before the text box is filled, since filling it can raise TextChanged
                // and so start validation.
                this.eingabevalidating = eingabevalidating;

                txt_Eingabe.Text = resultstring;
                DialogResult res = base.ShowDialog();
                resultstring = txt_Eingabe.Text;
                return res;
            }
        }

        private void txt_Eingabe_TextChanged(object sender, EventArgs e)
        {
            // ValidateChildren raises Validating on the text box, so the check runs on every
            // change and not only when focus leaves the box.
            this.ValidateChildren();
        }
    }
}
