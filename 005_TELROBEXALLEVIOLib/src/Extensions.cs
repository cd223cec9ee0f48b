using System;
using System.Windows.Forms;

namespace TELROBEX.ALLEVIO.Lib
{

    public static class Extensions
    {
        /// <summary>
        /// Returns a delegate, so the text is only set when the caller invokes it.
        /// </summary>
        public static Func<RichTextBox> Text(this RichTextBox rtextBox, string text)
        {
            return (() =>
            {
                rtextBox.Text = text;
                return rtextBox;
            });
        }

    }
}
