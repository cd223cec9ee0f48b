using System;
using System.Threading;
using System.Windows.Forms;
using BrivoFen;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.TELROBEXSystem.Properties;

namespace TELROBEX.ALLEVIO
{
    static class Program
    {
        /// <summary>
        /// The start: splash, database connection, licence check, then the main window.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            AufrufParameter.Lesen(args);
            System.Data.Entity.DbConfiguration.SetConfiguration(new EFPostgres.PostgresConfiguration());

            Thread splash = new Thread(Settings.Default.Layoutfarbe == "gruen"
                ? new ThreadStart(SplashScreenThread.ShowGVSplashScreen)
                : new ThreadStart(SplashScreenThread.ShowEBSplashScreen));
            splash.SetApartmentState(ApartmentState.STA);
            splash.IsBackground = true;
            splash.Start();

            SplashScreenThread.UdpateStatus(20, "Verbindung zur Datenbank");
            try
            {
                using (ALLEVIO_SQL_DatabaseEntities db = ALLEVIO_SQL_DatabaseEntities.New())
                {
                    db.Connection.Open();
                }
            }
            catch (Exception e)
            {
                SplashScreenThread.CloseSplashScreen();
                TelrobexLogger.showMessage("Die Datenbank ist nicht erreichbar: " + e.Message,
                    "Datenbank", MessageBoxButtons.OK, MessageBoxIcon.Error, e);
                return;
            }

            SplashScreenThread.UdpateStatus(50, "Lizenz prüfen");
            if (!LicenseManager.Instance.CheckLicense())
            {
                SplashScreenThread.CloseSplashScreen();
                return;
            }

            SplashScreenThread.CloseSplashScreen();
            LicenseManager.Instance.Stop_Timestamp_Refresh();
        }
    }
}
