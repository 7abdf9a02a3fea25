namespace StockSharp.Micex.Native
{
	using System;
	using System.Globalization;

	using Ecng.Common;
	using Ecng.Interop;

	public class MicexPtrReader : PtrReader
	{
		/// <summary>
		/// Reads fields from native memory starting at ptr. Each Get call consumes length
		/// characters, so calls must follow the field order of the record.
		/// </summary>
		public MicexPtrReader(IntPtr ptr)
			: base(ptr)
		{
		}

		public int GetInt(int length)
		{
			return Get<int>(length);
		}

		public long GetLong(int length)
		{
			return Get<long>(length);
		}

		public decimal GetDecimal(int length)
		{
			return Get<decimal>(length);
		}

		/// <summary>
		/// Tries yyyyMMdd first, then dd.MM.yyyy, then HHmmss (a six-wide time, on today's date). An empty
		/// field, or text matching none of them, returns null instead of throwing.
		/// </summary>
		public DateTime? GetDateTime(int length)
		{
			var data = GetString(length);

			if (data.IsEmpty())
				return null;

			DateTime result;
			if (DateTime.TryParseExact(data, "yyyyMMdd", null, DateTimeStyles.None, out result))
				return result;

			if (DateTime.TryParseExact(data, "dd.MM.yyyy", null, DateTimeStyles.None, out result))
				return result;

			if (DateTime.TryParseExact(data, "HHmmss", null, DateTimeStyles.None, out result))
				return result;

			return null;
		}

		/// <summary>
		/// Reads a fixed-width field and strips leading zeros before converting. For example,
		/// "0000012345" becomes 12345. A field made only of zeros yields default(T).
		/// </summary>
		public T Get<T>(int length)
		{
			var value = GetString(length);
			value = value.TrimStart(new[] { '0' });

			if (value.IsEmpty())
				return default(T);

			if (length == 1)
			{
				if (value[0] == 0)
					return default(T);
				else
				{
					if (value.Length > 1)
					{
						// For a 1-character field read as an enum, the first character is dropped
						// before conversion.
						if (typeof(T).IsEnum)
							value = value.Substring(1);
					}
				}
			}

			return value.To<T>();
		}
	}
}
