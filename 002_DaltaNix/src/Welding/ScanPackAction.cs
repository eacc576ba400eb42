/*
 * Runs one ScanPack controller operation as a weld-sequence step. FunctionCall selects the
 * operation, and its setter replaces FunctionParameter with a fresh object of the matching nested
 * parameter type. Execute casts FunctionParameter back to that type, reads its values, calls the
 * matching scanPack method and turns a non-OK return code into a weld-action error message and a
 * false result. In dry-run recording mode Execute returns true without contacting the controller.
 * AbortOperation runs the base abort and then raises the controller's abort flag.
 */
#region

using System;
using System.ComponentModel;
using ThreeDScanning;
using devDept.Geometry;
using DaltaNix.ExternalControl.Fieldbus.FieldbusStatus;
using DaltaNix.Helpers;
using DaltaNix.Welding.Actions;
using ScanPackHelper;

#endregion

namespace DaltaNix.Welding
{
    [Serializable] [DisplayNameLocalized(typeof(Resources), "ScanPackAction")]
    public class ScanPackAction : WeldAction
    {
        /// <summary>
        /// Common base of every parameter object; it is also used as is for ClearZSenseHeight,
        /// which needs no values, and FunctionParameterDataConverter presents whichever subtype is
        /// current.
        /// </summary>
        [Serializable]
        public class FunctionParameterBase
        {
            public FunctionParameterBase()
            {
            }
        }

        /// <summary>
        /// Shared by MeasureZSenseHeight and ApplyZSenseHeight; the default RegisterID of 1 is the
        /// lowest value the Measure range check in Execute accepts.
        /// </summary>
        [Serializable]
        public class ZSenseHeightParameter : FunctionParameterBase
        {
            [DisplayNameLocalized(typeof(Resources), "RegisterID")]
            [DescriptionLocalized(typeof(Resources), "RegisterIDDescription")]
            public uint RegisterID { set; get; }

            public ZSenseHeightParameter()
            {
                RegisterID = 1;
            }
        }

        /// <summary>
        /// Shared by SetPortC and ClearPortC; Execute passes Mask to the controller unchanged, and
        /// a dedicated mask editor is used to change it in the grid.
        /// </summary>
        [Serializable]
        public class PortCParameter : FunctionParameterBase
        {
            [DisplayNameLocalized(typeof(Resources), "Mask")]
            [DescriptionLocalized(typeof(Resources), "MaskDescription")]
            [System.ComponentModel.Editor(typeof(Helpers.UITypeEditors.PortCMaskEditor),
                typeof(System.Drawing.Design.UITypeEditor))]
            [TypeConverter(typeof(DoNothingEditorConverter))]
            public uint Mask { get; set; }
        }

        /// <summary>
        /// Shared by SetPortF and ClearPortF; Execute passes Mask to the controller unchanged, and
        /// a dedicated mask editor is used to change it in the grid.
        /// </summary>
        [Serializable]
        public class PortFParameter : FunctionParameterBase
        {
            [DisplayNameLocalized(typeof(Resources), "Mask")]
            [DescriptionLocalized(typeof(Resources), "MaskDescription")]
            [System.ComponentModel.Editor(typeof(Helpers.UITypeEditors.PortFMaskEditor),
                typeof(System.Drawing.Design.UITypeEditor))]
            [TypeConverter(typeof(DoNothingEditorConverter))]
            public uint Mask { get; set; }
        }

        /// <summary>
        /// Execute casts Event to uint, so the enum's numeric value is what the controller
        /// receives.
        /// </summary>
        [Serializable]
        public class SetWaitOnEventParameter : FunctionParameterBase
        {
            [DisplayNameLocalized(typeof(Resources), "Event")]
            [DescriptionLocalized(typeof(Resources), "EventDescription")]
            [TypeConverter(typeof(EnumDataConverter))]
            public WaitEvents Event { get; set; }

            public SetWaitOnEventParameter()
            {
                Event = WaitEvents.Start;
            }
        }

