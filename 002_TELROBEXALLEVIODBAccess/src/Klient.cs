/*
 * Maps a client row of ALLEVIO_SQL_DatabaseModel as an Entity Framework ObjectContext entity that
 * extends Kontakt with person, insurance and monitoring fields. Each scalar property keeps its
 * value in a private backing field, and every write follows the same sequence: a partial Changing
 * hook, a change report, validation through StructuralObject.SetValidValue, a changed report, and
 * a partial Changed hook. Navigation properties hold no state of their own. They read and write
 * related entities through the RelationshipManager, using the association names given in their
 * attributes. Alter derives a whole-year age from Geburtstag and today's date, and it is not part
 * of the model.
 */
using System;

namespace TELROBEX.ALLEVIO.DB_Access
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="Klient")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class Klient : Kontakt
    {
        /// <summary>
        /// Create a new Klient object.
        /// </summary>
        /// <param name="kontakt_ID">Initial value of the Kontakt_ID property.</param>
        /// <param name="anrede">Initial value of the Anrede property.</param>
        /// <param name="nachname">Initial value of the Nachname property.</param>
        /// <param name="zeitstempel">Initial value of the Zeitstempel property.</param>
        /// <param name="istMaennlich">Initial value of the IstMaennlich property.</param>
        /// <param name="geburtstag">Initial value of the Geburtstag property.</param>
        public static Klient CreateKlient(global::System.Int32 kontakt_ID, global::System.String anrede, global::System.String nachname, global::System.DateTime zeitstempel, global::System.Boolean istMaennlich, global::System.DateTime geburtstag)
        {
            // The factory takes the two non-nullable values declared in this class, IstMaennlich
            // and Geburtstag, plus four members inherited from Kontakt. Every nullable property
            // declared here is left null, and Proteinvorgabe_Ueberwachen keeps its initializer
            // value true.
            Klient klient = new Klient();
            klient.Kontakt_ID = kontakt_ID;
            klient.Anrede = anrede;
            klient.Nachname = nachname;
            klient.Zeitstempel = zeitstempel;
            // IstMaennlich and Geburtstag are set through the setters below, so their Changing and
            // Changed hooks already run here, as they would for any later write.
            klient.IstMaennlich = istMaennlich;
            klient.Geburtstag = geburtstag;
            // Nothing in this method adds the object to a context, so it is returned detached; the
            // caller must add it to a context for it to be saved.
            return klient;
        }
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Boolean IstMaennlich
        {
            get
            {
                // Returns the backing field directly; reading raises no notification and runs no
                // hook.
                return _IstMaennlich;
            }
            set
            {
                // This is a partial method call. If no other part of this partial class implements
                // OnIstMaennlichChanging, the language drops the call together with the evaluation
                // of its argument. An implementation sees the incoming value before anything is
                // stored.
                this.OnIstMaennlichChanging(value);
                // This must come before the field write so that change tracking can capture the
                // original value while it is still in the field. Reporting after the write would
                // record the new value as the original, and it also raises PropertyChanging for
                // listeners.
                this.ReportPropertyChanging("IstMaennlich");
                // For a non-nullable bool, SetValidValue has nothing to reject and returns the
                // value unchanged.
                _IstMaennlich = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                // Closes the pair opened by ReportPropertyChanging. On an attached entity this
                // marks IstMaennlich as modified, and it raises PropertyChanged for bound
                // listeners.
                this.ReportPropertyChanged("IstMaennlich");
                // Runs after the new value is in place, so an implementation of this hook can read
                // IstMaennlich and see the stored value.
                this.OnIstMaennlichChanged();
            }
        }
        /// <summary>
        /// Holds false on every new instance until a value is assigned through the setter or read
        /// from the database.
        /// </summary>
        private global::System.Boolean _IstMaennlich;
        /// <summary>
        /// Only a declaration; an implementation may be supplied in another part of the partial
        /// class, must return void, and receives the value about to be stored.
        /// </summary>
        partial void OnIstMaennlichChanging(global::System.Boolean value);
        partial void OnIstMaennlichChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime Geburtstag
        {
            get
            {
                return _Geburtstag;
            }
            set
            {
                // Same sequence as IstMaennlich: hook, change report, store, change report, hook.
                // Keeping this order is what lets change tracking see the old value first.
                this.OnGeburtstagChanging(value);
                this.ReportPropertyChanging("Geburtstag");
                // For a DateTime, SetValidValue does not alter the value, so the time of day and
                // DateTimeKind are kept exactly as passed.
                _Geburtstag = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Geburtstag");
                this.OnGeburtstagChanged();
            }
        }
        /// <summary>
        /// Cannot be null. An instance that never had Geburtstag assigned holds default(DateTime),
        /// whose year is 1, and Alter would then compute from that year.
        /// </summary>
        private global::System.DateTime _Geburtstag;
        partial void OnGeburtstagChanging(global::System.DateTime value);
        partial void OnGeburtstagChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Beruf
        {
            get
            {
                return _Beruf;
            }
            set
            {
                this.OnBerufChanging(value);
                this.ReportPropertyChanging("Beruf");
                // The second argument true says the column accepts null, so assigning null stores
                // null. The same call with false would reject null and throw instead.
                _Beruf = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Beruf");
                this.OnBerufChanged();
            }
        }
        /// <summary>
        /// Null on a new instance; CreateKlient does not set it.
        /// </summary>
        private global::System.String _Beruf;
        partial void OnBerufChanging(global::System.String value);
        partial void OnBerufChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Krankenkasse
        {
            get
            {
                return _Krankenkasse;
            }
            set
            {
                this.OnKrankenkasseChanging(value);
                this.ReportPropertyChanging("Krankenkasse");
                // Same nullable-string rule as Beruf. An empty string stays empty and is not
                // turned into null.
                _Krankenkasse = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Krankenkasse");
                this.OnKrankenkasseChanged();
            }
        }
        private global::System.String _Krankenkasse;
        partial void OnKrankenkasseChanging(global::System.String value);
        partial void OnKrankenkasseChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Freitext
        {
            get
            {
                return _Freitext;
            }
            set
            {
                this.OnFreitextChanging(value);
                this.ReportPropertyChanging("Freitext");
                // SetValidValue only checks nullability here, so the text is stored exactly as
                // given.
                _Freitext = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Freitext");
                this.OnFreitextChanged();
            }
        }
        private global::System.String _Freitext;
        partial void OnFreitextChanging(global::System.String value);
        partial void OnFreitextChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Geburtsname
        {
            get
            {
                return _Geburtsname;
            }
            set
            {
                this.OnGeburtsnameChanging(value);
                this.ReportPropertyChanging("Geburtsname");
                // Nullable like Beruf, so assigning null clears the value.
                _Geburtsname = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Geburtsname");
                this.OnGeburtsnameChanged();
            }
        }
        private global::System.String _Geburtsname;
        partial void OnGeburtsnameChanging(global::System.String value);
        partial void OnGeburtsnameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Versicherungs_Nr
        {
            get
            {
                return _Versicherungs_Nr;
            }
            set
            {
                this.OnVersicherungs_NrChanging(value);
                this.ReportPropertyChanging("Versicherungs_Nr");
                // Stored as a string, so leading zeros and non-digit characters are kept, unlike
                // the int-typed Krankenkassen_Nr.
                _Versicherungs_Nr = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Versicherungs_Nr");
                this.OnVersicherungs_NrChanged();
            }
        }
        private global::System.String _Versicherungs_Nr;
        partial void OnVersicherungs_NrChanging(global::System.String value);
        partial void OnVersicherungs_NrChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> Krankenkassen_Nr
        {
            get
            {
                return _Krankenkassen_Nr;
            }
            set
            {
                this.OnKrankenkassen_NrChanging(value);
                this.ReportPropertyChanging("Krankenkassen_Nr");
                // For Nullable<int>, SetValidValue passes null and every number through unchanged;
                // null means no number is stored.
                _Krankenkassen_Nr = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Krankenkassen_Nr");
                this.OnKrankenkassen_NrChanged();
            }
        }
        private Nullable<global::System.Int32> _Krankenkassen_Nr;
        partial void OnKrankenkassen_NrChanging(Nullable<global::System.Int32> value);
        partial void OnKrankenkassen_NrChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> Krankenkassen_Status
        {
            get
            {
                return _Krankenkassen_Status;
            }
            set
            {
                this.OnKrankenkassen_StatusChanging(value);
                this.ReportPropertyChanging("Krankenkassen_Status");
                // A plain nullable int. This class gives its values no meaning or range, so any
                // int or null is accepted.
                _Krankenkassen_Status = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Krankenkassen_Status");
                this.OnKrankenkassen_StatusChanged();
            }
        }
        private Nullable<global::System.Int32> _Krankenkassen_Status;
        partial void OnKrankenkassen_StatusChanging(Nullable<global::System.Int32> value);
        partial void OnKrankenkassen_StatusChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> Krankenkasse_GueltigBis
        {
            get
            {
                return _Krankenkasse_GueltigBis;
            }
            set
            {
                this.OnKrankenkasse_GueltigBisChanging(value);
                this.ReportPropertyChanging("Krankenkasse_GueltigBis");
                // A nullable DateTime, so unlike Geburtstag it can be cleared; null leaves no end
                // date stored.
                _Krankenkasse_GueltigBis = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Krankenkasse_GueltigBis");
                this.OnKrankenkasse_GueltigBisChanged();
            }
        }
        private Nullable<global::System.DateTime> _Krankenkasse_GueltigBis;
        partial void OnKrankenkasse_GueltigBisChanging(Nullable<global::System.DateTime> value);
        partial void OnKrankenkasse_GueltigBisChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> SP_ID
        {
            get
            {
                return _SP_ID;
            }
            set
            {
                this.OnSP_IDChanging(value);
                this.ReportPropertyChanging("SP_ID");
                // A nullable int column with no navigation property in this class; any related
                // data has to be found through this value.
                _SP_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SP_ID");
                this.OnSP_IDChanged();
            }
        }
        private Nullable<global::System.Int32> _SP_ID;
        partial void OnSP_IDChanging(Nullable<global::System.Int32> value);
        partial void OnSP_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Boolean Proteinvorgabe_Ueberwachen
        {
            get
            {
                return _Proteinvorgabe_Ueberwachen;
            }
            set
            {
                this.OnProteinvorgabe_UeberwachenChanging(value);
                this.ReportPropertyChanging("Proteinvorgabe_Ueberwachen");
                // A non-nullable bool, so SetValidValue returns it unchanged, and every write is
                // reported even when the value stays the same.
                _Proteinvorgabe_Ueberwachen = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Proteinvorgabe_Ueberwachen");
                this.OnProteinvorgabe_UeberwachenChanged();
            }
        }
        /// <summary>
        /// Initialized to true, so every new Klient, including those from CreateKlient, starts with
        /// this flag set. Rows read from the database overwrite it with their stored value.
        /// </summary>
        private global::System.Boolean _Proteinvorgabe_Ueberwachen = true;
        partial void OnProteinvorgabe_UeberwachenChanging(global::System.Boolean value);
        partial void OnProteinvorgabe_UeberwachenChanged();
        #endregion
        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Klient_Attribut_Klient", "Klient_Attribut")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<Klient_Attribut> Klient_Attribut
        {
            get
            {
                // Returns the EntityCollection that the relationship manager keeps for
                // FK_Klient_Attribut_Klient. Adding or removing items changes the relationship,
                // whose other end is the Klient reference on Klient_Attribut.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Klient_Attribut>("ALLEVIO_SQL_DatabaseModel.FK_Klient_Attribut_Klient", "Klient_Attribut");
            }
            set
            {
                // A null assignment is ignored, so this setter cannot clear the collection. A
                // non-null collection is registered as this end of the association, which lets a
                // deserializer supply it.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Klient_Attribut>("ALLEVIO_SQL_DatabaseModel.FK_Klient_Attribut_Klient", "Klient_Attribut", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Klient_Termin_Klient", "Klient_Termin")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<Klient_Termin> Klient_Termin
        {
            get
            {
                // Same collection pattern as Klient_Attribut, under the association
                // FK_Klient_Termin_Klient with target role Klient_Termin.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Klient_Termin>("ALLEVIO_SQL_DatabaseModel.FK_Klient_Termin_Klient", "Klient_Termin");
            }
            set
            {
                // As with every collection setter in this class, null is silently ignored rather
                // than removing appointments.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Klient_Termin>("ALLEVIO_SQL_DatabaseModel.FK_Klient_Termin_Klient", "Klient_Termin", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Verzehrsprotokoll_Aufbau_KontaktMenge_Klient", "VP_Aufbau")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<VP_Aufbau> VP_Aufbau
        {
            get
            {
                // The association name FK_Verzehrsprotokoll_Aufbau_KontaktMenge_Klient differs
                // from the property name. Both strings must match the model exactly, or the
                // relationship manager cannot resolve this end.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<VP_Aufbau>("ALLEVIO_SQL_DatabaseModel.FK_Verzehrsprotokoll_Aufbau_KontaktMenge_Klient", "VP_Aufbau");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<VP_Aufbau>("ALLEVIO_SQL_DatabaseModel.FK_Verzehrsprotokoll_Aufbau_KontaktMenge_Klient", "VP_Aufbau", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_VP_Vorlage_KontaktMenge_Klient", "VP_Vorlage")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<VP_Vorlage> VP_Vorlage
        {
            get
            {
                // Collection end of FK_VP_Vorlage_KontaktMenge_Klient; changes made through it are
                // tracked like those on the other collections.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<VP_Vorlage>("ALLEVIO_SQL_DatabaseModel.FK_VP_Vorlage_KontaktMenge_Klient", "VP_Vorlage");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<VP_Vorlage>("ALLEVIO_SQL_DatabaseModel.FK_VP_Vorlage_KontaktMenge_Klient", "VP_Vorlage", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Inhaltsstoff_Vorgaben_KontaktMenge_Klient", "Inhaltsstoff_Vorgaben")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<Inhaltsstoff_Vorgaben> Inhaltsstoff_Vorgaben
        {
            get
            {
                // Collection end of FK_Inhaltsstoff_Vorgaben_KontaktMenge_Klient with role
                // Inhaltsstoff_Vorgaben.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Inhaltsstoff_Vorgaben>("ALLEVIO_SQL_DatabaseModel.FK_Inhaltsstoff_Vorgaben_KontaktMenge_Klient", "Inhaltsstoff_Vorgaben");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Inhaltsstoff_Vorgaben>("ALLEVIO_SQL_DatabaseModel.FK_Inhaltsstoff_Vorgaben_KontaktMenge_Klient", "Inhaltsstoff_Vorgaben", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_KontaktMenge_Kind_KontaktMenge_Klient", "KontaktMenge_Kind")]
        public KontaktMenge_Kind KontaktMenge_Kind
        {
            get
            {
                // A single-valued end: returns Value of the EntityReference, which is null when no
                // KontaktMenge_Kind is related or it has not been loaded.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<KontaktMenge_Kind>("ALLEVIO_SQL_DatabaseModel.FK_KontaktMenge_Kind_KontaktMenge_Klient", "KontaktMenge_Kind").Value;
            }
            // Unlike the collection setters, this setter passes null through, and assigning null
            // removes the relationship to the current KontaktMenge_Kind.
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<KontaktMenge_Kind>("ALLEVIO_SQL_DatabaseModel.FK_KontaktMenge_Kind_KontaktMenge_Klient", "KontaktMenge_Kind").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<KontaktMenge_Kind> KontaktMenge_KindReference
        {
            get
            {
                // Exposes the EntityReference itself, whose Load method and EntityKey give access
                // to the relationship without going through Value. Browsable(false) keeps it out
                // of designer property lists.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<KontaktMenge_Kind>("ALLEVIO_SQL_DatabaseModel.FK_KontaktMenge_Kind_KontaktMenge_Klient", "KontaktMenge_Kind");
            }
            set
            {
                // Null is ignored here, so clearing the relationship has to go through
                // KontaktMenge_Kind instead.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<KontaktMenge_Kind>("ALLEVIO_SQL_DatabaseModel.FK_KontaktMenge_Kind_KontaktMenge_Klient", "KontaktMenge_Kind", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Klient_Energievorgaben_KontaktMenge_Klient", "Klient_Energievorgaben")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<Klient_Energievorgaben> Klient_Energievorgaben
        {
            get
            {
                // Collection end of FK_Klient_Energievorgaben_KontaktMenge_Klient with role
                // Klient_Energievorgaben.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Klient_Energievorgaben>("ALLEVIO_SQL_DatabaseModel.FK_Klient_Energievorgaben_KontaktMenge_Klient", "Klient_Energievorgaben");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Klient_Energievorgaben>("ALLEVIO_SQL_DatabaseModel.FK_Klient_Energievorgaben_KontaktMenge_Klient", "Klient_Energievorgaben", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Benutzer_RollenMenge_Benutzer_Klienten_Rollen_KontaktMenge_Klient", "Benutzer_Klienten_Rollen")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<Benutzer_Klienten_Rollen> Benutzer_RollenMenge_Benutzer_Klienten_Rollen
        {
            get
            {
                // The property name Benutzer_RollenMenge_Benutzer_Klienten_Rollen differs from the
                // target role Benutzer_Klienten_Rollen. Callers use the property name, while the
                // role string passed here must stay as the model names it.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Benutzer_Klienten_Rollen>("ALLEVIO_SQL_DatabaseModel.FK_Benutzer_RollenMenge_Benutzer_Klienten_Rollen_KontaktMenge_Klient", "Benutzer_Klienten_Rollen");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Benutzer_Klienten_Rollen>("ALLEVIO_SQL_DatabaseModel.FK_Benutzer_RollenMenge_Benutzer_Klienten_Rollen_KontaktMenge_Klient", "Benutzer_Klienten_Rollen", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Klient_Referenzwerte_KontaktMenge_Klient", "Klient_Referenzwerte")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<Klient_Referenzwerte> Klient_Referenzwerte
        {
            get
            {
                // Collection end of FK_Klient_Referenzwerte_KontaktMenge_Klient; XmlIgnore and
                // SoapIgnore exclude it from XML and SOAP output, while DataMember keeps it in
                // data contract serialization.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Klient_Referenzwerte>("ALLEVIO_SQL_DatabaseModel.FK_Klient_Referenzwerte_KontaktMenge_Klient", "Klient_Referenzwerte");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Klient_Referenzwerte>("ALLEVIO_SQL_DatabaseModel.FK_Klient_Referenzwerte_KontaktMenge_Klient", "Klient_Referenzwerte", value);
                }
            }
        }
        #endregion

        /// <summary>
        /// A derived, read-only value with no EDM or DataMember attribute. It is never stored, not
        /// written by the data contract serializer, and cannot be translated inside LINQ to
        /// Entities queries.
        /// </summary>
        public int Alter
        {
            get
            {
                var res = 0;
            
                // Starts with the plain year difference, which is one too high until this year's
                // birthday has been reached.
                res = (DateTime.Today.Year - this.Geburtstag.Year);
            
                // Decrements when today's month is before the birth month, or when the month is
                // the same and today's day is earlier. Example: born on day 15 of month 8, with
                // today day 10 of month 8 thirty years later, gives 30, then 29 because 10 < 15.
                // Someone born on day 29 of month 2 stays a year younger on day 28 of month 2,
                // since 28 < 29.
                if ((DateTime.Today.Month < this.Geburtstag.Month)
                            || ((DateTime.Today.Month == this.Geburtstag.Month) && (DateTime.Today.Day < this.Geburtstag.Day))) 
                    res--;
            
                // A Geburtstag after today yields a negative value, and the time-of-day part of
                // Geburtstag plays no role.
                return res;
            }
        }
    }
}
