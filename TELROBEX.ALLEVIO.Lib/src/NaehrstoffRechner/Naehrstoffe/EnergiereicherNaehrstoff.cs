/*
 * A nutrient whose energy comes from a fixed joules-per-gram value instead of the two factors of
 * the base class, which is why 1.0 is passed for both. Changing Menge or JouleProGramm asks the
 * container, when one is present, to recompute energy.
 */
using TELROBEX.ALLEVIO.Lib.NaehrstoffRechner.NaehrstoffBehaelter;
using TELROBEX.ALLEVIO.Lib.Einheiten;

namespace TELROBEX.ALLEVIO.Lib.NaehrstoffRechner.Naehrstoffe
{
    public class EnergiereicherNaehrstoff : Naehrstoff
    {
        private double jouleProGramm;

        public EnergiereicherNaehrstoff(NaehrstoffDaten daten, INaehrstoffBehaelter behaelter, double jouleProGramm)
            : base(daten, behaelter, 1.0, 1.0) //Diese Werte sind eh egal, da Energie hier nicht aus diesen Werten berechnet wird
        {
            JouleProGramm = jouleProGramm;
        }

        public override double Menge
        {
            get
            {
                return base.Menge;
            }
            set
            {
                base.Menge = value;

                if (Behaelter != null)
                {
                    Behaelter.energieNeuberechnen();
                }
            }
        }

        public override double Energie
        {
            get
            {
                // Converts the per-gram value from Joule into the nutrient's EnergieEinheit and
                // the amount into grams, then multiplies the two. For example, 250 g at 20 units
                // per gram gives 5000.
                return EnergieEinheit.aus(Einheiten.Joule.Instanz, JouleProGramm) * Einheiten.Gramm.Instanz.aus(Einheit, Menge);
            }
        }

        public virtual double JouleProGramm
        {
            get
            {
                return jouleProGramm;
            }
            protected set
            {
                jouleProGramm = value;

                if (Behaelter != null)
                {
                    Behaelter.energieNeuberechnen();
                }
            }
        }
    }
}
