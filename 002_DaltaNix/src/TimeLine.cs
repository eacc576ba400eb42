/*
 * Data types for a timeline. A TimeLineShape entry holds either one time or a start/end span, with
 * geometry for in-view checks, failure and delay flags, and the shape it stands for. A
 * TimeLineGroup collects entries under a name and id, and TimeLineInfo keys the groups by string.
 * Constructors set any timing value they do not receive to -1.
 */
using System.Collections.Generic;
using DaltaNix.Shapes;
using devDept.Geometry;

namespace DaltaNix
{
    public class TimeLineShape
    {
        public string Name { get; set; }
        
        public double Time { get; set; }

        public double StartTime { get; set; }

        public double EndTime { get; set; }

        public bool Actualtime { get; set; }

        /// <summary>Centre and size of the shape's block, for the in-view checks; null when there is no shape.</summary>
        public Point3D ShapeCenter { get; set; }

        public Size3D ShapeSize { get; set; }

        public bool Failed { get; set; }

        public bool IsDelay { get; set; }

        /// <summary>The shape the entry stands for; null for entries such as overhead blocks.</summary>
        public WeldShapesBase Shape { get; set; }

        /// <summary>
        /// Point-in-time constructor: it sets StartTime and EndTime to -1, so the entry has a
        /// single Time and no span.
        /// </summary>
        public TimeLineShape(string name, double time, bool actualTime)
        {
            Name = name;
            Time = time;
            Actualtime = actualTime;
            StartTime = -1;
            EndTime = -1;
        }

        /// <summary>
        /// Span constructor: it sets Time to -1, so only StartTime and EndTime carry timing.
        /// </summary>
        public TimeLineShape(string name, double starttime, double endtime, bool actualTime)
        {
            Name = name;
            Time = -1;
            Actualtime = actualTime;
            StartTime = starttime;
            EndTime = endtime;
        }

        public TimeLineShape(string name, double time, bool actualTime, Point3D shapeCenter, Size3D shapeSize, bool failed, bool isDelay, WeldShapesBase shape)
            : this(name, time, actualTime)
        {
            ShapeCenter = shapeCenter;
            ShapeSize = shapeSize;
            Failed = failed;
            IsDelay = isDelay;
            Shape = shape;
        }

        /// <summary>
        /// Chains to the span constructor and then replaces its -1 Time with the given value, so
        /// entries built here can carry both a time and a span.
        /// </summary>
        public TimeLineShape(string name, double time, double startTime, double endTime, bool actualtime, Point3D shapeCenter, Size3D shapeSize, bool failed, bool isDelay, WeldShapesBase shape)
            : this(name, startTime, endTime, actualtime)
        {
            Time = time;
            ShapeCenter = shapeCenter;
            ShapeSize = shapeSize;
            Failed = failed;
            IsDelay = isDelay;
            Shape = shape;
        }
    }

    public class TimeLineGroup
    {
        public string Name { get; set; }

        public List<TimeLineShape> Shapes { get; set; }

        public int GroupId { get; set; }

        public TimeLineGroup()
        {
            // The list starts empty rather than null, so entries can be added right after
            // construction.
            Shapes = new List<TimeLineShape>();
        }

        public TimeLineGroup(string name, int groupId) : this()
        {
            Name = name;
            GroupId = groupId;
        }
    }

    public class TimeLineInfo
    {
        /// <summary>
        /// The string key is separate from each group's Name and GroupId, and nothing here keeps
        /// them in step.
        /// </summary>
        public Dictionary<string, TimeLineGroup> Groups { get; set; }

        public TimeLineInfo()
        {
            Groups = new Dictionary<string, TimeLineGroup>();
        }
    }
}
