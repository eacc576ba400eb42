using System;
using System.Collections.Generic;
using System.Linq;
using MathNet.Numerics.LinearAlgebra;
using MathNet.Numerics.LinearAlgebra.Factorization;
using ScanPackHelper;
using System.Windows.Forms;
using devDept.Geometry;

namespace DaltaNix.Helpers
{
    public class CadObjectRegistration
    {
        #region Local Data Members

        private const double COMPARE_THRESHOLD = .00001;

        #endregion

        #region Public Methods

        /// <summary>
        /// Gets the offset matrix (Xform_3d_type) given a set of point clouds as a dictionary.
        /// The method also calculated the error in the registration, and the centroid of the points.
        /// </summary>
        /// <param name="pointClouds">The set of points. The key value is the source, and the value is the destination.</param>
        /// <param name="error">The error of the registration (root mean squared).</param>
        /// <param name="centroid">The centroid of the given points of the dictionary keys(the source points).</param>
        /// <returns>The <see cref="Xform_3d_type"/> representing the offset.</returns>
        public static Xform_3d_type RigidBodyPointCloudRegistration(Dictionary<Point3D, Point3D> pointClouds, out double error, out Point3D centroid)
        {
            // Keys and Values enumerate in matching order, so pointsFrom[i] pairs with
            // pointsTo[i].
            List<Point3D> pointsFrom = pointClouds.Keys.ToList();
            List<Point3D> pointsTo = pointClouds.Values.ToList();

            // An empty dictionary fails in CalculateCentroid, which reads element 0.
            var num_points = pointsFrom.Count;

            var sourceCentroid = CalculateCentroid(pointsFrom);
            var destinationCentroid = CalculateCentroid(pointsTo);

            // Cloned so the caller gets its own copy rather than the instance used in the later
            // math.
            centroid = (Point3D)sourceCentroid.Clone();

            // user must have given at least three noncolinear and noncoplanar 
            // points, build the cross-correlation matrix

            double[,] h = CalculateRotationMatrix(BuildHMatrix(num_points, pointsFrom, sourceCentroid,
                pointsTo, destinationCentroid));

            // Translation is computed after rotation because it is the destination centroid minus
            // the rotated source centroid.
            var translation = CalculateTranslationVector(h, sourceCentroid, destinationCentroid);

            var offsetMatrix = FormOffsetMatrix(h, translation);
            error = CalculateRmsError(offsetMatrix, pointsFrom, pointsTo);
            EventHelper.SyncFire(MainForm.LogEventMessage, $"RMS Error: {error} mm.", ThreeDScanning.EventsMsgType.Info);
            return offsetMatrix;
        }

        private static double CalculateRmsError(Xform_3d_type offset, List<Point3D> sourceCloud, List<Point3D> destinationCloud)
        {
            var dFactory = Vector<double>.Build;
            var matrix = Matrix<double>.Build.DenseOfArray(Xform_3d_typeTo2dArray(offset));

            List<Vector<double>> leftVectorList = Point3DToVector(sourceCloud);
            List<Vector<double>> rightVectorList = Point3DToVector(destinationCloud);

            dFactory.Dense(3);
            dFactory.Dense(3);

            double interimSum = 0.0;
            double sum = 0.0;
            for (int i = 0; i < sourceCloud.Count; i++)
            {
                // This is the squared Euclidean distance per point, so the result is the square
                // root of the mean squared distance. For distances 3 and 4 it gives sqrt(12.5),
                // about 3.54.
                interimSum = (matrix * leftVectorList[i] - rightVectorList[i]).PointwisePower(2).Sum();
                sum += interimSum;
                dFactory.Dense(3);
                dFactory.Dense(3);
            }

            // With zero points this divides by zero and yields NaN.
            return Math.Sqrt(sum / sourceCloud.Count);
        }

