using System.Collections.Generic;

namespace DaltaNix
{
    public class TimeLineShape
    {
        public string Name { get; set; }
        
        public double Time { get; set; }

        public double StartTime { get; set; }

        public double EndTime { get; set; }

        public bool Actualtime { get; set; }

        public TimeLineShape(string name, double time, bool actualTime)
        {
            Name = name;
            Time = time;
            Actualtime = actualTime;
            // -1 in StartTime and EndTime marks this as a single-time shape; a reader can tell the
            // two kinds apart only by checking for -1, so a real time of -1 would be misread.
            StartTime = -1;
            EndTime = -1;
        }

        public TimeLineShape(string name, double starttime, double endtime, bool actualTime)
        {
            Name = name;
            // Time is -1 here, the mark for a ranged shape. EndTime is not checked against
            // StartTime.
            Time = -1;
            Actualtime = actualTime;
            StartTime = starttime;
            EndTime = endtime;
        }
    }

    public class TimeLineGroup
    {
        public string Name { get; set; }

        public List<TimeLineShape> Shapes { get; set; }

        public TimeLineGroup()
        {
            Shapes = new List<TimeLineShape>();
        }
    }

    public class TimeLineInfo
    {
        public Dictionary<string, TimeLineGroup> Groups { get; set; }

        public TimeLineInfo()
        {
            // Groups start empty and keys are not checked against the group's Name.
            Groups = new Dictionary<string, TimeLineGroup>();
        }
    }
}
