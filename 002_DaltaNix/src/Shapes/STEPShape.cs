/*
 * Defines three kinds of shape for the job editor, each derived from WeldShapesBase. STEPShape
 * lets the user pick a STEP file and keeps its bytes in a read-only stream. When asked for a block
 * reference, it parses that stream, turns solids into surfaces, tints them with one color and
 * alpha, and registers them as a named block in the viewport layout. ActionControl carries no
 * geometry; it holds a WeldAction built from the chosen action type and keeps that action's group
 * data in step with its own. ImageShape loads a bitmap and, in Draw, resamples it to the spacing
 * grid and collects the points found in it. STEPShape and ImageShape both choose their operating
 * mode from the shared static job operation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using devDept.Eyeshot.Entities;
using devDept.Eyeshot.Translators;
using devDept.Geometry;
using ThreeDScanning;
using DaltaNix.Helpers;
using DaltaNix.Units;
using ScanPackHelper;
using System.IO;
using devDept.Eyeshot;


namespace DaltaNix.Shapes
{
    [Serializable]
	[DisplayNameLocalized(typeof(Properties.Resources), "STEPShape")]
    public class STEPShape : WeldShapesBase
    {
        [NonSerialized]
        [Browsable(false)]
        public List<string> LayersToShow;
        
        public override string Name
        {
            get { return "STEP"; }
        }
        public override string DisplayName
        {
            get { return Properties.Resources.STEPDisplayName; }
        }
        public override Bitmap IconImage
        {
            get
            {
                return new Bitmap(Resources.Step);
            }
        }
        /// <summary>
        /// Maps the shared job operation to the vector-based mode variant for welding, cleaning or
        /// marking; any other operation falls back to plain Vectors.
        /// </summary>
        public override OperatingMode OperatingMode
        {
            get
            {
                if (WeldShapesBase.JobOperation == OperationType.Welding)
                {
                    return OperatingMode.Vectors;
                }
                else if (WeldShapesBase.JobOperation == OperationType.Cleaning)
                {
                    return OperatingMode.VectorsClean;
                }
                else if (WeldShapesBase.JobOperation == OperationType.Marking)
                {
                    return OperatingMode.VectorsMark;
                }
                return OperatingMode.Vectors;
            }
        }
        public override Keys ShortcutKeys
        {
            get { return Keys.G | Keys.Control | Keys.Alt; }
        }
        public override bool ContributesStoredJobsOutput
        {
            get { return false; }
        }
        /// <summary>
        /// Holds the whole STEP file in memory once Init succeeds; ReadSTEP reads from it, so Init
        /// must have run before ToBlockReference. It is excluded from XML serialization.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public Stream Stream { get; set; }

		/// <summary>
		/// Opacity as a percentage; the MinMax attribute gives the editor a range of 1 to 100 in
		/// steps of 1, and ToBlockReference clamps it again before use.
		/// </summary>
		[Editor(typeof(DaltaNix.Helpers.UITypeEditors.NumericTrackBarTypeEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(DaltaNix.Helpers.CantTypeConverter))]
		[DescriptionLocalized(typeof(DaltaNix.Properties.Resources), "TransparencyDescription")]
		[DisplayNameLocalized(typeof(Properties.Resources), "Transparency")]
		[MinMax(1, 100, 1)]
		public int Transparency { get; set; }

		[XmlIgnore]
		[DescriptionLocalized(typeof(Properties.Resources), "STEPColorDescription")]
		[DisplayNameLocalized(typeof(DaltaNix.Properties.Resources), "STEPColor")]
		public Color STEPColor
		{
			get { return stepColor; }
			set { stepColor = value; }
		}

		/// <summary>
		/// XML proxy for STEPColor, stored under the element name STEPColor. ColorTranslator.ToHtml
		/// keeps only red, green and blue, so alpha is not saved; opacity lives in Transparency
		/// instead.
		/// </summary>
		[XmlElement("STEPColor")]
		[Browsable(false)]
		public string _STEPColor
		{
			get { return ColorTranslator.ToHtml(stepColor); }
			set { stepColor = ColorTranslator.FromHtml(value); }
		}

		/// <summary>
		/// Defaults to pure red, fully opaque.
		/// </summary>
		private Color stepColor = Color.FromArgb(255, 00, 00);

		public STEPShape() { }

        /// <summary>
        /// Asks the user for a .step or .stp file and returns false if the dialog is cancelled. On
        /// success it reads every byte, marks the shape as a weld shape and wraps the bytes in a
        /// non-writable MemoryStream. Any failure is rethrown as a new exception whose message is
        /// prefixed with "CreateFromSTEP - ".
        /// </summary>
        public override bool Init()
        {
            Byte[] StepFileBytes = null;

            try
            {

                var dialog = new OpenFileDialog { Filter = "STEP Files (*.step, *stp)|*.step; *.stp", FilterIndex = 1, FileName = "*.step; *.stp" };
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    StepFileBytes = System.IO.File.ReadAllBytes(dialog.FileName);
                    this.Weld = true;
                }
                else return false;
            

                this.Stream = new System.IO.MemoryStream(StepFileBytes,false);
                
            }
            catch (Exception ex)
            {
                throw new Exception("CreateFromSTEP - " + ex.Message);
            }
            return true;
        }

        /// <summary>
        /// After the base conversion, each of the three scale components is also passed through
        /// DimensionConverter from the old unit to the new one.
        /// </summary>
        public override void ConvertDimension(UserUnits OldUnit, UserUnits Unit)
        {
            base.ConvertDimension(OldUnit, Unit);
            this.Scale.X = DimensionConverter.ConvertDimension(OldUnit, this.Scale.X, Unit);
            this.Scale.Y = DimensionConverter.ConvertDimension(OldUnit, this.Scale.Y, Unit);
            this.Scale.Z = DimensionConverter.ConvertDimension(OldUnit, this.Scale.Z, Unit);
        }
        /// <summary>
        /// Builds the viewport block for the STEP model. Solids found in the parsed blocks are
        /// preferred; if there are none, the reader's top-level entities are used. Every entity
        /// gets the same color and alpha and is stored under blockName in the layout, and the
        /// resulting reference is posed by ApplyPosesBlockReference.
        /// </summary>
        public override devDept.Eyeshot.Entities.BlockReference ToBlockReference(string blockName, ViewportLayout viewportLayout, Color entityColor, Color alignmentEntityColor)
        {
            AdjustDimension();
            var rs = ReadSTEP();
            var rsEntities = new List<Entity>();
            // Only the first entity of each parsed block is checked, and only when it is a
            // Solid3D.
            rs.Blocks.Values.ToList().ForEach(rsblock =>
            {
                if (rsblock.Entities != null && rsblock.Entities.Count > 0 && rsblock.Entities[0] is Solid3D)
                {
                    var solid = (Solid3D)rsblock.Entities[0];
                    // Regenerates the solid with a tolerance of 0.1 before converting it to
                    // surfaces.
                    solid.Regen(0.1);
                    rsEntities.AddRange(solid.ConvertToSurface());
                }
            });

            // Transparency is brought into range before use. Note that a value below 1 becomes 1,
            // not 0. The value is scaled to alpha as Transparency * 255 / 100, so 50 gives 127 and
            // 100 gives 255.
            if (this.Transparency > 100)
            {
                this.Transparency = 100;
            }

            if (this.Transparency < 1)
            {
                this.Transparency = 1;
            }


            // No solids were found, so the top-level entities from the reader are tinted and
            // collected instead. With transparency 1, alpha is 1 * 255 / 100 = 2 under integer
            // division.
            if (rsEntities.Count == 0)
            {
                rs.Entities.ToList().ForEach(bre =>
                {

                    bre.Color = Color.FromArgb(this.Transparency * 255 / 100, this.STEPColor);
                    bre.ColorMethod = colorMethodType.byLayer;
                    rsEntities.Add(bre);
                });
            }
            else
            {
                // The surfaces taken from the solids are already in the list and only need their
                // color set.
                rsEntities.ForEach(bre =>
                {

                    bre.Color = Color.FromArgb(this.Transparency * 255 / 100, this.STEPColor);
                    bre.ColorMethod = colorMethodType.byLayer;

                });
            }


            // Neither route produced an entity, so the file is reported as corrupted.
            if (rsEntities.Count == 0)
            {
                throw new Exception(Properties.Resources.CorruptedFileErrorMessage);
            }
           

            // An empty name gets a fresh GUID. A given name first has any block under it removed,
            // so the new block takes over that name.
            if (string.IsNullOrEmpty(blockName))
            {
                blockName = Guid.NewGuid().ToString();
            }
            else
            {
                viewportLayout.Blocks.Remove(blockName);
            }

            var block = new Block(Point3D.Origin);
            block.Entities.AddRange(rsEntities);
            // Clears only the local list; the block keeps the entities it has already received.
            rsEntities.Clear();
            viewportLayout.Blocks.Add(blockName, block);

            // The reference sits at the origin with zero rotation; its placement comes from
            // ApplyPosesBlockReference.
            blockReference = new devDept.Eyeshot.Entities.BlockReference(Point3D.Origin, blockName, 0d);
            ApplyPosesBlockReference();

            return this.blockReference;
        }
        public override List<devDept.Eyeshot.Entities.Line> DrawLines()
        {
            return null;
        }
        /// <summary>
        /// Scales X and Y by the magnitude; Z is left as it is.
        /// </summary>
        public override void Resize(float magnitude)
        {
            this.Scale.X *= magnitude;
            this.Scale.Y *= magnitude;
        }


        /// <summary>
        /// Creates a reader over Stream and rewinds the stream to 0 before parsing. If the stream
        /// is still at position 0 after the first DoWork, DoWork runs once more. A reader with no
        /// entities list raises the corrupted-file error.
        /// </summary>
        public ReadSTEP ReadSTEP()
        {
            ReadSTEP rs = new ReadSTEP(this.Stream, true);
            this.Stream.Position = 0;
            rs.DoWork();

            if (this.Stream.Position == 0)
                rs.DoWork();

          
            if (rs.Entities == null)
                throw new Exception(Properties.Resources.CorruptedFileErrorMessage);

            return rs;
        }
    }


    [Serializable]
    [DisplayNameLocalized(typeof(Properties.Resources), "ActionControl")]
    public class ActionControl : WeldShapesBase
    {
        /// <summary>
        /// Backing field for ActionType; Action is rebuilt each time it is set.
        /// </summary>
        WeldActionType actionType;
        

        [TypeConverter(typeof(DaltaNix.Helpers.EnumDataConverter))]
        [DescriptionLocalized(typeof(DaltaNix.Properties.Resources), "ActionTypeDescription")]
        [DisplayNameLocalized(typeof(DaltaNix.Properties.Resources), "ActionType")]
        public WeldActionType ActionType
        {
            get
            {
                return this.actionType;
            }
            // Each assignment builds a new WeldAction through the factory and hands it the current
            // GroupData, so the action never keeps stale group data.
            set
            {
                this.actionType = value;
                this.Action = (Welding.WeldAction)Factories.Factory.Construct<WeldActionType>(actionType);
                this.Action.GroupData = this.GroupData;
            }
        }

        [TypeConverter(typeof(Helpers.ActionTypeConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "ActionDescription")]
        public Welding.WeldAction Action
        {
            get;
            set;
        }

        [Browsable(false)]
        [XmlIgnore]
        public override Welding.GroupData GroupData
        {
            get
            {
                return base.GroupData;
            }
            // Pushes the value into the current action, if there is one, before storing it on the
            // base, so both stay equal.
            set
            {
                if (this.Action != null)
                {
                    this.Action.GroupData = value;
                }
                base.GroupData = value;
            }
        }

        public override string Name
        {
            get { return "ActionControl"; }
        }
        public override string DisplayName
        {
            get { return Properties.Resources.ActionControlDisplayName; }
        }

        public override Bitmap IconImage
        {
            get
            {
                return new Bitmap(Resources.Action);
            }
        }

        public override OperatingMode OperatingMode
        {
            get
            {
                return OperatingMode.Vectors;
            }
        }
        public override Keys ShortcutKeys
        {
            get { return Keys.N | Keys.Control | Keys.Alt; }
        }

        /// <summary>
        /// Delegates to the held action and reports false when there is none.
        /// </summary>
        public override bool ContributesStoredJobsOutput
        {
            get
            {
                return this.Action?.ContributesStoredJobsOutput ?? false;
            }
        }

        /// <summary>
        /// ActionControl is not a weld shape. Setting ActionType to NoAction here also creates an
        /// initial Action object.
        /// </summary>
        public ActionControl()
        {
            this.Weld = false;
            this.ActionType = WeldActionType.NoAction;
        }
        
        /// <summary>
        /// Yields no geometry: an empty list.
        /// </summary>
        public override List<Point3D> Draw()
        {
            return new List<Point3D>();
        }

        
    }


    [Serializable]
    [DisplayNameLocalized(typeof(Properties.Resources), "ImageShape")]
    public class ImageShape : WeldShapesBase
    {
        public override string Name
        {
            get { return "Image"; }
        }
        public override string DisplayName
        {
            get { return Properties.Resources.ImageDisplayName; }
        }
        public override Bitmap IconImage
        {
            get
            {
                return new Bitmap(Resources.Image);
            }
        }
        /// <summary>
        /// Same mapping as STEPShape, but to the point-based modes, with Points as the fallback.
        /// </summary>
        public override OperatingMode OperatingMode
        {
            get
            {
                if (WeldShapesBase.JobOperation == OperationType.Welding)
                {
                    return OperatingMode.Points;
                }
                else if (WeldShapesBase.JobOperation == OperationType.Cleaning)
                {
                    return OperatingMode.PointsClean;
                }
                else if (WeldShapesBase.JobOperation == OperationType.Marking)
                {
                    return OperatingMode.PointsMark;
                }
                return OperatingMode.Points;
            }
        }
        public override Keys ShortcutKeys
        {
            get { return Keys.I | Keys.Control | Keys.Alt; }
        }
        
        [Browsable(false)]
        public Bitmap Bmp { get; set; }

        [DescriptionLocalized(typeof(Properties.Resources), "HeightDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "Height",true)]
        public double Height { get; set; }

        [DescriptionLocalized(typeof(Properties.Resources), "WidthDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "Width",true)]   
        public double Width { get; set; }


        /// <summary>
        /// InvertColor and Spacing store nothing themselves; they read and write the
        /// SPKPointsFromBitmap instance.
        /// </summary>
        [DescriptionLocalized(typeof(Properties.Resources), "InvertColorDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "InvertColor")]   
        public bool InvertColor
        {
            get { return this.PointsFromBitmap.InvertColor; }
            set { this.PointsFromBitmap.InvertColor = value; }
        }

        [DescriptionLocalized(typeof(Properties.Resources), "ImageSpacingDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "ImageSpacing")]   
        public float Spacing
        {
            get { return this.PointsFromBitmap.Spacing; }
            set { this.PointsFromBitmap.Spacing = value; }
        }

        /// <summary>
        /// Must be initialized before the constructor body runs, because the InvertColor setter
        /// writes into it.
        /// </summary>
        SPKPointsFromBitmap PointsFromBitmap = new SPKPointsFromBitmap();

        public ImageShape()
        {
            this.InvertColor = true;
        }
        /// <summary>
        /// Resets spacing to 0.1 and asks for one image file; cancelling returns false. Width and
        /// Height start as the bitmap's pixel size, for example 640 by 480. Failures are rethrown
        /// with the prefix "CreateFromImage - ".
        /// </summary>
        public override bool Init()
        {
            try
            {
                this.Spacing = 0.1f;
                this.PointsFromBitmap.Spacing = Spacing;
                var dialog = new OpenFileDialog { Filter = HelperMethods.GetImageFilter(), Multiselect = false, FilterIndex = 1 };
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    this.Bmp = (Bitmap)Image.FromFile(dialog.FileName);
                    this.Height = this.Bmp.Height;
                    this.Width = this.Bmp.Width;

                }
                else return false;
            }
            catch (Exception ex)
            {
                throw new Exception("CreateFromImage - " + ex.Message);
            }
            return true;
        }

        public override void ConvertDimension(UserUnits OldUnit, UserUnits Unit)
        {
            base.ConvertDimension(OldUnit, Unit);
            this.Scale.X = DimensionConverter.ConvertDimension(OldUnit, this.Scale.X, Unit);
            this.Scale.Y = DimensionConverter.ConvertDimension(OldUnit, this.Scale.Y, Unit);
            this.Scale.Z = DimensionConverter.ConvertDimension(OldUnit, this.Scale.Z, Unit);
        }
        /// <summary>
        /// Adjust runs first, so the sizes are positive and the grid is capped. The image is then
        /// resampled to one pixel per spacing step: Width 200 with Spacing 0.5 gives 400 pixels,
        /// with the fraction truncated. The found points go to ImagePoints, and the black-and-white
        /// bitmap goes to ImageBitmap. The method itself returns null.
        /// </summary>
        public override List<Point3D> Draw()
        {
            Adjust();
            Bitmap bmp = new Bitmap(Bmp, new Size((int)(Width / Spacing), (int)(Height / Spacing)));
            this.PointsFromBitmap.Bmp = bmp;
            this.PointsFromBitmap.Spacing = Spacing;

            this.ImagePoints = new List<Point3D>();
            var bitPoints = this.PointsFromBitmap.ConvertBmp2Points();
            // A null result from the converter leaves ImagePoints as an empty list.
            if (bitPoints != null)
            {
                foreach (Point_3d_type pt in bitPoints)
                {
                    this.ImagePoints.Add(new Point3D((double)pt.x, (double)pt.y, (double)pt.z));
                }
            }

            this.ImageSize = new SizeF((float)Width, (float)Height);
            this.ImageBitmap = this.PointsFromBitmap.BWBmp;
            return null; 
        }


        public override List<devDept.Eyeshot.Entities.Line> DrawLines()
        {
            return null;
        }
        /// <summary>
        /// Scales the physical size only; Spacing is unchanged, so Draw produces more or fewer
        /// pixels.
        /// </summary>
        public override void Resize(float magnitude)
        {
            this.Width *= magnitude;
            this.Height *= magnitude;
        }

        /// <summary>
        /// Makes spacing, width and height non-negative and limits the resampled bitmap to 4096
        /// pixels per side. For example, Width 1000 with Spacing 0.1 would need 10000 pixels, so
        /// Spacing becomes 1000 / 4096, about 0.244, and an info message is fired.
        /// </summary>
        private void Adjust()
        {
            if (this.Spacing < 0) this.Spacing *= -1.0f;
            if (this.Width < 0.0) this.Width *= -1.0;
            if (this.Height < 0.0) this.Height *= -1.0;

            if (this.Width / this.Spacing > 4096.0)
            {
                EventHelper.SyncFire(weldShapeMessage, Properties.Resources.ImageSpacingAdjusted, EventsMsgType.Info);
                this.Spacing = (float)(this.Width / 4096.0);
            }
            // The height check uses the spacing already raised by the width check, so only a
            // still-too-tall image raises it further.
            if (this.Height / this.Spacing > 4096.0)
            {
                EventHelper.SyncFire(weldShapeMessage, Properties.Resources.ImageSpacingAdjusted, EventsMsgType.Info);
                this.Spacing = (float)(this.Height / 4096.0);
            }


            // The marking pitch follows the final spacing, so it matches the point grid.
            this.WeldingData.MarkingData.Marking.Pitch = this.Spacing;
        }


    }

   



}
