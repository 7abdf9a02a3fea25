/*
 * Opens native tables and registers a read-and-handle pair for each subscribed table.
 * RefreshTables fetches one native buffer and sends each table block in it to its registered pair.
 * ReadItems parses a block: a row count, then for each row a field-index list and a byte size,
 * then either the listed fields or the whole row. CheckError turns negative native codes into
 * ApiException. The snapshot methods move raw session data in and out of a Snapshot object.
 */
namespace StockSharp.Micex.Native
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;

	using Ecng.Collections;
	using Ecng.Common;
	using Ecng.Interop;
	using Ecng.Serialization;

	using StockSharp.Localization;
	using StockSharp.Logging;
	using StockSharp.Micex.Schema;

	public partial class MicexClient : BaseLogReceiver
	{
		private Tuple<int, MicexPtrReader> GetTableHandle(string name, string fieldsIn)
		{
			IntPtr fieldsOutPtr;

			// A negative result is an error code. Only non-negative handles are recorded in
			// _openedTables.
			var tableHandle = _native.GetTable(_sessionId, name, fieldsIn, 0, out fieldsOutPtr);
			if (tableHandle >= 0)
			{
				_openedTables.Add(tableHandle);
				return Tuple.Create(tableHandle, new MicexPtrReader(fieldsOutPtr));
			}

			throw new ApiException((ApiErrorCodes)tableHandle, LocalizedStrings.Str3437Params.Put(name));
		}

		private List<T> ReadItems<T>(MicexPtrReader reader, TableDesc desc, Action<T, int, MicexPtrReader> readField, Action<T, MicexPtrReader> readFields)
			where T : new()
		{
			if (_isFirstRequest)
			{
				// Outside RefreshTables the flag is true, so two leading ints are skipped. During
				// a refresh the flag is false, so they are read as data.
				reader.GetInt();
				reader.GetInt();
			}

			var list = new List<T>();

			var rowCount = reader.GetInt();

			for (var i = 0; i < rowCount; i++)
			{
				var item = new T();
				// Holds the indices of the fields present in this row. An empty list means the
				// whole row is read by readFields.
				var isRowValidElements = new List<int>();

				var elemCount = (int)reader.GetByte();
				var rowSize = reader.GetInt();

				for (var j = 0; j < elemCount; j++)
				{
					isRowValidElements.Add((int)reader.GetByte());
				}

				var rowPtr = reader.Ptr;

				if (isRowValidElements.Count > 0)
				{
					foreach (var selectedField in isRowValidElements)
					{
						// The stored byte is an index into FieldsOut, and readField receives that
						// field's Order.
						var fieldDesc = desc.FieldsOut[selectedField];
						readField(item, fieldDesc.Order, reader);
					}
				}
				else
				{
					readFields(item, reader);
				}

				// The next row starts at the row start plus rowSize, however much the readers
				// consumed. For example, a row at offset 100 with size 40 leaves the reader at
				// 140.
				reader.Ptr = rowPtr + rowSize;

				list.Add(item);
			}

			return list;
		}

		public void CloseTable(int tableHandle)
		{
			_openedTables.Remove(tableHandle);

			CheckError(_native.CloseTable(_sessionId, tableHandle));
		}

		private void Process<T>(int tableHandle, Func<MicexPtrReader, IEnumerable<T>> read, Action<IEnumerable<T>> handle)
		{
			// The key is the current count, so keys are 0, 1, 2 in subscription order. The same
			// key is stored on the next line.
			CheckError(_native.SubscribeToTable(_sessionId, tableHandle, _messageTypeToConverter.Count));

			_messageTypeToConverter.Add(_messageTypeToConverter.Count, Tuple.Create<Func<MicexPtrReader, IEnumerable<object>>, Action<IEnumerable<object>>>(reader => read(reader).Cast<object>(), data => handle(data.Cast<T>())));
		}

		public void RefreshTables()
		{
			if (_messageTypeToConverter.Count == 0)
			{
				return;
			}

			IntPtr result;
			CheckError(_native.RefreshTables(_sessionId, out result));

			var reader = new MicexPtrReader(result);

			var size = reader.GetInt();
			var count = reader.GetInt();

			_isFirstRequest = false;

			try
			{
				for (var i = 0; i < count; i++)
				{
					var tableHandle = reader.GetInt();
					// A key read from the buffer with no registered pair throws.
					var placeholders = _messageTypeToConverter.TryGetValue(tableHandle);
					if (placeholders == null)
					{
						throw new InvalidOperationException();
					}

					placeholders.Item2(placeholders.Item1(reader));
				}
			}
			finally
			{
				// The finally block runs even if reading fails. Every pair is discarded, so tables
				// must be subscribed again through Process before the next refresh.
				_isFirstRequest = true;
				_messageTypeToConverter.Clear();
			}
		}

		private void CheckError(int code, StringBuilder message = null)
		{
			if (code >= 0)
			{
				return;
			}

			string errText;

			if (message == null)
			{
				var ptr = _native.GetErrorInfo(code, Language);
				errText = Marshaler.ToAnsi(ptr);
			}
			else
			{
				errText = message.ToString();
			}

			throw new ApiException((ApiErrorCodes)code, errText);
		}

		public Snapshot GetSnapshot()
		{
			IntPtr pSnapshot;
			IntPtr length;

			this.CheckError(_native.GetSnapshotRawData(_sessionId, out pSnapshot, out length));

			var snapshot = new Snapshot();
			snapshot.Pointer = pSnapshot;
			snapshot.Length = (int)length;

			return snapshot;
		}

		public void SetSnapshot(Snapshot snapshot)
		{
			if (snapshot == null)
			{
				throw new ArgumentNullException(nameof(snapshot));
			}

			// The native call writes its error text into this buffer, and CheckError uses that
			// text instead of calling GetErrorInfo.
			var sbError = new StringBuilder(1024);

			this.CheckError(_native.SetSnapshotRawData(_sessionId, snapshot.Pointer, snapshot.Length, sbError), sbError);
		}

		protected override void DisposeManaged()
		{
			if (_native != null)
			{
				// The session is disconnected before the native object is disposed.
				if (this.IsConnected)
					Disconnect();

				_native.Dispose();
			}

			base.DisposeManaged();
		}
	}
}
