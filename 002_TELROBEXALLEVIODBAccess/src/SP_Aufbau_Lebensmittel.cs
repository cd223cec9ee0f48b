/*
 * Maps one food entry of a plan structure to the ALLEVIO_SQL_DatabaseModel entity
 * SP_Aufbau_Lebensmittel. It adds three things to the inherited SP_Aufbau columns: a required food
 * id LM_ID, an optional amount Menge and a link to a BLS_Lebensmittel row. Every scalar setter
 * wraps its write in ReportPropertyChanging and ReportPropertyChanged so the Entity Framework
 * object context sees the edit. The navigation properties keep no field of their own and read and
 * write through the entity's RelationshipManager.
 */
namespace TELROBEX.ALLEVIO.DB_Access
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// IsReference=true makes the data contract serializer keep shared references and cycles in the
    /// object graph. KnownType lets a member typed as SP_Aufbau_Lebensmittel carry an
    /// SP_Aufbau_LebensmittelOverride when serialized.
    /// </summary>
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="SP_Aufbau_Lebensmittel")]
    [KnownType(typeof(SP_Aufbau_LebensmittelOverride))]
    [DataContract(IsReference=true)]
    public class SP_Aufbau_Lebensmittel : SP_Aufbau
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new SP_Aufbau_Lebensmittel object.
        /// </summary>
        public static SP_Aufbau_Lebensmittel CreateSP_Aufbau_Lebensmittel(int sP_Aufbau_ID, int sP_ID, int position, int sP_Aufbau_Parent_ID, int lM_ID)
        {
            // Only the non-nullable columns are set, each through its property setter, so change
            // notifications fire. Menge stays null and no BLS_Lebensmittel entity is attached,
            // even though LM_ID is set.
            return new SP_Aufbau_Lebensmittel()
                       {
                           SP_Aufbau_ID = sP_Aufbau_ID,
                           SP_ID = sP_ID,
                           Position = position,
                           SP_Aufbau_Parent_ID = sP_Aufbau_Parent_ID,
                           LM_ID = lM_ID
                       };
        }

        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int LM_ID
        {
            get
            {
                return _LM_ID;
            }
            set
            {
                // The changing notice must come before the field is written and the changed notice
                // after it, so the context can capture the original value before it is
                // overwritten.
                this.ReportPropertyChanging("LM_ID");
                this._LM_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LM_ID");
            }
        }
        private int _LM_ID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<double> Menge
        {
            get
            {
                return _Menge;
            }
            set
            {
                this.ReportPropertyChanging("Menge");
                this._Menge = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Menge");
            }
        }
        private Nullable<double> _Menge;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the related entity out of XML and SOAP serialization,
        /// while DataMember still includes it in data contract serialization.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_SP_Aufbau_Lebensmittel_BLS_LebensmittelMenge", "BLS_Lebensmittel")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        [DataMember()]
        public BLS_Lebensmittel BLS_LebensmittelMenge
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BLS_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.FK_SP_Aufbau_Lebensmittel_BLS_LebensmittelMenge", "BLS_Lebensmittel").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BLS_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.FK_SP_Aufbau_Lebensmittel_BLS_LebensmittelMenge", "BLS_Lebensmittel").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<BLS_Lebensmittel> BLS_LebensmittelMengeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BLS_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.FK_SP_Aufbau_Lebensmittel_BLS_LebensmittelMenge", "BLS_Lebensmittel");
            }
            // A null assignment is ignored, so this property cannot detach or replace the
            // reference with null. A non-null value is handed to InitializeRelatedReference.
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BLS_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.FK_SP_Aufbau_Lebensmittel_BLS_LebensmittelMenge", "BLS_Lebensmittel", value);
                }
            }
        }

        #endregion
    }
}
