/*
 * Sends an optional Command through the shared TcpServer instance, blocks the calling thread until
 * a received message contains ReceiveString or the action is aborted, then sends an optional
 * ReturnCommand unless aborted. Both the data handler and AbortOperation release the wait by
 * signalling commandReceivedEvent, which Execute creates anew on each run.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Threading;
using DaltaNix.Helpers;

#endregion Using directives

namespace DaltaNix.Welding
{
    [Serializable]
    [DisplayNameLocalized(typeof(Resources), "EthernetAction")]
    public class EthernetAction : WeldAction
    {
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
        /// Taken from TcpServer.GetInstance on every Execute and not part of the serialized action.
        /// </summary>
        [NonSerialized] private TcpServer tcpServer;

        /// <summary>
        /// Created in Execute, so AbortOperation checks for null in case it runs before any
        /// Execute.
        /// </summary>
        [NonSerialized] private AutoResetEvent commandReceivedEvent;


        public EthernetAction()
        {
        }

        public override bool Execute()
        {
            base.Execute();
            Globals.SequenceData.WeldIndeterminateStartTime = true;
            commandReceivedEvent = new AutoResetEvent(false);
            commandReceivedEvent.Reset();
            tcpServer = TcpServer.GetInstance();
            // The handler is attached before Command is written, so a reply that arrives at once
            // still signals the wait.
            tcpServer.TcpServerDataReceivedEvent += TcpServer_DataReceivedEvent;
            if (!string.IsNullOrEmpty(Command))
            {
                tcpServer.Write(Command);
            }

            // There is no timeout: only a matching message or AbortOperation ends this wait.
            commandReceivedEvent.WaitOne();
            if (!string.IsNullOrEmpty(ReturnCommand) && !abortFlag)
            {
                tcpServer.Write(ReturnCommand);
            }

            // Detached so that later messages on the shared server no longer signal this action's
            // event.
            tcpServer.TcpServerDataReceivedEvent -= TcpServer_DataReceivedEvent;

            // Returns true even when the wait was ended by an abort.
            return true;
        }

        private void TcpServer_DataReceivedEvent(object t, string u, string s)
        {
            // If ReceiveString is empty, Contains("") is true and any incoming message ends the
            // wait. A null ReceiveString is treated as empty.
            if (u.Contains(ReceiveString ?? string.Empty))
            {
                commandReceivedEvent.Set();
            }
        }

        public override void AbortOperation()
        {
            abortFlag = true;
            if (commandReceivedEvent != null)
            {
                commandReceivedEvent.Set();
            }
        }
    }
}
