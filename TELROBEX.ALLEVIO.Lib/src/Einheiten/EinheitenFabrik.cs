/*
 * Registry of units keyed by their symbol, built once as a lazily created single instance whose
 * constructor registers the built-in units. Callers look up a unit by symbol, falling back to
 * Faktor for missing or unknown symbols, or list every registered unit that is compatible with a
 * given one. Registration goes through Dictionary.Add, so each symbol can exist once.
 */
using System;
using System.Collections.Generic;

namespace TELROBEX.ALLEVIO.Lib.Einheiten
{
    public class EinheitenFabrik
    {
        private static EinheitenFabrik instanz;

        private Dictionary<string, Einheit> einheiten;

        private EinheitenFabrik()
        {
            // If two of these units shared a symbol, Add would throw and the instance could not be
            // created.
            this.einheiten = new Dictionary<string, Einheit>();
            // Broteinheiten
            this.addEinheit(Broteinheiten.Instanz);
            // Energie
            this.addEinheit(Kalorien.Instanz);
            this.addEinheit(KiloKalorien.Instanz);
            this.addEinheit(MegaKalorien.Instanz);
            this.addEinheit(Joule.Instanz);
            this.addEinheit(KiloJoule.Instanz);
            this.addEinheit(MegaJoule.Instanz);
            // Faktoren
            this.addEinheit(Prozent.Instanz);
            this.addEinheit(Faktor.Instanz);
            // Massezeugs
            this.addEinheit(MikroGramm.Instanz);
            this.addEinheit(MilliGramm.Instanz);
            this.addEinheit(Gramm.Instanz);
            this.addEinheit(KiloGramm.Instanz);
            // Exotisches
            this.addEinheit(Portion.Instanz);
        }

        public static EinheitenFabrik Instanz
        {
            get
            {
                if (EinheitenFabrik.instanz == null)
                {
                    EinheitenFabrik.instanz = new EinheitenFabrik();
                }
                return EinheitenFabrik.instanz;
            }
        }

        public void addEinheit(Einheit einheit)
        {
            // Dictionary.Add throws ArgumentException when a unit with the same Kuerzel is already
            // registered; nothing is replaced.
            this.einheiten.Add(einheit.Kuerzel, einheit);
        }

        /// <summary>
        /// Never returns null: null, "" or an unknown symbol such as "xyz" all yield
        /// Faktor.Instanz.
        /// </summary>
        public Einheit getEinheit(string kuerzel)
        {
            if (kuerzel == null || kuerzel == String.Empty || !this.einheiten.ContainsKey(kuerzel))
            {
                return Faktor.Instanz;
            }
            else
            {
                return this.einheiten[kuerzel];
            }
        }

        /// <summary>
        /// Asks each registered unit whether it accepts vergleichsEinheit and collects those that
        /// do, in dictionary enumeration order.
        /// </summary>
        public IEnumerable<Einheit> getKompatibleEinheit(Einheit vergleichsEinheit)
        {
            List<Einheit> kompatibleEinheiten = new List<Einheit>();
            foreach (KeyValuePair<string, Einheit> einheit in this.einheiten)
            {
                if(einheit.Value.istKompatibel(vergleichsEinheit)){
                    // A trial conversion of 0 whose result is discarded; if aus throws for this
                    // pair, the exception leaves the whole method and no list is returned.
                    einheit.Value.aus(vergleichsEinheit, 0);
                    kompatibleEinheiten.Add(einheit.Value);
                }
            }
            return kompatibleEinheiten;
        }
    }
}
