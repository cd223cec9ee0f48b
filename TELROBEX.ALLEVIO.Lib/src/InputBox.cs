/*
 * Shows a modal text prompt built in code and returns how it was closed, writing the entered text
 * back through the ref parameter; the text box can mask input for passwords.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace TELROBEX.ALLEVIO.Lib
{
    public static class InputBox
    {
        public static DialogResult Show(string title, string promptText, ref string value, Boolean isPasswort)
        {
            Form form = new Form();

            Label label = new Label();
            TextBox textBox = new TextBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();

            form.Text = title;
            label.Text = promptText;
            textBox.Text = value;
            buttonOk.Text = "OK";
            buttonCancel.Text = "Abbrechen";
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            label.SetBounds(9, 20, 372, 13);
            textBox.SetBounds(12, 60, 372, 20);
            buttonOk.SetBounds(228, 100, 75, 23);
            buttonCancel.SetBounds(309, 100, 75, 23);

            textBox.UseSystemPasswordChar = isPasswort;

            label.AutoSize = true;

            // Anchors keep the text box stretching and the buttons at the bottom right when the
            // width changes afterwards.
            textBox.Anchor = textBox.Anchor | AnchorStyles.Right;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            form.ClientSize = new Size(396, 130);
            form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
            // Width is set after the controls are added so the auto-sized label's right edge is
            // known: a label ending at 200 gives the minimum 300, one ending at 500 gives 510.
            form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            // Enter triggers OK and Escape triggers Cancel.
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;

            DialogResult dialogResult = form.ShowDialog();
            // Copied back on every outcome, so after Cancel value still holds whatever was typed.
            value = textBox.Text;
            return dialogResult;
        }

    }
}
