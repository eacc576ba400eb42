// Stand-in for the maker's scan controller emulator configuration library (SCEmuConfig): the logger
// interface the program implements and the configuration dialog it opens. The emulator is a
// program that is not on this machine, so the dialog only says so.
using System.Windows.Forms;

namespace SCEmuConfig.Interfaces
{
    /// <summary>
    /// Receives the messages of the emulator configuration.
    /// </summary>
    public interface IEmulatorConfigurationLogger
    {
        void LogMsgEmulatorConfiguration(string msg);

        void LogMsgEmulatorConfiguration(string msg, bool isMessageExceptional);
    }
}

namespace SCEmuConfig.UIControls
{
    using SCEmuConfig.Interfaces;

    public class DialogConfigureEmulator : Form
    {
        public DialogConfigureEmulator(IEmulatorConfigurationLogger logger, Control scanControllers, bool isConfigurationAllowed)
        {
            Text = "Configure Emulator";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(new Label { Text = "No scan controller emulator is installed on this computer.", Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter });
            Controls.Add(ok);
            AcceptButton = ok;
            logger?.LogMsgEmulatorConfiguration(Text + ": no emulator installed.");
        }
    }
}