        /// <summary>
        /// Shared by SetWaitInvert and SetWaitEdge; Event goes to the controller as its uint value
        /// and State as the enum itself.
        /// </summary>
        [Serializable]
        public class SetEventStateParameter : FunctionParameterBase
        {
            [DisplayNameLocalized(typeof(Resources), "Event")]
            [DescriptionLocalized(typeof(Resources), "EventDescription")]
            [TypeConverter(typeof(EnumDataConverter))]
            public WaitEvents Event { get; set; }

            [DisplayNameLocalized(typeof(Resources), "SignalState")]
            [DescriptionLocalized(typeof(Resources), "SignalStateDescription")]
            [TypeConverter(typeof(EnumDataConverter))]
            public SignalState State { get; set; }

            public SetEventStateParameter()
            {
                Event = WaitEvents.Start;
                State = SignalState.Set;
            }
        }

        /// <summary>
        /// Each true flag adds one bit to the axis mask built in Execute; with all three defaults
        /// true, the mask is 7.
        /// </summary>
        [Serializable]
        public class ClearStageParameter : FunctionParameterBase
        {
            [DisplayNameLocalized(typeof(Resources), "ClearStageParameterX")]
            [DescriptionLocalized(typeof(Resources), "ClearStageParameterXDescription")]
            public bool X { get; set; }

            [DisplayNameLocalized(typeof(Resources), "ClearStageParameterY")]
            [DescriptionLocalized(typeof(Resources), "ClearStageParameterYDescription")]
            public bool Y { get; set; }

            [DisplayNameLocalized(typeof(Resources), "ClearStageParameterZ")]
            [DescriptionLocalized(typeof(Resources), "ClearStageParameterZDescription")]
            public bool Z { get; set; }

            public ClearStageParameter()
            {
                X = true;
                Y = true;
                Z = true;
            }
        }

        /// <summary>
        /// Carries no values; LaserShutdown calls the controller without arguments.
        /// </summary>
        [Serializable]
        public class LaserShutdownParameter : FunctionParameterBase
        {
        }

        [Serializable]
        public class SetProbeTriggerParameter : FunctionParameterBase
        {
            [DisplayNameLocalized(typeof(Resources), "SetProbeTriggerProbeTriggerType")]
            [DescriptionLocalized(typeof(Resources), "SetProbeTriggerProbeTriggerTypeDescription")]
            [TypeConverter(typeof(EnumDataConverter))]
            public ProbeTriggerType ProbeTriggerType { get; set; }

            public SetProbeTriggerParameter()
            {
                ProbeTriggerType = ProbeTriggerType.TriggerOnNextObject;
            }
        }

        /// <summary>
        /// Execute passes only Laser to TurnOnLaser; Power is hidden from the grid and not read
        /// there.
        /// </summary>
        [Serializable]
        public class LaserOnParameter : FunctionParameterBase
        {
            [Browsable(false)]
            [DisplayNameLocalized(typeof(Resources), "LaserOnParameterPower")]
            [DescriptionLocalized(typeof(Resources), "LaserOnParameterPowerDescription")]
            public float Power { get; set; }

            [DisplayNameLocalized(typeof(Resources), "LaserOnParameterLaser")]
            [DescriptionLocalized(typeof(Resources), "LaserOnParameterLaserDescription")]
            public ScanPackHelper.ScanPackLib.LASER_SELECT Laser { get; set; }

            public LaserOnParameter()
            {
                Power = 0.0f;
            }
        }

        /// <summary>
        /// Either a fixed point in ParkAt or three indices into MainForm.Variables, chosen by
        /// UsingVariables.
        /// </summary>
        [Serializable]
        public class ParkAtParameter : FunctionParameterBase
        {
            [DisplayNameLocalized(typeof(Resources), "UsingVariables")]
            [DescriptionLocalized(typeof(Resources), "UsingVariablesDescription")]
            [TypeConverter(typeof(LocalizedBooleanConverter))]
            public bool UsingVariables { set; get; }

            [DisplayNameLocalized(typeof(Resources), "ParkAtParkAtAction")]
            [DescriptionLocalized(typeof(Resources), "ParkAtParkAtActionDescription")]
            [TypeConverter(typeof(Point3DTypeConverter))]
            [System.ComponentModel.Editor(typeof(Helpers.UITypeEditors.VectorOrPointEditor),
                typeof(System.Drawing.Design.UITypeEditor))]
            public Point3D ParkAt { get; set; }

