/*
 * Lets the user pick a template, a reference date and an Excel output path, then runs the
 * meal-plan analysis export for the current client. The caller builds the form with a database
 * context and a client context, then calls the ShowDialog overload, which seeds the schema, totals
 * flag, date and default path. On Load, the list is filled with templates passed through
 * VorlagenAbfragen.MitLeseRecht. Übernehmen copies the chosen template's stored bytes to the temp
 * folder, asks for a target file, calls AusleitungsHelper and closes with OK.
 */
using TELROBEX.ALLEVIO.Lib;
using TELROBEX.ALLEVIO.DB_Access;
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using TELROBEX.ALLEVIO.DB_Access.Abfragen;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    /// <summary>
    /// Ermöglicht dem Benutzer, die Vorlagendatei und das Excel-Ausgabe-Pfad zu
    /// ändern als auch den Auswertungszeitraum der Ausleitung anzupassen.
    /// </summary>
    public partial class Auswertungszeitraum_Analyse_SP_Klient_Excel : Form
    {
        /// <summary>
        /// Holds the temp-file path of the chosen template, set by holeVorlagePfad.
        /// </summary>
        public string vorlagePfad = string.Empty;
        /// <summary>
        /// Starts as the caller's path and is replaced by the file picked in the save dialog.
        /// </summary>
        public string ausgabePfad = string.Empty;
        private ALLEVIO_SQL_DatabaseEntities contextAuswertungszeitraum;
        private int schemaID, sp_ID;
        private bool gesamtsumme;
        private KlientContext klientContext;

        public Auswertungszeitraum_Analyse_SP_Klient_Excel(ALLEVIO_SQL_DatabaseEntities context, KlientContext klientContext)
        {
            InitializeComponent();

            contextAuswertungszeitraum = context;
            this.klientContext = klientContext;

            lbl_Aktuell.Text = DateTime.Now.ToShortDateString();
        }

        public DialogResult ShowDialog(ref DateTime referenzDatum, ref string ausgabe_Pfad, int schemaID, bool gesamtsumme)
        {
            // sp_ID is always -1 on this path and is passed to the export unchanged.
            this.sp_ID = -1;
            this.schemaID = schemaID;
            this.gesamtsumme = gesamtsumme;
            dp_Bezug.Text = referenzDatum.ToShortDateString();
            
            ausgabePfad = ausgabe_Pfad;

            DialogResult eigenesErgebnis = base.ShowDialog();
            
            // Runs whatever the dialog result: "current" takes the moment of closing, otherwise
            // the picker value.
            if (this.rb_Aktuell.Checked)
                referenzDatum = DateTime.Now;
            else
                referenzDatum = dp_Bezug.Value;

            return eigenesErgebnis;
        }

        // ======================
        // === WINFORMS-STUFF ===
        // ======================

        private void btnUebernehmen_Click(object sender, EventArgs e)
        {
            // Without a selection the cast in holeVorlagePfad would fail, so the dialog stays open
            // with a message.
            if (lb_Vorlagen.SelectedValue == null)
            {
                MessageBox.Show("Es ist keine Vorlage ausgewählt.");
                return;
            }
            holeVorlagePfad();

            // Excel-Ausgabe-Pfad einstellen
            saveFileDialog1.Filter = "Excel Datei (*.xlsx)|*.xlsx";
            saveFileDialog1.FilterIndex = 1;
            // Preselects folder and file name from the previous output path.
            string directory = Path.GetDirectoryName(ausgabePfad);
            saveFileDialog1.InitialDirectory = directory;
            saveFileDialog1.FileName = Path.GetFileName(ausgabePfad);
            DialogResult result = saveFileDialog1.ShowDialog();

            // falls Ausgabe gewuenscht 
            if (result == DialogResult.OK)
            {
                ausgabePfad = saveFileDialog1.FileName;               

                DateTime refDatum = dp_Bezug.Value;
                // Same date rule as in ShowDialog, applied before the export runs.
                if ( rb_Aktuell.Checked )
                {
                    refDatum = DateTime.Now;
                }
                AusleitungsHelper.AusleitungAnalyseSpeisenplan(schemaID, klientContext.Kontakt_ID, sp_ID, refDatum, gesamtsumme, vorlagePfad, ausgabePfad);

                // Sets OK explicitly because this button has no DialogResult of its own.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            // On a modal form, setting DialogResult closes it.
            DialogResult = DialogResult.Cancel;
        }

        private void ladeVorlagenInListe()
        {
            IQueryable<VorlagenMenge> lesbareVorlagen = VorlagenAbfragen.MitLeseRecht(contextAuswertungszeitraum.VorlagenMenge);
            // Only category "N" is kept; the binding shows Dateiname and yields Vorlage_ID as
            // SelectedValue.
            vorlagenBindingSource.DataSource = lesbareVorlagen.Where(vl => vl.Kategorie == "N").ToList();
        }

        private void holeVorlagePfad()
        {
            IQueryable<VorlagenMenge> query = contextAuswertungszeitraum.VorlagenMenge.Where(vl => vl.Vorlage_ID == (int)lb_Vorlagen.SelectedValue);
            // Each FirstOrDefault call runs the query again, once for the bytes and once for the
            // name.
            vorlagePfad = oeffnenDokument(query.FirstOrDefault().Inhalt, query.FirstOrDefault().Dateiname);
        }

        /// <summary>
        /// Öffnen des entsprecehenden Dokuments und zurückgeben des vollen
        /// Dateipfads
        /// </summary>
        private string oeffnenDokument(byte[] documentarray, string dokumentname)
        {
            try
            {
                // The delete fails while the earlier copy is still open elsewhere; the catch then
                // turns that into the request to close the template.
                File.Delete(Environment.ExpandEnvironmentVariables("%Temp%\\" + dokumentname));
                FileInfo fi = new FileInfo(Environment.ExpandEnvironmentVariables("%Temp%\\" + dokumentname));
                
                BinaryWriter bw = new BinaryWriter(fi.OpenWrite());

                bw.Write(documentarray);
                bw.Close();
            
                return fi.FullName;
            }
            catch (Exception e)
            {
                BrivoFen.TelrobexLogger.getInstance().logWarning(e.Message);
                throw new Exception("Schließen Sie die Vorlage vor dem Generieren des Dokumentes.");
            }
        }

        private void btnVorlageVorschau_Click(object sender, EventArgs e)
        {
            if (lb_Vorlagen.SelectedValue == null)
            {
                return;
            }
            IQueryable<VorlagenMenge> query = contextAuswertungszeitraum.VorlagenMenge.Where(vl => vl.Vorlage_ID == (int)lb_Vorlagen.SelectedValue);
            // Opens the temp copy with the program the system associates with its file type.
            Process.Start(oeffnenDokument(query.FirstOrDefault().Inhalt, query.FirstOrDefault().Dateiname));
        }

        private void Auswertungszeitraum_Analyse_SP_Klient_Excel_Load(object sender, EventArgs e)
        {
            ladeVorlagenInListe();
        }
    }
}
