/*
 * Maps a row linking a user to a role as an Entity Framework EntityObject keyed by User_Rollen_ID.
 * It is also the base class of the four role kinds named in the KnownType attributes, which let
 * DataContract serialization accept those subtypes wherever a Benutzer_Rollen is expected. Scalar
 * setters notify the change tracker around each assignment. The owning Benutzer and the Rollen
 * entry are reached through the RelationshipManager, each exposed once as the entity itself and
 * once as its EntityReference.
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
    
    /// <summary>
    /// There are no comments for Benutzer_Rollen in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="Benutzer_Rollen")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [KnownTypeAttribute(typeof(Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen))]
    [KnownTypeAttribute(typeof(Benutzer_Klienten_Rollen))]
    [KnownTypeAttribute(typeof(Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen))]
    [KnownTypeAttribute(typeof(Benutzer_Allgemein_Rollen))]
    public partial class Benutzer_Rollen : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Benutzer_Rollen object.
        /// </summary>
        /// <param name="user_Rollen_ID">Initial value of the User_Rollen_ID property.</param>
        /// <param name="rollen_ID">Initial value of the Rollen_ID property.</param>
        /// <param name="benutzer_ID">Initial value of the Benutzer_ID property.</param>
        public static Benutzer_Rollen CreateBenutzer_Rollen(global::System.Int32 user_Rollen_ID, global::System.Int32 rollen_ID, global::System.Int32 benutzer_ID)
        {
            // Always produces the base type. Benutzer_Allgemein_Rollen has its own factory that
            // sets the same three properties on an instance of that subtype.
            Benutzer_Rollen benutzer_Rollen = new Benutzer_Rollen();
            // A new object's key field already holds 0. Passing 0 here therefore takes the
            // no-change branch of the key setter and raises no notifications, while any other
            // number goes through the full notification sequence.
            benutzer_Rollen.User_Rollen_ID = user_Rollen_ID;
            benutzer_Rollen.Rollen_ID = rollen_ID;
            benutzer_Rollen.Benutzer_ID = benutzer_ID;
            return benutzer_Rollen;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 User_Rollen_ID
        {
            get
            {
                return _User_Rollen_ID;
            }
            set
            {
                // Only the key setter compares first, so re-assigning the current key is a no-op
                // and raises no events. A real change still passes through the notification pair,
                // and a tracking context does not accept a changed key on an attached entity.
                if (_User_Rollen_ID != value)
                {
                    OnUser_Rollen_IDChanging(value);
                    ReportPropertyChanging("User_Rollen_ID");
                    _User_Rollen_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("User_Rollen_ID");
                    OnUser_Rollen_IDChanged();
                }
            }
        }
        private global::System.Int32 _User_Rollen_ID;
        partial void OnUser_Rollen_IDChanging(global::System.Int32 value);
        partial void OnUser_Rollen_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Rollen_ID
        {
            get
            {
                return _Rollen_ID;
            }
            set
            {
                OnRollen_IDChanging(value);
                ReportPropertyChanging("Rollen_ID");
                // The setter has no equality or range check, so each assignment raises both
                // notifications and stores any Int32.
                _Rollen_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Rollen_ID");
                OnRollen_IDChanged();
            }
        }
        private global::System.Int32 _Rollen_ID;
        partial void OnRollen_IDChanging(global::System.Int32 value);
        partial void OnRollen_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Benutzer_ID
        {
            get
            {
                return _Benutzer_ID;
            }
            set
            {
                OnBenutzer_IDChanging(value);
                ReportPropertyChanging("Benutzer_ID");
                // Benutzer_ID is set like Rollen_ID: every assignment is reported and stored as
                // given.
                _Benutzer_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Benutzer_ID");
                OnBenutzer_IDChanged();
            }
        }
        private global::System.Int32 _Benutzer_ID;
        partial void OnBenutzer_IDChanging(global::System.Int32 value);
        partial void OnBenutzer_IDChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Benutzer_RollenMenge_KontaktMenge_Benutzer", "Benutzer")]
        public Benutzer KontaktMenge_Benutzer
        {
            get
            {
                // Returns the Value of the EntityReference at the Benutzer end of
                // FK_Benutzer_RollenMenge_KontaktMenge_Benutzer. Benutzer.Benutzer_RollenMenge
                // uses the same association, so changing this reference also updates that user's
                // collection.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Benutzer>("ALLEVIO_SQL_DatabaseModel.FK_Benutzer_RollenMenge_KontaktMenge_Benutzer", "Benutzer").Value;
            }
            // Unlike the Reference property below, this setter does not filter null. Assigning
            // null sets the reference Value to null and removes the link to the user.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Benutzer>("ALLEVIO_SQL_DatabaseModel.FK_Benutzer_RollenMenge_KontaktMenge_Benutzer", "Benutzer").Value = value;
            }
        }
        /// <summary>
        /// Browsable(false) because the reference property has the same type as the entity itself, causing unneccessary browsing
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Benutzer> KontaktMenge_BenutzerReference
        {
            get
            {
                // Returns the EntityReference itself rather than the related object, for callers
                // that need to work with the reference object.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Benutzer>("ALLEVIO_SQL_DatabaseModel.FK_Benutzer_RollenMenge_KontaktMenge_Benutzer", "Benutzer");
            }
            set
            {
                // Only a non-null reference is attached, for example one produced by
                // deserialization. Null leaves the existing reference untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Benutzer>("ALLEVIO_SQL_DatabaseModel.FK_Benutzer_RollenMenge_KontaktMenge_Benutzer", "Benutzer", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Benutzer_RollenMenge_RollenMenge", "Rollen")]
        public Rollen RollenMenge
        {
            get
            {
                // Returns a single Rollen entity, not a collection, because the value comes from
                // an EntityReference at the Rollen end of FK_Benutzer_RollenMenge_RollenMenge.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Rollen>("ALLEVIO_SQL_DatabaseModel.FK_Benutzer_RollenMenge_RollenMenge", "Rollen").Value;
            }
            // Setting the Value re-links this row to another Rollen, or to none when null is
            // assigned.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Rollen>("ALLEVIO_SQL_DatabaseModel.FK_Benutzer_RollenMenge_RollenMenge", "Rollen").Value = value;
            }
        }
        /// <summary>
        /// Browsable(false) because the reference property has the same type as the entity itself, causing unneccessary browsing
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Rollen> RollenMengeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Rollen>("ALLEVIO_SQL_DatabaseModel.FK_Benutzer_RollenMenge_RollenMenge", "Rollen");
            }
            set
            {
                // As with KontaktMenge_BenutzerReference, null is skipped and only a non-null
                // reference is attached through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Rollen>("ALLEVIO_SQL_DatabaseModel.FK_Benutzer_RollenMenge_RollenMenge", "Rollen", value);
                }
            }
        }

        #endregion

    }
}
