/*
 * Holds three flags that choose which groups of objects an STL alignment covers, all true by
 * default. The copy constructor and Clone both build a new instance from the three values, so
 * changing the copy leaves the source unchanged.
 */
using System;

namespace DaltaNix.Shapes.STLAlignment
{
    public class STLAlignmentConfig : ICloneable
    {
        public bool AllCADObjects { get; set; } = true;
        public bool AllProcessingShapes { get; set; } = true;
        public bool AllSimulatedRobotTrajectoryPoints { get; set; } = true;

        public STLAlignmentConfig() : base() { }
        public STLAlignmentConfig(bool cad, bool processing, bool traj) : this()
        {
            AllCADObjects = cad;
            AllProcessingShapes = processing;
            AllSimulatedRobotTrajectoryPoints = traj;
        }

        /// <summary>
        /// A null argument throws, because its properties are read to chain to the three-flag
        /// constructor.
        /// </summary>
        public STLAlignmentConfig(STLAlignmentConfig other) : this(other.AllCADObjects, other.AllProcessingShapes, other.AllSimulatedRobotTrajectoryPoints) { }

        public object Clone()
        {
            return new STLAlignmentConfig(this.AllCADObjects,
                this.AllProcessingShapes,
                this.AllSimulatedRobotTrajectoryPoints);
        }
    }
}
