/*
 * Lets a property grid edit a value with the interface combo box by binding the grid's value to
 * its SelectedInterface dependency property.
 */
namespace StockSharp.Micex.Xaml
{
	using Xceed.Wpf.Toolkit.PropertyGrid.Editors;

	public class MicexInterfaceComboBoxEditor : TypeEditor<MicexInterfaceComboBox>
	{
		protected override void SetValueDependencyProperty()
		{
			ValueProperty = MicexInterfaceComboBox.SelectedInterfaceProperty;
		}
	}
}
