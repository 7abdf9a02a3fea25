/*
 * Converts between the native enum and string codes and StockSharp's message enums. Side and
 * time-in-force convert both ways; the other enum converters only map native values to StockSharp
 * ones. Each converter is a single comparison or switch with no shared state. Unlisted enum values
 * throw ArgumentOutOfRangeException, except in ToStockSharp(BuySells), which maps every non-B
 * value to Sell.
 */
namespace StockSharp.Micex.Native
{
	using System;

	using Ecng.Common;

	using StockSharp.Messages;
	using StockSharp.Localization;

	static class EnumExtensions
	{
		/// <summary>
		/// True only when the whole string equals one of the four names, ignoring case. A name that
		/// merely contains one of them does not match, unlike IsIntegral.
		/// </summary>
		public static bool IsMarket(this string argValue)
		{
			return argValue.CompareIgnoreCase("FUTURES") ||
			       argValue.CompareIgnoreCase("CURRENCY") ||
			       argValue.CompareIgnoreCase("CAPITAL") ||
			       argValue.CompareIgnoreCase("MONEY");
		}

		/// <summary>
		/// Substring test that ignores case, so "FORTS_" anywhere in the value counts.
		/// </summary>
		public static bool IsIntegral(this string argValue)
		{
			return argValue.ContainsIgnoreCase("FORTS_");
		}

		/// <summary>
		/// Only B yields Buy; any other value, including one outside the enum, yields Sell.
		/// </summary>
		public static Sides ToStockSharp(this StockSharp.Micex.Native.BuySells action)
		{
			return action == StockSharp.Micex.Native.BuySells.B
				       ? Sides.Buy
				       : Sides.Sell;
		}

		public static StockSharp.Micex.Native.BuySells ToMicex(this Sides direction)
		{
			return direction == Sides.Buy
				       ? StockSharp.Micex.Native.BuySells.B
				       : StockSharp.Micex.Native.BuySells.S;
		}

		/// <summary>
		/// A missing value means PutInQueue, and N means MatchOrCancel. Every other value, not only
		/// W, becomes CancelBalance.
		/// </summary>
		public static TimeInForce ToStockSharp(this StockSharp.Micex.Native.ImmCancels? cond)
		{
			if (cond == null)
				return TimeInForce.PutInQueue;

			return cond == StockSharp.Micex.Native.ImmCancels.N
				       ? TimeInForce.MatchOrCancel
				       : TimeInForce.CancelBalance;
		}

		/// <summary>
		/// Inverse of the method above. Null and PutInQueue both give null, so null → PutInQueue →
		/// null and W → CancelBalance → W round-trip unchanged.
		/// </summary>
		public static StockSharp.Micex.Native.ImmCancels? ToMicex(this TimeInForce? tif)
		{
			switch (tif)
			{
				case null:
				case TimeInForce.PutInQueue:
					return null;
				case TimeInForce.MatchOrCancel:
					return StockSharp.Micex.Native.ImmCancels.N;
				case TimeInForce.CancelBalance:
					return StockSharp.Micex.Native.ImmCancels.W;
			}
			
			// Reached only for a TimeInForce value that none of the cases above names.
			throw new ArgumentOutOfRangeException();
		}

		/// <summary>
		/// Folds eight native statuses into three states, three each for Active and Done and two
		/// for Failed; any other value throws.
		/// </summary>
		public static OrderStates ToStockSharp(this StockSharp.Micex.Native.OrderStatuses status)
		{
			switch (status)
			{
				case StockSharp.Micex.Native.OrderStatuses.O:
				case StockSharp.Micex.Native.OrderStatuses.T:
				case StockSharp.Micex.Native.OrderStatuses.E:
					return OrderStates.Active;
				case StockSharp.Micex.Native.OrderStatuses.M:
				case StockSharp.Micex.Native.OrderStatuses.W:
				case StockSharp.Micex.Native.OrderStatuses.C:
					return OrderStates.Done;
				case StockSharp.Micex.Native.OrderStatuses.F:
				case StockSharp.Micex.Native.OrderStatuses.R:
					return OrderStates.Failed;
				default:
					throw new ArgumentOutOfRangeException("status");
			}
		}

