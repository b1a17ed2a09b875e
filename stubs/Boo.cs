// Stand-in for the Boo.Lang runtime that the UnityScript compiler linked in: Hash, and the
// equality and addition that Boo applies to untyped values.
using System;

namespace Boo.Lang
{
	public class Hash : System.Collections.Hashtable { }
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>Numbers compare by value whatever their type; anything else by Equals.</summary>
		public static bool EqualityOperator(object a, object b)
		{
			if (a == null || b == null) return a == b;
			if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
				return Convert.ToDouble(a) == Convert.ToDouble(b);
			return a.Equals(b);
		}

		public static string op_Addition(string a, string b) => a + b;
		public static string op_Addition(string a, object b) => a + b;
		public static string op_Addition(object a, string b) => a + b;
	}
}
