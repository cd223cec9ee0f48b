#pragma warning disable 1591

namespace TELROBEX.ALLEVIO.DB_Access
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityType(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="Parameter")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class Parameter : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Parameter object.
        /// </summary>
        /// <param name="parameter_ID">Initial value of the Parameter_ID property.</param>
        /// <param name="kennung">Initial value of the Kennung property.</param>
        public static Parameter CreateParameter(global::System.Int32 parameter_ID, global::System.String kennung)
        {
            // Builds a detached instance and fills only the two members declared non-nullable.
            // Both assignments go through the property setters, so passing null for kennung makes
            // the Kennung setter throw. All optional members stay null until set.
            Parameter parameter = new Parameter();
            parameter.Parameter_ID = parameter_ID;
            parameter.Kennung = kennung;
            return parameter;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 Parameter_ID
        {
            get
            {
                return _Parameter_ID;
            }
            set
            {
                // Only the key has an equality guard. For an entity the context already tracks,
                // reporting a change to a key member raises an error. Assigning the value the key
                // already holds, for example 7 onto 7, therefore skips the notifications entirely
                // instead of reaching ReportPropertyChanging.
                if (_Parameter_ID != value)
                {
                    // Partial hook that does nothing unless another part of this partial class
                    // gives it a body. It runs while the field still holds the old value, so an
                    // implementation can compare old and new.
                    this.Parameter_IDChanging(value);
                    // Must precede the field write so the tracker can take the current value as
                    // the original, and must be paired with the ReportPropertyChanged call after
                    // the write. Reordering or dropping either one breaks change tracking for this
                    // member.
                    this.ReportPropertyChanging("Parameter_ID");
                    // For an int, SetValidValue has nothing to validate and hands the value back
                    // unchanged.
                    _Parameter_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Parameter_ID");
                    // Runs after both notifications, so an implementation sees the field already
                    // updated.
                    this.Parameter_IDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key; 0 until assigned by the factory or when the context
        /// loads the row.
        /// </summary>
        private global::System.Int32 _Parameter_ID;
        /// <summary>
        /// Declarations without bodies. If no other part of the class implements them, calls to
        /// them have no effect and their arguments are not evaluated.
        /// </summary>
        partial void Parameter_IDChanging(global::System.Int32 value);
        partial void Parameter_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                // Unlike the key setter there is no equality guard, so every assignment, even of
                // the same string, raises both change notifications.
                this.NameChanging(value);
                this.ReportPropertyChanging("Name");
                // The second argument true permits null, matching IsNullable=true in the attribute
                // above.
                _Name = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Name");
                this.NameChanged();
            }
        }
        /// <summary>
        /// Stays null until assigned, since CreateParameter does not set it.
        /// </summary>
        private global::System.String _Name;
        partial void NameChanging(global::System.String value);
        partial void NameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Einheit
        {
            get
            {
                return _Einheit;
            }
            set
            {
                this.EinheitChanging(value);
                this.ReportPropertyChanging("Einheit");
                // Einheit is nullable here, so null passes; Parameter_Richtwerte declares its own
                // Einheit as required.
                _Einheit = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Einheit");
                this.EinheitChanged();
            }
        }
        private global::System.String _Einheit;
        partial void EinheitChanging(global::System.String value);
        partial void EinheitChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> Schluessel
        {
            get
            {
                return _Schluessel;
            }
            set
            {
                this.SchluesselChanging(value);
                this.ReportPropertyChanging("Schluessel");
                // SetValidValue for Nullable<int> passes null through, so Schluessel can be
                // cleared.
                _Schluessel = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Schluessel");
                this.SchluesselChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _Schluessel;
        partial void SchluesselChanging(global::System.Nullable<global::System.Int32> value);
        partial void SchluesselChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> Kategorie_ID
        {
            get
            {
                return _Kategorie_ID;
            }
            set
            {
                this.Kategorie_IDChanging(value);
                this.ReportPropertyChanging("Kategorie_ID");
                // Only the scalar Kategorie_ID is written here; this setter itself does not touch
                // the Kategorie navigation property further down.
                _Kategorie_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Kategorie_ID");
                this.Kategorie_IDChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _Kategorie_ID;
        partial void Kategorie_IDChanging(global::System.Nullable<global::System.Int32> value);
        partial void Kategorie_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> Nachkommastellen
        {
            get
            {
                return _Nachkommastellen;
            }
            set
            {
                this.NachkommastellenChanging(value);
                this.ReportPropertyChanging("Nachkommastellen");
                // Stored as a nullable Int16, so a value outside -32768 to 32767 cannot reach this
                // setter without an explicit cast by the caller.
                _Nachkommastellen = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Nachkommastellen");
                this.NachkommastellenChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _Nachkommastellen;
        partial void NachkommastellenChanging(global::System.Nullable<global::System.Int16> value);
        partial void NachkommastellenChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> Wert_berechnet
        {
            get
            {
                return _Wert_berechnet;
            }
            set
            {
                this.Wert_berechnetChanging(value);
                this.ReportPropertyChanging("Wert_berechnet");
                // Nullable<bool> gives three states: true, false and null.
                _Wert_berechnet = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Wert_berechnet");
                this.Wert_berechnetChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _Wert_berechnet;
        partial void Wert_berechnetChanging(global::System.Nullable<global::System.Boolean> value);
        partial void Wert_berechnetChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> Minwert
        {
            get
            {
                return _Minwert;
            }
            set
            {
                this.MinwertChanging(value);
                this.ReportPropertyChanging("Minwert");
                // Minwert and Maxwert are written independently and neither setter compares the
                // two, so a Minwert above Maxwert is stored as given.
                _Minwert = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Minwert");
                this.MinwertChanged();
            }
        }
        private global::System.Nullable<global::System.Double> _Minwert;
        partial void MinwertChanging(global::System.Nullable<global::System.Double> value);
        partial void MinwertChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> Maxwert
        {
            get
            {
                return _Maxwert;
            }
            set
            {
                this.MaxwertChanging(value);
                this.ReportPropertyChanging("Maxwert");
                // As with Minwert, null is accepted and no range check is made against the other
                // bound.
                _Maxwert = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Maxwert");
                this.MaxwertChanged();
            }
        }
        private global::System.Nullable<global::System.Double> _Maxwert;
        partial void MaxwertChanging(global::System.Nullable<global::System.Double> value);
        partial void MaxwertChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Kennung
        {
            get
            {
                return _Kennung;
            }
            set
            {
                // The Changing hook runs before validation, so an implementation of
                // KennungChanging can see a null value even though the write below will reject it.
                this.KennungChanging(value);
                this.ReportPropertyChanging("Kennung");
                // false marks the value as required. SetValidValue throws a ConstraintException
                // for null after KennungChanging and ReportPropertyChanging have already run, and
                // _Kennung keeps its old value.
                _Kennung = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Kennung");
                this.KennungChanged();
            }
        }
        private global::System.String _Kennung;
        partial void KennungChanging(global::System.String value);
        partial void KennungChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Klient_Parameter_Parameter", "Klient_Parameter")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<Klient_Parameter> Klient_Parameter
        {
            get
            {
                // Returns the EntityCollection the RelationshipManager keeps for association
                // FK_Klient_Parameter_Parameter and role Klient_Parameter. Both strings must match
                // the model exactly for the lookup to resolve.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Klient_Parameter>("ALLEVIO_SQL_DatabaseModel.FK_Klient_Parameter_Parameter", "Klient_Parameter");
            }
            set
            {
                // A null assignment is ignored rather than clearing the collection. A non-null
                // collection is passed to InitializeRelatedCollection under the same association
                // and role.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Klient_Parameter>("ALLEVIO_SQL_DatabaseModel.FK_Klient_Parameter_Parameter", "Klient_Parameter", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "KategorieParameter", "Kategorie")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Kategorie Kategorie
        {
            get
            {
                // Reads Value of the EntityReference for association KategorieParameter. It is
                // null when no Kategorie is related or the related one has not been loaded.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Kategorie>("ALLEVIO_SQL_DatabaseModel.KategorieParameter", "Kategorie").Value;
            }
            // Assigns through the same EntityReference, so null is accepted here and removes the
            // relationship, unlike the guarded KategorieReference setter below.
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Kategorie>("ALLEVIO_SQL_DatabaseModel.KategorieParameter", "Kategorie").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Kategorie> KategorieReference
        {
            get
            {
                // Exposes the EntityReference itself, which gives callers Load and IsLoaded over
                // the Kategorie relationship. Browsable(false) hides it from property grids.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Kategorie>("ALLEVIO_SQL_DatabaseModel.KategorieParameter", "Kategorie");
            }
            set
            {
                // Null is skipped; a non-null reference is handed to InitializeRelatedReference
                // for the KategorieParameter association.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Kategorie>("ALLEVIO_SQL_DatabaseModel.KategorieParameter", "Kategorie", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Sport_EnergieverbrauchMenge_ParameterMenge", "Sport_EnergieverbrauchMenge")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<Sport_Energieverbrauch> Sport_EnergieverbrauchMenge
        {
            get
            {
                // Follows the same pattern as Klient_Parameter, keyed by association
                // FK_Sport_EnergieverbrauchMenge_ParameterMenge. The property name and role end in
                // Menge, while the element type is Sport_Energieverbrauch.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Sport_Energieverbrauch>("ALLEVIO_SQL_DatabaseModel.FK_Sport_EnergieverbrauchMenge_ParameterMenge", "Sport_EnergieverbrauchMenge");
            }
            set
            {
                // Null is ignored, so this setter cannot detach the collection.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Sport_Energieverbrauch>("ALLEVIO_SQL_DatabaseModel.FK_Sport_EnergieverbrauchMenge_ParameterMenge", "Sport_EnergieverbrauchMenge", value);
                }
            }
        }

        #endregion
    }
    
    #endregion
}
