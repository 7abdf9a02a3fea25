namespace StockSharp.Micex.Xaml
{
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;

	/// <summary>
	/// Элемент управления, позволяющий при помощи выпадающего списка выбрать тип MICEX интерфейса.
	/// </summary>
	public class MicexInterfaceComboBox : ComboBox
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MicexInterfaceComboBox"/>.
		/// </summary>
		public MicexInterfaceComboBox()
		{
			// Every public field of MicexInterfaces must be a static string. GetValue(null) throws
			// for instance fields, and the cast fails for other types. Item order follows
			// reflection, which does not guarantee declaration order.
			ItemsSource = typeof(MicexInterfaces).GetFields().Select(f => (string) f.GetValue(null)).ToArray();
		}

		/// <summary>
		/// <see cref="DependencyProperty"/> для свойства <see cref="SelectedInterface"/>.
		/// </summary>
		public static readonly DependencyProperty SelectedInterfaceProperty = DependencyProperty.Register("SelectedInterface", typeof (string),
		                                                                                                  typeof (MicexInterfaceComboBox),
		                                                                                                  new UIPropertyMetadata(OnSelectedInterfaceChanged));

		private static void OnSelectedInterfaceChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
		{
			var combo = o as MicexInterfaceComboBox;

			if (combo == null)
				return;

			// This raises OnSelectionChanged, which writes the same value back. The property does
			// not change again, so this does not loop.
			combo.SelectedValue = e.NewValue;
		}

		/// <summary>
		/// Выбранный тип интерфейса.
		/// </summary>
		public string SelectedInterface
		{
			get { return (string)GetValue(SelectedInterfaceProperty); }
			set { SetValue(SelectedInterfaceProperty, value); }
		}

		protected override void OnSelectionChanged(SelectionChangedEventArgs e)
		{
			base.OnSelectionChanged(e);
			// Null when nothing is selected.
			SelectedInterface = (string)SelectedItem;
		}
	}
}
