/*
 * Maps one user row of the ALLEVIO_SQL_DatabaseModel entity model onto an Entity Framework
 * EntityObject that extends Kontakt. It adds login data, search and display preferences, reminder
 * day counts, SMTP mail settings and allergen flags. Every scalar setter runs the same sequence:
 * an OnXChanging partial hook, ReportPropertyChanging, a StructuralObject.SetValidValue check and
 * assignment, ReportPropertyChanged, then an OnXChanged hook, so the change tracker and
 * PropertyChanged listeners see each assignment. Navigation properties keep no fields of their own
 * and fetch related collections from the RelationshipManager by association and role name.
 * CreateBenutzer fills the non-nullable columns that lack a field default, and every other
 * preference keeps its field's initial value.
 */
namespace TELROBEX.ALLEVIO.DB_Access
{
    using System;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// There are no comments for Benutzer in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="Benutzer")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Benutzer : Kontakt
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Benutzer object.
        /// </summary>
        /// <param name="kontakt_ID">Initial value of the Kontakt_ID property.</param>
        /// <param name="anrede">Initial value of the Anrede property.</param>
        /// <param name="nachname">Initial value of the Nachname property.</param>
        /// <param name="zeitstempel">Initial value of the Zeitstempel property.</param>
        /// <param name="benutzername">Initial value of the Benutzername property.</param>
        /// <param name="passwort">Initial value of the Passwort property.</param>
        /// <param name="windows_Auth">Initial value of the Windows_Auth property.</param>
        /// <param name="benutzerdefinierte_Allergenkennzeichen">Initial value of the Benutzerdefinierte_Allergenkennzeichen property.</param>
        public static Benutzer CreateBenutzer(global::System.Int32 kontakt_ID, global::System.String anrede, global::System.String nachname, global::System.DateTime zeitstempel, global::System.String benutzername, global::System.String passwort, global::System.Boolean windows_Auth, global::System.Boolean benutzerdefinierte_Allergenkennzeichen)
        {
            // The parameterless constructor runs every field initializer below first: 100, g, L,
            // 20000, schemas 1 and 2, both reminder counts at 7, port 25, the empty SMTP strings
            // and the true flags. Only then do the assignments that follow overwrite the eight
            // values passed in.
            Benutzer benutzer = new Benutzer();
            // Kontakt_ID, Anrede, Nachname and Zeitstempel are not declared in this class; they
            // come from the Kontakt base type.
            benutzer.Kontakt_ID = kontakt_ID;
            benutzer.Anrede = anrede;
            benutzer.Nachname = nachname;
            benutzer.Zeitstempel = zeitstempel;
            // Benutzername and Passwort are mapped as non-nullable. Their setters pass false to
            // SetValidValue, so a null argument is rejected there and the factory fails before it
            // returns an object.
            benutzer.Benutzername = benutzername;
            benutzer.Passwort = passwort;
            // Firmenname, Firmenlogo, Suche_Standard_Schema and Suche_Standard_Suchfilter are not
            // parameters. All four are mapped IsNullable=true and stay null on a new object.
            benutzer.Windows_Auth = windows_Auth;
            benutzer.Benutzerdefinierte_Allergenkennzeichen = benutzerdefinierte_Allergenkennzeichen;
            // The object is returned detached. Its changes are tracked only after it is added to
            // or attached to a context.
            return benutzer;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Benutzername
        {
            get
            {
                return _Benutzername;
            }
            set
            {
                // Shared setter order: the Changing hook sees the incoming value while the field
                // still holds the old one. ReportPropertyChanging and ReportPropertyChanged must
                // bracket the assignment so a tracking context can record the old value and mark
                // the property modified. The Changed hook runs last, when the new value is in
                // place. There is no equality check, so assigning the current value still raises
                // both notifications.
                OnBenutzernameChanging(value);
                ReportPropertyChanging("Benutzername");
                // The false argument declares the column non-nullable, so SetValidValue rejects
                // null instead of storing it; this flag has to agree with IsNullable=false on the
                // attribute.
                _Benutzername = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Benutzername");
                OnBenutzernameChanged();
            }
        }
        private global::System.String _Benutzername;
        /// <summary>
        /// Partial hooks: if no other part of the class implements them, the calls are removed at
        /// compile time. An implementation of the Changing hook receives the value by copy and
        /// cannot alter what the setter then stores.
        /// </summary>
        partial void OnBenutzernameChanging(global::System.String value);
        partial void OnBenutzernameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Passwort
        {
            get
            {
                return _Passwort;
            }
            set
            {
                OnPasswortChanging(value);
                ReportPropertyChanging("Passwort");
                // Passwort gets the same single check as Benutzername: SetValidValue refuses null
                // and otherwise stores the string as given.
                _Passwort = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Passwort");
                OnPasswortChanged();
            }
        }
        private global::System.String _Passwort;
        partial void OnPasswortChanging(global::System.String value);
        partial void OnPasswortChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Firmenname
        {
            get
            {
                return _Firmenname;
            }
            set
            {
                OnFirmennameChanging(value);
                ReportPropertyChanging("Firmenname");
                // Here the flag is true, matching IsNullable=true on the attribute, so null is
                // stored. The flag and the attribute must be changed together.
                _Firmenname = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Firmenname");
                OnFirmennameChanged();
            }
        }
        private global::System.String _Firmenname;
        partial void OnFirmennameChanging(global::System.String value);
        partial void OnFirmennameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Byte[] Firmenlogo
        {
            get
            {
                // Unlike the other getters, this one passes the array through
                // StructuralObject.GetValidValue instead of returning the field. Editing the
                // returned array's bytes raises no notification, so a changed logo should be
                // assigned back through the setter to be tracked.
                return StructuralObject.GetValidValue(_Firmenlogo);
            }
            set
            {
                OnFirmenlogoChanging(value);
                ReportPropertyChanging("Firmenlogo");
                // Null is accepted because the nullability flag is true. On save, the logo column
                // is then written as null.
                _Firmenlogo = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Firmenlogo");
                OnFirmenlogoChanged();
            }
        }
        private global::System.Byte[] _Firmenlogo;
        partial void OnFirmenlogoChanging(global::System.Byte[] value);
        partial void OnFirmenlogoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean Windows_Auth
        {
            get
            {
                return _Windows_Auth;
            }
            set
            {
                OnWindows_AuthChanging(value);
                ReportPropertyChanging("Windows_Auth");
                // A bool cannot be null, so this SetValidValue overload takes no nullability flag.
                // The value type starts at false unless CreateBenutzer or a later assignment sets
                // it.
                _Windows_Auth = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Windows_Auth");
                OnWindows_AuthChanged();
            }
        }
        private global::System.Boolean _Windows_Auth;
        partial void OnWindows_AuthChanging(global::System.Boolean value);
        partial void OnWindows_AuthChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> Suche_Standard_Schema
        {
            get
            {
                // Nullable int, so null is a valid state here. Anzeige_Schema and Rezept_Schema,
                // by contrast, are plain Int32 and always hold a number.
                return _Suche_Standard_Schema;
            }
            set
            {
                OnSuche_Standard_SchemaChanging(value);
                ReportPropertyChanging("Suche_Standard_Schema");
                _Suche_Standard_Schema = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Suche_Standard_Schema");
                OnSuche_Standard_SchemaChanged();
            }
        }
        private Nullable<global::System.Int32> _Suche_Standard_Schema;
        partial void OnSuche_Standard_SchemaChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnSuche_Standard_SchemaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double Suche_Pro_Menge
        {
            get
            {
                return _Suche_Pro_Menge;
            }
            set
            {
                OnSuche_Pro_MengeChanging(value);
                ReportPropertyChanging("Suche_Pro_Menge");
                _Suche_Pro_Menge = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Suche_Pro_Menge");
                OnSuche_Pro_MengeChanged();
            }
        }
        /// <summary>
        /// A new Benutzer starts at 100 here and at g for Suche_Pro_Einheit. CreateBenutzer sets
        /// neither, so both keep these starting values until assigned, while values loaded from the
        /// database replace them.
        /// </summary>
        private global::System.Double _Suche_Pro_Menge = 100D;
        partial void OnSuche_Pro_MengeChanging(global::System.Double value);
        partial void OnSuche_Pro_MengeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Suche_Pro_Einheit
        {
            get
            {
                return _Suche_Pro_Einheit;
            }
            set
            {
                OnSuche_Pro_EinheitChanging(value);
                ReportPropertyChanging("Suche_Pro_Einheit");
                // Non-nullable string: null is rejected, while any non-null text is stored without
                // further checks.
                _Suche_Pro_Einheit = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Suche_Pro_Einheit");
                OnSuche_Pro_EinheitChanged();
            }
        }
        /// <summary>
        /// The initializer assigns the field directly and bypasses the setter, so this starting
        /// value raises no change notification.
        /// </summary>
        private global::System.String _Suche_Pro_Einheit = "g";
        partial void OnSuche_Pro_EinheitChanging(global::System.String value);
        partial void OnSuche_Pro_EinheitChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Suche_Tab
        {
            get
            {
                return _Suche_Tab;
            }
            set
            {
                OnSuche_TabChanging(value);
                ReportPropertyChanging("Suche_Tab");
                _Suche_Tab = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Suche_Tab");
                OnSuche_TabChanged();
            }
        }
        /// <summary>
        /// The field starts as L rather than null, so a new object already satisfies the
        /// non-nullable mapping before anything is assigned.
        /// </summary>
        private global::System.String _Suche_Tab = "L";
        partial void OnSuche_TabChanging(global::System.String value);
        partial void OnSuche_TabChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Suche_Max_Treffer
        {
            get
            {
                return _Suche_Max_Treffer;
            }
            set
            {
                OnSuche_Max_TrefferChanging(value);
                ReportPropertyChanging("Suche_Max_Treffer");
                // The setter does no range checking, so 0 or a negative number is stored as given.
                _Suche_Max_Treffer = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Suche_Max_Treffer");
                OnSuche_Max_TrefferChanged();
            }
        }
        /// <summary>
        /// The field starts at 20000 for objects created in code.
        /// </summary>
        private global::System.Int32 _Suche_Max_Treffer = 20000;
        partial void OnSuche_Max_TrefferChanging(global::System.Int32 value);
        partial void OnSuche_Max_TrefferChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Anzeige_Schema
        {
            get
            {
                return _Anzeige_Schema;
            }
            set
            {
                OnAnzeige_SchemaChanging(value);
                ReportPropertyChanging("Anzeige_Schema");
                _Anzeige_Schema = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Anzeige_Schema");
                OnAnzeige_SchemaChanged();
            }
        }
        /// <summary>
        /// The field starts at 1, while Rezept_Schema below starts at 2. Both are separate Int32
        /// fields with no shared logic here.
        /// </summary>
        private global::System.Int32 _Anzeige_Schema = 1;
        partial void OnAnzeige_SchemaChanging(global::System.Int32 value);
        partial void OnAnzeige_SchemaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Rezept_Schema
        {
            get
            {
                return _Rezept_Schema;
            }
            set
            {
                OnRezept_SchemaChanging(value);
                ReportPropertyChanging("Rezept_Schema");
                _Rezept_Schema = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Rezept_Schema");
                OnRezept_SchemaChanged();
            }
        }
        private global::System.Int32 _Rezept_Schema = 2;
        partial void OnRezept_SchemaChanging(global::System.Int32 value);
        partial void OnRezept_SchemaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Erinnerungstage
        {
            get
            {
                return _Erinnerungstage;
            }
            set
            {
                OnErinnerungstageChanging(value);
                ReportPropertyChanging("Erinnerungstage");
                // The setter does no range check, so any Int32 is stored.
                _Erinnerungstage = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Erinnerungstage");
                OnErinnerungstageChanged();
            }
        }
        /// <summary>
        /// The field starts at 7, the same as Erinnerungstage_Geburtstag below. The two counts are
        /// independent fields.
        /// </summary>
        private global::System.Int32 _Erinnerungstage = 7;
        partial void OnErinnerungstageChanging(global::System.Int32 value);
        partial void OnErinnerungstageChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Erinnerungstage_Geburtstag
        {
            get
            {
                return _Erinnerungstage_Geburtstag;
            }
            set
            {
                OnErinnerungstage_GeburtstagChanging(value);
                ReportPropertyChanging("Erinnerungstage_Geburtstag");
                _Erinnerungstage_Geburtstag = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Erinnerungstage_Geburtstag");
                OnErinnerungstage_GeburtstagChanged();
            }
        }
        private global::System.Int32 _Erinnerungstage_Geburtstag = 7;
        partial void OnErinnerungstage_GeburtstagChanging(global::System.Int32 value);
        partial void OnErinnerungstage_GeburtstagChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String SMTP_Server
        {
            get
            {
                return _SMTP_Server;
            }
            set
            {
                OnSMTP_ServerChanging(value);
                ReportPropertyChanging("SMTP_Server");
                _SMTP_Server = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("SMTP_Server");
                OnSMTP_ServerChanged();
            }
        }
        /// <summary>
        /// The three SMTP text fields start non-null. Their setters pass false to SetValidValue, so
        /// they can be changed to other text but not to null.
        /// </summary>
        private global::System.String _SMTP_Server = "";
        partial void OnSMTP_ServerChanging(global::System.String value);
        partial void OnSMTP_ServerChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 SMTP_Port
        {
            get
            {
                return _SMTP_Port;
            }
            set
            {
                OnSMTP_PortChanging(value);
                ReportPropertyChanging("SMTP_Port");
                // SetValidValue has an Int16 overload, so the value passes through unchanged.
                _SMTP_Port = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SMTP_Port");
                OnSMTP_PortChanged();
            }
        }
        /// <summary>
        /// As an Int16, the field holds values from -32768 to 32767. It starts at 25, and the
        /// setter adds no range check.
        /// </summary>
        private global::System.Int16 _SMTP_Port = 25;
        partial void OnSMTP_PortChanging(global::System.Int16 value);
        partial void OnSMTP_PortChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean SMTP_Enable_SSL
        {
            get
            {
                return _SMTP_Enable_SSL;
            }
            set
            {
                OnSMTP_Enable_SSLChanging(value);
                ReportPropertyChanging("SMTP_Enable_SSL");
                _SMTP_Enable_SSL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SMTP_Enable_SSL");
                OnSMTP_Enable_SSLChanged();
            }
        }
        /// <summary>
        /// This field starts at false; SMTP_Use_default_credentials below starts at true.
        /// CreateBenutzer sets neither.
        /// </summary>
        private global::System.Boolean _SMTP_Enable_SSL;
        partial void OnSMTP_Enable_SSLChanging(global::System.Boolean value);
        partial void OnSMTP_Enable_SSLChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean SMTP_Use_default_credentials
        {
            get
            {
                return _SMTP_Use_default_credentials;
            }
            set
            {
                OnSMTP_Use_default_credentialsChanging(value);
                ReportPropertyChanging("SMTP_Use_default_credentials");
                _SMTP_Use_default_credentials = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SMTP_Use_default_credentials");
                OnSMTP_Use_default_credentialsChanged();
            }
        }
        private global::System.Boolean _SMTP_Use_default_credentials = true;
        partial void OnSMTP_Use_default_credentialsChanging(global::System.Boolean value);
        partial void OnSMTP_Use_default_credentialsChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String SMTP_Username
        {
            get
            {
                return _SMTP_Username;
            }
            set
            {
                OnSMTP_UsernameChanging(value);
                ReportPropertyChanging("SMTP_Username");
                _SMTP_Username = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("SMTP_Username");
                OnSMTP_UsernameChanged();
            }
        }
        private global::System.String _SMTP_Username = "";
        partial void OnSMTP_UsernameChanging(global::System.String value);
        partial void OnSMTP_UsernameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String SMTP_Passwort
        {
            get
            {
                return _SMTP_Passwort;
            }
            set
            {
                OnSMTP_PasswortChanging(value);
                ReportPropertyChanging("SMTP_Passwort");
                // As with the other non-nullable strings, a null password is rejected and any
                // other string is stored as given.
                _SMTP_Passwort = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("SMTP_Passwort");
                OnSMTP_PasswortChanged();
            }
        }
        private global::System.String _SMTP_Passwort = "";
        partial void OnSMTP_PasswortChanging(global::System.String value);
        partial void OnSMTP_PasswortChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> Suche_Standard_Suchfilter
        {
            get
            {
                return _Suche_Standard_Suchfilter;
            }
            set
            {
                OnSuche_Standard_SuchfilterChanging(value);
                ReportPropertyChanging("Suche_Standard_Suchfilter");
                // This is a nullable int, and null is a valid stored state. The setter does not
                // compare it with the LM_Suchfilter collection below.
                _Suche_Standard_Suchfilter = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Suche_Standard_Suchfilter");
                OnSuche_Standard_SuchfilterChanged();
            }
        }
        private Nullable<global::System.Int32> _Suche_Standard_Suchfilter;
        partial void OnSuche_Standard_SuchfilterChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnSuche_Standard_SuchfilterChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean Allergenhinweis_Anzeigen
        {
            get
            {
                return _Allergenhinweis_Anzeigen;
            }
            set
            {
                OnAllergenhinweis_AnzeigenChanging(value);
                ReportPropertyChanging("Allergenhinweis_Anzeigen");
                _Allergenhinweis_Anzeigen = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Allergenhinweis_Anzeigen");
                OnAllergenhinweis_AnzeigenChanged();
            }
        }
        /// <summary>
        /// Allergenhinweis_Anzeigen starts at true. Benutzerdefinierte_Allergenkennzeichen below
        /// starts at false, but CreateBenutzer always overwrites that with its argument.
        /// </summary>
        private global::System.Boolean _Allergenhinweis_Anzeigen = true;
        partial void OnAllergenhinweis_AnzeigenChanging(global::System.Boolean value);
        partial void OnAllergenhinweis_AnzeigenChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean Benutzerdefinierte_Allergenkennzeichen
        {
            get
            {
                return _Benutzerdefinierte_Allergenkennzeichen;
            }
            set
            {
                OnBenutzerdefinierte_AllergenkennzeichenChanging(value);
                ReportPropertyChanging("Benutzerdefinierte_Allergenkennzeichen");
                _Benutzerdefinierte_Allergenkennzeichen = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Benutzerdefinierte_Allergenkennzeichen");
                OnBenutzerdefinierte_AllergenkennzeichenChanged();
            }
        }
        private global::System.Boolean _Benutzerdefinierte_Allergenkennzeichen;
        partial void OnBenutzerdefinierte_AllergenkennzeichenChanging(global::System.Boolean value);
        partial void OnBenutzerdefinierte_AllergenkennzeichenChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_BenutzerErinnerung", "Erinnerung")]
        public EntityCollection<Erinnerung> ErinnerungMenge
        {
            get
            {
                // Navigation collections are not stored in fields. Each get asks the
                // RelationshipManager for the collection of the named association at the given
                // target role. The namespace-qualified association name and the role must match
                // the model exactly; a mismatch fails at runtime, not at compile time. XmlIgnore
                // and SoapIgnore keep these collections out of XML and SOAP serialization, while
                // DataMember keeps them in DataContract serialization. There, IsReference=true on
                // the class writes each object once even when the links form cycles.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Erinnerung>("ALLEVIO_SQL_DatabaseModel.FK_BenutzerErinnerung", "Erinnerung");
            }
            set
            {
                // Null is ignored, so assigning null neither clears nor replaces the current
                // collection. A non-null collection, such as one rebuilt by DataContract
                // deserialization, is attached through InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Erinnerung>("ALLEVIO_SQL_DatabaseModel.FK_BenutzerErinnerung", "Erinnerung", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_LM_Kategorie_KontaktMenge_Benutzer", "LM_Kategorie")]
        public EntityCollection<LM_Kategorie> LM_Kategorie
        {
            get
            {
                // Same lookup pattern, using the FK_LM_Kategorie_KontaktMenge_Benutzer association
                // and the LM_Kategorie role.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LM_Kategorie>("ALLEVIO_SQL_DatabaseModel.FK_LM_Kategorie_KontaktMenge_Benutzer", "LM_Kategorie");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LM_Kategorie>("ALLEVIO_SQL_DatabaseModel.FK_LM_Kategorie_KontaktMenge_Benutzer", "LM_Kategorie", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Inhaltsstoff_Konfig_KontaktMenge_Benutzer", "Inhaltsstoff_Konfig")]
        public EntityCollection<Inhaltsstoff_Konfig> Inhaltsstoff_Konfig
        {
            get
            {
                // Same lookup pattern, using the FK_Inhaltsstoff_Konfig_KontaktMenge_Benutzer
                // association and the Inhaltsstoff_Konfig role.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Inhaltsstoff_Konfig>("ALLEVIO_SQL_DatabaseModel.FK_Inhaltsstoff_Konfig_KontaktMenge_Benutzer", "Inhaltsstoff_Konfig");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Inhaltsstoff_Konfig>("ALLEVIO_SQL_DatabaseModel.FK_Inhaltsstoff_Konfig_KontaktMenge_Benutzer", "Inhaltsstoff_Konfig", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Anzeige_OptionMenge_KontaktMenge_Benutzer", "Anzeige_Option")]
        public EntityCollection<Anzeige_Option> Anzeige_OptionMenge
        {
            get
            {
                // Same lookup pattern, using the FK_Anzeige_OptionMenge_KontaktMenge_Benutzer
                // association and the Anzeige_Option role.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Anzeige_Option>("ALLEVIO_SQL_DatabaseModel.FK_Anzeige_OptionMenge_KontaktMenge_Benutzer", "Anzeige_Option");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Anzeige_Option>("ALLEVIO_SQL_DatabaseModel.FK_Anzeige_OptionMenge_KontaktMenge_Benutzer", "Anzeige_Option", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Benutzer_RollenMenge_KontaktMenge_Benutzer", "Benutzer_Rollen")]
        public EntityCollection<Benutzer_Rollen> Benutzer_RollenMenge
        {
            get
            {
                // Benutzer_Rollen.KontaktMenge_Benutzer reads this same association from the other
                // end. The RelationshipManager keeps the two ends consistent, so adding a
                // Benutzer_Rollen to this collection also makes its KontaktMenge_Benutzer point to
                // this user.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Benutzer_Rollen>("ALLEVIO_SQL_DatabaseModel.FK_Benutzer_RollenMenge_KontaktMenge_Benutzer", "Benutzer_Rollen");
            }
            set
            {
                // As with the other collections, null is skipped and only a non-null collection is
                // attached.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Benutzer_Rollen>("ALLEVIO_SQL_DatabaseModel.FK_Benutzer_RollenMenge_KontaktMenge_Benutzer", "Benutzer_Rollen", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_LM_Suchfilter_KontaktMenge_Benutzer", "LM_Suchfilter")]
        public EntityCollection<LM_Suchfilter> LM_Suchfilter
        {
            get
            {
                // Same lookup pattern, using the FK_LM_Suchfilter_KontaktMenge_Benutzer
                // association and the LM_Suchfilter role.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LM_Suchfilter>("ALLEVIO_SQL_DatabaseModel.FK_LM_Suchfilter_KontaktMenge_Benutzer", "LM_Suchfilter");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LM_Suchfilter>("ALLEVIO_SQL_DatabaseModel.FK_LM_Suchfilter_KontaktMenge_Benutzer", "LM_Suchfilter", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_LM_Vorauswahl_KontaktMenge_Benutzer", "LM_Vorauswahl")]
        public EntityCollection<LM_Vorauswahl> LM_Vorauswahl
        {
            get
            {
                // Same lookup pattern, using the FK_LM_Vorauswahl_KontaktMenge_Benutzer
                // association and the LM_Vorauswahl role.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LM_Vorauswahl>("ALLEVIO_SQL_DatabaseModel.FK_LM_Vorauswahl_KontaktMenge_Benutzer", "LM_Vorauswahl");
            }
            set
            {
                // Null leaves the current LM_Vorauswahl collection in place, and a non-null value
                // is attached through InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LM_Vorauswahl>("ALLEVIO_SQL_DatabaseModel.FK_LM_Vorauswahl_KontaktMenge_Benutzer", "LM_Vorauswahl", value);
                }
            }
        }

        #endregion

    }
}
