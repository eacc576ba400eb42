/*
 * Holds welding parameters for editing in a property grid: pulse-shape settings for points and for
 * vectors, wobble settings for points, points welding and points cleaning groups, a WeldingData
 * collection shown one element per property, and a laser table row. Each holder keeps the
 * WeldingData handed to its constructor, and the parameterless constructors leave that reference
 * null. Shown names and help texts come from resource keys through the localized attributes, while
 * the TypeConverter attributes decide how each value is edited and expanded. The grouping classes
 * build their child objects in their constructors, so those children are never null after
 * construction.
 */
using ScanPackHelper;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using static DaltaNix.Helpers.WeldingData;

namespace DaltaNix.Helpers
{
    /// <summary>
    /// Rise and fall times for pulses on weld points, edited as localized floats.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(PulseShapePointsPropertiesConverter))]
    public class PulseShapePointsProperties
    {
        /// <summary>
        /// Parent given to the second constructor and null when the parameterless constructor is
        /// used.
        /// </summary>
        private WeldingData ParentWeldingData;
        public PulseShapePointsProperties() { }
        public PulseShapePointsProperties(WeldingData parentWeldingData)
        {
            ParentWeldingData = parentWeldingData;
        }

        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "PulseRiseTimeWeldPointsDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "PulseRiseTime")]
        public float PointsWeldPulseRiseTime { get; set; }

        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "PulseFallTimeWeldPointsDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "PulseFallTime")]
        public float PointsWeldPulseFallTime { get; set; }

        /// <summary>
        /// MemberwiseClone makes a shallow copy: both floats are copied by value, but the clone
        /// shares the same parent WeldingData reference as the original.
        /// </summary>
        public PulseShapePointsProperties Clone()
        {
            return (PulseShapePointsProperties)this.MemberwiseClone();
        }

    }

    /// <summary>
    /// Pulse shape for weld vectors: rise and fall times plus terminal laser power values for the
    /// main beam and the ring beam.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(PulseShapeVectorsPropertiesConverter))]
    public class PulseShapeVectorsProperties
    {
        private WeldingData ParentWeldingData;
        public PulseShapeVectorsProperties() { }
        public PulseShapeVectorsProperties(WeldingData parentWeldingData)
        {
            ParentWeldingData = parentWeldingData;
        }

        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "PulseRiseTimeWeldVectorsDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "PulseRiseTime")]
        public float WeldPulseRiseTime { get; set; }

        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "PulseFallTimeWeldVectorsDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "PulseFallTime")]
        public float WeldPulseFallTime { get; set; }

        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "PulseTerminalLaserPowerDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "PulseTerminalLaserPower")]
        public float WeldPulseTerminalLaserPower { get; set; }

        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "RingPulseTerminalLaserPowerDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "RingPulseTerminalLaserPower")]
        public float WeldRingPulseTerminalLaserPower { get; set; }

        /// <summary>
        /// A shallow copy, as for the points pulse shape; the four floats are duplicated and the
        /// parent reference is shared.
        /// </summary>
        public PulseShapeVectorsProperties Clone()
        {
            return (PulseShapeVectorsProperties)this.MemberwiseClone();
        }


    }

    /// <summary>
    /// Wobble settings for weld points; this class has no Clone method.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(WobblePointsPropertiesConverter))]
    public class WobblePointsProperties
    {
        private WeldingData ParentWeldingData;
        public WobblePointsProperties() { }
        public WobblePointsProperties(WeldingData parentWeldingData)
        {
            ParentWeldingData = parentWeldingData;
        }

