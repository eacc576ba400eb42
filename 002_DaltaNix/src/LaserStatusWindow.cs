/*
 * Polls a scan controller on eleven background threads and republishes what it reads through
 * ScannerPolling events, while this docked window shows the laser status in a property grid. The
 * constructor creates and starts every thread at once, but each loop calls its tick handler only
 * while runPollingThreads is true; ScanControllers1_ConnectionStatusChanged resets the cached
 * previous values and then flips that flag. Most head, temperature and photo events fire only when
 * a reading differs from its cached value, so the reset makes the first poll after a connect fire
 * again. LaserStatus and PortIOStatus are single shared instances that the polling threads
 * overwrite and pass to subscribers.
 */
using DaltaNix.Helpers;
using System;
using System.Windows.Forms;
using DigitalRune.Windows.Docking;
using System.Threading;
using ThreeDScanning;
using DaltaNix.Properties;
using System.Drawing;
using ScanPackHelper;

namespace DaltaNix
{
    public partial class LaserStatusWindow : ToolWindow
    {
        /// <summary>
        /// Order matters: controls must exist before the status objects and threads, and
        /// runPollingThreads is set false before CreateThreads so the started threads idle until a
        /// connect event sets it. The subscriptions need
        /// m_mainForm.scanControllersWindow.scanControllers1 to already exist when this window is
        /// built.
        /// </summary>
        public LaserStatusWindow(MainForm mainForm)
        {
            InitializeComponent();
            LaserStatus = new Helpers.LaserStatus();
            m_mainForm = mainForm;
            PortIOStatus = new PortIOStatus();

            runPollingThreads = false;
			slowDownPolling = false;

            CreateThreads();

			// Pairs with the subscription made in Load, so this window stops receiving
			// LaserStatusUpdateEvent once it closes; the designer wires a separate, empty
			// FormClosing handler as well.
			FormClosing += LaserStatusWindow_FormClosing1;

            m_mainForm.scanControllersWindow.scanControllers1.ConnectionStatusChanged += ScanControllers1_ConnectionStatusChanged;
			SignalMonitorController.MonitorMonitorEvent += LaserMonitor_MonitorMonitorEvent;
			ScannerPolling.ResendHeadStatusEvents += ScannerPolling_ResendHeadStatusEvents;
        }

		#region Vars

		/// <summary>
		/// Firmware thresholds compared with scanPack.VersionNumber; for example a controller
		/// reporting 1.0.0.7762 is below the photo minimum, so GetPhoto_Tick reads nothing and
		/// fires nothing.
		/// </summary>
		private readonly static Version MIN_PHOTO_VERSION = new Version(1,0,0,7763);
		private readonly static Version MIN_TEMPERATURE_VERSION = new Version(1,0,0,2899);

		/// <summary>
		/// Sleep intervals passed to LoopPollingCall; the port C rate is also reused by the photo,
		/// stage, port A and laser status loops.
		/// </summary>
		internal const int FIELDBUS_POLLING_RATE = 500; // milliseconds
        internal const int PORTC_POLLING_RATE = 250; // milliseconds

        private MainForm				m_mainForm;
        /// <summary>
        /// Start values differ from any likely first reading so the first poll fires: null never
        /// equals a bool, -1 for voltage, 999999 for status, "-" for head type; temperature and
        /// photo start at 0, so a first reading of exactly 0 fires nothing.
        /// </summary>
        private bool?                   airFlowStatusOld = null;
        private float                   headVoltageOld = -1, temperatureOld = 0, windowAmpOld = 0;
        private uint                    headStatusOld = 999999;
        private uint					headTypeEnumOld;
        private string                  headTypeOld = "-";
        /// <summary>
        /// Gate read by every polling loop on each pass; while false the loops only sleep.
        /// </summary>
        private bool					runPollingThreads;
		private bool                    slowDownPolling;

        /// <summary>
        /// Last laser message written to the log; reset to empty on each connection change so the
        /// next message is logged again.
        /// </summary>
        private string                  prevMessage = "";

        private Thread					laserStatusUpdateThread;
        private Thread					portAUpdateThread;
        private Thread					fullPortBUpdateThread;
        private Thread					portCUpdateThread;
        private Thread					portFUpdateThread;
        private Thread 					portHUpdateThread;
        private Thread					portSUpdateThread;
        private Thread					offsetsUpdateThread;
        private Thread					temperatureUpdateThread;
		private Thread					photoUpdateThread;
		private Thread					stagePosUpdateThread;

