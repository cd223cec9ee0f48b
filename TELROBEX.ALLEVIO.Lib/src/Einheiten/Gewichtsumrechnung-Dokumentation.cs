namespace TELROBEX.ALLEVIO.Lib.Einheiten
{

    /// <summary>
    /// Diese Klasse stellt die Gewichtseinheit Milligramm zur Verfügung.
    /// </summary>
    public class MilliGramm : GewichtsEinheit
    {
        #region Felder
        /// <summary>
        /// Zeichenkette für die Einheit.
        /// </summary>
        private const string KUERZEL = "mg";
        /// <summary>
        /// Name der Einheit.
        /// </summary>
        private const string BEZEICHNUNG = "Milligramm";
        /// <summary>
        /// Faktor von Gramm nach Milligramm.
        /// </summary>
        private const double FAKTOR_AUS_GRAMM = 1000;
        /// <summary>
        /// Faktor von Milligramm nach Gramm.
        /// </summary>
        private const double FAKTOR_IN_GRAMM = 0.001;
        /// <summary>
        /// Eine Instanz der Klasse.
        /// </summary>
        private static MilliGramm instanz;
        #endregion

        #region Konstruktoren
        /// <summary>
        /// Verhindert die Instanzierung dieser Klasse außerhalb dieser Klasse.
        /// </summary>
        private MilliGramm()
        {
        }
        #endregion

        #region Eigenschaften
        /// <summary>
        /// Gibt eine Instanz zurück.
        /// </summary>
        public static MilliGramm Instanz
        {
            get
            {
                // The instance is created on first access. Later calls return that same object.
                if (instanz == null)
                {
                    instanz = new MilliGramm();
                }
                return instanz;
            }
        }
        #region überschriebene Eigenschaften
        /// <summary>
        /// Gibt das eindeutige Kürzel der Einheit zurück.
        /// </summary>
        public override string Kuerzel
        {
            get { return KUERZEL; }
        }

        /// <summary>
        /// Gibt die vom Anwender lesbare Bezeichnung der Einheit zurück.
        /// </summary>
        public override string Bezeichnung
        {
            get { return BEZEICHNUNG; }
        }
        #endregion
        #endregion

        #region überschriebene Methoden
        /// <summary>
        /// Rechnet einen Wert in Gramm in Milligramm um.
        /// </summary>
        /// <param name="wert">Gewichtswert in Gramm.</param>
        /// <returns>Der numerische Ergebniswert.</returns>
        public override double ausGramm(double wert)
        {
            // 1000 and 0.001 are exact inverses. For example, 2.5 g gives 2500 mg and back.
            return wert * FAKTOR_AUS_GRAMM;
        }

        /// <summary>
        /// Rechnet einen Wert in Milligramm in Gramm um.
        /// </summary>
        /// <param name="wert">Gewichtswert in Milligramm.</param>
        /// <returns>Der numerische Ergebniswert.</returns>
        public override double inGramm(double wert)
        {
            return wert * FAKTOR_IN_GRAMM;
        }
        #endregion
    }
}
namespace TELROBEX.ALLEVIO.Lib.Einheiten
{

    /// <summary>
    /// Stellt die Einheit Faktor zur Verfügung.
    /// </summary>
    public class Faktor : VerhaeltnisEinheit
    {
        #region Felder
        /// <summary>
        /// Zeichenkette für die Einheit.
        /// </summary>
        private const string KUERZEL = " ";
        /// <summary>
        /// Name der Einheit.
        /// </summary>
        private const string BEZEICHNUNG = "Faktor";
        /// <summary>
        /// Eine Instanz der Klasse.
        /// </summary>
        private static Faktor instanz;
        #endregion

        #region Konstruktoren
        /// <summary>
        /// Verhindert die Instanzierung außerhalb dieser Klasse.
        /// </summary>
        private Faktor()
        {
        }
        #endregion

        #region Eigenschaften
        /// <summary>
        /// Gibt eine Instanz zurück.
        /// </summary>
        public static Faktor Instanz
        {
            get
            {
                // The instance is created on first access. Later calls return that same object.
                if (instanz == null)
                {
                    instanz = new Faktor();
                }
                return instanz;
            }
        }
        #region überschriebene Eigenschaften
        /// <summary>
        /// Gibt das eindeutige Kürzel der Einheit zurück.
        /// </summary>
        public override string Kuerzel
        {
            get { return KUERZEL; }
        }

        /// <summary>
        /// Gibt die vom Anwender lesbare Bezeichnung der Einheit zurück.
        /// </summary>
        public override string Bezeichnung
        {
            get { return BEZEICHNUNG; }
        }
        #endregion
        #endregion

        #region überschriebene Methoden
        /// <summary>
        /// Gibt den angegebenen Wert unverändert zurück.
        /// </summary>
        /// <param name="wert">Faktor-Wert.</param>
        /// <returns>Der Wert unverändert.</returns>
        public override double ausFaktor(double wert)
        {
            return wert;
        }

        /// <summary>
        /// Gibt den angegebenen Wert unverändert zurück.
        /// </summary>
        /// <param name="wert">Faktor-Wert.</param>
        /// <returns>Der Wert unverändert.</returns>
        public override double inFaktor(double wert)
        {
            return wert;
        }
        #endregion
    }
}
