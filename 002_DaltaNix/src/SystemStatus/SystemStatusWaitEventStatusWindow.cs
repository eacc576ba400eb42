/*
 * Shows interface-board status bits as LED bulbs in a dockable tool window. The constructor
 * subscribes to the scanner-polling board-type event, Update maps a status word onto the bulbs,
 * and that event's handler shows the move-done and encoder-reset bulbs only for the motion board.
 */
using System;
using DaltaNix.Helpers;
using DigitalRune.Windows.Docking;

namespace DaltaNix.SystemStatus
{
    public partial class SystemStatusWaitEventStatusWindow : ToolWindow
    {
        public SystemStatusWaitEventStatusWindow()
        {
            InitializeComponent();
            // Subscribing after InitializeComponent means the bulbs exist before the handler can
            // touch them.
            ScannerPolling.InterfaceBoardUpdateEvent += ScannerPolling_InterfaceBoardUpdateEvent;
        }

        public void Update(uint bits)
        {
            // While hidden, bulbs keep their last state until Update runs again while visible.
            if (!Visible) { return; }
            // Each bulb tests one bit; for example 0x1000005 lights Move Done A, Start and XY
            // Position and turns the rest off.
            ledBulbMoveDoneC.On = (bits & 0x4000000) != 0;
            ledBulbMoveDoneB.On = (bits & 0x2000000) != 0;
            ledBulbMoveDoneA.On = (bits & 0x1000000) != 0;
            ledBulbENCResetC.On = (bits & 0x400000) != 0;
            ledBulbENCResetB.On = (bits & 0x200000) != 0;
            ledBulbENCResetA.On = (bits & 0x100000) != 0;
            ledBulbCoordinationDone.On = (bits & 0x80000) != 0;
            ledBulbInViewZ.On = (bits & 0x40000) != 0;
            ledBulbInViewY.On = (bits & 0x20000) != 0;
            ledBulbInViewX.On = (bits & 0x10000) != 0;
            ledBulbGPI1.On = (bits & 0x200) != 0;
            ledBulbGPI0.On = (bits & 0x100) != 0;
            ledBulbgroupLoaded.On = (bits & 0x80) != 0;
            ledBulbSoftware.On = (bits & 0x40) != 0;
            ledBulbInterlockOK.On = (bits & 0x20) != 0;
            ledBulbLaserOK.On = (bits & 0x10) != 0;
            ledBulbPowerOK.On = (bits & 0x10) != 0;
            ledBulbStop.On = (bits & 0x8) != 0;
            ledBulbStart.On = (bits & 0x4) != 0;
            ledBulbTimer.On = (bits & 0x2) != 0;
            ledBulbXYPosition.On = (bits & 0x1) != 0;
        }
        /// <summary>
        /// Wired to TextChanged in InitializeComponent, so it must stay while that wiring does.
        /// </summary>
        private void SystemStatusWaitEventStatusWindow_TextChanged(object sender, EventArgs e)
        {

        }

        private void SystemStatusWarningWindow_TextChanged(object sender, EventArgs e)
        {

        }

        private void ScannerPolling_InterfaceBoardUpdateEvent(InterfaceBoards t)
        {
            ledBulbMoveDoneA.Visible = t == InterfaceBoards.Motion;
            ledBulbMoveDoneB.Visible = t == InterfaceBoards.Motion;
            ledBulbMoveDoneC.Visible = t == InterfaceBoards.Motion;
            ledBulbENCResetA.Visible = t == InterfaceBoards.Motion;
            ledBulbENCResetB.Visible = t == InterfaceBoards.Motion;
            ledBulbENCResetC.Visible = t == InterfaceBoards.Motion;
        }
    }
}
