using System;
using System.ComponentModel;
using System.Globalization;

namespace ElraTec
{
    /// <summary>
    /// Lets a property grid expand an object of type T while showing no class name on its row.
    /// </summary>
    public class HideClassDescriptor<T> : ExpandableObjectConverter
    {
        public override object ConvertTo(ITypeDescriptorContext in_context, CultureInfo in_culture, object in_value, Type in_destinationType)
        {
            if (in_destinationType == typeof(string) && in_value is T)
                return "";
            return base.ConvertTo(in_context, in_culture, in_value, in_destinationType);
        }
    }
}
