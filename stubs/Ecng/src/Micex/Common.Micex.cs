// Stand-in for Ecng.Common: the string, conversion, id and disposal helpers part 004 calls.
namespace Ecng.Common
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using System.Net;
	using System.Runtime.InteropServices;
	using System.Security;
	using System.Threading;

	public static partial class StringHelper
	{
		public static bool IsEmpty(this string value) => string.IsNullOrEmpty(value);

		public static bool IsEmpty(this SecureString value) => value == null || value.Length == 0;

		public static string Join(this IEnumerable<string> parts, string separator) => string.Join(separator, parts);

		public static string[] Split(this string value, string separator, bool removeEmptyEntries)
			=> value.Split(new[] { separator }, removeEmptyEntries ? StringSplitOptions.RemoveEmptyEntries : StringSplitOptions.None);

		public static bool CompareIgnoreCase(this string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

		public static bool ContainsIgnoreCase(this string value, string part) => value != null && value.IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0;

		public static bool IsEqual(this string a, string b) => a.CompareIgnoreCase(b);

		public static bool IsFullyEqual(this string a, string b) => string.Equals(a, b, StringComparison.Ordinal);

		public static string ToFullPath(this string path) => Path.GetFullPath(path);
	}

	public static partial class Converter
	{
		/// <summary>Converts between strings, numbers, enums, SecureString, EndPoint and IPAddress, as the callers need.</summary>
		public static object To(object value, Type type)
		{
			var target = Nullable.GetUnderlyingType(type) ?? type;

			if (value == null || (value is string e && e.Length == 0 && target != typeof(string)))
				return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;

			if (target.IsInstanceOfType(value))
				return value;

			if (value is SecureString secure)
			{
				var ptr = Marshal.SecureStringToGlobalAllocUnicode(secure);
				try { return To(Marshal.PtrToStringUni(ptr), type); }
				finally { Marshal.ZeroFreeGlobalAllocUnicode(ptr); }
			}

			if (target == typeof(string))
				return value is IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : value.ToString();

			var text = value as string;

			if (text != null)
			{
				if (target == typeof(SecureString))
				{
					var s = new SecureString();
					foreach (var c in text)
						s.AppendChar(c);
					return s;
				}

				if (target == typeof(IPAddress))
					return IPAddress.Parse(text);

				if (target == typeof(EndPoint))
				{
					var i = text.LastIndexOf(':');
					var host = text.Substring(0, i);
					var port = int.Parse(text.Substring(i + 1));
					return IPAddress.TryParse(host, out var ip) ? new IPEndPoint(ip, port) : (EndPoint)new DnsEndPoint(host, port);
				}

				if (target.IsEnum)
					return Enum.Parse(target, text.Trim(), true);
			}

			if (target.IsEnum)
				return Enum.ToObject(target, value);

			return System.Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
		}
	}

	public static partial class ArrayHelper
	{
		public static T[] Empty<T>() => new T[0];
	}

	public static partial class BinaryHelper
	{
		public static void Save(this byte[] data, string fileName) => File.WriteAllBytes(fileName, data);
	}

	public abstract partial class Disposable : IDisposable
	{
		public bool IsDisposed { get; private set; }

		/// <summary>
		/// Here Dispose only calls DisposeManaged, once; Ecng's Disposable also has DisposeNative
		/// and a Disposed event, which this stub lacks.
		/// </summary>
		public void Dispose()
		{
			if (IsDisposed)
				return;

			IsDisposed = true;
			DisposeManaged();
		}

		protected virtual void DisposeManaged()
		{
		}
	}
}
