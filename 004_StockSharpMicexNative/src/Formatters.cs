/*
 * Turns field values into fixed-width text for the native gateway's command strings.
 * FieldFormatter does all the work: text goes through PutIfLess, while numbers, decimals and dates
 * go to the StringExtensions helpers. TransactionFormatter and FieldFormatterExtensions only add
 * further names and call shapes over those same calls, so every width check and padding rule lives
 * in one place and a change there reaches every caller. The FormatInput builders in MicexClient
 * call the Put extensions, appending one field after another to form each command.
 */
namespace StockSharp.Micex.Native
{
	using System;

	using Ecng.Common;

	using StockSharp.Localization;

	/// <summary>
	/// The fixed-width field writers the transaction and table-request builders call under their several names. Text
	/// is padded right with spaces, whole numbers left with their pad character (zeros by default), decimals written
	/// as digits with an implied point (StringExtensions), dates as yyyyMMdd and six-wide times as HHmmss.
	/// A value longer than its field throws.
	/// </summary>
	internal static class FieldFormatter
	{
		public static string PutIfLess(string value, int length)
		{
			// Null becomes empty, so a missing text field still takes its full width, made
			// entirely of spaces.
			value = value ?? string.Empty;

			// Only a longer value throws. With length 4, a four-character value passes unchanged
			// and a five-character one is rejected.
			if (value.Length > length)
				throw new ArgumentOutOfRangeException(nameof(value), value, LocalizedStrings.Str2917.Put(value, length));

			// PadRight fills with spaces on the right: with length 5, ABC becomes ABC followed by
			// two spaces.
			return value.PadRight(length);
		}

		public static string Put(long? value, int length, char pad = '0') => StringExtensions.ToString(value, length, pad);

		public static string Put(int? value, int length, char pad = '0') => StringExtensions.ToString(value, length, pad);

		public static string Put(decimal? value, int length) => StringExtensions.ToString(value, length);

		public static string Put(decimal? value, int length, int decimals) => StringExtensions.ToString(value, length, decimals);

		/// <summary>
		/// A width of exactly 6 selects the time form; any other width, such as 8, goes to the date
		/// form. A time field must therefore be declared 6 wide.
		/// </summary>
		public static string Put(DateTime? value, int length)
			=> length == 6 ? StringExtensions.ToTimeString(value, length) : StringExtensions.ToString(value, length);
	}

	internal static class TransactionFormatter
	{
		public static string FormatString(string value, int length) => FieldFormatter.PutIfLess(value, length);

		public static string FormatLong(long? value, int length, char pad) => FieldFormatter.Put(value, length, pad);

		public static string FormatInt(int? value, int length, char pad) => FieldFormatter.Put(value, length, pad);

		public static string FormatDecimal(decimal? value, int length) => FieldFormatter.Put(value, length);

		public static string FormatScaledDecimal(decimal? value, int length, int decimals) => FieldFormatter.Put(value, length, decimals);
	}

	internal static class FieldFormatterExtensions
	{
		public static string Put(this string value, int length) => FieldFormatter.PutIfLess(value, length);
		public static string Put(this long? value, int length, char pad = '0') => FieldFormatter.Put(value, length, pad);
		public static string Put(this int? value, int length, char pad = '0') => FieldFormatter.Put(value, length, pad);
		public static string Put(this decimal? value, int length) => FieldFormatter.Put(value, length);
		/// <summary>
		/// Overloads are chosen by the receiver's type. On a decimal? the third argument is a digit
		/// count, and a char passed there would convert implicitly to its character code instead of
		/// acting as a pad.
		/// </summary>
		public static string Put(this decimal? value, int length, int decimals) => FieldFormatter.Put(value, length, decimals);

		/// <summary>The tag names the field in the layout; only the value is written.</summary>
		public static string GetTag(this string value, string tag, int length) => FieldFormatter.PutIfLess(value, length);
		public static string GetTag(this long? value, string tag, int length) => FieldFormatter.Put(value, length);
		public static string GetTag(this decimal? value, string tag, int length) => FieldFormatter.Put(value, length);
		public static string GetTag(this decimal? value, string tag, int length, int decimals) => FieldFormatter.Put(value, length, decimals);
		public static string GetTag(this DateTime? value, string tag, int length) => FieldFormatter.Put(value, length);

		public static string To8601(this string value, int length) => FieldFormatter.PutIfLess(value, length);
		/// <summary>
		/// The pad comes before the length here, the reverse of the order Put takes.
		/// </summary>
		public static string To8601(this long? value, char pad, int length) => FieldFormatter.Put(value, length, pad);
		public static string To8601(this int? value, char pad, int length) => FieldFormatter.Put(value, length, pad);

		public static string StringToStr(this string value, int length) => FieldFormatter.PutIfLess(value, length);
		public static string Int64ToStr(this long? value, int length) => FieldFormatter.Put(value, length);
		public static string Int32ToStr(this int? value, int length) => FieldFormatter.Put(value, length);
		public static string MicexToStr(this decimal? value, int length, int decimals) => FieldFormatter.Put(value, length, decimals);
		public static string ToDesc9(this decimal? value, int length, int decimals) => FieldFormatter.Put(value, length, decimals);
		public static string ToVm151(this decimal? value, int length) => FieldFormatter.Put(value, length);

		public static string FormatNativeString(this string value, int length) => FieldFormatter.PutIfLess(value, length);
		public static string FormatNativeInt(this int? value, int length, char pad) => FieldFormatter.Put(value, length, pad);
		public static string FormatNativeLong(this long? value, int length, char pad) => FieldFormatter.Put(value, length, pad);

		/// <summary>Plain text of a request value; its width is set by PadRightEx or PadLeftEx.</summary>
		public static string Micex(this string value) => value ?? string.Empty;
		/// <summary>
		/// Null gives an empty string, and no width is applied.
		/// </summary>
		public static string Micex(this int? value) => value?.ToString() ?? string.Empty;
		public static string Micex(this decimal? value, int length) => FieldFormatter.Put(value, length);
		public static string Micex(this DateTime? value, int length) => FieldFormatter.Put(value, length);
		public static string PadRightEx(this string value, int length) => FieldFormatter.PutIfLess(value, length);
		/// <summary>
		/// Empty text becomes a null number; otherwise long.Parse reads it. Non-numeric text
		/// therefore throws FormatException, and a number beyond the long range throws
		/// OverflowException.
		/// </summary>
		public static string PadLeftEx(this string value, int length, char pad) => StringExtensions.ToString(value.IsEmpty() ? (long?)null : long.Parse(value), length, pad);

		/// <summary>Nullable's ToString with a format: null gives an empty string.</summary>
		public static string ToString(this long? value, string format) => value?.ToString(format) ?? string.Empty;
		public static string ToString(this decimal? value, string format) => value?.ToString(format) ?? string.Empty;
	}
}
