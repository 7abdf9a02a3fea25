// Stand-in for StockSharp.Algo's id generators: transaction ids count up; a security id is "code@class".
namespace StockSharp.Algo
{
	using System.Threading;

	using StockSharp.BusinessEntities;

	public partial class IdGenerator
	{
		private long _current;

		public long GetNextId()
		{
			return Interlocked.Increment(ref _current);
		}
	}

	public partial class SecurityIdGenerator
	{
		public string GenerateId(string secCode, string secClass, ExchangeBoard board)
		{
			return secCode + "@" + secClass;
		}
	}
}
