/*
 * Wraps the native ScanPackLib controller API for one connection, whose handle `Sdh` goes into
 * nearly every call. Most methods are thin forwarders that cast the native `uint` return code to
 * `SPK_RC`; the void ones discard it. The more involved methods build the object transform from
 * group, shape, GUI and optional global poses and then prepend `alignmentXform`. Others move stage
 * axes, including incremental and zero-offset handling, and poll the sync-domain FIFO.
 * Coordination settings are changed by reading all parameters, editing one field and writing them
 * back, and LDD height and tilt are fitted from a sample list.
 */
using devDept.Geometry;
using FirmwareUpdateUtilities;
using DaltaNix.Helpers;
using DaltaNix.Shapes;
using IpgMarkingGraphicsLibrary.AlignmentObjects.Components.Sensors;
using ScanPackHelper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using static ScanPackHelper.ScanPackLib;

namespace DaltaNix
{
    public partial class ScanPack
    {
        /// <summary>
        /// Reads port B at `Location` into `pvalue`; on failure the code is returned and `pvalue`
        /// keeps whatever the native call left in it.
        /// </summary>
        public SPK_RC GetPortB(uint Location, ref uint pvalue)
        {
            return (SPK_RC)spk_get_port_b(Sdh, Location, ref pvalue);
        }
        public SPK_RC GetLaserCmd(uint Location, ref uint pvalue)
        {
            return (SPK_RC)spk_get_laser_cmd(Sdh, Location, ref pvalue);
        }
        public SPK_RC GetPortF(uint Location, ref uint pvalue)
        {
            return (SPK_RC)spk_get_port_f(Sdh, Location, ref pvalue);
        }
        public SPK_RC ClearPortC(uint mask)
        {
            return (SPK_RC)spk_clear_port_c(Sdh, mask);
        }
        public SPK_RC ClearPortCMessage(uint mask)
        {
            return (SPK_RC)spk_clear_port_c_msg(Sdh, mask);
        }
        public SPK_RC ClearPortF(uint mask)
        {
            return (SPK_RC)spk_clear_port_f(Sdh, mask);
        }
        public SPK_RC ClearPortFMessage(uint mask)
        {
            return (SPK_RC)spk_clear_port_f_msg(Sdh, mask);
        }
        /// <summary>
        /// Converts the enum to its numeric value and delegates to the `uint` overload below, so
        /// both paths reach the same native call.
        /// </summary>
        public SPK_RC SetWaitOnEvent(WAIT_EVENT_TYPES waitEvent)
        {
            return SetWaitOnEvent((uint)waitEvent);
        }

        public SPK_RC SetWaitOnEvent(uint ev)
        {
            return (SPK_RC)spk_set_wait_on_event(Sdh, ev);
        }
        /// <summary>
        /// Records into `registerID` by setting the native Z destination, while
        /// `UseLDDHeightRegister` sets the Z source instead.
        /// </summary>
        public SPK_RC RecordLDDHeightRegister(uint registerID)
        {
            return (SPK_RC)spk_set_z_dest(Sdh, registerID);
        }
        public SPK_RC UseLDDHeightRegister(uint registerID)
        {
            return (SPK_RC)spk_set_z_src(Sdh, registerID);
        }
        /// <summary>
        /// Uses the same native call as `UseLDDHeightRegister`, with register 0 as the source.
        /// </summary>
        public SPK_RC ClearLDDHeightRegister()
        {
            return (SPK_RC)spk_set_z_src(Sdh, 0);
        }
        public SPK_RC TurnOnLaser(LASER_SELECT laser)
        {
            return (SPK_RC)ScanPackLib.TurnOnLaser(Sdh, laser);
        }
        public SPK_RC SetCalibrationTable(LASER_SELECT laser)
        {
            return (SPK_RC)ScanPackLib.SetCalibrationTable(Sdh, laser);
        }

        public SPK_RC TurnOffLaser()
        {
            return (SPK_RC)ScanPackLib.TurnOffLaser(Sdh);
        }

