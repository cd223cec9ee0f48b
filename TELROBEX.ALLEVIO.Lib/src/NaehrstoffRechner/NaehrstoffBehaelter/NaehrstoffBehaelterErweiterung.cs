/*
 * A nutrient container whose total amount is coupled to another container, Behaelter. Menge is
 * read from that container and converted to this container's unit. Writing Menge or
 * UnspezifizierteMenge either writes back to the coupled container (ABSOLUT) or rescales the
 * sub-nutrients (MENGE_PROPORTIONAL), depending on BerechnungsModus.
 */
using System;
using TELROBEX.ALLEVIO.Lib.Einheiten;

namespace TELROBEX.ALLEVIO.Lib.NaehrstoffRechner.NaehrstoffBehaelter
{	
	public class GekoppelterNaehrstoffBehaelter : EnergiereicherSummenNaehrstoff
	{
		public GekoppelterNaehrstoffBehaelter(NaehrstoffDaten daten, INaehrstoffBehaelter behaelter, double jouleProGramm) : base(daten, behaelter, jouleProGramm)
		{}
		
		public override double Menge
		{
			get
			{
				double rueckgabe = 0;
				if(Behaelter != null)
				{
					// Without a coupled container the amount is 0.
					rueckgabe = Einheit.aus(Behaelter.Einheit, Behaelter.Menge);
				}
				return rueckgabe;
			}
			set
			{
				// Only the proportional mode reacts to a write. For example, a Menge of 20 set to
				// 30 multiplies the sub-nutrients by 1.5. In ABSOLUT mode, or when Menge is 0, the
				// write does nothing.
				if(BerechnungsModus == BerechnungsModus.MENGE_PROPORTIONAL && Menge != 0)
				{
					double faktor = value / Menge;
					multipliziereUnterNaehrstoffe(faktor);
				}
			}
		}
		
		public override double UnspezifizierteMenge
		{
			get { return Menge - UntergeordneteMenge; }
			set
			{
				if(Behaelter != null)
				{
					switch(BerechnungsModus)
					{
						case BerechnungsModus.ABSOLUT:
							// Stores the sub-nutrient amount plus the new unspecified part in the
							// coupled container, converted to that container's unit.
							Behaelter.Menge = Behaelter.Einheit.aus(Einheit, UntergeordneteMenge + value);
							break;
						case BerechnungsModus.MENGE_PROPORTIONAL:
							if(value >= Behaelter.Menge)
							{
								// When value reaches the container's amount, the sub-nutrients are
								// set to zero.
								multipliziereUnterNaehrstoffe(0);
							}
							else if(UntergeordneteMenge != 0)
							{
								// The unspecified part plus the sub-nutrient part equals Menge, so
								// the factor is (Menge - value) / sub-amount. With a Menge of 10,
								// a sub-amount of 6 and a value of 7, the factor is 0.5, so the
								// sub-amount becomes 3.
								double faktor = (UntergeordneteMenge + UnspezifizierteMenge - value) / UntergeordneteMenge;
								multipliziereUnterNaehrstoffe(faktor);
							}
							break;
						default:
							throw new InvalidOperationException("Ungültiger Berechnungsmodus!");
					}
				}
			}
		}

		/// <summary>
		/// The body is empty, so this type does no balancing of its own.
		/// </summary>
		public override void ausgleichen()
		{}
	}
	
	public static class BerechnungsModusErweiterung
	{
		/// <summary>
		/// True only for the two modes that the UnspezifizierteMenge setter handles.
		/// </summary>
		public static bool istGueltig(this BerechnungsModus modus)
		{
			return modus == BerechnungsModus.ABSOLUT || modus == BerechnungsModus.MENGE_PROPORTIONAL;
		}
	}
}
