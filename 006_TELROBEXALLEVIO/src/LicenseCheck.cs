/*
 * Decides at startup whether this machine may run the program by checking the QLM validator's
 * locally stored activation against the shared Registrierungsinformation table. CheckLicense first
 * classifies the key already stored in the database, then lets datenBankBereinigen delete rows
 * that are malformed, expired, duplicated or of another kind. It then validates the local
 * activation and opens the Registrierung dialog when validation needs online handling or fails.
 * After that it copies the feature flags into LizenzFeatures, claims or creates table rows for
 * this computer (for user-bound keys, for this computer and Windows user through
 * benutzergebundeneLizenzSuchen) and sets the layout colour. When no seat is free, some paths end
 * the process with Environment.Exit.
 */
using System;
using System.Linq;
using System.Net;
using System.Security.Principal;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.TELROBEXSystem;
using TELROBEX.ALLEVIO.TELROBEXSystem.Properties;
using TELROBEX.Secure.Access;
using BrivoFen;
using QLM;
using System.Text.RegularExpressions;

namespace TELROBEX.ALLEVIO
{
    public class LicenseCheck
    {
        /// <summary>
        /// Returns true when the current Windows identity is in the built-in Administrators role;
        /// the result is passed to every Registrierung dialog this class opens.
        /// </summary>
        internal static bool IsAdmin()
        {
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(identity);
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        /// <summary>
        /// Returns true when the program may continue and false after a cancelled dialog, mixed
        /// license kinds or a database error. lizenz_ID is set only for user-bound keys, when
        /// benutzergebundeneLizenzSuchen finds or claims a row. benutzergebunden reports feature
        /// bit 2 of the activated key. Reassigning allevioContext later only changes this method's
        /// local copy, not the caller's variable.
        /// </summary>
        public static bool CheckLicense(ALLEVIO_SQL_DatabaseEntities allevioContext, out int? lizenz_ID, out bool benutzergebunden)
        {
            benutzergebunden = false;
            lizenz_ID = null;
            bool istGV = false;
            Registrierung lizenzfenster;
            var lizenzInfo = new QLM.LicenseValidator();
            // These flags record the kind of the key found in the database before any cleanup.
            // Both stay 0 when the table is empty, which lets a key of any kind pass the mixing
            // check further down.
            int istNormalLizenz = 0;
            int istGVLizenz = 0;

            //Gefundenen Lizenzschlüssel in der Datenbank prüfen ob ist Normal oder GV
            var gespeicherteLizenz = allevioContext.Registrierungsinformation.FirstOrDefault();
            string lizenzSchluessel;
            if (gespeicherteLizenz != null)
            {
                bool istDatenbankGV = false;
                // Stored keys are encrypted, and only the first row is used to classify the
                // database.
                lizenzSchluessel = Cryptography.DecryptString(gespeicherteLizenz.Lizenz_Schluessel);
                //Check if License is a valid License
                string computerName = Environment.GetEnvironmentVariable("COMPUTERNAME");
                QlmLicenseLib.QlmLicense QlmLicense = lizenzInfo.QlmLicense;

                // ValidateLicenseEx loads the decrypted key into the validator's QlmLicense, so
                // the next line reads that key's flags rather than those of the locally activated
                // key. Its return value is not checked.
                QlmLicense.ValidateLicenseEx(lizenzSchluessel, computerName);
                istDatenbankGV = QlmLicense.IsFeatureEnabledEx(1, 8);

                if (istDatenbankGV)
                {
                    istGVLizenz = 1;
   
                }
                else
                {

                    istNormalLizenz = 1;
             
                }
            }

            // Cleanup runs after classification, so the classification still reflects the first
            // row even if cleanup deletes it.
            datenBankBereinigen(allevioContext);

            bool mitOnline = true;
                string offlineString = string.Empty;

                // The proxy is chosen before online validation. When IEProxySettings is true the
                // system proxy is used; otherwise one is built from ProxyServer and ProxyPort. An
                // invalid address only logs a warning and leaves the previous default proxy in
                // place.
                if (Settings.Default.IEProxySettings == true)
                {
                    WebRequest.DefaultWebProxy = WebRequest.GetSystemWebProxy();
                }
                else
                {
                    try
                    {
                        WebRequest.DefaultWebProxy = new WebProxy(Settings.Default.ProxyServer + ":" + Settings.Default.ProxyPort + "/", true);
                    }
                    catch (Exception e)
                    {
                        TelrobexLogger.getInstance().logWarning(e.Message);
                    }
                }
            

            // mitOnline goes in as true and is passed by ref, so the validator decides its value
            // after the call and may also fill offlineString.
            bool hasLicense = lizenzInfo.ValidateLicenseAtStartup(Environment.MachineName, ref mitOnline, ref offlineString);

            // The dialog opens when validation asks for online handling or finds no valid license.
            // If the Register_license call parameter is set, the method returns false instead of
            // showing any window.
            if ((mitOnline == true) || (hasLicense == false))
            {
                if (AufrufParameter.Register_license)
                {
                    return false;
                }
                else
                {
                    lizenzfenster = new Registrierung(IsAdmin());
                    lizenzfenster.TopMost = true;
                    var stat = lizenzfenster.ShowDialog();
                    // Whatever the dialog result, lokaleDatenBankBereinigen then removes locally
                    // stored keys of an expired evaluation.
                    lokaleDatenBankBereinigen();

                    if (stat != DialogResult.OK)
                    {
                        return false;
                    }
                }
            
            }

            // A fresh validator reads the activation again, so a key entered in the dialog is
            // picked up.
            lizenzInfo = new QLM.LicenseValidator();
            bool istLiNetz = false;
            bool bereitsRegistriert = false;
            try
            {
                // Check singel license
                hasLicense = lizenzInfo.ValidateLicenseAtStartup(Environment.MachineName, ref mitOnline, ref offlineString);
                // Each IsFeatureEnabledEx(1, n) reads one bit of feature set 1, and the bits 1 to
                // 128 are queried one by one. isSingle and isMulti are read but not stored.
                bool isSingle = lizenzInfo.QlmLicense.IsFeatureEnabledEx(1, 1);
                benutzergebunden = lizenzInfo.QlmLicense.IsFeatureEnabledEx(1, 2);   // Prüfung für Client-Server-Server Lizenz
                bool isMulti = lizenzInfo.QlmLicense.IsFeatureEnabledEx(1, 4);
                istGV = lizenzInfo.QlmLicense.IsFeatureEnabledEx(1, 8);      // Prüfung für GVLizenz
                istLiNetz = lizenzInfo.QlmLicense.IsFeatureEnabledEx(1, 16);  // Prüfung für NetzwerkLizenz
                bool istTestLizenz = lizenzInfo.QlmLicense.IsFeatureEnabledEx(1, 32);
                bool istUpgradelizenz = lizenzInfo.QlmLicense.IsFeatureEnabledEx(1, 64);
                bool istLightLizenz = lizenzInfo.QlmLicense.IsFeatureEnabledEx(1, 128);

                // LizenzFeatures is a set of static flags that other parts of the program read
                // after this check.
                LizenzFeatures.IstGVlizenz = istGV;
                LizenzFeatures.IstNetzwerklizenz = istLiNetz;
                LizenzFeatures.IstTestlizenz = istTestLizenz;
                LizenzFeatures.IstUpgradelizenz = istUpgradelizenz;
                LizenzFeatures.IstLightlizenz = istLightLizenz;

                // newKey is the normalised form of the key: hyphens removed and letters
                // upper-cased. Every comparison below normalises decrypted keys the same way, so
                // "ab-12" and "AB12" match. encrptedKey keeps the hyphens and is the value written
                // to new rows.
                string newKey = lizenzInfo.ActivationKey.Replace("-", string.Empty).ToUpper();
                var encrptedKey = Cryptography.EncryptString(lizenzInfo.ActivationKey);

                string username = WindowsIdentity.GetCurrent().Name;

                if (benutzergebunden)
                {
                    // For user-bound keys a row is found or claimed for this machine and user. The
                    // bool result is ignored; only lizenz_ID is used.
                    benutzergebundeneLizenzSuchen(Environment.MachineName, username, allevioContext, out lizenz_ID);
                }

                // A new context is created here, so whatever benutzergebundeneLizenzSuchen saved
                // is read back from the database.
                allevioContext = ALLEVIO_SQL_DatabaseEntities.New();
                //entschlüsselte Lizenz mit allen Regististrierungsinformationen außer der eigenen vergleichen

                IQueryable<Registrierungsinformation> eigeneLizenzen = allevioContext.Registrierungsinformation.Where(lizenz => lizenz.Computername == Environment.MachineName);
                // eigeneLizenzen is a deferred query. Each Count() call runs it against the
                // database, so Computername changes made in the loop below and not yet saved do
                // not change the count.
                if (!benutzergebunden)
                {
                    // Covers every row with a non-empty key, including this machine's own rows.
                    IQueryable<Registrierungsinformation> andereLizenzen = from ri in allevioContext.Registrierungsinformation where ri.Lizenz_Schluessel != string.Empty select ri;
                    foreach (Registrierungsinformation key1 in andereLizenzen)
                    {
                        var decryptedkey = Cryptography.DecryptString(key1.Lizenz_Schluessel);
                        decryptedkey = decryptedkey.Replace("-", string.Empty).ToUpper();
                        // A row on this machine holding a different key is released by clearing
                        // Computername, as long as the machine has any row in the database.
                        if (newKey != decryptedkey && key1.Computername == Environment.MachineName)
                        {
                            if (eigeneLizenzen.Count() > 0)
                            {
                                key1.Computername = string.Empty;
                            }
                        }
                        else if (newKey == decryptedkey && key1.Computername == Environment.MachineName)
                        {
                            // A row on this machine holding the same key is released only when the
                            // machine holds more than one row.
                            if (eigeneLizenzen.Count() > 1)
                            {
                                key1.Computername = string.Empty;
                            }
                        }
                        else if (newKey == decryptedkey && key1.Computername != Environment.MachineName && (key1.Computername == string.Empty && eigeneLizenzen.Count() == 0))
                        {
                            // A free row with the same key is claimed only when the machine holds
                            // no row; the loop then stops, so at most one row is claimed.
                            key1.Computername = Environment.MachineName;
                            break;
                        }
                    }
                    allevioContext.SaveChanges();
                }

                // Mixing check. It passes when the activated key's GV bit matches the kind found
                // in the database at the start, or when the database held no key. Example: the
                // database key was GV (istGVLizenz 1, istNormalLizenz 0). A GV activation passes
                // the first clause. A non-GV activation fails the second clause, because
                // istGVLizenz is not 0, so the else branch rejects it.
                if (((istGV == true) && (istNormalLizenz == 0)) || ((istGV == false) && (istGVLizenz == 0)))
                {
                   
                    // The null test always passes for a query object, so only the count decides.
                    if ((eigeneLizenzen != null) && (eigeneLizenzen.Count() > 0))
                    {

                        foreach (Registrierungsinformation eigenLizenz in eigeneLizenzen)
                        {
                            var entschlüsselteRiLizenz = Cryptography.DecryptString(eigenLizenz.Lizenz_Schluessel);

                            // Checks whether one of this machine's rows holds the activated key.
                            if (newKey == entschlüsselteRiLizenz.Replace("-", string.Empty).ToUpper())
                            {
                                bereitsRegistriert = true;
                                break;
                            }
                        }

                        // The colour and the evaluation period are handled here only when the key
                        // is already registered on this machine. If the machine's rows hold other
                        // keys, nothing is registered and the method still returns true.
                        if (bereitsRegistriert)
                        {
                            if (istGV)
                            {
                                Settings.Default.Layoutfarbe = "gruen";
                            }
                            else
                            {
                                Settings.Default.Layoutfarbe = "blau";
                            }


                            // With 0 days left, an evaluation shows a message and the dialog,
                            // whose result is ignored. With 5 or fewer days left, a warning shows
                            // the number of days.
                            if (lizenzInfo.IsEvaluation && lizenzInfo.EvaluationRemainingDays == 0)
                            {
                                TelrobexLogger.showMessage("Ihre Testversion ist abgelaufen! Um diese Software weiterhin zu nutzen, muss ein gültiger Vollversion-Schlüssel aktiviert werden.");
                                lizenzfenster = new Registrierung(IsAdmin());
                                lizenzfenster.ShowDialog();
                            }
                            else if (lizenzInfo.IsEvaluation && lizenzInfo.EvaluationRemainingDays <= 5)
                            {
                                MessageBox.Show("Ihre Testversion ist in " + lizenzInfo.EvaluationRemainingDays + " Tag(en) abgelaufen!", "Warnung",
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                    else
                    {
                        // This branch runs when the machine owns no row, and it registers the
                        // activated key.
                        int numberOfLicences = lizenzInfo.QlmLicense.NumberOfLicenses;
                        string computerKey = lizenzInfo.ComputerKey;
                        string machineName = Environment.MachineName;
                        var expiryDate = lizenzInfo.QlmLicense.ExpiryDate;

                        // noch neue Datenbankverbindung --> neues "Object wurde von seinem Kontext getrennt" umgehen
                        allevioContext = ALLEVIO_SQL_DatabaseEntities.New();
                        // This query covers all rows, including those with empty keys.
                        IQueryable<Registrierungsinformation> andereLizenzen = from lizenz in allevioContext.Registrierungsinformation select lizenz;
                        string decryptedkey = string.Empty;


                        // A network key is stored as one row per seat, and each row is bound to a
                        // single computer.
                        if (istLiNetz)
                        {
                            foreach (Registrierungsinformation key in andereLizenzen)
                            {
                                decryptedkey = Cryptography.DecryptString(key.Lizenz_Schluessel);
                                decryptedkey = decryptedkey.Replace("-", string.Empty).ToUpper();
                                // belegteLizenzen counts the occupied seats: rows bound to a
                                // computer that hold exactly this row's encrypted string.
                                IQueryable<Registrierungsinformation> belegteLizenzen = from lizenz in allevioContext.Registrierungsinformation where lizenz.Computername != string.Empty && lizenz.Lizenz_Schluessel == key.Lizenz_Schluessel && newKey == decryptedkey select lizenz;
                                // The first free seat with the same key is bound to this machine
                                // and user, and the loop stops.
                                if (newKey == decryptedkey && key.Computername == string.Empty)
                                {
                                    key.Computername = machineName;
                                    key.Windowsuser = WindowsIdentity.GetCurrent().Name;
                                    bereitsRegistriert = true;
                                    break;
                                }
                                else if (newKey == decryptedkey && key.Computername != string.Empty)
                                {
                                    // When occupied seats equal NumberOfLicenses, the local
                                    // activation is deleted and the dialog shown. The process then
                                    // exits with code 0 whatever the dialog returns.
                                    if (numberOfLicences == belegteLizenzen.Count())
                                    {
                                        MessageBox.Show("Alle freien Lizenzen sind schon besetzt!");
                                        lizenzInfo.QlmLicense.DeleteKeys();
                                        lizenzfenster = new Registrierung(IsAdmin());
                                        lizenzfenster.TopMost = true;
                                        lizenzfenster.ShowDialog();
                                        Environment.Exit(0);
                                    }
                                }
                            }

                            // When the key is not yet in the database, one row is created per
                            // seat. Example: 3 licenses give three rows, the first bound to this
                            // machine and two left free. With NumberOfLicenses 0 no row is added.
                            if (!bereitsRegistriert)
                            {
                                for (int i = 1; i <= numberOfLicences; i++)
                                {
                                    // The fixed early Zeitstempel puts new rows more than two
                                    // minutes in the past, so benutzergebundeneLizenzSuchen can
                                    // take them at once.
                                    var ri = new Registrierungsinformation
                                    {
                                        Lizenz_Schluessel = encrptedKey,
                                        Benutzeranzahl = 1,
                                        Computername = string.Empty,
                                        Windowsuser = string.Empty,
                                        Zeitstempel = new DateTime(1900, 1, 1)
              
                                    };
                                    if (i == 1)
                                    {
                                        ri.Computername = machineName;
                                    }
                                    allevioContext.Registrierungsinformation.AddObject(ri);
                                }
                            }
                        }
                        else
                        {
                            // A non-network key is stored as a single row that holds the seat
                            // count in Benutzeranzahl.
                            foreach (Registrierungsinformation key in andereLizenzen)
                            {
                                decryptedkey = Cryptography.DecryptString(key.Lizenz_Schluessel);
                                decryptedkey = decryptedkey.Replace("-", string.Empty).ToUpper();
                                // A free row with the key is claimed for this machine. Windowsuser
                                // is left unchanged here.
                                if (newKey == decryptedkey && key.Computername == string.Empty)
                                {
                                    key.Computername = machineName;

                                    bereitsRegistriert = true;
                                    break;
                                }
                                else if (newKey == decryptedkey && key.Computername != string.Empty)
                                {
                                    MessageBox.Show("Die Lizenz ist schon besetzt!");
                                    lizenzInfo.QlmLicense.DeleteKeys();
                                    lizenzfenster = new Registrierung(IsAdmin());
                                    lizenzfenster.TopMost = true;
                                    lizenzfenster.ShowDialog();
                                    Environment.Exit(0);
                                }
                            }

                            // A new single row records the seat count and is bound to this
                            // machine.
                            if (!bereitsRegistriert)
                            {
                                var ri = new Registrierungsinformation
                                {
                                    Lizenz_Schluessel = encrptedKey,
                                    Benutzeranzahl = numberOfLicences,
                                    Computername = machineName,
                                    Windowsuser = string.Empty,
                                    Zeitstempel = new DateTime(1900, 1, 1)
                                };
                                allevioContext.Registrierungsinformation.AddObject(ri);
                            }
                        }

                        // The colour setting changes only after the save succeeds. If the save
                        // fails, a message is shown and the method returns false.
                        try
                        {
                            allevioContext.SaveChanges();
                            if (istGV)
                            {
                                Settings.Default.Layoutfarbe = "gruen";
                            }
                            else
                            {
                                Settings.Default.Layoutfarbe = "blau";
                            }

                        }
                        catch (Exception e)
                        {
                            TelrobexLogger.showMessage("Beim Eintragen des Lizenzschlüssels ist ein Fehler aufgetreten! " + e.Message);
                            return false;
                        }
                    }
                }
                else
                {
                    // Mixed kinds are rejected: the dialog is shown, its result ignored, and false
                    // is returned.
                    TelrobexLogger.showMessage("Verschiedenartige Lizenzen können nicht zusammen verwendet werden, bitte überprüfen");
                    lizenzfenster = new Registrierung(IsAdmin());
                    lizenzfenster.ShowDialog();
                    return false;
                }

                // Closes the connection of the last context created. Any exception in the block
                // above ends in the database message and a false result.
                allevioContext.Connection.Close();
            }
            catch (Exception e)
            {
                TelrobexLogger.showMessage("keine gültige Datenbank zugeordnet: " + e.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates the local activation and deletes the stored keys through DeleteKeys when it is
        /// an evaluation with a non-empty key and EvaluationRemainingDays is -1. The values
        /// returned by ref are ignored.
        /// </summary>
        private static void lokaleDatenBankBereinigen()
        {
            var lv = new QLM.LicenseValidator();
            bool lol = true;
            string openString = string.Empty;

            lv.ValidateLicenseAtStartup(Environment.MachineName, ref lol, ref openString);
            string akivatioKey = lv.ActivationKey.Replace("-", string.Empty).ToUpper();
            if (akivatioKey != string.Empty && lv.EvaluationRemainingDays == -1 && lv.IsEvaluation)
            {
                lv.QlmLicense.DeleteKeys();
            }
        }

        /// <summary>
        /// Uses the flags of the locally activated key (lizenzInfo) and a second validator
        /// (lizenzInfo2), which is reloaded with each stored key, to delete rows that do not fit
        /// the activated key.
        /// </summary>
        private static void datenBankBereinigen(ALLEVIO_SQL_DatabaseEntities allevioContext)
        {
            bool mitOnline = true;
            string offlineString = string.Empty;
            string wahrLizenz = string.Empty;

            var lizenzInfo = new QLM.LicenseValidator();

            lizenzInfo.ValidateLicenseAtStartup(Environment.MachineName, ref mitOnline, ref offlineString);
            int mitMenschen = lizenzInfo.QlmLicense.NumberOfLicenses;
            bool istLiNetz = lizenzInfo.QlmLicense.IsFeatureEnabledEx(1, 16);      // Prüfung für NetzwerkLizenz
            bool istGV = lizenzInfo.QlmLicense.IsFeatureEnabledEx(1, 8);      // Prüfung für GVLizenz
            bool istCSS = lizenzInfo.QlmLicense.IsFeatureEnabledEx(1, 2);
            string vorhandeneLizenz = lizenzInfo.ActivationKey.Replace("-", string.Empty);

            string computerName = Environment.GetEnvironmentVariable("COMPUTERNAME");

            var lizenzInfo2 = new QLM.LicenseValidator();
            QlmLicenseLib.QlmLicense QlmLicense = lizenzInfo2.QlmLicense;
            // When the activated key has bit 2 set, every stored row whose key lacks bit 2 is
            // deleted. The deletions are saved before the second pass starts.
            if (istCSS)
            {
                var lizenzGevonDatenbank = allevioContext.Registrierungsinformation.ToList();
                foreach (Registrierungsinformation lizenz in lizenzGevonDatenbank)
                {
                    wahrLizenz = Cryptography.DecryptString(lizenz.Lizenz_Schluessel);
                    //Check if License is a valid License

                    QlmLicense.ValidateLicenseEx(wahrLizenz, computerName);

                    if (!QlmLicense.IsFeatureEnabledEx(1, 2))
                    {
                        allevioContext.Registrierungsinformation.DeleteObject(lizenz);
                    }

                }
            }
            allevioContext.SaveChanges();

            // The second pass loops over a ToList snapshot, so rows can be marked deleted while
            // the loop runs.
            if (allevioContext.Registrierungsinformation.Any())
            {
                // A valid decrypted key is one or more groups of five characters followed by a
                // hyphen, then a last group of five to nine characters. The characters are digits
                // or upper-case letters other than O. Rows that fail the pattern, or whose
                // decryption throws, are deleted.
                var regex = new Regex("^([ABCDEFGHIJKLMNPQRSTUVWXYZ0-9]{5}-)+[ABCDEFGHIJKLMNPQRSTUVWXYZ0-9]{5,9}$");
                foreach (Registrierungsinformation ri in allevioContext.Registrierungsinformation.ToList())
                {
                    try
                    {
                        wahrLizenz = Cryptography.DecryptString(ri.Lizenz_Schluessel);
                        if (!regex.IsMatch(wahrLizenz))
                        {
                            allevioContext.Registrierungsinformation.DeleteObject(ri);
                            continue;
                        }
                    }
                    catch
                    {
                        allevioContext.Registrierungsinformation.DeleteObject(ri);
                        continue;
                    }

                    // Normalised the same way as the keys it is compared with below.
                    wahrLizenz = wahrLizenz.Replace("-", string.Empty).ToUpper();
                    int fehlerZaehler = 0;
                    // fehlerZaehler counts the rows whose normalised key equals that of ri,
                    // including ri itself.
                    foreach (Registrierungsinformation ri1 
                        in allevioContext.Registrierungsinformation)
                    {
                        var key = Cryptography.DecryptString(ri1.Lizenz_Schluessel).Replace("-", string.Empty).ToUpper();
                        if (key == wahrLizenz)
                        {
                            fehlerZaehler++;
                        }
                    }

                    // The expiry date comes from lizenzInfo2, which holds the key it last
                    // validated, not from ri. It is converted through its string form.
                    var expiryDate = QlmLicense.ExpiryDate;
                    var expiryDateTime = DateTime.Parse(expiryDate.ToString());
                    var nowDate = DateTime.Now;
                    // A row is deleted when that date is before today, unless it equals the one
                    // fixed date this test excludes.
                    if ((expiryDateTime.Date < nowDate.Date) && (expiryDateTime.Date != DateTime.Parse("30.12.1899 00:00:00")))
                    {
                        allevioContext.Registrierungsinformation.DeleteObject(ri);
                    }
                    else if (istLiNetz == false)
                    {
                        if (vorhandeneLizenz == wahrLizenz)
                        {
                            if (fehlerZaehler != 1)
                            {
                                allevioContext.Registrierungsinformation.DeleteObject(ri);
                            }
                        }
                    }
                    else
                    {
                        // For a network key, rows holding the activated key are deleted when their
                        // count differs from NumberOfLicenses. Example: with 3 seats, 3 rows are
                        // kept and 2 rows are deleted.
                        if ((vorhandeneLizenz == wahrLizenz) && (mitMenschen != fehlerZaehler))
                        {
                            allevioContext.Registrierungsinformation.DeleteObject(ri);
                        }
                    }
                }
                // All deletions from the second pass are written in a single save.
                allevioContext.SaveChanges();
            }
         
        }
        /// <summary>
        /// Überprüft ob sich aus der Datenbank eine benutzergebundene Lizenz holen lässt (fals vorhanden)
        /// </summary>
        private static bool benutzergebundeneLizenzSuchen(string computername, string username, ALLEVIO_SQL_DatabaseEntities allevioContext, out int? lizenz_ID)
        {
            // Rows are taken in this order: a row already bound to this computer and user, then a
            // fully free row, then the row with the oldest timestamp that is more than two minutes
            // old, which is taken from its previous holder. Returns true only in the first case.
            lizenz_ID = null;
            bool gefunden = false;

            var lizenzBereitsvorhanden = allevioContext.Registrierungsinformation.Where(lizenz => lizenz.Computername == computername && lizenz.Windowsuser == username)
                .FirstOrDefault();

            var freieLizenz = allevioContext.Registrierungsinformation.Where(lizenz => lizenz.Computername == "" && lizenz.Windowsuser == "")
                .FirstOrDefault();

            //Die Lizenz muss bei anderen Gründen zurückgesetzt werden, die Rückstellung soll auf zwei Minuten abläufen
            var timeZeitzoneIndependentTime = allevioContext.CreateQuery<DateTime>("CurrentDateTime()").AsEnumerable().First();
            // The time comes from the database's CurrentDateTime(), so the cutoff uses the server
            // clock. Example: server time 10:05 gives a cutoff of 10:03; a row stamped 10:02 can
            // be taken, a row stamped 10:04 cannot.
            var vorZweiMinuten = timeZeitzoneIndependentTime.AddMinutes(-2);
            var sucheLeereBenutzeranzahl = allevioContext.Registrierungsinformation.Where(r => r.Zeitstempel < vorZweiMinuten)
                                     .OrderBy(r => r.Zeitstempel).FirstOrDefault();
           
            
            

            if (lizenzBereitsvorhanden != null)
            {
                // Refreshing the timestamp keeps the row out of the reclaim query for the next two
                // minutes.
                lizenzBereitsvorhanden.Zeitstempel = allevioContext.CreateQuery<DateTime>("CurrentDateTime()").AsEnumerable().First();
                lizenz_ID = lizenzBereitsvorhanden.Lizenz_ID;
                gefunden = true;
            }
            else if (freieLizenz != null)
            {
                // Binding computer and user to the free row makes it the first choice for this
                // pair on later calls.
                freieLizenz.Computername = computername;
                freieLizenz.Windowsuser = username;
                lizenz_ID = freieLizenz.Lizenz_ID;
                freieLizenz.Zeitstempel = allevioContext.CreateQuery<DateTime>("CurrentDateTime()").AsEnumerable().First();
            }
            else if (sucheLeereBenutzeranzahl != null)
            {
                // Taking the oldest stale row overwrites the previous computer and user, and a new
                // timestamp protects it again.
                sucheLeereBenutzeranzahl.Computername = computername;
                sucheLeereBenutzeranzahl.Windowsuser = username;
                lizenz_ID = sucheLeereBenutzeranzahl.Lizenz_ID;
                sucheLeereBenutzeranzahl.Zeitstempel = allevioContext.CreateQuery<DateTime>("CurrentDateTime()").AsEnumerable().First();
            }
            // If no row is found, lizenz_ID stays null and no row is changed.
            allevioContext.SaveChanges();
            return gefunden;
        }
    }
}
