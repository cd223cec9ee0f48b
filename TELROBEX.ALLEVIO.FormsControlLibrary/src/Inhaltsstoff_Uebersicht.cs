/*
 * Shows the nutrient values of one food, or of one of its variations, per 100 g and scaled to a
 * gram amount. The constructor loads the food and the variation, fills the header labels, and then
 * chooses the user's default schema, falling back to the one named "Standardschema". For each
 * schema entry, in Position order, it reads the value by reflection from the property named by
 * Inh_Kuerzel and adds a grid row. If the food or a schema is missing, the header is still shown
 * and the grid stays empty.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    /// <summary>
    /// Zeigt die Inhaltsstoffe eines Lebensmittels (oder einer seiner Variationen) je 100 g und für die
    /// übergebene Menge an, in der Reihenfolge und den Einheiten des Standardschemas des Benutzers.
    /// </summary>
    public partial class Inhaltsstoff_Uebersicht : Form
    {
        public Inhaltsstoff_Uebersicht(ALLEVIO_SQL_DatabaseEntities context, int lm_id, int? lmo_id, KlientContext klientContext,
            string menge, string portion, string bezeichnung, string gp)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.TELROBEX;

            BLS_LM_Inhaltstoffe lebensmittel = context.BLS_LebensmittelMenge.OfType<BLS_LM_Inhaltstoffe>().Where(lm => lm.LM_ID == lm_id).FirstOrDefault();
            // An lmo_id of null or 0 means no variation.
            BLS_LebensmittelOverride variation = (lmo_id ?? 0) == 0 ? null
                : context.BLS_LebensmittelOverride.Where(ovr => ovr.LMO_ID == lmo_id).FirstOrDefault();

            double gramm;
            // Ohne lesbare Menge werden die Werte für 100 g angezeigt.
            if (!double.TryParse(menge, out gramm))
            {
                // With 100 g, the amount column repeats the per-100 g column.
                gramm = 100;
            }
            if (string.IsNullOrEmpty(gp) && lebensmittel != null)
            {
                // This fills in only a portion size the caller left empty. The variation's GP
                // takes precedence over the food's.
                gp = (variation != null ? variation.GP : lebensmittel.GP).ToString();
            }

            lbl_Bezeichnung.Text = bezeichnung + (variation != null ? " (" + variation.LM_Name + ")" : string.Empty);
            lbl_Mengenangabe.Text = "Menge: " + Math.Round(gramm, 1) + " g"
                + (string.IsNullOrEmpty(portion) ? string.Empty : "   Portionen: " + portion)
                + (string.IsNullOrEmpty(gp) ? string.Empty : "   Portionsgröße: " + gp);
            // For example, menge "250" gives the header "in 250 g".
            col_Menge.HeaderText = "in " + Math.Round(gramm, 1) + " g";

            if (lebensmittel == null)
            {
                return;
            }

            // Die Inhaltsstoffe kommen aus dem Standardschema des Benutzers, sonst aus dem "Standardschema".
            Anzeige_Option optionen = Queries.gibAnzeigeOptionen(context, klientContext.Benutzer_ID);
            int? schema_ID = optionen != null ? optionen.Standardtabellenschema : null;
            // If the user has no options, no default schema, or a schema ID that matches nothing,
            // the schema named "Standardschema" is used instead.
            Inhaltsstoff_Konfig schema = context.Inhaltsstoff_Konfig.Where(s => s.Inhaltstoff_Konfig_ID == schema_ID).FirstOrDefault()
                ?? context.Inhaltsstoff_Konfig.Where(s => s.Schema_Name == "Standardschema").FirstOrDefault();
            if (schema == null)
            {
                return;
            }

            // Loads every nutrient row into memory and keeps the first name for each letter code,
            // so duplicate codes cannot make ToDictionary throw.
            var namen = context.BLS_InhaltstoffMenge.ToList().GroupBy(i => i.Inh_Buchstaben).ToDictionary(g => g.Key, g => g.First().Inh_Name);
            foreach (Inhaltsstoff_Anzeige anzeige in schema.Inhaltsstoff_Anzeige.OrderBy(a => a.Position))
            {
                // A code with no property of that name on BLS_LM_Inhaltstoffe gives no row.
                PropertyInfo eigenschaft = typeof(BLS_LM_Inhaltstoffe).GetProperty(anzeige.Inh_Kuerzel);
                if (eigenschaft == null)
                {
                    continue;
                }
                object wert = eigenschaft.GetValue(lebensmittel, null);
                // The stored value is divided by the schema factor, and a null value leaves both
                // value cells empty. For example, 1200 with Faktor 1000 gives 1.2 per 100 g, and
                // with 250 g it gives 3.0 in the amount column.
                double? je100g = wert == null ? (double?)null : Convert.ToDouble(wert) / anzeige.Faktor;
                string name;
                namen.TryGetValue(anzeige.Inh_Kuerzel, out name);
                // The name falls back to the code. Math.Round needs Inh_Nachkomma in the range 0
                // to 15.
                gv_Inhaltsstoffe.Rows.Add(name ?? anzeige.Inh_Kuerzel, anzeige.Inh_Kuerzel,
                    je100g.HasValue ? (object)Math.Round(je100g.Value, anzeige.Inh_Nachkomma) : null,
                    je100g.HasValue ? (object)Math.Round(je100g.Value * gramm / 100, anzeige.Inh_Nachkomma) : null,
                    anzeige.Inh_Einheit);
            }
        }

        private void btn_Schliessen_Click(object sender, EventArgs e)
        {
            // The button is also the form's CancelButton, so Esc closes the form the same way.
            this.Close();
        }
    }
}
