/*
 * Binds functions exported by a native library to typed delegates once, in the constructor. Each
 * is exposed as a same-named instance method that forwards its arguments and returns the native
 * result unchanged. The methods add no checks or error translation, so callers interpret every int
 * return code and IntPtr themselves. Text comes back through caller-supplied StringBuilder
 * buffers, which with standard delegate marshalling limit output to the builder's capacity.
 */
namespace StockSharp.Micex.Native
{
	using Ecng.Interop;

	using System;
	using System.Text;

	/// <summary>
	/// The file name goes to the NativeLibrary base, whose GetHandler resolves each export below.
	/// </summary>
	sealed class MicexNativeLibrary : NativeLibrary
	{
		#region Delegates

		/// <summary>
		/// Each delegate's parameter list has to match its export; nothing here checks that, so a
		/// mismatch only shows when the method is called.
		/// </summary>
		private delegate int GetMsgItemDelegate(IntPtr msg, StringBuilder val);
		/// <summary>
		/// Both results arrive as pointer-sized out values; turning them into numbers is left to
		/// the caller.
		/// </summary>
		private delegate int GetMicexListSizesDelegate(int serviceId, out IntPtr size, out IntPtr erorCode);
		private delegate IntPtr NewEquityMicexMessageDelegate();
		private delegate int CommitMicexMessageDelegate(int tid);
		private delegate IntPtr InitializeMicexMessageDelegate(int tid);
		private delegate IntPtr GetMicexPropertyDelegate(int msg, string path);
		private delegate int GetMicexMessageDelegate(int tid, out IntPtr msg);
		private delegate int GetServiceInfoDelegate(int tid, int id, out IntPtr val);
		private delegate int AddMicexTableDelegate(int tid, string path, string name, int size, out IntPtr pTableHandle);
		private delegate int SetMicexOptionDelegate(int tid, int option);
		private delegate int GetTableCountDelegate(int msg, out IntPtr pCount);
		private delegate int SetFilterValueDelegate(int filter, int path, int val);
		private delegate int FreeMicexMessageDelegate(int tid);
		private delegate int GetMicexEventInfoDelegate(int tid, out IntPtr szEventType, out IntPtr message);
		/// <summary>
		/// Unlike the other delegates, path here is an IntPtr rather than a string, so the caller
		/// supplies the native pointer.
		/// </summary>
		private delegate int SetMicexTableItemDelegate(int msg, IntPtr path, int index, StringBuilder prop);
		private delegate int GetMicexPropertyValueDelegate(int tid, string path, string prop, StringBuilder val);
		/// <summary>
		/// Carries a size parameter that the public wrapper does not expose.
		/// </summary>
		private delegate int AddGlobalMicexTableDelegate(int msg, string path, string name, int size, out IntPtr pTableHandle);
		private delegate int DisconnectServiceDelegate(int serviceId);
		private delegate int GetMicexExceptionInfoDelegate(int tid, string path, StringBuilder msg);
		private delegate int BuildRecordElementsDelegate(int tableHandler, IntPtr pRecordElements, int pNumber, out IntPtr pHandle);
		private delegate int BuildTableRecordNodeDelegate(int pRecordHandle, string name, string type, IntPtr pNode, int pActionType, out IntPtr pRecordElement);

		#endregion

		#region Handlers