        /// <summary>
        /// Only `location` is sent; it is narrowed to float and never written back despite being
        /// passed by ref. The 3x3 result is copied only when the native code returns 0, so on
        /// failure `jacobian` is left unchanged.
        /// </summary>
        public SPK_RC GetJacobianXform(ref Point3D location, ref Transformation jacobian)
        {
            Xform_3d_type jac = new Xform_3d_type();
            Point_3d_type pt = new Point_3d_type();
            pt.x = (float)location.X;
            pt.y = (float)location.Y;
            pt.z = (float)location.Z;
            uint rc = ScanPackLib.spk_get_jacobian_xform(Sdh, ref pt, ref jac);
            if (rc == 0)
            {
                // Row i, column j takes the field whose first letter is the column axis and whose
                // second is the row axis, so `Matrix[0,1]` receives `Yx`. Column 3 of the first
                // three rows is zeroed, and row 3 is not touched.
                jacobian.Matrix[0, 0] = jac.Xx;
                jacobian.Matrix[0, 1] = jac.Yx;
                jacobian.Matrix[0, 2] = jac.Zx;
                jacobian.Matrix[0, 3] = 0;
                jacobian.Matrix[1, 0] = jac.Xy;
                jacobian.Matrix[1, 1] = jac.Yy;
                jacobian.Matrix[1, 2] = jac.Zy;
                jacobian.Matrix[1, 3] = 0;
                jacobian.Matrix[2, 0] = jac.Xz;
                jacobian.Matrix[2, 1] = jac.Yz;
                jacobian.Matrix[2, 2] = jac.Zz;
                jacobian.Matrix[2, 3] = 0;

            }
            return (SPK_RC)rc;
        }

        public SPK_RC GetObjectXform(ref Xform_3d_type pXform)
        {
            return (SPK_RC)spk_get_object_xform(Sdh, ref pXform);
        }

        public SPK_RC SetObjectXform(ref Xform_3d_type pXform)
        {
            return (SPK_RC)spk_set_object_xform(Sdh, ref pXform);
        }

