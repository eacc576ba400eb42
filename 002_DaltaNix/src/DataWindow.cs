/*
 * Shows the selected job, group, weld shapes or scan controller in a property grid, writes grid
 * edits back to the selected job, and offers a collapsible panel for nudging, rotating and spacing
 * apart the selected shapes or groups. Callers fill the grid through the SetData and SetGroupData
 * overloads. These wrap the objects with read-only attributes according to the Edit_Job and
 * Simulated_Robot_Trajectory_Modify rights and cache the type description providers in
 * objectTypeDescriptorMap. Pressing an arrow button stores a TimerAction and starts timerNudge or
 * timerSpaceApart; each tick applies the step typed in the matching text box, and releasing the
 * button resets the action and stops the timer. Shape changes reach the job through
 * UpdateWeldShapes or ApplyOffsetWeldShapes, and group moves through UpdateSelectedGroupData and
 * the trajectory's Nudge. On Load, the grid's built-in toolbar is emptied and refilled with four
 * buttons: processing-only view, help, the nudge panel and jumps.
 */
using DigitalRune.Windows.Docking;
using DaltaNix.Helpers;
using DaltaNix.Helpers.UIControls;
using DaltaNix.Helpers.UITypeEditors;
using DaltaNix.Security;
using DaltaNix.Shapes;
using DaltaNix.Welding;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using ScanPackHelper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using ThreeDScanning;
using DataTable = System.Data.DataTable;
using System.Data;
using Timer = System.Windows.Forms.Timer;


namespace DaltaNix
{
  public partial class DataWindow : ToolWindow
  {
    /// <summary>
    /// Owner form. It gives access to the selected job, the scan pack, the signal monitor
    /// controller, the configuration and the status bar.
    /// </summary>
    private MainForm mainForm;

    /// <summary>
    /// When true, SetData(List&lt;TreeNode&gt;) returns at once and leaves the grid as it is.
    /// </summary>
    private bool blockSetData;

    /// <summary>
    /// Direction of the button currently held down. MouseDown handlers set it, MouseUp handlers
    /// reset it to None, and both timer tick handlers pass it on.
    /// </summary>
    private TimerAction timerAction;

    /// <summary>
    /// Height of the nudge row (row 1 of tableLayoutPanelData) as the designer laid it out. The
    /// constructor reads it before collapsing the row to zero, and OpenCloseNudgeWindow restores
    /// it.
    /// </summary>
    private float rememberThisHeight;

    /// <summary>
    /// Height the nudge row should have. OpenCloseNudgeWindow sets it, and the height timers step
    /// the row toward it.
    /// </summary>
    private float targetHeight;

    /// <summary>
    /// True while the nudge row is expanded, so the open/close toolbar button toggles between the
    /// two states.
    /// </summary>
    private bool nudgeWindowOpened;

    /// <summary>
    /// The four toolbar buttons are created in DataWindow_Load and stay null before it runs, which
    /// is why the selection handler checks buttonOpenClose for null.
    /// </summary>
    private ToolStripItem buttonOpenClose;

    private ToolStripItem buttonHelp;

    private ToolStripItem buttonProcessingOnly;

    private ToolStripItem buttonShowJumps;

    /// <summary>
    /// Entities behind the last SetData(List&lt;TreeNode&gt;) call, keyed by shape Id. Each such
    /// call rebuilds it, and processing-only edits use it to find the shapes that own the welding
    /// data shown in the grid.
    /// </summary>
    private Dictionary<string, Entity> entityList = new Dictionary<string, Entity>();

    /// <summary>
    /// Grid selection as it was when the tree view last received a mouse-down.
    /// </summary>
    private object[] mouseDownSelectedObjects;

    /// <summary>
    /// Pixels added to or removed from the nudge row on each height-timer tick.
    /// </summary>
    private int heightChangeOnTimer = 10;

    /// <summary>
    /// Typed copy of the grid selection, built on the first nudge tick and cleared whenever the
    /// selection changes, so that held buttons do not recast the selection on every tick.
    /// </summary>
    private object[] selectedObjectsArray;

    /// <summary>
    /// Provider cache passed to the SetReadOnlyAttribute helpers. It is created once in the
    /// constructor and kept for the life of the window.
    /// </summary>
    private Dictionary<object, TypeDescriptionProvider> objectTypeDescriptorMap;

    private IContainer components;

    /// <summary>
    /// Designer security component; InitializeComponent tags each control with CanEnable and a
    /// function group through it.
    /// </summary>
    private DaltaNixSecurity DaltaNixSecurity1;

    private TableLayoutPanel tableLayoutPanelData;

    private Panel panelNudge;

    private Button buttonDown;

    private Button buttonRight;

    private Button buttonUp;

    private TextBox textBoxVariableNudge;

    private Button buttonLeft;

    private Button buttonZMinus;

    private Button buttonZPlus;

    /// <summary>
    /// Repeats NudgeShapes every 10 ms while a translate or rotate button is held.
    /// </summary>
    private Timer timerNudge;

    private TabControl tabControlNudge;

    private TabPage tabPageNudge;

    private TabPage tabPageSpaceApart;

    private TextBox textBoxVariableSpace;

    private Button buttonSpaceApartXPlus;

    private Button buttonSpaceApartZPlus;

    private Button buttonSpaceApartYPlus;

    /// <summary>
    /// Repeats SpaceApart every 10 ms while a space-apart button is held.
    /// </summary>
    private Timer timerSpaceApart;

    private Button buttonSpaceApartZMinus;

    private Button buttonSpaceApartYMinus;

    private Button buttonSpaceApartXMinus;

    /// <summary>
    /// Height-animation timers with a 1 ms interval that grow or shrink the nudge row by
    /// heightChangeOnTimer per tick.
    /// </summary>
    private Timer timerHeightIncrementing;

    private Timer timerHeightDecrementing;

    /// <summary>
    /// When unchecked, the first nudge tick stops its timer, so one press moves the selection once.
    /// It is checked by default.
    /// </summary>
    private CheckBox checkBoxNudgeContinuous;

    private CheckBox checkBoxSpaceApartContinuous;

    /// <summary>
    /// The three radio buttons choose the frame a nudge edits: object or local change ObjectPose,
    /// global changes GlobalPose. Local composes the step in the shape's own frame.
    /// </summary>
    private RadioButton radioButtonApplyToGlobal;

    private RadioButton radioButtonApplyToObject;

    private GroupBox groupBox1;

    private RadioButton radioButtonApplyToLocal;

    private TabControl tabControl1;

    private TabPage tabPageTranslate;

    private TabPage tabPageRotate;

    private Button buttonRotateYPlus;

    private Button buttonRotateYMinus;

    private Button buttonRotateZMinus;

    private Button buttonRotateZPlus;

    private Button buttonRotateXMinus;

    private Button buttonRotateXPlus;

    private TableLayoutPanel tableLayoutPanel1;

    private TableLayoutPanel tableLayoutPanel2;

    private TableLayoutPanel tableLayoutPanel5;

    private TableLayoutPanel tableLayoutPanel3;

    private TableLayoutPanel tableLayoutPanel4;

    private TableLayoutPanel tableLayoutPanel8;

    private TableLayoutPanel tableLayoutPanel7;

    private TableLayoutPanel tableLayoutPanel6;

    private CheckBox checkBoxShowTriad;

    /// <summary>
    /// Public so that other windows can reach the grid directly.
    /// </summary>
    public CustomPropertyGrid PropertyGridData;


    /// <summary>
    /// Builds the controls, then collapses the nudge row to zero height and hooks the grid and
    /// collection-editor events.
    /// </summary>
    public DataWindow(MainForm mainform)
    {
      this.mainForm = mainform;
      // Must run before every line below, since they all use controls that it creates.
      InitializeComponent();
      tabControlNudge.EnabledChanged += TabControlNudge_EnabledChanged;
      PropertyGridData.DisabledItemForeColor = Color.Gray;
      objectTypeDescriptorMap = new Dictionary<object, TypeDescriptionProvider>();
      // The designer height is read before the row is switched to an absolute height of 0. Reading
      // it afterwards would lose the value that OpenCloseNudgeWindow needs to reopen the panel.
      rememberThisHeight = tableLayoutPanelData.RowStyles[1].Height;
      tableLayoutPanelData.RowStyles[1].SizeType = SizeType.Absolute;
      tableLayoutPanelData.RowStyles[1].Height = 0f;
      PropertyGridData.PropertyValueChanged += PropertyGridData_PropertyValueChanged;
      PropertyGridData.Leave += PropertyGridData_Leave;
      // Static event raised when a collection editor form closes, carrying the context of the
      // property that was edited.
      EVRARIACollectionEditor.EVRARIACollectionEditorFormClosed += EVRARIACollectionEditor_EVRARIACollectionEditorFormClosed;
      selectedObjectsArray = null;
    }

    /// <summary>
    /// InitializeComponent places tabControlNudge alone in the Edit_Job function group. When its
    /// enabled state flips, the current selection is re-wrapped using the current rights. Scan
    /// controller info is skipped because SetData(ScanControllerInfo) always shows it read-only.
    /// </summary>
    private void TabControlNudge_EnabledChanged(object sender, EventArgs e)
    {
      if (PropertyGridData.SelectedObject != null && !(PropertyGridData.SelectedObject is ScanControllerInfo))
      {
        List<object> list = PropertyGridData.SelectedObjects.ToList();
        PropertyGridData.SelectedObjects = ((IEnumerable<object>)list.SetReadOnlyAttributeForList(objectTypeDescriptorMap, DaltaNixSecurity.IsFunctionAuthorized(Function.Edit_Job), DaltaNixSecurity.IsFunctionAuthorized(Function.Simulated_Robot_Trajectory_Modify))).ToArray();
      }
    }

    /// <summary>
    /// After a collection editor closes, records one undo step, rebuilds the shapes when needed and
    /// stores every selected shape in the job store. The cast requires the grid selection to be a
    /// WeldShapesBase array; any other selection makes it throw.
    /// </summary>
    private void EVRARIACollectionEditor_EVRARIACollectionEditorFormClosed(object sender, FormClosedEventArgs e, ITypeDescriptorContext context)
    {
      mainForm.SelectedJob.AddUndoAction();
      WeldShapesBase[] array = (WeldShapesBase[])PropertyGridData.SelectedObjects;
      // The editor's property is identified by its localized display name, so the match depends on
      // the MoreFills resource string.
      bool isMoreFills = context.PropertyDescriptor.DisplayName == Properties.Resources.MoreFills;
      ((IEnumerable<WeldShapesBase>)((IEnumerable<WeldShapesBase>)((IEnumerable<WeldShapesBase>)array).ToList()).ToList()).ForEach(delegate (WeldShapesBase o)
      {
        // UpdateSelectedWeldShapeBase rebuilds the whole selection, not only o. With three shapes
        // selected, the selection is therefore rebuilt three times.
        if (isMoreFills)
        {
          UpdateSelectedWeldShapeBase(bUpdateBlockReference: true);
        }
        else if (o is PointsAlignmentShape || o is LinesAlignmentShape)
        {
          UpdateSelectedWeldShapeBase(bUpdateBlockReference: true);
        }
        // Runs for every shape whether or not it was rebuilt, so each edited collection reaches
        // the job store.
        mainForm.SelectedJob.UpdateJobStore(o.Id);
      });
    }

