/*
 * Dialog that lists a food and its variations and hands the chosen variation back through a ref
 * parameter. ShowDialog(int, ref) fills the list from its own database context, shows the window
 * modally and writes the result only on OK. Picking the original entry yields null.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    /// <summary>
    /// Auswahl zwischen einem Lebensmittel und seinen Variationen (BLS_LebensmittelOverride).
    /// Wird das Lebensmittel selbst gewählt, ist die zurückgegebene Variation null.
    /// </summary>
    public partial class Auswahl_Variation : Form
    {
        /// <summary>
        /// Own context per dialog, created in the constructor and used only for loading the list.
        /// </summary>
        private ALLEVIO_SQL_DatabaseEntities context;

        /// <summary>
        /// Ein Eintrag der Liste; Variation ist null für das Lebensmittel selbst.
        /// </summary>
        private class Eintrag
        {
            public BLS_LebensmittelOverride Variation;
            public string Text;
            public override string ToString() { return Text; }
        }

        public Auswahl_Variation(string bezeichnung)
        {
            context = ALLEVIO_SQL_DatabaseEntities.New();
            InitializeComponent();
            this.Icon = Properties.Resources.TELROBEX;
            lbl_Beschreibung.Text = "Variation für \"" + bezeichnung + "\" auswählen:";
        }

        /// <summary>
        /// On Cancel lmOverride keeps the caller's value; on OK it becomes the chosen variation, or
        /// null for the original.
        /// </summary>
        public DialogResult ShowDialog(int lm_id, ref BLS_LebensmittelOverride lmOverride)
        {
            lb_Variationen.Items.Clear();
            BLS_Lebensmittel lebensmittel = context.BLS_LebensmittelMenge.Where(lm => lm.LM_ID == lm_id).FirstOrDefault();
            // If no food with lm_id exists, the list holds only variations, and no original entry.
            if (lebensmittel != null)
            {
                lb_Variationen.Items.Add(new Eintrag { Text = lebensmittel.LM_Name + " (Original)" });
            }
            foreach (BLS_LebensmittelOverride variation in context.BLS_LebensmittelOverride.Where(ovr => ovr.LM_ID == lm_id).OrderBy(ovr => ovr.LM_Name).ToList())
            {
                // The text adds portion size and unit, e.g. GP 150 with unit "g" gives "Apfelmus
                // (150 g)".
                lb_Variationen.Items.Add(new Eintrag { Variation = variation, Text = variation.LM_Name + " (" + variation.GP + " " + variation.GP_Einheit.EinheitEZ + ")" });
            }
            if (lb_Variationen.Items.Count > 0)
            {
                // Preselecting the first entry lets Enter or OK accept at once.
                lb_Variationen.SelectedIndex = 0;
            }

            DialogResult result = ShowDialog();
            if (result == DialogResult.OK && lb_Variationen.SelectedItem != null)
            {
                lmOverride = ((Eintrag)lb_Variationen.SelectedItem).Variation;
            }
            return result;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Without a selection OK does nothing and the dialog stays open.
            if (lb_Variationen.SelectedItem != null)
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void btn_Abbrechen_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void lb_Variationen_DoubleClick(object sender, EventArgs e)
        {
            btn_OK_Click(sender, e);
        }
    }
}