        #endregion

        #region Methods

		/// <summary>
		/// On connect, reads the laser description once and copies its limits, model and serial
		/// into the shared LaserStatus before binding it to the grid; on disconnect, the grid is
		/// unbound and the tab shows the no-connection text.
		/// </summary>
		public void ScanControllerConnectionUpdate(bool bConnected)
		{
			propertyGridLaserStatus.Visible = bConnected;
			labelDisconnected.Visible = !bConnected;

            if (bConnected)
            {
                LaserDescription sLaserDescription = new LaserDescription();
                m_mainForm.scanPack.GetLaserDescription(out sLaserDescription);
                LaserStatus.MaxFreq = sLaserDescription.MaxFreq;
                LaserStatus.MinFreq = sLaserDescription.MinFreq;
                LaserStatus.Control = sLaserDescription.Control;
                LaserStatus.MaxPower = sLaserDescription.MaxPower;
                LaserStatus.MinPower = sLaserDescription.MinPower;
                LaserStatus.Model = sLaserDescription.Model;
                LaserStatus.SN = sLaserDescription.SN;

                SetPropertyGridlaserStatusSelectedObject(LaserStatus);
                TabText = ScanControllers.TranslateControllerNameToEmulatorIfControllerIsRunningLocally(m_mainForm.scanPack.GetName());
            }
            else
            {
                TabText = Resources.LasetStatusNoConnection;
				panelLaserStatus.BackColor = Color.White;

                SetPropertyGridlaserStatusSelectedObject(null);
            }
        }

        /// <summary>
        /// Subscribed here rather than in the constructor, so the grid is only rebound from polling
        /// events after the window has loaded.
        /// </summary>
        private void LaserStatusWindow_Load(object sender, EventArgs e)
        {
            ScannerPolling.LaserStatusUpdateEvent += SetPropertyGridlaserStatusSelectedObject;
        }

        private void LaserStatusWindow_FormClosing1(object sender, FormClosingEventArgs e)
		{
			ScannerPolling.LaserStatusUpdateEvent -= SetPropertyGridlaserStatusSelectedObject;
		}

		private void GetStagePosThread()
		{
			LoopPollingCall(GetStagePos_Tick, PORTC_POLLING_RATE);
		}
		/// <summary>
		/// Runs only while the system status window exists and is visible, and fires the position
		/// on every poll without comparing it to an earlier value.
		/// </summary>
		private void GetStagePos_Tick(object sender, EventArgs e)
		{
			if (m_mainForm.systemStatusWindow != null && m_mainForm.systemStatusWindow.Visible)
			{
				float x = 0.0f;
				float y = 0.0f;
				float z = 0.0f;
				m_mainForm.scanPack.GetStagePosition(ref x, ref y, ref z);
				ScannerPolling.stagePositionUpdateEvent.SyncFire(x, y, z);
			}
		}

		private void GetPhotoThread()
		{
			LoopPollingCall(GetPhoto_Tick, PORTC_POLLING_RATE);
		}
		/// <summary>
		/// The reading is rounded to two decimals before comparison, e.g. 0.4567 becomes 0.46, so
		/// only a change in the rounded value fires the event and updates the dirty sensor.
		/// </summary>
		private void GetPhoto_Tick(object sender, EventArgs e)
		{
			if (m_mainForm.scanPack.VersionNumber >= MIN_PHOTO_VERSION)
			{
				float photo = 0.0f;
				m_mainForm.scanPack.GetPhoto(0, ref photo);

				int digits = 2;
				photo =  (float)Math.Round(photo, digits);

				if (photo != windowAmpOld)
				{
					windowAmpOld = photo;
					ScannerPolling.photoUpdateEvent.SyncFire(photo);
					m_mainForm.UpdateDirtySensor(photo);
				}
			}
		}

		private void GetTemperatureThread()
		{
			LoopPollingCall(GetTemperature_Tick, 5000);
		}
		/// <summary>
		/// Polls every 5000 ms and rounds to one decimal, e.g. 36.84 becomes 36.8; the cache only
		/// advances while the system status window exists, so with no window nothing fires and the
		/// value stays stale.
		/// </summary>
		private void GetTemperature_Tick(object sender, EventArgs e)
		{
			if (m_mainForm.scanPack.VersionNumber >= MIN_TEMPERATURE_VERSION)
			{
				float temperature = 0;
				m_mainForm.scanPack.GetTemperature(0, ref temperature);

				temperature =  (float)Math.Round(temperature, 1);

				if (m_mainForm.systemStatusWindow != null && temperature != temperatureOld)
				{
					temperatureOld = temperature;
					ScannerPolling.temperatureUpdateEvent.SyncFire(temperature);
				}
			}
		}
        