        private static List<Vector<double>> Point3DToVector(List<Point3D> listOfPoints)
        {
            List<Vector<double>> result = new List<Vector<double>>();
            var vBuilder = Vector<double>.Build;
            // The fourth component stays 1 so the 4x4 transform applies the translation column.
            double[] resultArray = {0, 0, 0, 1};
            foreach (var point in listOfPoints)
            {
                for (int i = 0; i < 3; i++)
                {
                    // The same array is reused for every point; DenseOfArray must copy it or all
                    // vectors would share the last point.
                    resultArray[i] = point[i];
                }

                result.Add(vBuilder.DenseOfArray(resultArray));
            }

            return result;
        }

        private static double[,] Xform_3d_typeTo2dArray(Xform_3d_type input)
        {
            // Rotation entries go in by column, so Xx, Xy and Xz form column 0, matching the
            // layout used in FormOffsetMatrix.
            double[,] result = new double[4, 4];
            result[0, 0] = input.Xx;
            result[1, 0] = input.Xy;
            result[2, 0] = input.Xz;

            result[0, 1] = input.Yx;
            result[1, 1] = input.Yy;
            result[2, 1] = input.Yz;

            result[0, 2] = input.Zx;
            result[1, 2] = input.Zy;
            result[2, 2] = input.Zz;

            result[0, 3] = input.Dx;
            result[1, 3] = input.Dy;
            result[2, 3] = input.Dz;

            result[3, 0] = 0;
            result[3, 1] = 0;
            result[3, 2] = 0;
            result[3, 3] = 1;

            return result;
        }

        /// <summary>
        /// Method to create an Xform_3d_type given the rotation and translation.
        /// </summary>
        /// <param name="rotation">Rotation of point cloud.</param>
        /// <param name="translation">The translation point cloud.</param>
        /// <returns>Xform_3d_type</returns>
        private static Xform_3d_type FormOffsetMatrix(double[,] rotation, double[] translation)
        {
            // Values are narrowed to float, so precision below about seven significant digits is
            // lost.
            Xform_3d_type offsetmatrix = new Xform_3d_type
            {
                Xx = (float)rotation[0, 0],
                Xy = (float)rotation[1, 0],
                Xz = (float)rotation[2, 0],
                Yx = (float)rotation[0, 1],
                Yy = (float)rotation[1, 1],
                Yz = (float)rotation[2, 1],
                Zx = (float)rotation[0, 2],
                Zy = (float)rotation[1, 2],
                Zz = (float)rotation[2, 2],
                Dx = (float)translation[0],
                Dy = (float)translation[1],
                Dz = (float)translation[2]
            };
            return offsetmatrix;
        }

        /// <summary>
        /// Method to calculate the translation vector given the rotation matrix and the centroids of the source and destination.
        /// </summary>
        /// <param name="rotation">Rotation matrix.</param>
        /// <param name="sourceCentroid">Centroid of the source point cloud.</param>
        /// <param name="destinationCentroid">Centroid of the destination point cloud.</param>
        /// <returns>Translation Vector</returns>
        private static double[] CalculateTranslationVector(double[,] rotation, Point3D sourceCentroid, Point3D destinationCentroid)
        {
            Vector<double> sourceVec = Vector<double>.Build.DenseOfArray(sourceCentroid.ToArray());
            Vector<double> destVec = Vector<double>.Build.DenseOfArray(destinationCentroid.ToArray());
            Vector<double> second = Matrix<double>.Build.DenseOfArray(rotation) * sourceVec;
            var translation = destVec - second;
            return translation.ToArray();
        }

