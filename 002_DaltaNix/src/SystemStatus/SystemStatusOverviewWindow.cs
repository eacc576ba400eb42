/*
 * Shows the scanner head's state in a dockable tool window: temperature, window amplitude, head
 * voltage and head type as text labels, and status flags as LED bulbs. ScannerPolling events are
 * subscribed when the window loads and dropped when it closes, and each handler just passes its
 * value on to a write-only property. Every property stores its value in a matching cache field
 * before it updates the controls. When the window becomes visible again, it fires the resend event
 * and then repaints from that cache.
 */
using DaltaNix.Helpers;
using ScanPackHelper;
using static ScanPackHelper.ScanPackLib;
using System;
using System.Drawing;
using System.Windows.Forms;
using DigitalRune.Windows.Docking;

namespace DaltaNix.SystemStatus
{
    public partial class SystemStatusOverviewWindow : ToolWindow
    {
        /// <summary>
        /// Last received values, replayed by the VisibleChanged handler; the -1 starting values
        /// make temperature and voltage read "n/a" until real data arrives.
        /// </summary>
        private float WindowAmpTemp=-1;
        private float TemperatureTemp = -1;
        private string HeadTypeTemp = "";
        private bool AirFlowStatusTemp = false;
        private uint HeadStatusTemp = 0;
        private float HeadVoltageTemp = -1;


        public float HeadVoltage
        {
            set
            {
                HeadVoltageTemp = value;
                // Zero or below reads "n/a"; any value from zero up turns the text gray, while a
                // negative value keeps the previous colour.
                labelHeadVoltage.Text = value <= 0 ? "n/a" : value.ToString();
                if (value >= 0)
                    labelHeadVoltage.ForeColor = Color.Gray;
            }
        }

        public string HeadType
        {
            set
            {
                HeadTypeTemp = value;
                labelHeadType.Text = value;
            }
        }
        public UInt32 HeadStatus
        {
            set
            {
                HeadStatusTemp = value;
                // Each bulb lights when its flag bit in the Headstatus_t mask is set, because
                // Convert.ToBoolean on the masked uint is true for any non-zero result. The
                // air-flow and bit-12 bulbs are not touched here; their own events drive them.
                ledBulbConnected.On = Convert.ToBoolean(value & (UInt32)ScanPackLib.Headstatus_t.CONNECTED);
                ledBulbComm.On = Convert.ToBoolean(value & (UInt32)ScanPackLib.Headstatus_t.COMM);        
                ledBulbTray.On = Convert.ToBoolean(value & (UInt32)ScanPackLib.Headstatus_t.TRAY_CONNECTED);
                ledBulbBeamPath.On = Convert.ToBoolean(value & (UInt32)ScanPackLib.Headstatus_t.BEAM_PATH);
                ledBulbThermalSW.On = Convert.ToBoolean(value & (UInt32)ScanPackLib.Headstatus_t.THERMAL_SW);
                ledBulbInterlock.On = Convert.ToBoolean(value & (UInt32)ScanPackLib.Headstatus_t.INTERLOCK);
                ledBulbServoXDetected.On = Convert.ToBoolean(value & (UInt32)ScanPackLib.Headstatus_t.SERVO_X_DETECTED);
                ledBulbServoYDetected.On = Convert.ToBoolean(value & (UInt32)ScanPackLib.Headstatus_t.SERVO_Y_DETECTED);
                // The Servo Z bulb follows the PAP_DETECTED flag.
                ledBulbServoZDetected.On = Convert.ToBoolean(value & (UInt32)ScanPackLib.Headstatus_t.PAP_DETECTED);
            }
        }
        public bool AirFlowStatus { set { AirFlowStatusTemp = value;  ledBulbAirFlow.On = value; } }
        public float Temperature
        {
            set
            {
                TemperatureTemp = value;
                // Readings below 4 count as no reading. For example, 75 shows "75 °C" in red, 25
                // shows in green, and the initial -1 shows "n/a".
                labelTemerature.Text = value < 4 ? "n/a" : value.ToString("") + " °C";

                if (value >= 60) labelTemerature.ForeColor = Color.Red;
                else labelTemerature.ForeColor = Color.Green;

                // Applied last so it overrides the red or green choice for readings below 4.
                if (value < 4) labelTemerature.ForeColor = Color.Gray;
            }
        }

