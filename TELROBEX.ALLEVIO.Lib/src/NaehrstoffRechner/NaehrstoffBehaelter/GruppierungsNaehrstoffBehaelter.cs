/*
 * Groups sub-nutrients under one node, keyed by abbreviation, without holding any amounts itself.
 * Amount, energy, bread units and their unspecified variants all report 0.0, setters discard their
 * values, and the recalculation methods do nothing. The calculation mode is read from and written
 * to the container passed to the constructor. Sub-nutrients are added one at a time or from a
 * sequence, and enumerating the group yields the stored abbreviation/nutrient pairs.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using TELROBEX.ALLEVIO.Lib.NaehrstoffRechner.Naehrstoffe;

namespace TELROBEX.ALLEVIO.Lib.NaehrstoffRechner.NaehrstoffBehaelter
{
    public class GruppierungsNaehrstoffBehaelter : TELROBEX.ALLEVIO.Lib.NaehrstoffRechner.Naehrstoffe.Naehrstoff, INaehrstoffBehaelter, INaehrstoff, IEnumerable<KeyValuePair<String, INaehrstoff>>
    {
        /// <summary>
        /// Keyed by each sub-nutrient's Daten.Kuerzel, so two sub-nutrients with the same
        /// abbreviation cannot both be stored.
        /// </summary>
        private Dictionary<String, INaehrstoff> unterNaehrstoffe;

        #region Konstruktor
        /// <summary>
        /// Konstruktor zur Erzeugung eines neuen Gruppierungsnaehrstoffcontainers
        /// </summary>
        /// <param name="daten">Naehrstoffdaten Des Naehrstoffcontainers</param>
        /// <param name="behaelter">Zu verwendete INaehrstoffBehaelter</param>
        public GruppierungsNaehrstoffBehaelter(NaehrstoffDaten daten, INaehrstoffBehaelter behaelter)
            :base(daten, behaelter, 1.0, 1.0)
        {
            // Starts empty; enumerating before any addNaehrstoff call yields no pairs.
            unterNaehrstoffe = new Dictionary<string, INaehrstoff>();
        }
        #endregion

        #region Get/Set
        /// <summary>
        /// Holds no mode of its own, so setting it changes the mode of the container given to the
        /// constructor.
        /// </summary>
        public virtual BerechnungsModus BerechnungsModus
        {
            get
            {
                return this.Behaelter.BerechnungsModus;
            }
            set
            {
                this.Behaelter.BerechnungsModus = value;
            }
        }

        /// <summary>
        /// Always 0.0, and assigned values are dropped, so the group adds no amount of its own.
        /// </summary>
        public override double Menge
        {
            get
            {
                return 0.0;
            }
            set
            {
                //tue nichts da dieses Element keinen eigenen Behälter besitzt;
            }
        }

        public virtual double UnspezifizierteMenge
        {
            get
            {
                return 0.0;
            }
            set
            {
                //tue nichts da dieses Element keinen eigenen Behälter besitzt;
            }
        }
        #endregion

        #region berechnungen
        /// <summary>
        /// Intentionally does nothing; the group has no amount to distribute.
        /// </summary>
        public void verteilen()
        {
            return;
        }

        /// <summary>
        /// Overrides the base balancing with a no-op, since the group holds nothing to balance.
        /// </summary>
        public override void ausgleichen()
        {
            return;
        }

        /// <summary>
        /// Always 0.0, like Broteinheiten and the unspecified variants, because the group stores no
        /// amounts.
        /// </summary>
        public override double Energie
        {
            get
            {
                return 0.0;
            }
        }

        public virtual double UnspezifizierteEnergie
        {
            get
            {
                return 0.0;
            }
        }

        public override double Broteinheiten
        {
            get
            {
                return 0.0;
            }
        }

        public virtual double UnspezifizierteBroteinheiten
        {
            get
            {
                return 0.0;
            }
        }

        public void mengeNeuberechnen()
        {
            return;
        }

        public void energieNeuberechnen()
        {
            return;
        }

        public void broteinheitenNeuberechnen()
        {
            return;
        }

        #endregion

        #region Naehrstoffe

        /// <summary>
        /// Erweitert die Nährstoffe dieses NaehrstoffBehaelters
        /// </summary>
        /// <param name="naehrstoff">Das Erweiterungselement</param>
        public virtual void addNaehrstoff(INaehrstoff naehrstoff)
        {
            // Dictionary.Add throws ArgumentException on a duplicate abbreviation and
            // ArgumentNullException on a null one; a null naehrstoff fails when Daten is read.
            unterNaehrstoffe.Add(naehrstoff.Daten.Kuerzel, naehrstoff);
        }

        public virtual void addNaehrstoffe(IEnumerable<INaehrstoff> naehrstoffe)
        {
            // The loop variable casts each element to Naehrstoff, so an INaehrstoff of another
            // type throws InvalidCastException. Elements added before any failure, including a
            // duplicate abbreviation, stay in the group.
            foreach (Naehrstoff stoff in naehrstoffe)
            {
                addNaehrstoff(stoff);
            }
        }

        #endregion

        #region IEnumerable
        /// <summary>
        /// Returns the dictionary's own enumerator, whose order is not specified; adding a
        /// sub-nutrient while enumerating makes the enumerator throw InvalidOperationException.
        /// </summary>
        public IEnumerator<KeyValuePair<string, INaehrstoff>> GetEnumerator()
        {
            return this.unterNaehrstoffe.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.unterNaehrstoffe.GetEnumerator();
        }
        #endregion
    }
}
