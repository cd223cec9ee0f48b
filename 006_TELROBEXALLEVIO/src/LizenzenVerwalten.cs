/*
 * Manages QLM software licenses for this program and tracks which computers and Windows users hold
 * them, using the Registrierungsinformation table, where every row stores an encrypted activation
 * key. Activation first stores and validates the key through the shared LicenseValidator, then
 * reads the key's feature flags. Depending on those flags it either creates one placeholder row
 * per licensed seat (network version) or one row for this computer (standalone). Conflicts such as
 * no free seat, a key already in use elsewhere, or a mix of editions show a message, delete the
 * locally stored keys and end the process. Removal deletes all rows of a key and can also delete
 * the local key.
 */
using System;
using Microsoft.Win32;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using System.Data.Entity.Core.Objects;
using System.Security.Cryptography;
using System.Security.Principal;
using TELROBEX.ALLEVIO.TELROBEXSystem;
using TELROBEX.Secure.Access;
using QLM;
using QlmLicenseLib;

namespace TELROBEX.ALLEVIO
{
    /// <summary>
    /// Holds one LicenseValidator and one database context, both reused by its methods; each public
    /// operation creates a fresh context before it reads seat counts.
    /// </summary>
    class LizenzenVerwalten
    {
        /// <summary>
        /// Shared validator: lizenzAktiviren stores the key into it, and
        /// leseSchluesseleigenschaften then reads the activation key, computer key and feature
        /// flags from this same instance.
        /// </summary>
        public LicenseValidator lv = new LicenseValidator();
        /// <summary>
        /// Result codes for lizenzEntfernen.
        /// </summary>
        public enum Status {
            L_kein_Fehler = 0,
            L_keine_weitere_Lizenz_vorhanden = 1
        }

        /// <summary>
        /// Validates the locally stored license against this machine name and returns its
        /// activation key, or an empty string if validation fails; the server failure flag and
        /// error message are not evaluated here.
        /// </summary>
        public string localeLizenz()
        {
            string errorMessage = string.Empty;
            bool serverFailure = true;
            bool valid = lv.ValidateLicenseAtStartup(Environment.MachineName, ref serverFailure,ref errorMessage);
            
            if(valid)
            {
                return lv.ActivationKey;
            }

            return string.Empty;        
        }

        /// <summary>
        /// Replaced by a new context at the start of lizenzAktiviren, again inside
        /// leseSchluesseleigenschaften, and in lizenzEntfernen, so pending changes never carry over
        /// between operations.
        /// </summary>
        private ALLEVIO_SQL_DatabaseEntities contextRegistrierung;

        /// <summary>
        /// Aktiviert eine Lizenz und prüft, ob noch eine Lizenz in der Datenbank frei ist. (Je nachdem ob netzwerkbasiert oder nicht).
        /// </summary>
        /// <param name="activationKey">Der zu aktivierende Lizenzschlüssel.</param>
        /// <returns>True, wenn die Aktivierung erfolgreich war und eine Lizenz frei ist.</returns>
        public bool lizenzAktiviren(string activationKey, out string nachricht)
        {
            contextRegistrierung = ALLEVIO_SQL_DatabaseEntities.New();
            // An empty computer key is stored together with the activation key, so validation must
            // work from the activation key alone.
            string computerKey=string.Empty;

            lv.QlmLicense.StoreKeys(activationKey, computerKey);
            bool serverFailure = true;
            nachricht = string.Empty;
            serverFailure = true;
            nachricht = string.Empty;
            // nachricht receives the validator's error text, which the caller can show when false
            // is returned.
            bool valid = lv.ValidateLicenseAtStartup(Environment.MachineName, ref serverFailure, ref nachricht);
            
            // A server failure counts as a failed activation even when the key itself would be
            // valid, so no database rows are written in that case.
            if(serverFailure || valid==false)
            {
                return false;
            }

            // The database check can also end the whole process through Environment.Exit when no
            // seat is free or the editions conflict, so a false return is not the only failure
            // path.
            if (leseSchluesseleigenschaften(lv))
                return true;

            return false;
        }