        /// <summary>
        /// Builds the shape's full transform and writes it as the object transform, discarding the
        /// return code of `SetObjectXform`.
        /// </summary>
        public void ApplyXForm(WeldShapesBase shape, Point3D scale, Point3D translation, Point3D rotation)
        {
            Xform_3d_type xform = new Xform_3d_type();
            Xform_3d_type poseReturnXform = new Xform_3d_type();
            Xform_3d_type reversedPoseXform = new Xform_3d_type();
            // The inverse of the shape's current transform becomes the last factor of the product
            // below.
            poseReturnXform = KinematicsHelper.ConvertTransform(shape.GetXform());
            spk_inv_xform(ref poseReturnXform, ref reversedPoseXform);

            Xform_3d_type controlScaleXform = new Xform_3d_type();
            Xform_3d_type guiScaleXform = new Xform_3d_type();
            Xform_3d_type overallScaleXform = new Xform_3d_type();
            spk_gen_scale_xform((float)shape.Scale.X, (float)shape.Scale.Y, (float)shape.Scale.Z, ref controlScaleXform);
            spk_gen_scale_xform((float)scale.X, (float)scale.Y, (float)scale.Z, ref guiScaleXform);
            // The shape's own scale and the GUI scale are combined into one scale factor.
            overallScaleXform = MathHelper.MultiplyXform(controlScaleXform, guiScaleXform);


            // The added rotation is in degrees and is summed with the pose rotation before
            // conversion; for example, 30 plus 15 gives 45°, or about 0.785 rad.
            Point3D newRotationsDeg = (shape.ObjectPose.Rotation + rotation).DegreesToRadians();

            Xform_3d_type newOverallRotationXform = new Xform_3d_type();
            // The ZYX builder takes the Z angle first, so the Z and X components are passed in
            // reverse of the point's order.
            spk_eul_2_xform_zyx((float)newRotationsDeg.Z, (float)newRotationsDeg.Y, (float)newRotationsDeg.X, ref newOverallRotationXform);

            Point3D newTranslationMm = (shape.ObjectPose.Center + translation);
            Xform_3d_type newOverallTranslationXform = new Xform_3d_type();
            spk_gen_translate_xform((float)newTranslationMm.X, (float)newTranslationMm.Y, (float)(newTranslationMm.Z), ref newOverallTranslationXform);

            Xform_3d_type guiGroupScale = new Xform_3d_type();
            spk_gen_scale_xform((float)shape.GroupData.Scale.X, (float)shape.GroupData.Scale.Y, (float)shape.GroupData.Scale.Z, ref guiGroupScale);

            Xform_3d_type guiGroupRotation = new Xform_3d_type();
            Point3D groupRotationRad = shape.GroupData.Pose.Rotation.DegreesToRadians();
            spk_eul_2_xform_zyx((float)groupRotationRad.Z, (float)groupRotationRad.Y, (float)groupRotationRad.X, ref guiGroupRotation);

            Xform_3d_type guiGroupTranslation = new Xform_3d_type();
            spk_gen_translate_xform((float)shape.GroupData.Pose.Center.X, (float)shape.GroupData.Pose.Center.Y, (float)shape.GroupData.Pose.Center.Z, ref guiGroupTranslation);

            // Listed left to right, the factors are group translation, group rotation, group
            // scale, shape translation, shape rotation, combined scale, and inverse current
            // transform.
            xform = MathHelper.MultiplyXform(guiGroupTranslation, guiGroupRotation, guiGroupScale, newOverallTranslationXform,
                newOverallRotationXform, overallScaleXform, reversedPoseXform); 


            // On-the-fly jobs get the global pose's translation and rotation prepended to the
            // product.
            if (WeldShapesBase.JobType == JobType.OnTheFly)
            {
                Xform_3d_type gpXform = new Xform_3d_type();
                Point3D groupPoseRotationRad = shape.GlobalPose.Rotation.DegreesToRadians();
                spk_eul_2_xform_zyx((float)groupPoseRotationRad.Z, (float)groupPoseRotationRad.Y, (float)groupPoseRotationRad.X, ref gpXform);

                Xform_3d_type gpmxform = new Xform_3d_type();
                spk_gen_translate_xform((float)shape.GlobalPose.Center.X, (float)shape.GlobalPose.Center.Y, (float)shape.GlobalPose.Center.Z, ref gpmxform);
                xform = MathHelper.MultiplyXform(gpmxform, gpXform, xform);
            }
            // The alignment transform is multiplied in front of everything, with `xform` as both
            // the second input and the output.
            spk_mult_xform(ref alignmentXform, ref xform, ref xform);
            SetObjectXform(ref xform);
        }

        public void ResetXForm()
        {
            // Writes the identity, undoing any transform set by `ApplyXForm` or the pose methods.
            Xform_3d_type xform = KinematicsHelper.IDENTITY_XFORM;
            SetObjectXform(ref xform);
        }

        /// <summary>
        /// Keeps the current object transform but replaces its translation with the pose centre and
        /// its 3x3 part with the pose rotation. Any scale held in those nine fields is therefore
        /// lost. The read's return code is ignored, so a failed read starts from a default struct.
        /// </summary>
        public void ApplyXFormPose(WeldShapePose poseToApply)
        {
            Xform_3d_type xform = new Xform_3d_type();

            GetObjectXform(ref xform);
            xform.Dx = (float)poseToApply.Center.X;
            xform.Dy = (float)poseToApply.Center.Y;
            xform.Dz = (float)poseToApply.Center.Z;

            // `Rotation.X` is stored in a local named `z` and `Rotation.Z` in `x`; the call below
            // passes `x` as the Z angle, which gives the same axis mapping as `ApplyXForm`.
            float z = (float)(poseToApply.Rotation.X * Math.PI / 180);
            float y = (float)(poseToApply.Rotation.Y * Math.PI / 180);
            float x = (float)(poseToApply.Rotation.Z * Math.PI / 180);

            Xform_3d_type tempXform = new Xform_3d_type();
            spk_eul_2_xform_zyx(x, y, z, ref tempXform);

            xform.Xx = tempXform.Xx;
            xform.Xy = tempXform.Xy;
            xform.Xz = tempXform.Xz;
            xform.Yx = tempXform.Yx;
            xform.Yy = tempXform.Yy;
            xform.Yz = tempXform.Yz;
            xform.Zx = tempXform.Zx;
            xform.Zy = tempXform.Zy;
            xform.Zz = tempXform.Zz;

            SetObjectXform(ref xform);
        }