		/// <summary>
		/// Set once in the constructor and never reassigned, so every wrapper call goes through the
		/// same bound export.
		/// </summary>
		private readonly GetMsgItemDelegate _getMsgItem;
		private readonly GetMicexListSizesDelegate _getMicexListSizes;
		private readonly NewEquityMicexMessageDelegate _newEquityMicexMessage;
		private readonly CommitMicexMessageDelegate _commitMicexMessage;
		private readonly InitializeMicexMessageDelegate _initializeMicexMessage;
		private readonly GetMicexPropertyDelegate _getMicexProperty;
		private readonly GetMicexMessageDelegate _getMicexMessage;
		private readonly GetServiceInfoDelegate _getServiceInfo;
		private readonly AddMicexTableDelegate _addMicexTable;
		private readonly SetMicexOptionDelegate _setMicexOption;
		private readonly GetTableCountDelegate _getTableCount;
		private readonly SetFilterValueDelegate _setFilterValue;
		private readonly FreeMicexMessageDelegate _freeMicexMessage;
		private readonly GetMicexEventInfoDelegate _getMicexEventInfo;
		private readonly SetMicexTableItemDelegate _setMicexTableItem;
		private readonly GetMicexPropertyValueDelegate _getMicexPropertyValue;
		private readonly AddGlobalMicexTableDelegate _addGlobalMicexTable;
		private readonly DisconnectServiceDelegate _disconnectService;
		private readonly GetMicexExceptionInfoDelegate _getMicexExceptionInfo;
		private readonly BuildRecordElementsDelegate _buildRecordElements;
		private readonly BuildTableRecordNodeDelegate _buildTableRecordNode;

		#endregion

		/// <summary>
		/// Resolves all twenty-one exports by their exact names. A name here has to match the
		/// export's name in the library, and the string passed to GetHandler is not checked against
		/// the delegate type.
		/// </summary>
		public MicexNativeLibrary(string fileName)
			: base(fileName)
		{
			_getMsgItem = GetHandler<GetMsgItemDelegate>("GetMsgItem");
			_getMicexListSizes = GetHandler<GetMicexListSizesDelegate>("GetMicexListSizes");
			_newEquityMicexMessage = GetHandler<NewEquityMicexMessageDelegate>("NewEquityMicexMessage");
			_commitMicexMessage = GetHandler<CommitMicexMessageDelegate>("CommitMicexMessage");
			_initializeMicexMessage = GetHandler<InitializeMicexMessageDelegate>("InitializeMicexMessage");
			_getMicexProperty = GetHandler<GetMicexPropertyDelegate>("GetMicexProperty");
			_getMicexMessage = GetHandler<GetMicexMessageDelegate>("GetMicexMessage");
			_getServiceInfo = GetHandler<GetServiceInfoDelegate>("GetServiceInfo");
			_addMicexTable = GetHandler<AddMicexTableDelegate>("AddMicexTable");
			_setMicexOption = GetHandler<SetMicexOptionDelegate>("SetMicexOption");
			_getTableCount = GetHandler<GetTableCountDelegate>("GetTableCount");
			_setFilterValue = GetHandler<SetFilterValueDelegate>("SetFilterValue");
			_freeMicexMessage = GetHandler<FreeMicexMessageDelegate>("FreeMicexMessage");
			_getMicexEventInfo = GetHandler<GetMicexEventInfoDelegate>("GetMicexEventInfo");
			_setMicexTableItem = GetHandler<SetMicexTableItemDelegate>("SetMicexTableItem");
			_getMicexPropertyValue = GetHandler<GetMicexPropertyValueDelegate>("GetMicexPropertyValue");
			_addGlobalMicexTable = GetHandler<AddGlobalMicexTableDelegate>("AddGlobalMicexTable");
			_disconnectService = GetHandler<DisconnectServiceDelegate>("DisconnectService");
			_getMicexExceptionInfo = GetHandler<GetMicexExceptionInfoDelegate>("GetMicexExceptionInfo");
			_buildRecordElements = GetHandler<BuildRecordElementsDelegate>("BuildRecordElements");
			_buildTableRecordNode = GetHandler<BuildTableRecordNodeDelegate>("BuildTableRecordNode");
		}

		/// <summary>
		/// Takes the message as an IntPtr, whereas GetMicexProperty, GetTableCount and
		/// SetMicexTableItem take an int msg.
		/// </summary>
		public int GetMsgItem(IntPtr msg, StringBuilder val)
		{
			return _getMsgItem(msg, val);
		}

		/// <summary>
		/// Both out values come straight from the native call.
		/// </summary>
		public int GetMicexListSizes(int serviceId, out IntPtr size, out IntPtr erorCode)
		{
			return _getMicexListSizes(serviceId, out size, out erorCode);
		}

