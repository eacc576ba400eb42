/*
 * Aligns a selected STL part to measured positions and can carry the same correction over to other
 * job content. RunAlignmentProcess first checks the job type, then records the part's current
 * transform and saves copies of its poses. It clears both poses to identity and opens a modal
 * window that collects pairs of points. If the window returns OK with at least three pairs, a
 * rigid-body registration is computed and applied to the part, and to the simulated trajectory,
 * processing shapes and other CAD objects if the config asks for it. On cancel or too few pairs,
 * the saved poses are put back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DaltaNix.Factories;
using DaltaNix.Helpers;
using DaltaNix.Helpers.DataClasses;
using devDept.Geometry;

using ScanPackHelper;

namespace DaltaNix.Shapes.STLAlignment
{
  internal class STLAlignmentDriver
  {
    private JobWindow jobWindow;
    private MainForm mainForm;
    private devDept.Eyeshot.Entities.Entity selectedSTLEntity;
    /// <summary>
    /// Cast with as from the entity's EntityData; members dereference it without a check, so the
    /// entity passed in is expected to carry an STLShape.
    /// </summary>
    private STLShape selectedSTL;

    /// <summary>
    /// The default instance made in the constructor is replaced by the window's config once
    /// RunAlignmentGUI returns.
    /// </summary>
    private STLAlignmentConfig alignmentConfig;

    /// <summary>
    /// Three pairs is the least that fixes a 3D rotation and translation; only the count is checked
    /// here, not how the points are spread.
    /// </summary>
    internal const int MINIMUM_NUMBER_OF_POINT_SETS = 3;

    public STLAlignmentDriver(JobWindow jobWindow, MainForm mainForm, devDept.Eyeshot.Entities.Entity selectedSTL)
    {
      this.jobWindow = jobWindow;
      this.mainForm = mainForm;
      this.selectedSTLEntity = selectedSTL;
      this.selectedSTL = selectedSTL.EntityData as STLShape;

      alignmentConfig = new STLAlignmentConfig();
    }

    public void RunAlignmentProcess()
    {
      if (STLAlignmentAllowed() == false)
        return;

      // Read before ClearPoses resets the poses, so it holds the part's placement as it was; the
      // other objects are later expressed relative to this transform.
      var xform = GetTransformation();

      // The cloned poses returned here are the only record of the part's old placement, used by
      // both restore paths.
      ClearPoses(out WeldShapePose originalObjectPose, out WeldShapePose originalGlobalPose);

      try
      {
        mainForm.UpdateStatusBarStatus(Resources.OpeningPartAlignmentWindow);

        if (RunAlignmentGUI(out alignmentConfig, out Dictionary<Point3D, Point3D> pointCloud))
        {
          mainForm.UpdateStatusBarStatus(Resources.ApplyingPartAlignment);

          ProcessAlignmentData(alignmentConfig, pointCloud, xform, originalObjectPose, originalGlobalPose);
        }
        else //alignment got aborted
        {
          mainForm.UpdateStatusBarStatus(Resources.ResettingPartAlignment);

          ResetPoses(originalObjectPose, originalGlobalPose);
        }
      }
      finally
      {
        // Runs on every exit from the try block, including exceptions, so the status bar goes back
        // to idle.
        mainForm.UpdateStatusBarStatus(Resources.Idle);
      }
    }

    private Transformation GetTransformation()
    {
      return selectedSTL.GetXform();
    }

    /// <summary>
    /// Puts the saved poses back and refreshes the block reference so the viewport shows the
    /// restored placement.
    /// </summary>
    private void ResetPoses(WeldShapePose originalObjectPose, WeldShapePose originalGlobalPose)
    {
      selectedSTL.ObjectPose = originalObjectPose;
      selectedSTL.GlobalPose = originalGlobalPose;
      jobWindow.UpdateBlockReference(selectedSTL);
    }

    /// <summary>
    /// Clones are taken so that later in-place edits to the pose objects cannot alter the saved
    /// values.
    /// </summary>
    private void ClearPoses(out WeldShapePose originalObjectPose, out WeldShapePose originalGlobalPose)
    {
      originalObjectPose = (WeldShapePose)this.selectedSTL.ObjectPose.Clone();
      originalGlobalPose = (WeldShapePose)this.selectedSTL.GlobalPose.Clone();

      //set pose to identity
      this.selectedSTL.ObjectPose = new WeldShapePose();
      this.selectedSTL.GlobalPose = new WeldShapePose();
      jobWindow.UpdateBlockReference(this.selectedSTL);
    }




    private void ProcessAlignmentData(STLAlignmentConfig alignmentConfig, Dictionary<Point3D, Point3D> pointCloud, Transformation selectedStlOriginalTransformation,
  WeldShapePose originalObjectPose, WeldShapePose originalGlobalPose)
    {
      // A null cloud and a cloud with fewer than three pairs both fall through to the
      // restore-and-warn branch.
      if (pointCloud != null && pointCloud.Count >= MINIMUM_NUMBER_OF_POINT_SETS)
      {
        // Undo recording is off during the bulk edits and turned back on before a single
        // AddUndoAction, so the whole alignment becomes one undo step.
        jobWindow.UndoQueuActive = false;
        double error = 0;
        Point3D centroid = new Point3D();
        Xform_3d_type alignmentTransform = new Xform_3d_type();

        CalculateRigidBodyRegistration(pointCloud, out centroid, out alignmentTransform, out error);

        // The part is placed first and is the only target that uses the centroid; the other
        // targets use only the registration transform and the part's original transform.
        ApplyAlignmentToSelectedSTL(centroid, alignmentTransform);

        if (alignmentConfig.AllSimulatedRobotTrajectoryPoints)
        {
          ApplyAlignmentToSimulatedTrajectory(alignmentTransform, selectedStlOriginalTransformation);
        }

        if (alignmentConfig.AllProcessingShapes)
        {
          ApplyAlignmentToProcessingShapes(alignmentTransform, selectedStlOriginalTransformation);
        }

        if (alignmentConfig.AllCADObjects)
        {
          ApplyAlignmentToCADObjects(alignmentTransform, selectedStlOriginalTransformation);
        }

        jobWindow.UndoQueuActive = true;
        jobWindow.JobIsDirty = true;
        jobWindow.AddUndoAction();
      }
      else
      {
        // The part's original poses are restored on this path, as on the cancel path in
        // RunAlignmentProcess.
        ResetPoses(originalObjectPose, originalGlobalPose);
        // The message gets the pair count (0 when the cloud is null) and the minimum, e.g. 2 and
        // 3.
        OperatorInputDialog.ShowOperatorInputDialog(System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand,
          String.Format(Resources.InsufficientPointsConfigured, pointCloud?.Count ?? 0, MINIMUM_NUMBER_OF_POINT_SETS));
      }
    }

    /// <summary>
    /// Converts the saved and the current part transforms to Xform_3d_type and combines them
    /// through InverseAndMultiply, with the saved one as the first argument.
    /// </summary>
    private Xform_3d_type CalculateAdjustmentXform(Transformation selectedStlOriginalTransformation, WeldShapePose originalObjectPose, WeldShapePose originalGlobalPose)
    {
      Xform_3d_type origXform = KinematicsHelper.ConvertTransform(selectedStlOriginalTransformation);
      Xform_3d_type xform = KinematicsHelper.ConvertTransform(selectedSTL.GetXform());

      Xform_3d_type adjustmentXform = KinematicsHelper.InverseAndMultiply(origXform, xform);
      return adjustmentXform;

    }

    /// <summary>
    /// Returns six differences in the order X, Y, Z, RX, RY, RZ, each found by plain subtraction of
    /// the matching fields.
    /// </summary>
    private double[] PoseDiff(RobotPose calcGlobalPose, WeldShapePose newGlobalPose)
    {
      double[] toReturn = new double[6];

      toReturn[0] = calcGlobalPose.X - newGlobalPose.Center.X;
      toReturn[1] = calcGlobalPose.Y - newGlobalPose.Center.Y;
      toReturn[2] = calcGlobalPose.Z - newGlobalPose.Center.Z;
      toReturn[3] = calcGlobalPose.RX - newGlobalPose.Rotation.X;
      toReturn[4] = calcGlobalPose.RY - newGlobalPose.Rotation.Y;
      toReturn[5] = calcGlobalPose.RZ - newGlobalPose.Rotation.Z;

      return toReturn;
    }

    /// <summary>
    /// The result is sized from a, so b must have at least as many rows and columns as a.
    /// </summary>
    private double[,] ArrayDiff(double[,] a, double[,] b)
    {
      double[,] toReturn = new double[a.GetLength(0), a.GetLength(1)];
      for (int i = 0; i < a.GetLength(0); i++)
      {

        for (int j = 0; j < a.GetLength(1); j++)
        {

          toReturn[i, j] = a[i, j] - b[i, j];
        }
      }

      return toReturn;
    }

    /// <summary>
    /// Builds a 4x4 matrix in which columns 0 to 2 hold the X, Y and Z axes, column 3 holds the
    /// translation, and the bottom row is 0 0 0 1.
    /// </summary>
    private double[,] Xform2Array(Xform_3d_type input)
    {
      double[,] toReturn = { {input.Xx, input.Yx, input.Zx, input.Dx }, {input.Xy, input.Yy, input.Zy, input.Dy },
        { input.Xz, input.Yz, input.Zz, input.Dz }, {0,0,0,1 } };

      return toReturn;
    }

    /// <summary>
    /// Reads the layout written by Xform2Array and ignores the bottom row; every value is narrowed
    /// to float.
    /// </summary>
    private Xform_3d_type Array2Xform(double[,] input)
    {
      Xform_3d_type toReturn = new Xform_3d_type
      {
        Xx = (float)input[0, 0],
        Yx = (float)input[0, 1],
        Zx = (float)input[0, 2],
        Dx = (float)input[0, 3],
        Xy = (float)input[1, 0],
        Yy = (float)input[1, 1],
        Zy = (float)input[1, 2],
        Dy = (float)input[1, 3],
        Xz = (float)input[2, 0],
        Yz = (float)input[2, 1],
        Zz = (float)input[2, 2],
        Dz = (float)input[2, 3]
      };

      return toReturn;
    }

    /// <summary>
    /// Moves every STL and STEP shape except the selected part, which ApplyAlignmentToSelectedSTL
    /// has already placed.
    /// </summary>
    private void ApplyAlignmentToCADObjects(Xform_3d_type registrationTransform, Transformation originalSelectedStlTransformation)
    {
      List<devDept.Eyeshot.Entities.Entity> weldingObjectList = jobWindow.WeldObjects.Values.ToList();
      foreach (devDept.Eyeshot.Entities.Entity entity in weldingObjectList)
      {
        if (entity.EntityData != null)
        {
          if (entity.EntityData is STLShape || entity.EntityData is STEPShape)
          {
            var wsb = (WeldShapesBase)entity.EntityData;
            if (wsb.Id.Equals(selectedSTL.Id) == false)
            {
              RegisterWeldShapeBase(wsb, registrationTransform, originalSelectedStlTransformation);
              jobWindow.UpdateBlockReference(wsb);
            }
          }
        }
      }
    }

    private void ApplyAlignmentToProcessingShapes(Xform_3d_type registrationTransform, Transformation originalSelectedStlTransformation)
    {
      List<devDept.Eyeshot.Entities.Entity> weldingObjectList = jobWindow.WeldObjects.Values.ToList();
      foreach (devDept.Eyeshot.Entities.Entity entity in weldingObjectList)
      {
        if (entity.EntityData != null)
        {
          // Selects the complement of ApplyAlignmentToCADObjects among weld shapes: any
          // WeldShapesBase that is not an STL shape, STEP shape or ActionControl.
          if (entity.EntityData is WeldShapesBase &&
            (!(entity.EntityData is STLShape) && !(entity.EntityData is STEPShape)) && !(entity.EntityData is ActionControl))
          {
            var wsb = (WeldShapesBase)entity.EntityData;
            if (wsb.Id.Equals(selectedSTL.Id) == false)
            {
              RegisterWeldShapeBase(wsb, registrationTransform, originalSelectedStlTransformation);
              jobWindow.UpdateBlockReference(wsb);
            }
          }
        }
      }
    }

    /// <summary>
    /// Expresses the shape's combined transform in the part's original frame and applies the
    /// registration. It then solves for a new GlobalPose while leaving ObjectPose and the group
    /// pose unchanged.
    /// </summary>
    private void RegisterWeldShapeBase(WeldShapesBase wsb, Xform_3d_type registrationTransform,
      Transformation originalSelectedStlTransformation)
    {
      Xform_3d_type toAlign = KinematicsHelper.GetCombinedWeldShapeBaseXform(wsb);
      Xform_3d_type basisAligned = AlignPoseWithBasisChange(originalSelectedStlTransformation, toAlign, registrationTransform);
      WeldShapePose poseXform3d = SolveForGlobalPose(basisAligned, wsb.ObjectPose, wsb.GroupData.Pose);
      wsb.GlobalPose = poseXform3d;
    }

    /// <summary>
    /// Multiplies the group and object poses into one transform, then combines it with the
    /// registered transform through InverseAndMultiply. The result becomes the global pose that,
    /// together with the unchanged object and group poses, gives the registered placement.
    /// </summary>
    private WeldShapePose SolveForGlobalPose(Xform_3d_type registeredWsbXform, WeldShapePose objectPose, WeldShapePose groupPose)
    {
      Xform_3d_type groupObjectPoses = new Xform_3d_type();

      Xform_3d_type objectPoseXform = KinematicsHelper.GetHomogeneousXform(objectPose);
      Xform_3d_type groupPoseXform = KinematicsHelper.GetHomogeneousXform(groupPose);

      ScanPackLib.spk_mult_xform(ref groupPoseXform, ref objectPoseXform, ref groupObjectPoses);
      WeldShapePose output = KinematicsHelper.ConvertPoseType(
        KinematicsHelper.GetAdjustedPoseFromXform(KinematicsHelper.InverseAndMultiply(groupObjectPoses, registeredWsbXform)));
      return output;
    }


    /// <summary>
    /// Each trajectory point is converted, aligned and written back at the same index through
    /// PointDirectEdit, so the point count and order are kept.
    /// </summary>
    private void ApplyAlignmentToSimulatedTrajectory(Xform_3d_type registrationTransform, Transformation originalSelectedStlTransformation)
    {
      for (int i = 0; i < jobWindow.Srtm.SimulatedRobotTrajectory.Count; i++)
      {
        PoseObj poseObj = new PoseObj(jobWindow.Srtm.SimulatedRobotTrajectory[i].Pose);
        PoseObj poseObjAligned2 = AlignPoseWithBasisChange(originalSelectedStlTransformation, poseObj, registrationTransform);
        jobWindow.Srtm.PointDirectEdit(i, poseObjAligned2);
      }
    }

    /// <summary>
    /// BasisChange2 re-expresses the transform relative to the part's original transform, and the
    /// registration is then multiplied on from the left.
    /// </summary>
    private Xform_3d_type AlignPoseWithBasisChange(Transformation stlTransform, Xform_3d_type transformToAlign, Xform_3d_type registrationTransform)
    {
      Xform_3d_type outputXform = new Xform_3d_type();

      Xform_3d_type transformInStlCoordinates = KinematicsHelper.BasisChange2(stlTransform, transformToAlign);

      ScanPackLib.spk_mult_xform(ref registrationTransform, ref transformInStlCoordinates, ref outputXform);
      return outputXform;
    }

    /// <summary>
    /// PoseObj form of the overload above, using TransformPose in place of a matrix product.
    /// </summary>
    private PoseObj AlignPoseWithBasisChange(Transformation stlTransform, PoseObj poseToAlign, Xform_3d_type registrationTransform)
    {
      PoseObj poseObjInStlCords = KinematicsHelper.BasisChange2(stlTransform, poseToAlign);
      PoseObj output = KinematicsHelper.TransformPose(poseObjInStlCords, registrationTransform);

      return output;
    }


    /// <summary>
    /// Setting ObjectPose.Center to minus the centroid moves the measured centroid to the part
    /// origin. The global pose then puts it back and applies the rotation; e.g. a centroid of
    /// (10,0,0) gives an object offset of (-10,0,0) and a global pose that is the registration
    /// times a +10 shift in X.
    /// </summary>
    private void ApplyAlignmentToSelectedSTL(Point3D centroid, Xform_3d_type registrationXform)
    {
      var originalTransform = KinematicsHelper.ConvertTransform((selectedSTL).GetXform());
      Xform_3d_type translationRegistrationXform = CalculateRegistrationXform(centroid, registrationXform);
      selectedSTL.ObjectPose.Center = -1 * centroid;
      selectedSTL.ObjectPose.Rotation = new Point3D();
      selectedSTL.GlobalPose = KinematicsHelper.TransformPose(new WeldShapePose(), translationRegistrationXform);
      jobWindow.UpdateBlockReference(selectedSTL);
    }

    /// <summary>
    /// With overwriteGlobalPose false, the registration is composed onto the part's existing global
    /// pose rather than onto identity.
    /// </summary>
    private void ApplyAlignmentToSelectedSTL(ref STLShape referenceSTL, Point3D centroid, Xform_3d_type regXform, bool overwriteGlobalPose)
    {
      Xform_3d_type translationRegistrationXform = CalculateRegistrationXform(centroid, regXform);
      referenceSTL.ObjectPose.Center = -1 * centroid;
      if (overwriteGlobalPose == true)
      {
        referenceSTL.GlobalPose = KinematicsHelper.TransformPose(new WeldShapePose(), translationRegistrationXform);
      }
      else
      {
        referenceSTL.GlobalPose = KinematicsHelper.TransformPose(referenceSTL.GlobalPose, translationRegistrationXform);
      }
      jobWindow.UpdateBlockReference(referenceSTL);
    }

    /// <summary>
    /// The config and point cloud are read after the modal dialog closes and before Dispose, even
    /// on cancel; only DialogResult.OK returns true.
    /// </summary>
    private bool RunAlignmentGUI(out STLAlignmentConfig stlAlignmentConfig, out Dictionary<Point3D, Point3D> pointCloud)
    {
      var stlAlignmentWindow = new STLAlignmentWindow(selectedSTL, mainForm, selectedSTL.STLColor);
      stlAlignmentWindow.WeldingSurface = mainForm.DaltaNixConfig.WeldingSurface;
      stlAlignmentWindow.Unit = jobWindow.JobUnit;
      stlAlignmentWindow.JobViewPortLayout = jobWindow.viewportLayout;

      bool alignmentWasRunSuccessfully = (stlAlignmentWindow.ShowDialog(mainForm) == System.Windows.Forms.DialogResult.OK);

      stlAlignmentConfig = stlAlignmentWindow.StlAlignmentConfig;
      pointCloud = stlAlignmentWindow.PointCloud;

      stlAlignmentWindow.Dispose();

      return alignmentWasRunSuccessfully;
    }

    /// <summary>
    /// Builds a pure translation by the centroid with an identity rotation, since unset fields stay
    /// zero, e.g. (5,2,0) gives Dx=5, Dy=2, Dz=0. It then multiplies calcXform by it, so the shift
    /// is applied before the registration.
    /// </summary>
    private Xform_3d_type CalculateRegistrationXform(Point3D centroid, Xform_3d_type calcXform)
    {
      Xform_3d_type returnXform = new Xform_3d_type
      {
        Dx = (float)centroid.X,
        Dy = (float)centroid.Y,
        Dz = (float)centroid.Z,
        Xx = 1,
        Yy = 1,
        Zz = 1
      };

      Xform_3d_type ourXform = new Xform_3d_type();
      ScanPackLib.spk_mult_xform(ref calcXform, ref returnXform, ref ourXform);
      return ourXform;
    }

    private void CalculateRigidBodyRegistration(Dictionary<Point3D, Point3D> pointCloud, out Point3D centroid, out Xform_3d_type alignmentTransform,
      out double error)
    {
      // Also returns the centroid of the point set and a fit error.
      alignmentTransform = CadObjectRegistration.RigidBodyPointCloudRegistration(pointCloud, out error, out centroid);
    }

    /// <summary>
    /// Only on-the-fly jobs may be aligned; any other job type shows a warning and stops the
    /// process before any pose is touched.
    /// </summary>
    private bool STLAlignmentAllowed()
    {
      if (jobWindow.JobType != JobType.OnTheFly)
      {
        OperatorInputDialog.ShowOperatorInputDialog(System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation,
          Resources.PartAlignmentNotPossible);
        return false;
      }
      return true;
    }
  }
}
