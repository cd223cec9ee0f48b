/*
 * Replaces the data binding of one control property in WinForms: each SetzeBindung overload first
 * removes an existing binding for the same property name, then adds a new Binding built from
 * exactly the arguments it received. The six overloads differ only in which Binding constructor
 * they call, so settings they do not take keep that constructor's defaults. Calling one repeatedly
 * with the same property leaves a single binding for it, pointing at the latest data source.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace TELROBEX.ALLEVIO.Lib
{
    public static class ControlErweiterung
    {
        /// <summary>
        /// Forwards every setting, including the format provider, to the fullest Binding
        /// constructor; the shorter overloads below repeat the same remove-then-add sequence with
        /// fewer arguments.
        /// </summary>
        public static void SetzeBindung(this Control control, string propertyName, object dataSource, string dataMember,
                                        bool formattingEnabled, DataSourceUpdateMode dataSourceUpdateMode, object nullValue, string formatString,
                                        IFormatProvider formatInfo)
        {
            control.DataBindings.GetEnumerator();
            int i = 0;
            while (i < control.DataBindings.Count && control.DataBindings[i].PropertyName != propertyName) ++i;
            // Removal must come before Add, because the binding collection rejects a second
            // binding to a property that is already bound; with no match nothing is removed.
            if (i < control.DataBindings.Count)
                control.DataBindings.RemoveAt(i);
            // For example, with Text bound to one source, calling this with Text and another
            // source swaps the binding, so the control then reads its value from the new source.
            control.DataBindings.Add(new Binding(propertyName, dataSource, dataMember,
                                    formattingEnabled, dataSourceUpdateMode, nullValue, formatString, formatInfo));
        }

        public static void SetzeBindung(this Control control, string propertyName, object dataSource, string dataMember,
                                        bool formattingEnabled, DataSourceUpdateMode dataSourceUpdateMode, object nullValue, string formatString)
        {
            control.DataBindings.GetEnumerator();
            int i = 0;
            while (i < control.DataBindings.Count && control.DataBindings[i].PropertyName != propertyName) ++i;
            if (i < control.DataBindings.Count)
                control.DataBindings.RemoveAt(i);
            control.DataBindings.Add(new Binding(propertyName, dataSource, dataMember,
                                    formattingEnabled, dataSourceUpdateMode, nullValue, formatString));
        }

        public static void SetzeBindung(this Control control, string propertyName, object dataSource, string dataMember,
                                        bool formattingEnabled, DataSourceUpdateMode dataSourceUpdateMode, object nullValue)
        {
            control.DataBindings.GetEnumerator();
            int i = 0;
            while (i < control.DataBindings.Count && control.DataBindings[i].PropertyName != propertyName) ++i;
            if (i < control.DataBindings.Count)
                control.DataBindings.RemoveAt(i);
            control.DataBindings.Add(new Binding(propertyName, dataSource, dataMember,
                                    formattingEnabled, dataSourceUpdateMode, nullValue));
        }

        public static void SetzeBindung(this Control control, string propertyName, object dataSource, string dataMember,
                                        bool formattingEnabled, DataSourceUpdateMode dataSourceUpdateMode)
        {
            control.DataBindings.GetEnumerator();
            int i = 0;
            while (i < control.DataBindings.Count && control.DataBindings[i].PropertyName != propertyName) ++i;
            if (i < control.DataBindings.Count)
                control.DataBindings.RemoveAt(i);
            control.DataBindings.Add(new Binding(propertyName, dataSource, dataMember,
                                    formattingEnabled, dataSourceUpdateMode));
        }

        public static void SetzeBindung(this Control control, string propertyName, object dataSource, string dataMember,
                                        bool formattingEnabled)
        {
            control.DataBindings.GetEnumerator();
            int i = 0;
            while (i < control.DataBindings.Count && control.DataBindings[i].PropertyName != propertyName) ++i;
            if (i < control.DataBindings.Count)
                control.DataBindings.RemoveAt(i);
            control.DataBindings.Add(new Binding(propertyName, dataSource, dataMember, formattingEnabled));
        }

        /// <summary>
        /// Shortest overload: formatting, update mode, null value and format string all keep the
        /// Binding constructor's defaults.
        /// </summary>
        public static void SetzeBindung(this Control control, string propertyName, object dataSource, string dataMember)
        {
            control.DataBindings.GetEnumerator();
            int i = 0;
            while (i < control.DataBindings.Count && control.DataBindings[i].PropertyName != propertyName) ++i;
            if (i < control.DataBindings.Count)
                control.DataBindings.RemoveAt(i);
            control.DataBindings.Add(new Binding(propertyName, dataSource, dataMember));
        }
    }
}
