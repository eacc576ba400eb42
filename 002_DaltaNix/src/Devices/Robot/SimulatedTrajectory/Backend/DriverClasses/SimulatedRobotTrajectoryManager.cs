/*
 * Keeps the ordered list of simulated trajectory points and every operation that changes it:
 * inserting with generated names, dialog and direct edits, deletion, reordering, nudging, spacing,
 * selection and export. Each mutating method ends by calling UpdateInterpolatedTrajectory. That
 * call rebuilds the cached interpolated path and travel times and raises TrajectoryUpdated. For
 * point-and-shoot jobs, the rebuild also writes cumulative travel times into the job window's
 * group data and splices execution points into the path. Creating, deleting and reordering groups
 * is delegated to the job window object. Execution times are stored per point GUID, while travel
 * times are stored per group GUID.
 */
using DaltaNix.Factories;
using DaltaNix.Devices.Robot.SimulatedTrajectory.Backend.DataClasses;
using DaltaNix.Devices.Robot.SimulatedTrajectory.Backend.Interpolation;
using DaltaNix.Devices.Robot.SimulatedTrajectory.Exporter;
using DaltaNix.Devices.Robot.SimulatedTrajectory.UI;
using static DaltaNix.Devices.Robot.SimulatedTrajectory.UI.SimulatedTrajectoryDataGrid;
using DaltaNix.Helpers;
using DaltaNix.Helpers.DataClasses;
using DaltaNix.Properties;
using DaltaNix.Welding;
using static DaltaNix.DaltaNixConfig;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using devDept.Geometry;

namespace DaltaNix.Devices.Robot.SimulatedTrajectory.Backend.DriverClasses {
    ///<summary>
    /// Manages creating and editing the simulated trajectory. Provides the means for modifying the SimulatedRobotTrajectoryLists contents.
    ///</summary>
    public class SimulatedRobotTrajectoryManager {
        /// <summary>
        /// Velocity given to points created by AddFirstSRTE; midpoints instead take the velocity of
        /// the point their name is derived from.
        /// </summary>
        private const int DEFAULT_SPEED = 100;
        private const char POINT_NUMBER_PADDING_CHAR = '0';
        private const string POINT_NUMBER_SPACING_STRING = "_";
        /// <summary>
        /// Index value that PointInsert treats as "append at the end", alongside any index at or
        /// beyond Count.
        /// </summary>
        internal const int END_INDEX = -1;
        /// <summary>
        /// Sentinel meaning a programmed point has no execution time; GroupExecutionTimeEvaluated
        /// rejects it because only values of zero or more count. GetInterpolatedIndexOfGroup also
        /// uses it as the not-found value of its out parameter.
        /// </summary>
        private const int GROUP_EXECUTION_TIME_NOT_EVALUATED = -1;
        /// <summary>
        /// Tolerance in UpdateTravelTimeInGroupData below which a recomputed cumulative travel time
        /// counts as unchanged, so group data and undo history are only touched on a real change.
        /// </summary>
        private const double TRAVEL_TIME_EQUAL_THRESHOLD = 1e-6;

        private static readonly string FIRST_POINT_NAME = Resources.SimulatedPointName;
        /// <summary>
        /// Suffix pattern that DetermineNewName falls back to: a name without a usable numeric tail
        /// gets "_01" appended, so "Seam" becomes "Seam_01".
        /// </summary>
        private static readonly string NAME_COUNTER_PATTERN = "{0}_01";
        private static readonly string FULL_FIRST_POINT_NAME = string.Format(NAME_COUNTER_PATTERN, FIRST_POINT_NAME);
        /// <summary>
        /// Sentinel compared against errorMsg in PointEdit; the error dialog is shown only once
        /// validation has replaced it with a message.
        /// </summary>
        private static readonly string NO_ERROR_MSG = string.Empty;
        /// <summary>
        /// Filler for every slot of the edit dialog's pre-fill array; a slot keeps it unless all
        /// selected points agree on that value.
        /// </summary>
        private static readonly string COMMON_ENTRY_DIFFERENT_VALUES = string.Empty;
        /// <summary>
        /// Sender type passed by the private SelectPointsHard overload, so SelectionChanged
        /// listeners receive this manager's type for changes it starts itself.
        /// </summary>
        private static readonly Type THIS_TYPE = typeof(SimulatedRobotTrajectoryManager);

        private JobWindow jobWindowObj;
        private ScanPack scanPackObj;
        private RobotSettingsClass robotOptionsObj;
        /// <summary>
        /// Extra execution time per programmed point, keyed by the point's own GUID
        /// (UpdateGroupExecutionTimes translates group GUIDs to point GUIDs); read by
        /// BuildDictionaryProgrammedPointToGroupExecutionTime and replaced wholesale by
        /// ClearGroupExecutionTimes.
        /// </summary>
        private Dictionary<Guid, double> groupExecutionTimes;

        #region Interpolated Members
        /// <summary>
        /// Cache of the interpolated path, rebuilt from scratch by UpdateInterpolatedTrajectory;
        /// for point-and-shoot jobs it also holds execution points spliced in after programmed
        /// points.
        /// </summary>
        private List<InterpolatedTrajectoryPoint> _interpolatedTrajectory;
        /// <summary>
        /// Travel time into each grouped programmed point from the previous programmed point, keyed
        /// by group GUID; null after construction until the first rebuild.
        /// </summary>
        private Dictionary<Guid, double> _interpolatedTravelTimes;

        internal List<InterpolatedTrajectoryPoint> InterpolatedTrajectory {
            get {
                // An empty cache also triggers a rebuild, so with an empty trajectory every read
                // re-runs the interpolation and raises TrajectoryUpdated again.
                if (_interpolatedTrajectory == null || _interpolatedTrajectory.Count <= 0) {
                    UpdateInterpolatedTrajectory();
                }
                return _interpolatedTrajectory;
            }
        }
        internal Dictionary<Guid, double> InterpolatedTravelTimes {
            get {
                // Only null triggers the rebuild here; an empty dictionary is a valid result when
                // no point belongs to a group.
                if (_interpolatedTravelTimes == null) {
                    UpdateInterpolatedTrajectory();
                }
                return _interpolatedTravelTimes;
            }
        }
        #endregion

        #region Event Members
        /// <summary>
        /// Raised with the calling Type as sender, not this manager, and with the list's
        /// SelectedPoints map as arguments.
        /// </summary>
        public event EventHandler<Dictionary<int, Guid>> SelectionChanged;
        public event EventHandler TrajectoryUpdated;
        /// <summary>
        /// Backing delegate for PointModified, raised through OnPointModified by UpdatePoint and
        /// UpdateGroupName.
        /// </summary>
        private GenericDelegate<SimulatedRobotTrajectoryEntry> pointModified;
        public event GenericDelegate<SimulatedRobotTrajectoryEntry> PointModified {
            add {
                pointModified += value;
            }
            remove {
                pointModified -= value;
            }
        }
        /// <summary>
        /// Backing delegate raised by NotifySelectedPoints with the group GUIDs of the selected
        /// rows.
        /// </summary>
        private GenericDelegate<List<Guid>> simulatedPointsSelectedEvent;

        public event GenericDelegate<List<Guid>> SimulatedPointsSelectedEvent {
            add {
                simulatedPointsSelectedEvent += value;
            }
            remove {
                simulatedPointsSelectedEvent -= value;
            }
        }
        #endregion

