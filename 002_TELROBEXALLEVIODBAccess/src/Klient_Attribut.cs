/*
 * Maps the Klient_Attribut entity, which links a Klient to an Attribut. It holds the nullable
 * values Kontakt_ID and Attribut_ID next to its key Klient_Attribut_ID. The related objects are
 * reached through references on the FK_Klient_Attribut_Klient and FK_Klient_Attribut_Attribut
 * associations. FK_Klient_Attribut_Klient is the same association that Klient.Klient_Attribut
 * exposes from the client side. Scalar writes follow the hook, report, store, report, hook
 * sequence, except that the key setter acts only when the value actually changes.
 */
using System;

namespace TELROBEX.ALLEVIO.DB_Access
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityType(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="Klient_Attribut")]
    public partial class Klient_Attribut : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new Klient_Attribut object.
        /// </summary>
        /// <param name="klient_Attribut_ID">Initial value of the Klient_Attribut_ID property.</param>
        public static Klient_Attribut CreateKlient_Attribut(global::System.Int32 klient_Attribut_ID)
        {
            // Only the key is required. Kontakt_ID and Attribut_ID start null and both references
            // start empty, and the object is returned unattached to any context.
            Klient_Attribut klient_Attribut = new Klient_Attribut();
            klient_Attribut.Klient_Attribut_ID = klient_Attribut_ID;
            return klient_Attribut;
        }
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 Klient_Attribut_ID
        {
            get
            {
                // Returns the key field; it is 0 on a new instance until assigned.
                return _Klient_Attribut_ID;
            }
            set
            {
                // Unlike the non-key setters, this one returns without any report or hook when the
                // value is unchanged, so reassigning the same key does nothing. A real change is
                // reported to change tracking like any other property.
                if (_Klient_Attribut_ID != value)
                {
                    this.OnKlient_Attribut_IDChanging(value);
                    this.ReportPropertyChanging("Klient_Attribut_ID");
                    // A non-nullable int, so SetValidValue returns it unchanged.
                    _Klient_Attribut_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Klient_Attribut_ID");
                    this.OnKlient_Attribut_IDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key; EntityKeyProperty=true on the property marks it as the
        /// identity used by the context.
        /// </summary>
        private global::System.Int32 _Klient_Attribut_ID;
        partial void OnKlient_Attribut_IDChanging(global::System.Int32 value);
        partial void OnKlient_Attribut_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> Kontakt_ID
        {
            get
            {
                // Returns the stored value; this setter does not itself read or update
                // KlientReference.
                return _Kontakt_ID;
            }
            set
            {
                this.OnKontakt_IDChanging(value);
                this.ReportPropertyChanging("Kontakt_ID");
                // For Nullable<int>, SetValidValue accepts null and every number unchanged; every
                // write is reported, even of an equal value.
                _Kontakt_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Kontakt_ID");
                this.OnKontakt_IDChanged();
            }
        }
        /// <summary>
        /// Null on a new instance; CreateKlient_Attribut does not set it.
        /// </summary>
        private Nullable<global::System.Int32> _Kontakt_ID;
        partial void OnKontakt_IDChanging(Nullable<global::System.Int32> value);
        partial void OnKontakt_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> Attribut_ID
        {
            get
            {
                return _Attribut_ID;
            }
            set
            {
                this.OnAttribut_IDChanging(value);
                this.ReportPropertyChanging("Attribut_ID");
                // Same handling as Kontakt_ID, storing null or any int as given and reporting the
                // change.
                _Attribut_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Attribut_ID");
                this.OnAttribut_IDChanged();
            }
        }
        /// <summary>
        /// Null until assigned or loaded from the database.
        /// </summary>
        private Nullable<global::System.Int32> _Attribut_ID;
        partial void OnAttribut_IDChanging(Nullable<global::System.Int32> value);
        partial void OnAttribut_IDChanged();
        #endregion
        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Klient_Attribut_Klient", "Klient")]
        public Klient Klient
        {
            get
            {
                // Null when no Klient is related or it has not been loaded. This is the other end
                // of Klient.Klient_Attribut, so assigning a Klient also puts this row into that
                // client's collection.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Klient>("ALLEVIO_SQL_DatabaseModel.FK_Klient_Attribut_Klient", "Klient").Value;
            }
            // Null is passed through and detaches this row from its current Klient.
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Klient>("ALLEVIO_SQL_DatabaseModel.FK_Klient_Attribut_Klient", "Klient").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Klient> KlientReference
        {
            get
            {
                // Returns the EntityReference object itself, for loading or inspecting the
                // relationship without reading Value.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Klient>("ALLEVIO_SQL_DatabaseModel.FK_Klient_Attribut_Klient", "Klient");
            }
            set
            {
                // Null is ignored, so this setter never clears the reference; a non-null reference
                // is registered as this end, which lets a deserializer supply it.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Klient>("ALLEVIO_SQL_DatabaseModel.FK_Klient_Attribut_Klient", "Klient", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Klient_Attribut_Attribut", "AttributMenge")]
        public Attribut AttributMenge
        {
            // The property and role are named AttributMenge although the type is Attribut; the
            // role string passed here must keep that name to match the model.
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Attribut>("ALLEVIO_SQL_DatabaseModel.FK_Klient_Attribut_Attribut", "AttributMenge").Value;
            }
            // Assigning null removes the link to the current Attribut; any other value replaces
            // it.
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Attribut>("ALLEVIO_SQL_DatabaseModel.FK_Klient_Attribut_Attribut", "AttributMenge").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Attribut> AttributMengeReference
        {
            get
            {
                // Hidden from designers by Browsable(false), but still a DataMember, so it is
                // written by data contract serialization.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Attribut>("ALLEVIO_SQL_DatabaseModel.FK_Klient_Attribut_Attribut", "AttributMenge");
            }
            set
            {
                // A null assignment is ignored here, just as it is for KlientReference.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Attribut>("ALLEVIO_SQL_DatabaseModel.FK_Klient_Attribut_Attribut", "AttributMenge", value);
                }
            }
        }
        #endregion
    }
}
