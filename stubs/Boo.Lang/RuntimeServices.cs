// Stand-in for the Boo runtime (Boo.Lang), which no registry serves: a small working replacement of
// the RuntimeServices members that the scripts converted from UnityScript call, and nothing more.
using System;
using System.Globalization;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// A boxed number of any kind, as a float.
		public static float UnboxSingle(object value)
		{
			return Convert.ToSingle(value, CultureInfo.InvariantCulture);
		}

		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value)) return value;
			if (toType == typeof(string)) return Convert.ToString(value, CultureInfo.InvariantCulture);
			return Convert.ChangeType(value, toType, CultureInfo.InvariantCulture);
		}

		// Boo's string + anything: concatenation.
		public static string op_Addition(string left, object right)
		{
			return left + Convert.ToString(right, CultureInfo.InvariantCulture);
		}
	}
}
