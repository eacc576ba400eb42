/*
 * Property-grid type converters. One base converter blanks the text of any non-null, non-string
 * object while keeping its row expandable, and many empty subclasses reuse it under their own type
 * names. A separate uint converter writes eight hex digits and reads text with a 0x prefix as
 * hexadecimal, passing all other text to the decimal base converter.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace DaltaNix.Helpers
{
    /// <summary>
    /// Shows an object in the property grid as an expandable row without text, like the other
    /// data converters of this folder.
    /// </summary>
    public class ExpandableNoTextConverter : ExpandableObjectConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            // Only non-null, non-string values converted to string become empty text. Null,
            // strings and other destination types go to the base converter.
            if (destType == typeof(string) && value != null && !(value is string))
            {
                return string.Empty;
            }
            return base.ConvertTo(context, culture, value, destType);
        }
    }

    /// <summary>
    /// These subclasses add nothing and inherit the empty-text behaviour unchanged.
    /// </summary>
    public class TextShapeDataConverter : ExpandableNoTextConverter { }
    public class HersheyTextShapeDataConverter : ExpandableNoTextConverter { }
    public class MultiShapeDataConverter : ExpandableNoTextConverter { }
    public class TextPropertiesDataConverter : ExpandableNoTextConverter { }
    public class HTextPropertiesDataConverter : ExpandableNoTextConverter { }
    public class LinePropertiesDataConverter : ExpandableNoTextConverter { }
    public class WeldShapePoseDataConverter : ExpandableNoTextConverter { }
    public class ComPortSettingsConverter : ExpandableNoTextConverter { }
    public class AlignmentUsingLDDDataConverter : ExpandableNoTextConverter { }
    public class ImageBrightnessSettingsTypeConverter : ExpandableNoTextConverter { }
    public class PointAlignmentObjectDataConverter : ExpandableNoTextConverter { }
    public class AlignmentObjectDataConverter : ExpandableNoTextConverter { }
    public class AlignmentObjectDataConverterObsolete : ExpandableNoTextConverter { }
    public class OffsetRegisterDataConverter : ExpandableNoTextConverter { }
    public class SignalMonitorJobDataTypeConverter : ExpandableNoTextConverter { }

    /// <summary>Shows a uint as hexadecimal ("0x0000001F") and reads hex or decimal text back.</summary>
    public class UInt32ToHexTypeConverter : UInt32Converter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            if (destType == typeof(string) && value is uint u)
            {
                // X8 pads to eight upper-case digits, so 31 becomes 0x0000001F.
                return string.Format("0x{0:X8}", u);
            }
            return base.ConvertTo(context, culture, value, destType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Whitespace is trimmed before both the prefix test and the parse, so " 0x1f " reads
            // as 31, while "31" falls to UInt32Converter.
            if (value is string s && s.Trim().StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                // Invalid hex digits or a value above 0xFFFFFFFF make Convert.ToUInt32 throw
                // instead of falling back.
                return Convert.ToUInt32(s.Trim().Substring(2), 16);
            }
            return base.ConvertFrom(context, culture, value);
        }
    }
}