    /// <summary>
    /// Writes an edit made in the grid back to the job: job data through the job window's
    /// property of the same name, groups through UpdateSelectedGroupData (which checks the group
    /// id), shapes through UpdateWeldShapes, which rebuilds and stores them and records the undo
    /// step.
    /// </summary>
    private void PropertyGridData_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
    {
      // With no selected job there is nowhere to write the edit, and the grid is not refreshed
      // either.
      JobWindow job = mainForm.SelectedJob;
      if (job == null)
        return;
      // The partially read-only clone is what SetData(JobWindow) shows to users without Edit_Job,
      // so both forms take the same write-back path.
      object selected = PropertyGridData.SelectedObject;
      if (selected is JobData || selected is JobDataPartiallyReadOnlyClone)
      {
        // A nested edit (e.g. inside the signal monitor data) writes back its top-level row.
        GridItem item = e.ChangedItem;
        while (item.Parent != null && item.Parent.GridItemType == GridItemType.Property)
          item = item.Parent;
        // The top-level row's property name must match a writable JobWindow property. If none
        // matches, only the dirty flag and the reload below happen.
        System.Reflection.PropertyInfo jobProperty = typeof(JobWindow).GetProperty(item.PropertyDescriptor.Name);
        if (jobProperty != null && jobProperty.CanWrite)
        {
          // The undo step is recorded before the new value is applied, so it captures the old
          // state.
          job.AddUndoAction();
          jobProperty.SetValue(job, item.PropertyDescriptor.GetValue(selected));
        }
        job.JobIsDirty = true;
        // Reloads the grid from the job, so it shows what the job accepted rather than what was
        // typed.
        SetData(job);
      }
      else if (PropertyGridData.SelectedObjects != null && PropertyGridData.SelectedObjects.Length > 0 && PropertyGridData.SelectedObjects.All(o => o is GroupData))
      {
        foreach (GroupData groupData in PropertyGridData.SelectedObjects)
        {
          // The old value and the changed row are passed along, so the job can tell which field of
          // each group changed.
          job.UpdateSelectedGroupData(groupData, e.OldValue, e.ChangedItem);
        }
      }
      else if (PropertyGridData.SelectedObjects != null && PropertyGridData.SelectedObjects.Length > 0 && PropertyGridData.SelectedObjects.All(o => o is WeldShapesBase))
      {
        job.UpdateWeldShapes(PropertyGridData.SelectedObjects.Cast<WeldShapesBase>().ToList(), bUpdateBlockReference: true);
      }
      else if (PropertyGridData.SelectedObjects != null && PropertyGridData.SelectedObjects.Length > 0 && PropertyGridData.SelectedObjects.All(o => o is WeldingData))
      {
        // Processing-only view: the grid holds the shapes' own welding data, so the shapes behind it are stored.
        job.UpdateWeldShapes(entityList.Values.Select(en => (WeldShapesBase)en.EntityData).Where(w => !(w is ActionControl)).ToList(), bUpdateBlockReference: true);
      }
      // Runs after every branch, including selections that match none of them.
      PropertyGridData.Refresh();
    }

    private void PropertyGridData_Leave(object sender, EventArgs e)
    {
      // The refresh is queued with BeginInvoke so it runs after the focus change has finished, not
      // in the middle of it.
      BeginInvoke((Delegate)(Action)delegate
      {
        PropertyGridData.Refresh();
      });
    }

    private void propertyGridData_SelectedObjectsChanged(object sender, EventArgs e)
    {
      if (buttonOpenClose != null)
      {
        // The nudge toggle is shown only for a single shape or an array typed as WeldShapesBase[].
        buttonOpenClose.Visible = PropertyGridData.SelectedObjects is WeldShapesBase[] || PropertyGridData.SelectedObject is WeldShapesBase;
      }
      // Static flag shared by every WeldShapesBase instance. It is true when the selection is an
      // image, point, points, point-array or points-alignment shape, either as a single object or
      // as an array of that exact type.
      WeldShapesBase.IsImage = PropertyGridData.SelectedObjects is ImageShape[] || PropertyGridData.SelectedObject is ImageShape || PropertyGridData.SelectedObjects is PointShape[] || PropertyGridData.SelectedObject is PointShape || PropertyGridData.SelectedObjects is Shapes.Points[] || PropertyGridData.SelectedObject is Shapes.Points || PropertyGridData.SelectedObjects is Shapes.PointArray[] || PropertyGridData.SelectedObject is Shapes.PointArray || PropertyGridData.SelectedObjects is PointsAlignmentShape[] || PropertyGridData.SelectedObject is PointsAlignmentShape;
      UpdatePanelNudgeEnabledState();
      // Forces NudgeShapes to rebuild its typed copy from the new selection.
      selectedObjectsArray = null;
    }

    /// <summary>
    /// Groups and weld shapes can be nudged, except action controls and alignment objects.
    /// </summary>
    private static bool IsNudgeEligibleSelection(object selected)
    {
      if (selected is GroupData)
        return true;
      return selected is WeldShapesBase && !(selected is ActionControl) && !(selected is AlignmentObjectShape);
    }

    /// <summary>Enables/disables nudge controls only (<see cref="panelNudge"/>); PropertyGrid stays enabled.</summary>
    private void UpdatePanelNudgeEnabledState()
    {
      // Guard for calls made before the panel exists.
      if (panelNudge == null)
        return;
      bool enabled;
      // For a multi-selection, the panel is enabled if any one object can be nudged. Otherwise the
      // single SelectedObject decides, and null gives false.
      if (PropertyGridData.SelectedObjects != null && PropertyGridData.SelectedObjects.Length > 0)
        enabled = PropertyGridData.SelectedObjects.Cast<object>().Any(IsNudgeEligibleSelection);
      else
        enabled = IsNudgeEligibleSelection(PropertyGridData.SelectedObject);
      panelNudge.Enabled = enabled;
    }

    public void Initialize()
    {
    }

    /// <summary>
    /// Calls made before the window handle exists are ignored, here and in every SetData overload.
    /// </summary>
    public void RefreshPropertyGrid()
    {
      if (!Created)
        return;
      PropertyGridData.Refresh();
    }

    public void SetGroupData(string groupName, GroupData groupData)
    {
      if (!Created)
        return;
      TabText = groupName;
      // A single group is wrapped using only the Edit_Job right.
      PropertyGridData.SelectedObject = groupData.SetReadOnlyAttribute(objectTypeDescriptorMap, DaltaNixSecurity.IsFunctionAuthorized(Function.Edit_Job));
      PropertyGridData.ExpandAllGridItems();
    }

    public void SetGroupData(Dictionary<string, GroupData> inputGroupData)
    {
      if (!Created)
        return;
      // For keys "A" and "B" the tab text becomes "A /B".
      TabText = string.Join(" /", inputGroupData.Keys);
      CustomPropertyGrid propertyGridData = PropertyGridData;
      // Several groups are wrapped using both rights, as shapes are.
      object[] selectedObjects = inputGroupData.Values.ToList().SetReadOnlyAttributeForList(objectTypeDescriptorMap, DaltaNixSecurity.IsFunctionAuthorized(Function.Edit_Job), DaltaNixSecurity.IsFunctionAuthorized(Function.Simulated_Robot_Trajectory_Modify)).ToArray();
      propertyGridData.SelectedObjects = selectedObjects;
      PropertyGridData.ExpandAllGridItems();
    }

    /// <summary>
    /// Shows the weld shapes behind the given tree nodes. It recalculates defocus for the job type,
    /// attaches the scan pack, builds the tab text and picks the grid content from the user's
    /// rights and the processing-only button.
    /// </summary>
    public void SetData(List<TreeNode> selectedNodeData)
    {
      if (!Created)
        return;
      if (blockSetData)
      {
        return;
      }
      // An empty list clears the grid but leaves TabText and entityList as they were.
      if (selectedNodeData.Count == 0)
      {
        PropertyGridData.SelectedObjects = null;
        return;
      }
      // entityList is rebuilt from scratch, so it always matches the latest node list.
      entityList.Clear();
      TabText = "";
      bool flag = DaltaNixSecurity.IsFunctionAuthorized(Function.Edit_Job);
      bool flag2 = DaltaNixSecurity.IsFunctionAuthorized(Function.Simulated_Robot_Trajectory_Modify);
      List<WeldShapesBase> weldObjects = new List<WeldShapesBase>();
      selectedNodeData.ForEach(delegate (TreeNode node)
      {
        Entity entityFromTreeNode = mainForm.SelectedJob.GetEntityFromTreeNode(node.Name);
        // Each node's Name is the key for its entity, and EntityData must be a WeldShapesBase. Two
        // nodes whose shapes share an Id make Dictionary.Add throw.
        entityList.Add(((WeldShapesBase)entityFromTreeNode.EntityData).Id, entityFromTreeNode);
        WeldShapesBase weldShapesBase = (WeldShapesBase)entityFromTreeNode.EntityData;
        // Default jobs recalculate plainly, PointAndShoot jobs from the group, and OnTheFly jobs
        // along the current trajectory. Any other job type skips the recalculation.
        switch (mainForm.SelectedJob.JobType)
        {
          case JobType.Default:
            weldShapesBase.ReCalculateDefocus();
            break;
          case JobType.PointAndShoot:
            weldShapesBase.ReCalculateDefocusBasedOnGroup();
            break;
          case JobType.OnTheFly:
            weldShapesBase.ReCalculateDefocus(mainForm.SelectedJob.CurrentTrajectory);
            break;
        }
        weldShapesBase.SetScanPack(mainForm.SelectedJob.viewportLayout, mainForm.scanPack);
        weldObjects.Add(weldShapesBase);
        // Every node name is followed by " /", so nodes "A" and "B" give "A /B /".
        TabText += node.Text + " /";
      });
      // Drops the trailing " /", so "A /B /" becomes "A /B". The list is known to be non-empty
      // here, so at least two characters exist.
      TabText = TabText.Remove(TabText.Length - 2);
      // Users missing either right get read-only wrapped objects, either the shapes or their
      // welding data depending on the processing-only button. Users with both rights get the raw
      // shapes, and the button has no effect on this path.
      if (!flag || !flag2)
      {
        if (!((ToolStripButton)buttonProcessingOnly).Checked)
        {
          CustomPropertyGrid propertyGridData = PropertyGridData;
          object[] selectedObjects = weldObjects.SetReadOnlyAttributeForList(objectTypeDescriptorMap, flag, flag2).ToArray();
          propertyGridData.SelectedObjects = selectedObjects;
        }
        else
        {
          List<WeldingData> weldingDataList = new List<WeldingData>();
          weldObjects.ForEach(delegate (WeldShapesBase w)
          {
            // Action controls are left out of the processing-only view.
            if (!(w is ActionControl))
            {
              weldingDataList.Add(w.WeldingData);
            }
          });
          CustomPropertyGrid propertyGridData2 = PropertyGridData;
          object[] selectedObjects2 = weldingDataList.SetReadOnlyAttributeForList(objectTypeDescriptorMap, flag, flag2).ToArray();
          propertyGridData2.SelectedObjects = selectedObjects2;
        }
      }
      else
      {
        CustomPropertyGrid propertyGridData3 = PropertyGridData;
        object[] selectedObjects3 = weldObjects.ToArray();
        propertyGridData3.SelectedObjects = selectedObjects3;
      }
      PropertyGridData.ExpandAllGridItems();
    }

    public void SetData()
    {
      if (!Created)
        return;
      // A disposed window is left alone.
      if (IsDisposed)
      {
        return;
      }
      TabText = "";
      PropertyGridData.SelectedObject = null;
    }

