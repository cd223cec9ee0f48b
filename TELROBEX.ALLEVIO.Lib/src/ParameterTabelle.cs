/*
 * A parameter table keyed by ParEnum that stores values as objects. It offers typed readers built
 * on Convert, so a stored value such as the string "42" can be read as an int. IsTrue and
 * ToBoolean, however, demand an actual bool.
 */
using System;
using System.Collections.Generic;

namespace TELROBEX.ALLEVIO.Lib
{
	public class ParameterTabelle : System.Collections.Generic.Dictionary<ParEnum, object>
	{
		/// <summary>
		/// Adds the key or overwrites it.
		/// </summary>
		public void SetFalse(ParEnum parEnum)
		{
			this[parEnum] = false;
		}

        public bool IsTrue(ParEnum parEnum)
        { 
			// A missing key counts as false. A value that is present but not a bool throws.
			if(!ContainsKey(parEnum))
				return false;
			if(System.TypeCode.Boolean != Type.GetTypeCode(this[parEnum].GetType()))
				throw new Exception("ParameterTabelle \""+parEnum+"\" ist kein Attribut");
			return (bool)this[parEnum];
        }

        /// <summary>
        /// Unlike the other readers, this does not convert strings such as "true", and it returns
        /// false for a missing key.
        /// </summary>
        public bool ToBoolean(ParEnum parEnum)
        { return IsTrue(parEnum); }

        /// <summary>
        /// The readers below throw KeyNotFoundException for a missing key. Convert decides rounding
        /// and errors: ToInt32 of 2.5 gives 2, and ToByte of 300 throws OverflowException.
        /// </summary>
        public byte ToByte(ParEnum parEnum)
        { return Convert.ToByte(this[parEnum]); }

        public char ToChar(ParEnum parEnum)
        { return Convert.ToChar(this[parEnum]); }

        public DateTime ToDateTime(ParEnum parEnum)
        { return Convert.ToDateTime(this[parEnum]); }

        public decimal ToDecimal(ParEnum parEnum)
        { return Convert.ToDecimal(this[parEnum]); }

        public double ToDouble(ParEnum parEnum)
        { return Convert.ToDouble(this[parEnum]); }

        public short ToInt16(ParEnum parEnum)
        { return Convert.ToInt16(this[parEnum]); }

        public int ToInt32(ParEnum parEnum)
        { return Convert.ToInt32(this[parEnum]); }

        public long ToInt64(ParEnum parEnum)
        { return Convert.ToInt64(this[parEnum]); }

        public sbyte ToSByte(ParEnum parEnum)
        { return Convert.ToSByte(this[parEnum]); }

        public float ToSingle(ParEnum parEnum)
        { return Convert.ToSingle(this[parEnum]); }

        /// <summary>
        /// A stored null gives an empty string.
        /// </summary>
        public string ToString(ParEnum parEnum)
        { return Convert.ToString(this[parEnum]); }

        public ushort ToUInt16(ParEnum parEnum)
        { return Convert.ToUInt16(this[parEnum]); }

        public uint ToUInt32(ParEnum parEnum)
        { return Convert.ToUInt32(this[parEnum]); }

        public ulong ToUInt64(ParEnum parEnum)
        { return Convert.ToUInt64(this[parEnum]); }
	}
}
