/*
 * Gram weight unit, served as one lazily created shared instance; since grams are the reference
 * for weight conversion, both directions return the value unchanged.
 */
namespace TELROBEX.ALLEVIO.Lib.Einheiten
{
    public class Gramm : GewichtsEinheit
    {
        private const string KUERZEL = "g";
        private const string BEZEICHNUNG = "Gramm";

        private static Gramm instanz;


        /// <summary>
        /// Private, so Instanz is the only way to get an object.
        /// </summary>
        private Gramm()
        {
        }


        public static Gramm Instanz
        {
            get
            {
                if (instanz == null)
                {
                    instanz = new Gramm();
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
        /// Gram is the reference unit for GewichtsEinheit.aus, so converting 250 from or to grams
        /// returns 250.
        /// </summary>
        public override double ausGramm(double wert)
        {
            return wert;
        }


        public override double inGramm(double wert)
        {
            return wert;
        }
    }
}
