/*
 * Maps the Rezept entity type onto an Entity Framework EntityObject keyed by LM_ID, with a
 * required PersonenAnzahl and optional Gesamtgewicht, Beschreibung, Zubereitung, Bild, GVBild,
 * Datum and Anrichtinformation. Scalar setters share the sequence of partial Changing hook,
 * ReportPropertyChanging, StructuralObject.SetValidValue, ReportPropertyChanged, partial Changed
 * hook. The two byte-array getters also read through StructuralObject.GetValidValue. Two
 * navigation properties, resolved by the RelationshipManager rather than stored in fields, reach a
 * single BLS_Lebensmittel and a collection of RZ_Aufbau.
 */
#pragma warning disable 1591

namespace TELROBEX.ALLEVIO.DB_Access
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityType(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="Rezept")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class Rezept : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Rezept object.
        /// </summary>
        /// <param name="lM_ID">Initial value of the LM_ID property.</param>
        /// <param name="personenAnzahl">Initial value of the PersonenAnzahl property.</param>
        public static Rezept CreateRezept(global::System.Int32 lM_ID, global::System.Int32 personenAnzahl)
        {
            // Both required members are ints, so this factory cannot fail on null. Every optional
            // string, byte array and date stays null afterwards.
            Rezept rezept = new Rezept();
            rezept.LM_ID = lM_ID;
            rezept.PersonenAnzahl = personenAnzahl;
            return rezept;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 LM_ID
        {
            get
            {
                return _LM_ID;
            }
            set
            {
                // Only the key compares old and new values. Assigning the same LM_ID, for example
                // 42 onto 42, returns without the ReportPropertyChanging call that the context
                // rejects for key members of tracked entities.
                if (_LM_ID != value)
                {
                    this.LM_IDChanging(value);
                    this.ReportPropertyChanging("LM_ID");
                    _LM_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("LM_ID");
                    this.LM_IDChanged();
                }
            }
        }
        /// <summary>
        /// 0 until the factory or the context sets it.
        /// </summary>
        private global::System.Int32 _LM_ID;
        partial void LM_IDChanging(global::System.Int32 value);
        partial void LM_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 PersonenAnzahl
        {
            get
            {
                return _PersonenAnzahl;
            }
            set
            {
                // PersonenAnzahlChanging sees the new count before anything is stored.
                this.PersonenAnzahlChanging(value);
                this.ReportPropertyChanging("PersonenAnzahl");
                // No range check in this setter, so 0 and negative values are kept as given.
                _PersonenAnzahl = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PersonenAnzahl");
                this.PersonenAnzahlChanged();
            }
        }
        /// <summary>
        /// Defaults to 0; CreateRezept always assigns it.
        /// </summary>
        private global::System.Int32 _PersonenAnzahl;
        partial void PersonenAnzahlChanging(global::System.Int32 value);
        partial void PersonenAnzahlChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> Gesamtgewicht
        {
            get
            {
                return _Gesamtgewicht;
            }
            set
            {
                this.GesamtgewichtChanging(value);
                this.ReportPropertyChanging("Gesamtgewicht");
                // Nullable double; null is passed through, and nothing in this class relates it to
                // PersonenAnzahl or to the RZ_Aufbau entries.
                _Gesamtgewicht = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Gesamtgewicht");
                this.GesamtgewichtChanged();
            }
        }
        private global::System.Nullable<global::System.Double> _Gesamtgewicht;
        partial void GesamtgewichtChanging(global::System.Nullable<global::System.Double> value);
        partial void GesamtgewichtChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Beschreibung
        {
            get
            {
                return _Beschreibung;
            }
            set
            {
                this.BeschreibungChanging(value);
                this.ReportPropertyChanging("Beschreibung");
                // Optional text; true lets null through.
                _Beschreibung = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Beschreibung");
                this.BeschreibungChanged();
            }
        }
        private global::System.String _Beschreibung;
        partial void BeschreibungChanging(global::System.String value);
        partial void BeschreibungChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Zubereitung
        {
            get
            {
                return _Zubereitung;
            }
            set
            {
                this.ZubereitungChanging(value);
                this.ReportPropertyChanging("Zubereitung");
                // Zubereitung accepts null like Beschreibung; there is no equality guard, so each
                // write notifies.
                _Zubereitung = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Zubereitung");
                this.ZubereitungChanged();
            }
        }
        private global::System.String _Zubereitung;
        partial void ZubereitungChanging(global::System.String value);
        partial void ZubereitungChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte[] Bild
        {
            get
            {
                // Unlike the other getters, the byte-array getters return the field through
                // StructuralObject.GetValidValue rather than directly; a null field yields null.
                return global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.GetValidValue(_Bild);
            }
            set
            {
                this.BildChanging(value);
                this.ReportPropertyChanging("Bild");
                // true allows null, so Bild can be cleared; a non-null array of any length is
                // accepted.
                _Bild = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Bild");
                this.BildChanged();
            }
        }
        /// <summary>
        /// Null until assigned; the factory does not set it.
        /// </summary>
        private global::System.Byte[] _Bild;
        partial void BildChanging(global::System.Byte[] value);
        partial void BildChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte[] GVBild
        {
            get
            {
                // GVBild is read the same way as Bild.
                return global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.GetValidValue(_GVBild);
            }
            set
            {
                this.GVBildChanging(value);
                this.ReportPropertyChanging("GVBild");
                // GVBild is written independently of Bild; neither setter touches the other array.
                _GVBild = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("GVBild");
                this.GVBildChanged();
            }
        }
        private global::System.Byte[] _GVBild;
        partial void GVBildChanging(global::System.Byte[] value);
        partial void GVBildChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> Datum
        {
            get
            {
                return _Datum;
            }
            set
            {
                this.DatumChanging(value);
                this.ReportPropertyChanging("Datum");
                // Datum is a nullable DateTime; null is accepted and a set value is not compared
                // with anything in this class.
                _Datum = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Datum");
                this.DatumChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _Datum;
        partial void DatumChanging(global::System.Nullable<global::System.DateTime> value);
        partial void DatumChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Anrichtinformation
        {
            get
            {
                return _Anrichtinformation;
            }
            set
            {
                this.AnrichtinformationChanging(value);
                this.ReportPropertyChanging("Anrichtinformation");
                // Anrichtinformation is optional text like Beschreibung and Zubereitung.
                _Anrichtinformation = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Anrichtinformation");
                this.AnrichtinformationChanged();
            }
        }
        private global::System.String _Anrichtinformation;
        partial void AnrichtinformationChanging(global::System.String value);
        partial void AnrichtinformationChanged();
        
        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_LM_Rezepte_BLS_LebensmittelMenge", "BLS_Lebensmittel")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public BLS_Lebensmittel BLS_LebensmittelMenge
        {
            get
            {
                // Reads Value of the EntityReference for association
                // FK_LM_Rezepte_BLS_LebensmittelMenge, role BLS_Lebensmittel. The property name
                // differs from the role name, so both strings must stay as written for the lookup
                // to resolve. The result is null when nothing is related or the entity is not
                // loaded.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BLS_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.FK_LM_Rezepte_BLS_LebensmittelMenge", "BLS_Lebensmittel").Value;
            }
            // Writing Value, null included, changes which BLS_Lebensmittel this Rezept is related
            // to; null removes the relationship.
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BLS_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.FK_LM_Rezepte_BLS_LebensmittelMenge", "BLS_Lebensmittel").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<BLS_Lebensmittel> BLS_LebensmittelMengeReference
        {
            get
            {
                // Returns the EntityReference itself so callers can use Load and IsLoaded;
                // Browsable(false) keeps it out of property grids.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BLS_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.FK_LM_Rezepte_BLS_LebensmittelMenge", "BLS_Lebensmittel");
            }
            set
            {
                // Null is ignored; otherwise InitializeRelatedReference attaches the given
                // reference for the same association and role.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BLS_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.FK_LM_Rezepte_BLS_LebensmittelMenge", "BLS_Lebensmittel", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_LM_Rezeptaufbau_LM_RezepteMenge", "RZ_Aufbau")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<RZ_Aufbau> RZ_Aufbau
        {
            get
            {
                // Returns the RZ_Aufbau collection for association
                // FK_LM_Rezeptaufbau_LM_RezepteMenge; Add and Remove on it change the
                // relationships tracked by the context. XmlIgnore and SoapIgnore keep it out of
                // XML and SOAP serialization, while DataMember keeps it in data contract
                // serialization.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<RZ_Aufbau>("ALLEVIO_SQL_DatabaseModel.FK_LM_Rezeptaufbau_LM_RezepteMenge", "RZ_Aufbau");
            }
            set
            {
                // A null assignment leaves the current collection in place.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<RZ_Aufbau>("ALLEVIO_SQL_DatabaseModel.FK_LM_Rezeptaufbau_LM_RezepteMenge", "RZ_Aufbau", value);
                }
            }
        }

        #endregion
    }
    
    #endregion
}
