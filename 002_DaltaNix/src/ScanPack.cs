/*
 * Runs a weld job on a ScanPackLib scan head. StartJobPrep resets job state and sets units,
 * ExecuteWeldObject runs one shape per call, and EndJob shuts both lasers down, parks at the
 * origin and raises Idle. ExecuteWeldObject chooses the active laser and waits for any bound
 * alignment transform. ExecuteWeld then loads per-shape offsets from variable registers, applies
 * the pose and dispatches on the operating mode. The Validate_* methods pass configuration structs
 * to the library and set float_rate, which ParkAt and MoveAndStrobeCamera later pass to it.
 * Monitoring methods turn the frame numbers recorded around a weld into an elapsed time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using DaltaNix.Helpers;
using devDept.Geometry;
using DaltaNix.Helpers.Log;
using ScanPackHelper;
using ThreeDScanning;

namespace DaltaNix
{
    public partial class ScanPack
    {
        #region Validate and Clean ConfigureScan (WeldingData)

        /// <summary>
        /// Converts the caller's laser table into the library's entry format, asks the library to
        /// configure a vector scan, and on a non-OK result writes the repaired entries back into
        /// the caller's LaserTableEntry objects. The caller's list therefore changes in place only
        /// when the returned code is not OK. vectData is passed by ref, so the library can write
        /// back into the caller's struct.
        /// </summary>
        public SPK_RC Validate_Clean_Config_Data(ref ScanPackLib.Scan_Vectors_Config_Data vectData,  List<LaserTableEntry> LaserTable)
        {
            // The array has the same length as LaserTable, and element i is converted from list
            // element i, so repaired entry i maps back to list element i.
            ScanPackLib.Laser_Table_Entry[] localLaserTable =
                new ScanPackLib.Laser_Table_Entry[LaserTable.Count];
            ScanPackLib.Laser_Table_Entry_Bag repairedVec = new ScanPackLib.Laser_Table_Entry_Bag();
            uint NumFixed = 0;
            // float_rate is shared state: each Validate_* method sets it, and ParkAt and
            // MoveAndStrobeCamera later pass it to the library. Vector and point scans set 0,
            // marking sets 1, point welding sets 0.5, and point measurement derives it from the
            // configured rate.
            float_rate = 0;
            for (int i = 0; i < LaserTable.Count; i++)
                localLaserTable[i] = LaserTable.ElementAt(i).To_Laser_Table_Entry();

            // NumFixed starts at 0 and is written by the library through ref; together with
            // repairedVec it gives the count and the values of the repaired entries.
            SPK_RC ret = (SPK_RC)ScanPackLib.ConfigVectorsScan(Sdh, ref vectData, localLaserTable, localLaserTable.GetLength(0), ref repairedVec, 8, ref NumFixed);
            if (ret != SPK_RC.OK)
            {
                // The loop is bounded by both NumFixed and LaserTable.Count, so a count larger
                // than the table cannot index past the list. For example, NumFixed = 3 with a
                // 2-entry table copies two entries.
                for (int i = 0; i < NumFixed && i < LaserTable.Count; i++)
                {
                    // Frequency, power, pulse width and velocity are copied field by field;
                    // LaserTableEntry fields not listed here keep their old values.
                    LaserTable.ElementAt(i).Frequency = repairedVec.laser_table_entries[i].Frequency;
                    LaserTable.ElementAt(i).Power = repairedVec.laser_table_entries[i].Power;
                    LaserTable.ElementAt(i).PulseWidth = repairedVec.laser_table_entries[i].PulseWidth;
                    LaserTable.ElementAt(i).Velocity = repairedVec.laser_table_entries[i].Velocity;
                }
            }
            // The caller gets the raw library code even after entries were repaired, so a non-OK
            // result does not by itself mean nothing was fixed.
            return ret;
        }

        #endregion

        #region Validate and Clean ConfigureScan (WeldingData)

        /// <summary>
        /// Configures a point scan with the caller's struct, passed by ref, after setting
        /// float_rate to 0 for later park and strobe calls.
        /// </summary>
        public SPK_RC Validate_Clean_Points_Config_Data(ref ScanPackLib.Scan_Points_Config_Data cleanPointData)
        {

            float_rate = 0;
            return (SPK_RC)ScanPackLib.ConfigPointsScan(Sdh, ref cleanPointData);
        }

        #endregion

        #region Validate and Clean ConfigureMark (MarkingData)

        /// <summary>
        /// Configures point marking and sets float_rate to 1; the vector variant below differs only
        /// in the library call it makes.
        /// </summary>
        public SPK_RC Validate_Marker_Points_Config_Data(ref ScanPackLib.Marker_Config markData)
        {
            float_rate = 1;
            return (SPK_RC)ScanPackLib.ConfigPointsMark(Sdh, ref markData);
        }

        public SPK_RC Validate_Marker_Vectors_Config_Data(ref ScanPackLib.Marker_Config markData)
        {
            float_rate = 1;
            return (SPK_RC)ScanPackLib.ConfigVectorsMark(Sdh, ref markData);
        }
        #endregion

        #region Validate and Clean ConfigWeld (WeldingData With Points)

        /// <summary>
        /// Configures point welding and sets float_rate to 0.5 before the library sees the struct.
        /// </summary>
        public SPK_RC Validate_Weld_Point_Config_Data(ref ScanPackLib.Weld_Point_Config_Data pointData)
        {
            float_rate = 0.5f;
            return (SPK_RC)ScanPackLib.ConfigPointWeld(Sdh, ref pointData);
        }
        #endregion
        #region Validate and Clean Pointmeasurement (WeldingData With Points)

        public SPK_RC Validate_Measurement_Point_Config_Data(ref ScanPackLib.Weld_Point_Config_Data pointData)
        {
            // The rate comes from the global laser point parameters through ConvertRate, so it
            // follows the current settings and not a constant.
            float_rate = ConvertRate(Globals.LaserPointParameters.Rate);
            return (SPK_RC)ScanPackLib.ConfigPointMeasurement(Sdh, ref pointData);
        }
        #endregion
        /// <summary>
        /// Reads the library's current vector parameters into the caller's struct and returns the
        /// raw code.
        /// </summary>
        public SPK_RC GetVectorParameters(ref Vector_params_type vectorParams)
        {
            return (SPK_RC)ScanPackLib.spk_get_vector_parameters(Sdh, ref vectorParams);
        }

        #region Called Once At Beginning of Full Weld Program - Handles General Weld Settings

        /// <summary>
        /// Must run once before the first ExecuteWeldObject of a job, since it clears the alignment
        /// and abort flags, re-initialises the library and sets units. It returns false on a
        /// SetUnits failure or an exception. In both cases the Busy event has already been raised,
        /// and AbortOperation and prevShape are left as they were.
        /// </summary>
        public bool StartJobPrep(UserUnits unit)
        {

            try
            {
                // Cleared here so that EndJob only deactivates when an alignment object ran in
                // this job.
                bAlignmentObjectPresent = false;

                abortSentAlready = false;

                InitializeScanPack("");

                // Marks the first weld of the job as having an indeterminate start time for LDD
                // recording; ExecuteWeldObject clears it after a recorded weld.
                Globals.SequenceData.WeldIndeterminateStartTime = true;
                OnWeldingStateEvent(this, new WeldingStateEventArgs(WeldingState.Busy));

                // The exit state is cleared before any commands are issued.
                ScanPackLib.spk_clear_exit(Sdh);


                // Setup Users UserUnits
                SPK_RC ret = (SPK_RC)ScanPackLib.SetUnits((uint)unit);
                // The unit is cast straight to uint and compared against SPK_RC.OK, so any other
                // return code aborts job preparation.
                if (ret != SPK_RC.OK)
                {
                    Logger.TraceError(this, nameof(StartJobPrep), Logger.EventID.ActionFailed, "SetUnits Failed, " + ScanPackFailedMessage(ret));
                    OnLogEvent(this, new LogEventArgs("StartJobPrep - " + Resources.SetUnitsFailed, EventsMsgType.Error));
                    return false;
                }


                // The job start time is taken for every job type except OnTheFly.
                if (Shapes.WeldShapesBase.JobType != JobType.OnTheFly)
                    GetJobStartTime();

                // Reset last, so only a fully successful preparation clears the previous shape and
                // the abort request.
                prevShape = null;
                AbortOperation = false;
                return true;
            }
            catch (Exception ex)
            {
                Logger.TraceException(this, nameof(StartJobPrep), ex, ex.Message);
                OnLogEvent(this, new LogEventArgs("StartJobPrep\n" + ex.Message, EventsMsgType.Error));
            }
            return false;
        }

        /// <summary>
        /// Runs one shape. It chooses the active laser, waits for an alignment transform when the
        /// shape needs one, applies the shape's start delay, then calls ExecuteWeld. Afterwards it
        /// finishes output, records the monitor end frame and updates LDD sequence data. It returns
        /// false when the transform wait fails, the delay returns a non-OK code or an exception is
        /// thrown.
        /// </summary>
        public bool ExecuteWeldObject(WeldingData weldingData, Shapes.WeldShapesBase shape)
        {
            try
            {
                SPK_RC returnCode = SPK_RC.OK;


                // Remembered for EndJob, which deactivates only when an alignment object was part
                // of the job.
                if (shape is Shapes.AlignmentObjectShape)
                    bAlignmentObjectPresent = true;

                //Setup ScanPack Laser Numbering
                ConfigureCurrLaser(weldingData.Laser);

                if (shape.ApplyTransform)
                {

                    // First have to get the valeu both applied by checking the aligned flags, then execute the weld!!

                    if (!DaltaNix.Helpers.BindableTransform.Transforms[shape.VariableTransform].TryWaitAndGetValue(ref alignmentXform, Timeout.Infinite))
                        return false;

                    // The wait blocks with Timeout.Infinite until the bound transform has a value,
                    // and fills the alignmentXform field. The shape then takes the execution time
                    // of the object that produced the transform.
                    shape.AOExecutionTime = DaltaNix.Helpers.BindableTransform.Transforms[shape.VariableTransform].ParentExecutionTime;
                }

                // The wait-on-event value is sent only while the monitor start is armed.
                if (StartArmed())
                    SetWaitOnEvent(128);

                StartLaser();

                // A zero or negative Delay skips the wait, and returnCode stays OK.
                if (shape.Delay > 0)
                    returnCode = Wait(shape.Delay);

                // prevShape is updated before the delay result is checked, so a shape whose delay
                // failed still becomes the previous shape.
                prevShape = shape;

                // Only the delay can make returnCode non-OK at this point.
                if (returnCode != SPK_RC.OK)
                {
                    Logger.TraceError(this, nameof(ExecuteWeldObject), Logger.EventID.ActionFailed, ("ConfigPointWeld/ConfigVectWeld Failed, " + ScanPackFailedMessage(returnCode)));
                    OnLogEvent(this, new LogEventArgs("RunJob - (" + shape.Name + ") " + ScanPackFailedMessage(returnCode) + " " + Resources.ConfigVectorFailed, EventsMsgType.Error));
                    return false;
                }

                // Setup ScanPack Laser Numbering
                ConfigureCurrLaser(weldingData.Laser);

                if (StartArmed())
                    SetWaitOnEvent(128);

                StartLaser();


                // Recording LDD file Increments the ID
                uint weldIdbeingExec = 0;
                // The LDD weld ID is taken only when recording is enabled; otherwise
                // weldIdbeingExec stays 0.
                if (Globals.SequenceData.LDDRecordingEnabled)
                    weldIdbeingExec = IncrementLDDWeldID();

                bool bReturnCode = ExecuteWeld(weldingData, shape);

                // Without laser optimization the method waits for output to finish; with it,
                // FinishVectors is called instead and the laser is left running.
                if (!LaserOptimization) Wait(0);
                else FinishVectors();


                // The end frame is taken after the wait or finish above, so GetMonitorTime spans
                // the output of this weld.
                SetMonitorEndTime();

                // Only the IYLDx_CW laser is shut down after each shape, and only when laser
                // optimization is off; EndJob shuts it down in every case.
                if (CurrLaser == Laser.IYLDx_CW && !LaserOptimization)
                    ShutdownLaser();



                // A weld is added to the sequence only while recording is both enabled and in
                // progress. The indeterminate flag is passed with it and then cleared for the next
                // weld.
                if (Globals.SequenceData.LDDRecordingEnabled && Globals.SequenceData.LDDRecordingInProgress)
                {
                    Globals.SequenceData.AddWeldToCurrentSeuqnece(weldingData.WeldName, shape.Id, (int)weldIdbeingExec, Globals.SequenceData.WeldIndeterminateStartTime, shape.Name);
                    Globals.SequenceData.WeldIndeterminateStartTime = false;
                }
            
                // For text shapes the flag for the next weld comes from isDynamicText, overriding
                // the clear above.
                if (shape is Shapes.TextShape || shape is Shapes.HersheyTextShape) // LDD Recording dynamic text variable measurement time should be false (see IXON-82462)
                    Globals.SequenceData.WeldIndeterminateStartTime = isDynamicText(shape);

                // Applied last, so a shape with offsets always leaves the next weld's start time
                // marked indeterminate.
                if (shape.ApplyOffsets)
                    Globals.SequenceData.WeldIndeterminateStartTime = true;
            }
            catch (Exception ex)
            {
                Logger.TraceException(this, nameof(ExecuteWeldObject), ex, ex.Message);
                OnLogEvent(this, new LogEventArgs(ex.Message, EventsMsgType.Error));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets CurrLaser by priority: the configured laser guide when DefaultLaserGuide or
        /// AlignmentMode is set, then the overhead measurement laser when one is set, and otherwise
        /// the requested laser.
        /// </summary>
        private void ConfigureCurrLaser(Laser weldingDataLaser)
        {
            if (DefaultLaserGuide || AlignmentMode)
            {
                CurrLaser = Laser.ConfiguredLaserGuide;
                return;
            }
            // For example, with an overhead measurement type set, a request for IYLDx_CW is
            // replaced by that type, while a request for the laser guide falls through and keeps
            // the guide.
            if (OverheadMeasurementLaserType.HasValue && weldingDataLaser != Laser.ConfiguredLaserGuide) // if overhead measurement is running, watch out for laser's running other than laser guide
            {
                CurrLaser = OverheadMeasurementLaserType.Value;
                return;
            }
            CurrLaser = weldingDataLaser;
        }

        /// <summary>
        /// Closes a job started by StartJobPrep: it deactivates after an alignment object, shuts
        /// down both lasers, parks at the origin and raises Idle. It returns false only when an
        /// exception is thrown.
        /// </summary>
        public bool EndJob()
        {
            bool bRet = true;

            try
            {
                // SetActive(false) is skipped when no alignment object ran since StartJobPrep
                // cleared the flag.
                if (bAlignmentObjectPresent) SetActive(false);

                // CurrLaser is set before each ShutdownLaser call, so the two calls see different
                // lasers; the guide is set last and stays current after the job.
                CurrLaser = Laser.IYLDx_CW;
                ShutdownLaser();

                CurrLaser = Laser.ConfiguredLaserGuide;
                ShutdownLaser();

                // ParkAt's default waitForCompletion is true, so EndJob waits here until the FIFO
                // is empty. A failed park result is not checked.
                ParkAt(new Point3D(0, 0, 0));
                OnWeldEvent(this, new WeldEventArgs(Resources.Idle, ""));
                // The Idle state balances the Busy state raised in StartJobPrep.
                OnWeldingStateEvent(this, new WeldingStateEventArgs(WeldingState.Idle));


                return bRet;
            }
            catch (Exception ex)
            {
                Logger.TraceException(this, nameof(EndJob), ex, ex.Message);
                OnLogEvent(this, new LogEventArgs("EndJob\n" + ex.Message, EventsMsgType.Error));
                return false;
            }
        }

        #endregion

        #region Misc Interface Functions

        /// <summary>
        /// True only when the library returns 0; unlike StartJobPrep, no log entry is written on
        /// failure.
        /// </summary>
        public bool SetUnits(uint unit)
        {

            return ScanPackLib.SetUnits(unit) == 0;

        }

        /// <summary>
        /// Moves to Pos and triggers a camera image at the current float_rate. The exposure is
        /// divided by 1,000,000, so 500 microseconds is sent as 0.0005 seconds; minPeriod is passed
        /// unchanged.
        /// </summary>
        public void MoveAndStrobeCamera(Point3D Pos, float exposureTimeUs, float minPeriod) // In units and units/sec, exposure time is in microseconds
        {
            // The library takes single-precision coordinates, so each double from Point3D is
            // narrowed to float.
            Point_3d_type ptPark = new Point_3d_type();
            ptPark.x = (float)Pos.X;
            ptPark.y = (float)Pos.Y;
            ptPark.z = (float)Pos.Z;

            ScanPackLib.spk_strobe_image(Sdh, float_rate, ref ptPark, 6, exposureTimeUs / 1000000.0f, minPeriod);
       }

        /// <summary>
        /// Parks the head at a point using the float_rate left by the last Validate_* call. With
        /// waitForCompletion it blocks until the FIFO is empty. It returns true when the library
        /// code is OK and false on an exception.
        /// </summary>
        public bool ParkAt(Point3D parkAt, bool waitForCompletion = true)
        {
            try
            {
                // park_pt is a field, not a local, so the last park target stays readable after
                // the call.
                park_pt.x = (float)parkAt.X;
                park_pt.y = (float)parkAt.Y;
                park_pt.z = (float)parkAt.Z;

                uint ret = ScanPackLib.spk_park(Sdh, float_rate, ref park_pt);
                // The FIFO is drained even when spk_park returned an error; the return value still
                // reports that error.
                if (waitForCompletion)
                    WaitForFIFOToBeEmpty();
                return ret == (uint)SPK_RC.OK;
            }
            catch (Exception ex)
            {
                Logger.TraceException(this, nameof(ParkAt), ex, ex.Message);
                OnLogEvent(this, new LogEventArgs("ParkAt\n" + ex.Message, EventsMsgType.Error));
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Prepares one shape's transform and hands it to the processing method for its operating
        /// mode. It returns false on abort, on any unparsable offset register, on an exception, or
        /// when the mode's processing result is false.
        /// </summary>
        private bool ExecuteWeld(WeldingData weldingData, Shapes.WeldShapesBase shape)
        {
            bool bReturn = true;
            string message = "";
            try
            {

                // An abort request returns before any offset or transform state is touched.
                if (AbortOperation)
                {
                    OnWeldEvent(this, new WeldEventArgs(Resources.Aborted, ""));
                    message = Resources.VectorOutputAborted;
                    return false;
                }


                // Set default offsets to get ready for new offsets
                offsetLocationX = 0;
                offsetLocationY = 0;
                offsetLocationZ = 0;

                offsetRotationX = 0;
                offsetRotationY = 0;
                offsetRotationZ = 0;

                // Scale resets to 1 and all other offsets to 0, giving an identity transform when
                // a shape sets no offset registers.
                offsetScaleX = 1;
                offsetScaleY = 1;
                offsetScaleZ = 1;

                offsetVelocity = 0;
                offsetPower = 0;
                offsetPulseWidth = 0;
                offsetPulseFrequency = 0;
                offsetKeyholeTime = 0;
                markEnergy = 0;
                markPitch = 0;
                markRelSpeed = 0;
                markFrequency = 0;
                offsetRingPower = 0;

                // Cleared before processing so the flag reflects only this run of the shape.
                shape.Failed = false;

                #region Check If Offsets Are Turned On

                // Register offsets are read only when the shape applies offsets and this is not an
                // LDD dry run. A dry run, or a shape with neither flag, uses FastModeXFormPose
                // unchanged.
                if (shape.ApplyOffsets || shape.ApplyTransform)
                {
                    if (!Globals.SequenceData.LDDRecordingDryRunEnabled)
                    {
                        if (shape.ApplyOffsets)
                        {
                            // Each register's OffsetTo selects the field it fills. A value that
                            // does not parse logs a warning and sets bReturn to false, but the
                            // loop continues and the weld still runs. TryParse writes 0 on
                            // failure, so the field holds 0, scale included. Targets not listed in
                            // the switch are ignored.
                            shape.Offsets.ForEach(offsetRegister =>
                            {
                                switch (offsetRegister.OffsetTo)
                                {
                                    case Shapes.OFFSET_TO.Object_Pose_Center_X:
                                        if (!float.TryParse(MainForm.Variables[ offsetRegister.VariableRegVar ].Value, out offsetLocationX))
                                        {
                                            OnLogEvent(this, new LogEventArgs(Resources.RegisterValueContainWrongDataType + "Shape Offset X", EventsMsgType.Warning));
                                            bReturn = false;
                                        }
                                        break;

                                    case Shapes.OFFSET_TO.Object_Pose_Center_Y:
                                        if (!float.TryParse(MainForm.Variables[ offsetRegister.VariableRegVar ].Value, out offsetLocationY))
                                        {
                                            OnLogEvent(this, new LogEventArgs(Resources.RegisterValueContainWrongDataType + "Shape Offset Y", EventsMsgType.Warning));
                                            bReturn = false;
                                        }
                                        break;

                                    case Shapes.OFFSET_TO.Object_Pose_Center_Z:
                                        if (!float.TryParse(MainForm.Variables[ offsetRegister.VariableRegVar ].Value, out offsetLocationZ))
                                        {
                                            OnLogEvent(this, new LogEventArgs(Resources.RegisterValueContainWrongDataType + "Shape Offset Z", EventsMsgType.Warning));
                                            bReturn = false;
                                        }
                                        break;

                                    case Shapes.OFFSET_TO.Object_Pose_Rotation_X:
                                        if (!float.TryParse(MainForm.Variables[ offsetRegister.VariableRegVar ].Value, out offsetRotationX))
                                        {
                                            OnLogEvent(this, new LogEventArgs(Resources.RegisterValueContainWrongDataType + "Shape Rotation X", EventsMsgType.Warning));
                                            bReturn = false;
                                        }
                                        break;

                                    case Shapes.OFFSET_TO.Object_Pose_Rotation_Y:
                                        if (!float.TryParse(MainForm.Variables[ offsetRegister.VariableRegVar ].Value, out offsetRotationY))
                                        {
                                            OnLogEvent(this, new LogEventArgs(Resources.RegisterValueContainWrongDataType + "Shape Rotation Y", EventsMsgType.Warning));
                                            bReturn = false;
                                        }
                                        break;

                                    case Shapes.OFFSET_TO.Object_Pose_Rotation_Z:
                                        if (!float.TryParse(MainForm.Variables[ offsetRegister.VariableRegVar ].Value, out offsetRotationZ))
                                        {
                                            OnLogEvent(this, new LogEventArgs(Resources.RegisterValueContainWrongDataType + "Shape Rotation Z", EventsMsgType.Warning));
                                            bReturn = false;
                                        }
                                        break;
                                    case Shapes.OFFSET_TO.Object_Scale_X:
                                        if (!float.TryParse(MainForm.Variables[ offsetRegister.VariableRegVar ].Value, out offsetScaleX))
                                        {
                                            OnLogEvent(this, new LogEventArgs(Resources.RegisterValueContainWrongDataType + "Shape Scale X", EventsMsgType.Warning));
                                            bReturn = false;
                                        }
                                        break;

                                    case Shapes.OFFSET_TO.Object_Scale_Y:
                                        if (!float.TryParse(MainForm.Variables[ offsetRegister.VariableRegVar ].Value, out offsetScaleY))
                                        {
                                            OnLogEvent(this, new LogEventArgs(Resources.RegisterValueContainWrongDataType + "Shape Scale Y", EventsMsgType.Warning));
                                            bReturn = false;
                                        }
                                        break;

                                    case Shapes.OFFSET_TO.Object_Scale_Z:
                                        if (!float.TryParse(MainForm.Variables[ offsetRegister.VariableRegVar ].Value, out offsetScaleZ))
                                        {
                                            OnLogEvent(this, new LogEventArgs(Resources.RegisterValueContainWrongDataType + "Shape Scale Z", EventsMsgType.Warning));
                                            bReturn = false;
                                        }
                                        break;

                                    case Shapes.OFFSET_TO.Velocity:
                                        if (!float.TryParse(MainForm.Variables[ offsetRegister.VariableRegVar ].Value, out offsetVelocity))
                                        {
                                            OnLogEvent(this, new LogEventArgs(Resources.RegisterValueContainWrongDataType + "Shape Velocity", EventsMsgType.Warning));
                                            bReturn = false;
                                        }
                                        break;

                                    case Shapes.OFFSET_TO.Power:
                                        if (!float.TryParse(MainForm.Variables[ offsetRegister.VariableRegVar ].Value, out offsetPower))
                                        {
                                            OnLogEvent(this, new LogEventArgs(Resources.RegisterValueContainWrongDataType + "Shape Power", EventsMsgType.Warning));
                                            bReturn = false;
                                        }
                                        break;

                                    case Shapes.OFFSET_TO.RingPower:
                                        if (!float.TryParse(MainForm.Variables[ offsetRegister.VariableRegVar ].Value, out offsetRingPower))
                                        {
                                            OnLogEvent(this, new LogEventArgs(Resources.RegisterValueContainWrongDataType + "Shape RingPower", EventsMsgType.Warning));
                                            bReturn = false;
                                        }
                                        break;
                                    case Shapes.OFFSET_TO.Pulse_Width:
                                        if (!float.TryParse(MainForm.Variables[ offsetRegister.VariableRegVar ].Value, out offsetPulseWidth))
                                        {
                                            OnLogEvent(this, new LogEventArgs(Resources.RegisterValueContainWrongDataType + "Shape Pulse Width", EventsMsgType.Warning));
                                            bReturn = false;
                                        }
                                        break;

                                    case Shapes.OFFSET_TO.Pulse_Frrequency:
                                        if (!float.TryParse(MainForm.Variables[ offsetRegister.VariableRegVar ].Value, out offsetPulseFrequency))
                                        {
                                            OnLogEvent(this, new LogEventArgs(Resources.RegisterValueContainWrongDataType + "Shape Pulse Frequency", EventsMsgType.Warning));
                                            bReturn = false;
                                        }
                                        break;

                                    case Shapes.OFFSET_TO.Keyhole_Time:
                                        if (!float.TryParse(MainForm.Variables[ offsetRegister.VariableRegVar ].Value, out offsetKeyholeTime))
                                        {
                                            OnLogEvent(this, new LogEventArgs(Resources.RegisterValueContainWrongDataType + "Shape Keyhole time", EventsMsgType.Warning));
                                            bReturn = false;
                                        }
                                        break;
                                    case Shapes.OFFSET_TO.Mark_Energy:
                                        if (!float.TryParse(MainForm.Variables[ offsetRegister.VariableRegVar ].Value, out markEnergy))
                                        {
                                            OnLogEvent(this, new LogEventArgs(Resources.RegisterValueContainWrongDataType + "Shape Mark Energy", EventsMsgType.Warning));
                                            bReturn = false;
                                        }
                                        break;

                                    case Shapes.OFFSET_TO.Mark_Pitch:
                                        if (!float.TryParse(MainForm.Variables[ offsetRegister.VariableRegVar ].Value, out markPitch))
                                        {
                                            OnLogEvent(this, new LogEventArgs(Resources.RegisterValueContainWrongDataType + "Shape Mark Pitch", EventsMsgType.Warning));
                                            bReturn = false;
                                        }
                                        break;

                                    case Shapes.OFFSET_TO.Mark_RelSpeed:
                                        if (!float.TryParse(MainForm.Variables[ offsetRegister.VariableRegVar ].Value, out markRelSpeed))
                                        {
                                            OnLogEvent(this, new LogEventArgs(Resources.RegisterValueContainWrongDataType + "Shape Mark Relative Speed", EventsMsgType.Warning));
                                            bReturn = false;
                                        }
                                        break;

                                    case Shapes.OFFSET_TO.Mark_Frequency:
                                        if (!float.TryParse(MainForm.Variables[ offsetRegister.VariableRegVar ].Value, out markFrequency))
                                        {
                                            OnLogEvent(this, new LogEventArgs(Resources.RegisterValueContainWrongDataType + "Shape Mark Frequency", EventsMsgType.Warning));
                                            bReturn = false;
                                        }
                                        break;
                                }
                            });

                            // The fieldbus invalid-data status is set when any register failed to
                            // parse and cleared when all parsed, so it tracks the latest shape
                            // with offsets.
                            ExternalControl.Fieldbus.FieldbusStatus.FieldbusStatusController.Instance.SetStatusState(ExternalControl.Fieldbus.FieldbusStatus.FieldbusStatusCodes.InvalidDataInDaltaNixRegister, !bReturn);
                        }

                        // Location and rotation offsets are added to FastModeXFormPose, while
                        // scale comes from the registers alone. For example, register X = 2.5 with
                        // pose center X = 10 places the shape at X = 12.5. With ApplyTransform but
                        // no register values, this is just the pose with scale 1.
                        ApplyXForm(shape, new Point3D(offsetScaleX, offsetScaleY, offsetScaleZ),
                                          new Point3D(offsetLocationX + FastModeXFormPose.Center.X, offsetLocationY + FastModeXFormPose.Center.Y, offsetLocationZ + FastModeXFormPose.Center.Z), //A point
                                          new Point3D(offsetRotationX + FastModeXFormPose.Rotation.X,  offsetRotationY + FastModeXFormPose.Rotation.Y, offsetRotationZ + FastModeXFormPose.Rotation.Z));//A vector


                    }
                    else
                    {
                        // In a dry run the register values are not read, and only the fast-mode
                        // pose is applied.
                        ApplyXFormPose(FastModeXFormPose);
                    }
                }
                else
                {
                    ApplyXFormPose(FastModeXFormPose);
                }
                #endregion

                // The focus offset is set after the transform and before any processing call.
                SetFocusOffset(shape.FocusOffset);

                // Each processing call is on the left of &&, so it runs even after a register
                // failure and cannot clear an earlier false. Modes not listed here process
                // nothing.
                switch (weldingData.OperatingMode)
                {
                    case OperatingMode.Vectors:

                        bReturn = ProcessWeldingVectors(weldingData, shape) && bReturn;
                        break;

                    case OperatingMode.Points:

                        bReturn = ProcessWeldingPoints(weldingData, shape) && bReturn;
                        break;

                    case OperatingMode.VectorsClean:

                        // The cleaning vectors and marking vectors results are not combined into
                        // bReturn.
                        ProcessCleaningVectors(weldingData, shape);
                        break;

                    case OperatingMode.PointsMark:
                        bReturn = ProcessMarkingPoints(weldingData, shape) && bReturn;
                        break;

                    case OperatingMode.VectorsMark:
                        ProcessMarkingVectors(weldingData, shape);
                        break;

                    case OperatingMode.PointsClean:
                        bReturn = ProcessCleaningPoints(weldingData, shape) && bReturn;
                        break;
                }

                // The transform is reset once processing returns, so the next shape starts from
                // the base pose.
                ResetXForm();
            }
            catch (Exception ex)
            {
                message = Resources.VectorOutputHaltedException + " - " + ex.Message;
                Logger.TraceException(this, nameof(ExecuteWeld), ex, message);
                OnLogEvent(this, new LogEventArgs(message, EventsMsgType.Error));
                bReturn = false;
            }

            message = string.Format(Resources.VectorOutputCompleted, weldingData.WeldName);

            return bReturn;
        }

        /// <summary>
        /// Queues a wait in the library; ExecuteWeldObject calls Wait(0) to wait for output to
        /// finish without an extra pause.
        /// </summary>
        public SPK_RC Wait(float wait_time)
        {
            return (SPK_RC) ScanPackLib.spk_wait(Sdh, wait_time);
        }

        /// <summary>
        /// Queues a delay of the given time and returns the raw library code.
        /// </summary>
        public SPK_RC Delay(float delay_time)
        {
            return (SPK_RC) ScanPackLib.spk_delay(Sdh, delay_time);
        }

        #region Monitoring

        public void ArmMonitorStart()
        {
            startArmed = true;
        }

        public void ArmMonitorCalc()
        {
            calcArmed = true;
        }

        public void DisArmCalc()
        {
            calcArmed = false;
        }

        public void DisArmStart()
        {
            startArmed = false;
        }

        public bool StartArmed()
        {
            return startArmed;
        }

        public bool CalcArmed()
        {
            return calcArmed;
        }

        /// <summary>
        /// Records the start frame only while armed, then disarms. Repeated calls keep the first
        /// frame until ArmMonitorStart is called again.
        /// </summary>
        public void SetMonitorStartTime()
        {
            if (startArmed)
            {
                startFrameNumber = GetFrameNumber();
                startArmed = false;
            }
        }

     

        /// <summary>
        /// Records the end frame on every call, with no arming; ExecuteWeldObject calls it after
        /// each weld.
        /// </summary>
        public void SetMonitorEndTime()
        {
            endFrameNumber = GetFrameNumber();
        }

        /// <summary>
        /// Elapsed frames times the period gives the time. For example, start 1000, end 1250 and a
        /// period of 0.00001 give 250 × 0.00001 = 0.0025, in the unit of timePeriod. The result is
        /// also kept in executionTime.
        /// </summary>
        public float GetMonitorTime()
        {
            executionTime = (endFrameNumber - startFrameNumber) * GetTimePeriod();
            return executionTime;
        }

        /// <summary>
        /// The system parameters are read from the library on every call; the call's return code is
        /// not checked.
        /// </summary>
        public float GetTimePeriod()
        {
            SystemParams param = new SystemParams();
            ScanPackLib.spk_get_system_parameters(Sdh, ref param);
            return (float) Convert.ToDouble(param.timePeriod);
        }

        /// <summary>
        /// The frame number is read as uint and cast to int. If the library leaves the initial
        /// uint.MaxValue unchanged, the unchecked cast gives -1.
        /// </summary>
        public int GetFrameNumber()
        {
            uint frameNumber = uint.MaxValue;
            ScanPackLib.spk_get_frame_number(Sdh, ref frameNumber);
            return (int)frameNumber;
        }
        #endregion

        #region Ethercat Status

        /// <summary>
        /// These status methods forward the Sdh handle and the caller's struct to the library and
        /// return its code as SPK_RC.
        /// </summary>
        public SPK_RC GetSyncDomainStatus(ref ScanPackLib.Bridge_status_t bridgeStatus)
        {
            return (SPK_RC) ScanPackLib.spk_get_sync_domain_status(Sdh, ref bridgeStatus);
        }

        public SPK_RC GetLaserDescription(out LaserDescription lDescr)
        {
            return (SPK_RC)ScanPackLib.GetLaserDescription(Sdh, out lDescr);
        }

        public SPK_RC GetLaserStatus(ref ScanPackLib.Laser_Status_Record status)
        {
            return (SPK_RC)ScanPackLib.GetLaserStatus(Sdh, ref status);
        }
        #endregion

        #region Added method for rtc5

        /// <summary>
        /// Pulses port C for the given time after a settling delay. The delay is 2 × 3 / (2π ×
        /// tWait), or 0.01 when XY3dbBW returns 0 or less. The final Wait(0) waits until the pulse
        /// has been output.
        /// </summary>
        public void TriggerCamera(float time)
        {
            float tWait = XY3dbBW();
            float wait_time = (float)0.01;
            if (tWait > 0)
            {
                // For example, tWait = 100 gives 6 / 628.3 ≈ 0.00955 as the settling delay.
                wait_time = (float)(2.0f * 3.0 / (2.0 * Math.PI * tWait));
            }
            Delay(wait_time);
            // The same mask is set and then cleared, with the requested time delayed in between.
            SetPortC(2048);
            Delay(time);
            ClearPortC(2048);
            Wait(0);
        }

        public SPK_RC SetPortC(uint mask)
        {
            return (SPK_RC) ScanPackLib.spk_set_port_c(Sdh, mask);
        }

        public SPK_RC SetPortCMessage(uint mask)
        {
            return (SPK_RC) ScanPackLib.spk_set_port_c_msg(Sdh, mask);
        }

        public SPK_RC SetPortF(uint mask)
        {
            return (SPK_RC) ScanPackLib.spk_set_port_f(Sdh, mask);
        }

        /// <summary>
        /// The enum overload casts the signals to uint and calls the mask overload, so both reach
        /// the same library call.
        /// </summary>
        public SPK_RC SetPortF(PortFSignals signals)
        {
            return SetPortF((uint) signals);
        }

        public SPK_RC SetPortFMessage(uint mask)
        {
            return (SPK_RC) ScanPackLib.spk_set_port_f_msg(Sdh, mask);
        }

        /// <summary>
        /// Same cast-and-forward as the SetPortF overload, using the message variant.
        /// </summary>
        public SPK_RC SetPortFMessage(PortFSignals signals)
        {
            return SetPortFMessage((uint) signals);
        }

        /// <summary>
        /// The value read at Location is written to pvalue through ref; pvalue keeps whatever the
        /// library writes, and the return code tells whether the read succeeded.
        /// </summary>
        public SPK_RC GetPortA(uint Location, ref uint pvalue)
        {
            return (SPK_RC) ScanPackLib.spk_get_port_a(Sdh, Location, ref pvalue);
        }

        public SPK_RC GetHeadHWInfo(ref HEAD_HW_INFO pInfo)
        {
            return (SPK_RC) ScanPackLib.spk_get_head_hw_info(Sdh, ref pInfo);
        }

        public SPK_RC GetScannerHWInfo(ref SCANNER_HW_INFO pInfo)
        {
            return (SPK_RC) ScanPackLib.spk_get_scanner_hw_info(Sdh, ref pInfo);
        }

        public SPK_RC GetScannerSpace(ref SCANNER_SPACE pSpace)
        {
            return (SPK_RC) ScanPackLib.spk_get_scanner_space(Sdh, ref pSpace);
        }

        /// <summary>
        /// Port C counterpart of GetPortA, with the same ref output for the value read at Location.
        /// </summary>
        public SPK_RC GetPortC(uint Location, ref uint pvalue)
        {
            return (SPK_RC) ScanPackLib.spk_get_port_c(Sdh, Location, ref pvalue);
        }
        #endregion
    }
}
