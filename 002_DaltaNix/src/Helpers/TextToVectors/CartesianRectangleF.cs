using System;
using System.Collections.Generic;
using System.Drawing;

namespace DaltaNix.Helpers.TextToVectors
{
  /// <summary>
  /// Rectangle with y pointing up, so Top is the larger y value and Bottom the smaller.
  /// </summary>
  public class CartesianRectangleF
  {
    /// <summary>
    /// A zero value is machine dependent. For to shorter strings than 1e-15 this algorithm fails.
    /// </summary>
    private const float zeroLimit = 1e-12f;

    #region Properties
    public float Left { get; private set; }
    public float Bottom { get; private set; }
    public float Right { get; private set; }
    public float Top { get; private set; }
    #endregion

    #region Constructors
    public CartesianRectangleF(RectangleF rectF)
    {
      Left = rectF.Left;
      // A RectangleF has y pointing down, so its Top (smaller y) becomes Bottom here, and its
      // Bottom becomes Top.
      Bottom = rectF.Top;
      Right = rectF.Right;
      Top = rectF.Bottom;
    }
    public CartesianRectangleF()
    {
      Left = Right = 0;
      Top = Bottom = 0;
    }
    #endregion

    #region Public Methods
    /// <summary>
    /// This function resizes the CartesianRectangleF so it surrounds the PointF array
    /// </summary>
    /// <param name="polygonList">The list of polylines that is too surround</param>
    public void Surround(List<PointF[]> polygonList)
    {
      // The bounds start inverted so that the first point sets them. With an empty list they stay
      // inverted, and Width and Height come out negative.
      Left = Single.MaxValue;
      Bottom = Single.MaxValue;
      Right = Single.MinValue;
      Top = Single.MinValue;

      foreach (PointF[] polygon in polygonList)
      {
        foreach (PointF point in polygon)
        {
          {
            if (point.X < Left)
              Left = point.X;
            if (point.X > Right)
              Right = point.X;
            if (point.Y < Bottom)
              Bottom = point.Y;
            if (point.Y > Top)
              Top = point.Y;
          }
        }
      }
    }
    /// <summary>
    /// This function inflates the rectangle (Cartesian, must be normalized) in all directions
    /// </summary>
    /// <param name="amount">Amount to inflate rectangle by</param>
    public void Inflate(float amount)
    {
      Left -= amount;
      Right += amount;
      Bottom -= amount;
      Top += amount;
    }
    /// <summary>
    /// This function returns the intersection of a line , crossing the origin, and extending in the direction of the vector
    /// with the CartesianRectangleF.
    /// </summary>
    /// <param name="origin">The line's origin.</param>
    /// <param name="vector">The direction for it to extend.</param>
    /// <param name="point1">An intersection of the line with rectangle.</param>
    /// <param name="point2">The other intersection of the line with rectangle.</param>
    /// <returns>True if the line intersects with the CartesiaRectangleF</returns>
    public bool GetIntersection(PointF origin, PointF vector, out PointF point1, out PointF point2)
    {
      List<PointF> pointList = new List<PointF>();

      point1 = point2 = PointF.Empty;

      // to be free of zero division, we pick the right cutting 
      // function according to the absolute value of the vector
      if (Math.Abs(vector.X) < zeroLimit)        // preferably parallel to y axis when X equals zero
      {
        // line crosses the rectangle with X = origin.X
        if (origin.X > Left && origin.X < Right)
        {
          pointList.Add(new PointF(origin.X, Bottom));
          pointList.Add(new PointF(origin.X, Top));
        }
      }
      else if (Math.Abs(vector.Y) < zeroLimit)   // preferably parallel to x axis
      {
        // line crosses the rectangle with Y = origin.Y
        if (origin.Y > Bottom && origin.Y < Top)
        {
          pointList.Add(new PointF(Left, origin.Y));
          pointList.Add(new PointF(Right, origin.Y));
        }
      }
      else
      {
        // here we calculate the (less than two) cross points with left, right, top and bottom
        // because the gradient is not value zero, we can divide by our Cartesian information
        float gradient = vector.Y / vector.X;
        float offset = origin.Y - gradient * origin.X;

        // on left border
        float yCroErr = gradient * Left + offset;
        if (yCroErr > Bottom && yCroErr < Top)
          pointList.Add(new PointF(Left, yCroErr));

        // on bottom border
        float xCroErr = (Bottom - offset) / gradient;
        if (xCroErr > Left && xCroErr < Right)
          pointList.Add(new PointF(xCroErr, Bottom));

        // on right border
        yCroErr = gradient * Right + offset;
        if (yCroErr > Bottom && yCroErr < Top)
          pointList.Add(new PointF(Right, yCroErr));

        // on top border
        xCroErr = (Top - offset) / gradient;
        if (xCroErr > Left && xCroErr < Right)
          pointList.Add(new PointF(xCroErr, Top));
      }
      // finally test if we have two crossing points
      if (pointList.Count == 2)
      {
        point1 = pointList[0];
        point2 = pointList[1];
      }
      return pointList.Count == 2;
    }
    #endregion

    #region Public Properties
    /// <summary>
    /// The width of the rectangle
    /// </summary>
    public float Width
    {
      get { return Right - Left; }
    }
    /// <summary>
    /// The height of the rectangle
    /// </summary>
    public float Height
    {
      get { return Top - Bottom; }
    }
    /// <summary>
    /// A convenience property for exposing the rectangle's top left point
    /// </summary>
    public PointF TopLeft
    {
      get { return new PointF(Left, Top); }
    }
    /// <summary>
    /// A convenience property for exposing the rectangle's top right point
    /// </summary>
    public PointF TopRight
    {
      get { return new PointF(Right, Top); }
    }
    /// <summary>
    /// A convenience property for exposing the rectangle's bottom left point.
    /// </summary>
    public PointF BottomLeft
    {
      get { return new PointF(Left, Bottom); }
    }
    /// <summary>
    /// A convenience property for exposing the rectangle's bottom right point.
    /// </summary>
    public PointF BottomRight
    {
      get { return new PointF(Right, Bottom); }
    }
    #endregion
  }
}
