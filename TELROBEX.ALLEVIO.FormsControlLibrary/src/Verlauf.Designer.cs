using System;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
	#region Complex Types
	
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[EdmComplexTypeAttribute(NamespaceName="TempModel", Name="Verlauf")]
	[DataContractAttribute(IsReference=true)]
	[Serializable()]
	public partial class Verlauf : ComplexObject
	{
		/// <summary>
		/// Create a new Verlauf object.
		/// </summary>
		/// <param name="verlauf_ID">Initial value of the Verlauf_ID property.</param>
		public static Verlauf CreateVerlauf(global::System.Int32 verlauf_ID)
		{
			Verlauf verlauf = new Verlauf();
			verlauf.Verlauf_ID = verlauf_ID;
			return verlauf;
		}
		#region Simple Properties
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.String Einheit
		{
			get
			{
				return _Einheit;
			}
			set
			{
				OnEinheitChanging(value);
				ReportPropertyChanging("Einheit");
				_Einheit = StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("Einheit");
				OnEinheitChanged();
			}
		}
		private global::System.String _Einheit;
		partial void OnEinheitChanging(global::System.String value);
		partial void OnEinheitChanged();
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.String Parameter_Name
		{
			get
			{
				return _Parameter_Name;
			}
			set
			{
				OnParameter_NameChanging(value);
				ReportPropertyChanging("Parameter_Name");
				_Parameter_Name = StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("Parameter_Name");
				OnParameter_NameChanged();
			}
		}
		private global::System.String _Parameter_Name;
		partial void OnParameter_NameChanging(global::System.String value);
		partial void OnParameter_NameChanged();
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int32 Verlauf_ID
		{
			get
			{
				return _Verlauf_ID;
			}
			set
			{
				OnVerlauf_IDChanging(value);
				ReportPropertyChanging("Verlauf_ID");
				_Verlauf_ID = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Verlauf_ID");
				OnVerlauf_IDChanged();
			}
		}
		private global::System.Int32 _Verlauf_ID;
		partial void OnVerlauf_IDChanging(global::System.Int32 value);
		partial void OnVerlauf_IDChanged();
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.DateTime> Termin
		{
			get
			{
				return _Termin;
			}
			set
			{
				OnTerminChanging(value);
				ReportPropertyChanging("Termin");
				_Termin = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Termin");
				OnTerminChanged();
			}
		}
		private Nullable<global::System.DateTime> _Termin;
		partial void OnTerminChanging(Nullable<global::System.DateTime> value);
		partial void OnTerminChanged();
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Double> Parameter_Wert
		{
			get
			{
				return _Parameter_Wert;
			}
			set
			{
				OnParameter_WertChanging(value);
				ReportPropertyChanging("Parameter_Wert");
				_Parameter_Wert = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Parameter_Wert");
				OnParameter_WertChanged();
			}
		}
		private Nullable<global::System.Double> _Parameter_Wert;
		partial void OnParameter_WertChanging(Nullable<global::System.Double> value);
		partial void OnParameter_WertChanged();

	#endregion

	}
	
	#endregion

}