        private void GetPortSThread()
        {
            LoopPollingCall(GetPortS_Tick, FIELDBUS_POLLING_RATE);
        }
    
        /// <summary>
        /// Fires every poll with the raw port value; there is no change check, unlike the head and
        /// temperature readings.
        /// </summary>
        private void GetPortS_Tick(Object arg1, EventArgs arg2)
        {
            UInt32 portS = 0;
            m_mainForm.scanPack.GetPortS(0, ref portS);
			ScannerPolling.portSUpdateEvent.SyncFire(portS);
        }

        private void GetPortHThread()
        {
            LoopPollingCall(GetPortH_Tick, FIELDBUS_POLLING_RATE);
        }

        private void GetPortH_Tick(Object arg1, EventArgs arg2)
        {
            UInt32 portH = 0;
            m_mainForm.scanPack.GetPortH(0, ref portH);
			ScannerPolling.portHUpdateEvent.SyncFire(portH);
        }

        private void GetFieldbusOffsetsThread()
        {
            LoopPollingCall(GetFieldbusOffsets_Tick, FIELDBUS_POLLING_RATE);
        }

        /// <summary>
        /// Reads the three offsets with separate calls, so the values in one event come from three
        /// successive reads, and fires them together every poll.
        /// </summary>
        private void GetFieldbusOffsets_Tick(Object arg1, EventArgs arg2)
        {
            int xOffset = 0;
            int yOffset = 0;
            int rotationOffset = 0;

            m_mainForm.scanPack.GetXOffset(out xOffset);
            m_mainForm.scanPack.GetYOffset(out yOffset);
            m_mainForm.scanPack.GetRotationOffset(out rotationOffset);
			ScannerPolling.fieldbusOffsetUpdateEvent.SyncFire(xOffset, yOffset, rotationOffset);
        }

        private void GetFullPortBThread()
        {
            LoopPollingCall(GetFullPortB_Tick, FIELDBUS_POLLING_RATE);
        }

        /// <summary>
        /// The value published as full port B comes from GetLaserCmd, not from a port read.
        /// </summary>
        private void GetFullPortB_Tick(Object arg1, EventArgs arg2)
        {
            UInt32 portB = 0;

            m_mainForm.scanPack.GetLaserCmd(0, ref portB);
			ScannerPolling.fullPortBUpdateEvent.SyncFire(portB);
        }

        /// <summary>
        /// Polls every 100 ms, the shortest interval of all the loops.
        /// </summary>
        private void GetPortFThread()
		{
			LoopPollingCall(GetPortF_Tick, 100);
		}
        /// <summary>
        /// Only bits 0 to 2 are decoded; the event passes the same PortIOStatus instance that the
        /// port A and port C loops also write to.
        /// </summary>
        private void GetPortF_Tick(object sender, EventArgs e)
        {
            UInt32 portF = 0;
            m_mainForm.scanPack.GetPortF(0, ref portF);
            PortIOStatus.Ready = Convert.ToBoolean(portF & 0x00000001);  // bit 0
            PortIOStatus.Active = Convert.ToBoolean(portF & 0x00000002);  // bit 1
            PortIOStatus.Error = Convert.ToBoolean(portF & 0x00000004);  // bit 2
			ScannerPolling.portFUpdateEvent.SyncFire(PortIOStatus);
        }

