/*
 * Kilojoule energy unit with one lazily created shared instance; it converts to and from joules by
 * fixed factors of 1000 and 0.001.
 */
namespace TELROBEX.ALLEVIO.Lib.Einheiten
{
    public class KiloJoule : EnergieEinheit
    {
        private const string KUERZEL = "kJ";
        private const string BEZEICHNUNG = "Kilojoule";
        private const double FAKTOR_AUS_JOULE = 0.001;
        private const double FAKTOR_IN_JOULE = 1000.0;

        private static KiloJoule instanz;


        private KiloJoule()
        {
        }


        public static KiloJoule Instanz
        {
            get
            {
                if (instanz == null)
                {
                    instanz = new KiloJoule();
                }

                return instanz;
            }
        }


        public override string Kuerzel
        {
            get
            {
                return KUERZEL;
            }
        }


        public override string Bezeichnung
        {
            get
            {
                return BEZEICHNUNG;
            }
        }


        /// <summary>
        /// Joules to kilojoules: 2500 J gives 2.5 kJ.
        /// </summary>
        public override double ausJoule(double wert)
        {
            return wert * FAKTOR_AUS_JOULE;
        }


        /// <summary>
        /// Kilojoules to joules: 2.5 kJ gives 2500 J; the two factors are inverses, so a round trip
        /// returns the input up to floating-point rounding.
        /// </summary>
        public override double inJoule(double wert)
        {
            return wert * FAKTOR_IN_JOULE;
        }
    }
}
