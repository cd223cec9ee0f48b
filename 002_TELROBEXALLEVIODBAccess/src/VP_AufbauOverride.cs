/*
 * Extends VP_Aufbau into a derived entity type of the same model, adding a required LMO_ID and a
 * reference to a BLS_LebensmittelOverride entity. It inherits all base members together with their
 * change reporting. Because VP_Aufbau lists it as a known type, an instance can pass through
 * data-contract serialization where the base type is expected.
 */
namespace TELROBEX.ALLEVIO.DB_Access
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// Objekt für Klasse "VP_AufbauOverride".
    /// </summary>
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="VP_AufbauOverride")]
    [DataContractAttribute(IsReference=true)]
    public class VP_AufbauOverride : VP_Aufbau
    {
        #region Factory Method
        /// <summary>
        /// Create a new VP_AufbauOverride object.
        /// </summary>
        /// <param name="vP_Aufbau_ID">Initial value of the VP_Aufbau_ID property.</param>
        /// <param name="klient_ID">Initial value of the Klient_ID property.</param>
        /// <param name="lM_ID">Initial value of the LM_ID property.</param>
        /// <param name="datum">Initial value of the Datum property.</param>
        /// <param name="lMO_ID">Initial value of the LMO_ID property.</param>
        public static VP_AufbauOverride CreateVP_AufbauOverride(global::System.Int32 vP_Aufbau_ID, global::System.Int32 klient_ID, global::System.Int32 lM_ID, global::System.DateTime datum, global::System.Int32 lMO_ID) {
            // Sets the four base members through the inherited setters, plus LMO_ID. Menge is left
            // null as in the base factory, so CreateVP_AufbauOverride(1, 7, 42, date, 9) gives
            // LMO_ID 9 and Menge null.
            return new VP_AufbauOverride {
                VP_Aufbau_ID = vP_Aufbau_ID,
                Klient_ID = klient_ID,
                LM_ID = lM_ID,
                Datum = datum,
                LMO_ID = lMO_ID
            };
        }
        #endregion
        #region Simple Properties
        /// <summary>
        /// Backing field for the one scalar this subtype adds. As a non-nullable int it reads 0 on
        /// an instance built with new until a value is assigned.
        /// </summary>
        private global::System.Int32 _LMO_ID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 LMO_ID
        {
            get
            {
                return this._LMO_ID;
            }
            set
            {
                // There is no equality check here, so assigning the current value still raises
                // both notifications, with Changing before the write so the old value is seen
                // first.
                this.ReportPropertyChanging("LMO_ID");
                this._LMO_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LMO_ID");
            }
        }
        
        #endregion

        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_VP_AufbauOverride_BLS_LebensmittelOverride", "BLS_LebensmittelOverride")]
        public BLS_LebensmittelOverride BLS_LebensmittelOverride
        {
            get
            {
                // The relationship name and role select the reference in the inherited
                // RelationshipManager; they must match the
                // FK_VP_AufbauOverride_BLS_LebensmittelOverride association in the attribute
                // above.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BLS_LebensmittelOverride>("ALLEVIO_SQL_DatabaseModel.FK_VP_AufbauOverride_BLS_LebensmittelOverride", "BLS_LebensmittelOverride").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BLS_LebensmittelOverride>("ALLEVIO_SQL_DatabaseModel.FK_VP_AufbauOverride_BLS_LebensmittelOverride", "BLS_LebensmittelOverride").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<BLS_LebensmittelOverride> BLS_LebensmittelOverrideReference
        {
            get
            {
                // Returns the EntityReference for the same relationship and role as the
                // BLS_LebensmittelOverride property, giving callers the reference object rather
                // than only its Value.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BLS_LebensmittelOverride>("ALLEVIO_SQL_DatabaseModel.FK_VP_AufbauOverride_BLS_LebensmittelOverride", "BLS_LebensmittelOverride");
            }
            set
            {
                // Null is ignored, so assigning null keeps the existing reference; any other value
                // is handed to InitializeRelatedReference.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BLS_LebensmittelOverride>("ALLEVIO_SQL_DatabaseModel.FK_VP_AufbauOverride_BLS_LebensmittelOverride", "BLS_LebensmittelOverride", value);
                }
            }
        }

        #endregion
    }
}
