namespace TELROBEX.ALLEVIO.Lib.Einheiten
{
	/// <summary>
	/// Einheit der Energie (veraltet, 1 Mcal = 4.1868 MJ).
	/// </summary>
	public class MegaKalorien : EnergieEinheit
    {
		/// <summary>
		/// Das Kürzel der Einheit.
		/// </summary>
		private const string KUERZEL = "Mcal";

		/// <summary>
		/// Die Bezeichnung der Einheit.
		/// </summary>
		private const string BEZEICHNUNG = "Megakalorien";

		/// <summary>
		/// Der Faktor mit dem ein Joule in Mega-Kalorien umgerechnet werden kann.
		/// </summary>
		private const double FAKTOR_AUS_JOULE = 2.388459 * 1e-7; //1 Kalorie = 4.1868 Joule

		/// <summary>
		/// Der Faktor mit dem eine Mega-Kalorie in Joule umgerechnet werden kann.
		/// </summary>
		private const double FAKTOR_IN_JOULE = 4.1868 * 1e6; //1 Kalorie = 4.1868 Joule


		/// <summary>
		/// Die private Klasseninstanz (Singleton).
		/// </summary>
		private static MegaKalorien instanz;

        /// <summary>
        /// Privater Konstruktor.
        /// </summary>
        private MegaKalorien()
            : base()
        { }

        /// <summary>
        /// Die Instanz die durch den Singleton verwaltet wird.
        /// </summary>
        public static MegaKalorien Instanz 
        {
            get
            {
                if (instanz == null)
                {
                    // Lazy creation without locking. Concurrent first calls could create more than
                    // one instance, but instances hold no state of their own.
                    instanz = new MegaKalorien();
                }
                return instanz;
            }
        }



		/// <summary>
		/// Das Kürzel der Einheit.
		/// </summary>
		public override string Kuerzel
		{
			get
			{
				return KUERZEL;
			}
		}

		/// <summary>
		/// Die Bezeichnung der Einheit.
		/// </summary>
		public override string Bezeichnung
		{
			get
			{
				return BEZEICHNUNG;
			}
		}



		/// <summary>
		/// Rechnet einen Wert aus Joule in Mega-Kalorien um.
		/// </summary>
		/// <param name="wert">Wert der umzurechnen ist.</param>
		/// <returns>Der umgerechnete Wert.</returns>
		public override double ausJoule(double wert)
        {
			// For example, 4186800 J times 2.388459e-7 gives about 1.0 Mcal. This factor is the
			// reciprocal of FAKTOR_IN_JOULE.
			return wert * FAKTOR_AUS_JOULE;
        }

		/// <summary>
		/// Rechnet einen Wert aus Mega-Kalorien in Joule um.
		/// </summary>
		/// <param name="wert">Wert der umzurechnen ist.</param>
		/// <returns>Der umgerechnete Wert.</returns>
		public override double inJoule(double wert)
        {
			// For example, 0.5 Mcal times 4.1868e6 gives 2093400 J.
			return wert * FAKTOR_IN_JOULE;
        }
    }
}
