/*
 * Holds two plain data carriers and three WeldAction subclasses that drive the ScanPack hardware.
 * InstantDataAction sets or clears port C or F bits. StageMotionAction optionally homes stage axes
 * and then moves the stage. ParkAtAction parks at a fixed point or at coordinates read from
 * register variables. Each Execute first calls base.Execute and returns true at once while
 * Helpers.Globals.SequenceData.LDDRecordingDryRunEnabled is set, so no hardware call is made
 * during a dry run. Each AbortOperation calls the base method and then sets
 * scanPack.AbortOperation. The attributes on the public properties control how the property grid
 * names, describes, converts and edits each value.
 */
using devDept.Geometry;
using DaltaNix.Helpers;

using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace DaltaNix.Welding
{
    #region CLASS - Group data backup

    /// <summary>
    /// Pairs a group id with the group's Guid parsed from text.
    /// </summary>
    class GroupDataBackupInformation
    {
        internal int GroupId { get; set; }
        internal Guid GroupGuid { get; set; }

        internal GroupDataBackupInformation(int groupId, string groupGuid)
        {
            GroupId = groupId;
            // Guid.Parse throws on null or malformed text, so construction fails for such input.
            GroupGuid = Guid.Parse(groupGuid);
        }
    }
    #endregion

    #region CLASS - Helper class to pass the necessary parameters in the vision backround worker task
    /// <summary>
    /// Helper class
    /// </summary>
    public class VisionDetectionParams
    {
        /// <summary>
        /// Fields only, with no logic. Callers fill in the fields they need before handing the
        /// object on.
        /// </summary>
        public Shapes.PointAlignmentObject PointAlignmentObject;
        public Point3D Location;
        public Shapes.PointsAlignmentShape PointsAlignmentShape;
        public System.Drawing.Bitmap Bitmap;
        public bool Test;

        public VisionDetectionParams()
        {
        }
    }
    #endregion

    #region CLASS - Instant action
    /// <summary>
    /// The Instant Data Move action.
    /// </summary>
    [Serializable]
    [DisplayNameLocalized(typeof(Properties.Resources), "InstantDataAction")]
    public class InstantDataAction : WeldAction
    {
        /// <summary>
        /// Backing field, so that the setter of FunctionCall can also reset FunctionParameter.
        /// </summary>
        private Helpers.InstantDataActionMethods functionCall;

        [TypeConverter(typeof(Helpers.EnumDataConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "FunctionCallDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "FunctionCall")]
        public Helpers.InstantDataActionMethods FunctionCall
        {
            get => functionCall;
            // Each assignment of a port method replaces FunctionParameter with a new object of
            // that port's type. Switching from SetPortC to ClearPortC therefore also drops the
            // mask entered before. Methods not listed leave FunctionParameter unchanged.
            set
            {
                functionCall = value;

                switch (functionCall)
                {
                    case Helpers.InstantDataActionMethods.SetPortC:
                        FunctionParameter = new ScanPackAction.PortCParameter();
                        break;
                    case Helpers.InstantDataActionMethods.ClearPortC:
                        FunctionParameter = new ScanPackAction.PortCParameter();
                        break;
                    case Helpers.InstantDataActionMethods.SetPortF:
                        FunctionParameter = new ScanPackAction.PortFParameter();
                        break;
                    case Helpers.InstantDataActionMethods.ClearPortF:
                        FunctionParameter = new ScanPackAction.PortFParameter();
                        break;
                }
            }
        }

        /// <summary>
        /// Execute casts this to the port type that matches FunctionCall. The setter of
        /// FunctionCall keeps the two in line.
        /// </summary>
        [DescriptionLocalized(typeof(Properties.Resources), "FunctionParameterDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "FunctionParameter")]
        [TypeConverter(typeof(Helpers.FunctionParameterDataConverter))]
        public ScanPackAction.FunctionParameterBase FunctionParameter { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public InstantDataAction()
        {
            // Goes through the setter, so a new action starts with a port C parameter rather than
            // a null one.
            FunctionCall = Helpers.InstantDataActionMethods.SetPortC;
        }

        /// <summary>
        /// Execute
        /// </summary>
        public override bool Execute()
        {
            base.Execute();

            if (Helpers.Globals.SequenceData.LDDRecordingDryRunEnabled)
            {
                return true;
            }

            // Starts as OK, so a FunctionCall not covered by the switch sends nothing and reports
            // success.
            ScanPackHelper.SPK_RC resultCode = ScanPackHelper.SPK_RC.OK;
            switch (FunctionCall)
            {
                case Helpers.InstantDataActionMethods.SetPortC:
                    resultCode = scanPack.SetPortCMessage(((ScanPackAction.PortCParameter)FunctionParameter).Mask);
                    break;
                case Helpers.InstantDataActionMethods.ClearPortC:
                    resultCode = scanPack.ClearPortCMessage(((ScanPackAction.PortCParameter)FunctionParameter).Mask);
                    break;
                case Helpers.InstantDataActionMethods.SetPortF:
                    resultCode = scanPack.SetPortFMessage(((ScanPackAction.PortFParameter)FunctionParameter).Mask);
                    break;
                case Helpers.InstantDataActionMethods.ClearPortF:
                    resultCode = scanPack.ClearPortFMessage(((ScanPackAction.PortFParameter)FunctionParameter).Mask);
                    break;
            }

            // A ScanPack error code is turned into a message through ScanPackFailedMessage, and
            // the action then fails.
            if (resultCode != ScanPackHelper.SPK_RC.OK)
            {
                FireWeldActionErrorMessage(scanPack.ScanPackFailedMessage(resultCode));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Abort operation
        /// </summary>
        public override void AbortOperation()
        {
            base.AbortOperation();
            // The flag on the shared scanPack is raised after the base abort.
            scanPack.AbortOperation = true;
        }
    }
    #endregion

    #region CLASS - Stage motion action
    /// <summary>
    /// The Stage Motion Action.
    /// </summary>
    [Serializable]
    [DisplayNameLocalized(typeof(Properties.Resources), "StageMotionAction")]
    public class StageMotionAction : WeldAction
    {

        [Editor(typeof(Helpers.UITypeEditors.VectorOrPointEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(Helpers.Point3DTypeConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "MoveToStageMotionActionDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "MoveToStageMotionAction")]
        public Point3D MoveTo { get; set; }

        [DescriptionLocalized(typeof(Properties.Resources), "HomeXStageMotionActionDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "HomeXStageMotionAction")]
        public bool HomeX { get; set; }

        [DescriptionLocalized(typeof(Properties.Resources), "HomeYStageMotionActionDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "HomeYStageMotionAction")]
        public bool HomeY { get; set; }

        [DescriptionLocalized(typeof(Properties.Resources), "HomeZStageMotionActionDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "HomeZStageMotionAction")]
        public bool HomeZ { get; set; }

        /// <summary>
        /// Always true for this action.
        /// </summary>
        public override bool ContributesStoredJobsOutput
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public StageMotionAction()
        {
            // A new action moves to the origin unless MoveTo is changed.
            MoveTo = Point3D.Origin;
        }

        /// <summary>
        /// Execute
        /// </summary>
        /// <returns></returns>
        public override bool Execute()
        {
            base.Execute();

            // Set before the dry-run check, so it changes even when nothing is sent to the
            // hardware.
            Helpers.Globals.SequenceData.WeldIndeterminateStartTime = true;

            if (Helpers.Globals.SequenceData.LDDRecordingDryRunEnabled)
            {
                return true;
            }

            //Home
            uint axisBitMask = 0;

            if (HomeX)
            {
                axisBitMask |= (1 << 0);
            }

            if (HomeY)
            {
                axisBitMask |= (1 << 1);
            }

            if (HomeZ)
            {
                axisBitMask |= (1 << 2);
            }

            // With no axis selected, homing is skipped and only the move below runs.
            if (axisBitMask != 0)
            {
                // An InitStage failure returns false without firing an error message.
                if (scanPack.InitStage(axisBitMask) != ScanPackHelper.SPK_RC.OK)
                {
                    return false;
                }

                // The axis bits are shifted into the top byte for the wait event. For example, 5
                // becomes 0x05000000.
                scanPack.SetWaitOnEvent(axisBitMask << 24);
                scanPack.Wait(0);
            }

            //Move
            ScanPackHelper.Point_3d_type temp = new ScanPackHelper.Point_3d_type();
            // Each coordinate is narrowed from double to float for the ScanPack point type.
            temp.x = (float)MoveTo.X;
            temp.y = (float)MoveTo.Y;
            temp.z = (float)MoveTo.Z;
            ScanPackHelper.SPK_RC resultCode = scanPack.MoveStageStreaming(ref temp);

            // Only a failed move raises an error message here.
            if (resultCode != ScanPackHelper.SPK_RC.OK)
            {
                FireWeldActionErrorMessage(scanPack.ScanPackFailedMessage(resultCode));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Abort operation
        /// </summary>
        public override void AbortOperation()
        {
            base.AbortOperation();
            scanPack.AbortOperation = true;
        }
    }
    #endregion

    #region CLASS - Park At Action
    /// <summary>
    /// The ScanPack Park At Action.
    /// </summary>
    [Serializable]
    [DisplayNameLocalized(typeof(Properties.Resources), "ParkAtAction")]
    public class ParkAtAction : WeldAction
    {
        /// <summary>
        /// Chooses between the fixed ParkAt point and three values read from register variables.
        /// </summary>
        [TypeConverter(typeof(Helpers.LocalizedBooleanConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "UsingVariablesDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "UsingVariables")]
        public bool UsingVariables { get; set; }

        [Editor(typeof(Helpers.UITypeEditors.VectorOrPointEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(Helpers.Point3DTypeConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "ParkAtParkAtActionDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "ParkAtParkAtAction")]
        public Point3D ParkAt { get; set; }

        /// <summary>
        /// Index into MainForm.Variables for the X coordinate. The Y and Z properties below do the
        /// same for their axes.
        /// </summary>
        [TypeConverter(typeof(Helpers.VariablesConverter))]
        [Editor(typeof(Helpers.UITypeEditors.VariablesEditor), typeof(UITypeEditor))]
        [DescriptionLocalized(typeof(Properties.Resources), "ParkAtXRegisterDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "ParkAtXRegister")]
        public int ParkAtXRegisterRegVar { get; set; }

        /// <summary>
        /// Hidden from the grid. Execute does not read it.
        /// </summary>
        [Browsable(false)]
        public Helpers.RegisterVariables ParkAtXRegister { get; set; }

        [TypeConverter(typeof(Helpers.VariablesConverter))]
        [Editor(typeof(Helpers.UITypeEditors.VariablesEditor), typeof(UITypeEditor))]
        [DescriptionLocalized(typeof(Properties.Resources), "ParkAtYRegisterDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "ParkAtYRegister")]
        public int ParkAtYRegisterRegVar { get; set; }

        [Browsable(false)]
        public Helpers.RegisterVariables ParkAtYRegister { get; set; }

        [TypeConverter(typeof(Helpers.VariablesConverter))]
        [Editor(typeof(Helpers.UITypeEditors.VariablesEditor), typeof(UITypeEditor))]
        [DescriptionLocalized(typeof(Properties.Resources), "ParkAtZRegisterDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "ParkAtZRegister")]
        public int ParkAtZRegisterRegVar { get; set; }

        [Browsable(false)]
        public Helpers.RegisterVariables ParkAtZRegister { get; set; }

        /// <summary>
        /// Always true for this action.
        /// </summary>
        public override bool ContributesStoredJobsOutput
        {
            get
            {
                return true;
            }
        }

        public ParkAtAction()
        {
            UsingVariables = false;
            ParkAt = Point3D.Origin;
            // The enum defaults and the index defaults 0, 1 and 2 are set to match, but Execute
            // reads only the indices.
            ParkAtXRegister = Helpers.RegisterVariables.Variable_1;
            ParkAtYRegister = Helpers.RegisterVariables.Variable_2;
            ParkAtZRegister = Helpers.RegisterVariables.Variable_3;
            ParkAtXRegisterRegVar = 0;
            ParkAtYRegisterRegVar = 1;
            ParkAtZRegisterRegVar = 2;
        }

        /// <summary>
        /// Execute
        /// </summary>
        /// <returns></returns>
        public override bool Execute()
        {
            base.Execute();

            // Set before the dry-run check, as in StageMotionAction.
            Helpers.Globals.SequenceData.WeldIndeterminateStartTime = true;

            if (Helpers.Globals.SequenceData.LDDRecordingDryRunEnabled)
            {
                return true;
            }

            ScanPackHelper.SPK_RC resultCode = ScanPackHelper.SPK_RC.OK;
            if (!UsingVariables)
                resultCode = (scanPack.ParkAt(ParkAt) ? ScanPackHelper.SPK_RC.OK : ScanPackHelper.SPK_RC.ERROR);
            else
            {
                double parkAtXRegisterValue = 0;
                // Parses the register text with the current culture. On failure the value is 0,
                // but it is never used, because allOk stops the park.
                bool state = Double.TryParse(MainForm.Variables[ParkAtXRegisterRegVar].Value, out parkAtXRegisterValue);
                bool allOk = state;

                // The fieldbus status is set from each single result at first and then from the
                // running allOk. After all three parses, it is set if any register failed and
                // cleared only when all three parsed. For example, if X fails and Y parses, the
                // status stays set after Y.
                ExternalControl.Fieldbus.FieldbusStatus.FieldbusStatusController.Instance.SetStatusState(ExternalControl.Fieldbus.FieldbusStatus.FieldbusStatusCodes.InvalidDataInDaltaNixRegister, !state);
                if (!state)
                {
                    Actions.LoadRegisterAction.OnLogEvent(null, new ThreeDScanning.LogEventArgs(String.Format(Properties.Resources.InvalidRegisterValue, ParkAtXRegisterRegVar), ThreeDScanning.EventsMsgType.Error));
                }

                // All three registers are parsed before returning, so each bad register is logged
                // with its index.
                double parkAtYRegisterValue = 0;
                state = Double.TryParse(MainForm.Variables[ParkAtYRegisterRegVar].Value, out parkAtYRegisterValue);
                allOk &= state;

                ExternalControl.Fieldbus.FieldbusStatus.FieldbusStatusController.Instance.SetStatusState(ExternalControl.Fieldbus.FieldbusStatus.FieldbusStatusCodes.InvalidDataInDaltaNixRegister, !allOk);
                if (!state)
                {
                    Actions.LoadRegisterAction.OnLogEvent(null, new ThreeDScanning.LogEventArgs(String.Format(Properties.Resources.InvalidRegisterValue, ParkAtYRegisterRegVar), ThreeDScanning.EventsMsgType.Error));
                }

                double parkAtZRegisterValue = 0;
                state = Double.TryParse(MainForm.Variables[ParkAtZRegisterRegVar].Value, out parkAtZRegisterValue);
                allOk &= state;

                ExternalControl.Fieldbus.FieldbusStatus.FieldbusStatusController.Instance.SetStatusState(ExternalControl.Fieldbus.FieldbusStatus.FieldbusStatusCodes.InvalidDataInDaltaNixRegister, !allOk);
                if (!state)
                {
                    Actions.LoadRegisterAction.OnLogEvent(null, new ThreeDScanning.LogEventArgs(String.Format(Properties.Resources.InvalidRegisterValue, ParkAtZRegisterRegVar), ThreeDScanning.EventsMsgType.Error));
                }

                // Invalid registers end the action with false. Only the log entries and the
                // fieldbus status report it, and no error message is fired.
                if (!allOk)
                    return false;

                // Parks at the three parsed values taken as X, Y and Z.
                resultCode = (scanPack.ParkAt(new Point3D(parkAtXRegisterValue, parkAtYRegisterValue, parkAtZRegisterValue)) ? ScanPackHelper.SPK_RC.OK : ScanPackHelper.SPK_RC.ERROR);
            }

            if (resultCode != ScanPackHelper.SPK_RC.OK)
            {
                FireWeldActionErrorMessage(scanPack.ScanPackFailedMessage(resultCode));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Abort operation
        /// </summary>
        public override void AbortOperation()
        {
            base.AbortOperation();
            // Raises the abort flag on the shared scanPack after the base abort.
            scanPack.AbortOperation = true;
        }
    }
    #endregion
}
