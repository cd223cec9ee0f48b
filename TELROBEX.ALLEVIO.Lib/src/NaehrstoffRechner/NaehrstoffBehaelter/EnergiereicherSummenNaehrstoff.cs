/*
 * Extends the summed nutrient so the part of its amount not covered by sub-nutrients also carries
 * energy, at a fixed rate per gram. Changing that rate asks the parent container to recompute
 * energy.
 */
using TELROBEX.ALLEVIO.Lib.NaehrstoffRechner.Naehrstoffe;

namespace TELROBEX.ALLEVIO.Lib.NaehrstoffRechner.NaehrstoffBehaelter
{
    public class EnergiereicherSummenNaehrstoff : SummenNaehrstoff
    {
        private double jouleProGramm;

        public EnergiereicherSummenNaehrstoff(NaehrstoffDaten daten, INaehrstoffBehaelter behaelter, double jouleProGramm)
            : base(daten, behaelter)
        {
            this.JouleProGramm = jouleProGramm;
        }

        public override double Energie
        {
            get
            {
                // Only a positive remainder adds energy, e.g. 10 J/g and 3 g remainder add 30 J on
                // top of base.Energie.
                if (UnspezifizierteMenge > 0)

                    return base.Energie + EnergieEinheit.aus(TELROBEX.ALLEVIO.Lib.Einheiten.Joule.Instanz , this.JouleProGramm) * Einheiten.Gramm.Instanz.aus(this.Einheit, this.UnspezifizierteMenge);
                else
                    return base.Energie;
            }
            
        }

        public virtual double JouleProGramm
        {
            get { return jouleProGramm; }

            protected set
            {
                jouleProGramm = value;

                // The constructor also assigns through this setter, so the parent is notified at
                // creation if the base already set Behaelter.
                if (this.Behaelter != null)
                    this.Behaelter.energieNeuberechnen();
            }
        }
    }

}