            /// <summary>
            /// Execute uses this integer as the index into MainForm.Variables; the hidden
            /// ParkAtXRegister enum beside it is not read there.
            /// </summary>
            [DisplayNameLocalized(typeof(Resources), "ParkAtXRegister")]
            [DescriptionLocalized(typeof(Resources), "ParkAtXRegisterDescription")]
            [TypeConverter(typeof(VariablesConverter))]
            [System.ComponentModel.Editor(typeof(Helpers.UITypeEditors.VariablesEditor),
                typeof(System.Drawing.Design.UITypeEditor))]
            public int ParkAtXRegisterRegVar { get; set; }
            [Browsable(false)] public RegisterVariables ParkAtXRegister { get; set; }

            [DisplayNameLocalized(typeof(Resources), "ParkAtYRegister")]
            [DescriptionLocalized(typeof(Resources), "ParkAtYRegisterDescription")]
            [TypeConverter(typeof(VariablesConverter))]
            [System.ComponentModel.Editor(typeof(Helpers.UITypeEditors.VariablesEditor),
                typeof(System.Drawing.Design.UITypeEditor))]
            public int ParkAtYRegisterRegVar { get; set; }
            [Browsable(false)] public RegisterVariables ParkAtYRegister { get; set; }

            [DisplayNameLocalized(typeof(Resources), "ParkAtZRegister")]
            [DescriptionLocalized(typeof(Resources), "ParkAtZRegisterDescription")]

            [TypeConverter(typeof(VariablesConverter))]
            [System.ComponentModel.Editor(typeof(Helpers.UITypeEditors.VariablesEditor),
                typeof(System.Drawing.Design.UITypeEditor))]
            public int ParkAtZRegisterRegVar { get; set; }

            [Browsable(false)] public RegisterVariables ParkAtZRegister { get; set; }

            /// <summary>
            /// Hidden from the grid and not read by Execute, which passes false as ParkAt's second
            /// argument.
            /// </summary>
            [Browsable(false)]
            [DisplayNameLocalized(typeof(Resources), "ParkAtWaitForCompletion")]
            [DescriptionLocalized(typeof(Resources), "ParkAtWaitForCompletionDescription")]
            [TypeConverter(typeof(LocalizedBooleanConverter))]
            public bool WaitForCompletion { get; set; }

            /// <summary>
            /// Defaults park at the origin, and in variable mode read the variables at indices 0, 1
            /// and 2 for X, Y and Z.
            /// </summary>
            public ParkAtParameter()
            {
                UsingVariables = false;
                ParkAt = Point3D.Origin;
                ParkAtXRegister = RegisterVariables.Variable_1;
                ParkAtYRegister = RegisterVariables.Variable_2;
                ParkAtZRegister = RegisterVariables.Variable_3;

                ParkAtXRegisterRegVar = 0;
                ParkAtYRegisterRegVar = 1;
                ParkAtZRegisterRegVar = 2;
                WaitForCompletion = false;
            }
        }

        /// <summary>
        /// Backing field for FunctionCall; the constructor assigns the same value again through the
        /// property so that a matching parameter object is created.
        /// </summary>
        private ScanPackActionMethods functionCall = ScanPackActionMethods.SetWaitOnEvent;

