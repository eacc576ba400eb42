/*
 * These converters control how nested settings objects appear in a property grid. Each one is an
 * ExpandableObjectConverter. ConvertTo gives the object's own row a fixed caption, which is empty
 * except for GroupData. GetProperties takes the object's default descriptors, drops the ones whose
 * visibility condition is false, sometimes relabels one, and returns the rest in their original
 * order. Each descriptor is matched by comparing its Name with what HelperMethods.GetVariableName
 * returns for a lambda over the property, rather than with a string literal. The conditions read
 * the object's own flags and static state in Globals and WeldShapesBase, so the visible set
 * reflects that state at the moment the grid asks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Globalization;
using DaltaNix.Shapes;


namespace DaltaNix.Helpers
{
    /// <summary>
    /// This TypeConvertor hides the subproperties of VectorsWeldingData that don't apply.
    /// The grid displays an empty label for the object itself in the propertygrid.
    /// </summary>
    class VectorsWeldingDataConverter : ExpandableObjectConverter
    {
        // Overrides the ConvertTo method of TypeConverter.
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            // An empty string leaves the parent row's value cell blank, so only the expandable
            // children carry information. Any other target type or value type goes to the base
            // converter.
            if ((destType == typeof(string)) && (value is VectorsWeldingData))
            {
                return "";
            }
            return base.ConvertTo(context, culture, value, destType);
        }
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            // The second argument (noCustomTypeDesc) is false, so a custom type descriptor on the
            // value is honoured when the starting list is built.
            PropertyDescriptorCollection orig = TypeDescriptor.GetProperties(value, false);
            List<PropertyDescriptor> props = new List<PropertyDescriptor>();
            // The cast assumes the grid passes a VectorsWeldingData; a value of any other type
            // throws InvalidCastException here.
            VectorsWeldingData v = (VectorsWeldingData)value;

            for (int i = 0; i < orig.Count; i++)
            {
                // Each nested test lets a descriptor through unless it is the named property and
                // that property's condition is false. KeyHoleOn is hidden while the static
                // HideKeyHole is set. KeyHole appears only while KeyHoleOn is true, and Wobble
                // only while WobbleOn is true. Example: KeyHoleOn false and WobbleOn true drops
                // KeyHole but keeps Wobble and every unrelated property.
                if (orig[i].Name != Helpers.HelperMethods.GetVariableName(() => v.KeyHoleOn) || !VectorsWeldingData.HideKeyHole)
                    if (orig[i].Name != Helpers.HelperMethods.GetVariableName(() => v.KeyHole) || v.KeyHoleOn)
                        if (orig[i].Name != Helpers.HelperMethods.GetVariableName(() => v.Wobble) || v.WobbleOn)
                            props.Add(orig[i]);
            }

            // The filtered list is copied into a new collection, so the descriptors the grid shows
            // follow the order of the original collection.
            return new PropertyDescriptorCollection(props.ToArray());
        }
    }

    class PointsWeldingDataConverter : ExpandableObjectConverter
    {
        // Overrides the ConvertTo method of TypeConverter.
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            // Same blank caption as the vectors converter, here for PointsWeldingData values.
            if ((destType == typeof(string)) && (value is PointsWeldingData))
            {
                return "";
            }
            return base.ConvertTo(context, culture, value, destType);
        }
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            PropertyDescriptorCollection orig = TypeDescriptor.GetProperties(value, false);
            List<PropertyDescriptor> props = new List<PropertyDescriptor>();
            // The cast assumes a PointsWeldingData value; any other type throws here.
            PointsWeldingData v = (PointsWeldingData)value;

            for (int i = 0; i < orig.Count; i++)
            {
                // Only one rule applies: Wobble is shown while WobbleOn is true, and every other
                // descriptor passes unchanged.
                if (orig[i].Name != Helpers.HelperMethods.GetVariableName(() => v.Wobble) || v.WobbleOn)
                    props.Add(orig[i]);
            }

            return new PropertyDescriptorCollection(props.ToArray());
        }
    }

    class WeldVectorsPropertiesConverter : ExpandableObjectConverter
    {
        // Overrides the ConvertTo method of TypeConverter.
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            // Blank caption for WeldVectorsProperties; other cases use the base conversion.
            if ((destType == typeof(string)) && (value is WeldVectorsProperties))
            {
                return "";
            }
            return base.ConvertTo(context, culture, value, destType);
        }
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            PropertyDescriptorCollection orig = TypeDescriptor.GetProperties(value, false);
            List<PropertyDescriptor> props = new List<PropertyDescriptor>();
            WeldVectorsProperties wvp = (WeldVectorsProperties)value;

            for (int i = 0; i < orig.Count; i++)
            {
                // RingPower depends on the global Globals.EnableAMB switch rather than on the
                // object. WeldPulseShapingProperties is shown only while this object's
                // EnablePulseShaping is true. After both checks, descriptors marked non-browsable
                // are still dropped.
                if (orig[i].Name != Helpers.HelperMethods.GetVariableName(() => wvp.RingPower) || Globals.EnableAMB)
                    if (orig[i].Name != Helpers.HelperMethods.GetVariableName(() => wvp.WeldPulseShapingProperties) || wvp.EnablePulseShaping)
                        if (orig[i].IsBrowsable)
                            props.Add(orig[i]);
            }

            return new PropertyDescriptorCollection(props.ToArray());
        }
    }

    class MarkingPropertiesConverter : ExpandableObjectConverter
    {
        // Overrides the ConvertTo method of TypeConverter.
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            // Blank caption for MarkingProperties; other cases use the base conversion.
            if ((destType == typeof(string)) && (value is MarkingProperties))
            {
                return "";
            }
            return base.ConvertTo(context, culture, value, destType);
        }
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            PropertyDescriptorCollection orig = TypeDescriptor.GetProperties(value, false);
            List<PropertyDescriptor> props = new List<PropertyDescriptor>();
            MarkingProperties mp = (MarkingProperties)value;

            for (int i = 0; i < orig.Count; i++)
            {
                // Pitch and Frequency share one condition: both disappear whenever the static
                // WeldShapesBase.IsImage is true, whatever this instance holds.
                if (orig[i].Name != Helpers.HelperMethods.GetVariableName(() => mp.Pitch) || !WeldShapesBase.IsImage)
                    if (orig[i].Name != Helpers.HelperMethods.GetVariableName(() => mp.Frequency) || !WeldShapesBase.IsImage)
                        if (orig[i].IsBrowsable)
                            props.Add(orig[i]);
            }

            return new PropertyDescriptorCollection(props.ToArray());
        }
    }

    class WobbleVectorsPropertiesConverter : ExpandableObjectConverter
    {
        // Overrides the ConvertTo method of TypeConverter.
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            // Blank caption for WobbleVectorsProperties; other cases use the base conversion.
            if ((destType == typeof(string)) && (value is WobbleVectorsProperties))
            {
                return "";
            }
            return base.ConvertTo(context, culture, value, destType);
        }
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            PropertyDescriptorCollection orig = TypeDescriptor.GetProperties(value, false);
            List<PropertyDescriptor> props = new List<PropertyDescriptor>();
            WobbleVectorsProperties wp = (WobbleVectorsProperties)value;

            for (int i = 0; i < orig.Count; i++)
            {
                // WobbleModulationProperties requires WobbleModulationOn. WobbleAmplitudeY is
                // shown only for the Ellipse type, and Offset only for Snowman. A descriptor that
                // survives these checks is either the amplitude, which is relabelled, or added as
                // is. Example: with Snowman, Offset is shown, AmplitudeY is hidden and the
                // amplitude keeps the plain label.
                if (orig[i].Name != Helpers.HelperMethods.GetVariableName(() => wp.WobbleModulationProperties) || wp.WobbleModulationOn)
                    if (orig[i].Name != Helpers.HelperMethods.GetVariableName(() => wp.WobbleAmplitudeY) || wp.WobbleType == eWobbleType.Ellipse)
                        if (orig[i].Name != Helpers.HelperMethods.GetVariableName(() => wp.Offset) || wp.WobbleType == eWobbleType.Snowman)
                            if (orig[i].Name == Helpers.HelperMethods.GetVariableName(() => wp.WobbleAmplitude))
                            {
                                // The label comes from the resources, so it follows the UI
                                // language rather than the property's name.
                                string newName = Properties.Resources.Amplitude;
                                // With an ellipse the single amplitude becomes the X axis, and the
                                // suffix pairs it visually with the WobbleAmplitudeY row left
                                // visible above.
                                if (wp.WobbleType == eWobbleType.Ellipse)
                                    newName = newName + " X";
                                // The wrapper is built from the original descriptor plus the new
                                // name, so the grid edits the same property under a different
                                // caption.
                                props.Add(new RenamedPropertyDescriptor(orig[i], newName));
                            }
                            else
                                props.Add(orig[i]);
            }

            return new PropertyDescriptorCollection(props.ToArray());
        }
    }

    class PulseShapeVectorsPropertiesConverter : ExpandableObjectConverter
    {
        // Overrides the ConvertTo method of TypeConverter.
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            // Blank caption for PulseShapeVectorsProperties; other cases use the base conversion.
            if ((destType == typeof(string)) && (value is PulseShapeVectorsProperties))
            {
                return "";
            }
            return base.ConvertTo(context, culture, value, destType);
        }
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            PropertyDescriptorCollection orig = TypeDescriptor.GetProperties(value, false);
            List<PropertyDescriptor> props = new List<PropertyDescriptor>();
            PulseShapeVectorsProperties psvp = (PulseShapeVectorsProperties)value;

            for (int i = 0; i < orig.Count; i++)
            {
                // WeldRingPulseTerminalLaserPower follows the global EnableAMB switch; everything
                // else only has to be browsable.
                if (orig[i].Name != Helpers.HelperMethods.GetVariableName(() => psvp.WeldRingPulseTerminalLaserPower) || Globals.EnableAMB)
                    if (orig[i].IsBrowsable)
                        props.Add(orig[i]);
            }

            return new PropertyDescriptorCollection(props.ToArray());
        }
    }

    class WeldPointsPropertiesConverter : ExpandableObjectConverter
    {
        // Overrides the ConvertTo method of TypeConverter.
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            // Blank caption for WeldPointsProperties; other cases use the base conversion.
            if ((destType == typeof(string)) && (value is WeldPointsProperties))
            {
                return "";
            }
            return base.ConvertTo(context, culture, value, destType);
        }
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            PropertyDescriptorCollection orig = TypeDescriptor.GetProperties(value, false);
            List<PropertyDescriptor> props = new List<PropertyDescriptor>();
            WeldPointsProperties wpp = (WeldPointsProperties)value;

            for (int i = 0; i < orig.Count; i++)
            {
                // This mirrors the vectors properties converter: RingPower follows
                // Globals.EnableAMB and PointsWeldPulseShapingProperties follows
                // EnablePulseShaping, followed by the browsable check.
                if (orig[i].Name != Helpers.HelperMethods.GetVariableName(() => wpp.RingPower) || Globals.EnableAMB)
                    if (orig[i].Name != Helpers.HelperMethods.GetVariableName(() => wpp.PointsWeldPulseShapingProperties) || wpp.EnablePulseShaping)
                        if (orig[i].IsBrowsable)
                            props.Add(orig[i]);
            }

            return new PropertyDescriptorCollection(props.ToArray());
        }
    }

    class WobblePointsPropertiesConverter : ExpandableObjectConverter
    {
        // Overrides the ConvertTo method of TypeConverter.
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            // Blank caption for WobblePointsProperties; other cases use the base conversion.
            if ((destType == typeof(string)) && (value is WobblePointsProperties))
            {
                return "";
            }
            return base.ConvertTo(context, culture, value, destType);
        }
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            PropertyDescriptorCollection orig = TypeDescriptor.GetProperties(value, false);
            List<PropertyDescriptor> props = new List<PropertyDescriptor>();
            WobblePointsProperties wp = (WobblePointsProperties)value;

            for (int i = 0; i < orig.Count; i++)
            {
                // PointsWobbleAmplitudeY is shown only for the Ellipse type. PointsWobbleAmplitude
                // is always present but relabelled, with " X" appended for an ellipse. Example:
                // with Ellipse the grid shows the amplitude with the X suffix and the Y amplitude;
                // with any other type only the plain amplitude row remains.
                if (orig[i].Name != Helpers.HelperMethods.GetVariableName(() => wp.PointsWobbleAmplitudeY) || wp.WobbleType == eWobbleType.Ellipse)
                    if (orig[i].Name == Helpers.HelperMethods.GetVariableName(() => wp.PointsWobbleAmplitude))
                    {
                        string newName = Properties.Resources.Amplitude;
                        if (wp.WobbleType == eWobbleType.Ellipse)
                            newName = newName + " X";
                        props.Add(new RenamedPropertyDescriptor(orig[i], newName));
                    }
                    else
                        props.Add(orig[i]);
            }

            return new PropertyDescriptorCollection(props.ToArray());
        }
    }

        class WeldingDataConverter : ExpandableObjectConverter
    {

        /// <summary>
        /// Only this converter overrides CanConvertTo, and it reports string as the sole target
        /// type, whatever the context.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destType)
        {
            return (typeof(string) == destType);
        }

        // Overrides the ConvertTo method of TypeConverter.
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            // A WeldingData value gets a blank caption; anything else goes to the base conversion.
            if ((destType == typeof(string)) && (value is WeldingData)) { return ""; }

            return base.ConvertTo(context, culture, value, destType);
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            PropertyDescriptorCollection orig = TypeDescriptor.GetProperties(value, false);
            List<PropertyDescriptor> props = new List<PropertyDescriptor>();
            WeldingData wd = (WeldingData)value;

            for (int i = 0; i < orig.Count; i++)
            {
                // Hide entire object if not welding
                if (!wd.Weld)
                    break;

                // Each line rejects one pairing of a descriptor's property type and the current
                // OperatingMode; descriptors of any other type pass every test. Among the six
                // modes named here, VectorsWeldingData survives only in Vectors and
                // PointsWeldingData only in Points. PointsCleaningWeldingData survives only in
                // PointsClean, VectorsCleaningWeldingData only in VectorsClean, and
                // MarkingWeldingData only in VectorsMark and PointsMark. Example: in PointsMark
                // mode only the marking data, among these five types, stays visible.
                if(!(orig[i].PropertyType == typeof(VectorsWeldingData) && wd.OperatingMode == OperatingMode.Points))
                    if (!(orig[i].PropertyType == typeof(VectorsWeldingData) && wd.OperatingMode == OperatingMode.PointsClean))
                        if(!(orig[i].PropertyType == typeof(VectorsWeldingData) && wd.OperatingMode == OperatingMode.VectorsClean))
                            if(!(orig[i].PropertyType == typeof(VectorsWeldingData) && wd.OperatingMode == OperatingMode.VectorsMark))
                                if(!(orig[i].PropertyType == typeof(VectorsWeldingData) && wd.OperatingMode == OperatingMode.PointsMark))
                                    if (!(orig[i].PropertyType == typeof(PointsWeldingData) && wd.OperatingMode == OperatingMode.Vectors))
                                        if (!(orig[i].PropertyType == typeof(PointsWeldingData) && wd.OperatingMode == OperatingMode.VectorsClean))
                                            if (!(orig[i].PropertyType == typeof(PointsWeldingData) && wd.OperatingMode == OperatingMode.VectorsMark))
                                                if (!(orig[i].PropertyType == typeof(PointsWeldingData) && wd.OperatingMode == OperatingMode.PointsMark))
                                                    if (!(orig[i].PropertyType == typeof(PointsWeldingData) && wd.OperatingMode == OperatingMode.PointsClean))
                                                        if(!(orig[i].PropertyType == typeof(PointsCleaningWeldingData) && wd.OperatingMode == OperatingMode.Vectors))
                                                            if (!(orig[i].PropertyType == typeof(PointsCleaningWeldingData) && wd.OperatingMode == OperatingMode.VectorsClean))
                                                                if(!(orig[i].PropertyType == typeof(PointsCleaningWeldingData) && wd.OperatingMode == OperatingMode.VectorsMark))
                                                                    if(!(orig[i].PropertyType == typeof(PointsCleaningWeldingData) && wd.OperatingMode == OperatingMode.PointsMark))
                                                                        if(!(orig[i].PropertyType == typeof(PointsCleaningWeldingData) && wd.OperatingMode == OperatingMode.Points))
                                                                            if (!(orig[i].PropertyType == typeof(VectorsCleaningWeldingData) && wd.OperatingMode == OperatingMode.Points))
                                                                                if(!(orig[i].PropertyType == typeof(VectorsCleaningWeldingData) && wd.OperatingMode == OperatingMode.Vectors))
                                                                                    if(!(orig[i].PropertyType == typeof(VectorsCleaningWeldingData) && wd.OperatingMode == OperatingMode.VectorsMark))
                                                                                        if(!(orig[i].PropertyType == typeof(VectorsCleaningWeldingData) && wd.OperatingMode == OperatingMode.PointsMark))
                                                                                            if(!(orig[i].PropertyType == typeof(VectorsCleaningWeldingData) && wd.OperatingMode == OperatingMode.PointsClean))
                                                                                                if(!(orig[i].PropertyType == typeof(MarkingWeldingData) && wd.OperatingMode == OperatingMode.Points))
                                                                                                    if(!(orig[i].PropertyType == typeof(MarkingWeldingData) && wd.OperatingMode == OperatingMode.PointsClean))
                                                                                                        if(!(orig[i].PropertyType == typeof(MarkingWeldingData) && wd.OperatingMode == OperatingMode.Vectors))
                                                                                                            if(!(orig[i].PropertyType == typeof(MarkingWeldingData) && wd.OperatingMode == OperatingMode.VectorsClean))
                                                                                                            {
                                                                                                                // This has a side effect on the data: each time the
                                                                                                                // grid asks for properties in PointsMark mode,
                                                                                                                // MarkingData.Marking.Frequency is reset to 0. That
                                                                                                                // overwrites any earlier value, and the reset
                                                                                                                // happens before the browsable check.
                                                                                                                if(orig[i].Name == Helpers.HelperMethods.GetVariableName(()=>wd.MarkingData) && wd.OperatingMode == OperatingMode.PointsMark)
                                                                                                                {
                                                                                                                    wd.MarkingData.Marking.Frequency = 0;
                                                                                                                }
                                                                                                                // Non-browsable descriptors are dropped only after
                                                                                                                // the type and mode filter, so the frequency reset
                                                                                                                // above still runs for them.
                                                                                                                if (orig[i].IsBrowsable)
                                                                                                                {
                                                                                                                    props.Add(orig[i]);
                                                                                                                }

                                                                                                            }
            }
            // When Weld is false the loop breaks on its first pass, so this returns an empty
            // collection and the entry has nothing to expand.
            return new PropertyDescriptorCollection(props.ToArray());
        }
    }

    class GroupDataConverter : ExpandableObjectConverter
    {
        // Overrides the ConvertTo method of TypeConverter.
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            if ((destType == typeof(string)) && (value is DaltaNix.Welding.GroupData))
            {
                // Unlike the other converters, GroupData shows a localized caption on its
                // collapsed row instead of a blank.
                return Properties.Resources.GroupData;
            }
            return base.ConvertTo(context, culture, value, destType);
        }
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            PropertyDescriptorCollection orig = TypeDescriptor.GetProperties(value, false);
            List<PropertyDescriptor> props = new List<PropertyDescriptor>();            
            // The cast assumes a GroupData value, although gd is used only inside the name lambdas
            // below.
            DaltaNix.Welding.GroupData gd = (DaltaNix.Welding.GroupData)value;

            for (int i = 0; i < orig.Count; i++)
            {
                // This flag is recomputed on every iteration from static WeldShapesBase state. It
                // is true for OnTheFly jobs or when WorldView is off, and in either case
                // WorldViewPose is skipped.
                bool gdWorldView = WeldShapesBase.JobType == JobType.OnTheFly || !WeldShapesBase.WorldView;
                //check world view
                if (orig[i].Name.Equals(HelperMethods.GetVariableName(() => gd.WorldViewPose)) && gdWorldView)
                    continue;
                // SimulatedTrajectoryPoint is shown only for PointAndShoot jobs; for every other
                // job type it is skipped before the browsable check.
                if (orig[i].Name.Equals(HelperMethods.GetVariableName(() => gd.SimulatedTrajectoryPoint)) && WeldShapesBase.JobType != JobType.PointAndShoot)
                    continue;
                // Only descriptors that survive both job checks and are browsable reach the
                // returned collection.
                if (orig[i].IsBrowsable)
                {
                    props.Add(orig[i]);
                }
            }

            return new PropertyDescriptorCollection(props.ToArray());
        }

    }
}
