/*
 * Maps one food row of the ALLEVIO_SQL_DatabaseModel entity model onto an Entity Framework
 * EntityObject. Its scalar properties report each write to the change tracker before and after
 * storing it, and its navigation properties resolve related rows through the RelationshipManager
 * under fixed relationship names. CreateBLS_Lebensmittel fills the non-nullable columns through
 * those same setters. LM_Vollschluessel builds a key string from the collection type, the
 * collection ID, the subgroup ID and the row ID, or falls back to the stored LM_Schluessel.
 * istGleich compares two recipe foods by their components, override IDs, preparation and
 * description text, and hands the sorted-list checks to the two vergleichenListen overloads.
 */
namespace TELROBEX.ALLEVIO.DB_Access
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Linq;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using TELROBEX.ALLEVIO.DB_Access;
    using MhanoHarkness;
    using System.Collections.Generic;
    
    /// <summary>
    /// Lebensmittel aus dem BLS oder aus einer Lebensmittelsammlung.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [KnownType(typeof(BLS_LM_Inhaltstoffe))]
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="BLS_Lebensmittel")]
    public class BLS_Lebensmittel : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new BLS_Lebensmittel object.
        /// </summary>
        /// <param name="lM_ID">Initial value of the LM_ID property.</param>
        /// <param name="lM_Schluessel">Initial value of the LM_Schluessel property.</param>
        /// <param name="lM_Ugruppe_ID">Initial value of the LM_Ugruppe_ID property.</param>
        /// <param name="istRezept">Initial value of the IstRezept property.</param>
        /// <param name="lM_Sammlung_ID">Initial value of the LM_Sammlung_ID property.</param>
        /// <param name="gP">Initial value of the GP property.</param>
        public static BLS_Lebensmittel CreateBLS_Lebensmittel(int lM_ID, global::System.String lM_Schluessel, int lM_Ugruppe_ID, global::System.Boolean istRezept, int lM_Sammlung_ID, global::System.Double gP)
        {
            // Every assignment below runs through a property setter, so a change notification
            // fires for each one. Nullable columns such as LM_Name, LM_NameEngl, GP_Einheit_ID and
            // Beschreibung stay null, and no navigation property is set. LM_ID is the exception:
            // its setter fires nothing when lM_ID is 0, because the field already holds 0. A null
            // lM_Schluessel makes the LM_Schluessel setter throw, because that column is declared
            // non-nullable.
            BLS_Lebensmittel blS_Lebensmittel = new BLS_Lebensmittel();
            blS_Lebensmittel.LM_ID = lM_ID;
            blS_Lebensmittel.LM_Schluessel = lM_Schluessel;
            blS_Lebensmittel.LM_Ugruppe_ID = lM_Ugruppe_ID;
            blS_Lebensmittel.IstRezept = istRezept;
            blS_Lebensmittel.LM_Sammlung_ID = lM_Sammlung_ID;
            blS_Lebensmittel.GP = gP;
            return blS_Lebensmittel;
        }

        #endregion
        #region Primitive Properties
        /// <summary>
        /// Primärschluessel 
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int LM_ID
        {
            get
            {
                return _LM_ID;
            }
            set
            {
                // Unlike the other scalar setters, this one skips both the notification and the
                // assignment when the value is unchanged. LM_ID is the entity key
                // (EntityKeyProperty=true), so assigning the same key again does nothing to the
                // change tracker. LM_Vollschluessel treats 0 as a row that has not been stored
                // yet.
                if (_LM_ID != value)
                {
                    ReportPropertyChanging("LM_ID");
                    _LM_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LM_ID");
                }
            }
        }
        private int _LM_ID;
    
        /// <summary>
        /// Alphanumerischer schluessel des Lebensmittels
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String LM_Schluessel
        {
            get
            {
                return _LM_Schluessel;
            }
            set
            {
                ReportPropertyChanging("LM_Schluessel");
                // Passing false marks the column as non-nullable, so assigning null throws here.
                // An empty string is accepted and, when LM_ID > 0, makes LM_Vollschluessel
                // generate a key instead of using this stored one.
                _LM_Schluessel = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("LM_Schluessel");
            }
        }
        private global::System.String _LM_Schluessel;
    
        /// <summary>
        /// Lebensmittelname
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String LM_Name
        {
            get
            {
                return _LM_Name;
            }
            set
            {
                ReportPropertyChanging("LM_Name");
                // Passing true allows null, which matches IsNullable=true on the attribute.
                // LM_NameEngl and Beschreibung follow the same pattern.
                _LM_Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LM_Name");
            }
        }
        private global::System.String _LM_Name;
    
        /// <summary>
        /// Übersetzung des Lebensmittelnames ins Englische
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String LM_NameEngl
        {
            get
            {
                return _LM_NameEngl;
            }
            set
            {
                ReportPropertyChanging("LM_NameEngl");
                _LM_NameEngl = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LM_NameEngl");
            }
        }
        private global::System.String _LM_NameEngl;
    
        /// <summary>
        /// Referenz auf Untergruppe
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int LM_Ugruppe_ID
        {
            get
            {
                return _LM_Ugruppe_ID;
            }
            set
            {
                ReportPropertyChanging("LM_Ugruppe_ID");
                // This setter always notifies, even when the value is unchanged. LM_Vollschluessel
                // inserts the number in decimal into generated keys; for example, 12 gives the
                // segment "-12-".
                _LM_Ugruppe_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LM_Ugruppe_ID");
            }
        }
        private int _LM_Ugruppe_ID;
    
        /// <summary>
        /// Gibt an, ob das Lebensmittel ein Rezept ist
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IstRezept
        {
            get
            {
                return _IstRezept;
            }
            set
            {
                ReportPropertyChanging("IstRezept");
                // istGleich returns false unless this flag is true on both foods, and it checks
                // the flag before it reads any Rezept.
                _IstRezept = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IstRezept");
            }
        }
        private global::System.Boolean _IstRezept;
    
        /// <summary>
        /// Referenz auf Sammlung
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int LM_Sammlung_ID
        {
            get
            {
                return _LM_Sammlung_ID;
            }
            set
            {
                ReportPropertyChanging("LM_Sammlung_ID");
                // LM_Vollschluessel reads this value for the encoded collection part of the key,
                // but it takes the type prefix from the loaded LM_Sammlung navigation property.
                _LM_Sammlung_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LM_Sammlung_ID");
            }
        }
        private int _LM_Sammlung_ID;
    
        /// <summary>
        /// Referenz auf GP-Einheit
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> GP_Einheit_ID
        {
            get
            {
                return _GP_Einheit_ID;
            }
            set
            {
                ReportPropertyChanging("GP_Einheit_ID");
                // Nullable, unlike GP, so a portion weight can be stored without a unit reference.
                _GP_Einheit_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GP_Einheit_ID");
            }
        }
        private Nullable<int> _GP_Einheit_ID;
    
        /// <summary>
        /// Gramm / Portion
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public double GP
        {
            get
            {
                return _GP;
            }
            set
            {
                ReportPropertyChanging("GP");
                // No sign or range check is made; any double, including 0, is stored as given.
                _GP = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GP");
            }
        }
        private double _GP;

        /// <summary>
        /// Beschreibung des Lebensmittels
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Beschreibung
        {
            get
            {
                return _Beschreibung;
            }
            set
            {
                ReportPropertyChanging("Beschreibung");
                _Beschreibung = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Beschreibung");
            }
        }
        private global::System.String _Beschreibung;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Lebensmittelsammlung, zu der dieses Lebensmittel gehört
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("ALLEVIO_SQL_DatabaseModel", "FK_BLS_LebensmittelMenge_LM_Sammlung", "LM_Sammlung")]
        public LM_Sammlung LM_Sammlung
        {
            get
            {
                // Returns the entity related through the "LM_Sammlung" end. Value is null when no
                // related entity is loaded, and LM_Vollschluessel checks for that before it reads
                // Typ.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LM_Sammlung>("ALLEVIO_SQL_DatabaseModel.FK_BLS_LebensmittelMenge_LM_Sammlung", "LM_Sammlung").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LM_Sammlung>("ALLEVIO_SQL_DatabaseModel.FK_BLS_LebensmittelMenge_LM_Sammlung", "LM_Sammlung").Value = value;
            }
        }
        /// <summary>
        /// Lebensmittelsammlung, zu der dieses Lebensmittel gehört
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<LM_Sammlung> LM_SammlungReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LM_Sammlung>("ALLEVIO_SQL_DatabaseModel.FK_BLS_LebensmittelMenge_LM_Sammlung", "LM_Sammlung");
            }
            set
            {
                // A null argument is ignored, so the reference object already held by the
                // RelationshipManager stays in place. The same guard appears on every Reference
                // and collection setter below.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LM_Sammlung>("ALLEVIO_SQL_DatabaseModel.FK_BLS_LebensmittelMenge_LM_Sammlung", "LM_Sammlung", value);
                }
            }
        }
    
        /// <summary>
        /// Zuordnungen dieses Lebensmittels zu Lm-Kategorien
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("ALLEVIO_SQL_DatabaseModel", "FK_LM_Kategorie_Join_BLS_LebensmittelMenge", "LM_Kategorie_Join")]
        public EntityCollection<LM_Kategorie_Join> LM_Kategorie_Join
        {
            get
            {
                // Returns the EntityCollection held by the RelationshipManager; Add and Remove on
                // it change this food's relationships in the context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LM_Kategorie_Join>("ALLEVIO_SQL_DatabaseModel.FK_LM_Kategorie_Join_BLS_LebensmittelMenge", "LM_Kategorie_Join");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LM_Kategorie_Join>("ALLEVIO_SQL_DatabaseModel.FK_LM_Kategorie_Join_BLS_LebensmittelMenge", "LM_Kategorie_Join", value);
                }
            }
        }
    
        /// <summary>
        /// Untergruppe des Lebensmittels
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("ALLEVIO_SQL_DatabaseModel", "FK_BLS_LebensmittelMenge_BLS_UntergruppeMenge", "BLS_UntergruppeMenge")]
        public BLS_Untergruppe BLS_UntergruppeMenge
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BLS_Untergruppe>("ALLEVIO_SQL_DatabaseModel.FK_BLS_LebensmittelMenge_BLS_UntergruppeMenge", "BLS_UntergruppeMenge").Value;
            }
            // Assigning Value sets or replaces the related BLS_Untergruppe, and assigning null
            // removes the relationship.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BLS_Untergruppe>("ALLEVIO_SQL_DatabaseModel.FK_BLS_LebensmittelMenge_BLS_UntergruppeMenge", "BLS_UntergruppeMenge").Value = value;
            }
        }
        /// <summary>
        /// Untergruppe des Lebensmittels
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<BLS_Untergruppe> BLS_UntergruppeMengeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BLS_Untergruppe>("ALLEVIO_SQL_DatabaseModel.FK_BLS_LebensmittelMenge_BLS_UntergruppeMenge", "BLS_UntergruppeMenge");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BLS_Untergruppe>("ALLEVIO_SQL_DatabaseModel.FK_BLS_LebensmittelMenge_BLS_UntergruppeMenge", "BLS_UntergruppeMenge", value);
                }
            }
        }
    
        /// <summary>
        /// Alle Rezept-Aufbauverbindungen, bei denen dieses Lebensmittel vorkommt
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("ALLEVIO_SQL_DatabaseModel", "FK_RZ_Aufbau_Lebensmittel_BLS_LebensmittelMenge", "RZ_Aufbau_Lebensmittel")]
        public EntityCollection<RZ_Aufbau_Lebensmittel> RZ_Aufbau_Lebensmittel
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<RZ_Aufbau_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.FK_RZ_Aufbau_Lebensmittel_BLS_LebensmittelMenge", "RZ_Aufbau_Lebensmittel");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<RZ_Aufbau_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.FK_RZ_Aufbau_Lebensmittel_BLS_LebensmittelMenge", "RZ_Aufbau_Lebensmittel", value);
                }
            }
        }
    
        /// <summary>
        /// Einheit der Portionsangabe
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("ALLEVIO_SQL_DatabaseModel", "FK_BLS_LebensmittelMenge_GP_Einheit", "GP_Einheit")]
        public GP_Einheit GP_Einheit
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<GP_Einheit>("ALLEVIO_SQL_DatabaseModel.FK_BLS_LebensmittelMenge_GP_Einheit", "GP_Einheit").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<GP_Einheit>("ALLEVIO_SQL_DatabaseModel.FK_BLS_LebensmittelMenge_GP_Einheit", "GP_Einheit").Value = value;
            }
        }
        /// <summary>
        /// Einheit der Portionsangabe
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<GP_Einheit> GP_EinheitReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<GP_Einheit>("ALLEVIO_SQL_DatabaseModel.FK_BLS_LebensmittelMenge_GP_Einheit", "GP_Einheit");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<GP_Einheit>("ALLEVIO_SQL_DatabaseModel.FK_BLS_LebensmittelMenge_GP_Einheit", "GP_Einheit", value);
                }
            }
        }
    
        /// <summary>
        /// Koppeltabelle zwischen Verzehrsprotokollen und BLS-Lebensmitteln
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("ALLEVIO_SQL_DatabaseModel", "FK_Verzehrsprotokoll_Aufbau_BLS_LebensmittelMenge", "VP_Aufbau")]
        public EntityCollection<VP_Aufbau> VP_Aufbau
        {
            get
            {
                // Like the other collection getters, this resolves the relationship by its full
                // name "ALLEVIO_SQL_DatabaseModel.FK_...". The string must match the model's
                // association name exactly, or the RelationshipManager cannot find the end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<VP_Aufbau>("ALLEVIO_SQL_DatabaseModel.FK_Verzehrsprotokoll_Aufbau_BLS_LebensmittelMenge", "VP_Aufbau");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<VP_Aufbau>("ALLEVIO_SQL_DatabaseModel.FK_Verzehrsprotokoll_Aufbau_BLS_LebensmittelMenge", "VP_Aufbau", value);
                }
            }
        }
    
        /// <summary>
        /// Koppeltabelle zwischen Vorlagen und BLS-Lebensmitteln
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("ALLEVIO_SQL_DatabaseModel", "FK_VP_Vorlage_Lebensmittel_BLS_LebensmittelMenge", "VP_Vorlage_Lebensmittel")]
        public EntityCollection<VP_Vorlage_Lebensmittel> VP_Vorlage_Lebensmittel
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<VP_Vorlage_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.FK_VP_Vorlage_Lebensmittel_BLS_LebensmittelMenge", "VP_Vorlage_Lebensmittel");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<VP_Vorlage_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.FK_VP_Vorlage_Lebensmittel_BLS_LebensmittelMenge", "VP_Vorlage_Lebensmittel", value);
                }
            }
        }
    
        /// <summary>
        /// Rezept dieses Lebensmittel (nur wenn IstRezept gesetzt ist)
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("ALLEVIO_SQL_DatabaseModel", "FK_LM_Rezepte_BLS_LebensmittelMenge", "Rezept")]
        public Rezept Rezept
        {
            get
            {
                // istGleich reads this reference and its RZ_Aufbau without null checks, so for
                // recipe foods it has to be loaded on both sides before the comparison.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Rezept>("ALLEVIO_SQL_DatabaseModel.FK_LM_Rezepte_BLS_LebensmittelMenge", "Rezept").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Rezept>("ALLEVIO_SQL_DatabaseModel.FK_LM_Rezepte_BLS_LebensmittelMenge", "Rezept").Value = value;
            }
        }
        /// <summary>
        /// Rezept dieses Lebensmittel (nur wenn IstRezept gesetzt ist)
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Rezept> RezeptReference
        {
            get
            {
                // Returns the EntityReference itself; its Load and IsLoaded members let callers
                // fetch the recipe before istGleich dereferences Rezept.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Rezept>("ALLEVIO_SQL_DatabaseModel.FK_LM_Rezepte_BLS_LebensmittelMenge", "Rezept");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Rezept>("ALLEVIO_SQL_DatabaseModel.FK_LM_Rezepte_BLS_LebensmittelMenge", "Rezept", value);
                }
            }
        }
    
        /// <summary>
        /// In welchen Speisen wird dieses Lebensmittel eingesetzt (N:M, LM kann in mehreren SP liegen)
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("ALLEVIO_SQL_DatabaseModel", "FK_SP_Aufbau_Lebensmittel_BLS_LebensmittelMenge", "SP_Aufbau_Lebensmittel")]
        public EntityCollection<SP_Aufbau_Lebensmittel> SP_Aufbau_Lebensmittel
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SP_Aufbau_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.FK_SP_Aufbau_Lebensmittel_BLS_LebensmittelMenge", "SP_Aufbau_Lebensmittel");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SP_Aufbau_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.FK_SP_Aufbau_Lebensmittel_BLS_LebensmittelMenge", "SP_Aufbau_Lebensmittel", value);
                }
            }
        }
    
        /// <summary>
        /// Überschreibungen dieses Lebensmittels
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("ALLEVIO_SQL_DatabaseModel", "FK_BLS_LebensmittelOverride_BLS_LebensmittelMenge", "BLS_LebensmittelOverride")]
        public EntityCollection<BLS_LebensmittelOverride> BLS_LebensmittelOverride
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BLS_LebensmittelOverride>("ALLEVIO_SQL_DatabaseModel.FK_BLS_LebensmittelOverride_BLS_LebensmittelMenge", "BLS_LebensmittelOverride");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BLS_LebensmittelOverride>("ALLEVIO_SQL_DatabaseModel.FK_BLS_LebensmittelOverride_BLS_LebensmittelMenge", "BLS_LebensmittelOverride", value);
                }
            }
        }
    
        /// <summary>
        /// Zusätzliche Zusatzstoffe zu diesem LM
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("ALLEVIO_SQL_DatabaseModel", "LM_Zusatzstoffe", "Zusatzstoffe")]
        public EntityCollection<Zusatzstoffe> Zusatzstoffe
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Zusatzstoffe>("ALLEVIO_SQL_DatabaseModel.LM_Zusatzstoffe", "Zusatzstoffe");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Zusatzstoffe>("ALLEVIO_SQL_DatabaseModel.LM_Zusatzstoffe", "Zusatzstoffe", value);
                }
            }
        }
    
        /// <summary>
        /// Vorauswahl-Einträge zu diesem Lebensmittel
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("ALLEVIO_SQL_DatabaseModel", "LM_Vorauswahl_Eintrag", "LM_Vorauswahl")]
        public EntityCollection<LM_Vorauswahl> LM_Vorauswahl
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LM_Vorauswahl>("ALLEVIO_SQL_DatabaseModel.LM_Vorauswahl_Eintrag", "LM_Vorauswahl");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LM_Vorauswahl>("ALLEVIO_SQL_DatabaseModel.LM_Vorauswahl_Eintrag", "LM_Vorauswahl", value);
                }
            }
        }

        #endregion

        /// <summary>
        /// Vollständiger Schlüssel des Lebensmittels
        /// </summary>
        public string LM_Vollschluessel
        {
            get
            {
                // Stays empty when LM_Sammlung is not loaded or has no Typ. In that case none of
                // the segments below are appended, and callers receive "".
                string lm_Vollschluessel = string.Empty;

                // Both checks are needed: LM_Sammlung is null when no related collection is
                // present, and Typ is used for the "B" test as well as for the prefix.
                if (this.LM_Sammlung != null && this.LM_Sammlung.Typ != null)
                {
                    // Typ "B" writes the fixed prefix "BLS" and skips encoding the collection ID.
                    // For example, a stored LM_Schluessel "ABC" with LM_ID 0 yields "BLS-ABC".
                    if (this.LM_Sammlung.Typ == "B")
                    {
                        lm_Vollschluessel = "BLS";
                    }
                    else
                    {
                        // For every other Typ, the four bytes of LM_Sammlung_ID from
                        // BitConverter.GetBytes, in the platform's byte order, are encoded by
                        // Base32Url with the given 32-character alphabet.
                        Base32Url b32u32Sammlung = new Base32Url(false, false, false, "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567");
                        string lm_SammlungsschluesselConv = b32u32Sammlung.Encode(BitConverter.GetBytes(this.LM_Sammlung_ID));
                        
                        // Trailing 'A' characters are cut off one at a time. The loop stops at the
                        // first other character or at an empty string, so a code made only of 'A's
                        // ends as "".
                        while (lm_SammlungsschluesselConv.Length > 0 && lm_SammlungsschluesselConv[lm_SammlungsschluesselConv.Length - 1] == 'A')
                        {
                            lm_SammlungsschluesselConv = lm_SammlungsschluesselConv.Remove(lm_SammlungsschluesselConv.Length - 1);
                        }
                        // The collection part is Typ followed by the trimmed code; for example,
                        // Typ "X" and a trimmed code "QB" give "XQB".
                        lm_Vollschluessel = this.LM_Sammlung.Typ + lm_SammlungsschluesselConv;
                    }

                    // The hyphen separates the collection part from the food part in every
                    // non-empty result.
                    lm_Vollschluessel += "-";

                    // LM_ID == 0 => neuer noch nicht angelegter Datensatz, daher wird kein Schlüssel erzeugt
                    if (_LM_ID > 0 && (LM_Schluessel == null || LM_Schluessel.Length == 0 || (LM_Schluessel.Length > 2 && LM_Schluessel[2] == '-')))
                    {
                        // A key is generated only for stored rows (LM_ID > 0) whose LM_Schluessel
                        // is null, empty, or has '-' as its third character. For example, "AB-7"
                        // leads here, while "AB" (length 2) and "ABC7" are used as stored. The
                        // LM_ID bytes go through the same Base32Url encoding as the collection ID.
                        Base32Url b32u32LM = new Base32Url(false, false, false, "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567");
                        string lm_ScluesselConv = b32u32LM.Encode(BitConverter.GetBytes(_LM_ID));
                        // Trailing 'A' characters are trimmed as for the collection part.
                        while (lm_ScluesselConv[lm_ScluesselConv.Length - 1] == 'A')
                        {
                            lm_ScluesselConv = lm_ScluesselConv.Remove(lm_ScluesselConv.Length - 1);
                        }

                        // Appends the subgroup ID and the encoded food ID. For example, Typ "X",
                        // collection code "QB", LM_Ugruppe_ID 12 and food code "D" give
                        // "XQB-12-D".
                        lm_Vollschluessel += _LM_Ugruppe_ID + "-" + lm_ScluesselConv;
                    }
                    else
                    {
                        // The stored key is appended unchanged. The LM_Schluessel property and the
                        // _LM_Schluessel field hold the same value, so reading the field here
                        // matches the checks made on the property.
                        lm_Vollschluessel += _LM_Schluessel;
                    }
                }

                // The result is a collection part, a hyphen and then either the generated or the
                // stored food part, or "" when no collection type is available.
                return lm_Vollschluessel;
            }
        }
        /// <summary>
        /// Methode um zwei Lebensmittel zu vergleichen. Allerdings können derzeit nur Lebensmittel vom Typ Rezept verglichen werden.
        /// Alle sonstigen Lebensmitteltypen liefern als Rückgabewert 'false'.
        /// </summary>
        /// <param name="lm_Vergleich">Lebensmittel was verglichen werden soll</param>
        /// <returns></returns>
        public bool istGleich(BLS_Lebensmittel lm_Vergleich)
        {
            // Only a recipe can compare equal. When this food is not a recipe, the method goes
            // straight to the final return false without touching lm_Vergleich. When it is a
            // recipe, lm_Vergleich must not be null, because its IstRezept is read next.
            if (this.IstRezept == true)
            {
                #region // Lebensmittel überhaupt beides Rezepte, wenn nicht false zurückgeben
                // A recipe never equals a plain food, whatever their components.
                if (lm_Vergleich.IstRezept == false)
                {
                    return false;
                }
                #endregion

                #region //Rezepte haben dieselben Zutaten (Menge)?

                // A quick exit on differing entry counts. The OfType calls below pick
                // RZ_Aufbau_Lebensmittel and RZ_Aufbau_LebensmittelOverride entries out of
                // RZ_Aufbau, so this count includes every entry of either kind.
                if (this.Rezept.RZ_Aufbau.Count != lm_Vergleich.Rezept.RZ_Aufbau.Count)
                {
                    return false;
                }
                // These are deferred queries: each ID-and-amount pair is projected lazily, and
                // each query is enumerated again by both the ID and the amount extraction below.
                var lm_vgl_Liste = from f in this.Rezept.RZ_Aufbau.OfType<RZ_Aufbau_Lebensmittel>() select new { f.Bestandteil_ID, f.Menge };
                var lm_Liste = from f in lm_Vergleich.Rezept.RZ_Aufbau.OfType<RZ_Aufbau_Lebensmittel>() select new { f.Bestandteil_ID, f.Menge };

                #region // Liste sortieren nach den id und vergleichen
                // The IDs are sorted so the comparison ignores the order in which components are
                // stored; for example, [7, 3] and [3, 7] both become [3, 7] and compare equal.
                List<int> id_vgl = lm_vgl_Liste.Select(id => id.Bestandteil_ID).ToList();
                List<int> id_Liste = lm_Liste.Select(id => id.Bestandteil_ID).ToList();
                id_vgl.Sort();
                id_Liste.Sort();

                // When both lists are empty the check is skipped and the comparison goes on.
                // Otherwise vergleichenListen decides, and a length mismatch such as 2 against 3
                // returns false, even though the total RZ_Aufbau counts matched.
                if (!(id_vgl.Count == 0 & id_Liste.Count == 0) && !vergleichenListen(id_vgl, id_Liste))
                {
                    return false;
                }
                #endregion

                #region // Mengen einzeln in Listen packen und vergleichen
                // The amounts come from the same projections and are sorted on their own, apart
                // from the IDs. vergleichenListen then compares them with exact double equality,
                // so 100.0 and 100.0000001 differ.
                List<double> mn_vgl = lm_vgl_Liste.Select(m => m.Menge).ToList();
                List<double> mn_Liste = lm_Liste.Select(m => m.Menge).ToList();
                mn_vgl.Sort();
                mn_Liste.Sort();
                // Any difference in the sorted amount lists makes the two recipes unequal.
                if (!vergleichenListen(mn_vgl, mn_Liste))
                {
                    return false;
                }
                #endregion

                #endregion
                #region // lebensmittelOverridelisten
                // Override components are compared by LMO_ID alone, sorted the same way; no amount
                // is compared for them.
                var lmo_vgl_Liste = (from f in this.Rezept.RZ_Aufbau.OfType<RZ_Aufbau_LebensmittelOverride>() select f.LMO_ID).ToList();
                var lmo_Liste = (from f in lm_Vergleich.Rezept.RZ_Aufbau.OfType<RZ_Aufbau_LebensmittelOverride>() select f.LMO_ID).ToList();

                lmo_vgl_Liste.Sort();
                lmo_Liste.Sort();

                // When both lists are empty the check is skipped; otherwise the sorted LMO_ID
                // lists must match element by element.
                if (!(lmo_vgl_Liste.Count() == 0 & lmo_Liste.Count() == 0) && !vergleichenListen(lmo_vgl_Liste.ToList(), lmo_Liste.ToList()))
                {
                    return false;
                }
                #endregion
                #region // Zubereitung und Beschreibung der Rezepte
                // Rezept here is this food's own recipe, the same object as this.Rezept above.
                string beschreibung_vgl = Rezept.Beschreibung;
                string beschreibung = lm_Vergleich.Rezept.Beschreibung;
                string zubereitung_vgl = Rezept.Zubereitung;
                string zubereitung = lm_Vergleich.Rezept.Zubereitung;

                // string.Compare with no options compares culture-sensitively and
                // case-sensitively. If only one side is null, the result is non-zero, because null
                // orders before any string, and the method returns false. When both are null, the
                // check passes.
                if (!(zubereitung_vgl == null & zubereitung == null) && string.Compare(zubereitung_vgl, zubereitung) != 0)
                {
                    return false;
                }

                // The description follows the same rule and is checked after the preparation text.
                if (!(beschreibung_vgl == null & beschreibung == null) && string.Compare(beschreibung_vgl, beschreibung) != 0)
                {
                    return false;
                }

                #endregion

                // wenn alles geprüft hält und niemals false gefunden wurde
                return true;

            }
            // Reached only when this food is not a recipe, whatever lm_Vergleich holds, including
            // null.
            return false;

        }
        /// <summary>
        /// Vergleich von zwei Integer-Listen
        /// </summary>
        /// <param name="liste1">Erste Liste</param>
        /// <param name="liste2">Zweite Liste</param>
        /// <returns>true oder false</returns>
        public bool vergleichenListen(List<int> liste1, List<int> liste2)
        {
            // Compares the lists element by element in their given order, so callers sort them
            // first. Lists of different lengths fail at once, and two empty lists are equal.
            if (liste1.Count != liste2.Count)
            {
                return false;
            }
            for (int i = 0; i < liste1.Count; i++)
            {
                // Exact equality at each index; for example, [1, 2, 3] against [1, 2, 4] returns
                // false at index 2.
                if (liste1[i] != liste2[i])
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Vergleich von zwei double-Listen
        /// </summary>
        /// <param name="liste1">Erste Liste</param>
        /// <param name="liste2">Zweite Liste</param>
        /// <returns>true oder false</returns>
        public bool vergleichenListen(List<double> liste1, List<double> liste2)
        {
            // Same algorithm as the int overload, used by istGleich for the amount lists.
            if (liste1.Count != liste2.Count)
            {
                return false;
            }
            for (int i = 0; i < liste1.Count; i++)
            {
                // != on doubles is exact, and NaN != NaN is true, so a list that contains NaN
                // never matches, not even itself.
                if (liste1[i] != liste2[i])
                {
                    return false;
                }
            }
            return true;
        }
    }
}
