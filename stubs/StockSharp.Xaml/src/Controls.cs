// Stand-in for StockSharp.Xaml's controls: plain WPF controls that hold what the parts hand them; the book and the
// log are shown as lines of text, the charts draw nothing.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.stocksharp.com/xaml", "StockSharp.Xaml")]

namespace StockSharp.Xaml
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Linq;
	using System.Windows.Controls;
	using System.Windows.Media;

	using StockSharp.Algo;
	using StockSharp.Algo.Candles;
	using StockSharp.Algo.Equity;
	using StockSharp.BusinessEntities;
	using StockSharp.Logging;
	using StockSharp.Messages;

	public class SecurityPicker : Control
	{
		public BaseTrader MarketDataProvider { get; set; }
	}

	/// <summary>The book as lines, asks above bids; the strategy's own orders are not marked.</summary>
	public class MarketDepthControl : ListBox
	{
		public void UpdateDepth(MarketDepth depth) =>
			ItemsSource = depth.Asks.Reverse().Concat(depth.Bids).Select(q => q.Price + "\t" + q.Volume).ToArray();

		public void ProcessNewOrder(Order order)
		{
		}

		public void ProcessChangedOrder(Order order)
		{
		}
	}

	public class LogControl : ListBox, ILogListener
	{
		public void WriteMessages(IEnumerable<LogMessage> messages)
		{
			var lines = messages.Select(m => m.Time + " " + m.Source.Name + ": " + m.Message).ToArray();
			Dispatcher.BeginInvoke(new Action(() => { foreach (var line in lines) Items.Add(line); }));
		}
	}

	public class PortfolioComboBox : ComboBox
	{
		public BaseTrader Trader { get; set; }

		public Portfolio SelectedPortfolio
		{
			get => SelectedItem as Portfolio;
			set => SelectedItem = value;
		}
	}

	public class EquityParameterPanel : ItemsControl
	{
		public EquityParameterPanel() { ItemsSource = Parameters; }

		public ObservableCollection<EquityParameter> Parameters { get; } = new ObservableCollection<EquityParameter>();
	}

	public class EquityCurveChart : Control
	{
		public ICollection<EquityData> CreateCurve(string title, Color color) => new ObservableCollection<EquityData>();
	}

	public class CandleChart : Control
	{
		public ICollection<Candle> Candles { get; } = new ObservableCollection<Candle>();
	}

	public class UnitControl : Control
	{
		public Unit Unit { get; set; } = new Unit();
	}
}
