using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.Entity.Core.Objects;

using Ionic.Zip;
using System.Data.Odbc;
using TELROBEX.ALLEVIO.FormsControlLibrary;
using TELROBEX.ALLEVIO.Lib;
using TELROBEX.ALLEVIO.DB_Access;
using System.Drawing.Imaging;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Linq.Expressions;



namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class ALLEVIO_ImportExport_Form : Form
    {
        /// <summary>
        /// Aktualisiere die Selektierte Seite!
        /// </summary>
        public Delegate AktualisiereSeiteFunctionPointer
        {
            get { return aktualisiereSeiteFunctionPointer; }
            set { aktualisiereSeiteFunctionPointer = value; }
        }

        /// <summary>
        /// Binde bsLebensmittelSammlungen, bsRezeptSammlung, bsSpeisenplanSammlung an die jeweiligen Tables in der DB
        /// </summary>
        private void bindSammlungenToBindingsources()
        {
            // Non-administrators only see the collections that Queries.sucheSammlungen returns for
            // their own user. Administrators see every collection of each type.
            if (!isAdministrativ)
            {
                bsLebensmittelSammlungen.DataSource = Queries.sucheSammlungen(contextExport, klientContext.Benutzer_ID, "L").ToList();
                bsRezeptSammlung.DataSource = Queries.sucheSammlungen(contextExport, klientContext.Benutzer_ID, "R").ToList();
                bsSpeisenplanSammlung.DataSource = Queries.sucheSammlungen(contextExport, klientContext.Benutzer_ID, "S").ToList();
            }
            else
            {
                bsLebensmittelSammlungen.DataSource = contextExport.LM_Sammlung.Where(s => s.Typ == "L").ToList();
                bsRezeptSammlung.DataSource = contextExport.LM_Sammlung.Where(s => s.Typ == "R").ToList();
                bsSpeisenplanSammlung.DataSource = contextExport.LM_Sammlung.Where(s => s.Typ == "S").ToList();
            }
        }

        /// <summary>
        /// Diese Methode sucht für die jeweilige Sammlung im Import die dementsprechende SammlungID im aktuellen Anwendungskontext
        /// </summary>
        /// <param name="sammlung">Objekt aus LM_Sammlung, welches in dieser Methode untersucht wird</param>
        /// <returns>Die SammlungID, welche bestimmt in welchen Sammlungskontext importiert werden soll.</returns>
        private int getSammlungID(LM_Sammlung sammlung)
        {
            int sammlungID = 0;
            
            if (isAdministrativ)
            {
                // This needs a role entry with RolleID 1 or 2 for the current Benutzer_ID in the
                // export. The filter pins BenutzerID, so the value taken is always
                // klientContext.Benutzer_ID itself.
                int benutzerIDAusExport = deserializeObject.BenutzerRollen.Where(r => (r.BenutzerID == klientContext.Benutzer_ID && r.Rollen_ID == TelrobexConstants.ADMINISTRATOR_ROLLE) || (r.BenutzerID == klientContext.Benutzer_ID && r.Rollen_ID == TelrobexConstants.BESITZER_ROLLE)).FirstOrDefault().BenutzerID; 
                Benutzer benutzerAusExport = deserializeObject.Benutzer.Where(b => b.Kontakt_ID == benutzerIDAusExport).FirstOrDefault();
                // Without the user in the export (a food, recipe or menu plan file holds no users), the current context user is used.
                if(benutzerAusExport==null)
                benutzerAusExport = contextExport.KontaktMenge.OfType<Benutzer>().Where(b => b.Kontakt_ID == klientContext.Benutzer_ID).FirstOrDefault();

                Benutzer benutzer = null;
                // For Kontakt_ID 1, the exported display options, ingredient configuration and
                // templates are applied to the existing user whose Kontakt_ID equals the current
                // Benutzer_ID.
                if (benutzerAusExport.Kontakt_ID == 1) //falls es sich um den allerersten Benutzer des Programms handelt
                { //falls in der DB die KontaktID=1 vorhanden ist, so nehme ich den jeweiligen vorhanden Benutzer mit der Kontakt-ID=1
                    benutzer = contextExport.KontaktMenge.OfType<Benutzer>().Where(b => b.Kontakt_ID == klientContext.Benutzer_ID).FirstOrDefault();
                    importAnzeigeOptionenDesBenutzers(benutzer, benutzerAusExport);
                    importBenutzerInhaltsstoffeKonfig(benutzer);
                    importVorlagenDesBenutzers(benutzer, benutzerAusExport);
                }
                else
                { //falls in der DB nicht die KontaktID=1 vorhanden ist, so wird geprueft, ob der Benutzer schonmal exportiert wurde (sonst wird dieser erstellt) und sonst wird dieser importiert
                    // Any other exported user is matched to an existing one by first and last name
                    // only.
                    benutzer = contextExport.KontaktMenge.OfType<Benutzer>().Where(b => b.Vorname == benutzerAusExport.Vorname && b.Nachname == benutzerAusExport.Nachname).FirstOrDefault();
                }
                //ueber den jeweils gecheckten Benutzer lassen sich nun auch die jeweilige Sammlung im aktuellen Programm-Kontext ueberpruefen um so ggf. eine neue Sammlung zu importieren
                if (benutzer == null)
                {
                    // A failed user import is reported but does not abort. Execution goes on to
                    // the collection step below.
                    try
                    {
                        benutzer = importBenutzer(benutzerAusExport);
                        importBenutzerInhaltsstoffeKonfig(benutzer);
                        importVorlagenDesBenutzers(benutzer, benutzerAusExport);
                    }
                    catch (Exception e)
                    {
                        BrivoFen.TelrobexLogger.showMessage("Benutzer konnte nicht importiert werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, e);
                    }
                }
                // When unchecked, every collection in the export becomes a new collection and the
                // grid mapping is ignored.
                if (!chkSammlungenAnzeigen.Checked) //falls die Checkbox nicht gecheckt wurde, wird die Sammlung immer importiert
                {
                    LM_Sammlung sammlungTemp = importSammlung(sammlung, benutzer);
                    return sammlungTemp.LM_Sammlung_ID;
                }
                else
                {  //falls die Checkbox gecheckt wurde und der User entscheiden soll, in welche bereits zugeordnete Sammlung der Import erfolgen soll
                    // This returns 0 when no grid row matches this collection.
                    sammlungID = iterateGridViewToFindSammlungID(sammlung);
                }
            }
            else
            {
                sammlungID = iterateGridViewToFindSammlungID(sammlung);
            }
  
            return sammlungID; //SammlungsID zurueckgeben, welches angibt, in welcher Sammlung im aktuellen Kontext importiert wird
        }

        /// <summary>
        /// Diese Methode fuellt die Zuordnung (gvSammlung) mit den Sammlungen aus dem Import und waehlt fuer jede Sammlung die erste passende Sammlung im Programm vor.
        /// </summary>
        private void sammlungenZuweisen()
        {
            // Only collection types L, R and S get a grid row. Rows are added in name order, so
            // counter always points at the row just added.
            List<LM_Sammlung> zuBenennendeListeSammlungen = deserializeObject.Sammlungen.Where(s => s.Typ == "L" || s.Typ == "R" || s.Typ == "S").ToList();
            gvSammlung.Rows.Clear();
            int counter = 0;
            foreach (LM_Sammlung sammlung in zuBenennendeListeSammlungen.OrderBy(s => s.SammlungName))
            {
                gvSammlung.Rows.Add(sammlung);
                gvSammlung.Rows[counter].Cells["Sicherung"].Value = sammlung.SammlungName;

                if (sammlung.Typ == "L")
                {
                    gvSammlung.Rows[counter].Cells["Typ"].Value = "Lebensmittel";
                    DataGridViewComboBoxCell comboBoxCell = gvSammlung["Programm", counter] as DataGridViewComboBoxCell;
                    comboBoxCell.DataSource = bsLebensmittelSammlungen;
                    comboBoxCell.DisplayMember = "SammlungName";
                    comboBoxCell.ValueMember = "LM_Sammlung_ID";
                    // The first entry of the binding source is preselected. This needs
                    // bindSammlungenToBindingsources to have filled a non-empty list beforehand.
                    comboBoxCell.Value = ((LM_Sammlung)bsLebensmittelSammlungen.List[0]).LM_Sammlung_ID;
                }
                else if (sammlung.Typ == "R")
                {
                    gvSammlung.Rows[counter].Cells["Typ"].Value = "Rezept";
                    DataGridViewComboBoxCell comboBoxCell = gvSammlung["Programm", counter] as DataGridViewComboBoxCell;
                    comboBoxCell.DataSource = bsRezeptSammlung;
                    comboBoxCell.DisplayMember = "SammlungName";
                    comboBoxCell.ValueMember = "LM_Sammlung_ID";
                    comboBoxCell.Value = ((LM_Sammlung)bsRezeptSammlung.List[0]).LM_Sammlung_ID;
                }
                else if (sammlung.Typ == "S")
                {
                    gvSammlung.Rows[counter].Cells["Typ"].Value = "Speisenplan";
                    DataGridViewComboBoxCell comboBoxCell = gvSammlung["Programm", counter] as DataGridViewComboBoxCell;
                    comboBoxCell.DataSource = bsSpeisenplanSammlung;
                    comboBoxCell.DisplayMember = "SammlungName";
                    comboBoxCell.ValueMember = "LM_Sammlung_ID";
                    comboBoxCell.Value = ((LM_Sammlung)bsSpeisenplanSammlung.List[0]).LM_Sammlung_ID;
                }
                counter += 1;
            }
        }

        /// <summary>
        /// Diese Methode durchsucht die DataGridView gvSammlung. Dabei wird nach der Sammlungsbezeichnung (z.B. Dr. Muster - geladen) 
        /// und dem Typ der Sammlung geprueft.
        /// </summary>
        /// <param name="sammlungAusExport">Sammlung aus dem Export (automatisch von den Params her bereits gefiltert)</param>
        /// <returns>SammlungID im akt. Programmkontext, in welchem spaeter importiert wird.</returns>
        private int iterateGridViewToFindSammlungID(LM_Sammlung sammlungAusExport)
        {
            int sammlungID = 0;
            foreach (DataGridViewRow row in gvSammlung.Rows)
            {
                // A row matches on the backup name and on the first letter of the type label
                // written in sammlungenZuweisen. For example, "Rezept" matches type R.
                if (Equals(row.Cells["Sicherung"].FormattedValue, sammlungAusExport.SammlungName) && (row.Cells["Typ"].Value).ToString().Truncate(1) == sammlungAusExport.Typ) //if dgv==Sammlung && Auswahl==Sammlung
                {
                    // Rows without a selected program collection are skipped. The first matching
                    // row that has a selection wins.
                    if (row.Cells["Programm"].Value != null)
                    {
                        sammlungID = (int)((DataGridViewComboBoxCell)row.Cells["Programm"]).Value;
                        // If nothing matches, 0 is returned.
                        break; //Nach der Iteration sollte er aus der foreach() gehen
                    }
                }
            }
            return sammlungID;
        }

        /// <summary>
        /// Importiert die Energieschemen.
        /// </summary>
        private void importEnergieschema()
        {
            List<Energieschema> energieSchemenFromDB = contextExport.Energieschema.ToList();
            List<Energieschema> energieschemaAusExportListe = deserializeObject.Energieschema.ToList();


            foreach (Energieschema energieSchemaAusExport in energieschemaAusExportListe) {
                // Schemes are matched by Schema_Name only. An existing scheme with the same name
                // is left unchanged. energieSchemenFromDB is not updated inside the loop, so a
                // name repeated within the export is added once per occurrence.
                if (!energieSchemenFromDB.Any(e => e.Schema_Name == energieSchemaAusExport.Schema_Name))
                {
                    // Only the listed fields are copied. The key of the new scheme is not taken
                    // from the export.
                    Energieschema schema = new Energieschema()
                    {
                        Schema_Name = energieSchemaAusExport.Schema_Name,
                        Protein_Prozent = energieSchemaAusExport.Protein_Prozent,
                        Fett_Prozent = energieSchemaAusExport.Fett_Prozent,
                        Protein_Gramm = energieSchemaAusExport.Protein_Gramm,
                        Fett_Gramm = energieSchemaAusExport.Fett_Gramm,
                        Protein_in_Gramm = energieSchemaAusExport.Protein_in_Gramm,
                        DACH_Gruppe_ID = energieSchemaAusExport.DACH_Gruppe_ID
                    };
                    contextExport.Energieschema.AddObject(schema);
                }
            }
            // One SaveChanges writes all added schemes together with any other pending changes in
            // contextExport.
            contextExport.SaveChanges();
        }

        /// <summary>
        /// Gibt die verwendeten Ressourcen frei.
        /// </summary>
        /// <param name="disposing">true, wenn verwaltete Ressourcen freigegeben werden sollen</param>
        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit Dispose, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
