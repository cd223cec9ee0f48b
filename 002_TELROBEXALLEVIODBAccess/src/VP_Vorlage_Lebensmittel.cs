/*
 * Extends VP_Vorlage as the derived entity type VP_Vorlage_Lebensmittel, adding a required LM_ID
 * column and a navigation property to BLS_Lebensmittel through the
 * FK_VP_Vorlage_Lebensmittel_BLS_LebensmittelMenge association. The key, the base scalars and the
 * Klient relationship are inherited. As in the base, the scalar value lives in a private field
 * behind notifying setters. The related entity is looked up in the RelationshipManager on each
 * access and is never stored.
 */
#pragma warning disable 1591

namespace TELROBEX.ALLEVIO.DB_Access
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// IsReference keeps object identity during data-contract serialization. The KnownType entry
    /// lets a member declared as this type carry VP_Vorlage_LebensmittelOverride.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [KnownType(typeof(VP_Vorlage_LebensmittelOverride))]
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="VP_Vorlage_Lebensmittel")]
    public class VP_Vorlage_Lebensmittel : VP_Vorlage
    {
        #region Factory Method
        
        /// <summary>
        /// Erstellen Sie ein neues VP_Vorlage_Lebensmittel-Objekt.
        /// </summary>
        /// <param name="klient_Vorlage_ID">Ursprünglicher Wert von Klient_Vorlage_ID.</param>
        /// <param name="klient_ID">Ursprünglicher Wert von Klient_ID.</param>
        /// <param name="position">Ursprünglicher Wert von Position.</param>
        /// <param name="klient_Vorlage_Parent_ID">Ursprünglicher Wert von Klient_Vorlage_Parent_ID.</param>
        /// <param name="istAktiv">Ursprünglicher Wert von istAktiv.</param>
        /// <param name="lM_ID">Ursprünglicher Wert von LM_ID.</param>
        public static VP_Vorlage_Lebensmittel CreateVP_Vorlage_Lebensmittel(global::System.Int32 klient_Vorlage_ID, global::System.Int32 klient_ID, global::System.Int32 position, global::System.Int32 klient_Vorlage_Parent_ID, global::System.Boolean istAktiv, global::System.Int32 lM_ID)
        {
            // Fills the five base scalars and LM_ID through their setters and sets no
            // relationship. For example, passing lM_ID 42 gives LM_ID 42 and leaves
            // BLS_LebensmittelMenge unset.
            VP_Vorlage_Lebensmittel vP_Vorlage_Lebensmittel = new VP_Vorlage_Lebensmittel();
            vP_Vorlage_Lebensmittel.Klient_Vorlage_ID = klient_Vorlage_ID;
            vP_Vorlage_Lebensmittel.Klient_ID = klient_ID;
            vP_Vorlage_Lebensmittel.Position = position;
            vP_Vorlage_Lebensmittel.Klient_Vorlage_Parent_ID = klient_Vorlage_Parent_ID;
            vP_Vorlage_Lebensmittel.istAktiv = istAktiv;
            vP_Vorlage_Lebensmittel.LM_ID = lM_ID;
            return vP_Vorlage_Lebensmittel;
        }

        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 LM_ID
        {
            get
            {
                return _LM_ID;
            }
            set
            {
                // Every assignment is reported, even one that repeats the value. LM_ID and
                // BLS_LebensmittelMenge are separate members, and neither setter updates the other
                // here.
                ReportPropertyChanging("LM_ID");
                _LM_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LM_ID");
            }
        }
        private global::System.Int32 _LM_ID;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// Kept out of XML and SOAP serialization by the attributes, while the DataMember attribute
        /// still includes it in data-contract serialization. Get and set go through the reference
        /// named by the model-qualified relationship and the role "BLS_Lebensmittel".
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_VP_Vorlage_Lebensmittel_BLS_LebensmittelMenge", "BLS_Lebensmittel")]
        public BLS_Lebensmittel BLS_LebensmittelMenge
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BLS_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.FK_VP_Vorlage_Lebensmittel_BLS_LebensmittelMenge", "BLS_Lebensmittel").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BLS_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.FK_VP_Vorlage_Lebensmittel_BLS_LebensmittelMenge", "BLS_Lebensmittel").Value = value;
            }
        }
        
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<BLS_Lebensmittel> BLS_LebensmittelMengeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BLS_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.FK_VP_Vorlage_Lebensmittel_BLS_LebensmittelMenge", "BLS_Lebensmittel");
            }
            set
            {
                // A null value is ignored, so the existing reference stays. Only a non-null
                // EntityReference is attached to this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BLS_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.FK_VP_Vorlage_Lebensmittel_BLS_LebensmittelMenge", "BLS_Lebensmittel", value);
                }
            }
        }

        #endregion
    }
}