        private void GetPortCThread()
        {
			LoopPollingCall(GetPortC_Tick, PORTC_POLLING_RATE);
        }
        /// <summary>
        /// Stores the raw value and each of the 32 bits; for example portC 0x00000005 sets GPO0 and
        /// GPO2 true and all other GPO flags false.
        /// </summary>
        private void GetPortC_Tick(object sender, EventArgs e)
        {
            UInt32 portC = 0;
            m_mainForm.scanPack.GetPortC(0, ref portC);

            PortIOStatus.PortCValue = portC;
            PortIOStatus.GPO0 = Convert.ToBoolean(portC & 0x00000001);  // bit 0
            PortIOStatus.GPO1 = Convert.ToBoolean(portC & 0x00000002);  // bit 1
            PortIOStatus.GPO2 = Convert.ToBoolean(portC & 0x00000004);  // bit 2
            PortIOStatus.GPO3 = Convert.ToBoolean(portC & 0x00000008);  // bit 3
            PortIOStatus.GPO4 = Convert.ToBoolean(portC & 0x00000010);  // bit 4
            PortIOStatus.GPO5 = Convert.ToBoolean(portC & 0x00000020);  // bit 5
            PortIOStatus.GPO6 = Convert.ToBoolean(portC & 0x00000040);  // bit 6
            PortIOStatus.GPO7 = Convert.ToBoolean(portC & 0x00000080);  // bit 7
            PortIOStatus.GPO8 = Convert.ToBoolean(portC & 0x00000100);  // bit 8
            PortIOStatus.GPO9 = Convert.ToBoolean(portC & 0x00000200);  // bit 9
            PortIOStatus.GPO10 = Convert.ToBoolean(portC & 0x00000400);  // bit 10
            PortIOStatus.GPO11 = Convert.ToBoolean(portC & 0x00000800);  // bit 11
            PortIOStatus.GPO12 = Convert.ToBoolean(portC & 0x00001000);  // bit 12
            PortIOStatus.GPO13 = Convert.ToBoolean(portC & 0x00002000);  // bit 13
            PortIOStatus.GPO14 = Convert.ToBoolean(portC & 0x00004000);  // bit 14
            PortIOStatus.GPO15 = Convert.ToBoolean(portC & 0x00008000);  // bit 15
            PortIOStatus.GPO16 = Convert.ToBoolean(portC & 0x00010000);  // bit 16
            PortIOStatus.GPO17 = Convert.ToBoolean(portC & 0x00020000);  // bit 17
            PortIOStatus.GPO18 = Convert.ToBoolean(portC & 0x00040000);  // bit 18
            PortIOStatus.GPO19 = Convert.ToBoolean(portC & 0x00080000);  // bit 19
            PortIOStatus.GPO20 = Convert.ToBoolean(portC & 0x00100000);  // bit 20
            PortIOStatus.GPO21 = Convert.ToBoolean(portC & 0x00200000);  // bit 21
            PortIOStatus.GPO22 = Convert.ToBoolean(portC & 0x00400000);  // bit 22
            PortIOStatus.GPO23 = Convert.ToBoolean(portC & 0x00800000);  // bit 23
            PortIOStatus.GPO24 = Convert.ToBoolean(portC & 0x01000000);  // bit 24
            PortIOStatus.GPO25 = Convert.ToBoolean(portC & 0x02000000);  // bit 25
            PortIOStatus.GPO26 = Convert.ToBoolean(portC & 0x04000000);  // bit 26
            PortIOStatus.GPO27 = Convert.ToBoolean(portC & 0x08000000);  // bit 27
            PortIOStatus.GPO28 = Convert.ToBoolean(portC & 0x10000000);  // bit 28
            PortIOStatus.GPO29 = Convert.ToBoolean(portC & 0x20000000);  // bit 29
            PortIOStatus.GPO30 = Convert.ToBoolean(portC & 0x40000000);  // bit 30
            PortIOStatus.GPO31 = Convert.ToBoolean(portC & 0x80000000);  // bit 31
			
			// Both the decoded object and the raw value are passed to subscribers.
			ScannerPolling.portCUpdateEvent.SyncFire(PortIOStatus, portC);
        }