        /// <summary>
        /// Returns lizenzEingetragen, which becomes true only after network seats were saved or a
        /// new standalone row was added; a key that is already registered for this computer yields
        /// false.
        /// </summary>
        private bool leseSchluesseleigenschaften(LicenseValidator lv)
        {
            bool serverFailure=true;
            string errorMessage=string.Empty;
            bool lizenzEingetragen = false;
            bool lizenzBelegt = false;

            serverFailure = true;
            errorMessage = string.Empty;

            // Validates once more so that the feature flags and key properties read below reflect
            // the key just stored; the result of this call is ignored.
            lv.ValidateLicenseAtStartup(Environment.MachineName, ref serverFailure, ref errorMessage);
            contextRegistrierung = ALLEVIO_SQL_DatabaseEntities.New();
            LicenseValidator l = lv;
            int numberOfLicenses=l.QlmLicense.NumberOfLicenses;
            int daysLeft = l.QlmLicense.DaysLeft;


            System.DateTime expiryDate = l.QlmLicense.ExpiryDate;

            // Each feature from 1 to 64 is queried twice, so the array index for a feature value
            // is not simply its bit position: index 2 is feature 2, index 6 is feature 8, index 8
            // is feature 16 and index 14 is feature 128.
            bool[] probefeature = { l.QlmLicense.IsFeatureEnabledEx(1, 1), l.QlmLicense.IsFeatureEnabledEx(1, 1),
                                l.QlmLicense.IsFeatureEnabledEx(1, 2),l.QlmLicense.IsFeatureEnabledEx(1, 2),
                                l.QlmLicense.IsFeatureEnabledEx(1, 4),l.QlmLicense.IsFeatureEnabledEx(1, 4),
                                l.QlmLicense.IsFeatureEnabledEx(1,8), l.QlmLicense.IsFeatureEnabledEx(1,8),
                                l.QlmLicense.IsFeatureEnabledEx(1,16), l.QlmLicense.IsFeatureEnabledEx(1,16),
                                l.QlmLicense.IsFeatureEnabledEx(1,32), l.QlmLicense.IsFeatureEnabledEx(1,32),
                                l.QlmLicense.IsFeatureEnabledEx(1,64), l.QlmLicense.IsFeatureEnabledEx(1,64),
                                l.QlmLicense.IsFeatureEnabledEx(1,128)};

            // Flags taken from the array: feature 2 user binding, feature 8 kitchen planner
            // edition, feature 16 network version, feature 128 nutrition counselling.
            bool benutzergebunden = probefeature[2];
            bool enabledKuechenplaner = probefeature[6];
            bool netzversion = probefeature[8];
            bool ernaehrungsberatung = probefeature[14];
            bool lizenzAnzahlueberschreitung = false;

            string activationKey = l.ActivationKey;
            string computerKey = l.ComputerKey;
            // Rows store the key only in encrypted form; comparisons below decrypt every row and
            // compare it with the plain activation key.
            string verschluesselterLizenzschluessel = Cryptography.EncryptString(activationKey);
            string computername = Environment.MachineName;
            string decryptedKey = string.Empty;

            //Wenn die Lizenz als Netzversion verwendet wird, dann muss für jede Lizenz ein Datensatz in der Datenbank eingetragen werden.
            if (netzversion)
            {
                // Counts the rows already registered for this key so that only the missing seats
                // are added.
                int lizenzVorhanden = 0;
                foreach (Registrierungsinformation lizenz in contextRegistrierung.Registrierungsinformation)
                {
                    decryptedKey = Cryptography.DecryptString(lizenz.Lizenz_Schluessel);
                    if (activationKey == decryptedKey)
                    {
                        lizenzVorhanden++;
                    }
                }

                if(lizenzVorhanden < numberOfLicenses)
                {
                    // Tops the table up to the licensed seat count, for example 5 licenses with 2
                    // existing rows adds rows for seats 3, 4 and 5. New rows have no computer name
                    // and a timestamp in 1900, so the two-minute check in
                    // benutzergebundeneLizenzSuchen treats them as free.
                    for(int i = lizenzVorhanden + 1; i <= numberOfLicenses; i++)
                    {
                        Registrierungsinformation r = new Registrierungsinformation 
                        {
                                Lizenz_Schluessel = verschluesselterLizenzschluessel,
                                Benutzeranzahl = 1,
                                Computername = "",
                                Windowsuser = "",
                                Zeitstempel = new DateTime(1900,1,1)
                        };
                        contextRegistrierung.Registrierungsinformation.AddObject(r);
                    }
                }

                try
                {
                    // Saving here marks the key as registered; on failure the error is logged and
                    // false is returned before any seat assignment happens.
                    contextRegistrierung.SaveChanges();
                    lizenzEingetragen = true;
                }
                catch (Exception e)
                {
                    BrivoFen.TelrobexLogger.showMessage("Beim Eintragen des Lizenzschlüssels ist ein Fehler aufgetreten! " + e.Message);
                    return lizenzEingetragen;
                }
            }

            if (benutzergebunden)
            {
                // Holds true when benutzergebundeneLizenzSuchen refreshed or claimed a row for
                // this computer and Windows user; the name is used as it stands.
                lizenzAnzahlueberschreitung = benutzergebundeneLizenzSuchen(Environment.MachineName, WindowsIdentity.GetCurrent().Name, DateTime.Now, contextRegistrierung);
            }

            int anzahlNetzclient = 0;
            int anzahlClientlizenz = 0;
            // The first row in the table defines which edition this database already uses; with an
            // empty table both counters stay 0 and the edition check below passes.
            Registrierungsinformation dsfirst = contextRegistrierung.Registrierungsinformation.FirstOrDefault();
            if (dsfirst != null)
            {
                bool enabled_client = false;
                decryptedKey = Cryptography.DecryptString(dsfirst.Lizenz_Schluessel);
                computername = Environment.GetEnvironmentVariable("COMPUTERNAME");
                LicenseValidator validatormyclient = new LicenseValidator();
                QlmLicense l2 = lv.QlmLicense;
                // Validates the key decrypted from that first row so that its feature 8 flag, the
                // kitchen planner edition, can be compared with the current key.
                l2.ValidateLicenseEx(decryptedKey, computername);
                enabled_client = l2.IsFeatureEnabledEx(1, 8);
                if (enabled_client == true) { anzahlNetzclient = 1; }
                else { anzahlClientlizenz = 1; }
            }
            // Proceeds only if the stored key and the new key agree on feature 8. For example, a
            // kitchen planner key against a first row whose key lacks feature 8 sets
            // anzahlClientlizenz to 1, which makes the condition false and leads to the edition
            // conflict exit.
            if ((enabledKuechenplaner && anzahlClientlizenz == 0) || (!enabledKuechenplaner && anzahlNetzclient == 0))
            {
                if (enabledKuechenplaner)
                {
                    TELROBEXSystem.Properties.Settings.Default.Layoutfarbe = "gruen";
                }
                else
                {
                    TELROBEXSystem.Properties.Settings.Default.Layoutfarbe = "blau";
                }
                // The nutrition counselling flag overrides the colour chosen just above, so such a
                // key always gets the blue layout.
                if (ernaehrungsberatung == true)
                {
                    TELROBEXSystem.Properties.Settings.Default.Layoutfarbe = "blau";
                }

                //Wenn keine freie Lizenz in der Datenbank gefunden wurde, muss geprüft werden ob mindestens eine mit dem aktuellem Schlüssel eingetragen ist.
                if (netzversion)
                {
                    // Within each encrypted key the rows are sorted by computer name descending,
                    // so occupied rows come before rows with an empty name.
                    var lizenzenquery = from lizenz in contextRegistrierung.Registrierungsinformation
                                        orderby lizenz.Lizenz_Schluessel, lizenz.Computername descending
                                        select lizenz;
                    foreach (Registrierungsinformation key in lizenzenquery)
                    {
                        decryptedKey = Cryptography.DecryptString(key.Lizenz_Schluessel);

                        // In user-bound mode the decision is made on the first row alone: if a row
                        // was assigned to this user, the seat counts as taken whether or not that
                        // row's key matches; otherwise the keys are deleted and the process ends.
                        if (benutzergebunden == true)
                        {
                            if (lizenzAnzahlueberschreitung == true && activationKey == decryptedKey)
                            {
                                lizenzBelegt = true;
                                break;
                            }
                            if (lizenzAnzahlueberschreitung == true && activationKey != decryptedKey)
                            {
                                lizenzBelegt = true;
                                break;
                            }
                            MessageBox.Show("Keine freie Lizenz für einen weiteren Rechner mehr vorhanden. \nDie Anwendung wird geschlossen.");
                            lv.QlmLicense.DeleteKeys();
                            Environment.Exit(0);
                            break;
                        }
                        else
                        {
                            // Counts the occupied rows of this row's key; the condition on the
                            // decrypted key is evaluated on the client, so it either keeps or
                            // drops all rows.
                            var freieLizenzenquery = from lizenz in contextRegistrierung.Registrierungsinformation
                                                     where lizenz.Computername != string.Empty && lizenz.Lizenz_Schluessel == key.Lizenz_Schluessel && activationKey == decryptedKey
                                                     select lizenz;

                            // This computer already owns a row for the key, so activation is
                            // accepted without changes.
                            if (activationKey == decryptedKey && key.Computername == computername)
                            {
                                lizenzBelegt = true;
                                break;
                            }

                            if (activationKey == decryptedKey && key.Computername == string.Empty)
                            {
                                if (lizenzenquery.Count() == 0)
                                {
                                    key.Computername = "";
                                }

                                lizenzBelegt = true;
                                break;
                            }

                            // Ends the process only when every licensed seat of this key is taken
                            // by some computer; with 3 licenses and 3 named rows the key is
                            // deleted locally.
                            if (activationKey == decryptedKey && key.Computername != string.Empty && numberOfLicenses == freieLizenzenquery.Count())
                            {
                                MessageBox.Show("Keine freie Lizenz für einen weiteren Rechner mehr vorhanden.");
                                lv.QlmLicense.DeleteKeys();
                                Environment.Exit(0);
                                break;
                            }
                        }
                    }
                }
                else //wenn alleinstehende Version.
                {
                    //Alle bisher eingetragenen Computer heraussuchen
                    var computernamenquery = from lizenz in contextRegistrierung.Registrierungsinformation
                                             select lizenz;

                    bool gefunden = false;
                    foreach (Registrierungsinformation lizenz in computernamenquery)
                    {
                        decryptedKey = Cryptography.DecryptString(lizenz.Lizenz_Schluessel);

                        if (activationKey == decryptedKey && lizenz.Computername == computername)
                        {
                            lizenzBelegt = true;
                            break;
                        }

                        // A row of this key without a computer name is accepted as this computer's
                        // seat and stops the search.
                        if (activationKey == decryptedKey && lizenz.Computername == string.Empty)
                        {
                            if (computernamenquery.Count() == 0)
                                lizenz.Computername = computername;
                            lizenzBelegt = true;
                            break;
                        }

                        // The key belongs to another computer: the local keys are deleted and
                        // every row naming this computer is cleared. The loop continues, so
                        // several such rows can trigger the message more than once.
                        if (activationKey == decryptedKey && lizenz.Computername != string.Empty)
                        {
                            MessageBox.Show("Die Lizenz ist schon besetzt!");
                            lv.QlmLicense.DeleteKeys();
                            
                            var schluesselbelegt = from lic in contextRegistrierung.Registrierungsinformation
                                                   where lic.Computername == computername
                                                   select lic;

                            foreach (Registrierungsinformation r in schluesselbelegt)
                            {
                                r.Computername = string.Empty;
                            }
                            gefunden = true;
                        }

                    }
                    
                    // The cleared computer names must be saved before Environment.Exit, because
                    // the final save below is never reached.
                    if (gefunden)
                    {
                        contextRegistrierung.SaveChanges();
                        MessageBox.Show("Die Anwendung wird geschlossen.");
                        Environment.Exit(0);
                    }
                    if (lizenzBelegt == false)
                    {
                        // Standalone registration: one row per computer, with the licensed count
                        // stored in Benutzeranzahl and this machine's name set at once.
                        Registrierungsinformation r = new Registrierungsinformation { Lizenz_Schluessel = verschluesselterLizenzschluessel, 
                                                                                      Benutzeranzahl = numberOfLicenses, 
                                                                                      Computername = Environment.MachineName, 
                                                                                      Windowsuser = "",
                                                                                      Zeitstempel = new DateTime( 1900,1,1)};
                        contextRegistrierung.Registrierungsinformation.AddObject(r);
                        lizenzEingetragen = true;
                    }
                }

              
            }
            else
            {
                // Reached when the stored and the new key differ in the kitchen planner flag; the
                // local key is deleted so the next start does not reuse it.
                MessageBox.Show("Es kann nicht mit zwei verschiedene Versionen (Ernährungsberatung und Gemeinschaftsverpflegung) gleichzeitig gearbeitet werden. Wenn Sie eine andere Version aktivieren möchten, müssen Sie die aktuelle Version deaktivieren.");
                MessageBox.Show("Die Anwendung wird geschlossen.");
                lv.QlmLicense.DeleteKeys();
                Environment.Exit(0);
            }
            try
            {
                // Saves the changes of both the network and the standalone branch; a failure is
                // only logged and does not change the return value.
                contextRegistrierung.SaveChanges();
            }
            catch (Exception e)
            {
                BrivoFen.TelrobexLogger.showMessage("Beim Eintragen des Lizenzschlüssels ist ein Fehler aufgetreten! " + e.Message);
            }

            return lizenzEingetragen;
        }

