// Stand-in for StockSharp.Localization: the string keys and texts part 004 reads (plain texts of this stand-in) and the Loc attributes.
namespace StockSharp.Localization
{
	using System;

	public static partial class LocalizedStrings
	{
		/// <summary>
		/// Each key is a constant equal to its own name, and the Loc attributes keep only the key,
		/// dropping any extra arguments and the isDisplayName flag; nothing here looks a key up, so
		/// no text is resolved from them.
		/// </summary>
		public const string AllDepthsKey = "AllDepths", ClientCodeDescKey = "ClientCodeDesc", ClientCodeKey = "ClientCode", CodeKey = "Code",
			GeneralKey = "General", LoggingKey = "Logging", LoginKey = "Login", OverrideDllKey = "OverrideDll", OverrideKey = "Override",
			PasswordKey = "Password", RequestAllDepthsKey = "RequestAllDepths", RussiaKey = "Russia", Str1197Key = "Str1197", Str135Key = "Str135",
			Str174Key = "Str174", Str1770Key = "Str1770", Str186Key = "Str186", Str225Key = "Str225", Str2264Key = "Str2264",
			Str3400Key = "Str3400", Str3401Key = "Str3401", Str3402Key = "Str3402", Str3403Key = "Str3403", Str3404Key = "Str3404",
			Str3406Key = "Str3406", Str3407Key = "Str3407", Str3410Key = "Str3410", Str3411Key = "Str3411", Str3412Key = "Str3412",
			Str3413Key = "Str3413", Str3414Key = "Str3414", Str3415Key = "Str3415", Str3416Key = "Str3416", Str3417Key = "Str3417",
			Str3418Key = "Str3418", Str3419Key = "Str3419", Str3420Key = "Str3420", Str3421Key = "Str3421", Str3422Key = "Str3422",
			Str3423Key = "Str3423", Str3424Key = "Str3424", Str3427Key = "Str3427", Str3428Key = "Str3428", Str3429Key = "Str3429",
			Str3430Key = "Str3430", Str3431Key = "Str3431", Str3432Key = "Str3432", Str3433Key = "Str3433";

		/// <summary>
		/// Texts are fixed English strings in this stub, whereas StockSharp picks the text for the
		/// current language.
		/// </summary>
		public static string InterfaceNotSupportTransaction => "Interface {0} does not support this transaction.";
		public static string UnknownField => "Unknown field {0}.";
		public static string Str1619 => "Already connected.";
		public static string Str1771 => "MICEX";
		public static string Str1856 => "Not connected.";
		public static string Str1919 => "HH:mm:ss";
		public static string Str2252Params => "Order {0} has no exchange number.";
		public static string Str2616 => "Reply: {0}";
		public static string Str2790Params => "Transaction {0} is not supported.";
		public static string Str2917 => "{0} is longer than {1}.";
		public static string Str3374 => "Transaction {0}: {1}";
		public static string Str3375 => "Connecting: {0}";
		public static string Str3376 => "Disconnecting.";
		public static string Str3398Params => "{0} is empty.";
		public static string Str3434Params => "{0}@{1} ({2})";
		public static string Str3435Params => "Error {0}: {1}";
		public static string Str3437Params => "Table {0} not opened.";
		public static string Str3438Params => "'{0}' is not {1} characters long but {2}.";
	}

	[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
	public partial class DisplayNameLocAttribute : Attribute
	{
		public DisplayNameLocAttribute(string key, params object[] args) { Key = key; }

		public string Key { get; }
	}

	[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
	public partial class DescriptionLocAttribute : Attribute
	{
		public DescriptionLocAttribute(string key, params object[] args) { Key = key; }

		public DescriptionLocAttribute(string key, bool isDisplayName) { Key = key; }

		public string Key { get; }
	}

	[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
	public partial class CategoryLocAttribute : Attribute
	{
		public CategoryLocAttribute(string key) { Key = key; }

		public string Key { get; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public partial class CategoryOrderLocAttribute : Attribute
	{
		public CategoryOrderLocAttribute(string key, int order) { Key = key; Order = order; }

		public string Key { get; }

		public int Order { get; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public partial class EnumDisplayNameLocAttribute : Attribute
	{
		public EnumDisplayNameLocAttribute(string key) { Key = key; }

		public string Key { get; }
	}
}
