/*
 * Shows status bits from three raw port words as on/off LEDs in a dockable tool window. The caller
 * passes the words to Update, which maps single bits of each word onto the On flags of the LEDs.
 * The constructor must run InitializeComponent first, because Update writes to LED fields that
 * only exist once the layout is built.
 */
using DaltaNix.Helpers.UIControls;
using System;
using System.Windows.Forms;

namespace DaltaNix.SystemStatus
{
    public partial class SystemStatusEventStatusSWStatusBitsWindow : global::DigitalRune.Windows.Docking.ToolWindow
    {
        #region Constructor

        public SystemStatusEventStatusSWStatusBitsWindow()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Shows the scanner status bits.
        /// </summary>
        /// <param name="portSValue">Port S value.</param>
        /// <param name="portBValue">Port B value.</param>
        /// <param name="portCValue">Port C value.</param>
        public void Update(uint portSValue, uint portBValue, uint portCValue)
        {
            // While the window is hidden, the LEDs keep their last states and show nothing new
            // until a later Update arrives after it becomes visible.
            if (!Visible)
                return;

            // Bits 16 to 23 of portSValue drive software LEDs 0 to 7. Convert.ToBoolean on a uint
            // is true for any nonzero value, so a masked bit gives true. For example, 0x30001
            // turns on LEDs 0 and 1.
            softwareStatusLed0.On = Convert.ToBoolean(portSValue & 0x10000);
            softwareStatusLed1.On = Convert.ToBoolean(portSValue & 0x20000);
            softwareStatusLed2.On = Convert.ToBoolean(portSValue & 0x40000);
            softwareStatusLed3.On = Convert.ToBoolean(portSValue & 0x80000);
            softwareStatusLed4.On = Convert.ToBoolean(portSValue & 0x100000);
            softwareStatusLed5.On = Convert.ToBoolean(portSValue & 0x200000);
            softwareStatusLed6.On = Convert.ToBoolean(portSValue & 0x400000);
            softwareStatusLed7.On = Convert.ToBoolean(portSValue & 0x800000);

            // The low three bits of portSValue are ready, active and error. For 0x30001, 0x30001 &
            // 1 is 1, so ready is on, and & 2 is 0, so active is off.
            readyLed.On = Convert.ToBoolean(portSValue & 1);
            activeLed.On = Convert.ToBoolean(portSValue & 2);
            errorLed.On = Convert.ToBoolean(portSValue & 4);

            // The != 0 test gives the same result as the Convert.ToBoolean form used above.
            laserEnableLed.On = (portBValue & 1) != 0;
            laserGateLed.On = (portBValue & 2) != 0;
            primaryModulationLed.On = (portBValue & 4) != 0;

            guideEnableLed.On = (portCValue & 8192) != 0;   // (Bit 13).
            focusBeamEnableLed.On = (portCValue & 16384) != 0;  // (Bit 14).
        }

        #region Event handlers.

        /// <summary>
        /// The designer subscribes these empty handlers. Deleting one without also deleting its +=
        /// line in InitializeComponent breaks the build.
        /// </summary>
        private void SystemStatusEventStatusSWStatusBitsWindow_TextChanged(object sender, EventArgs e)
        {
        }

        private void activeLed_Load(object sender, EventArgs e)
        {

        }

        private void errorLed_Load(object sender, EventArgs e)
        {

        }

        private void softwareStatusLed0_Load(object sender, EventArgs e)
        {

        }

        private void softwareStatusLed1_Load(object sender, EventArgs e)
        {

        }

        private void softwareStatusLed2_Load(object sender, EventArgs e)
        {

        }

        private void softwareStatusLed3_Load(object sender, EventArgs e)
        {

        }

        private void softwareStatusLed4_Load(object sender, EventArgs e)
        {

        }

        private void softwareStatusLed5_Load(object sender, EventArgs e)
        {

        }

        private void softwareStatusLed6_Load(object sender, EventArgs e)
        {

        }

        private void softwareStatusLed7_Load(object sender, EventArgs e)
        {

        }

        private void readyLed_Load(object sender, EventArgs e)
        {

        }

        #endregion

    }
}
