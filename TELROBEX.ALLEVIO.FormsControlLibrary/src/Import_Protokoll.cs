/*
 * Shows a read-only import report in three captioned, scrolling text boxes: imported entries,
 * entries already present and unknown foods. The constructor builds the controls, then fills each
 * caption and box through zeigeListe, and the close button ends the dialog with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    /// <summary>
    /// Protokoll eines Imports: was importiert wurde, was bereits vorhanden war und welche Lebensmittel unbekannt waren.
    /// </summary>
    public partial class Import_Protokoll : Form
    {
        public Import_Protokoll(List<string> importiert, List<string> existiert, List<string> unbekannt)
        {
            // Must run first, because zeigeListe writes to labels and text boxes that only exist
            // afterwards.
            InitializeComponent();
            this.Icon = Properties.Resources.TELROBEX;
            zeigeListe(lbl_Importiert, txt_Importiert, "Importiert", importiert);
            zeigeListe(lbl_Existiert, txt_Existiert, "Bereits vorhanden", existiert);
            zeigeListe(lbl_Unbekannt, txt_Unbekannt, "Unbekannte Lebensmittel", unbekannt);
        }

        private void zeigeListe(Label ueberschrift, TextBox textfeld, string titel, List<string> eintraege)
        {
            // The caption carries the count, e.g. "Importiert (3):" for three entries. The list
            // must not be null; an empty list gives "(0):" and an empty box.
            ueberschrift.Text = titel + " (" + eintraege.Count + "):";
            // Puts one entry on each line of the multiline box.
            textfeld.Text = string.Join(Environment.NewLine, eintraege);
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
