// Stand-in for Ecng.Common's Converter: converts a value to another type.
namespace Ecng.Common
{
	using System;
	using System.Globalization;

	public static partial class Converter
	{
		public static T To<T>(this object value)
		{
			if (value is T t)
				return t;
			var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
			if (value == null)
				return default(T);
			if (type.IsEnum)
				return (T)(value is string s ? Enum.Parse(type, s) : Enum.ToObject(type, value));
			return (T)Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		}
	}
}
