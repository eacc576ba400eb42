/*
 * Represents a text shape whose geometry is built from Hershey font line segments rather than from
 * points. DrawLines turns the font's segments into flat lines, optionally passes them to
 * WrapCircleText with the configured radius, and reverses them when Reverse is set. The HFonts
 * object holds the text, family, size and offset. Init, ConvertDimension, Resize and the property
 * selector all read or change that one object. The job operation picks which vector operating mode
 * the shape reports.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using DaltaNix.Helpers;
using DaltaNix.Helpers.TextToVectors;
using DaltaNix.Helpers.UITypeEditors;
using ScanPackHelper;
using devDept.Eyeshot.Entities;
using Point = devDept.Geometry.Point3D;
using Segment3D = devDept.Geometry.Segment3D;
using DaltaNix.Units;

namespace DaltaNix.Shapes
{
	[DisplayNameLocalized(typeof(Resources), "HersheyTextShape")]
	[TypeConverter(typeof(HersheyTextShapeDataConverter))]
	[Serializable]
	public class HersheyTextShape : WeldShapesBase
	{
		#region Shape Properties

		[NonSerialized]
		SelectHersheyTextProperty selectHersheyTextProperty = new SelectHersheyTextProperty();

		public override string Name
		{
			get { return "HText"; }
		}

		public override string DisplayName
		{
			get { return Resources.HTextDisplayName; }
		}

		public override Bitmap IconImage
		{
			get { return new Bitmap(Resources.HersheyText); }
		}

		public override OperatingMode OperatingMode
		{
			// Welding, cleaning and marking each map to their own vector mode, and any other
			// operation falls back to plain Vectors.
			get
			{
				if (JobOperation == OperationType.Welding)
				{
					return OperatingMode.Vectors;
				}
				else if (JobOperation == OperationType.Cleaning)
				{
					return OperatingMode.VectorsClean;
				}
				else if (JobOperation == OperationType.Marking)
				{
					return OperatingMode.VectorsMark;
				}

				return OperatingMode.Vectors;
			}
		}

		public override Keys ShortcutKeys
		{
			get { return Keys.H | Keys.Control | Keys.Alt; }
		}

		/// <summary>
		/// Gets or sets the HersheyFont structure that select font properties 
		/// </summary>
		[TypeConverter(typeof(HTextPropertiesDataConverter))]
		[Editor(typeof(HersheyTextPropertiesEditor), typeof(UITypeEditor))]
		public HersheyFonts HFonts { get; set; }

		[TypeConverter(typeof(LocalizedBooleanConverter))]
		[DescriptionLocalized(typeof(Resources), "WrapCircleDescription")]
		[DisplayNameLocalized(typeof(Resources), "WrapCircle")]
		public bool WrapCircle { get; set; }

		[DescriptionLocalized(typeof(Resources), "WrapCircleRadiusDescription")]
		[DisplayNameLocalized(typeof(Resources), "WrapCircleRadius")]
		public double WrapCircleRadius { get; set; }

		#endregion

		#region Constructors

		public HersheyTextShape()
		{
			HFonts = new HersheyFonts();
			WrapCircle = false;
			WrapCircleRadius = 10;
		}

		#endregion

		public override bool Init()
		{
			// Replaces HFonts with a fresh object that uses the first font family, the text
			// "HText" and origin 0,0. Only the previous font size is carried over.
			HersheyFonts hf = new HersheyFonts();
			hf.FontFamily = hf.HersheyFontFamilyName[0];
			hf.FontString = Name;
			hf.FontSize = HFonts.FontSize;
			hf.X = 0f;
			hf.Y = 0f;
			HFonts = hf;

			return true;
		}

		public override List<Point> Draw()
		{
			return null;
		}

		public override List<Line> DrawLines()
		{
			List<Line> lines = new List<Line>(); 
			// A null result leaves the list empty. Each segment becomes a line with Z at 0.
			LineSegment[] HLines = HFonts.Ascii2ToHersheyFonts();
			if (HLines != null)
				HLines.ToList().ForEach(ls => lines.Add(new Line(new Segment3D(new Point(ls.Start.X, ls.Start.Y), new Point(ls.End.X, ls.End.Y)))));

			if (WrapCircle)
			{
				var circlingLines = WrapCircleText(lines, WrapCircleRadius, true);
				lines = circlingLines;
			}

			if (Reverse)
			{
				// Each line's direction is flipped and then the list order is reversed, so the
				// path runs back to front. For example, A→B, B→C becomes C→B, B→A.
				foreach (Line line in lines)
				{
					line.Reverse();
				}
				lines.Reverse();
			}

			return lines;
		}

		public override void ConvertDimension(UserUnits OldUnit, UserUnits Unit)
		{
			
			base.ConvertDimension(OldUnit, Unit);

			// The in-place update on the FontSize property in Resize only compiles for a class, so
			// hf is the same object as HFonts.
			HersheyFonts hf = HFonts;
			hf.FontSize = (float) DimensionConverter.ConvertDimension(OldUnit, hf.FontSize, Unit);
			hf.X = (float) DimensionConverter.ConvertDimension(OldUnit, hf.X, Unit);
			hf.Y = (float) DimensionConverter.ConvertDimension(OldUnit, hf.Y, Unit);
		}

		public override void Resize(float magnitude)
		{
			// Only the font size scales, and the offset stays the same. For example, magnitude 2
			// turns size 5 into 10.
			HFonts.FontSize *= magnitude;
		}

		public SelectHersheyTextProperty GetSelectHersheyTextProperty()
		{
			// A new selector is built on each call, but it shares this shape's HFonts object, so
			// edits made through it change this shape.
			selectHersheyTextProperty = new SelectHersheyTextProperty();
			selectHersheyTextProperty.FontFamily = HFonts.HersheyFontFamilyName;
			selectHersheyTextProperty.HFonts = HFonts;
			return selectHersheyTextProperty;
		}
	}
}
