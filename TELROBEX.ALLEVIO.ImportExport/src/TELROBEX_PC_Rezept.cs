/*
 * Plain data holder for one recipe: category and group abbreviation and name, recipe ID, title,
 * serving count, description, preparation text and a list of ingredient quantity strings. The
 * properties only read and write their backing fields, with no checks or conversion.
 */
using System;
using System.Collections.Generic;
using TELROBEX.ALLEVIO.TELROBEXSystem;

namespace TELROBEX.ALLEVIO.ImportExport
{
	public class TELROBEX_PC_Rezept
	{
		#region Properties
		private String rezeptKategorie_Kuerzel;
		public String RezeptKategorie_Kuerzel
		{
			get { return rezeptKategorie_Kuerzel; }
			set { rezeptKategorie_Kuerzel = value; }
		}

		private String rezeptKategorie_Name;
		public String RezeptKategorie_Name
		{
			get { return rezeptKategorie_Name; }
			set { rezeptKategorie_Name = value; }
		}


		private String rezeptGruppe_Kuerzel;
		public String RezeptGruppe_Kuerzel
		{
			get { return rezeptGruppe_Kuerzel; }
			set { rezeptGruppe_Kuerzel = value; }
		}

		private String rezeptGruppe_Name;
		public String RezeptGruppe_Name
		{
			get { return rezeptGruppe_Name; }
			set { rezeptGruppe_Name = value; }
		}

		private String rezeptID;
		public String RezeptID
		{
			get { return rezeptID; }
			set { rezeptID = value; }
		}

		private String rezeptBezeichnung;
		public String RezeptBezeichnung
		{
			get { return rezeptBezeichnung; }
			set { rezeptBezeichnung = value; }
		}

		/// <summary>
		/// Defaults to 0 until set.
		/// </summary>
		private int personenAnzahl;
		public int PersonenAnzahl
		{
			get { return personenAnzahl; }
			set { personenAnzahl = value; }
		}

		private String rezeptBeschreibung;
		public String RezeptBeschreibung
		{
			get { return rezeptBeschreibung; }
			set { rezeptBeschreibung = value; }
		}

		private String rezeptZubereitung;
		public String RezeptZubereitung
		{
			get { return rezeptZubereitung; }
			set { rezeptZubereitung = value; }
		}

		/// <summary>
		/// Starts as null; a caller must assign a list before adding entries through
		/// Lebensmittel_Menge.
		/// </summary>
		private List<String> lebensmittel_Menge;
		public List<String> Lebensmittel_Menge
		{
			get { return lebensmittel_Menge; }
			set { lebensmittel_Menge = value; }
		}
		#endregion
	}
}