        public float WindowAmp
        {
            set
            {
                WindowAmpTemp = value;
                // No range check here, so the initial -1 displays as "-1 dBµA".
                labelWindowAmp.Text = value.ToString("") + " dBµA";
            }
        }

        public SystemStatusOverviewWindow()
        {
            InitializeComponent();

            // Subscriptions are tied to Load and FormClosing rather than made in the constructor,
            // so the handlers only run between showing and closing the window.
            Load += SystemStatusOverviewWindow_Load;
            FormClosing += SystemStatusOverviewWindow_FormClosing;
        }

        private void SystemStatusOverviewWindow_Load(object sender, EventArgs e)
        {
            SetEvents(true);
        }

        private void SystemStatusOverviewWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            SetEvents(false);
        }

        /// <summary>
        /// Both branches list the same seven handlers. An event added to one branch must also be
        /// added to the other, since -= only removes a delegate equal to the one that was added.
        /// </summary>
        private void SetEvents(bool subscribe)
        {
            if (subscribe)
            {
                ScannerPolling.AirFlowStatusUpdateEvent += ScannerPolling_AirFlowStatusUpdateEvent;
                ScannerPolling.TemperatureUpdateEvent += ScannerPolling_TemperatureUpdateEvent;
                ScannerPolling.PhotoUpdateEvent += ScannerPolling_PhotoUpdateEvent;
                ScannerPolling.UpdateHeadStatus += ScannerPolling_UpdateHeadStatus;
                ScannerPolling.UpdateHeadType += ScannerPolling_UpdateHeadType;
                ScannerPolling.UpdateHeadVoltage += ScannerPolling_UpdateHeadVoltage;
                ScannerPolling.PortHUpdateEvent += ScannerPolling_PortHUpdateEvent;                
            }
            else
            {
                ScannerPolling.AirFlowStatusUpdateEvent -= ScannerPolling_AirFlowStatusUpdateEvent;
                ScannerPolling.TemperatureUpdateEvent -= ScannerPolling_TemperatureUpdateEvent;
                ScannerPolling.PhotoUpdateEvent -= ScannerPolling_PhotoUpdateEvent;
                ScannerPolling.UpdateHeadStatus -= ScannerPolling_UpdateHeadStatus;
                ScannerPolling.UpdateHeadType -= ScannerPolling_UpdateHeadType;
                ScannerPolling.UpdateHeadVoltage -= ScannerPolling_UpdateHeadVoltage;
                ScannerPolling.PortHUpdateEvent -= ScannerPolling_PortHUpdateEvent;
            }
        }

        void ScannerPolling_PortHUpdateEvent(uint t)
        {
            // 4096 is 1 << 12, so the bulb follows bit 12 of the value.
            ledBulbHardwareStatusBit12.On = Convert.ToBoolean(t & 4096);
        }

        void ScannerPolling_UpdateHeadVoltage(float t)
        {
            HeadVoltage = t;
        }

        void ScannerPolling_UpdateHeadType(string t,uint u)
        {
            HeadType = t;
        }
        void ScannerPolling_UpdateHeadStatus(uint t)
        {
            HeadStatus = t;                                                                                           
        }

        private void SystemStatusOverviewWindow_TextChanged(object sender, EventArgs e)
        {
        }

        void ScannerPolling_AirFlowStatusUpdateEvent(bool t)
        {
            AirFlowStatus = t;
        }
        void ScannerPolling_TemperatureUpdateEvent(float t)
        {
            Temperature = t;
        }

        void ScannerPolling_PhotoUpdateEvent(float t)
        {
            WindowAmp = t;
        }

        private void SystemStatusOverviewWindow_VisibleChanged(object sender, EventArgs e)
        {
            // Fires the resend event synchronously first, then rewrites every control from the
            // cached fields. This way the display shows the last known values even if no fresh
            // event arrives.
            if(Visible)
            {
                EventHelper.SyncFire(ScannerPolling.resendHeadStatusEvents);
                
                WindowAmp = WindowAmpTemp;
                Temperature = TemperatureTemp;
                AirFlowStatus = AirFlowStatusTemp;
                HeadStatus = HeadStatusTemp;
                HeadType = HeadTypeTemp;
                HeadVoltage = HeadVoltageTemp;

            }
        }




    }
}