        /// <summary>
        /// Sets a rotation of `rotation` degrees about Z only, because it is the first, Z, argument
        /// of the ZYX builder. The translation of the current object transform is kept; for
        /// example, 90 becomes about 1.5708 rad.
        /// </summary>
        public void ApplyRotationXForm(double rotation)
        {
            float xRads = (float)(rotation * Math.PI / 180);
            Xform_3d_type tempXform = new Xform_3d_type();
            spk_eul_2_xform_zyx(xRads, 0, 0, ref tempXform);

            Xform_3d_type shapeXform = new Xform_3d_type();
            GetObjectXform(ref shapeXform);
            shapeXform.Xx = tempXform.Xx;
            shapeXform.Xy = tempXform.Xy;
            shapeXform.Xz = tempXform.Xz;
            shapeXform.Yx = tempXform.Yx;
            shapeXform.Yy = tempXform.Yy;
            shapeXform.Yz = tempXform.Yz;
            shapeXform.Zx = tempXform.Zx;
            shapeXform.Zy = tempXform.Zy;
            shapeXform.Zz = tempXform.Zz;

            SetObjectXform(ref shapeXform);
        }

        public SPK_RC GetTemperature(uint select, ref float t)
        {
            return (SPK_RC)spk_get_temp(Sdh, select, ref t);
        }

        public SPK_RC GetPhoto(uint select, ref float p)
        {
            return (SPK_RC)spk_get_photo(Sdh, select, ref p);
        }

        public SPK_RC GetVoltage(uint select, ref float p)
        {
            return (SPK_RC)spk_get_voltage(Sdh, select, ref p);
        }

        /// <summary>
        /// The native return code is discarded, so a failed query cannot be told apart from a
        /// reading, and `bandwidth` starts at 0.
        /// </summary>
        public float XY3dbBW()
        {
            float bandwidth = 0;
            spk_get_xy_3db_bandwidth(Sdh, ref bandwidth);

            return bandwidth;
        }

        public SPK_RC ClearRobotTrajectory()
        {
            return (SPK_RC)spk_clear_work_2_world_xform_trajectory(Sdh);
        }

        /// <summary>
        /// Unlike the neighbouring wrappers, this method checks the handle first and reports
        /// not-connected when `Sdh` is 0 instead of calling the native code.
        /// </summary>
        public SPK_RC AddRobotTrajectoryPoint(ref Xform_3d_type xform, double time, uint flags)
        {
            if (Sdh > 0)
            {
                return (SPK_RC)spk_add_work_2_world_xform_trajectory_point(Sdh, ref xform, time, flags);
            }
            else
            {
                return SPK_RC.SPK_RC_SCANPACK_NOT_CONNECTED;
            }
        }

        public SPK_RC GetRobotTrajectoryXform(ref Xform_3d_type xform, double time, ref uint flags)
        {
            return (SPK_RC)spk_get_work_2_world_xform_trajectory_xform(Sdh, ref xform, time, ref flags);
        }

        public SPK_RC SetWork2WorldXform(ref Xform_3d_type xform)
        {
            return (SPK_RC)spk_set_work_2_world_xform(Sdh, ref xform);

        }

        /// <summary>
        /// Resets the work-to-world transform to the identity through the public setter, returning
        /// its code.
        /// </summary>
        internal SPK_RC ResetWork2WorldXform()
        {
            Xform_3d_type xform = KinematicsHelper.IDENTITY_XFORM;
            return SetWork2WorldXform(ref xform);
        }

        public SPK_RC GetWork2WorldXform(ref Xform_3d_type xform)
        {
            return (SPK_RC)spk_get_work_2_world_xform(Sdh, ref xform);
        }

