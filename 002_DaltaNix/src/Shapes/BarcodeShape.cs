using DaltaNix.Helpers;
using DaltaNix.Helpers.TextToVectors;
using DaltaNix.Units;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using IpgMarkingGraphicsLibrary;
using ScanPackHelper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Point = System.Drawing.Point;

namespace DaltaNix.Shapes
{
	/// <summary>
	/// The DaltaNix barcode shape class representing barcode shapes.
	/// A barcode will be generated when this shape is set to <see cref="Vector"/> output format,
	/// based on the different generation parameters of the <see cref="BarcodeShape"/>.
	/// Note that this shape never draws.
	/// </summary>
	/// <seealso cref="WeldShapesBase" />
	[Serializable]
	[DisplayNameLocalized(typeof(Properties.Resources), "BarcodeShape")]
	public class BarcodeShape : WeldShapesBase
	{
		#region enums
		/// <summary>
		/// This enum represents possible rectangular DataMatrix formats.
		/// </summary>
		/// <remarks>
		/// For the decoding implementation, see <see cref="DecodeBarcodeFormat"/>.
		/// </remarks>
		public enum GS1BarcodeFormats
		{
			/// <summary>
			/// DataMatrix format not set.
			/// </summary>
			[DescriptionLocalized(typeof(Properties.Resources), "GS1BarcodeFormatsDataMatrixFormat_NotSet")]
			DataMatrixFormat_NotSet = 0,
			/// <summary>
			/// 10x10 format.
			/// </summary>
			[DescriptionLocalized(typeof(Properties.Resources), "GS1BarcodeFormatsDataMatrixFormat_10x10")]
			DataMatrixFormat_10x10,
			/// <summary>
			/// 12x12 format.
			/// </summary>
			[DescriptionLocalized(typeof(Properties.Resources), "GS1BarcodeFormatsDataMatrixFormat_12x12")]
			DataMatrixFormat_12x12,
			/// <summary>
			/// 14x14 format.
			/// </summary>
			[DescriptionLocalized(typeof(Properties.Resources), "GS1BarcodeFormatsDataMatrixFormat_14x14")]
			DataMatrixFormat_14x14,
			/// <summary>
			/// 16x16 format.
			/// </summary>
			[DescriptionLocalized(typeof(Properties.Resources), "GS1BarcodeFormatsDataMatrixFormat_16x16")]
			DataMatrixFormat_16x16,
			/// <summary>
			/// 18x18 format.
			/// </summary>
			[DescriptionLocalized(typeof(Properties.Resources), "GS1BarcodeFormatsDataMatrixFormat_18x18")]
			DataMatrixFormat_18x18,
			/// <summary>
			/// 20x20 format.
			/// </summary>
			[DescriptionLocalized(typeof(Properties.Resources), "GS1BarcodeFormatsDataMatrixFormat_20x20")]
			DataMatrixFormat_20x20,
			/// <summary>
			/// 22x22 format.
			/// </summary>
			[DescriptionLocalized(typeof(Properties.Resources), "GS1BarcodeFormatsDataMatrixFormat_22x22")]
			DataMatrixFormat_22x22,
			/// <summary>
			/// 24x24 format.
			/// </summary>
			[DescriptionLocalized(typeof(Properties.Resources), "GS1BarcodeFormatsDataMatrixFormat_24x24")]
			DataMatrixFormat_24x24,
			/// <summary>
			/// 26x26 format.
			/// </summary>
			[DescriptionLocalized(typeof(Properties.Resources), "GS1BarcodeFormatsDataMatrixFormat_26x26")]
			DataMatrixFormat_26x26,
			/// <summary>
			/// 32x32 format.
			/// </summary>
			[DescriptionLocalized(typeof(Properties.Resources), "GS1BarcodeFormatsDataMatrixFormat_32x32")]
			DataMatrixFormat_32x32,
			/// <summary>
			/// 36x36 format.
			/// </summary>
			[DescriptionLocalized(typeof(Properties.Resources), "GS1BarcodeFormatsDataMatrixFormat_36x36")]
			DataMatrixFormat_36x36,
			/// <summary>
			/// 40x40 format.
			/// </summary>
			[DescriptionLocalized(typeof(Properties.Resources), "GS1BarcodeFormatsDataMatrixFormat_40x40")]
			DataMatrixFormat_40x40,
			/// <summary>
			/// 44x44 format.
			/// </summary>
			[DescriptionLocalized(typeof(Properties.Resources), "GS1BarcodeFormatsDataMatrixFormat_44x44")]
			DataMatrixFormat_44x44,
			/// <summary>
			/// 48x48 format.
			/// </summary>
			[DescriptionLocalized(typeof(Properties.Resources), "GS1BarcodeFormatsDataMatrixFormat_48x48")]
			DataMatrixFormat_48x48,
			/// <summary>
			/// 52x52 format.
			/// </summary>
			[DescriptionLocalized(typeof(Properties.Resources), "GS1BarcodeFormatsDataMatrixFormat_52x52")]
			DataMatrixFormat_52x52,
			/// <summary>
			/// 64x64 format.
			/// </summary>
			[DescriptionLocalized(typeof(Properties.Resources), "GS1BarcodeFormatsDataMatrixFormat_64x64")]
			DataMatrixFormat_64x64,
			/// <summary>
			/// 72x72 format.
			/// </summary>
			[DescriptionLocalized(typeof(Properties.Resources), "GS1BarcodeFormatsDataMatrixFormat_72x72")]
			DataMatrixFormat_72x72,
			/// <summary>
			/// 80x80 format.
			/// </summary>
			[DescriptionLocalized(typeof(Properties.Resources), "GS1BarcodeFormatsDataMatrixFormat_80x80")]
			DataMatrixFormat_80x80,
			/// <summary>
			/// 88x88 format.
			/// </summary>
			[DescriptionLocalized(typeof(Properties.Resources), "GS1BarcodeFormatsDataMatrixFormat_88x88")]
			DataMatrixFormat_88x88,
			/// <summary>
			/// 96x96 format.
			/// </summary>
			[DescriptionLocalized(typeof(Properties.Resources), "GS1BarcodeFormatsDataMatrixFormat_96x96")]
			DataMatrixFormat_96x96,
			/// <summary>
			/// 104x104 format.
			/// </summary>
			[DescriptionLocalized(typeof(Properties.Resources), "GS1BarcodeFormatsDataMatrixFormat_104x104")]
			DataMatrixFormat_104x104,
			/// <summary>
			/// 120x120 format.
			/// </summary>
			[DescriptionLocalized(typeof(Properties.Resources), "GS1BarcodeFormatsDataMatrixFormat_120x120")]
			DataMatrixFormat_120x120,
			/// <summary>
			/// 132x132 format.
			/// </summary>
			[DescriptionLocalized(typeof(Properties.Resources), "GS1BarcodeFormatsDataMatrixFormat_132x132")]
			DataMatrixFormat_132x132,
			/// <summary>
			/// 144x144 format.
			/// </summary>
			[DescriptionLocalized(typeof(Properties.Resources), "GS1BarcodeFormatsDataMatrixFormat_144x144")]
			DataMatrixFormat_144x144,
			/// <summary>
			/// 18x8 format.
			/// </summary>
			[DescriptionLocalized(typeof(Properties.Resources), "GS1BarcodeFormatsDataMatrixFormat_18x8")]
			DataMatrixFormat_18x8,
			/// <summary>
			/// 32x8 format.
			/// </summary>
			[DescriptionLocalized(typeof(Properties.Resources), "GS1BarcodeFormatsDataMatrixFormat_32x8")]
			DataMatrixFormat_32x8,
			/// <summary>
			/// 26x12 format.
			/// </summary>
			[DescriptionLocalized(typeof(Properties.Resources), "GS1BarcodeFormatsDataMatrixFormat_26x12")]
			DataMatrixFormat_26x12,
			/// <summary>
			/// 36x12 format.
			/// </summary>
			[DescriptionLocalized(typeof(Properties.Resources), "GS1BarcodeFormatsDataMatrixFormat_36x12")]
			DataMatrixFormat_36x12,
			/// <summary>
			///  	36x16 format.
			/// </summary>
			[DescriptionLocalized(typeof(Properties.Resources), "GS1BarcodeFormatsDataMatrixFormat_36x16")]
			DataMatrixFormat_36x16,
			/// <summary>
			/// 48x16 format.
			/// </summary>
			[DescriptionLocalized(typeof(Properties.Resources), "GS1BarcodeFormatsDataMatrixFormat_48x16")]
			DataMatrixFormat_48x16
		}
		#endregion

