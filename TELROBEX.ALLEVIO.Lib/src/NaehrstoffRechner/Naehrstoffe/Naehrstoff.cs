/*
 * Base nutrient with a quantity in its own unit and factors for quantity, energy and bread units,
 * attached to an optional container. Setting the quantity, or changing a factor, makes the
 * container recompute the matching total. Changing the unit converts the stored quantity, and
 * MengeInStandardEinheit converts to and from the unit in Daten. Energy and bread units are 0
 * here; subclasses may override them.
 */
using Ionic.Zip;
using System;
using TELROBEX.ALLEVIO.Lib.Einheiten;
using TELROBEX.ALLEVIO.Lib.NaehrstoffRechner.NaehrstoffBehaelter;

namespace TELROBEX.ALLEVIO.Lib.NaehrstoffRechner.Naehrstoffe
{
    public abstract class Naehrstoff : INaehrstoff
    {
        // Standarddeklarationen
        private static readonly EnergieEinheit STANDARD_ENERGIE_EINHEIT = KiloJoule.Instanz;

        // Eigenschaften
        private NaehrstoffDaten daten;
        /// <summary>
        /// Assigned only through the Behaelter setter, which also registers this nutrient with the
        /// container.
        /// </summary>
        private INaehrstoffBehaelter behaelter;

        /// <summary>
        /// Quantity expressed in the unit held in einheit.
        /// </summary>
        private double menge;

        private double mengenFaktor;

        // Energie
        private Einheit einheit;

        private EnergieEinheit energieEinheit;
        private double energieFaktor;

        /// <summary>
        /// Not set by the constructor, so it starts at 0.
        /// </summary>
        private double broteinheitenFaktor;

        /// <summary>
        /// Order matters: Daten comes first because the unit is taken from it, and Behaelter comes
        /// last because its setter hands this nutrient to addNaehrstoff once all other fields are
        /// set.
        /// </summary>
        public Naehrstoff(NaehrstoffDaten daten, INaehrstoffBehaelter behaelter,
            double mengenFaktor = 1, double energieFaktor = 1)
        {
            this.Daten = daten;

            // einheit is still null here, so the setter stores the unit without converting menge,
            // which is 0.
            this.Einheit = this.Daten.Einheit;

            this.MengenFaktor = mengenFaktor;

            this.EnergieFaktor = energieFaktor;

            if (behaelter != null)
            {
                // Energy unit comes from the container, or KiloJoule without one.
                this.EnergieEinheit = behaelter.EnergieEinheit;
            }
            else
            {
                this.EnergieEinheit = Naehrstoff.STANDARD_ENERGIE_EINHEIT;
            }

            this.Behaelter = behaelter;
        }

        public NaehrstoffDaten Daten
        {
            get
            {
                return this.daten;
            }
            protected set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("Daten dürfen nicht null sein!");
                }
                this.daten = value;
            }
        }

        public virtual INaehrstoffBehaelter Behaelter
        {
            get
            {
                return this.behaelter;
            }
            // The new container is told about this nutrient before the field is stored; assigning
            // null only clears the field.
            protected set
            {
                if (value != null)
                {
                    value.addNaehrstoff(this);
                }
                this.behaelter = value;
            }
        }

        public virtual double Menge
        {
            get
            {
                return this.menge;
            }
            // Unlike the factor setters, this recomputes the container total even when the value
            // is unchanged.
            set
            {
                this.menge = value;
                if (this.Behaelter != null)
                {
                    this.Behaelter.mengeNeuberechnen();
                }
            }
        }

        public double MengenFaktor
        {
            get
            {
                return this.mengenFaktor;
            }
            set
            {
                if (this.mengenFaktor != value)
                {
                    this.mengenFaktor = value;
                    if (this.Behaelter != null)
                    {
                        this.Behaelter.mengeNeuberechnen();
                    }
                }
            }
        }

        /// <summary>
        /// Adds the container's unspecified quantity, converted from the container's unit into this
        /// one, then clamps at 0. Example in the same unit: Menge 10, UnspezifizierteMenge -15
        /// gives -5, so Menge is set to 0 and the container recomputes twice.
        /// </summary>
        public virtual void ausgleichen()
        {
            if (this.Behaelter != null)
            {
                this.Menge += this.Einheit.aus(this.Behaelter.Einheit,
                    this.Behaelter.UnspezifizierteMenge);
                if (this.Menge < 0)
                {
                    this.Menge = 0;
                }
            }
        }

        public virtual Einheit Einheit
        {
            get
            {
                return this.einheit;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("Einheit darf nicht null sein!");
                }
                // Converts the existing quantity into the new unit so the amount stays the same;
                // the field is written directly, so the container is not told.
                if (this.Einheit != null)
                {
                    this.menge = value.aus(this.Einheit, this.Menge);
                }
                this.einheit = value;
            }
        }

        /// <summary>
        /// The standard unit is Daten.Einheit; the setter goes through Menge, so the container
        /// recomputes.
        /// </summary>
        public double MengeInStandardEinheit
        {
            get
            {
                return this.Daten.Einheit.aus(this.Einheit, this.Menge);
            }
            set
            {
                this.Menge = this.Einheit.aus(this.Daten.Einheit, value);
            }
        }

        public virtual double Energie
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Only a real change triggers energieNeuberechnen on the container.
        /// </summary>
        public double EnergieFaktor
        {
            get
            {
                return this.energieFaktor;
            }
            set
            {
                if (this.energieFaktor != value)
                {
                    this.energieFaktor = value;
                    if (this.Behaelter != null)
                    {
                        this.Behaelter.energieNeuberechnen();
                    }
                }
            }
        }

        public virtual EnergieEinheit EnergieEinheit
        {
            get
            {
                return this.energieEinheit;
            }
            // Rejects null; it neither converts any value nor notifies the container.
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("EnergieEinheit darf nicht null sein!");
                }
                this.energieEinheit = value;
            }
        }

        public virtual double Broteinheiten
        {
            get { return 0.0; }
        }

        /// <summary>
        /// Only a real change triggers broteinheitenNeuberechnen on the container.
        /// </summary>
        public virtual double BroteinheitenFaktor
        {
            get
            {
                return this.broteinheitenFaktor;
            }
            set
            {
                if (this.broteinheitenFaktor != value)
                {
                    this.broteinheitenFaktor = value;
                    if (this.Behaelter != null)
                    {
                        this.Behaelter.broteinheitenNeuberechnen();
                    }
                }
            }
        }
    }
}
