// Stand-in for the licence server's validator class (QLM.LicenseValidator), which can't be had
// here. It always refuses: ValidateLicenseAtStartup answers "not valid" for every key.
namespace QLM
{
    public class LicenseValidator
    {
        private readonly QlmLicenseLib.QlmLicense qlmLicense = new QlmLicenseLib.QlmLicense();

        public QlmLicenseLib.QlmLicense QlmLicense
        {
            get { return qlmLicense; }
        }

        public string ActivationKey
        {
            get
            {
                string schluessel = string.Empty, computerSchluessel = string.Empty;
                qlmLicense.ReadKeys(ref schluessel, ref computerSchluessel);
                return schluessel;
            }
        }

        public string ComputerKey
        {
            get
            {
                string schluessel = string.Empty, computerSchluessel = string.Empty;
                qlmLicense.ReadKeys(ref schluessel, ref computerSchluessel);
                return computerSchluessel;
            }
        }

        public bool IsEvaluation
        {
            get { return false; }
        }

        public int EvaluationRemainingDays
        {
            get { return 0; }
        }

        /// <summary>
        /// Validates the stored key for this computer. needsActivation is set, since no key is
        /// ever activated; the answer is always false.
        /// </summary>
        public bool ValidateLicenseAtStartup(string computerId, ref bool needsActivation, ref string errorMessage)
        {
            needsActivation = true;
            errorMessage = "Keine gültige Lizenz.";
            return false;
        }
    }
}
