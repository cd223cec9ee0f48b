/*
 * Starts the application by preparing the environment and rendering defaults, showing a splash
 * screen on its own thread, probing the database, checking the licence, resolving the current user
 * and then running the main window. The database and licence steps close the splash and return
 * before any main window exists if they fail. The resolved user ID is stored in SystemVariablen
 * and copied into the KlientContext. That KlientContext is handed to Hauptfenster together with a
 * database context that stays in use for the main window's lifetime.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BrivoFen;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;
using TELROBEX.ALLEVIO.TELROBEXSystem;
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
            // the exports copy their templates to "%Temp%\\": Windows sets Temp, other systems need not
            if (Environment.GetEnvironmentVariable("Temp") == null)
                Environment.SetEnvironmentVariable("Temp", Path.GetTempPath());
            // Both calls have to run before any window is created, including the splash screen
            // started below.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            AufrufParameter.Lesen(args);
            EFPostgres.PostgresConfiguration.Setzen();

            // The Layoutfarbe setting picks the splash variant: "gruen" shows the GV screen, any
            // other value the EB screen.
            Thread splash = new Thread(Settings.Default.Layoutfarbe == "gruen"
                ? new ThreadStart(SplashScreenThread.ShowGVSplashScreen)
                : new ThreadStart(SplashScreenThread.ShowEBSplashScreen));
            // WinForms windows need a single-threaded apartment, and as a background thread the
            // splash cannot keep the process alive after Main returns.
            splash.SetApartmentState(ApartmentState.STA);
            splash.IsBackground = true;
            splash.Start();

            SplashScreenThread.UdpateStatus(20, "Verbindung zur Datenbank");
            try
            {
                // This context only proves that the connection opens and is disposed right away;
                // the main window gets a separate one created later.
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
            // On a failed check the splash is closed and Main returns, so no main window is shown.
            if (!LicenseManager.Instance.CheckLicense())
            {
                SplashScreenThread.CloseSplashScreen();
                return;
            }

            SplashScreenThread.UdpateStatus(80, "Benutzer anmelden");
            ALLEVIO_SQL_DatabaseEntities context = ALLEVIO_SQL_DatabaseEntities.New();
            SystemVariablen.Benutzer_ID = gibBenutzer_ID(context);
            KlientContext klientContext = new KlientContext(new ParameterTabelle()) { Benutzer_ID = SystemVariablen.Benutzer_ID };

            SplashScreenThread.CloseSplashScreen();
            Application.Run(new Hauptfenster(context, klientContext));
            // Runs only after the main window has closed and Application.Run has returned.
            LicenseManager.Instance.Stop_Timestamp_Refresh();
        }

        /// <summary>
        /// No login exists: the user is the Benutzer with Windows_Auth whose Benutzername is the
        /// Windows user, else the first administrator (general role 1).
        /// </summary>
        internal static int gibBenutzer_ID(ALLEVIO_SQL_DatabaseEntities context)
        {
            string windowsUser = Environment.UserName;
            // Only Windows_Auth users whose Benutzername equals Environment.UserName match; when
            // none does, the administrator fallback below applies.
            Benutzer benutzer = context.KontaktMenge.OfType<Benutzer>().FirstOrDefault(b => b.Windows_Auth && b.Benutzername == windowsUser);
            if (benutzer != null)
                return benutzer.Kontakt_ID;
            // Among administrators the lowest Benutzer_ID wins, so with administrators 7 and 3 the
            // result is 3; with no administrator at all, First throws an
            // InvalidOperationException.
            return context.Benutzer_RollenMenge.OfType<Benutzer_Allgemein_Rollen>().Where(r => r.Rollen_ID == TelrobexConstants.ADMINISTRATOR_ROLLE)
                .OrderBy(r => r.Benutzer_ID).Select(r => r.Benutzer_ID).First();
        }
    }
}
