using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    /// <summary>
    /// Eingabefeld für Lizenzschlüssel: nimmt nur die Zeichen aus ValidChars an und prüft
    /// den Text bei jeder Änderung gegen den regulären Ausdruck RegEx (IsValid).
    /// </summary>
    public class LizenzTextBox : TextBox
    {
        private string regEx = string.Empty;

        /// <summary>
        /// Regulärer Ausdruck, dem ein gültiger Schlüssel entspricht.
        /// </summary>
        [DefaultValue("")]
        public string RegEx
        {
            get { return regEx; }
            set
            {
                regEx = value ?? string.Empty;
                pruefen();
            }
        }

        /// <summary>
        /// Zeichen, die eingegeben werden dürfen; leer lässt alle zu.
        /// </summary>
        [DefaultValue("")]
        public string ValidChars { get; set; } = string.Empty;

        /// <summary>
        /// Gibt an, ob der Text dem regulären Ausdruck entspricht.
        /// </summary>
        public bool IsValid { get; set; }

        private void pruefen()
        {
            IsValid = Regex.IsMatch(Text, regEx);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Steuerzeichen (Rücktaste, Einfügen mit Strg+V) bleiben erlaubt.
            if (!char.IsControl(e.KeyChar) && ValidChars.Length > 0 && ValidChars.IndexOf(e.KeyChar) < 0)
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Vor dem Ereignis prüfen, damit die Behandler schon das neue IsValid sehen.
            pruefen();
            base.OnTextChanged(e);
        }
    }
}