        #region Props
        public SimulatedRobotTrajectoryList SimulatedRobotTrajectory { get; private set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Shared base for the public constructors; it leaves _interpolatedTravelTimes null, which
        /// the InterpolatedTravelTimes getter treats as needing a rebuild.
        /// </summary>
        private SimulatedRobotTrajectoryManager() {
            SimulatedRobotTrajectory = new SimulatedRobotTrajectoryList();
            _interpolatedTrajectory = new List<InterpolatedTrajectoryPoint>();
        }
        /// <summary>
        /// No interpolation runs here; the first read of an interpolated property or the first
        /// mutating call builds it.
        /// </summary>
        public SimulatedRobotTrajectoryManager(JobWindow jobWindow, ScanPack scanPackObj, RobotSettingsClass robotOptions) : this() {
            jobWindowObj = jobWindow;
            this.scanPackObj = scanPackObj;
            robotOptionsObj = robotOptions;
            groupExecutionTimes = new Dictionary<Guid, double>();
        }
        /// <summary>
        /// Replaces the empty list from the chained constructor with one built from initList; the
        /// interpolation is still built lazily because the cache is empty.
        /// </summary>
        public SimulatedRobotTrajectoryManager(JobWindow jobWindow, ScanPack scanPackObj, RobotSettingsClass robotOptions, List<SimulatedRobotTrajectoryEntry> initList) : this(jobWindow, scanPackObj, robotOptions) {
            SimulatedRobotTrajectory = new SimulatedRobotTrajectoryList(initList);
        }
        #endregion

        #region Functions

        #region Point Insert
        /// <summary>
        /// Appends one point: a fresh first point when the list is empty, otherwise a point derived
        /// from the last one. Passing false skips the rebuild and leaves both interpolation caches
        /// stale until a later rebuild.
        /// </summary>
        internal void AddSRTE(bool updateInterpolation = true) {
            if (SimulatedRobotTrajectory.Count == 0) {
                AddFirstSRTE();
            } else {
                AddEndingSRTE();
            }
            if (updateInterpolation) {
                UpdateInterpolatedTrajectory();
            }
        }
        /// <summary>
        /// Group-aware variant used by PointInsert; it inserts at position 0 rather than appending,
        /// so it also serves index 0 on a non-empty list.
        /// </summary>
        private SimulatedRobotTrajectoryEntry AddFirstSRTE(Guid groupGuid, string groupName) {
            SimulatedRobotTrajectoryEntry addedEntry = new SimulatedRobotTrajectoryEntry(DetermineNewName(FULL_FIRST_POINT_NAME), DEFAULT_SPEED, groupGuid, groupName);
            SimulatedRobotTrajectory.InsertSRTE(0, addedEntry);
            return addedEntry;
        }
        /// <summary>
        /// Appends rather than inserts, so it only yields a first point when the list is empty, as
        /// AddSRTE checks. The name starts from the resource name plus "_01", and DetermineNewName
        /// advances the counter if that name is taken.
        /// </summary>
        public void AddFirstSRTE() {
            SimulatedRobotTrajectoryEntry addedEntry = new SimulatedRobotTrajectoryEntry(DetermineNewName(FULL_FIRST_POINT_NAME), DEFAULT_SPEED);
            SimulatedRobotTrajectory.AddSRTE(addedEntry);
        }
        /// <summary>
        /// Builds the new entry from the current last entry, then passes its name through
        /// DetermineNewName; if that name already exists, for example "P_03", the counter advances
        /// to the first free value such as "P_04".
        /// </summary>
        private SimulatedRobotTrajectoryEntry AddEndingSRTE(Guid groupGuid, string groupName) {
            SimulatedRobotTrajectoryEntry addedEntry = new SimulatedRobotTrajectoryEntry(SimulatedRobotTrajectory.Last, groupGuid, groupName);
            addedEntry.Name = DetermineNewName(addedEntry.Name);
            SimulatedRobotTrajectory.AddSRTE(addedEntry);
            return addedEntry;
        }
        public void AddEndingSRTE() {
            SimulatedRobotTrajectoryEntry addedEntry = new SimulatedRobotTrajectoryEntry(SimulatedRobotTrajectory.Last);
            addedEntry.Name = DetermineNewName(addedEntry.Name);
            SimulatedRobotTrajectory.AddSRTE(addedEntry);
        }
        /// <summary>
        /// Inserts a point halfway between index and index + 1, placed at index + 1, so index must
        /// be below Count - 1. Name and velocity come from the point at index: after "P_02", the
        /// new point is named "P_03" or the next free counter.
        /// </summary>
        public void AddMidPointSRTE(int index) {
            SimulatedRobotTrajectoryEntry tempSrte = SimulatedRobotTrajectory[index];
            PoseObj midpoint = InterpolationHelper.CalculateMidpoint(SimulatedRobotTrajectory[index], SimulatedRobotTrajectory[index + 1]);
            SimulatedRobotTrajectory.InsertSRTE((index + 1), new SimulatedRobotTrajectoryEntry(DetermineNewName(tempSrte.Name), midpoint, tempSrte.Velocity));
        }
        /// <summary>
        /// Unlike the public overload, this one interpolates between index - 1 and index and
        /// inserts at index, pushing the old point down one place; the name is derived from that
        /// pushed point. With three points and index 2, the midpoint of points 1 and 2 becomes the
        /// new point 2.
        /// </summary>
        private SimulatedRobotTrajectoryEntry AddMidPointSRTE(int index, Guid groupGuid, string groupName) {
            SimulatedRobotTrajectoryEntry tempSrte = SimulatedRobotTrajectory[index];
            PoseObj midpoint = InterpolationHelper.CalculateMidpoint(SimulatedRobotTrajectory[index - 1], SimulatedRobotTrajectory[index]);
            SimulatedRobotTrajectory.InsertSRTE(index, new SimulatedRobotTrajectoryEntry(DetermineNewName(tempSrte.Name), midpoint, tempSrte.Velocity, groupGuid, groupName));
            return SimulatedRobotTrajectory[index];
        }
        /// <summary>
        /// Chooses the kind of insertion. Index 0 or an empty list inserts at the front. A
        /// single-point list, END_INDEX or any index at or past Count appends. Any other index
        /// inserts a midpoint before the current point at index. With Count 1 and index 0, the
        /// first test wins and the point goes to the front. The rebuild always runs before the new
        /// entry is returned.
        /// </summary>
        public SimulatedRobotTrajectoryEntry PointInsert(int index, Guid groupGuid, string groupName) {
            SimulatedRobotTrajectoryEntry addedEntry;
            if (SimulatedRobotTrajectory.Count == 0 || index == 0) {
                addedEntry = AddFirstSRTE(groupGuid, groupName);
            } else if (SimulatedRobotTrajectory.Count == 1 || index >= SimulatedRobotTrajectory.Count || index == END_INDEX) {
                addedEntry = AddEndingSRTE(groupGuid, groupName);
            } else {
                addedEntry = AddMidPointSRTE(index, groupGuid, groupName);
            }
            UpdateInterpolatedTrajectory();
            return addedEntry;
        }
        #endregion

        #region Point Edit
        /// <summary>
        /// Shows the edit dialog pre-filled with the values the selected points share, and repeats
        /// it until the input validates or the dialog closes without OK; only validated input is
        /// applied.
        /// </summary>
        public void PointEdit(List<int> indices, Form parent) {
            if (indices.Count == 0) {
                return;
            }

            // Pre-fill values and names are gathered once, before the loop, so each reopening of
            // the dialog starts from them again rather than from the rejected input.
            string[] commonEntryDialogFilling = CreateCommonEntry(indices);
            List<string> specifiedNames = GetSpecifiedNames(indices);

            bool validDialog = false;
            string errorMsg = NO_ERROR_MSG;
            // Sized to the grid's column count; on OK it is replaced by editDialog.Values, and it
            // is only applied when validDialog is true.
            string[] dialogResult = new string[SimulatedTrajectoryDataGrid.SIMULATED_TRAJECTORY_DATA_GRID_COLUMNS_LENGTH];
            do {
                // On the second and later passes, this shows the validation message from the
                // previous pass before reopening the dialog.
                if (!errorMsg.Equals(NO_ERROR_MSG)) {
                    OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Error, errorMsg);
                }
                using (EditSimulatedTrajectoryPoints editDialog = new EditSimulatedTrajectoryPoints(commonEntryDialogFilling, specifiedNames)) {
                    editDialog.StartPosition = FormStartPosition.CenterParent;
                    editDialog.ShowDialog(parent);
                    // With OK, continue jumps to the while test: valid input ends the loop, and
                    // invalid input loops round to show the error. Any other result reaches the
                    // break with validDialog false, so nothing is applied.
                    if (editDialog.DialogResult == DialogResult.OK) {
                        dialogResult = editDialog.Values;
                        validDialog = ValidateEditResults(dialogResult, out errorMsg);
                        continue;
                    }
                }
                break;
            } while (!validDialog);
            // This rebuild also covers the case where every field was left empty, in which
            // ProcessEditResults changes nothing and does not rebuild.
            if (validDialog) {
                ProcessEditResults(indices, dialogResult);
                UpdateInterpolatedTrajectory();
            }
        }
        #endregion

