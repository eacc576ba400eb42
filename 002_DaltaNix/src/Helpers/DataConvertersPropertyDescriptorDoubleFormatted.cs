/*
 * Wraps an existing property descriptor so that a property grid treats it as an editable double
 * with a replaceable set of attributes. Two double converters go with it; they round a value and
 * format it to a fixed number of decimals. The descriptor strips the wrapped property's
 * TypeConverterAttribute and appends the caller's attributes, so a converter attribute passed in
 * takes over the display, while every value read, write and reset is forwarded to the wrapped
 * descriptor. Each converter's Precision is static, so SetPrecision changes the formatting for
 * every property that uses that converter class.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace DaltaNix.Helpers
{
    public class DataConvertersPropertyDescriptorDoubleFormatted : PropertyDescriptor
    {
        private System.ComponentModel.PropertyDescriptor propertyDescriptor;
        private AttributeCollection localAttributeCollection;

        public DataConvertersPropertyDescriptorDoubleFormatted(PropertyDescriptor propertyDescriptor, Attribute[] attributesAdditional)
         : base(propertyDescriptor)
        {
            this.propertyDescriptor = propertyDescriptor;
            var attrs = new System.Collections.ObjectModel.Collection<Attribute>();
            foreach (Attribute item in propertyDescriptor.Attributes)
            {
                // The exact type is compared, so only TypeConverterAttribute itself is dropped; an
                // attribute of a derived type would be kept.
                if (item.GetType() != typeof(TypeConverterAttribute))
                {
                    attrs.Add(item);
                }
            }
            // With no additional attributes the result is the original attributes minus the
            // converter.
            if (attributesAdditional != null)
            {
                foreach (Attribute item in attributesAdditional)
                {
                    attrs.Add(item);
                }
            }
            localAttributeCollection = new AttributeCollection(attrs.ToArray());
        }

        public override bool CanResetValue(object component)
        {
            return this.propertyDescriptor.CanResetValue(component);
        }

        public override AttributeCollection Attributes { get { return localAttributeCollection; } }

        public override Type ComponentType
        {
            get { return this.propertyDescriptor.ComponentType; }
        }

        public override object GetValue(object component)
        {
            return this.propertyDescriptor.GetValue(component);
        }

        public override bool IsReadOnly
        {
            // The property is reported as editable even when the wrapped descriptor is read-only;
            // writes still go through the wrapped SetValue.
            get { return false; }
        }

        public override Type PropertyType
        {
            // The property is always reported as double, whatever the wrapped property's own type
            // is.
            get { return typeof(double); }
        }

        public override void ResetValue(object component)
        {
            this.propertyDescriptor.ResetValue(component);
        }

        public override void SetValue(object component, object value)
        {
            this.propertyDescriptor.SetValue(component, value);
        }

        public override bool ShouldSerializeValue(object component)
        {
            return this.propertyDescriptor.ShouldSerializeValue(component);
        }

    }

    public class DataConvertersPropertyDescriptorDoubleFormattedConverterRotation : DoubleConverter
    {
        public static int Precision { get; private set; }
        /// <summary>
        /// Precision starts at three decimals, and the static constructor applies this before first
        /// use.
        /// </summary>
        private static int InitialPrecision = 3;

        static DataConvertersPropertyDescriptorDoubleFormattedConverterRotation()
        {
            Precision = InitialPrecision;
        }

        public static void SetPrecision(int precision)
        {
            // The new value is used both as the rounding digits and inside the "F" format string.
            Precision = precision;
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type t)
        {
            // This is the type we want to convert
            if (t == typeof(string))
            {
                return true;
            }
            return base.CanConvertTo(context, t);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            var output = value;
            // Only double, float and int values are rounded and formatted; any other value,
            // including null, is returned unchanged.
            if (value is double || value is float || value is int)
            {
                double v = Convert.ToDouble(value);
                v = Point3DTypeRotationTruncatingConverter.RoundAngle(v, Precision);
                // With Precision 3 the format is "{0:F3}", so the text always shows exactly three
                // decimals with the culture's separator.
                var format = @"{0:F" + Precision.ToString() + "}";
                output = string.Format(culture, format, v);
            }
            return output;
        }
    }

    public class DataConvertersPropertyDescriptorDoubleFormattedConverterCenter : DoubleConverter
    {
        public static int Precision { get; private set; }
        private static int InitialPrecision = 3;

        static DataConvertersPropertyDescriptorDoubleFormattedConverterCenter()
        {
            Precision = InitialPrecision;
        }

        public static void SetPrecision(int precision)
        {
            Precision = precision;
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type t)
        {
            // This is the type we want to convert
            if (t == typeof(string))
            {
                return true;
            }
            return base.CanConvertTo(context, t);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            var output = value;
            if (value is double || value is float || value is int)
            {
                double v = Convert.ToDouble(value);
                // This matches the rotation converter except that rounding goes through
                // RoundCenter instead of RoundAngle.
                v = Point3DTypeCenterTruncatingConverter.RoundCenter(v, Precision);
                var format = @"{0:F" + Precision.ToString() + "}";
                output = string.Format(culture, format, v);
            }
            return output;
        }
    }
}
