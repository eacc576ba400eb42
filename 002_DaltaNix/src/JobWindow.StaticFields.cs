/*
 * Holds static data shared by every JobWindow: version constants, reserved group ids, a list of
 * non-processing shape types, and one XML serializer for weld shapes. Two instance helpers sit
 * beside them: one stores an STL shape's entity as bytes in the job store under its Guid, and one
 * starts an alignment object's primary execution without waiting for it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using DigitalRune.Windows.Docking;
using devDept.Eyeshot.Entities;
using DaltaNix.Shapes;
using static DaltaNix.Helpers.TextToVectors.VectorGen;
using DaltaNix.Helpers.TextToVectors;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.Location;

namespace DaltaNix
{
    public partial class JobWindow : DockableForm, ILocationSelectionHost
    {
        private static readonly Version VERSION_TRANSPARENCY_SCALE_CHANGED = new Version(1, 0, 0, 11704);
        private static readonly Version VERSION_REGISTER_FORMAT_CHANGED = new Version(1, 0, 0, 25281);
        private static readonly Version VERSION_WAIT_FOR_GROUP_LOADED_INTRODUCED = new Version(1, 0, 0, 23438);
        private static readonly Version FILE_SAVED_VERSION_CONTAINS_BOTH_RECORDED_AND_SIMULATED_ROBOT_TRAJECTORY = new Version(1, 0, 0, 21070);

        private static int defaultJobCount = 0;

        internal static readonly List<int> RESERVED_POINT_AND_SHOOT_GROUP_IDS = new List<int> { 98765, 98766, 98769, 98768, 98767 };

        [NonSerialized]
        private static readonly string CHECK_ALL_GROUPS = string.Empty;
        private static readonly Type THIS_TYPE = typeof(JobWindow);

        private void SaveSTLWeldObject(Entity entity)
        {
            if (entity.EntityData is STLShape)
            {
                STLShape stlEntity = entity.EntityData as STLShape;

                // LoadStream and ReleaseStream bracket the serialization and the store call, so
                // the stream stays loaded only while it is used.
                stlEntity.LoadStream();
                var data = Helpers.HelperMethods.ObjectToByteArray(entity, true);
                // Guid.Parse throws a FormatException when the shape's Id is not a valid Guid
                // string.
                jobStore.SetWeldObject(Guid.Parse(stlEntity.Id), data);

                stlEntity.ReleaseStream();
            }
        }

        private void ExecuteAlignmentObjectOnly(AlignmentObjectShape aoShape)
        {
            // The handler is attached before execution starts, so a run that finishes quickly
            // still raises it.
            aoShape.Alignment.ExecutionCompleted += Alignment_AOOnly_ExecutionCompleted;
            // This call returns at once, and the outcome arrives only through the
            // ExecutionCompleted handler.
            IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.HelperMethods.SafeFireAndForget<bool>(aoShape.Alignment.ExecutePrimaryAsync, true);
        }

        private static readonly List<Type> NON_PROCESSING_OBJECT_TYPES = new List<Type> { typeof(ActionControl), typeof(STLShape), typeof(STEPShape), typeof(AlignmentObjectShape) };

        /// <summary>
        /// XmlSerializer can handle derived types behind a WeldShapesBase reference only if they
        /// are listed here, so a new shape type must be added to this array.
        /// </summary>
        static readonly XmlSerializer weldSerializer = new XmlSerializer(typeof(WeldShapesBase), new Type[] { typeof(ActionControl), typeof(BarcodeShape), typeof(CircleShape), typeof(DXFShape), typeof(HersheyTextShape), typeof(ImageShape), typeof(LineShape), typeof(MultiShape), typeof(PointShape), typeof(PointArray), typeof(Points), typeof(SpiralShape), typeof(SineWaveShape), typeof(RectangleShape), typeof(SShape), typeof(CShape), typeof(STEPShape), typeof(SVGShape), typeof(STLShape), typeof(TextShape), typeof(PointsAlignmentShape), typeof(LinesAlignmentShape), typeof(AlignmentObjectShape), typeof(WeldShapesBase), typeof(ZigZagShape), typeof(TextProperties), typeof(HersheyFonts) });
    }
}