        public SPK_RC ClearStage(uint clearStageMask)
        {
            return (SPK_RC)spk_clear_stage_count(Sdh, clearStageMask);
        }

        public SPK_RC MoveStage(float accel, float velocity, ref Point_3d_type stage_pt)
        {
            return (SPK_RC)spk_move_stage(Sdh, accel, velocity, ref stage_pt);
        }

        public SPK_RC WaitStageDone()
        {
            return (SPK_RC)spk_wait_stage_done(Sdh);
        }


        /// <summary>
        /// Valid stage ids are 0 to 2; a zero handle or a larger id returns early without any
        /// native call. Any exception becomes `ERROR`.
        /// </summary>
        public SPK_RC MoveAxis(uint stageId, float accel, float velocity, int position, bool positionIsIncremental)
        {
            SPK_RC rc = SPK_RC.OK;
            if (Sdh == 0)
            {
                return SPK_RC.SPK_RC_SCANPACK_NOT_CONNECTED;
            }

            if ((stageId < 0) || (stageId > 2))
            {
                return SPK_RC.SPK_RC_INVALID_STAGE;
            }

            try
            {
                // An incremental position is turned into an absolute count from the stage status;
                // for example, a count of 1000 and a position of -250 give 750.
                if (positionIsIncremental)
                {
                    Stage_status_type status = new Stage_status_type();
                    int offset = position;
                    rc = (SPK_RC)spk_get_stage_status(Sdh, stageId, ref status);
                    position = (int)(status.Count + offset);
                }
                // If the status read failed, the move is skipped and that status code is returned.
                if (rc == SPK_RC.OK)
                {
                    rc = (SPK_RC)spk_move_axis(Sdh, stageId, accel, velocity, position);
                }
            }
            catch
            {
                rc = SPK_RC.ERROR;
            }
            return rc;
        }

        /// <summary>
        /// Writes the zero offset into the translation component of the stage-to-world transform
        /// for one axis, then applies and saves that transform. Each step runs only if the previous
        /// one returned OK.
        /// </summary>
        public SPK_RC SetStageZeroOffset(uint stageId, double offset)
        {
            SPK_RC rc = SPK_RC.OK;
            if (Sdh == 0)
            {
                return SPK_RC.SPK_RC_SCANPACK_NOT_CONNECTED;
            }

            if ((stageId < 0) || (stageId > 2))
            {
                return SPK_RC.SPK_RC_INVALID_STAGE;
            }

            try
            {
                Xform_3d_type xform = new Xform_3d_type();
                // The units must be set successfully before the stage transform is read; otherwise
                // nothing is changed.
                rc = (SPK_RC)ScanPackLib.SetUnits(3);
                if (rc == SPK_RC.OK)
                {
                    rc = (SPK_RC)GetStage2WorldXform(Sdh, ref xform);
                }

                if (rc == SPK_RC.OK)
                {
                    // Each orientation stays -1 unless the matching diagonal term is positive, so
                    // a zero term also counts as reversed.
                    double xorient = -1;
                    double yorient = -1;
                    double zorient = -1;

                    // Treats the smallest positive double as exactly zero.
                    if (offset == double.Epsilon)
                    {
                        offset = 0;
                    }
                    if (stageId == 0)
                    {
                        if (xform.Xx > 0)
                        {
                            xorient = 1;
                        }
                        // The offset is signed by the axis direction; for example, stage 1 with
                        // `Yy` = -1 and offset 5 stores `Dy` = -5.
                        xform.Dx = (float)(offset * xorient);
                    }
                    else
                    {
                        if (stageId == 1)
                        {
                            if (xform.Yy > 0)
                            {
                                yorient = 1;
                            }
                            xform.Dy = (float)(offset * yorient);
                        }
                        else
                        {
                            if (stageId == 2)
                            {
                                if (xform.Zz > 0)
                                {
                                    zorient = 1;
                                }
                                xform.Dz = (float)(offset * zorient);
                            }
                        }
                    }
                    rc = (SPK_RC)SetStage2WorldXform(Sdh, ref xform);
                    if (rc == SPK_RC.OK)
                    {
                        // A zero `IntPtr` is passed as the error-string argument to the save call.
                        IntPtr pErrStr = new IntPtr();
                        rc = (SPK_RC)SaveStageTransform(Sdh, ref xform, pErrStr);
                    }
                }
            }
            catch
            {
                rc = SPK_RC.ERROR;
            }
            return rc;
        }

