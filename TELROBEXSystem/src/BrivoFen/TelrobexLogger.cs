using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace BrivoFen
{
    /// <summary>
    /// The program's log and its message boxes. Entries go to ALLEVIO.log in the user's
    /// application data folder.
    /// </summary>
    public class TelrobexLogger
    {
        private static readonly TelrobexLogger instance = new TelrobexLogger();
        private static readonly object sperre = new object();

        private readonly string logDatei = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ALLEVIO", "ALLEVIO.log");

        private TelrobexLogger()
        {
        }

        public static TelrobexLogger getInstance()
        {
            return instance;
        }

        public void logWarning(string message)
        {
            schreibe("WARN", message, null, null);
        }

        public void logError(string message, string caption, Exception ex)
        {
            schreibe("ERROR", message, caption, ex);
        }

        public void logFatal(string message, string caption, Exception ex)
        {
            schreibe("FATAL", message, caption, ex);
        }

        public static void showMessage(string text)
        {
            MessageBox.Show(text);
        }

        public static void showMessage(string text, string caption, Exception ex)
        {
            instance.logError(text, caption, ex);
            MessageBox.Show(text, caption);
        }

        public static void showMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            MessageBox.Show(text, caption, buttons, icon);
        }

        public static void showMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, Exception ex)
        {
            if (ex != null)
            {
                instance.logError(text, caption, ex);
            }
            MessageBox.Show(text, caption, buttons, icon);
        }

        private void schreibe(string stufe, string message, string caption, Exception ex)
        {
            string zeile = string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} {2}{3}{4}", DateTime.Now, stufe,
                caption == null ? string.Empty : caption + ": ", message, ex == null ? string.Empty : Environment.NewLine + ex);
            Trace.WriteLine(zeile);
            try
            {
                lock (sperre)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(logDatei));
                    File.AppendAllText(logDatei, zeile + Environment.NewLine);
                }
            }
            catch (IOException)
            {
                // A log that can't be written must not stop the program.
            }
        }
    }
}
