using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace DaltaNix.Helpers.TextToVectors
{
    /// <summary>
    /// Turns a text in an installed (outline) font into polygons: the outline of each glyph is
    /// flattened into closed point lists, in the job's unit.
    /// </summary>
    public static class VectorGen
    {
        /// <summary>
        /// The text of a text shape and how it is drawn. Height is the height of a capital letter,
        /// Width the width of the whole text (0 keeps the font's proportions scaled by
        /// WidthPercent), X and Y the start of the baseline.
        /// </summary>
        [Serializable]
        public class TextProperties
        {
            public string Text { get; set; }
            public string FontName { get; set; }
            public FontStyle FontStyle { get; set; }
            public double Height { get; set; }
            public double Width { get; set; }
            public double WidthPercent { get; set; }
            public double X { get; set; }
            public double Y { get; set; }
            public bool FillShapes { get; set; }
            public double FillAngle { get; set; }
            public double FillPitch { get; set; }
            public double BeamDiameter { get; set; }

            /// <summary>
            /// Serializer pattern; when set, ApplySerializer replaces Text with the text it yields
            /// (see HelperMethods.PasreSerializer).
            /// </summary>
            public string Serializer { get; set; }

            public TextProperties()
            {
                Text = string.Empty;
                FontName = FontFamily.GenericSansSerif.Name;
                FontStyle = FontStyle.Regular;
                Height = 10.0;
                WidthPercent = 100;
                FillPitch = 1;
            }

            /// <summary>
            /// Applies the serializer pattern to Text; with master set the pattern's counter
            /// advances. Returns true when the text changed.
            /// </summary>
            public bool ApplySerializer(bool master = true)
            {
                string orig = Text;
                if (!string.IsNullOrEmpty(Serializer))
                {
                    Text = HelperMethods.PasreSerializer(Serializer, increment: master);
                }
                return orig != Text;
            }
        }

        /// <summary>
        /// The outlines of the text, each a closed polygon (first point repeated at the end).
        /// Outlines only: a caller that wants the inside filled draws its own hatch.
        /// </summary>
        public static List<PointF[]> GeneratePolygons(TextProperties properties)
        {
            List<PointF[]> polygons = new List<PointF[]>();
            if (string.IsNullOrEmpty(properties.Text) || properties.Height <= 0)
            {
                return polygons;
            }

            using (FontFamily family = new FontFamily(properties.FontName))
            using (GraphicsPath path = new GraphicsPath())
            {
                const float emSize = 100f;
                path.AddString(properties.Text, family, (int)properties.FontStyle, emSize, new PointF(0, 0), StringFormat.GenericTypographic);
                path.Flatten(new Matrix(), 0.05f);
                if (path.PointCount == 0)
                {
                    return polygons;
                }

                // Font units to job units: the cap height becomes Height; the baseline is y = 0 and y
                // points up.
                // The capital H gives the cap height and the baseline.
                double capHeight, baseline;
                using (GraphicsPath capital = new GraphicsPath())
                {
                    capital.AddString("H", family, (int)properties.FontStyle, emSize, new PointF(0, 0), StringFormat.GenericTypographic);
                    RectangleF capitalBounds = capital.GetBounds();
                    capHeight = capitalBounds.Height;
                    baseline = capitalBounds.Bottom;
                }
                double scaleY = properties.Height / capHeight;
                double scaleX = scaleY * properties.WidthPercent / 100.0;
                RectangleF bounds = path.GetBounds();
                if (properties.Width > 0 && bounds.Width > 0)
                {
                    scaleX = properties.Width / bounds.Width;
                }

                PointF[] points = path.PathPoints;
                byte[] types = path.PathTypes;
                List<PointF> polygon = new List<PointF>();
                for (int i = 0; i < points.Length; i++)
                {
                    if ((types[i] & (byte)PathPointType.PathTypeMask) == (byte)PathPointType.Start && polygon.Count > 0)
                    {
                        polygons.Add(Close(polygon));
                        polygon = new List<PointF>();
                    }
                    polygon.Add(new PointF((float)(properties.X + (points[i].X - bounds.Left) * scaleX), (float)(properties.Y + (baseline - points[i].Y) * scaleY)));
                }
                if (polygon.Count > 0)
                {
                    polygons.Add(Close(polygon));
                }
            }
            return polygons;
        }

        private static PointF[] Close(List<PointF> polygon)
        {
            if (polygon.Count > 1 && polygon[0] != polygon.Last())
            {
                polygon.Add(polygon[0]);
            }
            return polygon.ToArray();
        }
    }
}
