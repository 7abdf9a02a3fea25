// Stand-in for StockSharp.BusinessEntities' entity helpers: BeginUpdate (changes are applied at once, nothing is batched).
namespace StockSharp.BusinessEntities
{
	using System;

	public static partial class EntityHelper
	{
		public static IDisposable BeginUpdate(this IExtendableEntity entity)
		{
			return new Update();
		}

		private sealed class Update : IDisposable
		{
			public void Dispose()
			{
			}
		}
	}
}
