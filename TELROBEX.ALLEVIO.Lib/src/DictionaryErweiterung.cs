/*
 * Compares two dictionaries for equal contents: both must have the same count, every key of the
 * left must exist in the right, and each pair of values must match under a comparison function.
 * The float and double overloads plug in the EQ extension as that function, and the general
 * overload uses the type's default equality.
 */
using System;
using System.Collections.Generic;
using TELROBEX.ALLEVIO.TELROBEXSystem;

namespace TELROBEX.ALLEVIO.Lib
{
	public static class DictionaryErweiterung
	{
		public static bool equalValues<keyType>(this IDictionary<keyType, float> left, IDictionary<keyType, float> right)
		{
			return equalValues(left, right, equalFloats);
		}
		
		public static bool equalValues<keyType>(this IDictionary<keyType, double> left, IDictionary<keyType, double> right)
		{
			return equalValues(left, right, equalDoubles);
		}
		
		public static bool equalValues<keyType, valueType>(this IDictionary<keyType, valueType> left, IDictionary<keyType, valueType> right)
		{
			return equalValues(left, right, equalObjects);
		}
		
		/// <summary>
		/// Stops at the first mismatch. For {a:1, b:2} against {a:1, c:2} the counts match, but key
		/// b is missing from the right, so the value loop never runs and the result is false.
		/// </summary>
		public static bool equalValues<keyType, valueType>(this IDictionary<keyType, valueType> left, IDictionary<keyType, valueType> right, Func<valueType, valueType, bool> equalsFunction)
		{
			bool equal = left.Count == right.Count;
			// The assignment in the loop header runs after each step, so the loop ends as soon as
			// one left key is missing on the right.
			for(IEnumerator<keyType> keyEnumerator = left.Keys.GetEnumerator();
				equal && keyEnumerator.MoveNext();
				equal = right.ContainsKey(keyEnumerator.Current))
			{}
			// Runs only when every left key was found, so right[key] cannot miss here.
			for(IEnumerator<KeyValuePair<keyType, valueType>> itemEnumerator = left.GetEnumerator();
				equal && itemEnumerator.MoveNext();)
			{
				equal = (bool) equalsFunction.DynamicInvoke(itemEnumerator.Current.Value, right[itemEnumerator.Current.Key]);
			}
			return equal;
		}
		
		private static bool equalFloats(float left, float right)
		{
			return left.EQ(right);
		}
		
		private static bool equalDoubles(double left, double right)
		{
			return left.EQ(right);
		}
		
		private static bool equalObjects<valueType>(valueType left, valueType right)
		{
			// A null value is equal only to another null value.
			return EqualityComparer<valueType>.Default.Equals(left, right);
		}
	}
}