        private void GetPortAThread()
        {
            LoopPollingCall(GetPortA_Tick, PORTC_POLLING_RATE);
        }
		/// <summary>
		/// Replays the cached head values without polling; before the first poll or after InitOlds
		/// these are the start values "-", 0, 999999 and -1.
		/// </summary>
		private void ScannerPolling_ResendHeadStatusEvents()
		{
			ScannerPolling.updateHeadType.SyncFire(headTypeOld, headTypeEnumOld);
			ScannerPolling.updateHeadStatus.SyncFire(headStatusOld);
			ScannerPolling.updateHeadVoltage.SyncFire(headVoltageOld);
		}
		/// <summary>
		/// Besides decoding the port bits, this tick also reads head hardware info and voltage, so
		/// head type, status, voltage and air flow all follow the port A polling rate.
		/// </summary>
		private void GetPortA_Tick(object sender, EventArgs e)
        {
            UInt32 portA = 0;
            m_mainForm.scanPack.GetPortA(0, ref portA);
            // X8 pads to eight uppercase hex digits, e.g. 163 becomes "0x000000A3".
            LaserStatus.PortA = "0x" + portA.ToString("X8");

			var info = new HEAD_HW_INFO();
			m_mainForm.scanPack.GetHeadHWInfo(ref info);
			
			var headType = "";
			// Maps head type codes to display strings; any code not listed maps to
			// Resources.Unknown, and the raw code is kept separately for the type event.
			switch (info.Type)
			{
				case 255:		headType = Resources.TwoD;						break;
				case 0:			headType = Resources.ThreeDHighPower;			break;
				case 1:			headType = Resources.ThreeDLowPower;			break;
				case 12:		headType = Resources.TwoDHighPowerExtendedLink;	break;
				case 28:		headType = Resources.ThreedDHighPowerExtendedLink; break;	// 0x1c
				case 44:		headType = Resources.TwoDExtendedLinkPolygon;	break;		// 0x2c
				case 60:		headType = Resources.ThreeDExtendedLinkPolygon; break;		// 0x3c
				default:		headType = Resources.Unknown;					break;
			}

			float headVoltage = 0;
			m_mainForm.scanPack.GetVoltage(0, ref headVoltage);
			// Rounded to two decimals so small jitter does not count as a change.
			headVoltage =  (float)Math.Round(headVoltage, 2);

			// Change detection runs only while the system status window exists; otherwise the
			// caches keep their last values and none of these four events fire.
			if (m_mainForm.systemStatusWindow != null)
			{
				// Bit 11 mask 0x800; e.g. portA 0x00000800 gives true. The comparison below is
				// against a nullable cache, so after a reset the first reading always fires.
				bool  airFlowStatus = Convert.ToBoolean(portA & 0x00000800); // bit 11
				if (headTypeOld != headType)
				{
					headTypeOld = headType;
					headTypeEnumOld = info.Type;
					ScannerPolling.updateHeadType.SyncFire(headType, headTypeEnumOld);
				}

				if (headStatusOld != info.Status)
				{
					headStatusOld = info.Status;
					ScannerPolling.updateHeadStatus.SyncFire(info.Status);
				}
				
				if (headVoltageOld != headVoltage)
				{
					headVoltageOld = headVoltage;
					ScannerPolling.updateHeadVoltage.SyncFire(headVoltage);
				}

				if (airFlowStatus != airFlowStatusOld)
				{
					airFlowStatusOld = airFlowStatus;
					ScannerPolling.airFlowStatusUpdateEvent.SyncFire(airFlowStatus);
				}
			}
            
            // Decoded into the GPI flags on every poll whether or not the head values changed, and
            // the port A event fires every poll.
            PortIOStatus.PortAValue = portA;
            PortIOStatus.GPI0 = Convert.ToBoolean(portA & 0x00000001);  // bit 0
            PortIOStatus.GPI1 = Convert.ToBoolean(portA & 0x00000002);  // bit 1
            PortIOStatus.GPI2 = Convert.ToBoolean(portA & 0x00000004);  // bit 2
            PortIOStatus.GPI3 = Convert.ToBoolean(portA & 0x00000008);  // bit 3
            PortIOStatus.GPI4 = Convert.ToBoolean(portA & 0x00000010);  // bit 4
            PortIOStatus.GPI5 = Convert.ToBoolean(portA & 0x00000020);  // bit 5
            PortIOStatus.GPI6 = Convert.ToBoolean(portA & 0x00000040);  // bit 6
            PortIOStatus.GPI7 = Convert.ToBoolean(portA & 0x00000080);  // bit 7
            PortIOStatus.GPI8 = Convert.ToBoolean(portA & 0x00000100);  // bit 8
            PortIOStatus.GPI9 = Convert.ToBoolean(portA & 0x00000200);  // bit 9
            PortIOStatus.GPI10 = Convert.ToBoolean(portA & 0x00000400);  // bit 10
            PortIOStatus.GPI11 = Convert.ToBoolean(portA & 0x00000800);  // bit 11
            PortIOStatus.GPI12 = Convert.ToBoolean(portA & 0x00001000);  // bit 12
            PortIOStatus.GPI13 = Convert.ToBoolean(portA & 0x00002000);  // bit 13
            PortIOStatus.GPI14 = Convert.ToBoolean(portA & 0x00004000);  // bit 14
            PortIOStatus.GPI15 = Convert.ToBoolean(portA & 0x00008000);  // bit 15
            PortIOStatus.GPI16 = Convert.ToBoolean(portA & 0x00010000);  // bit 16
            PortIOStatus.GPI17 = Convert.ToBoolean(portA & 0x00020000);  // bit 17
            PortIOStatus.GPI18 = Convert.ToBoolean(portA & 0x00040000);  // bit 18
            PortIOStatus.GPI19 = Convert.ToBoolean(portA & 0x00080000);  // bit 19
            PortIOStatus.GPI20 = Convert.ToBoolean(portA & 0x00100000);  // bit 20
            PortIOStatus.GPI21 = Convert.ToBoolean(portA & 0x00200000);  // bit 21
            PortIOStatus.GPI22 = Convert.ToBoolean(portA & 0x00400000);  // bit 22
            PortIOStatus.GPI23 = Convert.ToBoolean(portA & 0x00800000);  // bit 23
            PortIOStatus.GPI24 = Convert.ToBoolean(portA & 0x01000000);  // bit 24
            PortIOStatus.GPI25 = Convert.ToBoolean(portA & 0x02000000);  // bit 25
            PortIOStatus.GPI26 = Convert.ToBoolean(portA & 0x04000000);  // bit 26
            PortIOStatus.GPI27 = Convert.ToBoolean(portA & 0x08000000);  // bit 27
            PortIOStatus.GPI28 = Convert.ToBoolean(portA & 0x10000000);  // bit 28
            PortIOStatus.GPI29 = Convert.ToBoolean(portA & 0x20000000);  // bit 29
            PortIOStatus.GPI30 = Convert.ToBoolean(portA & 0x40000000);  // bit 30
            PortIOStatus.GPI31 = Convert.ToBoolean(portA & 0x80000000);  // bit 31

			ScannerPolling.portAUpdateEvent.SyncFire(PortIOStatus);
        }