        /// <summary>
        /// Only an administrator can remove anything; otherwise the method returns at once. erg is
        /// never reassigned, so every path, including after a caught exception, reports
        /// L_kein_Fehler.
        /// </summary>
        public Status lizenzEntfernen(int lizenzID, bool isAdministrator)
        {
            Status erg = Status.L_kein_Fehler;
            contextRegistrierung = ALLEVIO_SQL_DatabaseEntities.New(); // so ist er immer aktuell!!! (Lizenzen werden auf mehreren Rechnern gezählt)
            
            DialogResult result = System.Windows.Forms.DialogResult.No;
            string activationKey = "";

            if (isAdministrator)
            {
                try
                {                    
                    var idquery = from lizenz in contextRegistrierung.Registrierungsinformation
                                  where lizenz.Lizenz_ID == lizenzID
                                  select lizenz;
                    
                    // If no row has this ID, nothing is deleted from the database and
                    // activationKey stays empty for the local comparison below.
                    var schluessel_query = idquery.FirstOrDefault();
                    if (schluessel_query != null)
                    {
                        activationKey = Cryptography.DecryptString(schluessel_query.Lizenz_Schluessel);
                        
                        
                        // Matches rows by their stored encrypted value, which collects every seat
                        // row of the same key.
                        var lizenzenloeschenliste = from lizenz in contextRegistrierung.Registrierungsinformation
                                                    where lizenz.Lizenz_Schluessel == schluessel_query.Lizenz_Schluessel
                                                    select lizenz;

                        var computern = from s in lizenzenloeschenliste
                                        where s.Computername != Environment.MachineName
                                        select s;

                        // Reads the time from the database server rather than the local clock, so
                        // timestamps written by different computers are compared on one clock.
                        DateTime jetzt = contextRegistrierung.CreateQuery<DateTime>("CurrentDateTime()").AsEnumerable().First();
                        DateTime vorZweiMinuten = jetzt.AddMinutes(-2);



                        // A row stamped within the last two minutes counts as in use; for example
                        // at 10:00 a row stamped 9:59 is active and one stamped 9:57 is not.
                        var lizenzenwennvorhandenquery = from r in contextRegistrierung.Registrierungsinformation
                                                         where r.Zeitstempel >= vorZweiMinuten
                                                         select r;

                        var vorhanden = lizenzenwennvorhandenquery.Where(lizenz => lizenz.Computername != Environment.MachineName && lizenz.Lizenz_Schluessel == schluessel_query.Lizenz_Schluessel);
                        // Other computers still use the key, so the administrator is warned;
                        // answering No here still goes on to the local check, while No in the
                        // other case returns at once.
                        if (vorhanden.Any())
                        {
                            result = MessageBox.Show("Derzeit werden Lizenzen mit diesem Schlüssel auf anderen Rechnern verwendet, soll die Lizenz dennoch vollständig entfernt werden?", "Lizenz entfernen", MessageBoxButtons.YesNo);
                        }
                        else
                        {
                            result = MessageBox.Show("Soll die Lizenz vollständig entfernt werden?", "Lizenz entfernen", MessageBoxButtons.YesNo);
                            if(result != System.Windows.Forms.DialogResult.Yes)
                            {
                                return erg;
                            }
                        }

                        if (result == System.Windows.Forms.DialogResult.Yes)
                        {
                            // Deletes every seat row of the key, not just the selected ID, and
                            // saves them together.
                            foreach (Registrierungsinformation lizenz in lizenzenloeschenliste)
                            {
                                contextRegistrierung.Registrierungsinformation.DeleteObject(lizenz);
                            }
                            contextRegistrierung.SaveChanges();
                        }
                    }

                    //Falls es die gerade aktive Lizenz ist, soll sie ebenfalls auf dem lokalen Computer gelöscht werden.
                    LicenseValidator validatordel = new LicenseValidator();
                    string key = "";
                    string compkey = "";
                    validatordel.QlmLicense.ReadKeys(ref key, ref compkey);
                    // Dashes and letter case are ignored, so a stored key "ab-cd" matches "ABCD".
                    if (key.Replace("-", string.Empty).ToUpper() == activationKey.Replace("-", string.Empty).ToUpper()) //Wenn die gerade gelöschte Lizenz gerade verwendet wird
                    {
                        // If full removal was declined, the administrator can still remove the key
                        // only locally, but only when the selected row belongs to this computer.
                        if (result != DialogResult.Yes && schluessel_query.Computername == Environment.MachineName)
                        {
                            result = MessageBox.Show("Soll die Lizenz nur lokal auf dem eigenen Rechner entfernt werden?", "Lizenz entfernen", MessageBoxButtons.YesNo);
                        }
                        if (result == System.Windows.Forms.DialogResult.Yes)
                        {
                            // Without the local key the program cannot keep running licensed, so
                            // the application is asked to close after the message.
                            validatordel.QlmLicense.DeleteKeys(); //löscht lokal den verwendeten Schlüssel raus.

                            MessageBox.Show("Die Anwendung wird geschlossen");
                            Application.Exit();
                        }
                    }
                }
                catch (Exception e)
                {
                    BrivoFen.TelrobexLogger.showMessage("Der Schlüssel konnte nicht entfernt werden: " + e.Message);
                    return Status.L_kein_Fehler;
                }
                return erg;
            }
            return Status.L_kein_Fehler;
        }

