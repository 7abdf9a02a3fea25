/*
 * Binds the native gateway library's functions to typed .NET delegates so MicexClient can call
 * them. The constructor passes the library path to NativeLibrary and then resolves every export
 * once, by the name of the property that will hold it. The full set of entry points is therefore
 * fixed before any call is made. Calls identify their session by the int passed as sessionId.
 * Results come back as int return values, out pointers, or StringBuilder buffers the caller
 * supplies.
 */
namespace StockSharp.Micex.Native
{
	using System;
	using System.Text;

	using Ecng.Interop;

	/// <summary>
	/// The gateway library's exports that MicexClient calls, each bound by its export name when the library is loaded.
	/// </summary>
	sealed class MicexApi : NativeLibrary
	{
		/// <summary>
		/// StringBuilder parameters are marshaled as writable buffers, so the caller must size them
		/// beforehand; the native side can fill no more than their capacity.
		/// </summary>
		public delegate int MicexOpenDelegate(IntPtr settings, StringBuilder error);
		/// <summary>
		/// One signature serves both MicexClose and MicexGetStatus.
		/// </summary>
		public delegate int SessionDelegate(int sessionId);
		public delegate int MicexGetServerInfoDelegate(int sessionId, out IntPtr info, out IntPtr length);
		public delegate IntPtr MicexGetVersionDelegate();
		public delegate int MicexMakeTransactionDelegate(int sessionId, string name, string parameters, StringBuilder reply);
		public delegate int MicexGetInterfaceInfoDelegate(int sessionId, int version, out IntPtr info);
		public delegate int GetTableDelegate(int sessionId, string name, string fieldsIn, int complete, out IntPtr data);
		public delegate int CloseTableDelegate(int sessionId, int tableHandle);
		public delegate int SubscribeToTableDelegate(int sessionId, int tableHandle, int subscriptionId);
		public delegate int RefreshTablesDelegate(int sessionId, out IntPtr data);
		public delegate IntPtr GetErrorInfoDelegate(int code, string language);
		public delegate int GetSnapshotRawDataDelegate(int sessionId, out IntPtr data, out IntPtr length);
		public delegate int SetSnapshotRawDataDelegate(int sessionId, IntPtr data, int length, StringBuilder error);

		public MicexApi(string dllPath)
			: base(dllPath)
		{
			// nameof yields the property name, and that name is also the export looked up, so
			// renaming a property changes which native function is bound.
			MicexOpen = GetHandler<MicexOpenDelegate>(nameof(MicexOpen));
			MicexClose = GetHandler<SessionDelegate>(nameof(MicexClose));
			MicexGetStatus = GetHandler<SessionDelegate>(nameof(MicexGetStatus));
			MicexGetServerInfo = GetHandler<MicexGetServerInfoDelegate>(nameof(MicexGetServerInfo));
			MicexGetVersion = GetHandler<MicexGetVersionDelegate>(nameof(MicexGetVersion));
			MicexMakeTransaction = GetHandler<MicexMakeTransactionDelegate>(nameof(MicexMakeTransaction));
			MicexGetInterfaceInfo = GetHandler<MicexGetInterfaceInfoDelegate>(nameof(MicexGetInterfaceInfo));
			GetTable = GetHandler<GetTableDelegate>(nameof(GetTable));
			CloseTable = GetHandler<CloseTableDelegate>(nameof(CloseTable));
			SubscribeToTable = GetHandler<SubscribeToTableDelegate>(nameof(SubscribeToTable));
			RefreshTables = GetHandler<RefreshTablesDelegate>(nameof(RefreshTables));
			GetErrorInfo = GetHandler<GetErrorInfoDelegate>(nameof(GetErrorInfo));
			GetSnapshotRawData = GetHandler<GetSnapshotRawDataDelegate>(nameof(GetSnapshotRawData));
			SetSnapshotRawData = GetHandler<SetSnapshotRawDataDelegate>(nameof(SetSnapshotRawData));
		}

		/// <summary>
		/// Get-only: each delegate is set once in the constructor and never replaced.
		/// </summary>
		public MicexOpenDelegate MicexOpen { get; }
		public SessionDelegate MicexClose { get; }
		public SessionDelegate MicexGetStatus { get; }
		public MicexGetServerInfoDelegate MicexGetServerInfo { get; }
		public MicexGetVersionDelegate MicexGetVersion { get; }
		public MicexMakeTransactionDelegate MicexMakeTransaction { get; }
		public MicexGetInterfaceInfoDelegate MicexGetInterfaceInfo { get; }
		public GetTableDelegate GetTable { get; }
		public CloseTableDelegate CloseTable { get; }
		public SubscribeToTableDelegate SubscribeToTable { get; }
		public RefreshTablesDelegate RefreshTables { get; }
		public GetErrorInfoDelegate GetErrorInfo { get; }
		public GetSnapshotRawDataDelegate GetSnapshotRawData { get; }
		public SetSnapshotRawDataDelegate SetSnapshotRawData { get; }
	}
}
