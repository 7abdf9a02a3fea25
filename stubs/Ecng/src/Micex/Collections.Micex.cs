// Stand-in for Ecng.Collections: the collection helpers and the synchronized dictionary part 004 calls.
namespace Ecng.Collections
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	public static partial class CollectionHelper
	{
		public static bool IsEmpty<T>(this IEnumerable<T> source) => !source.Any();

		public static bool HasNullItem<T>(this IEnumerable<T> source) where T : class => source.Any(i => i == null);

		public static TValue TryGetValue<TKey, TValue>(this IDictionary<TKey, TValue> dict, TKey key)
			where TValue : class
			=> dict.TryGetValue(key, out var value) ? value : null;

		public static TValue? TryGetValue2<TKey, TValue>(this IDictionary<TKey, TValue> dict, TKey key)
			where TValue : struct
			=> dict.TryGetValue(key, out var value) ? value : (TValue?)null;

		public static TValue SafeAdd<TKey, TValue>(this IDictionary<TKey, TValue> dict, TKey key, Func<TKey, TValue> create)
		{
			if (!dict.TryGetValue(key, out var value))
				dict.Add(key, value = create(key));

			return value;
		}

		public static bool TryAdd<TKey, TValue>(this IDictionary<TKey, TValue> dict, TKey key, TValue value)
		{
			if (dict.ContainsKey(key))
				return false;

			dict.Add(key, value);
			return true;
		}
	}

	public partial class SynchronizedDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IDictionary<TKey, TValue>
	{
		/// <summary>
		/// Only the indexer and the IDictionary TryGetValue and Add take this lock; Remove,
		/// enumeration, and Add or TryGetValue called on the class type run unlocked, unlike Ecng,
		/// which locks every member.
		/// </summary>
		private readonly object _sync = new object();

		public new TValue this[TKey key]
		{
			get { lock (_sync) return base[key]; }
			set { lock (_sync) base[key] = value; }
		}

		bool IDictionary<TKey, TValue>.TryGetValue(TKey key, out TValue value)
		{
			lock (_sync) return TryGetValue(key, out value);
		}

		void IDictionary<TKey, TValue>.Add(TKey key, TValue value)
		{
			lock (_sync) Add(key, value);
		}
	}
}
