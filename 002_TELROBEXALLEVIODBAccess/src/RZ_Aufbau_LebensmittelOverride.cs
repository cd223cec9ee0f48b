/*
 * Defines a subclass of RZ_Aufbau_Lebensmittel that adds LMO_ID and a reference to one
 * BLS_LebensmittelOverride. Its factory fills the whole chain of inherited scalars before its own.
 * Each inherited property uses the setters of RZ_Aufbau and RZ_Aufbau_Lebensmittel, so this class
 * keeps their change reporting and the Rezept and BLS_LebensmittelMenge links alongside the new
 * link.
 */
namespace TELROBEX.ALLEVIO.DB_Access
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    #region Entitäten
    
    /// <summary>
    /// RZ_Aufbau_Lebensmittel registers this class as a known type, so it can travel through data
    /// contract members typed as that class.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="RZ_Aufbau_LebensmittelOverride")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class RZ_Aufbau_LebensmittelOverride : RZ_Aufbau_Lebensmittel
    {
        #region Factory-Methode
        /// <summary>
        /// In dieser Methode wird ein neues Anfangsobjekt vom Typ <see cref="RZ_Aufbau_LebensmittelOverride"/> erzeugt.
        /// </summary>
        /// <param name="rezeptaufbau_ID">Anfangswert der 'Rezeptaufbau_ID'-Eigenschaft.</param>
        /// <param name="lM_ID">Anfangswert der 'LM_ID'-Eigenschaft.</param>
        /// <param name="position">Anfangswert der 'Position'-Eigenschaft.</param>
        /// <param name="bestandteil_ID">Anfangswert der 'Bestandteil_ID'-Eigenschaft.</param>
        /// <param name="menge">Anfangswert der 'Menge'-Eigenschaft.</param>
        /// <param name="lMO_ID">Anfangswert der 'LMO_ID'-Eigenschaft.</param>
        public static RZ_Aufbau_LebensmittelOverride CreateRZ_Aufbau_LebensmittelOverride(global::System.Int32 rezeptaufbau_ID, global::System.Int32 lM_ID, global::System.Int32 position, global::System.Int32 bestandteil_ID, global::System.Double menge, global::System.Int32 lMO_ID)
        {
            // For example, CreateRZ_Aufbau_LebensmittelOverride(9, 3, 1, 40, 250.0, 6) gives key
            // 9, LM_ID 3, Position 1, Bestandteil_ID 40, Menge 250.0 and LMO_ID 6. Neither related
            // food entity is set.
            RZ_Aufbau_LebensmittelOverride rZ_Aufbau_LebensmittelOverride = new RZ_Aufbau_LebensmittelOverride();
            rZ_Aufbau_LebensmittelOverride.Rezeptaufbau_ID = rezeptaufbau_ID;
            rZ_Aufbau_LebensmittelOverride.LM_ID = lM_ID;
            rZ_Aufbau_LebensmittelOverride.Position = position;
            rZ_Aufbau_LebensmittelOverride.Bestandteil_ID = bestandteil_ID;
            rZ_Aufbau_LebensmittelOverride.Menge = menge;
            rZ_Aufbau_LebensmittelOverride.LMO_ID = lMO_ID;
            return rZ_Aufbau_LebensmittelOverride;
        }
        #endregion
        #region Primitive Eigenschaften
    
        /// <summary>
        /// Ruft den Wert der 'LMO_ID'-Eigenschaft ab: bzw. legt ihn fest.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 LMO_ID
        {
            get
            {
                return _LMO_ID;
            }
            set
            {
                // No equality guard is present, so each assignment reports a change, even when the
                // value is the same.
                this.ReportPropertyChanging("LMO_ID");
                this._LMO_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LMO_ID");
            }
        }
        private global::System.Int32 _LMO_ID;

        #endregion
        #region Navigationseigenschaften
    
        /// <summary>
        /// Ruft den Wert der "BLS_LebensmittelOverride" -Beziehungsnavigationseigenschaft für die "FK_RZ_Aufbau_LebensmittelOverride_RZ_Aufbau_LebensmittelOverride" -Beziehung ab.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_RZ_Aufbau_LebensmittelOverride_RZ_Aufbau_LebensmittelOverride", "BLS_LebensmittelOverride")]
        public BLS_LebensmittelOverride BLS_LebensmittelOverride
        {
            get
            {
                // Value comes from the relationship manager under this relationship name and role,
                // and it is null if nothing is linked or loaded. LMO_ID is a separate scalar, and
                // this class does not keep it in step with the link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BLS_LebensmittelOverride>("ALLEVIO_SQL_DatabaseModel.FK_RZ_Aufbau_LebensmittelOverride_RZ_Aufbau_LebensmittelOverride", "BLS_LebensmittelOverride").Value;
            }
            // Assigning replaces the linked BLS_LebensmittelOverride through the shared reference
            // object, and assigning null removes the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BLS_LebensmittelOverride>("ALLEVIO_SQL_DatabaseModel.FK_RZ_Aufbau_LebensmittelOverride_RZ_Aufbau_LebensmittelOverride", "BLS_LebensmittelOverride").Value = value;
            }
        }
        /// <summary>
        /// Ruft den Wert der verwandten -Referenz für die "FK_RZ_Aufbau_LebensmittelOverride_RZ_Aufbau_LebensmittelOverride" - Beziehung ab.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<BLS_LebensmittelOverride> BLS_LebensmittelOverrideReference
        {
            get
            {
                // Returns the reference object so callers can load or inspect the link explicitly.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BLS_LebensmittelOverride>("ALLEVIO_SQL_DatabaseModel.FK_RZ_Aufbau_LebensmittelOverride_RZ_Aufbau_LebensmittelOverride", "BLS_LebensmittelOverride");
            }
            set
            {
                // Null is ignored, so the current reference object stays in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BLS_LebensmittelOverride>("ALLEVIO_SQL_DatabaseModel.FK_RZ_Aufbau_LebensmittelOverride_RZ_Aufbau_LebensmittelOverride", "BLS_LebensmittelOverride", value);
                }
            }
        }

        #endregion
    }

    #endregion

    #region Komplexe Typen
    
    #endregion
    
}
