using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using TELROBEX.ALLEVIO.DB_Access;

namespace TELROBEX.ALLEVIO.Lib
{
    /// <summary>
    /// Liste von Objekten vom Typ UniversalCopyPasteObject
    /// </summary>
    [Serializable]
    public class UniversalCopyPasteObjects : List< UniversalCopyPasteObject >
    {

    }
    #region UniversalCopyPasteObject
    /// <summary>
    /// Diese Klasse stellt ein Objekt dar, welches als Datenübergabeobjekt in verschiedenen Komponenten Anwendung findet
    /// </summary>
    [Serializable]
    public class UniversalCopyPasteObject
    {
        #region privat

        private int LM_ID;
        private int LMO_ID;
        private string Bezeichnung;
        private int? TYP_ID;
        private FontStyle? style = (FontStyle)211;
        private Color? backgroundColor = Color.FromArgb(230, 230, 230);
        private Color? foregroundColor = Color.FromArgb(0, 0, 0);

        #endregion

        #region Konstruktoren

        public UniversalCopyPasteObject()
        {
        }

        /// <summary>
        /// Stores the type id as given. setType_ID can derive it from the ids instead.
        /// </summary>
        public UniversalCopyPasteObject(int LM_ID, int LMO_ID, string Bezeichnung, int? TYP_ID)
        {
            this.LM_ID = LM_ID;
            this.LMO_ID = LMO_ID;
            this.Bezeichnung = Bezeichnung;
            this.TYP_ID = TYP_ID;
        }

        /// <summary>
        /// A food without a variation always gets LMO_ID 0 and type 1.
        /// </summary>
        public UniversalCopyPasteObject(BLS_LM_Inhaltstoffe lebensmitttel)
        {
            LM_ID = lebensmitttel.LM_ID;
            LMO_ID = 0;
            Bezeichnung = lebensmitttel.LM_Name;
            TYP_ID = 1;
        }
        /// <summary>
        /// Konstruiert ein Datenübergabeobjekt mit der Typisierung 2 (Lebensmittel mit Variation) aus einem Lebensmittel und einer Variations ID.
        /// </summary>
        /// <param name="lebensmittel"></param>
        /// <param name="variationsID"></param>
        public UniversalCopyPasteObject(BLS_LM_Inhaltstoffe lebensmittel, int variationsID)
        {
            // When the variation id is not found on the food, the object falls back to the plain
            // food with type 1.
            var variation = lebensmittel.BLS_LebensmittelOverride.Where(v => v.LMO_ID == variationsID).FirstOrDefault();

            // Variation zu vorhandenem Lebensmittel nicht gefunden:
            if (variation == null)
            {
                LM_ID = lebensmittel.LM_ID;
                LMO_ID = 0;
                Bezeichnung = lebensmittel.LM_Name;
                TYP_ID = 1;
            }
            else
            {
                // Variation zu vorhandenem Lebensmittel wurde gefunden:
                LM_ID = variation.LM_ID;
                LMO_ID = variation.LMO_ID;
                bezeichnung = variation.LM_Name;
                TYP_ID = 2;
            }
        }

        #endregion


        #region public Methoden

        /// <summary>
        /// Rewrites the type of every object in the list from its ids and ignores this instance. A
        /// variation id other than 0 wins and gives 2, LM_ID 0 gives 3, and anything else gives 1.
        /// </summary>
        public void setType_ID(List<UniversalCopyPasteObject> list)
        {
            foreach (UniversalCopyPasteObject obj in list)
            {
                if (obj.LMO_ID != 0)
                {
                    obj.TYP_ID = 2;
                }
                else if (obj.LM_ID == 0 ? true : false)
                {
                    obj.TYP_ID = 3;
                }
                else
                {
                    obj.TYP_ID = 1;
                }
            }
        }
        #endregion

        #region Eigenschaften

        /// <summary>
        /// lebensmittelID des Zielobjektes
        /// </summary>
        public int Lm_ID
        {
            get { return LM_ID; }
            set { LM_ID = value; }
        }

        /// <summary>
        /// lebensmittelVariationsID des Zielobjektes
        /// </summary>
        public int Lmo_ID
        {
            get { return LMO_ID; }
            set { LMO_ID = value; }
        }

        /// <summary>
        /// Bezeichnung des zu exportierenden Lebensmittels
        /// </summary>
        public string bezeichnung
        {
            get { return Bezeichnung; }
            set { Bezeichnung = value; }
        }

        /// <summary>
        /// Typ_id des Objekts: 1 = Lebensmittel; 2 = LebensmittelVariation; 3 = Zwischen- oder unsichtbare Zeile
        /// </summary>
        public int? Typ_ID
        {
            get { return TYP_ID; }
            set { TYP_ID = value; }
        }

        /// <summary>
        /// Schriftstil des zugehörigen Rezeptbestandteils.
        /// </summary>
        public FontStyle? Style
        {
            get { return style; }
            set { style = value; }
        }

        /// <summary>
        /// Hintergrundfarbe des zugehörigen Rezeptbestandteils.
        /// </summary>
        public Color? BackgroundColor
        {
            get { return backgroundColor; }
            set { backgroundColor = value; }
        }

        /// <summary>
        /// Schriftfarbe des zugehörigen Rezeptbestandteils.
        /// </summary>
        public Color? ForegroundColor
        {
            get { return foregroundColor; }
            set { foregroundColor = value; }
        }

        #endregion

    }
    #endregion //UniversalCopyPasteObject
}
