/*
 * Opens a serial port from ComPortSettings for a single run, sends an optional Command, and polls
 * every 100 ms until the text collected from the port contains ReceiveString or the action is
 * aborted. It then sends an optional ReturnCommand unless aborted, and a finally block closes the
 * port even if a step throws. The DataReceived handler appends incoming text to buffer, and the
 * polling loop reads it.
 */
#region

using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.IO.Ports;
using System.Threading;
using DaltaNix.Helpers;

#endregion

namespace DaltaNix.Welding
{
    [Serializable]
    [DisplayNameLocalized(typeof(Resources), "SerialPortAction")]
    public class SerialPortAction : WeldAction
    {
        [DisplayNameLocalized(typeof(Resources), "ComPortSettings")]
        [DescriptionLocalized(typeof(Resources), "ComPortSettingsDescription")]
        public ComPortSettings ComPortSettings { get; set; }

        [DisplayNameLocalized(typeof(Resources), "Command")]
        [DescriptionLocalized(typeof(Resources), "CommandDescription")]
        [Editor(typeof(MultilineStringEditor), typeof(UITypeEditor))]
        public string Command { get; set; }

        [DisplayNameLocalized(typeof(Resources), "ReceiveString")]
        [DescriptionLocalized(typeof(Resources), "ReceiveStringDescription")]
        [Editor(typeof(MultilineStringEditor), typeof(UITypeEditor))]
        public string ReceiveString { get; set; }

        [DisplayNameLocalized(typeof(Resources), "ReturnCommand")]
        [DescriptionLocalized(typeof(Resources), "ReturnCommandDescription")]
        [Editor(typeof(MultilineStringEditor), typeof(UITypeEditor))]
        public string ReturnCommand { get; set; }

        /// <summary>
        /// Created anew in every Execute and not part of the serialized action.
        /// </summary>
        [NonSerialized] private SerialPort serialPort;

        /// <summary>
        /// Holds all text received during one Execute; it is reset before Command is sent.
        /// </summary>
        [NonSerialized] private string buffer = "";

        public SerialPortAction()
        {
            // Gives a new action default settings so that Execute always has settings to read.
            ComPortSettings = new ComPortSettings();
        }

        public override bool Execute()
        {
            base.Execute();
            serialPort = new SerialPort(ComPortSettings.PortName.ToString(), (int)ComPortSettings.BaudRate,
                ComPortSettings.Parity, (int)ComPortSettings.DataBits, (StopBits)ComPortSettings.StopBits);
            // Open is outside the try, so if opening fails the finally block does not run and the
            // exception leaves Execute.
            serialPort.Open();
            try
            {
            serialPort.DiscardOutBuffer();
            serialPort.DiscardInBuffer();
            // Stale data in both buffers is discarded before the handler is attached, so only
            // replies to this Command are collected.
            // The buffer is cleared before Command is sent, so a reply that arrives at once is
            // kept for the check.
            buffer = "";
            serialPort.DataReceived += SerialPort_DataReceived;

            if (!string.IsNullOrEmpty(Command))
            {
                serialPort.Write(Command);
            }

            // An empty ReceiveString skips the wait entirely; otherwise the loop has no timeout
            // and ends only on a match or an abort.
            if (!string.IsNullOrEmpty(ReceiveString))
            {
                do
                {
                    // The abort flag is checked before the buffer, so an abort ends the loop
                    // within one 100 ms sleep.
                    if (abortFlag) break;
                    if (buffer.Contains(ReceiveString)) break;
                    Thread.Sleep(100);
                } while (true);
            }

            if (!string.IsNullOrEmpty(ReturnCommand) && !abortFlag)
            {
                serialPort.Write(ReturnCommand);
            }

            }
            finally
            {
            serialPort.Close();
            }

            // Returns true even when the wait was ended by an abort.
            return true;
        }

        private void SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Appends whatever text has arrived, with no delimiter handling; Execute decides
            // whether the collected text contains ReceiveString.
            buffer += serialPort.ReadExisting();
        }

        public override void AbortOperation()
        {
            // Only raises the flag; the polling loop in Execute sees it and skips ReturnCommand.
            abortFlag = true;
        }
    }
}
