/*
 * One nutrient condition of a food search. It holds the nutrient, a comparison operator, a
 * reference (Bezug) and an amount. The amount is stored in the nutrient's standard unit, and
 * Einheit is only the unit used to read and write Menge. anwenden turns the condition into a Where
 * clause on a query.
 */
using System;
using System.Linq;
using System.Data.Common;
using System.Data.Entity.Core.Objects;
using TELROBEX.ALLEVIO.Lib.Einheiten;

namespace TELROBEX.ALLEVIO.Lib.LMSuche
{
	public class NaehrstoffSuchFilter
	{
		public const string GROESSER = ">";
		public const string GROESSER_GLEICH = ">=";
		public const string KLEINER = "<";
		public const string KLEINER_GLEICH = "<=";
		public const string GLEICH = "==";
		public const string UNGLEICH = "!=";
		
		private NaehrstoffDaten naehrstoff;
		private Einheit einheit;
		private Einheit standardEinheit;
		/// <summary>
		/// Stays fixed when Einheit changes; only the Menge getter and setter convert it.
		/// </summary>
		private double mengeInStandardEinheit;
		private string vergleich;
		private NaehrstoffFilterBezug bezug;
		
		/// <summary>
		/// Naehrstoff has to be set first, because it sets the unit that Menge and Einheit need.
		/// </summary>
		public NaehrstoffSuchFilter(NaehrstoffDaten naehrstoff, string vergleich, NaehrstoffFilterBezug bezug)
		{
			this.Naehrstoff = naehrstoff;
			this.Vergleich = vergleich;
			this.Bezug = bezug;
		}
		
		public Einheit Einheit
		{
			get { return this.einheit; }
			set
			{
				// A new unit must be compatible with the current one.
				if(value == null || (this.Einheit != null && !this.Einheit.istKompatibel(value)))
				{
					throw new NotSupportedException("Neue Einheit ist inkompatibel!");
				}
				else
				{
					// Reading the amount in the old unit and writing it back in the new unit
					// leaves the stored standard amount as it was.
					double neueMenge = value.aus(this.Einheit, this.Menge);
					this.einheit = value;
					this.Menge = neueMenge;
				}
			}
		}
		
		public NaehrstoffDaten Naehrstoff
		{
			get { return this.naehrstoff; }
			set
			{
				if(value == null)
				{
					throw new ArgumentNullException("Nährstoff darf nicht null sein!");
				}
				else
				{
					this.naehrstoff = value;
					this.standardEinheit = value.Einheit;
					// If the current unit still fits the new nutrient's unit, the unit and amount
					// are kept. Otherwise both are reset to the nutrient's unit and 0.
					if(this.Einheit == null || !this.Einheit.istKompatibel(this.standardEinheit))
					{
						this.einheit = value.Einheit;
						this.mengeInStandardEinheit = 0;
					}
				}
			}
		}
		
		public double Menge
		{
			// For example, with a standard unit of grams, a stored 0.002 and Einheit MikroGramm,
			// this returns 2000.
			get { return this.Einheit.aus(this.standardEinheit, this.mengeInStandardEinheit); }
			set
			{
				if(value < 0)
				{
					throw new ArgumentOutOfRangeException("Menge darf nicht negativ sein!");
				}
				else
				{
					this.mengeInStandardEinheit = this.standardEinheit.aus(this.Einheit, value);
				}
			}
		}
		
		public string Vergleich
		{
			get { return this.vergleich; }
			set
			{
				if(value == null)
				{
					throw new ArgumentNullException("Vergleichsfunktion darf nicht null sein!");
				}
				else if(value == GROESSER || value == GROESSER_GLEICH || value == KLEINER || value == KLEINER_GLEICH || value == GLEICH || value == UNGLEICH)
				{
					this.vergleich = value;
				}
				else
				{
					throw new ArgumentException("Ungültiger Vergleich!");
				}
			}
		}
		
		public NaehrstoffFilterBezug Bezug
		{
			get { return this.bezug; }
			set
			{
				if(value == null)
				{
					throw new ArgumentNullException("Der Bezug darf nicht null sein!");
				}
				else
				{
					this.bezug = value;
				}
			}
		}
		
		/// <summary>
		/// The condition always uses the amount in the standard unit. The same nummer is passed to
		/// both Bezug calls, which pairs the condition text with its parameters.
		/// </summary>
		public ObjectQuery<DbDataRecord> anwenden(ObjectQuery<DbDataRecord> lebensmittel, int nummer)
		{
			string filterbegriff = this.Bezug.baueUngleichung("it.LM", this.Naehrstoff.Kuerzel, this.Vergleich, nummer);
			ObjectParameter[] parameter = this.Bezug.gibParameter(this.mengeInStandardEinheit, nummer);
			return lebensmittel.Where(filterbegriff, parameter);
		}
	}
}
