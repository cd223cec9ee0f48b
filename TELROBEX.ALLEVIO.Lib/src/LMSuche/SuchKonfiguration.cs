/*
 * Holds one food search configuration: a search term, setting flags, nutrient filters, additives
 * marked as included or excluded, and for each search-space type the IDs that are included or
 * excluded. Parse and ToString hand the state to a serializer, which reaches the live collections
 * through the internal properties. kombiniere merges another configuration into this one, selected
 * by flags. The Bezug setter moves every filter to one common reference and rescales the amounts.
 * Search-space IDs are turned into database objects only when they are listed through
 * GibSuchraeume.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.DB_Access.Abfragen;
using TELROBEX.ALLEVIO.Lib.Einheiten;
using TELROBEX.ALLEVIO.TELROBEXSystem;

namespace TELROBEX.ALLEVIO.Lib.LMSuche
{
	public class SuchKonfiguration
	{
		private const char SUCHBEGRIFF_TRENNER = ' ';
		private const double STANDARD_BEZUGS_MENGE = 100;
		private static readonly GewichtsEinheit STANDARD_BEZUGS_EINHEIT = Gramm.Instanz;
		
		private string suchbegriff;
		private EinstellungsFlags einstellungen;
		private IList<NaehrstoffSuchFilter> naehrstoffFilter;
		private IDictionary<string, bool> zusatzstoffFilter;
		/// <summary>
		/// The constructor fills in an entry for every SuchraumEingrenzungsTyp value, so indexing
		/// by type never misses. The add methods keep each ID in at most one of the two lists for
		/// its type.
		/// </summary>
		private IDictionary<SuchraumEingrenzungsTyp, IList<int>> inklusion;
		private IDictionary<SuchraumEingrenzungsTyp, IList<int>> exklusion;
		private SuchKonfigurationsSerialisierer serialisierer;
		
		public SuchKonfiguration()
		{
			this.suchbegriff = string.Empty;
			this.naehrstoffFilter = new List<NaehrstoffSuchFilter>();
			this.zusatzstoffFilter = new Dictionary<string, bool>();
			this.inklusion = new Dictionary<SuchraumEingrenzungsTyp, IList<int>>();
			this.exklusion = new Dictionary<SuchraumEingrenzungsTyp, IList<int>>();
			foreach(SuchraumEingrenzungsTyp typ in Enum.GetValues(typeof(SuchraumEingrenzungsTyp)))
			{
				this.inklusion.Add(typ, new List<int>());
				this.exklusion.Add(typ, new List<int>());
			}
			// The default flags depend on whether the system runs on SQL CE.
			this.einstellungen = SystemVariablen.Ist_SQLCE ? EinstellungsFlags.STANDARD_CE : EinstellungsFlags.STANDARD;
		}
		
		/// <summary>
		/// Calls this() first so that the collections exist before Parse fills them. A null source
		/// keeps the defaults.
		/// </summary>
		public SuchKonfiguration(string quelle) : this()
		{
			if(quelle != null)
			{
				this.Parse(quelle);
			}
		}
		
		public SuchKonfiguration(LM_Suchfilter filter) : this()
		{
			if(filter != null && filter.Konfiguration != null)
			{
				this.Parse(filter.Konfiguration);
			}
		}
		
		public string Suchbegriff
		{
			get { return this.suchbegriff; }
			set
			{
				if(value == null)
				{
					this.suchbegriff = string.Empty;
				}
				else
				{
					this.suchbegriff = value.Trim();
				}
			}
		}
		
		public EinstellungsFlags Einstellungen
		{
			get { return this.einstellungen; }
			set { this.einstellungen = value; }
		}
		
		public void NaehrstoffFilterHinzufuegen(NaehrstoffSuchFilter suchfilter)
		{
			this.naehrstoffFilter.Add(suchfilter);
		}
		
		public void NaehrstoffFilterEntfernen(NaehrstoffSuchFilter suchfilter)
		{
			this.naehrstoffFilter.Remove(suchfilter);
		}
		
		public void AlleNaehrstoffFilterEntfernen()
		{
			this.naehrstoffFilter.Clear();
		}
		
		/// <summary>
		/// Returns a copy of the list, but the filter objects inside are the same ones.
		/// </summary>
		public IList<NaehrstoffSuchFilter> GibNaehrstoffFilterListe()
		{
			return new List<NaehrstoffSuchFilter>(this.naehrstoffFilter);
		}
		
		public void ZusatzstoffHinzufuegen(string kuerzel, bool einschliessen)
		{
			// Adds the additive or overwrites it; true means include.
			this.zusatzstoffFilter[kuerzel] = einschliessen;
		}
		
		public void ZusatzstoffEntfernen(string kuerzel)
		{
			if(this.zusatzstoffFilter.ContainsKey(kuerzel))
			{
				this.zusatzstoffFilter.Remove(kuerzel);
			}
		}
		
		public void AlleZusatzstoffeEntfernen()
		{
			this.zusatzstoffFilter.Clear();
		}
		
		public IDictionary<string, bool> GibZusatzstoffListe()
		{
			return new Dictionary<string, bool>(this.zusatzstoffFilter);
		}
		
		/// <summary>
		/// Moves the ID out of the opposite list and adds it without creating a duplicate.
		/// </summary>
		public void SuchraumHinzufuegen(SuchraumEingrenzung suchraum)
		{
			if(suchraum.Einschliessend)
			{
				this.exklusion[suchraum.Typ].Remove(suchraum.ID);
				if(!this.inklusion[suchraum.Typ].Contains(suchraum.ID))
				{
					this.inklusion[suchraum.Typ].Add(suchraum.ID);
				}
			}
			else
			{
				this.inklusion[suchraum.Typ].Remove(suchraum.ID);
				if(!this.exklusion[suchraum.Typ].Contains(suchraum.ID))
				{
					this.exklusion[suchraum.Typ].Add(suchraum.ID);
				}
			}
		}
		
		public void SuchraeumeHinzufuegen(IList<SuchraumEingrenzung> suchraeume)
		{
			foreach(SuchraumEingrenzung suchraum in suchraeume)
			{
				this.SuchraumHinzufuegen(suchraum);
			}
		}
		
		public void SuchraumEntfernen(SuchraumEingrenzung suchraum)
		{
			this.inklusion[suchraum.Typ].Remove(suchraum.ID);
			this.exklusion[suchraum.Typ].Remove(suchraum.ID);
		}
		
		public void AlleSuchraeumeEntfernen(SuchraumEingrenzungsTyp typ)
		{
			this.inklusion[typ].Clear();
			this.exklusion[typ].Clear();
		}
		
		public void AlleSuchraeumeEntfernen()
		{
			foreach(SuchraumEingrenzungsTyp typ in Enum.GetValues(typeof(SuchraumEingrenzungsTyp)))
			{
				this.AlleSuchraeumeEntfernen(typ);
			}
		}
		
		/// <summary>
		/// Builds one database lookup for the included IDs and one for the excluded IDs. Union then
		/// drops entries that are equal by SuchraumEingrenzung's equality.
		/// </summary>
		public IList<SuchraumEingrenzung> GibSuchraeume(SuchraumEingrenzungsTyp typ)
		{
			IEnumerable<SuchraumEingrenzung> liste;
			liste = this.idsZuSuchraumEingrenzungen(typ, new HashSet<int>(this.inklusion[typ]), true)
				.Union(this.idsZuSuchraumEingrenzungen(typ, new HashSet<int>(this.exklusion[typ]), false));
			return liste.ToList<SuchraumEingrenzung>();
		}
		
		public IList<SuchraumEingrenzung> GibAlleSuchraeume()
		{
			IEnumerable<SuchraumEingrenzung> liste = null;
			// The enum has at least the six values handled in idsZuSuchraumEingrenzungen, so liste
			// is set before ToList runs.
			foreach(SuchraumEingrenzungsTyp typ in Enum.GetValues(typeof(SuchraumEingrenzungsTyp)))
			{
				if(liste == null)
				{
					liste = this.GibSuchraeume(typ);
				}
				else
				{
					liste = liste.Union(this.GibSuchraeume(typ));
				}
			}
			return liste.ToList<SuchraumEingrenzung>();
		}
		
		public void kombiniere(SuchKonfiguration konfiguration, KombinationsFlags kombination)
		{
			// Joins the two terms with exactly one separator. "apfel  " and "  birne" become
			// "apfel birne". If this term is empty, the result is just "birne".
			if(kombination.HasFlag(KombinationsFlags.Suchbegriff))
			{
				this.suchbegriff = this.suchbegriff.TrimEnd(SUCHBEGRIFF_TRENNER);
				if(this.suchbegriff != string.Empty)
				{
					this.suchbegriff += SUCHBEGRIFF_TRENNER;
				}
				this.suchbegriff += konfiguration.suchbegriff.TrimStart(SUCHBEGRIFF_TRENNER);
			}
			// The branches form an else-if chain, so NaehrstoffeGesamt wins over
			// NaehrstoffeKleiner, which wins over NaehrstoffeGroesser. The same filter objects are
			// added, not copies.
			if(kombination.HasFlag(KombinationsFlags.NaehrstoffeGesamt))
			{
				foreach(NaehrstoffSuchFilter filter in konfiguration.naehrstoffFilter)
				{
					this.naehrstoffFilter.Add(filter);
				}
			}
			else if(kombination.HasFlag(KombinationsFlags.NaehrstoffeKleiner))
			{
				foreach(NaehrstoffSuchFilter filter in konfiguration.naehrstoffFilter)
				{
					if(filter.Vergleich == NaehrstoffSuchFilter.KLEINER || filter.Vergleich == NaehrstoffSuchFilter.KLEINER_GLEICH)
					{
						this.naehrstoffFilter.Add(filter);
					}
				}
			}
			else if(kombination.HasFlag(KombinationsFlags.NaehrstoffeGroesser))
			{
				foreach(NaehrstoffSuchFilter filter in konfiguration.naehrstoffFilter)
				{
					if(filter.Vergleich == NaehrstoffSuchFilter.GROESSER || filter.Vergleich == NaehrstoffSuchFilter.GROESSER_GLEICH)
					{
						this.naehrstoffFilter.Add(filter);
					}
				}
			}
			// An additive from the other configuration overwrites this one's entry only if the
			// flag for its include or exclude state is set.
			foreach(KeyValuePair<string, bool> zusatzstoff in konfiguration.zusatzstoffFilter)
			{
				if(zusatzstoff.Value && kombination.HasFlag(KombinationsFlags.EinschliessendeZusatzstoffe)
				   || !zusatzstoff.Value && kombination.HasFlag(KombinationsFlags.AusschliessendeZusatzstoffe))
				{
					this.zusatzstoffFilter[zusatzstoff.Key] = zusatzstoff.Value;
				}
			}
			if(kombination.HasFlag(KombinationsFlags.SuchraumInklusion))
			{
				foreach(SuchraumEingrenzungsTyp typ in Enum.GetValues(typeof(SuchraumEingrenzungsTyp)))
				{
					foreach(int id in konfiguration.inklusion[typ])
					{
						// An ID included by the other configuration but excluded here cancels the
						// exclusion. It does not end up in either list.
						if(exklusion[typ].Contains(id))
						{
							exklusion[typ].Remove(id);
						}
						else if(!this.inklusion[typ].Contains(id))
						{
							this.inklusion[typ].Add(id);
						}
					}
				}
			}
			if(kombination.HasFlag(KombinationsFlags.SuchraumExklusion))
			{
				foreach(SuchraumEingrenzungsTyp typ in Enum.GetValues(typeof(SuchraumEingrenzungsTyp)))
				{
					foreach(int id in konfiguration.exklusion[typ])
					{
						// This is the mirror case: an exclusion from the other configuration
						// cancels a matching inclusion here.
						if(this.inklusion[typ].Contains(id))
						{
							this.inklusion[typ].Remove(id);
						}
						else if(!this.exklusion[typ].Contains(id))
						{
							this.exklusion[typ].Add(id);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Returns the Bezug of the first filter that has a weight, energy or portion reference. It
		/// returns null if there is none, including when there are no filters.
		/// </summary>
		public NaehrstoffFilterBezug Bezug
		{
			get
			{
				NaehrstoffFilterBezug bezug;
				int i = 0;
				while(i < this.naehrstoffFilter.Count
				      && !(this.naehrstoffFilter[i].Bezug is NaehrstoffFilterGewichtsBezug)
				      && !(this.naehrstoffFilter[i].Bezug is NaehrstoffFilterEnergieBezug)
				      && !(this.naehrstoffFilter[i].Bezug is NaehrstoffFilterPortionsBezug))
				{
					i++;
				}
				if(i < this.naehrstoffFilter.Count)
				{
					bezug = this.naehrstoffFilter[i].Bezug;
				}
				else
				{
					bezug = null;
				}
				return bezug;
			}
			set
			{
				if(value == null)
				{
					// A null value becomes the standard reference of 100 g.
					value = new NaehrstoffFilterGewichtsBezug(STANDARD_BEZUGS_MENGE, STANDARD_BEZUGS_EINHEIT);
				}
				if(value is NaehrstoffFilterGewichtsBezug
				   || value is NaehrstoffFilterEnergieBezug
				   || value is NaehrstoffFilterPortionsBezug)
				{
					IList<NaehrstoffSuchFilter> unzulaessigeSuchfilter = new List<NaehrstoffSuchFilter>();
					foreach(NaehrstoffSuchFilter suchfilter in this.naehrstoffFilter)
					{
						NaehrstoffFilterBezug filterBezug = suchfilter.Bezug;
						// Filters with a ratio unit keep their amount and their own reference.
						if(!(suchfilter.Einheit is VerhaeltnisEinheit))
						{
							if(value is NaehrstoffFilterGewichtsBezug && filterBezug is NaehrstoffFilterGewichtsBezug)
							{
								// Converts the old reference into the new reference's unit and
								// scales the amount. For a filter of 5 g per 1 kg with a new
								// reference of 100 g, the factor is 100 / 1000, so the filter
								// becomes 0.5 g.
								suchfilter.Menge *= value.Menge / ((NaehrstoffFilterGewichtsBezug)value).Einheit.aus(((NaehrstoffFilterGewichtsBezug)filterBezug).Einheit, filterBezug.Menge);								
							}
							else if(value is NaehrstoffFilterEnergieBezug && filterBezug is NaehrstoffFilterEnergieBezug)
							{
								suchfilter.Menge *= value.Menge / ((NaehrstoffFilterEnergieBezug)value).Einheit.aus(((NaehrstoffFilterEnergieBezug)filterBezug).Einheit, filterBezug.Menge);
							}
							else if(value is NaehrstoffFilterPortionsBezug && filterBezug is NaehrstoffFilterPortionsBezug)
							{
								// For example, 2 portions changed to 3 portions scales the amount
								// by 1.5.
								suchfilter.Menge *= value.Menge / filterBezug.Menge;
							}
							else
							{
								// A filter whose reference kind differs from the new one cannot be
								// converted. It still gets the new Bezug below and is then
								// removed.
								unzulaessigeSuchfilter.Add(suchfilter);
							}
							suchfilter.Bezug = value;
						}
					}
					// Removal waits until after the loop, because changing the list inside the
					// foreach would break its enumeration.
					foreach(NaehrstoffSuchFilter suchfilter in unzulaessigeSuchfilter)
					{
						this.naehrstoffFilter.Remove(suchfilter);
					}
				}
				else
				{
					throw new ArgumentException("Ungültiger Naehrstoffbezug!");
				}
			}
		}
		
		public override string ToString()
		{
			// ToString and Parse share one serializer, created on first use and bound to this
			// instance.
			if(this.serialisierer == null)
			{
				this.serialisierer = new SuchKonfigurationsSerialisierer(this);
			}
			return this.serialisierer.serialisiere();
		}
		
		public void Parse(string quelle)
		{
			if(this.serialisierer == null)
			{
				this.serialisierer = new SuchKonfigurationsSerialisierer(this);
			}
			this.serialisierer.deserialisiere(quelle);
		}
		
		/// <summary>
		/// These return the live collections, unlike the Gib methods, so changes made through them
		/// act on this configuration.
		/// </summary>
		internal IList<NaehrstoffSuchFilter> NaehrstoffFilter
		{
			get { return this.naehrstoffFilter; }
		}
		
		internal IDictionary<SuchraumEingrenzungsTyp, IList<int>> SuchraumInklusion
		{
			get { return this.inklusion; }
		}
		
		internal IDictionary<SuchraumEingrenzungsTyp, IList<int>> SuchraumExklusion
		{
			get { return this.exklusion; }
		}
		
		internal IDictionary<string, bool> Zusatzstoffe
		{
			get { return this.zusatzstoffFilter; }
		}
		
		private IEnumerable<SuchraumEingrenzung> idsZuSuchraumEingrenzungen(SuchraumEingrenzungsTyp typ, ISet<int> ids, bool einschliessend)
		{
			IList<SuchraumEingrenzung> eingrenzungen = new List<SuchraumEingrenzung>();
			// Each call opens a new database context.
			ALLEVIO_SQL_DatabaseEntities dbEntitaet = ALLEVIO_SQL_DatabaseEntities.New();
			IQueryable<object> suchraeume;
			switch(typ)
			{
				case SuchraumEingrenzungsTyp.Sammlung:
					suchraeume = Sammlungen.mitIDs(dbEntitaet, ids);
					break;
				case SuchraumEingrenzungsTyp.Hauptgruppe:
					suchraeume = Hauptgruppen.mitIDs(dbEntitaet, ids);
					break;
				case SuchraumEingrenzungsTyp.Untergruppe:
					suchraeume = Untergruppen.mitIDs(dbEntitaet, ids);
					break;
				case SuchraumEingrenzungsTyp.Speisenplan:
					suchraeume = Speisenplaene.mitIDs(dbEntitaet, ids);
					break;
				// A Verzehrprotokoll is looked up among Klienten.
				case SuchraumEingrenzungsTyp.Verzehrprotokoll:
					suchraeume = Klienten.mitIDs(dbEntitaet, ids);
					break;
				case SuchraumEingrenzungsTyp.Vorauswahl:
					suchraeume = Vorauswahlen.mitIDs(dbEntitaet, ids);
					break;
				default:
					throw new ArgumentException("Ungültiger Suchraumeingrenzungstyp!");
			}
			// The query runs here, and each loaded object is wrapped with the given include state.
			foreach(object suchraum in suchraeume)
			{
				eingrenzungen.Add(new SuchraumEingrenzung(suchraum, einschliessend));
			}
			return eingrenzungen;
		}
	}
}
