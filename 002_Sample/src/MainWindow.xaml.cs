/*
 * A WPF window that connects a QUIK connector to the Lua FIX endpoint the user enters, shows the
 * HALS order book and runs a quoting strategy on it. ConnectClick creates Trader and wires its
 * events. NewSecurities registers HALS and hooks depth updates, and NewPortfolios collects
 * portfolios. StratagyStart_Click builds MyStrategy on the first registered depth and the last
 * received portfolio, routes its logs and order events to the depth control, and starts it.
 * Connector callbacks reach the UI through GuiAsync.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;

using Ecng.Xaml;
using StockSharp.Algo;
using StockSharp.BusinessEntities;
using StockSharp.Logging;
using StockSharp.Localization;
using StockSharp.Quik;
using StockSharp.Algo.Candles;
using StockSharp.Messages;
using Ecng.Common;
using MoreLinq;

using StockSharp.Algo.Strategies;
using StockSharp.Algo.Strategies.Quoting;
using StockSharp.BusinessEntities;
using StockSharp.Messages;
using StockSharp.Logging;
using StockSharp.Messages;
using StockSharp.Algo;

namespace Sample
{
    public partial class MainWindow
    {
        /// <summary>
        /// Stays null until Connect is clicked.
        /// </summary>
        public QuikTrader Trader;

       

        private MyStrategy _strategy;
        private readonly LogManager _logManager = new LogManager(); //logall
        private readonly LogManager _logManager2 = new LogManager(); //logstratagy

        /// <summary>
        /// Appended by NewPortfolios. The strategy uses the last entry.
        /// </summary>
        private List<Portfolio> portfolios = new List<Portfolio>();


        public MainWindow()
        {
            InitializeComponent();

            
            this._logManager.Listeners.Add(new FileLogListener("logAll.txt"));
            this._logManager2.Listeners.Add(new FileLogListener("logStratagy.txt"));
            _logManager.Listeners.Add(LogControl);
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Trader is null if Connect was never clicked.
            if (Trader != null)
                Trader.Dispose();

            base.OnClosing(e);
        }

        private void ConnectClick(object sender, RoutedEventArgs e)
        {
            // Blocks a second click from creating another Trader.
            ConnectBtn.IsEnabled = false;

            Trader = new QuikTrader
            {
                LuaFixServerAddress = Address.Text.To<EndPoint>(),
                LuaLogin = Login.Text,
                LuaPassword = Password.Password.To<System.Security.SecureString>(),
                RequestAllSecurities = true,
                LogLevel = LogLevels.Debug
            };
            // Reconnection attempts are limited to the FORTS board's working hours.
            Trader.ReConnectionSettings.WorkingTime = ExchangeBoard.Forts.WorkingTime;
            Trader.ReConnectionSettings.ConnectionSettings.Restored += () => this.GuiAsync(() => MessageBox.Show(this, LocalizedStrings.Str2958));

            Trader.ConnectionError += (error => this.GuiAsync(() => MessageBox.Show(this, error.ToString())));
            Trader.ProcessDataError += error => this.GuiAsync(() => MessageBox.Show(this, error.ToString(), "Ошибка обработки данных"));

            Trader.MarketDataSubscriptionFailed += ((security, type, error) => this.GuiAsync(() => MessageBox.Show(this, error.ToString(), LocalizedStrings.Str2956Params.Put(type, security))));


            // Each HALS security in a batch is registered for data and depth. Its current depth is
            // drawn at once, and later changes arrive through MarketDepthsChanged.
            Trader.NewSecurities += (securities => 
            {
                foreach (var _secHALS in securities)
                { if (_secHALS.Code== "HALS")
                    {
                        Trader.RegisterSecurity(_secHALS);
                        Trader.RegisterMarketDepth(_secHALS);

                        TraderOnMarketDepthsChanged(new[] {Trader.GetMarketDepth(_secHALS)});
                        Trader.MarketDepthsChanged += TraderOnMarketDepthsChanged;
                    }
                }
            });
            


            Trader.OrdersRegisterFailed +=
                fails => fails.ForEach(fail => this.GuiAsync(() => MessageBox.Show(this, fail.Error.Message, LocalizedStrings.Str2960)));
            Trader.OrdersCancelFailed +=
                fails => fails.ForEach(fail => this.GuiAsync(() => MessageBox.Show(this, fail.Error.Message, LocalizedStrings.Str2981)));
            Trader.StopOrdersRegisterFailed +=
                fails => fails.ForEach(fail => this.GuiAsync(() => MessageBox.Show(this, fail.Error.Message, LocalizedStrings.Str2960)));
            Trader.StopOrdersCancelFailed +=
                fails => fails.ForEach(fail => this.GuiAsync(() => MessageBox.Show(this, fail.Error.Message, LocalizedStrings.Str2981)));


            // Portfolios accumulate in arrival order.
            Trader.NewPortfolios += (portfol => this.portfolios.AddRange(portfol));

            // Data export starts only after the connection is established.
            Trader.Connected += Trader.StartExport;

            // The security picker reads its market data from this connector.
            SecurityPicker.MarketDataProvider = Trader;
            Trader.Connect();
        }

        private void TraderOnMarketDepthsChanged(IEnumerable<MarketDepth> depths)
        {
            // No registered depth means HALS has not arrived yet, so there is nothing to draw.
            if (!Trader.RegisteredMarketDepths.Any())
                return;

            // Only updates for the first registered security are drawn. Others are ignored.
            foreach (var depth in depths)
                if (Trader.RegisteredMarketDepths.First() == depth.Security)
                    this.GuiAsync(() => DepthControl.UpdateDepth(depth));
        }



        private void StratagyStart_Click(object sender, RoutedEventArgs e)
        {
            // Starting does nothing until a depth is registered.
            if (!Trader.RegisteredMarketDepths.Any())
                return;

            // portfolios.Last() throws if no portfolio has been received yet.
            _strategy = new MyStrategy
                {
                    Connector = Trader,
                    Security = Trader.RegisteredMarketDepths.First(),
                    Volume = 1,
                    Portfolio = portfolios.Last(),
                    LogLevel = LogLevels.Debug
                };


            // Strategy logs go to both the logAll and logStratagy files. Trader logs go only to
            // the first manager, which also feeds LogControl.
            this._logManager.Sources.Add(this._strategy);
            this._logManager2.Sources.Add(this._strategy);
            this._logManager.Sources.Add(Trader);


            // The strategy's own orders are forwarded to DepthControl so they show against the
            // book. Apply activates each rule.
            _strategy.WhenOrderChanged().Do(ord =>
            {
                this.DepthControl.ProcessChangedOrder(ord);
            }).Apply();

            _strategy.WhenOrderRegistered().Do(ord =>
            {
                this.DepthControl.ProcessNewOrder(ord);
            }).Apply();


            // Start leads to OnStarted, which creates the quoting child.
            _strategy.Start();
        }



    }
}
