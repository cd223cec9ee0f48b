/*
 * Extension helpers for rich text boxes and for sorting lists by property name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TELROBEX.ALLEVIO.Lib
{

    public static class Extensions
    {
        public static Func<RichTextBox> Text(this RichTextBox rtextBox, string text)
        {
            // Nothing changes yet; the text is set only when the returned function is invoked,
            // which then returns the same box.
            return (() =>
            {
                rtextBox.Text = text;
                return rtextBox;
            });
        }

        /// <summary>
        /// Sortiert die Liste nach der Eigenschaft mit dem angegebenen Namen, absteigend falls absteigend.
        /// </summary>
        public static IEnumerable<T> OrderBy<T>(this List<T> liste, string eigenschaft, bool absteigend)
        {
            // The property is looked up by its exact public name; an unknown name gives null, and
            // the sort then throws once the sequence is enumerated.
            System.Reflection.PropertyInfo property = typeof(T).GetProperty(eigenschaft);
            return absteigend ? liste.OrderByDescending(element => property.GetValue(element)) : liste.OrderBy(element => property.GetValue(element));
        }
    }
}
