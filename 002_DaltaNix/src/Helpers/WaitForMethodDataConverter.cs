/*
 * Gives an expandable property-grid row with an empty collapsed text: a non-null value converts to
 * "", and null or non-string targets fall back to the base converter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using DaltaNix.Welding;

namespace DaltaNix.Helpers
{
    public class WaitForMethodDataConverter : ExpandableObjectConverter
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
