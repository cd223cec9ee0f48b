/*
 * Shows a list of status messages in a multiline text box, one message per line, and keeps the
 * dialog on top once it is shown. Callers fill it through zeigeStatusbericht after construction,
 * and the close button ends it with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    /// <summary>
    /// Diese Form stellt alle Strings aus der übergebenen  stringList dar.
    /// Der String wird als Statusbericht interpretiert.
    /// </summary>
    public partial class Brief_Email_Protokoll : Form
    {
        public Brief_Email_Protokoll()
        {
            InitializeComponent();
        }

        public void zeigeStatusbericht(List<string> statusberichtList)
        {
            foreach (string nachricht in statusberichtList)
            {
                // Appends to the existing text, so repeated calls add to it rather than replace
                // it. For example, "A" then "B" gives "A", line break, "B", line break.
                txt_Statusbericht.Text = txt_Statusbericht.Text + nachricht + Environment.NewLine;
            }
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(value);
            // TopMost is set only when the form becomes visible, after the base call. Hiding the
            // form leaves TopMost unchanged.
            if (value)
            {
                this.TopMost = true;
            }
        }
    }
}