    public void SetData(JobWindow job)
    {
      if (!Created)
        return;
      // Ignores updates for any job that is not the currently selected one.
      if (mainForm.SelectedJob != job)
      {
        return;
      }
      TabText = job.JobName;
      JobData jobData = job.GetJobData();
      if (jobData.SignalMonitorData != null)
      {
        // The signal monitor data gets the main form's controller before the grid shows it.
        jobData.SignalMonitorData.SignalMonitorController = mainForm.signalMonitorController;
      }
      // Default and PointAndShoot jobs force the object frame and hide the global option.
      // OpenCloseNudgeWindow applies the same rule.
      if (jobData.JobType == JobType.Default || jobData.JobType == JobType.PointAndShoot)
      {
        radioButtonApplyToObject.Checked = true;
        radioButtonApplyToGlobal.Visible = false;
      }
      else
      {
        radioButtonApplyToGlobal.Visible = true;
      }
      // Users without Edit_Job see a partially read-only clone. Users with it edit the job's
      // JobData itself.
      PropertyGridData.SelectedObject = ((!DaltaNixSecurity.IsFunctionAuthorized(Function.Edit_Job)) ? new JobDataPartiallyReadOnlyClone(jobData) : ((object)jobData));
      PropertyGridData.ExpandAllGridItems();
    }

    public void SetData(ScanControllerInfo info)
    {
      if (!Created)
        return;
      TabText = info.Name;
      // Passing true always wraps scan controller info as read-only.
      PropertyGridData.SelectedObject = info.SetReadOnlyAttribute(objectTypeDescriptorMap, true);
      PropertyGridData.ExpandAllGridItems();
    }

    /// <summary>
    /// Opens or closes the nudge row by setting its height at once, without the timer animation.
    /// Opening reads SelectedJob's job type, so a selected job is required.
    /// </summary>
    public void OpenCloseNudgeWindow(bool open)
    {
      if (open)
      {
        nudgeWindowOpened = true;
        targetHeight = rememberThisHeight;
        tableLayoutPanelData.RowStyles[1].Height = targetHeight;
        if (mainForm.SelectedJob.JobType == JobType.Default || mainForm.SelectedJob.JobType == JobType.PointAndShoot)
        {
          radioButtonApplyToObject.Checked = true;
          radioButtonApplyToGlobal.Visible = false;
        }
        else
        {
          radioButtonApplyToGlobal.Visible = true;
        }
      }
      else
      {
        nudgeWindowOpened = false;
        targetHeight = 0f;
        tableLayoutPanelData.RowStyles[1].Height = targetHeight;
      }
    }

    private void buttonOpenClose_Click(object sender, EventArgs e)
    {
      bool pointsSelected = false;
      if (mainForm.SelectedJob != null)
      {
        pointsSelected = mainForm.SelectedJob.Srtm.SimulatedRobotTrajectory.PointsSelected;
      }
      // Opens only when the row is closed and the grid holds shapes or groups, or when trajectory
      // points are selected. Every other case closes the row, so the same button also closes it.
      if (!nudgeWindowOpened && ((PropertyGridData.SelectedObjects is WeldShapesBase[] || PropertyGridData.SelectedObjects is GroupData[]) | pointsSelected))
      {
        OpenCloseNudgeWindow(open: true);
      }
      else
      {
        OpenCloseNudgeWindow(open: false);
      }
    }

    private void buttonHelp_Click(object sender, EventArgs e)
    {
      PropertyGridData.HelpVisible = !PropertyGridData.HelpVisible;
    }

    private void buttonProcessingOnly_Click(object sender, EventArgs e)
    {
      if (mainForm.SelectedJob != null)
      {
        ToolStripButton processingOnlyButton = (ToolStripButton)buttonProcessingOnly;
        // The new Checked state is read by the next SetData(List<TreeNode>) call.
        processingOnlyButton.Checked = !processingOnlyButton.Checked;
        // Selecting the tree's first node moves the selection away from the shapes, so the grid is
        // reloaded instead of keeping the old view.
        mainForm.SelectedJob.JobTreeView.SelectedNode = mainForm.SelectedJob.JobTreeView.Nodes[0];
      }
    }

    private void buttonShowJumps_Click(object sender, EventArgs e)
    {
      if (mainForm.SelectedJob != null && PropertyGridData.SelectedObjects is WeldShapesBase[])
      {
        // Only the first selected shape's line segments go to the modal ShowJumps dialog.
        List<LineSegment> lineSegments = (PropertyGridData.SelectedObjects[0] as WeldShapesBase).ToLineSegments(mainForm.SelectedJob.viewportLayout);
        new ShowJumps
        {
          LineSegments = lineSegments,
          WeldingSurface = mainForm.DaltaNixConfig.WeldingSurface,
          Unit = mainForm.SelectedJob.JobUnit,
          JobViewPortLayout = mainForm.SelectedJob.viewportLayout
        }.ShowDialog();
      }
    }

    private void timerHeightDecrementing_Tick(object sender, EventArgs e)
    {
      // Shrinks the row by one step per tick and snaps to the target once the next step would
      // reach or pass it. From 30 to 0 with a step of 10, the ticks give 20 and 10, and the next
      // tick snaps to 0, stops the timer and hides the panel.
      if (tableLayoutPanelData.RowStyles[1].Height - (float)heightChangeOnTimer <= targetHeight)
      {
        tableLayoutPanelData.RowStyles[1].Height = targetHeight;
        timerHeightDecrementing.Stop();
        panelNudge.Visible = false;
      }
      else
      {
        tableLayoutPanelData.RowStyles[1].Height -= heightChangeOnTimer;
      }
    }

    private void timerHeightIncrementing_Tick(object sender, EventArgs e)
    {
      // The panel is made visible before the row grows, so its contents appear while the row
      // expands.
      panelNudge.Visible = true;
      if (tableLayoutPanelData.RowStyles[1].Height - (float)heightChangeOnTimer >= targetHeight)
      {
        tableLayoutPanelData.RowStyles[1].Height = targetHeight;
        timerHeightIncrementing.Stop();
      }
      else
      {
        tableLayoutPanelData.RowStyles[1].Height += heightChangeOnTimer;
      }
    }

    /// <summary>
    /// Returns "{" followed by the text between the first and second '{'. For "abc{x:1}" the result
    /// is "{x:1}", and for "a{b{c" it is "{b". Null becomes "", and text without '{' is returned
    /// unchanged.
    /// </summary>
    private string FiterSerializer(string inString)
    {
      if (inString == null)
      {
        inString = "";
      }
      string[] array = inString.Split('{');
      if (array.Length > 1)
      {
        return "{" + array[1];
      }
      return inString;
    }

    /// <summary>
    /// Rebuilds the selected shapes and stores them through the job. Selections that are not a
    /// WeldShapesBase array do nothing.
    /// </summary>
    private void UpdateSelectedWeldShapeBase(bool bUpdateBlockReference = true)
    {
      if (PropertyGridData.SelectedObjects is WeldShapesBase[])
      {
        List<WeldShapesBase> shapes = ((WeldShapesBase[])PropertyGridData.SelectedObjects).ToList();
        mainForm.SelectedJob.UpdateWeldShapes(shapes, bUpdateBlockReference: true);
      }
    }

    /// <summary>
    /// Turns each row into a child element named after the row's "name" column, with the "value"
    /// column as its text. A row with name "Speed" and value "5" gives
    /// &lt;Speed&gt;5&lt;/Speed&gt;. Both columns must exist, and each name must be a valid XML
    /// name or XElement throws.
    /// </summary>
    private XElement GenerateXelementFromDataTable(DataTable dt, string name)
    {
      XElement xElement = new XElement(name);
      foreach (DataRow row in dt.Rows)
      {
        XElement xElement2 = new XElement(row["name"].ToString());
        xElement2.Value = row["value"].ToString();
        xElement.Add(xElement2);
      }
      return xElement;
    }