        private void GetLaserStatusThread()
        {
			LoopPollingCall(GetLaserStatus_Tick, PORTC_POLLING_RATE);
        }

		/// <summary>
		/// Never returns: the thread runs until the process ends, which its background flag allows.
		/// The sleep runs whether or not the gate is set, so the real period is the interval plus
		/// the time the tick takes. The tick gets null arguments, and any exception it throws is
		/// not caught in this loop.
		/// </summary>
		private void LoopPollingCall(Action<object, EventArgs> pf, int interval)
		{
			while (true)
			{
				if (runPollingThreads == true)
				{
					pf.Invoke(null, null);
				}
				Thread.Sleep(interval);
			}
		}

		/// <summary>
		/// Copies power, message and status into the shared LaserStatus and fires it on every poll;
		/// only a change of message is logged.
		/// </summary>
		private void GetLaserStatus_Tick(Object arg1, EventArgs arg2)
		{
			ScanPackLib.Laser_Status_Record status = new ScanPackLib.Laser_Status_Record();
			m_mainForm.scanPack.GetLaserStatus(ref status);
			LaserStatus.Power = status.Power;
			LaserStatus.Message = status.Message;
			LaserStatus.Status = status.Status;

            if (prevMessage != status.Message)
            {
                prevMessage = status.Message;
                // The message is logged as a warning.
                m_mainForm.logsWindow.LogEvent(string.Format(Resources.LaserStatusUpdate, prevMessage), EventsMsgType.Warning);

				// If Scanner Offline, turn on alarm
				if (status.Message == "Scanner Offline")
				{
					AlarmManager.AlarmManager.GetInstance().SetAlarm("Scanner Offline", "");
				}

			}

			ScannerPolling.laserStatusUpdateEvent.SyncFire(LaserStatus);
			
		}
		private void TimerLaserPolling_Tick(object sender, EventArgs e)
        {
            
        }

        private void LaserStatusWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
			
        }

		private void LaserMonitor_MonitorMonitorEvent(bool t)
		{
			slowDownPolling = t;
		}

