/*
 * Base for weight units that converts between any two of them through grams.
 */
using System;

namespace TELROBEX.ALLEVIO.Lib.Einheiten
{
    public abstract class GewichtsEinheit : Einheit
    {
        public abstract double ausGramm(double wert);
        public abstract double inGramm(double wert);


        public override bool istKompatibel(Einheit einheit)
        {
            return einheit is GewichtsEinheit;
        }


        public override double aus(Einheit einheit, double wert)
        {
            if (!this.istKompatibel(einheit))
            {
                throw new NotSupportedException("Die Einheitenumwandlung ist ungültig!");
            }

            // Source value to grams via the source unit, then grams to this unit; non-weight units
            // are rejected first.
            return this.ausGramm(((GewichtsEinheit)einheit).inGramm(wert));
        }
    }
}
