namespace DaltaNix.Helpers
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Reflection;
    using System.Text;
    using devDept.Geometry;
    using DaltaNix.Shapes;
    using ScanPackHelper;

    /// <summary>
    /// Absctract base type converter for truncating double values in property grid
    /// </summary>
    public abstract class Point3DTypeTruncatingConverter : ExpandableObjectConverter
    {
        protected int Precision
        {
            get;
            private set;
        }

        /// <summary>
        /// Sets the precision of the double type converter
        /// </summary>
        /// <param name="precision"></param>
        protected abstract void SetDoubleConverterPrecision(int precision);

        /// <summary>
        /// Gets the precision format string
        /// </summary>
        public abstract string PrecisionFormatString { get; }

        /// <summary>
        /// Sets the precision of this converter and of its double type converter
        /// </summary>
        /// <param name="precision"></param>
        protected void SetPrecision(int precision)
        {
            this.Precision = precision;
            this.SetDoubleConverterPrecision(precision);
        }

        /// <summary>
        /// Gets the type converter used for the properties.
        /// </summary>
        protected abstract Type ConverterType { get; }

        /// <summary>
        /// X, Y and Z are wrapped with the subclass's converter so that each part is shown with
        /// that converter's precision, and the other properties pass through unchanged.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            PropertyDescriptorCollection orig = TypeDescriptor.GetProperties(value, false);
            // Sorting puts the child rows in name order, so the axes appear as X, Y, Z.
            orig = orig.Sort();

            var properties = new List<PropertyDescriptor>();
            Point3D p3d = (Point3D)value;
            // For the Scale property of a DXF shape that keeps its aspect ratio, one factor drives
            // all three axes, so only X is shown. The context must not be null here.
            var isDxf = context.Instance is DXFShape && context.PropertyDescriptor.Name == "Scale" && ((DXFShape)context.Instance).AspectRatio;

            for (int i = 0; i < orig.Count; i++)
            {
                var item = orig[i];

                // This check comes before the Browsable test, so Y and Z are hidden for a locked
                // scale even when they are browsable.
                if (isDxf && (orig[i].Name == "Y" || orig[i].Name == "Z"))
                {
                    continue;
                }

                if (!orig[i].IsBrowsable)
                {
                    continue;
                }

                if ((item.Name == "X") ||
                      (item.Name == "Y") ||
                      (item.Name == "Z"))
                {
                    Attribute[] attrs = new Attribute[1];
                    attrs[0] = new TypeConverterAttribute(this.ConverterType);

                    var property = new DataConvertersPropertyDescriptorDoubleFormatted(item, attrs);
                    properties.Add(property);
                }
                else
                {
                    properties.Add(orig[i]);
                }
            }

            return new PropertyDescriptorCollection(properties.ToArray());
        }
    }

    /// <summary>
    /// Type converter for center data truncation.
    /// </summary>
    internal class Point3DTypeCenterTruncatingConverter : Point3DTypeTruncatingConverter
    {
        /// <summary>
        /// The unit is static and shared by every instance, so it must be set for the current job
        /// before points are shown; until then it holds the enum's default value.
        /// </summary>
        private static UserUnits jobUnit;

        /// <summary>
        /// Set Units for the converter
        /// </summary>
        /// <param name="value">current job units</param>
        public static void SetJobUnit(UserUnits value)
        {
            jobUnit = value;
        }

        /// <summary>
        /// Determine the precision value
        /// </summary>
        /// <returns>converted integer value of precision</returns>
        public static int DeterminePrecision()
        {
            // Decimal places per unit: Millimeters 3, Microns 0, Inches 6, Mils 5, and 3 for any
            // other unit.
            var precisionValue = 0;
            switch (jobUnit)
            {
                case UserUnits.mm:
                    precisionValue = 3;
                    break;

                case UserUnits.Micron:
                    precisionValue = 0;
                    break;

                case UserUnits.Inches:
                    precisionValue = 6;
                    break;

                case UserUnits.Mils:
                    precisionValue = 5;
                    break;

                default:
                    precisionValue = 3;
                    break;
            }

            return precisionValue;
        }

        protected override void SetDoubleConverterPrecision(int precision) => DataConvertersPropertyDescriptorDoubleFormattedConverterCenter.SetPrecision(precision);

        protected override Type ConverterType => typeof(DataConvertersPropertyDescriptorDoubleFormattedConverterCenter);

        /// <summary>
        /// Converts given value object to specified type.
        /// </summary>
        /// <param name="context">Optional context information.</param>
        /// <param name="culture">Culture to be used instead default culture.</param>
        /// <param name="value">Value/object to be converted.</param>
        /// <param name="destinationType">Destination type.</param>
        /// <returns>Returns the converted object.</returns>
        public override object ConvertTo(
            ITypeDescriptorContext context,
            CultureInfo culture,
            object value,
            Type destinationType)
        {
            Point3D point = value as Point3D;

            // Precision is worked out again on every call, so a change of job unit shows up at the
            // next repaint without making a new converter.
            this.SetPrecision(DeterminePrecision());

            if (destinationType == typeof(string) && point != null)
            {
                var sb = new StringBuilder();

                string formatString = PrecisionFormatString;
                // For example, in millimetres X = 1.23456 is scaled to 1234.56, rounded to 1235
                // and shown as "1.235"; the culture sets the decimal separator.
                sb.Append(RoundCenter(point.X, this.Precision).ToString(formatString, culture)).Append(", ");
                sb.Append(RoundCenter(point.Y, this.Precision).ToString(formatString, culture)).Append(", ");
                sb.Append(RoundCenter(point.Z, this.Precision).ToString(formatString, culture));

                return sb.ToString();
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Rounds the value to the specified number of decimal points
        /// </summary>
        /// <param name="angle">value</param>
        /// <param name="precision">precision</param>
        /// <returns>returns a double rounded to the specified number of decimal places</returns>
        public static double RoundCenter(double angle, int precision)
        {
            // Rounding uses the rotation converter's scale-to-int routine, so values whose scaled
            // size goes past the int range will not round correctly.
            return Point3DTypeRotationTruncatingConverter.ContractValue(Point3DTypeRotationTruncatingConverter.ExpandValue(angle, precision), precision);
        }

        public override string PrecisionFormatString => "F" + this.Precision.ToString();
    }

    /// <summary>
    /// Type converter for rotation truncation.
    /// </summary>
    internal class Point3DTypeRotationTruncatingConverter : Point3DTypeTruncatingConverter
    {
        public Point3DTypeRotationTruncatingConverter()
        {
            // Rotation precision is fixed when the converter is built and is taken from the
            // rotation number converter's static Precision.
            this.SetPrecision(DataConvertersPropertyDescriptorDoubleFormattedConverterRotation.Precision);
        }

        /// <summary>
        /// Converts given value object to specified type.
        /// </summary>
        /// <param name="context">Optional context information.</param>
        /// <param name="culture">Culture to be used instead default culture.</param>
        /// <param name="value">Value/object to be converted.</param>
        /// <param name="destinationType">Destination type.</param>
        /// <returns>Returns the converted object.</returns>
        public override object ConvertTo(
            ITypeDescriptorContext context,
            CultureInfo culture,
            object value,
            Type destinationType)
        {
            Point3D point = value as Point3D;

            if (destinationType == typeof(string) && point != null)
            {
                var sb = new StringBuilder();

                string formatString = PrecisionFormatString;
                sb.Append(RoundAngle(point.X, this.Precision).ToString(formatString, culture)).Append(", ");
                sb.Append(RoundAngle(point.Y, this.Precision).ToString(formatString, culture)).Append(", ");
                sb.Append(RoundAngle(point.Z, this.Precision).ToString(formatString, culture));

                return sb.ToString();
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        protected override Type ConverterType => typeof(DataConvertersPropertyDescriptorDoubleFormattedConverterRotation);

        protected override void SetDoubleConverterPrecision(int precision) => DataConvertersPropertyDescriptorDoubleFormattedConverterRotation.SetPrecision(precision);

        public override string PrecisionFormatString => "F" + this.Precision.ToString();

        public static int ExpandValue(double angle, int precision)
        {
            int multiplier = MultiplierFromPrecision(precision);
            // Adding half away from zero and then truncating rounds halves away from zero, for
            // example -1.25 at precision 1 becomes -12.5 - 0.5 = -13, giving -1.3.
            double rounder = angle < 0 ? -0.5 : 0.5;

            angle *= multiplier;
            angle += rounder;

            // The cast to int truncates, and values greater than about 2.1e9 after scaling do not
            // fit in an int.
            return (int)angle;
        }

        public static double ContractValue(int expandedValue, int precision)
        {
            int multiplier = MultiplierFromPrecision(precision);

            return ((double)expandedValue) / multiplier;
        }

        public static int MultiplierFromPrecision(int precision)
        {
            // The 0.5 makes sure a result of Math.Pow slightly below the whole power of ten is
            // still turned into that exact integer, for example 10^3 gives 1000.
            return (int)(0.5 + Math.Pow(10, (double)precision));
        }

        public static double RoundAngle(double angle, int precision)
        {
            return ContractValue(ExpandValue(angle, precision), precision);
        }
    }

    /// <summary>
    /// Type converter for point3d data conversion.
    /// </summary>
    internal class Point3DTypeConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// Gets collection properties for the specific type value.
        /// </summary>
        /// <param name="context">Optional context information.</param>
        /// <param name="value">Value/object for which properties needs to be return.</param>
        /// <param name="attributes"> Attribute array used as a filter.</param>
        /// <returns>Collection of valid property descriptors.</returns>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            PropertyDescriptorCollection orig = TypeDescriptor.GetProperties(value, false);
            orig = orig.Sort();

            var properties = new List<PropertyDescriptor>();
            Point3D p3d = (Point3D)value;
            // This is the same locked-scale rule as the truncating converter, but without changing
            // how the axes are formatted.
            var isDxf = context.Instance is DXFShape && context.PropertyDescriptor.Name == "Scale" && ((DXFShape)context.Instance).AspectRatio;

            for (int i = 0; i < orig.Count; i++)
            {
                if (isDxf && (orig[i].Name == "Y" || orig[i].Name == "Z"))
                {
                    continue;
                }

                if (!orig[i].IsBrowsable)
                {
                    continue;
                }

                properties.Add(orig[i]);
            }

            return new PropertyDescriptorCollection(properties.ToArray());
        }
    }

    /// <summary>
    /// Type converter for enum data conversion togrid.
    /// </summary>
    internal class EnumDataConverter : EnumConverter
    {
        private Type _enumType;

        /// <summary>
        /// Initializes a new instance of the <see cref="EnumDataConverter"/> class.
        /// </summary>
        /// <param name="type">Type to be registered for conversion.</param>
        public EnumDataConverter(Type type)
            : base(type)
        {
            this._enumType = type;
        }

        /// <summary>
        /// Gets a value indicating whether this converter can convert an object to the given destination type using the context.
        /// </summary>
        /// <param name="context"> Optional context information.</param>
        /// <param name="destType">Specifies desination type.</param>
        /// <returns>Returns true if conversion is possible otherwise false for object to be converted.</returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destType)
        {
            return destType == typeof(string);
        }

        /// <summary>
        /// Converts given value object to specified type.
        /// </summary>
        /// <param name="context">Optional context information.</param>
        /// <param name="culture">Culture to be used instead default culture.</param>
        /// <param name="value">Value/object to be converted.</param>
        /// <param name="destType">Destination type.</param>
        /// <returns>Converted object.</returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            // A null value is shown as an empty string.
            if (value == null)
            {
                return string.Empty;
            }

            // Returns the name of value.
            string str = Enum.GetName(this._enumType, value);
            // Values that match no named member, such as combined flags or undefined numbers, are
            // shown as their plain text.
            if (str == null)
            {
                return value.ToString();
            }

            // Returns the enum value attribute.
            DescriptionAttribute attr = (DescriptionAttribute)Attribute.GetCustomAttribute(
                this._enumType.GetField(str), typeof(DescriptionAttribute));

            if (attr != null)
            {
                return attr.Description;
            }
            else
            {
                return value.ToString();
            }
        }

        /// <summary>
        /// Gets a value indicating whether this converter can convert an object in the given source type to the native type of the converter using the context.
        /// </summary>
        /// <param name="context">Optional context information.</param>
        /// <param name="srcType">Specifies source type.</param>
        /// <returns>Returns true if conversion is possible otherwise false for object to be converted.</returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type srcType)
        {
            return srcType == typeof(string);
        }

        /// <summary>
        /// Converts given value object to enum type.
        /// </summary>
        /// <param name="context">Optional context information.</param>
        /// <param name="culture">Culture to be used instead default culture.</param>
        /// <param name="value">Value/object to be converted.</param>
        /// <returns>Converted object.</returns>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // The displayed text is first matched against each member's Description; if none
            // matches, it is read as a member name. Enum.Parse throws when neither matches, and a
            // null value throws as well.
            foreach (FieldInfo fi in this._enumType.GetFields())
            {
                DescriptionAttribute attr = (DescriptionAttribute)Attribute.GetCustomAttribute(
                    fi, typeof(DescriptionAttribute));

                if ((attr != null) && ((string)value == attr.Description))
                {
                    return Enum.Parse(this._enumType, fi.Name);
                }
            }

            return Enum.Parse(this._enumType, (string)value);
        }

        /// <summary>
        /// Get standard values from context and type.
        /// </summary>
        /// <param name="context">Adds context information.</param>
        /// <returns>Standard values</returns>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // When Z-sense is enabled, every value is offered; otherwise members marked
            // RequiresZSense and the Laser member zSense are removed from the drop-down list.
            StandardValuesCollection orig = base.GetStandardValues(context);

            if (Globals.ZSenseEnable)
            {
                return orig;
            }

            ArrayList values = new ArrayList();

            foreach (object o in orig)
            {
                // A value with no matching member name would pass null to GetField, so the
                // standard values are expected to be defined members.
                FieldInfo fi = this._enumType.GetField(Enum.GetName(this._enumType, o));
                if ((fi != null) && Attribute.IsDefined(fi, typeof(RequiresZSenseAttribute)))
                {
                    continue;
                }

                if (fi != null && fi.Name == "zSense" && this._enumType == typeof(Laser))
                {
                    continue;
                }

                values.Add(o);
            }

            return new StandardValuesCollection(values);
        }
    }

    /// <summary>
    /// This converter shows a nullable enum by its member descriptions, with null shown as an empty
    /// entry.
    /// </summary>
    internal class NullableEnumDataConverter : NullableConverter
    {
        public NullableEnumDataConverter(Type type) : base(type)
        {
            // The base constructor sets UnderlyingType, and this check rejects any nullable type
            // whose underlying type is not an enum.
            if (!UnderlyingType.IsEnum)
            {
                throw new ArgumentException("Passed type is not an enum.");
            }
        }

        /// <summary>
        /// Gets a value indicating whether this converter can convert an object to the given destination type using the context.
        /// </summary>
        /// <param name="context"> Optional context information.</param>
        /// <param name="destType">Specifies desination type.</param>
        /// <returns>Returns true if conversion is possible otherwise false for object to be converted.</returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destType)
        {
            return destType == typeof(string);
        }

        /// <summary>
        /// Converts given value object to specified type.
        /// </summary>
        /// <param name="context">Optional context information.</param>
        /// <param name="culture">Culture to be used instead default culture.</param>
        /// <param name="value">Value/object to be converted.</param>
        /// <param name="destType">Destination type.</param>
        /// <returns>Converted object.</returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            if (value == null)
            {
                return string.Empty;
            }

            // Returns the name of value.
            string str = Enum.GetName(this.UnderlyingType, value);
            if (str == null)
            {
                return value.ToString();
            }

            // Returns the enum value attribute.
            DescriptionAttribute attr = (DescriptionAttribute)Attribute.GetCustomAttribute(
                this.UnderlyingType.GetField(str), typeof(DescriptionAttribute));

            if (attr != null)
            {
                return attr.Description;
            }
            else
            {
                return value.ToString();
            }
        }

        /// <summary>
        /// Gets a value indicating whether this converter can convert an object in the given source type to the native type of the converter using the context.
        /// </summary>
        /// <param name="context">Optional context information.</param>
        /// <param name="srcType">Specifies source type.</param>
        /// <returns>Returns true if conversion is possible otherwise false for object to be converted.</returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type srcType)
        {
            return srcType == typeof(string);
        }

        /// <summary>
        /// Converts given value object to enum type.
        /// </summary>
        /// <param name="context">Optional context information.</param>
        /// <param name="culture">Culture to be used instead default culture.</param>
        /// <param name="value">Value/object to be converted.</param>
        /// <returns>Converted object.</returns>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value == null)
            {
                // A null input gives an empty string rather than null, while an empty string gives
                // null and so clears the value.
                return string.Empty;
            }

            if (string.IsNullOrEmpty(value.ToString()))
            {
                return null;
            }

            foreach (FieldInfo fi in this.UnderlyingType.GetFields())
            {
                DescriptionAttribute attr = (DescriptionAttribute)Attribute.GetCustomAttribute(
                    fi, typeof(DescriptionAttribute));

                if ((attr != null) && ((string)value == attr.Description))
                {
                    return Enum.Parse(this.UnderlyingType, fi.Name);
                }
            }

            return Enum.Parse(this.UnderlyingType, (string)value);
        }
    }

    /// <summary>
    /// Converter for Fill Options class.
    /// </summary>
    internal class FillOptionsDataConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// Converts given value object to specified type.
        /// </summary>
        /// <param name="context">Optional context information.</param>
        /// <param name="culture">Culture to be used instead default culture.</param>
        /// <param name="value">Value/object to be converted.</param>
        /// <param name="destType">Destination type.</param>
        /// <returns>Converted object.</returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            if (destType == typeof(string) && value is FillOptions)
            {
                return string.Empty;
            }

            return base.ConvertTo(context, culture, value, destType);
        }

        /// <summary>
        /// Gets collection properties for the specific type value.
        /// </summary>
        /// <param name="context">Optional context information.</param>
        /// <param name="value">Value/object for which properties needs to be return.</param>
        /// <param name="attributes"> Attribute array used as a filter.</param>
        /// <returns>Collection of valid property descriptors.</returns>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            PropertyDescriptorCollection collection = TypeDescriptor.GetProperties(value, false);
            List<PropertyDescriptor> list = new List<PropertyDescriptor>();
            FillOptions foptions = (FillOptions)value;
            for (int i = 0; i < collection.Count; i++)
            {
                // The FillOutline row is shown only when the options object being edited is itself
                // FillOptions, and is hidden when the options are a child of another object.
                if ((collection[i].Name == HelperMethods.GetVariableName(() => foptions.FillOutline)) &&
                    !(context.Instance is FillOptions))
                {
                    continue;
                }

                list.Add(collection[i]);
            }

            return new PropertyDescriptorCollection(list.ToArray());
        }
    }

    /// <summary>
    /// Converter for Alignment Using Vision class.
    /// </summary>
    internal class AlignmentUsingVisionDataConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// Converts given value object to specified type.
        /// </summary>
        /// <param name="context">Optional context information.</param>
        /// <param name="culture">Culture to be used instead default culture.</param>
        /// <param name="value">Value/object to be converted.</param>
        /// <param name="destType">Destination type.</param>
        /// <returns>Converted object.</returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            if (destType == typeof(string) && value is AlignmentUsingVision)
            {
                return string.Empty;
            }

            return base.ConvertTo(context, culture, value, destType);
        }

        /// <summary>
        /// Gets collection properties for the specific type value.
        /// </summary>
        /// <param name="context">Optional context information.</param>
        /// <param name="value">Value/object for which properties needs to be return.</param>
        /// <param name="attributes"> Attribute array used as a filter.</param>
        /// <returns>Collection of valid property descriptors.</returns>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            PropertyDescriptorCollection collection = TypeDescriptor.GetProperties(value, false);
            List<PropertyDescriptor> list = new List<PropertyDescriptor>();
            AlignmentUsingVision mo = (AlignmentUsingVision)value;
            for (int i = 0; i < collection.Count; i++)
            {
                // Each expected dimension is shown only for the detection types that use it: angle
                // for every type except Hole and Ring, width and height for Box, radius for Hole,
                // and inner and outer radius for Ring.
                if ((collection[i].Name == HelperMethods.GetVariableName(() => mo.ExpectedAngle)) &&
                    (mo.DetectionType == VisionDetectionType.Hole ||
                    mo.DetectionType == VisionDetectionType.Ring))
                {
                    continue;
                }

                if ((collection[i].Name == HelperMethods.GetVariableName(() => mo.ExpectedWidth)) &&
                    mo.DetectionType != VisionDetectionType.Box)
                {
                    continue;
                }

                if ((collection[i].Name == HelperMethods.GetVariableName(() => mo.ExpectedHeight)) &&
                    mo.DetectionType != VisionDetectionType.Box)
                {
                    continue;
                }

                if ((collection[i].Name == HelperMethods.GetVariableName(() => mo.ExpectedRadius)) &&
                    mo.DetectionType != VisionDetectionType.Hole)
                {
                    continue;
                }

                if ((collection[i].Name == HelperMethods.GetVariableName(() => mo.ExpectedInnerRadius)) &&
                    mo.DetectionType != VisionDetectionType.Ring)
                {
                    continue;
                }

                if ((collection[i].Name == HelperMethods.GetVariableName(() => mo.ExpectedOuterRadius)) &&
                    mo.DetectionType != VisionDetectionType.Ring)
                {
                    continue;
                }

                // Unlike the action converter, this one does not filter out non-browsable rows.
                list.Add(collection[i]);
            }

            return new PropertyDescriptorCollection(list.ToArray());
        }
    }
}
