/*
 * Extends the food entry of a plan structure with a required LMO_ID and a link to a
 * BLS_LebensmittelOverride row, mapped as the derived entity SP_Aufbau_LebensmittelOverride. It
 * inherits every member of SP_Aufbau_Lebensmittel, so an instance carries both LM_ID with its
 * BLS_Lebensmittel link and the override link. Its own setter and navigation properties follow the
 * same change-reporting and RelationshipManager pattern as the base.
 */
namespace TELROBEX.ALLEVIO.DB_Access
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// The KnownType attribute on the base class names this type, which lets it stand in for an
    /// SP_Aufbau_Lebensmittel in data contract serialization.
    /// </summary>
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="SP_Aufbau_LebensmittelOverride")]
    [DataContract(IsReference=true)]
    public class SP_Aufbau_LebensmittelOverride : SP_Aufbau_Lebensmittel
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new SP_Aufbau_LebensmittelOverride object.
        /// </summary>
        public static SP_Aufbau_LebensmittelOverride CreateSP_Aufbau_LebensmittelOverride(int sP_Aufbau_ID, int sP_ID, int position, int sP_Aufbau_Parent_ID, int lM_ID, int lMO_ID)
        {
            // Sets the same five values as the base factory plus LMO_ID, all through setters that
            // report changes. Menge and both navigation links are left unset.
            return new SP_Aufbau_LebensmittelOverride()
                       {
                           SP_Aufbau_ID = sP_Aufbau_ID,
                           SP_ID = sP_ID,
                           Position = position,
                           SP_Aufbau_Parent_ID = sP_Aufbau_Parent_ID,
                           LM_ID = lM_ID,
                           LMO_ID = lMO_ID
                       };
        }

        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int LMO_ID
        {
            get
            {
                return _LMO_ID;
            }
            set
            {
                // LMO_ID is not part of the key, so the setter reports a change on every
                // assignment, even one that writes the same value again.
                this.ReportPropertyChanging("LMO_ID");
                this._LMO_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LMO_ID");
            }
        }
        private int _LMO_ID;

        #endregion

        #region Navigation Properties
    
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_SP_Aufbau_LebensmittelOverride_BLS_LebensmittelOverride", "BLS_LebensmittelOverride")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        [DataMember()]
        public BLS_LebensmittelOverride BLS_LebensmittelOverride
        {
            get
            {
                // Returns the Value of the EntityReference for the BLS_LebensmittelOverride role,
                // which is null while no related entity is attached or loaded. Assigning through
                // the setter changes that relationship in the context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BLS_LebensmittelOverride>("ALLEVIO_SQL_DatabaseModel.FK_SP_Aufbau_LebensmittelOverride_BLS_LebensmittelOverride", "BLS_LebensmittelOverride").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BLS_LebensmittelOverride>("ALLEVIO_SQL_DatabaseModel.FK_SP_Aufbau_LebensmittelOverride_BLS_LebensmittelOverride", "BLS_LebensmittelOverride").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<BLS_LebensmittelOverride> BLS_LebensmittelOverrideReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BLS_LebensmittelOverride>("ALLEVIO_SQL_DatabaseModel.FK_SP_Aufbau_LebensmittelOverride_BLS_LebensmittelOverride", "BLS_LebensmittelOverride");
            }
            set
            {
                // Null is ignored, so the existing reference object stays in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BLS_LebensmittelOverride>("ALLEVIO_SQL_DatabaseModel.FK_SP_Aufbau_LebensmittelOverride_BLS_LebensmittelOverride", "BLS_LebensmittelOverride", value);
                }
            }
        }

        #endregion
    }
}
