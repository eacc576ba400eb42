/*
 * Holds part of the ScanPack class, a set of option and status types, and a small text-entry
 * dialog. In ScanPack, ProcessFillData copies each fill-data entry to every point of a shape and
 * sends the copies to a handler chosen by operating mode. The wobble and pulse-shaping setters
 * read the current parameter block from ScanPackLib through the Sdh handle, change a few fields
 * and write the block back, so fields they do not touch keep their values. GetPointPower and
 * GetPointRingPower turn percentage table entries into 0–255 levels. AppOptions,
 * MonitoringOptions, PortIOStatus and HeartbeatConfigInformation are plain data holders, and
 * SelectHersheyTextProperty edits a HersheyFonts value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DaltaNix.Helpers;
using DaltaNix.Helpers.Log;
using DaltaNix.Helpers.TextToVectors;

using ScanPackHelper;
using ThreeDScanning;
using DaltaNix.Factories;
using DaltaNix.Devices.Robot;
using devDept.Geometry;
using DaltaNix.Shapes;

namespace DaltaNix
{
    public partial class ScanPack
    {
        /// <summary>
        /// Each "AInB" factor is how many A make one B, so multiplying a value in B gives A: 5 m
        /// times mmInMeter is 5000 mm, and 2000 um times mmInum is 2 mm.
        /// </summary>
        public static float mmInMeter = 1000f; 
        public static float inchesInMeter = 39.3701f;
        public static float umInMeter = 1000000f;
        public static float umInmm = 1000f;
        public static float mmInum = 0.001f; // equals in mm/um
        public static float metersInmm = 0.001f;
        /// <summary>
        /// The inch factors are reciprocals of each other only approximately: 1 / 39.3701 is about
        /// 0.0253999.
        /// </summary>
        public static float metersInInch = 0.025399987f;
        public static float metersInum = 0.000001f;
        public static float inchesInmm = .03937008f;
        public static float inchesInum = .00003937008f;
        public static float mmInInch = 25.4f;
        /// <summary>
        /// These statics start at zero and are shared by every ScanPack instance, not kept per
        /// object.
        /// </summary>
        public static float MaxXYAccel = 0f;

        public static float SettleTime = 0f;
        public static float LinkRate = 0f;
        /// <summary>
        /// WeldingState is static, so one state value is seen across all instances.
        /// </summary>
        public static WeldingState WeldingState = WeldingState.Idle;

        float float_rate = 0.5f;
        bool firstTime = true;
        /// <summary>
        /// The signature reads one port and returns its value through the ref argument, with the
        /// library status code as the result.
        /// </summary>
        private delegate SPK_RC GetPortDelegate(uint port, ref uint value);

        /// <summary>
        /// Starts as version 0.0.0.0.
        /// </summary>
        private Version spkVersionNumber = new Version(0, 0, 0, 0);

        public List<string> InitializedScanners = new List<string>();
        public delegate void ScannerReconnectEventHandler(object source, EventArgs e);
        /// <summary>
        /// The three scale factors start at 1.0, so offsets are unchanged until they are set.
        /// </summary>
        private float offsetScaleX = 1.0f;
        private float offsetScaleY = 1.0f;
        private float offsetScaleZ = 1.0f;

        /// <summary>
        /// Keyed by a uint number, with one remembered enable flag per key.
        /// </summary>
        private Dictionary<uint, bool> lastEnableStates = new Dictionary<uint, bool>();

        /// <summary>
        /// Starts as the identity transform, so no alignment change applies until it is replaced.
        /// </summary>
        private Xform_3d_type alignmentXform = KinematicsHelper.IDENTITY_XFORM;
        private object optionsLock = new object();

        public ScanPack()
        {
        }

        /// <summary>
        /// For every shape point and every fill-data entry, it builds translated segments and hands
        /// them to the handler for that entry's mode. Example: point (10,0,0) with a segment from
        /// (1,2,0) to (3,2,0) gives a segment from (11,2,0) to (13,2,0). A shape with three points
        /// and two entries makes six handler calls.
        /// </summary>
        private bool ProcessFillData(WeldShapesBase shape)
        {
            // A shape without fill data has nothing to process and counts as success.
            if (shape.FillData == null)
                return true;

            var returnValue = true;
            shape.Points.ForEach(p =>
            {
                Point3D pt = new Point3D(p.X, p.Y, p.Z);
                shape.FillData.ForEach(fd =>
                {
                    // The translated segments go on the Clone result, and fd.WeldingData's own
                    // list is left as it was for the next point.
                    var newFd = (WeldingData)fd.WeldingData.Clone();

                    var segments = new List<LineSegment>();

                    // One new segment is produced for each original segment, moved by the shape
                    // point, so the segment count is preserved.
                    fd.WeldingData.WeldingLineSegments.ForEach(ls =>
                    {
                        // The segment end is added to the shape point as a 3D offset, and the
                        // Eyeshot point wrapper only carries that sum. Its doubles are narrowed to
                        // float for Point_3D.
                        var adjustedEntity = new devDept.Eyeshot.Entities.Point(pt + new Point3D(ls.Start.X, ls.Start.Y, ls.Start.Z));
                        var adjustedEnd = new devDept.Eyeshot.Entities.Point(pt + new Point3D(ls.End.X, ls.End.Y, ls.End.Z));
                        segments.Add(new LineSegment(
                            new Point_3D((float)adjustedEntity.Position.X, (float)adjustedEntity.Position.Y, (float)adjustedEntity.Position.Z),
                            new Point_3D((float)adjustedEnd.Position.X, (float)adjustedEnd.Position.Y, (float)adjustedEnd.Position.Z)
                        ));
                    });

                    newFd.WeldingLineSegments = segments;

                    // Modes other than Points, PointsMark and PointsClean fall through with no
                    // action, so their translated copy is discarded.
                    switch (fd.OperatingMode)
                    {
                        case OperatingMode.Points:
                            ProcessWeldingPoints(newFd, shape);
                            break;
                        case OperatingMode.PointsMark:
                            ProcessMarkingPoints(newFd, shape);
                            break;
                        case OperatingMode.PointsClean:
                            ProcessCleaningPoints(newFd, shape);
                            break;
                    }
                });
            });

            return returnValue;
        }

        /// <summary>
        /// When wobble is off it returns OK at once and sends nothing to the scan head. Otherwise
        /// the current parameters are read first so fields not set here keep their values.
        /// </summary>
        private SPK_RC SetWobbleModulation(WeldingData weldingData, bool setWobbleModulation)
        {
            if (weldingData.Vectors.Wobble.WobbleType == Helpers.eWobbleType.Off)
                return SPK_RC.OK;
            var wobbleParameters = new Wobble_params_type();
            ScanPackLib.spk_get_wobble_parameters(Sdh, ref wobbleParameters);
            wobbleParameters.Type = (int)weldingData.Vectors.Wobble.WobbleType;
            // Both amplitudes are sent at half the configured value. A configured 0.4 is written
            // as 0.2.
            wobbleParameters.Amplitude = weldingData.Vectors.Wobble.WobbleAmplitude / 2;
            wobbleParameters.AmplitudeY = weldingData.Vectors.Wobble.WobbleAmplitudeY / 2;
            wobbleParameters.Frequency = weldingData.Vectors.Wobble.WobbleFreq;
            // With modulation disabled, the edge, forward and offset adjustments are sent as zero
            // instead of the configured values.
            wobbleParameters.LaserEdgeAdj = setWobbleModulation ? weldingData.Vectors.Wobble.WobbleModulationProperties.WobbleEdge : 0.0f;
            wobbleParameters.LaserForwardAdj = setWobbleModulation ? weldingData.Vectors.Wobble.WobbleModulationProperties.WobbleForward : 0.0f;
            wobbleParameters.LaserOffsetAdj = setWobbleModulation ? weldingData.Vectors.Wobble.WobbleModulationProperties.WobbleOffset : 0.0f;
            wobbleParameters.TimeDelay = weldingData.Vectors.Wobble.WobbleTimeDelay;
            wobbleParameters.Offset = weldingData.Vectors.Wobble.Offset;
            uint sdhRC = ScanPackLib.spk_set_wobble_parameters(Sdh, ref wobbleParameters);
            wobbleParameters.Amplitude = wobbleParameters.Amplitude * 2;
            wobbleParameters.AmplitudeY = wobbleParameters.AmplitudeY * 2;
            // The result reflects only the set call. The status of the earlier get call is not
            // checked.
            return (SPK_RC)sdhRC;
        }

        /// <summary>
        /// Read-modify-write of the laser parameters: only the four rise and fall times change.
        /// Disabled shaping writes zeros to all four.
        /// </summary>
        private SPK_RC SetVectorsPulseShaping(WeldingData weldingData, bool pulseEnabled)
        {
            var laserParameters = new Laser_params_type();
            ScanPackLib.spk_get_laser_parameters(Sdh, ref laserParameters);
            laserParameters.OutRiseTime = pulseEnabled ? weldingData.Vectors.Vectors.WeldPulseShapingProperties.WeldPulseRiseTime : 0.0f;
            laserParameters.OutFallTime = pulseEnabled ? weldingData.Vectors.Vectors.WeldPulseShapingProperties.WeldPulseFallTime : 0.0f;
            // The Alt rise and fall times get the same values as the primary ones, so both outputs
            // share one shape.
            laserParameters.OutRiseAltTime = pulseEnabled ? weldingData.Vectors.Vectors.WeldPulseShapingProperties.WeldPulseRiseTime : 0.0f;
            laserParameters.OutFallAltTime = pulseEnabled ? weldingData.Vectors.Vectors.WeldPulseShapingProperties.WeldPulseFallTime : 0.0f;
            uint sdhRC = ScanPackLib.spk_set_laser_parameters(Sdh, ref laserParameters);
            return (SPK_RC)sdhRC;
        }

        /// <summary>
        /// Same as SetVectorsPulseShaping, but the times come from the point welding settings
        /// instead of the vector settings.
        /// </summary>
        private SPK_RC SetPointsPulseShaping(WeldingData weldingData, bool pulseEnabled)
        {
            var laserParameters = new Laser_params_type();
            ScanPackLib.spk_get_laser_parameters(Sdh, ref laserParameters);
            laserParameters.OutRiseTime = pulseEnabled ? weldingData.Points.Points.PointsWeldPulseShapingProperties.PointsWeldPulseRiseTime : 0.0f;
            laserParameters.OutFallTime = pulseEnabled ? weldingData.Points.Points.PointsWeldPulseShapingProperties.PointsWeldPulseFallTime : 0.0f;
            laserParameters.OutRiseAltTime = pulseEnabled ? weldingData.Points.Points.PointsWeldPulseShapingProperties.PointsWeldPulseRiseTime : 0.0f;
            laserParameters.OutFallAltTime = pulseEnabled ? weldingData.Points.Points.PointsWeldPulseShapingProperties.PointsWeldPulseFallTime : 0.0f;
            uint sdhRC = ScanPackLib.spk_set_laser_parameters(Sdh, ref laserParameters);
            return (SPK_RC)sdhRC;
        }

        /// <summary>
        /// A failure is both traced to the log and raised as an error event. The status code is
        /// returned either way, so callers decide whether to continue.
        /// </summary>
        private SPK_RC ThinSizeOfFifo()
        {
            SPK_RC rc = (SPK_RC)ScanPackLib.SetFifoSizeProportional(Sdh, 8);
            if (rc != SPK_RC.OK)
            {
                //thin Size of Fifo Failed, 
                Logger.TraceError(this, "ThinSizeOfFifo", Logger.EventID.ActionFailed, "ThinSizeOfFifo Failed, " + ScanPackFailedMessage(rc));
                OnLogEvent(this, new LogEventArgs(ScanPackFailedMessage(rc), EventsMsgType.Error));
            }
            return rc;
        }

        /// <summary>
        /// Scales the i-th table percentage by the weld power's share of the laser maximum into a
        /// 0–255 level. Example: 50 with WeldLaserPower 500 and MaxPower 1000 gives 0.5 × 0.5 × 255
        /// = 63.75. ElementAt throws if i is past the table's end.
        /// </summary>
        private float GetPointPower(ScanPackLib.Weld_Point_Config_Data pointData, WeldShapesBase shape, int i, LaserDescription ld)
        {
            var p = shape.PointEnergyTable.ElementAt(i);
            return ((p / 100.0f) * (pointData.WeldLaserPower / ld.MaxPower)) * 255f;
        }

        private float GetPointRingPower(ScanPackLib.Weld_Point_Config_Data pointData, WeldShapesBase shape, int i, LaserDescription ld)
        {
            // Without AMB the ring level is zero whatever the table holds.
            if (Globals.EnableAMB)
            {
                // An empty ring table is filled from the main table, which changes the shape
                // itself. Later calls then use that copy.
                if(shape.PointRingEnergyTable.Count == 0)
                {

                    shape.PointRingEnergyTable = (List<int>)HelperMethods.Clone(shape.PointEnergyTable);
                }
                var p = shape.PointRingEnergyTable.ElementAt(i);
                // Same scaling as GetPointPower, but with the alternate power and the ring
                // maximum. Example: 80, 300 and 600 give 0.8 × 0.5 × 255 = 102.
                return ((p / 100.0f) * (pointData.WeldLaserPowerAlt / ld.MaxRingPower)) * 255f;
            }
            return 0.0f;
        }

        /// <summary>
        /// Text counts as dynamic when its Serializer string is non-empty. Any other shape type
        /// returns false.
        /// </summary>
        private bool isDynamicText(WeldShapesBase shape)
        {
            var dynamicText = false;

            if (shape is TextShape)
                dynamicText = !string.IsNullOrEmpty((shape as TextShape).TextProperties.Serializer);

            if (shape is HersheyTextShape)
                dynamicText = !string.IsNullOrEmpty((shape as HersheyTextShape).HFonts.Serializer);

            return dynamicText;
        }
    }

    /// <summary>
    /// As a struct it is copied on assignment, so changing a copy does not change the stored entry.
    /// </summary>
    public struct JobDefDataEntry
    {
        public string GroupName { get; set; }
        public string JobName { get; set; }
        public string FileName { get; set; }
        public string SignalMonitor { get; set; }
        public string FileNameGuide { get; set; }
    }

    /// <summary>
    /// Serializable plain settings bag with auto-properties only. Nothing here checks ranges or
    /// sets defaults, so unset numbers are zero and unset strings and the dictionary are null.
    /// </summary>
    [Serializable]
    public class AppOptions
    {
        #region Robot Properties
        public RobotType Robot { get; set; }
        public string RobotIPAddress { get; set; }
        public int RobotDigitalIOStart { get; set; }
        public uint RobotNextButtonClickBit { get; set; }
        public uint RobotPrevButtonClickBit { get; set; }
        public uint RobotStartStopButtonClickBit { get; set; }
        public uint RobotSaveButtonClickBit { get; set; }
        #endregion

        #region Camera Properties
        public CameraType Camera { get; set; }
        public float CameraFOVWidth { get; set; }
        public float CameraFOVHeight { get; set; }
        public float CameraRotation { get; set; }
        public double CameraDigitalGain { get; set; }
        public double CameraExposureTime { get; set; }
        public bool CameraFlipVertical { get; set; }
        public bool CameraFlipHorizontal { get; set; }
        public float CameraXOffset { get; set; }
        public float CameraYOffset { get; set; }
        public String CameraMACAddress { get; set; }
        #endregion

        #region Laser Properties
        public double AngleForZFocus { get; set; }
        public double MagnitudeForZFocus { get; set; }

        public float ExpectedBeamSize { get; set; }

        public float SignalToNoiseRatio { get; set; }
        #endregion

        #region Logging
        public float MaxDBSizeGB { get; set; }
        #endregion

        public InterfaceBoards InterfaceBoard { get; set; }

        /// <summary>
        /// Keyed by string, with one MonitoringOptions entry per key.
        /// </summary>
        public SerializableDictionary<string, MonitoringOptions> MonitoringOptions { get; set; }
    }

    [Serializable]
    [TypeConverter(typeof(MonitoringOptionsTypeConverter))]
    public class MonitoringOptions
    {
        /// <summary>
        /// Browsable(false) hides Name from property grids, and the other properties show under
        /// localized display names.
        /// </summary>
        [Browsable(false)]
        [DisplayNameLocalized(typeof(Properties.Resources), "Name")]
        public string Name { get; set; }

        [DisplayNameLocalized(typeof(Properties.Resources), "Max")]
        public double Max { get; set; }

        [DisplayNameLocalized(typeof(Properties.Resources), "Flagable")]
        public bool Flagable { get; set; }

        [DisplayNameLocalized(typeof(Properties.Resources), "StopJobOnMax")]
        public bool StopJobOnMax { get; set; }
    }

    /// <summary>
    /// A snapshot of two ports: a raw value plus one flag per bit for each. Nothing in this class
    /// keeps the flags in step with PortAValue or PortCValue, so whoever fills it must set both.
    /// </summary>
    public class PortIOStatus
    {
        public uint PortAValue { get; set; }
        public bool GPI0 { get; set; }
        public bool GPI1 { get; set; }
        public bool GPI2 { get; set; }
        public bool GPI3 { get; set; }
        public bool GPI4 { get; set; }
        public bool GPI5 { get; set; }
        public bool GPI6 { get; set; }
        public bool GPI7 { get; set; }
        public bool GPI8 { get; set; }
        public bool GPI9 { get; set; }
        public bool GPI10 { get; set; }
        public bool GPI11 { get; set; }
        public bool GPI12 { get; set; }
        public bool GPI13 { get; set; }
        public bool GPI14 { get; set; }
        public bool GPI15 { get; set; }
        public bool GPI16 { get; set; }
        public bool GPI17 { get; set; }
        public bool GPI18 { get; set; }
        public bool GPI19 { get; set; }
        public bool GPI20 { get; set; }
        public bool GPI21 { get; set; }
        public bool GPI22 { get; set; }
        public bool GPI23 { get; set; }
        public bool GPI24 { get; set; }
        public bool GPI25 { get; set; }
        public bool GPI26 { get; set; }
        public bool GPI27 { get; set; }
        public bool GPI28 { get; set; }
        public bool GPI29 { get; set; }
        public bool GPI30 { get; set; }
        public bool GPI31 { get; set; }

        public uint PortCValue { get; set; }
        public bool GPO0 { get; set; }
        public bool GPO1 { get; set; }
        public bool GPO2 { get; set; }
        public bool GPO3 { get; set; }
        public bool GPO4 { get; set; }
        public bool GPO5 { get; set; }
        public bool GPO6 { get; set; }
        public bool GPO7 { get; set; }
        public bool GPO8 { get; set; }
        public bool GPO9 { get; set; }
        public bool GPO10 { get; set; }
        public bool GPO11 { get; set; }
        public bool GPO12 { get; set; }
        public bool GPO13 { get; set; }
        public bool GPO14 { get; set; }
        public bool GPO15 { get; set; }
        public bool GPO16 { get; set; }
        public bool GPO17 { get; set; }
        public bool GPO18 { get; set; }
        public bool GPO19 { get; set; }
        public bool GPO20 { get; set; }
        public bool GPO21 { get; set; }
        public bool GPO22 { get; set; }
        public bool GPO23 { get; set; }
        public bool GPO24 { get; set; }
        public bool GPO25 { get; set; }
        public bool GPO26 { get; set; }
        public bool GPO27 { get; set; }
        public bool GPO28 { get; set; }
        public bool GPO29 { get; set; }
        public bool GPO30 { get; set; }
        public bool GPO31 { get; set; }

        /// <summary>
        /// The three status flags are independent of the port values.
        /// </summary>
        public bool Ready { get; set; }
        public bool Active { get; set; }
        public bool Error { get; set; }
    }

    /// <summary>
    /// Heartbeat settings: defaults are disabled, a 1000 period and output bit 2. Properties have
    /// private setters, so a value can only be set through a constructor.
    /// </summary>
    public class HeartbeatConfigInformation
    {
        private const int DEFAULT_PERIOD = 1000;
        public const int DEFAULT_OUTPUT_BIT = 2;

        public bool Enabled { get; private set; }
        public int Period { get; private set; } = DEFAULT_PERIOD;
        public int OutputBit { get; private set; } = DEFAULT_OUTPUT_BIT;

        public HeartbeatConfigInformation()
        {
        }

        public HeartbeatConfigInformation(bool enabled, int period, int outputBit)
        {
            Enabled = enabled;
            // Negative period or bit values are ignored and the defaults kept. For example (true,
            // -5, 7) gives period 1000 and bit 7, while zero is accepted.
            if (period >= 0)
            {
                Period = period;
            }

            if (outputBit >= 0)
            {
                OutputBit = outputBit;
            }
        }

        /// <summary>
        /// Copy constructor. It reuses the range checks, which the source's values already pass.
        /// </summary>
        public HeartbeatConfigInformation(HeartbeatConfigInformation source) : this(source.Enabled, source.Period, source.OutputBit)
        {
        }

        /// <summary>
        /// Two configs are equal when Enabled, Period and OutputBit all match. Any other type, or
        /// null, is unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is HeartbeatConfigInformation other)
            {
                if (other.Enabled == Enabled && other.Period == Period && other.OutputBit == OutputBit)
                {
                    return true;
                }
            }

            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// Dialog for editing a HersheyFonts value. Setting HFonts fills the controls, and pressing OK
    /// replaces hFonts with a new object built from them.
    /// </summary>
    public class SelectHersheyTextProperty : Form
    {
        public HersheyFonts HFonts
        {
            get { return hFonts; }
            // Only the controls are updated here. hFonts then holds the caller's object until OK
            // replaces it.
            set
            {
                hFonts = value;
                comboBoxFonts.Text = hFonts.FontFamily;
                textBoxFontSize.Text = hFonts.FontSize.ToString();
                textBoxtext.Text = hFonts.FontString;
                textBoxX.Text = hFonts.X.ToString();
                textBoxY.Text = hFonts.Y.ToString();
               
            }
        }

        /// <summary>
        /// Write-only: it replaces the list items and selects the first. The list must have at
        /// least one entry, because selecting index 0 of an empty ComboBox throws.
        /// </summary>
        public List<string> FontFamily
        {
            
            set
            {
                comboBoxFonts.Items.Clear();

                foreach (string font in value)
                {
                    comboBoxFonts.Items.Add(font);
                }
                comboBoxFonts.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Write-only. It changes only the text box, and the value reaches hFonts when OK is
        /// pressed.
        /// </summary>
        public float FontSize
        {
            
            set
            {
                textBoxFontSize.Text = value.ToString();
            }
        }
        private HersheyFonts hFonts = new HersheyFonts();
        /// <summary>
        /// Localization registration runs before InitializeComponent builds the controls.
        /// </summary>
        public SelectHersheyTextProperty()
        {
            Helpers.Localization.ResourceLib.RegisterLocalizableForm(this);

            InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // TryParse sets its output to 0 on failure, so an unreadable X or Y becomes 0.
            float x = 0f;
            float y = 0f;
            float.TryParse(textBoxX.Text, out x);
            float.TryParse(textBoxY.Text, out y);
            float fontSize;
            // Text that cannot be parsed keeps the current font size.
            if (!float.TryParse(textBoxFontSize.Text, out fontSize))
                fontSize = hFonts.FontSize;
            // A new object replaces hFonts instead of changing the one passed in, so the caller's
            // earlier instance is left as it was.
            hFonts = new HersheyFonts
            {
                FontFamily = comboBoxFonts.Text,
                FontSize = fontSize,
                FontString = textBoxtext.Text,
                X = x,
                Y = y
            };

        }
        /// <summary>
        /// Disposes the designer components container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// AcceptButton and CancelButton map Enter and Esc to OK and Cancel. With ControlBox off,
        /// the two buttons and those keys are the ways to close the dialog, and each sets
        /// DialogResult. The font list is a DropDownList, so only listed fonts can be chosen.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(SelectHersheyTextProperty));
            label1 = new Label();
            comboBoxFonts = new ComboBox();
            textBoxtext = new TextBox();
            label2 = new Label();
            label3 = new Label();
            buttonOK = new Helpers.UIControls.DaltaNixButton();
            buttonCancel = new Helpers.UIControls.DaltaNixButton();
            label8 = new Label();
            textBoxY = new TextBox();
            label7 = new Label();
            textBoxX = new TextBox();
            textBoxFontSize = new TextBox();
            SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // comboBoxFonts
            // 
            comboBoxFonts.BackColor = SystemColors.Control;
            comboBoxFonts.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxFonts.FormattingEnabled = true;
            resources.ApplyResources(comboBoxFonts, "comboBoxFonts");
            comboBoxFonts.Name = "comboBoxFonts";
            // 
            // textBoxtext
            // 
            resources.ApplyResources(textBoxtext, "textBoxtext");
            textBoxtext.Name = "textBoxtext";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // buttonOK
            // 
            buttonOK.BackColor = Color.Gold;
            buttonOK.DialogResult = DialogResult.OK;
            resources.ApplyResources(buttonOK, "buttonOK");
            buttonOK.Name = "buttonOK";
            buttonOK.UseVisualStyleBackColor = false;
            buttonOK.Click += buttonOK_Click;
            // 
            // buttonCancel
            // 
            buttonCancel.BackColor = Color.Gold;
            buttonCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.Name = "buttonCancel";
            buttonCancel.UseVisualStyleBackColor = false;
            // 
            // label8
            // 
            resources.ApplyResources(label8, "label8");
            label8.Name = "label8";
            // 
            // textBoxY
            // 
            resources.ApplyResources(textBoxY, "textBoxY");
            textBoxY.Name = "textBoxY";
            // 
            // label7
            // 
            resources.ApplyResources(label7, "label7");
            label7.Name = "label7";
            // 
            // textBoxX
            // 
            resources.ApplyResources(textBoxX, "textBoxX");
            textBoxX.Name = "textBoxX";
            // 
            // textBoxFontSize
            // 
            resources.ApplyResources(textBoxFontSize, "textBoxFontSize");
            textBoxFontSize.Name = "textBoxFontSize";
            // 
            // SelectHersheyTextProperty
            // 
            AcceptButton = buttonOK;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            CancelButton = buttonCancel;
            ControlBox = false;
            Controls.Add(textBoxFontSize);
            Controls.Add(label8);
            Controls.Add(textBoxY);
            Controls.Add(label7);
            Controls.Add(textBoxX);
            Controls.Add(buttonCancel);
            Controls.Add(buttonOK);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(textBoxtext);
            Controls.Add(comboBoxFonts);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SelectHersheyTextProperty";
            ShowIcon = false;
            ShowInTaskbar = false;
            ResumeLayout(false);
            PerformLayout();

        }

        /// <summary>
        /// Designer-managed control fields, created in InitializeComponent.
        /// </summary>
        private IContainer components;
        private Label label1;
        private ComboBox comboBoxFonts;
        private TextBox textBoxtext;
        private Label label2;
        private Label label3;
        private Helpers.UIControls.DaltaNixButton buttonOK;
        private Helpers.UIControls.DaltaNixButton buttonCancel;
        private Label label8;
        private TextBox textBoxY;
        private Label label7;
        private TextBox textBoxX;
        private TextBox textBoxFontSize;
    }
}
