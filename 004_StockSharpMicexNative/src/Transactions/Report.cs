namespace StockSharp.Micex.Native.Transactions
{
	using Ecng.Common;

	/// <summary>
	/// Транзакция ежедневного обобщенного отчета.
	/// </summary>
	/// <remarks>
	/// Назначение транзакции - вывод обобщенного ежедневного отчета расчетного участника.
	/// </remarks>
	public class Report : BaseTransaction
	{
		/// <summary>
		/// Zero is a set count of records, distinct from leaving the field null.
		/// </summary>
		private int? _numtrades;

		/// <summary>
		/// Количество записей в отчете.
		/// </summary>
		public int? Numtrades
		{
			get { return _numtrades; }
			set { _numtrades = value; }
		}

		private ClearingTypes? _clearingtype;

		/// <summary>
		/// Тип расчетов.
		/// </summary>
		public ClearingTypes? Clearingtype
		{
			get { return _clearingtype; }
			set { _clearingtype = value; }
		}

		/// <summary>
		/// Together with Numtrades, this selects which part of the report is output.
		/// </summary>
		private long? _tradeno;

		/// <summary>
		/// Текущая позиция от какой сделки выводить отчет.
		/// </summary>
		public long? Tradeno
		{
			get { return _tradeno; }
			set { _tradeno = value; }
		}

		private BuySells? _buysell;

		/// <summary>
		/// Признак покупки.
		/// </summary>
		public BuySells? Buysell
		{
			get { return _buysell; }
			set { _buysell = value; }
		}

		/// <summary>
		/// Название транзакции.
		/// </summary>
		public override string Name
		{
			// The fixed transaction name does not change if the class is renamed.
			get { return "Report"; }
		}
	}
}