        /// <summary>
        /// Unlike `MoveStage`, this method goes through a different native entry and takes no
        /// acceleration or velocity.
        /// </summary>
        public SPK_RC MoveStageStreaming(ref Point_3d_type stage_pt)
        {
            return (SPK_RC)ScanPackLib.MoveStage(Sdh, ref stage_pt);
        }

        public SPK_RC InitStage(uint StageMask)
        {
            return (SPK_RC)spk_init_stage(Sdh, StageMask);
        }

        public SPK_RC TurnOffStage(uint stageSelectMask)
        {
            return (SPK_RC)spk_turn_off_stage(Sdh, stageSelectMask);
        }

        /// <summary>
        /// The three components are copied out even when the native call fails, so the return code
        /// must be checked before trusting them.
        /// </summary>
        public SPK_RC GetStagePosition(ref float a, ref float b, ref float c)
        {
            Point_3d_type pt = new Point_3d_type();
            uint ret = spk_get_stage_position(Sdh, ref pt);
            a = pt.x;
            b = pt.y;
            c = pt.z;
            return (SPK_RC)ret;
        }

        /// <summary>
        /// Requests up to 10 version entries and returns the version of the first one whose
        /// description contains the controller substring. It returns an empty string when the call
        /// fails or the matched version is null.
        /// </summary>
        public string GetScannerVersion()
        {
            string utilityVersion = string.Empty;
            VersionInfoBag v_info = new VersionInfoBag();
            uint vi_array_length = 10;
            uint p_num_items = 0;
            if (GetVersionInformation(ref v_info, vi_array_length, ref p_num_items) == 0)
            {
                utilityVersion = v_info.v_info.FirstOrDefault(x => x.description.Contains(ControllerVersionInfo.CSCTypesSubstringsLinuxSystemInfrastructure)).version_number;
                if (utilityVersion == null)
                {
                    utilityVersion = string.Empty;
                }
            }

            return utilityVersion;

        }
        public SPK_RC GetVersionInformation(ref VersionInfoBag v_info, uint vi_array_length, ref uint p_num_items)
        {
            return (SPK_RC)spk_get_version_information(Sdh, ref v_info, vi_array_length, ref p_num_items);
        }

        /// <summary>
        /// Polls every 50 ms and returns only when the status read fails or no output bytes remain.
        /// With `sleep` false it polls without pausing.
        /// </summary>
        public void WaitForFIFOToBeEmpty(bool sleep = true)
        {
            while (true)
            {
                Bridge_status_t bridge_status = new Bridge_status_t();
                if (GetSyncDomainStatus(ref bridge_status) != 0 ||
                   bridge_status.OutByteCount == 0)
                {
                    break;
                }
                if (sleep)
                {
                    Thread.Sleep(50);
                }
            }
        }
        /// <summary>
        /// Polls in the same way, but returns once output bytes appear or the status read fails,
        /// and it always sleeps 50 ms between polls.
        /// </summary>
        public void WaitForFIFOToBeNonEmpty()
        {
            while (true)
            {
                Bridge_status_t bridge_status = new Bridge_status_t();
                if (GetSyncDomainStatus(ref bridge_status) != 0 ||
                   bridge_status.OutByteCount != 0)
                {
                    break;
                }
                Thread.Sleep(50);
            }
        }

        public void SetWeldID(uint id)
        {
            spk_set_object_id(Sdh, id);
        }

        public void GetWeldID(ref uint id)
        {
            spk_get_object_id(Sdh, ref id);
        }

        /// <summary>
        /// The job id is set first and then followed by a zero-length `Delay` call.
        /// </summary>
        public void SetGroupID(uint id)
        {
            spk_set_job_id(Sdh, id);
            Delay(0f);
        }

