using System;
using System.ComponentModel;
using System.Globalization;
using DaltaNix.Helpers.Localization;
using DaltaNix.Shapes;
using DaltaNix.Units;
using ScanPackHelper;

namespace DaltaNix.Helpers
{
    /// <summary>
    /// Shows and reads a float in the user's culture (decimal comma or point as the culture has it).
    /// </summary>
    public class LocalizedFloatConverter : SingleConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is float)
                return ((float)value).ToString(CultureInfo.CurrentCulture);
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
                return float.Parse(((string)value).Trim(), NumberStyles.Float, CultureInfo.CurrentCulture);
            return base.ConvertFrom(context, culture, value);
        }
    }

    /// <summary>
    /// Shows a boolean as the program's Enabled / Disabled text and offers the two as a list.
    /// </summary>
    public class LocalizedBooleanConverter : BooleanConverter
    {
        private static string TrueText => ResourceLib.GetString(typeof(Properties.Resources), "Enabled");
        private static string FalseText => ResourceLib.GetString(typeof(Properties.Resources), "Disabled");

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is bool)
                return (bool)value ? TrueText : FalseText;
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            if (text != null)
            {
                if (text == TrueText)
                    return true;
                if (text == FalseText)
                    return false;
            }
            return base.ConvertFrom(context, culture, value);
        }
    }

    /// <summary>
    /// Shows a length (float or double) in the job's unit with the unit's symbol after it. Typed
    /// text may carry a unit symbol of its own; the value is then converted into the job's unit.
    /// Text that is no number gives a FormatException, which the property grid reports.
    /// </summary>
    public class LocalizedUnitConverter : TypeConverter
    {
        private static readonly UserUnits[] symbolUnits = { UserUnits.Micron, UserUnits.Mils, UserUnits.mm, UserUnits.Inches, UserUnits.Meter };

        public static string UnitSymbol(UserUnits unit)
        {
            switch (unit)
            {
                case UserUnits.Micron: return "µm";
                case UserUnits.Inches: return "in";
                case UserUnits.Meter: return "m";
                case UserUnits.Mils: return "mil";
                default: return "mm";
            }
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && (value is float || value is double))
            {
                double length = Convert.ToDouble(value);
                return length.ToString(CultureInfo.CurrentCulture) + " " + UnitSymbol(WeldShapesBase.JobUnit);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            if (text == null)
                return base.ConvertFrom(context, culture, value);

            UserUnits jobUnit = WeldShapesBase.JobUnit;
            UserUnits typedUnit = jobUnit;
            text = text.Trim();
            foreach (UserUnits unit in symbolUnits)
            {
                string symbol = UnitSymbol(unit);
                if (text.EndsWith(symbol, StringComparison.OrdinalIgnoreCase))
                {
                    text = text.Substring(0, text.Length - symbol.Length).Trim();
                    typedUnit = unit;
                    break;
                }
            }

            double length;
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out length))
                throw new FormatException(string.Format("'{0}' is not a length.", value));

            if (typedUnit != jobUnit)
                length = DimensionConverter.ConvertDimension(typedUnit, length, jobUnit);

            if (context?.PropertyDescriptor?.PropertyType == typeof(float))
                return (float)length;
            return length;
        }
    }

    /// <summary>
    /// For values that are set only through their editor (track bar): the grid's text box does not
    /// take typed text.
    /// </summary>
    public class CantTypeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return false;
        }
    }

    /// <summary>
    /// The range a track bar editor offers; Precision is the number of decimals the floating-point
    /// editor steps in.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class MinMaxAttribute : Attribute
    {
        public MinMaxAttribute(double min, double max, int precision = 0)
        {
            Min = min;
            Max = max;
            Precision = precision;
        }

        public double Min { get; }

        public double Max { get; }

        public int Precision { get; }
    }
}
