/*
 * Mirrors polled scanner status words onto the window's LED bulbs and value labels. When the form
 * is shown, ConfigureEvents subscribes handlers to the ScannerPolling events and to
 * scanPack.BridgeStatusEvent, and FormClosing removes the same subscriptions. Each handler takes a
 * raw integer, turns single bits on or off on LEDs with fixed masks, pulls multi-bit fields out
 * with FieldbusHelper.ShiftAndMaskRight and a RangeInclusive, and writes text. The definitionId
 * given to the constructor decides whether the port S layout is decoded at all. A Graphics object,
 * created on first use and then reused, is used only to measure the status-code text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using HelperClasses.DataClasses;
using DaltaNix.ExternalControl.Fieldbus;
using DaltaNix.ExternalControl.Fieldbus.FieldbusStatus;
using DaltaNix.Helpers;

namespace DaltaNix
{
    public partial class FieldbusDiagnosticWindow : Form
    {
        #region Constructor

        /// <summary>
        /// Only stores its arguments. Nothing is subscribed until the Shown event fires, and at
        /// that point ConfigureEvents reads scanPack to attach BridgeStatusEvent.
        /// </summary>
        public FieldbusDiagnosticWindow(uint definitionId, ScanPack scanPack)
        {
            // Creates every control that the handlers write to. The fields are set after it, and
            // the handlers only run after Shown attaches them.
            InitializeComponent();
            this.definitionId = definitionId;
            this.scanPack = scanPack;
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Handles the port S status word. Bits 0–2 always drive the Ready, Active and Error LEDs.
        /// For example, 5 (binary 101) turns Ready and Error on and Active off.
        /// </summary>
        private void ScannerPolling_PortSUpdateEvent(uint portSValue)
        {
            // Convert.ToBoolean on a uint is true for any non-zero value, so each masked bit maps
            // straight to On.
            readyLed.On = Convert.ToBoolean(portSValue & 1);
            activeLed.On = Convert.ToBoolean(portSValue & 2);
            errorLed.On = Convert.ToBoolean(portSValue & 4);

            // The port S layout is decoded only for definition 1. Any other id shows a not supported
            // message in the status code label, after the three LEDs above have already been updated.
            if (definitionId == 1)
            {
                // Shows the raw word in decimal, then the two fields whose bit spans are defined
                // by FieldbusStatusController.
                scannerStatusValueLabel.Text = portSValue.ToString();
                definitionIdValueLabel.Text = FieldbusHelper.ShiftAndMaskRight(portSValue, FieldbusStatusController.DEFINITION_ID_RANGE).ToString();
                definitionValueLabel.Text = FieldbusHelper.ShiftAndMaskRight(portSValue, FieldbusStatusController.DEFINITION_RANGE).ToString();

                // The masks are 1<<16 through 1<<23, so bits 16–23 drive the eight software status
                // LEDs in order. For example, 0x30000 lights LEDs 0 and 1 only.
                softwareStatusLed0.On = Convert.ToBoolean(portSValue & 65536);
                softwareStatusLed1.On = Convert.ToBoolean(portSValue & 131072);
                softwareStatusLed2.On = Convert.ToBoolean(portSValue & 262144);
                softwareStatusLed3.On = Convert.ToBoolean(portSValue & 524288);
                softwareStatusLed4.On = Convert.ToBoolean(portSValue & 1048576);
                softwareStatusLed5.On = Convert.ToBoolean(portSValue & 2097152);
                softwareStatusLed6.On = Convert.ToBoolean(portSValue & 4194304);
                softwareStatusLed7.On = Convert.ToBoolean(portSValue & 8388608);

                // The status code field is cast with Enum.ToObject, which does not check that the
                // number is a defined member. Any extracted value therefore becomes a
                // FieldbusStatusCodes value before GetName is called.
                uint statusCodeValue = FieldbusHelper.ShiftAndMaskRight(portSValue, FieldbusStatusController.STATUS_CODE_RANGE);
                FieldbusStatusCodes statusCode = (FieldbusStatusCodes)Enum.ToObject(typeof(FieldbusStatusCodes), statusCodeValue);
                // Builds text such as "(3) " followed by the name, so the numeric code stays
                // visible even when the name is cut short.
                string statusText = string.Format("({0}) {1}", statusCodeValue, FieldbusStatus.GetName(statusCode));
                // Measures the text with the cached GraphicsObj against statusCodeValueLabel, and
                // the shortened string is what gets displayed.
                statusText = HelperMethods.TruncateStringToFitLabel(statusText, statusCodeValueLabel, GraphicsObj, true);
                statusCodeValueLabel.Text = statusText;
            }
            else
            {
                // In this branch only the status-code label changes. The raw, definition and
                // software-status displays keep whatever they showed before.
                statusCodeValueLabel.Text = string.Format("DefinitionId {0} is not supported.", definitionId);
            }
        } //end ScannerPolling_PortSUpdateEvent

        /// <summary>
        /// Shows the temperature with two decimals and also as a whole number of hundredths. For
        /// example, 25.678 gives "25.68" and 2568. Math.Round uses round-half-to-even by default,
        /// so 12.5 hundredths becomes 12.
        /// </summary>
        private void ScannerPolling_TemperatureUpdateEvent(float headTempValue)
        {
            headTempDegCValueLabel.Text = headTempValue.ToString(FLOAT_FORMAT);
            headTempUintValueLabel.Text = ((uint)Math.Round(headTempValue * 100f)).ToString();
        }

        /// <summary>
        /// Shows the photo value with two decimals, and as the 16-bit encoded integer from
        /// CalculateUintValue.
        /// </summary>
        private void ScannerPolling_PhotoUpdateEvent(float photoValue)
        {
            windowPdDbuaValueLabel.Text = photoValue.ToString(FLOAT_FORMAT);
            windowPdUintValueLabel.Text = CalculateUintValue(photoValue).ToString();
        }

        /// <summary>
        /// Decodes portStatus.PortCValue with the same group, job and process-control layout used
        /// for port A. The result goes to the feedback labels, and the raw value is shown
        /// alongside.
        /// </summary>
        private void ScannerPolling_PortCUpdateEvent(PortIOStatus portStatus, uint portC)
        {
            string gid, jid, procCtrl;
            ParseGidJidProcCtrl(portStatus.PortCValue, out gid, out jid, out procCtrl);

            portCValueLabel.Text = portStatus.PortCValue.ToString();
            groupIdFeedbackValueLabel.Text = gid;
            jobIdFeedbackValueLabel.Text = jid;
            processControlFeedbackValueLabel.Text = procCtrl;
        }

        /// <summary>
        /// Bits 0–4 drive the five laser LEDs. For example, 3 turns on Laser Enable and Laser Gate.
        /// The two power labels take the fields at the declared spans 8–15 and 24–31 of the same
        /// word.
        /// </summary>
        private void ScannerPolling_FullPortBUpdateEvent(uint portBValue)
        {
            laserEnableLed.On = (portBValue & 1) != 0;
            laserGateLed.On = (portBValue & 2) != 0;
            primaryModulationLed.On = (portBValue & 4) != 0;
            guideEnableLed.On = (portBValue & 8) != 0;
            focusBeamEnableLed.On = (portBValue & 16) != 0;

            portBValueLabel.Text = portBValue.ToString();
            mainLaserPowerValueLabel.Text = FieldbusHelper.ShiftAndMaskRight(portBValue, PRIMARY_LASER_POWER_RANGE).ToString();
            ambLaserPowerValueLabel.Text = FieldbusHelper.ShiftAndMaskRight(portBValue, AMB_LASER_POWER_RANGE).ToString();
        }

        /// <summary>
        /// Port A counterpart of the port C handler. It writes the parsed fields to the
        /// command-side labels instead of the feedback labels.
        /// </summary>
        private void ScannerPolling_PortAUpdateEvent(PortIOStatus portStatus)
        {
            string gid, jid, procCtrl;
            ParseGidJidProcCtrl(portStatus.PortAValue, out gid, out jid, out procCtrl);

            portAValueLabel.Text = portStatus.PortAValue.ToString();
            groupIdValueLabel.Text = gid;
            jobIdValueLabel.Text = jid;
            processControlValueLabel.Text = procCtrl;
        }

        /// <summary>
        /// Undoes the subscriptions made in Shown, so that no update is delivered to the controls
        /// of a closed form.
        /// </summary>
        private void FieldbusDiagnosticWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            ConfigureEvents(false);
        }

        /// <summary>
        /// Both branches list the same nine subscriptions. A handler added to one branch must be
        /// added to the other, or it will never be detached or never be attached. Calling this with
        /// true twice would subscribe each handler twice.
        /// </summary>
        void ConfigureEvents(bool attach)
        {
            if (attach)
            {
                DaltaNix.ScannerPolling.PortAUpdateEvent += ScannerPolling_PortAUpdateEvent;
                DaltaNix.ScannerPolling.FullPortBUpdateEvent += ScannerPolling_FullPortBUpdateEvent;
                DaltaNix.ScannerPolling.PortCUpdateEvent += ScannerPolling_PortCUpdateEvent;
                DaltaNix.ScannerPolling.PhotoUpdateEvent += ScannerPolling_PhotoUpdateEvent;
                DaltaNix.ScannerPolling.TemperatureUpdateEvent += ScannerPolling_TemperatureUpdateEvent;
                DaltaNix.ScannerPolling.PortSUpdateEvent += ScannerPolling_PortSUpdateEvent;
                DaltaNix.ScannerPolling.FieldbusOffsetUpdateEvent += ScannerPolling_FieldbusOffsetUpdateEvent;
                // This is the only subscription that is not on ScannerPolling. It depends on the
                // scanPack reference passed to the constructor.
                scanPack.BridgeStatusEvent += ScanPack_BridgeStatusEvent;
                DaltaNix.ScannerPolling.PortHUpdateEvent += ScannerPolling_PortHUpdateEvent;
            }
            else
            {
                DaltaNix.ScannerPolling.PortAUpdateEvent -= ScannerPolling_PortAUpdateEvent;
                DaltaNix.ScannerPolling.FullPortBUpdateEvent -= ScannerPolling_FullPortBUpdateEvent;
                DaltaNix.ScannerPolling.PortCUpdateEvent -= ScannerPolling_PortCUpdateEvent;
                DaltaNix.ScannerPolling.PhotoUpdateEvent -= ScannerPolling_PhotoUpdateEvent;
                DaltaNix.ScannerPolling.TemperatureUpdateEvent -= ScannerPolling_TemperatureUpdateEvent;
                DaltaNix.ScannerPolling.PortSUpdateEvent -= ScannerPolling_PortSUpdateEvent;
                DaltaNix.ScannerPolling.FieldbusOffsetUpdateEvent -= ScannerPolling_FieldbusOffsetUpdateEvent;
                scanPack.BridgeStatusEvent -= ScanPack_BridgeStatusEvent;
                DaltaNix.ScannerPolling.PortHUpdateEvent -= ScannerPolling_PortHUpdateEvent;
            }
        }

        /// <summary>
        /// Handles the port H word. The span at LASER_ALARM_AIRFLOW_RANGE (bits 16–19) is shown as
        /// a number, and the same four bits also drive the Laser Alarm 0–3 LEDs below. Bit 2, bits
        /// 22–23 and bits 30–31 drive no LED.
        /// </summary>
        private void ScannerPolling_PortHUpdateEvent(uint portHValue)
        {
            scannerStatus2ValueLabel.Text = portHValue.ToString();
            laserAlarmAirflowValueLabel.Text = FieldbusHelper.ShiftAndMaskRight(portHValue, LASER_ALARM_AIRFLOW_RANGE).ToString();

            abortingLed.On = Convert.ToBoolean(portHValue & 1);
            bufferUnderrunLed.On = Convert.ToBoolean(portHValue & 2);
            hardwareErrorLed.On = Convert.ToBoolean(portHValue & 8);
            serialBusNotDetectedLed.On = Convert.ToBoolean(portHValue & 16);
            serialBusCommErrorLed.On = Convert.ToBoolean(portHValue & 32);
            headCommNotDetectedLed.On = Convert.ToBoolean(portHValue & 64);
            headCommErrorLed.On = Convert.ToBoolean(portHValue & 128);
            hardwareXyErrorLed.On = Convert.ToBoolean(portHValue & 256);
            hardwareZErrorLed.On = Convert.ToBoolean(portHValue & 512);
            positionXyErrorLed.On = Convert.ToBoolean(portHValue & 1024);
            positionZErrorLed.On = Convert.ToBoolean(portHValue & 2048);
            // The mask 4096 is bit 12. The designer captions this bulb "Reserved", but it is still
            // updated like the others.
            ledBulbHardwareStatusBit12.On = Convert.ToBoolean(portHValue & 4096);
            beamBlockedLed.On = Convert.ToBoolean(portHValue & 8192);
            trayMissingLed.On = Convert.ToBoolean(portHValue & 16384);
            fiberInterlockOpenLed.On = Convert.ToBoolean(portHValue & 32768);
            laserAlarm0ReadyLed.On = Convert.ToBoolean(portHValue & 65536);
            laserAlarm1ErrorLed.On = Convert.ToBoolean(portHValue & 131072);
            laserAlarm2EmissionOnLed.On = Convert.ToBoolean(portHValue & 262144);
            laserAlarm3AirflowLed.On = Convert.ToBoolean(portHValue & 524288);
            laserNotReadyLed.On = Convert.ToBoolean(portHValue & 1048576);
            laserNotLockedLed.On = Convert.ToBoolean(portHValue & 2097152);
            stageErrorALed.On = Convert.ToBoolean(portHValue & 16777216);
            stageErrorBLed.On = Convert.ToBoolean(portHValue & 33554432);
            stageErrorCLed.On = Convert.ToBoolean(portHValue & 67108864);
            stageErrorDLed.On = Convert.ToBoolean(portHValue & 134217728);
            clippingLed.On = Convert.ToBoolean(portHValue & 268435456);
            mofEncoderResetLed.On = Convert.ToBoolean(portHValue & 536870912);
        } //end ScannerPolling_PortHUpdateEvent

        /// <summary>
        /// Splits one bridge status into three views in a fixed order: control bits, wait bits,
        /// then FIFO counters. GetBridgeStatus is called once per view.
        /// </summary>
        void ScanPack_BridgeStatusEvent(BridgeStatusEventArgs e)
        {
            UpdateScannerControl(e.GetBridgeStatus().EventStatus);
            UpdateWaitStatus(e.GetBridgeStatus().WaitEventStatus);
            UpdateFifoInformation(e.GetBridgeStatus());
        }

        /// <summary>
        /// Copies six fields as decimal text. JobID and OutJobCount are shown in the labels named
        /// for groups, so "group" on screen corresponds to "job" in the bridge structure.
        /// </summary>
        private void UpdateFifoInformation(ScanPackHelper.ScanPackLib.Bridge_status_t bridge_status_t)
        {
            finishedFrameIdValueLabel.Text = bridge_status_t.FrameID.ToString();
            finishedObjectIdValueLabel.Text = bridge_status_t.ObjectID.ToString();
            finishedGroupIdValueLabel.Text = bridge_status_t.JobID.ToString();
            framesInBufferValueLabel.Text = bridge_status_t.OutFrameCount.ToString();
            objectsInBufferValueLabel.Text = bridge_status_t.OutObjectCount.ToString();
            groupsInBufferValueLabel.Text = bridge_status_t.OutJobCount.ToString();
        }

        /// <summary>
        /// Shows the raw wait word and maps bits 0–2, 4–11, 16–22 and 24–27 to LEDs. Bit 3, bits
        /// 12–15, bit 23 and bits 28–31 are not displayed. For example, 0x1000010 lights Laser
        /// Ready and Move Done A.
        /// </summary>
        private void UpdateWaitStatus(uint waitEventStatusBits)
        {
            waitStatusValueLabel.Text = waitEventStatusBits.ToString();

            //LED STATUS UPDATES
            waitXyPositionLed.On = (waitEventStatusBits & 1) != 0;
            waitTimerCounterLed.On = (waitEventStatusBits & 2) != 0;
            waitStartLed.On = (waitEventStatusBits & 4) != 0;
            waitLaserReadyLed.On = (waitEventStatusBits & 16) != 0;
            waitInterlockOkLed.On = (waitEventStatusBits & 32) != 0;
            waitSoftwareLed.On = (waitEventStatusBits & 64) != 0;
            waitGroupCommittedLed.On = (waitEventStatusBits & 128) != 0;
            waitGpi0Led.On = (waitEventStatusBits & 256) != 0;
            waitGpi1Led.On = (waitEventStatusBits & 512) != 0;
            waitGpi2Led.On = (waitEventStatusBits & 1024) != 0;
            waitGpi3Led.On = (waitEventStatusBits & 2048) != 0;
            waitInViewXLed.On = (waitEventStatusBits & 65536) != 0;
            waitInViewYLed.On = (waitEventStatusBits & 131072) != 0;
            waitInViewZLed.On = (waitEventStatusBits & 262144) != 0;
            waitCoordinationChangeDoneLed.On = (waitEventStatusBits & 524288) != 0;
            waitEncoderResetA.On = (waitEventStatusBits & 1048576) != 0;
            waitEncoderResetB.On = (waitEventStatusBits & 2097152) != 0;
            waitEncoderResetC.On = (waitEventStatusBits & 4194304) != 0;
            waitMoveDoneA.On = (waitEventStatusBits & 16777216) != 0;
            waitMoveDoneB.On = (waitEventStatusBits & 33554432) != 0;
            waitMoveDoneC.On = (waitEventStatusBits & 67108864) != 0;
            waitMoveDoneD.On = (waitEventStatusBits & 134217728) != 0;
        }//end UpdateWaitStatus

        /// <summary>
        /// Reads only bits 2 and 3 of the event status. For example, 12 lights both Start and
        /// Enable, 4 lights Start only, and 8 lights Enable only.
        /// </summary>
        private void UpdateScannerControl(uint eventStatusBits)
        {
            //LED STATUS UPDATES
            startLed.On = (eventStatusBits & 4) != 0;
            enableLed.On = (eventStatusBits & 8) != 0;
        } //end UpdateScannerControl

        /// <summary>
        /// The signed offsets are shown exactly as received, so negative values keep their minus
        /// sign.
        /// </summary>
        private void ScannerPolling_FieldbusOffsetUpdateEvent(int xOffset, int yOffset, int rotationOffset)
        {
            xOffsetValueLabel.Text = xOffset.ToString();
            yOffsetValueLabel.Text = yOffset.ToString();
            rotationOffsetValueLabel.Text = rotationOffset.ToString();
        } //end ScannerPolling_FieldbusOffsetUpdateEvent

        /// <summary>
        /// Subscribing here rather than in the constructor means no handler runs before the window
        /// is on screen. It also means the cached Graphics can be created from a live handle.
        /// </summary>
        private void FieldbusDiagnosticWindow_Shown(object sender, EventArgs e)
        {
            ConfigureEvents(true);
        }

        /// <summary>
        /// Used for both port A and port C. Each of the three bit spans comes from FieldbusHelper
        /// configuration and is checked on its own. A null span yields DEFAULT_VALUE for that field
        /// only, while the other fields are still decoded.
        /// </summary>
        private void ParseGidJidProcCtrl(uint portValue, out string gid, out string jid, out string procCtrl)
        {
            if (FieldbusHelper.GidBitRange != null)
            {
                gid = FieldbusHelper.ShiftAndMaskRight(portValue, FieldbusHelper.GidBitRange).ToString();
            }
            else
            {
                //Can't parse Gid due to configuration, use default value. 
                gid = DEFAULT_VALUE;
            }

            if (FieldbusHelper.JidBitRange != null)
            {
                jid = FieldbusHelper.ShiftAndMaskRight(portValue, FieldbusHelper.JidBitRange).ToString();
            }
            else
            {
                //Can't parse Jid due to configuration
                jid = DEFAULT_VALUE;
            }

            if (FieldbusHelper.ProcCtrlBitRange != null)
            {
                procCtrl = FieldbusHelper.ShiftAndMaskRight(portValue, FieldbusHelper.ProcCtrlBitRange).ToString();
            }
            else
            {
                //Can't parse ProcCtrl due to configuration
                procCtrl = DEFAULT_VALUE;
            }
        } //end ParseGidJidProcCtrl

        /// <summary>
        /// Encodes the value as a 16-bit two's complement number of hundredths. Non-negative
        /// results pass through unchanged. Negative results have 65536 added. For example, 1.23
        /// gives 123, and -1.5 gives -150, which becomes 65386.
        /// </summary>
        private uint CalculateUintValue(float f_windowPd)
        {
            // The int cast truncates toward zero after scaling. For example, -0.019 gives -1.9,
            // which becomes -1. Float imprecision can also lower a result by one, as when 1.237
            // scales to 123.69999 and truncates to 123.
            int temp = (int)(f_windowPd * 100);

            uint value = 0;
            if (temp >= 0)
            {
                value = (uint)temp;
            }
            else
            {
                // Math.Pow returns a double, so the sum is computed in double and then converted
                // to uint.
                value = (uint)(temp + Math.Pow(2, 16));
            }
            return value;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// components holds any non-control components created by the designer, and it is null when
        /// there are none. base.Dispose releases the form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-built layout. Sizes, positions and static captions come from the resource file
        /// under each control's name, while LED captions and colors are set in code. Layout is
        /// suspended while controls are added and resumed at the end. The FormClosing and Shown
        /// handlers that drive ConfigureEvents are wired here. Display order inside each flow panel
        /// follows the order of the Controls.Add calls, not the order in which the controls are
        /// created.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldbusDiagnosticWindow));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.startLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.enableLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.laserEnableLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.laserGateLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.primaryModulationLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.guideEnableLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.focusBeamEnableLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.waitXyPositionLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.waitTimerCounterLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.waitStartLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.waitLaserReadyLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.waitInterlockOkLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.waitSoftwareLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.waitGroupCommittedLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.waitGpi0Led = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.waitGpi1Led = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.waitGpi2Led = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.waitGpi3Led = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.waitInViewXLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.waitInViewYLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.waitInViewZLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.waitCoordinationChangeDoneLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.waitEncoderResetA = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.waitEncoderResetB = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.waitEncoderResetC = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.waitMoveDoneA = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.waitMoveDoneB = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.waitMoveDoneC = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.waitMoveDoneD = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.abortingLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.bufferUnderrunLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.hardwareErrorLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.serialBusNotDetectedLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.serialBusCommErrorLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.headCommNotDetectedLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.headCommErrorLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.hardwareXyErrorLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.hardwareZErrorLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.positionXyErrorLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.positionZErrorLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.ledBulbHardwareStatusBit12 = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.beamBlockedLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.trayMissingLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.fiberInterlockOpenLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.laserAlarm0ReadyLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.laserAlarm1ErrorLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.laserAlarm2EmissionOnLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.laserAlarm3AirflowLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.laserNotReadyLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.laserNotLockedLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.stageErrorALed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.stageErrorBLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.stageErrorCLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.stageErrorDLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.clippingLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.label35 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.readyLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.activeLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.errorLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.label36 = new System.Windows.Forms.Label();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.softwareStatusLed0 = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.softwareStatusLed1 = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.softwareStatusLed2 = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.softwareStatusLed3 = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.softwareStatusLed4 = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.softwareStatusLed5 = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.softwareStatusLed6 = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.softwareStatusLed7 = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.label34 = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.xOffsetValueLabel = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.rotationOffsetValueLabel = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.yOffsetValueLabel = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel16 = new System.Windows.Forms.TableLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.framesInBufferValueLabel = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.groupsInBufferValueLabel = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.objectsInBufferValueLabel = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel17 = new System.Windows.Forms.TableLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.finishedFrameIdValueLabel = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.finishedGroupIdValueLabel = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.finishedObjectIdValueLabel = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel18 = new System.Windows.Forms.TableLayoutPanel();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.headTempDegCValueLabel = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.headTempUintValueLabel = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.panel15 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel19 = new System.Windows.Forms.TableLayoutPanel();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.windowPdDbuaValueLabel = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.windowPdUintValueLabel = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.panel16 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel20 = new System.Windows.Forms.TableLayoutPanel();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.portBValueLabel = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.mainLaserPowerValueLabel = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.laserAlarmAirflowValueLabel = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.label18 = new System.Windows.Forms.Label();
            this.ambLaserPowerValueLabel = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.label19 = new System.Windows.Forms.Label();
            this.panel17 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel21 = new System.Windows.Forms.TableLayoutPanel();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.scannerStatusValueLabel = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.waitStatusValueLabel = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.scannerStatus2ValueLabel = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.panel18 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel22 = new System.Windows.Forms.TableLayoutPanel();
            this.label23 = new System.Windows.Forms.Label();
            this.definitionIdValueLabel = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.statusCodeValueLabel = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.definitionValueLabel = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.panel19 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel23 = new System.Windows.Forms.TableLayoutPanel();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.portCValueLabel = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.jobIdFeedbackValueLabel = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.groupIdFeedbackValueLabel = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.label29 = new System.Windows.Forms.Label();
            this.processControlFeedbackValueLabel = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.panel20 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel24 = new System.Windows.Forms.TableLayoutPanel();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.portAValueLabel = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.jobIdValueLabel = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.groupIdValueLabel = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.label33 = new System.Windows.Forms.Label();
            this.processControlValueLabel = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.mofEncoderResetLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.flowLayoutPanel6.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel11.SuspendLayout();
            this.tableLayoutPanel15.SuspendLayout();
            this.panel12.SuspendLayout();
            this.tableLayoutPanel16.SuspendLayout();
            this.panel13.SuspendLayout();
            this.tableLayoutPanel17.SuspendLayout();
            this.panel14.SuspendLayout();
            this.tableLayoutPanel18.SuspendLayout();
            this.panel15.SuspendLayout();
            this.tableLayoutPanel19.SuspendLayout();
            this.panel16.SuspendLayout();
            this.tableLayoutPanel20.SuspendLayout();
            this.panel17.SuspendLayout();
            this.tableLayoutPanel21.SuspendLayout();
            this.panel18.SuspendLayout();
            this.tableLayoutPanel22.SuspendLayout();
            this.panel19.SuspendLayout();
            this.tableLayoutPanel23.SuspendLayout();
            this.panel20.SuspendLayout();
            this.tableLayoutPanel24.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.flowLayoutPanel5, 0, 5);
            this.tableLayoutPanel4.Controls.Add(this.label37, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.label38, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.label39, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.flowLayoutPanel6, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.flowLayoutPanel4, 0, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.Controls.Add(this.startLed);
            this.flowLayoutPanel5.Controls.Add(this.enableLed);
            resources.ApplyResources(this.flowLayoutPanel5, "flowLayoutPanel5");
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            // 
            // startLed
            // 
            this.startLed.AutSizedFont = false;
            this.startLed.BackColor = System.Drawing.Color.Transparent;
            this.startLed.Color = System.Drawing.Color.Lime;
            this.startLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.startLed, "startLed");
            this.startLed.Name = "startLed";
            this.startLed.On = false;
            this.startLed.TextString = "Start";
            // 
            // enableLed
            // 
            this.enableLed.AutSizedFont = false;
            this.enableLed.BackColor = System.Drawing.Color.Transparent;
            this.enableLed.Color = System.Drawing.Color.Lime;
            this.enableLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.enableLed, "enableLed");
            this.enableLed.Name = "enableLed";
            this.enableLed.On = false;
            this.enableLed.TextString = "Enable";
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // flowLayoutPanel6
            // 
            this.flowLayoutPanel6.Controls.Add(this.laserEnableLed);
            this.flowLayoutPanel6.Controls.Add(this.laserGateLed);
            this.flowLayoutPanel6.Controls.Add(this.primaryModulationLed);
            this.flowLayoutPanel6.Controls.Add(this.guideEnableLed);
            this.flowLayoutPanel6.Controls.Add(this.focusBeamEnableLed);
            resources.ApplyResources(this.flowLayoutPanel6, "flowLayoutPanel6");
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            // 
            // laserEnableLed
            // 
            this.laserEnableLed.AutSizedFont = false;
            this.laserEnableLed.BackColor = System.Drawing.Color.Transparent;
            this.laserEnableLed.Color = System.Drawing.Color.Lime;
            this.laserEnableLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.laserEnableLed, "laserEnableLed");
            this.laserEnableLed.Name = "laserEnableLed";
            this.laserEnableLed.On = false;
            this.laserEnableLed.TextString = "Laser Enable";
            // 
            // laserGateLed
            // 
            this.laserGateLed.AutSizedFont = false;
            this.laserGateLed.BackColor = System.Drawing.Color.Transparent;
            this.laserGateLed.Color = System.Drawing.Color.Lime;
            this.laserGateLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.laserGateLed, "laserGateLed");
            this.laserGateLed.Name = "laserGateLed";
            this.laserGateLed.On = false;
            this.laserGateLed.TextString = "Laser Gate";
            // 
            // primaryModulationLed
            // 
            this.primaryModulationLed.AutSizedFont = false;
            this.primaryModulationLed.BackColor = System.Drawing.Color.Transparent;
            this.primaryModulationLed.Color = System.Drawing.Color.Lime;
            this.primaryModulationLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.primaryModulationLed, "primaryModulationLed");
            this.primaryModulationLed.Name = "primaryModulationLed";
            this.primaryModulationLed.On = false;
            this.primaryModulationLed.TextString = "Primary Modulation";
            // 
            // guideEnableLed
            // 
            this.guideEnableLed.AutSizedFont = false;
            this.guideEnableLed.BackColor = System.Drawing.Color.Transparent;
            this.guideEnableLed.Color = System.Drawing.Color.Lime;
            this.guideEnableLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.guideEnableLed, "guideEnableLed");
            this.guideEnableLed.Name = "guideEnableLed";
            this.guideEnableLed.On = false;
            this.guideEnableLed.TextString = "Guide Enable";
            // 
            // focusBeamEnableLed
            // 
            this.focusBeamEnableLed.AutSizedFont = false;
            this.focusBeamEnableLed.BackColor = System.Drawing.Color.Transparent;
            this.focusBeamEnableLed.Color = System.Drawing.Color.Lime;
            this.focusBeamEnableLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.focusBeamEnableLed, "focusBeamEnableLed");
            this.focusBeamEnableLed.Name = "focusBeamEnableLed";
            this.focusBeamEnableLed.On = false;
            this.focusBeamEnableLed.TextString = "Focus Beam Enable";
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.waitXyPositionLed);
            this.flowLayoutPanel4.Controls.Add(this.waitTimerCounterLed);
            this.flowLayoutPanel4.Controls.Add(this.waitStartLed);
            this.flowLayoutPanel4.Controls.Add(this.waitLaserReadyLed);
            this.flowLayoutPanel4.Controls.Add(this.waitInterlockOkLed);
            this.flowLayoutPanel4.Controls.Add(this.waitSoftwareLed);
            this.flowLayoutPanel4.Controls.Add(this.waitGroupCommittedLed);
            this.flowLayoutPanel4.Controls.Add(this.waitGpi0Led);
            this.flowLayoutPanel4.Controls.Add(this.waitGpi1Led);
            this.flowLayoutPanel4.Controls.Add(this.waitGpi2Led);
            this.flowLayoutPanel4.Controls.Add(this.waitGpi3Led);
            this.flowLayoutPanel4.Controls.Add(this.waitInViewXLed);
            this.flowLayoutPanel4.Controls.Add(this.waitInViewYLed);
            this.flowLayoutPanel4.Controls.Add(this.waitInViewZLed);
            this.flowLayoutPanel4.Controls.Add(this.waitCoordinationChangeDoneLed);
            this.flowLayoutPanel4.Controls.Add(this.waitEncoderResetA);
            this.flowLayoutPanel4.Controls.Add(this.waitEncoderResetB);
            this.flowLayoutPanel4.Controls.Add(this.waitEncoderResetC);
            this.flowLayoutPanel4.Controls.Add(this.waitMoveDoneA);
            this.flowLayoutPanel4.Controls.Add(this.waitMoveDoneB);
            this.flowLayoutPanel4.Controls.Add(this.waitMoveDoneC);
            this.flowLayoutPanel4.Controls.Add(this.waitMoveDoneD);
            resources.ApplyResources(this.flowLayoutPanel4, "flowLayoutPanel4");
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            // 
            // waitXyPositionLed
            // 
            this.waitXyPositionLed.AutSizedFont = false;
            this.waitXyPositionLed.BackColor = System.Drawing.Color.Transparent;
            this.waitXyPositionLed.Color = System.Drawing.Color.Lime;
            this.waitXyPositionLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.waitXyPositionLed, "waitXyPositionLed");
            this.waitXyPositionLed.Name = "waitXyPositionLed";
            this.waitXyPositionLed.On = false;
            this.waitXyPositionLed.TextString = "XY Position";
            // 
            // waitTimerCounterLed
            // 
            this.waitTimerCounterLed.AutSizedFont = false;
            this.waitTimerCounterLed.BackColor = System.Drawing.Color.Transparent;
            this.waitTimerCounterLed.Color = System.Drawing.Color.Lime;
            this.waitTimerCounterLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.waitTimerCounterLed, "waitTimerCounterLed");
            this.waitTimerCounterLed.Name = "waitTimerCounterLed";
            this.waitTimerCounterLed.On = false;
            this.waitTimerCounterLed.TextString = "Timer/Counter";
            // 
            // waitStartLed
            // 
            this.waitStartLed.AutSizedFont = false;
            this.waitStartLed.BackColor = System.Drawing.Color.Transparent;
            this.waitStartLed.Color = System.Drawing.Color.Lime;
            this.waitStartLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.waitStartLed, "waitStartLed");
            this.waitStartLed.Name = "waitStartLed";
            this.waitStartLed.On = false;
            this.waitStartLed.TextString = "Start";
            // 
            // waitLaserReadyLed
            // 
            this.waitLaserReadyLed.AutSizedFont = false;
            this.waitLaserReadyLed.BackColor = System.Drawing.Color.Transparent;
            this.waitLaserReadyLed.Color = System.Drawing.Color.Lime;
            this.waitLaserReadyLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.waitLaserReadyLed, "waitLaserReadyLed");
            this.waitLaserReadyLed.Name = "waitLaserReadyLed";
            this.waitLaserReadyLed.On = false;
            this.waitLaserReadyLed.TextString = "Laser Ready";
            // 
            // waitInterlockOkLed
            // 
            this.waitInterlockOkLed.AutSizedFont = false;
            this.waitInterlockOkLed.BackColor = System.Drawing.Color.Transparent;
            this.waitInterlockOkLed.Color = System.Drawing.Color.Lime;
            this.waitInterlockOkLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.waitInterlockOkLed, "waitInterlockOkLed");
            this.waitInterlockOkLed.Name = "waitInterlockOkLed";
            this.waitInterlockOkLed.On = false;
            this.waitInterlockOkLed.TextString = "Interlock OK";
            // 
            // waitSoftwareLed
            // 
            this.waitSoftwareLed.AutSizedFont = false;
            this.waitSoftwareLed.BackColor = System.Drawing.Color.Transparent;
            this.waitSoftwareLed.Color = System.Drawing.Color.Lime;
            this.waitSoftwareLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.waitSoftwareLed, "waitSoftwareLed");
            this.waitSoftwareLed.Name = "waitSoftwareLed";
            this.waitSoftwareLed.On = false;
            this.waitSoftwareLed.TextString = "Software Wait";
            // 
            // waitGroupCommittedLed
            // 
            this.waitGroupCommittedLed.AutSizedFont = false;
            this.waitGroupCommittedLed.BackColor = System.Drawing.Color.Transparent;
            this.waitGroupCommittedLed.Color = System.Drawing.Color.Lime;
            this.waitGroupCommittedLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.waitGroupCommittedLed, "waitGroupCommittedLed");
            this.waitGroupCommittedLed.Name = "waitGroupCommittedLed";
            this.waitGroupCommittedLed.On = false;
            this.waitGroupCommittedLed.TextString = "Group Committed";
            // 
            // waitGpi0Led
            // 
            this.waitGpi0Led.AutSizedFont = false;
            this.waitGpi0Led.BackColor = System.Drawing.Color.Transparent;
            this.waitGpi0Led.Color = System.Drawing.Color.Lime;
            this.waitGpi0Led.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.waitGpi0Led, "waitGpi0Led");
            this.waitGpi0Led.Name = "waitGpi0Led";
            this.waitGpi0Led.On = false;
            this.waitGpi0Led.TextString = "GPI0";
            // 
            // waitGpi1Led
            // 
            this.waitGpi1Led.AutSizedFont = false;
            this.waitGpi1Led.BackColor = System.Drawing.Color.Transparent;
            this.waitGpi1Led.Color = System.Drawing.Color.Lime;
            this.waitGpi1Led.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.waitGpi1Led, "waitGpi1Led");
            this.waitGpi1Led.Name = "waitGpi1Led";
            this.waitGpi1Led.On = false;
            this.waitGpi1Led.TextString = "GPI1";
            // 
            // waitGpi2Led
            // 
            this.waitGpi2Led.AutSizedFont = false;
            this.waitGpi2Led.BackColor = System.Drawing.Color.Transparent;
            this.waitGpi2Led.Color = System.Drawing.Color.Lime;
            this.waitGpi2Led.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.waitGpi2Led, "waitGpi2Led");
            this.waitGpi2Led.Name = "waitGpi2Led";
            this.waitGpi2Led.On = false;
            this.waitGpi2Led.TextString = "GPI2";
            // 
            // waitGpi3Led
            // 
            this.waitGpi3Led.AutSizedFont = false;
            this.waitGpi3Led.BackColor = System.Drawing.Color.Transparent;
            this.waitGpi3Led.Color = System.Drawing.Color.Lime;
            this.waitGpi3Led.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.waitGpi3Led, "waitGpi3Led");
            this.waitGpi3Led.Name = "waitGpi3Led";
            this.waitGpi3Led.On = false;
            this.waitGpi3Led.TextString = "GPI3";
            // 
            // waitInViewXLed
            // 
            this.waitInViewXLed.AutSizedFont = false;
            this.waitInViewXLed.BackColor = System.Drawing.Color.Transparent;
            this.waitInViewXLed.Color = System.Drawing.Color.Lime;
            this.waitInViewXLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.waitInViewXLed, "waitInViewXLed");
            this.waitInViewXLed.Name = "waitInViewXLed";
            this.waitInViewXLed.On = false;
            this.waitInViewXLed.TextString = "In View X";
            // 
            // waitInViewYLed
            // 
            this.waitInViewYLed.AutSizedFont = false;
            this.waitInViewYLed.BackColor = System.Drawing.Color.Transparent;
            this.waitInViewYLed.Color = System.Drawing.Color.Lime;
            this.waitInViewYLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.waitInViewYLed, "waitInViewYLed");
            this.waitInViewYLed.Name = "waitInViewYLed";
            this.waitInViewYLed.On = false;
            this.waitInViewYLed.TextString = "In View Y";
            // 
            // waitInViewZLed
            // 
            this.waitInViewZLed.AutSizedFont = false;
            this.waitInViewZLed.BackColor = System.Drawing.Color.Transparent;
            this.waitInViewZLed.Color = System.Drawing.Color.Lime;
            this.waitInViewZLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.waitInViewZLed, "waitInViewZLed");
            this.waitInViewZLed.Name = "waitInViewZLed";
            this.waitInViewZLed.On = false;
            this.waitInViewZLed.TextString = "In View Z";
            // 
            // waitCoordinationChangeDoneLed
            // 
            this.waitCoordinationChangeDoneLed.AutSizedFont = false;
            this.waitCoordinationChangeDoneLed.BackColor = System.Drawing.Color.Transparent;
            this.waitCoordinationChangeDoneLed.Color = System.Drawing.Color.Lime;
            this.waitCoordinationChangeDoneLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.waitCoordinationChangeDoneLed, "waitCoordinationChangeDoneLed");
            this.waitCoordinationChangeDoneLed.Name = "waitCoordinationChangeDoneLed";
            this.waitCoordinationChangeDoneLed.On = false;
            this.waitCoordinationChangeDoneLed.TextString = "Coordination Change Done";
            // 
            // waitEncoderResetA
            // 
            this.waitEncoderResetA.AutSizedFont = false;
            this.waitEncoderResetA.BackColor = System.Drawing.Color.Transparent;
            this.waitEncoderResetA.Color = System.Drawing.Color.Lime;
            this.waitEncoderResetA.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.waitEncoderResetA, "waitEncoderResetA");
            this.waitEncoderResetA.Name = "waitEncoderResetA";
            this.waitEncoderResetA.On = false;
            this.waitEncoderResetA.TextString = "Encoder Reset A";
            // 
            // waitEncoderResetB
            // 
            this.waitEncoderResetB.AutSizedFont = false;
            this.waitEncoderResetB.BackColor = System.Drawing.Color.Transparent;
            this.waitEncoderResetB.Color = System.Drawing.Color.Lime;
            this.waitEncoderResetB.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.waitEncoderResetB, "waitEncoderResetB");
            this.waitEncoderResetB.Name = "waitEncoderResetB";
            this.waitEncoderResetB.On = false;
            this.waitEncoderResetB.TextString = "Encoder Reset B";
            // 
            // waitEncoderResetC
            // 
            this.waitEncoderResetC.AutSizedFont = false;
            this.waitEncoderResetC.BackColor = System.Drawing.Color.Transparent;
            this.waitEncoderResetC.Color = System.Drawing.Color.Lime;
            this.waitEncoderResetC.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.waitEncoderResetC, "waitEncoderResetC");
            this.waitEncoderResetC.Name = "waitEncoderResetC";
            this.waitEncoderResetC.On = false;
            this.waitEncoderResetC.TextString = "Encoder Reset C";
            // 
            // waitMoveDoneA
            // 
            this.waitMoveDoneA.AutSizedFont = false;
            this.waitMoveDoneA.BackColor = System.Drawing.Color.Transparent;
            this.waitMoveDoneA.Color = System.Drawing.Color.Lime;
            this.waitMoveDoneA.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.waitMoveDoneA, "waitMoveDoneA");
            this.waitMoveDoneA.Name = "waitMoveDoneA";
            this.waitMoveDoneA.On = false;
            this.waitMoveDoneA.TextString = "Move Done A";
            // 
            // waitMoveDoneB
            // 
            this.waitMoveDoneB.AutSizedFont = false;
            this.waitMoveDoneB.BackColor = System.Drawing.Color.Transparent;
            this.waitMoveDoneB.Color = System.Drawing.Color.Lime;
            this.waitMoveDoneB.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.waitMoveDoneB, "waitMoveDoneB");
            this.waitMoveDoneB.Name = "waitMoveDoneB";
            this.waitMoveDoneB.On = false;
            this.waitMoveDoneB.TextString = "Move Done B";
            // 
            // waitMoveDoneC
            // 
            this.waitMoveDoneC.AutSizedFont = false;
            this.waitMoveDoneC.BackColor = System.Drawing.Color.Transparent;
            this.waitMoveDoneC.Color = System.Drawing.Color.Lime;
            this.waitMoveDoneC.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.waitMoveDoneC, "waitMoveDoneC");
            this.waitMoveDoneC.Name = "waitMoveDoneC";
            this.waitMoveDoneC.On = false;
            this.waitMoveDoneC.TextString = "Move Done C";
            // 
            // waitMoveDoneD
            // 
            this.waitMoveDoneD.AutSizedFont = false;
            this.waitMoveDoneD.BackColor = System.Drawing.Color.Transparent;
            this.waitMoveDoneD.Color = System.Drawing.Color.Lime;
            this.waitMoveDoneD.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.waitMoveDoneD, "waitMoveDoneD");
            this.waitMoveDoneD.Name = "waitMoveDoneD";
            this.waitMoveDoneD.On = false;
            this.waitMoveDoneD.TextString = "Move Done D";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanel2, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.label35, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanel1, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.label36, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanel3, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.label34, 0, 2);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.abortingLed);
            this.flowLayoutPanel2.Controls.Add(this.bufferUnderrunLed);
            this.flowLayoutPanel2.Controls.Add(this.hardwareErrorLed);
            this.flowLayoutPanel2.Controls.Add(this.serialBusNotDetectedLed);
            this.flowLayoutPanel2.Controls.Add(this.serialBusCommErrorLed);
            this.flowLayoutPanel2.Controls.Add(this.headCommNotDetectedLed);
            this.flowLayoutPanel2.Controls.Add(this.headCommErrorLed);
            this.flowLayoutPanel2.Controls.Add(this.hardwareXyErrorLed);
            this.flowLayoutPanel2.Controls.Add(this.hardwareZErrorLed);
            this.flowLayoutPanel2.Controls.Add(this.positionXyErrorLed);
            this.flowLayoutPanel2.Controls.Add(this.positionZErrorLed);
            this.flowLayoutPanel2.Controls.Add(this.ledBulbHardwareStatusBit12);
            this.flowLayoutPanel2.Controls.Add(this.beamBlockedLed);
            this.flowLayoutPanel2.Controls.Add(this.trayMissingLed);
            this.flowLayoutPanel2.Controls.Add(this.fiberInterlockOpenLed);
            this.flowLayoutPanel2.Controls.Add(this.laserAlarm0ReadyLed);
            this.flowLayoutPanel2.Controls.Add(this.laserAlarm1ErrorLed);
            this.flowLayoutPanel2.Controls.Add(this.laserAlarm2EmissionOnLed);
            this.flowLayoutPanel2.Controls.Add(this.laserAlarm3AirflowLed);
            this.flowLayoutPanel2.Controls.Add(this.laserNotReadyLed);
            this.flowLayoutPanel2.Controls.Add(this.laserNotLockedLed);
            this.flowLayoutPanel2.Controls.Add(this.stageErrorALed);
            this.flowLayoutPanel2.Controls.Add(this.stageErrorBLed);
            this.flowLayoutPanel2.Controls.Add(this.stageErrorCLed);
            this.flowLayoutPanel2.Controls.Add(this.stageErrorDLed);
            this.flowLayoutPanel2.Controls.Add(this.clippingLed);
            this.flowLayoutPanel2.Controls.Add(this.mofEncoderResetLed);
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // abortingLed
            // 
            this.abortingLed.AutSizedFont = false;
            this.abortingLed.BackColor = System.Drawing.Color.Transparent;
            this.abortingLed.Color = System.Drawing.Color.Lime;
            this.abortingLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.abortingLed, "abortingLed");
            this.abortingLed.Name = "abortingLed";
            this.abortingLed.On = false;
            this.abortingLed.TextString = "Aborting";
            // 
            // bufferUnderrunLed
            // 
            this.bufferUnderrunLed.AutSizedFont = false;
            this.bufferUnderrunLed.BackColor = System.Drawing.Color.Transparent;
            this.bufferUnderrunLed.Color = System.Drawing.Color.Lime;
            this.bufferUnderrunLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.bufferUnderrunLed, "bufferUnderrunLed");
            this.bufferUnderrunLed.Name = "bufferUnderrunLed";
            this.bufferUnderrunLed.On = false;
            this.bufferUnderrunLed.TextString = "Buffer Underrun";
            // 
            // hardwareErrorLed
            // 
            this.hardwareErrorLed.AutSizedFont = false;
            this.hardwareErrorLed.BackColor = System.Drawing.Color.Transparent;
            this.hardwareErrorLed.Color = System.Drawing.Color.Lime;
            this.hardwareErrorLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.hardwareErrorLed, "hardwareErrorLed");
            this.hardwareErrorLed.Name = "hardwareErrorLed";
            this.hardwareErrorLed.On = false;
            this.hardwareErrorLed.TextString = "Hardware Error";
            // 
            // serialBusNotDetectedLed
            // 
            this.serialBusNotDetectedLed.AutSizedFont = false;
            this.serialBusNotDetectedLed.BackColor = System.Drawing.Color.Transparent;
            this.serialBusNotDetectedLed.Color = System.Drawing.Color.Lime;
            this.serialBusNotDetectedLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.serialBusNotDetectedLed, "serialBusNotDetectedLed");
            this.serialBusNotDetectedLed.Name = "serialBusNotDetectedLed";
            this.serialBusNotDetectedLed.On = false;
            this.serialBusNotDetectedLed.TextString = "Serial Bus Not Detected";
            // 
            // serialBusCommErrorLed
            // 
            this.serialBusCommErrorLed.AutSizedFont = false;
            this.serialBusCommErrorLed.BackColor = System.Drawing.Color.Transparent;
            this.serialBusCommErrorLed.Color = System.Drawing.Color.Lime;
            this.serialBusCommErrorLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.serialBusCommErrorLed, "serialBusCommErrorLed");
            this.serialBusCommErrorLed.Name = "serialBusCommErrorLed";
            this.serialBusCommErrorLed.On = false;
            this.serialBusCommErrorLed.TextString = "Serial Bus Comm Error";
            // 
            // headCommNotDetectedLed
            // 
            this.headCommNotDetectedLed.AutSizedFont = false;
            this.headCommNotDetectedLed.BackColor = System.Drawing.Color.Transparent;
            this.headCommNotDetectedLed.Color = System.Drawing.Color.Lime;
            this.headCommNotDetectedLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.headCommNotDetectedLed, "headCommNotDetectedLed");
            this.headCommNotDetectedLed.Name = "headCommNotDetectedLed";
            this.headCommNotDetectedLed.On = false;
            this.headCommNotDetectedLed.TextString = "Head Comm Not Detected";
            // 
            // headCommErrorLed
            // 
            this.headCommErrorLed.AutSizedFont = false;
            this.headCommErrorLed.BackColor = System.Drawing.Color.Transparent;
            this.headCommErrorLed.Color = System.Drawing.Color.Lime;
            this.headCommErrorLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.headCommErrorLed, "headCommErrorLed");
            this.headCommErrorLed.Name = "headCommErrorLed";
            this.headCommErrorLed.On = false;
            this.headCommErrorLed.TextString = "Head Comm Error";
            // 
            // hardwareXyErrorLed
            // 
            this.hardwareXyErrorLed.AutSizedFont = false;
            this.hardwareXyErrorLed.BackColor = System.Drawing.Color.Transparent;
            this.hardwareXyErrorLed.Color = System.Drawing.Color.Lime;
            this.hardwareXyErrorLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.hardwareXyErrorLed, "hardwareXyErrorLed");
            this.hardwareXyErrorLed.Name = "hardwareXyErrorLed";
            this.hardwareXyErrorLed.On = false;
            this.hardwareXyErrorLed.TextString = "Hardware XY Error";
            // 
            // hardwareZErrorLed
            // 
            this.hardwareZErrorLed.AutSizedFont = false;
            this.hardwareZErrorLed.BackColor = System.Drawing.Color.Transparent;
            this.hardwareZErrorLed.Color = System.Drawing.Color.Lime;
            this.hardwareZErrorLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.hardwareZErrorLed, "hardwareZErrorLed");
            this.hardwareZErrorLed.Name = "hardwareZErrorLed";
            this.hardwareZErrorLed.On = false;
            this.hardwareZErrorLed.TextString = "Hardware Z Error";
            // 
            // positionXyErrorLed
            // 
            this.positionXyErrorLed.AutSizedFont = false;
            this.positionXyErrorLed.BackColor = System.Drawing.Color.Transparent;
            this.positionXyErrorLed.Color = System.Drawing.Color.Lime;
            this.positionXyErrorLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.positionXyErrorLed, "positionXyErrorLed");
            this.positionXyErrorLed.Name = "positionXyErrorLed";
            this.positionXyErrorLed.On = false;
            this.positionXyErrorLed.TextString = "Position XY Error";
            // 
            // positionZErrorLed
            // 
            this.positionZErrorLed.AutSizedFont = false;
            this.positionZErrorLed.BackColor = System.Drawing.Color.Transparent;
            this.positionZErrorLed.Color = System.Drawing.Color.Lime;
            this.positionZErrorLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.positionZErrorLed, "positionZErrorLed");
            this.positionZErrorLed.Name = "positionZErrorLed";
            this.positionZErrorLed.On = false;
            this.positionZErrorLed.TextString = "Position Z Error";
            // 
            // ledBulbHardwareStatusBit12
            // 
            this.ledBulbHardwareStatusBit12.AutSizedFont = false;
            this.ledBulbHardwareStatusBit12.BackColor = System.Drawing.Color.Transparent;
            this.ledBulbHardwareStatusBit12.Color = System.Drawing.Color.Lime;
            this.ledBulbHardwareStatusBit12.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.ledBulbHardwareStatusBit12, "ledBulbHardwareStatusBit12");
            this.ledBulbHardwareStatusBit12.Name = "ledBulbHardwareStatusBit12";
            this.ledBulbHardwareStatusBit12.On = false;
            this.ledBulbHardwareStatusBit12.TextString = "Reserved";
            // 
            // beamBlockedLed
            // 
            this.beamBlockedLed.AutSizedFont = false;
            this.beamBlockedLed.BackColor = System.Drawing.Color.Transparent;
            this.beamBlockedLed.Color = System.Drawing.Color.Lime;
            this.beamBlockedLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.beamBlockedLed, "beamBlockedLed");
            this.beamBlockedLed.Name = "beamBlockedLed";
            this.beamBlockedLed.On = false;
            this.beamBlockedLed.TextString = "Beam Blocked";
            // 
            // trayMissingLed
            // 
            this.trayMissingLed.AutSizedFont = false;
            this.trayMissingLed.BackColor = System.Drawing.Color.Transparent;
            this.trayMissingLed.Color = System.Drawing.Color.Lime;
            this.trayMissingLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.trayMissingLed, "trayMissingLed");
            this.trayMissingLed.Name = "trayMissingLed";
            this.trayMissingLed.On = false;
            this.trayMissingLed.TextString = "Tray Missing";
            // 
            // fiberInterlockOpenLed
            // 
            this.fiberInterlockOpenLed.AutSizedFont = false;
            this.fiberInterlockOpenLed.BackColor = System.Drawing.Color.Transparent;
            this.fiberInterlockOpenLed.Color = System.Drawing.Color.Lime;
            this.fiberInterlockOpenLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.fiberInterlockOpenLed, "fiberInterlockOpenLed");
            this.fiberInterlockOpenLed.Name = "fiberInterlockOpenLed";
            this.fiberInterlockOpenLed.On = false;
            this.fiberInterlockOpenLed.TextString = "Fiber Interlock Open";
            // 
            // laserAlarm0ReadyLed
            // 
            this.laserAlarm0ReadyLed.AutSizedFont = false;
            this.laserAlarm0ReadyLed.BackColor = System.Drawing.Color.Transparent;
            this.laserAlarm0ReadyLed.Color = System.Drawing.Color.Lime;
            this.laserAlarm0ReadyLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.laserAlarm0ReadyLed, "laserAlarm0ReadyLed");
            this.laserAlarm0ReadyLed.Name = "laserAlarm0ReadyLed";
            this.laserAlarm0ReadyLed.On = false;
            this.laserAlarm0ReadyLed.TextString = "Laser Alarm 0/Ready";
            // 
            // laserAlarm1ErrorLed
            // 
            this.laserAlarm1ErrorLed.AutSizedFont = false;
            this.laserAlarm1ErrorLed.BackColor = System.Drawing.Color.Transparent;
            this.laserAlarm1ErrorLed.Color = System.Drawing.Color.Lime;
            this.laserAlarm1ErrorLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.laserAlarm1ErrorLed, "laserAlarm1ErrorLed");
            this.laserAlarm1ErrorLed.Name = "laserAlarm1ErrorLed";
            this.laserAlarm1ErrorLed.On = false;
            this.laserAlarm1ErrorLed.TextString = "Laser Alarm 1/Error";
            // 
            // laserAlarm2EmissionOnLed
            // 
            this.laserAlarm2EmissionOnLed.AutSizedFont = false;
            this.laserAlarm2EmissionOnLed.BackColor = System.Drawing.Color.Transparent;
            this.laserAlarm2EmissionOnLed.Color = System.Drawing.Color.Lime;
            this.laserAlarm2EmissionOnLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.laserAlarm2EmissionOnLed, "laserAlarm2EmissionOnLed");
            this.laserAlarm2EmissionOnLed.Name = "laserAlarm2EmissionOnLed";
            this.laserAlarm2EmissionOnLed.On = false;
            this.laserAlarm2EmissionOnLed.TextString = "Laser Alarm 2/Emission On";
            // 
            // laserAlarm3AirflowLed
            // 
            this.laserAlarm3AirflowLed.AutSizedFont = false;
            this.laserAlarm3AirflowLed.BackColor = System.Drawing.Color.Transparent;
            this.laserAlarm3AirflowLed.Color = System.Drawing.Color.Lime;
            this.laserAlarm3AirflowLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.laserAlarm3AirflowLed, "laserAlarm3AirflowLed");
            this.laserAlarm3AirflowLed.Name = "laserAlarm3AirflowLed";
            this.laserAlarm3AirflowLed.On = false;
            this.laserAlarm3AirflowLed.TextString = "Laser Alarm 3/Airflow";
            // 
            // laserNotReadyLed
            // 
            this.laserNotReadyLed.AutSizedFont = false;
            this.laserNotReadyLed.BackColor = System.Drawing.Color.Transparent;
            this.laserNotReadyLed.Color = System.Drawing.Color.Lime;
            this.laserNotReadyLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.laserNotReadyLed, "laserNotReadyLed");
            this.laserNotReadyLed.Name = "laserNotReadyLed";
            this.laserNotReadyLed.On = false;
            this.laserNotReadyLed.TextString = "Laser Not Ready";
            // 
            // laserNotLockedLed
            // 
            this.laserNotLockedLed.AutSizedFont = false;
            this.laserNotLockedLed.BackColor = System.Drawing.Color.Transparent;
            this.laserNotLockedLed.Color = System.Drawing.Color.Lime;
            this.laserNotLockedLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.laserNotLockedLed, "laserNotLockedLed");
            this.laserNotLockedLed.Name = "laserNotLockedLed";
            this.laserNotLockedLed.On = false;
            this.laserNotLockedLed.TextString = "Laser Not Locked";
            // 
            // stageErrorALed
            // 
            this.stageErrorALed.AutSizedFont = false;
            this.stageErrorALed.BackColor = System.Drawing.Color.Transparent;
            this.stageErrorALed.Color = System.Drawing.Color.Lime;
            this.stageErrorALed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.stageErrorALed, "stageErrorALed");
            this.stageErrorALed.Name = "stageErrorALed";
            this.stageErrorALed.On = false;
            this.stageErrorALed.TextString = "Stage Error A";
            // 
            // stageErrorBLed
            // 
            this.stageErrorBLed.AutSizedFont = false;
            this.stageErrorBLed.BackColor = System.Drawing.Color.Transparent;
            this.stageErrorBLed.Color = System.Drawing.Color.Lime;
            this.stageErrorBLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.stageErrorBLed, "stageErrorBLed");
            this.stageErrorBLed.Name = "stageErrorBLed";
            this.stageErrorBLed.On = false;
            this.stageErrorBLed.TextString = "Stage Error B";
            // 
            // stageErrorCLed
            // 
            this.stageErrorCLed.AutSizedFont = false;
            this.stageErrorCLed.BackColor = System.Drawing.Color.Transparent;
            this.stageErrorCLed.Color = System.Drawing.Color.Lime;
            this.stageErrorCLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.stageErrorCLed, "stageErrorCLed");
            this.stageErrorCLed.Name = "stageErrorCLed";
            this.stageErrorCLed.On = false;
            this.stageErrorCLed.TextString = "Stage Error C";
            // 
            // stageErrorDLed
            // 
            this.stageErrorDLed.AutSizedFont = false;
            this.stageErrorDLed.BackColor = System.Drawing.Color.Transparent;
            this.stageErrorDLed.Color = System.Drawing.Color.Lime;
            this.stageErrorDLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.stageErrorDLed, "stageErrorDLed");
            this.stageErrorDLed.Name = "stageErrorDLed";
            this.stageErrorDLed.On = false;
            this.stageErrorDLed.TextString = "Stage Error D";
            // 
            // clippingLed
            // 
            this.clippingLed.AutSizedFont = false;
            this.clippingLed.BackColor = System.Drawing.Color.Transparent;
            this.clippingLed.Color = System.Drawing.Color.Lime;
            this.clippingLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.clippingLed, "clippingLed");
            this.clippingLed.Name = "clippingLed";
            this.clippingLed.On = false;
            this.clippingLed.TextString = "Clipping";
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.readyLed);
            this.flowLayoutPanel1.Controls.Add(this.activeLed);
            this.flowLayoutPanel1.Controls.Add(this.errorLed);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // readyLed
            // 
            this.readyLed.AutSizedFont = false;
            this.readyLed.BackColor = System.Drawing.Color.Transparent;
            this.readyLed.Color = System.Drawing.Color.Lime;
            this.readyLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.readyLed, "readyLed");
            this.readyLed.Name = "readyLed";
            this.readyLed.On = false;
            this.readyLed.TextString = "Ready";
            // 
            // activeLed
            // 
            this.activeLed.AutSizedFont = false;
            this.activeLed.BackColor = System.Drawing.Color.Transparent;
            this.activeLed.Color = System.Drawing.Color.Lime;
            this.activeLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.activeLed, "activeLed");
            this.activeLed.Name = "activeLed";
            this.activeLed.On = false;
            this.activeLed.TextString = "Active";
            // 
            // errorLed
            // 
            this.errorLed.AutSizedFont = false;
            this.errorLed.BackColor = System.Drawing.Color.Transparent;
            this.errorLed.Color = System.Drawing.Color.Red;
            this.errorLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.errorLed, "errorLed");
            this.errorLed.Name = "errorLed";
            this.errorLed.On = false;
            this.errorLed.TextString = "Error";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.softwareStatusLed0);
            this.flowLayoutPanel3.Controls.Add(this.softwareStatusLed1);
            this.flowLayoutPanel3.Controls.Add(this.softwareStatusLed2);
            this.flowLayoutPanel3.Controls.Add(this.softwareStatusLed3);
            this.flowLayoutPanel3.Controls.Add(this.softwareStatusLed4);
            this.flowLayoutPanel3.Controls.Add(this.softwareStatusLed5);
            this.flowLayoutPanel3.Controls.Add(this.softwareStatusLed6);
            this.flowLayoutPanel3.Controls.Add(this.softwareStatusLed7);
            resources.ApplyResources(this.flowLayoutPanel3, "flowLayoutPanel3");
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            // 
            // softwareStatusLed0
            // 
            this.softwareStatusLed0.AutSizedFont = false;
            this.softwareStatusLed0.BackColor = System.Drawing.Color.Transparent;
            this.softwareStatusLed0.Color = System.Drawing.Color.Lime;
            this.softwareStatusLed0.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.softwareStatusLed0, "softwareStatusLed0");
            this.softwareStatusLed0.Name = "softwareStatusLed0";
            this.softwareStatusLed0.On = false;
            this.softwareStatusLed0.TextString = "Software Status Bit 0";
            // 
            // softwareStatusLed1
            // 
            this.softwareStatusLed1.AutSizedFont = false;
            this.softwareStatusLed1.BackColor = System.Drawing.Color.Transparent;
            this.softwareStatusLed1.Color = System.Drawing.Color.Lime;
            this.softwareStatusLed1.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.softwareStatusLed1, "softwareStatusLed1");
            this.softwareStatusLed1.Name = "softwareStatusLed1";
            this.softwareStatusLed1.On = false;
            this.softwareStatusLed1.TextString = "Software Status Bit 1";
            // 
            // softwareStatusLed2
            // 
            this.softwareStatusLed2.AutSizedFont = false;
            this.softwareStatusLed2.BackColor = System.Drawing.Color.Transparent;
            this.softwareStatusLed2.Color = System.Drawing.Color.Lime;
            this.softwareStatusLed2.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.softwareStatusLed2, "softwareStatusLed2");
            this.softwareStatusLed2.Name = "softwareStatusLed2";
            this.softwareStatusLed2.On = false;
            this.softwareStatusLed2.TextString = "Software Status Bit 2";
            // 
            // softwareStatusLed3
            // 
            this.softwareStatusLed3.AutSizedFont = false;
            this.softwareStatusLed3.BackColor = System.Drawing.Color.Transparent;
            this.softwareStatusLed3.Color = System.Drawing.Color.Lime;
            this.softwareStatusLed3.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.softwareStatusLed3, "softwareStatusLed3");
            this.softwareStatusLed3.Name = "softwareStatusLed3";
            this.softwareStatusLed3.On = false;
            this.softwareStatusLed3.TextString = "Software Status Bit 3";
            // 
            // softwareStatusLed4
            // 
            this.softwareStatusLed4.AutSizedFont = false;
            this.softwareStatusLed4.BackColor = System.Drawing.Color.Transparent;
            this.softwareStatusLed4.Color = System.Drawing.Color.Lime;
            this.softwareStatusLed4.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.softwareStatusLed4, "softwareStatusLed4");
            this.softwareStatusLed4.Name = "softwareStatusLed4";
            this.softwareStatusLed4.On = false;
            this.softwareStatusLed4.TextString = "Software Status Bit 4";
            // 
            // softwareStatusLed5
            // 
            this.softwareStatusLed5.AutSizedFont = false;
            this.softwareStatusLed5.BackColor = System.Drawing.Color.Transparent;
            this.softwareStatusLed5.Color = System.Drawing.Color.Lime;
            this.softwareStatusLed5.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.softwareStatusLed5, "softwareStatusLed5");
            this.softwareStatusLed5.Name = "softwareStatusLed5";
            this.softwareStatusLed5.On = false;
            this.softwareStatusLed5.TextString = "Software Status Bit 5";
            // 
            // softwareStatusLed6
            // 
            this.softwareStatusLed6.AutSizedFont = false;
            this.softwareStatusLed6.BackColor = System.Drawing.Color.Transparent;
            this.softwareStatusLed6.Color = System.Drawing.Color.Lime;
            this.softwareStatusLed6.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.softwareStatusLed6, "softwareStatusLed6");
            this.softwareStatusLed6.Name = "softwareStatusLed6";
            this.softwareStatusLed6.On = false;
            this.softwareStatusLed6.TextString = "Software Status Bit 6";
            // 
            // softwareStatusLed7
            // 
            this.softwareStatusLed7.AutSizedFont = false;
            this.softwareStatusLed7.BackColor = System.Drawing.Color.Transparent;
            this.softwareStatusLed7.Color = System.Drawing.Color.Lime;
            this.softwareStatusLed7.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.softwareStatusLed7, "softwareStatusLed7");
            this.softwareStatusLed7.Name = "softwareStatusLed7";
            this.softwareStatusLed7.On = false;
            this.softwareStatusLed7.TextString = "Software Status Bit 7";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.panel11, 0, 11);
            this.tableLayoutPanel2.Controls.Add(this.label4, 0, 9);
            this.tableLayoutPanel2.Controls.Add(this.panel12, 0, 8);
            this.tableLayoutPanel2.Controls.Add(this.panel13, 0, 7);
            this.tableLayoutPanel2.Controls.Add(this.panel14, 0, 6);
            this.tableLayoutPanel2.Controls.Add(this.panel15, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.panel16, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.label19, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel17, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel18, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.panel19, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.panel20, 0, 10);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // panel11
            // 
            this.panel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel11.Controls.Add(this.tableLayoutPanel15);
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.Name = "panel11";
            // 
            // tableLayoutPanel15
            // 
            resources.ApplyResources(this.tableLayoutPanel15, "tableLayoutPanel15");
            this.tableLayoutPanel15.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel15.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel15.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel15.Controls.Add(this.xOffsetValueLabel, 1, 0);
            this.tableLayoutPanel15.Controls.Add(this.rotationOffsetValueLabel, 1, 2);
            this.tableLayoutPanel15.Controls.Add(this.yOffsetValueLabel, 1, 1);
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // xOffsetValueLabel
            // 
            resources.ApplyResources(this.xOffsetValueLabel, "xOffsetValueLabel");
            this.xOffsetValueLabel.ColorToChange = System.Drawing.Color.Orange;
            this.xOffsetValueLabel.ColorToRetain = System.Drawing.Color.White;
            this.xOffsetValueLabel.IsMultiline = false;
            this.xOffsetValueLabel.Name = "xOffsetValueLabel";
            this.xOffsetValueLabel.Timeout = 1000;
            // 
            // rotationOffsetValueLabel
            // 
            resources.ApplyResources(this.rotationOffsetValueLabel, "rotationOffsetValueLabel");
            this.rotationOffsetValueLabel.ColorToChange = System.Drawing.Color.Orange;
            this.rotationOffsetValueLabel.ColorToRetain = System.Drawing.Color.White;
            this.rotationOffsetValueLabel.IsMultiline = false;
            this.rotationOffsetValueLabel.Name = "rotationOffsetValueLabel";
            this.rotationOffsetValueLabel.Timeout = 1000;
            // 
            // yOffsetValueLabel
            // 
            resources.ApplyResources(this.yOffsetValueLabel, "yOffsetValueLabel");
            this.yOffsetValueLabel.ColorToChange = System.Drawing.Color.Orange;
            this.yOffsetValueLabel.ColorToRetain = System.Drawing.Color.White;
            this.yOffsetValueLabel.IsMultiline = false;
            this.yOffsetValueLabel.Name = "yOffsetValueLabel";
            this.yOffsetValueLabel.Timeout = 1000;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // panel12
            // 
            this.panel12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel12.Controls.Add(this.tableLayoutPanel16);
            resources.ApplyResources(this.panel12, "panel12");
            this.panel12.Name = "panel12";
            // 
            // tableLayoutPanel16
            // 
            resources.ApplyResources(this.tableLayoutPanel16, "tableLayoutPanel16");
            this.tableLayoutPanel16.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel16.Controls.Add(this.label6, 0, 1);
            this.tableLayoutPanel16.Controls.Add(this.label7, 0, 2);
            this.tableLayoutPanel16.Controls.Add(this.framesInBufferValueLabel, 1, 0);
            this.tableLayoutPanel16.Controls.Add(this.groupsInBufferValueLabel, 1, 2);
            this.tableLayoutPanel16.Controls.Add(this.objectsInBufferValueLabel, 1, 1);
            this.tableLayoutPanel16.Name = "tableLayoutPanel16";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // framesInBufferValueLabel
            // 
            resources.ApplyResources(this.framesInBufferValueLabel, "framesInBufferValueLabel");
            this.framesInBufferValueLabel.ColorToChange = System.Drawing.Color.Orange;
            this.framesInBufferValueLabel.ColorToRetain = System.Drawing.Color.White;
            this.framesInBufferValueLabel.IsMultiline = false;
            this.framesInBufferValueLabel.Name = "framesInBufferValueLabel";
            this.framesInBufferValueLabel.Timeout = 1000;
            // 
            // groupsInBufferValueLabel
            // 
            resources.ApplyResources(this.groupsInBufferValueLabel, "groupsInBufferValueLabel");
            this.groupsInBufferValueLabel.ColorToChange = System.Drawing.Color.Orange;
            this.groupsInBufferValueLabel.ColorToRetain = System.Drawing.Color.White;
            this.groupsInBufferValueLabel.IsMultiline = false;
            this.groupsInBufferValueLabel.Name = "groupsInBufferValueLabel";
            this.groupsInBufferValueLabel.Timeout = 1000;
            // 
            // objectsInBufferValueLabel
            // 
            resources.ApplyResources(this.objectsInBufferValueLabel, "objectsInBufferValueLabel");
            this.objectsInBufferValueLabel.ColorToChange = System.Drawing.Color.Orange;
            this.objectsInBufferValueLabel.ColorToRetain = System.Drawing.Color.White;
            this.objectsInBufferValueLabel.IsMultiline = false;
            this.objectsInBufferValueLabel.Name = "objectsInBufferValueLabel";
            this.objectsInBufferValueLabel.Timeout = 1000;
            // 
            // panel13
            // 
            this.panel13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel13.Controls.Add(this.tableLayoutPanel17);
            resources.ApplyResources(this.panel13, "panel13");
            this.panel13.Name = "panel13";
            // 
            // tableLayoutPanel17
            // 
            resources.ApplyResources(this.tableLayoutPanel17, "tableLayoutPanel17");
            this.tableLayoutPanel17.Controls.Add(this.label8, 0, 0);
            this.tableLayoutPanel17.Controls.Add(this.label9, 0, 1);
            this.tableLayoutPanel17.Controls.Add(this.label10, 0, 2);
            this.tableLayoutPanel17.Controls.Add(this.finishedFrameIdValueLabel, 1, 0);
            this.tableLayoutPanel17.Controls.Add(this.finishedGroupIdValueLabel, 1, 2);
            this.tableLayoutPanel17.Controls.Add(this.finishedObjectIdValueLabel, 1, 1);
            this.tableLayoutPanel17.Name = "tableLayoutPanel17";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // finishedFrameIdValueLabel
            // 
            resources.ApplyResources(this.finishedFrameIdValueLabel, "finishedFrameIdValueLabel");
            this.finishedFrameIdValueLabel.ColorToChange = System.Drawing.Color.Orange;
            this.finishedFrameIdValueLabel.ColorToRetain = System.Drawing.Color.White;
            this.finishedFrameIdValueLabel.IsMultiline = false;
            this.finishedFrameIdValueLabel.Name = "finishedFrameIdValueLabel";
            this.finishedFrameIdValueLabel.Timeout = 1000;
            // 
            // finishedGroupIdValueLabel
            // 
            resources.ApplyResources(this.finishedGroupIdValueLabel, "finishedGroupIdValueLabel");
            this.finishedGroupIdValueLabel.ColorToChange = System.Drawing.Color.Orange;
            this.finishedGroupIdValueLabel.ColorToRetain = System.Drawing.Color.White;
            this.finishedGroupIdValueLabel.IsMultiline = false;
            this.finishedGroupIdValueLabel.Name = "finishedGroupIdValueLabel";
            this.finishedGroupIdValueLabel.Timeout = 1000;
            // 
            // finishedObjectIdValueLabel
            // 
            resources.ApplyResources(this.finishedObjectIdValueLabel, "finishedObjectIdValueLabel");
            this.finishedObjectIdValueLabel.ColorToChange = System.Drawing.Color.Orange;
            this.finishedObjectIdValueLabel.ColorToRetain = System.Drawing.Color.White;
            this.finishedObjectIdValueLabel.IsMultiline = false;
            this.finishedObjectIdValueLabel.Name = "finishedObjectIdValueLabel";
            this.finishedObjectIdValueLabel.Timeout = 1000;
            // 
            // panel14
            // 
            this.panel14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel14.Controls.Add(this.tableLayoutPanel18);
            resources.ApplyResources(this.panel14, "panel14");
            this.panel14.Name = "panel14";
            // 
            // tableLayoutPanel18
            // 
            resources.ApplyResources(this.tableLayoutPanel18, "tableLayoutPanel18");
            this.tableLayoutPanel18.Controls.Add(this.label11, 0, 0);
            this.tableLayoutPanel18.Controls.Add(this.label12, 0, 1);
            this.tableLayoutPanel18.Controls.Add(this.headTempDegCValueLabel, 1, 0);
            this.tableLayoutPanel18.Controls.Add(this.headTempUintValueLabel, 1, 1);
            this.tableLayoutPanel18.Name = "tableLayoutPanel18";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // headTempDegCValueLabel
            // 
            resources.ApplyResources(this.headTempDegCValueLabel, "headTempDegCValueLabel");
            this.headTempDegCValueLabel.ColorToChange = System.Drawing.Color.Orange;
            this.headTempDegCValueLabel.ColorToRetain = System.Drawing.Color.White;
            this.headTempDegCValueLabel.IsMultiline = false;
            this.headTempDegCValueLabel.Name = "headTempDegCValueLabel";
            this.headTempDegCValueLabel.Timeout = 1000;
            // 
            // headTempUintValueLabel
            // 
            resources.ApplyResources(this.headTempUintValueLabel, "headTempUintValueLabel");
            this.headTempUintValueLabel.ColorToChange = System.Drawing.Color.Orange;
            this.headTempUintValueLabel.ColorToRetain = System.Drawing.Color.White;
            this.headTempUintValueLabel.IsMultiline = false;
            this.headTempUintValueLabel.Name = "headTempUintValueLabel";
            this.headTempUintValueLabel.Timeout = 1000;
            // 
            // panel15
            // 
            this.panel15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel15.Controls.Add(this.tableLayoutPanel19);
            resources.ApplyResources(this.panel15, "panel15");
            this.panel15.Name = "panel15";
            // 
            // tableLayoutPanel19
            // 
            resources.ApplyResources(this.tableLayoutPanel19, "tableLayoutPanel19");
            this.tableLayoutPanel19.Controls.Add(this.label13, 0, 0);
            this.tableLayoutPanel19.Controls.Add(this.label14, 0, 1);
            this.tableLayoutPanel19.Controls.Add(this.windowPdDbuaValueLabel, 1, 0);
            this.tableLayoutPanel19.Controls.Add(this.windowPdUintValueLabel, 1, 1);
            this.tableLayoutPanel19.Name = "tableLayoutPanel19";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // windowPdDbuaValueLabel
            // 
            resources.ApplyResources(this.windowPdDbuaValueLabel, "windowPdDbuaValueLabel");
            this.windowPdDbuaValueLabel.ColorToChange = System.Drawing.Color.Orange;
            this.windowPdDbuaValueLabel.ColorToRetain = System.Drawing.Color.White;
            this.windowPdDbuaValueLabel.IsMultiline = false;
            this.windowPdDbuaValueLabel.Name = "windowPdDbuaValueLabel";
            this.windowPdDbuaValueLabel.Timeout = 1000;
            // 
            // windowPdUintValueLabel
            // 
            resources.ApplyResources(this.windowPdUintValueLabel, "windowPdUintValueLabel");
            this.windowPdUintValueLabel.ColorToChange = System.Drawing.Color.Orange;
            this.windowPdUintValueLabel.ColorToRetain = System.Drawing.Color.White;
            this.windowPdUintValueLabel.IsMultiline = false;
            this.windowPdUintValueLabel.Name = "windowPdUintValueLabel";
            this.windowPdUintValueLabel.Timeout = 1000;
            // 
            // panel16
            // 
            this.panel16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel16.Controls.Add(this.tableLayoutPanel20);
            resources.ApplyResources(this.panel16, "panel16");
            this.panel16.Name = "panel16";
            // 
            // tableLayoutPanel20
            // 
            resources.ApplyResources(this.tableLayoutPanel20, "tableLayoutPanel20");
            this.tableLayoutPanel20.Controls.Add(this.label15, 0, 0);
            this.tableLayoutPanel20.Controls.Add(this.label16, 0, 1);
            this.tableLayoutPanel20.Controls.Add(this.label17, 0, 2);
            this.tableLayoutPanel20.Controls.Add(this.portBValueLabel, 1, 0);
            this.tableLayoutPanel20.Controls.Add(this.mainLaserPowerValueLabel, 1, 2);
            this.tableLayoutPanel20.Controls.Add(this.laserAlarmAirflowValueLabel, 1, 1);
            this.tableLayoutPanel20.Controls.Add(this.label18, 0, 3);
            this.tableLayoutPanel20.Controls.Add(this.ambLaserPowerValueLabel, 1, 3);
            this.tableLayoutPanel20.Name = "tableLayoutPanel20";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // portBValueLabel
            // 
            resources.ApplyResources(this.portBValueLabel, "portBValueLabel");
            this.portBValueLabel.ColorToChange = System.Drawing.Color.Orange;
            this.portBValueLabel.ColorToRetain = System.Drawing.Color.White;
            this.portBValueLabel.IsMultiline = false;
            this.portBValueLabel.Name = "portBValueLabel";
            this.portBValueLabel.Timeout = 1000;
            // 
            // mainLaserPowerValueLabel
            // 
            resources.ApplyResources(this.mainLaserPowerValueLabel, "mainLaserPowerValueLabel");
            this.mainLaserPowerValueLabel.ColorToChange = System.Drawing.Color.Orange;
            this.mainLaserPowerValueLabel.ColorToRetain = System.Drawing.Color.White;
            this.mainLaserPowerValueLabel.IsMultiline = false;
            this.mainLaserPowerValueLabel.Name = "mainLaserPowerValueLabel";
            this.mainLaserPowerValueLabel.Timeout = 1000;
            // 
            // laserAlarmAirflowValueLabel
            // 
            resources.ApplyResources(this.laserAlarmAirflowValueLabel, "laserAlarmAirflowValueLabel");
            this.laserAlarmAirflowValueLabel.ColorToChange = System.Drawing.Color.Orange;
            this.laserAlarmAirflowValueLabel.ColorToRetain = System.Drawing.Color.White;
            this.laserAlarmAirflowValueLabel.IsMultiline = false;
            this.laserAlarmAirflowValueLabel.Name = "laserAlarmAirflowValueLabel";
            this.laserAlarmAirflowValueLabel.Timeout = 1000;
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // ambLaserPowerValueLabel
            // 
            resources.ApplyResources(this.ambLaserPowerValueLabel, "ambLaserPowerValueLabel");
            this.ambLaserPowerValueLabel.ColorToChange = System.Drawing.Color.Orange;
            this.ambLaserPowerValueLabel.ColorToRetain = System.Drawing.Color.White;
            this.ambLaserPowerValueLabel.IsMultiline = false;
            this.ambLaserPowerValueLabel.Name = "ambLaserPowerValueLabel";
            this.ambLaserPowerValueLabel.Timeout = 1000;
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // panel17
            // 
            this.panel17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel17.Controls.Add(this.tableLayoutPanel21);
            resources.ApplyResources(this.panel17, "panel17");
            this.panel17.Name = "panel17";
            // 
            // tableLayoutPanel21
            // 
            resources.ApplyResources(this.tableLayoutPanel21, "tableLayoutPanel21");
            this.tableLayoutPanel21.Controls.Add(this.label20, 0, 0);
            this.tableLayoutPanel21.Controls.Add(this.label21, 0, 1);
            this.tableLayoutPanel21.Controls.Add(this.label22, 0, 2);
            this.tableLayoutPanel21.Controls.Add(this.scannerStatusValueLabel, 1, 0);
            this.tableLayoutPanel21.Controls.Add(this.waitStatusValueLabel, 1, 2);
            this.tableLayoutPanel21.Controls.Add(this.scannerStatus2ValueLabel, 1, 1);
            this.tableLayoutPanel21.Name = "tableLayoutPanel21";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // scannerStatusValueLabel
            // 
            resources.ApplyResources(this.scannerStatusValueLabel, "scannerStatusValueLabel");
            this.scannerStatusValueLabel.ColorToChange = System.Drawing.Color.Orange;
            this.scannerStatusValueLabel.ColorToRetain = System.Drawing.Color.White;
            this.scannerStatusValueLabel.IsMultiline = false;
            this.scannerStatusValueLabel.Name = "scannerStatusValueLabel";
            this.scannerStatusValueLabel.Timeout = 1000;
            // 
            // waitStatusValueLabel
            // 
            resources.ApplyResources(this.waitStatusValueLabel, "waitStatusValueLabel");
            this.waitStatusValueLabel.ColorToChange = System.Drawing.Color.Orange;
            this.waitStatusValueLabel.ColorToRetain = System.Drawing.Color.White;
            this.waitStatusValueLabel.IsMultiline = false;
            this.waitStatusValueLabel.Name = "waitStatusValueLabel";
            this.waitStatusValueLabel.Timeout = 1000;
            // 
            // scannerStatus2ValueLabel
            // 
            resources.ApplyResources(this.scannerStatus2ValueLabel, "scannerStatus2ValueLabel");
            this.scannerStatus2ValueLabel.ColorToChange = System.Drawing.Color.Orange;
            this.scannerStatus2ValueLabel.ColorToRetain = System.Drawing.Color.White;
            this.scannerStatus2ValueLabel.IsMultiline = false;
            this.scannerStatus2ValueLabel.Name = "scannerStatus2ValueLabel";
            this.scannerStatus2ValueLabel.Timeout = 1000;
            // 
            // panel18
            // 
            this.panel18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel18.Controls.Add(this.tableLayoutPanel22);
            resources.ApplyResources(this.panel18, "panel18");
            this.panel18.Name = "panel18";
            // 
            // tableLayoutPanel22
            // 
            resources.ApplyResources(this.tableLayoutPanel22, "tableLayoutPanel22");
            this.tableLayoutPanel22.Controls.Add(this.label23, 0, 0);
            this.tableLayoutPanel22.Controls.Add(this.definitionIdValueLabel, 1, 0);
            this.tableLayoutPanel22.Controls.Add(this.statusCodeValueLabel, 1, 2);
            this.tableLayoutPanel22.Controls.Add(this.definitionValueLabel, 1, 1);
            this.tableLayoutPanel22.Controls.Add(this.label24, 0, 2);
            this.tableLayoutPanel22.Controls.Add(this.label25, 0, 1);
            this.tableLayoutPanel22.Name = "tableLayoutPanel22";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // definitionIdValueLabel
            // 
            resources.ApplyResources(this.definitionIdValueLabel, "definitionIdValueLabel");
            this.definitionIdValueLabel.ColorToChange = System.Drawing.Color.Orange;
            this.definitionIdValueLabel.ColorToRetain = System.Drawing.Color.White;
            this.definitionIdValueLabel.IsMultiline = false;
            this.definitionIdValueLabel.Name = "definitionIdValueLabel";
            this.definitionIdValueLabel.Timeout = 1000;
            // 
            // statusCodeValueLabel
            // 
            this.statusCodeValueLabel.AutoEllipsis = true;
            this.statusCodeValueLabel.ColorToChange = System.Drawing.Color.Orange;
            this.statusCodeValueLabel.ColorToRetain = System.Drawing.Color.White;
            resources.ApplyResources(this.statusCodeValueLabel, "statusCodeValueLabel");
            this.statusCodeValueLabel.IsMultiline = false;
            this.statusCodeValueLabel.Name = "statusCodeValueLabel";
            this.statusCodeValueLabel.Timeout = 1000;
            // 
            // definitionValueLabel
            // 
            resources.ApplyResources(this.definitionValueLabel, "definitionValueLabel");
            this.definitionValueLabel.ColorToChange = System.Drawing.Color.Orange;
            this.definitionValueLabel.ColorToRetain = System.Drawing.Color.White;
            this.definitionValueLabel.IsMultiline = false;
            this.definitionValueLabel.Name = "definitionValueLabel";
            this.definitionValueLabel.Timeout = 1000;
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // panel19
            // 
            this.panel19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel19.Controls.Add(this.tableLayoutPanel23);
            resources.ApplyResources(this.panel19, "panel19");
            this.panel19.Name = "panel19";
            // 
            // tableLayoutPanel23
            // 
            resources.ApplyResources(this.tableLayoutPanel23, "tableLayoutPanel23");
            this.tableLayoutPanel23.Controls.Add(this.label26, 0, 0);
            this.tableLayoutPanel23.Controls.Add(this.label27, 0, 1);
            this.tableLayoutPanel23.Controls.Add(this.label28, 0, 2);
            this.tableLayoutPanel23.Controls.Add(this.portCValueLabel, 1, 0);
            this.tableLayoutPanel23.Controls.Add(this.jobIdFeedbackValueLabel, 1, 2);
            this.tableLayoutPanel23.Controls.Add(this.groupIdFeedbackValueLabel, 1, 1);
            this.tableLayoutPanel23.Controls.Add(this.label29, 0, 3);
            this.tableLayoutPanel23.Controls.Add(this.processControlFeedbackValueLabel, 1, 3);
            this.tableLayoutPanel23.Name = "tableLayoutPanel23";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // portCValueLabel
            // 
            resources.ApplyResources(this.portCValueLabel, "portCValueLabel");
            this.portCValueLabel.ColorToChange = System.Drawing.Color.Orange;
            this.portCValueLabel.ColorToRetain = System.Drawing.Color.White;
            this.portCValueLabel.IsMultiline = false;
            this.portCValueLabel.Name = "portCValueLabel";
            this.portCValueLabel.Timeout = 1000;
            // 
            // jobIdFeedbackValueLabel
            // 
            resources.ApplyResources(this.jobIdFeedbackValueLabel, "jobIdFeedbackValueLabel");
            this.jobIdFeedbackValueLabel.ColorToChange = System.Drawing.Color.Orange;
            this.jobIdFeedbackValueLabel.ColorToRetain = System.Drawing.Color.White;
            this.jobIdFeedbackValueLabel.IsMultiline = false;
            this.jobIdFeedbackValueLabel.Name = "jobIdFeedbackValueLabel";
            this.jobIdFeedbackValueLabel.Timeout = 1000;
            // 
            // groupIdFeedbackValueLabel
            // 
            resources.ApplyResources(this.groupIdFeedbackValueLabel, "groupIdFeedbackValueLabel");
            this.groupIdFeedbackValueLabel.ColorToChange = System.Drawing.Color.Orange;
            this.groupIdFeedbackValueLabel.ColorToRetain = System.Drawing.Color.White;
            this.groupIdFeedbackValueLabel.IsMultiline = false;
            this.groupIdFeedbackValueLabel.Name = "groupIdFeedbackValueLabel";
            this.groupIdFeedbackValueLabel.Timeout = 1000;
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // processControlFeedbackValueLabel
            // 
            resources.ApplyResources(this.processControlFeedbackValueLabel, "processControlFeedbackValueLabel");
            this.processControlFeedbackValueLabel.ColorToChange = System.Drawing.Color.Orange;
            this.processControlFeedbackValueLabel.ColorToRetain = System.Drawing.Color.White;
            this.processControlFeedbackValueLabel.IsMultiline = false;
            this.processControlFeedbackValueLabel.Name = "processControlFeedbackValueLabel";
            this.processControlFeedbackValueLabel.Timeout = 1000;
            // 
            // panel20
            // 
            this.panel20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel20.Controls.Add(this.tableLayoutPanel24);
            resources.ApplyResources(this.panel20, "panel20");
            this.panel20.Name = "panel20";
            // 
            // tableLayoutPanel24
            // 
            resources.ApplyResources(this.tableLayoutPanel24, "tableLayoutPanel24");
            this.tableLayoutPanel24.Controls.Add(this.label30, 0, 0);
            this.tableLayoutPanel24.Controls.Add(this.label31, 0, 1);
            this.tableLayoutPanel24.Controls.Add(this.label32, 0, 2);
            this.tableLayoutPanel24.Controls.Add(this.portAValueLabel, 1, 0);
            this.tableLayoutPanel24.Controls.Add(this.jobIdValueLabel, 1, 2);
            this.tableLayoutPanel24.Controls.Add(this.groupIdValueLabel, 1, 1);
            this.tableLayoutPanel24.Controls.Add(this.label33, 0, 3);
            this.tableLayoutPanel24.Controls.Add(this.processControlValueLabel, 1, 3);
            this.tableLayoutPanel24.Name = "tableLayoutPanel24";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // portAValueLabel
            // 
            resources.ApplyResources(this.portAValueLabel, "portAValueLabel");
            this.portAValueLabel.ColorToChange = System.Drawing.Color.Orange;
            this.portAValueLabel.ColorToRetain = System.Drawing.Color.White;
            this.portAValueLabel.IsMultiline = false;
            this.portAValueLabel.Name = "portAValueLabel";
            this.portAValueLabel.Timeout = 1000;
            // 
            // jobIdValueLabel
            // 
            resources.ApplyResources(this.jobIdValueLabel, "jobIdValueLabel");
            this.jobIdValueLabel.ColorToChange = System.Drawing.Color.Orange;
            this.jobIdValueLabel.ColorToRetain = System.Drawing.Color.White;
            this.jobIdValueLabel.IsMultiline = false;
            this.jobIdValueLabel.Name = "jobIdValueLabel";
            this.jobIdValueLabel.Timeout = 1000;
            // 
            // groupIdValueLabel
            // 
            resources.ApplyResources(this.groupIdValueLabel, "groupIdValueLabel");
            this.groupIdValueLabel.ColorToChange = System.Drawing.Color.Orange;
            this.groupIdValueLabel.ColorToRetain = System.Drawing.Color.White;
            this.groupIdValueLabel.IsMultiline = false;
            this.groupIdValueLabel.Name = "groupIdValueLabel";
            this.groupIdValueLabel.Timeout = 1000;
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // processControlValueLabel
            // 
            resources.ApplyResources(this.processControlValueLabel, "processControlValueLabel");
            this.processControlValueLabel.ColorToChange = System.Drawing.Color.Orange;
            this.processControlValueLabel.ColorToRetain = System.Drawing.Color.White;
            this.processControlValueLabel.IsMultiline = false;
            this.processControlValueLabel.Name = "processControlValueLabel";
            this.processControlValueLabel.Timeout = 1000;
            // 
            // mofEncoderResetLed
            // 
            this.mofEncoderResetLed.AutSizedFont = false;
            this.mofEncoderResetLed.BackColor = System.Drawing.Color.Transparent;
            this.mofEncoderResetLed.Color = System.Drawing.Color.Lime;
            this.mofEncoderResetLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.mofEncoderResetLed, "mofEncoderResetLed");
            this.mofEncoderResetLed.Name = "mofEncoderResetLed";
            this.mofEncoderResetLed.On = false;
            this.mofEncoderResetLed.TextString = "MOF Encoder Reset";
            // 
            // FieldbusDiagnosticWindow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FieldbusDiagnosticWindow";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FieldbusDiagnosticWindow_FormClosing);
            this.Shown += new System.EventHandler(this.FieldbusDiagnosticWindow_Shown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel6.ResumeLayout(false);
            this.flowLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.tableLayoutPanel15.ResumeLayout(false);
            this.tableLayoutPanel15.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.tableLayoutPanel16.ResumeLayout(false);
            this.tableLayoutPanel16.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.tableLayoutPanel17.ResumeLayout(false);
            this.tableLayoutPanel17.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.tableLayoutPanel18.ResumeLayout(false);
            this.tableLayoutPanel18.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.tableLayoutPanel19.ResumeLayout(false);
            this.tableLayoutPanel19.PerformLayout();
            this.panel16.ResumeLayout(false);
            this.tableLayoutPanel20.ResumeLayout(false);
            this.tableLayoutPanel20.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.tableLayoutPanel21.ResumeLayout(false);
            this.tableLayoutPanel21.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.tableLayoutPanel22.ResumeLayout(false);
            this.tableLayoutPanel22.PerformLayout();
            this.panel19.ResumeLayout(false);
            this.tableLayoutPanel23.ResumeLayout(false);
            this.tableLayoutPanel23.PerformLayout();
            this.panel20.ResumeLayout(false);
            this.tableLayoutPanel24.ResumeLayout(false);
            this.tableLayoutPanel24.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        #region Private Fields

        /// <summary>
        /// Inclusive bit spans passed to FieldbusHelper.ShiftAndMaskRight. Each pair gives the
        /// first and last bit of the field.
        /// </summary>
        static readonly RangeInclusive ROTATION_OFFSET_RANGE = new RangeInclusive(16, 31);
        /// <summary>
        /// Port B span feeding mainLaserPowerValueLabel.
        /// </summary>
        static readonly RangeInclusive PRIMARY_LASER_POWER_RANGE = new RangeInclusive(8, 15);
        /// <summary>
        /// Port B span feeding ambLaserPowerValueLabel. It occupies the top byte of the same word,
        /// while PRIMARY_LASER_POWER_RANGE above occupies the second byte.
        /// </summary>
        static readonly RangeInclusive AMB_LASER_POWER_RANGE = new RangeInclusive(24, 31);
        /// <summary>
        /// Port H span covering the same four bits that individually drive the Laser Alarm 0–3
        /// LEDs.
        /// </summary>
        static readonly RangeInclusive LASER_ALARM_AIRFLOW_RANGE = new RangeInclusive(16, 19);

        /// <summary>
        /// Text shown for any group, job or process-control field whose bit span is not configured.
        /// </summary>
        private const string DEFAULT_VALUE = "--";
        /// <summary>
        /// Fixed at construction. Only the value 1 enables decoding of the port S layout.
        /// </summary>
        private uint definitionId;
        /// <summary>
        /// Source of BridgeStatusEvent. It must be non-null when the window is shown.
        /// </summary>
        private ScanPack scanPack;
        /// <summary>
        /// Custom numeric format with two decimals. For example, 3.14159 is shown as "3.14".
        /// </summary>
        private const string FLOAT_FORMAT = "0.00";
        private Graphics _graphics;
        /// <summary>
        /// Created by CreateGraphics on first access and reused afterwards. The first port S update
        /// after Shown triggers the creation, and later truncations measure with the same object.
        /// </summary>
        private Graphics GraphicsObj => _graphics ?? (_graphics = CreateGraphics());
        /// <summary>
        /// Container for designer components. It is disposed in Dispose only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private DaltaNix.Helpers.UIControls.BlurringLabel xOffsetValueLabel;
        private DaltaNix.Helpers.UIControls.BlurringLabel rotationOffsetValueLabel;
        private DaltaNix.Helpers.UIControls.BlurringLabel yOffsetValueLabel;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private DaltaNix.Helpers.UIControls.BlurringLabel framesInBufferValueLabel;
        private DaltaNix.Helpers.UIControls.BlurringLabel groupsInBufferValueLabel;
        private DaltaNix.Helpers.UIControls.BlurringLabel objectsInBufferValueLabel;
        private Label label8;
        private Label label9;
        private Label label10;
        private DaltaNix.Helpers.UIControls.BlurringLabel finishedFrameIdValueLabel;
        private DaltaNix.Helpers.UIControls.BlurringLabel finishedGroupIdValueLabel;
        private DaltaNix.Helpers.UIControls.BlurringLabel finishedObjectIdValueLabel;
        private Label label11;
        private Label label12;
        private DaltaNix.Helpers.UIControls.BlurringLabel headTempDegCValueLabel;
        private DaltaNix.Helpers.UIControls.BlurringLabel headTempUintValueLabel;
        private Label label13;
        private Label label14;
        private DaltaNix.Helpers.UIControls.BlurringLabel windowPdDbuaValueLabel;
        private DaltaNix.Helpers.UIControls.BlurringLabel windowPdUintValueLabel;
        private Label label15;
        private Label label16;
        private Label label17;
        private DaltaNix.Helpers.UIControls.BlurringLabel portBValueLabel;
        private DaltaNix.Helpers.UIControls.BlurringLabel mainLaserPowerValueLabel;
        private DaltaNix.Helpers.UIControls.BlurringLabel laserAlarmAirflowValueLabel;
        private Label label18;
        private DaltaNix.Helpers.UIControls.BlurringLabel ambLaserPowerValueLabel;
        private Label label19;
        private Label label20;
        private Label label21;
        private Label label22;
        private DaltaNix.Helpers.UIControls.BlurringLabel scannerStatusValueLabel;
        private DaltaNix.Helpers.UIControls.BlurringLabel waitStatusValueLabel;
        private DaltaNix.Helpers.UIControls.BlurringLabel scannerStatus2ValueLabel;
        private Label label23;
        private DaltaNix.Helpers.UIControls.BlurringLabel definitionIdValueLabel;
        private DaltaNix.Helpers.UIControls.BlurringLabel statusCodeValueLabel;
        private DaltaNix.Helpers.UIControls.BlurringLabel definitionValueLabel;
        private Label label24;
        private Label label25;
        private Label label26;
        private Label label27;
        private Label label28;
        private DaltaNix.Helpers.UIControls.BlurringLabel portCValueLabel;
        private DaltaNix.Helpers.UIControls.BlurringLabel jobIdFeedbackValueLabel;
        private DaltaNix.Helpers.UIControls.BlurringLabel groupIdFeedbackValueLabel;
        private Label label29;
        private DaltaNix.Helpers.UIControls.BlurringLabel processControlFeedbackValueLabel;
        private Label label30;
        private Label label31;
        private Label label32;
        private DaltaNix.Helpers.UIControls.BlurringLabel portAValueLabel;
        private DaltaNix.Helpers.UIControls.BlurringLabel jobIdValueLabel;
        private DaltaNix.Helpers.UIControls.BlurringLabel groupIdValueLabel;
        private Label label33;
        private DaltaNix.Helpers.UIControls.BlurringLabel processControlValueLabel;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private Panel panel11;
        private TableLayoutPanel tableLayoutPanel15;
        private Panel panel12;
        private TableLayoutPanel tableLayoutPanel16;
        private Panel panel13;
        private TableLayoutPanel tableLayoutPanel17;
        private Panel panel14;
        private TableLayoutPanel tableLayoutPanel18;
        private Panel panel15;
        private TableLayoutPanel tableLayoutPanel19;
        private Panel panel16;
        private TableLayoutPanel tableLayoutPanel20;
        private Panel panel17;
        private TableLayoutPanel tableLayoutPanel21;
        private Panel panel18;
        private TableLayoutPanel tableLayoutPanel22;
        private Panel panel19;
        private TableLayoutPanel tableLayoutPanel23;
        private Panel panel20;
        private TableLayoutPanel tableLayoutPanel24;
        private Label label34;
        private FlowLayoutPanel flowLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel2;
        private Label label35;
        private FlowLayoutPanel flowLayoutPanel3;
        private Label label36;
        private DaltaNix.Helpers.UIControls.LEDBulb readyLed;
        private DaltaNix.Helpers.UIControls.LEDBulb activeLed;
        private DaltaNix.Helpers.UIControls.LEDBulb errorLed;
        private DaltaNix.Helpers.UIControls.LEDBulb softwareStatusLed0;
        private DaltaNix.Helpers.UIControls.LEDBulb softwareStatusLed1;
        private DaltaNix.Helpers.UIControls.LEDBulb softwareStatusLed2;
        private DaltaNix.Helpers.UIControls.LEDBulb softwareStatusLed3;
        private DaltaNix.Helpers.UIControls.LEDBulb softwareStatusLed4;
        private DaltaNix.Helpers.UIControls.LEDBulb softwareStatusLed5;
        private DaltaNix.Helpers.UIControls.LEDBulb softwareStatusLed6;
        private DaltaNix.Helpers.UIControls.LEDBulb softwareStatusLed7;
        private DaltaNix.Helpers.UIControls.LEDBulb abortingLed;
        private DaltaNix.Helpers.UIControls.LEDBulb bufferUnderrunLed;
        private DaltaNix.Helpers.UIControls.LEDBulb hardwareErrorLed;
        private DaltaNix.Helpers.UIControls.LEDBulb serialBusNotDetectedLed;
        private DaltaNix.Helpers.UIControls.LEDBulb serialBusCommErrorLed;
        private DaltaNix.Helpers.UIControls.LEDBulb headCommNotDetectedLed;
        private DaltaNix.Helpers.UIControls.LEDBulb headCommErrorLed;
        private DaltaNix.Helpers.UIControls.LEDBulb hardwareXyErrorLed;
        private DaltaNix.Helpers.UIControls.LEDBulb hardwareZErrorLed;
        private DaltaNix.Helpers.UIControls.LEDBulb positionXyErrorLed;
        private DaltaNix.Helpers.UIControls.LEDBulb positionZErrorLed;
        private DaltaNix.Helpers.UIControls.LEDBulb beamBlockedLed;
        private DaltaNix.Helpers.UIControls.LEDBulb trayMissingLed;
        private DaltaNix.Helpers.UIControls.LEDBulb fiberInterlockOpenLed;
        private DaltaNix.Helpers.UIControls.LEDBulb laserAlarm0ReadyLed;
        private DaltaNix.Helpers.UIControls.LEDBulb laserAlarm1ErrorLed;
        private DaltaNix.Helpers.UIControls.LEDBulb laserAlarm2EmissionOnLed;
        private DaltaNix.Helpers.UIControls.LEDBulb laserAlarm3AirflowLed;
        private DaltaNix.Helpers.UIControls.LEDBulb laserNotReadyLed;
        private DaltaNix.Helpers.UIControls.LEDBulb laserNotLockedLed;
        private DaltaNix.Helpers.UIControls.LEDBulb ledBulbHardwareStatusBit12;
        private DaltaNix.Helpers.UIControls.LEDBulb stageErrorALed;
        private DaltaNix.Helpers.UIControls.LEDBulb stageErrorBLed;
        private DaltaNix.Helpers.UIControls.LEDBulb stageErrorCLed;
        private DaltaNix.Helpers.UIControls.LEDBulb stageErrorDLed;
        private DaltaNix.Helpers.UIControls.LEDBulb clippingLed;
        private DaltaNix.Helpers.UIControls.LEDBulb mofEncoderResetLed;
        private TableLayoutPanel tableLayoutPanel4;
        private DaltaNix.Helpers.UIControls.LEDBulb startLed;
        private DaltaNix.Helpers.UIControls.LEDBulb enableLed;
        private Label label37;
        private Label label38;
        private Label label39;
        private FlowLayoutPanel flowLayoutPanel5;
        private FlowLayoutPanel flowLayoutPanel6;
        private DaltaNix.Helpers.UIControls.LEDBulb laserEnableLed;
        private DaltaNix.Helpers.UIControls.LEDBulb laserGateLed;
        private DaltaNix.Helpers.UIControls.LEDBulb primaryModulationLed;
        private DaltaNix.Helpers.UIControls.LEDBulb guideEnableLed;
        private DaltaNix.Helpers.UIControls.LEDBulb focusBeamEnableLed;
        private FlowLayoutPanel flowLayoutPanel4;
        private DaltaNix.Helpers.UIControls.LEDBulb waitXyPositionLed;
        private DaltaNix.Helpers.UIControls.LEDBulb waitTimerCounterLed;
        private DaltaNix.Helpers.UIControls.LEDBulb waitStartLed;
        private DaltaNix.Helpers.UIControls.LEDBulb waitLaserReadyLed;
        private DaltaNix.Helpers.UIControls.LEDBulb waitInterlockOkLed;
        private DaltaNix.Helpers.UIControls.LEDBulb waitSoftwareLed;
        private DaltaNix.Helpers.UIControls.LEDBulb waitGroupCommittedLed;
        private DaltaNix.Helpers.UIControls.LEDBulb waitGpi0Led;
        private DaltaNix.Helpers.UIControls.LEDBulb waitGpi1Led;
        private DaltaNix.Helpers.UIControls.LEDBulb waitGpi2Led;
        private DaltaNix.Helpers.UIControls.LEDBulb waitGpi3Led;
        private DaltaNix.Helpers.UIControls.LEDBulb waitInViewXLed;
        private DaltaNix.Helpers.UIControls.LEDBulb waitInViewYLed;
        private DaltaNix.Helpers.UIControls.LEDBulb waitInViewZLed;
        private DaltaNix.Helpers.UIControls.LEDBulb waitCoordinationChangeDoneLed;
        private DaltaNix.Helpers.UIControls.LEDBulb waitEncoderResetA;
        private DaltaNix.Helpers.UIControls.LEDBulb waitEncoderResetB;
        private DaltaNix.Helpers.UIControls.LEDBulb waitEncoderResetC;
        private DaltaNix.Helpers.UIControls.LEDBulb waitMoveDoneA;
        private DaltaNix.Helpers.UIControls.LEDBulb waitMoveDoneB;
        private DaltaNix.Helpers.UIControls.LEDBulb waitMoveDoneC;
        private DaltaNix.Helpers.UIControls.LEDBulb waitMoveDoneD;
        #endregion
    }
}
