/*
 * Shows the templates of one category that the user may read, previews one of them, or fills it in
 * for a meal plan and a client. A chosen template's bytes come from the VorlagenMenge table and
 * are written to a file in %Temp%, and that file's path drives both the preview and the
 * generation. AuswertungSpeisenplan.generateAuswertungsdokument produces the row IDs and field
 * values, and UC_KlientUebersicht turns them into the finished document. The background-worker
 * handlers route ODTWriter's static progress delegate to this form and reset the buttons and
 * labels when the work ends.
 */
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.DB_Access.Abfragen;
using TELROBEX.ALLEVIO.Lib;
using TELROBEX.UNO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class Auswertung_Speisenplan : Form
    {

        #region Klassen- und Instanzvariablen
        /// <summary>
        /// Empty until HoleVorlagePfad runs; after that it holds the full path of the template copy
        /// in %Temp%.
        /// </summary>
        public String vorlagePfad = "";
        private string katKuerzel;
        private ALLEVIO_SQL_DatabaseEntities contextAuswertungszeitraum;
        /// <summary>
        /// When this is 0, Übernehmen does nothing after copying the template.
        /// </summary>
        private int sp_id;
        private KlientContext klientContext;
        #endregion Klassen- und Instanzvariablen

        #region Konstruktoren
        public Auswertung_Speisenplan(ALLEVIO_SQL_DatabaseEntities context, KlientContext klientContext, string katKuerzel, int sp_ID)
        {
            InitializeComponent();
            this.katKuerzel = katKuerzel;
            this.contextAuswertungszeitraum = context;
            this.klientContext = klientContext;
            // The reference date defaults to now; it is passed on as the date of the generated
            // document.
            dp_Bezug.Value = DateTime.Now;
            sp_id = sp_ID;
        }
        #endregion Konstruktoren

        #region Eventhandler
        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void btnVorlageVorschau_Click(object sender, EventArgs e)
        {
            if (lb_Vorlagen.SelectedValue == null)
            {
                return;
            }
            // SelectedValue is the Vorlage_ID of the chosen template, because the list box binds
            // ValueMember to Vorlage_ID.
            IQueryable<VorlagenMenge> vorlagenMenge_Quey =
                from vl in this.contextAuswertungszeitraum.VorlagenMenge
                where vl.Vorlage_ID == (int)lb_Vorlagen.SelectedValue
                select vl;
            VorlagenMenge vorlage = vorlagenMenge_Quey.FirstOrDefault();
            if (vorlage == null)
            {
                return;
            }
            // The copy is opened with whatever program the system associates with its .docx or
            // .odt extension.
            Process.Start(OeffnenDokument(vorlage.Inhalt, vorlage.Dateiname));
        }
        private void Auswertung_Speisenplan_Load(object sender, EventArgs e)
        {
            // The context passed to the constructor is replaced here, so every later query in the
            // form uses this new context.
            this.contextAuswertungszeitraum = ALLEVIO_SQL_DatabaseEntities.New();
            LadeVorlagenInListe();
            var sp = (
                from p in this.contextAuswertungszeitraum.Speisenplan
                where p.SP_ID == sp_id
                select p).FirstOrDefault();
            // If no meal plan has this ID, the read-only day count stays empty.
            if (sp != null)
            {
                txtAnzahlTage.Text = sp.Dauer_Tage.ToString();
            }
        }
        private string OeffnenDokument(byte[] documentarray, string dokumentname)
        {
            try
            {
                // Names without a known extension are treated as ODF, so "Brief" becomes
                // "%Temp%\Brief.odt".
                if (!dokumentname.EndsWith(".docx") && !dokumentname.EndsWith(".odt"))
                {
                    dokumentname = dokumentname + ".odt";
                }
                // OpenWrite does not truncate an existing file, so without this delete a shorter
                // template would keep trailing bytes from an older copy.
                File.Delete(Environment.ExpandEnvironmentVariables("%Temp%\\" + dokumentname));
                FileInfo finfo = new FileInfo(Environment.ExpandEnvironmentVariables("%Temp%\\" + dokumentname));
                BinaryWriter binWriter = new BinaryWriter(finfo.OpenWrite());
                binWriter.Write(documentarray);
                binWriter.Close();


                return finfo.FullName;
            }
            catch (Exception exp)
            {
                BrivoFen.TelrobexLogger.getInstance().logWarning(exp.Message);
                // Any failure, typically a copy still open in an editor, is logged and reported
                // with a request to close the template.
                throw new Exception("Schließen Sie die Vorlage vor dem Generieren des Dokumentes.");
            }

        }
        #endregion Eventhandler

        private void btnUebernehmen_Click(object sender, EventArgs e)
        {
            // The close button is relabelled here; RunWorkerCompleted sets it back to "Schließen".
            btnAbbrechen.Text = "Abbrechen";
            if (lb_Vorlagen.SelectedValue == null)
            {
                MessageBox.Show("Es ist keine Vorlage ausgewählt.");
                return;
            }
            HoleVorlagePfad();
            List<String> bst_rowIDPlanungInfektionsschutz = new List<String>();
            Dictionary<string, string> markenFelder = new Dictionary<string, string>();

            if (sp_id != 0)
            {
                // The call fills both out parameters, which are passed on to
                // auswertungsKurzbriefAusleiten together with the template path.
                AuswertungSpeisenplan.generateAuswertungsdokument(1, klientContext.Kontakt_ID, sp_id, dp_Bezug.Value, out bst_rowIDPlanungInfektionsschutz, out markenFelder, this.vorlagePfad);
                // Repeated row IDs are collapsed, so ["a","b","a"] becomes ["a","b"].
                bst_rowIDPlanungInfektionsschutz = bst_rowIDPlanungInfektionsschutz.Distinct().ToList();
                //Ausleiten des ausgefüllten Vordruck
                UC_KlientUebersicht klientContext_Uebersicht = new UC_KlientUebersicht(contextAuswertungszeitraum, klientContext);
                klientContext_Uebersicht.auswertungsKurzbriefAusleiten(vorlagePfad, katKuerzel, bst_rowIDPlanungInfektionsschutz, markenFelder, DateTime.Now);
            }
        }

        private void HoleVorlagePfad()
        {
            IQueryable<VorlagenMenge> vorlagenMenge_Quey =
                from vl in this.contextAuswertungszeitraum.VorlagenMenge
                where vl.Vorlage_ID == (int)lb_Vorlagen.SelectedValue
                select vl;
            // The query is run twice, once for the content and once for the file name of the same
            // template.
            vorlagePfad = OeffnenDokument(vorlagenMenge_Quey.FirstOrDefault().Inhalt, vorlagenMenge_Quey.FirstOrDefault().Dateiname);
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // ODTWriter.progress is static; clearing it stops further reports from reaching this
            // form.
            ODTWriter.progress = null;

            if (e.Cancelled)
            {
                MessageBox.Show("Vorgang wurde abgebrochen");
            }
            this.btnAbbrechen.Text = "Schließen";
            progressBar1.Visible = false;
            lblStatusInfo.Text = "Vorgang abgeschlossen";
            btnUebernehmen.Enabled = true;
        }

        private void reportDatenAnzeigenProgress(int percentage, string mitteilung)
        {
            // The worker has WorkerReportsProgress set to true, which ReportProgress requires.
            backgroundWorker1.ReportProgress(percentage, mitteilung);
        }
        private void LadeVorlagenInListe()
        {
            // ********************************************************************************
            // Vorlagen MIT LESERECHT holen
            IQueryable<VorlagenMenge> vorlagenMenge_Query =
                from vl in this.contextAuswertungszeitraum.VorlagenMenge.MitLeseRecht()
                where vl.Kategorie == this.katKuerzel
                select vl;

            // ToList runs the query once, so the list box shows a snapshot and does not track
            // later database changes.
            Vorlagen_bindingSource.DataSource = vorlagenMenge_Query.ToList();
        }

        private void backgroundWorker1_DoWork_1(object sender, DoWorkEventArgs e)
        {
            ODTWriter.reportProgressDelegate del = new ODTWriter.reportProgressDelegate(reportDatenAnzeigenProgress);
            // Setting the static delegate lets ODTWriter report progress through this form's
            // worker until RunWorkerCompleted clears it.
            ODTWriter.progress = del;
            del(10, "Daten werden vorbereitet");
        }
    }
}