    /// <summary>
    /// Applies one nudge step to the selected shapes or groups. Text that does not parse leaves the
    /// step at 0.
    /// </summary>
    private void NudgeShapes(TimerAction timerAction)
    {
      float nudge = 0f;
      float.TryParse(textBoxVariableNudge.Text, out nudge);
      // The typed copy is built once per selection and reused on every tick while a button is
      // held.
      if (selectedObjectsArray == null)
        selectedObjectsArray = CastSelectedObjectsToArray();
      // A selection that mixes shapes and groups, or holds other types, cannot be nudged.
      if (selectedObjectsArray == null)
        return;
      if (selectedObjectsArray is WeldShapesBase[])
      {
        WeldShapesBase[] array = (WeldShapesBase[])selectedObjectsArray;
        if (textBoxVariableNudge.Text != "")
        {
          ((IEnumerable<WeldShapesBase>)((IEnumerable<WeldShapesBase>)((IEnumerable<WeldShapesBase>)((IEnumerable<WeldShapesBase>)array).ToList()).ToList()).ToList()).ForEach(delegate (WeldShapesBase o)
          {
            // Locked shapes are skipped, but they are still passed to the offset call below along
            // with the rest of the selection.
            if (!o.Locked)
            {
              WeldShapePose weldShapePose = null;
              if (radioButtonApplyToObject.Checked || radioButtonApplyToLocal.Checked)
              {
                weldShapePose = o.ObjectPose;
              }
              else if (radioButtonApplyToGlobal.Checked)
              {
                weldShapePose = o.GlobalPose;
              }
              switch (timerAction)
              {
                case TimerAction.RotateXPlus:
                  // In the local frame, each case builds a pose that holds only the step, either
                  // as a rotation or as a translation, and ObjectFrameTranslation composes it onto
                  // the shape's pose. In the object or global frame, the step is added straight to
                  // one component: a step of 2 with TranslateXPlus raises Center.X by 2.
                  if (radioButtonApplyToLocal.Checked)
                  {
                    WeldShapePose item = new WeldShapePose(new Point3D(), new Point3D((double)nudge, 0.0, 0.0));
                    KinematicsHelper.ObjectFrameTranslation(ref weldShapePose, item);
                  }
                  else
                  {
                    weldShapePose.Rotation.X += nudge;
                  }
                  break;
                case TimerAction.RotateXMinus:
                  if (radioButtonApplyToLocal.Checked)
                  {
                    WeldShapePose item2 = new WeldShapePose(new Point3D(), new Point3D(0f - nudge, 0.0, 0.0));
                    KinematicsHelper.ObjectFrameTranslation(ref weldShapePose, item2);
                  }
                  else
                  {
                    weldShapePose.Rotation.X -= nudge;
                  }
                  break;
                case TimerAction.RotateYPlus:
                  if (radioButtonApplyToLocal.Checked)
                  {
                    WeldShapePose item3 = new WeldShapePose(new Point3D(), new Point3D(0.0, (double)nudge, 0.0));
                    KinematicsHelper.ObjectFrameTranslation(ref weldShapePose, item3);
                  }
                  else
                  {
                    weldShapePose.Rotation.Y += nudge;
                  }
                  break;
                case TimerAction.RotateYMinus:
                  if (radioButtonApplyToLocal.Checked)
                  {
                    WeldShapePose item4 = new WeldShapePose(new Point3D(), new Point3D(0.0, 0f - nudge, 0.0));
                    KinematicsHelper.ObjectFrameTranslation(ref weldShapePose, item4);
                  }
                  else
                  {
                    weldShapePose.Rotation.Y -= nudge;
                  }
                  break;
                case TimerAction.RotateZPlus:
                  if (radioButtonApplyToLocal.Checked)
                  {
                    WeldShapePose item5 = new WeldShapePose(new Point3D(), new Point3D(0.0, 0.0, (double)nudge));
                    KinematicsHelper.ObjectFrameTranslation(ref weldShapePose, item5);
                  }
                  else
                  {
                    weldShapePose.Rotation.Z += nudge;
                  }
                  break;
                case TimerAction.RotateZMinus:
                  if (radioButtonApplyToLocal.Checked)
                  {
                    WeldShapePose item6 = new WeldShapePose(new Point3D(), new Point3D(0.0, 0.0, 0f - nudge));
                    KinematicsHelper.ObjectFrameTranslation(ref weldShapePose, item6);
                  }
                  else
                  {
                    weldShapePose.Rotation.Z -= nudge;
                  }
                  break;
                case TimerAction.TranslateYPlus:
                  if (radioButtonApplyToLocal.Checked)
                  {
                    WeldShapePose item7 = new WeldShapePose(new Point3D(0.0, (double)nudge, 0.0), new Point3D());
                    KinematicsHelper.ObjectFrameTranslation(ref weldShapePose, item7);
                  }
                  else
                  {
                    weldShapePose.Center.Y += nudge;
                  }
                  break;
                case TimerAction.TranslateYMinus:
                  if (radioButtonApplyToLocal.Checked)
                  {
                    WeldShapePose item8 = new WeldShapePose(new Point3D(0.0, 0f - nudge, 0.0), new Point3D());
                    KinematicsHelper.ObjectFrameTranslation(ref weldShapePose, item8);
                  }
                  else
                  {
                    weldShapePose.Center.Y -= nudge;
                  }
                  break;
                case TimerAction.TranslateXMinus:
                  if (radioButtonApplyToLocal.Checked)
                  {
                    WeldShapePose item9 = new WeldShapePose(new Point3D(0f - nudge, 0.0, 0.0), new Point3D());
                    KinematicsHelper.ObjectFrameTranslation(ref weldShapePose, item9);
                  }
                  else
                  {
                    weldShapePose.Center.X -= nudge;
                  }
                  break;
                case TimerAction.TranslateXPlus:
                  if (radioButtonApplyToLocal.Checked)
                  {
                    WeldShapePose item10 = new WeldShapePose(new Point3D((double)nudge, 0.0, 0.0), new Point3D());
                    KinematicsHelper.ObjectFrameTranslation(ref weldShapePose, item10);
                  }
                  else
                  {
                    weldShapePose.Center.X += nudge;
                  }
                  break;
                case TimerAction.TranslateZPlus:
                  if (radioButtonApplyToLocal.Checked)
                  {
                    WeldShapePose item11 = new WeldShapePose(new Point3D(0.0, 0.0, (double)nudge), new Point3D());
                    KinematicsHelper.ObjectFrameTranslation(ref weldShapePose, item11);
                  }
                  else
                  {
                    weldShapePose.Center.Z += nudge;
                  }
                  break;
                case TimerAction.TranslateZMinus:
                  if (radioButtonApplyToLocal.Checked)
                  {
                    WeldShapePose item12 = new WeldShapePose(new Point3D(0.0, 0.0, 0f - nudge), new Point3D());
                    KinematicsHelper.ObjectFrameTranslation(ref weldShapePose, item12);
                  }
                  else
                  {
                    weldShapePose.Center.Z -= nudge;
                  }
                  break;
              }
            }
          });
        }
        // DoEvents lets the status bar repaint before the offset, which may take a while, runs.
        mainForm.UpdateStatusBarStatus(Properties.Resources.UpdatingObjectsPleaseWait);
        Application.DoEvents();
        // Runs even when the text box is empty, so the current poses are reapplied to every
        // selected shape.
        OffsetSelectedWeldShapeBase();
        mainForm.UpdateStatusBarStatus(Properties.Resources.Idle);
      }
      else if (selectedObjectsArray is GroupData[])
      {
        GroupData[] array2 = (GroupData[])selectedObjectsArray;
        // Groups move only in world view, by changing their WorldViewPose, and each group is
        // written back to the job after its change.
        if (textBoxVariableNudge.Text != "" && mainForm.SelectedJob.GetWorldView())
        {
          ((IEnumerable<GroupData>)array2).ToList().ForEach(delegate (GroupData o)
          {
            switch (timerAction)
            {
              case TimerAction.RotateXMinus:
                o.WorldViewPose.Rotation.X -= nudge;
                break;
              case TimerAction.RotateXPlus:
                o.WorldViewPose.Rotation.X += nudge;
                break;
              case TimerAction.RotateYMinus:
                o.WorldViewPose.Rotation.Y -= nudge;
                break;
              case TimerAction.RotateYPlus:
                o.WorldViewPose.Rotation.Y += nudge;
                break;
              case TimerAction.RotateZPlus:
                o.WorldViewPose.Rotation.Z += nudge;
                break;
              case TimerAction.RotateZMinus:
                o.WorldViewPose.Rotation.Z -= nudge;
                break;
              case TimerAction.TranslateYPlus:
                o.WorldViewPose.Center.Y += nudge;
                break;
              case TimerAction.TranslateYMinus:
                o.WorldViewPose.Center.Y -= nudge;
                break;
              case TimerAction.TranslateXMinus:
                o.WorldViewPose.Center.X -= nudge;
                break;
              case TimerAction.TranslateXPlus:
                o.WorldViewPose.Center.X += nudge;
                break;
              case TimerAction.TranslateZPlus:
                o.WorldViewPose.Center.Z += nudge;
                break;
              case TimerAction.TranslateZMinus:
                o.WorldViewPose.Center.Z -= nudge;
                break;
            }
            mainForm.SelectedJob.UpdateSelectedGroupData(o);
          });
        }
        // The trajectory is nudged on every call for group selections, whatever the world view or
        // the text box holds. Group Ids must parse as Guids, or Guid.Parse throws.
        mainForm.SelectedJob?.Srtm.Nudge(Enumerable.ToList(Enumerable.Select(array2, (GroupData o) => Guid.Parse(o.Id))), timerAction, nudge, radioButtonApplyToLocal.Checked);
        mainForm.SelectedJob?.UpdateSimulatedPointInDataWindow();
      }
      PropertyGridData.Refresh();
    }

    /// <summary>
    /// Builds an array typed by the first selected object: WeldShapesBase[] or GroupData[]. flag
    /// records whether the previous element was a shape. [shape, shape] gives a WeldShapesBase[2],
    /// while [shape, group] returns null at index 1. Any other type, or an empty selection, also
    /// gives null.
    /// </summary>
    private object[] CastSelectedObjectsToArray()
    {
      int num = PropertyGridData.SelectedObjects.Length;
      bool flag = true;
      object[] array = null;
      for (int i = 0; i < num; i++)
      {
        object obj = PropertyGridData.SelectedObjects[i];
        if (obj is WeldShapesBase)
        {
          // Index 0 fixes the array type. Later elements only check that they match what came
          // before.
          if (i == 0)
            array = new WeldShapesBase[num];
          else if (i != 0 && !flag)
            return null;
          array[i] = (WeldShapesBase)obj;
          flag = true;
        }
        else if (obj is GroupData)
        {
          if (i == 0)
            array = new GroupData[num];
          else if (i != 0 && flag)
            return null;
          array[i] = (GroupData)obj;
          flag = false;
        }
        else
          return null;
      }
      return array;
    }

    /// <summary>
    /// Asks the job to apply the current poses of all selected shapes.
    /// </summary>
    private void OffsetSelectedWeldShapeBase()
    {
      if (PropertyGridData.SelectedObjects is WeldShapesBase[])
      {
        List<WeldShapesBase> objects = ((WeldShapesBase[])PropertyGridData.SelectedObjects).ToList();
        mainForm.SelectedJob.ApplyOffsetWeldShapes(objects);
      }
    }

    /// <summary>
    /// Spreads the selected shapes by multiplying the step by each shape's position in the
    /// selection. With a step of 5 along X+, three shapes get 0, 5 and 10 added to Center.X, so the
    /// first one stays in place. The pose edited is ObjectPose for Default and PointAndShoot jobs
    /// and GlobalPose for OnTheFly jobs.
    /// </summary>
    private void SpaceApart(TimerAction timerAction)
    {
      float space = 0f;
      float.TryParse(textBoxVariableSpace.Text, out space);
      if (PropertyGridData.SelectedObjects is WeldShapesBase[])
      {
        WeldShapesBase[] array = (WeldShapesBase[])PropertyGridData.SelectedObjects;
        int index = 0;
        ((IEnumerable<WeldShapesBase>)((IEnumerable<WeldShapesBase>)((IEnumerable<WeldShapesBase>)array).ToList()).ToList()).ForEach(delegate (WeldShapesBase o)
        {
          if (!o.Locked)
          {
            WeldShapePose weldShapePose = null;
            switch (mainForm.SelectedJob.JobType)
            {
              case JobType.Default:
              case JobType.PointAndShoot:
                weldShapePose = o.ObjectPose;
                break;
              case JobType.OnTheFly:
                weldShapePose = o.GlobalPose;
                break;
            }
            switch (timerAction)
            {
              case TimerAction.RotateXPlus:
                weldShapePose.Rotation.X = weldShapePose.Center.X + space * (float)index;
                break;
              case TimerAction.RotateYPlus:
                weldShapePose.Rotation.Y = weldShapePose.Center.Y + space * (float)index;
                break;
              case TimerAction.RotateZPlus:
                weldShapePose.Rotation.Z = weldShapePose.Center.Z + space * (float)index;
                break;
              case TimerAction.RotateXMinus:
                weldShapePose.Rotation.X = weldShapePose.Center.X - space * (float)index;
                break;
              case TimerAction.RotateYMinus:
                weldShapePose.Rotation.Y = weldShapePose.Center.Y - space * (float)index;
                break;
              case TimerAction.RotateZMinus:
                weldShapePose.Rotation.Z = weldShapePose.Center.Z - space * (float)index;
                break;
              case TimerAction.TranslateXPlus:
                weldShapePose.Center.X = weldShapePose.Center.X + space * (float)index;
                break;
              case TimerAction.TranslateYPlus:
                weldShapePose.Center.Y = weldShapePose.Center.Y + space * (float)index;
                break;
              case TimerAction.TranslateZPlus:
                weldShapePose.Center.Z = weldShapePose.Center.Z + space * (float)index;
                break;
              case TimerAction.TranslateXMinus:
                weldShapePose.Center.X = weldShapePose.Center.X - space * (float)index;
                break;
              case TimerAction.TranslateYMinus:
                weldShapePose.Center.Y = weldShapePose.Center.Y - space * (float)index;
                break;
              case TimerAction.TranslateZMinus:
                weldShapePose.Center.Z = weldShapePose.Center.Z - space * (float)index;
                break;
            }
          }
          // The index counts locked shapes too, so they keep their slots and the shapes after them
          // do not close up.
          index++;
        });
        mainForm.UpdateStatusBarStatus(Properties.Resources.UpdatingObjectsPleaseWait);
        Application.DoEvents();
        UpdateSelectedWeldShapeBase(bUpdateBlockReference: true);
        mainForm.UpdateStatusBarStatus(Properties.Resources.Idle);
        PropertyGridData.Refresh();
      }
      // Runs for any selection and needs a selected job.
      mainForm.SelectedJob.Srtm.SpaceApart(timerAction, space);
    }

    private void timerNudge_Tick(object sender, EventArgs e)
    {
      // Stopping before acting means an unchecked "continuous" box gives exactly one step per
      // press.
      if (!checkBoxNudgeContinuous.Checked)
      {
        timerNudge.Stop();
      }
      NudgeShapes(timerAction);
    }

    private void buttonUp_MouseDown(object sender, MouseEventArgs e)
    {
      // Holding the button repeats TranslateYPlus on every tick. The matching MouseUp resets the
      // action to None and stops the timer.
      timerAction = TimerAction.TranslateYPlus;
      timerNudge.Start();
    }

    private void buttonUp_MouseUp(object sender, MouseEventArgs e)
    {
      timerAction = TimerAction.None;
      timerNudge.Stop();
    }

    private void buttonDown_MouseDown(object sender, MouseEventArgs e)
    {
      timerAction = TimerAction.TranslateYMinus;
      timerNudge.Start();
    }

    private void buttonDown_MouseUp(object sender, MouseEventArgs e)
    {
      timerAction = TimerAction.None;
      timerNudge.Stop();
    }

    private void buttonLeft_MouseDown(object sender, MouseEventArgs e)
    {
      // Left and right map to X minus and X plus, and up and down map to Y plus and Y minus.
      timerAction = TimerAction.TranslateXMinus;
      timerNudge.Start();
    }

