/*
 * Defines the megajoule energy unit, converting to and from joules by multiplying with fixed
 * factors. The private constructor means callers reach it only through Instanz, which creates the
 * object on first read and then reuses it.
 */
namespace TELROBEX.ALLEVIO.Lib.Einheiten
{
    public class MegaJoule : EnergieEinheit
    {
        private const string KUERZEL = "MJ";
        private const string BEZEICHNUNG = "Megajoule";
        /// <summary>
        /// Reciprocal of FAKTOR_IN_JOULE, so inJoule then ausJoule gives back the input, e.g. 2.5
        /// MJ becomes 2,500,000 J and then 2.5 MJ again, apart from floating-point rounding.
        /// </summary>
        private const double FAKTOR_AUS_JOULE = 0.000001;
        private const double FAKTOR_IN_JOULE = 1000000;
        private static MegaJoule instanz;

        private MegaJoule()
        {
        }

        public static MegaJoule Instanz
        {
            get
            {
                if (instanz == null)
                {
                    instanz = new MegaJoule();
                }
                return instanz;
            }
        }

        public override string Kuerzel
        {
            get { return KUERZEL; }
        }

        public override string Bezeichnung
        {
            get { return BEZEICHNUNG; }
        }

        public override double ausJoule(double wert)
        {
            return wert * FAKTOR_AUS_JOULE;
        }

        public override double inJoule(double wert)
        {
            return wert * FAKTOR_IN_JOULE;
        }
    }
}
