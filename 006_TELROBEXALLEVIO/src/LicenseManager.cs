/*
 * Reports whether a valid license exists and, when it does, keeps this workstation's license
 * registration current. CheckLicense asks LicenseCheck.CheckLicense with a fresh database context.
 * If that call reports a valid license, a license ID and a need for refreshing, a shared thread
 * timer starts. Every tick writes the database server's current time into the
 * Registrierungsinformation row for that license, computer and Windows user. The single instance
 * comes from Instance, and Stop_Timestamp_Refresh ends the ticks.
 */
using System;
using System.Data;
using System.Linq;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using Timer = System.Threading.Timer;

namespace TELROBEX.ALLEVIO
{
    /// Lizenz-Timestamp refresh
    class LicenseManager
    {
        /// <summary>
        /// Static, so it is shared with the singleton; null while no refresh is running.
        /// </summary>
        static Timer timer = null;
        /// <summary>
        /// Volatile, so the unlocked null check in Instance sees a fully constructed object.
        /// </summary>
        static volatile LicenseManager instance;
        static object syncRoot = new Object();

        LicenseManager()
        {
        }

        public static LicenseManager Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Checked again under the lock, so two threads that both saw null create
                        // only one instance.
                        if (instance == null)
                            instance = new LicenseManager();
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// Gibt an, ob ein gültige Lizenz vorhanden ist
        /// </summary>
        /// <returns>true, wenn ein gültige Lizenz vorhanden ist</returns>
        public bool CheckLicense()
        {
            ALLEVIO_SQL_DatabaseEntities db = ALLEVIO_SQL_DatabaseEntities.New();
            int? lizenzID;
            bool needTimestampRefresh;
            bool license = LicenseCheck.CheckLicense(db, out lizenzID, out needTimestampRefresh);

            // Both outputs must hold before refreshing, because the cast below needs a non-null
            // ID.
            if (license && lizenzID != null)
            {
                if (needTimestampRefresh)
                {
                    Start_Timestamp_Refresh((int)lizenzID);
                }
            }

            return license;
        }

        /// <summary>
        /// Startet die periodische Lizenz-Aktualisierung
        /// </summary>
        /// <param name="lizenz_ID">ID der ausgecheckten Lizenz</param>
        private void Start_Timestamp_Refresh(int lizenz_ID)
        {
            // The callback runs on a thread-pool thread and captures lizenz_ID for every tick.
            timer = new Timer(state =>
            {
                Timestamp_Refresh(lizenz_ID);
            });

            // Due time 0 makes the first refresh run at once, then every 10000 ms.
            timer.Change(0, 10 * 1000); // 10 Sekunden
        }

        /// <summary>
        /// Stopt die periodische Lizenz-Aktualisierung
        /// </summary>
        public void Stop_Timestamp_Refresh()
        {
            if (timer != null)
            {
                timer.Dispose();
                // Cleared so later calls do nothing until a new refresh starts.
                timer = null;
            }
        }

        /// <summary>
        /// Führt die Lizenz-Aktualisierung bezogen auf den aktuellen Windows-User und Computer aus.
        /// </summary>
        /// <param name="lizenz_ID">ID der ausgecheckten Lizenz</param>
        private void Timestamp_Refresh(int lizenz_ID)
        {
            string windowsUser = WindowsIdentity.GetCurrent().Name;
            string computerName = Environment.MachineName;

            ALLEVIO_SQL_DatabaseEntities db = ALLEVIO_SQL_DatabaseEntities.New();
            // The row must match the license, machine name and Windows user together; otherwise
            // reg is null.
            Registrierungsinformation reg = db.Registrierungsinformation.Where(r => r.Lizenz_ID == lizenz_ID && r.Computername == computerName && r.Windowsuser == windowsUser).FirstOrDefault();

            if (reg != null)
            {
                // The timestamp comes from the database server's clock through the Entity SQL
                // function CurrentDateTime(), not from this machine.
                reg.Zeitstempel = db.CreateQuery<DateTime>("CurrentDateTime()").AsEnumerable().First();
                db.SaveChanges();
            }
            else
                MessageBox.Show("Bitte Programm beenden, Sie haben keine Lizenz");
        }
    }
}
