// Stand-in for WPF Toolkit Extended's TimePicker: holds the picked time; it draws nothing.
namespace Microsoft.Windows.Controls
{
	using System;
	using System.Windows.Controls;

	public class TimePicker : Control
	{
		public DateTime? Value { get; set; }
	}
}
