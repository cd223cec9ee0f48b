/*
 * Handles key releases in the duration text box by committing the pending binding-source edit and
 * recomputing reference values once the input is usable, guarding against re-entrant events with
 * the shared disable_event flag; also disposes the designer components.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Security.Permissions;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;


namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    /// <summary>
    /// User control for administering Speisenplan
    /// </summary>
    public partial class UC_Speisenplanverwaltung : UC_Vorlage
    {
        private void txt_Dauer_KeyUp(object sender, KeyEventArgs e)
        {
            if (disable_event)
                return;

            // The previous flag value is saved so nested calls restore the caller's state rather
            // than clearing it.
            bool disable_event_original = disable_event;
            disable_event = true;

            try
            {
                int value;
                // Commits on Return even for non-numeric text; otherwise only when the whole text
                // parses, e.g. "15" commits but "1a" does not.
                if (  Keys.Return == e.KeyCode
                   || Int32.TryParse(txt_Dauer.Text, out value))
                {
                    // EndEdit must run first so the recomputation sees the committed value.
                    bindingSource_Speisenplan.EndEdit();
                    aktualisiereReferenzwerte();
                }
            }
            finally
            {
                // Restored in finally so an exception cannot leave events permanently suppressed.
                disable_event = disable_event_original;
            }
        }

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
