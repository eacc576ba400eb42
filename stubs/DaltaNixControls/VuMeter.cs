// Stand-in for the maker's meter control (DaltaNixControls.VuMeter): keeps the settings the forms
// give it and draws the level as a plain bar of Level / LevelMax. Written from the program's callers.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DaltaNixControls
{
    public enum MeterScale
    {
        Analog,
        Log10,
    }

    public class VuMeter : Control
    {
        private int level;

        public bool AnalogMeter { get; set; }
        public Color DialBackground { get; set; }
        public Color DialTextNegative { get; set; }
        public Color DialTextPositive { get; set; }
        public Color DialTextZero { get; set; }
        public Color Led1ColorOff { get; set; }
        public Color Led1ColorOn { get; set; } = Color.Red;
        public int Led1Count { get; set; }
        public Color Led2ColorOff { get; set; }
        public Color Led2ColorOn { get; set; } = Color.Yellow;
        public int Led2Count { get; set; }
        public Color Led3ColorOff { get; set; }
        public Color Led3ColorOn { get; set; } = Color.LimeGreen;
        public int Led3Count { get; set; }
        public Size LedSize { get; set; }
        public int LedSpace { get; set; }
        public int LevelMax { get; set; } = 65535;
        public MeterScale MeterScale { get; set; }
        public Color NeedleColor { get; set; }
        public bool PeakHold { get; set; }
        public int Peakms { get; set; }
        public Color PeakNeedleColor { get; set; }
        public bool ShowDialOnly { get; set; }
        public bool ShowLedPeak { get; set; }
        public bool ShowTextInDial { get; set; }
        public string[] TextInDial { get; set; }
        public bool UseLedLight { get; set; }
        public bool VerticalBar { get; set; }
        public string VuText { get; set; }

        public int Level
        {
            get { return level; }
            set { level = Math.Max(0, Math.Min(value, LevelMax)); Invalidate(); }
        }

        /// <summary>The level as a fraction of LevelMax (0 to 1).</summary>
        public float LevelFloat
        {
            get { return LevelMax == 0 ? 0 : (float)Level / LevelMax; }
            set { Level = (int)(value * LevelMax); }
        }

        /// <summary>
        /// Only the level and the three LED on-colours affect the drawing, and the whole bar takes
        /// one colour; the real control draws its dial, LED segments and peak from the other
        /// settings, which change nothing drawn here.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            float fraction = LevelFloat;
            using (var brush = new SolidBrush(fraction > 0.8f ? Led1ColorOn : fraction > 0.5f ? Led2ColorOn : Led3ColorOn))
            {
                if (VerticalBar)
                    e.Graphics.FillRectangle(brush, 0, Height * (1 - fraction), Width, Height * fraction);
                else
                    e.Graphics.FillRectangle(brush, 0, 0, Width * fraction, Height);
            }
        }
    }
}
