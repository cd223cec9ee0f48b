/*
 * Produces serial letters and e-mails from a document template for client rows selected in a grid.
 * For each row, both sending paths call ODT_Export.serien_BriefMailExport to fill the template
 * into a file in a per-client folder. sendeSerienmail then mails that file through sendeEmail, and
 * exportiereSerienbrief sends it to a printer when the client has no usable e-mail address. The
 * database and client contexts come from the constructor and are shared by all methods. Missing
 * data and failed sends are appended to fehlerListeEmailBrief, and the counters mailZähler and
 * druckZähler live on the instance, so they carry over between calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.TELROBEXSystem;
using TELROBEX.ALLEVIO.ImportExport;
using TELROBEX.ALLEVIO.Lib;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public class MailBriefVersand
    {
        /// <summary>
        /// Replaced by the document that the print dialog returns in exportiereSerienbrief; its
        /// printer name is passed to startPrintProcess.
        /// </summary>
        private System.Drawing.Printing.PrintDocument printDoc = new System.Drawing.Printing.PrintDocument();
        /// <summary>
        /// exportiereSerienbrief creates one subfolder per day below this folder.
        /// </summary>
        private string directorySerienbriefe = TELROBEX.ALLEVIO.TELROBEXSystem.Properties.Settings.Default.DokumentenPfad + "\\Serienbriefe";
        /// <summary>
        /// Holds one folder per client, named ID_Vorname_Nachname from the grid row, where
        /// exportiereSerienbrief writes the filled letters.
        /// </summary>
        private string directoryKlienten = TELROBEX.ALLEVIO.TELROBEXSystem.Properties.Settings.Default.DokumentenPfad + "\\Klienten";
        private ALLEVIO_SQL_DatabaseEntities contextMailVersand;
        private KlientContext klientContext;

        /// <summary>
        /// Set true once the user confirms the print dialog, so it is not shown again for later
        /// clients; exportiereSerienbrief clears it at the end of each run.
        /// </summary>
        public bool isPrintSettingsSet = false;
        /// <summary>
        /// This class never clears the list, so entries from several calls accumulate until the
        /// caller empties it.
        /// </summary>
        public List<string> fehlerListeEmailBrief = new List<string>();

        /// <summary>
        /// Not reset when exportiereSerienbrief starts; it is only zeroed at the end of a run where
        /// no print was confirmed.
        /// </summary>
        private int druckZähler = 0;
        /// <summary>
        /// Incremented for each mail handed to sendeEmail and decremented there when sending fails;
        /// sendeSerienmail returns it without resetting it first.
        /// </summary>
        private int mailZähler = 0;
        public MailBriefVersand(ALLEVIO_SQL_DatabaseEntities context, KlientContext klientContext)
        {
            this.contextMailVersand = context;
            this.klientContext = klientContext;
        }

        /// <summary>
        /// <para>09.07.2013</para> überprüfung auf root Pfad (Laufwerk) wichtig, ansonsten exception
        /// </summary>
        /// <remarks>wenn das rootverzeichnis noch nicht existiert, es wird angelegt.</remarks>

        public void checkAndCreateDirectoryIfNotExist(System.Windows.Forms.DataGridViewRow row, string rootDirectory, string childDirectory)
        {
            // Creates the root folder first and then the child folder, if one is given; a null
            // childDirectory creates only the root.
            if (!System.IO.Directory.Exists(rootDirectory))
            {
                System.IO.Directory.CreateDirectory(rootDirectory);
            }
            if (childDirectory != null)
            {
                if (!System.IO.Directory.Exists(childDirectory))
                {
                    System.IO.Directory.CreateDirectory(childDirectory);
                }
            }
        }
        /// <summary>
        /// <para>10.07.2013</para>
        /// wird nach dem setzen der Printereinstellungen im printDoc übergeben.
        /// </summary>

        public System.Drawing.Printing.PrintDocument getPrintDocumentAfterSettingsSet(out bool print)
        {
            System.Windows.Forms.PrintDialog printDlg = new System.Windows.Forms.PrintDialog();
            System.Drawing.Printing.PrintDocument doc = new System.Drawing.Printing.PrintDocument();

            printDlg.Document = doc;
            printDlg.AllowSelection = true;
            printDlg.AllowSomePages = true;

            // On OK the chosen printer settings are copied into the new document; on cancel the
            // document keeps its defaults and print is false, so callers must check print before
            // printing.
            if (printDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {        
                doc.PrinterSettings = printDlg.PrinterSettings;
                print = true;
            }
            else
            {
                print = false;
            }
            return doc;
        }

        /// <summary>
        /// <para>10.07.2013</para> 
        /// druckt ein document physisch
        /// </summary>
        public void startPrintProcess(string docAusgabePfad, System.Drawing.Printing.PrintDocument printDoc)
        {
            var psi = new System.Diagnostics.Process();

                // The file is opened through the shell with the PrintTo verb, so the program
                // registered for its file type prints it on the named printer.
                psi.StartInfo.FileName = docAusgabePfad;
                psi.StartInfo.UseShellExecute = true;
                psi.StartInfo.Verb = "PrintTo";
                // The printer name is quoted so that a name containing spaces arrives as one
                // argument.
                psi.StartInfo.Arguments = "\"" + printDoc.PrinterSettings.PrinterName + "\"";

                psi.Start();
                // Blocks until the printing program exits, so a letter is handed over before the
                // caller moves on.
                psi.WaitForExit();
                psi.Close();
        }

        /// <summary>
        /// <para>29.05.2013</para>
        /// liest Dokument im Byte-Array und gibt diese zurück.
        /// </summary>
        public byte[] leseDokument(String pfad)
        {
            // Returns null for any error while opening or reading, including a missing path.
            byte[] dokumentInBytes = null;
            try
            {
                using (System.IO.FileStream dokumentStream = new System.IO.FileStream(pfad, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    dokumentInBytes = new byte[dokumentStream.Length];
                    dokumentStream.Read(dokumentInBytes, 0, System.Convert.ToInt32(dokumentStream.Length));
                }
            }
            catch (Exception)
            {
                dokumentInBytes = null;
            }
            return dokumentInBytes;
        }
        /// <summary>
        /// <para>29.05.2013 -> 23.16.2013 im ALLEVIO</para>
        /// sendet Email an markierte Klienten
        /// </summary>
        public int sendeSerienmail(string vorlagenPfad, string betreff, string emailtext, ref List<System.Windows.Forms.DataGridViewRow> sätze, bool isExtKontakt)
        {
            // Collects rows whose client has no e-mail address; these replace the caller's list at
            // the end.
            List<System.Windows.Forms.DataGridViewRow> fehlerSätze = new List<System.Windows.Forms.DataGridViewRow>();
            try
            {
                foreach (System.Windows.Forms.DataGridViewRow x in sätze)
                {
                    // The client folder is DokumentenPfad\ID_Vorname_Nachname, built from the
                    // first cell and the Vorname and Nachname columns; a null cell throws and ends
                    // the loop in the outer catch.
                    if (!Directory.Exists(TELROBEX.ALLEVIO.TELROBEXSystem.Properties.Settings.Default.DokumentenPfad + "\\" + x.Cells[0].Value.ToString()
                        + "_" + x.Cells["Vorname"].Value.ToString() + "_" + x.Cells["Nachname"].Value.ToString()))
                    {
                        Directory.CreateDirectory(TELROBEX.ALLEVIO.TELROBEXSystem.Properties.Settings.Default.DokumentenPfad + "\\" + x.Cells[0].Value.ToString()
                        + "_" + x.Cells["Vorname"].Value.ToString() + "_" + x.Cells["Nachname"].Value.ToString());
                    }

                    // The mail file is named Mail_ plus the current short date and .odt;
                    // environment variables are expanded in this path but not in ablagepfad below.
                    string ablagename = Environment.ExpandEnvironmentVariables(
                        TELROBEX.ALLEVIO.TELROBEXSystem.Properties.Settings.Default.DokumentenPfad + "\\" + x.Cells[0].Value.ToString()
                        + "_" + x.Cells["Vorname"].Value.ToString() + "_" + x.Cells["Nachname"].Value.ToString()
                        + "\\Mail_" + DateTime.Now.ToShortDateString() + ".odt");
                    string ablagepfad = TELROBEX.ALLEVIO.TELROBEXSystem.Properties.Settings.Default.DokumentenPfad + "\\" + x.Cells[0].Value.ToString() + "_" + x.Cells["Vorname"].Value.ToString() + "_" + x.Cells["Nachname"].Value.ToString();

                    // A .docx template yields a .docx output file.
                    if (vorlagenPfad.Contains(".docx"))
                    {
                        ablagename = ablagename.Replace(".odt", ".docx");
                    }
                    try
                    {
                        ODT_Export.serien_BriefMailExport(klientContext, (int)x.Cells[0].Value, vorlagenPfad, ablagename, null, null, betreff, isExtKontakt);
                    }
                    catch (Exception ex)
                    {
                        BrivoFen.TelrobexLogger.showMessage(ex.Message,"Vorgang abgebrochen!",System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error,ex);
                        // An export failure stops the whole run and returns -1; rows after this
                        // one are not processed and sätze is left unchanged.
                        return -1;
                    }

                    int kontakt_ID = (int)x.Cells[0].Value;
                    var kontaktQuery = from k in contextMailVersand.KontaktMenge
                                 where k.Kontakt_ID == kontakt_ID
                                 select k;

                    var kontakt = kontaktQuery.FirstOrDefault();
                    // FirstOrDefault gives null when no contact has this ID, and reading Email
                    // then throws into the outer catch.
                    if (String.IsNullOrEmpty(kontakt.Email))
                    {
                        fehlerSätze.Add(x);
                        fehlerListeEmailBrief.Add("Klient " + kontakt.Kontakt_ID + ":   " + kontakt.Vorname + "  " + kontakt.Nachname + " besitzt keine Mailadresse.");
                    }
                    else
                    {
                        byte[] htmlStream = leseDokument(ablagename);
                        // The attachment path swaps odt for pdf, e.g. Mail_<date>.odt becomes
                        // Mail_<date>.pdf; a .docx output name contains no "odt" and stays
                        // unchanged.
                        sendeEmail(htmlStream, kontakt, emailtext, betreff, ablagename.Replace("odt", "pdf"), ablagepfad);
                        // A failed send has already decremented the counter inside sendeEmail, so
                        // it and this increment cancel out.
                        mailZähler++;
                    }

                }

            }
            catch (Exception ex)
            {

                // Other errors are shown to the user, and the method still returns the number of
                // mails counted so far.
                BrivoFen.TelrobexLogger.showMessage(ex.Message,"Email versenden",System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error,ex);
            }

            if (fehlerSätze.Count > 0)
            {
                // Because sätze is passed by ref, the caller then holds only the rows without an
                // e-mail address; if there were none, its list is unchanged.
                sätze = fehlerSätze;
            }
            return mailZähler;
        }

        /// <summary>
        /// <para>29.05.2013 -> 23.16.2013 im ALLEVIO</para>
        /// exportiert einzelne Serienbriefe und ablegen diese im Klientenverzeichnis
        /// </summary>
        public int exportiereSerienbrief(string vorlagenPfad, string betreff, List<System.Windows.Forms.DataGridViewRow> sätze, bool isExtKontakt)
        {
            string serienbriefebenDatumDir = string.Empty;
            string kontaktDir = string.Empty;
            // Only the print dialog sets this; if no client lacks an e-mail address the dialog
            // never opens, print stays false and the method returns 0.
            bool print = false;

            foreach (System.Windows.Forms.DataGridViewRow x in sätze)
            {

                int kontakt_ID = (int)x.Cells[0].Value;
                var kontaktQuery = from k in contextMailVersand.KontaktMenge
                                 where k.Kontakt_ID == kontakt_ID
                                 select k;

                var kontakt = kontaktQuery.FirstOrDefault(); 

                // Rows with an empty street, city or postal code are not exported and only get an
                // entry in the error list.
                if (!isAdressDatenDesKlientenEmpty(x))
                {
                    // All letters of one day share the folder Serienbriefe\<short date>.
                    serienbriefebenDatumDir = directorySerienbriefe + "\\" + DateTime.Now.ToShortDateString();
                    checkAndCreateDirectoryIfNotExist(x, directorySerienbriefe, serienbriefebenDatumDir);

                    kontaktDir = directoryKlienten + "\\" + x.Cells[0].Value.ToString() + "_" + x.Cells["Vorname"].Value.ToString() + "_" + x.Cells["Nachname"].Value.ToString();
                    checkAndCreateDirectoryIfNotExist(x, directoryKlienten, kontaktDir);
                    try
                    {
                        // The letter file in the client folder takes the template's file name, and
                        // startPrintProcess below prints that same path.
                        ODT_Export.serien_BriefMailExport(klientContext, (int)x.Cells[0].Value, vorlagenPfad, kontaktDir + "\\" + Path.GetFileName(vorlagenPfad), serienbriefebenDatumDir,null, betreff, isExtKontakt);
                    }
                    catch (Exception ex)
                    {
                        // Unlike in sendeSerienmail, an export failure is shown here, but the loop
                        // goes on with the next row.
                        BrivoFen.TelrobexLogger.showMessage(ex.Message,"Vorgang abgebrochen!",System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error,ex);
                    }

                    // The printer dialog is shown once per run; every client without e-mail is then
                    // sent to the chosen printer.
                    if (kontakt.Email == null || !kontakt.Email.Contains("@"))
                    {
                        if (!isPrintSettingsSet)
                        {
                            // A cancelled dialog leaves isPrintSettingsSet false, so the dialog
                            // opens again for the next client without e-mail.
                            printDoc = getPrintDocumentAfterSettingsSet(out print);
                        }
                        if (print)
                        {
                            isPrintSettingsSet = true;
                            startPrintProcess(kontaktDir + "\\" + Path.GetFileName(vorlagenPfad), printDoc);
                        }
                    }
                    // Counted for every row with complete address data, whether or not it was
                    // printed.
                    druckZähler++;
                }
                else
                {
                    fehlerListeEmailBrief.Add("Klient " + kontakt.Kontakt_ID +":   "+ kontakt.Vorname + "  " + kontakt.Nachname + " besitzt unvollständige Adressdaten.");
                }
            }
            // Cleared so that the next run asks for printer settings again.
            isPrintSettingsSet = false;
            if (!print)
            {
                // print reflects only the last dialog shown; if that dialog was cancelled, or none
                // was shown, the count is reported as 0.
                druckZähler = 0;
            }
            return druckZähler;
        }
 
        private bool isAdressDatenDesKlientenEmpty(System.Windows.Forms.DataGridViewRow row)
        {
           int kontakt_ID = (int)row.Cells[0].Value;
            var kontaktQuery = from k in contextMailVersand.KontaktMenge
                               where k.Kontakt_ID == kontakt_ID
                               select k;

            var kontakt = kontaktQuery.FirstOrDefault();
            // Only string.Empty counts as missing, so a null street, city or postal code does not
            // mark the address incomplete.
            if (kontakt.Strasse == string.Empty || kontakt.Ort == string.Empty || kontakt.PLZ == string.Empty)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public void sendeEmail(byte[] htmlStream, object klient, string emailtext, string betreff, string pdfAnhang, string ablagepfad)
        {

            try
            {
            System.Net.Mail.MailMessage msgMail = new System.Net.Mail.MailMessage();
            // Server, port, credentials and SSL all come from the application settings.
            System.Net.Mail.SmtpClient smtpClient = new System.Net.Mail.SmtpClient(TELROBEX.ALLEVIO.TELROBEXSystem.Properties.Settings.Default.SmtpServer);
            System.IO.FileStream anhang = System.IO.File.OpenRead(pdfAnhang);
            // The attachment reads from this open stream, which is closed after Send returns.
            System.Net.Mail.Attachment pdfAttachment = new System.Net.Mail.Attachment(anhang, pdfAnhang);
  
            // The sender is the e-mail address of the contact whose ID equals
            // klientContext.Benutzer_ID.
            String absender = contextMailVersand.KontaktMenge.Where(k => k.Kontakt_ID == klientContext.Benutzer_ID).FirstOrDefault().Email;


            msgMail.BodyEncoding = System.Text.Encoding.UTF8;

            msgMail.From = new System.Net.Mail.MailAddress(absender);  
            // klient must be a Kontakt; any other object makes this cast throw, and the catch
            // below handles it.
            msgMail.To.Add(((TELROBEX.ALLEVIO.DB_Access.Kontakt)klient).Email);
            msgMail.Subject = betreff;
            msgMail.Body = emailtext;
            // Reduces the attachment name to the file name, so the recipient does not see the
            // local folder path.
            pdfAttachment.Name = System.IO.Path.GetFileName(pdfAttachment.Name);

            msgMail.Attachments.Add(pdfAttachment);

            smtpClient.Port = TELROBEX.ALLEVIO.TELROBEXSystem.Properties.Settings.Default.SmtpPort;


            if (TELROBEX.ALLEVIO.TELROBEXSystem.Properties.Settings.Default.UseDefaultCredentials)
            {
                smtpClient.UseDefaultCredentials = true;
            }
            else
            {
                // The stored SMTP password is decrypted only when default credentials are turned
                // off.
                String pwd = TELROBEX.Secure.Access.Cryptography.DecryptString(TELROBEX.ALLEVIO.TELROBEXSystem.Properties.Settings.Default.SmtpPasswort);

                smtpClient.Credentials = new System.Net.NetworkCredential(TELROBEX.ALLEVIO.TELROBEXSystem.Properties.Settings.Default.SmtpUserName, pwd);
            }

            smtpClient.EnableSsl = TELROBEX.ALLEVIO.TELROBEXSystem.Properties.Settings.Default.EnableSsl;
            smtpClient.Send(msgMail);


            anhang.Close();
            }
            catch (Exception ex) {
                // The error entry casts the client object to Kontakt, as the send code above does.
                fehlerListeEmailBrief.Add("Klient " + ((TELROBEX.ALLEVIO.DB_Access.Kontakt)klient).Kontakt_ID + " " + ((TELROBEX.ALLEVIO.DB_Access.Kontakt)klient).Vorname + " " + ((TELROBEX.ALLEVIO.DB_Access.Kontakt)klient).Nachname + " -> Fehler beim versenden der Email (" + ex.Message + ")");
                BrivoFen.TelrobexLogger.getInstance().logWarning(ex.ToString());
                // Offsets the increment that sendeSerienmail makes after this call, so a failed
                // send is not counted.
                mailZähler--;
            }
        }

    }
}
