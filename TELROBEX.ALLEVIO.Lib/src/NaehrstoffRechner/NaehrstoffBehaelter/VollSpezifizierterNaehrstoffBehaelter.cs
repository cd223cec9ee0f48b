/*
 * A summed nutrient whose amount is always the total of its sub-nutrients. Setting Menge scales
 * every child by one factor. Each recalculation is passed up to the parent container, and
 * verteilen is empty.
 */
using TELROBEX.ALLEVIO.Lib.NaehrstoffRechner.NaehrstoffBehaelter;

namespace TELROBEX.ALLEVIO.Lib.NaehrstoffRechner.NaehrstoffBehaelter
{
    public class VollSpezifizierterNaehrstoffBehaelter : SummenNaehrstoff
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public VollSpezifizierterNaehrstoffBehaelter(NaehrstoffDaten daten, INaehrstoffBehaelter behaelter)
            : base(daten, behaelter)
        {
        }

        public override void mengeNeuberechnen()
        {
            base.mengeNeuberechnen();

            if (Behaelter != null)
                Behaelter.mengeNeuberechnen();
        }

        public override void verteilen()
        {
        }

        public override double Menge
        {
            get { return this.UntergeordneteMenge; }

            set
            {
                // Factor is new over old, e.g. 4 to 6 scales by 1.5. A current total of 0
                // multiplies by 0, so the children stay at 0.
                if (Menge == 0) multipliziereUnterNaehrstoffe(0);
                else multipliziereUnterNaehrstoffe(value / Menge);

                if (Behaelter != null)
                    Behaelter.mengeNeuberechnen();
            }
        }
    }
}
