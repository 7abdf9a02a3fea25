namespace StockSharp.Micex.Native.Tables
{
	#if NATIVE

	public class Stats
	{
		public Stats()
		{
			
		}

		private long? _session;

		public long? Session
		{
			get { return _session; }
			set { _session = value; }
		}

		private long? _teversion;

		public long? Teversion
		{
			get { return _teversion; }
			set { _teversion = value; }
		}

		private SystemIDs? _systemid;

		public SystemIDs? Systemid
		{
			get { return _systemid; }
			set { _systemid = value; }
		}

		private YesNos? _testsystem;

		public YesNos? Testsystem
		{
			get { return _testsystem; }
			set { _testsystem = value; }
		}
	}

	#endif
}
