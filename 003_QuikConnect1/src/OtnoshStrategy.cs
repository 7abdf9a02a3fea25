/*
 * Trades one security with a candle-driven long/short state machine and writes one database row
 * for each order it places. OnStarting reads slippage and volume from the main window, feeds Sma
 * with historical 15-minute closes, subscribes RecalculatePosition to the strategy's own fills so
 * the private Position field tracks net filled volume, and registers a rule that calls ind_raschet
 * when candles of the candle manager's first token finish. ind_raschet pushes the latest close
 * into Sma and ROC and then calls otnosh_raschet, which switches on the string state pos2,
 * registers limit orders priced through the best quote by proskalz, and inserts indicator values
 * through vcon. Only Sma and ROC receive values inside this class; the other indicators are only
 * read when rows are written. pos2 and Position carry state from one candle to the next, and
 * OnStopping disposes vcon and the main window's log manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

using Ecng.Collections;
using Ecng.Common;

using StockSharp.Algo;
using StockSharp.Algo.Indicators;
using StockSharp.Algo.Indicators.Trend;
using StockSharp.Algo.Indicators.Misc;
using StockSharp.Algo.Indicators.Oscillator;
using StockSharp.Algo.Candles;
using StockSharp.Algo.Strategies;
using StockSharp.BusinessEntities;

using System.Windows;
using System.Windows.Forms;
using Ecng.Serialization;
using Ecng.Xaml;
using StockSharp.Algo.Logging;
using System.Windows.Threading;

namespace QuikConnect_1
{
    class OtnoshStrategy : Strategy
    {
        decimal spread_rts;
        
        /// <summary>
        /// pos2 holds the state that otnosh_raschet switches on. It starts at "кэш" and moves
        /// between "лонг", "шорт", "ждемлонг" and "ждемшорт". Any other value matches no case, so
        /// no order is placed.
        /// </summary>
        string vremya_sdelki;
        public string pos;
        
        public string pos2;

        private static MarketDepth _RIH2;

        public decimal GoLongSignal;
        public decimal GoShortSignal;
        public decimal ExitLongSignal;
        public decimal ExitShortSignal;

        public decimal otnosh_dlya_otmenabuy;

        public decimal otnosh_dlya_otmenasell;

        public decimal sred_vol_dlya_sdelki;
        public decimal SMA_znachenie;
        public int SMA_period;

        /// <summary>
        /// Net filled volume, kept by RecalculatePosition: buys add to it and sells subtract from
        /// it. It counts only fills already reported, so an order that is still resting has no
        /// effect on it yet.
        /// </summary>
        decimal Position = 0;
        /// <summary>
        /// Source of both the warm-up history and the live candles. Its first token drives the
        /// finish rule, while ind_raschet reads through _candleToken.
        /// </summary>
        private readonly CandleManager _candleManager;
        
        private CandleToken _candleToken;
        /// <summary>
        /// proskalz is the price offset added to the best ask for buys and subtracted from the best
        /// bid for sells. vol_kontr is the entry volume. Both are parsed from the main window in
        /// OnStarting.
        /// </summary>
        public decimal proskalz;
        public decimal vol_kontr;

        public decimal atr_last;

        public decimal atr_ma;

        public decimal St_Dev_max;

        public decimal security_max;

        public decimal security_min;

        /// <summary>
        /// Close of the candle last read by ind_raschet. The "ждемлонг" and "ждемшорт" states
        /// compare it with Sma, while the other states compare the last trade price.
        /// </summary>
        public decimal candle_close;

        public enum position
        {
            bez_pozicii = 0,
            short_pos = 1,
            long_pos = 2,
            take1 = 3,
            take2 = 4,
            after_short = 5,
            after_long = 6 
        }

        public Order order_buy1 { get; set; }
        public Order order_buy01 { get; set; }
        public Order order_stop1 { get; set; }
        public Order order_stop2 { get; set; }
        public Order order_stop3 { get; set; }
        public Order order_buy2 { get; set; }
        public Order order_buy3 { get; set; }
        public Order order_sell1 { get; set; }
        public Order order_sell01 { get; set; }
        public Order order_sell2 { get; set; }
        public Order order_sell3 { get; set; }
        public Order order_take_long1 { get; set; }
        public Order order_take_long2 { get; set; }
        public Order order_take_long3 { get; set; }
        public Order order_take_short1 { get; set; }
        public Order order_take_short2 { get; set; }
        public Order order_take_short3 { get; set; }
        public Order order_takeprofit2 { get; set; }
        public Order order_takeprofit3 { get; set; }

        public Order LongOrder1 { get; set; }
        public Order LongOrder2 { get; set; }
        public Order LongOrder3 { get; set; }

        public Order ShortOrder1 { get; set; }
        public Order ShortOrder2 { get; set; }
        public Order ShortOrder3 { get; set; }

        public Order TakeOrderLong2 { get; set; }
        public Order TakeOrderLong3 { get; set; }
        public Order TakeOrderShort2 { get; set; }
        public Order TakeOrderShort3 { get; set; }


        public SimpleMovingAverage Sma { get; private set; }
        public LinearRegression LineReg { get; private set; }
        public SimpleMovingAverage LineReg_Sma { get; private set; }
        public RateOfChange ROC { get; private set; }
        public SimpleMovingAverage ROC_Sma { get; private set; }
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
        public SimpleMovingAverage LongSma { get; private set; }
        public SimpleMovingAverage ShortSma { get; private set; }

        public RateOfChange ROC_short { get; private set; }
        public RateOfChange ROC_long { get; private set; }

        public bool EnableRulesLog { get; set; }
        private readonly IndicatorManager indicatorManager;
        private readonly IndicatorToken indicatorToken;
        public decimal DiPlusMinus;
        public decimal SumPlus_SumMinus;
        /// <summary>
        /// One OleDb connection is shared by every insert in otnosh_raschet and is disposed in
        /// OnStopping. ExecuteNonQuery needs it to be open at the moment each insert runs.
        /// </summary>
        public System.Data.OleDb.OleDbConnection vcon = new System.Data.OleDb.OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=C:\\C#Programs\\БД\\Otnosh4.accdb");


        CandleToken _candleToken2;


        CandleManager _candleManager2;

        public LinearRegression LineReg_short { get; private set; }
        public LinearRegression LineReg_long { get; private set; }
        public VolumeIndicator VolInd { get; private set; }

        /// <summary>
        /// Stores the injected candle managers, token and indicators. otnosh_raschet later reads
        /// LineReg, LineReg_Sma, RSI, ATR, St_Dev and CCI from these fields for the rows it
        /// inserts.
        /// </summary>
        public OtnoshStrategy(
            CandleToken candleToken, CandleManager candleManager, CandleManager candleManager2,
            SimpleMovingAverage sma, LinearRegression linereg, SimpleMovingAverage linereg_sma,
            RelativeStrengthIndex rsi, AverageDirectionalIndex adx, RateOfChange roc, SimpleMovingAverage roc_sma,
            AverageTrueRange atr, StandardDeviation st_dev, CommodityChannelIndex cci, DiPlus diplus, Sum sumdiplus,
            DiMinus diminus, Sum sumdiminus, SimpleMovingAverage diplusminus_sma, DirectionalIndex dindex)
        {

            this._candleManager = candleManager;
            this._candleManager2 = candleManager2;
            this._candleToken = candleToken;
            this.Sma = sma;
            this.LineReg = linereg;
            this.LineReg_Sma = linereg_sma;
            this.RSI = rsi;
            this.ADX = adx;
            this.ROC = roc;
            this.ROC_Sma = roc_sma;
            this.ATR = atr;
            this.St_Dev = st_dev;
            this.CCI = cci;
            this.Diplus = diplus;
            this.Sum_Diplus = sumdiplus;
            this.Diminus = diminus;
            this.Sum_Diminus = sumdiminus;
            this.Diplusminus_Sma = diplusminus_sma;
            this.Dindex = dindex;
        }



        protected override void OnStarting()
        {

            // Starting in "кэш" means the first finished candle only checks the entry conditions
            // and cannot reach an exit branch.
            pos2 = "кэш";

            // decimal.Parse uses the current culture and throws on empty or malformed text. That
            // exception stops the start before any rule is registered.
            proskalz = decimal.Parse(MainWindow.Instance.proskalz.Text);
            vol_kontr = decimal.Parse(MainWindow.Instance.vol_lotov.Text);

            var timeFrame = TimeSpan.FromMinutes(15); // используем таймфрейм в 15 минут

            // The history request uses the 15-minute timeframe and a count argument of 300. The
            // closes are fed into Sma so it already has values before the first live candle
            // arrives.
            var candles = _candleManager.GetTimeFrameCandles(Security, timeFrame, 300);

            foreach (var candle in candles)

            {
                Sma.Process(candle.ClosePrice);
                this.AddInfoLog("Sma = {0}", Sma.LastValue);
            }

            this.AddInfoLog("Sma Последнее = {0}", Sma.LastValue);

            // Subscribing before the candle rule is added lets fills of the first orders reach
            // Position.
            NewMyTrades += RecalculatePosition;

            Security = Security; // можно записпать в конструктор и не беспокоиться о Security
            // The rule fires on the first token in _candleManager.Tokens, and each firing runs one
            // pass of ind_raschet.
            this
                .When(_candleManager.Tokens.ElementAt(0).CandlesFinished())
                .Do(ind_raschet);





        }
        /// <summary>
        /// Disposes vcon, so any insert attempted after this point fails. It then detaches the file
        /// listener and this strategy from the main window's log manager and disposes that manager.
        /// base.OnStopping runs last.
        /// </summary>
        protected override void OnStopping()
        {
            this.Rules.Remove(Security.Changed());
            vcon.Dispose();

            this.AddInfoLog("стратегия останавливается");
            MainWindow.Instance._logManager.Listeners.Remove(MainWindow.Instance._fileListener);
            MainWindow.Instance._logManager.Sources.Remove(this);
            MainWindow.Instance._logManager.Dispose();

            base.OnStopping();
        }


        private void ind_raschet()
        {

            // Reads the candle that the manager returns for _candleToken at index 1.
            var currentCandle = _candleManager.GetTimeFrameCandle(_candleToken, 1);


            // candle_close is stored before otnosh_raschet runs because the two waiting states
            // read it.
            candle_close = currentCandle.ClosePrice;

            // Sma and ROC must be updated before otnosh_raschet so that their LastValue reflects
            // this candle when the signals are checked.
            Sma.Process(currentCandle.ClosePrice);
            ROC.Process(currentCandle.ClosePrice);

            otnosh_raschet();
            
        }



        /// <summary>
        /// Applies each fill to Position by order direction. For example, a buy fill of 2 followed
        /// by a sell fill of 3 leaves Position at -1.
        /// </summary>
        private void RecalculatePosition(IEnumerable<MyTrade> trades)
        {
            foreach (var trade in trades)
            {
                if (trade.Order.Direction == OrderDirections.Buy)
                    Position += trade.Trade.Volume;
                if (trade.Order.Direction == OrderDirections.Sell)
                    Position -= trade.Trade.Volume;
            }
        }
    
        private void otnosh_raschet2()
        {

            switch(pos2)
            {
                case "лонг":

                    

                    break;

                case "шорт":

                

                    break;
            }

        }
            
        /// <summary>
        /// Runs one step of the state machine on pos2. A move out of a state usually cancels active
        /// orders, sets the new state, registers a limit order and inserts a row with a direction
        /// code. Rows from "кэш" and the waiting states use 1 and -1, a reversal to short or an
        /// exit from long uses -2, a reversal to long uses 2, and an exit from short uses 1. The
        /// window update at the end runs on every call that completes.
        /// </summary>
        private void otnosh_raschet()
        {
            switch (pos2)
            {
                case "кэш":

                    // Long entry needs ROC above zero and the last trade above Sma. The short
                    // check below is a separate if, but ROC cannot be both above and below zero,
                    // so at most one entry fires per call. With ROC at zero, or the price equal to
                    // Sma, the state stays "кэш".
                    if (ROC.LastValue > 0 && Security.LastTrade.Price > Sma.LastValue)
                    {
                        CancelActiveOrders();

                        pos2 = "лонг";

                        this.AddInfoLog(pos2);
                        this.AddInfoLog("Сигнал на покупку");


                        // The buy limit is priced above the ask. For example, an ask of 150000
                        // with proskalz 20 gives a limit of 150020.
                        order_buy1 = this.CreateOrder(OrderDirections.Buy, Security.BestAsk.Price + proskalz, vol_kontr); ;
                        order_buy1.Security = Security;
                        RegisterOrder(order_buy1);

                        
                        
                        this.AddInfoLog(PnLManager.PnL.ToString());

                        // The values are formatted straight into the SQL text without quotes. The
                        // date "dd.MM" and time "HH.mmss" strings are therefore not enclosed in
                        // quotes, and decimals are written with the invariant separator.
                        string klient_s = String.Format(CultureInfo.InvariantCulture, "insert into Rez1 (data_sdelki, vremya_sdelki, napravlenie, cena_zayavki, rezultat, SMA, LineReg, LineReg_Sma, RSI, ROC, ATR, St_Dev, CCI) Values ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}, {11}, {12})", Security.LastTrade.Time.ToString("dd.MM"), Security.LastTrade.Time.ToString("HH.mmss"), 1, order_buy1.Price.ToString(CultureInfo.InvariantCulture), PnLManager.PnL, Sma.LastValue, LineReg.LinearRegSlope.LastValue, LineReg_Sma.LastValue, RSI.LastValue, ROC.LastValue, ATR.LastValue.GetValue<decimal>(), St_Dev.LastValue, CCI.LastValue);

                        // The command runs synchronously on the rule's thread. If it throws, the
                        // rest of otnosh_raschet, including the window update, is skipped for this
                        // candle, but pos2 has already changed and the order is already
                        // registered.
                        System.Data.OleDb.OleDbCommand comm = new System.Data.OleDb.OleDbCommand(klient_s, vcon);

                        comm.ExecuteNonQuery();
                        
                    }
                    if (ROC.LastValue < 0 && Security.LastTrade.Price < Sma.LastValue)
                    {
                        CancelActiveOrders();

                        pos2 = "шорт";

                        this.AddInfoLog(pos2);
                        this.AddInfoLog("Сигнал на продажу");

                        // The sell limit is priced below the bid, so a bid of 150000 with proskalz
                        // 20 gives 149980.
                        order_sell1 = this.CreateOrder(OrderDirections.Sell, Security.BestBid.Price - proskalz, vol_kontr);
                        order_sell1.Security = Security;
                        RegisterOrder(order_sell1);

                        this.AddInfoLog(PnLManager.PnL.ToString());

                        string klient_s = String.Format(CultureInfo.InvariantCulture, "insert into Rez1 (data_sdelki, vremya_sdelki, napravlenie, cena_zayavki, rezultat, SMA, LineReg, LineReg_Sma, RSI, ROC, ATR, St_Dev, CCI) Values ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}, {11}, {12})", Security.LastTrade.Time.ToString("dd.MM"), Security.LastTrade.Time.ToString("HH.mmss"), -1, order_sell1.Price.ToString(CultureInfo.InvariantCulture), PnLManager.PnL, Sma.LastValue, LineReg.LinearRegSlope.LastValue, LineReg_Sma.LastValue, RSI.LastValue, ROC.LastValue, ATR.LastValue.GetValue<decimal>(), St_Dev.LastValue, CCI.LastValue);

                        System.Data.OleDb.OleDbCommand comm = new System.Data.OleDb.OleDbCommand(klient_s, vcon);

                        comm.ExecuteNonQuery();

                    }
                    break;


                case "лонг":

                    // A long is left only when ROC turns negative and Position is not short. The
                    // last trade price then decides between reversing to short and flattening to
                    // wait.
                    if (ROC.LastValue < 0 && Position >= 0)
                    {
                        
                        if(Security.LastTrade.Price < Sma.LastValue)
                        {
                            CancelActiveOrders();

                            pos2 = "шорт";

                            this.AddInfoLog(pos2);
                            this.AddInfoLog("переворот в шорт");


                            this.AddInfoLog(PnLManager.PnL.ToString());

                            // The sell volume closes the long and opens a short of vol_kontr. With
                            // Position 1 and vol_kontr 1, it sells 2 and ends at -1 once filled.
                            order_sell1 = this.CreateOrder(OrderDirections.Sell, Security.BestBid.Price - proskalz, Position + vol_kontr);
                            order_sell1.Security = Security;
                            RegisterOrder(order_sell1);


                            string klient_s = String.Format(CultureInfo.InvariantCulture, "insert into Rez1 (data_sdelki,vremya_sdelki, napravlenie, cena_zayavki, rezultat, SMA, LineReg, LineReg_Sma, RSI, ROC, ATR, St_Dev, CCI) Values ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}, {11}, {12})", Security.LastTrade.Time.ToString("dd.MM"), Security.LastTrade.Time.ToString("HH.mmss"), -2, order_sell1.Price.ToString(CultureInfo.InvariantCulture), PnLManager.PnL, Sma.LastValue, LineReg.LinearRegSlope.LastValue, LineReg_Sma.LastValue, RSI.LastValue, ROC.LastValue, ATR.LastValue.GetValue<decimal>(), St_Dev.LastValue, CCI.LastValue);

                            System.Data.OleDb.OleDbCommand comm = new System.Data.OleDb.OleDbCommand(klient_s, vcon);

                            comm.ExecuteNonQuery();
                            
                        }

                        else
                        {
                            CancelActiveOrders();

                            // After this flattening sell the state waits in "ждемшорт" instead of
                            // returning to "кэш".
                            pos2 = "ждемшорт";
                            this.AddInfoLog(pos2);
                            this.AddInfoLog("выход в кэш");
                            this.AddInfoLog(PnLManager.PnL.ToString());


                            // Sells exactly the filled long volume, so Position moves toward zero.
                            order_sell1 = this.CreateOrder(OrderDirections.Sell, Security.BestBid.Price - proskalz, Position);
                            order_sell1.Security = Security;
                            RegisterOrder(order_sell1);


                            // This exit is recorded with -2, the same code as the reversal above.
                            string klient_s = String.Format(CultureInfo.InvariantCulture, "insert into Rez1 (data_sdelki,vremya_sdelki, napravlenie, cena_zayavki, rezultat, SMA, LineReg, LineReg_Sma, RSI, ROC, ATR, St_Dev, CCI) Values ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}, {11}, {12})", Security.LastTrade.Time.ToString("dd.MM"), Security.LastTrade.Time.ToString("HH.mmss"), -2, order_sell1.Price.ToString(CultureInfo.InvariantCulture), PnLManager.PnL, Sma.LastValue, LineReg.LinearRegSlope.LastValue, LineReg_Sma.LastValue, RSI.LastValue, ROC.LastValue, ATR.LastValue.GetValue<decimal>(), St_Dev.LastValue, CCI.LastValue);

                            System.Data.OleDb.OleDbCommand comm = new System.Data.OleDb.OleDbCommand(klient_s, vcon);

                            comm.ExecuteNonQuery();

                        }
                        
                    }
                    break;


                case "шорт":

                    // A short is left only when ROC turns positive and Position is not long. The
                    // last trade price then decides between reversing and flattening.
                    if (ROC.LastValue > 0 && Position <= 0)
                    {

                        if (Security.LastTrade.Price > Sma.LastValue)
                        {
                            CancelActiveOrders();

                            pos2 = "лонг";

                            this.AddInfoLog(pos2);
                            this.AddInfoLog("переворот в лонг");


                            this.AddInfoLog(PnLManager.PnL.ToString());

                            // Negating Position turns the short size into a buy size. With
                            // Position -1 and vol_kontr 1, it buys 2 and ends at +1.
                            order_buy1 = this.CreateOrder(OrderDirections.Buy, Security.BestAsk.Price + proskalz, Position * (-1) + vol_kontr); ;
                            order_buy1.Security = Security;
                            RegisterOrder(order_buy1);


                            string klient_s = String.Format(CultureInfo.InvariantCulture, "insert into Rez1 (data_sdelki,vremya_sdelki, napravlenie, cena_zayavki, rezultat, SMA, LineReg, LineReg_Sma, RSI, ROC, ATR, St_Dev, CCI) Values ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}, {11}, {12})", Security.LastTrade.Time.ToString("dd.MM"), Security.LastTrade.Time.ToString("HH.mmss"), 2, order_buy1.Price.ToString(CultureInfo.InvariantCulture), PnLManager.PnL, Sma.LastValue, LineReg.LinearRegSlope.LastValue, LineReg_Sma.LastValue, RSI.LastValue, ROC.LastValue, ATR.LastValue.GetValue<decimal>(), St_Dev.LastValue, CCI.LastValue);

                            System.Data.OleDb.OleDbCommand comm = new System.Data.OleDb.OleDbCommand(klient_s, vcon);

                            comm.ExecuteNonQuery();

                        }

                        else
                        {
                            CancelActiveOrders();

                            // After flattening, the state waits in "ждемлонг".
                            pos2 = "ждемлонг";
                            this.AddInfoLog(pos2);
                            this.AddInfoLog("выход в кэш");
                            this.AddInfoLog(PnLManager.PnL.ToString());


                            // Buys back exactly the filled short volume.
                            order_buy1 = this.CreateOrder(OrderDirections.Buy, Security.BestAsk.Price + proskalz, Position * (-1));
                            order_buy1.Security = Security;
                            RegisterOrder(order_buy1);

                            // This exit is recorded with 1, the same code as a fresh long entry.
                            string klient_s = String.Format(CultureInfo.InvariantCulture, "insert into Rez1 (data_sdelki, vremya_sdelki, napravlenie, cena_zayavki, rezultat, SMA, LineReg, LineReg_Sma, RSI, ROC, ATR, St_Dev, CCI) Values ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}, {11}, {12})", Security.LastTrade.Time.ToString("dd.MM"), Security.LastTrade.Time.ToString("HH.mmss"), 1, order_buy1.Price.ToString(CultureInfo.InvariantCulture), PnLManager.PnL, Sma.LastValue, LineReg.LinearRegSlope.LastValue, LineReg_Sma.LastValue, RSI.LastValue, ROC.LastValue, ATR.LastValue.GetValue<decimal>(), St_Dev.LastValue, CCI.LastValue);

                            System.Data.OleDb.OleDbCommand comm = new System.Data.OleDb.OleDbCommand(klient_s, vcon);

                            comm.ExecuteNonQuery();

                        }
                    }
                    break;


                case "ждемлонг":

                    // Re-enters long when the candle close is above Sma, with no ROC condition.
                    if (candle_close > Sma.LastValue)
                    {


                        CancelActiveOrders();

                        pos2 = "лонг";

                        this.AddInfoLog(pos2);
                        this.AddInfoLog("Сигнал на покупку");


                        order_buy1 = this.CreateOrder(OrderDirections.Buy, Security.BestAsk.Price + proskalz, vol_kontr); ;
                        order_buy1.Security = Security;
                        RegisterOrder(order_buy1);

                        this.AddInfoLog(PnLManager.PnL.ToString());


                        string klient_s = String.Format(CultureInfo.InvariantCulture, "insert into Rez1 (data_sdelki,vremya_sdelki, napravlenie, cena_zayavki, rezultat, SMA, LineReg, LineReg_Sma, RSI, ROC, ATR, St_Dev, CCI) Values ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}, {11}, {12})", Security.LastTrade.Time.ToString("dd.MM"), Security.LastTrade.Time.ToString("HH.mmss"), 1, order_buy1.Price.ToString(CultureInfo.InvariantCulture), PnLManager.PnL, Sma.LastValue, LineReg.LinearRegSlope.LastValue, LineReg_Sma.LastValue, RSI.LastValue, ROC.LastValue, ATR.LastValue.GetValue<decimal>(), St_Dev.LastValue, CCI.LastValue);

                        System.Data.OleDb.OleDbCommand comm = new System.Data.OleDb.OleDbCommand(klient_s, vcon);

                        comm.ExecuteNonQuery();

                    }

                    else
                    {
                        // If the close stays at or below Sma, a negative ROC with Position not
                        // long can open a short instead.
                        if (ROC.LastValue < 0 && Position <= 0)
                        {

                            if (Security.LastTrade.Price < Sma.LastValue)
                            {
                                CancelActiveOrders();

                                pos2 = "шорт";

                                this.AddInfoLog(pos2);
                                this.AddInfoLog("Сигнал на продажу");

                                order_sell1 = this.CreateOrder(OrderDirections.Sell, Security.BestBid.Price - proskalz, vol_kontr);
                                order_sell1.Security = Security;
                                RegisterOrder(order_sell1);

                                this.AddInfoLog(PnLManager.PnL.ToString());

                                string klient_s = String.Format(CultureInfo.InvariantCulture, "insert into Rez1 (data_sdelki,vremya_sdelki, napravlenie, cena_zayavki, rezultat, SMA, LineReg, LineReg_Sma, RSI, ROC, ATR, St_Dev, CCI) Values ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}, {11}, {12})", Security.LastTrade.Time.ToString("dd.MM"), Security.LastTrade.Time.ToString("HH.mmss"), -1, order_sell1.Price.ToString(CultureInfo.InvariantCulture), PnLManager.PnL, Sma.LastValue, LineReg.LinearRegSlope.LastValue, LineReg_Sma.LastValue, RSI.LastValue, ROC.LastValue, ATR.LastValue.GetValue<decimal>(), St_Dev.LastValue, CCI.LastValue);

                                System.Data.OleDb.OleDbCommand comm = new System.Data.OleDb.OleDbCommand(klient_s, vcon);

                                comm.ExecuteNonQuery();

                            }
                            else
                            {
                                // No order is placed here; the next candle is checked under
                                // "ждемшорт".
                                pos2 = "ждемшорт";
                            }

                        }

                    }

                    break;


                case "ждемшорт":

                    // Mirror of "ждемлонг": a candle close below Sma re-enters short with
                    // vol_kontr.
                    if (candle_close < Sma.LastValue)
                    {


                        CancelActiveOrders();

                        pos2 = "шорт";

                        this.AddInfoLog(pos2);
                        this.AddInfoLog("Сигнал на продажу");


                        order_sell1 = this.CreateOrder(OrderDirections.Sell, Security.BestBid.Price - proskalz, vol_kontr);
                        order_sell1.Security = Security;
                        RegisterOrder(order_sell1);

                        this.AddInfoLog(PnLManager.PnL.ToString());


                        string klient_s = String.Format(CultureInfo.InvariantCulture, "insert into Rez1 (data_sdelki,vremya_sdelki, napravlenie, cena_zayavki, rezultat, SMA, LineReg, LineReg_Sma, RSI, ROC, ATR, St_Dev, CCI) Values ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}, {11}, {12})", Security.LastTrade.Time.ToString("dd.MM"), Security.LastTrade.Time.ToString("HH.mmss"), -1, order_sell1.Price.ToString(CultureInfo.InvariantCulture), PnLManager.PnL, Sma.LastValue, LineReg.LinearRegSlope.LastValue, LineReg_Sma.LastValue, RSI.LastValue, ROC.LastValue, ATR.LastValue.GetValue<decimal>(), St_Dev.LastValue, CCI.LastValue);

                        System.Data.OleDb.OleDbCommand comm = new System.Data.OleDb.OleDbCommand(klient_s, vcon);

                        comm.ExecuteNonQuery();

                    }

                    else
                    {
                        if (ROC.LastValue > 0 && Position <= 0)
                        {

                            // In this branch no CancelActiveOrders call precedes the buy, so
                            // orders still active stay registered alongside it.
                            if (Security.LastTrade.Price > Sma.LastValue)
                            {

                                pos2 = "лонг";

                                this.AddInfoLog(pos2);
                                this.AddInfoLog("Сигнал на покупку");


                                order_buy1 = this.CreateOrder(OrderDirections.Buy, Security.BestAsk.Price + proskalz, vol_kontr); ;
                                order_buy1.Security = Security;
                                RegisterOrder(order_buy1);

                                this.AddInfoLog(PnLManager.PnL.ToString());

                                string klient_s = String.Format(CultureInfo.InvariantCulture, "insert into Rez1 (data_sdelki,vremya_sdelki, napravlenie, cena_zayavki, rezultat, SMA, LineReg, LineReg_Sma, RSI, ROC, ATR, St_Dev, CCI) Values ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}, {11}, {12})", Security.LastTrade.Time.ToString("dd.MM"), Security.LastTrade.Time.ToString("HH.mmss"), 1, order_buy1.Price.ToString(CultureInfo.InvariantCulture), PnLManager.PnL, Sma.LastValue, LineReg.LinearRegSlope.LastValue, LineReg_Sma.LastValue, RSI.LastValue, ROC.LastValue, ATR.LastValue.GetValue<decimal>(), St_Dev.LastValue, CCI.LastValue);

                                System.Data.OleDb.OleDbCommand comm = new System.Data.OleDb.OleDbCommand(klient_s, vcon);

                                comm.ExecuteNonQuery();

                            }
                            else
                            {
                                // No order is placed here; the next candle is checked under
                                // "ждемлонг".
                                pos2 = "ждемлонг";
                            }
                        }
                    }
                    
                    break;
            }
                // GuiAsync hands the update to the window's UI thread. The lambda reads Security,
                // Sma, ROC, pos2 and Position when it runs there, not when it is queued.
                MainWindow.Instance.GuiAsync(() =>

                {
                    MainWindow.Instance.trades_time.Text = Security.LastTrade.Time.ToString();
                    MainWindow.Instance.now_time.Text = DateTime.Now.ToString();
                    MainWindow.Instance.SMA_znachenie_form.Text = Sma.LastValue.ToString();
                    MainWindow.Instance.pos2_form.Text = pos2;
                    
                    MainWindow.Instance.ROC_form.Text = ROC.LastValue.ToString();
                    MainWindow.Instance.position_form.Text = Position.ToString();
                    
                });
            
        }


//------------------------ PRIMENIM TAKI PROFIT ----------------------------------------------

        private void OnNewOrderTrades(IEnumerable<MyTrade> trades)
        {

            // Only the trade that ElementAtFromEnd(0) returns sets the take-profit volume and
            // direction; other trades in the batch are not summed.
            decimal q = trades.ElementAtFromEnd(0).Trade.Volume;


            var direction = trades.ElementAtFromEnd(0).Trade.OrderDirection;

            if (direction == OrderDirections.Buy)
            {

                this.AddInfoLog("Выставляем тэйк на продажу");
                this.AddInfoLog(q.ToString());

                // The take for a long is priced 50 above order_buy1's price, so a buy at 150000
                // places a sell take at 150050. order_buy1 must already be set when this runs.
                order_take_long1 = this.CreateOrder(OrderDirections.Sell, order_buy1.Price + 50, q);
                order_take_long1.Security = Security;
                RegisterOrder(order_take_long1);

            }

            else
            {

                this.AddInfoLog("Выставляем тэйк на покупку");
                this.AddInfoLog(q.ToString());

                // The take for a short is priced 50 below order_sell1's price, so a sell at 150000
                // places a buy take at 149950. order_sell1 must already be set when this runs.
                order_take_short1 = this.CreateOrder(OrderDirections.Buy, order_sell1.Price - 50, q);
                order_take_short1.Security = Security;
                RegisterOrder(order_take_short1);

            }


        }
    }
}