        [TypeConverter(typeof(EnumDataConverter))]
        [DisplayNameLocalized(typeof(Resources), "FunctionCall")]
        [DescriptionLocalized(typeof(Resources), "FunctionCallDescription")]
        public ScanPackActionMethods FunctionCall
        {
            get { return functionCall; }

            // Every assignment, even of the current value, replaces FunctionParameter with a new
            // default object; for example, a Mask edited under ClearPortC returns to 0 after
            // switching to SetPortC.
            set
            {
                functionCall = value;

                switch (functionCall)
                {
                    case ScanPackActionMethods.MeasureZSenseHeight:
                        FunctionParameter = new ZSenseHeightParameter();
                        break;

                    case ScanPackActionMethods.ApplyZSenseHeight:
                        FunctionParameter = new ZSenseHeightParameter();
                        break;

                    case ScanPackActionMethods.ClearZSenseHeight:
                        FunctionParameter = new FunctionParameterBase();
                        break;

                    case ScanPackActionMethods.SetPortC:
                        FunctionParameter = new PortCParameter();
                        break;

                    case ScanPackActionMethods.ClearPortC:
                        FunctionParameter = new PortCParameter();
                        break;

                    case ScanPackActionMethods.SetPortF:
                        FunctionParameter = new PortFParameter();
                        break;

                    case ScanPackActionMethods.ClearPortF:
                        FunctionParameter = new PortFParameter();
                        break;

                    case ScanPackActionMethods.SetWaitOnEvent:
                        FunctionParameter = new SetWaitOnEventParameter();
                        break;

                    case ScanPackActionMethods.SetWaitInvert:
                        FunctionParameter = new SetEventStateParameter();
                        break;

                    case ScanPackActionMethods.SetWaitEdge:
                        FunctionParameter = new SetEventStateParameter();
                        break;

                    case ScanPackActionMethods.ClearStage:
                        FunctionParameter = new ClearStageParameter();
                        break;

                    case ScanPackActionMethods.LaserShutdown:
                        FunctionParameter = new LaserShutdownParameter();
                        break;

                    case ScanPackActionMethods.SetProbeTrigger:
                        FunctionParameter = new SetProbeTriggerParameter();
                        break;

                    case ScanPackActionMethods.LaserOn:
                        FunctionParameter = new LaserOnParameter();
                        break;

                    case ScanPackActionMethods.ParkAt:
                        FunctionParameter = new ParkAtParameter();
                        break;

                    // LaserOff leaves FunctionParameter as it was, and Execute does not read it
                    // for this call.
                    case ScanPackActionMethods.LaserOff:
                        break;
                }
            }
        }

        /// <summary>
        /// Must hold the subtype chosen for FunctionCall, because Execute casts it directly; an
        /// object of another type makes that cast throw InvalidCastException.
        /// </summary>
        [DisplayNameLocalized(typeof(Resources), "FunctionParameter")]
        [DescriptionLocalized(typeof(Resources), "FunctionParameterDescription")]
        [TypeConverter(typeof(FunctionParameterDataConverter))]
        public FunctionParameterBase FunctionParameter { get; set; }

        public override bool ContributesStoredJobsOutput => true;

        /// <summary>
        /// Assigning through the setter ensures a new action starts with a SetWaitOnEventParameter
        /// rather than a null FunctionParameter.
        /// </summary>
        public ScanPackAction()
        {
            FunctionCall = ScanPackActionMethods.SetWaitOnEvent;
        }

