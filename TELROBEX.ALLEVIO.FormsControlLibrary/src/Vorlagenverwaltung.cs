/*
 * Manages document templates stored in the database, grouped by category: the user picks a
 * category, sees the matching templates, imports a file from disk as a template, opens one for
 * preview in its registered program, or deletes one. zeigeVorlagen is the central refresh. It
 * turns the selected category name into a one-letter code, queries either the user's own templates
 * or all readable ones, and rebinds the list. The load handler, the combo box, both radio buttons,
 * import and delete all end up calling it. Import and delete save through the entity context
 * passed to the constructor, then call the caller's delegate with Aktualisieren.Vorlage so the
 * calling page can refresh.
 */
#region

using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.DB_Access.Abfragen;
using TELROBEX.ALLEVIO.TELROBEXSystem;
using TELROBEX.ALLEVIO.Lib;

using Benutzer = TELROBEX.ALLEVIO.DB_Access.Benutzer;

#endregion

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class Vorlagenverwaltung : Form
    {
        /// <summary>
        /// Category display name handed in by the caller; zeigeVorlagen selects it in the combo box
        /// on its first run and then sets it to null, so later refreshes keep whatever the user
        /// picked.
        /// </summary>
        private string kategorie = string.Empty;

        private List<string> listKurzbriefPlatzhalter = new List<string> { "Strasse", "Name" };

        /// <summary>
        /// Shared entity context supplied by the caller; Dispose only disposes the designer
        /// components, so the caller keeps responsibility for this context's lifetime.
        /// </summary>
        private ALLEVIO_SQL_DatabaseEntities contextVorlagen;
        /// <summary>
        /// Supplies Benutzer_ID, which becomes the owner of imported templates and is used to find
        /// an existing template of the same name.
        /// </summary>
        private KlientContext contextKlient;
        /// <summary>
        /// Called through DynamicInvoke with two arguments (this form and a
        /// List&lt;Aktualisieren&gt;), so the target must take exactly two parameters compatible
        /// with those; null means no one is notified.
        /// </summary>
        public Delegate aktualisiereSeiteFunctionPointer;

        /// <summary>
        /// Initializes a new instance of the <see cref="Vorlagenverwaltung"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="klientContext">The klient context.</param>
        /// <param name="kategorie">The kategorie.</param>
        /// <param name="aktualisiereSeiteFunctionPointer">The aktualisiere seite function pointer.</param>
        public Vorlagenverwaltung(ALLEVIO_SQL_DatabaseEntities context, KlientContext klientContext, string kategorie,Delegate aktualisiereSeiteFunctionPointer)
        {
            this.kategorie = kategorie;
            contextKlient = klientContext;
            contextVorlagen = context;
            this.aktualisiereSeiteFunctionPointer = aktualisiereSeiteFunctionPointer;
            // The combo box exists only after InitializeComponent, so the category items are added
            // after it; the list is filled but not shown until the Load event calls zeigeVorlagen.
            InitializeComponent();

            // With the GV license the list also offers "Menüplan"; without it that entry is
            // absent, so a kategorie of "Menüplan" has nothing to match. Any kategorie passed in
            // must equal one of these strings exactly to be selected.
            if (LizenzFeatures.IstGVlizenz == true)
            {
                cb_VorlagenAsuwahl.Items.AddRange(new object[] {
            "Auswertung Verzehr",
            "Auswertung Parameter",
            "Auswertung Speisenplan",
            "Kurzbrief",
            "Serienbrief/E-Mail",
            "Rezept",
            "Rezept Excel Export",
            "Menüplan",
            "Einkaufsliste",
            "AnalyseDiagramm",
            "Sitzungsprotokoll"});
            }
            else
            {
                cb_VorlagenAsuwahl.Items.AddRange(new object[] {
            "Auswertung Verzehr",
            "Auswertung Parameter",
            "Auswertung Speisenplan",
            "Kurzbrief",
            "Serienbrief/E-Mail",
            "Rezept",
            "Rezept Excel Export",
            "Einkaufsliste",
            "AnalyseDiagramm",
            "Sitzungsprotokoll"});
            }
        }

        /// <summary>
        /// Zeiges the vorlagen.
        /// </summary>
        private void zeigeVorlagen()
        {
            // Assigning SelectedItem can raise SelectedIndexChanged, which re-enters this method
            // through cb_VorlagenAsuwahl_SelectedIndexChanged before kategorie is cleared on the
            // next line.
            if (kategorie != null)
            {
                cb_VorlagenAsuwahl.SelectedItem = kategorie;
                kategorie = null;
            }
            // Stays string.Empty when no category is selected or the name has no case below, and
            // is then used unchanged as the filter value.
            string katKuerzel = string.Empty;
            if (cb_VorlagenAsuwahl.SelectedItem != null)
            {
                // Import and Preview become available as soon as a category is chosen; Delete is
                // enabled separately, only when an owned template is selected in the list.
                btn_VorlageImport.Enabled = true;
                btn_Vorlage_Bearbeiten.Enabled = true;
                // Maps the display name to the stored category code, for example "Kurzbrief" gives
                // "K". The same mapping appears in btn_VorlageSuchen_Click and the names in the
                // constructor, so a new category has to be added in all three places.
                switch (cb_VorlagenAsuwahl.SelectedItem.ToString())
                {
                    case "Auswertung Verzehr":
                        katKuerzel = "A";
                        break;
                    case "Auswertung Parameter":
                        katKuerzel = "M";
                        break;
                    case "Auswertung Speisenplan":
                        katKuerzel = "W";
                        break;
                    case "Kurzbrief":
                        katKuerzel = "K";
                        break;
                    case "Rezept":
                        katKuerzel = "R";
                        break;
                    case "Rezept Excel Export":
                        katKuerzel = "C";
                        break;
                    case "Serienbrief/E-Mail":
                        katKuerzel = "S";
                        break;
                    case "Verzehrsprotokoll":
                        katKuerzel = "V";
                        break;
                    case "Menüplan":
                        katKuerzel = "P";
                        break;
                    case "Einkaufsliste":
                        katKuerzel = "E";
                        break;
                    case "AnalyseDiagramm":
                        katKuerzel = "N";
                        break;
                    case "Sitzungsprotokoll":
                        katKuerzel = "Z";
                        break;
                }
            }

            // "Own templates" binds the VorlagenMenge entities directly, filtered by owner right
            // and category. Both branches expose Dateiname and Vorlage_ID, which the list box uses
            // as DisplayMember and ValueMember, so SelectedValue is an int template ID either way.
            if (rbtnEigeneVorlagen.Checked == true)
            {
                vorlagenBindingSource.DataSource =
                    VorlagenAbfragen.MitBesitzerRecht(contextVorlagen.VorlagenMenge).Where(vl => vl.Kategorie == katKuerzel);
            }
            else
            {
                // "All templates" projects into an anonymous type whose Dateiname gets a suffix. A
                // public template gets the fixed label, and any other template gets the owner's
                // Benutzername in parentheses, e.g. "Brief.odt" owned by user "x" shows as
                // "Brief.odt (x)". The owner is looked up per row inside the query.
                vorlagenBindingSource.DataSource =
                    VorlagenAbfragen.MitLeseRecht(contextVorlagen.VorlagenMenge).Where(vl => vl.Kategorie == katKuerzel).Select(
                        vl => new
                                  {
                                      vl.Vorlage_ID,
                                      vl.Besitzer_ID,
                                      Dateiname = vl.Dateiname + (vl.Oeffentlich == true ? " (SolriNix Vorlage)" : " (" + contextVorlagen.KontaktMenge.OfType<Benutzer>().FirstOrDefault(k => k.Kontakt_ID == vl.Besitzer_ID).Benutzername + ")"),
                                      vl.Inhalt,
                                      vl.Kategorie,
                                      vl.ZeitStempel,
                                      vl.Oeffentlich,
                                      vl.Gesperrt
                                  });
            }
            // Rebinding can select a first row and so enable Delete through
            // lb_Rezeptvorlagen_SelectedIndexChanged; clearing the selection and disabling the
            // button makes the user pick a row explicitly.
            lb_Rezeptvorlagen.SelectedIndex = -1;
            btn_Vorlage_Loeschen.Enabled = false;

        }

        /// <summary>
        /// Lesens the dokument.
        /// </summary>
        /// <param name="pfad">The pfad.</param>
        /// <returns></returns>
        private byte[] leseDokument(string pfad)
        {
            // Reads the whole file into an array sized to fs.Length. Convert.ToInt32 throws for
            // files longer than int.MaxValue bytes, and that also lands in the catch.
            try
            {
                using (FileStream fs = new FileStream(pfad, FileMode.Open, FileAccess.Read))
                {
                    byte[] binaryReader = new byte[fs.Length];
                    fs.Read(binaryReader, 0, Convert.ToInt32(fs.Length));
                    return binaryReader;
                }
            }
            catch (Exception ex)
            {
                // Every failure, such as the file being locked by another program, a missing path
                // or an oversized file, shows the same message and returns null; callers skip
                // saving when they get null.
                BrivoFen.TelrobexLogger.showMessage("Vorlage kann nicht importiert werden, da sie noch geöffnet ist.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, ex);
                return null;
            }
        }

        /// <summary>
        /// Oeffnens the dokument.
        /// </summary>
        /// <param name="documentarray">The documentarray.</param>
        /// <param name="dokumentname">The dokumentname.</param>
        /// <returns></returns>
        private string oeffnenDokument(byte[] documentarray, string dokumentname)
        {
            try
            {
                // Writes the template bytes to a file of the same name in the user's temp folder
                // and returns its full path, or null on any failure. The delete runs first because
                // FileInfo.OpenWrite opens with OpenOrCreate and does not truncate, so a longer
                // earlier copy would leave trailing bytes. If the old copy is still open
                // elsewhere, the delete throws and null is returned.
                File.Delete(Environment.ExpandEnvironmentVariables(@"%Temp%\" + dokumentname));
                FileInfo Temp = new FileInfo(Environment.ExpandEnvironmentVariables(@"%Temp%\" + dokumentname));
                BinaryWriter mWriter = new BinaryWriter(Temp.OpenWrite());
                mWriter.Write(documentarray);
                mWriter.Close();
                return Temp.FullName;
            }
            catch (Exception ex)
            {
                BrivoFen.TelrobexLogger.showMessage("Vorlage konnte nicht aus der Datenbank geöffnet werden.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, ex);
                return null;
            }
        }

        /// <summary>
        /// Pruefes the dokument.
        /// </summary>
        /// <param name="pfad">The pfad.</param>
        /// <returns></returns>
        private string pruefeDokument(string pfad)
        {
            return string.Empty;
        }

        /// <summary>
        /// Pruefes the vorlage.
        /// </summary>
        /// <param name="pfad">The pfad.</param>
        /// <returns></returns>
        private bool pruefeVorlage(string pfad)
        {
            return true;
        }

        /// <summary>
        /// Handles the Click event of the btn_Vorlage_Export control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btn_Vorlage_Export_Click(object sender, EventArgs e)
        {
            string fileName;
            if (lb_Rezeptvorlagen.SelectedValue == null)
                return;
            // Loads the selected template by its ID and opens a temp copy of it; Process.Start
            // with a file path opens it in the program registered for that extension.
            IQueryable<VorlagenMenge> vorlage = contextVorlagen.VorlagenMenge.Where(vl => vl.Vorlage_ID == ((int)lb_Rezeptvorlagen.SelectedValue));
            fileName = oeffnenDokument(vorlage.FirstOrDefault().Inhalt, vorlage.FirstOrDefault().Dateiname);
            if (fileName != null)
                System.Diagnostics.Process.Start(fileName);
        }

        ///<summary>
        ///Handles the Load event of the Rezeptvorlagen_Verwaltung control.
        ///</summary>
        ///<param name="sender">The source of the event.</param>
        ///<param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void Rezeptvorlagen_Verwaltung_Load(object sender, EventArgs e)
        {
            // Replaces the designer's relative help path with one under the application folder, so
            // the help file is found whatever the current directory is.
            helpProvider1.HelpNamespace = Application.StartupPath + @"\SolriNixHilfe.chm";
            zeigeVorlagen();
        }

        ///<summary>
        ///Handles the Click event of the btn_Vorlage_Loeschen control.
        ///</summary>
        ///<param name="sender">The source of the event.</param>
        ///<param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btn_Vorlage_Loeschen_Click(object sender, EventArgs e)
        {
            DialogResult result2;
            // Deletion needs confirmation, an unlocked template and at most one role row for it.
            // The role rows and the template are then removed in a single SaveChanges, and the
            // list is refreshed whether or not anything was deleted.
            result2 = MessageBox.Show("Möchten Sie diese Vorlage wirklich löschen ?",
                                      "Warnung", MessageBoxButtons.YesNo,
                                      MessageBoxIcon.Information);
            if (result2 == DialogResult.Yes)
            {
                var vorlage = contextVorlagen.VorlagenMenge.Where(vl => vl.Vorlage_ID == ((int)lb_Rezeptvorlagen.SelectedValue)).FirstOrDefault();
                if (vorlage.Gesperrt.Value == false)
                {
                    var benutzerRollenBenutzerVorlagenRollen = contextVorlagen.Benutzer_RollenMenge.OfType<Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen>().Where(v => v.Vorlagen_ID == ((int)lb_Rezeptvorlagen.SelectedValue));
                    if (benutzerRollenBenutzerVorlagenRollen != null)
                    {
                        // More than one role row means the template has also been shared with
                        // other users. For example, the owner row plus one granted row gives a
                        // count of 2 and the delete is refused.
                        if (benutzerRollenBenutzerVorlagenRollen.Count() > 1)
                        {
                            MessageBox.Show("Sammlung kann nicht gelöscht werden, da diese Zugriffsrechte für anderen Benutzer besitzt.", "Warnung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            // The role rows are marked for deletion together with the template, so
                            // the SaveChanges below removes both or, on error, neither is reported
                            // as done.
                            foreach (Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen a in benutzerRollenBenutzerVorlagenRollen)
                            {
                                contextVorlagen.Benutzer_RollenMenge.DeleteObject(a);
                            }


                            contextVorlagen.VorlagenMenge.DeleteObject(vorlage);
                            try
                            {
                                contextVorlagen.SaveChanges();
                                if (aktualisiereSeiteFunctionPointer != null)
                                {
                                    aktualisiereSeiteFunctionPointer.DynamicInvoke(this, new List<Aktualisieren>()
                                      { Aktualisieren.Vorlage });
                                }
                            }
                            catch (Exception ex)
                            {
                                
                                BrivoFen.TelrobexLogger.showMessage("Beim löschen der Vorlage " + lb_Rezeptvorlagen.SelectedItem + " ist ein Fehler aufgetreten.","Fehler",MessageBoxButtons.OK,MessageBoxIcon.Warning, ex);
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Vorlage " + lb_Rezeptvorlagen.Text + " kann nicht gelöscht werden, da sie gesperrt ist!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // Refreshes in every path after "Yes", including a locked or shared template,
                // which also resets the selection and the Delete button.
                zeigeVorlagen();
            }
        }

        /// <summary>
        /// Importieres the vorlage.
        /// </summary>
        /// <param name="vorlagenKategorie">The vorlagen kategorie.</param>
        private void importVorlage(string vorlagenKategorie, string dateiname)
        {
            // Reads from openFileDialog_Vorlage.FileName, so it must be called only after that
            // dialog has returned a file. The duplicate match uses file name, current owner and
            // not-locked only, not vorlagenKategorie.
            byte[] file;
            var vorlge = contextVorlagen.VorlagenMenge
                .Where(vl => ((vl.Dateiname == dateiname) && (vl.Besitzer_ID == contextKlient.Benutzer_ID) && (vl.Gesperrt != true)));

            if (vorlge.Count() != 0)
            {
                // On "Yes", every matching template gets the new content and timestamp. On "No",
                // nothing is saved and the list is not refreshed.
                DialogResult result2 = MessageBox.Show("Es ist bereits eine Vorlage mit dem selben Namen vorhanden, wollen Sie diese überschreiben ?", "Warnung", MessageBoxButtons.YesNo,
                                      MessageBoxIcon.Information);
                if (result2 == DialogResult.Yes)
                {
                    file = leseDokument(openFileDialog_Vorlage.FileName);
                    if (file != null)
                    {
                        foreach (VorlagenMenge a in vorlge)
                        {
                            a.Inhalt = file;
                            // Keeps only the date: formatting to a short date string and parsing
                            // it back drops the time, so a save at 14:35 stores that day at 00:00.
                            a.ZeitStempel = Convert.ToDateTime(System.DateTime.Now.ToShortDateString());
                        }

                    }

                    try
                    {
                        contextVorlagen.SaveChanges();
                        MessageBox.Show("Vorlage " + dateiname + " erfolgreich gespeichert.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        if (aktualisiereSeiteFunctionPointer != null)
                        {
                            aktualisiereSeiteFunctionPointer.DynamicInvoke(this, new List<Aktualisieren>()
                                      { Aktualisieren.Vorlage });
                        }
                    }
                    catch (Exception ex)
                    {
                        BrivoFen.TelrobexLogger.showMessage("Beim Speichern der Vorlage ist ein Fehler aufgetreten.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, ex);
                    }

                    zeigeVorlagen();
                }
            }
            else
            {

                try
                {
                    file = leseDokument(openFileDialog_Vorlage.FileName);
                    if (file != null)
                    {
                        VorlagenMenge vorlage = new VorlagenMenge
                                                    {
                                                        Dateiname = dateiname,
                                                        Inhalt = file,
                                                        Besitzer_ID = contextKlient.Benutzer_ID,
                                                        Kategorie = vorlagenKategorie,
                                                        ZeitStempel = Convert.ToDateTime(System.DateTime.Now.ToShortDateString()),
                                                        Oeffentlich = false,
                                                        Gesperrt = false
                                                    };
                        contextVorlagen.VorlagenMenge.AddObject(vorlage);
                        // This first save is needed so the database assigns Vorlage_ID before the
                        // role row below refers to it.
                        contextVorlagen.SaveChanges();
                        // Links the new template to the current user under the owner role
                        // constant, with a second SaveChanges.
                        Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen v =
                            new Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen()
                                {
                                    Benutzer_ID = contextKlient.Benutzer_ID,
                                    Rollen_ID = TelrobexConstants.BESITZER_ROLLE,
                                    Vorlagen_ID = vorlage.Vorlage_ID
                                };
                        contextVorlagen.Benutzer_RollenMenge.AddObject(v);
                        contextVorlagen.SaveChanges();


                        MessageBox.Show("Vorlagendokument erfolgreich gespeichert.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        if (aktualisiereSeiteFunctionPointer != null)
                        {
                            aktualisiereSeiteFunctionPointer.DynamicInvoke(this, new List<Aktualisieren>()
                                      { Aktualisieren.Vorlage });
                        }
                    }
                }
                catch (Exception ex)
                {
                    BrivoFen.TelrobexLogger.showMessage("Beim Speichern der Vorlage ist ein Fehler aufgetreten.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning,ex);
                }
                zeigeVorlagen();
            }
        }

        /// <summary>
        /// Handles the Click event of the btn_VorlageSuchen control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btn_VorlageSuchen_Click(object sender, EventArgs e)
        {
            List<string> fehlendePlatzhalter = new List<string>();
            string dateikategorie = string.Empty;
            string dateiname = string.Empty;
            // The file filter depends on the license: upgrade licenses accept .docx and .odt,
            // others only .odt. The two Excel categories below replace the filter with .xlsx.
            if (LizenzFeatures.IstUpgradelizenz == true)
            {
                openFileDialog_Vorlage.Filter = "Office Files|*.docx;*.odt|Word-Dokument (*.docx)|*.docx|OpenDocument-Dateien (*.odt)|*.odt";
            }
            else
            {
                openFileDialog_Vorlage.Filter = "OpenDocument-Dateien (*.odt)|*.odt";
            }
            try
            {
                // If no category is selected, SelectedItem is null and ToString throws; the catch
                // shows the exception text and returns before the file dialog opens.
                switch (cb_VorlagenAsuwahl.SelectedItem.ToString())
                {
                    case "Auswertung Verzehr":
                        dateikategorie = "A";
                        break;
                    case "Auswertung Parameter":
                        dateikategorie = "M";
                        break;
                    case "Auswertung Speisenplan":
                        dateikategorie = "W";
                        break;
                    case "Kurzbrief":
                        dateikategorie = "K";
                        break;
                    case "Serienbrief/E-Mail":
                        dateikategorie = "S";
                        break;
                    case "AnalyseDiagramm":
                        openFileDialog_Vorlage.Filter = "Excel Datei (*.xlsx)|*.xlsx";
                        dateikategorie = "N";
                        break;
                    case "Rezept":
                        dateikategorie = "R";
                        break;
                    case "Rezept Excel Export":
                        openFileDialog_Vorlage.Filter = "Excel Datei (*.xlsx)|*.xlsx";  
                        dateikategorie = "C";
                        break;
                    case "Menüplan":
                        dateikategorie = "P";
                        break;
                    case "Verzehrsprotokoll":
                        break;
                    case "Einkaufsliste":
                        dateikategorie = "E";
                        break;
                    case "Sitzungsprotokoll":
                        dateikategorie = "Z";
                        break;

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,"Vorgang abgebrochen!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // SafeFileName is the chosen file's name without its folder, and it becomes the
            // template's Dateiname. The extension check is a substring test on that name.
            if ((openFileDialog_Vorlage.ShowDialog() != DialogResult.Cancel))
            {
                dateiname = openFileDialog_Vorlage.SafeFileName;
                if ((openFileDialog_Vorlage.SafeFileName.Contains(".odt")) || (openFileDialog_Vorlage.SafeFileName.Contains(".docx")) || (openFileDialog_Vorlage.SafeFileName.Contains(".xlsx")))
                {
                    importVorlage(dateikategorie, dateiname);
                }
                else
                {
                    string fehlermeldung = "Vorlage konnte aufgrund fehlender Platzhalter nicht importiert werden:" + Environment.NewLine;
                    foreach (string s in fehlendePlatzhalter)
                    {
                        fehlermeldung = fehlermeldung + "\n " + s;
                    }
                    MessageBox.Show(fehlermeldung, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        ///<summary>
        ///Handles the Click event of the btn_Vorlage_Schliessen control.
        ///</summary>
        ///<param name="sender">The source of the event.</param>
        ///<param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btn_Vorlage_Schliessen_Click(object sender, EventArgs e)
        {
            Close();
        }

        ///<summary>
        ///Handles the SelectedIndexChanged event of the cb_VorlagenAsuwahl control.
        ///</summary>
        ///<param name="sender">The source of the event.</param>
        ///<param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cb_VorlagenAsuwahl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the category rebuilds the list for the new category code.
            zeigeVorlagen();
        }

        ///<summary>
        ///Handles the Click event of the btn_Vorlage_Bearbeiten control.
        ///</summary>
        ///<param name="sender">The source of the event.</param>
        ///<param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btn_Vorlage_Bearbeiten_Click(object sender, EventArgs e)
        {
            // Preview works like export: it writes the stored bytes to a temp file and opens it
            // with its registered program.
            if (lb_Rezeptvorlagen.SelectedItem == null)
            {
                return; //Keine Vorlage zur Bearbeitung ausgewählt
            }
            var vorlage = contextVorlagen.VorlagenMenge.Where(vl => vl.Vorlage_ID == ((int)lb_Rezeptvorlagen.SelectedValue)).FirstOrDefault();
            if (vorlage != null)
            {
                string fileName = oeffnenDokument(vorlage.Inhalt, vorlage.Dateiname);
                if (fileName != null)
                    System.Diagnostics.Process.Start(fileName);
            }
            else
            {
                MessageBox.Show("Es wurde keine Vorschau aus der Liste ausgewählt.", "Vorschau abgebrochen!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            

        }

        /// <summary>
        /// Switching the radio buttons raises CheckedChanged on both of them, so the list is
        /// rebuilt once from each handler.
        /// </summary>
        private void rbtnEigeneVorlagen_CheckedChanged(object sender, EventArgs e)
        {
            zeigeVorlagen();
        }

        private void rbtnAlleVorlagen_CheckedChanged(object sender, EventArgs e)
        {
            zeigeVorlagen();
        }

        /// <summary>
        /// Commits any pending edit in the binding source to the bound entities and then saves the
        /// context.
        /// </summary>
        private void chkSichtbar_CheckedChanged(object sender, EventArgs e)
        {
            vorlagenBindingSource.EndEdit();
            contextVorlagen.SaveChanges();
        }

        private void lb_Rezeptvorlagen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Leaves the Delete button unchanged when nothing is selected, because zeigeVorlagen
            // already disabled it; with a selection, the button is enabled only if the template
            // passes the owner-right query.
            if (lb_Rezeptvorlagen.SelectedValue != null)
            {
                if (VorlagenAbfragen.MitBesitzerRecht(contextVorlagen.VorlagenMenge).Where(vl => vl.Vorlage_ID == (int)lb_Rezeptvorlagen.SelectedValue).Any())
                {
                    btn_Vorlage_Loeschen.Enabled = true;
                }
                else
                {
                    btn_Vorlage_Loeschen.Enabled = false;
                }
            }
        }
    }
}
