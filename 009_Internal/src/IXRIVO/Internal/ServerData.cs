/*
 * Passes calls from .NET code to a terminal-side thread one request at a time through shared
 * fields and events. A caller picks the instance for its port with get, then calls a wrapper such
 * as iClose or OrderSend, which under FirstLock packs its arguments into an ArrayList, stores a
 * RequestClass in Request and blocks in waitResponse. The other side polls waitRequest, reads
 * Request and hands the result back through setResponse, which wakes the caller; the wrapper then
 * unboxes Response to its own return type. A separate OnQuote event and flag let one side announce
 * a new quote and learn when its handling has finished. Logon drives a login dialog through window
 * messages, using values fetched by these same calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters;
using System.Threading;
using IXRIVO.Internal.PacketTypes;

namespace IXRIVO.Internal
{
    public class ServerData
    {
        /// <summary>
        /// Registry of instances keyed by port number, shared by every thread in the process and
        /// used as its own lock object in get. Nothing here removes entries, so an instance lives
        /// as long as the process does.
        /// </summary>
        private static Dictionary<int,ServerData> Ports = new Dictionary<int,ServerData>();

        /// <summary>
        /// Returns the instance for port and creates it on first use. For example, get(5000) twice
        /// yields the same object, while get(5001) yields a separate one with its own events,
        /// request slot and timeout. Any int is accepted as a key, including zero and negative
        /// values.
        /// </summary>
        public static ServerData get(int port)
        {
            // Locking Ports makes the check and the insert one step, so two threads asking for a
            // new port at the same moment cannot both add it; Dictionary.Add would throw
            // ArgumentException on a duplicate key.
            lock (Ports)
            {
                if (!Ports.ContainsKey(port))
                    Ports.Add(port, new ServerData());
            }
            // The key is present by now, because the block above adds it when missing and nothing
            // removes entries, so this indexer does not throw KeyNotFoundException.
            return Ports[port];
        }

        /// <summary>
        /// Milliseconds that waitResponse waits for a reply before throwing "Response timeout";
        /// 25000 is 25 seconds. It is public and per instance, and it is read each time a wait
        /// starts, so a change affects the next call, not one already blocked.
        /// </summary>
        public int ResponseTimeOut = 25000;
        /// <summary>
        /// Set by waitResponse to say Request holds a new call; waitRequest polls it and resets it
        /// once seen. It starts unsignalled, so waitRequest keeps timing out until the first call
        /// arrives.
        /// </summary>
        private ManualResetEvent RequestEvent = new ManualResetEvent(false);
        /// <summary>
        /// Set by setResponse once Response is stored; waitResponse resets it before every request,
        /// so only a reply given after that point can release the caller.
        /// </summary>
        private ManualResetEvent ResponseEvent = new ManualResetEvent(false);
        /// <summary>
        /// Set by setOnQuote and consumed by waitOnQuote; as a manual-reset event it stays set
        /// until a successful waiter resets it.
        /// </summary>
        private ManualResetEvent OnQuoteEvent = new ManualResetEvent(false);
        /// <summary>
        /// The pending call, replaced by each wrapper before it signals. It is public because the
        /// terminal side reads it to learn the request type and parameters, and it keeps holding
        /// the last request after its reply has been returned.
        /// </summary>
        public RequestClass Request;
        /// <summary>
        /// Single reply slot shared by every call on this instance: cleared to null by
        /// waitResponse, filled by setResponse, then unboxed by the wrapper while FirstLock is
        /// still held.
        /// </summary>
        private Object Response;
        /// <summary>
        /// The request the terminal side took up last; setResponse drops a reply to any other, such
        /// as a late one to a call that timed out.
        /// </summary>
        private RequestClass Answering;
        private Logger Log = new Logger("Client");
        public bool OnQuoteMode = false;
        /// <summary>
        /// Backing value for OnQuoteDone; it is only consulted when Backtest is on or an OnQuote
        /// client is running.
        /// </summary>
        private bool _OnQuoteDone = false;
        /// <summary>
        /// Tells OnQuoteDone whether there is a handler to wait for; while it is false outside
        /// backtesting, OnQuoteDone reports true whatever _OnQuoteDone holds.
        /// </summary>
        public bool OnQuoteClientRunning=false;
        /// <summary>
        /// Serializes all wrappers on this instance, so only one request occupies Request and
        /// Response at a time. It belongs to the instance, so calls on different ports do not block
        /// each other.
        /// </summary>
        private Object FirstLock=new object();
        /// <summary>
        /// Shortens the waitRequest poll to 1 ms and makes OnQuoteDone honour _OnQuoteDone even
        /// when no OnQuote client is running.
        /// </summary>
        public bool Backtest=false;

        /// <summary>
        /// Builds a per-id name by prefixing id, e.g. id "7" gives "MtDotNet7"; a null id yields
        /// only the prefix, since string concatenation treats null as empty.
        /// </summary>
        public string getChannelName(string id)
        {
            return "MtDotNet" + id;
        }
        /// <summary>
        /// Same scheme with a different prefix, e.g. id "7" gives "MtDotNetPort7".
        /// </summary>
        public string getChannelPort(string id)
        {
            return "MtDotNetPort" + id;
        }
        /// <summary>
        /// Announces a new quote. The done flag is cleared before the event is set, so a waiter
        /// woken by the event never sees a done value left over from the previous quote.
        /// </summary>
        public void setOnQuote()
        {
            OnQuoteDone = false;
            OnQuoteEvent.Set();
        }
        /// <summary>
        /// Waits up to timeout ms for a quote signal and returns whether one came; a timeout of 0
        /// only tests the current state, and Timeout.Infinite (-1) waits without limit.
        /// </summary>
        public bool waitOnQuote(int timeout)
        {
            bool res = OnQuoteEvent.WaitOne(timeout, false);
            // The event is manual-reset, so without this reset every later call would return true
            // at once for the same quote.
            if (res)
                OnQuoteEvent.Reset();
            return res;
        }

        /// <summary>
        /// Reports whether handling of the last quote has finished. Example: with Backtest false
        /// and OnQuoteClientRunning false it returns true even right after setOnQuote stored false,
        /// so a caller polling it does not stall when no handler runs.
        /// </summary>
        public bool OnQuoteDone
        {
            get
            {
                if (!Backtest&&!OnQuoteClientRunning)
                    return true;
                return _OnQuoteDone;
            }
            set
            {
                // Every assignment, including the one made by setOnQuote, is written to the log at
                // debug level with its new value.
                Log.debug("OnQuoteDone "+ value);
                _OnQuoteDone = value;
            }
        }
        /// <summary>
        /// Polled by the terminal side: returns true when a call is waiting and false once the poll
        /// timeout passes, so the poller can do other work and come back. On true, Request holds
        /// the call to be answered through setResponse.
        /// </summary>
        public bool waitRequest()
        {
            // 100 ms per poll normally; backtesting drops it to 1 ms, so a waiting call is noticed
            // within about 1 ms instead of up to 100 ms.
            int timeout=100;
            if (Backtest)
                timeout = 1;
            // Returns true at once if waitResponse already set the event before this poll began,
            // since a manual-reset event stays set until reset.
            bool res = RequestEvent.WaitOne(timeout, false);
            if (res)
            {
                // Resetting here means each signal from waitResponse is taken up by one successful
                // poll rather than by every poll until the next request.
                RequestEvent.Reset();
                // Records which request is being answered, so setResponse can compare it with
                // Request when the reply arrives.
                Answering = Request;
            }
            return res;
        }
        /// <summary>
        /// The value must be stored before the event is set, so the woken client never reads a
        /// stale Response. A reply to a request that is no longer the current one is dropped.
        /// </summary>
        public void setResponse(Object obj)
        {
            // Example: call A times out, and call B replaces Request before the terminal side
            // answers A. Answering still points at A, so the late reply to A returns here without
            // touching Response or ResponseEvent, and B keeps waiting for its own reply.
            if (Answering != Request)
                return;
            Response = obj;
            ResponseEvent.Set();
        }
        /// <summary>
        /// Runs one round trip for the request already stored in Request and must be called with
        /// FirstLock held, since it clears and later reads the shared Response. It throws on a
        /// timeout or a null reply, so even void wrappers need a non-null answer.
        /// </summary>
        private void waitResponse()
        {
            // Clearing first means a null found after waking can only be a null reply, never a
            // value left over from the previous call.
            Response = null;
            // The reset comes before RequestEvent.Set: with the order swapped, a fast reply could
            // set ResponseEvent and then be wiped by the reset, leaving the caller to wait out the
            // whole timeout.
            ResponseEvent.Reset();
            // From here the terminal side may take the call up; every wrapper assigns Request
            // before calling this method, so the signal never pairs with the previous request.
            RequestEvent.Set();
            // With the default 25000 ms, no setResponse within 25 s ends the call with this
            // exception; FirstLock is released as the exception leaves the wrapper's lock
            // statement.
            if (!ResponseEvent.WaitOne(ResponseTimeOut, false))
                throw new Exception("Response timeout");
            // A null reply is reported with its own message, apart from a timeout; MarketInfo
            // matches this exact text to decide whether to retry, so changing it changes that
            // behaviour.
            if (Response == null)
                throw new Exception("Response is null");
        }

                 /// <summary>
                 /// Fetches a quote for symbol; internal, so only this assembly can call it. The
                 /// reply must be a QuoteStruct, otherwise the cast throws InvalidCastException.
                 /// </summary>
                 internal QuoteStruct GetQuote(string symbol)
            {
                lock (FirstLock)
                {
                  // A new list per call, so the parameters of one request are never shared with
                  // the next.
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
                   // Assigned before waitResponse signals, so Request already holds this call by
                   // the time waitRequest can return true for it.
                   Request=new RequestClass( RequestType.GetQuote,parameters);
                  waitResponse();
                   // Read while FirstLock is still held; once the lock is released, another call
                   // may clear Response.
                   return((QuoteStruct)Response);
                }
            }
                  /// <summary>
                  /// Parameters go out in declaration order, symbol then timeframe, and their
                  /// position in the list is all that tells them apart, so the order must match
                  /// what the terminal side reads. The reply must be a boxed int.
                  /// </summary>
                  public  int  iBars(string  symbol,  int  timeframe)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
                   Request=new RequestClass( RequestType.iBars,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         /// <summary>
         /// Each overload maps to its own request type, iBarShift here and iBarShift1 for the
         /// three-argument form, so the terminal side can tell which signature was called. time
         /// goes out as an int, unlike the DateTime that iTime returns.
         /// </summary>
         public  int  iBarShift(string  symbol,  int  timeframe,  int  time,  bool  exact)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(time);
parameters.Add(exact);
                   Request=new RequestClass( RequestType.iBarShift,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }
		 
		 /// <summary>
		 /// Same list as the four-argument form without exact, sent as iBarShift1 with three
		 /// parameters.
		 /// </summary>
		 public  int  iBarShift(string  symbol,  int  timeframe,  int  time)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(time);
                   Request=new RequestClass( RequestType.iBarShift1,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         /// <summary>
         /// Price-series wrappers like this one send symbol, timeframe and shift in that order and
         /// unbox a double; iClose("X", 0, 1) sends ["X", 0, 1].
         /// </summary>
         public  double  iClose(string  symbol,  int  timeframe,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iClose,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }
		 
		 public  double  iHigh(string  symbol,  int  timeframe,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iHigh,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }
		 
		 /// <summary>
		 /// Five-argument form. The three iHighest overloads use iHighest, iHighest1 and iHighest2
		 /// and send five, four and three parameters, each list a prefix of this one.
		 /// </summary>
		 public  int  iHighest(string  symbol,  int  timeframe,  int  type,  int  count,  int  start)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(type);
parameters.Add(count);
parameters.Add(start);
                   Request=new RequestClass( RequestType.iHighest,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }
		 
		 public  int  iHighest(string  symbol,  int  timeframe,  int  type,  int  count)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(type);
parameters.Add(count);
                   Request=new RequestClass( RequestType.iHighest1,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }
		 
		 /// <summary>
		 /// Shortest form: only symbol, timeframe and type are sent, and count and start are simply
		 /// absent from the list.
		 /// </summary>
		 public  int  iHighest(string  symbol,  int  timeframe,  int  type)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(type);
                   Request=new RequestClass( RequestType.iHighest2,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         public  double  iLow(string  symbol,  int  timeframe,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iLow,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }
		 
		 /// <summary>
		 /// Mirrors iHighest: iLowest, iLowest1 and iLowest2 carry five, four and three parameters
		 /// in the same order.
		 /// </summary>
		 public  int  iLowest(string  symbol,  int  timeframe,  int  type,  int  count,  int  start)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(type);
parameters.Add(count);
parameters.Add(start);
                   Request=new RequestClass( RequestType.iLowest,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }
		 
		 public  int  iLowest(string  symbol,  int  timeframe,  int  type,  int  count)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(type);
parameters.Add(count);
                   Request=new RequestClass( RequestType.iLowest1,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }
		 
		 public  int  iLowest(string  symbol,  int  timeframe,  int  type)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(type);
                   Request=new RequestClass( RequestType.iLowest2,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         public  double  iOpen(string  symbol,  int  timeframe,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iOpen,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         /// <summary>
         /// Returns DateTime, so the reply must be a boxed DateTime; an int reply would fail the
         /// unboxing cast with InvalidCastException.
         /// </summary>
         public  DateTime  iTime(string  symbol,  int  timeframe,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iTime,parameters);
                  waitResponse();
                   return((DateTime)Response);
                }
         }

         /// <summary>
         /// Volume is unboxed as double, so the terminal side must reply with a double even for a
         /// whole count; a boxed int or long does not unbox to double.
         /// </summary>
         public  double  iVolume(string  symbol,  int  timeframe,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iVolume,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         /// <summary>
         /// Calls without arguments still send an empty list, not null, so a reader of the
         /// parameters never meets a null list.
         /// </summary>
         public  double  Ask()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.Ask,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         /// <summary>
         /// Even a single int value costs a full round trip here, up to ResponseTimeOut, because
         /// nothing is cached on this side.
         /// </summary>
         public  int  Bars()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.Bars,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         public  double  Bid()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.Bid,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         /// <summary>
         /// Current-chart accessors such as Close take only the bar index; no symbol or timeframe
         /// is sent.
         /// </summary>
         public  double  Close(int  bar)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(bar);
                   Request=new RequestClass( RequestType.Close,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  int  Digits()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.Digits,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         public  double  High(int  bar)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(bar);
                   Request=new RequestClass( RequestType.High,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  Low(int  bar)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(bar);
                   Request=new RequestClass( RequestType.Low,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  Open(int  bar)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(bar);
                   Request=new RequestClass( RequestType.Open,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  Point()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.Point,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         /// <summary>
         /// The bar index goes out as an int, and the bar time comes back as a boxed DateTime.
         /// </summary>
         public  DateTime  Time(int  bar)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(bar);
                   Request=new RequestClass( RequestType.Time,parameters);
                  waitResponse();
                   return((DateTime)Response);
                }
         }

         public  double  Volume(int  bar)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(bar);
                   Request=new RequestClass( RequestType.Volume,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         /// <summary>
         /// Void wrapper: nothing is returned, but waitResponse still waits and throws on a null
         /// reply, so the call succeeds only when the terminal side answers with some non-null
         /// object.
         /// </summary>
         public  void  HideTestIndicators(bool  hide)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(hide);
                   Request=new RequestClass( RequestType.HideTestIndicators,parameters);
                  waitResponse();
                }
         }

         public  int  Period()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.Period,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         /// <summary>
         /// Returns the terminal side's boxed bool unchanged; nothing is cached, so each call makes
         /// a new round trip.
         /// </summary>
         public  bool  RefreshRates()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.RefreshRates,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }

         /// <summary>
         /// Unboxed as string; a null reply never gets this far because waitResponse throws first,
         /// so Symbol does not return null.
         /// </summary>
         public  string  Symbol()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.Symbol,parameters);
                  waitResponse();
                   return((string)Response);
                }
         }

         public  int  WindowBarsPerChart()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.WindowBarsPerChart,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         public  string  WindowExpertName()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.WindowExpertName,parameters);
                  waitResponse();
                   return((string)Response);
                }
         }

         public  int  WindowFind(string  name)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(name);
                   Request=new RequestClass( RequestType.WindowFind,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         public  int  WindowFirstVisibleBar()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.WindowFirstVisibleBar,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         /// <summary>
         /// Returns the handle as an int; Logon widens it into an IntPtr before walking up the
         /// window tree.
         /// </summary>
         public  int  WindowHandle(string  symbol,  int  timeframe)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
                   Request=new RequestClass( RequestType.WindowHandle,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         public  bool  WindowIsVisible(int  index)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(index);
                   Request=new RequestClass( RequestType.WindowIsVisible,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }

         /// <summary>
         /// The OnDropped accessors take no parameters and each is its own round trip, so values
         /// read one after another come from separate replies rather than one snapshot.
         /// </summary>
         public  int  WindowOnDropped()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.WindowOnDropped,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         /// <summary>
         /// WindowPriceMax and WindowPriceMin send the window index alone and unbox a double.
         /// </summary>
         public  double  WindowPriceMax(int  index)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(index);
                   Request=new RequestClass( RequestType.WindowPriceMax,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  WindowPriceMin(int  index)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(index);
                   Request=new RequestClass( RequestType.WindowPriceMin,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  WindowPriceOnDropped()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.WindowPriceOnDropped,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         /// <summary>
         /// Void and parameterless; it returns once the terminal side replies, under the same
         /// non-null reply rule as the other void wrappers.
         /// </summary>
         public  void  WindowRedraw()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.WindowRedraw,parameters);
                  waitResponse();
                }
         }

         /// <summary>
         /// Six-argument form. The four WindowScreenShot overloads send six, five, four and three
         /// parameters as WindowScreenShot through WindowScreenShot3, each starting with filename,
         /// size_x and size_y.
         /// </summary>
         public  bool  WindowScreenShot(string  filename,  int  size_x,  int  size_y,  int  start_bar,  int  chart_scale,  int  chart_mode)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(filename);
parameters.Add(size_x);
parameters.Add(size_y);
parameters.Add(start_bar);
parameters.Add(chart_scale);
parameters.Add(chart_mode);
                   Request=new RequestClass( RequestType.WindowScreenShot,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }
		 
		 public  bool  WindowScreenShot(string  filename,  int  size_x,  int  size_y,  int  start_bar,  int  chart_scale)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(filename);
parameters.Add(size_x);
parameters.Add(size_y);
parameters.Add(start_bar);
parameters.Add(chart_scale);
                   Request=new RequestClass( RequestType.WindowScreenShot1,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }
		 
		 public  bool  WindowScreenShot(string  filename,  int  size_x,  int  size_y,  int  start_bar)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(filename);
parameters.Add(size_x);
parameters.Add(size_y);
parameters.Add(start_bar);
                   Request=new RequestClass( RequestType.WindowScreenShot2,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }
		 
		 public  bool  WindowScreenShot(string  filename,  int  size_x,  int  size_y)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(filename);
parameters.Add(size_x);
parameters.Add(size_y);
                   Request=new RequestClass( RequestType.WindowScreenShot3,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }

         public  DateTime  WindowTimeOnDropped()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.WindowTimeOnDropped,parameters);
                  waitResponse();
                   return((DateTime)Response);
                }
         }

         public  int  WindowsTotal()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.WindowsTotal,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         public  int  WindowXOnDropped()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.WindowXOnDropped,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         public  int  WindowYOnDropped()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.WindowYOnDropped,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         /// <summary>
         /// Indicator wrappers from here on send symbol and timeframe first, then the indicator's
         /// own settings, and shift last; the result is unboxed as double.
         /// </summary>
         public  double  iAC(string  symbol,  int  timeframe,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iAC,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  iAD(string  symbol,  int  timeframe,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iAD,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         /// <summary>
         /// Twelve values in fixed order; swapping two int arguments at a call site still compiles
         /// but sends them to the wrong positions.
         /// </summary>
         public  double  iAlligator(string  symbol,  int  timeframe,  int  jaw_period,  int  jaw_shift,  int  teeth_period,  int  teeth_shift,  int  lips_period,  int  lips_shift,  int  ma_method,  int  applied_price,  int  mode,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(jaw_period);
parameters.Add(jaw_shift);
parameters.Add(teeth_period);
parameters.Add(teeth_shift);
parameters.Add(lips_period);
parameters.Add(lips_shift);
parameters.Add(ma_method);
parameters.Add(applied_price);
parameters.Add(mode);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iAlligator,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  iADX(string  symbol,  int  timeframe,  int  period,  int  applied_price,  int  mode,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(period);
parameters.Add(applied_price);
parameters.Add(mode);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iADX,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  iATR(string  symbol,  int  timeframe,  int  period,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(period);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iATR,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  iAO(string  symbol,  int  timeframe,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iAO,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  iBearsPower(string  symbol,  int  timeframe,  int  period,  int  applied_price,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(period);
parameters.Add(applied_price);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iBearsPower,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         /// <summary>
         /// deviation is an int here while iEnvelopes takes its deviation as a double; the boxed
         /// type sent follows the parameter type.
         /// </summary>
         public  double  iBands(string  symbol,  int  timeframe,  int  period,  int  deviation,  int  bands_shift,  int  applied_price,  int  mode,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(period);
parameters.Add(deviation);
parameters.Add(bands_shift);
parameters.Add(applied_price);
parameters.Add(mode);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iBands,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  iBullsPower(string  symbol,  int  timeframe,  int  period,  int  applied_price,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(period);
parameters.Add(applied_price);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iBullsPower,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  iCCI(string  symbol,  int  timeframe,  int  period,  int  applied_price,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(period);
parameters.Add(applied_price);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iCCI,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         /// <summary>
         /// Base iCustom form with no indicator inputs. The fifteen overloads, iCustom through
         /// iCustom14, differ in whether zero to three inputs are sent and whether each is int or
         /// double; each input keeps its boxed type, and the request type records the combination
         /// as well.
         /// </summary>
         public  double  iCustom(string  symbol,  int  timeframe,  string  name,  int  mode,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(name);
parameters.Add(mode);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iCustom,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }
		 
		 /// <summary>
		 /// One int input p1 sits between name and mode, so mode and shift move one position later
		 /// than in the base form.
		 /// </summary>
		 public  double  iCustom(string  symbol,  int  timeframe,  string  name,  int  p1,  int  mode,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(name);
parameters.Add(p1);
parameters.Add(mode);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iCustom1,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }
		 
		 /// <summary>
		 /// Same shape as the previous overload but p1 is a double; a call binds here with 5.0,
		 /// while the literal 5 picks the int overload.
		 /// </summary>
		 public  double  iCustom(string  symbol,  int  timeframe,  string  name,  double  p1,  int  mode,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(name);
parameters.Add(p1);
parameters.Add(mode);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iCustom2,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }
		 
		 public  double  iCustom(string  symbol,  int  timeframe,  string  name,  int  p1,  int  p2,  int  mode,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(name);
parameters.Add(p1);
parameters.Add(p2);
parameters.Add(mode);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iCustom3,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }
		 
		 public  double  iCustom(string  symbol,  int  timeframe,  string  name,  int  p1,  double  p2,  int  mode,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(name);
parameters.Add(p1);
parameters.Add(p2);
parameters.Add(mode);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iCustom4,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }
		 
		 public  double  iCustom(string  symbol,  int  timeframe,  string  name,  double  p1,  int  p2,  int  mode,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(name);
parameters.Add(p1);
parameters.Add(p2);
parameters.Add(mode);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iCustom5,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }
		 
		 public  double  iCustom(string  symbol,  int  timeframe,  string  name,  double  p1,  double  p2,  int  mode,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(name);
parameters.Add(p1);
parameters.Add(p2);
parameters.Add(mode);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iCustom6,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }
		 
		 /// <summary>
		 /// Three int inputs, eight parameters in all; the three-input overloads run from iCustom7
		 /// to iCustom14 across the eight int and double combinations.
		 /// </summary>
		 public  double  iCustom(string  symbol,  int  timeframe,  string  name,  int  p1,  int  p2,  int  p3,  int  mode,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(name);
parameters.Add(p1);
parameters.Add(p2);
parameters.Add(p3);
parameters.Add(mode);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iCustom7,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }
		 
		 public  double  iCustom(string  symbol,  int  timeframe,  string  name,  int  p1,  int  p2,  double  p3,  int  mode,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(name);
parameters.Add(p1);
parameters.Add(p2);
parameters.Add(p3);
parameters.Add(mode);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iCustom8,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }
		 
		 public  double  iCustom(string  symbol,  int  timeframe,  string  name,  int  p1,  double  p2,  int  p3,  int  mode,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(name);
parameters.Add(p1);
parameters.Add(p2);
parameters.Add(p3);
parameters.Add(mode);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iCustom9,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }
		 
		 public  double  iCustom(string  symbol,  int  timeframe,  string  name,  int  p1,  double  p2,  double  p3,  int  mode,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(name);
parameters.Add(p1);
parameters.Add(p2);
parameters.Add(p3);
parameters.Add(mode);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iCustom10,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }
		 
		 public  double  iCustom(string  symbol,  int  timeframe,  string  name,  double  p1,  int  p2,  int  p3,  int  mode,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(name);
parameters.Add(p1);
parameters.Add(p2);
parameters.Add(p3);
parameters.Add(mode);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iCustom11,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }
		 
		 public  double  iCustom(string  symbol,  int  timeframe,  string  name,  double  p1,  int  p2,  double  p3,  int  mode,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(name);
parameters.Add(p1);
parameters.Add(p2);
parameters.Add(p3);
parameters.Add(mode);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iCustom12,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }
		 
		 public  double  iCustom(string  symbol,  int  timeframe,  string  name,  double  p1,  double  p2,  int  p3,  int  mode,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(name);
parameters.Add(p1);
parameters.Add(p2);
parameters.Add(p3);
parameters.Add(mode);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iCustom13,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }
		 
		 public  double  iCustom(string  symbol,  int  timeframe,  string  name,  double  p1,  double  p2,  double  p3,  int  mode,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(name);
parameters.Add(p1);
parameters.Add(p2);
parameters.Add(p3);
parameters.Add(mode);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iCustom14,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  iDeMarker(string  symbol,  int  timeframe,  int  period,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(period);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iDeMarker,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         /// <summary>
         /// deviation is sent as a boxed double, the only double among these nine parameters;
         /// ma_method comes before ma_shift here.
         /// </summary>
         public  double  iEnvelopes(string  symbol,  int  timeframe,  int  ma_period,  int  ma_method,  int  ma_shift,  int  applied_price,  double  deviation,  int  mode,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(ma_period);
parameters.Add(ma_method);
parameters.Add(ma_shift);
parameters.Add(applied_price);
parameters.Add(deviation);
parameters.Add(mode);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iEnvelopes,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  iForce(string  symbol,  int  timeframe,  int  period,  int  ma_method,  int  applied_price,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(period);
parameters.Add(ma_method);
parameters.Add(applied_price);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iForce,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  iFractals(string  symbol,  int  timeframe,  int  mode,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(mode);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iFractals,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  iGator(string  symbol,  int  timeframe,  int  jaw_period,  int  jaw_shift,  int  teeth_period,  int  teeth_shift,  int  lips_period,  int  lips_shift,  int  ma_method,  int  applied_price,  int  mode,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(jaw_period);
parameters.Add(jaw_shift);
parameters.Add(teeth_period);
parameters.Add(teeth_shift);
parameters.Add(lips_period);
parameters.Add(lips_shift);
parameters.Add(ma_method);
parameters.Add(applied_price);
parameters.Add(mode);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iGator,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  iIchimoku(string  symbol,  int  timeframe,  int  tenkan_sen,  int  kijun_sen,  int  senkou_span_b,  int  mode,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(tenkan_sen);
parameters.Add(kijun_sen);
parameters.Add(senkou_span_b);
parameters.Add(mode);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iIchimoku,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  iBWMFI(string  symbol,  int  timeframe,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iBWMFI,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  iMomentum(string  symbol,  int  timeframe,  int  period,  int  applied_price,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(period);
parameters.Add(applied_price);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iMomentum,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  iMFI(string  symbol,  int  timeframe,  int  period,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(period);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iMFI,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         /// <summary>
         /// ma_shift comes before ma_method here and in iStdDev, whereas iEnvelopes sends ma_method
         /// first; each wrapper's order has to match its own request type.
         /// </summary>
         public  double  iMA(string  symbol,  int  timeframe,  int  period,  int  ma_shift,  int  ma_method,  int  applied_price,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(period);
parameters.Add(ma_shift);
parameters.Add(ma_method);
parameters.Add(applied_price);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iMA,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  iOsMA(string  symbol,  int  timeframe,  int  fast_ema_period,  int  slow_ema_period,  int  signal_period,  int  applied_price,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(fast_ema_period);
parameters.Add(slow_ema_period);
parameters.Add(signal_period);
parameters.Add(applied_price);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iOsMA,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         /// <summary>
         /// Same settings as iOsMA plus mode, which is placed just before shift and sent under
         /// iMACD.
         /// </summary>
         public  double  iMACD(string  symbol,  int  timeframe,  int  fast_ema_period,  int  slow_ema_period,  int  signal_period,  int  applied_price,  int  mode,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(fast_ema_period);
parameters.Add(slow_ema_period);
parameters.Add(signal_period);
parameters.Add(applied_price);
parameters.Add(mode);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iMACD,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  iOBV(string  symbol,  int  timeframe,  int  applied_price,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(applied_price);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iOBV,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         /// <summary>
         /// step and maximum go out as doubles; shift stays last, as in the other indicator
         /// wrappers.
         /// </summary>
         public  double  iSAR(string  symbol,  int  timeframe,  double  step,  double  maximum,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(step);
parameters.Add(maximum);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iSAR,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  iRSI(string  symbol,  int  timeframe,  int  period,  int  applied_price,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(period);
parameters.Add(applied_price);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iRSI,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  iRVI(string  symbol,  int  timeframe,  int  period,  int  mode,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(period);
parameters.Add(mode);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iRVI,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  iStdDev(string  symbol,  int  timeframe,  int  ma_period,  int  ma_shift,  int  ma_method,  int  applied_price,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(ma_period);
parameters.Add(ma_shift);
parameters.Add(ma_method);
parameters.Add(applied_price);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iStdDev,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  iStochastic(string  symbol,  int  timeframe,  int  percentKperiod,  int  percentDperiod,  int  slowing,  int  method,  int  price_field,  int  mode,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(percentKperiod);
parameters.Add(percentDperiod);
parameters.Add(slowing);
parameters.Add(method);
parameters.Add(price_field);
parameters.Add(mode);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iStochastic,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  iWPR(string  symbol,  int  timeframe,  int  period,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(period);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.iWPR,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         /// <summary>
         /// Messaging wrappers such as Alert are void and still block until the reply arrives, up
         /// to ResponseTimeOut.
         /// </summary>
         public  void  Alert(string  text)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(text);
                   Request=new RequestClass( RequestType.Alert,parameters);
                  waitResponse();
                }
         }

         public  void  Comment(string  text)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(text);
                   Request=new RequestClass( RequestType.Comment,parameters);
                  waitResponse();
                }
         }

         /// <summary>
         /// The count comes from the terminal side's reply, not from Environment.TickCount, and
         /// must be a boxed int.
         /// </summary>
         public  int  GetTickCount()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.GetTickCount,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         /// <summary>
         /// Unlike the other wrappers, retries on a null reply: up to ten attempts, each a full
         /// round trip, with a random pause of 0 to 9 ms after each null. A timeout or any other
         /// exception is rethrown at once.
         /// </summary>
         public  double  MarketInfo(string  symbol,  int  type)
        {
        // Counts null replies; the tenth ends the loop with an exception.
        int tries=0;
        Object result=null;
        // Each pass takes FirstLock anew, so another thread's call can run between attempts, while
        // the pause itself happens with the lock still held.
        while (true)
        {
            lock (FirstLock)
            {
                ArrayList parameters=new ArrayList();
                    parameters.Add(symbol);
                    parameters.Add(type);
                    // A new RequestClass per attempt, so each retry is a separate request object.
                    Request=new RequestClass(RequestType.MarketInfo,parameters);
                    try
                    {
                        waitResponse();
                        result=Response;
                        // Leaves both the lock block and the loop with the reply already copied.
                        break;
                    }
                    catch (Exception e)
                    {
                        // Matched on the text produced by waitResponse; "Response timeout" fails
                        // this test and is rethrown by the else branch.
                        if (e.Message=="Response is null")
                        {
                            tries++;
                            // Example: nine null replies leave tries at 9 and the loop goes on;
                            // the tenth makes it 10 and throws, so the terminal side is asked ten
                            // times in all.
                            if (tries==10)
                                throw new Exception("Response is null after 10 attemtps");
                            // Random.Next(10) yields 0 to 9, so each pause is under 10 ms; the
                            // nine pauses before the tenth attempt total at most 81 ms.
                            Random rnd=new Random();
                            Thread.Sleep(rnd.Next(10));
                        } else
                            throw;
                    }
                }
             }
             // The reply was copied inside the lock, so a later call cannot replace it before
             // it is returned.
             return((double)result);
         }

         /// <summary>
         /// The three MessageBox overloads send three, two and one parameters as MessageBox,
         /// MessageBox1 and MessageBox2. The caller's wait is capped at ResponseTimeOut whatever
         /// the terminal side is doing.
         /// </summary>
         public  int  MessageBox(string  text,  string  caption,  int  flags)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(text);
parameters.Add(caption);
parameters.Add(flags);
                   Request=new RequestClass( RequestType.MessageBox,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }
		 
		 public  int  MessageBox(string  text,  string  caption)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(text);
parameters.Add(caption);
                   Request=new RequestClass( RequestType.MessageBox1,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }
		 
		 public  int  MessageBox(string  text)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(text);
                   Request=new RequestClass( RequestType.MessageBox2,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         public  void  PlaySound(string  filename)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(filename);
                   Request=new RequestClass( RequestType.PlaySound,parameters);
                  waitResponse();
                }
         }

         /// <summary>
         /// The text goes to the terminal side as a request, not to Log.
         /// </summary>
         public  void  Print(string  text)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(text);
                   Request=new RequestClass( RequestType.Print,parameters);
                  waitResponse();
                }
         }

         public  void  SendNotification(string  text)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(text);
                   Request=new RequestClass( RequestType.SendNotification,parameters);
                  waitResponse();
                }
         }

         /// <summary>
         /// SendFTP and SendFTP1 differ only in whether ftp_path is sent; the reply is a boxed
         /// bool.
         /// </summary>
         public  bool  SendFTP(string  filename,  string  ftp_path)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(filename);
parameters.Add(ftp_path);
                   Request=new RequestClass( RequestType.SendFTP,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }
		 
		 public  bool  SendFTP(string  filename)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(filename);
                   Request=new RequestClass( RequestType.SendFTP1,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }

         public  void  SendMail(string  subject,  string  some_text)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(subject);
parameters.Add(some_text);
                   Request=new RequestClass( RequestType.SendMail,parameters);
                  waitResponse();
                }
         }

         /// <summary>
         /// The caller's own wait is capped at ResponseTimeOut, 25000 ms by default, whatever value
         /// milliseconds has; the two are independent.
         /// </summary>
         public  void  Sleep(int  milliseconds)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(milliseconds);
                   Request=new RequestClass( RequestType.Sleep,parameters);
                  waitResponse();
                }
         }

         /// <summary>
         /// Order wrappers send ticket first, and color is an int; OrderClose1 is the same list
         /// without color.
         /// </summary>
         public  bool  OrderClose(int  ticket,  double  lots,  double  price,  int  slippage,  int  color)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(ticket);
parameters.Add(lots);
parameters.Add(price);
parameters.Add(slippage);
parameters.Add(color);
                   Request=new RequestClass( RequestType.OrderClose,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }
		 
		 public  bool  OrderClose(int  ticket,  double  lots,  double  price,  int  slippage)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(ticket);
parameters.Add(lots);
parameters.Add(price);
parameters.Add(slippage);
                   Request=new RequestClass( RequestType.OrderClose1,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }

         public  bool  OrderCloseBy(int  ticket,  int  opposite,  int  color)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(ticket);
parameters.Add(opposite);
parameters.Add(color);
                   Request=new RequestClass( RequestType.OrderCloseBy,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }
		 
		 public  bool  OrderCloseBy(int  ticket,  int  opposite)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(ticket);
parameters.Add(opposite);
                   Request=new RequestClass( RequestType.OrderCloseBy1,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }

         /// <summary>
         /// Order property getters carry no ticket, so which order they describe is decided by the
         /// terminal side's state. OrderSelect followed by getters is a sequence of separate round
         /// trips, and another thread's call may run between them.
         /// </summary>
         public  double  OrderClosePrice()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.OrderClosePrice,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  DateTime  OrderCloseTime()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.OrderCloseTime,parameters);
                  waitResponse();
                   return((DateTime)Response);
                }
         }

         public  string  OrderComment()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.OrderComment,parameters);
                  waitResponse();
                   return((string)Response);
                }
         }

         public  double  OrderCommission()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.OrderCommission,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         /// <summary>
         /// OrderDelete1 drops color, leaving only the ticket.
         /// </summary>
         public  bool  OrderDelete(int  ticket,  int  color)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(ticket);
parameters.Add(color);
                   Request=new RequestClass( RequestType.OrderDelete,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }
		 
		 public  bool  OrderDelete(int  ticket)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(ticket);
                   Request=new RequestClass( RequestType.OrderDelete1,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }

         public  DateTime  OrderExpiration()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.OrderExpiration,parameters);
                  waitResponse();
                   return((DateTime)Response);
                }
         }

         public  double  OrderLots()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.OrderLots,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  int  OrderMagicNumber()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.OrderMagicNumber,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         /// <summary>
         /// expiration goes out as an int, and arrow_color is last; OrderModify1 drops arrow_color.
         /// </summary>
         public  bool  OrderModify(int  ticket,  double  price,  double  stoploss,  double  takeprofit,  int  expiration,  int  arrow_color)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(ticket);
parameters.Add(price);
parameters.Add(stoploss);
parameters.Add(takeprofit);
parameters.Add(expiration);
parameters.Add(arrow_color);
                   Request=new RequestClass( RequestType.OrderModify,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }
		 
		 public  bool  OrderModify(int  ticket,  double  price,  double  stoploss,  double  takeprofit,  int  expiration)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(ticket);
parameters.Add(price);
parameters.Add(stoploss);
parameters.Add(takeprofit);
parameters.Add(expiration);
                   Request=new RequestClass( RequestType.OrderModify1,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }

         public  double  OrderOpenPrice()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.OrderOpenPrice,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  DateTime  OrderOpenTime()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.OrderOpenTime,parameters);
                  waitResponse();
                   return((DateTime)Response);
                }
         }

         public  void  OrderPrint()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.OrderPrint,parameters);
                  waitResponse();
                }
         }

         public  double  OrderProfit()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.OrderProfit,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         /// <summary>
         /// index comes first, then select and pool; the two-argument form is sent as OrderSelect1
         /// without pool.
         /// </summary>
         public  bool  OrderSelect(int  index,  int  select,  int  pool)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(index);
parameters.Add(select);
parameters.Add(pool);
                   Request=new RequestClass( RequestType.OrderSelect,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }
		 
		 public  bool  OrderSelect(int  index,  int  select)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(index);
parameters.Add(select);
                   Request=new RequestClass( RequestType.OrderSelect1,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }

         /// <summary>
         /// Eleven parameters in fixed order. The five OrderSend overloads, OrderSend to
         /// OrderSend4, each drop one more trailing argument, down to seven ending at takeprofit.
         /// The ticket comes back as a boxed int.
         /// </summary>
         public  int  OrderSend(string  symbol,  int  cmd,  double  volume,  double  price,  int  slippage,  double  stoploss,  double  takeprofit,  string  comment,  int  magic,  int  expiration,  int  arrow_color)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(cmd);
parameters.Add(volume);
parameters.Add(price);
parameters.Add(slippage);
parameters.Add(stoploss);
parameters.Add(takeprofit);
parameters.Add(comment);
parameters.Add(magic);
parameters.Add(expiration);
parameters.Add(arrow_color);
                   Request=new RequestClass( RequestType.OrderSend,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }
		 
		 public  int  OrderSend(string  symbol,  int  cmd,  double  volume,  double  price,  int  slippage,  double  stoploss,  double  takeprofit,  string  comment,  int  magic,  int  expiration)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(cmd);
parameters.Add(volume);
parameters.Add(price);
parameters.Add(slippage);
parameters.Add(stoploss);
parameters.Add(takeprofit);
parameters.Add(comment);
parameters.Add(magic);
parameters.Add(expiration);
                   Request=new RequestClass( RequestType.OrderSend1,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }
		 
		 public  int  OrderSend(string  symbol,  int  cmd,  double  volume,  double  price,  int  slippage,  double  stoploss,  double  takeprofit,  string  comment,  int  magic)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(cmd);
parameters.Add(volume);
parameters.Add(price);
parameters.Add(slippage);
parameters.Add(stoploss);
parameters.Add(takeprofit);
parameters.Add(comment);
parameters.Add(magic);
                   Request=new RequestClass( RequestType.OrderSend2,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }
		 
		 public  int  OrderSend(string  symbol,  int  cmd,  double  volume,  double  price,  int  slippage,  double  stoploss,  double  takeprofit,  string  comment)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(cmd);
parameters.Add(volume);
parameters.Add(price);
parameters.Add(slippage);
parameters.Add(stoploss);
parameters.Add(takeprofit);
parameters.Add(comment);
                   Request=new RequestClass( RequestType.OrderSend3,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }
		 
		 /// <summary>
		 /// Shortest OrderSend: comment, magic, expiration and arrow_color are absent from the list
		 /// rather than sent as defaults.
		 /// </summary>
		 public  int  OrderSend(string  symbol,  int  cmd,  double  volume,  double  price,  int  slippage,  double  stoploss,  double  takeprofit)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(cmd);
parameters.Add(volume);
parameters.Add(price);
parameters.Add(slippage);
parameters.Add(stoploss);
parameters.Add(takeprofit);
                   Request=new RequestClass( RequestType.OrderSend4,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         public  int  OrdersHistoryTotal()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.OrdersHistoryTotal,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         public  double  OrderStopLoss()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.OrderStopLoss,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  int  OrdersTotal()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.OrdersTotal,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         public  double  OrderSwap()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.OrderSwap,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  string  OrderSymbol()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.OrderSymbol,parameters);
                  waitResponse();
                   return((string)Response);
                }
         }

         public  double  OrderTakeProfit()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.OrderTakeProfit,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  int  OrderTicket()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.OrderTicket,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         public  int  OrderType()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.OrderType,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         /// <summary>
         /// The description comes back as a string reply and, as with every call here, cannot be
         /// null once waitResponse returns.
         /// </summary>
         public  string  GetLastErrorDescription()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.GetLastErrorDescription,parameters);
                  waitResponse();
                   return((string)Response);
                }
         }

         public  string  ErrorDescription(int  err)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(err);
                   Request=new RequestClass( RequestType.ErrorDescription,parameters);
                  waitResponse();
                   return((string)Response);
                }
         }

         /// <summary>
         /// FirstLock is released after each call, so between a failing call and this one another
         /// thread's request may run.
         /// </summary>
         public  int  GetLastError()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.GetLastError,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         /// <summary>
         /// The status queries from here to IsVisualMode unbox bool replies; UninitializeReason
         /// after them unboxes an int.
         /// </summary>
         public  bool  IsConnected()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.IsConnected,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }

         public  bool  IsDemo()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.IsDemo,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }

         public  bool  IsDllsAllowed()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.IsDllsAllowed,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }

         public  bool  IsExpertEnabled()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.IsExpertEnabled,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }

         public  bool  IsLibrariesAllowed()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.IsLibrariesAllowed,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }

         public  bool  IsOptimization()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.IsOptimization,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }

         public  bool  IsStopped()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.IsStopped,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }

         public  bool  IsTesting()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.IsTesting,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }

         public  bool  IsTradeAllowed()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.IsTradeAllowed,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }

         public  bool  IsTradeContextBusy()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.IsTradeContextBusy,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }

         public  bool  IsVisualMode()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.IsVisualMode,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }

         public  int  UninitializeReason()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.UninitializeReason,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         /// <summary>
         /// Account getters take no parameters and unbox double, string or int according to their
         /// return type.
         /// </summary>
         public  double  AccountBalance()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.AccountBalance,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  AccountCredit()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.AccountCredit,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  string  AccountCompany()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.AccountCompany,parameters);
                  waitResponse();
                   return((string)Response);
                }
         }

         public  string  AccountCurrency()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.AccountCurrency,parameters);
                  waitResponse();
                   return((string)Response);
                }
         }

         public  double  AccountEquity()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.AccountEquity,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  AccountFreeMargin()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.AccountFreeMargin,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         /// <summary>
         /// Sends symbol, cmd and volume in that order; the reply is a double.
         /// </summary>
         public  double  AccountFreeMarginCheck(string  symbol,  int  cmd,  double  volume)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(symbol);
parameters.Add(cmd);
parameters.Add(volume);
                   Request=new RequestClass( RequestType.AccountFreeMarginCheck,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         /// <summary>
         /// Unboxes a double, while AccountStopoutMode further down unboxes an int; the reply type
         /// must match each.
         /// </summary>
         public  double  AccountFreeMarginMode()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.AccountFreeMarginMode,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  int  AccountLeverage()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.AccountLeverage,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         public  double  AccountMargin()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.AccountMargin,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  string  AccountName()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.AccountName,parameters);
                  waitResponse();
                   return((string)Response);
                }
         }

         public  int  AccountNumber()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.AccountNumber,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         public  double  AccountProfit()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.AccountProfit,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  string  AccountServer()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.AccountServer,parameters);
                  waitResponse();
                   return((string)Response);
                }
         }

         public  int  AccountStopoutLevel()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.AccountStopoutLevel,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         public  int  AccountStopoutMode()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.AccountStopoutMode,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         /// <summary>
         /// Math wrappers are evaluated by the terminal side and cost a full round trip each,
         /// unlike System.Math; MathAbs(-2.5) sends [-2.5] and returns whatever double comes back.
         /// </summary>
         public  double  MathAbs(double  value)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(value);
                   Request=new RequestClass( RequestType.MathAbs,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  MathArccos(double  x)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(x);
                   Request=new RequestClass( RequestType.MathArccos,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  MathArcsin(double  x)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(x);
                   Request=new RequestClass( RequestType.MathArcsin,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  MathArctan(double  x)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(x);
                   Request=new RequestClass( RequestType.MathArctan,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  MathCeil(double  x)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(x);
                   Request=new RequestClass( RequestType.MathCeil,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  MathCos(double  value)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(value);
                   Request=new RequestClass( RequestType.MathCos,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  MathExp(double  d)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(d);
                   Request=new RequestClass( RequestType.MathExp,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  MathFloor(double  x)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(x);
                   Request=new RequestClass( RequestType.MathFloor,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  MathLog(double  x)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(x);
                   Request=new RequestClass( RequestType.MathLog,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         /// <summary>
         /// Two doubles in the order value1, value2; for MathMod and MathPow the order matters,
         /// e.g. MathPow(2, 3) sends [2.0, 3.0] because the ints are converted to the double
         /// parameters first.
         /// </summary>
         public  double  MathMax(double  value1,  double  value2)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(value1);
parameters.Add(value2);
                   Request=new RequestClass( RequestType.MathMax,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  MathMin(double  value1,  double  value2)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(value1);
parameters.Add(value2);
                   Request=new RequestClass( RequestType.MathMin,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  MathMod(double  value,  double  value2)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(value);
parameters.Add(value2);
                   Request=new RequestClass( RequestType.MathMod,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  MathPow(double  bas,  double  exponent)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(bas);
parameters.Add(exponent);
                   Request=new RequestClass( RequestType.MathPow,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         /// <summary>
         /// The int reply is produced on the terminal side; System.Random plays no part.
         /// </summary>
         public  int  MathRand()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.MathRand,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         public  double  MathRound(double  value)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(value);
                   Request=new RequestClass( RequestType.MathRound,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  MathSin(double  value)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(value);
                   Request=new RequestClass( RequestType.MathSin,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  MathSqrt(double  x)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(x);
                   Request=new RequestClass( RequestType.MathSqrt,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         /// <summary>
         /// Void: only the seed is sent, and the call succeeds only on a non-null reply.
         /// </summary>
         public  void  MathSrand(int  seed)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(seed);
                   Request=new RequestClass( RequestType.MathSrand,parameters);
                  waitResponse();
                }
         }

         public  double  MathTan(double  x)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(x);
                   Request=new RequestClass( RequestType.MathTan,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         /// <summary>
         /// Global-variable wrappers take the name first; GlobalVariableCheck and GlobalVariableDel
         /// unbox a bool, GlobalVariableGet a double.
         /// </summary>
         public  bool  GlobalVariableCheck(string  name)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(name);
                   Request=new RequestClass( RequestType.GlobalVariableCheck,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }

         public  bool  GlobalVariableDel(string  name)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(name);
                   Request=new RequestClass( RequestType.GlobalVariableDel,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }

         public  double  GlobalVariableGet(string  name)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(name);
                   Request=new RequestClass( RequestType.GlobalVariableGet,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  string  GlobalVariableName(int  index)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(index);
                   Request=new RequestClass( RequestType.GlobalVariableName,parameters);
                  waitResponse();
                   return((string)Response);
                }
         }

         /// <summary>
         /// Sends name then value and unboxes a DateTime reply, not a bool.
         /// </summary>
         public  DateTime  GlobalVariableSet(string  name,  double  value)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(name);
parameters.Add(value);
                   Request=new RequestClass( RequestType.GlobalVariableSet,parameters);
                  waitResponse();
                   return((DateTime)Response);
                }
         }

         public  bool  GlobalVariableSetOnCondition(string  name,  double  value,  double  check_value)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(name);
parameters.Add(value);
parameters.Add(check_value);
                   Request=new RequestClass( RequestType.GlobalVariableSetOnCondition,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }

         /// <summary>
         /// prefix_name is sent as given, including null; the count comes back as an int.
         /// </summary>
         public  int  GlobalVariablesDeleteAll(string  prefix_name)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(prefix_name);
                   Request=new RequestClass( RequestType.GlobalVariablesDeleteAll,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         public  int  GlobalVariablesTotal()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.GlobalVariablesTotal,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         /// <summary>
         /// Full form with three time and price points, times as int and prices as double; the
         /// shorter overloads send two points as ObjectCreate2 and one point as ObjectCreate4.
         /// </summary>
         public  bool  ObjectCreate(string  name,  int  type,  int  window,  int  time1,  double  price1,  int  time2,  double  price2,  int  time3,  double  price3)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(name);
parameters.Add(type);
parameters.Add(window);
parameters.Add(time1);
parameters.Add(price1);
parameters.Add(time2);
parameters.Add(price2);
parameters.Add(time3);
parameters.Add(price3);
                   Request=new RequestClass( RequestType.ObjectCreate,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }
		 
		 public  bool  ObjectCreate(string  name,  int  type,  int  window,  int  time1,  double  price1,  int  time2,  double  price2)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(name);
parameters.Add(type);
parameters.Add(window);
parameters.Add(time1);
parameters.Add(price1);
parameters.Add(time2);
parameters.Add(price2);
                   Request=new RequestClass( RequestType.ObjectCreate2,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }
		 
		 public  bool  ObjectCreate(string  name,  int  type,  int  window,  int  time1,  double  price1)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(name);
parameters.Add(type);
parameters.Add(window);
parameters.Add(time1);
parameters.Add(price1);
                   Request=new RequestClass( RequestType.ObjectCreate4,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }

         /// <summary>
         /// Object wrappers identify the object by name, which is always the first parameter when
         /// present.
         /// </summary>
         public  bool  ObjectDelete(string  name)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(name);
                   Request=new RequestClass( RequestType.ObjectDelete,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }

         public  string  ObjectDescription(string  name)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(name);
                   Request=new RequestClass( RequestType.ObjectDescription,parameters);
                  waitResponse();
                   return((string)Response);
                }
         }

         public  int  ObjectFind(string  name)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(name);
                   Request=new RequestClass( RequestType.ObjectFind,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         public  double  ObjectGet(string  name,  int  index)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(name);
parameters.Add(index);
                   Request=new RequestClass( RequestType.ObjectGet,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  string  ObjectGetFiboDescription(string  name,  int  index)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(name);
parameters.Add(index);
                   Request=new RequestClass( RequestType.ObjectGetFiboDescription,parameters);
                  waitResponse();
                   return((string)Response);
                }
         }

         public  int  ObjectGetShiftByValue(string  name,  double  value)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(name);
parameters.Add(value);
                   Request=new RequestClass( RequestType.ObjectGetShiftByValue,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         public  double  ObjectGetValueByShift(string  name,  int  shift)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(name);
parameters.Add(shift);
                   Request=new RequestClass( RequestType.ObjectGetValueByShift,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  bool  ObjectMove(string  name,  int  point,  int  time1,  double  price1)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(name);
parameters.Add(point);
parameters.Add(time1);
parameters.Add(price1);
                   Request=new RequestClass( RequestType.ObjectMove,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }

         public  string  ObjectName(int  index)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(index);
                   Request=new RequestClass( RequestType.ObjectName,parameters);
                  waitResponse();
                   return((string)Response);
                }
         }

         /// <summary>
         /// ObjectsDeleteAll1 sends only window, without type.
         /// </summary>
         public  int  ObjectsDeleteAll(int  window,  int  type)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(window);
parameters.Add(type);
                   Request=new RequestClass( RequestType.ObjectsDeleteAll,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }
		 
		 public  int  ObjectsDeleteAll(int  window)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(window);
                   Request=new RequestClass( RequestType.ObjectsDeleteAll1,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         public  bool  ObjectSet(string  name,  int  index,  double  value)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(name);
parameters.Add(index);
parameters.Add(value);
                   Request=new RequestClass( RequestType.ObjectSet,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }

         public  bool  ObjectSetFiboDescription(string  name,  int  index,  string  text)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(name);
parameters.Add(index);
parameters.Add(text);
                   Request=new RequestClass( RequestType.ObjectSetFiboDescription,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }

         /// <summary>
         /// The ObjectSetText overloads send five, four and three parameters, dropping text_color
         /// and then font.
         /// </summary>
         public  bool  ObjectSetText(string  name,  string  text,  int  font_size,  string  font,  int  text_color)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(name);
parameters.Add(text);
parameters.Add(font_size);
parameters.Add(font);
parameters.Add(text_color);
                   Request=new RequestClass( RequestType.ObjectSetText,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }
		 
		 public  bool  ObjectSetText(string  name,  string  text,  int  font_size,  string  font)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(name);
parameters.Add(text);
parameters.Add(font_size);
parameters.Add(font);
                   Request=new RequestClass( RequestType.ObjectSetText1,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }
		 
		 public  bool  ObjectSetText(string  name,  string  text,  int  font_size)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(name);
parameters.Add(text);
parameters.Add(font_size);
                   Request=new RequestClass( RequestType.ObjectSetText2,parameters);
                  waitResponse();
                   return((bool)Response);
                }
         }

         /// <summary>
         /// type is the only parameter, and the count comes back as an int.
         /// </summary>
         public  int  ObjectsTotal(int  type)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(type);
                   Request=new RequestClass( RequestType.ObjectsTotal,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         public  int  ObjectType(string  name)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(name);
                   Request=new RequestClass( RequestType.ObjectType,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         /// <summary>
         /// Day, Hour, Minute and the others are separate round trips, so reading several of them
         /// gives values from separate replies rather than one snapshot.
         /// </summary>
         public  int  Day()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.Day,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         public  int  DayOfWeek()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.DayOfWeek,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         public  int  DayOfYear()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.DayOfYear,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         public  int  Hour()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.Hour,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         public  int  Minute()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.Minute,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         public  int  Month()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.Month,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         public  int  Seconds()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.Seconds,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         /// <summary>
         /// Returns a DateTime, whereas the TimeDay family below takes its time argument as an int.
         /// </summary>
         public  DateTime  TimeCurrent()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.TimeCurrent,parameters);
                  waitResponse();
                   return((DateTime)Response);
                }
         }

         /// <summary>
         /// date goes out as a boxed int; a DateTime from TimeCurrent has to be converted by the
         /// caller before it can be passed here.
         /// </summary>
         public  int  TimeDay(int  date)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(date);
                   Request=new RequestClass( RequestType.TimeDay,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         public  int  TimeDayOfWeek(int  date)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(date);
                   Request=new RequestClass( RequestType.TimeDayOfWeek,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         public  int  TimeDayOfYear(int  date)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(date);
                   Request=new RequestClass( RequestType.TimeDayOfYear,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         public  int  TimeHour(int  time)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(time);
                   Request=new RequestClass( RequestType.TimeHour,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         public  DateTime  TimeLocal()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.TimeLocal,parameters);
                  waitResponse();
                   return((DateTime)Response);
                }
         }

         public  int  TimeMinute(int  time)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(time);
                   Request=new RequestClass( RequestType.TimeMinute,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         public  int  TimeMonth(int  time)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(time);
                   Request=new RequestClass( RequestType.TimeMonth,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         public  int  TimeSeconds(int  time)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(time);
                   Request=new RequestClass( RequestType.TimeSeconds,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         public  int  TimeYear(int  time)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(time);
                   Request=new RequestClass( RequestType.TimeYear,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         public  int  Year()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.Year,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         public  string  TerminalCompany()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.TerminalCompany,parameters);
                  waitResponse();
                   return((string)Response);
                }
         }

         public  string  TerminalName()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.TerminalName,parameters);
                  waitResponse();
                   return((string)Response);
                }
         }

         public  string  TerminalPath()
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                   Request=new RequestClass( RequestType.TerminalPath,parameters);
                  waitResponse();
                   return((string)Response);
                }
         }

         /// <summary>
         /// char_code is sent as an int, and the resulting string comes back from the terminal
         /// side.
         /// </summary>
         public  string  CharToStr(int  char_code)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(char_code);
                   Request=new RequestClass( RequestType.CharToStr,parameters);
                  waitResponse();
                   return((string)Response);
                }
         }

         /// <summary>
         /// No .NET formatting is applied here; the string is whatever the terminal side returns
         /// for value and digits.
         /// </summary>
         public  string  DoubleToStr(double  value,  int  digits)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(value);
parameters.Add(digits);
                   Request=new RequestClass( RequestType.DoubleToStr,parameters);
                  waitResponse();
                   return((string)Response);
                }
         }

         /// <summary>
         /// Rounding is done by the terminal side, and the double comes back unboxed without
         /// further change.
         /// </summary>
         public  double  NormalizeDouble(double  value,  int  digits)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(value);
parameters.Add(digits);
                   Request=new RequestClass( RequestType.NormalizeDouble,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  double  StrToDouble(string  value)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(value);
                   Request=new RequestClass( RequestType.StrToDouble,parameters);
                  waitResponse();
                   return((double)Response);
                }
         }

         public  int  StrToInteger(string  value)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(value);
                   Request=new RequestClass( RequestType.StrToInteger,parameters);
                  waitResponse();
                   return((int)Response);
                }
         }

         /// <summary>
         /// Parsing is done by the terminal side; this method fails only when that reply is null or
         /// not a DateTime.
         /// </summary>
         public  DateTime  StrToTime(string  value)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(value);
                   Request=new RequestClass( RequestType.StrToTime,parameters);
                  waitResponse();
                   return((DateTime)Response);
                }
         }

         /// <summary>
         /// TimeToStr1 sends value alone, without mode.
         /// </summary>
         public  string  TimeToStr(int  value,  int  mode)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(value);
parameters.Add(mode);
                   Request=new RequestClass( RequestType.TimeToStr,parameters);
                  waitResponse();
                   return((string)Response);
                }
         }
		 
		 public  string  TimeToStr(int  value)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(value);
                   Request=new RequestClass( RequestType.TimeToStr1,parameters);
                  waitResponse();
                   return((string)Response);
                }
         }

         /// <summary>
         /// Returns a whole series in one reply; the reply must be a double[] or the cast throws,
         /// and the array reaches the caller as received.
         /// </summary>
         public  double[] GetSeries(int  series_index,  string  symbol,  int  timeframe,  int  count)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  // series_index comes first, ahead of symbol, unlike the wrappers that start with
                  // symbol.
                  parameters.Add(series_index);
parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(count);
                   Request=new RequestClass( RequestType.GetSeries,parameters);
                  waitResponse();
                   return((double[])Response);
                }
         }
		 
		 /// <summary>
		 /// Sends the same request type and parameter order as GetSeries; only the cast of the
		 /// reply differs, so here the reply must be a DateTime[] or the cast throws
		 /// InvalidCastException.
		 /// </summary>
		 public  DateTime[] GetTimeSeries(int  series_index,  string  symbol,  int  timeframe,  int  count)
        {
            lock (FirstLock)
                {
                  ArrayList parameters=new ArrayList();                
                  parameters.Add(series_index);
parameters.Add(symbol);
parameters.Add(timeframe);
parameters.Add(count);
                   Request=new RequestClass( RequestType.GetSeries,parameters);
                  waitResponse();
                   return((DateTime[])Response);
                }
         }
        /// <summary>
        /// Fills in and submits a login dialog by sending window messages: account, password and
        /// server are written into child windows chosen by position, and title identifies the
        /// dialog. It takes no lock itself; Symbol, Period and WindowHandle each take FirstLock in
        /// turn.
        /// </summary>
        public void Logon(string account, string password, string server, string title)
        {
            // Three round trips: Symbol and Period are answered first and their results are passed
            // to WindowHandle, whose int result is wrapped in an IntPtr.
            IntPtr h = new IntPtr(WindowHandle(Symbol(), Period()));
            // Walks three parent levels up from the chart handle to the window that receives the
            // message below and under which the dialog is then looked up.
            IntPtr mdiwindow = WinApi.Win.GetParent(WinApi.Win.GetParent(WinApi.Win.GetParent(h)));
            // PostMessage queues the message and returns without waiting for it to be processed,
            // so the dialog is searched for afterwards rather than assumed to exist at once.
            WinApi.Win.PostMessage(mdiwindow, 0x0111, new IntPtr(35429), IntPtr.Zero);
            // Looks up the dialog by title relative to mdiwindow, passing 1000 as the last
            // argument.
            IntPtr dlg = WinApi.Win.waitDesktopChild(mdiwindow, title,1000);
            // Controls are picked by index below, so the order of this list decides which control
            // gets which value; fewer than 13 entries makes the indexing throw
            // ArgumentOutOfRangeException.
            List<IntPtr> childs = WinApi.Win.getChildWindows(dlg);
            // Message 0x000C carries account as its string argument to the child at index 3;
            // indexes 6 and 8 receive the password and server the same way.
            WinApi.Win.SendMessage(childs[3], 0x000C, IntPtr.Zero, account);
            WinApi.Win.SendMessage(childs[6], 0x000C, IntPtr.Zero, password);
            WinApi.Win.SendMessage(childs[8], 0x000C, IntPtr.Zero, server);
            // Pauses 50 ms after the three fields are filled and before the message to the child
            // at index 12.
            System.Threading.Thread.Sleep(50);
            // Sends message 0x00F5 with zero arguments to the child at index 12, the last step
            // before the final pause.
            WinApi.Win.SendMessage(childs[12], 0x00F5, IntPtr.Zero, IntPtr.Zero);
            // Logon returns after this 500 ms pause; nothing here checks whether the login
            // succeeded.
            System.Threading.Thread.Sleep(500);
        }
    }
}
