/*
 * Shows MonitoringOptions in a property grid as an expandable row with a blank summary line.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DaltaNix.Helpers {
  /// <summary>
  /// A <see cref="TypeConverter"/> for <see cref="MonitoringOptions"/>.
  /// </summary>
  internal class MonitoringOptionsTypeConverter : ExpandableObjectConverter {
    public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType) {
      // Only a MonitoringOptions value is blanked; null, any other value type or any other
      // destination type is passed to the base converter.
      if (destType == typeof(string) && value is MonitoringOptions) {
        return "";
      }
      return base.ConvertTo(context, culture, value, destType);
    }
  } // MonitoringOptionsTypeConverter

} // namespace DaltaNix.Helpers
