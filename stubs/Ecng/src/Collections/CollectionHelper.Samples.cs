// Stand-in for Ecng.Collections' CollectionHelper: the collection extensions parts 002 and 003 call besides those of 004.
namespace Ecng.Collections
{
	using System.Collections.Generic;
	using System.Linq;

	public static partial class CollectionHelper
	{
		public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
		{
			foreach (var item in items)
				collection.Add(item);
		}

		/// <summary>The element <paramref name="index"/> places before the last (0 is the last).</summary>
		public static T ElementAtFromEnd<T>(this IEnumerable<T> source, int index) => source.Reverse().ElementAt(index);
	}
}