        #region Trajectory Modification
        /// <summary>
        /// Empties the point list; the rebuild that follows leaves both interpolation caches empty
        /// and still raises TrajectoryUpdated.
        /// </summary>
        public void ClearTrajectory() {
            SimulatedRobotTrajectory.Clear();
            UpdateInterpolatedTrajectory();
        }
        private string InvalidValueErrorMessage(string invalidValue) {
            return string.Format(Resources.InvalidValue, invalidValue);
        }
        /// <summary>
        /// Checks dialog output field by field, reading each array position as a
        /// SimulatedTrajectoryDataGridColumns value; null or empty fields are skipped, just as
        /// ProcessEditResults skips them. It stops at the first bad field and returns that field's
        /// message through errorMsg. A position with no matching case throws NotSupportedException.
        /// </summary>
        public bool ValidateEditResults(string[] editResults, out string errorMsg) {
            errorMsg = NO_ERROR_MSG;
            for (int idx = 0; idx < editResults.Length; idx++) {
                if (!string.IsNullOrEmpty(editResults[idx])) {
                    //for each valid entry in the editResults array
                    SimulatedTrajectoryDataGridColumns item = (SimulatedTrajectoryDataGridColumns)idx;
                    // Pose fields accept anything double.TryParse accepts under the current
                    // culture, including negative numbers; only the speed column adds a lower
                    // bound.
                    switch (item) {
                        case SimulatedTrajectoryDataGridColumns.GROUP_NAME:
                            // group name is only displayed, we aren't editing group names in this way
                            break;
                        case SimulatedTrajectoryDataGridColumns.POINT_NAME:
                            if (!ValidName(editResults[idx])) {
                                errorMsg = InvalidValueErrorMessage(Resources.Name);
                                return false;
                            }
                            break;
                        case SimulatedTrajectoryDataGridColumns.POSE_X:
                            if (!ValidDouble(editResults[idx])) {
                                errorMsg = InvalidValueErrorMessage(Resources.X);
                                return false;
                            }
                            break;
                        case SimulatedTrajectoryDataGridColumns.POSE_Y:
                            if (!ValidDouble(editResults[idx])) {
                                errorMsg = InvalidValueErrorMessage(Resources.Y);
                                return false;
                            }
                            break;
                        case SimulatedTrajectoryDataGridColumns.POSE_Z:
                            if (!ValidDouble(editResults[idx])) {
                                errorMsg = InvalidValueErrorMessage(Resources.Z);
                                return false;
                            }
                            break;
                        case SimulatedTrajectoryDataGridColumns.POSE_RX:
                            if (!ValidDouble(editResults[idx])) {
                                errorMsg = InvalidValueErrorMessage(Resources.RX);
                                return false;
                            }
                            break;
                        case SimulatedTrajectoryDataGridColumns.POSE_RY:
                            if (!ValidDouble(editResults[idx])) {
                                errorMsg = InvalidValueErrorMessage(Resources.RY);
                                return false;
                            }
                            break;
                        case SimulatedTrajectoryDataGridColumns.POSE_RZ:
                            if (!ValidDouble(editResults[idx])) {
                                errorMsg = InvalidValueErrorMessage(Resources.RZ);
                                return false;
                            }
                            break;
                        case SimulatedTrajectoryDataGridColumns.SPEED:
                            if (!ValidSpeed(editResults[idx])) {
                                errorMsg = InvalidValueErrorMessage(Resources.Speed);
                                return false;
                            }
                            break;
                        default:
                            throw new NotSupportedException(string.Format("Enum {0} is not currently supported.", item));
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Same parse as ValidDouble plus a lower bound of zero, so "0" passes and "-1" fails.
        /// </summary>
        private bool ValidSpeed(string stringToTest) {
            return ValidDouble(stringToTest) && double.Parse(stringToTest) >= 0;
        }
        private bool ValidDouble(string stringToTest) {
            if (string.IsNullOrEmpty(stringToTest)) {
                return false;
            }
            double discard;
            return double.TryParse(stringToTest, out discard);
        }
        /// <summary>
        /// Rejects null, empty and whitespace-only names; uniqueness is not checked here, so one
        /// name can be applied to several points.
        /// </summary>
        private bool ValidName(string stringToTest) {
            if (string.IsNullOrWhiteSpace(stringToTest)) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Applies each non-empty field to every point in indices. Each field is parsed once and
        /// the same value is written to all selected points, so a name edit with several points
        /// selected gives them all that name. A numeric field that fails to parse returns false at
        /// once: fields already written stay written, and the updates below are skipped. If every
        /// field is empty, nothing changes and true is returned.
        /// </summary>
        public bool ProcessEditResults(List<int> indices, string[] editResults) {
            if (editResults.Any(r => !string.IsNullOrEmpty(r))) {
                for (int idx = 0; idx < editResults.Length; idx++) {
                    if (!string.IsNullOrEmpty(editResults[idx])) {
                        bool parsedDouble = double.TryParse(editResults[idx], out double editedValue);
                        foreach (int trajectoryIndex in indices) {
                            SimulatedTrajectoryDataGridColumns item = (SimulatedTrajectoryDataGridColumns)idx;
                            switch (item) {
                                case SimulatedTrajectoryDataGridColumns.POINT_NAME:
                                    SimulatedRobotTrajectory[trajectoryIndex].Name = editResults[idx];
                                    break;
                                case SimulatedTrajectoryDataGridColumns.POSE_X:
                                    if (parsedDouble) {
                                        SimulatedRobotTrajectory[trajectoryIndex].Pose.X = editedValue;
                                    } else {
                                        return false;
                                    }
                                    break;
                                case SimulatedTrajectoryDataGridColumns.POSE_Y:
                                    if (parsedDouble) {
                                        SimulatedRobotTrajectory[trajectoryIndex].Pose.Y = editedValue;
                                    } else {
                                        return false;
                                    }
                                    break;
                                case SimulatedTrajectoryDataGridColumns.POSE_Z:
                                    if (parsedDouble) {
                                        SimulatedRobotTrajectory[trajectoryIndex].Pose.Z = editedValue;
                                    } else {
                                        return false;
                                    }
                                    break;
                                case SimulatedTrajectoryDataGridColumns.POSE_RX:
                                    if (parsedDouble) {
                                        SimulatedRobotTrajectory[trajectoryIndex].Pose.RX = editedValue;
                                    } else {
                                        return false;
                                    }
                                    break;
                                case SimulatedTrajectoryDataGridColumns.POSE_RY:
                                    if (parsedDouble) {
                                        SimulatedRobotTrajectory[trajectoryIndex].Pose.RY = editedValue;
                                    } else {
                                        return false;
                                    }
                                    break;
                                case SimulatedTrajectoryDataGridColumns.POSE_RZ:
                                    if (parsedDouble) {
                                        SimulatedRobotTrajectory[trajectoryIndex].Pose.RZ = editedValue;
                                    } else {
                                        return false;
                                    }
                                    break;
                                case SimulatedTrajectoryDataGridColumns.SPEED:
                                    if (parsedDouble) {
                                        SimulatedRobotTrajectory[trajectoryIndex].Velocity = editedValue;
                                    } else {
                                        return false;
                                    }
                                    break;
                                case SimulatedTrajectoryDataGridColumns.GROUP_NAME:
                                    // group name is only displayed, we aren't editing group names in this way
                                    break;
                                default:
                                    throw new NotSupportedException(string.Format("Enum {0} is not currently supported.", item));
                            }
                        }
                    }
                }
                // udpate weld shape… this is happening too frequently using index rather than group guid
                foreach (int trajectoryIndex in indices) {
                    SimulatedRobotTrajectory[trajectoryIndex].UpdateWeldShapePose();
                }
                // The data window is refreshed once for all edited points, after their weld shapes
                // have been moved and before the interpolation is rebuilt.
                jobWindowObj.UpdateSimulatedPointInDataWindow();
                UpdateInterpolatedTrajectory();
            }
            return true;
        }
        #endregion

        #region Group Modification
        /// <summary>
        /// Group creation is handled by the job window, which receives the selected row as the
        /// insertion position; no point is added here directly.
        /// </summary>
        internal void InsertGroupAndPoint(int selectedRow) {
            // inserts the entry into the data window
            jobWindowObj.CreateNewGroup(true, selectedRow, true);
        }
        /// <summary>
        /// Deletes the groups that own the points at the given indices. Indices are visited from
        /// highest to lowest. A deletion that removes a point shifts only the points after it, so
        /// the lower indices still to be visited stay valid. For {1, 4}, the group at 4 is deleted
        /// first, then the one at 1.
        /// </summary>
        internal void DeleteGroupsAndPoints(HashSet<int> indiciesToDelete) {
            // this also removes the simulated trajectory point
            List<int> hashSetAsList = indiciesToDelete.ToList();
            //need to sort the list to ensure we are deleting oldest to newest in case we run into any problems with that in the future
            hashSetAsList.Sort();
            for (int idx = hashSetAsList.Count - 1; idx >= 0; idx--) {
                jobWindowObj.DeleteGroup(SimulatedRobotTrajectory[hashSetAsList[idx]].GroupGuid);
            }
        }
        /// <summary>
        /// Removes only the first point whose group GUID matches; if none matches, the list is
        /// unchanged but the interpolation is still rebuilt.
        /// </summary>
        public void PointDelete(Guid groupGuidToDelete) {
            for (int idx = 0; idx < SimulatedRobotTrajectory.Count; idx++) {
                if (SimulatedRobotTrajectory[idx].GroupGuid == groupGuidToDelete) {
                    SimulatedRobotTrajectory.DeleteSRTE(idx);
                    break;
                }
            }
            UpdateInterpolatedTrajectory();
        }
        /// <summary>
        /// Deletes from the highest index down so each lower index still refers to the intended
        /// entry; {2, 0, 5} is sorted to [0, 2, 5] and deleted as 5, 2, 0.
        /// </summary>
        public void PointDelete(HashSet<int> indices) {
            // the indices to delete are sorted into a list, and we delete those elements individually as allowed
            List<int> indexList = indices.OrderBy(p => p).ToList();
            for (int i = indices.Count - 1; i >= 0; i--) {
                SimulatedRobotTrajectory.DeleteSRTE(indexList[i]);
            }
            UpdateInterpolatedTrajectory();
        }
        /// <summary>
        /// The list's DecrementSRTE moves the points. The job window then reorders its groups to
        /// the new point order before the rebuild. An empty set returns before any change.
        /// </summary>
        public void PointMoveUp(HashSet<int> indices) {
            if (indices.Count <= 0) {
                return;
            }
            SimulatedRobotTrajectory.DecrementSRTE(indices);
            jobWindowObj.MatchGroupOrderToSimulatedTrajectoryOrder();
            UpdateInterpolatedTrajectory();
        }
        /// <summary>
        /// Mirror of PointMoveUp using IncrementSRTE; the group order is synced before the rebuild,
        /// and an empty set does nothing.
        /// </summary>
        public void PointMoveDown(HashSet<int> indices) {
            if (indices.Count <= 0) {
                return;
            }
            SimulatedRobotTrajectory.IncrementSRTE(indices);
            jobWindowObj.MatchGroupOrderToSimulatedTrajectoryOrder();
            UpdateInterpolatedTrajectory();
        }
        #endregion

        #region Direct Edit
        /// <summary>
        /// Writes the six components into the entry's existing Pose object instead of storing
        /// newValue, so later changes to newValue do not reach the trajectory. Weld shapes are not
        /// moved here, unlike UpdatePoint and the group form of Nudge.
        /// </summary>
        public void PointDirectEdit(int index, PoseObj newValue) {
            SimulatedRobotTrajectory[index].Pose.X = newValue.X;
            SimulatedRobotTrajectory[index].Pose.Y = newValue.Y;
            SimulatedRobotTrajectory[index].Pose.Z = newValue.Z;
            SimulatedRobotTrajectory[index].Pose.RX = newValue.RX;
            SimulatedRobotTrajectory[index].Pose.RY = newValue.RY;
            SimulatedRobotTrajectory[index].Pose.RZ = newValue.RZ;
            UpdateInterpolatedTrajectory();
        }
        #endregion

        #region Export
        /// <summary>
        /// Shows the export dialog modally over the job window. On OK, the start digital output is
        /// taken from the robot settings and the exporter's result is returned. Any other dialog
        /// result returns false without exporting.
        /// </summary>
        public bool ExportToRobotProgram(RobotExporter robotExporter) {
            ExportSimulatedTrajectory dialog = new ExportSimulatedTrajectory(robotExporter);
            dialog.ShowDialog(jobWindowObj);
            if (dialog.DialogResult == DialogResult.OK) {
                dialog.RobotExportInfo.StartDigitalOutput = robotOptionsObj.DigitalIOStart.ToString();
                return robotExporter.ExportToRobotProgram(SimulatedRobotTrajectory, dialog.RobotExportInfo, scanPackObj);
            }
            return false;
        }

        #endregion Export

        /// <summary>
        /// Builds the eight-slot pre-fill for the edit dialog: slot 0 is the name, and slots 1 to 7
        /// are X, Y, Z, RX, RY, RZ and velocity. A slot keeps the filler unless all selected points
        /// agree. Agreeing numbers are written with three decimals, so X values 12.34567 and
        /// 12.34569 give "12.346".
        /// </summary>
        private string[] CreateCommonEntry(List<int> indices) {
            string[] returnValue = Enumerable.Repeat(COMMON_ENTRY_DIFFERENT_VALUES, 8).ToArray();
            if (indices.Count == 0) {
                return returnValue;
            }

            List<SimulatedRobotTrajectoryEntry> subset = SimulatedRobotTrajectory.Subset(indices);
            List<string> names = subset.Select(p => p.Name).ToList();
            if (names.AllEqual()) {
                returnValue[0] = names[0];
            }

            List<double>[] dataContainer = new List<double>[7];
            dataContainer[0] = subset.Select(p => p.Pose.X).ToList();
            dataContainer[1] = subset.Select(p => p.Pose.Y).ToList();
            dataContainer[2] = subset.Select(p => p.Pose.Z).ToList();
            dataContainer[3] = subset.Select(p => p.Pose.RX).ToList();
            dataContainer[4] = subset.Select(p => p.Pose.RY).ToList();
            dataContainer[5] = subset.Select(p => p.Pose.RZ).ToList();
            dataContainer[6] = subset.Select(p => p.Velocity).ToList();
            for (int idx = 0; idx < dataContainer.Length; idx++) {
                // Slot idx + 1 because slot 0 holds the name.
                if (AllEqual(dataContainer[idx])) {
                    returnValue[idx + 1] = string.Format("{0:0.000}", dataContainer[idx][0]);
                }
            }
            return returnValue;
        }
        /// <summary>
        /// Flag form of the pre-fill: commonValues uses the same eight slots and tells which ones
        /// all selected points share. No indices gives a default entry with every flag false. One
        /// index gives an entry built from that point with every flag true. Otherwise, commonEntry
        /// is built from the first selected point and the flags are computed.
        /// </summary>
        private void CreateCommonEntry(List<int> indicesToCommon, out SimulatedRobotTrajectoryEntry commonEntry, out bool[] commonValues) {
            commonValues = new bool[8];
            if (indicesToCommon.Count == 0) {
                commonEntry = new SimulatedRobotTrajectoryEntry();
                return;
            }
            commonEntry = new SimulatedRobotTrajectoryEntry(SimulatedRobotTrajectory[indicesToCommon[0]]);
            if (indicesToCommon.Count == 1) {
                commonValues = Enumerable.Repeat(true, 8).ToArray();
                return;
            }

            List<SimulatedRobotTrajectoryEntry> subset = SimulatedRobotTrajectory.Subset(indicesToCommon);
            List<string> names = subset.Select(p => p.Name).ToList();
            commonValues[0] = names.AllEqual();

            List<double>[] dataContainer = new List<double>[7];
            dataContainer[0] = subset.Select(p => p.Pose.X).ToList();
            dataContainer[1] = subset.Select(p => p.Pose.Y).ToList();
            dataContainer[2] = subset.Select(p => p.Pose.Z).ToList();
            dataContainer[3] = subset.Select(p => p.Pose.RX).ToList();
            dataContainer[4] = subset.Select(p => p.Pose.RY).ToList();
            dataContainer[5] = subset.Select(p => p.Pose.RZ).ToList();
            dataContainer[6] = subset.Select(p => p.Velocity).ToList();
            for (int idx = 0; idx < dataContainer.Length; idx++) {
                commonValues[idx + 1] = AllEqual(dataContainer[idx]);
            }
        }

        /// <summary>
        /// Looks the point up by its own GUID, not its group GUID, moves its weld shape, notifies
        /// PointModified listeners and rebuilds. The GUID must exist; otherwise FirstOrDefault
        /// yields null and the next call throws NullReferenceException.
        /// </summary>
        internal void UpdatePoint(Guid pointGuid) {
            SimulatedRobotTrajectoryEntry modifiedSRTEntry = SimulatedRobotTrajectory.Trajectory.Where(p => p.GUID == pointGuid).FirstOrDefault();
            modifiedSRTEntry.UpdateWeldShapePose();
            OnPointModified(modifiedSRTEntry);
            UpdateInterpolatedTrajectory();
        }
        private void OnPointModified(SimulatedRobotTrajectoryEntry point) {
            pointModified?.Invoke(point);
        }
        /// <summary>
        /// Returns one name per index, in the order of indices.
        /// </summary>
        private List<string> GetSpecifiedNames(List<int> indicesToGetNames) {
            return indicesToGetNames.Select(idx => SimulatedRobotTrajectory[idx].Name).ToList();
        }
        /// <summary>
        /// Rebuilds both caches from scratch. The interpolator returns the dense path and the
        /// positions of the programmed points in it; each path entry is wrapped, marked as
        /// programmed or not, and travel times are derived. For point-and-shoot jobs, group data
        /// receives cumulative times before execution points are spliced in, so those times exclude
        /// execution time. An OutOfMemoryException shows an error, keeps the partly built caches
        /// and skips TrajectoryUpdated.
        /// </summary>
        private void UpdateInterpolatedTrajectory() {
            // New objects replace the caches, so anything still holding the previous list or
            // dictionary keeps the old data.
            _interpolatedTrajectory = new List<InterpolatedTrajectoryPoint>();
            _interpolatedTravelTimes = new Dictionary<Guid, double>();
            try {
                if (SimulatedRobotTrajectory?.Count > 0) {
                    List<RobotTrajectoryEntry> localInterpolatedTrajectory = InterpolationHelper.Interpolate(SimulatedRobotTrajectory, out List<int> programmedPointIndices);
                    for (int interpolatedTrajectoryIndex = 0; interpolatedTrajectoryIndex < localInterpolatedTrajectory.Count; interpolatedTrajectoryIndex++) {
                        // programmedPointIndices.Contains is a linear search for each path entry,
                        // so the cost of this loop grows with path length times point count.
                        _interpolatedTrajectory.Add(new InterpolatedTrajectoryPoint(localInterpolatedTrajectory[interpolatedTrajectoryIndex], programmedPointIndices.Contains(interpolatedTrajectoryIndex)));
                    }

                    UpdateInterpolatedTravelTimes(programmedPointIndices, localInterpolatedTrajectory);

                    if (jobWindowObj.JobType == JobType.PointAndShoot) {
                        UpdateTravelTimeInGroupDataCalculation();
                        ApplyGroupExecutionTimes(programmedPointIndices);
                    }
                }
                OnTrajectoryUpdated();
            } catch (OutOfMemoryException) {
                OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Error, Resources.SimulatedTrajectoryInterpolationFailed);
            }
        }
        /// <summary>
        /// Pairs the k-th programmed index with the k-th trajectory entry. Each grouped point gets
        /// the time elapsed since the previous programmed point, grouped or not, and the first
        /// point gets 0. Programmed times 0, 0.02 and 0.048 give 0, 0.02 and 0.028. Dictionary.Add
        /// throws if two points share a group GUID.
        /// </summary>
        private void UpdateInterpolatedTravelTimes(List<int> programmedPointIndices, List<RobotTrajectoryEntry> localInterpolatedTrajectory) {
            for (int idx = 0; idx < programmedPointIndices.Count; idx++) {
                if (SimulatedRobotTrajectory[idx].GroupGuid == SimulatedRobotTrajectoryEntry.NO_GROUP_GUID) {
                    continue;
                }
                double pointTravelTime;
                if (idx == 0) {
                    pointTravelTime = 0;
                } else {
                    //time to point = time at current point - time at previous point
                    pointTravelTime = localInterpolatedTrajectory[programmedPointIndices[idx]].Time - localInterpolatedTrajectory[programmedPointIndices[idx - 1]].Time;
                }
                _interpolatedTravelTimes.Add(SimulatedRobotTrajectory[idx].GroupGuid, pointTravelTime);
            }
        }
        /// <summary>
        /// Writes the cumulative time into the group only when it differs from the stored value by
        /// more than TRAVEL_TIME_EQUAL_THRESHOLD, and reports whether it did.
        /// </summary>
        private bool UpdateTravelTimeInGroupData(Guid groupGuid, double cumulativeGroupTravelTime) {
            bool dataChanged = false;
            GroupData groupData = jobWindowObj.GetGroupData(groupGuid.ToString());
            if(!HelperMethods.DoublesEqual(cumulativeGroupTravelTime, groupData.CumulativeTravelTime, TRAVEL_TIME_EQUAL_THRESHOLD)) {
                dataChanged = true;
                groupData.CumulativeTravelTime = cumulativeGroupTravelTime;
                jobWindowObj.UpdateGroupData(groupGuid, groupData, true);
            }
            return dataChanged;
        }
        /// <summary>
        /// Pushes a cumulative travel time into the group data of every grouped point.
        /// UndoQueuActive is set to false while the groups are written and back to true afterwards.
        /// One undo action is added only if at least one group changed, so a rebuild adds at most
        /// one undo step.
        /// </summary>
        private void UpdateTravelTimeInGroupDataCalculation() {
            bool jobNeedsToBeDirty = false;
            jobWindowObj.UndoQueuActive = false;
            // Positions of the programmed points in the path, found by type; no execution points
            // have been inserted yet at this stage of the rebuild.
            List<int> programmedPoints = Enumerable.Range(0, _interpolatedTrajectory.Count).Where(i => _interpolatedTrajectory[i].InterpolatedPointType == InterpolatedPointEnum.USER_PROGRAMMED).ToList();
            for (int idx = 0; idx < SimulatedRobotTrajectory.Count; idx++) {
                if (SimulatedRobotTrajectory[idx].GroupGuid == SimulatedRobotTrajectoryEntry.NO_GROUP_GUID) {
                    continue;
                }
                // The cumulative time is the time from the first programmed point to this one,
                // which covers every segment before it, grouped or not.
                double cumulativeGroupTravelTime = _interpolatedTrajectory[programmedPoints[idx]].TrajectoryEntry.Time - _interpolatedTrajectory[programmedPoints[0]].TrajectoryEntry.Time;
                jobNeedsToBeDirty |= UpdateTravelTimeInGroupData(SimulatedRobotTrajectory[idx].GroupGuid, cumulativeGroupTravelTime);
            }
            jobWindowObj.UndoQueuActive = true;
            if (jobNeedsToBeDirty) {
                jobWindowObj.AddUndoAction();
            }
        }
        /// <summary>
        /// Splices execution points after each programmed point that has an evaluated execution
        /// time, and delays the rest of the path by that time. Points go from last to first, so an
        /// insertion never shifts the indices still to visit, and the delays add up. If 0.2 s is
        /// applied at a later point and then 0.5 s at an earlier one, everything after the later
        /// point ends up 0.7 s later.
        /// </summary>
        private void ApplyGroupExecutionTimes(List<int> programmedPointIndicies) {
            Dictionary<int, double> programmedPointToGroupExecutionTimes = BuildDictionaryProgrammedPointToGroupExecutionTime(programmedPointIndicies);
            for (int pointIndex = programmedPointIndicies.Count - 1; pointIndex >= 0; pointIndex--) {
                int index = programmedPointIndicies[pointIndex];
                RobotTrajectoryEntry entry = _interpolatedTrajectory[index].TrajectoryEntry;
                PoseObj currentPose = new PoseObj(entry.CurrentPose);
                double groupExecutionTime = programmedPointToGroupExecutionTimes[index];
                // Points with no stored time, or a negative one, are skipped and add no delay.
                if (!GroupExecutionTimeEvaluated(groupExecutionTime)) {
                    continue;
                }
                // The execution entries are built from the programmed pose, the execution time and
                // the programmed point's time.
                List<RobotTrajectoryEntry> interpolatedExecutionEntries = InterpolationHelper.Interpolate(currentPose, groupExecutionTime, entry.Time);
                List<InterpolatedTrajectoryPoint> interpolatedTrajectoryPointsToAdd = new List<InterpolatedTrajectoryPoint>();
                foreach (RobotTrajectoryEntry interpolatedExecutionEntry in interpolatedExecutionEntries) {
                    interpolatedTrajectoryPointsToAdd.Add(new InterpolatedTrajectoryPoint(interpolatedExecutionEntry, InterpolatedPointEnum.INTERPOLATED, true));
                }
                _interpolatedTrajectory.InsertRange(index + 1, interpolatedTrajectoryPointsToAdd);
                // The loop starts after the inserted block, so only the points that follow it are
                // delayed; the inserted points keep their own times.
                for (int trajectoryIndex = index + interpolatedExecutionEntries.Count + 1; trajectoryIndex < _interpolatedTrajectory.Count; trajectoryIndex++) {
                    _interpolatedTrajectory[trajectoryIndex].AdjustTime(groupExecutionTime);
                }
            }
        }
        private bool GroupExecutionTimeEvaluated(double groupExecutionTime) {
            return (groupExecutionTime >= 0);
        }
        /// <summary>
        /// Maps each programmed point's position in the path to its execution time, or to
        /// GROUP_EXECUTION_TIME_NOT_EVALUATED when none is stored. Like the travel-time code, it
        /// pairs the k-th programmed index with the k-th trajectory entry and looks the time up by
        /// that entry's own GUID.
        /// </summary>
        private Dictionary<int, double> BuildDictionaryProgrammedPointToGroupExecutionTime(List<int> programmedPointIndicies) {
            Dictionary<int, double> indexToExcess = new Dictionary<int, double>();
            for (int pointIndex = 0; pointIndex < programmedPointIndicies.Count; pointIndex++) {
                Guid guid = SimulatedRobotTrajectory[pointIndex].GUID;
                double extraTimeForExecutingAction;
                if (groupExecutionTimes.ContainsKey(guid)) {
                    extraTimeForExecutingAction = groupExecutionTimes[guid];
                } else {
                    extraTimeForExecutingAction = GROUP_EXECUTION_TIME_NOT_EVALUATED;
                }
                indexToExcess.Add(programmedPointIndicies[pointIndex], extraTimeForExecutingAction);
            }
            return indexToExcess;
        }

        /// <summary>
        /// Scans the path through the InterpolatedTrajectory property, so an empty cache is rebuilt
        /// before the scan; returns the positions of USER_PROGRAMMED points in path order.
        /// </summary>
        private List<int> CollectIndicesOfProgrammedPointsInInterpolatedTrajectory() {
            List<int> programmedPoints = new List<int>();
            for (int interpolatedPointIndex = 0; interpolatedPointIndex < InterpolatedTrajectory.Count; interpolatedPointIndex++) {
                if (InterpolatedTrajectory[interpolatedPointIndex].InterpolatedPointType == InterpolatedPointEnum.USER_PROGRAMMED) {
                    programmedPoints.Add(interpolatedPointIndex);
                }
            }
            return programmedPoints;
        }

        /// <summary>
        /// Builds a new entry whose time is the input's plus timeOffset, taking the other listed
        /// properties from input.
        /// </summary>
        private RobotTrajectoryEntry CopyRobotTrajectoryEntryWithOffsetTime(RobotTrajectoryEntry input, double timeOffset) {
            return new RobotTrajectoryEntry() {
                Time = input.Time + timeOffset,
                AboveLimit = input.AboveLimit,
                CurrentPose = input.CurrentPose,
                Flags = input.Flags,
                RobotWorkspace = input.RobotWorkspace,
                Transform = input.Transform
            };
        }
        /// <summary>
        /// Pairs each index with the GUID at the same position of the list's IndexToGuid.Data2, and
        /// throws ArgumentException when the two counts differ.
        /// </summary>
        private List<KeyValuePair<int, Guid>> PairWithGuid(SimulatedRobotTrajectoryList simulatedTrajectory, List<int> indices) {
            List<Guid> data = simulatedTrajectory.IndexToGuid.Data2;
            if(data.Count != indices.Count) {
                throw new ArgumentException("lists must be equal size");
            }
            return indices.Zip(data, (index, GUID) => new KeyValuePair<int, Guid>(index, GUID)).ToList();
        }
        /// <summary>
        /// Returns a name not yet used in the list, based on oldName. If oldName ends in an
        /// underscore and digits containing a non-zero digit, counting starts at that number and
        /// rises until a free name is found, keeping the width: "P_09" stays "P_09" if unused,
        /// otherwise becomes "P_10" and so on. Any other name gets "_01" appended without a
        /// uniqueness check, so "P_00" becomes "P_00_01".
        /// </summary>
        private string DetermineNewName(string oldName) {
            // Finds each underscore-and-digits run; the first one that the name ends with is taken
            // as the counter.
            MatchCollection matches = Regex.Matches(oldName, "(_[0-9]+)");
            string counterString = null;
            foreach(Match mr in matches) {
                if(oldName.EndsWith(mr.Value)) {
                    counterString = mr.Value;
                    break;
                }
            }
            if(!string.IsNullOrEmpty(counterString)) {
                // Drops the underscore and leading zeros, so "_007" gives "7". An all-zero run
                // such as "_00" gives an empty match, TryParse fails, and the fallback below is
                // used.
                string counterStringNumOnly = Regex.Match(counterString, "([1-9]+(.*))").Value;
                int counter = 0;
                if(int.TryParse(counterStringNumOnly, out counter)) {
                    //name ends in the pattern _<number sequence starting with a non-zero digit>
                    string meantToBeUniqueName;
                    // The first candidate reuses the current number, so an unused name comes back
                    // unchanged; this is how the first point keeps its "_01" suffix.
                    do {
                        meantToBeUniqueName = FormProperPointName(oldName, counterString, counter);
                        counter++;
                    } while(SimulatedRobotTrajectory.Names.Contains(meantToBeUniqueName));
                    return meantToBeUniqueName;
                }
            }

            return string.Format(NAME_COUNTER_PATTERN, oldName);
        }
        /// <summary>
        /// Removes the counter text from copyName and appends an underscore plus the new number,
        /// zero-padded to the old counter's width without its underscore. Wider numbers are not
        /// cut: counter "_01" with 100 gives "_100".
        /// </summary>
        private static string FormProperPointName(string copyName, string copyCounter, int newValue) {
            string paddedValue = newValue.ToString();
            paddedValue = paddedValue.PadLeft(copyCounter.Length - 1, POINT_NUMBER_PADDING_CHAR);
            return copyName.Replace(copyCounter, string.Empty) + POINT_NUMBER_SPACING_STRING + paddedValue;
        }
        /// <summary>
        /// Compares neighbours only, each pair within 0.0001, so values can drift across a list: 0,
        /// 0.00008 and 0.00016 count as equal. Lists with zero or one element count as equal.
        /// </summary>
        private static bool AllEqual(List<double> input) {
            for (int index = 0; index < input.Count - 1; index++) {
                if (!HelperMethods.DoublesEqual(input[index], input[index + 1], 0.0001)) {
                    return false;
                }
            }
            return true;
        }
        #endregion Functions

        #region Selection Handling
        /// <summary>
        /// Raises SelectionChanged only when the list's SetSelection returns true, with callingType
        /// as the sender.
        /// </summary>
        internal void SetSRTESelectedState(Guid targetEntry, bool selected, Type callingType) {
            if (SimulatedRobotTrajectory.SetSelection(targetEntry, selected)) {
                OnSelectionChanged(callingType);
            }
        }
        /// <summary>
        /// Forwards the full index range, 0 to Count - 1, to the list overload.
        /// </summary>
        internal void SetSRTESelectedState(bool selected, Type callingType) {
            List<int> allIndices = Enumerable.Range(0, SimulatedRobotTrajectory.Count).ToList();
            SetSRTESelectedState(allIndices, false, callingType);
        }
        internal void SetSRTESelectedState(List<int> targetEntry, bool selected, Type callingType) {
            if (SimulatedRobotTrajectory.SetSelection(targetEntry, selected)) {
                OnSelectionChanged(callingType);
            }
        }
        private void SelectPointsHard(List<int> selectedPoints) {
            SelectPointsHard(selectedPoints, THIS_TYPE);
        }
        /// <summary>
        /// Replaces the selection with exactly these indices and always raises SelectionChanged,
        /// whether or not anything changed.
        /// </summary>
        internal void SelectPointsHard(List<int> selectedPoints, Type callingType) {
            // this foregoes the ctrl-click interface
            SimulatedRobotTrajectory.SetSelectionHard(selectedPoints);
            OnSelectionChanged(callingType);
        }
        private void OnSelectionChanged(Type type) {
            SelectionChanged?.Invoke(type, SimulatedRobotTrajectory.SelectedPoints);
        }
        /// <summary>
        /// Delegates to the list's EditPose; callers rebuild the interpolation themselves.
        /// </summary>
        private void PoseEdit(PoseObj newPose, int index) {
            SimulatedRobotTrajectory.EditPose(index, newPose);
        }
        /// <summary>
        /// Moves every selected point by the pose offset derived from timerAction and nudge. In
        /// local mode, the result of ObjectFrameTranslation is stored as the new pose; otherwise,
        /// the offset is added to the current pose. One rebuild follows all the moves, then the
        /// same indices are selected again with this manager as sender.
        /// </summary>
        internal void Nudge(TimerAction timerAction, float nudge, bool applyToLocal) {
            if (SimulatedRobotTrajectory.PointsSelected) {
                List<int> selectedIndices = SimulatedRobotTrajectory.SelectedPoints.Keys.ToList();
                for (int index = 0; index < selectedIndices.Count; index++) {
                    PoseObj currPose = SimulatedRobotTrajectory[selectedIndices[index]].Pose;
                    PoseObj delta = HelperMethods.TimerActionToPose(timerAction, nudge);
                    if (applyToLocal) {
                        delta = KinematicsHelper.ObjectFrameTranslation(currPose, delta);
                    } else {
                        delta += currPose;
                    }
                    PoseEdit(delta, selectedIndices[index]);
                }
                UpdateInterpolatedTrajectory();
                SelectPointsHard(selectedIndices);
            }
        }
        /// <summary>
        /// Group-addressed form of Nudge. Each group's point is found by group GUID, which throws
        /// KeyNotFoundException for an unknown group. Unlike the selection form, it also moves the
        /// weld shape. With no groups, or an amount of exactly zero, it returns before any change
        /// or event.
        /// </summary>
        internal void Nudge(List<Guid> groupsToNudge, TimerAction timerAction, float nudgeAmt, bool applyToLocal) {
            if (groupsToNudge.Count == 0) {
                return;
            }
            if (nudgeAmt == 0.0f) {
                return;
            }
            // Collects the moved indices so the selection afterwards is exactly the nudged points.
            List<int> modifiedPointIndexes = new List<int>(groupsToNudge.Count);
            foreach (Guid groupGuid in groupsToNudge) {
                int pointIndex = GetPointIndexByGroupGuid(groupGuid);
                PoseObj currPose = SimulatedRobotTrajectory[pointIndex].Pose;
                PoseObj delta = HelperMethods.TimerActionToPose(timerAction, nudgeAmt);
                if (applyToLocal) {
                    delta = KinematicsHelper.ObjectFrameTranslation(currPose, delta);
                } else {
                    delta += currPose;
                }
                PoseEdit(delta, pointIndex);
                SimulatedRobotTrajectory[pointIndex].UpdateWeldShapePose();
                modifiedPointIndexes.Add(pointIndex);
            }
            UpdateInterpolatedTrajectory();
            SelectPointsHard(modifiedPointIndexes);
        }
        private void OnTrajectoryUpdated() {
            TrajectoryUpdated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Offsets the selected points progressively: the point at position k in the selection's
        /// key order moves by the offset derived from timerAction for space times k. With space 5,
        /// the offsets are 0, 5 and 10, so the first point never moves.
        /// </summary>
        internal void SpaceApart(TimerAction timerAction, float space) {
            if (SimulatedRobotTrajectory.PointsSelected) {
                List<int> selectedIndices = SimulatedRobotTrajectory.SelectedPoints.Keys.ToList();
                for (int index = 0; index < selectedIndices.Count; index++) {
                    PoseObj delta = HelperMethods.TimerActionToPose(timerAction, space * index);
                    PoseObj newPose = SimulatedRobotTrajectory[selectedIndices[index]].Pose + delta;
                    PoseEdit(newPose, selectedIndices[index]);
                }
                UpdateInterpolatedTrajectory();
                SelectPointsHard(selectedIndices);
            }
        }
        /// <summary>
        /// Adds delta to the position only; RX, RY and RZ are unchanged, and neither weld shapes
        /// nor the selection are touched.
        /// </summary>
        internal void TranslateSelected(Vector3D delta) {
            if (SimulatedRobotTrajectory.PointsSelected) {
                List<int> selectedIndices = SimulatedRobotTrajectory.SelectedPoints.Keys.ToList();
                foreach (int idx in selectedIndices) {
                    SimulatedRobotTrajectory[idx].Pose.X += delta.X;
                    SimulatedRobotTrajectory[idx].Pose.Y += delta.Y;
                    SimulatedRobotTrajectory[idx].Pose.Z += delta.Z;
                }
                UpdateInterpolatedTrajectory();
            }
        }

        /// <summary>
        /// Reorders the points to follow groupGuids, which must hold one distinct GUID per point.
        /// If the order already matches, it returns without a rebuild, and a group with no point
        /// throws. The new order goes into a new SimulatedRobotTrajectoryList that replaces the
        /// property, followed by a rebuild.
        /// </summary>
        internal void MatchGroupOrder(List<Guid> groupGuids) {
            if (groupGuids.Count != SimulatedRobotTrajectory.Count) {
                throw new ArgumentException(string.Format("expected the same number of groups ({0}) as points in the simulated trajectory ({1}).", groupGuids.Count, SimulatedRobotTrajectory.Count));
            }
            if (groupGuids.Distinct().ToList().Count != groupGuids.Count) {
                throw new ArgumentException("input groups list contains duplicate items.");
            }
            if (TrajectoryOrderMatchesGroups(groupGuids)) {
                return;
            }

            List<SimulatedRobotTrajectoryEntry> reorderedSimulatedTrajectory = new List<SimulatedRobotTrajectoryEntry>();
            foreach (Guid groupGuid in groupGuids) {
                //find point with the same guid.
                // add it to the list.
                SimulatedRobotTrajectoryEntry correspondingPoint = SimulatedRobotTrajectory.Trajectory.Where(p => p.GroupGuid == groupGuid).FirstOrDefault();
                if (correspondingPoint == null) {
                    throw new ArgumentException($"Could not find point corresponding to group {groupGuid}.");
                }
                reorderedSimulatedTrajectory.Add(correspondingPoint);
                correspondingPoint = null;
            }
            SimulatedRobotTrajectory = new SimulatedRobotTrajectoryList(reorderedSimulatedTrajectory);
            UpdateInterpolatedTrajectory();
        }

        internal SimulatedRobotTrajectoryEntry GetPointByGroupGuid(Guid groupGuid) {
            return SimulatedRobotTrajectory[GetPointIndexByGroupGuid(groupGuid)];
        }
        /// <summary>
        /// Guid.Parse throws FormatException for text that is not a GUID.
        /// </summary>
        internal SimulatedRobotTrajectoryEntry GetPointByGroupGuid(string groupGuid) {
            return GetPointByGroupGuid(Guid.Parse(groupGuid));
        }
        /// <summary>
        /// Linear scan returning the first point with this group GUID; throws KeyNotFoundException
        /// when none matches, and callers such as Nudge and UpdateGroupExecutionTimes let it
        /// propagate.
        /// </summary>
        internal int GetPointIndexByGroupGuid(Guid groupGuid) {
            for (int index = 0; index < SimulatedRobotTrajectory.Count; index++) {
                if (SimulatedRobotTrajectory[index].GroupGuid == groupGuid) {
                    return index;
                }
            }
            throw new KeyNotFoundException("Group Guid not found in simulated trajectory.");
        }
        /// <summary>
        /// Position-by-position comparison of the given group GUIDs against the points' group
        /// GUIDs.
        /// </summary>
        private bool TrajectoryOrderMatchesGroups(List<Guid> groupGuids) {
            if (groupGuids.Count != SimulatedRobotTrajectory.Count) {
                return false;
            }
            for (int index = 0; index < groupGuids.Count; index++) {
                if (groupGuids[index] != SimulatedRobotTrajectory[index].GroupGuid) {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Renames the group on the first point that belongs to it and raises PointModified for
        /// that point, without rebuilding the interpolation. The group must have a point; otherwise
        /// FirstOrDefault yields null and the call throws.
        /// </summary>
        internal void UpdateGroupName(Guid groupGuid, string updatedGroupName) {
            SimulatedRobotTrajectory.Trajectory.Where(p => p.GroupGuid == groupGuid).FirstOrDefault().UpdateGroupAssociation(groupGuid, updatedGroupName);
            OnPointModified(SimulatedRobotTrajectory.Trajectory.Where(p => p.GroupGuid == groupGuid).FirstOrDefault());
        }
        /// <summary>
        /// Replaces all stored execution times with the given ones, translating each group GUID to
        /// its point's own GUID. Outside point-and-shoot jobs, the stored times are only cleared
        /// and no rebuild happens. An unknown group GUID throws KeyNotFoundException from
        /// GetPointByGroupGuid.
        /// </summary>
        internal void UpdateGroupExecutionTimes(Dictionary<Guid, double> executionTimes) {
            ClearGroupExecutionTimes();
            if (jobWindowObj.JobType != JobType.PointAndShoot) {
                return;
            }
            foreach (Guid groupGuid in executionTimes.Keys) {
                SimulatedRobotTrajectoryEntry point = GetPointByGroupGuid(groupGuid);
                if (groupExecutionTimes.ContainsKey(point.GUID)) {
                    groupExecutionTimes[point.GUID] = executionTimes[groupGuid];
                } else {
                    groupExecutionTimes.Add(point.GUID, executionTimes[groupGuid]);
                }
            }
            UpdateInterpolatedTrajectory();
        }
        /// <summary>
        /// Assigns a new empty dictionary rather than clearing the existing one.
        /// </summary>
        internal void ClearGroupExecutionTimes() {
            groupExecutionTimes = new Dictionary<Guid, double>();
        }

        /// <summary>
        /// Reassigns the group of the point at the given index, then rebuilds, because travel times
        /// are keyed by group GUID.
        /// </summary>
        internal void UpdateGroupAssociation(int trajectoryEntryIndex, Guid groupGuid, string groupName) {
            SimulatedRobotTrajectory[trajectoryEntryIndex].UpdateGroupAssociation(groupGuid, groupName);
            UpdateInterpolatedTrajectory();
        }
        /// <summary>
        /// Finds the path position of the programmed point for groupGuid; interpolatedIndex starts
        /// at -1 and is only set on success. An empty path logs an error and returns false. The
        /// counter starts at -1, so the first programmed point is number 0: programmed flags T, F,
        /// F, T with the group's point at index 1 give path index 3. A missing group throws.
        /// </summary>
        internal bool GetInterpolatedIndexOfGroup(Guid groupGuid, out int interpolatedIndex) {
            interpolatedIndex = GROUP_EXECUTION_TIME_NOT_EVALUATED;
            if (InterpolatedTrajectory.Count == 0) {
                EventHelper.SyncFire(MainForm.LogEventMessage, Resources.InvalidSimulatedTrajectory, ThreeDScanning.EventsMsgType.Error);
                return false;
            }
            int pointIndex = GetPointIndexByGroupGuid(groupGuid);
            if (pointIndex >= InterpolatedTrajectory.Count) {
                throw new InvalidOperationException(string.Format("Index ({0}) is greater than the number of interpolated points ({1})", pointIndex, InterpolatedTrajectory.Count));
            }
            int programmedPointsCount = -1;
            List<bool> userProgrammedPointMask = InterpolatedTrajectory.Select(interpolatedPoint => interpolatedPoint.InterpolatedPointType == InterpolatedPointEnum.USER_PROGRAMMED).ToList();
            for (int mapIndex = 0; mapIndex < userProgrammedPointMask.Count; mapIndex++) {
                if (userProgrammedPointMask[mapIndex]) {
                    //this is a Programmed Point, iterate to next programmed point and check index
                    programmedPointsCount++;
                }
                if (programmedPointsCount == pointIndex) {
                    interpolatedIndex = mapIndex;
                    return true;
                }
            }
            throw new KeyNotFoundException(string.Format("Group with Guid ({0}) could not be found.", groupGuid));
        }
        /// <summary>
        /// Changes the caller's list by moving the clicked row to the end, then raises
        /// SimulatedPointsSelectedEvent with the rows' group GUIDs in that order; ungrouped points
        /// contribute NO_GROUP_GUID.
        /// </summary>
        internal void NotifySelectedPoints(List<int> selectedRows, int rowIndex) {
            // 2 cases:
            // 1) Shift is not pressed (point will be pointed to)
            // 2) Shift is pressed (point might be part of a subset of other points)
            if (selectedRows.Contains(rowIndex)) {
                //case 2) make selected point more important (located last in list)
                selectedRows.Remove(rowIndex);
                selectedRows.Add(rowIndex);
            }
            List<Guid> groupGuids = new List<Guid>();
            foreach (int selectedEntry in selectedRows) {
                groupGuids.Add(SimulatedRobotTrajectory[selectedEntry].GroupGuid);
            }
            simulatedPointsSelectedEvent?.Invoke(groupGuids);
        }
        /// <summary>
        /// Removes execution-time effects from the cached path: it clears the stored times, removes
        /// the execution points, then closes the time gaps they leave. The order matters, because
        /// the gaps only appear between neighbours once the inserted points are gone.
        /// </summary>
        internal void ClearTrajectoryModifications() {
            ClearGroupExecutionTimes();
            RemoveExecutionPointsFromInterpolatedTrajectory();
            RemoveExcessTimeInTrajectory();
        }
        /// <summary>
        /// Shrinks every gap longer than 0.004 s back to 0.004 s by moving all later points
        /// earlier; the 0.004001 threshold leaves regular steps alone despite rounding. With times
        /// 1.000 and 1.504, the change is 0.5, so that point becomes 1.004 and every later point
        /// also moves 0.5 earlier. Any such gap is closed, whatever produced it.
        /// </summary>
        private void RemoveExcessTimeInTrajectory() {
            for (int idx = 0; idx < _interpolatedTrajectory.Count - 1; idx++) {
                InterpolatedTrajectoryPoint start = _interpolatedTrajectory[idx];
                InterpolatedTrajectoryPoint end = _interpolatedTrajectory[idx + 1];
                if (end.TrajectoryEntry.Time - start.TrajectoryEntry.Time > 0.004001) {
                    //Timing in the trajectory can only exist in defined 0.004 time (250hz) increments.
                    double currentTimeDifference = end.TrajectoryEntry.Time - start.TrajectoryEntry.Time;
                    double desiredChangeInTime = currentTimeDifference - 0.004;
                    for (int trajectoryPointIdx = idx + 1; trajectoryPointIdx < _interpolatedTrajectory.Count; trajectoryPointIdx++) {
                        _interpolatedTrajectory[trajectoryPointIdx].AdjustTime(desiredChangeInTime * -1);//Can only remove intervals from the trajectory that have already been added.
                    }
                }
            }
        }

        /// <summary>
        /// Walks backwards so RemoveAt does not shift entries that are still to be checked.
        /// </summary>
        private void RemoveExecutionPointsFromInterpolatedTrajectory() {
            for (int idx = _interpolatedTrajectory.Count - 1; idx >= 0; idx--) {
                if (_interpolatedTrajectory[idx].IsExecutionPoint) {
                    _interpolatedTrajectory.RemoveAt(idx);
                }
            }
        }

        #endregion Slection Handling
    }
}
