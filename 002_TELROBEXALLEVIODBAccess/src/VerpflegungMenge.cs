/*
 * Maps a VerpflegungMenge row keyed by Verpflegung_ID, with a required label Bezeichnung and a
 * required share AnteilTageszufuhr. Every setter reports changes, and the entity has no navigation
 * properties.
 */
namespace TELROBEX.ALLEVIO.DB_Access
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="VerpflegungMenge")]
    [DataContract(IsReference=true)]
    public class VerpflegungMenge : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new VerpflegungMenge object.
        /// </summary>
        public static VerpflegungMenge CreateVerpflegungMenge(int verpflegung_ID, string bezeichnung, double anteilTageszufuhr)
        {
            // All three columns are required, so the factory sets each one. A null bezeichnung
            // throws from its setter.
            return new VerpflegungMenge()
                       {
                           Verpflegung_ID = verpflegung_ID,
                           Bezeichnung = bezeichnung,
                           AnteilTageszufuhr = anteilTageszufuhr
                       };
        }

        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int Verpflegung_ID
        {
            get
            {
                return _Verpflegung_ID;
            }
            set
            {
                // Skips the notifications when the key value is unchanged. A fresh object starts
                // at 0, so assigning 0 reports nothing.
                if (_Verpflegung_ID != value)
                {
                    this.ReportPropertyChanging("Verpflegung_ID");
                    this._Verpflegung_ID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Verpflegung_ID");
                }
            }
        }
        private int _Verpflegung_ID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string Bezeichnung
        {
            get
            {
                return _Bezeichnung;
            }
            set
            {
                this.ReportPropertyChanging("Bezeichnung");
                // The false flag makes SetValidValue reject null with a ConstraintException,
                // because the column is non-nullable.
                this._Bezeichnung = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Bezeichnung");
            }
        }
        private string _Bezeichnung;
    
        /// <summary>
        /// The share is stored as given with no range check, so zero, negative or very large values
        /// are all kept.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double AnteilTageszufuhr
        {
            get
            {
                return _AnteilTageszufuhr;
            }
            set
            {
                this.ReportPropertyChanging("AnteilTageszufuhr");
                this._AnteilTageszufuhr = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AnteilTageszufuhr");
            }
        }
        private double _AnteilTageszufuhr;

        #endregion
    }
}
