using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using System.Drawing.Design;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using DaltaNix.Helpers;
using DaltaNix.Helpers.UITypeEditors;
using ScanPackHelper;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Eyeshot.Translators;
using devDept.Geometry;
using DaltaNix.Units;
using IpgMarkingGraphicsLibrary;
using Point = devDept.Geometry.Point3D;

namespace DaltaNix.Shapes
{
	/// <summary>
	/// STL Shape class.
	/// </summary>
	[Serializable]
	[DisplayNameLocalized(typeof(Resources), "STLShape")]
	public class STLShape : WeldShapesBase
	{
		#region Fields

		/// <summary>
		/// STL reader class from Eyeshot library
		/// </summary>
		[NonSerialized()]
		ReadSTL readSTL;

		/// <summary>
		/// Stores a copy of the loaded STL file into a temporary file in a binary format
		/// </summary>
		[NonSerialized()]
		string binarySTLFileName;

		/// <summary>
		/// If the stream of this STL shape is not null,
		/// the stream is serialized compressed and stored in this file
		/// </summary>
		[NonSerialized()]
		string tempCacheFileName;

		/// <summary>
		/// List of Eyeshot entities read from the STL file.
		/// In our implementation only one mesh object is supported.
		/// </summary>
		[NonSerialized()]
		List<Entity> readSTLEntities = new List<Entity>();

		/// <summary>
		/// Stores the color of the mesh
		/// </summary>
		Color stlColor = Color.FromArgb(255, 0, 0);

		#endregion

		#region Properties

		public override string Name
		{
			get { return "STL"; }
		}

		public override string DisplayName
		{
			get { return Resources.STLDisplayName; }
		}

		public override Bitmap IconImage
		{
			get { return new Bitmap(Resources.STL); }
		}

		public override OperatingMode OperatingMode
		{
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
			get { return Keys.Y | Keys.Control | Keys.Alt; }
		}

		/// <summary>
		/// This property is not used by STL shape: the property of STL vector
		/// is in Stream field,
		/// </summary>
		public override bool ContributesStoredJobsOutput
		{
			get { return false; }
		}

		[XmlIgnore]
		[Browsable(false)]
		public Stream Stream { get; set; }

