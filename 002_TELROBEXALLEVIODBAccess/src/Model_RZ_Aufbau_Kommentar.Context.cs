/*
 * Defines an Entity Framework entity for a comment row that derives from RZ_Aufbau. It adds a
 * nullable Text and a required istUeberschrift flag to the inherited key, LM_ID, Position and
 * Rezept link. New instances come from the static factory, which fills every non-nullable value,
 * inherited ones included. Each setter wraps its write in ReportPropertyChanging and
 * ReportPropertyChanged, so a context tracking the row records the edit.
 */
namespace TELROBEX.ALLEVIO.DB_Access
{
    using System;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Data.Entity.Core.EntityClient;
    
    /// <summary>
    /// Mapped to the model type RZ_Aufbau_Kommentar. RZ_Aufbau lists this class as a known type, so
    /// data contract serialization can recreate it through a member typed as the base class.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="RZ_Aufbau_Kommentar")]
    [Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class RZ_Aufbau_Kommentar : RZ_Aufbau
    {
        #region Factory-Methode

        /// <summary>
        /// In dieser Methode wird ein neues Anfangsobjekt vom Typ <see cref="RZ_Aufbau_Kommentar"/> erzeugt.
        /// </summary>
        /// <param name="rezeptaufbau_ID">Anfangswert der 'Rezeptaufbau_ID'-Eigenschaft.</param>
        /// <param name="lM_ID">Anfangswert der 'LM_ID'-Eigenschaft.</param>
        /// <param name="position">Anfangswert der 'Position'-Eigenschaft.</param>
        /// <param name="istUeberschrift">Anfangswert der 'istUeberschrift'-Eigenschaft.</param>
        public static RZ_Aufbau_Kommentar CreateRZ_Aufbau_Kommentar(global::System.Int32 rezeptaufbau_ID, global::System.Int32 lM_ID, global::System.Int32 position, global::System.Boolean istUeberschrift)
        {
            // Only non-nullable properties are set here, so Text stays null until it is assigned.
            // Rezeptaufbau_ID passes through the base setter's equality guard. A fresh object
            // starts at 0, so passing 0 raises no change events.
            RZ_Aufbau_Kommentar rZ_Aufbau_Kommentar = new RZ_Aufbau_Kommentar();
            rZ_Aufbau_Kommentar.Rezeptaufbau_ID = rezeptaufbau_ID;
            rZ_Aufbau_Kommentar.LM_ID = lM_ID;
            rZ_Aufbau_Kommentar.Position = position;
            rZ_Aufbau_Kommentar.istUeberschrift = istUeberschrift;
            return rZ_Aufbau_Kommentar;
        }

        #endregion
        #region Primitive Eigenschaften

        /// <summary>
        /// Ruft den Wert der 'Text'-Eigenschaft ab: bzw. legt ihn fest.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Text
        {
            get
            {
                return _Text;
            }
            set
            {
                this.ReportPropertyChanging("Text");
                // The second argument true allows null, so clearing the text is accepted.
                this._Text = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Text");
            }
        }
        private global::System.String _Text;

        /// <summary>
        /// Ruft den Wert der 'istUeberschrift'-Eigenschaft ab: bzw. legt ihn fest.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Boolean istUeberschrift
        {
            get
            {
                return _istUeberschrift;
            }
            set
            {
                // This setter has no equality guard, so assigning the current value still reports
                // a change.
                this.ReportPropertyChanging("istUeberschrift");
                this._istUeberschrift = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("istUeberschrift");
            }
        }
        private global::System.Boolean _istUeberschrift;

        #endregion
    }
}
