/*
 * Runs a vision detection and writes the measured angle and offsets into registers chosen by
 * index. Execute can take the target location either from Location or from three registers, and it
 * supplies default brightness if none is set. It then packs twelve parameters into an ordered
 * list, raises the vision request event and blocks on an AutoResetEvent. The completion handler
 * writes or clears registers depending on DetectionType and then releases Execute. AbortOperation
 * detaches the handler and releases Execute with a false result, which is carried through the
 * shared actionResult flag.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using ThreeDScanning;
using System.ComponentModel;
using DaltaNix.Helpers.UITypeEditors;
using DaltaNix.Helpers;
using devDept.Geometry;
using System.Threading;
using DaltaNix.ExternalControl.Fieldbus.FieldbusStatus;

namespace DaltaNix.Welding.Actions
{
    [Serializable]
    public class LoadRegisterFromVision : LoadRegisterFromMethod
    {
        /// <summary>
        /// This chooses which registers the completion handler writes, and it is the first item in
        /// the request list.
        /// </summary>
        [TypeConverter(typeof(EnumDataConverter))]
        [DescriptionLocalized(typeof(Resources), "VisionDetectionTypeDescription")]
        [DisplayNameLocalized(typeof(Resources), "VisionDetectionType")]
        public VisionDetectionType DetectionType { get; set; }


        [TypeConverter(typeof(EnumDataConverter))]
        [DescriptionLocalized(typeof(Resources), "LoadRegisterFromVisionHoleDetectionTypeDescription")]
        [DisplayNameLocalized(typeof(Resources), "LoadRegisterFromVisionHoleDetectionType")]
        public Helpers.Hole_Detection_Types HoleDetectionType { get; set; }

        [TypeConverter(typeof(EnumDataConverter))]
        [DescriptionLocalized(typeof(Resources), "LoadRegisterFromVisionEdgeDetectionTypeDescription")]
        [DisplayNameLocalized(typeof(Resources), "LoadRegisterFromVisionEdgeDetectionType")]
        public Helpers.Edge_Detection_Types EdgeDetectionType { get; set; }

        [TypeConverter(typeof(EnumDataConverter))]
        [DescriptionLocalized(typeof(Resources), "LoadRegisterFromVisionSeamDetectionTypeDescription")]
        [DisplayNameLocalized(typeof(Resources), "LoadRegisterFromVisionSeamDetectionType")]
        public Helpers.Seam_Detection_Types SeamDetectionType { get; set; }

        /// <summary>
        /// This is passed fifth in the request list.
        /// </summary>
        [TypeConverter(typeof(EnumDataConverter))]
        [DescriptionLocalized(typeof(Resources), "LoadRegisterFromVisionHoleTypeDescription")]
        [DisplayNameLocalized(typeof(Resources), "LoadRegisterFromVisionHoleType")]
        public HoleType HoleType { get; set; }

        /// <summary>
        /// When true, Execute ignores Location and builds the point from the three LocationX/Y/Z
        /// registers.
        /// </summary>
        [TypeConverter(typeof(LocalizedBooleanConverter))]
        [DescriptionLocalized(typeof(Resources), "LocationUsingVariablesDescription")]
        [DisplayNameLocalized(typeof(Resources), "LocationUsingVariables")]
        public bool LocationUsingVariables { get; set; }

        /// <summary>
        /// This defaults to a new Point3D and is sent sixth in the request list unless
        /// LocationUsingVariables is true.
        /// </summary>
        [TypeConverter(typeof(Point3DTypeConverter))]
        [Editor(typeof(VectorOrPointEditor), typeof(UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), "LoadRegisterFromVisionLocationDescription")]
        [DisplayNameLocalized(typeof(Resources), "LoadRegisterFromVisionLocation")]
        public Point3D Location { get; set; }

        /// <summary>
        /// This is the register index for the X coordinate and defaults to 4. Its value is parsed
        /// as a double at run time.
        /// </summary>
        [TypeConverter(typeof(VariablesConverter))]
        [Editor(typeof(VariablesEditor), typeof(UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), "LocationXRegisterDescription")]
        [DisplayNameLocalized(typeof(Resources), "LocationXRegister")]
        public int LocationXRegisterRegVar { get; set; }

        /// <summary>
        /// Like the other hidden RegisterVariables properties, this is paired with an index one
        /// lower, so Variable_5 goes with index 4. Execute reads only the index.
        /// </summary>
        [Browsable(false)]
        public RegisterVariables LocationXRegister { get; set; }

        [TypeConverter(typeof(VariablesConverter))]
        [Editor(typeof(VariablesEditor), typeof(UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), "LocationYRegisterDescription")]
        [DisplayNameLocalized(typeof(Resources), "LocationYRegister")]
        public int LocationYRegisterRegVar { get; set; }

        [Browsable(false)]
        public RegisterVariables LocationYRegister { get; set; }

        [TypeConverter(typeof(VariablesConverter))]
        [Editor(typeof(VariablesEditor), typeof(UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), "LocationZRegisterDescription")]
        [DisplayNameLocalized(typeof(Resources), "LocationZRegister")]
        public int LocationZRegisterRegVar { get; set; }

        [Browsable(false)]
        public RegisterVariables LocationZRegister { get; set; }

        /// <summary>
        /// The expected radius, angle, width and height are sent as items seven to ten of the
        /// request list, in that order.
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "VisionExpectedAngleDescription")]
        [DisplayNameLocalized(typeof(Resources), "VisionExpectedAngle")]
        public float ExpectedAngle { get; set; }

        [DescriptionLocalized(typeof(Resources), "VisionExpectedWidthDescription")]
        [DisplayNameLocalized(typeof(Resources), "VisionExpectedWidth")]
        public float ExpectedWidth { get; set; }

        [DescriptionLocalized(typeof(Resources), "VisionExpectedHeightDescription")]
        [DisplayNameLocalized(typeof(Resources), "VisionExpectedHeight")]
        public float ExpectedHeight { get; set; }

        [DescriptionLocalized(typeof(Resources), "VisionExpectedRadiusRegisterDescription")]
        [DisplayNameLocalized(typeof(Resources), "VisionExpectedRadiusRegister")]
        public float ExpectedRadius { get; set; }

        /// <summary>
        /// The AOI width and height default to 5 and are sent second and third in the request list.
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "AOIWidthDescription")]
        [DisplayNameLocalized(typeof(Resources), "AOIWidth")]
        public float AOIWidth { get; set; }

        [DescriptionLocalized(typeof(Resources), "AOIHeightDescription")]
        [DisplayNameLocalized(typeof(Resources), "AOIHeight")]
        public float AOIHeight { get; set; }

        /// <summary>
        /// The editor limits this to 125–800 in steps of 1. It is divided by 1000 before sending,
        /// so 125 becomes 0.125 and 800 becomes 0.8.
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "VisionThresholdDescription")]
        [DisplayNameLocalized(typeof(Resources), "VisionThreshold")]
        [Editor(typeof(NumericTrackBarTypeEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(CantTypeConverter))]
        [MinMax(125, 800, 1)]
        public float Threshold { get; set; }

        /// <summary>
        /// This register index is written only for Seam and Edge detection, and it defaults to 1.
        /// </summary>
        [TypeConverter(typeof(VariablesConverter))]
        [Editor(typeof(VariablesEditor), typeof(UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), "VisionMeasuredAngleRegisterDescription")]
        [DisplayNameLocalized(typeof(Resources), "VisionMeasuredAngleRegister")]
        public int MeasuredAngleRegisterRegVar { get; set; }

        [Browsable(false)]
        public RegisterVariables MeasuredAngleRegister { get; set; }

        [TypeConverter(typeof(VariablesConverter))]
        [Editor(typeof(VariablesEditor), typeof(UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), "VisionMeasuredDistanceRegisterDescription")]
        [DisplayNameLocalized(typeof(Resources), "VisionMeasuredDistanceRegister")]
        public int MeasuredDistanceRegisterRegVar { get; set; }

        [Browsable(false)]
        public RegisterVariables MeasuredDistanceRegister { get; set; }

        /// <summary>
        /// The X and Y distance registers default to indices 2 and 3. They are written for Hole,
        /// Seam, Edge and Box detection.
        /// </summary>
        [TypeConverter(typeof(VariablesConverter))]
        [Editor(typeof(VariablesEditor), typeof(UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), "VisionMeasuredDistanceXRegisterDescription")]
        [DisplayNameLocalized(typeof(Resources), "VisionMeasuredDistanceXRegister")]
        public int MeasuredDistanceXRegisterRegVar { get; set; }

        [Browsable(false)]
        public RegisterVariables MeasuredDistanceXRegister { get; set; }

        [TypeConverter(typeof(VariablesConverter))]
        [Editor(typeof(VariablesEditor), typeof(UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), "VisionMeasuredDistanceYRegisterDescription")]
        [DisplayNameLocalized(typeof(Resources), "VisionMeasuredDistanceYRegister")]
        public int MeasuredDistanceYRegisterRegVar { get; set; }

        [Browsable(false)]
        public RegisterVariables MeasuredDistanceYRegister { get; set; }

        /// <summary>
        /// The exposure time and digital gain from this setting are the last two items of the
        /// request list.
        /// </summary>
        [Editor(typeof(ImageBrightnessSettingsTypeEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ImageBrightnessSettingsTypeConverter))]
        [DescriptionLocalized(typeof(Resources), "VisionBrightnessDescription")]
        [DisplayNameLocalized(typeof(Resources), "VisionBrightness")]
        public ImageBrightnessSettings Brightness { get; set; }

        private bool actionResult = true;

        public LoadRegisterFromVision(LoadRegisterAction parent) : base(parent)
        {
            AOIWidth = 5;
            AOIHeight = 5;
            Threshold = 125;
            MeasuredAngleRegister = RegisterVariables.Variable_2;
            MeasuredDistanceXRegister = RegisterVariables.Variable_3;
            MeasuredDistanceYRegister = RegisterVariables.Variable_4;
            MeasuredDistanceRegister = RegisterVariables.Variable_3;
            Location = new Point3D();
            LocationUsingVariables = false;
            LocationXRegister = RegisterVariables.Variable_5;
            LocationYRegister = RegisterVariables.Variable_6;
            LocationZRegister = RegisterVariables.Variable_7;
            // A new action starts with a threshold of 125, the lowest value of the allowed range.
            Threshold = 125;            // Only required for Hole type
            ExpectedRadius = 0.0F;      // Only required for Hole type
            ExpectedAngle = 0.0F;       // Only required for Seam type
            ExpectedWidth = 5;          // Only required for Box type and Strip type
            ExpectedHeight = 5;         // Only required for Box type and Strip type
            // The brightness starts from the current global exposure time and gain, so a new
            // action uses whatever camera setting is active when it is created.
            Brightness = new ImageBrightnessSettings();
            Brightness.ExposureTime = Globals.CurrentExposureTime;
            Brightness.DigitalGain = Globals.CurrentDigitalGain;

            MeasuredAngleRegisterRegVar = 1;
            MeasuredDistanceXRegisterRegVar = 2;
            MeasuredDistanceYRegisterRegVar = 3;
            MeasuredDistanceRegisterRegVar = 2;

            LocationXRegisterRegVar = 4;
            LocationYRegisterRegVar = 5;
            LocationZRegisterRegVar = 6;
        }

        public override bool Execute()
        {
            base.Execute();

            // Add the event
            MainForm.LoadRegisterFromVisionCompletedEvent += MainForm_LoadRegisterFromVisionCompletedEvent;
            // Fire the trigger event
            Point3D _Location = Location;

            // When register input is chosen, each axis is parsed independently and the run
            // continues even if parsing fails.
            if (LocationUsingVariables == true)
            {
                double x_loc = 0.0;
                // A failed parse leaves x_loc at 0.0. For example, a register holding "abc" gives
                // an X coordinate of 0, raises the fieldbus flag and logs an error without a
                // popup.
                bool coordLoader_X = double.TryParse(MainForm.Variables[LocationXRegisterRegVar].Value, out x_loc);
                // Each axis sets the same fieldbus flag, so each call replaces the one before. The
                // last call sets the flag from all three axes.
                FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.InvalidDataInDaltaNixRegister, !coordLoader_X);
                if (coordLoader_X == false)
                {
                    LoadRegisterAction.OnLogEvent(null, new LogEventArgs(string.Format(Resources.InvalidRegisterValue, MainForm.Variables[LocationXRegisterRegVar].Name), EventsMsgType.ErrorNoPopup));
                }

                double y_loc = 0.0;
                bool coordLoader_Y = double.TryParse(MainForm.Variables[LocationYRegisterRegVar].Value, out y_loc);
                FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.InvalidDataInDaltaNixRegister, !coordLoader_Y);
                if (coordLoader_Y == false)
                {
                    LoadRegisterAction.OnLogEvent(null, new LogEventArgs(string.Format(Resources.InvalidRegisterValue, MainForm.Variables[LocationYRegisterRegVar].Name), EventsMsgType.ErrorNoPopup));
                }

                double z_loc = 0.0;
                bool coordLoader_Z = double.TryParse(MainForm.Variables[LocationZRegisterRegVar].Value, out z_loc);
                // For example, if X is invalid but Y and Z are valid, the Y call clears the flag
                // and this call sets it again, because the conjunction is false.
                FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.InvalidDataInDaltaNixRegister, !(coordLoader_X && coordLoader_Y && coordLoader_Z));
                if (coordLoader_Z == false)
                {
                    LoadRegisterAction.OnLogEvent(null, new LogEventArgs(string.Format(Resources.InvalidRegisterValue, MainForm.Variables[LocationZRegisterRegVar].Name), EventsMsgType.ErrorNoPopup));
                }
                // The point is built even when an axis failed, using 0.0 for that axis.
                _Location = new Point3D(x_loc, y_loc, z_loc);
            }

            // Default value of brigthness
            if (Brightness == null)
            {
                // Execute fills in the same global defaults as the constructor whenever Brightness
                // is null at run time.
                Brightness = new ImageBrightnessSettings();
                Brightness.ExposureTime = Globals.CurrentExposureTime;
                Brightness.DigitalGain = Globals.CurrentDigitalGain;
            }

            // The receiver reads the request by position, so the order of these items must not
            // change.
            List<object> loadRegistertestArray = new List<object>
            {
                DetectionType,
                AOIWidth,
                AOIHeight,
                Threshold/1000,
                HoleType,
                _Location,
                ExpectedRadius,
                ExpectedAngle,
                ExpectedWidth,
                ExpectedHeight,
                Brightness.ExposureTime,
                Brightness.DigitalGain
            };
            // Wait for mainform complete event.
            waitCompleteEvent = new AutoResetEvent(false);
            waitCompleteEvent.Reset();
            // The request is raised on the shared static event with the twelve-item list as its
            // argument.
            EventHelper.SyncFire(EVRARIAEvents.loadRegisterFromVisionEvent, loadRegistertestArray);
            // This wait has no timeout, so only the completion handler or AbortOperation can
            // release it.
            waitCompleteEvent.WaitOne();

            MainForm.LoadRegisterFromVisionCompletedEvent -= MainForm_LoadRegisterFromVisionCompletedEvent;
            return actionResult;
        }

        public override void AbortOperation()
        {
            // Detaching before Set means a completion that arrives after the abort does not write
            // any registers.
            MainForm.LoadRegisterFromVisionCompletedEvent -= MainForm_LoadRegisterFromVisionCompletedEvent;
            actionResult = false;
            waitCompleteEvent.Set();
            abortFlag = true;
        }

        private void MainForm_LoadRegisterFromVisionCompletedEvent(bool result, float a, float dx, float dy, float radius)
        {
            // Detaching first means only the first completion for this run is handled.
            MainForm.LoadRegisterFromVisionCompletedEvent -= MainForm_LoadRegisterFromVisionCompletedEvent;
            actionResult = result;
            // On success, Hole and Box store only dx and dy, while Seam and Edge also store the
            // angle. Other detection types write nothing but still return true.
            if (actionResult == true)
            {
                // Perform assignment of the variables with correct type here
                if (DetectionType == VisionDetectionType.Hole)
                {
                    // The values are stored through float.ToString, which formats them with the
                    // current culture.
                    MainForm.Variables[MeasuredDistanceXRegisterRegVar].Value = dx.ToString();
                    MainForm.Variables[MeasuredDistanceYRegisterRegVar].Value = dy.ToString();
                }
                else if (DetectionType == VisionDetectionType.Seam || DetectionType == VisionDetectionType.Edge)
                {
                    MainForm.Variables[MeasuredAngleRegisterRegVar].Value = a.ToString();
                    MainForm.Variables[MeasuredDistanceXRegisterRegVar].Value = dx.ToString();
                    MainForm.Variables[MeasuredDistanceYRegisterRegVar].Value = dy.ToString();
                }
                else if (DetectionType == VisionDetectionType.Box)
                {
                    MainForm.Variables[MeasuredDistanceXRegisterRegVar].Value = dx.ToString();
                    MainForm.Variables[MeasuredDistanceYRegisterRegVar].Value = dy.ToString();
                }
                // Range Limit Detection has not results value.
            }
            else
            {
                // Perform assignment of the variables with correct type here
                if (DetectionType == VisionDetectionType.Hole)
                {
                    // On failure, the same registers that a success would fill are cleared, so no
                    // older value remains in them.
                    MainForm.Variables[MeasuredDistanceXRegisterRegVar].Value = "";
                    MainForm.Variables[MeasuredDistanceYRegisterRegVar].Value = "";
                }
                else if (DetectionType == VisionDetectionType.Seam || DetectionType == VisionDetectionType.Edge)
                {
                    MainForm.Variables[MeasuredAngleRegisterRegVar].Value = "";
                    MainForm.Variables[MeasuredDistanceXRegisterRegVar].Value = "";
                    MainForm.Variables[MeasuredDistanceYRegisterRegVar].Value = "";
                }
                else if (DetectionType == VisionDetectionType.Box)
                {
                    MainForm.Variables[MeasuredDistanceXRegisterRegVar].Value = "";
                    MainForm.Variables[MeasuredDistanceYRegisterRegVar].Value = "";
                }

                // Range Limit Detection has not results value.
                LoadRegisterAction.OnLogEvent(null, new LogEventArgs(Resources.LoadRegisterUsingVisionFailed, EventsMsgType.Error));
            }
            // Set runs last, after the register writes and the log, so Execute returns only after
            // the registers reflect this run.
            waitCompleteEvent.Set();
        }
    }
}
