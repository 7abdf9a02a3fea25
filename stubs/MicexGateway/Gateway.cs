// Stand-in for the MICEX gateway library: each public static method is an export the client binds by name. It keeps a
// small state per trading server named in the settings (the rows of Tables.txt), describes its interface, serves table rows in the fixed-width
// layout MicexPtrReader reads, and executes the order transactions with a reply.
namespace MicexGateway
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Runtime.InteropServices;
	using System.Text;

	public static class Gateway
	{
		internal sealed class Field
		{
			public string Name;
			public int Size;
			public char Kind; // C text, D date/time text, I integer, F decimal in the security's price units

			public string Format(string value)
			{
				value = value ?? string.Empty;
				if (value.Length > Size)
					throw new ArgumentOutOfRangeException(Name, value, "longer than " + Size);
				return Kind == 'I' || Kind == 'F' ? value.PadLeft(Size, '0') : value.PadRight(Size);
			}
		}

		internal sealed class Layout
		{
			public string Name;
			public bool IsTransaction;
			public readonly List<Field> Fields = new List<Field>();
		}

		internal sealed class Row : Dictionary<string, string>
		{
			public long Version;

			public string Get(string field) => TryGetValue(field, out var v) ? v : string.Empty;
		}

		internal sealed class Handle
		{
			public string Table;
			public Func<Row, bool> Filter;
			public long Version;
		}

		/// <summary>The state of one trading server (main.server): its rows, and the transactions it executed.</summary>
		public sealed class Market
		{
			internal readonly Dictionary<string, List<Row>> Tables = new Dictionary<string, List<Row>>();
			internal long Version, LastOrderNo, LastTradeNo;

			/// <summary>The name and the fields of every transaction executed, in order.</summary>
			public List<KeyValuePair<string, IDictionary<string, string>>> Transactions { get; } = new List<KeyValuePair<string, IDictionary<string, string>>>();
		}

		internal sealed class Session
		{
			public Market Market;
			public readonly Dictionary<int, Handle> Handles = new Dictionary<int, Handle>();
			public readonly Dictionary<int, int> Subscriptions = new Dictionary<int, int>();
			public readonly List<IntPtr> Blocks = new List<IntPtr>();
			public int LastHandle;
			public string Settings;

			public Dictionary<string, List<Row>> Tables => Market.Tables;
		}

		private static readonly List<Layout> _layouts = new List<Layout>();
		private static readonly List<string> _initialRows = new List<string>();
		private static readonly Dictionary<int, Session> _sessions = new Dictionary<int, Session>();
		private static readonly Dictionary<string, Market> _markets = new Dictionary<string, Market>();
		private static readonly IntPtr _version = Marshal.StringToHGlobalAnsi("MicexGateway stand-in 1.0");
		private static int _lastSession;

		static Gateway()
		{
			using (var reader = new StreamReader(typeof(Gateway).Assembly.GetManifestResourceStream("Tables.txt")))
			{
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					var parts = line.Split(' ');
					if (parts[0] == "TABLE" || parts[0] == "TRANSACTION")
						_layouts.Add(new Layout { Name = parts[1], IsTransaction = parts[0] == "TRANSACTION" });
					else if (parts[0] == "ROW")
						_initialRows.Add(line.Substring(4));
					else if (line.Length > 0 && line[0] != '#')
						_layouts.Last().Fields.Add(new Field { Name = parts[0], Size = int.Parse(parts[1]), Kind = parts[2][0] });
				}
			}
		}

		/// <summary>The trading server of this name, for tests that look at what the gateway received.</summary>
		public static Market GetMarket(string server)
		{
			lock (_sessions)
				return _markets.TryGetValue(server, out var m) ? m : null;
		}

		private static Layout GetLayout(string name) => _layouts.FirstOrDefault(l => l.Name == name);

		private static IntPtr Alloc(Session session, byte[] data)
		{
			var ptr = Marshal.AllocHGlobal(Math.Max(data.Length, 1));
			Marshal.Copy(data, 0, ptr, data.Length);
			session.Blocks.Add(ptr);
			return ptr;
		}

		private static void Add(Market market, string table, Row row)
		{
			row.Version = ++market.Version;
			market.Tables[table].Add(row);
		}

		private static void Change(Market market, Row row, string field, string value)
		{
			row[field] = value;
			row.Version = ++market.Version;
		}

		private static int Call(int sessionId, Func<Session, int> action)
		{
			lock (_sessions)
				return _sessions.TryGetValue(sessionId, out var session) ? action(session) : -5;
		}

		/// <summary>
		/// Logs in without any server. It checks only that main.login and main.passwd are present
		/// and non-empty, then joins or creates the in-memory Market for main.server, seeded from
		/// the ROW lines of Tables.txt. The real MICEX gateway connects to that trading server and
		/// has it check the credentials.
		/// </summary>
		public static int MicexOpen(IntPtr settings, StringBuilder error)
		{
			var text = Marshal.PtrToStringAnsi(settings);
			var values = text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Split(new[] { '=' }, 2))
				.ToDictionary(p => p[0], p => p.Length > 1 ? p[1] : string.Empty);

			if (!values.TryGetValue("main.login", out var login) || login.Length == 0 || !values.TryGetValue("main.passwd", out var password) || password.Length == 0)
			{
				error.Append("Login and password are required.");
				return -20;
			}

			lock (_sessions)
			{
				var server = values.TryGetValue("main.server", out var s) ? s : string.Empty;
				if (!_markets.TryGetValue(server, out var market))
				{
					_markets.Add(server, market = new Market());
					foreach (var layout in _layouts.Where(l => !l.IsTransaction))
						market.Tables.Add(layout.Name, new List<Row>());
					foreach (var line in _initialRows)
					{
						var i = line.IndexOf(' ');
						var row = new Row();
						foreach (var pair in line.Substring(i + 1).Split(';').Select(p => p.Split('=')))
							row[pair[0]] = pair[1];
						Add(market, line.Substring(0, i), row);
					}
				}

				_sessions.Add(++_lastSession, new Session { Settings = text, Market = market });
				return _lastSession;
			}
		}

		public static int MicexClose(int sessionId)
		{
			lock (_sessions)
			{
				if (!_sessions.TryGetValue(sessionId, out var session))
					return -5;

				session.Blocks.ForEach(Marshal.FreeHGlobal);
				_sessions.Remove(sessionId);
				return 0;
			}
		}

		/// <summary>
		/// Always 0 for an open session, whereas the real gateway reports the state of its link to
		/// the trading server.
		/// </summary>
		public static int MicexGetStatus(int sessionId) => Call(sessionId, s => 0);

		public static IntPtr MicexGetVersion() => _version;

		public static IntPtr GetErrorInfo(int code, string language)
		{
			var text = code == -5 ? "Not connected" : code == -14 ? "Invalid handle" : code == -18 ? "Transaction rejected" : code == -20 ? "Not logged in" : "Error " + code;
			return Marshal.StringToHGlobalAnsi(text);
		}

		public static int MicexGetServerInfo(int sessionId, out IntPtr info, out IntPtr length)
		{
			var ptr = IntPtr.Zero;
			var result = Call(sessionId, session =>
			{
				var data = new MemoryStream();
				var w = new BinaryWriter(data);
				var values = session.Settings.Split('\n').Select(l => l.Trim().Split(new[] { '=' }, 2)).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1]);
				var now = DateTime.Now;
				w.Write(1);
				w.Write(sessionId);
				w.Write(Encoding.ASCII.GetBytes(values["main.server"].PadRight(33).Substring(0, 33)));
				w.Write(Encoding.ASCII.GetBytes("1000" + "00"));
				w.Write(100000);
				w.Write(184500);
				w.Write(0);
				w.Write(0);
				w.Write(now.Day * 1000000 + now.Month * 10000 + now.Year);
				w.Write(Encoding.ASCII.GetBytes((values.TryGetValue("main.boards", out var boards) ? boards : string.Empty) + "\0" + values["main.login"] + "\0" + "M" + "127.0.0.1\0"));
				ptr = Alloc(session, data.ToArray());
				return 0;
			});
			info = ptr;
			length = (IntPtr)0;
			return result;
		}

		private static void WriteText(BinaryWriter w, string text)
		{
			var bytes = Encoding.Default.GetBytes(text ?? string.Empty);
			w.Write(bytes.Length);
			w.Write(bytes);
		}

		private static void WriteField(BinaryWriter w, Field f, int index, bool withDefault)
		{
			WriteText(w, f.Name);
			WriteText(w, f.Name);
			WriteText(w, string.Empty);
			w.Write(f.Size);
			w.Write(f.Kind == 'C' ? 0 : f.Kind == 'I' ? 1 : f.Kind == 'F' ? 2 : f.Size == 8 ? 4 : 5);
			w.Write(f.Kind == 'F' ? 2 : 0);
			w.Write(0);
			WriteText(w, f.Name == "BUYSELL" ? "BuySell" : string.Empty);
			if (withDefault)
				WriteText(w, string.Empty);
		}

		/// <summary>
		/// The interface: one enum (the side), every table with its output fields, every transaction with its input fields.
		/// </summary>
		public static int MicexGetInterfaceInfo(int sessionId, int version, out IntPtr info)
		{
			var ptr = IntPtr.Zero;
			var result = Call(sessionId, session =>
			{
				var data = new MemoryStream();
				var w = new BinaryWriter(data);
				WriteText(w, "IFC_STANDIN");
				WriteText(w, "Gateway stand-in interface");
				WriteText(w, "Stand-in");
				w.Write(1);
				WriteText(w, "BuySell");
				WriteText(w, "Side");
				WriteText(w, "Side");
				w.Write(1);
				w.Write(0);
				w.Write(2);
				foreach (var c in new[] { "B", "S" })
				{
					WriteText(w, c);
					WriteText(w, c);
					WriteText(w, c == "B" ? "Buy" : "Sell");
				}

				var tables = _layouts.Where(l => !l.IsTransaction).ToArray();
				w.Write(tables.Length);
				for (var i = 0; i < tables.Length; i++)
				{
					WriteText(w, tables[i].Name);
					WriteText(w, tables[i].Name);
					WriteText(w, tables[i].Name);
					w.Write(i);
					w.Write(1);
					w.Write(0);
					w.Write(tables[i].Fields.Count);
					for (var j = 0; j < tables[i].Fields.Count; j++)
						WriteField(w, tables[i].Fields[j], j, false);
				}

				var transactions = _layouts.Where(l => l.IsTransaction).ToArray();
				w.Write(transactions.Length);
				for (var i = 0; i < transactions.Length; i++)
				{
					WriteText(w, transactions[i].Name);
					WriteText(w, transactions[i].Name);
					WriteText(w, transactions[i].Name);
					w.Write(i);
					w.Write(transactions[i].Fields.Count);
					for (var j = 0; j < transactions[i].Fields.Count; j++)
						WriteField(w, transactions[i].Fields[j], j, true);
				}

				ptr = Alloc(session, data.ToArray());
				return 0;
			});
			info = ptr;
			return result;
		}

		/// <summary>
		/// The rows of the handle's table changed since it was last read: a whole row when allFields, else every field by its index.
		/// </summary>
		private static void WriteRows(BinaryWriter w, Session session, Handle handle, bool allFields)
		{
			var layout = GetLayout(handle.Table);
			var rows = session.Tables[handle.Table].Where(r => r.Version > handle.Version && handle.Filter(r)).ToArray();
			handle.Version = session.Market.Version;

			w.Write(rows.Length);
			foreach (var row in rows)
			{
				var text = Encoding.Default.GetBytes(string.Concat(layout.Fields.Select(f => f.Format(row.Get(f.Name)))));
				w.Write((byte)(allFields ? 0 : layout.Fields.Count));
				w.Write(text.Length);
				if (!allFields)
					for (var i = 0; i < layout.Fields.Count; i++)
						w.Write((byte)i);
				w.Write(text);
			}
		}

		/// <summary>
		/// Opens a table: fieldsIn filters SECURITIES by market and board (4 + 4) and EXT_ORDERBOOK by board and code (4 + 12).
		/// </summary>
		public static int GetTable(int sessionId, string name, string fieldsIn, int complete, out IntPtr data)
		{
			var ptr = IntPtr.Zero;
			var result = Call(sessionId, session =>
			{
				if (!session.Tables.ContainsKey(name))
					return -14;

				string Part(int start, int length) => fieldsIn != null && fieldsIn.Length >= start + length ? fieldsIn.Substring(start, length).Trim() : string.Empty;
				Func<Row, bool> filter = r => true;
				if (name == "SECURITIES")
					filter = r => (Part(0, 4).Length == 0 || r.Get("MARKETCODE") == Part(0, 4)) && (Part(4, 4).Length == 0 || r.Get("SECBOARD") == Part(4, 4));
				else if (name == "EXT_ORDERBOOK")
					filter = r => (Part(0, 4).Length == 0 || r.Get("SECBOARD") == Part(0, 4)) && (Part(4, 12).Length == 0 || r.Get("SECCODE") == Part(4, 12));

				var handle = new Handle { Table = name, Filter = filter };
				session.Handles.Add(++session.LastHandle, handle);

				var stream = new MemoryStream();
				var w = new BinaryWriter(stream);
				w.Write(0);
				w.Write(0);
				WriteRows(w, session, handle, true);
				ptr = Alloc(session, stream.ToArray());
				return session.LastHandle;
			});
			data = ptr;
			return result;
		}

		public static int CloseTable(int sessionId, int tableHandle) => Call(sessionId, s => s.Handles.Remove(tableHandle) ? 0 : -14);

		public static int SubscribeToTable(int sessionId, int tableHandle, int subscriptionId)
			=> Call(sessionId, s =>
			{
				if (!s.Handles.ContainsKey(tableHandle))
					return -14;
				s.Subscriptions[subscriptionId] = tableHandle;
				return 0;
			});

		/// <summary>The changed rows of every subscribed table, under its subscription id; the subscriptions end with it.</summary>
		public static int RefreshTables(int sessionId, out IntPtr data)
		{
			var ptr = IntPtr.Zero;
			var result = Call(sessionId, session =>
			{
				var stream = new MemoryStream();
				var w = new BinaryWriter(stream);
				w.Write(0);
				w.Write(session.Subscriptions.Count);
				foreach (var pair in session.Subscriptions)
				{
					w.Write(pair.Key);
					WriteRows(w, session, session.Handles[pair.Value], false);
				}
				session.Subscriptions.Clear();
				var bytes = stream.ToArray();
				BitConverter.GetBytes(bytes.Length).CopyTo(bytes, 0);
				ptr = Alloc(session, bytes);
				return 0;
			});
			data = ptr;
			return result;
		}

		/// <summary>The snapshot is the session's rows as text: table, then field=value pairs, one row a line.</summary>
		public static int GetSnapshotRawData(int sessionId, out IntPtr data, out IntPtr length)
		{
			byte[] bytes = null;
			var ptr = IntPtr.Zero;
			var result = Call(sessionId, session =>
			{
				bytes = Encoding.UTF8.GetBytes(string.Concat(session.Tables.SelectMany(t => t.Value.Select(r => t.Key + " " + string.Join(";", r.Select(p => p.Key + "=" + p.Value)) + "\n"))));
				ptr = Alloc(session, bytes);
				return 0;
			});
			data = ptr;
			length = (IntPtr)(bytes?.Length ?? 0);
			return result;
		}

		public static int SetSnapshotRawData(int sessionId, IntPtr data, int length, StringBuilder error)
			=> Call(sessionId, session =>
			{
				var bytes = new byte[length];
				Marshal.Copy(data, bytes, 0, length);
				foreach (var table in session.Tables.Values)
					table.Clear();
				foreach (var line in Encoding.UTF8.GetString(bytes).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
				{
					var i = line.IndexOf(' ');
					var row = new Row();
					foreach (var pair in line.Substring(i + 1).Split(';').Where(p => p.Length > 0).Select(p => p.Split(new[] { '=' }, 2)))
						row[pair[0]] = pair[1];
					Add(session.Market, line.Substring(0, i), row);
				}
				return 0;
			});

		/// <summary>
		/// Executes Order, OrderAmend, WdOrderByNumber and WdOrders, read by their fields' widths. A market order, or a limit
		/// order that reaches the best opposite quote, fills at that quote (else at the last price); any other limit order
		/// stays active. The reply is written to reply; a rejected transaction returns -18.
		/// </summary>
		public static int MicexMakeTransaction(int sessionId, string name, string parameters, StringBuilder reply)
			=> Call(sessionId, session =>
			{
				var layout = GetLayout(name);
				if (layout == null || !layout.IsTransaction)
				{
					reply.Append("Transaction " + name + " is not supported.");
					return -18;
				}

				var fields = new Dictionary<string, string>();
				var pos = 0;
				foreach (var f in layout.Fields)
				{
					fields[f.Name] = pos < parameters.Length ? parameters.Substring(pos, Math.Min(f.Size, parameters.Length - pos)).Trim() : string.Empty;
					pos += f.Size;
				}
				session.Market.Transactions.Add(new KeyValuePair<string, IDictionary<string, string>>(name, fields));

				var orders = session.Tables["ORDERS"];
				bool IsActive(Row o) => o.Get("STATUS") == "O";
				string Number(string v) => v.TrimStart('0').Length == 0 ? "0" : v.TrimStart('0');

				switch (name)
				{
					case "Order":
					{
						var security = session.Tables["SECURITIES"].FirstOrDefault(s => s.Get("SECBOARD") == fields["SECBOARD"] && s.Get("SECCODE") == fields["SECCODE"]);
						if (security == null)
						{
							reply.Append("Security " + fields["SECCODE"] + " not found.");
							return -18;
						}

						var order = new Row { ["ORDERNO"] = (++session.Market.LastOrderNo).ToString(), ["ORDERTIME"] = DateTime.Now.ToString("HHmmss"), ["STATUS"] = "O" };
						foreach (var f in new[] { "MKTLIMIT", "BUYSELL", "SPLITFLAG", "IMMCANCEL", "BROKERREF", "ACCOUNT", "SECBOARD", "SECCODE", "EXTREF", "CLIENTCODE", "ACTIVATIONTYPE", "ACTIVATIONTIME" })
							order[f] = fields[f];
						order["PRICE"] = Number(fields["PRICE"]);
						order["QUANTITY"] = order["BALANCE"] = Number(fields["QUANTITY"]);
						order["HIDDEN"] = Number(fields["HIDDEN"]);

						var buy = fields["BUYSELL"] == "B";
						// Matching is local. A fill takes the whole quantity at one quote and
						// leaves EXT_ORDERBOOK unchanged, and the only check is that the security
						// exists, with no price, lot or limit checks. The real exchange matches
						// against other participants' orders, consumes the quotes it fills and
						// validates orders before accepting them.
						var quote = session.Tables["EXT_ORDERBOOK"].Where(q => q.Get("SECCODE") == fields["SECCODE"] && q.Get("BUYSELL") == (buy ? "S" : "B"))
							.OrderBy(q => long.Parse(q.Get("PRICE")) * (buy ? 1 : -1)).FirstOrDefault();
						var price = long.Parse(order["PRICE"]);
						var fills = fields["MKTLIMIT"] == "M" || (quote != null && (buy ? price >= long.Parse(quote.Get("PRICE")) : price <= long.Parse(quote.Get("PRICE"))));

						Add(session.Market, "ORDERS", order);

						if (!fills)
						{
							reply.Append("Order " + order["ORDERNO"] + " placed.");
							return 0;
						}

						var tradePrice = quote?.Get("PRICE") ?? security.Get("LAST");
						order["STATUS"] = "M";
						order["BALANCE"] = "0";
						var trade = new Row { ["TRADENO"] = (++session.Market.LastTradeNo).ToString(), ["TRADETIME"] = order["ORDERTIME"], ["PRICE"] = tradePrice, ["QUANTITY"] = order["QUANTITY"] };
						foreach (var f in new[] { "ORDERNO", "BUYSELL", "BROKERREF", "ACCOUNT", "SECBOARD", "SECCODE", "EXTREF", "CLIENTCODE" })
							trade[f] = order[f];
						Add(session.Market, "TRADES", trade);
						var tick = new Row();
						foreach (var f in new[] { "TRADENO", "TRADETIME", "SECBOARD", "SECCODE", "PRICE", "QUANTITY", "BUYSELL" })
							tick[f] = trade[f];
						Add(session.Market, "ALL_TRADES", tick);
						reply.Append("Order " + order["ORDERNO"] + " filled, trade " + trade["TRADENO"] + ".");
						return 0;
					}

					case "OrderAmend":
					case "WdOrderByNumber":
					{
						var order = orders.FirstOrDefault(o => o.Get("ORDERNO") == Number(fields["ORDERNO"]) && IsActive(o));
						if (order == null)
						{
							reply.Append("Active order " + Number(fields["ORDERNO"]) + " not found.");
							return -18;
						}

						if (name == "WdOrderByNumber")
						{
							Change(session.Market, order, "STATUS", "W");
							reply.Append("Order " + order["ORDERNO"] + " withdrawn.");
							return 0;
						}

						order["PRICE"] = Number(fields["PRICE"]);
						order["QUANTITY"] = order["BALANCE"] = Number(fields["QUANTITY"]);
						order["EXTREF"] = fields["EXTREF"];
						Change(session.Market, order, "BROKERREF", fields["BROKERREF"]);
						reply.Append("Order " + order["ORDERNO"] + " amended.");
						return 0;
					}

					default:
					{
						var matched = orders.Where(o => IsActive(o) && new[] { "BUYSELL", "ACCOUNT", "SECBOARD", "SECCODE", "CLIENTCODE" }
							.All(f => fields[f].Length == 0 || o.Get(f) == fields[f])).ToArray();
						foreach (var order in matched)
							Change(session.Market, order, "STATUS", "W");
						reply.Append(matched.Length + " orders withdrawn.");
						return 0;
					}
				}
			});
	}
}
