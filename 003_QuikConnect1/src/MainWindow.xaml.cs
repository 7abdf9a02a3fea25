/*
 * Runs a WPF front end for one trading strategy in two modes: a backtest on an emulated trader fed
 * from stored history, and live trading through a QUIK terminal. StartTestBtn_Click builds the
 * emulation trader, candle managers, indicators and the OtnoshStrategy, wires the progress and
 * equity callbacks, then starts the emulation. Start_Click later points that same strategy object
 * at the live trader and the selected portfolio. ConnectBtn_Click creates the QuikTrader once,
 * looks up the RIM2 security, and feeds finished candles both into the indicator properties and to
 * the chart windows that ShowChart_Click opens. Trader and strategy events arrive off the UI
 * thread, so each control update they cause goes through GuiAsync.
 */
namespace QuikConnect_1
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Windows;
    using System.Windows.Media;

    using Ecng.Collections;
    using Ecng.Common;
    using Ecng.Serialization;
    using Ecng.Xaml;

    using StockSharp.Algo;
    using StockSharp.Algo.Candles;
    using StockSharp.Algo.Equity;
    using StockSharp.Algo.Indicators;
    using StockSharp.Algo.Indicators.Misc;
    using StockSharp.Algo.Indicators.Oscillator;
    using StockSharp.Algo.Indicators.Trend;
    using StockSharp.Algo.Logging;
    using StockSharp.Algo.Reporting;
    using StockSharp.Algo.Storages;
    using StockSharp.Algo.Strategies;
    using StockSharp.Algo.Testing;
    using StockSharp.BusinessEntities;
    using StockSharp.Quik;

    public partial class MainWindow : Window
    {
        /// <summary>
        /// Live QUIK connection; it is null until the first successful ConnectBtn_Click and is then
        /// reused for later reconnects.
        /// </summary>
        public QuikTrader Trader;
        /// <summary>
        /// Backtest trader; it is replaced on each new test run, and a non-Stopped state means a
        /// run is in progress.
        /// </summary>
        private EmulationTrader _trader;
        /// <summary>
        /// Equity curve points; the collection is created on the first test run and cleared on
        /// later runs, so the chart keeps a single curve.
        /// </summary>
        private ICollection<EquityData> _curveItems;
        /// <summary>
        /// Date of the last progress-bar update, which limits updates to one per emulated day.
        /// </summary>
        private DateTime _lastUpdateDate;
        private DateTime _startEmulationTime;
        /// <summary>
        /// Static and set once from the first securities batch that contains it; ShowChart_Click
        /// charts this security.
        /// </summary>
        private static Security _RIM2;
        private OtnoshStrategy _strategy;
        private static MarketDepth _RIM2_depth;
        private CandleManager _candleManager;
        private CandleManager _candleManager2;
        private CandleToken token;
        private CandleToken candleToken;
        private CandleToken candleToken2;
        private IndicatorManager indicatorManager;
        private IndicatorToken indicatorToken;
        public FileLogListener _fileListener;
        public Portfolio _bcs;
        private bool _isConnected;
        private bool _isDdeStarted;

        /// <summary>
        /// Set in the constructor so other code can reach the single main window.
        /// </summary>
        public static MainWindow Instance { get; private set; }
        public SimpleMovingAverage Sma { get; private set; }
        public LinearRegression LineReg { get; private set; }
        public SimpleMovingAverage LineReg_Sma { get; private set; }
        public SimpleMovingAverage ROC_Sma { get; private set; }
        public RateOfChange ROC { get; private set; }
        public AverageTrueRange ATR { get; private set; }
        public StandardDeviation St_Dev { get; private set; }
        public RelativeStrengthIndex RSI { get; private set; }
        public AverageDirectionalIndex ADX { get; private set; }
        public CommodityChannelIndex CCI { get; private set; }
        public DiPlus Diplus { get; private set; }
        public Sum Sum_Diplus { get; private set; }
        public DiMinus Diminus { get; private set; }
        public Sum Sum_Diminus { get; private set; }
        public SimpleMovingAverage Diplusminus_Sma { get; private set; }
        public DirectionalIndex Dindex { get; private set; }
        public TrueRange TrueRange { get; private set; }
        public ChaikinVolatility ChaikinVol { get; private set; }

        /// <summary>
        /// One chart window per candle token; DrawCandles routes finished candles by looking up
        /// this map.
        /// </summary>
        private readonly Dictionary<CandleToken, ChartWindow> _chartWindows = new Dictionary<CandleToken, ChartWindow>();
        public readonly LogManager _logManager = new LogManager();
        private readonly PortfoliosWindow _portfoliosWindow = new PortfoliosWindow();

        /// <summary>
        /// Initializes the controls, then sets up logging to log.txt, fills the candle-type
        /// selector, and defaults the time frame to 5 minutes.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            Instance = this;
            _logManager.Listeners.Add(new FileLogListener("log.txt"));

            EnumComboBox.SetDataSource<CandleTypes>(CandleType);
            EnumComboBox.SetSelectedValue<CandleTypes>(CandleType, CandleTypes.TimeFrame);
            // The time frame is stored as a DateTime with 5 minutes of ticks, i.e. 00:05 on day
            // one; ShowChart_Click reads it back through TimeOfDay, which gives 5 minutes.
            TimeFrame.Value = new DateTime(TimeSpan.FromMinutes(5).Ticks);

            // The portfolios window is hidden rather than closed, and OnClosing undoes this before
            // it really closes the window.
            XamlHelper.MakeHideable(_portfoliosWindow);
        }

        private void FindPath_Click(object sender, RoutedEventArgs e)
        {
            var dlg = new System.Windows.Forms.FolderBrowserDialog();
            dlg.RootFolder = Environment.SpecialFolder.MyComputer;

            // Starts the dialog at the current path when one is already typed.
            if (!quikPath.Text.IsEmpty())
                dlg.SelectedPath = quikPath.Text;

            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                quikPath.Text = dlg.SelectedPath;
            }
        }

        private void FindPathHistory_Click(object sender, RoutedEventArgs e)
        {
            var dlg = new System.Windows.Forms.FolderBrowserDialog();

            if (!HistoryPath.Text.IsEmpty())
                dlg.SelectedPath = HistoryPath.Text;

            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                HistoryPath.Text = dlg.SelectedPath;
            }
        }

        /// <summary>
        /// Toggles the backtest. While a run is active it stops the strategy and the emulator. If
        /// no run is active, it checks the history folder and builds and starts a new run.
        /// </summary>
        private void StartTestBtn_Click(object sender, RoutedEventArgs e)
        {
            if (_trader != null && _trader.State != EmulationStates.Stopped)
            {
                // The button is re-enabled only by the StateChanged handler once the emulator
                // reports Stopped, which blocks a second click while stopping.
                StartTestBtn.IsEnabled = false;
                _strategy.Stop();
                _trader.Stop();
                _logManager.Sources.Clear();
            }
            else if (HistoryPath.Text.IsEmpty() || !Directory.Exists(HistoryPath.Text))
            {
                MessageBox.Show(this, "Неправильный путь.");
            }
            else
            {
                var security = new Security
                {
                    Id = "SPFB.RTS@RTS",
                    Code = "RTS",
                    Name = "RTS",
                    MinStepSize = 5,
                    MinStepPrice = 2,
                    Exchange = Exchange.Test
                };

                var portfolio = new Portfolio
                {
                    Name = "test account",
                    BeginAmount = 1000000m
                };

                // History is read from the chosen folder through an in-memory storage layer.
                var storage = new TradingStorage(new InMemoryStorage())
                {
                    BasePath = HistoryPath.Text
                };

                var timeFrame = TimeSpan.FromMinutes(15);

                var startTime = new DateTime(2011, 1, 1);
                var stopTime = new DateTime(2011, 12, 31);

                // Emulated market time advances in 15-minute steps. DaysInMemory = 1 keeps one day
                // of history loaded at a time.
                _trader = new EmulationTrader(new[] { security }, new[] { portfolio })
                {
                    MarketTimeChangedInterval = timeFrame,
                    Storage = storage,
                    WorkingTime = Exchange.Rts.WorkingTime,
                    DaysInMemory = 1
                };

                // Order books for the test security are generated every 2 seconds of market time,
                // because stored history supplies trades only.
                _trader.DepthGenerators[security] = new TrendMarketDepthGenerator(security)
                {
                    Interval = TimeSpan.FromSeconds(2)
                };

                var candleManager = new CandleManager();
                var candleManager2 = new CandleManager();

                // Synchronous processing builds candles in step with emulated trades, so the
                // strategy sees them in market-time order.
                var source = new TradeCandleBuilderSource(_trader) { IsSyncProcess = true };
                var builder = new CandleBuilder(source);
                candleManager.Sources.Add(builder);

                ((CandleContainer)(object)candleManager.Container).MaxCandleCount = 100;
                ((CandleBuilderContainer)(object)builder.Container).MaxCandleCount = 100;
                ((CandleBuilderContainer)(object)builder.Container).MaxValueCount = 100;

                // Only ATR is registered with the indicator manager, fed by candle close prices;
                // the other indicators are passed to the strategy.
                indicatorManager = new IndicatorManager();

                candleToken = candleManager.RegisterTimeFrameCandles(security, timeFrame);

                Sma = new SimpleMovingAverage { Length = 200 };
                LineReg = new LinearRegression { Length = 100 };
                LineReg_Sma = new SimpleMovingAverage { Length = 24 };
                RSI = new RelativeStrengthIndex { Length = 100 };
                ADX = new AverageDirectionalIndex { Length = 100 };
                ROC = new RateOfChange { Length = 100 };
                ROC_Sma = new SimpleMovingAverage { Length = 24 };
                ATR = new AverageTrueRange { Length = 100 };
                St_Dev = new StandardDeviation { Length = 50 };
                CCI = new CommodityChannelIndex { Length = 100 };
                Diplus = new DiPlus { Length = 14 };
                Sum_Diplus = new Sum { Length = 14 };
                Diminus = new DiMinus { Length = 14 };
                Sum_Diminus = new Sum { Length = 14 };
                Diplusminus_Sma = new SimpleMovingAverage { Length = 14 };
                Dindex = new DirectionalIndex { Length = 14 };

                indicatorManager.RegisterIndicator(ATR, new CandleTokenIndicatorSource(candleToken, BaseCandleIndicatorSource.ByClose));

                // The strategy gets the candle token, both candle managers and every indicator.
                // Its Trader is the emulator here until Start_Click points it at the live trader.
                _strategy = new OtnoshStrategy(candleToken, candleManager, candleManager2, Sma, LineReg, LineReg_Sma, RSI, ADX, ROC, ROC_Sma, ATR, St_Dev, CCI, Diplus, Sum_Diplus, Diminus, Sum_Diminus, Diplusminus_Sma, Dindex)
                {
                    Volume = 1,
                    Portfolio = portfolio,
                    Security = security,
                    Trader = _trader
                };

                // Called before the run starts; Start_Click pairs Open with Dispose when it starts
                // and stops the strategy live.
                _strategy.vcon.Open();

                ParametersPanel.Parameters.Clear();
                // Shows the equity manager's statistics for the new strategy, replacing those of
                // any earlier run.
                ParametersPanel.Parameters.AddRange(_strategy.EquityManager.Parameters);

                if (_curveItems == null)
                    _curveItems = Curve.CreateCurve(_strategy.Name, Colors.DarkGreen);
                else
                    _curveItems.Clear();

                // Equity points arrive on the emulator's thread and are added to the curve on the
                // UI thread.
                _strategy.EquityManager.NewEquityData += data => this.GuiAsync(() => _curveItems.Add(data));

                _logManager.Sources.Add(_strategy);

                // Fires every 15 market minutes but moves the progress bar only on a new date or
                // at the end. Example: 96 steps a day give one bar update instead of 96.
                _trader.MarketTimeChanged += () =>
                {
                    if (_trader.MarketTime.Date != _lastUpdateDate || _trader.MarketTime >= stopTime)
                    {
                        _lastUpdateDate = _trader.MarketTime.Date;
                        // Progress is measured in ticks from startTime, matching the Maximum set
                        // below.
                        this.GuiAsync(() => TestingProcess.Value = (_trader.MarketTime - startTime).Ticks);
                    }
                };

                _trader.StateChanged += () =>
                {
                    if (_trader.State == EmulationStates.Stopped)
                    {
                        this.GuiAsync(() =>
                        {
                            StartTestBtn.IsEnabled = true;

                            // A full bar means the run reached stopTime, so elapsed wall-clock
                            // time is shown; otherwise the run was cancelled. WPF clamps Value to
                            // Maximum, so a market time past stopTime still counts as full.
                            if (TestingProcess.Value == TestingProcess.Maximum)
                                MessageBox.Show("Закончено за " + (DateTime.Now - _startEmulationTime));
                            else
                                MessageBox.Show("Отменено");
                        });
                    }
                    else if (_trader.State == EmulationStates.Started)
                    {
                        // The strategy starts only once the emulator reports Started, so it never
                        // runs against an idle trader.
                        _strategy.Start();
                    }
                };

                // Handlers and the progress range are set before Connect and Start so no early
                // event is missed.
                TestingProcess.Maximum = (stopTime - startTime).Ticks;
                TestingProcess.Value = 0;

                Report.IsEnabled = true;

                _startEmulationTime = DateTime.Now;

                _trader.Connect();
                _trader.StartExport();
                _trader.Start(startTime, stopTime);
            }
        }

        /// <summary>
        /// Toggles the live connection. The first connect also creates the trader, its candle
        /// manager and all event handlers. Later connects reuse them and only call Connect again.
        /// </summary>
        private void ConnectBtn_Click(object sender, RoutedEventArgs e)
        {
            if (!_isConnected)
            {
                if (quikPath.Text.IsEmpty())
                    MessageBox.Show(this, "Путь к Quik не выбран");
                else
                {
                    if (Trader == null)
                    {
                        Trader = new QuikTrader(quikPath.Text);
                        _candleManager = new CandleManager(Trader);
                        // DrawCandles sends finished candles to chart windows; the handler further
                        // down feeds the indicators.
                        _candleManager.CandlesFinished += DrawCandles;
                        Portfolios.Trader = Trader;
                        _isConnected = true;

                        Trader.ConnectionError += error => this.GuiAsync(() => MessageBox.Show(this, error.ToString()));

                        _logManager.Listeners.Add(new FileLogListener());
                        // The dated log file name is built here, but the listener is attached to
                        // logging only when Start_Click starts the strategy.
                        _fileListener = new FileLogListener("{0}_{1:00}_{2:00}.txt".Put(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day));

                        Trader.ProcessDataError += ex => Debug.WriteLine(ex);

                        Trader.Connected += () => this.GuiAsync(() => ExportDde.IsEnabled = true);

                        // The UI status fields follow the strategy only if it already existed when
                        // the trader was first created, that is after a backtest run.
                        if (_strategy != null)
                            _strategy.PropertyChanged += OnStrategyPropertyChanged;

                        // Picks the portfolio with this exact name from each new batch; a batch
                        // without it sets the selection to null.
                        Trader.NewPortfolios += portfolios => this.GuiAsync(() =>
                            Portfolios.SelectedPortfolio = portfolios.FirstOrDefault(portf => portf.Name == "SPBFUT00AAA"));

                        Trader.NewSecurities += securities =>
                        {
                            // Only the first batch that contains the code is used. It subscribes
                            // to quotes, gets the order book and registers tick candles.
                            if (_RIM2 == null)
                            {
                                _RIM2 = securities.FirstOrDefault(sec => sec.Code == "RIM2");
                                if (_RIM2 == null)
                                    return;
                                Trader.RegisterQuotes(_RIM2);
                                _RIM2_depth = Trader.GetMarketDepth(_RIM2);
                                // Registration runs on the UI thread because it reads the tick
                                // count from VolumeCtrl.
                                this.GuiAsync(() => token = _candleManager.RegisterTickCandles(_RIM2, VolumeCtrl.Text.To<int>()));
                            }
                        };

                        // This handler is attached once, together with the trader, so each finished
                        // candle is processed once.
                        _candleManager.CandlesFinished += (token2, candles) =>
                        {
                            if (!candles.IsEmpty())
                            {
                                foreach (var candle in candles)
                                {
                                    // Each close price goes into the shared Sma, LineReg_Sma and
                                    // ROC instances, the same objects built in StartTestBtn_Click.
                                    Sma.Process((DecimalIndicatorValue)candle.ClosePrice);
                                    LineReg_Sma.Process((DecimalIndicatorValue)candle.ClosePrice);
                                    ROC.Process((DecimalIndicatorValue)candle.ClosePrice);

                                    // Each update reads LastValue when the dispatcher runs it, so
                                    // the text can show a value from a later candle in the same
                                    // batch.
                                    this.GuiAsync(() => SMA2_znachenie_form.Text = Sma.LastValue.ToString());
                                    this.GuiAsync(() => ROC_form.Text = ROC.LastValue.ToString());
                                }
                            }
                        };
                    }

                    // Runs on every connect, including reconnects that reuse the existing trader.
                    Trader.Connect();

                    _isConnected = true;
                    ConnectBtn.Content = "Отключиться";
                }
            }
            else
            {
                // Disconnecting keeps the trader object and its handlers for the next connect.
                Trader.Disconnect();
                _isConnected = false;
                ConnectBtn.Content = "Подключиться";
            }
        }

        /// <summary>
        /// Toggles DDE export on the live trader and relabels the button to match _isDdeStarted.
        /// </summary>
        private void ExportDde_Click(object sender, RoutedEventArgs e)
        {
            if (_isDdeStarted)
            {
                StopDde();
                ExportDde.Content = "Экспорт DDE";
            }
            else
            {
                StartDde();
                ExportDde.Content = "Стоп DDE";
            }
        }

        private void StartDde()
        {
            Trader.StartExport();
            _isDdeStarted = true;
        }

        private void StopDde()
        {
            Trader.StopExport();
            _isDdeStarted = false;
        }

        /// <summary>
        /// Requires a strategy built by StartTestBtn_Click. When stopped, it retargets the strategy
        /// to the live trader and selected portfolio, attaches logging, resets the two position
        /// fields and starts it.
        /// </summary>
        private void Start_Click(object sender, RoutedEventArgs e)
        {
            if (_strategy.ProcessState == ProcessStates.Stopped)
            {
                _strategy.vcon.Open();
                _bcs = Portfolios.SelectedPortfolio;
                // The strategy trades on the connected trader with the selected portfolio, not on the test's.
                _strategy.Portfolio = _bcs;
                _strategy.Trader = Trader;
                Report.IsEnabled = true;
                // The dated log file listener and the strategy log source are added on each start.
                _logManager.Listeners.Add(_fileListener);
                _logManager.Sources.Add(_strategy);
                _strategy.pos = "без_позиции";
                _strategy.pos2 = "кэш";
                _strategy.Start();
                Start.Content = "Стоп";
            }
            else
            {
                // Stopping the strategy reverses the Open done on start.
                _strategy.vcon.Dispose();
                _strategy.Stop();
                Start.Content = "Старт";
            }
        }

        /// <summary>
        /// Releases the hideable portfolios window so it can close. It stops DDE export before
        /// disposing the trader, and does neither if no trader was created.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            XamlHelper.DeleteHideable(_portfoliosWindow);
            _portfoliosWindow.Close();

            if (Trader != null)
            {
                if (_isDdeStarted)
                    StopDde();

                Trader.Dispose();
            }

            base.OnClosing(e);
        }

        /// <summary>
        /// Copies state, PnL, position and latency from the strategy to labels on the UI thread;
        /// any property change refreshes all four.
        /// </summary>
        public void OnStrategyPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.GuiAsync(() =>
            {
                Status.Content = _strategy.ProcessState;
                PnL.Content = _strategy.PnLManager.PnL;
                Position.Content = _strategy.PositionManager.Position;
                Latency.Content = _strategy.LatencyManager.Latency;
            });
        }

        private void Report_Click(object sender, RoutedEventArgs e)
        {
            // Writes the strategy report to sma.xls in the working directory, and Process.Start
            // opens it with the program registered for that file type.
            new ExcelStrategyReport(_strategy, "sma.xls").Generate();
            Process.Start("sma.xls");
        }

        /// <summary>
        /// Candles for tokens without a chart window, such as the tick token registered in
        /// ConnectBtn_Click, are dropped here.
        /// </summary>
        private void DrawCandles(CandleToken token, IEnumerable<Candle> candles)
        {
            this.GuiAsync(() =>
            {
                var wnd = _chartWindows.TryGetValue(token);

                if (wnd != null)
                    wnd.Chart.Candles.AddRange(candles);
            });
        }

        private CandleTypes SelectedCandleType
        {
            // The selector is filled with all CandleTypes in the constructor, so .Value is read
            // without a null check.
            get { return EnumComboBox.GetSelectedValue<CandleTypes>(CandleType).Value; }
        }

        private void CandleTypes_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            var type = SelectedCandleType;

            TimeFrame.IsEnabled = type == CandleTypes.TimeFrame;
            PriceRange.IsEnabled = type == CandleTypes.Range;
            // Time frame enables only its own input and range enables the price range; tick and
            // volume both use VolumeCtrl.
            VolumeCtrl.IsEnabled = !TimeFrame.IsEnabled && !PriceRange.IsEnabled;
        }

        /// <summary>
        /// Registers candles of the selected type for RIM2 with the argument from the matching
        /// input, then shows the chart window for the resulting token.
        /// </summary>
        private void ShowChart_Click(object sender, RoutedEventArgs e)
        {
            var type = SelectedCandleType;
            // Uses the security found after connecting; the live candle manager must exist as
            // well.
            var security = _RIM2;

            CandleToken token;

            switch (type)
            {
                case CandleTypes.TimeFrame:
                    token = _candleManager.RegisterTimeFrameCandles(security, TimeFrame.Value.Value.TimeOfDay);
                    break;
                case CandleTypes.Tick:
                    token = _candleManager.RegisterTickCandles(security, VolumeCtrl.Text.To<int>());
                    break;
                case CandleTypes.Volume:
                    token = _candleManager.RegisterVolumeCandles(security, VolumeCtrl.Text.To<int>());
                    break;
                case CandleTypes.Range:
                    token = _candleManager.RegisterRangeCandles(security, PriceRange.Unit);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // SafeAdd creates a window only when the token has no entry yet, otherwise the
            // existing window is shown again. Its title is security code, candle type and token
            // argument.
            _chartWindows.SafeAdd(token, key =>
            {
                var wnd = new ChartWindow
                {
                    Title = "{0} {1} {2}".Put(security.Code, type, token.Arg)
                };

                XamlHelper.MakeHideable(wnd);
                return wnd;
            }).Show();
        }
    }
}
