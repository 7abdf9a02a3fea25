// Stand-in for Xceed.Wpf.Toolkit's property grid: TypeEditor<T> (the editor the grid places for a property) and PropertyOrderAttribute.
namespace Xceed.Wpf.Toolkit.PropertyGrid.Attributes
{
	using System;

	[AttributeUsage(AttributeTargets.Property)]
	public class PropertyOrderAttribute : Attribute
	{
		public PropertyOrderAttribute(int order) { Order = order; }

		public int Order { get; }
	}
}

namespace Xceed.Wpf.Toolkit.PropertyGrid.Editors
{
	using System.Windows;

	public abstract class TypeEditor<T> where T : FrameworkElement, new()
	{
		protected DependencyProperty ValueProperty { get; set; }

		protected abstract void SetValueDependencyProperty();
	}
}
