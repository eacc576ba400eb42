/*
 * Turns MarkText into vector outlines of a barcode for galvo marking. EncodeStringToBarcode
 * encodes the text with ZXing and copies the module grid into a bool[x, y] array. The array then
 * passes through chained steps that share edge lists: boundary edges are found, duplicates
 * dropped, edges chained into outlines, straight runs merged, and the outlines emitted as point
 * arrays. Execute passes these outlines, with the beam and fill settings, to
 * TextPolylineGenerator.GenerateShape. If that succeeds, it sorts the generator's PolyLine by
 * first X and stores it in PolyLine. Each step mutates shared OneEdge objects in place and reports
 * any exception it catches as Failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DaltaNix.Helpers.TextToVectors
{
  public class MCmdGalvoMarkBarcode
  {
    #region class OneEdge
    /// <summary>
    /// A boundary segment between set and clear modules in module coordinates, where y grows with
    /// the row index. Side records which side of the set region the segment bounds.
    /// </summary>
    private class OneEdge
    {
      public enum EdgeSide { Top, Bottom, Left, Right }

      public EdgeSide Side;
      public int X0, Y0, X1, Y1;

      public OneEdge(int x0, int y0, int x1, int y1, EdgeSide side)
      {
        X0 = x0;
        Y0 = y0;
        X1 = x1;
        Y1 = y1;
        Side = side;
      }

      /// <summary>
      /// Compares only this edge's end point. A match with the other edge's start means it follows
      /// as is; a match with the other edge's end means it follows once reversed, which is
      /// signalled through mustReverse. Two edges that meet only at their starts do not connect.
      /// </summary>
      public bool ConnectsWith(OneEdge otherEdge, ref bool mustReverse)
      {
        mustReverse = false;
        if ((X1 == otherEdge.X1) && (Y1 == otherEdge.Y1))
        {
          mustReverse = true;
          return true;
        }
        return (X1 == otherEdge.X0) && (Y1 == otherEdge.Y0);
      }

      /// <summary>
      /// Counts as equal in either direction, so (0,0)-(0,1) duplicates (0,1)-(0,0).
      /// </summary>
      public bool IsDuplicate(OneEdge otherEdge)
      {
        if ((X0 == otherEdge.X0) && (Y0 == otherEdge.Y0) &&
            (X1 == otherEdge.X1) && (Y1 == otherEdge.Y1))
          return true;

        if ((X0 == otherEdge.X1) && (Y0 == otherEdge.Y1) &&
            (X1 == otherEdge.X0) && (Y1 == otherEdge.Y0))
          return true;

        return false;
      }

      /// <summary>
      /// Swaps the ends in place and keeps Side, so the same edge can be walked the other way.
      /// </summary>
      public void Reverse()
      {
        int temp = 0;

        // swap X0 and X1
        temp = X0;
        X0 = X1;
        X1 = temp;

        // swap Y0 and Y1
        temp = Y0;
        Y0 = Y1;
        Y1 = temp;
      }
    }
    #endregion

    #region class PolylineSortComparer
    /// <summary>
    /// Orders outlines by the X of their first point, so the arrays must be non-empty. List.Sort is
    /// not stable, so outlines with equal first X may come out in any order.
    /// </summary>
    private class PolylineSortComparer : IComparer<PointF[]>
    {
      public int Compare(PointF[] first, PointF[] second)
      {
        float firstX = first[0].X;
        float secondX = second[0].X;
        return firstX.CompareTo(secondX);
      }
    }
    #endregion

    #region enum Gen2ReturnValue
    public enum Gen2ReturnValue { Failure, Success };
    #endregion

    #region enum Gen2BarcodeType
    public enum Gen2BarcodeType
    {
      [DescriptionLocalized(typeof(Properties.Resources), "Gen2BarcodeTypeDataMatrix")]
      DataMatrix,
      [DescriptionLocalized(typeof(Properties.Resources), "Gen2BarcodeTypeQRCode")]
      QRCode,
      /// <summary>
      /// Browsable(false) hides Code39 from property grids, but code can still set it and
      /// EncodeStringToBarcode still maps it.
      /// </summary>
      [Browsable(false)]
      [DescriptionLocalized(typeof(Properties.Resources), "Gen2BarcodeTypeCode39")]
      Code39,
      [DescriptionLocalized(typeof(Properties.Resources), "Gen2BarcodeTypeCode128")]
      Code128
    }
    #endregion


    private string fillAngle = (Math.PI / 2.0).ToString();

    private string offsetName = String.Empty;

    internal const string LocalizationPrefixConstant = "MacroGalvoMarkBarcode";

    public MCmdGalvoMarkBarcode()
    {
      BarcodeType = Gen2BarcodeType.DataMatrix;
      MarkText = "ABCD";
    }

    public Gen2BarcodeType BarcodeType { get; set; }
    public string MarkText { get; set; }
    public double FillAngle { get; set; }
    public double FillPitch { get; set; }
    public double BeamDiameter { get; set; }
    public double Height { get; set; }
    public double Width { get; set; }

    /// <summary>
    /// Holds the result of the last successful Execute and is null until then.
    /// </summary>
    public List<PointF[]> PolyLine { get; set; }

    /// <summary>
    /// Execute a mark text on galvo command
    /// </summary>
    /// <returns></returns>
    public Gen2ReturnValue Execute()
    {
      Gen2ReturnValue returnValue = Gen2ReturnValue.Success;
// Coordinates
      double newX = 0, newY = 0, newRotation = 0;

      // instance the TextPolylineGenerator
      TextPolylineGenerator polylineGenerator = new TextPolylineGenerator();
      polylineGenerator.BeamDiameter = BeamDiameter;
      polylineGenerator.Compensation = TextPolylineGenerator.BeamCompensation.Inside;
      polylineGenerator.BezierPoints = 3;
      polylineGenerator.BottomLeftX = newX;
      polylineGenerator.BottomLeftY = newY;

      // The cast truncates, so 1.9 becomes 1.
      polylineGenerator.FillAngle = (int)FillAngle;
      // Pitches of 0.1 or less fall back to 10: 0.05 gives 10, while 0.5 stays 0.5.
      polylineGenerator.FillPitch = (FillPitch > 0.1) ? FillPitch : 10;
      polylineGenerator.Width = Width;
      polylineGenerator.WidthPercent = 100;
      polylineGenerator.Height = Height;
      polylineGenerator.Rotation = (int)newRotation;

      polylineGenerator.FillShape = false;

      // changing fields and text
      string internalText = MarkText;

      // generate the polylines for the ID, this means, the Data Matrix bits represented in polylines format
      List<PointF[]> polygonList = new List<PointF[]>();
      // polygonList comes back in module units, one module per unit. The generator is called only
      // when encoding succeeded.
      returnValue = EncodeStringToBarcode(internalText, polygonList);

      if (returnValue == Gen2ReturnValue.Success)
      {
        try
        {
          // Any failure in shape generation or sorting leaves PolyLine with its earlier value
          // and Failure is returned.
          polylineGenerator.GenerateShape(polygonList, true);
          PolylineSortComparer comparer = new PolylineSortComparer();
          List<PointF[]> polyLineList = polylineGenerator.PolyLine;
          polyLineList.Sort(comparer);
          PolyLine = polyLineList;
        }
        catch (Exception )
        {
          returnValue = Gen2ReturnValue.Failure;
        }
      }

      return returnValue;
    }


    /// <summary>
    /// For each set module, walks its row left and right and its column up and down to the ends of
    /// those runs, then adds four unit edges at the run ends. Example: in row 0 with only x=0..2
    /// set, module (1,0) gives Left (0,0)-(0,1), Right (3,0)-(3,1), Top (1,0)-(2,0) and Bottom
    /// (1,1)-(2,1). Modules 0 and 2 add the same Left and Right edges again.
    /// </summary>
    private Gen2ReturnValue EdgeListBuild(bool[,] consolodatedBooleanArray, List<OneEdge> edgeList)
    {
      Gen2ReturnValue retVal = Gen2ReturnValue.Failure;

      try
      {
        int traceLength;          // extent of boolean array to be traces
        int endOfArrayX;      // last column in booleanArray
        int endOfArrayY;      // last row in booleanArray

        int originalX0, originalY0;
        int findX0, findY0;
        int findX1, findY1;



        // The left and up walks never step below index traceLength, which keeps findX0-1 and
        // findY0-1 inside the array.
        traceLength = 0;

        // Next calculated the last row and column in booleanArray
        endOfArrayX = consolodatedBooleanArray.GetLength(0) - 1;
        endOfArrayY = consolodatedBooleanArray.GetLength(1) - 1;

        for (originalX0 = 0; originalX0 <= endOfArrayX; originalX0++)           // iterate through columns
        {
          for (originalY0 = 0; originalY0 <= endOfArrayY; originalY0++)       // iterate vertical
          {
            if (consolodatedBooleanArray[originalX0, originalY0] == true)  // found starting edge
            {

              // trace left
              findX0 = originalX0;
              findY0 = originalY0;
              findX1 = originalX0 + 1;
              findY1 = originalY0 + 1;

              while (((findX0 > traceLength)) &&
                    (consolodatedBooleanArray[findX0 - 1, originalY0] == true))
                findX0 = findX0 - 1;

              // trace right
              while ((findX1 <= endOfArrayX) && (consolodatedBooleanArray[findX1, originalY0] == true))
                findX1 = findX1 + 1;

              // trace up
              while ((findY0 > traceLength) && (consolodatedBooleanArray[originalX0, findY0 - 1] == true))
                findY0 = findY0 - 1;

              // trace down
              while ((findY1 <= endOfArrayY) && (consolodatedBooleanArray[originalX0, findY1] == true))
                findY1 = findY1 + 1;

              // create lines out of this
              edgeList.Add(new OneEdge(findX0, originalY0, findX0, originalY0 + 1, OneEdge.EdgeSide.Left));
              edgeList.Add(new OneEdge(findX1, originalY0, findX1, originalY0 + 1, OneEdge.EdgeSide.Right));
              edgeList.Add(new OneEdge(originalX0, findY0, originalX0 + 1, findY0, OneEdge.EdgeSide.Top));
              edgeList.Add(new OneEdge(originalX0, findY1, originalX0 + 1, findY1, OneEdge.EdgeSide.Bottom));
            }
          }
        }
        retVal = Gen2ReturnValue.Success;
      }
      catch
      {
      }

      return retVal;
    }

    /// <summary>
    /// A pairwise O(n²) scan that keeps the first edge of each duplicate pair, so each boundary
    /// segment is left once for EdgeListsSort.
    /// </summary>
    private Gen2ReturnValue EdgeListsCleanup(List<OneEdge> edgeList)
    {
      Gen2ReturnValue retVal = Gen2ReturnValue.Failure;

      try
      {
        // remove edges that are duplicated.
        // In other words, eliminate edges that overlap exactly (retrace same edge)
        for (int i = 0; i < (edgeList.Count - 1); i++)
        {
          for (int j = i + 1; j < edgeList.Count; j++)
          {
            if (edgeList[i].IsDuplicate(edgeList[j]))
            {
              // remove j
              edgeList.RemoveAt(j);
              // RemoveAt shifts later items down, so j steps back to test the item that now sits
              // at j.
              j--;
            }
          }
        }
        retVal = Gen2ReturnValue.Success;
      }
      catch
      {

      }

      return retVal;
    }

    /// <summary>
    /// Within each outline, an edge on the same side as the edge before it is folded into that edge
    /// by moving the end point. For example, Top (0,0)-(1,0) followed by Top (1,0)-(2,0) becomes
    /// Top (0,0)-(2,0). This relies on EdgeListsSort having chained each start to the previous end.
    /// The last and first edges of an outline are not merged, and each list must hold at least one
    /// edge.
    /// </summary>
    private Gen2ReturnValue EdgeListsConsolodate(List<List<OneEdge>> edgeListOfLists)
    {
      Gen2ReturnValue retVal = Gen2ReturnValue.Failure;

      try
      {
        foreach (List<OneEdge> mergeEdge in edgeListOfLists)
        {
          OneEdge edgeE0, edgeE1;
          edgeE0 = mergeEdge[0];

          for (int j = 1; j < mergeEdge.Count; )
          {
            edgeE1 = mergeEdge[j];
            if (edgeE0.Side == edgeE1.Side)
            {
              switch (edgeE0.Side)
              {
                case OneEdge.EdgeSide.Top:
                case OneEdge.EdgeSide.Bottom:
                  edgeE0.X1 = edgeE1.X1;
                  break;
                case OneEdge.EdgeSide.Left:
                case OneEdge.EdgeSide.Right:
                  edgeE0.Y1 = edgeE1.Y1;
                  break;
              }
              // j is not advanced after a removal, so the next edge is compared with the grown
              // edgeE0.
              mergeEdge.RemoveAt(j);
            }
            else
            {
              edgeE0 = edgeE1; // advance edges
              j++;
            }
          }
        }
        retVal = Gen2ReturnValue.Success;
      }
      catch
      {
      }
      return retVal;
    }

    /// <summary>
    /// Moves edges out of edgeList into outlines until edgeList is empty, so the input list is
    /// consumed. A new outline starts from edgeList[0], turned so Top runs toward larger X, Right
    /// toward larger Y, Bottom toward smaller X and Left toward smaller Y. Each later step appends
    /// an edge whose start meets the last edge's end. For a single module, Left (0,0)-(0,1) is
    /// reversed to (0,1)-(0,0), then Top (0,0)-(1,0), Right (1,0)-(1,1) and the reversed Bottom
    /// (1,1)-(0,1) follow.
    /// </summary>
    private Gen2ReturnValue EdgeListsSort(List<OneEdge> edgeList, List<List<OneEdge>> edgeListOfLists)
    {
      Gen2ReturnValue retVal = Gen2ReturnValue.Failure;
      OneEdge currentShape = null;


      edgeListOfLists.Clear();

      try
      {
        while (edgeList.Count > 0)      // go till all edges are sorted
                                        // loop for each polygon
        {
          if (currentShape == null)    // find a starting edge to continue from
          {
            currentShape = edgeList[0]; // assign to next open edge
            edgeList.RemoveAt(0);       // remove it from list

            switch (currentShape.Side)
            {
              case OneEdge.EdgeSide.Top:
                // sort ascending X0
                if (currentShape.X0 > currentShape.X1)
                  currentShape.Reverse();
                break;
              case OneEdge.EdgeSide.Bottom:
                // sort descending X0
                if (currentShape.X0 < currentShape.X1)
                  currentShape.Reverse();
                break;
              case OneEdge.EdgeSide.Left:
                // sort descending Y0
                if (currentShape.Y0 < currentShape.Y1)
                  currentShape.Reverse();
                break;
              case OneEdge.EdgeSide.Right:
                // sort ascending Y0
                if (currentShape.Y0 > currentShape.Y1)
                  currentShape.Reverse();
                break;
            }
            // new starting edge found, then add a new polygon list to the outside list of edges
            edgeListOfLists.Add(new List<OneEdge>());
            edgeListOfLists[edgeListOfLists.Count - 1].Add(currentShape);   // lastedEdgeListOfLists[index] add edge currentShape
          }
          // look for next edge match
          OneEdge prevEdge = edgeListOfLists[edgeListOfLists.Count - 1][edgeListOfLists[edgeListOfLists.Count - 1].Count - 1];  // last edge
          OneEdge closestEdge = null;

          bool mustReverse = false;
          // Edges that meet end to end are reversed here in place, before the side choice, so an
          // edge that is reversed but not picked stays reversed in edgeList.
          foreach (OneEdge searchEdge in edgeList)
          {
            if (prevEdge.ConnectsWith(searchEdge, ref mustReverse))
            {
              if (mustReverse)
                searchEdge.Reverse();

              // the first try
              if (searchEdge.Side == prevEdge.Side)
              {
                closestEdge = searchEdge;
                // we have found the best one, take it
                break;
              }
              // try other sides, the previous side was
              switch (prevEdge.Side)
              {
                case OneEdge.EdgeSide.Top:
                  // advance right, or any side
                  {
                    if (prevEdge.X0 < prevEdge.X1)
                    {
                      if ((searchEdge.Side == OneEdge.EdgeSide.Right) || (closestEdge == null))
                      {
                        closestEdge = searchEdge;
                      }
                    }
                    else 
                    {
                      if ((searchEdge.Side == OneEdge.EdgeSide.Left) || (closestEdge == null))
                      {
                        closestEdge = searchEdge;
                      }
                    }
                  }
                  break;
                case OneEdge.EdgeSide.Bottom:
                  if (prevEdge.X0 < prevEdge.X1)
                  {
                    if ((searchEdge.Side == OneEdge.EdgeSide.Right) || (closestEdge == null))
                    {
                      closestEdge = searchEdge;
                    }
                  }
                  else
                  {
                    if ((searchEdge.Side == OneEdge.EdgeSide.Left) || (closestEdge == null))
                    {
                      closestEdge = searchEdge;
                    }
                  }
                  break;
                case OneEdge.EdgeSide.Left:
                  if (prevEdge.Y0 < prevEdge.Y1)
                  {
                    if ((searchEdge.Side == OneEdge.EdgeSide.Bottom) || (closestEdge == null))
                    {
                      closestEdge = searchEdge;
                    }
                  }
                  else
                  {
                    if ((searchEdge.Side == OneEdge.EdgeSide.Top) || (closestEdge == null))
                    {
                      closestEdge = searchEdge;
                    }
                  }
                  break;
                case OneEdge.EdgeSide.Right:
                  if (prevEdge.Y0 < prevEdge.Y1)
                  {
                    if ((searchEdge.Side == OneEdge.EdgeSide.Bottom) || (closestEdge == null))
                    {
                      closestEdge = searchEdge;
                    }
                  }
                  else
                  {
                    if ((searchEdge.Side == OneEdge.EdgeSide.Top) || (closestEdge == null))
                    {
                      closestEdge = searchEdge;
                    }
                  }
                  break;
              }
            }
          }
          // When nothing connects, the outline is finished, and clearing currentShape makes the
          // next pass open a new outline from edgeList[0].
          if (closestEdge != null)
          {
            edgeListOfLists[edgeListOfLists.Count - 1].Add(closestEdge);
            edgeList.Remove(closestEdge);
          }
          else
          {
            // initiate new shape search
            prevEdge.ConnectsWith(currentShape, ref mustReverse);
            currentShape = null;
          }
        }
        retVal = Gen2ReturnValue.Success;
      }
      catch
      {

      }

      return retVal;
    }

    /// <summary>
    /// Each outline of n edges becomes n+1 points: the first edge's start followed by every edge's
    /// end. A square of four edges therefore yields five points, with the first point repeated at
    /// the end.
    /// </summary>
    private Gen2ReturnValue EdgeListsToPolylines(List<List<OneEdge>> edgeListOfLists, List<PointF[]> polyLineList)
    {
      Gen2ReturnValue retVal = Gen2ReturnValue.Failure;
      int i;

      try
      {
        foreach (List<OneEdge> shapeList in edgeListOfLists)    // go on adding a list to polyline
        {
          PointF[] DataMatrixModule = new PointF[shapeList.Count + 1];  // allocate empty list
          DataMatrixModule[0] = new PointF(shapeList[0].X0, shapeList[0].Y0); // initial point
          i = 0;
          foreach (OneEdge somelist in shapeList)     // this is what adds for real
          {
            i++;
            DataMatrixModule[i] = new PointF(somelist.X1, somelist.Y1);
          }
          polyLineList.Add(DataMatrixModule);         // add list to polylinegroup
        }
        retVal = Gen2ReturnValue.Success;
      }
      catch
      {
      }
      return retVal;
    }

    private Gen2ReturnValue EncodeStringToBarcode(string inputTextWithVariableValues, List<PointF[]> polyLineList)
    {
      Gen2ReturnValue returnValue = Gen2ReturnValue.Failure;

      try
      {
        int moduleSize = 1;

        ZXing.BarcodeFormat barcodeFormat = ZXing.BarcodeFormat.DATA_MATRIX;
        Dictionary<ZXing.EncodeHintType, object> hint = new Dictionary<ZXing.EncodeHintType, object>();

        // Any unlisted value falls back to DataMatrix. DataMatrix and QRCode both get the
        // square-shape hint, while Code39 and Code128 get no hints.
        switch (BarcodeType)
        {
          case Gen2BarcodeType.QRCode:
            barcodeFormat = ZXing.BarcodeFormat.QR_CODE;
            hint.Add(ZXing.EncodeHintType.DATA_MATRIX_SHAPE, ZXing.Datamatrix.Encoder.SymbolShapeHint.FORCE_SQUARE);
            break;
          case Gen2BarcodeType.Code39:
            barcodeFormat = ZXing.BarcodeFormat.CODE_39;
            break;
          case Gen2BarcodeType.Code128:
            barcodeFormat = ZXing.BarcodeFormat.CODE_128;
            break;
          case Gen2BarcodeType.DataMatrix:
          default:
            barcodeFormat = ZXing.BarcodeFormat.DATA_MATRIX;
            hint.Add(ZXing.EncodeHintType.DATA_MATRIX_SHAPE, ZXing.Datamatrix.Encoder.SymbolShapeHint.FORCE_SQUARE);
            break;
        }

        // ZXing can throw for text the chosen format cannot encode; the catch below turns that
        // into Failure.
        ZXing.Common.BitMatrix bits = new ZXing.MultiFormatWriter().encode(inputTextWithVariableValues, barcodeFormat, moduleSize, moduleSize, hint);

        // get the x axis and y axis boundaries of the object
        int xMax = bits.Width;
        int yMax = bits.Height;

        // prepare boolean arrays of (x,y) [Rows,Columns]
        polyLineList.Clear();
        // Indexed [x, y], meaning [column, row], which is the transpose of the row-by-row read
        // below and the layout EdgeListBuild walks.
        var booleanArray = new Boolean[xMax, yMax];

        // for (j here) Rows
        for (int j = 0; j < yMax; j++)
        {
          ZXing.Common.BitArray baRow = new ZXing.Common.BitArray(xMax);

          // Get the full row
          ZXing.Common.BitArray baFullRow = bits.getRow(j, baRow);

          for (int i = 0; i < baFullRow.Size; i++)
          {
            Boolean branGraphicBit = baFullRow[i];
            // transpose the boolean by switching indexes
            booleanArray[i, j] = branGraphicBit;
          }
        }

        List<OneEdge> edgeList = new List<OneEdge>();
        List<List<OneEdge>> edgeListOfLists = new List<List<OneEdge>>();

        // The order matters: duplicates are removed before sorting so each boundary is chained
        // once, and merging needs the chained order that the sort produces.
        returnValue = EdgeListBuild(booleanArray, edgeList);
        returnValue = EdgeListsCleanup(edgeList);
        returnValue = EdgeListsSort(edgeList, edgeListOfLists);
        returnValue = EdgeListsConsolodate(edgeListOfLists);   // connect edges that lay on the same line
        returnValue = EdgeListsToPolylines(edgeListOfLists, polyLineList);

        returnValue = Gen2ReturnValue.Success;

      }
      catch
      {
        returnValue = Gen2ReturnValue.Failure;
      }
      return returnValue;
    }
  }
}