        /// <summary>
        /// Method to calculate the rotation, taking the H Matrix.
        /// </summary>
        /// <param name="hMatrix">H Matrix.</param>
        /// <returns>Rotation matrix.</returns>
        private static double[,] CalculateRotationMatrix(double[,] hMatrix)
        {
            var householderMatrix = Matrix<double>.Build.DenseOfArray(hMatrix);
            Svd<double> svdOfHMatrix = householderMatrix.Svd(true);
            // R = V * U^T from the SVD of the cross-covariance H. A determinant of -1 means a
            // reflection rather than a rotation.
            var rotation = svdOfHMatrix.VT.Transpose() * svdOfHMatrix.U.Transpose();
            // The tolerance of 1e-5 absorbs rounding in the determinant.
            if (!rotation.Determinant().DoublesEqual(1, COMPARE_THRESHOLD))
            {
                // For colinear points the dialog is only shown; the reflected matrix is still
                // returned.
                if (Colinear(svdOfHMatrix.S.ToArray()))
                {
                    OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                        "Points are colinear. Invalid alignment.");
                }
                else if (Coplanar(svdOfHMatrix.S.ToArray()))
                {
                    // For coplanar points the reflection is removed by negating the last column of
                    // V, the one paired with the zero singular value, and then rebuilding R.
                    var VTarray = svdOfHMatrix.VT.Transpose().ToArray();
                    // The loop bound uses GetLength(1) and the column index uses GetLength(0);
                    // both are 3 for the 3x3 V.
                    for (int i = 0; i < VTarray.GetLength(1); i++)
                    {
                        VTarray[i, VTarray.GetLength(0) - 1] *= -1;
                    }

                    var VT = Matrix<double>.Build.DenseOfArray(VTarray);
                    rotation = VT * svdOfHMatrix.U.Transpose();
                }
            }

            // Checked a second time so that a correction that still does not give +1, or a case
            // with no zero singular values, is reported.
            if (!rotation.Determinant().DoublesEqual(1, COMPARE_THRESHOLD))
            {
                OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                    "Too much noise in data. Invalid alignment");
            }

