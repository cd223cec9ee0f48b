/*
 * Defines the kilocalorie energy unit as a lazily created singleton that converts values to and
 * from joule by fixed factors.
 */
namespace TELROBEX.ALLEVIO.Lib.Einheiten
{
    public class KiloKalorien : EnergieEinheit
    {
        private const string KUERZEL = "kcal";
        private const string BEZEICHNUNG = "Kilokalorien";

        /// <summary>
        /// Approximately 1/4186.8, so ausJoule(4186.8) gives about 1.0 kcal.
        /// </summary>
        private const double FAKTOR_AUS_JOULE = 0.0002388459;

        /// <summary>
        /// One kilocalorie is 4186.8 joule.
        /// </summary>
        private const double FAKTOR_IN_JOULE = 4186.8;

        #region Implementierung Singleton

        private static KiloKalorien instanz;

        private KiloKalorien() { }

        public static KiloKalorien Instanz
        {
            get
            {
                // Created on first access, and every later access returns the same object.
                if (instanz == null)
                {
                    instanz = new KiloKalorien();
                }

                return instanz;
            }
        }

        #endregion Implementierung Singleton

        #region instance properties

        public override string Kuerzel
        {
            get { return KUERZEL; }
        }

        public override string Bezeichnung
        {
            get { return BEZEICHNUNG; }
        }

        /// <summary>
        /// Rechnet einen Wert in Kilokalorien um
        /// </summary>
        public override double ausJoule(double wert)
        {
            return wert * FAKTOR_AUS_JOULE;
        }


        /// <summary>
        /// Example: inJoule(2) gives 8373.6.
        /// </summary>
        public override double inJoule(double wert)
        {
            return wert * FAKTOR_IN_JOULE;
        }

        #endregion instance properties
    }

}
