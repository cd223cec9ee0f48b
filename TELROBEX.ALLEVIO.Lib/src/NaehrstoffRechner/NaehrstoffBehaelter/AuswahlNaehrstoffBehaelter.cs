/*
 * Sums sub-nutrients like its base, but treats only the largest one as the active nutrient. Each
 * quantity recalculation reselects it and sets UntergeordneteMenge to its amount. Energy is the
 * active nutrient's energy plus the energy of the unspecified remainder, both in EnergieEinheit.
 */
using TELROBEX.ALLEVIO.Lib.NaehrstoffRechner.Naehrstoffe;

namespace TELROBEX.ALLEVIO.Lib.NaehrstoffRechner.NaehrstoffBehaelter
{
    public class AuswahlNaehrstoffBehaelter : EnergiereicherSummenNaehrstoff
    {
        private INaehrstoff aktiverNaehrstoff;

        public AuswahlNaehrstoffBehaelter(NaehrstoffDaten daten, INaehrstoffBehaelter behaelter, double jouleProGramm)
            : base(daten, behaelter, jouleProGramm)
        {
        }

        public INaehrstoff AktiverNaehrstoff
        {
            get { return aktiverNaehrstoff;}
        }

        public override double Energie
        {
            get
            {
                if(aktiverNaehrstoff == null)
                    return UnspezifizierteEnergie;
                
                // With an active nutrient, its energy is converted from its own unit into
                // EnergieEinheit and added to the remainder's energy.
                return this.EnergieEinheit.aus(aktiverNaehrstoff.Einheit ,aktiverNaehrstoff.Energie) 
                    + this.UnspezifizierteEnergie;
            }
        }

        public override double UnspezifizierteEnergie
        {
            get
            {
                    // Grams of unspecified amount times JouleProGramm gives joules, then
                    // converted, e.g. 3 g at 10 J/g yields 30 J.
                    return this.EnergieEinheit.aus(Einheiten.Joule.Instanz , 
                        Einheiten.Gramm.Instanz.aus(this.Einheit, UnspezifizierteMenge) * JouleProGramm);
            }
        }

        public override void mengeNeuberechnen()
        {   
            base.mengeNeuberechnen();
            
            // Runs after the base recalculation so the selection sees updated child amounts.
            bestimmeAktivenNaehrstoff(); 
        }

        public override void energieNeuberechnen()
        {
            base.energieNeuberechnen();         
        }

        private void bestimmeAktivenNaehrstoff()
        {
            UntergeordneteMenge = 0;
            aktiverNaehrstoff = null;

            foreach (var item in this)
            {
                // Compares Menge times MengenFaktor in the active nutrient's unit: 2 g beats 1500
                // mg (1.5 g). The strict < keeps the first enumerated one on a tie.
                if (aktiverNaehrstoff == null || aktiverNaehrstoff.Menge * aktiverNaehrstoff.MengenFaktor < aktiverNaehrstoff.Einheit.aus(item.Value.Einheit, item.Value.Menge * item.Value.MengenFaktor))
                {
                    aktiverNaehrstoff = item.Value;
                }
            }

            // With no children, aktiverNaehrstoff stays null and UntergeordneteMenge stays 0.
            if (aktiverNaehrstoff != null)
                UntergeordneteMenge = Einheit.aus(aktiverNaehrstoff.Einheit, aktiverNaehrstoff.Menge * aktiverNaehrstoff.MengenFaktor);            
        }


    }
}
