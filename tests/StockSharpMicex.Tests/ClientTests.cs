/*
 * Tests drive a MicexClient against the in-process Gateway assembly over a loopback bridge
 * endpoint. Each test names its own server, so the market state it reads back through
 * Gateway.GetMarket is not shared with other tests. Tables follow an open, read, add-callback,
 * refresh, close order: the first tuple item is the handle that later calls take, and the second
 * holds the rows read at once. Transactions either return the gateway's reply text or throw
 * ApiException with an error code and the gateway's message.
 */
namespace StockSharpMicex.Tests
{
	using System;
	using System.Linq;
	using System.Net;

	using Ecng.Common;

	using MicexGateway;

	using StockSharp.Micex;
	using StockSharp.Micex.Native;
	using StockSharp.Micex.Native.Tables;
	using StockSharp.Micex.Native.Transactions;

	using Xunit;

	public class ClientTests
	{
		/// <summary>A client of the gateway stand-in on a trading server of the caller's own.</summary>
		internal static MicexClient Connect(string server, string srvInterface)
		{
			// The gateway is loaded from the file of the assembly that holds Gateway; the user,
			// password and single TQBR board are what the server-info checks expect back.
			var client = new MicexClient(typeof(Gateway).Assembly.Location, false, ConnectionTypes.Bridge, new[] { new IPEndPoint(IPAddress.Loopback, 15005) },
				null, server, "trader", "secret".To<System.Security.SecureString>(), srvInterface, null, CompressionLevels.None, new[] { "TQBR" }, null, "Russian");
			client.Connect();
			return client;
		}

		[Fact]
		public void ConnectReadsServerInfoVersionAndStructure()
		{
			// Today is taken before connecting, so the event-date check also passes if midnight
			// falls during the connect; that is why the next day is accepted too.
			var today = DateTime.Today;
			var client = Connect(nameof(ConnectReadsServerInfoVersionAndStructure), "SMA");

			Assert.True(client.IsConnected);
			var info = client.ServerInfo;
			// The test name is 41 characters long, and the server name comes back cut to its first
			// 33.
			Assert.Equal(nameof(ConnectReadsServerInfoVersionAndStructure).Substring(0, 33), info.MicexServerName);
			Assert.Equal(new Version(1, 0, 0), info.Version);
			Assert.Equal(new TimeSpan(10, 0, 0), info.StartTime);
			Assert.Equal(new TimeSpan(18, 45, 0), info.StopTime);
			Assert.Contains(info.EventDate, new[] { today, today.AddDays(1) });
			Assert.Equal("TQBR", info.BoardsSelected);
			Assert.Equal("trader", info.UserId);
			Assert.Equal(IPAddress.Loopback, info.ServerIp);
			Assert.StartsWith("MicexGateway", client.Version);

			var orders = client.Structure.Tables.Single(t => t.Name == "ORDERS");
			Assert.Equal("ORDERNO", orders.FieldsOut[0].Name);
			Assert.Equal(12, orders.FieldsOut[0].Size);
			Assert.Equal("BuySell", orders.FieldsOut.Single(f => f.Name == "BUYSELL").Enum.Name);
			Assert.Equal("SMA", client.Structure.Interface);
			Assert.Contains(client.Structure.Transactions, t => t.Name == "WdOrders");

			client.Disconnect();
			Assert.False(client.IsConnected);
		}

		[Fact]
		public void WrongLoginIsRefusedWithTheGatewaysText()
		{
			var client = new MicexClient(typeof(Gateway).Assembly.Location, false, ConnectionTypes.Bridge, new[] { new IPEndPoint(IPAddress.Loopback, 15005) },
				null, "S", "trader", new System.Security.SecureString(), "SMA", null, CompressionLevels.None, new string[0], null, "Russian");

			// An empty password and no boards are passed, and Connect throws rather than returning
			// a client.
			var error = Assert.Throws<ApiException>(() => client.Connect());
			Assert.Equal(ApiErrorCodes.NotLoggedIn, error.ErrorCode);
			Assert.Contains("Login and password are required.", error.Message);
		}

