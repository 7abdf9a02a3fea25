/*
 * WPF window code-behind whose constructor only loads the window's XAML-defined content.
 */
using System.Windows;

namespace QuikConnect_1
{
    /// <summary>
    /// ChartWindow
    /// </summary>
    public partial class ChartWindow : Window
    {
        public ChartWindow()
        {
            InitializeComponent();
        }
    }
}
