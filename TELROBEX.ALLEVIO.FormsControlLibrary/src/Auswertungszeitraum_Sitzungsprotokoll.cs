/*
 * A dialog in which the user picks a template of category "Z", an external contact and a date
 * range, and then writes a client's session protocols into a document. The constructor fills the
 * template list and the contact combo box from the shared entity context. The date pickers keep
 * Von no later than Bis. On Übernehmen, the dialog first checks that a contact, a template and at
 * least one protocol in the range exist. It then copies the template to %Temp% via holeVorlagePfad
 * and asks for an output path. Finally it hands everything to AusleitungSitzungprotokollKlient.
 * holeVorlagePfad must run before that call, because vorlagePfad is only set there.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq.Expressions;
using System.Xml.Serialization;
using Ionic.Zip;
using Microsoft.Win32;
using TELROBEX.ALLEVIO.Lib;
using TELROBEX.ALLEVIO.DB_Access;
using System.Data.Entity;



namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class Auswertungszeitraum_Sitzungsprotokoll : Form
    {
        /// <summary>
        /// Dialogbasierte Schnittstelle zum Auswerten von Sitzungsprotokollen: 
        /// </summary>
        
        private int kontakt_id;
        private Klient klient;
        /// <summary>
        /// Holds the full path of the %Temp% copy of the chosen template after holeVorlagePfad has
        /// run, and is empty before that.
        /// </summary>
        public string vorlagePfad;
        
        /// <summary>
        /// Holds the path chosen in the save dialog, which callers can read after the dialog ends
        /// with DialogResult.OK.
        /// </summary>
        public string ausgabePfad;
        
        /// <summary>
        /// One context is used by every query in this dialog, including the template lookups in the
        /// click handlers.
        /// </summary>
        private ALLEVIO_SQL_DatabaseEntities contextAuswertungszeitraum;
        private KlientContext klientContext;

        /// <summary>
        /// InitializeComponent must run before the lists are bound, since it creates lb_Vorlagen
        /// and cbx_Kontakte and wires their event handlers.
        /// </summary>
        public Auswertungszeitraum_Sitzungsprotokoll(ALLEVIO_SQL_DatabaseEntities allevioContext, KlientContext klientContext, Benutzer benutzer, Klient klient)
        {
            vorlagePfad = String.Empty;
            ausgabePfad = String.Empty;
            this.klient = klient;
            InitializeComponent();
            contextAuswertungszeitraum = allevioContext;
            this.klientContext = klientContext;


            // The query runs here through ToList, so the list box holds a fixed snapshot of the
            // templates the context returned at construction.
            var zaehlerVorlagen = (from vl in TELROBEX.ALLEVIO.DB_Access.Abfragen.VorlagenAbfragen.MitLeseRecht(this.contextAuswertungszeitraum.VorlagenMenge)
                                   where vl.Kategorie == "Z"
                                   select vl).ToList();
            lb_Vorlagen.DataSource = zaehlerVorlagen;
            lb_Vorlagen.DisplayMember = "Dateiname";
            lb_Vorlagen.ValueMember = "Vorlage_ID";


            // For Nachname "Beispiel", Vorname "Anna" and category "Arzt", Bezeichnung is
            // "Beispiel, Anna  (Arzt)", with two spaces. With no first name and no category it is
            // "Beispiel " with a trailing space.
            var externeKontaktes = from kon in this.contextAuswertungszeitraum.KontaktMenge.OfType<Externe_Kontakte>()
                                   select new
                                   {
                                       Kontakt_ID = kon.Kontakt_ID,
                                       Bezeichnung = (kon.Nachname + (kon.Vorname == null || kon.Vorname == "" ? "" : ", " + kon.Vorname)) +
                                                      " " + (kon.Ext_Kontakte_Kategorie_ID.HasValue == true ? (" (" + kon.Kategorie_ExterneKontakte.Kategoriename + ")") : "")
                                   };
            this.cbx_Kontakte.DataSource = externeKontaktes.ToList();
            this.cbx_Kontakte.DisplayMember = "Bezeichnung";
            this.cbx_Kontakte.ValueMember = "Kontakt_ID";

            // The is-int check skips the case where SelectedValue is not the Kontakt_ID, for
            // example while the list is empty.
            if (cbx_Kontakte.SelectedIndex >= 0 &&
                cbx_Kontakte.SelectedValue is int)
            {
                kontakt_id = (int)cbx_Kontakte.SelectedValue;
            }
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            // This closes whichever form is currently active in the application, not necessarily
            // this instance.
            Form.ActiveForm.Close();
        }

        private void cbx_Kontakte_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbx_Kontakte.SelectedIndex >= 0 &&
                cbx_Kontakte.SelectedValue is int)
            {
                kontakt_id = (int)cbx_Kontakte.SelectedValue;
            }
        }

        /// <summary>
        /// ValueChange-Ereignis für das Datum Von_Zeit und Bis_zeit,
        /// Damit Von_Zeit und Bis_zeit nicht außeinander fallen,
        /// wird der ValueChange-Ereignishandler verwendet.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dpVon_ValueChanged(object sender, EventArgs e)
        {
            // If Bis is 10.03 and the user sets Von to 12.03, Von is reset to 10.03. Setting Value
            // raises ValueChanged again, but the condition is then false, so it does not recurse.
            if (dpVon.Value > dpBis.Value)
            {
                dpVon.Value = dpBis.Value;
            }
        }

        private void dpBis_ValueChanged(object sender, EventArgs e)
        {
            // This mirrors dpVon_ValueChanged: an earlier Bis is pulled up to Von.
            if (dpBis.Value < dpVon.Value)
            {
                dpBis.Value = dpVon.Value;
            }
        }

        private void btnUebernehmen_Click(object sender, EventArgs e)
        {
            // .Date drops the time of day, so the comparison starts at midnight of the Von day and
            // ends before midnight after the Bis day.
            var vonZeit = dpVon.Value.Date;
            // For Von 01.03 at 14:00 and Bis 05.03, the range becomes 01.03 00:00 up to but
            // excluding 06.03 00:00.
            var bisZeit = dpBis.Value.Date.AddDays(1);
            // This is a deferred query filtered on the client's Kontakt_ID, not on the selected
            // contact. It only runs when Count() is called.
            var SitzungsprotokolleInZeitraum = from t in this.contextAuswertungszeitraum.Klient_TerminMenge.OfType<Klient_Sitzungsprotokoll>()
                                               where t.Kontakt_ID == this.klient.Kontakt_ID && t.Termin >= vonZeit && t.Termin < bisZeit
                                               select t;
            if (cbx_Kontakte.Text == string.Empty || cbx_Kontakte.Text == "")
            {
                MessageBox.Show("Wählen Sie eine Kontaktperson aus oder legen Sie einen neuen Kontakt an!", "Fehlender Kontakt", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                // Closing here ends the dialog without DialogResult.OK.
                this.Close();
            }
            else if (lb_Vorlagen.Text == string.Empty)
            {
                MessageBox.Show("Es sind keine Vorlagen vorhanden.", "Fehlende Vorlage", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                this.Close();
            }
            else if (SitzungsprotokolleInZeitraum.Count() == 0)
            {
                // Unlike the two checks above, this branch leaves the dialog open so the user can
                // change the dates.
                MessageBox.Show("Es sind keine Protokolle in diesem Zeitraum vorhanden.", "Fehlende Protokolle", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);

            }
            else
            {
                // This writes the selected template to %Temp%. vorlagePfad then points to that copy.
                holeVorlagePfad();
                int id_Kontakt = (int)cbx_Kontakte.SelectedValue;
                // FirstOrDefault yields null when no external contact has that ID, and
                // ansprechpartner is passed on as is.
                var ansprechpartner = (from takt in this.contextAuswertungszeitraum.KontaktMenge.OfType<Externe_Kontakte>()
                                       where takt.Kontakt_ID == id_Kontakt
                                       select takt).FirstOrDefault();
                // Only the extension of the selected template's file name chooses the filter. Both
                // branches build the same default name without an extension.
                if (lb_Vorlagen.Text.EndsWith("docx"))
                {
                    this.saveFileDialog1.Filter = "Word-Dokument (*.docx)|*.docx";
                    this.ausgabePfad = Path.Combine(TELROBEX.ALLEVIO.TELROBEXSystem.Properties.Settings.Default.DokumentenPfad, "Sitzungsprotokoll " + this.klient.VollstaendigerName);


                }
                else
                {
                    this.saveFileDialog1.Filter = "OpenDocument-Dateien (*.odt)|*.odt";
                    this.ausgabePfad = Path.Combine(TELROBEX.ALLEVIO.TELROBEXSystem.Properties.Settings.Default.DokumentenPfad, "Sitzungsprotokoll " + this.klient.VollstaendigerName);


                }
                saveFileDialog1.FilterIndex = 1;
                String directory = Path.GetDirectoryName(this.ausgabePfad);
                this.saveFileDialog1.InitialDirectory = directory;
                this.saveFileDialog1.FileName = Path.GetFileName(this.ausgabePfad);

                // On Cancel the dialog stays open, and ausgabePfad keeps the default path built
                // above.
                DialogResult result = this.saveFileDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {
                    this.ausgabePfad = this.saveFileDialog1.FileName;
                    // This passes the raw picker values including the time of day, not vonZeit and
                    // bisZeit. The IDs come from klientContext rather than from klient.
                    TELROBEX.ALLEVIO.Lib.AusleitungSitzungprotokoll.AusleitungSitzungprotokollKlient(klientContext.Kontakt_ID, klientContext.Benutzer_ID, ansprechpartner, dpVon.Value, dpBis.Value, vorlagePfad, this.ausgabePfad);
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }

            }
        }

        private void holeVorlagePfad()
        {
            var vorlagenMenge = TELROBEX.ALLEVIO.DB_Access.Abfragen.VorlagenAbfragen.MitLeseRecht(this.contextAuswertungszeitraum.VorlagenMenge);
            var vorlage = from vl in vorlagenMenge
                          where vl.Vorlage_ID == (int)lb_Vorlagen.SelectedValue
                          select vl;
            // FirstOrDefault is called twice, so the template is looked up twice, once for Inhalt
            // and once for Dateiname.
            this.vorlagePfad = oeffnenDokument(vorlage.FirstOrDefault().Inhalt, vorlage.FirstOrDefault().Dateiname);
        }


        private string oeffnenDokument(byte[] documentarray, string dokumentname)
        {
            try
            {
                // The old copy is deleted first because FileInfo.OpenWrite does not truncate, so a
                // shorter template would otherwise keep the old file's trailing bytes. For client
                // "Anna Beispiel" and "Bericht.docx", the path is %Temp%\Anna Beispiel
                // Bericht.docx.
                File.Delete(Environment.ExpandEnvironmentVariables("%Temp%\\" + this.klient.VollstaendigerName + " " + dokumentname));
                FileInfo dokument = new FileInfo(Environment.ExpandEnvironmentVariables("%Temp%\\" + this.klient.VollstaendigerName + " " + dokumentname));
                BinaryWriter writer = new BinaryWriter(dokument.OpenWrite());
                writer.Write(documentarray);
                writer.Close();
                return dokument.FullName;
            }
            catch (Exception ex)
            {
                BrivoFen.TelrobexLogger.getInstance().logWarning(ex.Message);
                // Delete or write fails, for example, when the temp copy is still open from an
                // earlier preview. The original message is only logged.
                throw new Exception("Schließen Sie die Vorlage vor dem Generieren des Dokumentes.");
            }
        }

        private void btnVorlageVorschau_Click(object sender, EventArgs e)
        {
            if (lb_Vorlagen.SelectedValue == null)
            {
                return;
            }
            // Unlike holeVorlagePfad, this reads VorlagenMenge without passing it through
            // MitLeseRecht.
            var vorlagenMenge = this.contextAuswertungszeitraum.VorlagenMenge;
            var vorlage = from vl in vorlagenMenge
                          where vl.Vorlage_ID == (int)lb_Vorlagen.SelectedValue
                          select vl;
            // The template is written to the same temp path used for generation, then opened with
            // the program associated with its file type.
            Process.Start(oeffnenDokument(vorlage.FirstOrDefault().Inhalt, vorlage.FirstOrDefault().Dateiname));
        }

    }
}
