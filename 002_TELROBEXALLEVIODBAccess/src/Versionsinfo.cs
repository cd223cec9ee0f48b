/*
 * Maps a Versionsinfo row keyed by its Version string, with a required Datum. It reports every
 * effective change to the Entity Framework change tracker.
 */
namespace TELROBEX.ALLEVIO.DB_Access
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="Versionsinfo")]
    [DataContract(IsReference=true)]
    public class Versionsinfo : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Versionsinfo object.
        /// </summary>
        public static Versionsinfo CreateVersionsinfo(string version, global::System.DateTime datum)
        {
            // Both columns are non-nullable, so the factory sets both.
            return new Versionsinfo()
                       {
                           Version = version,
                           Datum = datum
                       };
        }

        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public string Version
        {
            get
            {
                return _Version;
            }
            set
            {
                // The != check compares string contents. A new object starts with null, so
                // assigning null skips the block, raises no ConstraintException and leaves the key
                // null. Once a real value is set, a later null goes through SetValidValue and
                // throws.
                if (_Version != value)
                {
                    this.ReportPropertyChanging("Version");
                    this._Version = StructuralObject.SetValidValue(value, false);
                    this.ReportPropertyChanged("Version");
                }
            }
        }
        private string _Version;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime Datum
        {
            get
            {
                return _Datum;
            }
            set
            {
                this.ReportPropertyChanging("Datum");
                // Datum is a DateTime value and holds DateTime.MinValue when an object is built
                // without the factory.
                this._Datum = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Datum");
            }
        }
        private global::System.DateTime _Datum;

        #endregion
    }
}
