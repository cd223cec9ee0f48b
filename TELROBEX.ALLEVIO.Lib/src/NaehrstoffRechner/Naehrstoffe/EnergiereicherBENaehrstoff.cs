/*
 * Adds a bread-unit content per gram to an energy-bearing nutrient, so Broteinheiten is the amount
 * in grams multiplied by BEProGramm. Setting Menge or BEProGramm asks the container, if one is
 * set, to recompute its bread units. For Menge this happens after the base setter has already
 * asked for an energy recompute.
 */
using TELROBEX.ALLEVIO.Lib.NaehrstoffRechner.NaehrstoffBehaelter;
using TELROBEX.ALLEVIO.Lib.Einheiten;

namespace TELROBEX.ALLEVIO.Lib.NaehrstoffRechner.Naehrstoffe
{
    public class EnergiereicherBENaehrstoff : EnergiereicherNaehrstoff
    {
        private double broteinheitenProGramm;

        public EnergiereicherBENaehrstoff(NaehrstoffDaten daten, INaehrstoffBehaelter behaelter, double jouleProGramm, double broteinheitenProGramm)
            : base(daten, behaelter, jouleProGramm)
        {

            // Assigned through the setter, so a container that is already set is told to recompute
            // right away.
            BEProGramm = broteinheitenProGramm;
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
                    Behaelter.broteinheitenNeuberechnen();
                }
            }
        }

        public override double Broteinheiten
        {
            get
            {
                // For example, 40 g with BEProGramm 0.1 gives 4; an amount in another unit is
                // converted to grams first.
                return Einheiten.Gramm.Instanz.aus(Einheit, Menge) * BEProGramm;
            }
        }

        public virtual double BEProGramm
        {
            get
            {
                return broteinheitenProGramm;
            }
            protected set
            {
                broteinheitenProGramm = value;

                if (Behaelter != null)
                {
                    Behaelter.broteinheitenNeuberechnen();
                }
            }
        }
    }
}