		/// <summary>
		/// Takes no arguments and returns the native pointer as is.
		/// </summary>
		public IntPtr NewEquityMicexMessage()
		{
			return _newEquityMicexMessage();
		}

		public int CommitMicexMessage(int tid)
		{
			return _commitMicexMessage(tid);
		}

		public IntPtr InitializeMicexMessage(int tid)
		{
			return _initializeMicexMessage(tid);
		}

		/// <summary>
		/// path is marshalled as a managed string and the result is returned as a raw pointer.
		/// </summary>
		public IntPtr GetMicexProperty(int msg, string path)
		{
			return _getMicexProperty(msg, path);
		}

		public int GetMicexMessage(int tid, out IntPtr msg)
		{
			return _getMicexMessage(tid, out msg);
		}

		/// <summary>
		/// id selects what the library reports; the value returns through val as a pointer.
		/// </summary>
		public int GetServiceInfo(int tid, int id, out IntPtr val)
		{
			return _getServiceInfo(tid, id, out val);
		}

		/// <summary>
		/// size is passed through unchanged, in contrast to AddGlobalMicexTable.
		/// </summary>
		public int AddMicexTable(int tid, string path, string name, int size, out IntPtr pTableHandle)
		{
			return _addMicexTable(tid, path, name, size, out pTableHandle);
		}

		public int SetMicexOption(int tid, int option)
		{
			return _setMicexOption(tid, option);
		}

		public int GetTableCount(int msg, out IntPtr pCount)
		{
			return _getTableCount(msg, out pCount);
		}

		public int SetFilterValue(int filter, int path, int val)
		{
			return _setFilterValue(filter, path, val);
		}

		/// <summary>
		/// Returns the native result code without inspecting it.
		/// </summary>
		public int FreeMicexMessage(int tid)
		{
			return _freeMicexMessage(tid);
		}

		public int GetMicexEventInfo(int tid, out IntPtr szEventType, out IntPtr message)
		{
			return _getMicexEventInfo(tid, out szEventType, out message);
		}

		/// <summary>
		/// prop is a StringBuilder here, so the native side reads or fills its buffer, not an
		/// immutable string.
		/// </summary>
		public int SetMicexTableItem(int msg, IntPtr path, int index, StringBuilder prop)
		{
			return _setMicexTableItem(msg, path, index, prop);
		}

		/// <summary>
		/// val receives the property text; size the builder's capacity before the call, because
		/// output cannot exceed it.
		/// </summary>
		public int GetMicexPropertyValue(int tid, string path, string prop, StringBuilder val)
		{
			return _getMicexPropertyValue(tid, path, prop, val);
		}

		/// <summary>
		/// The caller gives no size; the wrapper always passes 0 to the export's size parameter.
		/// </summary>
		public int AddGlobalMicexTable(int msg, string path, string name, out IntPtr pTableHandle)
		{
			return _addGlobalMicexTable(msg, path, name, 0, out pTableHandle);
		}

		public int DisconnectService(int serviceId)
		{
			return _disconnectService(serviceId);
		}

		/// <summary>
		/// The exception text for path is written into msg, bounded by its capacity.
		/// </summary>
		public int GetMicexExceptionInfo(int tid, string path, StringBuilder msg)
		{
			return _getMicexExceptionInfo(tid, path, msg);
		}

		/// <summary>
		/// Forwards pRecordElements and pNumber unchanged; the returned handle is whatever the
		/// export writes to pHandle.
		/// </summary>
		public int BuildRecordElements(int tableHandler, IntPtr pRecordElements, int pNumber, out IntPtr pHandle)
		{
			return _buildRecordElements(tableHandler, pRecordElements, pNumber, out pHandle);
		}

		/// <summary>
		/// pActionType is a plain int passed through as is.
		/// </summary>
		public int BuildTableRecordNode(int pRecordHandle, string name, string type, IntPtr pNode, int pActionType, out IntPtr pRecordElement)
		{
			return _buildTableRecordNode(pRecordHandle, name, type, pNode, pActionType, out pRecordElement);
		}
	}
}