            return rotation.ToArray();
        }

        private static int CountInstances(double[] array, double target, double accuracyThreshold)
        {
            int count = 0;
            for (int i = 0; i < array.Length; i++)
            {
                if (array[i].DoublesEqual(target, accuracyThreshold)) count++;
            }

            return count;
        }

        //Only one singular value of 0 means the points are coplanar
        private static bool Coplanar(double[] v)
        {
            // Singular values count as zero within 1e-5 of 0, an absolute value that is not scaled
            // to the size of the coordinates.
            return CountInstances(v, 0, COMPARE_THRESHOLD) == 1;
        }

        //Two singular values of 0 mean the points are colinear
        private static bool Colinear(double[] v)
        {
            return CountInstances(v, 0, COMPARE_THRESHOLD) == 2;
        }

        /// <summary>
        /// Method to build the H Matrix of the registration algorithm.
        /// </summary>
        /// <param name="numberOfPoints">The number of points that are being registered.</param>
        /// <param name="sourceCloud">The point cloud that one wants to align with the destination cloud</param>
        /// <param name="sourceCentroid">The centroid of the source point cloud.</param>
        /// <param name="destinationCloud">The point cloud that one wants the sourceCloud to match.</param>
        /// <param name="destinationCentroid">The centroid of the destination point cloud.</param>
        /// <returns>The H Matrix as a 3x3 double array.</returns>
        private static double[,] BuildHMatrix(int numberOfPoints, List<Point3D> sourceCloud,
            Point3D sourceCentroid, List<Point3D> destinationCloud, Point3D destinationCentroid)
        {
            double[,] hMatrix = new double[3, 3];
            Point3D sourceDif;
            Point3D destDif;
            for (int index = 0; index < numberOfPoints; index++)
            {
                sourceDif = sourceCloud[index] - sourceCentroid;
                destDif = destinationCloud[index] - destinationCentroid;

                for (int crossMatrixIndex = 0; crossMatrixIndex < 3; crossMatrixIndex++)
                {
                    for (int col = 0; col < 3; col++)
                    {
                        // Accumulates the sum of outer products of the centred source and
                        // destination offsets, so H[r,c] equals the sum of src[r]*dst[c].
                        hMatrix[crossMatrixIndex, col] += sourceDif[crossMatrixIndex] * destDif[col];
                    }
                }
            }

            return hMatrix;
        }

        /// <summary>
        /// Method to calculate the centroid of a List of Point3Ds.
        /// </summary>
        /// <param name="listOfPoints">The list of points used to calculate the centroid.</param>
        /// <returns>The centroid as a Point3D.</returns>
        private static Point3D CalculateCentroid(List<Point3D> listOfPoints)
        {
            // Starts from element 0 and sums the rest; with three points (0,0,0), (3,0,0) and
            // (0,3,0) the centroid is (1,1,0).
            var x = listOfPoints[0].X;
            var y = listOfPoints[0].Y;
            var z = listOfPoints[0].Z;

            for (int i = 1; i < listOfPoints.Count; i++)
            {
                x += listOfPoints[i].X;
                y += listOfPoints[i].Y;
                z += listOfPoints[i].Z;
            }

            x /= listOfPoints.Count;
            y /= listOfPoints.Count;
            z /= listOfPoints.Count;
            return new Point3D(x, y, z);
        }

        /// <summary>
        /// Registration algorithm for 3 point registration.
        /// </summary>
        /// <param name="origin">The first point in the registration</param>
        /// <param name="xPoint">The second point in the registration.</param>
        /// <param name="xyPoint">The third point in the registration.</param>
        /// <returns>Xform_3d_type</returns>
        public static Xform_3d_type ThreePointRegistration(Point3D origin, Point3D xPoint, Point3D xyPoint)
        {
            double originX = origin.X;
            double originY = origin.Y;
            double originZ = origin.Z;

            // Alpha is the angle between x and the x-y projection on the x-y plane
            // Beta is the angle between x and the X-Z plane
            // Gamma is the rotation about x
            double alpha = Math.Atan2(xPoint.Y - originY, xPoint.X - originX);
            // The second argument is the length of the x-y projection, which stays defined when
            // xPoint lies on the same Y as the origin.
            double beta = Math.Atan2(originZ - xPoint.Z, Math.Sqrt(Math.Pow(xPoint.X - originX, 2) + Math.Pow(xPoint.Y - originY, 2)));
            double gamma;

            double betaTerm = Math.Pow(Math.Cos(beta), 2) + Math.Sin(alpha) * Math.Sin(beta);
            double alphaOverBeta = Math.Cos(alpha) / Math.Sin(beta);
            double interimOne = xyPoint.Y - Math.Cos(beta) * originZ + xyPoint.Z - originY;
            double interimTwo = xyPoint.X - Math.Cos(alpha) * Math.Cos(beta) *
                                ((originZ + xyPoint.Z)) - originX;
            double tan = (alphaOverBeta * interimOne - betaTerm * interimTwo) /
                         (alphaOverBeta * Math.Cos(alpha) + betaTerm * Math.Sin(alpha));
            gamma = Math.Atan2(interimOne - tan * Math.Cos(alpha) / betaTerm, tan);

            Xform_3d_type result = new Xform_3d_type();

            double cosa = Math.Cos(alpha);
            double sina = Math.Sin(alpha);
            double cosb = Math.Cos(beta);
            double sinb = Math.Sin(beta);
            double cosc = Math.Cos(gamma);
            double sinc = Math.Sin(gamma);

            result.Xx = (float)(cosa * cosb);
            result.Xy = (float)(sina * cosb);
            result.Xz = (float)(-1 * sinb);
            result.Yx = (float)(cosa * sinb * sinc - sina * cosc);
            result.Yy = (float)(sina * sinb * sinc + cosa * cosc);
            result.Yz = (float)(cosb * sinc);
            result.Zx = (float)(cosa * sinb * cosc + sina * sinc);
            result.Zy = (float)(sina * sinb * cosc - cosa * sinc);
            result.Zz = (float)(cosb * cosc);
            // The translation is the origin point itself.
            result.Dx = (float)originX;
            result.Dy = (float)originY;
            result.Dz = (float)originZ;
            return result;
        }
        #endregion
    }
}