		#region fields

		/// <summary>
		/// Code128 and Code39 are the linear types; only they keep Height editable.
		/// </summary>
		private bool IsBarcodeLinear
		{
			get
			{
				return BarcodeType == MCmdGalvoMarkBarcode.Gen2BarcodeType.Code128 ||
					   BarcodeType == MCmdGalvoMarkBarcode.Gen2BarcodeType.Code39;
			}
		}

		/// <summary>
		/// Maps each GTIN check digit exception type to the name of its localized message resource.
		/// Lookup is by exact type, not by inheritance.
		/// </summary>
		private static Dictionary<Type, string> gTINFormatDictionary =
		new Dictionary<Type, string>
		{
			{
				typeof(GTINCheckDigitInsertionExceptionLengthTooSmall),
				"BarcodeGenerationErrorGTINCheckDigitInsertionFormatLengthTooSmall"
			},
			{
				typeof(GTINCheckDigitInsertionExceptionCharacterOutOfRange),
				"BarcodeGenerationErrorGTINCheckDigitInsertionFormatCharacterOutOfRange"
			},
			{
				typeof(GTINCheckDigitInsertionException),
				"BarcodeGenerationErrorGTINCheckDigitInsertionFormat"
			}
		};
		#endregion

		#region barcode operation properties
		/// <summary>
		/// Defines the default value for GS1 output format for <see cref="IpgMarkingGraphicsLibrary.BarcodePropertiesGS1DataMatrix"/>.
		/// By default, all symbols should follows GS1 general specification, unless set so.
		/// </summary>
		public static readonly BarcodeShape.GS1BarcodeFormats GS1BarcodeFormatDefault = GS1BarcodeFormats.DataMatrixFormat_20x20;

