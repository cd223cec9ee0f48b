/*
 * Adds two columns to the base VP_Vorlage for the derived entity type VP_Vorlage_Kommentar: a
 * nullable Text and a required istUeberschrift flag. The key, the base scalars and the
 * KontaktMenge_Klient relationship come from VP_Vorlage. The setters here follow the same pattern
 * of Changing, validation and Changed notifications.
 */
#pragma warning disable 1591

namespace TELROBEX.ALLEVIO.DB_Access
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="VP_Vorlage_Kommentar")]
    public class VP_Vorlage_Kommentar : VP_Vorlage
    {
        #region Factory Method
        
        /// <summary>
        /// Erstellen Sie ein neues VP_Vorlage_Kommentar-Objekt.
        /// </summary>
        /// <param name="klient_Vorlage_ID">Ursprünglicher Wert von Klient_Vorlage_ID.</param>
        /// <param name="klient_ID">Ursprünglicher Wert von Klient_ID.</param>
        /// <param name="position">Ursprünglicher Wert von Position.</param>
        /// <param name="klient_Vorlage_Parent_ID">Ursprünglicher Wert von Klient_Vorlage_Parent_ID.</param>
        /// <param name="istAktiv">Ursprünglicher Wert von istAktiv.</param>
        /// <param name="istUeberschrift">Ursprünglicher Wert von istUeberschrift.</param>
        public static VP_Vorlage_Kommentar CreateVP_Vorlage_Kommentar(global::System.Int32 klient_Vorlage_ID, global::System.Int32 klient_ID, global::System.Int32 position, global::System.Int32 klient_Vorlage_Parent_ID, global::System.Boolean istAktiv, global::System.Boolean istUeberschrift)
        {
            // The factory takes the base's five required values plus istUeberschrift. Text is not
            // a parameter because it is nullable, so a new object starts with Text null.
            VP_Vorlage_Kommentar vP_Vorlage_Kommentar = new VP_Vorlage_Kommentar();
            vP_Vorlage_Kommentar.Klient_Vorlage_ID = klient_Vorlage_ID;
            vP_Vorlage_Kommentar.Klient_ID = klient_ID;
            vP_Vorlage_Kommentar.Position = position;
            vP_Vorlage_Kommentar.Klient_Vorlage_Parent_ID = klient_Vorlage_Parent_ID;
            vP_Vorlage_Kommentar.istAktiv = istAktiv;
            vP_Vorlage_Kommentar.istUeberschrift = istUeberschrift;
            return vP_Vorlage_Kommentar;
        }

        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Text
        {
            get
            {
                return _Text;
            }
            set
            {
                ReportPropertyChanging("Text");
                // The second argument true allows null, so clearing the text with null is
                // accepted. Every assignment is reported, even one equal to the current text.
                _Text = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Text");
            }
        }
        private global::System.String _Text;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean istUeberschrift
        {
            get
            {
                return _istUeberschrift;
            }
            set
            {
                // As with the base scalars, this is reported on every assignment, not only on a
                // change.
                ReportPropertyChanging("istUeberschrift");
                _istUeberschrift = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("istUeberschrift");
            }
        }
        private global::System.Boolean _istUeberschrift;

        #endregion
    }
}