		[Fact]
		public void TablesOpenReadRefreshAndClose()
		{
			var client = Connect(nameof(TablesOpenReadRefreshAndClose), "SMA");

			var securities = client.OpenSecuritiesTable("STCK", "TQBR");
			var sber = client.ReadSecuritiesTable(securities.Item2).Single(s => s.Seccode == "SBER");
			Assert.Equal(2, sber.Decimals);
			Assert.Equal(10, sber.Lotsize);
			Assert.Equal(25050m, sber.Last);
			Assert.Equal("RU0009029540", sber.Isin);

			Assert.Equal("STCK", client.ReadBoardsTable(client.OpenBoardsTable().Item2).Single().Marketid);
			Assert.Equal(1000000m, client.ReadPositionsTable(client.OpenPositionsTable().Item2).Single().Currentpos);

			var book = client.OpenExtOrderbookTable("TQBR", "SBER", null);
			// Bids come first, best to worst (25040, 25030), then the asks (25060, 25070).
			Assert.Equal(new[] { 25040m, 25030m, 25060m, 25070m }, client.ReadExtOrderbookTable(book.Item2).Select(q => q.Price.Value));

			var orders = client.OpenOrdersTable();
			Assert.Empty(client.ReadOrdersTable(orders.Item2));
			var trades = client.OpenTradesTable();
			Assert.Empty(client.ReadTradesTable(trades.Item2));

			// The orders and trades tables were opened and read empty before this market buy of 3,
			// so its order and trade can only arrive through the refresh.
			client.ExecuteTransaction(new Order { Account = "L01-00000F00", Buysell = BuySells.B, Mktlimit = MktLimits.M, Secboard = "TQBR", Seccode = "SBER", Quantity = 3, Extref = "7" }, 2);

			Orders[] newOrders = null;
			Trades[] newTrades = null;
			// Callbacks are registered on the handles (Item1), and RefreshTables calls them with
			// the new rows; both arrays stay null if no callback runs.
			client.AddOrdersTable(orders.Item1, rows => newOrders = rows.ToArray());
			client.AddTradesTable(trades.Item1, rows => newTrades = rows.ToArray());
			client.RefreshTables();

			Assert.Equal(OrderStatuses.M, newOrders.Single().Status);
			Assert.Equal(0, newOrders.Single().Balance);
			Assert.Equal("7", newOrders.Single().Extref);
			// The buy fills at the best ask, 25060, for all 3, which leaves balance 0 and status
			// M.
			Assert.Equal(25060m, newTrades.Single().Price);
			Assert.Equal(3, newTrades.Single().Quantity);

			client.CloseTable(orders.Item1);
			// Once closed, the handle is refused with InvalidHandle, so CloseTable has to come
			// after the last Add on it.
			Assert.Equal(ApiErrorCodes.InvalidHandle, Assert.Throws<ApiException>(() => client.AddOrdersTable(orders.Item1, rows => { })).ErrorCode);
			client.Disconnect();
		}

		[Fact]
		public void TransactionsExecuteWithTheirReplies()
		{
			var server = nameof(TransactionsExecuteWithTheirReplies);
			// The three clients share one server, so order numbers, trade numbers and the recorded
			// transaction list carry on across them.
			var ordering = Connect(server, "SMA");

			Assert.Equal("Order 1 placed.", ordering.ExecuteTransaction(new Order { Account = "L01-00000F00", Buysell = BuySells.B, Mktlimit = MktLimits.L, Secboard = "TQBR", Seccode = "SBER", Price = 249.5m, Quantity = 1, Extref = "1" }, 2));
			Assert.Equal("Order 2 placed.", ordering.ExecuteTransaction(new Order { Account = "L01-00000F00", Buysell = BuySells.S, Mktlimit = MktLimits.L, Secboard = "TQBR", Seccode = "GAZP", Price = 161m, Quantity = 2 }, 2));
			Assert.Equal("Order 3 filled, trade 1.", ordering.ExecuteTransaction(new Order { Account = "L01-00000F00", Buysell = BuySells.S, Mktlimit = MktLimits.L, Secboard = "TQBR", Seccode = "SBER", Price = 250m, Quantity = 1 }, 2));
			// Transactions[0] holds the first order's fields: 249.5 at 2 decimals becomes 24950,
			// zero-padded to 9 characters.
			Assert.Equal("000024950", Gateway.GetMarket(server).Transactions[0].Value["PRICE"]);

			var amending = Connect(server, MicexInterfaces.FORTS);
			Assert.Equal("Order 1 amended.", amending.ExecuteTransaction(new OrderAmend { Orderno = 1, Account = "L01-00000F00", Buysell = BuySells.B, Secboard = "TQBR", Seccode = "SBER", Price = 249.8m, Quantity = 5 }, 2));
			// Index 3 is the amend, which follows the three orders; 249.8 becomes 000024980 the
			// same way.
			Assert.Equal("000024980", Gateway.GetMarket(server).Transactions[3].Value["PRICE"]);

			var withdrawing = Connect(server, "LIMIT");
			Assert.Equal("Order 1 withdrawn.", withdrawing.ExecuteTransaction(new WdOrderByNumber { Orderno = 1 }));
			var rejected = Assert.Throws<ApiException>(() => withdrawing.ExecuteTransaction(new WdOrderByNumber { Orderno = 1 }));
			Assert.Equal(ApiErrorCodes.TransactionRejected, rejected.ErrorCode);
			Assert.Contains("Active order 1 not found.", rejected.Message);

			// Only order 2 is still active (order 1 was withdrawn and order 3 filled), hence one
			// order withdrawn.
			Assert.Equal("1 orders withdrawn.", withdrawing.ExecuteTransaction(new WdOrders { Account = "L01-00000F00", Secboard = "", Seccode = "", Traderid = "", Firmid = "", Extref = "" }));

			// The SMA-interface client refuses this transaction type with
			// InvalidOperationException rather than ApiException, while the LIMIT-interface client
			// ran it.
			Assert.Throws<InvalidOperationException>(() => ordering.ExecuteTransaction(new WdOrderByNumber { Orderno = 2 }));
		}
	}
}
