/*
 * Builds the general system settings dialog from a fixed list of setting names and writes edits
 * back to Settings.Default. The constructor reads each setting, shows a checkbox for bool values
 * and a text box for any other value, and records each control in felder under its setting name.
 * speichern later walks felder, converts each entry to its setting's type and saves. The SMTP
 * password is decrypted for display and encrypted again on save. The connection string bypasses
 * that loop and is passed to setConnection only when it changed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.TELROBEXSystem.Properties;
using TELROBEX.Secure.Access;

namespace TELROBEX.ALLEVIO
{
    /// <summary>
    /// Extras → Optionen → Systemeinstellungen → Allgemein: die Einstellungen, die das Programm
    /// liest. Das SMTP-Passwort wird verschlüsselt gespeichert, die Verbindung über
    /// ALLEVIO_SQL_DatabaseEntities.setConnection.
    /// </summary>
    public class Optionen : Form
    {
        /// <summary>
        /// Each name must exist in Settings.Default, since the constructor's indexer and
        /// Properties[...] in speichern look settings up by this exact string.
        /// </summary>
        private static readonly string[] namen = { "DokumentenPfad", "Rezept_SpeisenplanPfad", "SuchtrefferMax", "SmtpServer", "SmtpPort", "SmtpUserName",
            "SmtpPasswort", "UseDefaultCredentials", "EnableSsl", "IEProxySettings", "ProxyServer", "ProxyPort", "CTAPI_Pfad", "CTAPI_Ctn", "CTAPI_Pn", "ALLEVIOConnectionString" };

        internal readonly Dictionary<string, Control> felder = new Dictionary<string, Control>();

        public Optionen()
        {
            Settings einstellungen = Settings.Default;
            // With two columns, each label lands to the left of its field because label and field
            // are added as a pair.
            TableLayoutPanel tabelle = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            foreach (string name in namen)
            {
                object wert = einstellungen[name];
                Control feld = wert is bool ? (Control)new CheckBox { Checked = (bool)wert } : new TextBox { Width = 400, Text = Convert.ToString(wert) };
                if (name == "SmtpPasswort")
                {
                    ((TextBox)feld).PasswordChar = '*';
                    // An empty stored value is shown as empty without calling DecryptString.
                    feld.Text = einstellungen.SmtpPasswort == string.Empty ? string.Empty : Cryptography.DecryptString(einstellungen.SmtpPasswort);
                }
                felder[name] = feld;
                tabelle.Controls.Add(new Label { Text = name, AutoSize = true });
                tabelle.Controls.Add(feld);
            }

            TabControl register = new TabControl { Dock = DockStyle.Fill };
            register.TabPages.Add(new TabPage("Allgemein"));
            register.TabPages[0].Controls.Add(tabelle);
            Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom };
            ok.Click += (s, e) =>
            {
                try
                {
                    // If a value cannot be converted, such as letters typed for a numeric setting,
                    // the resulting FormatException keeps the dialog open and shows its message
                    // instead of closing with OK.
                    speichern();
                    DialogResult = DialogResult.OK;
                }
                catch (FormatException ex)
                {
                    MessageBox.Show(ex.Message, "Optionen", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            };
            Controls.Add(register);
            Controls.Add(ok);
            Text = "Optionen - Systemeinstellungen";
            ClientSize = new System.Drawing.Size(640, 560);
        }

        internal void speichern()
        {
            Settings einstellungen = Settings.Default;
            foreach (KeyValuePair<string, Control> feld in felder)
            {
                // The connection string is not assigned here; it is handled separately after the
                // loop.
                if (feld.Key == "ALLEVIOConnectionString")
                    continue;
                object wert = feld.Value is CheckBox ? (object)((CheckBox)feld.Value).Checked
                    : feld.Key == "SmtpPasswort" ? Cryptography.EncryptString(feld.Value.Text) : feld.Value.Text;
                // Text is converted to the setting's declared type, so "25" becomes the int 25 for
                // an int-typed setting, while a checkbox already yields a bool.
                einstellungen[feld.Key] = Convert.ChangeType(wert, einstellungen.Properties[feld.Key].PropertyType);
            }
            // setConnection is only called when the text differs from the stored connection
            // string.
            if (felder["ALLEVIOConnectionString"].Text != einstellungen.ALLEVIOConnectionString)
                ALLEVIO_SQL_DatabaseEntities.setConnection(felder["ALLEVIOConnectionString"].Text);
            einstellungen.Save();
        }
    }
}
