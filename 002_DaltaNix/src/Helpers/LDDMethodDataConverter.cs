/*
 * Gives an expandable property-grid row with no summary text: a non-null value converts to an
 * empty string, and null or non-string targets use the base behaviour.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace DaltaNix.Helpers
{
    public class LDDMethodDataConverter : ExpandableObjectConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            if (destType == typeof(string))
                if (value != null)
                    return "";

            return base.ConvertTo(context, culture, value, destType);
        }
    }
}
