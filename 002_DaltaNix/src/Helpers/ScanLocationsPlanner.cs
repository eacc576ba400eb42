using System;
using System.Collections.Generic;
using System.Linq;

namespace DaltaNix.Helpers
{
    // Plans 2D FOV image centers for an EBS over a rectangular area defined by DUT coordinates.
    // Coordinates and sizes: doubles in mm. Overlap fraction in [0..0.95].
    // Convention:
    //  - initialCornerDUT = corner at MIN in both axes (x, y)
    //  - finalCornerDUT   = corner at MAX in both axes (x, y)
    // Returned image centers follow a clockwise ring spiral, starting at the
    // min X / max Y corner and working from the outer ring inward.
    // X/Y are parts of the DUT coordinate representations (PCOS/WCOS)
    internal class ScanLocationsPlanner
    {
        private const double OverlapMin = 0.0;
        private const double OverlapMax = 0.95;

        /// <summary>
        /// Calculates list of image scan center locations on a planar surface
        /// for the purpose of achieving a continuous, alias-free top view. Points
        /// are ordered as a clockwise ring spiral, starting at the min X / max Y corner
        /// and moving from the outer ring inward.
        /// </summary>
        /// <param name="imageWidthMm">The width of a single image in mm</param>
        /// <param name="imageHeightMm">The height of a single image in mm</param>
        /// <param name="initialCorner">3D location of one corner of the rectangle to scan (X,Y at min values, Z irrelevant)</param>
        /// <param name="finalCorner">3D location of rectangle to scan with X and Y at the highest values (opposite corner from initial)</param>
        /// <param name="overlapFraction">fraction of overlap over a cartesian line, values are clamped to the range [0 .. 0.95]</param>
        /// <returns>list of image centers to start scans, in ring spiral order</returns>
        public static List<devDept.Geometry.Point3D> GetImageCenters(double imageWidthMm,
                                                                     double imageHeightMm,
                                                                     devDept.Geometry.Point3D initialCorner,
                                                                     devDept.Geometry.Point3D finalCorner,
                                                                     double overlapFraction)
        {
            // Sizes must be positive; an empty or line-shaped area throws instead of returning
            // nothing.
            if (imageWidthMm <= 0) throw new ArgumentOutOfRangeException("imageWidthMm");
            if (imageHeightMm <= 0) throw new ArgumentOutOfRangeException("imageHeightMm");
            if (initialCorner == null) throw new ArgumentNullException("initialCorner");
            if (finalCorner == null) throw new ArgumentNullException("finalCorner");

            // Corners are opposites per convention; normalize to get min/max in each axis.
            double minX = Math.Min(initialCorner.X, finalCorner.X);
            double maxX = Math.Max(initialCorner.X, finalCorner.X);
            double minY = Math.Min(initialCorner.Y, finalCorner.Y);
            double maxY = Math.Max(initialCorner.Y, finalCorner.Y);

            double rectWidth = maxX - minX;
            double rectHeight = maxY - minY;

            if (rectWidth <= 0) throw new ArgumentOutOfRangeException("finalCorner", "Field width must be > 0.");
            if (rectHeight <= 0) throw new ArgumentOutOfRangeException("finalCorner", "Field height must be > 0.");

            // Clamp overlap
            if (overlapFraction < OverlapMin) overlapFraction = OverlapMin;
            if (overlapFraction > OverlapMax) overlapFraction = OverlapMax;

            double halfW = imageWidthMm * 0.5;
            double halfH = imageHeightMm * 0.5;

            // Number of centers per axis (ceil), at least 1.
            int countX;
            int countY;

            // First center is minX + halfW (the "lowest" position in each axis).
            double firstCenterX;
            double firstCenterY;

            // Steps between adjacent centers along X and Y.
            double stepX;
            double stepY;

            // X axis planning
            if (rectWidth <= imageWidthMm)
            {
                countX = 1;
                firstCenterX = (minX + maxX) * 0.5; // center the single image in width
                stepX = 0.0;
            }
            else
            {
                // distance covered by step = width * (1 - overlap)
                double travelRemaining = rectWidth - imageWidthMm;
                double stepDistance = imageWidthMm * (1.0 - overlapFraction);
                // Cannot happen after clamping to 0.95; the fallback uses the smallest allowed
                // step.
                if (stepDistance <= 0.0)
                {
                    // guard against zero step, fall back to a small step
                    stepDistance = imageWidthMm * (1.0 - OverlapMax);
                }

                // E.g. width 100, image 30, overlap 0.2: travel 70, step 24, ceil(2.92)=3, so 4
                // centers.
                countX = 1 + (int)Math.Ceiling(travelRemaining / stepDistance);
                if (countX < 2) countX = 2; // ensure we actually move to cover the opposite end

                // Recompute evenly spaced centers; last center is at maxX - halfW
                stepX = travelRemaining / (countX - 1);
                firstCenterX = minX + halfW; //starting at the lowest X
            }

            // Y axis planning
            if (rectHeight <= imageHeightMm)
            {
                countY = 1;
                firstCenterY = (minY + maxY) * 0.5; // single image centered in height
                stepY = 0.0;
            }
            else
            {
                double travelRemaining = rectHeight - imageHeightMm;
                double stepDistance = imageHeightMm * (1.0 - overlapFraction);
                if (stepDistance <= 0.0)
                {
                    stepDistance = imageHeightMm * (1.0 - OverlapMax); // fallback
                }

                countY = 1 + (int)Math.Ceiling(travelRemaining / stepDistance);
                if (countY < 2) countY = 2; // ensure we move to the opposite end

                // Recompute evenly spaced centers; last center is at maxY - halfH
                stepY = travelRemaining / (countY - 1);
                firstCenterY = minY + halfH; // lowest posible center in Y
            }

            // Returned points hold grid indices in X and Y, not millimetres.
            var indices = GetRingSerpentineIndices(countX, countY);

            var list = new List<devDept.Geometry.Point3D>(indices.Count);
            foreach (var idx in indices)
            {
                var ind = (devDept.Geometry.Point2D)idx;
                int ix = (int)ind.X;
                int iy = (int)ind.Y;

                double cx = firstCenterX + ix * stepX;
                double cy = firstCenterY + iy * stepY;

                list.Add(new devDept.Geometry.Point3D(cx, cy, 0.0));
            }

            return list;
        }
        /// <summary>
        /// Visits every cell of a countX by countY grid exactly once, outer ring first, clockwise
        /// from top-left.
        /// </summary>
        private static List<devDept.Geometry.Point3D> GetRingSerpentineIndices(int countX, int countY)
        {
            var result = new List<devDept.Geometry.Point3D>(countX * countY);

            // E.g. 4x3 gives 2 rings; the inner ring is a single row of 2 cells.
            int rings = (Math.Min(countX, countY) + 1) / 2;

            for (int ring = 0; ring < rings; ring++)
            {
                int left = ring;
                int right = countX - 1 - ring;
                int bottom = ring;
                int top = countY - 1 - ring;

                // Coordinates here are (x,y) indices only.
                var seq = new List<devDept.Geometry.Point3D>();

                // 1) Top edge: left -> right (inclusive)
                for (int x = left; x <= right; x++)
                    seq.Add(new devDept.Geometry.Point3D(x, top, 0.0));

                // 2) Right edge downward: from (right, top-1) to (right, bottom) if still inside
                if (top - 1 >= bottom)
                    for (int y = top - 1; y >= bottom; y--)
                        seq.Add(new devDept.Geometry.Point3D(right, y, 0.0));

                // 3) Bottom edge leftward: from (right-1, bottom) to (left, bottom) if still inside
                if (top > bottom && right - 1 >= left)
                    for (int x = right - 1; x >= left; x--)
                        seq.Add(new devDept.Geometry.Point3D(x, bottom, 0.0));

                // 4) Left edge upward: from (left, bottom+1) to (left, top-1) if still inside
                if (right - 1 >= left && top - bottom > 1)
                    for (int y = bottom + 1; y <= top - 1; y++)
                        seq.Add(new devDept.Geometry.Point3D(left, y, 0.0));

                result.AddRange(seq);
            }

            return result;
        }
    }
}