		/// <summary>
		/// If set, the barcode will be in GS1 format for supported <see cref="DaltaNix.Helpers.TextToVectors.MCmdGalvoMarkBarcode.Gen2BarcodeType" />.
		/// </summary>
		[Browsable(false)]
		public bool IsGS1DataMatrix { get { return IsDataMatrix && IsGS1Format; } }
		/// <summary>
		/// If set, the barcode is of type <see cref="DaltaNix.Helpers.TextToVectors.MCmdGalvoMarkBarcode.Gen2BarcodeType.DataMatrix"/>.
		/// </summary>
		[Browsable(false)]
		public bool IsDataMatrix { get { return BarcodeType == MCmdGalvoMarkBarcode.Gen2BarcodeType.DataMatrix; } }
		/// <summary>
		/// If set, the dimension rectangle ratio of the barcode is differ from 1:1.
		/// Applicable to <see cref="DaltaNix.Helpers.TextToVectors.MCmdGalvoMarkBarcode.Gen2BarcodeType.DataMatrix"/> only.
		/// </summary>
		[Browsable(false)]
		public bool IsFormatSelectedRectangular
		{
			// Rectangular only when format selection is on and the decoded columns differ from the
			// rows. A decode failure counts as not rectangular.
			get
			{
				bool res = false;
				try
				{
					// NotSet decodes to 0x0, which is square, so it never counts as rectangular.
					Point fmt = DecodeBarcodeFormat(GS1BarcodeFormat);
					res = IsEnableFormatSelection && !(fmt.X == fmt.Y);
				}
				catch (Exception)
				{

				}
				return res;
			}
		}
		#endregion

		#region Shortcut keys

		/// <inheritdoc />
		public override Keys ShortcutKeys => Keys.Control | Keys.Alt | Keys.B;

		#endregion

		#region properties

		/// <summary>
		/// Gets the name of this <see cref="WeldShapesBase"/> type associated with the <see cref="DaltaNix.Shapes.WeldShapesBase.IconImage" />.
		/// </summary>
		/// <value>
		/// The name.
		/// </value>
		/// <remarks>
		/// This property is used for associating a shape type to its name. See <see cref="DaltaNix.Shapes.ShapesTypeArray" />.
		/// When you inherit from WeldShapesBase, it is up to you to choose a name for your shape. You can implement any name you wish provided that:
		/// <list type="bullet">
		/// <item>
		/// <description>
		/// The name must be unique and written as a C# class identifier (i.e., no spaces, must not match any other word belonging to the C# language, etc).
		/// </description>
		/// </item>
		/// <item>
		/// <description>
		/// The name must match the class name (the one written after the class keyword).
		/// </description>
		/// </item>
		/// </list>
		/// If the rules are not followed, the MsagViewer will either not compile or not be able to deserialize the shapes.
		/// </remarks>
		public override string Name { get { return "Barcode"; } }

		/// <summary>
		/// Gets the display name.
		/// </summary>
		/// <value>
		/// The display name.
		/// </value>
		public override string DisplayName { get { return Properties.Resources.BarcodeDisplayName; } }