		[Editor(typeof(NumericTrackBarTypeEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(CantTypeConverter))]
		[DescriptionLocalized(typeof(Resources), "TransparencyDescription")]
		[DisplayNameLocalized(typeof(Resources), "Transparency")]
		[MinMax(1, 100, 1)]
		public int Transparency { get; set; }

		/// <summary>
		/// Internal color element to avoid the serialization of Color type element
		/// in the Shape XML.
		/// </summary>
		[XmlIgnore]
		[DescriptionLocalized(typeof(Resources), "STLColorDescription")]
		[DisplayNameLocalized(typeof(Resources), "STLColor")]
		public Color STLColor
		{
			get { return stlColor; }
			set { stlColor = value; }
		}

		/// <summary>
		/// HTML decoder used for serialization of Shapes
		/// Serializes the STL mesh color to the source
		/// </summary>
		[XmlElement("STLColor")]
		[Browsable(false)]
		public string _STLColor
		{
			get
			{
				return ColorTranslator.ToHtml(stlColor);
			}
			set
			{
				stlColor = ColorTranslator.FromHtml(value);
			}
		}
		#endregion

		#region Constructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public STLShape()
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// Inits the shape, opens a new file dialog to select the STL file.
		/// Converts the STL to binary format and stores in a temporary file.
		/// </summary>
		public override bool Init()
		{
			try
			{
				var ofd = new OpenFileDialog();
				ofd.Filter = "STL Files (*.stl)|*.stl";
				ofd.FilterIndex = 1;
				ofd.FileName = "*.stl";

				if (ofd.ShowDialog() == DialogResult.OK)
				{
					binarySTLFileName = ConvertSTLToBinary(ofd.FileName);
					Weld = true;
				}
				else
				{
					return false;
				}

			}
			catch(Exception ex)
			{
				// A collection runs before rethrowing so that large buffers from a failed load are
				// released. The inner exception is kept only as a message.
				GC.Collect();
				GC.WaitForPendingFinalizers();
				GC.Collect();
				throw new Exception("CreateFromSTL - " + ex.Message);
			}

			return true;
		}

		/// <summary>
		/// Release resources
		/// </summary>
		public override void Dispose(ViewportLayout vp)
		{
			ReleaseStream();

			readSTLEntities.Clear();
			readSTLEntities = null;

			if (!string.IsNullOrEmpty(binarySTLFileName))
			{
				// The binary file is already deleted once LoadStream has run, so in that case this
				// deletes a path that no longer exists.
				File.Delete(binarySTLFileName);
			}

			if (!string.IsNullOrEmpty(tempCacheFileName))
			{
				File.Delete(tempCacheFileName);
			}
			
			base.Dispose(vp);

			GC.Collect();
			GC.WaitForPendingFinalizers();
			GC.Collect();
		}

		public override object Clone()
		{
			var stlShapeCopy = (STLShape)base.Clone();
			// The clone gets its own copy of the cache file, so disposing either copy leaves
			// the other one's file in place.
			stlShapeCopy.tempCacheFileName = tempCacheFileName;
			if (!string.IsNullOrEmpty(tempCacheFileName))
			{
				stlShapeCopy.tempCacheFileName = Path.GetTempFileName();
				File.Copy(tempCacheFileName, stlShapeCopy.tempCacheFileName, true);
			}

			return stlShapeCopy;
		}

		/// <summary>
		/// Loads the binarySTLFile into a MemoryStream field. When the stream is loaded
		/// the binarySTLFile is deleted from the hard drive. If the Stream field is not empty
		/// the stream is being compressed and stored in a temp file. Doing so we minimize the
		/// use of the RAM while a file is on the hard drive.
		/// </summary>
		public void LoadStream()
		{
			if (Stream != null)
			{
				return;
			}

			// The shape always goes through this branch on first use. It needs the binary file
			// that Init wrote, then deletes it, so from here on the compressed cache file is the
			// only copy on disk.
			if (string.IsNullOrEmpty(tempCacheFileName))//initialize shape first time. Stream does not exist
			{
				var data = File.ReadAllBytes(binarySTLFileName);
				Stream = new MemoryStream(data, false);
				File.Delete(binarySTLFileName);
				tempCacheFileName = Path.GetTempFileName();
				using (var fileStream = new FileStream(tempCacheFileName, FileMode.Create, FileAccess.Write))
				{
					// leaveOpen is true so that closing the DeflateStream flushes the compressed
					// tail without disposing fileStream, which the using block disposes.
					var zipstream = new DeflateStream(fileStream, CompressionMode.Compress, true);
					Stream.CopyTo(zipstream);
					// The copy into the compressor leaves the position at the end. It is rewound
					// so the caller reads the mesh from the start.
					Stream.Seek(0, SeekOrigin.Begin);
					zipstream.Close();
				}
			}
			else
			{
				using (var fileStream = new FileStream(tempCacheFileName, FileMode.Open, FileAccess.Read))
				{
					var zipstream = new DeflateStream(fileStream, CompressionMode.Decompress, true);
					var memoryStream = new MemoryStream();
					zipstream.CopyTo(memoryStream);
					// The stream is rewound so the caller reads from the first byte. Its length is
					// the decompressed size, which is usually larger than the file.
					memoryStream.Seek(0, SeekOrigin.Begin);
					Stream = memoryStream;
					zipstream.Close();
				}
			}
		}

		/// <summary>
		/// Releases Stream field by compressing Stream to a temp file.
		/// Stream becomes null.
		/// </summary>
		public void ReleaseStream()
		{
			if (Stream == null)
			{
				return;
			}

			if (string.IsNullOrEmpty(tempCacheFileName))
			{
				tempCacheFileName = Path.GetTempFileName();
			}
			
			// FileMode.Create truncates, so each release rewrites the cache in full from the
			// current Stream.
			using (var fileStream = new FileStream(tempCacheFileName, FileMode.Create, FileAccess.Write))
			{
				var zipstream = new DeflateStream(fileStream, CompressionMode.Compress, true);
				// A stream that cannot seek is copied from wherever its position is now. The cache
				// then holds only the rest of the data.
				if (Stream.CanSeek)
				{
					Stream.Seek(0, SeekOrigin.Begin);
				}
				Stream.CopyTo(zipstream);
				zipstream.Close();
			}

			if (Stream != null)
			{
				Stream.Dispose();
			}

			Stream = null;

			GC.Collect();
			GC.WaitForPendingFinalizers();
			GC.Collect();
		}

		public override void ConvertDimension(UserUnits OldUnit, UserUnits Unit)
		{
			base.ConvertDimension(OldUnit, Unit);

			// Scale is converted like a length, so a mesh authored in one unit keeps its physical
			// size after the unit changes.
			Scale.X = DimensionConverter.ConvertDimension(OldUnit, Scale.X, Unit);
			Scale.Y = DimensionConverter.ConvertDimension(OldUnit, Scale.Y, Unit);
			Scale.Z = DimensionConverter.ConvertDimension(OldUnit, Scale.Z, Unit);

		}

		public override BlockReference ToBlockReference(string blockName, ViewportLayout viewportLayout,
			Color entityColor, Color alignmentEntityColor)
		{
			if (string.IsNullOrEmpty(blockName))
			{
				blockName = Guid.NewGuid().ToString();
			}
			else
			{
				viewportLayout.Blocks.Remove(blockName);
			}

			AdjustDimension();
			ReadSTL();

			// Values above 100 are cut to 100, and values below 1 are set to 1.
			if (Transparency > 100)
				Transparency = 100;
			if (Transparency < 1)
				Transparency = 1;

			readSTLEntities.ToList().ForEach(bre =>
			{
				if (bre is Mesh)
				{
					((Mesh)bre).LightWeight = true;
				}

				// Alpha scales Transparency from percent to a byte, so 100 gives 255 (opaque) and
				// 50 gives 127 with integer division. It must stay within 0..100 or FromArgb
				// throws, hence the clamp just above.
				bre.Color = Color.FromArgb((Transparency * 255 / 100), STLColor);
				bre.ColorMethod = colorMethodType.byLayer;
			});

			var block = new Block(Point.Origin);
			block.Entities.AddRange(readSTLEntities);
			viewportLayout.Blocks.Add(blockName, block);
			blockReference = new BlockReference(Point.Origin, blockName, 0);
			ApplyPosesBlockReference();

			return blockReference;
		}

		public override System.Collections.Generic.List<devDept.Eyeshot.Entities.Line> DrawLines()
		{
			return null;
		}

		public override void Resize(float magnitude)
		{
			// Only X and Y are scaled, so the mesh height stays the same.
			Scale.X *= magnitude;
			Scale.Y *= magnitude;
		}

		/// <summary>
		/// Acquires the mesh.
		/// </summary>
		public void ReadSTL()
		{
			// readSTL is set back to null at the end, so this check is true on every call and the
			// file is parsed again each time.
			if (readSTL == null)
			{
				LoadStream();
				// This rewind is needed because LoadStream returns early when Stream is already
				// set, and its position may not be at the start.
				Stream.Seek(0, SeekOrigin.Begin);
				readSTL = new ReadSTL(Stream);
				readSTL.DoWork();
				// The bytes are written back to the cache and dropped before the entities are
				// checked. Only the parsed entities stay in memory.
				ReleaseStream();

				// When Entities is null the file could not be parsed, and it is treated as
				// corrupt.
				if (readSTL.Entities == null)
				{
					throw new Exception(Resources.CorruptedFileErrorMessage);
				}

				readSTLEntities = new List<Entity>();
				readSTLEntities.AddRange(readSTL.Entities);
				readSTL = null;

				GC.Collect();
				GC.WaitForPendingFinalizers();
				GC.Collect();
			}
		}

		/// <summary>
		/// Projects column of points on a specific mesh.
		/// </summary>
		/// <param name="points">Points to be projected.</param>
		public void ProjectPointsToSTL(ref List<Point> points)
		{
			ReadSTL();

			// Only the first entity is used, and it is assumed to be a Mesh. An empty list or any
			// other entity type throws here.
			var mesh = ((Mesh)readSTLEntities[0]);
			var transformation = blockReference.Transformation;

			for (int i = 0; i < points.Count; i++)
			{
				bool found = false;
				double topZ = 0;
				foreach (IndexTriangle it in mesh.Triangles)
				{
					List<Point2D> pointList = new List<Point2D>();
					var v1 = transformation * mesh.Vertices[it.V1];
					pointList.Add(new Point2D(v1.X, v1.Y));

					var v2 = transformation * mesh.Vertices[it.V2];
					pointList.Add(new Point2D(v2.X, v2.Y));

					var v3 = transformation * mesh.Vertices[it.V3];
					pointList.Add(new Point2D(v3.X, v3.Y));

					// The test is done in XY only, with triangles placed by the block
					// transformation. Among the triangles that contain the point, the highest
					// vertex Z is kept. A point outside every triangle keeps its Z.
					if (Utility.PointInPolygon(new Point2D(points[i].X, points[i].Y), pointList))
					{
						//Z Component
						var z = Math.Max(Math.Max(v1.Z, v2.Z), v3.Z);
						if (!found || z > topZ)
						{
							topZ = z;
							found = true;
						}
					}
				}
				if (found)
				{
					points[i].Z = topZ;
				}
			}
		}

		/// <summary>
		/// Projects a list of lines on a specific mesh.
		/// </summary>
		/// <param name="lines">Lines to be projected.</param>
		/// <param name="pointToProjectTo">Point where the projection will start</param>
		public void ProjectLinesToSTL(ref List<Line> lines, Point pointToProjectTo)
		{
			ReadSTL();

			var mesh = ((Mesh)readSTLEntities[0]);
			// This transforms the cached mesh in place. A later call on the same entities applies
			// the block transform a second time.
			mesh.TransformBy(blockReference.Transformation);

			List<IpgMarkingGraphicsLibrary.Vector> listLinesToProject = new List<IpgMarkingGraphicsLibrary.Vector>();
			List<IpgMarkingGraphicsLibrary.Vector> listProjectedLines = new List<IpgMarkingGraphicsLibrary.Vector>();
			List<Line> returnLinesProjected = new List<Line>();

			//Convert format from eyeshot lines to IpgMarkingGraphicsLibrary vector list
			foreach (var line in lines)
			{
				// Coordinates are narrowed to float for the marking library, so precision is lost
				// on large values.
				IpgMarkingGraphicsLibrary.Point startPointLine = new IpgMarkingGraphicsLibrary.Point((float)line.StartPoint.X, (float)line.StartPoint.Y, (float)line.StartPoint.Z);
				IpgMarkingGraphicsLibrary.Point endPointLine = new IpgMarkingGraphicsLibrary.Point((float)line.EndPoint.X, (float)line.EndPoint.Y, (float)line.EndPoint.Z);
				listLinesToProject.Add(new IpgMarkingGraphicsLibrary.Vector(startPointLine, endPointLine));
			}

			IpgMarkingGraphicsLibrary.Point point = new IpgMarkingGraphicsLibrary.Point((float)pointToProjectTo.X, (float)pointToProjectTo.Y, (float)pointToProjectTo.Z);

			//Project lines in mesh.
			Support.ProjectOntoMesh(mesh, point, listLinesToProject, ref listProjectedLines);

			//Convert format from List<IpgMarkingGraphicsLibrary.Vector> to List<Eyeshot.Entities.Line>
			foreach (var line in listProjectedLines)
			{
				returnLinesProjected.Add(new Line(new Point(line.Start.X, line.Start.Y, line.Start.Z), new Point(line.End.X, line.End.Y, line.End.Z)));
			}

			listLinesToProject.Clear();
			listProjectedLines.Clear();

			// The caller's list is replaced by a new one. The original Line objects are not
			// changed.
			lines = returnLinesProjected;
		}

		/// <summary>
		/// Returns all the contours of the current STL cutted by a plane defined by two points, 
		/// and the normal plane to the XY plane.
		/// </summary>
		/// <param name="start"> Start point of the splane.</param>
		/// <param name="end">End point of the plane.</param>
		public List<Entity> CreateMultiShapeFromSTL(Point start, Point end)
		{
			// The plane normal is horizontal and perpendicular to the segment, so the cut plane is
			// vertical and contains both points. If start equals end, the normal is zero.
			Vector3D v1 = new Vector3D(new Point(start.X, start.Y, start.Z), new Point(end.X, end.Y, end.Z));
			Plane p1 = new Plane(start, Vector3D.Cross(v1, Vector3D.AxisZ));

			ReadSTL();

			var mesh = ((Mesh)readSTLEntities.ElementAt(0));
			// Weld merges duplicate vertices, and ComputeEdges builds edge data, before Section
			// runs. Both change the cached mesh.
			mesh.Weld();
			mesh.ComputeEdges();

			var contours = mesh.Section(p1, 0);
			List<Entity> returnContours = new List<Entity>();

			foreach (var contour in contours)
			{
				Entity aux = (Entity)contour;
				returnContours.Add(aux);
			}

			return returnContours;
		}

		/// <summary>
		/// Copies the input file to a binary temp file and returns it's path.		
		/// </summary>
		string ConvertSTLToBinary(string fileName)
		{
			string binaryFileName = Path.GetTempFileName();

			//copy the input file to the binary temp file to discard an open file dialog
			//can't address the file while it's open by readSTL

			Form form = new Form();
			var viewpot = new ViewportLayout();

			try
			{

				viewpot.Dock = DockStyle.Fill;
				form.Controls.Add(viewpot);

				// Showing and then hiding the form creates the viewport's window handle, which
				// AddToScene and WriteSTL use here.
				form.Show();
				form.Hide();

				var readSTL = new ReadSTL(fileName);
				readSTL.DoWork();				
				readSTL.AddToScene(viewpot, false);
				var writeSTL = new WriteSTL(viewpot, binaryFileName, false, false);
				writeSTL.DoWork();
				
				// Result is only checked after the write, so a failed read can still leave a temp
				// file at binaryFileName.
				if (!readSTL.Result)
				{
					throw new Exception(Resources.CorruptedFileErrorMessage);
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				viewpot.Entities.Clear();

				form.Close();
				form.Dispose();

				GC.Collect();
				GC.WaitForPendingFinalizers();
				GC.Collect();
			}

			return binaryFileName;
		}

		#endregion
	}
}
