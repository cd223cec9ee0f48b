/*
 * Defines Entity Framework entity classes for the ALLEVIO_SQL_DatabaseModel conceptual model:
 * Energieschema, Erinnerung, Externe_Kontakte, GP_Einheit and GV_BereichMenge. Each scalar
 * property keeps its value in a private backing field and sends a write through
 * ReportPropertyChanging, StructuralObject.SetValidValue and ReportPropertyChanged, in that order,
 * so the change tracker sees the change before and after the field changes. Key setters do this
 * only when the new value differs from the stored one, while the other setters do it on every
 * assignment. Navigation properties hold no state of their own: they fetch related entities from
 * the RelationshipManager by the namespace-qualified association name and the target role name.
 * Static Create methods build a new instance and assign only the non-nullable properties through
 * the public setters, leaving nullable properties at null.
 */
namespace TELROBEX.ALLEVIO.DB_Access {
    
    /// <summary>
    /// Entity mapped to the Energieschema model type. DataContract with IsReference=true makes the
    /// data contract serializer write object references instead of repeated copies, so this entity
    /// and the one reached through its DataMember navigation property can refer to each other
    /// without endless recursion.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="Energieschema")]
    public class Energieschema : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject {
        
        /// <summary>
        /// Erstellen Sie ein neues "Energieschema"-Objekt.
        /// </summary>
        /// <param name="schema_ID">Anfangswert der Eigenschaft "Schema_ID".</param>
        /// <param name="schema_Name">Anfangswert der Eigenschaft "Schema_Name".</param>
        /// <param name="protein_Prozent">Anfangswert der Eigenschaft "Protein_Prozent".</param>
        /// <param name="fett_Prozent">Anfangswert der Eigenschaft "Fett_Prozent".</param>
        /// <param name="protein_Gramm">Anfangswert der Eigenschaft "Protein_Gramm".</param>
        /// <param name="fett_Gramm">Anfangswert der Eigenschaft "Fett_Gramm".</param>
        /// <param name="protein_in_Gramm">Anfangswert der Eigenschaft "Protein_in_Gramm".</param>
        /// <param name="dACH_Gruppe_ID">Anfangswert der Eigenschaft "DACH_Gruppe_ID".</param>
        public static Energieschema CreateEnergieschema(global::System.Int32 schema_ID, global::System.String schema_Name, global::System.Double protein_Prozent, global::System.Double fett_Prozent, global::System.Double protein_Gramm, global::System.Double fett_Gramm, global::System.Boolean protein_in_Gramm, global::System.Int32 dACH_Gruppe_ID) {
            // Assigns through the public setters rather than the fields, so every value passes the
            // same SetValidValue check and change reporting as later edits; a null schema_Name
            // therefore fails the non-nullable string check here as well. Example:
            // CreateEnergieschema(3, "A", 30, 20, 0, 0, false, 1) returns an instance holding
            // exactly those eight values.
            Energieschema energieschema = new Energieschema();
            // A new instance starts with Schema_ID 0, so passing 0 takes the equal-value path of
            // the key setter and raises no notification; any other value, such as 3, is reported
            // and stored.
            energieschema.Schema_ID = schema_ID;
            energieschema.Schema_Name = schema_Name;
            energieschema.Protein_Prozent = protein_Prozent;
            energieschema.Fett_Prozent = fett_Prozent;
            energieschema.Protein_Gramm = protein_Gramm;
            energieschema.Fett_Gramm = fett_Gramm;
            energieschema.Protein_in_Gramm = protein_in_Gramm;
            energieschema.DACH_Gruppe_ID = dACH_Gruppe_ID;
            return energieschema;
        }
        /// <summary>
        /// Entity key of Energieschema (EntityKeyProperty=true); the object context identifies a
        /// tracked instance by this value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 Schema_ID {
            get {
                return _Schema_ID;
            }
            set {
                // Only a differing value is reported and stored, so reassigning the current key
                // does nothing, unlike the non-key setters below, which report even an unchanged
                // value.
                if ((_Schema_ID != value)) {
                    // The changing notice comes before the field write and the changed notice
                    // after it, matching the before/after pair the entity change tracker expects.
                    ReportPropertyChanging("Schema_ID");
                    _Schema_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Schema_ID");
                }
            }
        }
        /// <summary>
        /// Backing field for Schema_ID. Writing it directly skips the ReportPropertyChanging and
        /// ReportPropertyChanged pair, so the tracker would not be told of the change.
        /// </summary>
        private global::System.Int32 _Schema_ID;
        
