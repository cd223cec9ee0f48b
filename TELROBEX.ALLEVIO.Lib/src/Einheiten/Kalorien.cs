
namespace TELROBEX.ALLEVIO.Lib.Einheiten
{
    /// <summary>
    /// Energy unit for calories (not kilocalories); values are converted through joules as the
    /// common base.
    /// </summary>
    public class Kalorien : EnergieEinheit
    {

        /// <summary>
        /// Einheitensymbol
        /// </summary>
        private const string KUERZEL = "cal";

        /// <summary>
        /// Bezeichnung
        /// </summary>
        private const string BEZEICHNUNG = "Kalorien";

        /// <summary>
        /// Faktor zur Berechnung von Kalorien aus Joule
        /// </summary>
        private const double FAKTOR_AUS_JOULE = 0.2388459;
        
        /// <summary>
        /// Faktor zur Berechnung von Joule aus Kalorien
        /// </summary>
        private const double FAKTOR_IN_JOULE = 4.1868;

        /// <summary>
        /// Entwurfsmuster Singleton
        /// </summary>
        private static Kalorien instanz;

        /// <summary>
        /// Privater Konstruktor (Entwurfsmuster Singleton)
        /// </summary>
        private Kalorien(){}

        /// <summary>
        /// Entwurfsmuster Singleton
        /// </summary>
        public static Kalorien Instanz
        {
            // Lazy singleton without locking, so concurrent first access may create more than one
            // instance.
            get
            {
                if (instanz == null)
                {
                    instanz = new Kalorien();
                }
                return instanz;
            }
        }

        /// <see cref="Einheit.Kuerzel"/>
        public override string Kuerzel
        {
            get
            {
                return KUERZEL;
            }
        }

        /// <see cref="Einheit.Bezeichnung"/>
        public override string Bezeichnung
        {
            get
            {
                return BEZEICHNUNG;
            }
        }

        /// <see cref="EnergieEinheit.ausJoule"/>
        public override double ausJoule(double wert)
        {
            // The factor is the rounded reciprocal of 4.1868, so converting to joules and back is
            // only approximately lossless. Example: 4186.8 J gives about 1000 cal.
            return wert * FAKTOR_AUS_JOULE;
        }

        /// <see cref="EnergieEinheit.inJoule"/>
        public override double inJoule(double wert)
        {           
            // Example: 1000 cal times 4.1868 gives 4186.8 J.
            return wert * FAKTOR_IN_JOULE;
        }
    }
}