		/// <summary>
		/// Gets the icon image.
		/// </summary>
		/// <value>
		/// The icon image.
		/// </value>
		public override Bitmap IconImage { get { return new Bitmap(Resources.Barcode); } }
		/// <summary>
		/// Indicate which Operating Mode the shape can be used in.
		/// This method is used for indicating what Operating Modes is permissable (e.g. either Vector, VectorsMark or VectorsClean).
		/// </summary>
		/// <returns>
		/// The vectors operating mode matching the current job operation.
		/// </returns>
		public override OperatingMode OperatingMode
		{
			// Welding and any unlisted operation use plain vectors; cleaning and marking map
			// to their own vector modes.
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
				else
				{
					return OperatingMode.Vectors;
				}
			}
		}

		/// <summary>
		/// Gets or sets the width.
		/// </summary>
		/// <value>
		/// The width.
		/// </value>
		[DisplayNameLocalized(typeof(Properties.Resources), "Width", isReadOnly: true)]
		[DescriptionLocalized(typeof(Properties.Resources), "WidthDescription")]
		public double Width { get; set; }

		/// <summary>
		/// Gets or sets the height.
		/// </summary>
		/// <value>
		/// The height.
		/// </value>
		[DisplayNameLocalized(typeof(Properties.Resources), "Height", isReadOnly: true)]
		[DescriptionLocalized(typeof(Properties.Resources), "HeightDescription")]
		public double Height { get; set; }

