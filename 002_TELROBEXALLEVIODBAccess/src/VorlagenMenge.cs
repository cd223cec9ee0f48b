/*
 * Maps a VorlagenMenge row onto an Entity Framework EntityObject: an integer key, an owner id, an
 * optional file name, binary content, a category, a timestamp and two optional flags. Setters
 * follow the same change-reporting pattern as the other entities. The string and byte-array
 * members pass true to SetValidValue, so null is accepted, matching IsNullable=true in their
 * attributes. A navigation collection links each record to
 * Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen entities through the RelationshipManager, so
 * related rows are reached as an EntityCollection and not held in a field.
 */
namespace TELROBEX.ALLEVIO.DB_Access
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// Objekt für Klasse "VorlagenMenge".
    /// </summary>
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="VorlagenMenge")]
    [DataContractAttribute(IsReference=true)]
    public class VorlagenMenge : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new VorlagenMenge object.
        /// </summary>
        /// <param name="vorlage_ID">Initial value of the Vorlage_ID property.</param>
        /// <param name="besitzer_ID">Initial value of the Besitzer_ID property.</param>
        public static VorlagenMenge CreateVorlagenMenge(global::System.Int32 vorlage_ID, global::System.Int32 besitzer_ID) {
            // Only the key and the owner id are set, and every nullable member starts as null, so
            // CreateVorlagenMenge(3, 12) yields Dateiname, Inhalt and Oeffentlich all null.
            return new VorlagenMenge {
                Vorlage_ID = vorlage_ID,
                Besitzer_ID = besitzer_ID
            };
        }
        #endregion
        #region Simple Properties
        /// <summary>
        /// Backing field for the entity key (EntityKeyProperty=true). Its setter is the only one in
        /// this class that skips notifications when the value is unchanged.
        /// </summary>
        private global::System.Int32 _Vorlage_ID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 Vorlage_ID
        {
            get
            {
                return this._Vorlage_ID;
            }
            set
            {
                // Equal values return early. Key 3 set to 3 raises nothing, while key 3 set to 4
                // reports Changing, writes, then reports Changed.
                if (this._Vorlage_ID != value)
                {
                    this.ReportPropertyChanging("Vorlage_ID");
                    this._Vorlage_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Vorlage_ID");
                }
            }
        }
        
        private global::System.String _Dateiname;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Dateiname
        {
            get
            {
                return this._Dateiname;
            }
            set
            {
                this.ReportPropertyChanging("Dateiname");
                // The true argument allows null; with false the helper would reject a null string,
                // so it must agree with IsNullable in the attribute.
                this._Dateiname = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Dateiname");
            }
        }
        
        private global::System.Byte[] _Inhalt;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Byte[] Inhalt
        {
            get
            {
                // The array is read through GetValidValue, the byte-array helper paired with
                // SetValidValue in the setter, rather than returned from the field directly as the
                // other getters do.
                return global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.GetValidValue(this._Inhalt);
            }
            set
            {
                this.ReportPropertyChanging("Inhalt");
                // Passing true accepts a null array, so content may be absent; an empty array is a
                // different, non-null value.
                this._Inhalt = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Inhalt");
            }
        }
        
        private global::System.String _Kategorie;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Kategorie
        {
            get
            {
                return this._Kategorie;
            }
            set
            {
                this.ReportPropertyChanging("Kategorie");
                // Uses the same nullable string handling as Dateiname, where null is accepted
                // because the second argument is true.
                this._Kategorie = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Kategorie");
            }
        }
        
        /// <summary>
        /// As a nullable DateTime, this member holds null on a fresh record rather than
        /// default(DateTime).
        /// </summary>
        private Nullable<global::System.DateTime> _ZeitStempel;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> ZeitStempel
        {
            get
            {
                return this._ZeitStempel;
            }
            set
            {
                this.ReportPropertyChanging("ZeitStempel");
                this._ZeitStempel = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ZeitStempel");
            }
        }
        
        /// <summary>
        /// Required owner id, a non-nullable int that the factory sets; with new alone it reads 0.
        /// </summary>
        private global::System.Int32 _Besitzer_ID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 Besitzer_ID
        {
            get
            {
                return this._Besitzer_ID;
            }
            set
            {
                this.ReportPropertyChanging("Besitzer_ID");
                this._Besitzer_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Besitzer_ID");
            }
        }
        
        /// <summary>
        /// Three-state flag holding true, false or null for not set. Code reading it must handle
        /// null, for example with GetValueOrDefault(), which maps null to false.
        /// </summary>
        private Nullable<global::System.Boolean> _Oeffentlich;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Boolean> Oeffentlich
        {
            get
            {
                return this._Oeffentlich;
            }
            set
            {
                this.ReportPropertyChanging("Oeffentlich");
                this._Oeffentlich = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Oeffentlich");
            }
        }
        
        /// <summary>
        /// Nullable like Oeffentlich, so null, false and true are three distinct stored states.
        /// </summary>
        private Nullable<global::System.Boolean> _Gesperrt;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Boolean> Gesperrt
        {
            get
            {
                return this._Gesperrt;
            }
            set
            {
                this.ReportPropertyChanging("Gesperrt");
                this._Gesperrt = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Gesperrt");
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
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen_VorlagenMenge", "Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen> Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen
        {
            get
            {
                // Returns the EntityCollection for this association, so related items are added or
                // removed through that collection rather than by replacing the property; XmlIgnore
                // and SoapIgnore keep it out of XML and SOAP output.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen>("ALLEVIO_SQL_DatabaseModel.FK_Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen_VorlagenMenge", "Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen");
            }
            set
            {
                // Null is ignored, so the current collection stays; a non-null collection is
                // passed to InitializeRelatedCollection under the same relationship and role
                // names.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen>("ALLEVIO_SQL_DatabaseModel.FK_Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen_VorlagenMenge", "Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen", value);
                }
            }
        }

        #endregion
    }
}
