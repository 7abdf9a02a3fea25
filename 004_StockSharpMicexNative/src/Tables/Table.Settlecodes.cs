namespace StockSharp.Micex.Native.Tables
{
	using System;

	#if NATIVE

	public class Settlecodes
	{
		public Settlecodes()
		{
			
		}

		private string _settlecode;

		public string Settlecode
		{
			get { return _settlecode; }
			set { _settlecode = value; }
		}

		private string _description;

		public string Description
		{
			get { return _description; }
			set { _description = value; }
		}

		private DateTime? _settledate;

		public DateTime? Settledate
		{
			get { return _settledate; }
			set { _settledate = value; }
		}

		private DateTime? _settledate2;

		public DateTime? Settledate2
		{
			get { return _settledate2; }
			set { _settledate2 = value; }
		}
	}

	#endif
}