        public void SetLDDWeldID(uint id)
        {
            spk_set_ldd_object_id(Sdh, id);
        }

        public void GetLDDWeldID(ref uint id)
        {
            spk_get_ldd_object_id(Sdh, ref id);
        }

        /// <summary>
        /// Reads, adds one and writes back in three separate native calls, with no lock. The read's
        /// result is not checked; 41 becomes 42, and `uint.MaxValue` wraps to 0.
        /// </summary>
        public uint IncrementLDDWeldID()
        {
            uint id = 0;
            GetLDDWeldID(ref id);
            id += 1;
            SetLDDWeldID(id);
            return id;
        }

        public void SetSequenceID(uint id)
        {
            spk_set_sequence_id(Sdh, id);
        }

        public void GetSequenceID(ref uint id)
        {
            spk_get_sequence_id(Sdh, ref id);
        }

        public void SetEndOfGroup()
        {
            spk_set_end_of_job(Sdh);
        }


        public void GetCoordinationParameteres(ref Coordination_params_type param)
        {
            spk_get_coordination_parameters(Sdh, ref param);
        }
        public void SetCoordinationParameteres(ref Coordination_params_type param)
        {
            spk_set_coordination_parameters(Sdh, ref param);
        }
        /// <summary>
        /// Reads the whole parameter block and replaces the entire `Flags` field rather than
        /// merging bits, then writes the block back.
        /// </summary>
        public void SetCoordinationFlags(uint flags)
        {
            Coordination_params_type param = new Coordination_params_type();
            GetCoordinationParameteres(ref param);
            param.Flags = flags;
            SetCoordinationParameteres(ref param);
        }
        /// <summary>
        /// `ev` is a bit mask; for example, WaitInvert 0b0110 with `ev` 0b0100 and Clear gives
        /// 0b0010. Any other state leaves the mask unchanged but still writes the block back.
        /// </summary>
        public void SetWaitInvert(uint ev, SignalState state)
        {
            Coordination_params_type param = new Coordination_params_type();
            GetCoordinationParameteres(ref param);

            //the bit specified should be set(1) or clear(0)
            if (state == SignalState.Clear)
            {
                param.WaitInvert &= ~ev;
            }
            else if (state == SignalState.Set)
            {
                param.WaitInvert |= ev;
            }
            SetCoordinationParameteres(ref param);
        }
        /// <summary>
        /// Edits `WaitEdge` by the same read-modify-write rule as `SetWaitInvert`, clearing or
        /// setting the `ev` bits.
        /// </summary>
        public void SetWaitEdge(uint ev, SignalState state)
        {
            Coordination_params_type param = new Coordination_params_type();
            GetCoordinationParameteres(ref param);

            //the bit specified should be set(1) or clear(0) 1 for trigger on low to high change. 0 for high to low
            if (state == SignalState.Clear)
            {
                param.WaitEdge &= ~ev;
            }
            else if (state == SignalState.Set)
            {
                param.WaitEdge |= ev;
            }
            SetCoordinationParameteres(ref param);
        }
        /// <summary>
        /// Stores the mode's numeric value through the same read-modify-write sequence.
        /// </summary>
        public void SetCoOrdinationMode(COORDINATI0N_MODE mode)
        {
            Coordination_params_type param = new Coordination_params_type();
            GetCoordinationParameteres(ref param);
            param.Mode = (uint)mode;
            SetCoordinationParameteres(ref param);
        }
        /// <summary>
        /// This will reset the tracking but do not wait for start.
        /// </summary>
        public void ResetTrackingNoWaitForStart()
        {
            spk_reset_tracking_no_wait_for_start(Sdh);
        }
        public void ResetTracking()
        {
            spk_reset_tracking(Sdh);
        }
        /// <summary>
        /// Takes angles in radians with Z first, as `ApplyXForm` and `ApplyRotationXForm` use it.
        /// </summary>
        public void Euler2XformZYX(float RotationZ, float RotationY, float RotationX, ref Xform_3d_type pXform)
        {
            spk_eul_2_xform_zyx(RotationZ, RotationY, RotationX, ref pXform);
        }
        public void Xform2EulerZYX(ref float RotationZ, ref float RotationY, ref float RotationX, ref Xform_3d_type pXform)
        {
            spk_xform_2_eul_zyx(ref RotationZ, ref RotationY, ref RotationX, ref pXform);
        }

