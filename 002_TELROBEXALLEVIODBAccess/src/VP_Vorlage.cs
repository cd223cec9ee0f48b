#pragma warning disable 1591

namespace TELROBEX.ALLEVIO.DB_Access
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// IsReference=true makes the DataContractSerializer keep object identity, so an entity reached
    /// twice through the graph is written once and referenced afterwards. The KnownType list lets a
    /// member declared as VP_Vorlage carry any of the listed derived types.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [KnownType(typeof(VP_Vorlage_Lebensmittel))]
    [KnownType(typeof(VP_Vorlage_LM_Temp))]
    [KnownType(typeof(VP_Vorlage_Kommentar))]
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="VP_Vorlage")]
    public class VP_Vorlage : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Erstellen Sie ein neues VP_Vorlage-Objekt.
        /// </summary>
        /// <param name="klient_Vorlage_ID">Ursprünglicher Wert von Klient_Vorlage_ID.</param>
        /// <param name="klient_ID">Ursprünglicher Wert von Klient_ID.</param>
        /// <param name="position">Ursprünglicher Wert von Position.</param>
        /// <param name="klient_Vorlage_Parent_ID">Ursprünglicher Wert von Klient_Vorlage_Parent_ID.</param>
        /// <param name="istAktiv">Ursprünglicher Wert von istAktiv.</param>
        public static VP_Vorlage CreateVP_Vorlage(global::System.Int32 klient_Vorlage_ID, global::System.Int32 klient_ID, global::System.Int32 position, global::System.Int32 klient_Vorlage_Parent_ID, global::System.Boolean istAktiv)
        {
            // The factory fills only the non-nullable scalars, through the public setters; no
            // relationship is set. For example, CreateVP_Vorlage(5, 12, 3, 0, true) returns a new
            // object with key 5, Klient_ID 12, Position 3, Klient_Vorlage_Parent_ID 0 and istAktiv
            // true.
            VP_Vorlage vP_Vorlage = new VP_Vorlage();
            vP_Vorlage.Klient_Vorlage_ID = klient_Vorlage_ID;
            vP_Vorlage.Klient_ID = klient_ID;
            vP_Vorlage.Position = position;
            vP_Vorlage.Klient_Vorlage_Parent_ID = klient_Vorlage_Parent_ID;
            vP_Vorlage.istAktiv = istAktiv;
            return vP_Vorlage;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// The entity key of the row, and the only property here marked EntityKeyProperty=true.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Klient_Vorlage_ID
        {
            get
            {
                return _Klient_Vorlage_ID;
            }
            set
            {
                // Notifications are raised only for a real change. Assigning 7 when the key is
                // already 7 does nothing, while going from 7 to 8 raises Changing, stores 8, then
                // raises Changed. Because of this check, assigning the current key never reports a
                // key change to the state tracking.
                if (_Klient_Vorlage_ID != value)
                {
                    ReportPropertyChanging("Klient_Vorlage_ID");
                    // For a non-nullable Int32, SetValidValue passes the value through unchanged.
                    _Klient_Vorlage_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Klient_Vorlage_ID");
                }
            }
        }
        private global::System.Int32 _Klient_Vorlage_ID;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Klient_ID
        {
            get
            {
                return _Klient_ID;
            }
            set
            {
                // Unlike the key, this setter reports every assignment, including one that repeats
                // the current value. It is also independent of KontaktMenge_Klient, and neither
                // member updates the other here.
                ReportPropertyChanging("Klient_ID");
                _Klient_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Klient_ID");
            }
        }
        private global::System.Int32 _Klient_ID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Position
        {
            get
            {
                return _Position;
            }
            set
            {
                ReportPropertyChanging("Position");
                _Position = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Position");
            }
        }
        private global::System.Int32 _Position;
    
        /// <summary>
        /// The column is non-nullable, so every row holds some integer here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Klient_Vorlage_Parent_ID
        {
            get
            {
                return _Klient_Vorlage_Parent_ID;
            }
            set
            {
                ReportPropertyChanging("Klient_Vorlage_Parent_ID");
                _Klient_Vorlage_Parent_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Klient_Vorlage_Parent_ID");
            }
        }
        private global::System.Int32 _Klient_Vorlage_Parent_ID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean istAktiv
        {
            get
            {
                return _istAktiv;
            }
            set
            {
                ReportPropertyChanging("istAktiv");
                _istAktiv = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("istAktiv");
            }
        }
        private global::System.Boolean _istAktiv;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// The related Klient is excluded from XML and SOAP serialization by these attributes. It
        /// is still a DataMember, so the DataContractSerializer includes it.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_VP_Vorlage_KontaktMenge_Klient", "Klient")]
        public Klient KontaktMenge_Klient
        {
            get
            {
                // The reference is found by the model-qualified relationship name and the target
                // role "Klient". The same two strings must be used in the getter, the setter and
                // the Reference property.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Klient>("ALLEVIO_SQL_DatabaseModel.FK_VP_Vorlage_KontaktMenge_Klient", "Klient").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Klient>("ALLEVIO_SQL_DatabaseModel.FK_VP_Vorlage_KontaktMenge_Klient", "Klient").Value = value;
            }
        }
        
        /// <summary>
        /// Hidden from designers and property grids; this exposes the EntityReference object
        /// itself, as opposed to the related entity, so it can be loaded or inspected.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Klient> KontaktMenge_KlientReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Klient>("ALLEVIO_SQL_DatabaseModel.FK_VP_Vorlage_KontaktMenge_Klient", "Klient");
            }
            set
            {
                // A null assignment is ignored and leaves the current reference in place. A
                // non-null reference is attached to this entity through
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Klient>("ALLEVIO_SQL_DatabaseModel.FK_VP_Vorlage_KontaktMenge_Klient", "Klient", value);
                }
            }
        }

        #endregion
    }
}
