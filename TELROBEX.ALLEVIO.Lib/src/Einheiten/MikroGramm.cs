/*
 * A single shared microgram unit with converters to and from grams. ausGramm(0.5) gives 500000 µg,
 * and inGramm(250) gives 0.00025 g.
 */
namespace TELROBEX.ALLEVIO.Lib.Einheiten
{		
	public class MikroGramm : GewichtsEinheit
	{
		private const string KUERZEL = "µg";
		private const string BEZEICHNUNG = "Mikrogramm";
		private const double FAKTOR_AUS_GRAMM = 1000000.0;
		private const double FAKTOR_IN_GRAMM = 0.000001;
		
		private static MikroGramm instanz;
		
		private MikroGramm()
		{}
		
		/// <summary>
		/// Created on the first access and reused after that.
		/// </summary>
		public static MikroGramm Instanz
		{
			get
			{
				if(instanz == null)
				{
					instanz = new MikroGramm();
				}
				return instanz;
			}
		}
		
		public override string Kuerzel
		{
			get { return KUERZEL; }
		}
		
		public override string Bezeichnung
		{
			get { return BEZEICHNUNG; }
		}
		
		public override double ausGramm(double wert)
		{
			return wert * FAKTOR_AUS_GRAMM;
		}
		
		public override double inGramm(double wert)
		{
			return wert * FAKTOR_IN_GRAMM;
		}
	}
}