        /// <summary>
        /// Assigns this computer and Windows user to a row and returns true if a row was refreshed
        /// or claimed. Rows are not filtered by license key, so rows of any key can be taken. The
        /// zeitstempel argument is not used; the database server time is used instead.
        /// </summary>
        private static bool benutzergebundeneLizenzSuchen(string computername, string username, DateTime zeitstempel, ALLEVIO_SQL_DatabaseEntities allevioContext)
        {
            bool benutzereintragezuweisen = false;
            // The two-minute limit separates active seats from stale ones, using the database
            // clock as in lizenzEntfernen.
            DateTime jetzt = allevioContext.CreateQuery<DateTime>("CurrentDateTime()").AsEnumerable().First();
            DateTime vorZweiMinuten = jetzt.AddMinutes(-2);

            //Alten Eintrag mit selben Rechner und Benutzer rausholen
            var alterDatensatz = (from lizenz in allevioContext.Registrierungsinformation
                                  where lizenz.Computername == computername && lizenz.Windowsuser == username
                                  select lizenz).FirstOrDefault();

            //passende freie Lizenz suchen
            var freiePassendeLizenz = from r in allevioContext.Registrierungsinformation
                                      where r.Zeitstempel < vorZweiMinuten
                                      orderby r.Zeitstempel
                                      select r;
            // Oldest row not refreshed within two minutes, whether it has a computer name or not.
            var eineFreieLizenz = freiePassendeLizenz.FirstOrDefault();

            var freieUnpassendeLizenz = from r in allevioContext.Registrierungsinformation
                                        where r.Zeitstempel < vorZweiMinuten
                                        orderby r.Zeitstempel
                                        select r;
            // Oldest stale row that has never been given a computer name.
            var freieLizenz = freieUnpassendeLizenz.Where(lizenz => lizenz.Computername == "").FirstOrDefault();

            //Wenn es von der selben Lizenz noch einen vorhandenen Eintrag gibt, Zeitstempel aktualisieren
            if (alterDatensatz != null)
            {
                alterDatensatz.Zeitstempel = jetzt;
                benutzereintragezuweisen = true;
            }
            else if (freieLizenz != null) //Gibt es noch freie Lizenz?
            {
                freieLizenz.Computername = computername;
                freieLizenz.Windowsuser = username;
                freieLizenz.Zeitstempel = jetzt;
                benutzereintragezuweisen = true;
            }
            else if (eineFreieLizenz != null) //Gibt es noch freie Lizenz, auch die schon besetzt waren die frei sind?
            {
                eineFreieLizenz.Computername = computername;
                eineFreieLizenz.Windowsuser = username;
                eineFreieLizenz.Zeitstempel = jetzt;
                benutzereintragezuweisen = true;
            }

            // Saves in every case, also when no row was assigned and there is nothing to write.
            allevioContext.SaveChanges();
            return benutzereintragezuweisen;
        }
    }


}
