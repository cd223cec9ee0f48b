using System;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    /// <summary>
    /// Fragt den Namen ab, unter dem die Energieanteile (Fett, Eiweiß, Kohlenhydrate) eines Klienten als
    /// Energieschema seiner D-A-CH-Gruppe gespeichert werden; zeigt dazu die Anteile und die Gruppe an.
    /// </summary>
    public partial class EnergieSchemaSpeichernForm : Form
    {
        public double Fett { get; set; }
        public double Eiweiss { get; set; }
        public double Kohlenhydrate { get; set; }
        public DACH_GruppeMenge DachGruppe { get; set; }

        /// <summary>
        /// Name des Schemas (verdeckt Control.Name).
        /// </summary>
        public new string Name
        {
            get { return txt_Name.Text.Trim(); }
            set { txt_Name.Text = value; }
        }

        public EnergieSchemaSpeichernForm()
        {
            InitializeComponent();
            this.Icon = Properties.Resources.TELROBEX;
        }

        private void EnergieSchemaSpeichernForm_Load(object sender, EventArgs e)
        {
            txt_Fett.Text = Fett.ToString("0.#") + " %";
            txt_Eiweiss.Text = Eiweiss.ToString("0.#") + " %";
            txt_Kohlenhydrate.Text = Kohlenhydrate.ToString("0.#") + " %";
            txt_DachGruppe.Text = DachGruppe != null ? DachGruppe.Bezeichnung : string.Empty;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (Name == string.Empty)
            {
                errorProvider1.SetError(txt_Name, "Der Schemanamen darf nicht leer gelassen werden !");
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void btn_Abbrechen_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
