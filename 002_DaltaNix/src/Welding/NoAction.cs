/*
 * Does nothing as a job step beyond the base step setup and always returns true; aborting it only
 * sets the abort flag.
 */
using System;
using DaltaNix.Helpers;

namespace DaltaNix.Welding
{
    [Serializable]
    [DisplayNameLocalized(typeof(Resources), "NoAction", false)]
    public class NoAction : WeldAction
    {
        public NoAction()
            :base()
        { }

        public override bool Execute()
        {
            base.Execute();
            return true;
        }

        public override void AbortOperation()
        {
            abortFlag = true;
        }
    }
}
