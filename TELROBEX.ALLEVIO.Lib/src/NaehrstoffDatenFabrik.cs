using System;
using System.Collections.Generic;
using System.Linq;
using TELROBEX.ALLEVIO.Lib.Einheiten;
using TELROBEX.ALLEVIO.DB_Access;

namespace TELROBEX.ALLEVIO.Lib
{
	/// <summary>
	/// Fabrik zur Erzeugung von NaehstrstoffDaten (Singleton-Klasse).
	/// </summary>
	public class NaehrstoffDatenFabrik
    {	
		#region SCHEMA_NAME
		/// <summary>
		/// Konstante für den Namen des Schemas, nach dem gesucht wird um alle Nährstoffe mit aufzunehmen.
		/// </summary>
		private const string SCHEMA_NAME = "Alle Inhaltsstoffe";
		#endregion SCHEMA_NAME

		#region instanz
		/// <summary>
		/// Das Exemplar der FabrikKlasse (Singleton)
		/// </summary>
		private static NaehrstoffDatenFabrik instanz;
		#endregion instanz

		#region daten
		/// <summary>
		/// Eine Dictionary mit Nährstoffdaten-Objekten. Der Kuerzel des Nährstoffs dient dabei als Schlüssel.
		/// </summary>
		private Dictionary<string, NaehrstoffDaten> daten;
		#endregion daten

		#region Konstruktor
		/// <summary>
		/// Der private Konstruktor (Singleton-Pattern)
		/// </summary>
		private NaehrstoffDatenFabrik()
        {
			// Everything is loaded once when the singleton is first created. Later changes in the
			// database are not seen for the rest of the process.
			using (ALLEVIO_SQL_DatabaseEntities context = ALLEVIO_SQL_DatabaseEntities.New())
			{
				EinheitenFabrik einheitenFabrik = EinheitenFabrik.Instanz;

				System.Linq.IQueryable<BLS_Inhaltstoff> inhaltsstoffe = context.BLS_InhaltstoffMenge;

				// Throws NullReferenceException if no schema with this name exists.
				string aktiverInhaltsstoffeSchema = context.Inhaltsstoff_Konfig.FirstOrDefault(ik => ik.Schema_Name == SCHEMA_NAME).Inhaltsstoffe;
				// The position in this comma-separated list becomes the nutrient's order index.
				// Nutrients not in the list get -1 from IndexOf.
				List<string> aktiveInhaltsstoffeListe = aktiverInhaltsstoffeSchema.Split(',').ToList();

				this.daten = new Dictionary<string, NaehrstoffDaten>();

				NaehrstoffDaten nDaten;
				foreach (BLS_Inhaltstoff inhaltsstoff in inhaltsstoffe)
                {
					nDaten = new NaehrstoffDaten(false,
						inhaltsstoff.Inh_Buchstaben,
						inhaltsstoff.Inh_Name,
						einheitenFabrik.getEinheit(inhaltsstoff.Inh_Einheit),
						einheitenFabrik.getEinheit(inhaltsstoff.Telrobex_Einheit),
						aktiveInhaltsstoffeListe.IndexOf(inhaltsstoff.Inh_Buchstaben));

					// Dictionary.Add throws on a duplicate abbreviation, so abbreviations in the
					// database must be unique.
					this.daten.Add(inhaltsstoff.Inh_Buchstaben, nDaten);
                }


				// This local hides the field of the same name. Inside this block, the field is
				// reachable only through this.daten.
				NaehrstoffDaten daten;

				// Spezial-Naehrstoffdaten erzeugen				
				daten = new NaehrstoffDaten(true, "GLM", "Lebensmittel Bestandteile", Gramm.Instanz);
				this.daten.Add(daten.Kuerzel, daten);

				daten = new NaehrstoffDaten(true, "KBNC", "Ballaststoffe nach chemischer Analyse", Gramm.Instanz);
				this.daten.Add(daten.Kuerzel, daten);

				daten = new NaehrstoffDaten(true, "KBNW", "Ballaststoffe nach Wasserlöslichkeit", Gramm.Instanz);
				this.daten.Add(daten.Kuerzel, daten);

				daten = new NaehrstoffDaten(true, "MSPE", "Spurenelemente", MilliGramm.Instanz);
				this.daten.Add(daten.Kuerzel, daten);

				daten = new NaehrstoffDaten(true, "ZV", "Vitamine", MikroGramm.Instanz);
				this.daten.Add(daten.Kuerzel, daten);

				daten = new NaehrstoffDaten(true, "SK", "Sonstige Kennzahlen", Gramm.Instanz);
				this.daten.Add(daten.Kuerzel, daten);

				daten = new NaehrstoffDaten(true, "GMKOB", "Vorschlag: Gesamtkochsalz (berechnet aus Na & Cl)", MilliGramm.Instanz);
				this.daten.Add(daten.Kuerzel, daten);
			}
		}

		#endregion Konstruktor

		#region statischeMethoden
		/// <summary>
		/// Gibt die Klaseninstanz, welche von dem Singleton verwaltet wird aus.
		/// </summary>
		public static NaehrstoffDatenFabrik Instanz
        {
            get
            {
                if (instanz == null)
                {
                    // Not thread-safe. Concurrent first access can open the database and build the
                    // dictionary twice.
                    instanz = new NaehrstoffDatenFabrik();
                }

                return instanz;
            }
        }

		#endregion statischeMethoden

		#region methods
		/// <summary>
		/// Gibt die Nährstoffdaten, welche durch die Kurzbezeichnung identifiziert werden eindeutig zurück.
		/// </summary>
		/// <param name="kuerzel">Die eindeutige Kurzbezeichung der Nährstoffdaten.</param>
		/// <returns>Die Nährstoffdaten oder null, wenn diese nicht gefunden wurden.</returns>
		public NaehrstoffDaten getNaehrstoffDaten(string kuerzel)
        {
			// Throws ArgumentNullException for a null kuerzel, because Dictionary keys cannot be
			// null.
			if (this.daten.ContainsKey(kuerzel))
            {
				return this.daten[kuerzel];
            }
			return null;
        }
        #endregion methods

        public Dictionary<string, NaehrstoffDaten> getAlleInhaltsstoffe()
        {
            // Returns a shallow copy. Callers can add or remove entries without affecting the
            // factory, but they share the NaehrstoffDaten objects.
            return new Dictionary<string, NaehrstoffDaten>(this.daten);
        }
    }
}
