// Stand-in for Ecng.Xaml's WPF helpers (parts 002, 003): GuiAsync, hideable windows, enum combo boxes.
namespace Ecng.Xaml
{
	using System;
	using System.ComponentModel;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Threading;

	public static class DispatcherHelper
	{
		/// <summary>Runs the action on the object's UI thread, without waiting for it.</summary>
		public static void GuiAsync(this DispatcherObject obj, Action action) => obj.Dispatcher.BeginInvoke(action);
	}

	/// <summary>A hideable window hides instead of closing.</summary>
	public static class XamlHelper
	{
		public static void MakeHideable(Window window) => window.Closing += HideInstead;

		public static void DeleteHideable(Window window) => window.Closing -= HideInstead;

		private static void HideInstead(object sender, CancelEventArgs e)
		{
			e.Cancel = true;
			((Window)sender).Hide();
		}
	}

	public static class EnumComboBox
	{
		public static void SetDataSource<T>(ComboBox comboBox) where T : struct => comboBox.ItemsSource = Enum.GetValues(typeof(T));

		public static void SetSelectedValue<T>(ComboBox comboBox, T value) where T : struct => comboBox.SelectedItem = value;

		public static T? GetSelectedValue<T>(ComboBox comboBox) where T : struct => comboBox.SelectedItem as T?;
	}
}