        /// <summary>
        /// Uses eWobbleType through the static import of WeldingData; PointsWeldingData.WobbleOn
        /// resets this to Off when wobble is switched off.
        /// </summary>
        [TypeConverter(typeof(PointsWobbleTypeConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "TypeWobbleDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "Type")]
        public eWobbleType WobbleType { get; set; }

        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "FrequencyWobblePointsDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "Frequency")]
        public float PointsWobbleFreq { get; set; }

        /// <summary>
        /// Uses a unit converter instead of the plain float converter used for frequency and delay,
        /// and passes an extra true flag to the display-name attribute.
        /// </summary>
        [TypeConverter(typeof(LocalizedUnitConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "AmplitudeWobblePointsDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "Amplitude", true)]
        public float PointsWobbleAmplitude { get; set; }

        [TypeConverter(typeof(LocalizedUnitConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "AmplitudeWobbleYPointsDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "AmplitudeY", true)]
        public float PointsWobbleAmplitudeY { get; set; }

        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "DelayWobblePointsDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "Delay")]
        public float PointsWobbleTimeDelay { get; set; }

    }

    /// <summary>
    /// Groups the point weld settings with an on/off switch and the wobble settings for points.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(PointsWeldingDataConverter))]
    public class PointsWeldingData
    {
        private WeldingData ParentWeldingData;

        /// <summary>
        /// Builds both children without a parent so that Wobble already exists before the WobbleOn
        /// setter reads it.
        /// </summary>
        public PointsWeldingData()
        {
            Points = new WeldPointsProperties();
            Wobble = new WobblePointsProperties();
        }
        /// <summary>
        /// Gives the same parent to both children so the whole group refers to one WeldingData.
        /// </summary>
        public PointsWeldingData(WeldingData parentWeldingData)
        {
            ParentWeldingData = parentWeldingData;
            Points = new WeldPointsProperties(ParentWeldingData);
            Wobble = new WobblePointsProperties(ParentWeldingData);
        }

        [TypeConverter(typeof(WeldPointsPropertiesConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "PointsDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "Points")]
        public WeldPointsProperties Points { get; set; }

        private bool wobbleOn;
        [TypeConverter(typeof(LocalizedBooleanConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "WobbleOnDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "WobbleOn")]
        public bool WobbleOn
        {
            get { return wobbleOn; }
            // Setting false forces Wobble.WobbleType to Off, while setting true leaves the current
            // type unchanged. The setter dereferences Wobble, so it throws if Wobble has been set
            // to null.
            set
            {
                wobbleOn = value;
                if (!wobbleOn)
                {
                    Wobble.WobbleType = eWobbleType.Off;
                }
            }
        }
        public WobblePointsProperties Wobble { get; set; }
    }

    /// <summary>
    /// Wraps the cleaning settings for points; the constructors build Points the same way that
    /// PointsWeldingData builds its children.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(PointsCleaningWeldingDataConverter))]
    public class PointsCleaningWeldingData
    {
        private WeldingData ParentWeldingData;

        public PointsCleaningWeldingData()
        {
            Points = new CleanPointsProperties();
        }

        public PointsCleaningWeldingData(WeldingData parentWeldingData)
        {
            ParentWeldingData = parentWeldingData;
            Points = new CleanPointsProperties(ParentWeldingData);
        }

        [TypeConverter(typeof(CleanPointsPropertiesConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "PointsCleaningDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "PointsCleaning")]
        public CleanPointsProperties Points { get; set; }
    }

    /// <summary>
    /// Stores WeldingData objects in CollectionBase's list and implements ICustomTypeDescriptor so
    /// a property grid lists each element as its own property instead of the collection's members.
    /// </summary>
    public class WeldingDataCollection : CollectionBase, ICustomTypeDescriptor
    {
        public void Add(WeldingData wd)
        {
            List.Add(wd);
        }

        public void Remove(WeldingData wd)
        {
            List.Remove(wd);
        }

        /// <summary>
        /// Read-only indexer. An empty collection returns null for any index, but a non-empty one
        /// throws for an index outside 0..Count-1.
        /// </summary>
        public WeldingData this[int index]
        {
            get
            {
                if (List.Count == 0)
                {
                    return null;
                }
                return (WeldingData)List[index];
            }
        }

        /// <summary>
        /// The descriptor methods pass noCustomTypeDesc true so TypeDescriptor uses default
        /// reflection and does not call back into this class's own ICustomTypeDescriptor methods.
        /// </summary>
        public string GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }
        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }
        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }
        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }
        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }
        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }
        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }
        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }
        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }
        /// <summary>
        /// Returns the collection for every descriptor, since each per-element descriptor is built
        /// with this collection and an index.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }
        /// <summary>
        /// The attribute filter is ignored, so filtered and unfiltered requests give the same set.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            return GetProperties();
        }

        /// <summary>
        /// Builds a new set on each call, one descriptor per index, so it follows the current
        /// count. For example, three stored items give descriptors for indexes 0, 1 and 2, and an
        /// empty list gives an empty set.
        /// </summary>
        public PropertyDescriptorCollection GetProperties()
        {
            PropertyDescriptorCollection pdc = new PropertyDescriptorCollection(null);

            for (int i = 0; i < List.Count; i++)
            {
                WeldingDataCollectionPropertyDescriptor pd = new WeldingDataCollectionPropertyDescriptor(this, i);
                pdc.Add(pd);
            }
            return pdc;
        }
    }

    /// <summary>
    /// Exposes a WeldingDataCollection through WeldParameters with the collection converter so a
    /// grid can expand it.
    /// </summary>
    public class WeldingDataCollectionContainer
    {
        public WeldingDataCollection test = new WeldingDataCollection();

        public WeldingDataCollectionContainer() { }
        /// <summary>
        /// Adds the passed object twice, so the collection starts with two entries that refer to
        /// one WeldingData instance.
        /// </summary>
        public WeldingDataCollectionContainer(WeldingData wd)
        {
            test.Add(wd);
            test.Add(wd);
        }

        /// <summary>
        /// Getter only; callers change the contents through the returned collection rather than by
        /// replacing it.
        /// </summary>
        [TypeConverter(typeof(WeldingDataCollectionConverter))]
        public WeldingDataCollection WeldParameters
        {
            get { return test; }
        }
    }

    /// <summary>
    /// One row of a laser table, kept as public fields so it can be copied field by field.
    /// </summary>
    [Serializable]
    public class LaserTableEntry
    {
        /// <summary>
        /// Sets all four values to zero explicitly, the same values the float fields would hold by
        /// default.
        /// </summary>
        public LaserTableEntry()
        {
            Velocity = 0.0f;
            Frequency = 0.0f;
            Power = 0.0f;
            PulseWidth = 0.0f;
        }
        public float Velocity;
        public float Frequency;
        public float Power;
        public float PulseWidth;

        /// <summary>
        /// Copies the four values into a new ScanPackLib entry on each call, so later changes to
        /// either object do not affect the other.
        /// </summary>
        public ScanPackLib.Laser_Table_Entry To_Laser_Table_Entry()
        {
            ScanPackLib.Laser_Table_Entry entry = new ScanPackLib.Laser_Table_Entry();
            entry.Velocity = Velocity;
            entry.Frequency = Frequency;
            entry.Power = Power;
            entry.PulseWidth = PulseWidth;
            return entry;
        }
    }
}