    private void buttonLeft_MouseUp(object sender, MouseEventArgs e)
    {
      timerAction = TimerAction.None;
      timerNudge.Stop();
    }

    private void buttonRight_MouseDown(object sender, MouseEventArgs e)
    {
      timerAction = TimerAction.TranslateXPlus;
      timerNudge.Start();
    }

    private void buttonRight_MouseUp(object sender, MouseEventArgs e)
    {
      timerAction = TimerAction.None;
      timerNudge.Stop();
    }

    private void buttonZMinus_MouseDown(object sender, MouseEventArgs e)
    {
      // The Z buttons nudge along Z in the same way.
      timerAction = TimerAction.TranslateZMinus;
      timerNudge.Start();
    }

    private void buttonZMinus_MouseUp(object sender, MouseEventArgs e)
    {
      timerAction = TimerAction.None;
      timerNudge.Stop();
    }

    private void buttonZPlus_MouseDown(object sender, MouseEventArgs e)
    {
      timerAction = TimerAction.TranslateZPlus;
      timerNudge.Start();
    }

    private void buttonZPlus_MouseUp(object sender, MouseEventArgs e)
    {
      timerAction = TimerAction.None;
      timerNudge.Stop();
    }

    private void buttonRotateXPlus_MouseUp(object sender, MouseEventArgs e)
    {
      timerAction = TimerAction.None;
      timerNudge.Stop();
    }

    private void buttonRotateXPlus_MouseDown(object sender, MouseEventArgs e)
    {
      // Each rotate button works the same way; NudgeShapes reads the action as a rotation step
      // about one axis.
      timerAction = TimerAction.RotateXPlus;
      timerNudge.Start();
    }

    private void buttonRotateXMinus_MouseUp(object sender, MouseEventArgs e)
    {
      timerAction = TimerAction.None;
      timerNudge.Stop();
    }

    private void buttonRotateXMinus_MouseDown(object sender, MouseEventArgs e)
    {
      timerAction = TimerAction.RotateXMinus;
      timerNudge.Start();
    }

    private void buttonRotateYPlus_MouseUp(object sender, MouseEventArgs e)
    {
      timerAction = TimerAction.None;
      timerNudge.Stop();
    }

    private void buttonRotateYPlus_MouseDown(object sender, MouseEventArgs e)
    {
      timerAction = TimerAction.RotateYPlus;
      timerNudge.Start();
    }

    private void buttonRotateYMinus_MouseUp(object sender, MouseEventArgs e)
    {
      timerAction = TimerAction.None;
      timerNudge.Stop();
    }

    private void buttonRotateYMinus_MouseDown(object sender, MouseEventArgs e)
    {
      timerAction = TimerAction.RotateYMinus;
      timerNudge.Start();
    }

    private void buttonRotateZPlus_MouseUp(object sender, MouseEventArgs e)
    {
      timerAction = TimerAction.None;
      timerNudge.Stop();
    }

    private void buttonRotateZPlus_MouseDown(object sender, MouseEventArgs e)
    {
      timerAction = TimerAction.RotateZPlus;
      timerNudge.Start();
    }

    private void buttonRotateZMinus_MouseUp(object sender, MouseEventArgs e)
    {
      timerAction = TimerAction.None;
      timerNudge.Stop();
    }

    private void buttonRotateZMinus_MouseDown(object sender, MouseEventArgs e)
    {
      timerAction = TimerAction.RotateZMinus;
      timerNudge.Start();
    }

    private void timerSpaceApart_Tick(object sender, EventArgs e)
    {
      // Every continuous tick spaces the shapes again from their new positions. With a step of 5,
      // two ticks move the third shape by 10 and then 10 again, 20 in total.
      if (!checkBoxSpaceApartContinuous.Checked)
      {
        timerSpaceApart.Stop();
      }
      SpaceApart(timerAction);
    }

    private void buttonSpaceApartXPlus_MouseDown(object sender, MouseEventArgs e)
    {
      // The space-apart buttons reuse the translate actions, but they start timerSpaceApart, which
      // calls SpaceApart instead of NudgeShapes.
      timerAction = TimerAction.TranslateXPlus;
      timerSpaceApart.Start();
    }

    private void buttonSpaceApartXPlus_MouseUp(object sender, MouseEventArgs e)
    {
      timerAction = TimerAction.None;
      timerSpaceApart.Stop();
    }

    private void buttonSpaceApartYPlus_MouseDown(object sender, MouseEventArgs e)
    {
      timerAction = TimerAction.TranslateYPlus;
      timerSpaceApart.Start();
    }

    private void buttonSpaceApartYPlus_MouseUp(object sender, MouseEventArgs e)
    {
      timerAction = TimerAction.None;
      timerSpaceApart.Stop();
    }

    private void buttonSpaceApartZPlus_MouseDown(object sender, MouseEventArgs e)
    {
      timerAction = TimerAction.TranslateZPlus;
      timerSpaceApart.Start();
    }

    private void buttonSpaceApartZPlus_MouseUp(object sender, MouseEventArgs e)
    {
      timerAction = TimerAction.None;
      timerSpaceApart.Stop();
    }

    private void buttonSpaceApartXMinus_MouseDown(object sender, MouseEventArgs e)
    {
      timerAction = TimerAction.TranslateXMinus;
      timerSpaceApart.Start();
    }

    private void buttonSpaceApartXMinus_MouseUp(object sender, MouseEventArgs e)
    {
      timerAction = TimerAction.None;
      timerSpaceApart.Stop();
    }

    private void buttonSpaceApartYMinus_MouseDown(object sender, MouseEventArgs e)
    {
      timerAction = TimerAction.TranslateYMinus;
      timerSpaceApart.Start();
    }

    private void buttonSpaceApartYMinus_MouseUp(object sender, MouseEventArgs e)
    {
      timerAction = TimerAction.None;
      timerSpaceApart.Stop();
    }

    private void buttonSpaceApartZMinus_MouseDown(object sender, MouseEventArgs e)
    {
      timerAction = TimerAction.TranslateZMinus;
      timerSpaceApart.Start();
    }

    private void buttonSpaceApartZMinus_MouseUp(object sender, MouseEventArgs e)
    {
      timerAction = TimerAction.None;
      timerSpaceApart.Stop();
    }

    private void DataWindow_Load(object sender, EventArgs e)
    {
      // Finds the grid's built-in ToolStrip, empties it and adds four 24×24 buttons. If no
      // ToolStrip is found, the buttons stay null.
      PropertyGridData.SetParent(this);
      ToolStrip toolStrip = null;
      foreach (System.Windows.Forms.Control control in PropertyGridData.Controls)
      {
        if (control is ToolStrip)
        {
          toolStrip = (ToolStrip)control;
          break;
        }
      }
      if (toolStrip != null)
      {
        toolStrip.Items.Clear();
        buttonProcessingOnly = new ToolStripButton("");
        buttonProcessingOnly.ToolTipText = Properties.Resources.DataWindowProcessingOnly;
        buttonProcessingOnly.AutoSize = false;
        buttonProcessingOnly.Width = 24;
        buttonProcessingOnly.Height = 24;
        buttonProcessingOnly.Image = DaltaNix.Resources.ProcessingParameters;
        buttonProcessingOnly.Click += buttonProcessingOnly_Click;
        buttonProcessingOnly.ImageTransparentColor = Color.White;
        // Every button routes VisibleChanged to one handler that sets all four buttons visible
        // again.
        buttonProcessingOnly.VisibleChanged += ToolStripButtons_VisibleChanged;
        toolStrip.Items.Add(buttonProcessingOnly);
        buttonHelp = new ToolStripButton("");
        buttonHelp.AutoSize = false;
        buttonHelp.Width = 24;
        buttonHelp.Height = 24;
        buttonHelp.Image = DaltaNix.Resources.HelpProperty;
        buttonHelp.Click += buttonHelp_Click;
        buttonHelp.VisibleChanged += ToolStripButtons_VisibleChanged;
        buttonHelp.ImageTransparentColor = Color.White;
        toolStrip.Items.Add(buttonHelp);
        buttonOpenClose = new ToolStripButton("");
        buttonOpenClose.AutoSize = false;
        buttonOpenClose.Width = 24;
        buttonOpenClose.Height = 24;
        buttonOpenClose.Image = DaltaNix.Resources.SpaceNudgeBtn;
        buttonOpenClose.ToolTipText = Properties.Resources.OpenCloseNudgeWindow;
        buttonOpenClose.Click += buttonOpenClose_Click;
        buttonOpenClose.VisibleChanged += ToolStripButtons_VisibleChanged;
        buttonOpenClose.ImageTransparentColor = Color.White;
        toolStrip.Items.Add(buttonOpenClose);
        buttonShowJumps = new ToolStripButton("");
        buttonShowJumps.ToolTipText = Properties.Resources.ShowJumps;
        buttonShowJumps.AutoSize = false;
        buttonShowJumps.Width = 24;
        buttonShowJumps.Height = 24;
        buttonShowJumps.Image = global::DaltaNix.Resources.ShowJumps;
        buttonShowJumps.Click += buttonShowJumps_Click;
        buttonShowJumps.VisibleChanged += ToolStripButtons_VisibleChanged;
        buttonShowJumps.ImageTransparentColor = Color.White;
        toolStrip.Items.Add(buttonShowJumps);
      }
    }

    private void ToolStripButtons_VisibleChanged(object sender, EventArgs e)
    {
      // Any visibility change on any of the four buttons makes all of them visible again.
      buttonOpenClose.Visible = true;
      buttonProcessingOnly.Visible = true;
      buttonHelp.Visible = true;
      buttonShowJumps.Visible = true;
    }

    private void DataWindow_TextChanged(object sender, EventArgs e)
    {
    }

    private void checkBoxShowTriad_CheckedChanged(object sender, EventArgs e)
    {
      if (mainForm.SelectedJob != null)
      {
        // The triad is shown or hidden only when a job is selected.
        mainForm.SelectedJob.ShowTriad(checkBoxShowTriad.Checked);
      }
    }

    public void MouseUpTreeView(object sender, MouseEventArgs e)
    {
    }

    public void MouseDownTreeView(object sender, MouseEventArgs e)
    {
      // Keeps the grid selection from before the tree's click changes it.
      mouseDownSelectedObjects = PropertyGridData.SelectedObjects;
    }

    private void UpdateActionNodeName(TreeNode selectedNode)
    {
      // A node counts as an action if its text contains any WeldActionType name,
      // "StreamingDataAction" or "ActionControl".
      bool isActionNode = Enum.GetNames(typeof(WeldActionType)).Any(str => selectedNode.Text.Contains(str)) || selectedNode.Text.Contains("StreamingDataAction") || selectedNode.Text.Contains("ActionControl");
      if (isActionNode)
      {
        int number = 0;
        // Takes the first run of digits in the text and uses 0 if there is none. For
        // "ActionControl7" the number is 7, and the name becomes the entity's ActionType followed
        // by 7.
        int.TryParse(Regex.Match(selectedNode.Text, "\\d+").Value, out number);
        string nodeName = (mainForm.SelectedJob.GetEntityFromTreeNode(selectedNode.Name).EntityData as ActionControl).ActionType.ToString() + number.ToString();
        nodeName = nodeName.Replace("ScanPackAction", "StreamingDataAction");
        selectedNode.Text = nodeName;
        // The new name goes to both the tree node and the job store, keyed by the node's Name
        // parsed as a Guid.
        mainForm.SelectedJob.jobStore.SetWeldName(Guid.Parse(selectedNode.Name), nodeName);
      }
    }

