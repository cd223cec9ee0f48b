using System;
using System.IO;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.ImportExport;
using System.Collections.Generic;
using TELROBEX.ALLEVIO.Lib;
using System.Drawing.Printing;
using System.Diagnostics;
using static TELROBEX.ALLEVIO.Lib.CopyPasteObjects;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public class UC_Vorlage: UserControl
    {
        /// <summary>
        /// Erforderlich für die Designerunterstützung
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        public UC_Vorlage()
        {
            InitializeComponent();
        }


        //+++++++++++++++++++++Allgemeine Validierungen/Eingaben+++++++++++++++++++//
        public virtual bool validiereControls(Control con)
        {
            // Controls with CausesValidation false are skipped together with all their
            // descendants.
            if (con.CausesValidation)
            {
                // ValidateChildren validates all children of this panel and runs again at every
                // recursion level. The first failure ends the whole check with false.
                if (!this.ValidateChildren())
                {
                    return false;
                }
                foreach (Control conn in con.Controls)
                {
                    if (!this.validiereControls(conn))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

       
        /// <summary>
        /// Overridable hooks for the screens. The defaults report success for preparing and saving,
        /// and false for the empty and new-data checks.
        /// </summary>
        public virtual bool vorbereiten_Daten()
        {
            return true;
        }

        public virtual bool vorbereitenDaten_leer()
        {
            return false;
        }

        public virtual bool speichern_Daten()
        {
            return true;
        }

        public virtual bool pruefen_Neudaten()
        {
            return false;
        }

        public virtual void reject_Neudaten()
        {
        }

        public virtual void aktionRueckgaengig()
        {
        }

        public virtual void aktionWiederholen()
        {
        }

        public virtual void aktualisiereAnzeige(Control sender, List<Aktualisieren> flags)
        {
        }

       /// <summary>
       /// Gibt die IDs eines LebensmittelObjects, welches aus der Zwischenablage geholt wird, zurück
       /// </summary>
        public List<int> pasteLebensmittelObject()
        {
            List<int> lebensmittelIds = new List<int>();
            try
            {
                Lebensmittel lebensmittelObjekt = null;
                IDataObject dataObj = Clipboard.GetDataObject();
                string kennung = typeof(Lebensmittel).FullName;
                if (dataObj.GetDataPresent(kennung))
                {
                    lebensmittelObjekt = (Lebensmittel)dataObj.GetData(kennung);
                    // Copies the IDs into a new list, so the caller never holds the object taken
                    // from the clipboard.
                    foreach (int id in (List<int>)lebensmittelObjekt)
                    {
                        lebensmittelIds.Add(id);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception while reading the clipboard shows a message, and the method then
                // returns an empty list.
                BrivoFen.TelrobexLogger.showMessage("Fehler beim Einfügen aus der Zwischenablage", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, ex);
            }
            return lebensmittelIds;
        }

        /// <summary>
        /// Holt eine Liste von Kopierobjekten aus der Zwischenablage
        /// </summary>
        /// <returns>eine Liste von Kopierobjekten</returns>
        public List<UniversalCopyPasteObject> getKopierObjekte()
        {
            List<UniversalCopyPasteObject> kopierObjekte = new List<UniversalCopyPasteObject>();
            try
            {
                IDataObject dataObj = Clipboard.GetDataObject();
                string kennung = typeof(UniversalCopyPasteObject).FullName;
                if (dataObj.GetDataPresent(kennung))
                {
                    // If no data of this format is present, the empty list created above is
                    // returned.
                    kopierObjekte = (List<UniversalCopyPasteObject>)dataObj.GetData(kennung);
                }
            }
            catch (Exception ex)
            {
                BrivoFen.TelrobexLogger.showMessage("Fehler beim Einfügen aus der Zwischenablage", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, ex);
            }
            return kopierObjekte;
        }

        public virtual void copyLebensmittelToClipboard()
        {
        }

        public virtual void einfuegen_DataObject(DataObject dataObject)
        {
        }

        public void setzen_Schreibschutz(Control con, bool geschuetzt)
        {
            // Focus is called on every container visited, including nested ones.
            con.Focus();
            foreach (Control conn in con.Controls)
            {
                // Labels and everything inside them are skipped. All other controls are also
                // searched recursively, so fields inside panels or group boxes are covered.
                if (!(conn is Label))
                {
                    if (conn is TextBox)
                    {
                        (conn as TextBox).ReadOnly = geschuetzt;
                    }
                    else if (conn is DateTimePicker)
                    {
                        (conn as DateTimePicker).Enabled = !geschuetzt;
                    }
                    else if (conn is ComboBox)
                    {
                        (conn as ComboBox).Enabled = !geschuetzt;
                    }
                    else if (conn is Button)
                    {
                        (conn as Button).Enabled = !geschuetzt;
                    }
                    else if (conn is RadioButton)
                    {
                        (conn as RadioButton).Enabled = !geschuetzt;
                    }
                    this.setzen_Schreibschutz(conn, geschuetzt);
                }
            }
        }

        public void ClearAllControls(Control ctrl_Container)
        {
            // Only direct children are cleared; fields inside nested containers keep their values.
            foreach (Control con in ctrl_Container.Controls)
            {
                if (con is TextBox)
                {
                    ((TextBox)con).Clear();
                }
                // ClearSelected only removes the selection; checked items stay checked.
                if (con is CheckedListBox)
                {
                    ((CheckedListBox)con).ClearSelected();
                }
                if (con is CheckBox)
                {
                    ((CheckBox)con).Checked = false;
                }
                if (con is ComboBox)
                {
                    ((ComboBox)con).ResetText();
                }
            }
        }

        /// <summary>
        /// Skaliert ein Bild unter Beibehaltung des Seitenverhältnisses so, dass es in die angegebene Größe passt.
        /// </summary>
        /// <param name="imgToResize">Bild, welches skaliert werden soll.</param>
        /// <param name="size">Maximale Größe des Bildes.</param>
        /// <returns>Skaliertes Bild.</returns>
        public static Image resizeImage(Image imgToResize, Size size)
        {
            int sourceWidth = imgToResize.Width;
            int sourceHeight = imgToResize.Height;

            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;

            nPercentW = ((float)size.Width / (float)sourceWidth);
            nPercentH = ((float)size.Height / (float)sourceHeight);

            // The smaller factor makes both sides fit. Example: 800x600 into 200x200 gives 0.25
            // and 0.333, so 0.25 is used and the result is 200x150.
            if (nPercentH < nPercentW)
            {
                nPercent = nPercentH;
            }
            else
            {
                nPercent = nPercentW;
            }

            // Results are truncated towards zero, so a side can end up one pixel short of the
            // target.
            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);

            Bitmap b = new Bitmap(destWidth, destHeight);
            Graphics g = Graphics.FromImage((Image)b);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
            g.Dispose();

            return (Image)b;
        }

        /// <summary>
        /// Hier wird der Inhalt der übergebenen Datei in ein Datenarry geschrieben.
        /// </summary>
        /// <param name="pfad">Pfad der einzulesenden Datei</param>
        /// <returns>Gibt den Inhalt des Byte-Streams der Datei zurück.</returns>
        public byte[] leseBild(string pfad)
        {
            try
            {
                using (FileStream fs = new FileStream(pfad, System.IO.FileMode.Open, FileAccess.Read))
                {
                    byte[] bmpData = new byte[fs.Length];
                    // A single Read call fills the array. Any failure, including a missing file or
                    // a length that does not fit in an int, makes the method return null.
                    fs.Read(bmpData, 0, System.Convert.ToInt32(fs.Length));

                    return bmpData;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Hier wird das übergebene Bild als ByteArray zurückgegeben.
        /// </summary>
        /// <param name="imageIn">Ausgangsbild</param>
        /// <returns>ByteArray</returns>
        public byte[] imageToByteArray(Image imageIn)
        {
            MemoryStream ms = new MemoryStream();
            // BMP is stored uncompressed, so the array is much larger than the source file.
            imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
            byte[] imgArray = ms.ToArray();
            ms.Close();
            return imgArray;
        }

        /// <summary>
        /// Hier wird das übergebene ByteArray als Image zurückgegeben.
        /// </summary>
        /// <param name="byteArrayIn">ByteArray</param>
        /// <returns>Image</returns>
        public Image byteArrayToImage(byte[] byteArrayIn)
        {
            MemoryStream ms = new MemoryStream(byteArrayIn);
            Image retImg;
            using (Image streamImg = Image.FromStream(ms, true))
            {
                retImg = new Bitmap(streamImg);
            }
            ms.Close();
            return retImg;
        }


        /// <summary>
        /// Hier wird der Inhalt der übergebenen Datei in ein Datenarry geschrieben.
        /// </summary>
        /// <param name="pfad">Pfad der einzulesenden Datei</param>
        /// <returns>Gibt den Inhalt des Byte-Streams der Datei zurück.</returns>
        public byte[] leseDokument(string pfad)
        {
            try
            {
                using (FileStream fs = new FileStream(pfad, System.IO.FileMode.Open, FileAccess.Read))
                {
                    byte[] fileData = new byte[fs.Length];
                    // Same rules as leseBild: a single read and null on any failure.
                    fs.Read(fileData, 0, System.Convert.ToInt32(fs.Length));
                    return fileData;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }



        /// <summary>
        /// Hier wird geprüft, ob das Stammverzeichnis existiert; falls nicht, werden es und gegebenenfalls das Unterverzeichnis angelegt.
        /// </summary>
        public void checkAndCreateDirectoryIfNotExist(DataGridViewRow row, string rootDirectory, string childDirectory)
        {
            if (!Directory.Exists(rootDirectory))
            {
                Directory.CreateDirectory(rootDirectory);
            }

            // The child directory is checked and created whether or not the root existed before.
            if (childDirectory != null)
            {
                if (!Directory.Exists(childDirectory))
                {
                    Directory.CreateDirectory(childDirectory);
                }
            }
        }

        /// <summary>
        /// Hier wird ein neues Dokument erstellt und zurückgegeben; wird OK im PrintDialog gedrückt, erhält es die gewählten Druckereinstellungen.
        /// </summary>
        /// <returns>Neues Dokument</returns>
        public PrintDocument getPrintDocumentAfterSettingsSet()
        {
            PrintDialog printDialog = new PrintDialog();
            PrintDocument docToPrint = new PrintDocument();

            printDialog.AllowSelection = true;
            printDialog.AllowSomePages = true;

            // If the dialog is cancelled, the document is still returned, with default printer
            // settings.
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                docToPrint.PrinterSettings = printDialog.PrinterSettings;
            }
            return docToPrint;
        }

        /// <summary>
        /// Hier wird die Datei am angegebenen Ausgabepfad auf dem Drucker des Dokuments gedruckt und auf das Ende des Vorgangs gewartet.
        /// </summary>
        /// <param name="docAusgabePfad">Dokumenten-Ausgabepfad</param>
        /// <param name="printDoc">Dokument mit den Druckereinstellungen</param>
        public void startPrintProcess(string docAusgabePfad, PrintDocument printDoc)
        {
            Process p = new Process();
            p.StartInfo.FileName = docAusgabePfad;
            p.StartInfo.UseShellExecute = true;
            // The PrintTo verb works only if the file type has a PrintTo command registered in the
            // shell; the printer name is passed as its argument, so the printer chosen in printDoc
            // decides the target.
            p.StartInfo.Verb = "PrintTo";
            p.StartInfo.Arguments = "\"" + printDoc.PrinterSettings.PrinterName + "\"";
            p.Start();
            // Blocks the calling thread, usually the UI thread, until the program that handles the
            // file exits.
            p.WaitForExit();
            p.Close();
        }

        public virtual void print()
        {
            // A new GUID keeps repeated prints from overwriting each other's temp file.
            String filepath = Path.GetTempPath() + Guid.NewGuid().ToString() + ".jpg";
            Bitmap bitmapToPrint = new Bitmap(this.Width, this.Height);
            // Captures the control as drawn on screen, including child controls.
            this.DrawToBitmap(bitmapToPrint, this.ClientRectangle);
            bitmapToPrint.Save(filepath);
            
            Process p = new Process();
            p.StartInfo.FileName = filepath;
            p.StartInfo.UseShellExecute = true;
            p.StartInfo.Verb = "print";
            // Here the shell's default printer is used and the call does not wait; Close only
            // releases the process handle and does not end the printing program.
            p.Start();
            p.Close();
        }
    }
}
