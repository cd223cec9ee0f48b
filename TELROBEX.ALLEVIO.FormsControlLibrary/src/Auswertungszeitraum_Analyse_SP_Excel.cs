/*
 * Lets the user pick a template of category "N" from those the user may read, writes its bytes to
 * a temporary file and asks for an output .xlsx path. It then passes both paths and the stored
 * parameters to AusleitungsHelper.AusleitungAnalyseSpeisenplan. The ShowDialog overload must be
 * used, because it puts the parameters into fields before the modal loop starts. Load then fills
 * the list, and the chosen output path goes back to the caller through the ref parameter. The
 * preview writes the same temporary file and opens it with the shell.
 */
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.DB_Access.Abfragen;
using TELROBEX.ALLEVIO.Lib;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class Auswertungszeitraum_Analyse_SP_Excel : Form
    {
        /// <summary>
        /// Created in the constructor and used for both the template queries and the plan lookup.
        /// </summary>
        private ALLEVIO_SQL_DatabaseEntities contextAuswertungszeitraum = null;

        /// <summary>
        /// A value other than 0 is one of the two conditions for choosing the contact-specific
        /// export overload.
        /// </summary>
        private Int32 kontaktID = 0;

        private Int32 schemaID = 0;

        private Boolean gesamtsumme = false;

        private Int32 sp_ID = 0;

        public String vorlagePfad = String.Empty;
        public String ausgabePfad = String.Empty;

        private DateTime referenzDatum;

        public Auswertungszeitraum_Analyse_SP_Excel(Int32 kontaktID)
        {
            InitializeComponent();
            contextAuswertungszeitraum = ALLEVIO_SQL_DatabaseEntities.New();
            this.kontaktID = kontaktID;
        }

        /// <summary>
        /// The parameterless ShowDialog would leave all these fields at their defaults. If the user
        /// cancels the save dialog or the form, ausgabe_Pfad comes back unchanged.
        /// </summary>
        public DialogResult ShowDialog(DateTime referenzDatum, ref String ausgabe_Pfad, Int32 speisenplan_ID, Int32 schemaID, Boolean gesamtsumme)
        {
            this.schemaID = schemaID;
            this.referenzDatum = referenzDatum;
            this.gesamtsumme = gesamtsumme;
            this.sp_ID = speisenplan_ID;
            this.ausgabePfad = ausgabe_Pfad;

            DialogResult dlgResult = base.ShowDialog();
            ausgabe_Pfad = this.ausgabePfad;
            return dlgResult;
        }

        private void btnUebernehmen_Click(object sender, EventArgs e)
        {
            if (lb_Vorlagen.SelectedValue == null)
            {
                MessageBox.Show("Es ist keine Vorlage ausgewählt.");
                return;
            }
            holeVorlagePfad();

            saveFileDialog1.Filter = "Excel Datei (*.xlsx)|*.xlsx";
            saveFileDialog1.FilterIndex = 1;
            // The save dialog starts from the incoming path, e.g. "C:\Out\a.xlsx" gives the
            // directory "C:\Out" and the file name "a.xlsx".
            string pfad = System.IO.Path.GetDirectoryName(ausgabePfad);
            saveFileDialog1.InitialDirectory = pfad;
            saveFileDialog1.FileName = System.IO.Path.GetFileName(ausgabePfad);

            DialogResult resultDialog = saveFileDialog1.ShowDialog();
            if (resultDialog == DialogResult.OK)
            {
                ausgabePfad = saveFileDialog1.FileName;

                Speisenplan sp = contextAuswertungszeitraum.Speisenplan.Where(plan => plan.SP_ID == sp_ID).FirstOrDefault();

                // The overload with contact and reference date is used only when the plan's
                // GV_Bereich_ID is 0 and a contact is set. Otherwise the overload without them is
                // called.
                if (sp.GV_Bereich_ID == 0 && kontaktID != 0)
                {
                    AusleitungsHelper.AusleitungAnalyseSpeisenplan(this.schemaID, this.kontaktID, this.sp_ID, this.referenzDatum, this.gesamtsumme, this.vorlagePfad, this.ausgabePfad);
                }
                else
                {
                    AusleitungsHelper.AusleitungAnalyseSpeisenplan(this.schemaID, this.sp_ID, this.gesamtsumme, this.vorlagePfad, this.ausgabePfad);
                }
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            // Setting DialogResult ends the modal loop, so the form closes without an export.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void ladeVorlagenInListe()
        {
            // The list holds only templates that pass MitLeseRecht and have category "N".
            var query = VorlagenAbfragen.MitLeseRecht(contextAuswertungszeitraum.VorlagenMenge).Where(vl => vl.Kategorie == "N");
            vorlagenBindingSource.DataSource = query.ToList();
        }

        /// <summary>
        /// Schreibt die in der Liste ausgewählte Vorlage in eine temporäre Datei und merkt sich deren Pfad.
        /// </summary>
        private void holeVorlagePfad()
        {
            // SelectedValue holds the Vorlage_ID because the list's ValueMember is set to that
            // column.
            var dokument = contextAuswertungszeitraum.VorlagenMenge.Where(vl => vl.Vorlage_ID == (Int32)lb_Vorlagen.SelectedValue);

            this.vorlagePfad = oeffnenDokument(dokument.FirstOrDefault().Inhalt, dokument.FirstOrDefault().Dateiname);
        }

        private String oeffnenDokument(Byte[] documentarray, String dokumentname)
        {
            try
            {
                // Deleting first matters because FileInfo.OpenWrite does not truncate, so a
                // shorter template would keep the trailing bytes of an older, longer file. Any
                // failure, such as the file still being open, is logged and rethrown with a
                // message asking the user to close the template.
                System.IO.File.Delete(String.Concat(Environment.ExpandEnvironmentVariables("%Temp%\\" + dokumentname)));
                System.IO.FileInfo dokumentInfo = new System.IO.FileInfo(String.Concat(Environment.ExpandEnvironmentVariables("%Temp%\\" + dokumentname)));

                System.IO.BinaryWriter binaryWriter = new System.IO.BinaryWriter(dokumentInfo.OpenWrite());
                binaryWriter.Write(documentarray);
                binaryWriter.Close();

                return dokumentInfo.FullName;
            }
            catch (Exception ex)
            {
                BrivoFen.TelrobexLogger.getInstance().logWarning(ex.Message);
                throw new Exception("Schließen Sie die Vorlage vor dem Generieren des Dokumentes.");
            }
        }

        private void btnVorlageVorschau_Click(object sender, EventArgs e)
        {
            if (lb_Vorlagen.SelectedValue == null)
            {
                return;
            }
            var dokument = contextAuswertungszeitraum.VorlagenMenge.Where(vl => vl.Vorlage_ID == (Int32)lb_Vorlagen.SelectedValue);
            // Writes the template to the same temporary path used for the export and opens it with
            // its associated application.
            System.Diagnostics.Process.Start(oeffnenDokument(dokument.FirstOrDefault().Inhalt, dokument.FirstOrDefault().Dateiname));
        }

        private void Auswertungszeitraum_Analyse_SP_Excel_Load(object sender, EventArgs e)
        {
            ladeVorlagenInListe();
        }


    }
}
