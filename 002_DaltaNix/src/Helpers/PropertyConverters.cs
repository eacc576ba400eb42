/*
 * Supplies the type converters and property descriptors that shape how weld settings show in a
 * property grid. The wobble converter narrows the offered enum values. NamelessExpandableConverter
 * makes each settings object expand with an empty caption and only browsable properties, and the
 * converters below bind it to one settings type each. A WeldingDataCollection expands into one
 * WeldingDataCollectionPropertyDescriptor per item, captioned with the item's WeldName, while
 * RenamedPropertyDescriptor lets any property show under another name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace DaltaNix.Helpers
{
    /// <summary>
    /// The wobble figures; the names of their texts in the resources are Member_eWobbleType.
    /// </summary>
    public enum eWobbleType
    {
        [DescriptionLocalized(typeof(Properties.Resources), "Off_eWobbleType")] Off,
        [DescriptionLocalized(typeof(Properties.Resources), "Line_eWobbleType")] Line,
        [DescriptionLocalized(typeof(Properties.Resources), "Circle_eWobbleType")] Circle,
        [DescriptionLocalized(typeof(Properties.Resources), "Ellipse_eWobbleType")] Ellipse,
        [DescriptionLocalized(typeof(Properties.Resources), "Eight_eWobbleType")] Eight,
        [DescriptionLocalized(typeof(Properties.Resources), "Snowman_eWobbleType")] Snowman
    }

    /// <summary>
    /// The wobble figures offered for point welds: the snowman needs the vector offset and is left
    /// out.
    /// </summary>
    internal class PointsWobbleTypeConverter : EnumDataConverter
    {
        public PointsWobbleTypeConverter() : base(typeof(eWobbleType)) { }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Keeps the Enum.GetValues order minus Snowman; the rest of the conversion is left to
            // the EnumDataConverter base.
            return new StandardValuesCollection(Enum.GetValues(typeof(eWobbleType)).Cast<eWobbleType>().Where(t => t != eWobbleType.Snowman).ToArray());
        }
    }

    /// <summary>
    /// An expandable object shown with an empty caption and only its browsable properties.
    /// </summary>
    internal abstract class NamelessExpandableConverter<T> : ExpandableObjectConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            // Only a value of type T converted to text gets the empty caption; other values and
            // target types go to the base converter.
            if ((destType == typeof(string)) && (value is T))
            {
                return "";
            }
            return base.ConvertTo(context, culture, value, destType);
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            // Passing false lets a custom type descriptor of the value supply its properties.
            PropertyDescriptorCollection orig = TypeDescriptor.GetProperties(value, false);
            List<PropertyDescriptor> props = new List<PropertyDescriptor>();
            for (int i = 0; i < orig.Count; i++)
            {
                // Browsability is filtered here alone; the attributes passed in are not applied.
                if (orig[i].IsBrowsable)
                    props.Add(orig[i]);
            }
            return new PropertyDescriptorCollection(props.ToArray());
        }
    }

    /// <summary>
    /// Each closes the generic over one settings type, so the empty caption applies only to values
    /// of that type.
    /// </summary>
    internal class PulseShapePointsPropertiesConverter : NamelessExpandableConverter<PulseShapePointsProperties> { }
    internal class PointsCleaningWeldingDataConverter : NamelessExpandableConverter<PointsCleaningWeldingData> { }
    internal class CleanPointsPropertiesConverter : NamelessExpandableConverter<CleanPointsProperties> { }
    internal class KeyHolePropertiesConverter : NamelessExpandableConverter<KeyHoleProperties> { }
    internal class WeldVectorsCleaningPropertiesConverter : NamelessExpandableConverter<WeldVectorsCleaningProperties> { }
    internal class VectorsCleaningWeldingDataConverter : NamelessExpandableConverter<VectorsCleaningWeldingData> { }
    internal class MarkingWeldingDataConverter : NamelessExpandableConverter<MarkingWeldingData> { }
    internal class WobbleModulationConverter : NamelessExpandableConverter<WobbleModulationProperties> { }
    internal class WeldingDataCollectionConverter : NamelessExpandableConverter<WeldingDataCollection>
    {
        /// <summary>
        /// The items come from the collection's own descriptors (one per item).
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            // A value that is not a WeldingDataCollection makes the cast throw.
            return ((WeldingDataCollection)value).GetProperties();
        }
    }

    /// <summary>
    /// A property shown under another name; everything else is the wrapped property's.
    /// </summary>
    internal class RenamedPropertyDescriptor : PropertyDescriptor
    {
        private readonly PropertyDescriptor inner;
        private readonly string displayName;

        /// <summary>
        /// The base constructor takes over the wrapped property's name and attributes; only the
        /// shown name differs.
        /// </summary>
        public RenamedPropertyDescriptor(PropertyDescriptor inner, string displayName) : base(inner)
        {
            this.inner = inner;
            this.displayName = displayName;
        }

        public override string DisplayName => displayName;
        public override Type ComponentType => inner.ComponentType;
        public override bool IsReadOnly => inner.IsReadOnly;
        public override Type PropertyType => inner.PropertyType;
        public override bool CanResetValue(object component) => inner.CanResetValue(component);
        /// <summary>
        /// Reads and writes go straight through, so the component given must suit the wrapped
        /// property.
        /// </summary>
        public override object GetValue(object component) => inner.GetValue(component);
        public override void ResetValue(object component) => inner.ResetValue(component);
        public override void SetValue(object component, object value) => inner.SetValue(component, value);
        public override bool ShouldSerializeValue(object component) => inner.ShouldSerializeValue(component);
    }

    /// <summary>
    /// One item of a WeldingDataCollection shown as a property named after the item's WeldName;
    /// it reads the item through the collection by index.
    /// </summary>
    public class WeldingDataCollectionPropertyDescriptor : PropertyDescriptor
    {
        private readonly WeldingDataCollection collection;
        private readonly int index;

        /// <summary>
        /// Names are "#0", "#1" and so on, written with the invariant culture so they do not change
        /// with the user's locale.
        /// </summary>
        public WeldingDataCollectionPropertyDescriptor(WeldingDataCollection collection, int index)
            : base("#" + index.ToString(CultureInfo.InvariantCulture), null)
        {
            this.collection = collection;
            this.index = index;
        }

        /// <summary>
        /// Falls back to the "#index" name when the item or its WeldName is null.
        /// </summary>
        public override string DisplayName => collection[index]?.WeldName ?? Name;
        public override string Description => DisplayName;
        public override Type ComponentType => collection.GetType();
        public override bool IsReadOnly => false;
        public override Type PropertyType => typeof(WeldingData);
        public override bool CanResetValue(object component) => false;
        /// <summary>
        /// Ignores the component and reads the collection fixed at construction, at the index given
        /// then.
        /// </summary>
        public override object GetValue(object component) => collection[index];
        public override void ResetValue(object component) { }
        /// <summary>
        /// Assigning a whole item does nothing; the item object stays the one in the collection.
        /// </summary>
        public override void SetValue(object component, object value) { }
        public override bool ShouldSerializeValue(object component) => true;
    }
}
