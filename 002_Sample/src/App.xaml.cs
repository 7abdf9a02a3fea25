/*
 * Shows any exception that reaches the UI dispatcher unhandled in a message box, then marks it
 * handled so the application keeps running.
 */
using System;
using System.Windows;
using System.Windows.Threading;

namespace Sample
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App
    {
        private void ApplicationDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            MessageBox.Show(MainWindow, e.Exception.ToString());
            e.Handled = true;
        }
    }
}
