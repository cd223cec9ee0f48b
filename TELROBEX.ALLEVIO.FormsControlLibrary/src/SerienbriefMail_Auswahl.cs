/*
 * Lets the user pick a category "S" template, a subject and, in e-mail mode, a mail text, then
 * sends a mass e-mail or creates mass letters for the rows selected in gridview. The caller sets
 * gridview and isExtKontakt after construction and before the run button is clicked. The
 * constructor fills the list box once through bindingSource_Vorlagen. btn_Ausfuehren_Click checks
 * template and selection, saves the template to a path, hands it to MailBriefVersand, reports the
 * count, shows Brief_Email_Protokoll if errors were collected, and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    /// <summary>
    /// Serienbrief oder Serien-E-Mail an die in der Liste markierten Klienten bzw. externen Kontakte:
    /// Auswahl der Vorlage (Kategorie "S"), des Betreffs und des Mailtextes; den Versand übernimmt MailBriefVersand.
    /// </summary>
    public partial class SerienbriefMail_Auswahl : Form
    {
        private ALLEVIO_SQL_DatabaseEntities context;
        private KlientContext klientContext;

        /// <summary>
        /// Liste, deren markierte Zeilen (Spalte 0: Kontakt_ID, Spalten "Vorname", "Nachname") angeschrieben werden.
        /// </summary>
        public DataGridView gridview;

        /// <summary>
        /// true, wenn externe Kontakte statt Klienten angeschrieben werden.
        /// </summary>
        public bool isExtKontakt;

        public SerienbriefMail_Auswahl(ALLEVIO_SQL_DatabaseEntities context, KlientContext klientContext)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.TELROBEX;
            this.context = context;
            this.klientContext = klientContext;
            // The query runs once, here, through ToList. Only category "S" entries let through by
            // VorlagenAbfragen.MitLeseRecht are listed, sorted by the Dateiname the list box
            // displays, so templates added later appear only in a new instance.
            bindingSource_Vorlagen.DataSource = TELROBEX.ALLEVIO.DB_Access.Abfragen.VorlagenAbfragen.MitLeseRecht(context.VorlagenMenge)
                .Where(v => v.Kategorie == "S").OrderBy(v => v.Dateiname).ToList();
        }

        /// <summary>
        /// The designer starts with rb_Brief checked and txt_Emailtext disabled, so the mail text
        /// can be edited only while rb_Email is checked. Checking rb_Brief unchecks rb_Email and
        /// fires this handler again.
        /// </summary>
        private void rb_Email_CheckedChanged(object sender, EventArgs e)
        {
            txt_Emailtext.Enabled = rb_Email.Checked;
        }

        private void btn_Ausfuehren_Click(object sender, EventArgs e)
        {
            VorlagenMenge vorlage = lb_Vorlagen.SelectedItem as VorlagenMenge;
            // A null gridview gives an empty list, so the count check below reports the missing
            // selection instead of throwing. The template check runs first, so with neither chosen
            // only the template message appears.
            List<DataGridViewRow> saetze = gridview == null ? new List<DataGridViewRow>() : gridview.SelectedRows.Cast<DataGridViewRow>().ToList();
            if (vorlage == null)
            {
                MessageBox.Show("Bitte wählen Sie eine Vorlage aus.");
                return;
            }
            if (saetze.Count == 0)
            {
                MessageBox.Show("Bitte markieren Sie in der Liste die Kontakte, die angeschrieben werden sollen.");
                return;
            }

            MailBriefVersand versand = new MailBriefVersand(context, klientContext);
            string vorlagePfad = Vorlagen_Auswahl_Rezept.speichereVorlage(vorlage);
            this.Cursor = Cursors.WaitCursor;
            int anzahl;
            if (rb_Email.Checked)
            {
                // The subject is passed in both modes; the mail text is passed only in the e-mail
                // run.
                anzahl = versand.sendeSerienmail(vorlagePfad, txt_Betreff.Text, txt_Emailtext.Text, ref saetze, isExtKontakt);
                MessageBox.Show(anzahl + " E-Mail(s) wurden versendet.", "Serien-E-Mail");
            }
            else
            {
                anzahl = versand.exportiereSerienbrief(vorlagePfad, txt_Betreff.Text, saetze, isExtKontakt);
                MessageBox.Show(anzahl + " Brief(e) wurden erstellt.", "Serienbrief");
            }
            this.Cursor = Cursors.Default;

            // Errors collected by either run are shown in a modal report before the form closes.
            if (versand.fehlerListeEmailBrief.Count > 0)
            {
                Brief_Email_Protokoll protokoll = new Brief_Email_Protokoll();
                protokoll.zeigeStatusbericht(versand.fehlerListeEmailBrief);
                protokoll.ShowDialog();
            }
            this.Close();
        }

        private void btn_Abbrechen_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
