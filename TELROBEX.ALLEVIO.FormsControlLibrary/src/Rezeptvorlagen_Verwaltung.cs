/*
 * Manages the recipe templates stored in the database, meaning the records in VorlagenMenge whose
 * Kategorie is "R", and shows them in a list box. The user can import an .odt file as a new
 * template or over an existing one with the same name. The selected template can be exported to
 * the temp folder and opened, or it can be deleted. Every query and save goes through the context
 * handed to the constructor. After each save attempt, zeigeVorlagen rebinds the list and sets
 * which buttons are enabled. Export and delete find their record through the list box value, which
 * the designer binds to Vorlage_ID.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using System.IO;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class Rezeptvorlagen_Verwaltung : Form
    {
        /// <summary>
        /// Shared by every query and save in this form; it is supplied by the caller and is never
        /// created or disposed here.
        /// </summary>
        private ALLEVIO_SQL_DatabaseEntities contextVorlagen;

        public Rezeptvorlagen_Verwaltung(ALLEVIO_SQL_DatabaseEntities context)
        {
            // The context must be set before the Load event, because that event runs the first
            // query through zeigeVorlagen.
            contextVorlagen = context;
            InitializeComponent();
        }

        /// <summary>
        /// Zeigt alle vorhandenen Vorlagen in der Listbox an die eine Kategorie mit 'R' haben.
        /// </summary>
        private void zeigeVorlagen()
        {
            // The query is deferred: ToList runs it once, and Count below sends it to the database
            // a second time.
            var query = from vl in contextVorlagen.VorlagenMenge
                        where vl.Kategorie == "R"
                        select vl;
            // Materialising with ToList gives the binding a fixed snapshot; assigning a new
            // DataSource replaces whatever the list showed before.
            vorlagenBindingSource.DataSource = query.ToList();

            // With no "R" templates, export and delete are disabled, since both read the list
            // box's selected value.
            if (query.Count() == 0)
            {
                btn_Vorlage_Export.Enabled = false;
                btn_Vorlage_Loeschen.Enabled = false;
            }
            else
            {
                btn_Vorlage_Export.Enabled = true;
                btn_Vorlage_Loeschen.Enabled = true;
            }
        }

        /// <summary>
        /// Liest die nötigen Bytes aus einer Datei aus.
        /// </summary>
        /// <param name="pfad">Pfad inklusive Dateiname und Erweiterung.</param>
        /// <returns>Bytearray aus der Datei.</returns>
        private byte[] leseDokument(string pfad)
        {
            try
            {
                using (FileStream fs = new FileStream(pfad, FileMode.Open, FileAccess.Read))
                {
                    // The buffer takes the whole file length, so an empty file yields a
                    // zero-length array rather than null.
                    byte[] blob = new byte[fs.Length];

                    // A file longer than Int32.MaxValue bytes cannot be read this way and ends in
                    // the catch below.
                    fs.Read(blob, 0, Convert.ToInt32(fs.Length));
                    return blob;
                }
            }
            catch (Exception ex)
            {
                // Null signals any read failure. Callers then stop without saving.
                BrivoFen.TelrobexLogger.showMessage("Die Datei konnte nicht gelesen werden.",
                    "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, ex);
                return null;
            }
        }

        /// <summary>
       /// Erzeugt temporäre Vorlagen, die mittels Export gespeichert werden soll
        /// </summary>
        /// <param name="documentarray">Bytearray das wiederhergestellt werden soll.</param>
        /// <param name="dokumentname">Name des Dokumentes.</param>
        /// <returns>Pfad, der im Zielsystem für die Datei angelegt wurd. </returns>
        private string oeffnenDokument(byte[] documentarray, string dokumentname)
        {
            // The bytes are written to the expanded temp folder; for example, Dateiname "Rezept"
            // becomes %Temp%\Rezept.odt, and FileMode.Create overwrites an earlier copy with that
            // name.
            try
            {
                /// Datei erstellen
                FileInfo fi = new FileInfo(Environment.ExpandEnvironmentVariables(@"%Temp%\" + dokumentname + ".odt"));

                /// Datei beschreiben
                BinaryWriter sw = new BinaryWriter(fi.Open(FileMode.Create, FileAccess.Write));
                sw.Write(documentarray);
                sw.Close();
                // The full path is returned so the export handler can open the file.
                return fi.FullName;
            }
            catch (Exception ex)
            {
                BrivoFen.TelrobexLogger.showMessage("Vorlage konnte nicht aus der Datenbank geöffnet werden.",
                    "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, ex);
                // Null tells the export handler to skip opening anything.
                return null;
            }
        }

        /// <summary>
        /// Prüfen der ausgewählten Datei bevor sie in die Datenbank gespeichert wird.
        /// </summary>
        /// <param name="pfad">Prüfpfad von der Datei</param>
        /// <returns>Prüfstring</returns>
        private string pruefeDokument(string pfad)
        {
            return string.Empty;
        }

        private void btn_Vorlage_Export_Click(object sender, EventArgs e)
        {
            // SelectedValue holds the Vorlage_ID of the highlighted entry, because the designer
            // sets it as ValueMember.
            var query = from vl in contextVorlagen.VorlagenMenge
                        where vl.Vorlage_ID == (int)lb_Rezeptvorlagen.SelectedValue
                        select vl;

            // Each FirstOrDefault call runs the query again; one supplies the stored bytes and the
            // other the name used for the temp file.
            string filename = oeffnenDokument(query.FirstOrDefault().Inhalt, query.FirstOrDefault().Dateiname);
            // Only a successfully written file is handed to the shell, which opens it with the
            // program registered for .odt.
            if (filename != null)
                System.Diagnostics.Process.Start(filename ?? String.Empty);
        }

        private void btn_Vorlage_Import_Click(object sender, EventArgs e)
        {
            // The dialog only offers .odt files.
            openFileDialog_Vorlage.Filter = "OpenDocument-Dateien (*.odt)|*.odt";
            // Any dialog result other than Cancel continues with the chosen file.
            if (openFileDialog_Vorlage.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
            {
                byte[] blob;
                /// Prüfen auf erfolgreichen Import
                string msg = pruefeDokument(openFileDialog_Vorlage.FileName);
                // A non-empty result from pruefeDokument stops the import and shows that text as a
                // warning.
                if (msg != string.Empty)
                {
                    MessageBox.Show(msg, "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    // The template name is the file name with its last four characters removed,
                    // e.g. "Rezept.odt" gives "Rezept"; this lookup ignores Kategorie.
                    var doc = from vl in contextVorlagen.VorlagenMenge
                              where vl.Dateiname == openFileDialog_Vorlage.SafeFileName.Substring(0, openFileDialog_Vorlage.SafeFileName.Length - 4)
                              select vl;
                    // An existing name leads to the overwrite path; otherwise a new record is
                    // created.
                    if (doc.Count() > 0)
                    {
                        /// ShowMessageBox, "Datei überschreiben ?"
                        DialogResult die_Frage = MessageBox.Show("Es ist bereits eine Vorlage mit dem selben Namen vorhanden, wollen Sie diese überschreiben ?",
                                                                    "Warnung", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        if (die_Frage == DialogResult.Yes)
                        {
                            blob = leseDokument(openFileDialog_Vorlage.FileName);
                            if (blob == null)
                                return;
                            if (blob != null)
                            {
                                // Every record with that name receives the new content.
                                foreach (VorlagenMenge f in doc)
                                {
                                    f.Inhalt = blob;
                                    // Converting the short date string back to a DateTime drops
                                    // the time of day, so the stamp is midnight of today.
                                    f.ZeitStempel = Convert.ToDateTime(System.DateTime.Now.ToShortDateString());
                                }
                            }
                            try
                            {
                                // Whether the save succeeds or fails, the list is refreshed
                                // afterwards.
                                contextVorlagen.SaveChanges();
                                MessageBox.Show("Speichern erfolgreich.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            catch(Exception ex)
                            {
                                BrivoFen.TelrobexLogger.showMessage("Beim Speichern der Vorlage ist ein Fehler aufgetreten.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, ex);
                            }
                            this.zeigeVorlagen();
                        }
                        else
                        {
                            // Declining the overwrite leaves the database untouched.
                            return;
                        }
                    }
                    else
                    {
                        blob = leseDokument(openFileDialog_Vorlage.FileName);
                        if (blob == null)
                            return;
                        if (blob != null)
                        {
                            // Kategorie "R" makes the new record show up in this form's list.
                            VorlagenMenge newVorlage = new VorlagenMenge()
                            {
                                Dateiname = openFileDialog_Vorlage.SafeFileName.Substring(0, openFileDialog_Vorlage.SafeFileName.Length - 4),
                                Inhalt = blob,
                                Kategorie = "R",
                                ZeitStempel = Convert.ToDateTime(System.DateTime.Now.ToShortDateString())
                            };
                            // The record stays pending until SaveChanges stores it.
                            contextVorlagen.VorlagenMenge.AddObject(newVorlage);
                        }
                        try
                        {
                            contextVorlagen.SaveChanges();
                            MessageBox.Show("Speichern erfolgreich.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        catch(Exception ex)
                        {
                            BrivoFen.TelrobexLogger.showMessage("Beim Speichern der Vorlage ist ein Fehler aufgetreten.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, ex);
                        }
                        this.zeigeVorlagen();
                    }
                }
            }
        }

        private void Rezeptvorlagen_Verwaltung_Load(object sender, EventArgs e)
        {
            // Fills the list and sets the button state when the form first appears.
            this.zeigeVorlagen();
        }

        private void btn_Vorlage_Loeschen_Click(object sender, EventArgs e)
        {
            // The user confirms before any record is looked up or changed.
            DialogResult die_Frage = MessageBox.Show("Möchten Sie diese Vorlage wirklich löschen ?",
                                                                    "Warnung", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (die_Frage == DialogResult.Yes)
            {
                var query = from vl in contextVorlagen.VorlagenMenge
                            where vl.Vorlage_ID == (int)lb_Rezeptvorlagen.SelectedValue
                            select vl;

                // DeleteObject only marks the record; it is removed from the database during
                // SaveChanges.
                contextVorlagen.VorlagenMenge.DeleteObject(query.FirstOrDefault());

                try
                {
                    contextVorlagen.SaveChanges();
                    MessageBox.Show("Löschen erfolgreich.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                catch(Exception ex)
                {
                    BrivoFen.TelrobexLogger.showMessage("Beim löschen der Vorlage ist ein Fehler aufgetreten.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, ex);
                }
                // Refreshing after the last template is deleted disables export and delete again.
                this.zeigeVorlagen();
            }
        }
    }
}
