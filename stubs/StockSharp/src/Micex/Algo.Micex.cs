// Stand-in for StockSharp.Algo and StockSharp.BusinessEntities: the Connector that MicexTrader extends, TraderHelper and Exchange.
namespace StockSharp.BusinessEntities
{
	public partial class Exchange
	{
		public static Exchange Moex { get; } = new Exchange { Name = "MOEX" };

		public string Name { get; set; }
	}
}

namespace StockSharp.Algo
{
	using System;
	using System.Collections.Generic;

	using Ecng.Common;

	using StockSharp.Messages;

	/// <summary>Routes messages to its inner adapters and gathers what they send out.</summary>
	public partial class BasketMessageAdapter
	{
		public IList<MessageAdapter> InnerAdapters { get; } = new List<MessageAdapter>();
	}

	/// <summary>The connector: one id generator for its adapters, and the basket of them.</summary>
	public partial class Connector : Disposable
	{
		public IdGenerator TransactionIdGenerator { get; } = new IdGenerator();

		public BasketMessageAdapter Adapter { get; } = new BasketMessageAdapter();
	}

	public static partial class TraderHelper
	{
		public static decimal GetPriceStep(int decimals) => decimals.GetPriceStep();

		/// <summary>The exchange names roubles SUR or RUB; other codes are the currency's own.</summary>
		public static CurrencyTypes? FromMicexCurrencyName(string name)
		{
			if (name.IsEmpty())
				return null;

			if (name == "SUR" || name == "RUR")
				return CurrencyTypes.RUB;

			return Enum.TryParse(name, true, out CurrencyTypes currency) ? currency : (CurrencyTypes?)null;
		}
	}
}

namespace StockSharp.Xaml
{
}
