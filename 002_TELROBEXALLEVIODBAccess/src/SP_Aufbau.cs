/*
 * Defines SP_Aufbau, the base entity for rows of a Speisenplan structure. It has key SP_Aufbau_ID,
 * the scalars SP_ID, Position and SP_Aufbau_Parent_ID, and a reference to one Speisenplan.
 * SP_Aufbau_Kommentar and SP_Aufbau_Lebensmittel are declared as its known subtypes, and the
 * comment subtype builds on these setters. Scalars live in private fields, with change reporting
 * around each write, while the Speisenplan link is held by the RelationshipManager.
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

    #region Entitäten
    
    /// <summary>
    /// The KnownType attributes for both subtypes let the data contract serializer recreate them
    /// through members typed as SP_Aufbau. IsReference=true preserves identity when the same row
    /// appears more than once in a graph.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="SP_Aufbau")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [KnownTypeAttribute(typeof(SP_Aufbau_Kommentar))]
    [KnownTypeAttribute(typeof(SP_Aufbau_Lebensmittel))]
    public class SP_Aufbau : EntityObject
    {
        #region Factory-Methode
        /// <summary>
        /// In dieser Methode wird ein neues Anfangsobjekt vom Typ <see cref="SP_Aufbau"/> erzeugt.
        /// </summary>
        /// <param name="sP_Aufbau_ID">Anfangswert der 'SP_Aufbau_ID'-Eigenschaft.</param>
        /// <param name="sP_ID">Anfangswert der 'SP_ID'-Eigenschaft.</param>
        /// <param name="position">Anfangswert der 'Position'-Eigenschaft.</param>
        /// <param name="sP_Aufbau_Parent_ID">Anfangswert der 'SP_Aufbau_Parent_ID'-Eigenschaft.</param>
        public static SP_Aufbau CreateSP_Aufbau(global::System.Int32 sP_Aufbau_ID, global::System.Int32 sP_ID, global::System.Int32 position, global::System.Int32 sP_Aufbau_Parent_ID)
        {
            // All four parameters are required because each mapped scalar is non-nullable. For
            // example, CreateSP_Aufbau(10, 2, 1, 4) gives key 10, SP_ID 2, Position 1,
            // SP_Aufbau_Parent_ID 4 and no Speisenplan link.
            SP_Aufbau sP_Aufbau = new SP_Aufbau();
            sP_Aufbau.SP_Aufbau_ID = sP_Aufbau_ID;
            sP_Aufbau.SP_ID = sP_ID;
            sP_Aufbau.Position = position;
            sP_Aufbau.SP_Aufbau_Parent_ID = sP_Aufbau_Parent_ID;
            return sP_Aufbau;
        }
        #endregion
        #region Primitive Eigenschaften
    
        /// <summary>
        /// Ruft den Wert der 'SP_Aufbau_ID'-Eigenschaft ab: bzw. legt ihn fest.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 SP_Aufbau_ID
        {
            get
            {
                return _SP_Aufbau_ID;
            }
            set
            {
                // The key guard skips notification for an unchanged value, since Entity Framework
                // rejects key changes on a tracked entity. A fresh row starts at 0, so passing 0
                // raises no events.
                if (_SP_Aufbau_ID != value)
                {
                    this.ReportPropertyChanging("SP_Aufbau_ID");
                    this._SP_Aufbau_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("SP_Aufbau_ID");
                }
            }
        }
        private global::System.Int32 _SP_Aufbau_ID;
    
        /// <summary>
        /// Ruft den Wert der 'SP_ID'-Eigenschaft ab: bzw. legt ihn fest.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 SP_ID
        {
            get
            {
                return _SP_ID;
            }
            set
            {
                // SP_ID is a plain scalar, and this class does not keep it in step with the
                // Speisenplan reference.
                this.ReportPropertyChanging("SP_ID");
                this._SP_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SP_ID");
            }
        }
        private global::System.Int32 _SP_ID;
    
        /// <summary>
        /// Ruft den Wert der 'Position'-Eigenschaft ab: bzw. legt ihn fest.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 Position
        {
            get
            {
                return _Position;
            }
            set
            {
                // Position accepts any Int32, and this class does not enforce ordering or
                // uniqueness among rows.
                this.ReportPropertyChanging("Position");
                this._Position = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Position");
            }
        }
        private global::System.Int32 _Position;
    
        /// <summary>
        /// Ruft den Wert der 'SP_Aufbau_Parent_ID'-Eigenschaft ab: bzw. legt ihn fest.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 SP_Aufbau_Parent_ID
        {
            get
            {
                return _SP_Aufbau_Parent_ID;
            }
            set
            {
                // SP_Aufbau_Parent_ID is a non-nullable Int32, so every row stores some value
                // here. It is a scalar only, and no navigation property in this class resolves it
                // to another SP_Aufbau.
                this.ReportPropertyChanging("SP_Aufbau_Parent_ID");
                this._SP_Aufbau_Parent_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SP_Aufbau_Parent_ID");
            }
        }
        private global::System.Int32 _SP_Aufbau_Parent_ID;

        #endregion
        #region Navigationseigenschaften
    
        /// <summary>
        /// Ruft den Wert der "Speisenplan" -Beziehungsnavigationseigenschaft für die "FK_Speisenplan_Aufbau_Speisenplan" -Beziehung ab.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Speisenplan_Aufbau_Speisenplan", "Speisenplan")]
        public Speisenplan Speisenplan
        {
            get
            {
                // Reads the linked Speisenplan through the relationship manager. The result is
                // null when nothing is linked or the entity has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Speisenplan>("ALLEVIO_SQL_DatabaseModel.FK_Speisenplan_Aufbau_Speisenplan", "Speisenplan").Value;
            }
            // Assigning replaces the link through the same reference object that
            // SpeisenplanReference returns, and assigning null removes it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Speisenplan>("ALLEVIO_SQL_DatabaseModel.FK_Speisenplan_Aufbau_Speisenplan", "Speisenplan").Value = value;
            }
        }
        /// <summary>
        /// Ruft den Wert der verwandten -Referenz für die "FK_Speisenplan_Aufbau_Speisenplan" - Beziehung ab.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Speisenplan> SpeisenplanReference
        {
            // Exposes the reference object for explicit loading or inspection. It is hidden from
            // property grids but still serialized as a data member.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Speisenplan>("ALLEVIO_SQL_DatabaseModel.FK_Speisenplan_Aufbau_Speisenplan", "Speisenplan");
            }
            set
            {
                // A null assignment is ignored, so the existing reference object remains.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Speisenplan>("ALLEVIO_SQL_DatabaseModel.FK_Speisenplan_Aufbau_Speisenplan", "Speisenplan", value);
                }
            }
        }

        #endregion
    }

    #endregion

    #region Komplexe Typen
    
    #endregion
    
}
