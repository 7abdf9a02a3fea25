// Stand-in for Ecng.Common's Converter: converts a value to another type.
namespace Ecng.Common
{
	using System;
	using System.Globalization;

	public static partial class Converter
	{
		public static T To<T>(this object value)
		{
			return (T)To(value, typeof(T));
		}
	}
}
