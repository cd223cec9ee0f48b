using System;
using System.Windows.Forms;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    /// <summary>
    /// Ereignisargumente, die ein DataObject transportieren.
    /// </summary>
    public class DataObjectEventArgs : EventArgs
    {
        /// <summary>
        /// Die Daten
        /// </summary>
        private System.Windows.Forms.DataObject data;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="data">Die Daten</param>
        public DataObjectEventArgs(System.Windows.Forms.DataObject data)
        {
            // The constructor stores the reference without a null check, so handlers may receive a
            // null Data and must test for it before reading formats.
            this.data = data;
        }

        /// <summary>
        /// Die Daten
        /// </summary>
        public DataObject Data
        {
            get
            {
                return this.data;
            }
            // The setter lets a handler swap the DataObject, and every later handler sees the
            // replacement.
            set
            {
                this.data = value;
            }
        }
    }
}
