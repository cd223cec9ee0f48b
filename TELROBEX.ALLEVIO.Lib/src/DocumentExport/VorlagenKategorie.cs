namespace TELROBEX.ALLEVIO.Lib.DocumentExport
{
    /// <summary>
    /// Die Kategorien der Exportvorlagen.
    /// </summary>
    public class VorlagenKategorie
    {
        /// <summary>
        /// Kurzverzehrsanalyse-Dokument.
        /// </summary>
        public const string AUSWERTUNG_VERZEHR_KURZ = "K";

        /// <summary>
        /// Vebrauchsanalyse-Dokument.
        /// </summary>
        public const string AUSWERTUNG_VERZEHR = "A";

        /// <summary>
        /// Parameteranalyse-Dokument.
        /// </summary>
        public const string AUSWERTUNG_PARAMETER = "M";

        /// <summary>
        /// Sitzungsprotokoll-Dokument.
        /// </summary>
        public const string SITZUNGSPROTOKOLL = "Z";

        /// <summary>
        /// Serienbrief-Dokument.
        /// </summary>
        public const string SERIENBRIEF = "S";

        /// <summary>
        /// Menüplan-Dokument.
        /// </summary>
        public const string MENUE_PLAN = "P";

        /// <summary>
        /// Rezeptbroschüre-Dokument.
        /// </summary>
        public const string REZEPTBROSCHUERE = "I";

        /// <summary>
        /// Einkaufslisten-Dokument.
        /// </summary>
        public const string EINKAUFSLISTE = "E";

        /// <summary>
        /// Ein Einzelrezept.
        /// </summary>
        public const string REZEPT_DOKUMENT = "R";

        /// <summary>
        /// Der Aufbau eines Rezeptes.
        /// </summary>
        public const string REZEPT_AUFBAU = "C";

       /// <summary>
	   /// Speisenplan.
	   /// </summary>
       public const string SPEISENPLAN_DOKUMENT = "";

		/// <summary>
		/// Analyse Verzehr.
		/// </summary>
		public const string ANALYSE_VERZEHR = "N";

		/// <summary>
		/// Analyse Speisenplan.
		/// </summary>
		public const string ANALYSE_SPEISENPLAN = "N";

		/// <summary>
		/// Lebensmittel Liste.
		/// </summary>
		public const string LEBENSMITTEL_LISTE = "";

        /// <summary>
        /// Verzehrprotokoll.
        /// </summary>
        public const string VERZEHRPROTOKOLL = "V";
    }
}
