/*
 * Shows the live state of scanner I/O as a dockable window of LED bulbs, driven by events from
 * ScannerPolling. Port A events set the input bulbs. Port C events set the output bulbs and a
 * heartbeat bulb that mirrors one configured output bit. Port F events set the Ready, Active and
 * Error bulbs. Interface-board events go to UpdateInterfaceBoard, which reloads the heartbeat
 * configuration from the ScanPack and decides which numbered bulbs are visible, with their labels
 * and tooltips for that board; the port handlers do nothing while the window is hidden, but the
 * board handler always runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DigitalRune.Windows.Docking;
using DaltaNix.ExternalControl.Fieldbus.FieldbusStatus;
using DaltaNix.Helpers;
using DaltaNix.Helpers.UIControls;
using DaltaNix.Properties;
using DockAreas = DigitalRune.Windows.Docking.DockAreas;

namespace DaltaNix.SystemStatus
{
	/// <summary>
	/// A ToolWindow from the DigitalRune docking library, so it can float or dock. The bulbs are
	/// created once in InitializeComponent and never added or removed afterwards; board changes
	/// only toggle their Visible, TextString and tooltip.
	/// </summary>
	public class SystemStatusIOWindow : ToolWindow
	{
		/// <summary>
		/// Board whose layout is currently applied. Each incoming board is compared with it so that
		/// an unchanged board skips the rebuild.
		/// </summary>
		private InterfaceBoards interfaceBoard;
		/// <summary>
		/// False until the first UpdateInterfaceBoard call, so that first call always builds the
		/// layout even if the board passed in equals this field's default value.
		/// </summary>
		private bool isInitialized = false;
        /// <summary>
        /// Source of the heartbeat configuration, queried each time the board layout is rebuilt.
        /// UpdateInterfaceBoard calls it without a null check, so it must be set before the first
        /// board event arrives.
        /// </summary>
        private ScanPack scanPack = null;
        /// <summary>
        /// Written by UpdateInterfaceBoard and read by GetHeartbeatStatus on every port C event. It
        /// becomes null if the ScanPack returns null, and both readers treat null as heartbeat
        /// disabled.
        /// </summary>
        private HeartbeatConfigInformation heartbeatConfigInformation = null;

		/// <summary>
		/// Owns toolTipIO, which is created with this container, and is disposed in Dispose.
		/// </summary>
		private IContainer components;
		/// <summary>
		/// Status bulbs in flowLayoutPanel2. The board logic never changes their visibility, only
		/// their tooltips.
		/// </summary>
		private LEDBulb ledBulbReady;
		private LEDBulb ledBulbActive;
		private LEDBulb ledBulbError;
		private TableLayoutPanel tableLayoutPanel1;
		private TableLayoutPanel tableLayoutPanel2;
		/// <summary>
		/// Holds the input bulbs 0-7 and 16-31. UpdateInterfaceBoard hides all of its children and
		/// then re-shows only those the board uses.
		/// </summary>
		private FlowLayoutPanel flowLayoutPanel4;
		private LEDBulb ledBulbGPI0;
		private LEDBulb ledBulbGPI1;
		private LEDBulb ledBulbGPI2;
		private LEDBulb ledBulbGPI3;
		private LEDBulb ledBulbGPI4;
		private LEDBulb ledBulbGPI5;
		private LEDBulb ledBulbGPI6;
		private LEDBulb ledBulbGPI7;
		private LEDBulb ledBulbGPI8;
		private LEDBulb ledBulbGPI9;
		private LEDBulb ledBulbGPI10;
		private LEDBulb ledBulbGPI11;
		private LEDBulb ledBulbGPI12;
		private LEDBulb ledBulbGPI13;
		private LEDBulb ledBulbGPI14;
		private LEDBulb ledBulbGPI15;
		private LEDBulb ledBulbGPI16;
		private LEDBulb ledBulbGPI17;
		private LEDBulb ledBulbGPI18;
		private LEDBulb ledBulbGPI19;
		private LEDBulb ledBulbGPI20;
		private LEDBulb ledBulbGPI21;
		private LEDBulb ledBulbGPI22;
		private LEDBulb ledBulbGPI23;
		private LEDBulb ledBulbGPI24;
		private LEDBulb ledBulbGPI25;
		private LEDBulb ledBulbGPI26;
		private LEDBulb ledBulbGPI27;
		private LEDBulb ledBulbGPI28;
		private LEDBulb ledBulbGPI29;
		private LEDBulb ledBulbGPI30;
		private LEDBulb ledBulbGPI31;
		/// <summary>
		/// Holds the output bulbs 0-11 and 16-31, and is treated like flowLayoutPanel4 on a board
		/// change.
		/// </summary>
		private FlowLayoutPanel flowLayoutPanel3;
		private LEDBulb ledBulbGPO0;
		private LEDBulb ledBulbGPO1;
		private LEDBulb ledBulbGPO2;
		private LEDBulb ledBulbGPO3;
		private LEDBulb ledBulbGPO4;
		private LEDBulb ledBulbGPO5;
		private LEDBulb ledBulbGPO6;
		private LEDBulb ledBulbGPO7;
		private LEDBulb ledBulbGPO8;
		private LEDBulb ledBulbGPO9;
		private LEDBulb ledBulbGPO10;
		private LEDBulb ledBulbGPO11;
		private LEDBulb ledBulbGPO12;
		private LEDBulb ledBulbGPO13;
		private LEDBulb ledBulbGPO14;
		private LEDBulb ledBulbGPO15;
		/// <summary>
		/// Lives in the status panel flowLayoutPanel2, not among the output bulbs. It is shown only
		/// when the heartbeat is enabled, and it lights with the output bit that the configuration
		/// names.
		/// </summary>
		private LEDBulb ledBulbHeartbeat;
		private LEDBulb ledBulbGPO17;
		private LEDBulb ledBulbGPO18;
		private LEDBulb ledBulbGPO19;
		private LEDBulb ledBulbGPO20;
		private LEDBulb ledBulbGPO21;
		private LEDBulb ledBulbGPO22;
		private LEDBulb ledBulbGPO23;
		private LEDBulb ledBulbGPO24;
		private LEDBulb ledBulbGPO25;
		private LEDBulb ledBulbGPO26;
		private LEDBulb ledBulbGPO27;
		private LEDBulb ledBulbGPO28;
		private LEDBulb ledBulbGPO29;
		private LEDBulb ledBulbGPO30;
		private LEDBulb ledBulbGPO31;
		/// <summary>
		/// Status row holding the Ready, Error, Active and heartbeat bulbs.
		/// </summary>
		private FlowLayoutPanel flowLayoutPanel2;
		/// <summary>
		/// Single tooltip provider for all bulbs. UpdateInterfaceBoard replaces its texts per
		/// board, and it has ShowAlways set.
		/// </summary>
		private ToolTip toolTipIO;
		/// <summary>
		/// Output bulbs 15 down to 12 with fixed labels. The board logic never touches this panel,
		/// so these bulbs stay visible for every board.
		/// </summary>
		private FlowLayoutPanel flowLayoutPanel1;
		/// <summary>
		/// Input bulbs 15 down to 11, then 8 to 10, with fixed labels. Like flowLayoutPanel1, this
		/// panel stays visible whatever the board.
		/// </summary>
		private FlowLayoutPanel flowLayoutPanel5;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private Label label5;
		/// <summary>
		/// Declared last, but placed in flowLayoutPanel3 between output bulbs 11 and 17.
		/// </summary>
		private LEDBulb ledBulbGPO16;

        /// <summary>
        /// Builds the controls first so that the handlers subscribed below always find their bulbs.
        /// Events raised after construction are handled even before any board layout has been
        /// applied; until then the bulbs show the labels given in InitializeComponent.
        /// </summary>
        public SystemStatusIOWindow(ScanPack sp)
		{
			InitializeComponent();

			scanPack = sp;

			ScannerPolling.PortAUpdateEvent += new GenericDelegate<PortIOStatus>(ScannerPolling_PortAUpdateEvent);
			ScannerPolling.PortCUpdateEvent += new GenericDelegate<PortIOStatus, uint>(ScannerPolling_PortCUpdateEvent);
			ScannerPolling.PortFUpdateEvent += new GenericDelegate<PortIOStatus>(ScannerPolling_PortFUpdateEvent);
			ScannerPolling.InterfaceBoardUpdateEvent += new GenericDelegate<InterfaceBoards>(ScannerPolling_InterfaceBoardUpdateEvent);

          // Placeholder configuration that GetHeartbeatStatus uses until the first
          // UpdateInterfaceBoard call replaces it with the one from the ScanPack.
          heartbeatConfigInformation = new HeartbeatConfigInformation();
        }

		/// <summary>
		/// Unlike the port handlers, this one has no Visible check, so the board layout and tab
		/// text stay current while the window is hidden.
		/// </summary>
		private void ScannerPolling_InterfaceBoardUpdateEvent(InterfaceBoards t)
		{
			UpdateInterfaceBoard(t);
		}

		/// <summary>
		/// Copies the 32 input bits of a port A status onto the input bulbs. A hidden window skips
		/// the update entirely, and the bulbs keep their last state until the first event after the
		/// window becomes visible. Bits whose bulbs the current board has hidden are still written,
		/// so those bulbs are correct if a later board shows them.
		/// </summary>
		private void ScannerPolling_PortAUpdateEvent(PortIOStatus io)
		{
			if (!Visible)
			{
				return;
			}

			// Each bulb is assigned only when its state differs, so a bit that has not changed
			// writes nothing to the control.
			if (ledBulbGPI0.On != io.GPI0)
			{
				ledBulbGPI0.On = io.GPI0;
			}

			if (ledBulbGPI1.On != io.GPI1)
			{
				ledBulbGPI1.On = io.GPI1;
			}

			if (ledBulbGPI2.On != io.GPI2)
			{
				ledBulbGPI2.On = io.GPI2;
			}

			if (ledBulbGPI3.On != io.GPI3)
			{
				ledBulbGPI3.On = io.GPI3;
			}

			if (ledBulbGPI4.On != io.GPI4)
			{
				ledBulbGPI4.On = io.GPI4;
			}

			if (ledBulbGPI5.On != io.GPI5)
			{
				ledBulbGPI5.On = io.GPI5;
			}

			if (ledBulbGPI6.On != io.GPI6)
			{
				ledBulbGPI6.On = io.GPI6;
			}

			if (ledBulbGPI7.On != io.GPI7)
			{
				ledBulbGPI7.On = io.GPI7;
			}

			if (ledBulbGPI8.On != io.GPI8)
			{
				ledBulbGPI8.On = io.GPI8;
			}

			if (ledBulbGPI9.On != io.GPI9)
			{
				ledBulbGPI9.On = io.GPI9;
			}

			if (ledBulbGPI10.On != io.GPI10)
			{
				ledBulbGPI10.On = io.GPI10;
			}

			if (ledBulbGPI11.On != io.GPI11)
			{
				ledBulbGPI11.On = io.GPI11;
			}

			if (ledBulbGPI12.On != io.GPI12)
			{
				ledBulbGPI12.On = io.GPI12;
			}

			if (ledBulbGPI13.On != io.GPI13)
			{
				ledBulbGPI13.On = io.GPI13;
			}

			if (ledBulbGPI14.On != io.GPI14)
			{
				ledBulbGPI14.On = io.GPI14;
			}

			if (ledBulbGPI15.On != io.GPI15)
			{
				ledBulbGPI15.On = io.GPI15;
			}

			if (ledBulbGPI16.On != io.GPI16)
			{
				ledBulbGPI16.On = io.GPI16;
			}

			if (ledBulbGPI17.On != io.GPI17)
			{
				ledBulbGPI17.On = io.GPI17;
			}

			if (ledBulbGPI18.On != io.GPI18)
			{
				ledBulbGPI18.On = io.GPI18;
			}

			if (ledBulbGPI19.On != io.GPI19)
			{
				ledBulbGPI19.On = io.GPI19;
			}

			if (ledBulbGPI20.On != io.GPI20)
			{
				ledBulbGPI20.On = io.GPI20;
			}

			if (ledBulbGPI21.On != io.GPI21)
			{
				ledBulbGPI21.On = io.GPI21;
			}

			if (ledBulbGPI22.On != io.GPI22)
			{
				ledBulbGPI22.On = io.GPI22;
			}

			if (ledBulbGPI23.On != io.GPI23)
			{
				ledBulbGPI23.On = io.GPI23;
			}

			if (ledBulbGPI24.On != io.GPI24)
			{
				ledBulbGPI24.On = io.GPI24;
			}

			if (ledBulbGPI25.On != io.GPI25)
			{
				ledBulbGPI25.On = io.GPI25;
			}

			if (ledBulbGPI26.On != io.GPI26)
			{
				ledBulbGPI26.On = io.GPI26;
			}

			if (ledBulbGPI27.On != io.GPI27)
			{
				ledBulbGPI27.On = io.GPI27;
			}

			if (ledBulbGPI28.On != io.GPI28)
			{
				ledBulbGPI28.On = io.GPI28;
			}

			if (ledBulbGPI29.On != io.GPI29)
			{
				ledBulbGPI29.On = io.GPI29;
			}

			if (ledBulbGPI30.On != io.GPI30)
			{
				ledBulbGPI30.On = io.GPI30;
			}

			if (ledBulbGPI31.On != io.GPI31)
			{
				ledBulbGPI31.On = io.GPI31;
			}
		}

		/// <summary>
		/// Mirrors the 32 output bits onto the output bulbs, then derives the heartbeat bulb from
		/// the same status. Output bulbs 12-15 sit in flowLayoutPanel1 but are updated here like
		/// the rest.
		/// </summary>
		private void ScannerPolling_PortCUpdateEvent(PortIOStatus io, uint portC)
		{
			if (!Visible)
			{
				return;
			}

			if (ledBulbGPO0.On != io.GPO0)
			{
				ledBulbGPO0.On = io.GPO0;
			}

			if (ledBulbGPO1.On != io.GPO1)
			{
				ledBulbGPO1.On = io.GPO1;
			}

			if (ledBulbGPO2.On != io.GPO2)
			{
				ledBulbGPO2.On = io.GPO2;
			}

			if (ledBulbGPO3.On != io.GPO3)
			{
				ledBulbGPO3.On = io.GPO3;
			}

			if (ledBulbGPO4.On != io.GPO4)
			{
				ledBulbGPO4.On = io.GPO4;
			}

			if (ledBulbGPO5.On != io.GPO5)
			{
				ledBulbGPO5.On = io.GPO5;
			}

			if (ledBulbGPO6.On != io.GPO6)
			{
				ledBulbGPO6.On = io.GPO6;
			}

			if (ledBulbGPO7.On != io.GPO7)
			{
				ledBulbGPO7.On = io.GPO7;
			}

			if (ledBulbGPO8.On != io.GPO8)
			{
				ledBulbGPO8.On = io.GPO8;
			}

			if (ledBulbGPO9.On != io.GPO9)
			{
				ledBulbGPO9.On = io.GPO9;
			}

			if (ledBulbGPO10.On != io.GPO10)
			{
				ledBulbGPO10.On = io.GPO10;
			}

			if (ledBulbGPO11.On != io.GPO11)
			{
				ledBulbGPO11.On = io.GPO11;
			}

			if (ledBulbGPO12.On != io.GPO12)
			{
				ledBulbGPO12.On = io.GPO12;
			}

			if (ledBulbGPO13.On != io.GPO13)
			{
				ledBulbGPO13.On = io.GPO13;
			}

			if (ledBulbGPO14.On != io.GPO14)
			{
				ledBulbGPO14.On = io.GPO14;
			}

			// Bits 12-15 feed the fixed-label bulbs LASER, GUIDE, FOCUS and FOC/GUI.
			if (ledBulbGPO15.On != io.GPO15)
			{
				ledBulbGPO15.On = io.GPO15;
			}

            if (ledBulbGPO16.On != io.GPO16)
            {
                ledBulbGPO16.On = io.GPO16;
            }

            if (ledBulbGPO17.On != io.GPO17)
            {
                ledBulbGPO17.On = io.GPO17;
            }

            if (ledBulbGPO18.On != io.GPO18)
            {
                ledBulbGPO18.On = io.GPO18;
            }

            if (ledBulbGPO19.On != io.GPO19)
            {
                ledBulbGPO19.On = io.GPO19;
            }

            if (ledBulbGPO20.On != io.GPO20)
            {
                ledBulbGPO20.On = io.GPO20;
            }

            if (ledBulbGPO21.On != io.GPO21)
            {
                ledBulbGPO21.On = io.GPO21;
            }

            if (ledBulbGPO22.On != io.GPO22)
            {
                ledBulbGPO22.On = io.GPO22;
            }

            if (ledBulbGPO23.On != io.GPO23)
            {
                ledBulbGPO23.On = io.GPO23;
            }

            if (ledBulbGPO24.On != io.GPO24)
            {
                ledBulbGPO24.On = io.GPO24;
            }

            if (ledBulbGPO25.On != io.GPO25)
            {
                ledBulbGPO25.On = io.GPO25;
            }

            if (ledBulbGPO26.On != io.GPO26)
            {
                ledBulbGPO26.On = io.GPO26;
            }

            if (ledBulbGPO27.On != io.GPO27)
            {
                ledBulbGPO27.On = io.GPO27;
            }

            if (ledBulbGPO28.On != io.GPO28)
            {
                ledBulbGPO28.On = io.GPO28;
            }

            if (ledBulbGPO29.On != io.GPO29)
            {
                ledBulbGPO29.On = io.GPO29;
            }

            if (ledBulbGPO30.On != io.GPO30)
            {
                ledBulbGPO30.On = io.GPO30;
            }

            if (ledBulbGPO31.On != io.GPO31)
            {
                ledBulbGPO31.On = io.GPO31;
            }

            // Example: with the heartbeat enabled on output bit 17 and io.GPO17 true, the
            // heartbeat bulb lights together with ledBulbGPO17. A disabled or null configuration
            // yields false, which keeps the bulb off.
            bool heartbeatStatus = GetHeartbeatStatus(io);
            if (ledBulbHeartbeat.On != heartbeatStatus)
            {
                ledBulbHeartbeat.On = heartbeatStatus;
            }
        }

        /// <summary>
        /// Sets the Ready, Active and Error bulbs from the port F status. Like the other port
        /// handlers, it is skipped while the window is hidden.
        /// </summary>
        private void ScannerPolling_PortFUpdateEvent(PortIOStatus io)
		{
			if (!Visible)
			{
				return;
			}

			if (ledBulbReady.On != io.Ready)
			{
				ledBulbReady.On = io.Ready;
			}

			if (ledBulbActive.On != io.Active)
			{
				ledBulbActive.On = io.Active;
			}

			// The comparison is against the bulb's last shown state, so this block runs only on a
			// transition.
			if (ledBulbError.On != io.Error)
			{
				ledBulbError.On = io.Error;
				// The fieldbus PreviousErrorNotCleared flag is cleared only when the error bulb
				// goes from on to off. The first false reading does not clear it, because bulbs
				// start off. An error that came and went while the window was hidden does not
				// clear it either.
				if(!io.Error)
				{
					FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.PreviousErrorNotCleared, false);
				}
			}
		}

		private void SystemStatusIOWindow_TextChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Rebuilds the bulb layout for a board. It reloads the heartbeat configuration and hides
		/// every bulb in the two numbered panels. It then sets the tab text, shows and labels the
		/// bulbs this board uses with board-specific tooltips, and last shows or hides the
		/// heartbeat bulb.
		/// </summary>
		public void UpdateInterfaceBoard(InterfaceBoards iBoard)
		{
			// Once initialized, a repeated board value returns before the heartbeat configuration is
			// re-read. A heartbeat setting therefore takes effect only with the next change of board.
			if (isInitialized && iBoard == interfaceBoard)
			{
				return;
			}

            // The field is refreshed here, and GetHeartbeatStatus reads it on the next port C
            // event, so a new output bit takes effect at once.
            heartbeatConfigInformation = scanPack.GetHeartbeatConfigInformation();
            
            if (isInitialized && interfaceBoard == iBoard && !heartbeatConfigurationChanged(heartbeatConfigInformation))
            {
                return;
            }

            // The board is stored before the switches and the heartbeat tooltip, because
            // GetHeartbeatToolTip reads this field and not the argument.
            isInitialized = true;
			interfaceBoard = iBoard;

			// Starts with everything hidden in both numbered panels so that bulbs a previous board
			// showed do not linger; each case below re-shows only its own. Hidden bulbs keep their
			// earlier TextString and tooltip.
			foreach (Control ctrl in flowLayoutPanel3.Controls)
			{
				ctrl.Visible = false;
			}

			foreach (Control ctrl in flowLayoutPanel4.Controls)
			{
				ctrl.Visible = false;
			}

            // The heartbeat bulb is hidden too, and is re-shown at the end only if the heartbeat
            // is enabled.
            ledBulbHeartbeat.Visible = false;

            // The tab text becomes "IO (", the localized board name, then ")". A board value not
            // listed here leaves the previous tab text in place.
            switch (interfaceBoard)
			{
				case InterfaceBoards.None:
					TabText = "IO (" + DaltaNix.Properties.Resources.InterfaceBoards_None + ")";
					break;
				case InterfaceBoards._24V:
					TabText = "IO (" + DaltaNix.Properties.Resources.InterfaceBoards_24V + ")";
					break;
				case InterfaceBoards.ExtendedIO:
					TabText = "IO (" + DaltaNix.Properties.Resources.InterfaceBoards_ExtendedIO + ")";
					break;
				case InterfaceBoards.Motion:
					TabText = "IO (" + DaltaNix.Properties.Resources.InterfaceBoards_Motion + ")";
					break;
				case InterfaceBoards.Fieldbus:
					TabText = "IO (" + DaltaNix.Properties.Resources.InterfaceBoards_FieldBus + ")";
					break;
			}

			switch (interfaceBoard)
			{
				// None and Fieldbus share one layout. Every bulb in both numbered panels is shown,
				// and the Ready/Error/Active tooltips are cleared to empty. Input 0 is labelled
				// with the Strobe resource and inputs 16-24 with SELECT0 to SELECT8.
				case InterfaceBoards.None:
				case InterfaceBoards.Fieldbus:
					toolTipIO.SetToolTip(ledBulbReady, "");
					toolTipIO.SetToolTip(ledBulbError, "");
					toolTipIO.SetToolTip(ledBulbActive, "");

					// Output bulbs 12-15 are not in this panel, so the list jumps from 11 to 16.
					ledBulbGPO0.Visible = true;
					ledBulbGPO0.TextString = "GPO[0]";
					toolTipIO.SetToolTip(ledBulbGPO0, Properties.Resources.GPO0_FieldBus);

					ledBulbGPO1.Visible = true;
					ledBulbGPO1.TextString = "GPO[1]";
					toolTipIO.SetToolTip(ledBulbGPO1, Properties.Resources.GPO1_FieldBus);

					ledBulbGPO2.Visible = true;
					ledBulbGPO2.TextString = "GPO[2]";
					toolTipIO.SetToolTip(ledBulbGPO2, Properties.Resources.GPO2_FieldBus);

					ledBulbGPO3.Visible = true;
					ledBulbGPO3.TextString = "GPO[3]";
					toolTipIO.SetToolTip(ledBulbGPO3, Properties.Resources.GPO3_FieldBus);

					ledBulbGPO4.Visible = true;
					ledBulbGPO4.TextString = "GPO[4]";
					toolTipIO.SetToolTip(ledBulbGPO4, Properties.Resources.GPO4_FieldBus);

					ledBulbGPO5.Visible = true;
					ledBulbGPO5.TextString = "GPO[5]";
					toolTipIO.SetToolTip(ledBulbGPO5, Properties.Resources.GPO5_FieldBus);

					ledBulbGPO6.Visible = true;
					ledBulbGPO6.TextString = "GPO[6]";
					toolTipIO.SetToolTip(ledBulbGPO6, Properties.Resources.GPO6_FieldBus);

					ledBulbGPO7.Visible = true;
					ledBulbGPO7.TextString = "GPO[7]";
					toolTipIO.SetToolTip(ledBulbGPO7, Properties.Resources.GPO7_FieldBus);

					ledBulbGPO8.Visible = true;
					ledBulbGPO8.TextString = "GPO[8]";
					toolTipIO.SetToolTip(ledBulbGPO8, Properties.Resources.GPO8_FieldBus);

					ledBulbGPO9.Visible = true;
					ledBulbGPO9.TextString = "GPO[9]";
					toolTipIO.SetToolTip(ledBulbGPO9, Properties.Resources.GPO9_FieldBus);

					ledBulbGPO10.Visible = true;
					ledBulbGPO10.TextString = "GPO[10]";
					toolTipIO.SetToolTip(ledBulbGPO10, Properties.Resources.GPO10_FieldBus);

					ledBulbGPO11.Visible = true;
					ledBulbGPO11.TextString = "GPO[11]";
					toolTipIO.SetToolTip(ledBulbGPO11, Properties.Resources.GPO11_FieldBus);

					ledBulbGPO16.Visible = true;
					ledBulbGPO16.TextString = "GPO[16]";
					toolTipIO.SetToolTip(ledBulbGPO16, Properties.Resources.GPO16_FieldBus);

					ledBulbGPO17.Visible = true;
					ledBulbGPO17.TextString = "GPO[17]";
					toolTipIO.SetToolTip(ledBulbGPO17, Properties.Resources.GPO17_FieldBus);

					ledBulbGPO18.Visible = true;
					ledBulbGPO18.TextString = "GPO[18]";
					toolTipIO.SetToolTip(ledBulbGPO18, Properties.Resources.GPO18_FieldBus);

					ledBulbGPO19.Visible = true;
					ledBulbGPO19.TextString = "GPO[19]";
					toolTipIO.SetToolTip(ledBulbGPO19, Properties.Resources.GPO19_FieldBus);

					ledBulbGPO20.Visible = true;
					ledBulbGPO20.TextString = "GPO[20]";
					toolTipIO.SetToolTip(ledBulbGPO20, Properties.Resources.GPO20_FieldBus);

					ledBulbGPO21.Visible = true;
					ledBulbGPO21.TextString = "GPO[21]";
					toolTipIO.SetToolTip(ledBulbGPO21, Properties.Resources.GPO21_FieldBus);

					ledBulbGPO22.Visible = true;
					ledBulbGPO22.TextString = "GPO[22]";
					toolTipIO.SetToolTip(ledBulbGPO22, Properties.Resources.GPO22_FieldBus);

					ledBulbGPO23.Visible = true;
					ledBulbGPO23.TextString = "GPO[23]";
					toolTipIO.SetToolTip(ledBulbGPO23, Properties.Resources.GPO23_FieldBus);

					ledBulbGPO24.Visible = true;
					ledBulbGPO24.TextString = "GPO[24]";
					toolTipIO.SetToolTip(ledBulbGPO24, Properties.Resources.GPO24_FieldBus);

					ledBulbGPO25.Visible = true;
					ledBulbGPO25.TextString = "GPO[25]";
					toolTipIO.SetToolTip(ledBulbGPO25, Properties.Resources.GPO25_FieldBus);

					ledBulbGPO26.Visible = true;
					ledBulbGPO26.TextString = "GPO[26]";
					toolTipIO.SetToolTip(ledBulbGPO26, Properties.Resources.GPO26_FieldBus);

					ledBulbGPO27.Visible = true;
					ledBulbGPO27.TextString = "GPO[27]";
					toolTipIO.SetToolTip(ledBulbGPO27, Properties.Resources.GPO27_FieldBus);

					ledBulbGPO28.Visible = true;
					ledBulbGPO28.TextString = "GPO[28]";
					toolTipIO.SetToolTip(ledBulbGPO28, Properties.Resources.GPO28_FieldBus);

					ledBulbGPO29.Visible = true;
					ledBulbGPO29.TextString = "GPO[29]";
					toolTipIO.SetToolTip(ledBulbGPO29, Properties.Resources.GPO29_FieldBus);

					ledBulbGPO30.Visible = true;
					ledBulbGPO30.TextString = "GPO[30]";
					toolTipIO.SetToolTip(ledBulbGPO30, Properties.Resources.GPO30_FieldBus);

					ledBulbGPO31.Visible = true;
					ledBulbGPO31.TextString = "GPO[31]";
					toolTipIO.SetToolTip(ledBulbGPO31, Properties.Resources.GPO31_FieldBus);				

					ledBulbGPI0.Visible = true;
					ledBulbGPI0.TextString = Properties.Resources.Strobe;
					toolTipIO.SetToolTip(ledBulbGPI0, Properties.Resources.GPI0_FieldBus);
					
					ledBulbGPI1.Visible = true;
					ledBulbGPI1.TextString = "GPI[1]";
					toolTipIO.SetToolTip(ledBulbGPI1, Properties.Resources.GPI1_FieldBus);
					
					ledBulbGPI2.Visible = true;
					ledBulbGPI2.TextString = "GPI[2]";
					toolTipIO.SetToolTip(ledBulbGPI2, Properties.Resources.GPI2_FieldBus);
					
					ledBulbGPI3.Visible = true;
					ledBulbGPI3.TextString = "GPI[3]";
					toolTipIO.SetToolTip(ledBulbGPI3, Properties.Resources.GPI3_FieldBus);
					
					ledBulbGPI4.Visible = true;
					ledBulbGPI4.TextString = "GPI[4]";
					toolTipIO.SetToolTip(ledBulbGPI4, Properties.Resources.GPI4_FieldBus);
					
					ledBulbGPI5.Visible = true;
					ledBulbGPI5.TextString = "GPI[5]";
					toolTipIO.SetToolTip(ledBulbGPI5, Properties.Resources.GPI5_FieldBus);

					ledBulbGPI6.Visible = true;
					ledBulbGPI6.TextString = "GPI[6]";
					toolTipIO.SetToolTip(ledBulbGPI6, Properties.Resources.GPI6_FieldBus);

					ledBulbGPI7.Visible = true;
					ledBulbGPI7.TextString = "GPI[7]";
					toolTipIO.SetToolTip(ledBulbGPI7, Properties.Resources.GPI7_FieldBus);

					// Inputs 8-15 live in flowLayoutPanel5 and are not handled here; the numbered
					// panel continues at 16.
					ledBulbGPI16.Visible = true;
					ledBulbGPI16.TextString = Properties.Resources.SELECT0;
					toolTipIO.SetToolTip(ledBulbGPI16, Properties.Resources.GPI16_FieldBus);
					

					ledBulbGPI17.Visible = true;
					ledBulbGPI17.TextString = Properties.Resources.SELECT1;
					toolTipIO.SetToolTip(ledBulbGPI17, Properties.Resources.GPI17_FieldBus);
					

					ledBulbGPI18.Visible = true;
					ledBulbGPI18.TextString = Properties.Resources.SELECT2;
					toolTipIO.SetToolTip(ledBulbGPI18, Properties.Resources.GPI18_FieldBus);
					

					ledBulbGPI19.Visible = true;
					ledBulbGPI19.TextString = Properties.Resources.SELECT3;
					toolTipIO.SetToolTip(ledBulbGPI19, Properties.Resources.GPI19_FieldBus);
					

					ledBulbGPI20.Visible = true;
					ledBulbGPI20.TextString = Properties.Resources.SELECT4;
					toolTipIO.SetToolTip(ledBulbGPI20, Properties.Resources.GPI20_FieldBus);
					

					ledBulbGPI21.Visible = true;
					ledBulbGPI21.TextString = Properties.Resources.SELECT5;
					toolTipIO.SetToolTip(ledBulbGPI21, Properties.Resources.GPI21_FieldBus);
					

					ledBulbGPI22.Visible = true;
					ledBulbGPI22.TextString = Properties.Resources.SELECT6;
					toolTipIO.SetToolTip(ledBulbGPI22, Properties.Resources.GPI22_FieldBus);
					

					ledBulbGPI23.Visible = true;
					ledBulbGPI23.TextString = Properties.Resources.SELECT7;
					toolTipIO.SetToolTip(ledBulbGPI23, Properties.Resources.GPI23_FieldBus);
					

					ledBulbGPI24.Visible = true;
					ledBulbGPI24.TextString = Properties.Resources.SELECT8;
					toolTipIO.SetToolTip(ledBulbGPI24, Properties.Resources.GPI24_FieldBus);

					ledBulbGPI25.Visible = true;
					ledBulbGPI25.TextString = "GPI[25]";
					toolTipIO.SetToolTip(ledBulbGPI25, Properties.Resources.GPI25_FieldBus);

					ledBulbGPI26.Visible = true;
					ledBulbGPI26.TextString = "GPI[26]";
					toolTipIO.SetToolTip(ledBulbGPI26, Properties.Resources.GPI26_FieldBus);

					ledBulbGPI27.Visible = true;
					ledBulbGPI27.TextString = "GPI[27]";
					toolTipIO.SetToolTip(ledBulbGPI27, Properties.Resources.GPI27_FieldBus);

					ledBulbGPI28.Visible = true;
					ledBulbGPI28.TextString = "GPI[28]";
					toolTipIO.SetToolTip(ledBulbGPI28, Properties.Resources.GPI28_FieldBus);

					ledBulbGPI29.Visible = true;
					ledBulbGPI29.TextString = "GPI[29]";
					toolTipIO.SetToolTip(ledBulbGPI29, Properties.Resources.GPI29_FieldBus);

					ledBulbGPI30.Visible = true;
					ledBulbGPI30.TextString = "GPI[30]";
					toolTipIO.SetToolTip(ledBulbGPI30, Properties.Resources.GPI30_FieldBus);

					ledBulbGPI31.Visible = true;
					ledBulbGPI31.TextString = "GPI[31]";
					toolTipIO.SetToolTip(ledBulbGPI31, Properties.Resources.GPI31_FieldBus);
					break;
				// The 24V board shows only output 1, input 0 (Strobe) and the select inputs 16-24.
				case InterfaceBoards._24V:
					toolTipIO.SetToolTip(ledBulbReady, Properties.Resources.Ready_24V);
					toolTipIO.SetToolTip(ledBulbError, Properties.Resources.Error_24V);
					toolTipIO.SetToolTip(ledBulbActive, Properties.Resources.Active_24V);

					ledBulbGPO1.Visible = true;
					ledBulbGPO1.TextString = "GPO[1]";
					toolTipIO.SetToolTip(ledBulbGPO1, Properties.Resources.GPO1_24V);
					
					ledBulbGPI0.Visible = true;
					ledBulbGPI0.TextString = Properties.Resources.Strobe;
					toolTipIO.SetToolTip(ledBulbGPI0, Properties.Resources.GPI0_24V);

					ledBulbGPI16.Visible = true;
					ledBulbGPI16.TextString = Properties.Resources.SELECT0;
					toolTipIO.SetToolTip(ledBulbGPI16, Properties.Resources.GPI16_24V);
					

					ledBulbGPI17.Visible = true;
					ledBulbGPI17.TextString = Properties.Resources.SELECT1;
					toolTipIO.SetToolTip(ledBulbGPI17, Properties.Resources.GPI17_24V);
					

					ledBulbGPI18.Visible = true;
					ledBulbGPI18.TextString = Properties.Resources.SELECT2;
					toolTipIO.SetToolTip(ledBulbGPI18, Properties.Resources.GPI18_24V);
					

					ledBulbGPI19.Visible = true;
					ledBulbGPI19.TextString = Properties.Resources.SELECT3;
					toolTipIO.SetToolTip(ledBulbGPI19, Properties.Resources.GPI19_24V);
					

					ledBulbGPI20.Visible = true;
					ledBulbGPI20.TextString = Properties.Resources.SELECT4;
					toolTipIO.SetToolTip(ledBulbGPI20, Properties.Resources.GPI20_24V);
					

					ledBulbGPI21.Visible = true;
					ledBulbGPI21.TextString = Properties.Resources.SELECT5;
					toolTipIO.SetToolTip(ledBulbGPI21, Properties.Resources.GPI21_24V);
					

					ledBulbGPI22.Visible = true;
					ledBulbGPI22.TextString = Properties.Resources.SELECT6;
					toolTipIO.SetToolTip(ledBulbGPI22, Properties.Resources.GPI22_24V);
					

					ledBulbGPI23.Visible = true;
					ledBulbGPI23.TextString = Properties.Resources.SELECT7;
					toolTipIO.SetToolTip(ledBulbGPI23, Properties.Resources.GPI23_24V);
					

					ledBulbGPI24.Visible = true;
					ledBulbGPI24.TextString = Properties.Resources.SELECT8;
					break;
				// The Extended I/O board shows outputs 0-3 and 16-24, inputs 0-7, and the select
				// inputs 16-24.
				case InterfaceBoards.ExtendedIO:
					toolTipIO.SetToolTip(ledBulbReady, Properties.Resources.Ready_ExtIO);
					toolTipIO.SetToolTip(ledBulbError, Properties.Resources.Error_ExtIO);
					toolTipIO.SetToolTip(ledBulbActive, Properties.Resources.Active_ExtIO);

					ledBulbGPO0.Visible = true;
					ledBulbGPO0.TextString = "GPO[0]";
					toolTipIO.SetToolTip(ledBulbGPO0, Properties.Resources.GPO0_ExtIO);

					ledBulbGPO1.Visible = true;
					ledBulbGPO1.TextString = "GPO[1]";
					toolTipIO.SetToolTip(ledBulbGPO1, Properties.Resources.GPO1_ExtIO);
					
					ledBulbGPO2.Visible = true;
					ledBulbGPO2.TextString = "GPO[2]";
					toolTipIO.SetToolTip(ledBulbGPO2, Properties.Resources.GPO2_ExtIO);

					ledBulbGPO3.Visible = true;
					ledBulbGPO3.TextString = "GPO[3]";
					toolTipIO.SetToolTip(ledBulbGPO3, Properties.Resources.GPO3_ExtIO);

					ledBulbGPO16.Visible = true;
					ledBulbGPO16.TextString = "GPO[16]";
					toolTipIO.SetToolTip(ledBulbGPO16, Properties.Resources.GPO16_ExtIO);

					ledBulbGPO17.Visible = true;
					ledBulbGPO17.TextString = "GPO[17]";
					toolTipIO.SetToolTip(ledBulbGPO17, Properties.Resources.GPO17_ExtIO);

					ledBulbGPO18.Visible = true;
					ledBulbGPO18.TextString = "GPO[18]";
					toolTipIO.SetToolTip(ledBulbGPO18, Properties.Resources.GPO18_ExtIO);

					ledBulbGPO19.Visible = true;
					ledBulbGPO19.TextString = "GPO[19]";
					toolTipIO.SetToolTip(ledBulbGPO19, Properties.Resources.GPO19_ExtIO);

					ledBulbGPO20.Visible = true;
					ledBulbGPO20.TextString = "GPO[20]";
					toolTipIO.SetToolTip(ledBulbGPO20, Properties.Resources.GPO20_ExtIO);

					ledBulbGPO21.Visible = true;
					ledBulbGPO21.TextString = "GPO[21]";
					toolTipIO.SetToolTip(ledBulbGPO21, Properties.Resources.GPO21_ExtIO);

					ledBulbGPO22.Visible = true;
					ledBulbGPO22.TextString = "GPO[22]";
					toolTipIO.SetToolTip(ledBulbGPO22, Properties.Resources.GPO22_ExtIO);

					ledBulbGPO23.Visible = true;
					ledBulbGPO23.TextString = "GPO[23]";
					toolTipIO.SetToolTip(ledBulbGPO23, Properties.Resources.GPO23_ExtIO);

					ledBulbGPO24.Visible = true;
					ledBulbGPO24.TextString = "GPO[24]";
					toolTipIO.SetToolTip(ledBulbGPO24, Properties.Resources.GPO24_ExtIO);
					
					ledBulbGPI0.Visible = true;
					ledBulbGPI0.TextString = Properties.Resources.Strobe;
					toolTipIO.SetToolTip(ledBulbGPI0, Properties.Resources.GPI0_ExtIO);
					
					ledBulbGPI1.Visible = true;
					ledBulbGPI1.TextString = "GPI[1]";
					toolTipIO.SetToolTip(ledBulbGPI1, Properties.Resources.GPI1_ExtIO);
					
					ledBulbGPI2.Visible = true;
					ledBulbGPI2.TextString = "GPI[2]";
					toolTipIO.SetToolTip(ledBulbGPI2, Properties.Resources.GPI2_ExtIO);
					
					ledBulbGPI3.Visible = true;
					ledBulbGPI3.TextString = "GPI[3]";
					toolTipIO.SetToolTip(ledBulbGPI3, Properties.Resources.GPI3_ExtIO);
					
					ledBulbGPI4.Visible = true;
					ledBulbGPI4.TextString = "GPI[4]";
					toolTipIO.SetToolTip(ledBulbGPI4, Properties.Resources.GPI4_ExtIO);
					
					ledBulbGPI5.Visible = true;
					ledBulbGPI5.TextString = "GPI[5]";
					toolTipIO.SetToolTip(ledBulbGPI5, Properties.Resources.GPI5_ExtIO);

					ledBulbGPI6.Visible = true;
					ledBulbGPI6.TextString = "GPI[6]";
					toolTipIO.SetToolTip(ledBulbGPI6, Properties.Resources.GPI6_ExtIO);

					ledBulbGPI7.Visible = true;
					ledBulbGPI7.TextString = "GPI[7]";
					toolTipIO.SetToolTip(ledBulbGPI7, Properties.Resources.GPI7_ExtIO);

					ledBulbGPI16.Visible = true;
					ledBulbGPI16.TextString = Properties.Resources.SELECT0;
					toolTipIO.SetToolTip(ledBulbGPI16, Properties.Resources.GPI16_ExtIO);
					

					ledBulbGPI17.Visible = true;
					ledBulbGPI17.TextString = Properties.Resources.SELECT1;
					toolTipIO.SetToolTip(ledBulbGPI17, Properties.Resources.GPI17_ExtIO);

					ledBulbGPI18.Visible = true;
					ledBulbGPI18.TextString = Properties.Resources.SELECT2;
					toolTipIO.SetToolTip(ledBulbGPI18, Properties.Resources.GPI18_ExtIO);

					ledBulbGPI19.Visible = true;
					ledBulbGPI19.TextString = Properties.Resources.SELECT3;
					toolTipIO.SetToolTip(ledBulbGPI19, Properties.Resources.GPI19_ExtIO);

					ledBulbGPI20.Visible = true;
					ledBulbGPI20.TextString = Properties.Resources.SELECT4;
					toolTipIO.SetToolTip(ledBulbGPI20, Properties.Resources.GPI20_ExtIO);

					ledBulbGPI21.Visible = true;
					ledBulbGPI21.TextString = Properties.Resources.SELECT5;
					toolTipIO.SetToolTip(ledBulbGPI21, Properties.Resources.GPI21_ExtIO);

					ledBulbGPI22.Visible = true;
					ledBulbGPI22.TextString = Properties.Resources.SELECT6;
					toolTipIO.SetToolTip(ledBulbGPI22, Properties.Resources.GPI22_ExtIO);

					ledBulbGPI23.Visible = true;
					ledBulbGPI23.TextString = Properties.Resources.SELECT7;
					toolTipIO.SetToolTip(ledBulbGPI23, Properties.Resources.GPI23_ExtIO);

					ledBulbGPI24.Visible = true;
					ledBulbGPI24.TextString = Properties.Resources.SELECT8;
					break;
				// The Motion board shows outputs 0-1 and inputs 0-1. Here input 0 keeps a plain
				// GPI[0] label instead of the Strobe text.
				case InterfaceBoards.Motion:
					toolTipIO.SetToolTip(ledBulbReady, Properties.Resources.Ready_Motion);
					toolTipIO.SetToolTip(ledBulbError, Properties.Resources.Error_Motion);
					toolTipIO.SetToolTip(ledBulbActive, Properties.Resources.Active_Motion);

					ledBulbGPO0.Visible = true;
					ledBulbGPO0.TextString = "GPO[0]";
					toolTipIO.SetToolTip(ledBulbGPO0, Properties.Resources.GPO0_Motion);
					
					ledBulbGPO1.Visible = true;
					ledBulbGPO1.TextString = "GPO[1]";
					toolTipIO.SetToolTip(ledBulbGPO1, Properties.Resources.GPO1_Motion);
					
					ledBulbGPI0.Visible = true;
					ledBulbGPI0.TextString = "GPI[0]";
					toolTipIO.SetToolTip(ledBulbGPI0, Properties.Resources.GPI0_Motion);
					
					ledBulbGPI1.Visible = true;
					ledBulbGPI1.TextString = "GPI[1]";
					toolTipIO.SetToolTip(ledBulbGPI1, Properties.Resources.GPI1_Motion);
					break;
			}

           
            // Runs after the board switch so that the tooltip comes from the new board. The
            // heartbeat bulb reuses the tooltip text of the output bit it mirrors; for example,
            // bit 2 on Extended I/O gives the GPO2_ExtIO text.
            if (heartbeatConfigInformation?.Enabled == true)
            {
                ledBulbHeartbeat.Visible = true;
                ledBulbHeartbeat.TextString = "HEARTBEAT";
                toolTipIO.SetToolTip(ledBulbHeartbeat, GetHeartbeatToolTip(heartbeatConfigInformation));
            }
            else
            {
                ledBulbHeartbeat.Visible = false;
            }

        }

        /// <summary>
        /// Looks up the tooltip text for the output bit named by the configuration, using the same
        /// resource per board as the output bulbs. Bits a board does not list, such as 12 on
        /// Fieldbus or 4 on Extended I/O, and any unlisted board, fall through to an empty string.
        /// The argument is dereferenced, so callers must pass a non-null value.
        /// </summary>
        private string GetHeartbeatToolTip(HeartbeatConfigInformation hci)
        {
            // The board is matched first, then the bit, because the same bit number maps to a
            // different resource on each board.
            switch (interfaceBoard)
            {
                case InterfaceBoards.None:
                case InterfaceBoards.Fieldbus:
                    switch (hci.OutputBit)
                    {
                        case 0:
                            return Properties.Resources.GPO0_FieldBus;
                        case 1:
                            return Properties.Resources.GPO1_FieldBus;
                        case 2:
                            return Properties.Resources.GPO2_FieldBus;
                        case 3:
                            return Properties.Resources.GPO3_FieldBus;
                        case 4:
                            return Properties.Resources.GPO4_FieldBus;
                        case 5:
                            return Properties.Resources.GPO5_FieldBus;
                        case 6:
                            return Properties.Resources.GPO6_FieldBus;
                        case 7:
                            return Properties.Resources.GPO7_FieldBus;
                        case 8:
                            return Properties.Resources.GPO8_FieldBus;
                        case 9:
                            return Properties.Resources.GPO9_FieldBus;
                        case 10:
                            return Properties.Resources.GPO10_FieldBus;
                        case 11:
                            return Properties.Resources.GPO11_FieldBus;
                        case 16:
                            return Properties.Resources.GPO16_FieldBus;
                        case 17:
                            return Properties.Resources.GPO17_FieldBus;
                        case 18:
                            return Properties.Resources.GPO18_FieldBus;
                        case 19:
                            return Properties.Resources.GPO19_FieldBus;
                        case 20:
                            return Properties.Resources.GPO20_FieldBus;
                        case 21:
                            return Properties.Resources.GPO21_FieldBus;
                        case 22:
                            return Properties.Resources.GPO22_FieldBus;
                        case 23:
                            return Properties.Resources.GPO23_FieldBus;
                        case 24:
                            return Properties.Resources.GPO24_FieldBus;
                        case 25:
                            return Properties.Resources.GPO25_FieldBus;
                        case 26:
                            return Properties.Resources.GPO26_FieldBus;
                        case 27:
                            return Properties.Resources.GPO27_FieldBus;
                        case 28:
                            return Properties.Resources.GPO28_FieldBus;
                        case 29:
                            return Properties.Resources.GPO29_FieldBus;
                        case 30:
                            return Properties.Resources.GPO30_FieldBus;
                        case 31:
                            return Properties.Resources.GPO31_FieldBus;

                    }
                    // An unmatched bit breaks out to the empty-string return below and does not
                    // try another board.
                    break;

                case InterfaceBoards.ExtendedIO:
                    switch (hci.OutputBit)
                    {
                        case 0:
                            return Properties.Resources.GPO0_ExtIO;
                        case 1:
                            return Properties.Resources.GPO1_ExtIO;
                        case 2:
                            return Properties.Resources.GPO2_ExtIO;
                        case 3:
                            return Properties.Resources.GPO3_ExtIO;
                        case 16:
                            return Properties.Resources.GPO16_ExtIO;
                        case 17:
                            return Properties.Resources.GPO17_ExtIO;
                        case 18:
                            return Properties.Resources.GPO18_ExtIO;
                        case 19:
                            return Properties.Resources.GPO19_ExtIO;
                        case 20:
                            return Properties.Resources.GPO20_ExtIO;
                        case 21:
                            return Properties.Resources.GPO21_ExtIO;
                        case 22:
                            return Properties.Resources.GPO22_ExtIO;
                        case 23:
                            return Properties.Resources.GPO23_ExtIO;
                        case 24:
                            return Properties.Resources.GPO24_ExtIO;

                    }
                    break;

                case InterfaceBoards.Motion:
                    switch (hci.OutputBit)
                    {
                        case 0:
                            return Properties.Resources.GPO0_Motion;
                        case 1:
                            return Properties.Resources.GPO1_Motion;

                    }
                    break;

                // The 24V board lists only output 1, matching the single output bulb it shows.
                case InterfaceBoards._24V:
                    switch (hci.OutputBit)
                    {
                        case 1:
                            return Properties.Resources.GPO1_24V;
                    }
                    break;

            }
            return string.Empty;
        }

        /// <summary>
        /// Reports whether the heartbeat bulb's current visibility or tooltip no longer matches the
        /// given configuration. A null configuration always counts as unchanged. The parameter
        /// shadows the field of the same name.
        /// </summary>
        private bool heartbeatConfigurationChanged(HeartbeatConfigInformation heartbeatConfigInformation)
        {
            if (heartbeatConfigInformation != null)
            {
                // Example: a hidden bulb with Enabled true returns true.
                if(ledBulbHeartbeat.Visible != heartbeatConfigInformation.Enabled)
                {
                    return true;
                }
                if(!new ToolTip().GetToolTip(ledBulbHeartbeat).Equals(GetHeartbeatToolTip(heartbeatConfigInformation)))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the output bit named by the configuration from a port C status. Unlike
        /// GetHeartbeatToolTip, it covers every bit 0-31 regardless of board, so the bulb can light
        /// for a bit that has an empty tooltip. Any other bit value, or a disabled or null
        /// configuration, returns false.
        /// </summary>
        private bool GetHeartbeatStatus(PortIOStatus io)
        {
            // The null-conditional comparison treats a null configuration the same as Enabled
            // false.
            if (heartbeatConfigInformation?.Enabled == true)
            {
                // Example: OutputBit 13 returns io.GPO13, the same bit the GUIDE-labelled bulb in
                // flowLayoutPanel1 shows.
                switch (heartbeatConfigInformation.OutputBit)
                {
                    case 0:
                        return io.GPO0;
                    case 1:
                        return io.GPO1;
                    case 2:
                        return io.GPO2;
                    case 3:
                        return io.GPO3;
                    case 4:
                        return io.GPO4;
                    case 5:
                        return io.GPO5;
                    case 6:
                        return io.GPO6;
                    case 7:
                        return io.GPO7;
                    case 8:
                        return io.GPO8;
                    case 9:
                        return io.GPO9;
                    case 10:
                        return io.GPO10;
                    case 11:
                        return io.GPO11;
                    
                    case 12:
                        return io.GPO12;
                    case 13:
                        return io.GPO13;
                    case 14:
                        return io.GPO14;
                    case 15:
                        return io.GPO15;
                    case 16:
                        return io.GPO16;
                    case 17:
                        return io.GPO17;
                    case 18:
                        return io.GPO18;
                    case 19:
                        return io.GPO19;
                    case 20:
                        return io.GPO20;
                    case 21:
                        return io.GPO21;
                    case 22:
                        return io.GPO22;
                    case 23:
                        return io.GPO23;
                    case 24:
                        return io.GPO24;
                    case 25:
                        return io.GPO25;
                    case 26:
                        return io.GPO26;
                    case 27:
                        return io.GPO27;
                    case 28:
                        return io.GPO28;
                    case 29:
                        return io.GPO29;
                    case 30:
                        return io.GPO30;
                    case 31:
                        return io.GPO31;
                }
            }
            return false;
        }

		/// <summary>
		/// components owns toolTipIO. The base call disposes the window itself.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Gives a bulb the common look. Color is set before ApplyResources, so a resource entry
		/// for the bulb's name can override it. On and TextString are set after ApplyResources and
		/// always win. Example: ledBulbError gets Color.Red and the text ERROR.
		/// </summary>
		private static void SetUpBulb(LEDBulb bulb, string name, Color color, string text, ComponentResourceManager resources)
		{
			bulb.AutSizedFont = false;
			bulb.BackColor = Color.Transparent;
			bulb.Color = color;
			bulb.DarkDarkColor = Color.FromArgb(0, 0, 0);
			resources.ApplyResources(bulb, name);
			bulb.Name = name;
			bulb.On = false;
			bulb.TextString = text;
		}

		/// <summary>
		/// Creates and lays out all controls. tableLayoutPanel1 stacks label5, the status panel and
		/// tableLayoutPanel2. tableLayoutPanel2 puts labels on even rows and bulb panels on odd
		/// rows: outputs 0-11/16-31, inputs 0-7/16-31, outputs 15-12, then inputs 15-8. Layout on
		/// every container is suspended until all children are added. UpdateInterfaceBoard later
		/// replaces the texts given here to bulbs in the two numbered panels. The window can float,
		/// dock on any side, or open as a document.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(SystemStatusIOWindow));
			toolTipIO = new ToolTip(components);
			tableLayoutPanel1 = new TableLayoutPanel();
			tableLayoutPanel2 = new TableLayoutPanel();
			flowLayoutPanel4 = new FlowLayoutPanel();
			ledBulbGPI0 = new LEDBulb();
			ledBulbGPI1 = new LEDBulb();
			ledBulbGPI2 = new LEDBulb();
			ledBulbGPI3 = new LEDBulb();
			ledBulbGPI4 = new LEDBulb();
			ledBulbGPI5 = new LEDBulb();
			ledBulbGPI6 = new LEDBulb();
			ledBulbGPI7 = new LEDBulb();
			ledBulbGPI16 = new LEDBulb();
			ledBulbGPI17 = new LEDBulb();
			ledBulbGPI18 = new LEDBulb();
			ledBulbGPI19 = new LEDBulb();
			ledBulbGPI20 = new LEDBulb();
			ledBulbGPI21 = new LEDBulb();
			ledBulbGPI22 = new LEDBulb();
			ledBulbGPI23 = new LEDBulb();
			ledBulbGPI24 = new LEDBulb();
			ledBulbGPI25 = new LEDBulb();
			ledBulbGPI26 = new LEDBulb();
			ledBulbGPI27 = new LEDBulb();
			ledBulbGPI28 = new LEDBulb();
			ledBulbGPI29 = new LEDBulb();
			ledBulbGPI30 = new LEDBulb();
			ledBulbGPI31 = new LEDBulb();
			flowLayoutPanel3 = new FlowLayoutPanel();
			ledBulbGPO0 = new LEDBulb();
			ledBulbGPO1 = new LEDBulb();
			ledBulbGPO2 = new LEDBulb();
			ledBulbGPO3 = new LEDBulb();
			ledBulbGPO4 = new LEDBulb();
			ledBulbGPO5 = new LEDBulb();
			ledBulbGPO6 = new LEDBulb();
			ledBulbGPO7 = new LEDBulb();
			ledBulbGPO8 = new LEDBulb();
			ledBulbGPO9 = new LEDBulb();
			ledBulbGPO10 = new LEDBulb();
			ledBulbGPO11 = new LEDBulb();
			ledBulbGPO17 = new LEDBulb();
			ledBulbGPO18 = new LEDBulb();
			ledBulbGPO19 = new LEDBulb();
			ledBulbGPO20 = new LEDBulb();
			ledBulbGPO21 = new LEDBulb();
			ledBulbGPO22 = new LEDBulb();
			ledBulbGPO23 = new LEDBulb();
			ledBulbGPO24 = new LEDBulb();
			ledBulbGPO25 = new LEDBulb();
			ledBulbGPO26 = new LEDBulb();
			ledBulbGPO27 = new LEDBulb();
			ledBulbGPO28 = new LEDBulb();
			ledBulbGPO29 = new LEDBulb();
			ledBulbGPO30 = new LEDBulb();
			ledBulbGPO31 = new LEDBulb();
			flowLayoutPanel1 = new FlowLayoutPanel();
			ledBulbGPO15 = new LEDBulb();
			ledBulbGPO14 = new LEDBulb();
			ledBulbGPO13 = new LEDBulb();
			ledBulbGPO12 = new LEDBulb();
			flowLayoutPanel5 = new FlowLayoutPanel();
			ledBulbGPI15 = new LEDBulb();
			ledBulbGPI14 = new LEDBulb();
			ledBulbGPI13 = new LEDBulb();
			ledBulbGPI12 = new LEDBulb();
			ledBulbGPI11 = new LEDBulb();
			ledBulbGPI8 = new LEDBulb();
			ledBulbGPI9 = new LEDBulb();
			ledBulbGPI10 = new LEDBulb();
			label1 = new Label();
			label2 = new Label();
			label3 = new Label();
			label4 = new Label();
			flowLayoutPanel2 = new FlowLayoutPanel();
			ledBulbReady = new LEDBulb();
			ledBulbError = new LEDBulb();
			ledBulbActive = new LEDBulb();
			ledBulbHeartbeat = new LEDBulb();
			label5 = new Label();
			ledBulbGPO16 = new LEDBulb();
			tableLayoutPanel1.SuspendLayout();
			tableLayoutPanel2.SuspendLayout();
			flowLayoutPanel4.SuspendLayout();
			flowLayoutPanel3.SuspendLayout();
			flowLayoutPanel1.SuspendLayout();
			flowLayoutPanel5.SuspendLayout();
			flowLayoutPanel2.SuspendLayout();
			SuspendLayout();

			toolTipIO.ShowAlways = true;

			tableLayoutPanel1.BackColor = Color.White;
			resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
			tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 2);
			tableLayoutPanel1.Controls.Add(flowLayoutPanel2, 0, 1);
			tableLayoutPanel1.Controls.Add(label5, 0, 0);
			tableLayoutPanel1.Name = "tableLayoutPanel1";

			tableLayoutPanel2.BackColor = Color.White;
			resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
			tableLayoutPanel2.Controls.Add(flowLayoutPanel4, 0, 3);
			tableLayoutPanel2.Controls.Add(flowLayoutPanel3, 0, 1);
			tableLayoutPanel2.Controls.Add(flowLayoutPanel1, 0, 5);
			tableLayoutPanel2.Controls.Add(flowLayoutPanel5, 0, 7);
			tableLayoutPanel2.Controls.Add(label1, 0, 0);
			tableLayoutPanel2.Controls.Add(label2, 0, 2);
			tableLayoutPanel2.Controls.Add(label3, 0, 4);
			tableLayoutPanel2.Controls.Add(label4, 0, 6);
			tableLayoutPanel2.Name = "tableLayoutPanel2";

			resources.ApplyResources(flowLayoutPanel4, "flowLayoutPanel4");
			flowLayoutPanel4.BackColor = Color.Azure;
			flowLayoutPanel4.Controls.AddRange(new Control[]
			{
				ledBulbGPI0, ledBulbGPI1, ledBulbGPI2, ledBulbGPI3, ledBulbGPI4, ledBulbGPI5, ledBulbGPI6, ledBulbGPI7,
				ledBulbGPI16, ledBulbGPI17, ledBulbGPI18, ledBulbGPI19, ledBulbGPI20, ledBulbGPI21, ledBulbGPI22, ledBulbGPI23,
				ledBulbGPI24, ledBulbGPI25, ledBulbGPI26, ledBulbGPI27, ledBulbGPI28, ledBulbGPI29, ledBulbGPI30, ledBulbGPI31
			});
			flowLayoutPanel4.Name = "flowLayoutPanel4";

			SetUpBulb(ledBulbGPI0, "ledBulbGPI0", Color.Gold, "GPIO[1]", resources);
			SetUpBulb(ledBulbGPI1, "ledBulbGPI1", Color.Gold, "GPIO[1]", resources);
			SetUpBulb(ledBulbGPI2, "ledBulbGPI2", Color.Gold, "GPIO[2]", resources);
			SetUpBulb(ledBulbGPI3, "ledBulbGPI3", Color.Gold, "GPIO[3]", resources);
			SetUpBulb(ledBulbGPI4, "ledBulbGPI4", Color.Gold, "GPI4", resources);
			SetUpBulb(ledBulbGPI5, "ledBulbGPI5", Color.Gold, "GPI5", resources);
			SetUpBulb(ledBulbGPI6, "ledBulbGPI6", Color.Gold, "GPI6", resources);
			SetUpBulb(ledBulbGPI7, "ledBulbGPI7", Color.Gold, "GPI7", resources);
			SetUpBulb(ledBulbGPI16, "ledBulbGPI16", Color.Gold, "GPI16", resources);
			SetUpBulb(ledBulbGPI17, "ledBulbGPI17", Color.Gold, "GPI17", resources);
			SetUpBulb(ledBulbGPI18, "ledBulbGPI18", Color.Gold, "GPI18", resources);
			SetUpBulb(ledBulbGPI19, "ledBulbGPI19", Color.Gold, "GPI19", resources);
			SetUpBulb(ledBulbGPI20, "ledBulbGPI20", Color.Gold, "GPI20", resources);
			SetUpBulb(ledBulbGPI21, "ledBulbGPI21", Color.Gold, "GPI21", resources);
			SetUpBulb(ledBulbGPI22, "ledBulbGPI22", Color.Gold, "GPI22", resources);
			SetUpBulb(ledBulbGPI23, "ledBulbGPI23", Color.Gold, "GPI23", resources);
			SetUpBulb(ledBulbGPI24, "ledBulbGPI24", Color.Gold, "GPI24", resources);
			SetUpBulb(ledBulbGPI25, "ledBulbGPI25", Color.Gold, "GPI25", resources);
			SetUpBulb(ledBulbGPI26, "ledBulbGPI26", Color.Gold, "GPI26", resources);
			SetUpBulb(ledBulbGPI27, "ledBulbGPI27", Color.Gold, "GPI27", resources);
			SetUpBulb(ledBulbGPI28, "ledBulbGPI28", Color.Gold, "GPI28", resources);
			SetUpBulb(ledBulbGPI29, "ledBulbGPI29", Color.Gold, "GPI29", resources);
			SetUpBulb(ledBulbGPI30, "ledBulbGPI30", Color.Gold, "GPI30", resources);
			SetUpBulb(ledBulbGPI31, "ledBulbGPI31", Color.Gold, "GPI31", resources);

			resources.ApplyResources(flowLayoutPanel3, "flowLayoutPanel3");
			flowLayoutPanel3.BackColor = Color.LightYellow;
			flowLayoutPanel3.Controls.AddRange(new Control[]
			{
				ledBulbGPO0, ledBulbGPO1, ledBulbGPO2, ledBulbGPO3, ledBulbGPO4, ledBulbGPO5, ledBulbGPO6, ledBulbGPO7,
				ledBulbGPO8, ledBulbGPO9, ledBulbGPO10, ledBulbGPO11, ledBulbGPO16, ledBulbGPO17, ledBulbGPO18, ledBulbGPO19,
				ledBulbGPO20, ledBulbGPO21, ledBulbGPO22, ledBulbGPO23, ledBulbGPO24, ledBulbGPO25, ledBulbGPO26, ledBulbGPO27,
				ledBulbGPO28, ledBulbGPO29, ledBulbGPO30, ledBulbGPO31
			});
			flowLayoutPanel3.Name = "flowLayoutPanel3";

			SetUpBulb(ledBulbGPO0, "ledBulbGPO0", Color.Gold, "GPIO[0]", resources);
			SetUpBulb(ledBulbGPO1, "ledBulbGPO1", Color.Gold, "GPIO[1]", resources);
			SetUpBulb(ledBulbGPO2, "ledBulbGPO2", Color.Gold, "GPIO[2]", resources);
			SetUpBulb(ledBulbGPO3, "ledBulbGPO3", Color.Gold, "GPIO[3]", resources);
			SetUpBulb(ledBulbGPO4, "ledBulbGPO4", Color.Gold, "GPO4", resources);
			SetUpBulb(ledBulbGPO5, "ledBulbGPO5", Color.Gold, "GPO5", resources);
			SetUpBulb(ledBulbGPO6, "ledBulbGPO6", Color.Gold, "GPO6", resources);
			SetUpBulb(ledBulbGPO7, "ledBulbGPO7", Color.Gold, "GPO7", resources);
			SetUpBulb(ledBulbGPO8, "ledBulbGPO8", Color.Gold, "GPO8", resources);
			SetUpBulb(ledBulbGPO9, "ledBulbGPO9", Color.Gold, "GPO9", resources);
			SetUpBulb(ledBulbGPO10, "ledBulbGPO10", Color.Gold, "GPO10", resources);
			SetUpBulb(ledBulbGPO11, "ledBulbGPO11", Color.Gold, "GPO11", resources);
			SetUpBulb(ledBulbGPO17, "ledBulbGPO17", Color.Gold, "GPO17", resources);
			SetUpBulb(ledBulbGPO18, "ledBulbGPO18", Color.Gold, "GPO18", resources);
			SetUpBulb(ledBulbGPO19, "ledBulbGPO19", Color.Gold, "GPO19", resources);
			SetUpBulb(ledBulbGPO20, "ledBulbGPO20", Color.Gold, "GPO20", resources);
			SetUpBulb(ledBulbGPO21, "ledBulbGPO21", Color.Gold, "GPO21", resources);
			SetUpBulb(ledBulbGPO22, "ledBulbGPO22", Color.Gold, "GPO22", resources);
			SetUpBulb(ledBulbGPO23, "ledBulbGPO23", Color.Gold, "GPO23", resources);
			SetUpBulb(ledBulbGPO24, "ledBulbGPO24", Color.Gold, "GPO24", resources);
			SetUpBulb(ledBulbGPO25, "ledBulbGPO25", Color.Gold, "GPO25", resources);
			SetUpBulb(ledBulbGPO26, "ledBulbGPO26", Color.Gold, "GPO26", resources);
			SetUpBulb(ledBulbGPO27, "ledBulbGPO27", Color.Gold, "GPO27", resources);
			SetUpBulb(ledBulbGPO28, "ledBulbGPO28", Color.Gold, "GPO28", resources);
			SetUpBulb(ledBulbGPO29, "ledBulbGPO29", Color.Gold, "GPO29", resources);
			SetUpBulb(ledBulbGPO30, "ledBulbGPO30", Color.Gold, "GPO30", resources);
			SetUpBulb(ledBulbGPO31, "ledBulbGPO31", Color.Gold, "GPO31", resources);

			resources.ApplyResources(flowLayoutPanel1, "flowLayoutPanel1");
			flowLayoutPanel1.BackColor = Color.LightYellow;
			flowLayoutPanel1.Controls.AddRange(new Control[] { ledBulbGPO15, ledBulbGPO14, ledBulbGPO13, ledBulbGPO12 });
			flowLayoutPanel1.Name = "flowLayoutPanel1";

			SetUpBulb(ledBulbGPO15, "ledBulbGPO15", Color.Gold, "FOC/GUI", resources);
			SetUpBulb(ledBulbGPO14, "ledBulbGPO14", Color.Gold, "FOCUS", resources);
			SetUpBulb(ledBulbGPO13, "ledBulbGPO13", Color.Gold, "GUIDE", resources);
			SetUpBulb(ledBulbGPO12, "ledBulbGPO12", Color.Gold, "LASER", resources);

			resources.ApplyResources(flowLayoutPanel5, "flowLayoutPanel5");
			flowLayoutPanel5.BackColor = Color.Azure;
			flowLayoutPanel5.Controls.AddRange(new Control[]
			{
				ledBulbGPI15, ledBulbGPI14, ledBulbGPI13, ledBulbGPI12, ledBulbGPI11, ledBulbGPI8, ledBulbGPI9, ledBulbGPI10
			});
			flowLayoutPanel5.Name = "flowLayoutPanel5";

			SetUpBulb(ledBulbGPI15, "ledBulbGPI15", Color.Gold, "TRAY", resources);
			SetUpBulb(ledBulbGPI14, "ledBulbGPI14", Color.Gold, "CAMERA", resources);
			SetUpBulb(ledBulbGPI13, "ledBulbGPI13", Color.Gold, "FOC AWAY", resources);
			SetUpBulb(ledBulbGPI12, "ledBulbGPI12", Color.Gold, "FOC HOME", resources);
			SetUpBulb(ledBulbGPI11, "ledBulbGPI11", Color.Gold, "AIRFLOW", resources);
			SetUpBulb(ledBulbGPI8, "ledBulbGPI8", Color.Gold, "GPI[8]", resources);
			SetUpBulb(ledBulbGPI9, "ledBulbGPI9", Color.Gold, "GPI[9]", resources);
			SetUpBulb(ledBulbGPI10, "ledBulbGPI10", Color.Gold, "GPI[10]", resources);

			label1.BackColor = Color.LightYellow;
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";

			label2.BackColor = Color.Azure;
			resources.ApplyResources(label2, "label2");
			label2.Name = "label2";

			label3.BackColor = Color.LightYellow;
			resources.ApplyResources(label3, "label3");
			label3.Name = "label3";

			label4.BackColor = Color.Azure;
			resources.ApplyResources(label4, "label4");
			label4.Name = "label4";

			resources.ApplyResources(flowLayoutPanel2, "flowLayoutPanel2");
			flowLayoutPanel2.BackColor = Color.Bisque;
			flowLayoutPanel2.Controls.AddRange(new Control[] { ledBulbReady, ledBulbError, ledBulbActive, ledBulbHeartbeat });
			flowLayoutPanel2.Name = "flowLayoutPanel2";

			SetUpBulb(ledBulbReady, "ledBulbReady", Color.Lime, "READY", resources);
			SetUpBulb(ledBulbError, "ledBulbError", Color.Red, "ERROR", resources);
			SetUpBulb(ledBulbActive, "ledBulbActive", Color.Lime, "ACTIVE", resources);
			SetUpBulb(ledBulbHeartbeat, "ledBulbHeartbeat", Color.Gold, "HEARTBEAT", resources);

			label5.BackColor = Color.Bisque;
			resources.ApplyResources(label5, "label5");
			label5.Name = "label5";

			SetUpBulb(ledBulbGPO16, "ledBulbGPO16", Color.Gold, "GPO16", resources);

			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.White;
			Controls.Add(tableLayoutPanel1);
			DockAreas = DockAreas.Float | DockAreas.DockLeft | DockAreas.DockRight | DockAreas.DockTop | DockAreas.DockBottom | DockAreas.Document;
			DoubleBuffered = true;
			Name = "SystemStatusIOWindow";
			TextChanged += new EventHandler(SystemStatusIOWindow_TextChanged);
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			tableLayoutPanel2.ResumeLayout(false);
			tableLayoutPanel2.PerformLayout();
			flowLayoutPanel4.ResumeLayout(false);
			flowLayoutPanel3.ResumeLayout(false);
			flowLayoutPanel1.ResumeLayout(false);
			flowLayoutPanel5.ResumeLayout(false);
			flowLayoutPanel2.ResumeLayout(false);
			ResumeLayout(false);
		}
    }
}
