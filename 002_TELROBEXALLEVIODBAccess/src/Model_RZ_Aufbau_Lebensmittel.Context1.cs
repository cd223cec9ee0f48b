/*
 * Maps a recipe line that refers to a food item. It extends RZ_Aufbau with Bestandteil_ID, a
 * Double Menge and a reference to one BLS_Lebensmittel through a named relationship. The factory
 * sets every non-nullable scalar, inherited ones included, but leaves the related entity unset.
 * Scalar setters report to the change tracker around each write. The navigation members read and
 * write through the RelationshipManager, so the link is held there and no field in this class
 * stores it.
 */
namespace TELROBEX.ALLEVIO.DB_Access
{
    using System;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Data.Entity.Core.EntityClient;

    /// <summary>
    /// The KnownType attribute for RZ_Aufbau_LebensmittelOverride lets the data contract serializer
    /// accept that subclass wherever this type is declared.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="RZ_Aufbau_Lebensmittel")]
    [Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(RZ_Aufbau_LebensmittelOverride))]
    public class RZ_Aufbau_Lebensmittel : RZ_Aufbau
    {
        #region Factory-Methode

        /// <summary>
        /// In dieser Methode wird ein neues Anfangsobjekt vom Typ <see cref="RZ_Aufbau_Lebensmittel"/> erzeugt.
        /// </summary>
        /// <param name="rezeptaufbau_ID">Anfangswert der 'Rezeptaufbau_ID'-Eigenschaft.</param>
        /// <param name="lM_ID">Anfangswert der 'LM_ID'-Eigenschaft.</param>
        /// <param name="position">Anfangswert der 'Position'-Eigenschaft.</param>
        /// <param name="bestandteil_ID">Anfangswert der 'Bestandteil_ID'-Eigenschaft.</param>
        /// <param name="menge">Anfangswert der 'Menge'-Eigenschaft.</param>
        public static RZ_Aufbau_Lebensmittel CreateRZ_Aufbau_Lebensmittel(global::System.Int32 rezeptaufbau_ID, global::System.Int32 lM_ID, global::System.Int32 position, global::System.Int32 bestandteil_ID, global::System.Double menge)
        {
            // For example, CreateRZ_Aufbau_Lebensmittel(7, 3, 2, 40, 0.5) yields Rezeptaufbau_ID
            // 7, LM_ID 3, Position 2, Bestandteil_ID 40 and Menge 0.5. No related BLS_Lebensmittel
            // is set.
            RZ_Aufbau_Lebensmittel rZ_Aufbau_Lebensmittel = new RZ_Aufbau_Lebensmittel();
            rZ_Aufbau_Lebensmittel.Rezeptaufbau_ID = rezeptaufbau_ID;
            rZ_Aufbau_Lebensmittel.LM_ID = lM_ID;
            rZ_Aufbau_Lebensmittel.Position = position;
            rZ_Aufbau_Lebensmittel.Bestandteil_ID = bestandteil_ID;
            rZ_Aufbau_Lebensmittel.Menge = menge;
            return rZ_Aufbau_Lebensmittel;
        }

        #endregion
        #region Primitive Eigenschaften

        /// <summary>
        /// Ruft den Wert der 'Bestandteil_ID'-Eigenschaft ab: bzw. legt ihn fest.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 Bestandteil_ID
        {
            get
            {
                return _Bestandteil_ID;
            }
            set
            {
                // No equality guard is present, so every assignment is reported, even when the
                // value is unchanged.
                this.ReportPropertyChanging("Bestandteil_ID");
                this._Bestandteil_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Bestandteil_ID");
            }
        }
        private global::System.Int32 _Bestandteil_ID;

        /// <summary>
        /// Ruft den Wert der 'Menge'-Eigenschaft ab: bzw. legt ihn fest.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Double Menge
        {
            get
            {
                return _Menge;
            }
            set
            {
                // Menge accepts any Double, including zero or negative values, because
                // SetValidValue for a Double passes the value through.
                this.ReportPropertyChanging("Menge");
                this._Menge = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Menge");
            }
        }
        private global::System.Double _Menge;

        #endregion
        #region Navigationseigenschaften

        /// <summary>
        /// Ruft den Wert der "BLS_LebensmittelMenge" -Beziehungsnavigationseigenschaft für die "FK_RZ_Aufbau_Lebensmittel_BLS_LebensmittelMenge" -Beziehung ab.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_RZ_Aufbau_Lebensmittel_BLS_LebensmittelMenge", "BLS_Lebensmittel")]
        public BLS_Lebensmittel BLS_LebensmittelMenge
        {
            get
            {
                // The relationship name and role string must match the model exactly, and a
                // mismatch shows up only when this line runs. Value is the related entity, or null
                // when none is linked or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BLS_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.FK_RZ_Aufbau_Lebensmittel_BLS_LebensmittelMenge", "BLS_Lebensmittel").Value;
            }
            // Assigning through Value changes the link held by the relationship manager, and
            // assigning null removes it. This is the same reference object that
            // BLS_LebensmittelMengeReference exposes.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BLS_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.FK_RZ_Aufbau_Lebensmittel_BLS_LebensmittelMenge", "BLS_Lebensmittel").Value = value;
            }
        }
        /// <summary>
        /// Ruft den Wert der verwandten -Referenz für die "FK_RZ_Aufbau_Lebensmittel_BLS_LebensmittelMenge" - Beziehung ab.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public EntityReference<BLS_Lebensmittel> BLS_LebensmittelMengeReference
        {
            // Returns the EntityReference itself, which lets callers load or inspect the link
            // explicitly. Browsable(false) hides it from property grids.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BLS_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.FK_RZ_Aufbau_Lebensmittel_BLS_LebensmittelMenge", "BLS_Lebensmittel");
            }
            set
            {
                // A null assignment is ignored, so the existing reference object stays in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BLS_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.FK_RZ_Aufbau_Lebensmittel_BLS_LebensmittelMenge", "BLS_Lebensmittel", value);
                }
            }
        }

        #endregion
    }
}
