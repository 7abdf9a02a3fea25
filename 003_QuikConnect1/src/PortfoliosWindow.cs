using System.Windows;

namespace QuikConnect_1
{
    /// <summary>
    /// The portfolios window MainWindow keeps hideable; nothing in the part shows it or puts anything in it.
    /// </summary>
    public class PortfoliosWindow : Window
    {
    }
}
