/*
 * Shows energy schemas (a name plus protein, fat and carbohydrate percentages) in a read-only
 * grid, filtered by a D-A-CH age group chosen in a combo box, and lets the user delete a schema or
 * pick one. Load fills the combo box with four fixed choices and selects the first. Every change
 * of selection reloads the grid through zeige_Schemas, whose switch cases map to those choice
 * positions. The ShowDialog overload with ref parameters runs the modal dialog and then copies the
 * percentages of the grid's current row back to the caller. The Entity Framework context and the
 * client context are passed in and kept for all queries and deletions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;

using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
	public partial class Energieschema_Verwaltung : Form
	{
        private ALLEVIO_SQL_DatabaseEntities contextSchema;
        private KlientContext klientContext;
        
		/// <summary>
		/// Both contexts are stored before InitializeComponent, so they are ready by the time the
		/// handlers wired there can run.
		/// </summary>
		public Energieschema_Verwaltung(ALLEVIO_SQL_DatabaseEntities context,KlientContext klientcontext)
		{
            contextSchema = context;
            klientContext = klientcontext;
			InitializeComponent();			
		}
        /// <summary>
        ///  ZEIGE ALLE SCHEMA-VERWALTUNG  
        /// </summary>
        public void zeige_Schemas()
        {
            int dach_id = 0;
            var query=String.Empty;
            dynamic data = null;

            // Clearing first means each call replaces the grid contents rather than appending to
            // them.
            gv_Schema.Rows.Clear();

            

            // The cases follow the order of the items added in Load, so reordering that list needs
            // a matching change here.
            switch (cbx_DACHGruppe.SelectedIndex)
            {
                case 0:   //eigene DACH-Gruppe
                    {
                        // The client's own group is found by its name from the parameter table,
                        // and that group's ID then filters the schemas.
                        string dachgruppe = klientContext.ParaTab[ParEnum.Enum_DACHKategorie].ToString();
                        dach_id = contextSchema.DACH_GruppeMenge.Where(dach => dach.Bezeichnung == dachgruppe).FirstOrDefault().DACH_Gruppe_ID;
                        // The carbohydrate share is not read from storage; it is the rest up to
                        // 100, e.g. fat 30 and protein 15 give 55. Distinct drops rows equal in
                        // all four values, so a schema stored for several groups shows once.
                        data = contextSchema.Energieschema.Where(es=>es.DACH_Gruppe_ID==dach_id).
                            Select(es => new { es.Schema_Name, es.Fett_Prozent, es.Protein_Prozent,Kohlenhydrat_Prozent=100-es.Fett_Prozent-es.Protein_Prozent }).Distinct();
                    }
                    break;
                case 1: //alle DACH-Gruppen
                    {
                        // Filters on the group's starting age Jahr_Von: 1 to 65 here, 19 to 65 for
                        // adults and 1 to 15 for children.
                        data = contextSchema.Energieschema.Where(es => es.DACH_GruppeMenge.Jahr_Von >= 1 && es.DACH_GruppeMenge.Jahr_Von <= 65).
                              Select(es => new { es.Schema_Name, es.Fett_Prozent, es.Protein_Prozent, Kohlenhydrat_Prozent = 100 - es.Fett_Prozent - es.Protein_Prozent }).Distinct();
                    }
                    break;

                case 2://D-A-CH-Gruppe für Erwachsene
                    {
                        data = contextSchema.Energieschema.Where(es => es.DACH_GruppeMenge.Jahr_Von >= 19 && es.DACH_GruppeMenge.Jahr_Von <= 65).
                             Select(es => new { es.Schema_Name, es.Fett_Prozent, es.Protein_Prozent, Kohlenhydrat_Prozent = 100 - es.Fett_Prozent - es.Protein_Prozent }).Distinct();
                    }
                    break;
                case 3: //D-A-CH-Gruppe für Kinder
                    {
                        data = contextSchema.Energieschema.Where(es => es.DACH_GruppeMenge.Jahr_Von >= 1 && es.DACH_GruppeMenge.Jahr_Von <= 15).
                             Select(es => new { es.Schema_Name, es.Fett_Prozent, es.Protein_Prozent, Kohlenhydrat_Prozent = 100 - es.Fett_Prozent - es.Protein_Prozent }).Distinct();
                    }
                    break;

            
            
            }
            foreach (var ver in data)
            {
                // Values go in by grid column order (Name, Protein, Fett, Kohlenhydrat), not in
                // the order of the projected fields.
                gv_Schema.Rows.Add(ver.Schema_Name, ver.Protein_Prozent, ver.Fett_Prozent, ver.Kohlenhydrat_Prozent);
                
            }
        }
        /// <summary>
        /// Reads the current row after the dialog closes, whatever the result, so Cancel also
        /// overwrites the ref values when a row is current. With no current row they keep the
        /// caller's values.
        /// </summary>
        public DialogResult ShowDialog(ref double Protein_Prozent, ref double Fett_Prozent, ref double Kohlenhydrat_Prozent)
        {
            DialogResult res = ShowDialog();
            if (gv_Schema.CurrentRow != null)
            {
                Protein_Prozent = Convert.ToDouble(gv_Schema.CurrentRow.Cells[Energie_Protein.Index].Value);
                Fett_Prozent = Convert.ToDouble(gv_Schema.CurrentRow.Cells[Energie_Fett.Index].Value);
                Kohlenhydrat_Prozent = Convert.ToDouble(gv_Schema.CurrentRow.Cells[Energie_Kohlenhydrat.Index].Value);
            }
            return res;
        }
        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Without a selected row the dialog stays open.
            if (gv_Schema.SelectedRows.Count != 0)
                DialogResult = DialogResult.OK;
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Variante zu löschen (transaktional) und Speichern über EF
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Loeschen_Click(object sender, EventArgs e)
        {

            if (gv_Schema.SelectedRows.Count != 0)
            {
                DialogResult result = MessageBox.Show("Möchten Sie wirklich dieses Schema löschen ?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (result == DialogResult.Yes)
                {
                    // Deletes by name, so every stored row with that name is removed across all
                    // D-A-CH groups, not only the one shown.
                    string schema_name = Convert.ToString(gv_Schema.CurrentRow.Cells[Schema_Name.Index].Value);
                    var alle = contextSchema.Energieschema.Where(del => del.Schema_Name == schema_name).ToList();
                    foreach (var ver in alle)
	                {
		               contextSchema.Energieschema.DeleteObject(ver);
	                }
	                // Changes are saved before the grid row is removed, so the grid changes only
	                // after SaveChanges returns.
	                contextSchema.SaveChanges();	
                    
                    gv_Schema.Rows.RemoveAt(gv_Schema.CurrentRow.Index);

                }



            }
        }
        private void Energieschema_Verwaltung_Load(object sender, EventArgs e)
        {
            cbx_DACHGruppe.Items.Clear();
            List<string> dachGruppe = new List<string>();
            dachGruppe.Add("Eigene D-A-CH Altersgruppe");
            dachGruppe.Add("Alle D-A-CH Altersgruppen");
            dachGruppe.Add("D-A-CH Altersgruppen für Erwachsene");
            dachGruppe.Add("D-A-CH Altersgruppen für Kinder");
            foreach (string dach in dachGruppe)
            {
                cbx_DACHGruppe.Items.Add(dach);
            }
            // Setting the index raises SelectedIndexChanged, whose handler loads the grid for the
            // client's own group.
            cbx_DACHGruppe.SelectedIndex = 0;  
            zeige_Schemas();
        }

        private void cbx_DACHGruppe_SelectedIndexChanged(object sender, EventArgs e)
        {
            zeige_Schemas();
        

        }
    }
}
