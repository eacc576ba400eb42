/*
 * Turns a shape's welding data into ScanPack library calls and records when shapes and groups ran
 * on the controller timeline. The Process methods share one pattern. Each builds points or
 * segments from WeldingLineSegments, adds this instance's offset fields to the converted
 * configuration, and configures the library unless AlignmentMode is set. It then outputs the
 * geometry, records timing, and marks the shape failed on a non-OK return code. Outside OnTheFly
 * jobs, GetShapeStartTime runs before output and GetShapeEndTime after it, counting frames from
 * jobStartFrameNumber; OnTheFly jobs read the weld robot's times instead. The shape end-time and
 * robot-time paths here finish in BroadcastRobotStartEndTimes, which raises
 * OnTimeLineShapeUpdateEvent with an error flag taken from the return code.
 */
using DaltaNix.Helpers;
using DaltaNix.Helpers.Log;
using DaltaNix.Shapes;
using DaltaNix.Welding;
using ScanPackHelper;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DaltaNix
{
    public partial class ScanPack
    {
        /// <summary>
        /// Get Shape End Time from ScanPack
        /// </summary>
        /// <param name="shape">The shape(source weld shape, not deepcopy shape)</param>
        /// <param name="rc">ScanPack return code</param>
        void GetShapeEndTime(DaltaNix.Shapes.WeldShapesBase shape, ScanPackHelper.SPK_RC rc)
        {
            // -1 is the not-yet-set sentinel. The first call fixes the end time, and later calls
            // return without recomputing or broadcasting, so a shape output in several passes
            // keeps its first end time.
            if (shape.ScanPackEndTime != -1)
                return;

            // Frames elapsed since the job started. The value is kept in the shapeEndFrameNumber
            // field rather than a local, so the last computed value stays available to other
            // members.
            shapeEndFrameNumber = GetFrameNumber() - jobStartFrameNumber;

            // Frames are converted to time by multiplying by the frame period: for example, 500
            // frames with a period of 0.002 give an end time of 1.0, in whatever unit
            // GetTimePeriod returns.
            shape.ScanPackEndTime = shapeEndFrameNumber * GetTimePeriod();

            // Point-and-shoot jobs add the group's CumulativeTravelTime on top of the frame-based
            // time; the start time is not adjusted here.
            if (WeldShapesBase.JobType == JobType.PointAndShoot)
                shape.ScanPackEndTime += shape.GroupData.CumulativeTravelTime;

            if (shape.ApplyTransform)
            {
                // AOExecutionTime is scaled by 1e-6 before comparing. If the shape would end
                // before that point, both times move so the start lands on it and the duration is
                // kept: start 0.2, end 0.5 and AOExecutionTime 1,000,000 give start 1.0 and end
                // 1.3.
                if (shape.ScanPackEndTime < (shape.AOExecutionTime * 1e-6))
                {
                    double startEndTimePeriod = shape.ScanPackEndTime - shape.ScanPackStartTime;

                    shape.ScanPackStartTime = (shape.AOExecutionTime * 1e-6);

                    shape.ScanPackEndTime = shape.ScanPackStartTime + startEndTimePeriod;
                }
            }

            // Reached only when the end time was newly set; rc decides the error flag of the
            // timeline event.
            BroadcastRobotStartEndTimes(shape, rc);
        }

        /// <summary>
        /// Records when a group began, as frames since job start times the frame period. -1 in
        /// ScanPackStartTime means unset, so only the first call per group writes a value.
        /// </summary>
        internal void GetGroupStartTime(GroupData groupData)
        {
            if (groupData.ScanPackStartTime != -1)
                return;

            var start = GetFrameNumber() - jobStartFrameNumber;

            groupData.ScanPackStartTime = (start * GetTimePeriod());
        }

        /// <summary>
        /// Counterpart of GetGroupStartTime for the group's end, with the same -1 guard; unlike
        /// GetShapeEndTime it raises no timeline event.
        /// </summary>
        internal void GetGroupEndTime(GroupData groupData)
        {
            if (groupData.ScanPackEndTime != -1)
                return;

            var end = GetFrameNumber() - jobStartFrameNumber;

            groupData.ScanPackEndTime = (end * GetTimePeriod());
        }

        /// <summary>
        /// Used on OnTheFly jobs. Reads both times from the weld robot and overwrites the shape's
        /// times with no -1 guard, so each call replaces the previous values, then broadcasts.
        /// </summary>
        void UpdateRobotStartEndTimes(DaltaNix.Shapes.WeldShapesBase shape, ScanPackHelper.SPK_RC rc)
        {
            // ScanPack values.
            double startTime = 0.0;
            double endTime = 0.0;

            GetWeldRobotStartTime(ref startTime);

            GetWeldRobotEndTime(ref endTime);

            shape.ScanPackStartTime = startTime;

            shape.ScanPackEndTime = endTime;

            BroadcastRobotStartEndTimes(shape, rc);
        }

        /// <summary>
        /// The event carries the shape and an error flag that is true for any return code other
        /// than OK.
        /// </summary>
        void BroadcastRobotStartEndTimes(DaltaNix.Shapes.WeldShapesBase shape, ScanPackHelper.SPK_RC rc)
        {
            OnTimeLineShapeUpdateEvent(this, new DaltaNix.Helpers.TimeLineShapeUpdateEventArgs(shape, rc != ScanPackHelper.SPK_RC.OK));
        }

        /// <summary>
        /// Reads both robot times through ref parameters. Callers in this file pass variables
        /// holding -1, which lets them tell whether a start was captured or read only the end.
        /// </summary>
        void GetRobotStartEndTimes(ref double startTime, ref double endTime)
        {
            GetWeldRobotStartTime(ref startTime);

            GetWeldRobotEndTime(ref endTime);
        }

        /// <summary>
        /// Gets a scanner's connection status given its name.
        /// </summary>
        /// <param name="scannerName">The scanner name.</param>
        /// <param name="cStatus">The connection status.</param>
        /// <returns>true if the scanner name is valid; otherwise, false.</returns>
        public bool GetScannerStatus(string scannerName, ref ScanPackHelper.CONNECTION_STATUS cStatus)
        {
            ScanPackHelper.SPK_RC rc;
            ScanPackHelper.ScanPackLib.SyncDomainNamesBag sdns = new ScanPackHelper.ScanPackLib.SyncDomainNamesBag();
            uint max_num_names = 256;
            uint num_names = 0;

            // The library fills sdns with up to max_num_names (256) domain names and reports in
            // num_names how many it wrote; only that many entries are scanned below.
            rc = (ScanPackHelper.SPK_RC)ScanPackHelper.ScanPackLib.spk_get_sync_domain_names(ref sdns, max_num_names, ref num_names);

            if (rc == ScanPackHelper.SPK_RC.OK)
            {
                for (int i = 0; i < num_names; ++i)
                {
                    // Both sides are lowercased, so names that differ only in letter case match.
                    // The first match wins, and cStatus is written only then, so on a false return
                    // it keeps the caller's value.
                    if (sdns.sdn[i].name.ToLower() == scannerName.ToLower())
                    {
                        cStatus = (ScanPackHelper.CONNECTION_STATUS)sdns.sdn[i].ConnectionStatus;
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Resolves the scanner's sync-domain handle, then issues one job command on it. The
        /// command must equal "start", "pause" or "stop" exactly, because a switch on a string is
        /// case-sensitive. If the name lookup fails, its code is returned and no command is sent.
        /// </summary>
        ScanPackHelper.SPK_RC SendCommandDirectlyToScanner(string scannerName, string command)
        {
            ScanPackHelper.SPK_RC retCode;

            uint sdh = 0;
            // Convert the scanner name to a synchronization domain handle (sdh).
            retCode = (ScanPackHelper.SPK_RC)ScanPackHelper.ScanPackLib.spk_get_sync_domain(scannerName, ref sdh);

            if (retCode == ScanPackHelper.SPK_RC.OK)
            {
                switch (command)
                {
                    case "start":
                        retCode = (ScanPackHelper.SPK_RC)ScanPackHelper.ScanPackLib.spk_jobdef_start(sdh);
                        break;
                    case "pause":
                        retCode = (ScanPackHelper.SPK_RC)ScanPackHelper.ScanPackLib.spk_jobdef_pause(sdh);
                        break;
                    case "stop":
                        retCode = (ScanPackHelper.SPK_RC)ScanPackHelper.ScanPackLib.spk_jobdef_stop(sdh);
                        break;
                    // An unrecognised command sends nothing and returns OK from the
                    // lookup, so the caller cannot tell it apart from a successful command.
                    default:
                        break;
                }
            }
            return retCode;
        }

        /// <summary>
        /// Configures and outputs a point weld for one shape. Each segment contributes only its
        /// Start point, so N segments give N points. The method returns false and sets shape.Failed
        /// when pulse shaping or output fails; timing is recorded in both cases.
        /// </summary>
        bool ProcessWeldingPoints(DaltaNix.Helpers.WeldingData weldingData, WeldShapesBase shape)
        {
            bool retVal = true;
            ScanPackHelper.SPK_RC rc = ScanPackHelper.SPK_RC.OK;
            Point_3d_type[] weldPoints = new Point_3d_type[weldingData.WeldingLineSegments.Count()];

            for (int i = 0; i < weldingData.WeldingLineSegments.Count(); i++)
            {
                weldPoints[i].x = weldingData.WeldingLineSegments[i].Start.X;
                weldPoints[i].y = weldingData.WeldingLineSegments[i].Start.Y;
                weldPoints[i].z = weldingData.WeldingLineSegments[i].Start.Z;
            }

            // This instance's offsets are added on top of the shape's converted settings. The
            // alternative (ring) power is offset only when AMB is enabled and is forced to 0
            // otherwise.
            ScanPackHelper.ScanPackLib.Weld_Point_Config_Data weldData = weldingData.ToWeld_Point_Config_Data();
            weldData.WeldLaserPower += this.offsetPower;
            weldData.WeldPulseWidth += this.offsetPulseWidth;
            weldData.WeldPulseFreq += this.offsetPulseFrequency;

            if (Globals.EnableAMB)
            {
                weldData.WeldLaserPowerAlt += this.offsetRingPower;
            }
            else
            {
                weldData.WeldLaserPowerAlt = 0;
            }

            // Dry run for LDD recording: the pulse table gets one zero-power entry that keeps the
            // real timing, and ConfigPointWeld and the energy table are skipped. Dwell is the
            // pulse period less the width, floored at 0. Count is WeldTime times frequency rounded
            // to nearest and at least 1, so 0.0106 at 1000 gives 11.
            if (Globals.SequenceData.LDDRecordingDryRunEnabled)
            {
                ScanPackHelper.ScanPackLib.spk_clear_pulse_table(this.Sdh);
                ScanPackHelper.Pulse_laser_entry_type pulseLaserEntry = new Pulse_laser_entry_type();
                pulseLaserEntry.Power = 0;
                pulseLaserEntry.PowerAlt = 0;
                pulseLaserEntry.Dwell = Math.Max(0, 1 / weldData.WeldPulseFreq - weldData.WeldPulseWidth);
                pulseLaserEntry.Count = Math.Max(1, (int)((weldData.WeldTime * weldData.WeldPulseFreq) + 0.5f));
                pulseLaserEntry.Width = weldData.WeldPulseWidth;
                ScanPackHelper.ScanPackLib.spk_add_pulse_table_entry(this.Sdh, ref pulseLaserEntry);
            }
            else
            {
                // Alignment mode leaves the hardware configuration untouched, but the points are
                // still output below.
                if (AlignmentMode == true)
                {
                    rc = ScanPackHelper.SPK_RC.OK;
                }
                else
                {
                    rc = (ScanPackHelper.SPK_RC)ScanPackHelper.ScanPackLib.ConfigPointWeld(this.Sdh, ref weldData);
                }

                // A point energy table replaces the single pulse setting with one pulse-table
                // entry per step, each with its own power from GetPointPower and ring power from
                // GetPointRingPower. The table is cleared first so only this shape's steps remain.
                // A positive WeldTime is required.
                if (shape.PointEnergyTableCount > 0 && weldData.WeldTime > 0)
                {
                    ScanPackHelper.Pulse_laser_entry_type pulse = new Pulse_laser_entry_type();

                    LaserDescription ld = new LaserDescription();
                    GetLaserDescription(out ld);

                    ClearPulseTable();

                    for (int i = 0; i < shape.PointEnergyTableCount; i++)
                    {
                        // A width of 0 means continuous output and the weld time is split evenly:
                        // WeldTime 0.01 over a 4-entry PointEnergyTable gives four steps of
                        // 0.0025.
                        if (weldData.WeldPulseWidth == 0)
                        {
                            Pulse_laser_entry_type pp = new Pulse_laser_entry_type
                            {
                                Dwell = 0,
                                Width = weldData.WeldTime / shape.PointEnergyTable.Count,
                                Count = 1,
                                Power = GetPointPower(weldData, shape, i, ld),
                                PowerAlt = GetPointRingPower(weldData, shape, i, ld)
                            };

                            AddPulseTableEntry(pp);
                        }
                        else if (weldData.WeldPulseFreq == 0)
                        {
                            Pulse_laser_entry_type pp = new Pulse_laser_entry_type
                            {
                                Dwell = 0,
                                Width = Math.Min(weldData.WeldTime, weldData.WeldPulseWidth) / shape.PointEnergyTable.Count,
                                Count = 1,
                                Power = GetPointPower(weldData, shape, i, ld),
                                PowerAlt = GetPointRingPower(weldData, shape, i, ld)
                            };

                            AddPulseTableEntry(pp);
                        }
                        else if (1 / weldData.WeldPulseFreq <= weldData.WeldPulseWidth)
                        {
                            Pulse_laser_entry_type pp = new Pulse_laser_entry_type
                            {
                                Dwell = 0,
                                Width = weldData.WeldTime / shape.PointEnergyTable.Count,
                                Count = 1,
                                Power = GetPointPower(weldData, shape, i, ld),
                                PowerAlt = GetPointRingPower(weldData, shape, i, ld)
                            };

                            AddPulseTableEntry(pp);
                        }
                        else
                        {
                            // Real pulsing: every step repeats the full pulse count with the
                            // full-period dwell but only a 1/N share of the width. Frequency 1000,
                            // width 0.0004 and 4 steps give each step Dwell 0.0006 and Width
                            // 0.0001.
                            Pulse_laser_entry_type pp = new Pulse_laser_entry_type
                            {
                                // Pulse width represents duty cycle, so spread duty cycle change throughout pulse train.
                                Dwell = Math.Max(0, 1 / weldData.WeldPulseFreq - weldData.WeldPulseWidth),
                                Width = weldData.WeldPulseWidth / shape.PointEnergyTable.Count,
                                // Beware of rounding when converting float to int
                                Count = Math.Max(1, (int)((weldData.WeldTime * weldData.WeldPulseFreq) + 0.5f)),
                                Power = GetPointPower(weldData, shape, i, ld),
                                PowerAlt = GetPointRingPower(weldData, shape, i, ld)
                            };

                            AddPulseTableEntry(pp);
                        }

                        // A continuous entry of WeldTime / N is built for every step after the
                        // branch above; only the branch entry is added to the table.
                        pulse = new Pulse_laser_entry_type
                        {
                            Dwell = 0,
                            Width = weldData.WeldTime / shape.PointEnergyTable.Count,
                            Power = GetPointPower(weldData, shape, i, ld),
                            PowerAlt = GetPointRingPower(weldData, shape, i, ld),
                            Count = 1
                        };
                    }
                }
            }

            // The start time is captured after configuration but before output, so non-OnTheFly
            // timing brackets the pulse shaping and point output.
            if (WeldShapesBase.JobType != JobType.OnTheFly)
                GetShapeStartTime(shape);

            // The enabled flag is passed through, so SetPointsPulseShaping is called whether or
            // not shaping is enabled.
            bool usePulseShaping = weldingData.IsPulseShapingEnabled();

            rc = SetPointsPulseShaping(weldingData, usePulseShaping);

            // On a shaping failure OutputPoints is skipped, but the non-OK rc still reaches the
            // timing update below, which flags the timeline event as an error.
            if (rc != ScanPackHelper.SPK_RC.OK)
            {
                shape.Failed = true;
                Logger.TraceError(this, "ExecuteWeld", Logger.EventID.ActionFailed, "SetPointsPulseShaping Failed, " + ScanPackFailedMessage(rc));
                retVal = false;
            }
            else
            {
                // The rc from ConfigPointWeld is overwritten here, so a failure from it does not
                // mark the shape as failed.
                rc = OutputPoints(weldPoints, shape);
            }

            // OnTheFly jobs take their times from the robot instead of from frame counts.
            if (WeldShapesBase.JobType != JobType.OnTheFly)
            {
                GetShapeEndTime(shape, rc);
            }
            else
            {
                UpdateRobotStartEndTimes(shape, rc);
            }

            // The retVal test keeps a shaping failure, already logged above, from being logged a
            // second time as an output failure.
            if (rc != ScanPackHelper.SPK_RC.OK && retVal)
            {
                // Mark the welding task failed and log the error
                shape.Failed = true;

                Logger.TraceError(this, "ExecuteWeld", Logger.EventID.ActionFailed, "OutputPoints Failed, " + ScanPackFailedMessage(rc));

                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Same flow as ProcessWeldingPoints, applied to marking. It uses segment start points and
        /// marker settings plus the instance's mark offsets, and calls ConfigPointsMark unless in
        /// alignment mode. There is no pulse table or pulse-shaping step.
        /// </summary>
        bool ProcessMarkingPoints(DaltaNix.Helpers.WeldingData weldingData, WeldShapesBase shape)
        {
            bool retVal = true;
            ScanPackHelper.SPK_RC rc = ScanPackHelper.SPK_RC.OK;
            Point_3d_type[] markPoints = new Point_3d_type[weldingData.WeldingLineSegments.Count()];

            for (int i = 0; i < weldingData.WeldingLineSegments.Count(); i++)
            {
                markPoints[i].x = weldingData.WeldingLineSegments[i].Start.X;
                markPoints[i].y = weldingData.WeldingLineSegments[i].Start.Y;
                markPoints[i].z = weldingData.WeldingLineSegments[i].Start.Z;
            }

            ScanPackHelper.ScanPackLib.Marker_Config markerData = weldingData.ToMarker_Config();
            markerData.Energy += this.markEnergy;
            markerData.Pitch += this.markPitch;
            markerData.RelSpeed += this.markRelSpeed;
            markerData.Frequency += this.markFrequency;

            if (AlignmentMode == true)
            {
                rc = ScanPackHelper.SPK_RC.OK;
            }
            else
            {
                rc = (ScanPackHelper.SPK_RC)ScanPackHelper.ScanPackLib.ConfigPointsMark(this.Sdh, ref markerData);
            }

            if (WeldShapesBase.JobType != JobType.OnTheFly)
                GetShapeStartTime(shape);

            // OutputPoints runs whatever ConfigPointsMark returned, and only its own return code
            // decides whether the shape fails.
            rc = OutputPoints(markPoints, shape);

            if (WeldShapesBase.JobType != JobType.OnTheFly)
            {
                GetShapeEndTime(shape, rc);
            }
            else
            {
                UpdateRobotStartEndTimes(shape, rc);
            }

            if (rc != ScanPackHelper.SPK_RC.OK)
            {
                // Mark the welding task failed and log the error
                shape.Failed = true;

                Logger.TraceError(this, "ExecuteWeld", Logger.EventID.ActionFailed, "OutputPoints Failed, " + ScanPackFailedMessage(rc));

                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Cleaning variant of the point flow: the scan configuration's LaserPower gets markEnergy
        /// added, and ConfigPointsScan is used unless in alignment mode.
        /// </summary>
        bool ProcessCleaningPoints(DaltaNix.Helpers.WeldingData weldingData, WeldShapesBase shape)
        {
            bool retVal = true;
            ScanPackHelper.SPK_RC rc = ScanPackHelper.SPK_RC.OK;
            Point_3d_type[] cleanPoints = new Point_3d_type[weldingData.WeldingLineSegments.Count()];

            for (int i = 0; i < weldingData.WeldingLineSegments.Count(); i++)
            {
                cleanPoints[i].x = weldingData.WeldingLineSegments[i].Start.X;
                cleanPoints[i].y = weldingData.WeldingLineSegments[i].Start.Y;
                cleanPoints[i].z = weldingData.WeldingLineSegments[i].Start.Z;
            }

            ScanPackHelper.ScanPackLib.Scan_Points_Config_Data cleanData = weldingData.ToScan_Points_Config_Data();
            cleanData.LaserPower += this.markEnergy;

            if (AlignmentMode == true)
            {
                rc = ScanPackHelper.SPK_RC.OK;
            }
            else
            {
                rc = (ScanPackHelper.SPK_RC)ScanPackHelper.ScanPackLib.ConfigPointsScan(this.Sdh, ref cleanData);
            }

            if (WeldShapesBase.JobType != JobType.OnTheFly)
                GetShapeStartTime(shape);

            rc = OutputPoints(cleanPoints, shape);

            if (WeldShapesBase.JobType != JobType.OnTheFly)
            {
                GetShapeEndTime(shape, rc);
            }
            else
            {
                UpdateRobotStartEndTimes(shape, rc);
            }

            if (rc != ScanPackHelper.SPK_RC.OK)
            {
                // Mark the welding task failed and log the error
                shape.Failed = true;
                Logger.TraceError(this, "ExecuteWeld", Logger.EventID.ActionFailed, "OutputPoints Failed, " + ScanPackFailedMessage(rc));

                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Welds the segments one at a time, so each can carry its own power from
        /// EnergyOffsetVectorOptimized. Per segment it sets up wobble, the optional dry-run laser
        /// table and the vector weld, then pulse shaping and output. The first wobble, shaping or
        /// output failure marks the shape failed and stops the loop; FinishVectors runs after the
        /// loop in every case.
        /// </summary>
        bool ProcessWeldingVectors(DaltaNix.Helpers.WeldingData weldingData, DaltaNix.Shapes.WeldShapesBase shape)
        {
            bool retVal = true;
            SPK_RC rc = SPK_RC.OK;

            // Loop through each segments and log the vectors
            int iVector = 0;
            // -1 marks the robot start as not yet captured; it is set once, after the first
            // segment with nonzero length has been output.
            double robotVectorStart = -1;
            double robotVectorEnd = -1;

            bool isTextShape = false;

            if (shape is TextShape || shape is HersheyTextShape)
                isTextShape = true;

            if (WeldShapesBase.JobType != JobType.OnTheFly)
                GetShapeStartTime(shape);

            bool usePulseShaping = weldingData.IsPulseShapingEnabled();

            foreach (LineSegment segment in weldingData.WeldingLineSegments)
            {
                // The configuration is rebuilt from weldingData for each segment before this
                // instance's offsets are added.
                ScanPackHelper.ScanPackLib.Weld_Config_Data weldVecData = weldingData.ToWeld_Config_Data();
                weldVecData.WeldVelocity += this.offsetVelocity;
                weldVecData.WeldPulseWidth += this.offsetPulseWidth;
                weldVecData.WeldPulseFreq += this.offsetPulseFrequency;

                weldVecData.KeyHoleTime += this.offsetKeyholeTime;

                weldVecData.WeldLaserPower += this.offsetPower;

                if (shape.EnergyOffsetVectorOptimized != null)
                {
                    // Offsets are percentages indexed by segment position: power 200 with an entry
                    // of 10 becomes 200 * 110 / 100 = 220. ElementAt throws if the list has fewer
                    // entries than there are segments.
                    weldVecData.WeldLaserPower = weldVecData.WeldLaserPower * (100 + shape.EnergyOffsetVectorOptimized.ElementAt(iVector)) / 100;
                }

                if (Globals.EnableAMB)
                {
                    weldVecData.WeldLaserPowerAlt += this.offsetRingPower;

                    // The ring power uses its own percentage list and is scaled only when that
                    // list has entries.
                    if (shape.RingEnergyOffsetVectorOptimized != null && shape.RingEnergyOffsetVectorOptimized.Count > 0)
                    {
                        weldVecData.WeldLaserPowerAlt = weldVecData.WeldLaserPowerAlt * (100 + shape.RingEnergyOffsetVectorOptimized.ElementAt(iVector)) / 100;
                    }
                }
                else
                {
                    weldVecData.WeldLaserPowerAlt = 0;
                }

                // With no Vectors data, the wobble, laser table and ConfigVectWeld steps are all
                // skipped for this segment, as they are in alignment mode.
                if (weldingData.Vectors == null)
                {
                    // Not an error
                    // No wobble has been configured
                    rc = ScanPackHelper.SPK_RC.OK;
                }
                else if (AlignmentMode == true)
                {
                    rc = ScanPackHelper.SPK_RC.OK;
                }
                else
                {
                    rc = SetWobbleModulation(weldingData, weldingData.Vectors.Wobble.WobbleModulationOn);

                    if (rc != ScanPackHelper.SPK_RC.OK)
                    {
                        shape.Failed = true;

                        Logger.TraceError(this, "ExecuteWeld", Logger.EventID.ActionFailed, "SetWobbleModulation Failed, " + ScanPackFailedMessage(rc));

                        retVal = false;

                        break;
                    }

                    // The dry-run table entry keeps the pulse width, frequency and velocity, with
                    // power and ring power at zero.
                    if (Globals.SequenceData.LDDRecordingDryRunEnabled)
                    {
                        ScanPackHelper.ScanPackLib.spk_clear_vector_laser_table(this.Sdh);

                        ScanPackHelper.Vector_laser_entry_type laser_table_entries = new Vector_laser_entry_type();
                        laser_table_entries.Power = 0;
                        laser_table_entries.PowerAlt = 0;
                        laser_table_entries.PWMWidth = weldVecData.WeldPulseWidth;
                        laser_table_entries.PWMFrequency = weldVecData.WeldPulseFreq;
                        laser_table_entries.Velocity = weldVecData.WeldVelocity;

                        rc = (ScanPackHelper.SPK_RC)ScanPackHelper.ScanPackLib.spk_add_vector_laser_table_entry(this.Sdh, ref laser_table_entries);
                    }

                    rc = (ScanPackHelper.SPK_RC)ScanPackHelper.ScanPackLib.ConfigVectWeld(this.Sdh, ref weldVecData);
                }

                // Shaping is set for every segment, including those that skipped configuration
                // above, and its result replaces the earlier rc.
                rc = SetVectorsPulseShaping(weldingData, usePulseShaping);

                if (rc != ScanPackHelper.SPK_RC.OK)
                {
                    shape.Failed = true;
                    Logger.TraceError(this, "ExecuteWeld", Logger.EventID.ActionFailed, "SetVectorsPulseShaping Failed, " + ScanPackFailedMessage(rc));
                    retVal = false;
                    break;
                }

                // Each segment goes out as its own one-element array, so the configuration set
                // above applies to it alone.
                rc = OutputVectors(new LineSegment[] { segment }.ToArray(), shape);

                if (rc != ScanPackHelper.SPK_RC.OK)
                {
                    shape.Failed = true;

                    Logger.TraceError(this, "ExecuteWeld", Logger.EventID.ActionFailed, "OutputVectors Failed, " + ScanPackFailedMessage(rc));

                    retVal = false;

                    break;
                }

                // Track start of robot processing
                if (robotVectorStart == -1 && segment.Length > 0)
                {
                    // Only the start value from this read is kept; robotVectorEnd is read again
                    // after FinishVectors.
                    GetRobotStartEndTimes(ref robotVectorStart, ref robotVectorEnd);
                }

                iVector += 1;
            }

            // Runs after the loop whether the loop finished or stopped on a failure.
            FinishVectors();

            if (WeldShapesBase.JobType != JobType.OnTheFly)
            {
                GetShapeEndTime(shape, rc);
            }
            else
            {
                // Set robot times based on start of welding and end of welding.
                double forGetEndTimeOnly = -1;

                // Passing a throwaway start lets this call refresh only the end. If no segment had
                // nonzero length, robotVectorStart is still -1 and becomes the shape's start.
                GetRobotStartEndTimes(ref forGetEndTimeOnly, ref robotVectorEnd);

                shape.ScanPackStartTime = robotVectorStart;

                shape.ScanPackEndTime = robotVectorEnd;

                BroadcastRobotStartEndTimes(shape, rc);
            }

            return retVal;
        }

        /// <summary>
        /// Marks all segments with a single marker configuration in one OutputVectors call.
        /// </summary>
        bool ProcessMarkingVectors(DaltaNix.Helpers.WeldingData weldingData, WeldShapesBase shape)
        {
            bool retVal = true;
            SPK_RC rc = SPK_RC.OK;
            List<LineSegment> markSegments = new List<LineSegment>();

            // The segments are copied into a separate list, so the array handed to OutputVectors
            // does not share weldingData's list.
            weldingData.WeldingLineSegments.ForEach(ls => markSegments.Add(ls));

            ScanPackHelper.ScanPackLib.Marker_Config markerData = weldingData.ToMarker_Config();
            markerData.Energy += this.markEnergy;
            markerData.Pitch += this.markPitch;
            markerData.RelSpeed += this.markRelSpeed;
            markerData.Frequency += this.markFrequency;

            if (AlignmentMode == true)
            {
                rc = ScanPackHelper.SPK_RC.OK;
            }
            else
            {
                rc = (ScanPackHelper.SPK_RC)ScanPackHelper.ScanPackLib.ConfigVectorsMark(this.Sdh, ref markerData);
            }

            if (WeldShapesBase.JobType != JobType.OnTheFly)
                GetShapeStartTime(shape);

            rc = OutputVectors(markSegments.ToArray(), shape);

            // ProcessFillData runs whatever the output result was, and before the timing update,
            // so a frame-based end time is taken after it.
            ProcessFillData(shape);

            if (WeldShapesBase.JobType != JobType.OnTheFly)
            {
                GetShapeEndTime(shape, rc);
            }
            else
            {
                UpdateRobotStartEndTimes(shape, rc);
            }

            if (rc != ScanPackHelper.SPK_RC.OK)
            {
                // Mark the welding task failed and log the error
                shape.Failed = true;

                Logger.TraceError(this, "ExecuteWeld", Logger.EventID.ActionFailed, "OutputVectors Failed, " + ScanPackFailedMessage(rc));

                retVal = false;
            }

            markSegments.Clear();
            return retVal;
        }

        /// <summary>
        /// Cleans vectors in batches: consecutive segments that share the same
        /// EnergyOffsetVectorOptimized value are output together, with ConfigVectorsScan called
        /// before each batch. Text shapes skip the grouping and go out as one batch.
        /// EnergyOffsetVectorOptimized must not be null, because its Count is read for every
        /// segment.
        /// </summary>
        bool ProcessCleaningVectors(DaltaNix.Helpers.WeldingData weldingData, WeldShapesBase shape)
        {
            bool retVal = true;
            ScanPackHelper.SPK_RC rc = ScanPackHelper.SPK_RC.OK;

            bool isTextShape = false;

            if (shape is TextShape || shape is HersheyTextShape)
                isTextShape = true;

            if (WeldShapesBase.JobType != JobType.OnTheFly)
                GetShapeStartTime(shape);

            int i = 0;

            List<LineSegment> cleanSegments = new List<LineSegment>();

            foreach (LineSegment segment in weldingData.WeldingLineSegments)
            {
                // Text shapes handle EnergyOffsetVectorOptimized
                // Alltough they may have been split into groups because of the different rotation angles
                if (i < shape.EnergyOffsetVectorOptimized.Count - 1 && isTextShape == false)
                {
                    cleanSegments.Add(segment);

                    if (shape.EnergyOffsetVectorOptimized.ElementAt(i) != shape.EnergyOffsetVectorOptimized.ElementAtOrDefault(i + 1))
                    {
                        ScanPackHelper.ScanPackLib.Scan_Vectors_Config_Data vecConfig = weldingData.ToWeld_Clean_Config_Data();

                        ScanPackHelper.ScanPackLib.Laser_Table_Entry[] lte = new ScanPackHelper.ScanPackLib.Laser_Table_Entry[weldingData.VectorsCleaning.VectorsCleaning.LaserTable.Count];

                        ScanPackHelper.ScanPackLib.Laser_Table_Entry_Bag lteb;
                        lteb = new ScanPackHelper.ScanPackLib.Laser_Table_Entry_Bag();

                        uint numlines = 0;

                        for (int x = 0; x < weldingData.VectorsCleaning.VectorsCleaning.LaserTable.Count; x++)
                        {
                            lte[x] = weldingData.VectorsCleaning.VectorsCleaning.LaserTable.ElementAt(x).To_Laser_Table_Entry();
                        }

                        // The call receives the laser table and room for 8 returned entries. On
                        // OK, the returned entries overwrite the frequency, power, pulse width and
                        // velocity of the matching table rows, up to the smaller of numlines and
                        // the table size. Unlike the final batch, this call has no Vectors or
                        // alignment-mode check.
                        rc = (ScanPackHelper.SPK_RC)ScanPackHelper.ScanPackLib.ConfigVectorsScan(this.Sdh, ref vecConfig, lte, lte.GetLength(0), ref lteb, 8, ref numlines);

                        if (rc == ScanPackHelper.SPK_RC.OK)
                        {
                            for (int p = 0; p < numlines && p < weldingData.VectorsCleaning.VectorsCleaning.LaserTable.Count; ++p)
                            {
                                weldingData.VectorsCleaning.VectorsCleaning.LaserTable.ElementAt(p).Frequency = lteb.laser_table_entries[p].Frequency;
                                weldingData.VectorsCleaning.VectorsCleaning.LaserTable.ElementAt(p).Power = lteb.laser_table_entries[p].Power;
                                weldingData.VectorsCleaning.VectorsCleaning.LaserTable.ElementAt(p).PulseWidth = lteb.laser_table_entries[p].PulseWidth;
                                weldingData.VectorsCleaning.VectorsCleaning.LaserTable.ElementAt(p).Velocity = lteb.laser_table_entries[p].Velocity;
                            }
                        }

                        rc = OutputVectors(cleanSegments.ToArray(), shape);

                        if (rc != ScanPackHelper.SPK_RC.OK)
                        {
                            // Mark the welding task failed and log the error
                            shape.Failed = true;

                            Logger.TraceError(this, "ExecuteWeld", Logger.EventID.ActionFailed, "OutputVectors Failed, " + ScanPackFailedMessage(rc));

                            retVal = false;

                            break;
                        }

                        // The batch is emptied only after a successful output.
                        cleanSegments.Clear();
                    }
                }
                else
                {
                    cleanSegments.Add(segment);
                }

                i += 1;
            }

            // Flushes the remaining batch. For text shapes, or shapes with at most one offset
            // entry, this batch holds every segment.
            if (cleanSegments.Count != 0)
            {
                ScanPackHelper.ScanPackLib.Scan_Vectors_Config_Data vecConfig = weldingData.ToWeld_Clean_Config_Data();

                ScanPackHelper.ScanPackLib.Laser_Table_Entry[] lte = new ScanPackHelper.ScanPackLib.Laser_Table_Entry[weldingData.VectorsCleaning.VectorsCleaning.LaserTable.Count];

                ScanPackHelper.ScanPackLib.Laser_Table_Entry_Bag lteb;
                lteb = new ScanPackHelper.ScanPackLib.Laser_Table_Entry_Bag();

                uint numlines = 0;

                for (int x = 0; x < weldingData.VectorsCleaning.VectorsCleaning.LaserTable.Count; x++)
                {
                    lte[x] = weldingData.VectorsCleaning.VectorsCleaning.LaserTable.ElementAt(x).To_Laser_Table_Entry();
                }

                // When Vectors is null or alignment mode is on, the final batch skips
                // ConfigVectorsScan, and nothing is copied back because numlines stays 0.
                if (weldingData.Vectors == null)
                {
                    // Not an error
                    // No wobble has been configured
                    rc = ScanPackHelper.SPK_RC.OK;
                }
                else if (AlignmentMode == true)
                {
                    rc = ScanPackHelper.SPK_RC.OK;
                }
                else
                {
                    rc = (ScanPackHelper.SPK_RC)ScanPackHelper.ScanPackLib.ConfigVectorsScan(this.Sdh, ref vecConfig, lte, lte.GetLength(0), ref lteb, 8, ref numlines);
                }

                if (rc == ScanPackHelper.SPK_RC.OK)
                {
                    for (int p = 0; p < numlines && p < weldingData.VectorsCleaning.VectorsCleaning.LaserTable.Count; ++p)
                    {
                        weldingData.VectorsCleaning.VectorsCleaning.LaserTable.ElementAt(p).Frequency = lteb.laser_table_entries[p].Frequency;
                        weldingData.VectorsCleaning.VectorsCleaning.LaserTable.ElementAt(p).Power = lteb.laser_table_entries[p].Power;
                        weldingData.VectorsCleaning.VectorsCleaning.LaserTable.ElementAt(p).PulseWidth = lteb.laser_table_entries[p].PulseWidth;
                        weldingData.VectorsCleaning.VectorsCleaning.LaserTable.ElementAt(p).Velocity = lteb.laser_table_entries[p].Velocity;
                    }
                }

                rc = OutputVectors(cleanSegments.ToArray(), shape);

                if (rc != ScanPackHelper.SPK_RC.OK)
                {
                    // Mark the welding task failed and log the error
                    shape.Failed = true;

                    Logger.TraceError(this, "ExecuteWeld", Logger.EventID.ActionFailed, "OutputVectors Failed, " + ScanPackFailedMessage(rc));

                    retVal = false;
                }
            }

            cleanSegments.Clear();

            // Fill data is processed only when every batch was output successfully.
            if (retVal == true)
                ProcessFillData(shape);

            // The timing update receives the rc of the last configuration or output call made in
            // this method.
            if (WeldShapesBase.JobType != JobType.OnTheFly)
            {
                GetShapeEndTime(shape, rc);
            }
            else
            {
                UpdateRobotStartEndTimes(shape, rc);
            }

            return retVal;
        }
    }
}
