/*
 * Makes an object expandable in a property grid with a blank collapsed summary: any non-null value
 * converts to an empty string, and all other cases use the base converter.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace DaltaNix.Helpers
{
    public class GoToGroupMethodDataConverter : ExpandableObjectConverter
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