    protected override void Dispose(bool disposing)
    {
      // Disposes the designer components, which include the four timers and the security
      // component.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. The grid sits in row 0 of tableLayoutPanelData and the nudge panel in row
    /// 1, which the constructor collapses. tabControlNudge is the only control given
    /// Function.Edit_Job; the others get a one-element default Function array. The nudge and
    /// space-apart timers tick every 10 ms and the height timers every 1 ms. The object-frame radio
    /// button and both "continuous" boxes start checked.
    /// </summary>
    private void InitializeComponent()
    {
      components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(DataWindow));
      PropertyGridData = new CustomPropertyGrid();
      DaltaNixSecurity1 = new DaltaNixSecurity(components);
      tableLayoutPanelData = new TableLayoutPanel();
      panelNudge = new Panel();
      tabControlNudge = new TabControl();
      tabPageNudge = new TabPage();
      tableLayoutPanel1 = new TableLayoutPanel();
      tabControl1 = new TabControl();
      tabPageTranslate = new TabPage();
      tableLayoutPanel8 = new TableLayoutPanel();
      tableLayoutPanel7 = new TableLayoutPanel();
      buttonRight = new Button();
      buttonUp = new Button();
      buttonZPlus = new Button();
      buttonZMinus = new Button();
      buttonDown = new Button();
      buttonLeft = new Button();
      tabPageRotate = new TabPage();
      tableLayoutPanel6 = new TableLayoutPanel();
      buttonRotateXPlus = new Button();
      buttonRotateZMinus = new Button();
      buttonRotateYMinus = new Button();
      buttonRotateZPlus = new Button();
      buttonRotateYPlus = new Button();
      buttonRotateXMinus = new Button();
      groupBox1 = new GroupBox();
      radioButtonApplyToObject = new RadioButton();
      radioButtonApplyToLocal = new RadioButton();
      radioButtonApplyToGlobal = new RadioButton();
      tableLayoutPanel2 = new TableLayoutPanel();
      checkBoxNudgeContinuous = new CheckBox();
      textBoxVariableNudge = new TextBox();
      checkBoxShowTriad = new CheckBox();
      tabPageSpaceApart = new TabPage();
      tableLayoutPanel3 = new TableLayoutPanel();
      tableLayoutPanel5 = new TableLayoutPanel();
      buttonSpaceApartXPlus = new Button();
      buttonSpaceApartYPlus = new Button();
      buttonSpaceApartYMinus = new Button();
      buttonSpaceApartZMinus = new Button();
      buttonSpaceApartZPlus = new Button();
      buttonSpaceApartXMinus = new Button();
      tableLayoutPanel4 = new TableLayoutPanel();
      checkBoxSpaceApartContinuous = new CheckBox();
      textBoxVariableSpace = new TextBox();
      timerNudge = new Timer(components);
      timerSpaceApart = new Timer(components);
      timerHeightIncrementing = new Timer(components);
      timerHeightDecrementing = new Timer(components);
      tableLayoutPanelData.SuspendLayout();
      panelNudge.SuspendLayout();
      tabControlNudge.SuspendLayout();
      tabPageNudge.SuspendLayout();
      tableLayoutPanel1.SuspendLayout();
      tabControl1.SuspendLayout();
      tabPageTranslate.SuspendLayout();
      tableLayoutPanel8.SuspendLayout();
      tableLayoutPanel7.SuspendLayout();
      tabPageRotate.SuspendLayout();
      tableLayoutPanel6.SuspendLayout();
      groupBox1.SuspendLayout();
      tableLayoutPanel2.SuspendLayout();
      tabPageSpaceApart.SuspendLayout();
      tableLayoutPanel3.SuspendLayout();
      tableLayoutPanel5.SuspendLayout();
      tableLayoutPanel4.SuspendLayout();
      SuspendLayout();
      // 
      // PropertyGridData
      // 
      PropertyGridData.BackColor = SystemColors.Control;
      DaltaNixSecurity1.SetCanEnable(PropertyGridData, true);
      PropertyGridData.CategoryForeColor = SystemColors.InactiveCaptionText;
      PropertyGridData.DisabledItemForeColor = Color.FromArgb(64, 64, 64);
      resources.ApplyResources(PropertyGridData, "PropertyGridData");
      DaltaNixSecurity1.SetFunctionGroup(PropertyGridData, new Function[1]);
      PropertyGridData.HelpForeColor = Color.Blue;
      PropertyGridData.Name = "PropertyGridData";
      PropertyGridData.PropertySort = PropertySort.NoSort;
      PropertyGridData.SelectedObjectsChanged += propertyGridData_SelectedObjectsChanged;
      // 
      // DaltaNixSecurity1
      // 
      DaltaNixSecurity1.SetCanEnable(DaltaNixSecurity1, true);
      DaltaNixSecurity1.SetFunctionGroup(DaltaNixSecurity1, new Function[1]);
      // 
      // tableLayoutPanelData
      // 
      tableLayoutPanelData.BackColor = Color.White;
      DaltaNixSecurity1.SetCanEnable(tableLayoutPanelData, true);
      resources.ApplyResources(tableLayoutPanelData, "tableLayoutPanelData");
      tableLayoutPanelData.Controls.Add(PropertyGridData, 0, 0);
      tableLayoutPanelData.Controls.Add(panelNudge, 0, 1);
      DaltaNixSecurity1.SetFunctionGroup(tableLayoutPanelData, new Function[1]);
      tableLayoutPanelData.Name = "tableLayoutPanelData";
      // 
      // panelNudge
      // 
      panelNudge.BackColor = Color.White;
      panelNudge.BorderStyle = BorderStyle.FixedSingle;
      DaltaNixSecurity1.SetCanEnable(panelNudge, true);
      panelNudge.Controls.Add(tabControlNudge);
      resources.ApplyResources(panelNudge, "panelNudge");
      DaltaNixSecurity1.SetFunctionGroup(panelNudge, new Function[1]);
      panelNudge.Name = "panelNudge";
      // 
      // tabControlNudge
      // 
      resources.ApplyResources(tabControlNudge, "tabControlNudge");
      DaltaNixSecurity1.SetCanEnable(tabControlNudge, true);
      tabControlNudge.Controls.Add(tabPageNudge);
      tabControlNudge.Controls.Add(tabPageSpaceApart);
      DaltaNixSecurity1.SetFunctionGroup(tabControlNudge, new Function[] { Function.Edit_Job });
      tabControlNudge.Name = "tabControlNudge";
      tabControlNudge.SelectedIndex = 0;
      // 
      // tabPageNudge
      // 
      DaltaNixSecurity1.SetCanEnable(tabPageNudge, true);
      tabPageNudge.Controls.Add(tableLayoutPanel1);
      DaltaNixSecurity1.SetFunctionGroup(tabPageNudge, new Function[1]);
      resources.ApplyResources(tabPageNudge, "tabPageNudge");
      tabPageNudge.Name = "tabPageNudge";
      tabPageNudge.UseVisualStyleBackColor = true;
      // 
      // tableLayoutPanel1
      // 
      DaltaNixSecurity1.SetCanEnable(tableLayoutPanel1, true);
      resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
      tableLayoutPanel1.Controls.Add(tabControl1, 0, 0);
      tableLayoutPanel1.Controls.Add(groupBox1, 0, 1);
      tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 3);
      tableLayoutPanel1.Controls.Add(checkBoxShowTriad, 0, 2);
      DaltaNixSecurity1.SetFunctionGroup(tableLayoutPanel1, new Function[1]);
      tableLayoutPanel1.Name = "tableLayoutPanel1";
      // 
      // tabControl1
      // 
      resources.ApplyResources(tabControl1, "tabControl1");
      DaltaNixSecurity1.SetCanEnable(tabControl1, true);
      tabControl1.Controls.Add(tabPageTranslate);
      tabControl1.Controls.Add(tabPageRotate);
      DaltaNixSecurity1.SetFunctionGroup(tabControl1, new Function[1]);
      tabControl1.Name = "tabControl1";
      tabControl1.SelectedIndex = 0;
      // 
      // tabPageTranslate
      // 
      tabPageTranslate.BackColor = Color.White;
      DaltaNixSecurity1.SetCanEnable(tabPageTranslate, true);
      tabPageTranslate.Controls.Add(tableLayoutPanel8);
      DaltaNixSecurity1.SetFunctionGroup(tabPageTranslate, new Function[1]);
      resources.ApplyResources(tabPageTranslate, "tabPageTranslate");
      tabPageTranslate.Name = "tabPageTranslate";
      // 
      // tableLayoutPanel8
      // 
      DaltaNixSecurity1.SetCanEnable(tableLayoutPanel8, true);
      resources.ApplyResources(tableLayoutPanel8, "tableLayoutPanel8");
      tableLayoutPanel8.Controls.Add(tableLayoutPanel7, 0, 0);
      DaltaNixSecurity1.SetFunctionGroup(tableLayoutPanel8, new Function[1]);
      tableLayoutPanel8.Name = "tableLayoutPanel8";
      // 
      // tableLayoutPanel7
      // 
      DaltaNixSecurity1.SetCanEnable(tableLayoutPanel7, true);
      resources.ApplyResources(tableLayoutPanel7, "tableLayoutPanel7");
      tableLayoutPanel7.Controls.Add(buttonRight, 0, 0);
      tableLayoutPanel7.Controls.Add(buttonUp, 1, 0);
      tableLayoutPanel7.Controls.Add(buttonZPlus, 2, 0);
      tableLayoutPanel7.Controls.Add(buttonZMinus, 2, 1);
      tableLayoutPanel7.Controls.Add(buttonDown, 1, 1);
      tableLayoutPanel7.Controls.Add(buttonLeft, 0, 1);
      DaltaNixSecurity1.SetFunctionGroup(tableLayoutPanel7, new Function[1]);
      tableLayoutPanel7.Name = "tableLayoutPanel7";
      // 
      // buttonRight
      // 
      buttonRight.BackColor = Color.Gold;
      DaltaNixSecurity1.SetCanEnable(buttonRight, true);
      resources.ApplyResources(buttonRight, "buttonRight");
      DaltaNixSecurity1.SetFunctionGroup(buttonRight, new Function[1]);
      buttonRight.Name = "buttonRight";
      buttonRight.UseVisualStyleBackColor = false;
      buttonRight.MouseDown += buttonRight_MouseDown;
      buttonRight.MouseUp += buttonRight_MouseUp;
      // 
      // buttonUp
      // 
      buttonUp.BackColor = Color.Gold;
      DaltaNixSecurity1.SetCanEnable(buttonUp, true);
      resources.ApplyResources(buttonUp, "buttonUp");
      DaltaNixSecurity1.SetFunctionGroup(buttonUp, new Function[1]);
      buttonUp.Name = "buttonUp";
      buttonUp.UseVisualStyleBackColor = false;
      buttonUp.MouseDown += buttonUp_MouseDown;
      buttonUp.MouseUp += buttonUp_MouseUp;
      // 
      // buttonZPlus
      // 
      buttonZPlus.BackColor = Color.Gold;
      DaltaNixSecurity1.SetCanEnable(buttonZPlus, true);
      resources.ApplyResources(buttonZPlus, "buttonZPlus");
      DaltaNixSecurity1.SetFunctionGroup(buttonZPlus, new Function[1]);
      buttonZPlus.Name = "buttonZPlus";
      buttonZPlus.UseVisualStyleBackColor = false;
      buttonZPlus.MouseDown += buttonZPlus_MouseDown;
      buttonZPlus.MouseUp += buttonZPlus_MouseUp;
      // 
      // buttonZMinus
      // 
      buttonZMinus.BackColor = Color.Gold;
      DaltaNixSecurity1.SetCanEnable(buttonZMinus, true);
      resources.ApplyResources(buttonZMinus, "buttonZMinus");
      DaltaNixSecurity1.SetFunctionGroup(buttonZMinus, new Function[1]);
      buttonZMinus.Name = "buttonZMinus";
      buttonZMinus.UseVisualStyleBackColor = false;
      buttonZMinus.MouseDown += buttonZMinus_MouseDown;
      buttonZMinus.MouseUp += buttonZMinus_MouseUp;
      // 
      // buttonDown
      // 
      buttonDown.BackColor = Color.Gold;
      DaltaNixSecurity1.SetCanEnable(buttonDown, true);
      resources.ApplyResources(buttonDown, "buttonDown");
      DaltaNixSecurity1.SetFunctionGroup(buttonDown, new Function[1]);
      buttonDown.Name = "buttonDown";
      buttonDown.UseVisualStyleBackColor = false;
      buttonDown.MouseDown += buttonDown_MouseDown;
      buttonDown.MouseUp += buttonDown_MouseUp;
      // 
      // buttonLeft
      // 
      buttonLeft.BackColor = Color.Gold;
      DaltaNixSecurity1.SetCanEnable(buttonLeft, true);
      resources.ApplyResources(buttonLeft, "buttonLeft");
      DaltaNixSecurity1.SetFunctionGroup(buttonLeft, new Function[1]);
      buttonLeft.Name = "buttonLeft";
      buttonLeft.UseVisualStyleBackColor = false;
      buttonLeft.MouseDown += buttonLeft_MouseDown;
      buttonLeft.MouseUp += buttonLeft_MouseUp;
      // 
      // tabPageRotate
      // 
      tabPageRotate.BackColor = Color.White;
      DaltaNixSecurity1.SetCanEnable(tabPageRotate, true);
      tabPageRotate.Controls.Add(tableLayoutPanel6);
      DaltaNixSecurity1.SetFunctionGroup(tabPageRotate, new Function[1]);
      resources.ApplyResources(tabPageRotate, "tabPageRotate");
      tabPageRotate.Name = "tabPageRotate";
      // 
      // tableLayoutPanel6
      // 
      DaltaNixSecurity1.SetCanEnable(tableLayoutPanel6, true);
      resources.ApplyResources(tableLayoutPanel6, "tableLayoutPanel6");
      tableLayoutPanel6.Controls.Add(buttonRotateXPlus, 0, 0);
      tableLayoutPanel6.Controls.Add(buttonRotateZMinus, 2, 1);
      tableLayoutPanel6.Controls.Add(buttonRotateYMinus, 1, 1);
      tableLayoutPanel6.Controls.Add(buttonRotateZPlus, 2, 0);
      tableLayoutPanel6.Controls.Add(buttonRotateYPlus, 1, 0);
      tableLayoutPanel6.Controls.Add(buttonRotateXMinus, 0, 1);
      DaltaNixSecurity1.SetFunctionGroup(tableLayoutPanel6, new Function[1]);
      tableLayoutPanel6.Name = "tableLayoutPanel6";
      // 
      // buttonRotateXPlus
      // 
      buttonRotateXPlus.BackColor = Color.Gold;
      DaltaNixSecurity1.SetCanEnable(buttonRotateXPlus, true);
      resources.ApplyResources(buttonRotateXPlus, "buttonRotateXPlus");
      DaltaNixSecurity1.SetFunctionGroup(buttonRotateXPlus, new Function[1]);
      buttonRotateXPlus.Name = "buttonRotateXPlus";
      buttonRotateXPlus.UseVisualStyleBackColor = false;
      buttonRotateXPlus.MouseDown += buttonRotateXPlus_MouseDown;
      buttonRotateXPlus.MouseUp += buttonRotateXPlus_MouseUp;
      // 
      // buttonRotateZMinus
      // 
      buttonRotateZMinus.BackColor = Color.Gold;
      DaltaNixSecurity1.SetCanEnable(buttonRotateZMinus, true);
      resources.ApplyResources(buttonRotateZMinus, "buttonRotateZMinus");
      DaltaNixSecurity1.SetFunctionGroup(buttonRotateZMinus, new Function[1]);
      buttonRotateZMinus.Name = "buttonRotateZMinus";
      buttonRotateZMinus.UseVisualStyleBackColor = false;
      buttonRotateZMinus.MouseDown += buttonRotateZMinus_MouseDown;
      buttonRotateZMinus.MouseUp += buttonRotateZMinus_MouseUp;
      // 
      // buttonRotateYMinus
      // 
      buttonRotateYMinus.BackColor = Color.Gold;
      DaltaNixSecurity1.SetCanEnable(buttonRotateYMinus, true);
      resources.ApplyResources(buttonRotateYMinus, "buttonRotateYMinus");
      DaltaNixSecurity1.SetFunctionGroup(buttonRotateYMinus, new Function[1]);
      buttonRotateYMinus.Name = "buttonRotateYMinus";
      buttonRotateYMinus.UseVisualStyleBackColor = false;
      buttonRotateYMinus.MouseDown += buttonRotateYMinus_MouseDown;
      buttonRotateYMinus.MouseUp += buttonRotateYMinus_MouseUp;
      // 
      // buttonRotateZPlus
      // 
      buttonRotateZPlus.BackColor = Color.Gold;
      DaltaNixSecurity1.SetCanEnable(buttonRotateZPlus, true);
      resources.ApplyResources(buttonRotateZPlus, "buttonRotateZPlus");
      DaltaNixSecurity1.SetFunctionGroup(buttonRotateZPlus, new Function[1]);
      buttonRotateZPlus.Name = "buttonRotateZPlus";
      buttonRotateZPlus.UseVisualStyleBackColor = false;
      buttonRotateZPlus.MouseDown += buttonRotateZPlus_MouseDown;
      buttonRotateZPlus.MouseUp += buttonRotateZPlus_MouseUp;
      // 
      // buttonRotateYPlus
      // 
      buttonRotateYPlus.BackColor = Color.Gold;
      DaltaNixSecurity1.SetCanEnable(buttonRotateYPlus, true);
      resources.ApplyResources(buttonRotateYPlus, "buttonRotateYPlus");
      DaltaNixSecurity1.SetFunctionGroup(buttonRotateYPlus, new Function[1]);
      buttonRotateYPlus.Name = "buttonRotateYPlus";
      buttonRotateYPlus.UseVisualStyleBackColor = false;
      buttonRotateYPlus.MouseDown += buttonRotateYPlus_MouseDown;
      buttonRotateYPlus.MouseUp += buttonRotateYPlus_MouseUp;
      // 
      // buttonRotateXMinus
      // 
      buttonRotateXMinus.BackColor = Color.Gold;
      DaltaNixSecurity1.SetCanEnable(buttonRotateXMinus, true);
      resources.ApplyResources(buttonRotateXMinus, "buttonRotateXMinus");
      DaltaNixSecurity1.SetFunctionGroup(buttonRotateXMinus, new Function[1]);
      buttonRotateXMinus.Name = "buttonRotateXMinus";
      buttonRotateXMinus.UseVisualStyleBackColor = false;
      buttonRotateXMinus.MouseDown += buttonRotateXMinus_MouseDown;
      buttonRotateXMinus.MouseUp += buttonRotateXMinus_MouseUp;
      // 
      // groupBox1
      // 
      DaltaNixSecurity1.SetCanEnable(groupBox1, true);
      groupBox1.Controls.Add(radioButtonApplyToObject);
      groupBox1.Controls.Add(radioButtonApplyToLocal);
      groupBox1.Controls.Add(radioButtonApplyToGlobal);
      resources.ApplyResources(groupBox1, "groupBox1");
      groupBox1.FlatStyle = FlatStyle.Flat;
      DaltaNixSecurity1.SetFunctionGroup(groupBox1, new Function[1]);
      groupBox1.Name = "groupBox1";
      groupBox1.TabStop = false;
      // 
      // radioButtonApplyToObject
      // 
      resources.ApplyResources(radioButtonApplyToObject, "radioButtonApplyToObject");
      DaltaNixSecurity1.SetCanEnable(radioButtonApplyToObject, true);
      radioButtonApplyToObject.Checked = true;
      DaltaNixSecurity1.SetFunctionGroup(radioButtonApplyToObject, new Function[1]);
      radioButtonApplyToObject.Name = "radioButtonApplyToObject";
      radioButtonApplyToObject.TabStop = true;
      radioButtonApplyToObject.UseVisualStyleBackColor = true;
      // 
      // radioButtonApplyToLocal
      // 
      resources.ApplyResources(radioButtonApplyToLocal, "radioButtonApplyToLocal");
      DaltaNixSecurity1.SetCanEnable(radioButtonApplyToLocal, true);
      DaltaNixSecurity1.SetFunctionGroup(radioButtonApplyToLocal, new Function[1]);
      radioButtonApplyToLocal.Name = "radioButtonApplyToLocal";
      radioButtonApplyToLocal.UseVisualStyleBackColor = true;
      // 
      // radioButtonApplyToGlobal
      // 
      resources.ApplyResources(radioButtonApplyToGlobal, "radioButtonApplyToGlobal");
      DaltaNixSecurity1.SetCanEnable(radioButtonApplyToGlobal, true);
      DaltaNixSecurity1.SetFunctionGroup(radioButtonApplyToGlobal, new Function[1]);
      radioButtonApplyToGlobal.Name = "radioButtonApplyToGlobal";
      radioButtonApplyToGlobal.UseVisualStyleBackColor = true;
      // 
      // tableLayoutPanel2
      // 
      DaltaNixSecurity1.SetCanEnable(tableLayoutPanel2, true);
      resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
      tableLayoutPanel2.Controls.Add(checkBoxNudgeContinuous, 0, 0);
      tableLayoutPanel2.Controls.Add(textBoxVariableNudge, 1, 0);
      DaltaNixSecurity1.SetFunctionGroup(tableLayoutPanel2, new Function[1]);
      tableLayoutPanel2.Name = "tableLayoutPanel2";
      // 
      // checkBoxNudgeContinuous
      // 
      resources.ApplyResources(checkBoxNudgeContinuous, "checkBoxNudgeContinuous");
      checkBoxNudgeContinuous.BackColor = Color.MistyRose;
      DaltaNixSecurity1.SetCanEnable(checkBoxNudgeContinuous, true);
      checkBoxNudgeContinuous.Checked = true;
      checkBoxNudgeContinuous.CheckState = CheckState.Checked;
      checkBoxNudgeContinuous.FlatAppearance.CheckedBackColor = Color.Gold;
      DaltaNixSecurity1.SetFunctionGroup(checkBoxNudgeContinuous, new Function[1]);
      checkBoxNudgeContinuous.Name = "checkBoxNudgeContinuous";
      checkBoxNudgeContinuous.UseVisualStyleBackColor = false;
      // 
      // textBoxVariableNudge
      // 
      DaltaNixSecurity1.SetCanEnable(textBoxVariableNudge, true);
      resources.ApplyResources(textBoxVariableNudge, "textBoxVariableNudge");
      DaltaNixSecurity1.SetFunctionGroup(textBoxVariableNudge, new Function[1]);
      textBoxVariableNudge.Name = "textBoxVariableNudge";
      // 
      // checkBoxShowTriad
      // 
      resources.ApplyResources(checkBoxShowTriad, "checkBoxShowTriad");
      checkBoxShowTriad.BackColor = Color.White;
      DaltaNixSecurity1.SetCanEnable(checkBoxShowTriad, true);
      checkBoxShowTriad.FlatAppearance.CheckedBackColor = Color.Gold;
      DaltaNixSecurity1.SetFunctionGroup(checkBoxShowTriad, new Function[1]);
      checkBoxShowTriad.Name = "checkBoxShowTriad";
      checkBoxShowTriad.UseVisualStyleBackColor = false;
      checkBoxShowTriad.CheckedChanged += checkBoxShowTriad_CheckedChanged;
      // 
      // tabPageSpaceApart
      // 
      DaltaNixSecurity1.SetCanEnable(tabPageSpaceApart, true);
      tabPageSpaceApart.Controls.Add(tableLayoutPanel3);
      DaltaNixSecurity1.SetFunctionGroup(tabPageSpaceApart, new Function[1]);
      resources.ApplyResources(tabPageSpaceApart, "tabPageSpaceApart");
      tabPageSpaceApart.Name = "tabPageSpaceApart";
      tabPageSpaceApart.UseVisualStyleBackColor = true;
      // 
      // tableLayoutPanel3
      // 
      DaltaNixSecurity1.SetCanEnable(tableLayoutPanel3, true);
      resources.ApplyResources(tableLayoutPanel3, "tableLayoutPanel3");
      tableLayoutPanel3.Controls.Add(tableLayoutPanel5, 0, 0);
      tableLayoutPanel3.Controls.Add(tableLayoutPanel4, 0, 1);
      DaltaNixSecurity1.SetFunctionGroup(tableLayoutPanel3, new Function[1]);
      tableLayoutPanel3.Name = "tableLayoutPanel3";
      // 
      // tableLayoutPanel5
      // 
      DaltaNixSecurity1.SetCanEnable(tableLayoutPanel5, true);
      resources.ApplyResources(tableLayoutPanel5, "tableLayoutPanel5");
      tableLayoutPanel5.Controls.Add(buttonSpaceApartXPlus, 0, 0);
      tableLayoutPanel5.Controls.Add(buttonSpaceApartYPlus, 1, 0);
      tableLayoutPanel5.Controls.Add(buttonSpaceApartYMinus, 1, 1);
      tableLayoutPanel5.Controls.Add(buttonSpaceApartZMinus, 2, 1);
      tableLayoutPanel5.Controls.Add(buttonSpaceApartZPlus, 3, 0);
      tableLayoutPanel5.Controls.Add(buttonSpaceApartXMinus, 0, 1);
      DaltaNixSecurity1.SetFunctionGroup(tableLayoutPanel5, new Function[1]);
      tableLayoutPanel5.Name = "tableLayoutPanel5";
      // 
      // buttonSpaceApartXPlus
      // 
      buttonSpaceApartXPlus.BackColor = Color.Gold;
      DaltaNixSecurity1.SetCanEnable(buttonSpaceApartXPlus, true);
      resources.ApplyResources(buttonSpaceApartXPlus, "buttonSpaceApartXPlus");
      DaltaNixSecurity1.SetFunctionGroup(buttonSpaceApartXPlus, new Function[1]);
      buttonSpaceApartXPlus.Name = "buttonSpaceApartXPlus";
      buttonSpaceApartXPlus.UseVisualStyleBackColor = false;
      buttonSpaceApartXPlus.MouseDown += buttonSpaceApartXPlus_MouseDown;
      buttonSpaceApartXPlus.MouseUp += buttonSpaceApartXPlus_MouseUp;
      // 
      // buttonSpaceApartYPlus
      // 
      buttonSpaceApartYPlus.BackColor = Color.Gold;
      DaltaNixSecurity1.SetCanEnable(buttonSpaceApartYPlus, true);
      resources.ApplyResources(buttonSpaceApartYPlus, "buttonSpaceApartYPlus");
      DaltaNixSecurity1.SetFunctionGroup(buttonSpaceApartYPlus, new Function[1]);
      buttonSpaceApartYPlus.Name = "buttonSpaceApartYPlus";
      buttonSpaceApartYPlus.UseVisualStyleBackColor = false;
      buttonSpaceApartYPlus.MouseDown += buttonSpaceApartYPlus_MouseDown;
      buttonSpaceApartYPlus.MouseUp += buttonSpaceApartYPlus_MouseUp;
      // 
      // buttonSpaceApartYMinus
      // 
      buttonSpaceApartYMinus.BackColor = Color.Gold;
      DaltaNixSecurity1.SetCanEnable(buttonSpaceApartYMinus, true);
      resources.ApplyResources(buttonSpaceApartYMinus, "buttonSpaceApartYMinus");
      DaltaNixSecurity1.SetFunctionGroup(buttonSpaceApartYMinus, new Function[1]);
      buttonSpaceApartYMinus.Name = "buttonSpaceApartYMinus";
      buttonSpaceApartYMinus.UseVisualStyleBackColor = false;
      buttonSpaceApartYMinus.MouseDown += buttonSpaceApartYMinus_MouseDown;
      buttonSpaceApartYMinus.MouseUp += buttonSpaceApartYMinus_MouseUp;
      // 
      // buttonSpaceApartZMinus
      // 
      buttonSpaceApartZMinus.BackColor = Color.Gold;
      DaltaNixSecurity1.SetCanEnable(buttonSpaceApartZMinus, true);
      resources.ApplyResources(buttonSpaceApartZMinus, "buttonSpaceApartZMinus");
      DaltaNixSecurity1.SetFunctionGroup(buttonSpaceApartZMinus, new Function[1]);
      buttonSpaceApartZMinus.Name = "buttonSpaceApartZMinus";
      buttonSpaceApartZMinus.UseVisualStyleBackColor = false;
      buttonSpaceApartZMinus.MouseDown += buttonSpaceApartZMinus_MouseDown;
      buttonSpaceApartZMinus.MouseUp += buttonSpaceApartZMinus_MouseUp;
      // 
      // buttonSpaceApartZPlus
      // 
      buttonSpaceApartZPlus.BackColor = Color.Gold;
      DaltaNixSecurity1.SetCanEnable(buttonSpaceApartZPlus, true);
      resources.ApplyResources(buttonSpaceApartZPlus, "buttonSpaceApartZPlus");
      DaltaNixSecurity1.SetFunctionGroup(buttonSpaceApartZPlus, new Function[1]);
      buttonSpaceApartZPlus.Name = "buttonSpaceApartZPlus";
      buttonSpaceApartZPlus.UseVisualStyleBackColor = false;
      buttonSpaceApartZPlus.MouseDown += buttonSpaceApartZPlus_MouseDown;
      buttonSpaceApartZPlus.MouseUp += buttonSpaceApartZPlus_MouseUp;
      // 
      // buttonSpaceApartXMinus
      // 
      buttonSpaceApartXMinus.BackColor = Color.Gold;
      DaltaNixSecurity1.SetCanEnable(buttonSpaceApartXMinus, true);
      resources.ApplyResources(buttonSpaceApartXMinus, "buttonSpaceApartXMinus");
      DaltaNixSecurity1.SetFunctionGroup(buttonSpaceApartXMinus, new Function[1]);
      buttonSpaceApartXMinus.Name = "buttonSpaceApartXMinus";
      buttonSpaceApartXMinus.UseVisualStyleBackColor = false;
      buttonSpaceApartXMinus.MouseDown += buttonSpaceApartXMinus_MouseDown;
      buttonSpaceApartXMinus.MouseUp += buttonSpaceApartXMinus_MouseUp;
      // 
      // tableLayoutPanel4
      // 
      DaltaNixSecurity1.SetCanEnable(tableLayoutPanel4, true);
      resources.ApplyResources(tableLayoutPanel4, "tableLayoutPanel4");
      tableLayoutPanel4.Controls.Add(checkBoxSpaceApartContinuous, 0, 0);
      tableLayoutPanel4.Controls.Add(textBoxVariableSpace, 1, 0);
      DaltaNixSecurity1.SetFunctionGroup(tableLayoutPanel4, new Function[1]);
      tableLayoutPanel4.Name = "tableLayoutPanel4";
      // 
      // checkBoxSpaceApartContinuous
      // 
      resources.ApplyResources(checkBoxSpaceApartContinuous, "checkBoxSpaceApartContinuous");
      checkBoxSpaceApartContinuous.BackColor = Color.MistyRose;
      DaltaNixSecurity1.SetCanEnable(checkBoxSpaceApartContinuous, true);
      checkBoxSpaceApartContinuous.Checked = true;
      checkBoxSpaceApartContinuous.CheckState = CheckState.Checked;
      checkBoxSpaceApartContinuous.FlatAppearance.CheckedBackColor = Color.Gold;
      DaltaNixSecurity1.SetFunctionGroup(checkBoxSpaceApartContinuous, new Function[1]);
      checkBoxSpaceApartContinuous.Name = "checkBoxSpaceApartContinuous";
      checkBoxSpaceApartContinuous.UseVisualStyleBackColor = false;
      // 
      // textBoxVariableSpace
      // 
      DaltaNixSecurity1.SetCanEnable(textBoxVariableSpace, true);
      resources.ApplyResources(textBoxVariableSpace, "textBoxVariableSpace");
      DaltaNixSecurity1.SetFunctionGroup(textBoxVariableSpace, new Function[1]);
      textBoxVariableSpace.Name = "textBoxVariableSpace";
      // 
      // timerNudge
      // 
      DaltaNixSecurity1.SetCanEnable(timerNudge, true);
      DaltaNixSecurity1.SetFunctionGroup(timerNudge, new Function[1]);
      timerNudge.Interval = 10;
      timerNudge.Tick += timerNudge_Tick;
      // 
      // timerSpaceApart
      // 
      DaltaNixSecurity1.SetCanEnable(timerSpaceApart, true);
      DaltaNixSecurity1.SetFunctionGroup(timerSpaceApart, new Function[1]);
      timerSpaceApart.Interval = 10;
      timerSpaceApart.Tick += timerSpaceApart_Tick;
      // 
      // timerHeightIncrementing
      // 
      DaltaNixSecurity1.SetCanEnable(timerHeightIncrementing, true);
      DaltaNixSecurity1.SetFunctionGroup(timerHeightIncrementing, new Function[1]);
      timerHeightIncrementing.Interval = 1;
      timerHeightIncrementing.Tick += timerHeightIncrementing_Tick;
      // 
      // timerHeightDecrementing
      // 
      DaltaNixSecurity1.SetCanEnable(timerHeightDecrementing, true);
      DaltaNixSecurity1.SetFunctionGroup(timerHeightDecrementing, new Function[1]);
      timerHeightDecrementing.Interval = 1;
      timerHeightDecrementing.Tick += timerHeightDecrementing_Tick;
      // 
      // DataWindow
      // 
      resources.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.Font;
      BackColor = Color.White;
      DaltaNixSecurity1.SetCanEnable(this, true);
      Controls.Add(tableLayoutPanelData);
      DockAreas = DockAreas.Float | DockAreas.DockLeft | DockAreas.DockRight | DockAreas.DockTop | DockAreas.DockBottom | DockAreas.Document;
      DaltaNixSecurity1.SetFunctionGroup(this, new Function[1]);
      Name = "DataWindow";
      Load += DataWindow_Load;
      TextChanged += DataWindow_TextChanged;
      tableLayoutPanelData.ResumeLayout(false);
      panelNudge.ResumeLayout(false);
      tabControlNudge.ResumeLayout(false);
      tabPageNudge.ResumeLayout(false);
      tableLayoutPanel1.ResumeLayout(false);
      tableLayoutPanel1.PerformLayout();
      tabControl1.ResumeLayout(false);
      tabPageTranslate.ResumeLayout(false);
      tableLayoutPanel8.ResumeLayout(false);
      tableLayoutPanel7.ResumeLayout(false);
      tabPageRotate.ResumeLayout(false);
      tableLayoutPanel6.ResumeLayout(false);
      groupBox1.ResumeLayout(false);
      groupBox1.PerformLayout();
      tableLayoutPanel2.ResumeLayout(false);
      tableLayoutPanel2.PerformLayout();
      tabPageSpaceApart.ResumeLayout(false);
      tableLayoutPanel3.ResumeLayout(false);
      tableLayoutPanel5.ResumeLayout(false);
      tableLayoutPanel4.ResumeLayout(false);
      tableLayoutPanel4.PerformLayout();
      ResumeLayout(false);
    }
  }
}
