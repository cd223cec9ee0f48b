using System;
using System.ComponentModel;
using System.Reflection;
using TELROBEX.ALLEVIO.Lib.Einheiten;
using TELROBEX.ALLEVIO.DB_Access;

namespace TELROBEX.ALLEVIO.Lib.LMSuche
{
    /// <summary>
    /// Diese Klasse stellt eine Nährstoffeigenschaft eines Lebensmittels zur Verfügung.
    /// </summary>
    internal class NaehrstoffEigenschaft : PropertyDescriptor
    {
        private NaehrstoffDaten daten;
        private Einheit einheit;
        private LebensmittelSuchBindung lebensmittelBindung;
        private PropertyInfo eigenschaft;
        /// <summary>
        /// Konstruiert eine neue Nährstoffeigenschaft anhand gegebener Nährstoffdaten.
        /// </summary>
        /// <param name="lebensmittelBindung"></param>
        /// <param name="daten"></param>
        public NaehrstoffEigenschaft(LebensmittelSuchBindung lebensmittelBindung, NaehrstoffDaten daten) : base(daten.Kuerzel, null)
        {
            if (lebensmittelBindung == null)
            {
                throw new ArgumentNullException("Die Lebensmittelbindung darf nicht null sein!");
            }
            if (daten == null)
            {
                throw new ArgumentNullException("Die Nährstoffdaten dürfen nicht null sein!");
            }
            this.lebensmittelBindung = lebensmittelBindung;
            this.daten = daten;
            Einheit = this.daten.Einheit;
            eigenschaft = typeof(BLS_LM_Inhaltstoffe).GetProperty(Daten.Kuerzel);
        }
        /// <summary>
        /// Ruft die Einheit der Nährstoffeigenschaft ab oder legt sie fest. Diese ist veränderbar.
        /// </summary>
        public Einheit Einheit { get { return einheit; } set { if (value == null) { throw new ArgumentNullException("Einheit darf nicht null sein!"); } else { einheit = value; } } }
        /// <summary>
        /// Ruft die Daten der Nährstoffeigenschaft ab.
        /// </summary>
        public NaehrstoffDaten Daten { get { return daten; } }

        #region überschriebene Eigenschaften
        /// <summary>
        /// Wert, der dass die Eigenschaft kein Property zurücksetzen kann.
        /// </summary>
        public override bool CanResetValue(object component)
        {
            return false;
        }
        /// <summary>
        /// Setzt den Wert der Eigenschaft zurück.
        /// </summary>
        public override void ResetValue(object component)
        {
            // Wird nicht benötigt.
        }
        /// <summary>
        /// Wert, der angibt, dass die Eigenschaft schreibgeschützt ist.
        /// </summary>
        public override bool IsReadOnly
        {
            get { return true; }
        }
        /// <summary>
        /// Der Typ der Eigenschaft.
        /// </summary>
        public override Type PropertyType
        {
            get { return typeof(double); }
        }
        /// <summary>
        /// Der Typ der Eigenschaftklasse.
        /// </summary>
        public override Type ComponentType
        {
            get { return typeof(BLS_LM_Inhaltstoffe); }
        }
        /// <summary>
        /// Der Wert der Eigenschaft.
        /// </summary>
        public override object GetValue(object component)
        {
            BLS_LM_Inhaltstoffe lebensmittel = (BLS_LM_Inhaltstoffe)component;
            EinheitenWert bezug = lebensmittelBindung.Bezug;
            // The stored values are read as per 100 g of food. The factor below scales them to the
            // chosen reference amount.
            double naehrwert = (double)eigenschaft.GetValue(component, null);
            double faktor;
            if (Einheit is VerhaeltnisEinheit)
            {
                // Ratio units are not scaled by the reference amount.
                faktor = 1;
            }
            else if (bezug.Einheit is EnergieEinheit)
            {
                // Scaling to an energy amount divides by the food's GJZB. A zero GJZB gives 0
                // instead of dividing by zero. For example, 500 kJ with GJZB 250 gives a factor of
                // 2.
                faktor = lebensmittel.GJZB == 0 ? 0 : KiloJoule.Instanz.aus(bezug.Einheit, bezug.Wert) / lebensmittel.GJZB;
            }
            else if (bezug.Einheit is GewichtsEinheit)
            {
                // Converts the reference amount to grams per 100 g. For example, 250 g gives a
                // factor of 2.5.
                faktor = Gramm.Instanz.aus(bezug.Einheit, bezug.Wert) / 100;
            }
            else if (bezug.Einheit is Portion)
            {
                // Portions are scaled by the portion weight GP. For example, 2 portions at 150 g
                // give 2 * 150 / 100 = 3.
                faktor = bezug.Wert * ((BLS_Lebensmittel)lebensmittel).GP / 100;
            }
            else
            {
                throw new InvalidOperationException("Ungültige Bezugseinheit!");
            }
            // The scaled value is finally converted from the nutrient's stored unit into the unit
            // currently selected for display.
            return Einheit.aus(Daten.Einheit, naehrwert * faktor);
        }
        /// <summary>
        /// Setzt den Wert einer Eigenschaft.
        /// </summary>
        public override void SetValue(object component, object value)
        {
            throw new NotImplementedException("Zurückschreiben noch nicht implementiert!");
        }
        /// <summary>
        /// Wert, der sagt, dass der Wert der Eigenschaft nicht gespeichert werden muss.
        /// </summary>
        public override bool ShouldSerializeValue(object component)
        {
            return false;
        }
        #endregion

    }

}