        /// <summary>
        /// Fits a least-squares line to the samples, indexed by centred sample positions. Height is
        /// the sample mean divided by 1000 plus `offset`. Tilt comes from rotating about Y by the
        /// fitted angle and about Z by `angle`, then reading back the X and Y Euler angles in
        /// degrees. An empty or single-item list divides zero by zero, giving NaN.
        /// </summary>
        public void CalculateHeightAndSlopeForLDD(List<double> dataList, double offset, double length, double angle, double angleOffset,
            ref double calculatedHeight, ref double calculatedRotationX, ref double calculatedRotationY)
        {

            double sumX = 0, sumY = 0, sumX2 = 0, sumXY = 0;
            // The halving is integer division done before the conversion to double. Four samples
            // therefore get x values -1, 0, 1, 2, and five samples get -2 to 2.
            double xrange = -((dataList.Count - 1) / 2);
            foreach (var d1 in dataList)
            {
                sumX += xrange;
                sumY += d1;
                sumX2 += xrange * xrange;
                sumXY += xrange * d1;
                xrange += 1;
            }
            /// slope
            double slope = (sumXY * dataList.Count - sumX * sumY) / (sumX2 * dataList.Count - sumX * sumX) / 1000;
            /// height is the intercept from sumY
            calculatedHeight = (float)(sumY / dataList.Count / 1000); // convert to MM

            calculatedHeight += offset;
            /// geometry takes care of the negative slope. 
            double angle1 = Math.Atan2(slope * dataList.Count, length) + Utility.DegToRad(angleOffset);

            Xform_3d_type pXform1 = new Xform_3d_type();
            Xform_3d_type pXform2 = new Xform_3d_type();
            Xform_3d_type pXform3 = new Xform_3d_type();

            float zXformRotation = 0, yXformRotation = 0, xXformRotation = 0;
            spk_gen_rotate_xform_y((float)angle1, ref pXform1);
            spk_gen_rotate_xform_z((float)Utility.DegToRad(angle), ref pXform2);
            // The Z rotation is the left factor and the Y tilt the right one; the Z Euler angle
            // from the decomposition is discarded.
            spk_mult_xform(ref pXform2, ref pXform1, ref pXform3);
            spk_xform_2_eul_zyx(ref zXformRotation, ref yXformRotation, ref xXformRotation, ref pXform3);

            calculatedRotationX = Utility.RadToDeg(xXformRotation);
            calculatedRotationY = Utility.RadToDeg(yXformRotation);
        }

        /// <summary>
        /// Sets the capture controller's flag first, then passes the inverse to the native stream
        /// enable: a dry run sends 0 and a normal run sends 1.
        /// </summary>
        public void DryRun(bool bEnable)
        {
            DataCaptureController.Instance.Dryrun = bEnable;
            spk_stream_enable(Sdh, (uint)(bEnable ? 0 : 1));
        }

        public void GetRobotTime(ref Double pTime)
        {
            spk_get_robot_time(Sdh, ref pTime);
        }

        public void GetWeldRobotEndTime(ref Double pTime)
        {
            spk_get_trajectory_time(Sdh, ref pTime);
        }

        public void GetWeldRobotStartTime(ref Double pTime)
        {
            spk_get_trajectory_start_time(Sdh, ref pTime);
        }

        /// <summary>
        /// Returns a fresh struct filled by the native call; the return code is discarded.
        /// </summary>
        public Linesegment_type GetInView()
        {
            Linesegment_type value = new Linesegment_type();
            spk_get_in_view(Sdh, ref value);
            return value;
        }

        public void SetInView(ref Linesegment_type hyst)
        {
            spk_set_in_view(Sdh, ref hyst);
        }
    }

}
