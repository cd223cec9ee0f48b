namespace TELROBEX.ALLEVIO.DB_Access {
	/// <summary>
	/// These values are compiled into any assembly that uses them, so changing one needs those
	/// assemblies rebuilt too. Role IDs must match the role rows in the database. Sammlungstyp and
	/// tab codes share letters (S, L, B), so a code is only meaningful with its group; TAB_STANDARD
	/// follows TAB_LISTE.
	/// </summary>
	public static class TelrobexConstants {
		#region UI
		/// <summary>
		/// Symbol für Pflichtfelder
		/// </summary>
		public const string pflicht = " *";

		#endregion
        #region MessageBox / FehlerMeldungen
        /// <summary>
        /// Fehler Meldung, falls bereits eine Instanz der Anwendung läuft
        /// </summary>
        public const string ERR_ApplicationAlreadyStarted = @"Es ist bereits eine Instanz dieser Application gestartet, mehrere Instanzen sind nicht zulässig!";
        #endregion

		#region Aufbewahrungsorte
		/// <summary>
		/// Anzeigename des Systems
		/// </summary>
		public const string SYSTEM_NAME = "SolriNix";
		#endregion

		#region Sammlungseinstellung Typen

		/// <summary>
		/// Wert für Sammlungstyp: S
		/// </summary>
		public const string SAMMLUNGSTYP_S = "S";

		/// <summary>
		/// Wert für Sammlungstyp: L
		/// </summary>
		public const string SAMMLUNGSTYP_L = "L";

		/// <summary>
		/// Wert für Sammlungstyp: R
		/// </summary>
		public const string SAMMLUNGSTYP_R = "R";

		/// <summary>
		/// Wert für Sammlungstyp: B
		/// </summary>
		public const string SAMMLUNGSTYP_B = "B";

		/// <summary>
		/// Wert für Sammlungstyp: V
		/// </summary>
		public const string SAMMLUNGSTYP_V = "V";
		#endregion

		#region Zugriffsrechte IDs
		/// <summary>
		/// ID der Administrator-Rolle.
		/// </summary>
		public const int ADMINISTRATOR_ROLLE = 1;

		/// <summary>
		/// ID der Besitzer-Rolle.
		/// </summary>
		public const int BESITZER_ROLLE = 2;

		/// <summary>
		/// ID der Mitwirken-Rolle.
		/// </summary>
		public const int MITWIRKEN_ROLLE = 3;

		/// <summary>
		/// ID der Lesen-Rolle.
		/// </summary>
		public const int LESEN_ROLLE = 4;
		#endregion

		#region Tab Versions
		/// <summary>
		/// Tab Versionen L
		/// </summary>
		public const string TAB_LISTE = "L";
		/// <summary>
		/// Tab Versionen B
		/// </summary>
		public const string TAB_BAUM = "B";
		/// <summary>
		/// Tab Versionen S
		/// </summary>
		public const string TAB_SONDERZEILEN = "S";
		/// <summary>
		/// Tab Versionen Standard
		/// </summary>
		public const string TAB_STANDARD = TAB_LISTE;
		#endregion
	}
}
