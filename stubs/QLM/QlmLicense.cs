// Stand-in for the licence server's client library (QlmLicenseLib.QlmLicense), which can't be had
// here. It always refuses: no key validates, no feature is enabled, and a stored key stays invalid.
using System;

namespace QlmLicenseLib
{
    public class QlmLicense
    {
        private static string gespeicherterSchluessel = string.Empty;
        private static string gespeicherterComputerSchluessel = string.Empty;

        public int NumberOfLicenses
        {
            get { return 0; }
        }

        public int DaysLeft
        {
            get { return 0; }
        }

        public DateTime ExpiryDate
        {
            get { return DateTime.MinValue; }
        }

        /// <summary>Validates a key for a computer: the stand-in refuses every key.</summary>
        public void ValidateLicenseEx(string activationKey, string computerId)
        {
        }

        public bool IsFeatureEnabledEx(int featureSet, int feature)
        {
            return false;
        }

        /// <summary>Keeps the keys for ReadKeys during this run; they never validate.</summary>
        public void StoreKeys(string activationKey, string computerKey)
        {
            gespeicherterSchluessel = activationKey ?? string.Empty;
            gespeicherterComputerSchluessel = computerKey ?? string.Empty;
        }

        public void ReadKeys(ref string activationKey, ref string computerKey)
        {
            activationKey = gespeicherterSchluessel;
            computerKey = gespeicherterComputerSchluessel;
        }

        public void DeleteKeys()
        {
            gespeicherterSchluessel = string.Empty;
            gespeicherterComputerSchluessel = string.Empty;
        }
    }
}