		/// <summary>
		/// Gets or sets the type of the barcode.
		/// </summary>
		/// <value>
		/// The type of the barcode.
		/// </value>
		[DisplayNameLocalized(typeof(Properties.Resources), "BarcodeType", isReadOnly: false)]
		[DescriptionLocalized(typeof(Properties.Resources), "BarcodeTypeDescription")]
		[TypeConverter(typeof(EnumDataConverter))]
		public MCmdGalvoMarkBarcode.Gen2BarcodeType BarcodeType { get; set; }
		/// <summary>
		/// Gets or sets the mark text.
		/// </summary>
		/// <value>
		/// The mark text.
		/// </value>
		[DisplayNameLocalized(typeof(Properties.Resources), "BarcodeMarkText", isReadOnly: false)]
		[DescriptionLocalized(typeof(Properties.Resources), "BarcodeMarkTextDescription")]
		[Editor(typeof(DaltaNix.Helpers.UITypeEditors.EditTextTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string MarkText { get; set; }

		/// <summary>
		/// Gets or sets the serializer pattern.
		/// </summary>
		/// <value>
		/// This property is a pattern and IS NOT plugin directly into the resulting output.
		/// In case this pattern will be used, it will be parsed using <see cref="DaltaNix.Helpers.HelperMethods.PasreSerializer"/> and applied when generating vectors to the <see cref="DaltaNix.Shapes.BarcodeShape.MarkText"/>. 
		/// </value>
		[DisplayNameLocalized(typeof(Properties.Resources), "Serializer", isReadOnly: false)]
		[DescriptionLocalized(typeof(Properties.Resources), "SerializerDescription")]
		[Editor(typeof(DaltaNix.Helpers.UITypeEditors.RegisterEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(DaltaNix.Helpers.SerializerEditorConverter))]
		public string Serializer { get; set; }

		/// <summary>
		/// Gets or sets if barcode format should be compatible with GS1.
		/// Applicable to <see cref="DaltaNix.Helpers.TextToVectors.MCmdGalvoMarkBarcode.Gen2BarcodeType.DataMatrix"/> only.
		/// </summary>
		/// <value>
		///   If barcode format should be compatible with GS1.
		/// </value>
		[DisplayNameLocalized(typeof(Properties.Resources), "BarcodeIsGS1Format", isReadOnly: false)]
		[DescriptionLocalized(typeof(Properties.Resources), "BarcodeIsGS1FormatDescription")]
		public bool IsGS1Format { get; set; }

		/// <summary>
		/// Gets or sets if the barcode format should calculate a Global Trade Item Number (GTIN) check digit.
		/// Applicable to GS1 and <see cref="DaltaNix.Helpers.TextToVectors.MCmdGalvoMarkBarcode.Gen2BarcodeType.DataMatrix"/> only.
		/// </summary>
		/// <value>
		///   If the barcode format should calculate a Global Trade Item Number (GTIN) check digit.
		/// </value>
		[DisplayNameLocalized(typeof(Properties.Resources), "BarcodeIsCalculateGTINCheckDigit", isReadOnly: false)]
		[DescriptionLocalized(typeof(Properties.Resources), "BarcodeIsCalculateGTINCheckDigitDescription")]
		public bool IsCalculateGTINCheckDigit { get; set; }

		/// <summary>
		/// Gets or sets if the format selection feature will be applied.
		/// Applicable to <see cref="DaltaNix.Helpers.TextToVectors.MCmdGalvoMarkBarcode.Gen2BarcodeType.DataMatrix"/> only.
		/// </summary>
		/// <value>
		///   if the format selection feature will be applied.
		/// </value>
		[DisplayNameLocalized(typeof(Properties.Resources), "BarcodeIsEnableFormatSelection", isReadOnly: false)]
		[DescriptionLocalized(typeof(Properties.Resources), "BarcodeIsEnableFormatSelectionDescription")]
		public bool IsEnableFormatSelection { get; set; }

		/// <summary>
		/// Gets or sets the format of the resulting GS1. See <see cref="GS1BarcodeFormats"/>.
		/// Applicable to Gs1 and <see cref="DaltaNix.Helpers.TextToVectors.MCmdGalvoMarkBarcode.Gen2BarcodeType.DataMatrix"/> only.
		/// </summary>
		/// <value>
		/// The format.
		/// </value>
		[DisplayNameLocalized(typeof(Properties.Resources), "BarcodeFormats", isReadOnly: false)]
		[DescriptionLocalized(typeof(Properties.Resources), "BarcodeFormatsDescription")]
		[TypeConverter(typeof(EnumDataConverter))]
		public GS1BarcodeFormats GS1BarcodeFormat { get; set; }
		/// <summary>
		/// Gets or sets the cell size.
		/// </summary>
		/// <value>
		/// The cell size.
		/// </value>
		[DisplayNameLocalized(typeof(Properties.Resources), "BarcodeCellSize", isReadOnly: false)]
		[DescriptionLocalized(typeof(Properties.Resources), "BarcodeCellSizeDescription")]
		[ReadOnlyAttribute(true)]
		public double CellSize { get; set; }

		/// <summary>
		/// Gets or sets a value indicating if the data will be inverted.
		/// </summary>
		/// <value>
		///   If value is true, the output will be inverted.
		/// </value>
		[DisplayNameLocalized(typeof(Properties.Resources), "BarcodeInvert", isReadOnly: false)]
		[DescriptionLocalized(typeof(Properties.Resources), "BarcodeInvertDescription")]
		public bool Invert { get; set; }
		/// <summary>
		/// The data inversion padding, in cells.
		/// </summary>
		[DisplayNameLocalized(typeof(Properties.Resources), "BarcodeInvertPadding", isReadOnly: false)]
		[DescriptionLocalized(typeof(Properties.Resources), "BarcodeInvertPaddingDescription")]
		public float InvertPadding { get; set; }

		/// <summary>
		/// Gets or sets the fill group.
		/// </summary>
		/// <value>
		/// The fill group. When empty, the barcode is generated as vectors.
		/// </value>
		[DisplayNameLocalized(typeof(Properties.Resources), "BarcodeFillGroup", isReadOnly: false)]
		[DescriptionLocalized(typeof(Properties.Resources), "BarcodeFillGroupDescription")]
		public string FillGroup { get; set; }

		#endregion

		#region methods
		/// <summary>
		/// Applies a serializer pattern.
		/// </summary>
		/// <param name="increment">If set, increment counter will be also applied.</param>
		/// <returns>If a serializer is applied, return true.</returns>
		public bool ApplySerializer(bool increment = true)
		{
			// Returns true only when the resulting text differs, so a pattern that yields the same
			// text reports false even though it was applied.
			string orig = this.MarkText;
			if (!string.IsNullOrEmpty(this.Serializer))
			{
				// With increment set, each call may advance the serializer counter, so calling
				// this twice advances it twice.
				this.MarkText = DaltaNix.Helpers.HelperMethods.PasreSerializer(this.Serializer, increment: increment);
			}
			return orig != this.MarkText;
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="BarcodeShape"/> class.
		/// </summary>
		public BarcodeShape()
		{
			// Starts from the graphics library GS1 defaults so a new shape matches what the
			// library itself would use.
			IsGS1Format = BarcodePropertiesGS1DataMatrix.IsGS1FormatDefault;
			IsCalculateGTINCheckDigit = BarcodePropertiesGS1DataMatrix.IsCalculateGTINCheckDigitDefault;
			IsEnableFormatSelection = BarcodePropertiesGS1DataMatrix.IsEnableFormatSelectionDefault;
			// The default symbol size is 20x20, used whenever format selection is turned on.
			GS1BarcodeFormat = BarcodeShape.GS1BarcodeFormatDefault;
		}
		/// <summary>
		/// Inits this instance.
		/// </summary>
		/// <returns>
		/// Returns a Boolean value that states if initialization was successful.
		/// </returns>
		public override bool Init()
		{

			try
			{
				// The text starts as the shape Name, so a fresh barcode always encodes something
				// rather than an empty string.
				MarkText = Name;
				BarcodeType = MCmdGalvoMarkBarcode.Gen2BarcodeType.QRCode;
				Fill = true;
				FillOptions.FillAngle = 0;
				FillOptions.FillPitch = 1;
				// Fill defaults to angle 0, pitch 1 and beam diameter 0; InvertPadding starts at
				// one cell.
				FillOptions.BeamDiameter = 0;
				InvertPadding = 1;
			}
			catch (Exception ex)
			{
				// Rethrown with a plain Exception, which keeps the message but drops the original
				// type and stack.
				throw new Exception("Barcode - " + ex.Message);
			}
			return true;
		}

		/// <summary>
		/// Convert shape dimension from the old measure unit to the new one.
		/// </summary>
		/// <param name="OldUnit">The old measure unit.</param>
		/// <param name="Unit">The new measure unit.</param>
		public override void ConvertDimension(UserUnits OldUnit, UserUnits Unit)
		{
			base.ConvertDimension(OldUnit, Unit);

			// Scale is converted along with the base dimensions so the barcode size stays the same
			// physical size across unit changes.
			this.Scale.X = DimensionConverter.ConvertDimension(OldUnit, this.Scale.X, Unit);
			this.Scale.Y = DimensionConverter.ConvertDimension(OldUnit, this.Scale.Y, Unit);
			this.Scale.Z = DimensionConverter.ConvertDimension(OldUnit, this.Scale.Z, Unit);
		}

		/// <summary>
		/// Draws this instance.
		/// </summary>
		/// <returns>
		/// Draws the shape graphically. Must return the shape in its default orientation and default scale.
		/// </returns>
		/// <remarks>
		/// The shape will be transformed later in the pipeline usign the transformation from <c>Position</c>. The drawn shape is used:
		/// <list type="bullet">
		/// <item>
		/// <description>To show the shape in the MSAGViewer canvas.</description>
		/// </item>
		/// <item>
		/// <description>If <c>IsFilled</c> is <c>true</c> and shape is closed it is then used to compute the filling for the shape.</description>
		/// </item>
		/// </list>
		/// </remarks>
		public override List<Point3D> Draw()
		{
			// Always returns null; geometry comes only from DrawLines.
			return null;
		}

		/// <summary>
		/// Returns columns in X and rows in Y; for rectangular formats the first number in the name
		/// is the column count, e.g. 18x8 gives X 18, Y 8. NotSet gives 0x0.
		/// </summary>
		private Point DecodeBarcodeFormat(GS1BarcodeFormats gS1BarcodeFormat)
		{
			int cols = 0, rows = 0;
			switch (gS1BarcodeFormat)
			{
				case GS1BarcodeFormats.DataMatrixFormat_NotSet:
					break;
				case GS1BarcodeFormats.DataMatrixFormat_10x10:
					rows = cols = 10;
					break;
				case GS1BarcodeFormats.DataMatrixFormat_12x12:
					rows = cols = 12;
					break;
				case GS1BarcodeFormats.DataMatrixFormat_14x14:
					rows = cols = 14;
					break;
				case GS1BarcodeFormats.DataMatrixFormat_16x16:
					rows = cols = 16;
					break;
				case GS1BarcodeFormats.DataMatrixFormat_18x18:
					rows = cols = 18;
					break;
				case GS1BarcodeFormats.DataMatrixFormat_20x20:
					rows = cols = 20;
					break;
				case GS1BarcodeFormats.DataMatrixFormat_22x22:
					rows = cols = 22;
					break;
				case GS1BarcodeFormats.DataMatrixFormat_24x24:
					rows = cols = 24;
					break;
				case GS1BarcodeFormats.DataMatrixFormat_26x26:
					rows = cols = 26;
					break;
				case GS1BarcodeFormats.DataMatrixFormat_32x32:
					rows = cols = 32;
					break;
				case GS1BarcodeFormats.DataMatrixFormat_36x36:
					rows = cols = 36;
					break;
				case GS1BarcodeFormats.DataMatrixFormat_40x40:
					rows = cols = 40;
					break;
				case GS1BarcodeFormats.DataMatrixFormat_44x44:
					rows = cols = 44;
					break;
				case GS1BarcodeFormats.DataMatrixFormat_48x48:
					rows = cols = 48;
					break;
				case GS1BarcodeFormats.DataMatrixFormat_52x52:
					rows = cols = 52;
					break;
				case GS1BarcodeFormats.DataMatrixFormat_64x64:
					rows = cols = 64;
					break;
				case GS1BarcodeFormats.DataMatrixFormat_72x72:
					rows = cols = 72;
					break;
				case GS1BarcodeFormats.DataMatrixFormat_80x80:
					rows = cols = 80;
					break;
				case GS1BarcodeFormats.DataMatrixFormat_88x88:
					rows = cols = 88;
					break;
				case GS1BarcodeFormats.DataMatrixFormat_96x96:
					rows = cols = 96;
					break;
				case GS1BarcodeFormats.DataMatrixFormat_104x104:
					rows = cols = 104;
					break;
				case GS1BarcodeFormats.DataMatrixFormat_120x120:
					rows = cols = 120;
					break;
				case GS1BarcodeFormats.DataMatrixFormat_132x132:
					rows = cols = 132;
					break;
				case GS1BarcodeFormats.DataMatrixFormat_144x144:
					rows = cols = 144;
					break;
				case GS1BarcodeFormats.DataMatrixFormat_18x8:
					cols = 18;
					rows = 8;
					break;
				case GS1BarcodeFormats.DataMatrixFormat_32x8:
					cols = 32;
					rows = 8;
					break;
				case GS1BarcodeFormats.DataMatrixFormat_26x12:
					cols = 26;
					rows = 12;
					break;
				case GS1BarcodeFormats.DataMatrixFormat_36x12:
					cols = 36;
					rows = 12;
					break;
				case GS1BarcodeFormats.DataMatrixFormat_36x16:
					cols = 36;
					rows = 16;
					break;
				case GS1BarcodeFormats.DataMatrixFormat_48x16:
					cols = 48;
					rows = 16;
					break;
				default:
					// Only reachable for a value outside the enum, such as one cast from an
					// integer or read from a serialized file.
					throw new Exception(Properties.Resources.BarcodeGenerationErrorDataMatrixFetchGS1Params);
			}
			return new Point(x: cols, y: rows);
		}

		private BarcodePropertiesGS1DataMatrix FetchGS1Params(
			GS1BarcodeFormats gS1BarcodeFormat,
			bool isGS1Format,
			bool isCalculateGTINCheckDigit,
			bool isEnableFormatSelection
			)
		{
			// With format selection off the size stays 0x0, so the stored GS1BarcodeFormat is
			// ignored and a decode error cannot occur.
			Point fmt = isEnableFormatSelection ? DecodeBarcodeFormat(gS1BarcodeFormat) : new Point(0, 0);
			return new IpgMarkingGraphicsLibrary.BarcodePropertiesGS1DataMatrix(
				isBarcodeSymbolRows: fmt.Y,
				isBarcodeSymbolColumns: fmt.X,
				isGS1Format: isGS1Format,
				isCalculateGTINCheckDigit: isCalculateGTINCheckDigit,
				isEnableFormatSelection: isEnableFormatSelection
				);
		}
		/// <summary>
		/// Wraps the exception message in the localized DataMatrix error format for both the trace
		/// and the user notice.
		/// </summary>
		private string FormatBarcodeGenerationError(Exception x)
		{
			return string.Format(
				format: Properties.Resources.BarcodeGenerationErrorDataMatrixFormat,
				arg0: x.Message
			);
		}


		/// <summary>
		/// Draws the shape as a list of Lines.
		/// Used for input mode: setup.
		/// </summary>
		/// <returns>
		/// Draws the shape as a list of lines.
		/// </returns>
		public override List<Line> DrawLines()
		{
			List<Line> lines = new List<Line>();

			// QR is forced square here; DataMatrix overrides Height again below from
			// the symbol ratio, so the linear types keep a user-set Height.
			if (BarcodeType == MCmdGalvoMarkBarcode.Gen2BarcodeType.QRCode)
				Height = Width;

			BarcodePropertiesGS1DataMatrix gs1Params = null;
			if (IsDataMatrix)
			{ 
				try
				{
					gs1Params = FetchGS1Params(GS1BarcodeFormat, IsGS1Format, IsCalculateGTINCheckDigit, IsEnableFormatSelection);

					//Adjust dimensions with current format
					double ratio = (IsEnableFormatSelection && gs1Params.BarcodeSymbolColumns != 0) ? ((double) gs1Params.BarcodeSymbolRows / (double) gs1Params.BarcodeSymbolColumns) : (double) 1;
					Height = Width * ratio;
					// With format selection off the column count is 0, so this division yields
					// infinity rather than throwing; the generated vector or point list recomputes
					// CellSize afterwards from EncodedColumns.
					CellSize = Width / (gs1Params.BarcodeSymbolColumns);
				}
				catch (Exception x)
				{
					// On a bad format the shape reports the error and still goes on to generate
					// with gs1Params left null, so generation falls back to default DataMatrix
					// parameters.
					CellSize = 0;
					string MessageForUser = FormatBarcodeGenerationError(x);
					Trace.WriteLine(MessageForUser);
					FireShapeErrorMessage(MessageForUser);
				}
			}
			else
				CellSize = 0;

			// Height stays editable only for linear codes; for square and DataMatrix symbols it is
			// derived from Width above.
			HelperMethods.SetReadOnly(this, "Height", !IsBarcodeLinear);

			try
			{
				BarcodeProperties barcodeProps = new BarcodeProperties(BarcodeType,
							(float)Width, (float)Height, MarkText, gs1Params, false);
				// Code128 always goes to line vectors, even when a fill group is set; every other
				// type switches to fill points once FillGroup is non-empty.
				if (string.IsNullOrEmpty(FillGroup) || barcodeProps.Type == IpgMarkingGraphicsLibrary.BarcodeType.CODE_128)
				{
					VectorList vectorList = new VectorList(barcodeProps);
					if (vectorList.vectors != null && vectorList.vectors.Count > 0)
					{
						// CellSize is the real module width of the encoded symbol, e.g. Width 20
						// with 20 encoded columns gives 1. A zero column count leaves it at 0
						// instead of dividing by zero.
						CellSize = vectorList.EncodedColumns == 0 ? 
							0 : (Width / (double) vectorList.EncodedColumns);
						vectorList.vectors.ForEach(delegate (Vector v)
						{
							lines.Add(new Line(new Point3D((double)v.Start.X, (double)v.Start.Y, (double)v.Start.Z), new Point3D((double)v.End.X, (double)v.End.Y, (double)v.End.Z)));
						});
					}
					else
					{
						FireShapeErrorMessage(Properties.Resources.BarcodeGenerationErrorEmptyVectorList);
					}
					// Vector output clears any fill data so a previous fill-point run does not
					// mark on top of the vectors.
					FillData = new List<FillData>();
				}
				else
				{
					PointList pointList = new PointList(barcodeProps);
					if (pointList.points != null && pointList.points.Count > 0)
					{
						CellSize = pointList.EncodedColumns == 0 ?
							0 : (Width / (double)pointList.EncodedColumns);
						// Each fill point becomes a zero-length line whose start equals its end,
						// so points travel through the same line list as vectors.
						pointList.points.ForEach(delegate (IpgMarkingGraphicsLibrary.Point p) {
							var p3d = new Point3D((double)p.X, (double)p.Y, (double)p.Z);
							Line l = new Line(p3d, p3d);
							lines.Add(l);
						});
					}
					else
					{
						FireShapeErrorMessage(Properties.Resources.BarcodeGenerationError);
					}
				}
			}
			catch (LibraryException x)
			{
				// GTIN check digit errors arrive wrapped in a LibraryException; only the inner
				// exception type picks the user message.
				GTINCheckDigitInsertionException gTINEx
					= x.InnerException as GTINCheckDigitInsertionException;
				if (gTINEx != null)
				{
					string MessageForUser = Properties.Resources.BarcodeGenerationError;
					Type gTINExType = gTINEx.GetType();
					string ResourceName = string.Empty;
					// The lookup is by exact runtime type, so a new GTIN exception subclass not in
					// the dictionary falls back to the generic generation error text.
					if (gTINFormatDictionary.TryGetValue(gTINExType, out ResourceName))
					{
						string msg = Properties.Resources.ResourceManager.GetString(ResourceName, Properties.Resources.Culture);
						// A missing resource string falls back to the generic error so the user
						// still sees a message.
						if (msg == null)
							msg = Properties.Resources.BarcodeGenerationError;
						MessageForUser = gTINEx.ToFormattedString(Properties.Resources.Culture, msg);
					}
					FireShapeErrorMessage(MessageForUser);
				}
				else
				{
					// Other library errors append the library message directly to the generic
					// error text.
					FireShapeErrorMessage(Properties.Resources.BarcodeGenerationError + x.Message);
				}
			}
			catch (Exception)
			{
				FireShapeErrorMessage(Properties.Resources.BarcodeGenerationError);
			}
			// The result is never null; on any error it may be empty or partial.
			return lines;
		}

		#region Methods

		/// <summary>
		/// Resizes the specified magnitude.
		/// </summary>
		/// <param name="magnitude">The magnitude [value to multiple x and y].</param>
		public override void Resize(float magnitude)
		{
			// Both sides scale by the same factor; the next DrawLines re-derives Height and
			// CellSize for square and DataMatrix types.
			Width *= magnitude;
			Height *= magnitude;
		}

		#endregion



		#endregion
	}
}