		/// <summary>
		/// InitOlds runs before the gate flips, so the first poll after a connect treats every
		/// reading as new. On disconnect, a tick already running completes, and loops stop at their
		/// next pass.
		/// </summary>
		private void ScanControllers1_ConnectionStatusChanged(object source, ThreeDScanning.ConnectionStatusChangedArgs e)
        {
			InitOlds();
            if (e.GetConnected())
            {
                StartThreads();
            }
            else
            {
                EndThreads();
            }
        }
		/// <summary>
		/// Restores the start values described on the fields, including an empty prevMessage.
		/// </summary>
		private void InitOlds()
		{
			airFlowStatusOld = null;
			headVoltageOld = -1;
			headStatusOld = 999999;
			headTypeOld = "-";
			headTypeEnumOld = 0;
			temperatureOld = 0; 
			windowAmpOld = 0;
            prevMessage = "";
        }

		private void EndThreads()
		{
			runPollingThreads = false;
		}

		private void StartThreads()
		{
			runPollingThreads = true;
		}

        /// <summary>
        /// Called once from the constructor, so each window owns one set of threads that only ever
        /// sleep or poll. IsBackground lets the process exit with them still looping, and the names
        /// identify them in a debugger.
        /// </summary>
        private void CreateThreads()
        {
            laserStatusUpdateThread = new Thread(GetLaserStatusThread);
            portAUpdateThread = new Thread(GetPortAThread);
            fullPortBUpdateThread = new Thread(GetFullPortBThread);
            portCUpdateThread = new Thread(GetPortCThread);
            portFUpdateThread = new Thread(GetPortFThread);
            portHUpdateThread = new Thread(GetPortHThread);
            portSUpdateThread = new Thread(GetPortSThread);
            offsetsUpdateThread = new Thread(GetFieldbusOffsetsThread);
            temperatureUpdateThread = new Thread(GetTemperatureThread);
            photoUpdateThread = new Thread(GetPhotoThread);
            stagePosUpdateThread = new Thread(GetStagePosThread);

            laserStatusUpdateThread.IsBackground = true;
			portAUpdateThread.IsBackground = true;
			fullPortBUpdateThread.IsBackground = true;
			portCUpdateThread.IsBackground = true;
			portFUpdateThread.IsBackground = true;
			portHUpdateThread.IsBackground = true;
			portSUpdateThread.IsBackground = true;
            offsetsUpdateThread.IsBackground = true;
            temperatureUpdateThread.IsBackground = true;
            photoUpdateThread.IsBackground = true;
            stagePosUpdateThread.IsBackground = true;

            laserStatusUpdateThread.Name = "LaserStatusUpdateThread";
			portAUpdateThread.Name = "PortAUpdateThread";
			fullPortBUpdateThread.Name = "PortBUpdateThread";
			portCUpdateThread.Name = "PortCUpdateThread";
			portFUpdateThread.Name = "PortFUpdateThread";
			portHUpdateThread.Name = "PortHUpdateThread";
			portSUpdateThread.Name = "PortSUpdateThread";
            offsetsUpdateThread.Name = "OffsetsUpdateThread";
            temperatureUpdateThread.Name = "TemperatureUpdateThread";
            photoUpdateThread.Name = "PhotoUpdateThread";
            stagePosUpdateThread.Name = "StagePosUpdateThread";

            laserStatusUpdateThread.Start();
			portAUpdateThread.Start();
			fullPortBUpdateThread.Start();
			portCUpdateThread.Start();
			portFUpdateThread.Start();
			portHUpdateThread.Start();
			portSUpdateThread.Start();
            offsetsUpdateThread.Start();
            temperatureUpdateThread.Start();
            photoUpdateThread.Start();
            stagePosUpdateThread.Start();
		}
        
        /// <summary>
        /// Assigning only when the grid and its parent both have live, undisposed handles avoids
        /// touching the control before it is shown or after it closes. The same method serves as
        /// the LaserStatusUpdateEvent handler and as the direct call from
        /// ScanControllerConnectionUpdate, and passing null clears the grid.
        /// </summary>
        private void SetPropertyGridlaserStatusSelectedObject(Helpers.LaserStatus laserStatus)
        {
            if (    propertyGridLaserStatus != null
                    && propertyGridLaserStatus.Parent != null
                    && propertyGridLaserStatus.IsHandleCreated
                    && propertyGridLaserStatus.Parent.IsHandleCreated
                    && !propertyGridLaserStatus.IsDisposed
                    && !propertyGridLaserStatus.Parent.IsDisposed)
            {
                propertyGridLaserStatus.SelectedObject = laserStatus;
            }

        }
        #endregion
	}
}
