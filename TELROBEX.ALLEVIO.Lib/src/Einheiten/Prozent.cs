namespace TELROBEX.ALLEVIO.Lib.Einheiten
{
    /// <summary>
    /// Singleton. Einheit für Prozent.
    /// 
    /// Verwendung:
    /// Prozent.Instanz
    /// </summary>
    public class Prozent : VerhaeltnisEinheit
    {
        #region static properties

        // Das Kürzel dieser Einheit.
        private const string KUERZEL = "%";

        // Die Bezeichnung dieser Einheit.
        private const string BEZEICHNUNG = "Prozent";

        /// <summary>
        /// Converts a factor to percent, e.g. factor 0.25 times 100 gives 25 percent.
        /// </summary>
        private const double FAKTOR_AUS_FAKTOR = 100;

        /// <summary>
        /// Inverse of FAKTOR_AUS_FAKTOR, e.g. 25 percent times 0.01 gives factor 0.25, so a round
        /// trip returns the start value.
        /// </summary>
        private const double FAKTOR_IN_FAKTOR = 0.01;

        #endregion static properties

        #region Implementierung Singleton

        /// <summary>
        /// Speichert die Instanz der einzigen Prozent-Klasse in diesem Programm.
        /// </summary>
        private static Prozent instanz;

        // Üblicher Konstruktor für Singletons.
        private Prozent() { }

        /// <summary>
        /// Spricht die Instanz der einzigen Prozent-Klasse in diesem Programm an.
        /// </summary>
        public static Prozent Instanz
        {
            get
            {
                // Created on first access; later calls return the same stored object.
                if (instanz == null)
                {
                    instanz = new Prozent();
                }

                return instanz;
            }
        }

        #endregion Implementierung Singleton

        #region Implementierung Einheit Prozent

        /// <summary>
        /// Hiermit kann das Kuerzel abgefragt werden.
        /// </summary>
        public override string Kuerzel
        {
            get
            {
                return KUERZEL;
            }
        }

        /// <summary>
        /// Hiermit kann die Bezeichnung abgefragt werden.
        /// </summary>
        public override string Bezeichnung
        {
            get
            {
                return BEZEICHNUNG;
            }
        }

        /// <summary>
        /// Rechnet einen Wert vom Faktor in Prozent um.
        /// </summary>
        public override double ausFaktor(double wert)
        {
            // Multiplies only, so negative values and zero pass through with their sign kept.
            return wert * FAKTOR_AUS_FAKTOR;
        }

        /// <summary>
        /// Rechnet einen Wert von Prozent in den Faktor um.
        /// </summary>
        public override double inFaktor(double wert)
        {
            return wert * FAKTOR_IN_FAKTOR;
        }
        #endregion
    }
}
