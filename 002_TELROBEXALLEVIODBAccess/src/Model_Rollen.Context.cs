/*
 * Maps the Rollen table to an Entity Framework entity with an integer key, a required name and a
 * collection of Benutzer_Rollen rows linked through a named relationship. The factory sets only
 * the key and the name. The collection is reached through the RelationshipManager, which supplies
 * it on access, so no field in this class holds it.
 */
namespace TELROBEX.ALLEVIO.DB_Access
{
    using System;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Data.Entity.Core.EntityClient;

    /// <summary>
    /// Derives directly from EntityObject, which supplies the change reporting and relationship
    /// management that the setters and navigation members use.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="Rollen")]
    [Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class Rollen : EntityObject
    {
        #region Factory-Methode

        /// <summary>
        /// In dieser Methode wird ein neues Anfangsobjekt vom Typ <see cref="Rollen"/> erzeugt.
        /// </summary>
        /// <param name="rollen_ID">Anfangswert der 'Rollen_ID'-Eigenschaft.</param>
        /// <param name="name">Anfangswert der 'Name'-Eigenschaft.</param>
        public static Rollen CreateRollen(global::System.Int32 rollen_ID, global::System.String name)
        {
            // A new Rollen starts with _Rollen_ID 0. As a result, CreateRollen(4, name) raises
            // change events for the key, while CreateRollen(0, name) raises none because the guard
            // sees 0 equal to 0.
            Rollen rollen = new Rollen();
            rollen.Rollen_ID = rollen_ID;
            rollen.Name = name;
            return rollen;
        }

        #endregion
        #region Primitive Eigenschaften

        /// <summary>
        /// Ruft den Wert der 'Rollen_ID'-Eigenschaft ab: bzw. legt ihn fest.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 Rollen_ID
        {
            get
            {
                return _Rollen_ID;
            }
            set
            {
                // The guard skips notification when the key is unchanged. Entity Framework does
                // not allow a tracked entity's key to change, so reassigning the same value must
                // remain a no-op.
                if (_Rollen_ID != value)
                {
                    this.ReportPropertyChanging("Rollen_ID");
                    this._Rollen_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Rollen_ID");
                }
            }
        }
        private global::System.Int32 _Rollen_ID;

        /// <summary>
        /// Ruft den Wert der 'Name'-Eigenschaft ab: bzw. legt ihn fest.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                // The argument false marks the property as non-nullable, so assigning null throws
                // instead of storing it. The factory therefore needs a non-null name.
                this._Name = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
        #endregion
        #region Navigationseigenschaften

        /// <summary>
        /// Ruft den Wert der "Benutzer_RollenMenge" -Beziehungsnavigationseigenschaft für die "FK_Benutzer_RollenMenge_RollenMenge" -Beziehung ab.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Benutzer_RollenMenge_RollenMenge", "Benutzer_Rollen")]
        public EntityCollection<Benutzer_Rollen> Benutzer_RollenMenge
        {
            get
            {
                // Returns the collection kept by the relationship manager. Adding to it or
                // removing from it changes the links to Benutzer_Rollen rows.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Benutzer_Rollen>("ALLEVIO_SQL_DatabaseModel.FK_Benutzer_RollenMenge_RollenMenge", "Benutzer_Rollen");
            }
            set
            {
                // Null is ignored, so this setter cannot be used to clear the collection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Benutzer_Rollen>("ALLEVIO_SQL_DatabaseModel.FK_Benutzer_RollenMenge_RollenMenge", "Benutzer_Rollen", value);
                }
            }
        }

        #endregion
    }
}
