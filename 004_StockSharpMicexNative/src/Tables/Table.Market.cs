namespace StockSharp.Micex.Native.Tables
{
	using System;

	#if NATIVE

	public class Securities
	{
		public Securities()
		{
		}

		private string _secboard;

		public string Secboard
		{
			get { return _secboard; }
			set { _secboard = value; }
		}

		private string _seccode;

		public string Seccode
		{
			get { return _seccode; }
			set { _seccode = value; }
		}

		private string _secname;

		public string Secname
		{
			get { return _secname; }
			set { _secname = value; }
		}

		private string _remarks;

		public string Remarks
		{
			get { return _remarks; }
			set { _remarks = value; }
		}

		private string _shortname;

		public string Shortname
		{
			get { return _shortname; }
			set { _shortname = value; }
		}

		private SecStatuses? _status;

		public SecStatuses? Status
		{
			get { return _status; }
			set { _status = value; }
		}

		private TradingStatuses? _tradingstatus;

		public TradingStatuses? Tradingstatus
		{
			get { return _tradingstatus; }
			set { _tradingstatus = value; }
		}

		private string _marketcode;

		public string Marketcode
		{
			get { return _marketcode; }
			set { _marketcode = value; }
		}

		private string _instrid;

		public string Instrid
		{
			get { return _instrid; }
			set { _instrid = value; }
		}

		private int? _lotsize;

		public int? Lotsize
		{
			get { return _lotsize; }
			set { _lotsize = value; }
		}

		private decimal? _minstep;

		public decimal? Minstep
		{
			get { return _minstep; }
			set { _minstep = value; }
		}

		private decimal? _facevalue;

		public decimal? Facevalue
		{
			get { return _facevalue; }
			set { _facevalue = value; }
		}

		private string _faceunit;

		public string Faceunit
		{
			get { return _faceunit; }
			set { _faceunit = value; }
		}

		private DateTime? _prevdate;

		public DateTime? Prevdate
		{
			get { return _prevdate; }
			set { _prevdate = value; }
		}

		private decimal? _prevprice;

		public decimal? Prevprice
		{
			get { return _prevprice; }
			set { _prevprice = value; }
		}

		private int? _decimals;

		public int? Decimals
		{
			get { return _decimals; }
			set { _decimals = value; }
		}

		private decimal? _yield;

		public decimal? Yield
		{
			get { return _yield; }
			set { _yield = value; }
		}

		private decimal? _accruedint;

		public decimal? Accruedint
		{
			get { return _accruedint; }
			set { _accruedint = value; }
		}

		private YesNos? _primarydist;

		public YesNos? Primarydist
		{
			get { return _primarydist; }
			set { _primarydist = value; }
		}

		private DateTime? _matdate;

		public DateTime? Matdate
		{
			get { return _matdate; }
			set { _matdate = value; }
		}

		private decimal? _couponvalue;

		public decimal? Couponvalue
		{
			get { return _couponvalue; }
			set { _couponvalue = value; }
		}

		private int? _couponperiod;

		public int? Couponperiod
		{
			get { return _couponperiod; }
			set { _couponperiod = value; }
		}

		private DateTime? _nextcoupon;

		public DateTime? Nextcoupon
		{
			get { return _nextcoupon; }
			set { _nextcoupon = value; }
		}

		private long? _issuesize;

		public long? Issuesize
		{
			get { return _issuesize; }
			set { _issuesize = value; }
		}

		private decimal? _prevwaprice;

		public decimal? Prevwaprice
		{
			get { return _prevwaprice; }
			set { _prevwaprice = value; }
		}

		private decimal? _yieldatprevwaprice;

		public decimal? Yieldatprevwaprice
		{
			get { return _yieldatprevwaprice; }
			set { _yieldatprevwaprice = value; }
		}

		private decimal? _repo2price;

		public decimal? Repo2price
		{
			get { return _repo2price; }
			set { _repo2price = value; }
		}

		private string _currencyid;

		public string Currencyid
		{
			get { return _currencyid; }
			set { _currencyid = value; }
		}

		private decimal? _buybackprice;

		public decimal? Buybackprice
		{
			get { return _buybackprice; }
			set { _buybackprice = value; }
		}

		private DateTime? _buybackdate;

		public DateTime? Buybackdate
		{
			get { return _buybackdate; }
			set { _buybackdate = value; }
		}

		private string _agentid;

		public string Agentid
		{
			get { return _agentid; }
			set { _agentid = value; }
		}

		private QuoteBasises? _quotebasis;

		public QuoteBasises? Quotebasis
		{
			get { return _quotebasis; }
			set { _quotebasis = value; }
		}

		private string _isin;

		public string Isin
		{
			get { return _isin; }
			set { _isin = value; }
		}

		private string _latname;

		public string Latname
		{
			get { return _latname; }
			set { _latname = value; }
		}

		private string _regnumber;

		public string Regnumber
		{
			get { return _regnumber; }
			set { _regnumber = value; }
		}

		private decimal? _prevlegalcloseprice;

		public decimal? Prevlegalcloseprice
		{
			get { return _prevlegalcloseprice; }
			set { _prevlegalcloseprice = value; }
		}

		private decimal? _prevadmittedquote;

		public decimal? Prevadmittedquote
		{
			get { return _prevadmittedquote; }
			set { _prevadmittedquote = value; }
		}
		
		private SecTypes? _sectype;

		public SecTypes? Sectype
		{
			get { return _sectype; }
			set { _sectype = value; }
		}

		private DateTime? _activationdate;

		public DateTime? Activationdate
		{
			get { return _activationdate; }
			set { _activationdate = value; }
		}

		private int? _prevlotsize;

		public int? Prevlotsize
		{
			get { return _prevlotsize; }
			set { _prevlotsize = value; }
		}

		private DateTime? _lotsizechangedate;

		public DateTime? Lotsizechangedate
		{
			get { return _lotsizechangedate; }
			set { _lotsizechangedate = value; }
		}

		private TradingStatuses? _origintradingstatus;

		public TradingStatuses? Origintradingstatus
		{
			get { return _origintradingstatus; }
			set { _origintradingstatus = value; }
		}

		private long? _issuesizeplaced;

		public long? Issuesizeplaced
		{
			get { return _issuesizeplaced; }
			set { _issuesizeplaced = value; }
		}

		private decimal? _bid;

		public decimal? Bid
		{
			get { return _bid; }
			set { _bid = value; }
		}

		private long? _biddepth;

		public long? Biddepth
		{
			get { return _biddepth; }
			set { _biddepth = value; }
		}

		private long? _biddeptht;

		public long? Biddeptht
		{
			get { return _biddeptht; }
			set { _biddeptht = value; }
		}

		private int? _numbids;

		public int? Numbids
		{
			get { return _numbids; }
			set { _numbids = value; }
		}

		private decimal? _offer;

		public decimal? Offer
		{
			get { return _offer; }
			set { _offer = value; }
		}

		private long? _offerdepth;

		public long? Offerdepth
		{
			get { return _offerdepth; }
			set { _offerdepth = value; }
		}

		private long? _offerdeptht;

		public long? Offerdeptht
		{
			get { return _offerdeptht; }
			set { _offerdeptht = value; }
		}

		private int? _numoffers;

		public int? Numoffers
		{
			get { return _numoffers; }
			set { _numoffers = value; }
		}

		private decimal? _open;

		public decimal? Open
		{
			get { return _open; }
			set { _open = value; }
		}

		private decimal? _high;

		public decimal? High
		{
			get { return _high; }
			set { _high = value; }
		}

		private decimal? _low;

		public decimal? Low
		{
			get { return _low; }
			set { _low = value; }
		}

		private decimal? _last;

		public decimal? Last
		{
			get { return _last; }
			set { _last = value; }
		}

		private decimal? _change;

		public decimal? Change
		{
			get { return _change; }
			set { _change = value; }
		}

		private long? _qty;

		public long? Qty
		{
			get { return _qty; }
			set { _qty = value; }
		}

		private DateTime? _time;

		public DateTime? Time
		{
			get { return _time; }
			set { _time = value; }
		}

		private long? _voltoday;

		public long? Voltoday
		{
			get { return _voltoday; }
			set { _voltoday = value; }
		}

		private long? _valtoday;

		public long? Valtoday
		{
			get { return _valtoday; }
			set { _valtoday = value; }
		}

		private decimal? _value;

		public decimal? Value
		{
			get { return _value; }
			set { _value = value; }
		}

		private decimal? _waprice;

		public decimal? Waprice
		{
			get { return _waprice; }
			set { _waprice = value; }
		}

		private decimal? _highbid;

		public decimal? Highbid
		{
			get { return _highbid; }
			set { _highbid = value; }
		}

		private decimal? _lowoffer;

		public decimal? Lowoffer
		{
			get { return _lowoffer; }
			set { _lowoffer = value; }
		}

		private int? _numtrades;

		public int? Numtrades
		{
			get { return _numtrades; }
			set { _numtrades = value; }
		}

		private decimal? _yieldatwaprice;

		public decimal? Yieldatwaprice
		{
			get { return _yieldatwaprice; }
			set { _yieldatwaprice = value; }
		}

		private decimal? _priceminusprevwaprice;

		public decimal? Priceminusprevwaprice
		{
			get { return _priceminusprevwaprice; }
			set { _priceminusprevwaprice = value; }
		}

		private decimal? _closeprice;

		public decimal? Closeprice
		{
			get { return _closeprice; }
			set { _closeprice = value; }
		}

		private decimal? _closeyield;

		public decimal? Closeyield
		{
			get { return _closeyield; }
			set { _closeyield = value; }
		}


		private decimal? _lastbid;

		public decimal? Lastbid
		{
			get { return _lastbid; }
			set { _lastbid = value; }
		}

		private decimal? _lastoffer;

		public decimal? Lastoffer
		{
			get { return _lastoffer; }
			set { _lastoffer = value; }
		}

		private string _lastsettlecode;

		public string Lastsettlecode
		{
			get { return _lastsettlecode; }
			set { _lastsettlecode = value; }
		}

		private decimal? _marketprice;

		public decimal? Marketprice
		{
			get { return _marketprice; }
			set { _marketprice = value; }
		}

		private decimal? _marketpricetoday;

		public decimal? Marketpricetoday
		{
			get { return _marketpricetoday; }
			set { _marketpricetoday = value; }
		}

		private decimal? _duration;

		public decimal? Duration
		{
			get { return _duration; }
			set { _duration = value; }
		}

		private string _settlecode;

		public string Settlecode
		{
			get { return _settlecode; }
			set { _settlecode = value; }
		}

		private decimal? _lopenprice;

		public decimal? Lopenprice
		{
			get { return _lopenprice; }
			set { _lopenprice = value; }
		}

		private decimal? _lcurrentprice;

		public decimal? Lcurrentprice
		{
			get { return _lcurrentprice; }
			set { _lcurrentprice = value; }
		}

		private decimal? _lcloseprice;

		public decimal? Lcloseprice
		{
			get { return _lcloseprice; }
			set { _lcloseprice = value; }
		}

		private decimal? _marketprice2;

		public decimal? Marketprice2
		{
			get { return _marketprice2; }
			set { _marketprice2 = value; }
		}

		private decimal? _admittedquote;

		public decimal? Admittedquote
		{
			get { return _admittedquote; }
			set { _admittedquote = value; }
		}

		private decimal? _openperiodprice;

		public decimal? Openperiodprice
		{
			get { return _openperiodprice; }
			set { _openperiodprice = value; }
		}

		private decimal? _counterprice;

		public decimal? Counterprice
		{
			get { return _counterprice; }
			set { _counterprice = value; }
		}

		private decimal? _mincurrlast;

		public decimal? MinCurrLast
		{
			get { return _mincurrlast; }
			set { _mincurrlast = value; }
		}

		private DateTime? _mincurrlasttime;

		public DateTime? MinCurrLastTime
		{
			get { return _mincurrlasttime; }
			set { _mincurrlasttime = value; }
		}

		private decimal? _closingauctionprice;

		public decimal? ClosingAuctionPrice
		{
			get { return _closingauctionprice; }
			set { _closingauctionprice = value; }
		}

		private long? _closingauctionvolume;

		public long? ClosingAuctionVolume
		{
			get { return _closingauctionvolume; }
			set { _closingauctionvolume = value; }
		}

		private string _dpvalindicatorbuy;

		public string Dpvalindicatorbuy
		{
			get { return _dpvalindicatorbuy; }
			set { _dpvalindicatorbuy = value; }
		}

		private string _dpvalindicatorsell;

		public string Dpvalindicatorsell
		{
			get { return _dpvalindicatorsell; }
			set { _dpvalindicatorsell = value; }
		}

		private DateTime? _settledate;

		public DateTime? Settledate
		{
			get { return _settledate; }
			set { _settledate = value; }
		}

		private YesNos? _fullcoveredflag;

		public YesNos? Fullcoveredflag
		{
			get { return _fullcoveredflag; }
			set { _fullcoveredflag = value; }
		}

		private string _asset;

		public string Asset
		{
			get { return _asset; }
			set { _asset = value; }
		}

		private decimal? _nfaprice;

		public decimal? Nfaprice
		{
			get { return _nfaprice; }
			set { _nfaprice = value; }
		}

		private int? _listlevel;

		public int? Listlevel
		{
			get { return _listlevel; }
			set { _listlevel = value; }
		}

		private string _comments;

		public string Comments
		{
			get { return _comments; }
			set { _comments = value; }
		}

		private decimal? _dividendvalue;

		public decimal? Dividendvalue
		{
			get { return _dividendvalue; }
			set { _dividendvalue = value; }
		}

		private DateTime? _dividenddate;

		public DateTime? Dividenddate
		{
			get { return _dividenddate; }
			set { _dividenddate = value; }
		}

		private decimal? _baseprice;

		public decimal? Baseprice
		{
			get { return _baseprice; }
			set { _baseprice = value; }
		}
		
		private int? _numnegdeals;

		public int? Numnegdeals
		{
			get { return _numnegdeals; }
			set { _numnegdeals = value; }
		}

		private DateTime? _settledate1;

		public DateTime? Settledate1
		{
			get { return _settledate1; }
			set { _settledate1 = value; }
		}
	}

	#endif
}
