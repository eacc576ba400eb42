using System;
using System.Collections.Generic;
using System.Linq;
using DaltaNix.Helpers.DataClasses;

namespace DaltaNix.Devices.Robot.SimulatedTrajectory.Backend.DataClasses
{
    /// <summary>
    /// The ordered points of a simulated robot trajectory and which of them are selected.
    /// </summary>
    public class SimulatedRobotTrajectoryList
    {
        private readonly HashSet<Guid> selected = new HashSet<Guid>();

        public List<SimulatedRobotTrajectoryEntry> Trajectory { get; }

        public SimulatedRobotTrajectoryList()
        {
            Trajectory = new List<SimulatedRobotTrajectoryEntry>();
        }

        public SimulatedRobotTrajectoryList(List<SimulatedRobotTrajectoryEntry> entries)
        {
            Trajectory = new List<SimulatedRobotTrajectoryEntry>(entries);
        }

        public int Count => Trajectory.Count;

        public SimulatedRobotTrajectoryEntry this[int index] => Trajectory[index];

        public SimulatedRobotTrajectoryEntry Last => Trajectory.Last();

        public List<string> Names => Trajectory.Select(p => p.Name).ToList();

        public void AddSRTE(SimulatedRobotTrajectoryEntry entry) => Trajectory.Add(entry);

        public void InsertSRTE(int index, SimulatedRobotTrajectoryEntry entry) => Trajectory.Insert(index, entry);

        public void DeleteSRTE(int index)
        {
            selected.Remove(Trajectory[index].GUID);
            Trajectory.RemoveAt(index);
        }

        public void Clear()
        {
            selected.Clear();
            Trajectory.Clear();
        }

        public List<SimulatedRobotTrajectoryEntry> Subset(List<int> indices) => indices.Select(i => Trajectory[i]).ToList();

        public void EditPose(int index, PoseObj pose) => Trajectory[index].Pose = new PoseObj(pose);

        /// <summary>Moves each given point one place towards the start, unless the place before it is
        /// the start or another moving point.</summary>
        public void DecrementSRTE(HashSet<int> indices)
        {
            foreach (int index in indices.OrderBy(i => i))
            {
                if (index > 0 && !indices.Contains(index - 1))
                {
                    Swap(index, index - 1);
                }
            }
        }

        /// <summary>Moves each given point one place towards the end, unless the place after it is
        /// the end or another moving point.</summary>
        public void IncrementSRTE(HashSet<int> indices)
        {
            foreach (int index in indices.OrderByDescending(i => i))
            {
                if (index < Count - 1 && !indices.Contains(index + 1))
                {
                    Swap(index, index + 1);
                }
            }
        }

        private void Swap(int a, int b)
        {
            SimulatedRobotTrajectoryEntry entry = Trajectory[a];
            Trajectory[a] = Trajectory[b];
            Trajectory[b] = entry;
        }

        /// <summary>The selected points: index to GUID, in trajectory order.</summary>
        public Dictionary<int, Guid> SelectedPoints
        {
            get
            {
                var points = new Dictionary<int, Guid>();
                for (int index = 0; index < Count; index++)
                {
                    if (selected.Contains(Trajectory[index].GUID))
                    {
                        points.Add(index, Trajectory[index].GUID);
                    }
                }
                return points;
            }
        }

        public bool PointsSelected => SelectedPoints.Count > 0;

        /// <summary>The selected points as two parallel lists: indices and GUIDs.</summary>
        public IndexGuidLists IndexToGuid
        {
            get
            {
                Dictionary<int, Guid> points = SelectedPoints;
                return new IndexGuidLists(points.Keys.ToList(), points.Values.ToList());
            }
        }

        /// <summary>Selects or clears one point; true when that changed the selection.</summary>
        public bool SetSelection(Guid guid, bool select)
        {
            if (!Trajectory.Any(p => p.GUID == guid))
            {
                return false;
            }
            return select ? selected.Add(guid) : selected.Remove(guid);
        }

        /// <summary>Selects or clears the points at the indices; true when that changed the selection.</summary>
        public bool SetSelection(List<int> indices, bool select)
        {
            bool changed = false;
            foreach (int index in indices)
            {
                changed |= SetSelection(Trajectory[index].GUID, select);
            }
            return changed;
        }

        /// <summary>Selects exactly the points at the indices.</summary>
        public void SetSelectionHard(List<int> indices)
        {
            selected.Clear();
            SetSelection(indices, true);
        }
    }

    public class IndexGuidLists
    {
        public IndexGuidLists(List<int> data1, List<Guid> data2)
        {
            Data1 = data1;
            Data2 = data2;
        }

        public List<int> Data1 { get; }
        public List<Guid> Data2 { get; }
    }
}
