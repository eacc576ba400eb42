/*
 * Provides property grid type converters that control how job settings, canvas sizes and scan-pack
 * function parameters are displayed. The two job converters and the function parameter converter
 * each take the instance's full descriptor set from TypeDescriptor and walk it once. They drop
 * rows whose setting does not apply to the current job type, override flag, global feature switch
 * or parameter mode, and return the rest in their original order. Visibility is recomputed on
 * every GetProperties call, so it follows the object's current values. The canvas converter
 * instead rebuilds a struct of type T from edited property values.
 */
using System;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Linq;
using System.Globalization;
using DaltaNix.Properties;
using DaltaNix.Welding;

namespace DaltaNix.Helpers
{
    /// <summary>
    /// Custom type converter for the JobData struct
    /// </summary>
    class JobDataConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// Supplies the collapsed row caption from the JobData resource when its string test
        /// matches; every other conversion goes to the ExpandableObjectConverter base.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            if (destType == typeof(string) && value is JobDataConverter)
            {
                return Resources.JobData;
            }
            return base.ConvertTo(context, culture, value, destType);
        }

        /// <summary>
        /// Builds the expandable child rows for a job, keeping a descriptor unless one of the
        /// conditions below says it is irrelevant for this job's current settings.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            // The loop below only removes entries from this set and never adds or reorders them.
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(value, false);
            List<PropertyDescriptor> newPropList = new List<PropertyDescriptor>();

            // value must be a JobData, because the cast throws for any other type.
            JobData j = (JobData)value;
            for (int i = 0; i < pdc.Count; i++)
            {
                // Each test compares the descriptor name with the name
                // HelperMethods.GetVariableName yields for the member expression. The four action
                // lists appear only for PointAndShoot jobs.
                if ((pdc[i].Name == HelperMethods.GetVariableName(() => j.LoopGroupActions)) && (j.JobType != JobType.PointAndShoot)) { continue; }
                if ((pdc[i].Name == HelperMethods.GetVariableName(() => j.PreProcessActions)) && (j.JobType != JobType.PointAndShoot)) { continue; }
                if ((pdc[i].Name == HelperMethods.GetVariableName(() => j.PostProcessActions)) && (j.JobType != JobType.PointAndShoot)) { continue; }
                if ((pdc[i].Name == HelperMethods.GetVariableName(() => j.InitPointAndShootActions)) && (j.JobType != JobType.PointAndShoot)) { continue; }
                // Radius and width are shown only while RotaryOverride is set.
                if ((pdc[i].Name == HelperMethods.GetVariableName(() => j.RotaryRadius)) && (!j.RotaryOverride)) { continue; }
                if ((pdc[i].Name == HelperMethods.GetVariableName(() => j.RotaryWidth)) && (!j.RotaryOverride)) { continue; }
                // Meeting the handshake row in a non-PointAndShoot job also sets the flag on j to
                // false. The IP address and port rows are hidden whenever the flag reads false at
                // the moment they are examined, so a flag cleared here also hides them if they
                // come later in the set.
                if ((pdc[i].Name == HelperMethods.GetVariableName(() => j.ProcessingDataHandshake)) && (j.JobType != JobType.PointAndShoot)) { j.ProcessingDataHandshake = false; continue; }
                else if ((pdc[i].Name == HelperMethods.GetVariableName(() => j.ProcessingDataHandshakeIPAddress)) && (!j.ProcessingDataHandshake)) { continue; }
                else if ((pdc[i].Name == HelperMethods.GetVariableName(() => j.ProcessingDataHandshakePort)) && (!j.ProcessingDataHandshake)) { continue; }
                // Example: an OnTheFly job with RotaryOverride off keeps OtfTriggerDelay and
                // WaitForGroupLoaded, but loses the four action lists, both rotary rows and the
                // handshake row.
                if ((pdc[i].Name == HelperMethods.GetVariableName(() => j.OtfTriggerDelay)) && (j.JobType != JobType.OnTheFly)) { continue; }
                if ((pdc[i].Name == HelperMethods.GetVariableName(() => j.WaitForGroupLoaded)) && (j.JobType != JobType.OnTheFly)) { continue; }
                // Global switch read on every call, so this row appears or disappears for all jobs
                // at once.
                if ((pdc[i].Name == HelperMethods.GetVariableName(() => j.SignalMonitorData)) && (!Globals.MonitorEnable)) { continue; }
                // Hidden only when JobType equals the enum's zero value, default(JobType).
                if ((pdc[i].Name == HelperMethods.GetVariableName(() => j.RobotTrajectoryFileName)) && (j.JobType == default(JobType))) { continue; }
                newPropList.Add(pdc[i]);
            }
            // Descriptors that pass every test are returned in the order TypeDescriptor gave them.
            return new PropertyDescriptorCollection(newPropList.ToArray());
        }
    }

    /// <summary>
    /// Custom type converter for the JobDataPartiallyReadOnlyClone class
    /// </summary>
    class JobDataPartiallyReadOnlyCloneConverter : ExpandableObjectConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            if (destType == typeof(string) && value is JobDataPartiallyReadOnlyCloneConverter)
            {
                return Resources.JobData;
            }
            return base.ConvertTo(context, culture, value, destType);
        }

        /// <summary>
        /// Uses the same filtering as the JobData converter with two differences: there is no
        /// WaitForGroupLoaded rule, and FieldbusJobIds depends on Globals.FieldbusEnable.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(value, false);
            List<PropertyDescriptor> newPropList = new List<PropertyDescriptor>();

            JobDataPartiallyReadOnlyClone j = value as JobDataPartiallyReadOnlyClone;
            for (int i = 0; i < pdc.Count; i++)
            {
                if ((pdc[i].Name == HelperMethods.GetVariableName(() => j.LoopGroupActions)) && (j.JobType != JobType.PointAndShoot)) { continue; }
                if ((pdc[i].Name == HelperMethods.GetVariableName(() => j.PreProcessActions)) && (j.JobType != JobType.PointAndShoot)) { continue; }
                if ((pdc[i].Name == HelperMethods.GetVariableName(() => j.PostProcessActions)) && (j.JobType != JobType.PointAndShoot)) { continue; }
                if ((pdc[i].Name == HelperMethods.GetVariableName(() => j.InitPointAndShootActions)) && (j.JobType != JobType.PointAndShoot)) { continue; }
                if ((pdc[i].Name == HelperMethods.GetVariableName(() => j.RotaryRadius)) && (!j.RotaryOverride)) { continue; }
                if ((pdc[i].Name == HelperMethods.GetVariableName(() => j.RotaryWidth)) && (!j.RotaryOverride)) { continue; }
                // Same rule as in the JobData converter: the flag is set to false on j, which then
                // hides the IP and port rows that are examined afterwards.
                if ((pdc[i].Name == HelperMethods.GetVariableName(() => j.ProcessingDataHandshake)) && (j.JobType != JobType.PointAndShoot)) { j.ProcessingDataHandshake = false; continue; }
                else if ((pdc[i].Name == HelperMethods.GetVariableName(() => j.ProcessingDataHandshakeIPAddress)) && (!j.ProcessingDataHandshake)) { continue; }
                else if ((pdc[i].Name == HelperMethods.GetVariableName(() => j.ProcessingDataHandshakePort)) && (!j.ProcessingDataHandshake)) { continue; }
                if ((pdc[i].Name == HelperMethods.GetVariableName(() => j.OtfTriggerDelay)) && (j.JobType != JobType.OnTheFly)) { continue; }
                if ((pdc[i].Name == HelperMethods.GetVariableName(() => j.SignalMonitorData)) && (!Globals.MonitorEnable)) { continue; }
                // FieldbusJobIds is listed only when the global fieldbus switch is on.
                if ((pdc[i].Name == HelperMethods.GetVariableName(() => j.FieldbusJobIds)) && (!Globals.FieldbusEnable)) { continue; }
                if ((pdc[i].Name == HelperMethods.GetVariableName(() => j.RobotTrajectoryFileName)) && (j.JobType == default(JobType))) { continue; }
                newPropList.Add(pdc[i]);
            }
            return new PropertyDescriptorCollection(newPropList.ToArray());
        }
    }

    /// <summary>
    /// Expandable converter for a value-type T. It lets the grid build a fresh T from the edited
    /// child values instead of mutating an existing struct.
    /// </summary>
    class CanvasSizeTypeConverter<T> : ExpandableObjectConverter where T : struct
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            // When the string test matches, the caption comes from the CanvasSize resource;
            // otherwise the base conversion is used.
            if (destType == typeof(string) && value is ScanPackHelper.Linesegment_type)
            {
                return Resources.CanvasSize;
            }
            return base.ConvertTo(context, culture, value, destType);
        }

        /// <summary>
        /// Receives a map from property name to edited value and returns a new T with each matching
        /// writable property set.
        /// </summary>
        public override object CreateInstance(ITypeDescriptorContext context,
                                              IDictionary propertyValues)
        {
            // A null map is rejected outright instead of returning default(T).
            if (propertyValues == null)
            {
                throw new ArgumentNullException("propertyValues");
            }

            // SetValue on the unboxed local would only change a temporary copy, so all writes go
            // into the single boxed object, which is unboxed at the end.
            var box = default(T); // Structs should be boxed before setting the properties
            object boxed = box;
            foreach (DictionaryEntry entry in propertyValues)
            {
                // Get the property on the dummy value
                System.Reflection.PropertyInfo prop = box.GetType().GetProperty(entry.Key.ToString());
                // Keys that name no property on T, or that name a read-only one, are silently
                // skipped, and that field keeps its default value.
                if (prop != null && prop.CanWrite)
                {
                    // ChangeType coerces each value to the property's type, for example the string
                    // "640" into the int 640 for an int property. It throws if the value cannot be
                    // converted.
                    prop.SetValue(boxed, Convert.ChangeType(entry.Value, prop.PropertyType), null);
                }
            }

            // Unboxing returns a copy that carries every value written above.
            return (T)boxed;
        }
    }

    /// <summary>
    /// Expandable converter for scan-pack function parameters. It hides fields that do not fit the
    /// parameter's current input mode.
    /// </summary>
    public class FunctionParameterDataConverter : ExpandableObjectConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            // Any non-null parameter gets an empty caption, so the collapsed row shows no text
            // while its children stay expandable.
            if (destType == typeof(string) && value != null)
            {
                return "";
            }
            return base.ConvertTo(context, culture, value, destType);
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(value, false);
            List<PropertyDescriptor> newPropList = new List<PropertyDescriptor>();

            // value must derive from FunctionParameterBase, because the cast throws for any other
            // type.
            ScanPackAction.FunctionParameterBase j = (ScanPackAction.FunctionParameterBase)value;
            for (int i = 0; i < pdc.Count; i++)
            {
                // Only ParkAtParameter is filtered; all other parameter types keep every
                // descriptor. UsingVariables chooses between the ParkAt direct input row and the
                // three register-variable rows, so only one of the two input modes is visible at a
                // time.
                if (j is DaltaNix.Welding.ScanPackAction.ParkAtParameter pa)
                {
                    // if using variables disable direct input
                    if ((pdc[i].Name == HelperMethods.GetVariableName(() => pa.ParkAt)) && pa.UsingVariables) { continue; }

                    // if using direct input disable variables
                    if ((pdc[i].Name == HelperMethods.GetVariableName(() => pa.ParkAtXRegisterRegVar)) && !pa.UsingVariables) { continue; }
                    if ((pdc[i].Name == HelperMethods.GetVariableName(() => pa.ParkAtYRegisterRegVar)) && !pa.UsingVariables) { continue; }
                    if ((pdc[i].Name == HelperMethods.GetVariableName(() => pa.ParkAtZRegisterRegVar)) && !pa.UsingVariables) { continue; }
                    
                    // hide old enable variable flags
                    if ((pdc[i].Name == HelperMethods.GetVariableName(() => pa.ParkAtXRegister)) ||
                        (pdc[i].Name == HelperMethods.GetVariableName(() => pa.ParkAtYRegister)) ||
                        (pdc[i].Name == HelperMethods.GetVariableName(() => pa.ParkAtZRegister)) ||
                        (pdc[i].Name == HelperMethods.GetVariableName(() => pa.WaitForCompletion)))
                    { continue; }
                }
                // Kept descriptors keep their original order.
                newPropList.Add(pdc[i]);
            }
            return new PropertyDescriptorCollection(newPropList.ToArray());
        }
    }
}
