// Stand-in for Ecng.Collections' CollectionHelper: the collection extensions parts 002 and 003 call.
namespace Ecng.Collections
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	public static partial class CollectionHelper
	{
		/// <summary>The key's value, created by the factory and added when the key is missing.</summary>
		public static TValue SafeAdd<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, Func<TKey, TValue> factory)
		{
			if (!dictionary.TryGetValue(key, out var value))
				dictionary.Add(key, value = factory(key));
			return value;
		}

		/// <summary>The key's value, or the default when the key is missing.</summary>
		public static TValue TryGetValue<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key) =>
			dictionary.TryGetValue(key, out var value) ? value : default(TValue);

		public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
		{
			foreach (var item in items)
				collection.Add(item);
		}

		public static bool IsEmpty<T>(this IEnumerable<T> source) => !source.Any();

		/// <summary>The element <paramref name="index"/> places before the last (0 is the last).</summary>
		public static T ElementAtFromEnd<T>(this IEnumerable<T> source, int index) => source.Reverse().ElementAt(index);
	}
}