		public static OrderTypes ToStockSharp(this StockSharp.Micex.Native.MktLimits type)
		{
			switch (type)
			{
				case StockSharp.Micex.Native.MktLimits.M:
					return OrderTypes.Market;
				case StockSharp.Micex.Native.MktLimits.L:
					return OrderTypes.Limit;
				case StockSharp.Micex.Native.MktLimits.C:
					return OrderTypes.Conditional;
				default:
					throw new ArgumentOutOfRangeException("type");
			}
		}

		/// <summary>
		/// Several codes share a result: S1, S2, G and H give Stock; S3–S8, C and F give Bond; S9,
		/// A, B and E give ShareFund.
		/// </summary>
		public static SecurityTypes ToStockSharp(this StockSharp.Micex.Native.SecTypes secType)
		{
			switch (secType)
			{
				case StockSharp.Micex.Native.SecTypes.I:
					return SecurityTypes.Index;
				case StockSharp.Micex.Native.SecTypes.S1:
				case StockSharp.Micex.Native.SecTypes.S2:
					return SecurityTypes.Stock;
				case StockSharp.Micex.Native.SecTypes.S3:
				case StockSharp.Micex.Native.SecTypes.S4:
				case StockSharp.Micex.Native.SecTypes.S5:
				case StockSharp.Micex.Native.SecTypes.S6:
				case StockSharp.Micex.Native.SecTypes.S7:
				case StockSharp.Micex.Native.SecTypes.S8:
				case StockSharp.Micex.Native.SecTypes.C:
					return SecurityTypes.Bond;
				case StockSharp.Micex.Native.SecTypes.S9:
				case StockSharp.Micex.Native.SecTypes.A:
				case StockSharp.Micex.Native.SecTypes.B:
					return SecurityTypes.ShareFund;
				case StockSharp.Micex.Native.SecTypes.D:
					return SecurityTypes.Adr;
				case StockSharp.Micex.Native.SecTypes.E:
					return SecurityTypes.ShareFund;
				case StockSharp.Micex.Native.SecTypes.F:
					return SecurityTypes.Bond;
				case StockSharp.Micex.Native.SecTypes.G:
				case StockSharp.Micex.Native.SecTypes.H:
					return SecurityTypes.Stock;
				default:
					throw new ArgumentOutOfRangeException("secType");
			}
		}

		/// <summary>
		/// Three codes mean Stoped and seven mean Trading; any other value throws.
		/// </summary>
		public static SecurityStates ToStockSharp(this StockSharp.Micex.Native.TradingStatuses status)
		{
			switch (status)
			{
				case StockSharp.Micex.Native.TradingStatuses.N:
				case StockSharp.Micex.Native.TradingStatuses.C:
				case StockSharp.Micex.Native.TradingStatuses.B:
					return SecurityStates.Stoped;
				case StockSharp.Micex.Native.TradingStatuses.O:
				case StockSharp.Micex.Native.TradingStatuses.F:
				case StockSharp.Micex.Native.TradingStatuses.T:
				case StockSharp.Micex.Native.TradingStatuses.L:
				case StockSharp.Micex.Native.TradingStatuses.D:
				case StockSharp.Micex.Native.TradingStatuses.I:
				case StockSharp.Micex.Native.TradingStatuses.E:
					return SecurityStates.Trading;
				default:
					throw new ArgumentOutOfRangeException("status");
			}
		}

		/// <summary>
		/// Unwraps a required nullable value. propName only fills the localized message, while the
		/// exception's parameter name is always "value".
		/// </summary>
		public static T ThrowIfNull<T>(this T? value, string propName) where T : struct
		{
			if (value == null)
				throw new ArgumentNullException("value", LocalizedStrings.Str3398Params.Put(propName));
			return value.Value;
		}

		/// <summary>
		/// Only A and S are known; anything else throws.
		/// </summary>
		public static SessionStates ToStockSharp(this Statuses status)
		{
			switch (status)
			{
				case Statuses.A:
					return SessionStates.Active;
				case Statuses.S:
					return SessionStates.Ended;
				default:
					throw new ArgumentOutOfRangeException("status");
			}
		}
	}
}
