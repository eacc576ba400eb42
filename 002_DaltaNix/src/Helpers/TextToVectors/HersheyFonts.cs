using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using ScanPackHelper;

namespace DaltaNix.Helpers.TextToVectors
{
    /// <summary>
    /// A line of text drawn with a Hershey single-stroke font: each glyph is a list of strokes,
    /// so the text turns straight into weld vectors. The font data (.jhf) is embedded in the
    /// program (Helpers/TextToVectors/HersheyFontData). FontSize is the height of a capital
    /// letter, X and Y the start of the baseline, both in the job's unit.
    /// </summary>
    [Serializable]
    public class HersheyFonts
    {
        /// <summary>Height of a capital letter in font units (top of caps -12, baseline 9).</summary>
        private const double CAP_HEIGHT = 21.0;
        private const double BASELINE = 9.0;
        /// <summary>Distance between two lines of text in font units.</summary>
        private const double LINE_SPACING = 32.0;
        private const string RESOURCE_PREFIX = "DaltaNix.HersheyFontData.";

        private static readonly Dictionary<string, List<Glyph>> fonts = new Dictionary<string, List<Glyph>>();

        public string FontFamily { get; set; }
        public string FontString { get; set; }
        public float FontSize { get; set; }
        public float X { get; set; }
        public float Y { get; set; }

        /// <summary>
        /// Serializer pattern; when set, ApplySerializer replaces FontString with the text it
        /// yields (see HelperMethods.PasreSerializer).
        /// </summary>
        public string Serializer { get; set; }

        /// <summary>Names of the embedded font families, the first one is the default.</summary>
        [Browsable(false)]
        [XmlIgnore]
        public List<string> HersheyFontFamilyName
        {
            get
            {
                return typeof(HersheyFonts).Assembly.GetManifestResourceNames()
                    .Where(n => n.StartsWith(RESOURCE_PREFIX) && n.EndsWith(".jhf"))
                    .Select(n => n.Substring(RESOURCE_PREFIX.Length, n.Length - RESOURCE_PREFIX.Length - 4))
                    .OrderBy(n => n).ToList();
            }
        }

        public HersheyFonts()
        {
            FontFamily = string.Empty;
            FontString = string.Empty;
            FontSize = 10f;
        }

        /// <summary>
        /// Applies the serializer pattern to FontString; with master set the pattern's counter
        /// advances. Returns true when the text changed.
        /// </summary>
        public bool ApplySerializer(bool master = true)
        {
            string orig = FontString;
            if (!string.IsNullOrEmpty(Serializer))
            {
                FontString = HelperMethods.PasreSerializer(Serializer, increment: master);
            }
            return orig != FontString;
        }

        /// <summary>
        /// Converts FontString into the strokes of the selected font, scaled to FontSize and placed
        /// at X, Y. A new line starts at each '\n'. Returns null when there is nothing to draw.
        /// </summary>
        public LineSegment[] Ascii2ToHersheyFonts()
        {
            List<Glyph> font = GetFont(FontFamily);
            if (font == null || string.IsNullOrEmpty(FontString))
            {
                return null;
            }

            double scale = FontSize / CAP_HEIGHT;
            List<LineSegment> segments = new List<LineSegment>();
            double penX = 0;
            double lineY = 0;
            foreach (char c in FontString)
            {
                if (c == '\n')
                {
                    penX = 0;
                    lineY -= LINE_SPACING;
                    continue;
                }
                int index = c - 32;
                if (index < 0 || index >= font.Count)
                {
                    continue;
                }
                Glyph glyph = font[index];
                foreach (List<int[]> stroke in glyph.Strokes)
                {
                    for (int i = 0; i < stroke.Count - 1; i++)
                    {
                        segments.Add(new LineSegment(
                            (float)(X + (penX + stroke[i][0] - glyph.Left) * scale), (float)(Y + (lineY + BASELINE - stroke[i][1]) * scale), 0f,
                            (float)(X + (penX + stroke[i + 1][0] - glyph.Left) * scale), (float)(Y + (lineY + BASELINE - stroke[i + 1][1]) * scale), 0f));
                    }
                }
                penX += glyph.Right - glyph.Left;
            }

            return segments.Count > 0 ? segments.ToArray() : null;
        }

        private static List<Glyph> GetFont(string family)
        {
            if (string.IsNullOrEmpty(family))
            {
                return null;
            }
            lock (fonts)
            {
                if (!fonts.TryGetValue(family, out List<Glyph> font))
                {
                    using (Stream stream = typeof(HersheyFonts).Assembly.GetManifestResourceStream(RESOURCE_PREFIX + family + ".jhf"))
                    {
                        font = stream == null ? null : ReadJhf(new StreamReader(stream));
                    }
                    fonts[family] = font;
                }
                return font;
            }
        }

        /// <summary>
        /// Reads a .jhf font: per glyph a 5-digit number, a 3-digit pair count, then pairs of
        /// characters, each an offset from 'R'. The first pair holds the left and right margins,
        /// the pair " R" lifts the pen. A glyph may run on over several lines.
        /// </summary>
        private static List<Glyph> ReadJhf(TextReader reader)
        {
            List<Glyph> glyphs = new List<Glyph>();
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                if (line.Length < 8)
                {
                    continue;
                }
                int pairs = int.Parse(line.Substring(5, 3).Trim());
                string data = line.Substring(8);
                while (data.Length < pairs * 2 && (line = reader.ReadLine()) != null)
                {
                    data += line;
                }

                Glyph glyph = new Glyph { Left = data[0] - 'R', Right = data[1] - 'R' };
                List<int[]> stroke = new List<int[]>();
                for (int i = 1; i < pairs && i * 2 + 1 < data.Length; i++)
                {
                    if (data[i * 2] == ' ' && data[i * 2 + 1] == 'R')
                    {
                        glyph.Strokes.Add(stroke);
                        stroke = new List<int[]>();
                        continue;
                    }
                    stroke.Add(new int[] { data[i * 2] - 'R', data[i * 2 + 1] - 'R' });
                }
                glyph.Strokes.Add(stroke);
                glyphs.Add(glyph);
            }
            return glyphs;
        }

        private class Glyph
        {
            public int Left;
            public int Right;
            public List<List<int[]>> Strokes = new List<List<int[]>>();
        }
    }
}
