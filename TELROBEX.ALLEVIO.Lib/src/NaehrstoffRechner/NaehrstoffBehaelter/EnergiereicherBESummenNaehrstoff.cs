using TELROBEX.ALLEVIO.Lib;
using TELROBEX.ALLEVIO.Lib.Einheiten;
using TELROBEX.ALLEVIO.Lib.NaehrstoffRechner;

namespace TELROBEX.ALLEVIO.Lib.NaehrstoffRechner.NaehrstoffBehaelter
{
    /// <summary>
    /// Verwendung für Unspezifizierte Mengen-Lebensmittel oder Mahlzeiten, die auch BE beinhalten
    /// </summary>
    public class EnergiereicherBESummenNaehrstoff : EnergiereicherSummenNaehrstoff
    {
        /// <summary>
        /// Bread exchange units per gram, applied only to the unspecified amount; the fixed part
        /// comes from the base class.
        /// </summary>
        private double broteinheitenProGramm;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="daten">Refernz auf die Nährstoff-Daten</param>
        /// <param name="behaelter">Referenz auf den Nährstoff-Behälter</param>
        /// <param name="jouleProGramm">Brutto-Joule-Wert</param>
        /// <param name="broteinheitenProGramm">Broteinheiten-Wert</param>
        public EnergiereicherBESummenNaehrstoff(NaehrstoffDaten daten, INaehrstoffBehaelter behaelter, double jouleProGramm, double broteinheitenProGramm) :
            base(daten, behaelter, jouleProGramm)
        {
            BEProGramm = broteinheitenProGramm;
        }

        public override double Broteinheiten
        {
            get
            {
                // Only a positive unspecified amount adds anything; zero or negative leaves the
                // base total. Example: 0.05 BE per gram with 200 g unspecified adds 10 BE.
                return (UnspezifizierteMenge > 0) ? (base.Broteinheiten + BEProGramm *
                    Gramm.Instanz.aus(Einheit, UnspezifizierteMenge)) : base.Broteinheiten;
            }
        }

        /// <summary>
        /// Gibt den Wert der Brutto-Broteinheiten zurueck oder setzt ihn
        /// </summary>
        public virtual double BEProGramm
        {
            get
            {
                return broteinheitenProGramm;
            }
            protected set
            {
                this.broteinheitenProGramm = value;
                // The setter runs from the constructor too, possibly before a container is
                // attached, so a null container is skipped.
                if (this.Behaelter != null)
                {
                    // The container must recalculate whenever the per-gram value changes,
                    // otherwise its cached totals go stale.
                    this.Behaelter.broteinheitenNeuberechnen();
                }
            }
        }
    }

}
