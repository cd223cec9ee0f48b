
namespace TELROBEX.ALLEVIO.Lib.Einheiten
{
    /// <summary>
    /// Weight unit for kilograms; values are converted through grams as the common base.
    /// </summary>
    public class KiloGramm : GewichtsEinheit
    {
        /// <summary>
        /// Einheitensymbol
        /// </summary>
        private const string KUERZEL = "kg";

        /// <summary>
        /// Bezeichnung
        /// </summary>
        private const string BEZEICHNUNG = "Kilogramm";

        /// <summary>
        /// Faktor zur Berechnung von Kilogramm aus Gramm
        /// </summary>
        private const double FAKTOR_AUS_GRAMM = 1d/1000; 

        /// <summary>
        /// Faktor zur Berechnung von Gramm aus Kilogramm
        /// </summary>
        private const double FAKTOR_IN_GRAMM = 1000;

        /// <summary>
        /// Entwurfsmuster Singleton
        /// </summary>
        private static KiloGramm instanz;

        /// <summary>
        /// Privater Konstruktor (Entwurfsmuster Singleton)
        /// </summary>
        private KiloGramm(){}

        /// <summary>
        /// Entwurfsmuster Singleton
        /// </summary>
        public static KiloGramm Instanz
        {
            // Lazy singleton without locking, so two threads on first access could each create an
            // instance; callers should not rely on reference identity.
            get
            {
                if (instanz == null)
                {
                    instanz = new KiloGramm();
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

        /// <see cref="GewichtsEinheit.ausGramm"/>
        public override double ausGramm(double wert)
        {
            // Example: 2500 g times 1/1000 gives 2.5 kg.
            return wert * FAKTOR_AUS_GRAMM;
        }

        /// <see cref="GewichtsEinheit.inGramm"/>
        public override double inGramm(double wert)
        {           
            // Example: 0.25 kg times 1000 gives 250 g; this is the exact inverse of the conversion
            // from grams.
            return wert * FAKTOR_IN_GRAMM;
        }
    }
}