        /// <summary>
        /// Required string column (IsNullable=false).
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Schema_Name {
            get {
                return _Schema_Name;
            }
            set {
                ReportPropertyChanging("Schema_Name");
                // The false argument tells SetValidValue the property is not nullable, so
                // assigning null fails here at assignment time.
                _Schema_Name = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Schema_Name");
            }
        }
        private global::System.String _Schema_Name;
        
        /// <summary>
        /// Stored as given. SetValidValue for a double makes no range or sign check, so any double
        /// value is accepted.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Double Protein_Prozent {
            get {
                return _Protein_Prozent;
            }
            set {
                ReportPropertyChanging("Protein_Prozent");
                _Protein_Prozent = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Protein_Prozent");
            }
        }
        private global::System.Double _Protein_Prozent;
        
        /// <summary>
        /// Non-nullable double stored without any range check, like Protein_Prozent.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Double Fett_Prozent {
            get {
                return _Fett_Prozent;
            }
            set {
                ReportPropertyChanging("Fett_Prozent");
                _Fett_Prozent = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Fett_Prozent");
            }
        }
        private global::System.Double _Fett_Prozent;
        
        /// <summary>
        /// Non-nullable double, stored independently of the percentage values.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Double Protein_Gramm {
            get {
                return _Protein_Gramm;
            }
            set {
                ReportPropertyChanging("Protein_Gramm");
                _Protein_Gramm = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Protein_Gramm");
            }
        }
        private global::System.Double _Protein_Gramm;
        
        /// <summary>
        /// Non-nullable double, stored independently of Fett_Prozent.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Double Fett_Gramm {
            get {
                return _Fett_Gramm;
            }
            set {
                ReportPropertyChanging("Fett_Gramm");
                _Fett_Gramm = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Fett_Gramm");
            }
        }
        private global::System.Double _Fett_Gramm;
        
        /// <summary>
        /// Flag stored alongside both the Prozent and Gramm values. Nothing in this class ties the
        /// flag to either pair, so all four numbers are kept as assigned whatever the flag holds.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Protein_in_Gramm {
            get {
                return _Protein_in_Gramm;
            }
            set {
                ReportPropertyChanging("Protein_in_Gramm");
                _Protein_in_Gramm = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Protein_in_Gramm");
            }
        }
        private global::System.Boolean _Protein_in_Gramm;
        
        /// <summary>
        /// Non-nullable integer stored in its own field. This class itself does nothing to keep it
        /// in step with the DACH_GruppeMenge navigation property below.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 DACH_Gruppe_ID {
            get {
                return _DACH_Gruppe_ID;
            }
            set {
                ReportPropertyChanging("DACH_Gruppe_ID");
                _DACH_Gruppe_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DACH_Gruppe_ID");
            }
        }
        private global::System.Int32 _DACH_Gruppe_ID;
        /// <summary>
        /// Reads and writes the single related DACH_GruppeMenge through the
        /// FK_Energieschema_DACH_GruppeMenge association. The getter returns the reference's Value,
        /// which is null when no related entity is loaded or attached. XmlIgnore and SoapIgnore
        /// keep XML and SOAP serializers off this property, while DataMember keeps it in data
        /// contract output.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Energieschema_DACH_GruppeMenge", "DACH_GruppeMenge")]
        public TELROBEX.ALLEVIO.DB_Access.DACH_GruppeMenge DACH_GruppeMenge {
            get {
                // The association name must be namespace-qualified and the role name must match
                // the model exactly. A mismatch is a plain string, so the compiler does not catch
                // it; it shows up only when this line runs.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<TELROBEX.ALLEVIO.DB_Access.DACH_GruppeMenge>("ALLEVIO_SQL_DatabaseModel.FK_Energieschema_DACH_GruppeMenge", "DACH_GruppeMenge").Value;
            }
            set {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<TELROBEX.ALLEVIO.DB_Access.DACH_GruppeMenge>("ALLEVIO_SQL_DatabaseModel.FK_Energieschema_DACH_GruppeMenge", "DACH_GruppeMenge").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference object itself, so callers can use its members, such as Load,
        /// that the plain navigation property does not offer. Browsable(false) hides it from
        /// designers and property grids.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<TELROBEX.ALLEVIO.DB_Access.DACH_GruppeMenge> DACH_GruppeMengeReference {
            get {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<TELROBEX.ALLEVIO.DB_Access.DACH_GruppeMenge>("ALLEVIO_SQL_DatabaseModel.FK_Energieschema_DACH_GruppeMenge", "DACH_GruppeMenge");
            }
            set {
                // A null assignment is ignored and leaves the existing reference in place. A
                // non-null EntityReference, such as one produced by deserialization, is attached
                // to this entity through InitializeRelatedReference.
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<TELROBEX.ALLEVIO.DB_Access.DACH_GruppeMenge>("ALLEVIO_SQL_DatabaseModel.FK_Energieschema_DACH_GruppeMenge", "DACH_GruppeMenge", value);
                }
            }
        }
    }
    /// <summary>
    /// Entity for the Erinnerung model type. KnownType registers Klient_Erinnerung with the data
    /// contract serializer, so that type can appear where an Erinnerung member is serialized.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(TELROBEX.ALLEVIO.DB_Access.Klient_Erinnerung))]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="Erinnerung")]
    public class Erinnerung : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Erstellen Sie ein neues "Erinnerung"-Objekt.
        /// </summary>
        /// <param name="erinnerung_ID">Anfangswert der Eigenschaft "Erinnerung_ID".</param>
        /// <param name="text">Anfangswert der Eigenschaft "Text".</param>
        /// <param name="datum">Anfangswert der Eigenschaft "Datum".</param>
        /// <param name="benutzer_ID">Anfangswert der Eigenschaft "Benutzer_ID".</param>
        public static Erinnerung CreateErinnerung(global::System.Int32 erinnerung_ID, global::System.String text, global::System.DateTime datum, global::System.Int32 benutzer_ID) {
            // Sets all four non-nullable properties, so a null text fails the non-nullable check
            // in the Text setter. Example: CreateErinnerung(0, "x", d, 4) leaves Erinnerung_ID at
            // 0 without a notification, because the key setter skips an equal value, and stores 4
            // in Benutzer_ID.
            Erinnerung erinnerung = new Erinnerung();
            erinnerung.Erinnerung_ID = erinnerung_ID;
            erinnerung.Text = text;
            erinnerung.Datum = datum;
            erinnerung.Benutzer_ID = benutzer_ID;
            return erinnerung;
        }
        /// <summary>
        /// Entity key of Erinnerung.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 Erinnerung_ID {
            get {
                return _Erinnerung_ID;
            }
            set {
                // Same equal-value guard as the other key setters; the body runs only when the key
                // actually changes.
                if ((_Erinnerung_ID != value)) {
                    ReportPropertyChanging("Erinnerung_ID");
                    _Erinnerung_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Erinnerung_ID");
                }
            }
        }
        private global::System.Int32 _Erinnerung_ID;
        
        /// <summary>
        /// Required string. SetValidValue with false rejects null.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Text {
            get {
                return _Text;
            }
            set {
                ReportPropertyChanging("Text");
                _Text = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Text");
            }
        }
        private global::System.String _Text;
        
        /// <summary>
        /// Non-nullable DateTime. No date range is checked here, so the value is stored as passed.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime Datum {
            get {
                return _Datum;
            }
            set {
                ReportPropertyChanging("Datum");
                _Datum = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Datum");
            }
        }
        private global::System.DateTime _Datum;
        
        /// <summary>
        /// Non-nullable integer kept in its own field, separate from the KontaktMenge_Benutzer
        /// navigation below.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 Benutzer_ID {
            get {
                return _Benutzer_ID;
            }
            set {
                ReportPropertyChanging("Benutzer_ID");
                _Benutzer_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Benutzer_ID");
            }
        }
        private global::System.Int32 _Benutzer_ID;
        /// <summary>
        /// Single related Benutzer reached through the FK_BenutzerErinnerung association. The
        /// property takes its name from the role KontaktMenge_Benutzer, not from the target type
        /// Benutzer, and that role string must match the model.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_BenutzerErinnerung", "KontaktMenge_Benutzer")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public TELROBEX.ALLEVIO.DB_Access.Benutzer KontaktMenge_Benutzer {
            get {
                // Returns null when no Benutzer is loaded or attached for this reminder.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<TELROBEX.ALLEVIO.DB_Access.Benutzer>("ALLEVIO_SQL_DatabaseModel.FK_BenutzerErinnerung", "KontaktMenge_Benutzer").Value;
            }
            set {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<TELROBEX.ALLEVIO.DB_Access.Benutzer>("ALLEVIO_SQL_DatabaseModel.FK_BenutzerErinnerung", "KontaktMenge_Benutzer").Value = value;
            }
        }
        /// <summary>
        /// Raw EntityReference for the same association, hidden from designers by Browsable(false).
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<TELROBEX.ALLEVIO.DB_Access.Benutzer> KontaktMenge_BenutzerReference {
            get {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<TELROBEX.ALLEVIO.DB_Access.Benutzer>("ALLEVIO_SQL_DatabaseModel.FK_BenutzerErinnerung", "KontaktMenge_Benutzer");
            }
            set {
                // Null is ignored. Only a non-null reference is attached through
                // InitializeRelatedReference.
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<TELROBEX.ALLEVIO.DB_Access.Benutzer>("ALLEVIO_SQL_DatabaseModel.FK_BenutzerErinnerung", "KontaktMenge_Benutzer", value);
                }
            }
        }
    }
    /// <summary>
    /// Derives from Kontakt rather than directly from EntityObject, so the key and the general
    /// contact fields live in the base type. This class adds only Ext_Kontakte_Kategorie_ID, Firma
    /// and the category navigation.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="Externe_Kontakte")]
    public class Externe_Kontakte : TELROBEX.ALLEVIO.DB_Access.Kontakt {
        /// <summary>
        /// Erstellen Sie ein neues "Externe_Kontakte"-Objekt.
        /// </summary>
        /// <param name="kontakt_ID">Anfangswert der Eigenschaft "Kontakt_ID".</param>
        /// <param name="anrede">Anfangswert der Eigenschaft "Anrede".</param>
        /// <param name="nachname">Anfangswert der Eigenschaft "Nachname".</param>
        /// <param name="zeitstempel">Anfangswert der Eigenschaft "Zeitstempel".</param>
        /// <param name="firma">Anfangswert der Eigenschaft "Firma".</param>
        public static Externe_Kontakte CreateExterne_Kontakte(global::System.Int32 kontakt_ID, global::System.String anrede, global::System.String nachname, global::System.DateTime zeitstempel, global::System.String firma) {
            // kontakt_ID, anrede, nachname and zeitstempel are stored in members declared on
            // Kontakt; only firma goes to a member declared here. Ext_Kontakte_Kategorie_ID is not
            // a parameter, so a newly created instance has it set to null.
            Externe_Kontakte externe_Kontakte = new Externe_Kontakte();
            externe_Kontakte.Kontakt_ID = kontakt_ID;
            externe_Kontakte.Anrede = anrede;
            externe_Kontakte.Nachname = nachname;
            externe_Kontakte.Zeitstempel = zeitstempel;
            externe_Kontakte.Firma = firma;
            return externe_Kontakte;
        }
        /// <summary>
        /// Optional category id. Null is a valid value, and SetValidValue for a nullable int passes
        /// it through unchanged.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> Ext_Kontakte_Kategorie_ID {
            get {
                return _Ext_Kontakte_Kategorie_ID;
            }
            set {
                ReportPropertyChanging("Ext_Kontakte_Kategorie_ID");
                _Ext_Kontakte_Kategorie_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Ext_Kontakte_Kategorie_ID");
            }
        }
        private global::System.Nullable<global::System.Int32> _Ext_Kontakte_Kategorie_ID;
        
        /// <summary>
        /// Required string. A null Firma fails in the setter, including when it is passed to the
        /// factory.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Firma {
            get {
                return _Firma;
            }
            set {
                ReportPropertyChanging("Firma");
                // The false flag marks the column as non-nullable for SetValidValue.
                _Firma = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Firma");
            }
        }
        private global::System.String _Firma;
        /// <summary>
        /// Single Kategorie_ExterneKontakte reached through the
        /// FK_KontaktMenge_Externe_Kontakte_Kategorie_ExterneKontakte association. The getter
        /// yields null when no category is attached or loaded. Like the other navigations, it is
        /// excluded from XML and SOAP serialization but included in data contract output.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_KontaktMenge_Externe_Kontakte_Kategorie_ExterneKontakte", "Kategorie_ExterneKontakte")]
        public TELROBEX.ALLEVIO.DB_Access.Kategorie_ExterneKontakte Kategorie_ExterneKontakte {
            get {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<TELROBEX.ALLEVIO.DB_Access.Kategorie_ExterneKontakte>("ALLEVIO_SQL_DatabaseModel.FK_KontaktMenge_Externe_Kontakte_Kategorie_ExterneKontakte", "Kategorie_ExterneKontakte").Value;
            }
            set {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<TELROBEX.ALLEVIO.DB_Access.Kategorie_ExterneKontakte>("ALLEVIO_SQL_DatabaseModel.FK_KontaktMenge_Externe_Kontakte_Kategorie_ExterneKontakte", "Kategorie_ExterneKontakte").Value = value;
            }
        }
        /// <summary>
        /// Raw EntityReference for the category association.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<TELROBEX.ALLEVIO.DB_Access.Kategorie_ExterneKontakte> Kategorie_ExterneKontakteReference {
            get {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<TELROBEX.ALLEVIO.DB_Access.Kategorie_ExterneKontakte>("ALLEVIO_SQL_DatabaseModel.FK_KontaktMenge_Externe_Kontakte_Kategorie_ExterneKontakte", "Kategorie_ExterneKontakte");
            }
            set {
                // A null assignment leaves the existing reference untouched; only a non-null one
                // is attached.
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<TELROBEX.ALLEVIO.DB_Access.Kategorie_ExterneKontakte>("ALLEVIO_SQL_DatabaseModel.FK_KontaktMenge_Externe_Kontakte_Kategorie_ExterneKontakte", "Kategorie_ExterneKontakte", value);
                }
            }
        }
    }
    /// <summary>
    /// Entity for GP_Einheit with two required text columns, an optional Volumen, and two
    /// collection navigations to BLS_Lebensmittel and BLS_LebensmittelOverride.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="GP_Einheit")]
    public class GP_Einheit : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Erstellen Sie ein neues "GP_Einheit"-Objekt.
        /// </summary>
        /// <param name="gP_Einheit_ID">Anfangswert der Eigenschaft "GP_Einheit_ID".</param>
        /// <param name="einheitEZ">Anfangswert der Eigenschaft "EinheitEZ".</param>
        /// <param name="einheitMZ">Anfangswert der Eigenschaft "EinheitMZ".</param>
        public static GP_Einheit CreateGP_Einheit(global::System.Int32 gP_Einheit_ID, global::System.String einheitEZ, global::System.String einheitMZ) {
            // Volumen is not a parameter and stays null. Example: CreateGP_Einheit(2, "a", "b")
            // yields GP_Einheit_ID 2, EinheitEZ "a", EinheitMZ "b" and Volumen null.
            GP_Einheit gP_Einheit = new GP_Einheit();
            gP_Einheit.GP_Einheit_ID = gP_Einheit_ID;
            gP_Einheit.EinheitEZ = einheitEZ;
            gP_Einheit.EinheitMZ = einheitMZ;
            return gP_Einheit;
        }
        /// <summary>
        /// Entity key of GP_Einheit.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 GP_Einheit_ID {
            get {
                return _GP_Einheit_ID;
            }
            set {
                // Reports and stores the key only when it differs from the current value.
                if ((_GP_Einheit_ID != value)) {
                    ReportPropertyChanging("GP_Einheit_ID");
                    _GP_Einheit_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("GP_Einheit_ID");
                }
            }
        }
        private global::System.Int32 _GP_Einheit_ID;
        
        /// <summary>
        /// Required string. The false flag in its setter rejects null.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String EinheitEZ {
            get {
                return _EinheitEZ;
            }
            set {
                ReportPropertyChanging("EinheitEZ");
                _EinheitEZ = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("EinheitEZ");
            }
        }
        private global::System.String _EinheitEZ;
        
        /// <summary>
        /// Required string with the same null rejection as EinheitEZ.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String EinheitMZ {
            get {
                return _EinheitMZ;
            }
            set {
                ReportPropertyChanging("EinheitMZ");
                _EinheitMZ = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("EinheitMZ");
            }
        }
        private global::System.String _EinheitMZ;
        
        /// <summary>
        /// Optional value. Nullable&lt;double&gt; allows it to be unset, and SetValidValue for a
        /// nullable double passes null through unchanged.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> Volumen {
            get {
                return _Volumen;
            }
            set {
                ReportPropertyChanging("Volumen");
                _Volumen = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Volumen");
            }
        }
        private global::System.Nullable<global::System.Double> _Volumen;
        /// <summary>
        /// Collection of BLS_Lebensmittel entities reached through
        /// FK_BLS_LebensmittelMenge_GP_Einheit with the role BLS_Lebensmittel. The returned
        /// EntityCollection is managed by the RelationshipManager, so adding or removing items
        /// changes the relationship rather than a detached list.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_BLS_LebensmittelMenge_GP_Einheit", "BLS_Lebensmittel")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<TELROBEX.ALLEVIO.DB_Access.BLS_Lebensmittel> BLS_LebensmittelMenge {
            get {
                // The property name BLS_LebensmittelMenge differs from the role name
                // BLS_Lebensmittel used in this lookup; only the role string has to match the
                // model.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<TELROBEX.ALLEVIO.DB_Access.BLS_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.FK_BLS_LebensmittelMenge_GP_Einheit", "BLS_Lebensmittel");
            }
            set {
                // Null is ignored. A non-null collection is attached as a whole through
                // InitializeRelatedCollection, not item by item.
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<TELROBEX.ALLEVIO.DB_Access.BLS_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.FK_BLS_LebensmittelMenge_GP_Einheit", "BLS_Lebensmittel", value);
                }
            }
        }
        /// <summary>
        /// Collection of BLS_LebensmittelOverride entities reached through the
        /// FK_BLS_LebensmittelOverride_GP_Einheit association. It follows the same get and set
        /// pattern as BLS_LebensmittelMenge.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_BLS_LebensmittelOverride_GP_Einheit", "BLS_LebensmittelOverride")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<TELROBEX.ALLEVIO.DB_Access.BLS_LebensmittelOverride> BLS_LebensmittelOverride {
            get {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<TELROBEX.ALLEVIO.DB_Access.BLS_LebensmittelOverride>("ALLEVIO_SQL_DatabaseModel.FK_BLS_LebensmittelOverride_GP_Einheit", "BLS_LebensmittelOverride");
            }
            set {
                // As above, assigning null leaves the current collection in place.
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<TELROBEX.ALLEVIO.DB_Access.BLS_LebensmittelOverride>("ALLEVIO_SQL_DatabaseModel.FK_BLS_LebensmittelOverride_GP_Einheit", "BLS_LebensmittelOverride", value);
                }
            }
        }
    }
    /// <summary>
    /// Entity with only an integer key and an optional Name, and no navigation properties.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="GV_BereichMenge")]
    public class GV_BereichMenge : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Erstellen Sie ein neues "GV_BereichMenge"-Objekt.
        /// </summary>
        /// <param name="gV_Bereich_ID">Anfangswert der Eigenschaft "GV_Bereich_ID".</param>
        public static GV_BereichMenge CreateGV_BereichMenge(global::System.Int32 gV_Bereich_ID) {
            // Only the key is a parameter. Example: CreateGV_BereichMenge(5) returns an instance
            // with GV_Bereich_ID 5 and Name null.
            GV_BereichMenge gV_BereichMenge = new GV_BereichMenge();
            gV_BereichMenge.GV_Bereich_ID = gV_Bereich_ID;
            return gV_BereichMenge;
        }
        /// <summary>
        /// Entity key of GV_BereichMenge.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 GV_Bereich_ID {
            get {
                return _GV_Bereich_ID;
            }
            set {
                // Reports and stores the key only when it differs from the current value.
                if ((_GV_Bereich_ID != value)) {
                    ReportPropertyChanging("GV_Bereich_ID");
                    _GV_Bereich_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("GV_Bereich_ID");
                }
            }
        }
        private global::System.Int32 _GV_Bereich_ID;
        
        /// <summary>
        /// Optional string (IsNullable=true).
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Name {
            get {
                return _Name;
            }
            set {
                ReportPropertyChanging("Name");
                // The true flag lets SetValidValue accept null, unlike the required strings
                // elsewhere in this namespace, which pass false.
                _Name = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
    }
}
