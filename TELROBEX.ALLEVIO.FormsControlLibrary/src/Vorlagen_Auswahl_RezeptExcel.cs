/*
 * Lets the user choose an Excel template of one category, an ingredient schema and a reference
 * quantity, then exports one or more recipes to Excel. The constructor fills both lists and
 * preselects the schema stored for the current user. The Erstellen handler checks both selections,
 * asks for a target file and gets a template file path once. It then calls
 * AusleitungRezept.AusleitungRezeptExcel for every recipe ID. The form closes only when every
 * export succeeds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    /// <summary>
    /// Auswahl der Excel-Vorlage, des Inhaltsstoffschemas und der Bezugsmenge für den Excel-Export von Rezepten.
    /// </summary>
    public partial class Vorlagen_Auswahl_RezeptExcel : Form
    {
        private ALLEVIO_SQL_DatabaseEntities context;
        /// <summary>
        /// IDs exported by the Erstellen button, one output file each; their count decides whether
        /// file names get an ID suffix.
        /// </summary>
        private List<int> rezeptIds;

        public Vorlagen_Auswahl_RezeptExcel(ALLEVIO_SQL_DatabaseEntities context, KlientContext klientContext, string kategorie, List<int> rezeptIds, string portionMenge)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.TELROBEX;
            this.context = context;
            this.rezeptIds = rezeptIds;

            // Only templates passed by VorlagenAbfragen.MitLeseRecht and matching the category are
            // listed, sorted by file name and materialised once with ToList.
            bindingSource_Vorlagen.DataSource = TELROBEX.ALLEVIO.DB_Access.Abfragen.VorlagenAbfragen.MitLeseRecht(context.VorlagenMenge).Where(v => v.Kategorie == kategorie).OrderBy(v => v.Dateiname).ToList();
            bindingSource_Schema.DataSource = Queries.gibSchemas(context, klientContext.Benutzer_ID);
            Benutzer benutzer = context.KontaktMenge.OfType<Benutzer>().Where(b => b.Kontakt_ID == klientContext.Benutzer_ID).FirstOrDefault();
            // With no matching Benutzer the combo box keeps its default selection.
            if (benutzer != null)
            {
                cb_Schema.SelectedValue = benutzer.Rezept_Schema;
            }
            // portionMenge is inserted unchanged, e.g. "250" gives "je Portion (250 g)".
            rb_Portion.Text = "je Portion (" + portionMenge + " g)";
        }

        private void btn_Erstellen_Click(object sender, EventArgs e)
        {
            VorlagenMenge vorlage = lb_Vorlagen.SelectedItem as VorlagenMenge;
            // SelectedValue is null while no schema is selected, so the export needs both a
            // template and a schema.
            if (vorlage == null || cb_Schema.SelectedValue == null)
            {
                MessageBox.Show("Bitte wählen Sie eine Vorlage und ein Schema aus.");
                return;
            }
            // The portion button is checked first, then 100 g; if neither is checked the total
            // quantity is used.
            Bezugsmenge bezugsmenge = rb_Portion.Checked ? Bezugsmenge.Pro_Portion
                : rb_100Gramm.Checked ? Bezugsmenge.Pro_100Gramm : Bezugsmenge.Pro_Gesamtmenge;

            saveFileDialog1.InitialDirectory = TELROBEX.ALLEVIO.TELROBEXSystem.Properties.Settings.Default.DokumentenPfad;
            saveFileDialog1.FileName = Vorlagen_Auswahl_Rezept.documetGenerateType + Path.GetExtension(vorlage.Dateiname);
            saveFileDialog1.Filter = "Excel-Arbeitsmappe (*" + Path.GetExtension(vorlage.Dateiname) + ")|*" + Path.GetExtension(vorlage.Dateiname);
            // Cancelling the dialog ends the handler without exporting anything.
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            try
            {
                // The template path is fetched once before the loop and reused for every recipe.
                string vorlagePfad = Vorlagen_Auswahl_Rezept.speichereVorlage(vorlage);
                // With target "Rezept.xlsx" and IDs 12 and 15 the files are Rezept_12.xlsx and
                // Rezept_15.xlsx; an empty ID list writes nothing and still closes the form.
                foreach (int rezept_ID in rezeptIds)
                {
                    // Mehrere Rezepte erhalten je eine Datei mit ihrer ID im Namen.
                    string ausgabePfad = rezeptIds.Count == 1 ? saveFileDialog1.FileName
                        : Path.Combine(Path.GetDirectoryName(saveFileDialog1.FileName),
                            Path.GetFileNameWithoutExtension(saveFileDialog1.FileName) + "_" + rezept_ID + Path.GetExtension(saveFileDialog1.FileName));
                    AusleitungRezept.AusleitungRezeptExcel(rezept_ID, (int)cb_Schema.SelectedValue, vorlagePfad, ausgabePfad, bezugsmenge);
                }
                // Reached only after all exports; if one fails, files already written stay on disk
                // and the form remains open.
                this.Close();
            }
            catch (Exception ex)
            {
                // The exception's message is shown and the form stays open, so the user can change
                // the selection and retry.
                BrivoFen.TelrobexLogger.showMessage("Die Datei konnte nicht erstellt werden. (" + ex.Message + ")", "Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, ex);
            }
        }

        private void btn_Abbrechen_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
