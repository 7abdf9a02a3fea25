/*
 * Builds fixed-width text fields and parses integers that pack dates and times as digits. The
 * number and string formatters pad or cut to the requested width and then call Verify, which
 * throws InvalidOperationException if the length still differs. The date and time formatters skip
 * Verify, so a non-null value's width comes from its format string alone.
 */
namespace StockSharp.Micex.Native
{
	using System;

	using Ecng.Common;

	using StockSharp.Localization;

	internal static class StringExtensions
	{
		private static string GetString(DateTime? time, int length, string format)
		{
			if (length <= 0)
				throw new ArgumentOutOfRangeException("length");

			// Null gives length spaces; otherwise length is ignored, e.g. "HHmmss" always gives 6
			// characters.
			if (time == null)
				return new string(' ', length);
			else
				return time.Value.ToString(format);
		}

		public static string ToString(DateTime? time, int length)
		{
			return GetString(time, length, "yyyyMMdd");
		}

		public static string ToTimeString(DateTime? time, int length)
		{
			return GetString(time, length, "HHmmss");
		}

		public static string ToString(decimal? value, int length)
		{
			return value.Format(length, 2);
		}

		public static string ToString(decimal? value, int length, int after)
		{
			return value.Format(length, after);
		}

		/// <summary>
		/// Worked example: when To&lt;string&gt; renders 12.5 as "12.5", length 6 and after 2 give
		/// "12" and "50", pad "12" to "0012", and return "001250". Null gives all zeros.
		/// </summary>
		private static string Format(this decimal? value, int length, int after)
		{
			if (length <= 0)
				throw new ArgumentOutOfRangeException("length");
			if (after < 0)
				throw new ArgumentOutOfRangeException("after");

			var args = value == null ? ArrayHelper.Empty<string>() : value.To<string>().Split(".", true);

			var after2 = args.Length > 1 ? args[1] : String.Empty;

			if (after2.Length > after)
				after2 = after2.Substring(0, after);
			else if (after2.Length < after)
				after2 += new string('0', after - after2.Length);

			var before = args.Length > 0 ? args[0] : String.Empty;

			var before2Length = length - after2.Length;

			if (before.Length > before2Length)
				before = before.Substring(0, before2Length);
			else if (before.Length < before2Length)
				before = new string('0', before2Length - before.Length) + before;

			return (before + after2).Verify(length);
		}

		public static string ToString(int? value, int length, char pad)
		{
			return (value == null ? String.Empty : value.To<string>()).ToString(length, pad);
		}

		public static string ToString(long? value, int length, char pad)
		{
			return (value == null ? String.Empty : value.To<string>()).ToString(length, pad);
		}

		/// <summary>
		/// Left-pads with pad but never cuts, so a value longer than length fails Verify.
		/// </summary>
		private static string ToString(this string value, int length, char pad)
		{
			if (length <= 0)
				throw new ArgumentOutOfRangeException("length");

			if (length > value.Length)
				value = new string(pad, (length - value.Length)) + value;

			return value.Verify(length);
		}

		/// <summary>
		/// Left-aligned field: null becomes empty, longer text is cut at length, and shorter text
		/// is right-padded with spaces.
		/// </summary>
		public static string SafeToString(this string value, int length)
		{
			var retVal = value ?? String.Empty;

			if (retVal.Length > length)
				retVal = retVal.Substring(0, length);
			else if (retVal.Length < length)
				retVal = retVal + new string(' ', length - retVal.Length);

			return retVal.Verify(length);
		}

		#region Verify

		private static string Verify(this string value, int length)
		{
			if(value.Length != length)
				throw new InvalidOperationException(LocalizedStrings.Str3438Params.Put(value, length, value.Length));

			return value;
		}

		#endregion

		/// <summary>
		/// Reads packed HHMMSS digits from the right, e.g. 93015 gives 9 hours, 30 minutes, 15
		/// seconds.
		/// </summary>
		public static TimeSpan ToTime(int value)
		{
			var time = value % 100;
			value /= 100;
			var minute = value % 100;
			value /= 100;
			var hour = value % 100;

			return new TimeSpan(hour, minute, time);
		}

		/// <summary>
		/// Digits are read as DDMMYYYY: the year is the low four digits, then month, then day.
		/// Out-of-range parts throw from the DateTime constructor.
		/// </summary>
		public static DateTime ToDate(int value)
		{
			var year = value % 10000;
			value /= 10000;
			var month = value % 100;
			value /= 100;
			var day = value % 100;

			return new DateTime(year, month, day);
		}
	}
}
