/*
 * Reads the laser status record and copies its status code and message into two registers chosen
 * by index. Execute completes in one synchronous call and does not wait for any event.
 */
using DaltaNix.Helpers;
using DaltaNix.Helpers.UITypeEditors;
using static ScanPackHelper.ScanPackLib;
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace DaltaNix.Welding.Actions
{
    [Serializable]
    public class LoadRegisterFromLaserStatus : LoadRegisterFromMethod
    {
        #region Laser Status Code.
        /// <summary>
        /// This is the index into MainForm.Variables that receives the numeric status as text, and
        /// it defaults to 0.
        /// </summary>
        [TypeConverter(typeof(VariablesConverter))]
        [Editor(typeof(VariablesEditor), typeof(UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), "LoadRegisterFromLaserStatus_CodeRegisterDescription")]
        [DisplayNameLocalized(typeof(Resources), "LoadRegisterFromLaserStatus_CodeRegister")]
        public int CodeRegisterRegVar { get; set; }

        /// <summary>
        /// This is hidden from the property grid. Execute uses only the index property, not this
        /// enum.
        /// </summary>
        [Browsable(false)]
        public RegisterVariables CodeRegister { get; set; }


        #endregion

        #region Laser Status Message.
        [TypeConverter(typeof(VariablesConverter))]
        [Editor(typeof(VariablesEditor), typeof(UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), "LoadRegisterFromLaserStatus_MessageRegisterDescription")]
        [DisplayNameLocalized(typeof(Resources), "LoadRegisterFromLaserStatus_MessageRegister")]
        public int MessageRegisterRegVar { get; set; }

        [Browsable(false)]
        public RegisterVariables MessageRegister { get; set; }

        #endregion

        private bool actionResult = true;

        public LoadRegisterFromLaserStatus(LoadRegisterAction parent) : base(parent)
        {
            // The defaults pair each enum value with the index one below it: Variable_1 with 0 and
            // Variable_2 with 1.
            CodeRegister = RegisterVariables.Variable_1;
            MessageRegister = RegisterVariables.Variable_2;

            CodeRegisterRegVar = 0;
            MessageRegisterRegVar = 1;
        }

        public override bool Execute()
        {
            base.Execute();
            // The record is passed by ref so that GetLaserStatus can fill in the caller's
            // instance.
            Laser_Status_Record laserstatus = new Laser_Status_Record();
            ScanPack.GetLaserStatus(ref laserstatus);
            // Status is stored through ToString, while Message is stored as the string it already
            // is.
            MainForm.Variables[CodeRegisterRegVar].Value = laserstatus.Status.ToString();
            MainForm.Variables[MessageRegisterRegVar].Value = laserstatus.Message;
            return actionResult;
        }

        /// <summary>
        /// Marks the result failed and sets the inherited abort flag. The status read in Execute is
        /// not interrupted by this.
        /// </summary>
        public override void AbortOperation()
        {
            actionResult = false;
            waitCompleteEvent.Set();
            abortFlag = true;
        }
    }
}
