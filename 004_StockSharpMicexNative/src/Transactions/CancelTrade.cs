namespace StockSharp.Micex.Native.Transactions
{
	using System;
	using System.Runtime.CompilerServices;

	using Ecng.Common;
	/// <summary>
	/// Транзакция на отмену сделки в торговой системе.
	/// </summary>
	public class CancelTrade : BaseTransaction
	{
		public CancelTrade()
		{
		}

		/// <summary>
		/// Код транзакции.
		/// </summary>
		/// <version since="3.4">3.4</version>
		public override string Name { get { return "TRADE_CANCEL"; } }

		/// <summary>
		/// Numtrades states how many rows the cancellation list holds, so it must agree with the
		/// trades actually sent.
		/// </summary>
		private System.Nullable<int> _numtrades;

		/// <summary>
		/// Количество строк в списке отменяемых сделок
		/// </summary>
		/// <version since="4.9">4.9</version>
		public System.Nullable<int> Numtrades
		{
			get { return _numtrades; }
			set { _numtrades = value; }
		}

		/// <summary>
		/// As in Ustrades, the trade number is unique only within a session, so a number from
		/// another session may name a different trade.
		/// </summary>
		private System.Nullable<long> _tradeno;

		/// <summary>
		/// Номер отменяемой сделки
		/// </summary>
		/// <version since="3.4">3.4</version>
		public System.Nullable<long> Tradeno
		{
			get { return _tradeno; }
			set { _tradeno = value; }
		}

		private System.Nullable<decimal> _compval;

		/// <summary>
		/// Compensations таблицы корректировок.
		/// </summary>
		/// <version since="4.9">4.9</version>
		public System.Nullable<decimal> Compval
		{
			get { return _compval; }
			set { _compval = value; }
		}

		/// <summary>
		/// In this transaction Buysell picks the side of the compensation entry, not a trade
		/// direction.
		/// </summary>
		private System.Nullable<BuySells> _buysell;

		/// <summary>
		/// B-правый, S-левый     Compensations таблицы корректировок.
		/// </summary>
		/// <version since="4.9">4.9</version>
		public System.Nullable<BuySells> Buysell
		{
			get { return _buysell; }
			set { _buysell = value; }
		}

		private System.Nullable<Compensations> _compbs;

		/// <summary>
		/// Сompensations таблицы корректировок.
		/// </summary>
		/// <version since="4.9">4.9</version>
		public System.Nullable<Compensations> Compbs
		{
			get { return _compbs; }
			set { _compbs = value; }
		}
	}
}