        /// <summary>
        /// Returns false when the controller reports an error or a ParkAt variable does not parse;
        /// otherwise it returns true.
        /// </summary>
        public override bool Execute()
        {
            base.Execute();

            // To ensure proper WeldIndetStartTime is set even if a position is not set
            // before the first weld.
            Globals.SequenceData.WeldIndeterminateStartTime = true;

            // In Dry Run mode only, return OK but don't ask ScanPack to perform action
            if (Globals.SequenceData.LDDRecordingDryRunEnabled)
                return true;

            uint registerID;
            // rc starts as OK, so any case that does not assign it reaches the final check as a
            // success and returns true.
            SPK_RC rc = SPK_RC.OK;

            switch (FunctionCall)
            {
                case ScanPackActionMethods.MeasureZSenseHeight:
                    registerID = ((ZSenseHeightParameter)FunctionParameter).RegisterID;
                    // Measure accepts registers 1 to 255; a RegisterID of 0 or 300, for example,
                    // is only logged and no controller call is made.
                    if (registerID < 1 || registerID > 255)
                    {
                        // Log error
                        var message = string.Format(Properties.Resources.InvalidRegisterValue,
                            Properties.Resources.ScanPackActionMethods_MeasureZSenseHeight + " " +
                            Properties.Resources.RegisterID);
                        // Errors are reported through LoadRegisterAction's static log event with a
                        // null sender.
                        LoadRegisterAction.OnLogEvent(null, new LogEventArgs(message, EventsMsgType.Error));
                    }
                    else
                    {
                        rc = scanPack.RecordLDDHeightRegister(registerID);
                    }

                    break;

                case ScanPackActionMethods.ApplyZSenseHeight:
                    registerID = ((ZSenseHeightParameter)FunctionParameter).RegisterID;
                    // Values above 255 are logged and skipped; unlike Measure, a RegisterID of 0
                    // is passed to the controller.
                    if (registerID < 0 || registerID > 255)
                    {
                        // Log error
                        var message = string.Format(Properties.Resources.InvalidRegisterValue,
                            Properties.Resources.ScanPackActionMethods_ApplyZSenseHeight + " " +
                            Properties.Resources.RegisterID);
                        LoadRegisterAction.OnLogEvent(null, new LogEventArgs(message, EventsMsgType.Error));
                    }
                    else
                    {
                        rc = scanPack.UseLDDHeightRegister(registerID);
                    }

                    break;

                case ScanPackActionMethods.ClearZSenseHeight:
                    rc = scanPack.ClearLDDHeightRegister();
                    break;

                case ScanPackActionMethods.SetPortC:
                    // The mask value is passed to the controller without change or validation.
                    uint m_maskC = ((PortCParameter)FunctionParameter).Mask;
                    rc = scanPack.SetPortC(m_maskC);
                    Console.WriteLine("----> SetPoirtC");
                    break;

                case ScanPackActionMethods.ClearPortC:
                    uint m_maskC_ = ((PortCParameter)FunctionParameter).Mask;
                    rc = scanPack.ClearPortC(m_maskC_);
                    break;

                case ScanPackActionMethods.SetPortF:
                    uint m_maskF = ((PortFParameter)FunctionParameter).Mask;
                    rc = scanPack.SetPortF(m_maskF);
                    break;

                case ScanPackActionMethods.ClearPortF:
                    uint m_maskF_ = ((PortFParameter)FunctionParameter).Mask;
                    rc = scanPack.ClearPortF(m_maskF_);
                    break;

                case ScanPackActionMethods.SetWaitOnEvent:
                    // The enum is converted to its numeric value because the controller call takes
                    // a uint.
                    uint _ev = (uint)((SetWaitOnEventParameter)FunctionParameter).Event;
                    rc = scanPack.SetWaitOnEvent(_ev);
                    break;

                case ScanPackActionMethods.SetWaitInvert:
                    uint _ev1 = (uint)((SetEventStateParameter)FunctionParameter).Event;
                    scanPack.SetWaitInvert(_ev1, ((SetEventStateParameter)FunctionParameter).State);
                    break;

                case ScanPackActionMethods.SetWaitEdge:
                    uint _ev2 = (uint)((SetEventStateParameter)FunctionParameter).Event;
                    scanPack.SetWaitEdge(_ev2, ((SetEventStateParameter)FunctionParameter).State);
                    break;

                case ScanPackActionMethods.ClearStage:
                    var cs = (ClearStageParameter)FunctionParameter;
                    // X, Y and Z map to bits 1, 2 and 4; for example, X and Z set with Y clear
                    // gives a mask of 5.
                    uint axesMask = 0;
                    if (cs.X)
                        axesMask |= 1u;
                    if (cs.Y)
                        axesMask |= 2u;
                    if (cs.Z)
                        axesMask |= 4u;
                    rc = scanPack.ClearStage(axesMask);
                    break;

                // A failed shutdown fails the step through the shared error check.
                case ScanPackActionMethods.LaserShutdown:
                    rc = scanPack.ShutdownLaser();
                    break;

                case ScanPackActionMethods.SetProbeTrigger:
                    var spa = (SetProbeTriggerParameter)FunctionParameter;
                    // SetProbeTrigger reports a bool, which is mapped to ERROR or OK so the shared
                    // check below handles it like the other calls.
                    rc = !scanPack.SetProbeTrigger(spa.ProbeTriggerType) ? SPK_RC.ERROR : SPK_RC.OK;
                    break;

                case ScanPackActionMethods.LaserOn:
                    var l = (LaserOnParameter)FunctionParameter;
                    // The laser is switched off before any laser is switched on; if switching off
                    // fails, TurnOnLaser is skipped and that failure code is reported.
                    rc = scanPack.TurnOffLaser();
                    if (rc == SPK_RC.OK)
                    {
                        rc = scanPack.TurnOnLaser(l.Laser);
                    }

                    break;

                case ScanPackActionMethods.LaserOff:
                    rc = scanPack.TurnOffLaser();
                    break;

                case ScanPackActionMethods.ParkAt:
                    var p = (ParkAtParameter)FunctionParameter;
                    if (!p.UsingVariables)
                    {
                        // The bool from ParkAt is mapped to a return code so the shared check
                        // below reports a failure.
                        rc = scanPack.ParkAt(p.ParkAt, false) ? SPK_RC.OK : SPK_RC.ERROR;
                    }
                    else
                    {
                        // If any variable does not parse, the bad value is logged and flagged on
                        // the fieldbus and the step fails without parking.
                        double xRegisterValue = 0;
                        // The variable's Value text is parsed as a double with the current
                        // culture; a failed parse leaves the coordinate at 0.
                        var ok = double.TryParse(MainForm.Variables[p.ParkAtXRegisterRegVar].Value,
                            out xRegisterValue);
                        // allOk collects the parse results of all three axes, while ok holds only
                        // the current axis for its log message.
                        var allOk = ok;
                        // Each axis writes this status again from the combined result, so a
                        // failure on any axis remains flagged afterwards.
                        FieldbusStatusController.Instance.SetStatusState(
                            FieldbusStatusCodes.InvalidDataInDaltaNixRegister, !ok);
                        if (!ok)
                        {
                            // Log error
                            var message = string.Format(Properties.Resources.InvalidRegisterValue,
                                p.ParkAtXRegisterRegVar);
                            LoadRegisterAction.OnLogEvent(null, new LogEventArgs(message, EventsMsgType.Error));
                        }

                        double yRegisterValue = 0;
                        ok = double.TryParse(MainForm.Variables[p.ParkAtYRegisterRegVar].Value, out yRegisterValue);
                        allOk &= ok;
                        FieldbusStatusController.Instance.SetStatusState(
                            FieldbusStatusCodes.InvalidDataInDaltaNixRegister, !allOk);
                        if (!ok)
                        {
                            // Log error
                            var message = string.Format(Properties.Resources.InvalidRegisterValue,
                                p.ParkAtYRegisterRegVar);
                            LoadRegisterAction.OnLogEvent(null, new LogEventArgs(message, EventsMsgType.Error));
                        }

                        double zRegisterValue = 0;
                        ok = double.TryParse(MainForm.Variables[p.ParkAtZRegisterRegVar].Value, out zRegisterValue);
                        allOk &= ok;
                        FieldbusStatusController.Instance.SetStatusState(
                            FieldbusStatusCodes.InvalidDataInDaltaNixRegister, !allOk);
                        if (!ok)
                        {
                            // Log error
                            var message = string.Format(Properties.Resources.InvalidRegisterValue,
                                p.ParkAtZRegisterRegVar);
                            LoadRegisterAction.OnLogEvent(null, new LogEventArgs(message, EventsMsgType.Error));
                        }

                        // Returns at once without FireWeldActionErrorMessage, since each bad value
                        // has already been logged.
                        if (!allOk)
                            return false;

                        // Parks at the three parsed values, with false passed as the second
                        // argument as in the fixed-point case.
                        rc = scanPack.ParkAt(new Point3D(xRegisterValue, yRegisterValue, zRegisterValue), false)
                            ? SPK_RC.OK
                            : SPK_RC.ERROR;
                    }

                    break;
            }

            // A controller failure fails the step; register-range problems are logged but still
            // return true, while a variable-parse problem fails the step before parking.
            if (rc != SPK_RC.OK)
            {
                // The text shown comes from scanPack for the specific return code.
                FireWeldActionErrorMessage(scanPack.ScanPackFailedMessage(rc));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs the base abort first, then sets the AbortOperation flag on the controller object.
        /// </summary>
        public override void AbortOperation()
        {
            base.AbortOperation();
            scanPack.AbortOperation = true;
        }
    }
}
