/*
 * Holds a job step until the operator closes a modal window that shows Prompt; the action timeout
 * is passed to the window. Execute blocks on ShowDialog and then returns true however the window
 * was closed.
 */
using System;
using DaltaNix.Helpers;
using System.Windows.Forms;

namespace DaltaNix.Welding
{
    [Serializable]
    [DisplayNameLocalized(typeof(Resources), "UserAction", false)]
    public class UserAction : WeldAction
    {
        /* Class variables/fields */
        [DisplayNameLocalized(typeof(Resources), "Prompt", false)]
        [DescriptionLocalized(typeof(Resources), "PromptDescription")]
        public string Prompt { get; set; }

        [NonSerialized]
        private UserActionForm messageForm;

        public UserAction()
        {
            Prompt = "prompt...";
        }

        public override bool Execute()
        {
            base.Execute();
            Globals.SequenceData.WeldIndeterminateStartTime = true;
            messageForm = new UserActionForm(ActionTimeOut);
            messageForm.Prompt = Prompt;

            // If we do not force this form to be top most it will be hidden behind some windows such as the
            // full screen TouchControlPanel.
            messageForm.TopMost = true;
            messageForm.ShowDialog();
            messageForm.Dispose();
            return true;
        }

        public override void AbortOperation()
        {
            abortFlag = true;
            
            if (messageForm != null && messageForm.IsHandleCreated)
            {
                // The abort can arrive from another thread, such as the timeout timer's, so
                // disposal is run on the form's own thread. Disposing the window ends ShowDialog
                // and lets Execute continue.
                messageForm.Invoke((MethodInvoker)delegate
                {
                    messageForm.Dispose();
                }
                );
            }
        }
    }
}
