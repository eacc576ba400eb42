/*
 * Lets the user browse and edit the global weld parameter sets held in
 * Helpers.Globals.WeldParameters. A tree shows one child node per entry under a single root, each
 * node's Tag holding that entry's WeldingData, and the property grid edits whichever node is
 * selected. Adding, removing and renaming change the tree and the global collection together,
 * keyed by weld name. Grid edits are validated through the main form. Copy and paste pass through
 * the main form's copiedWeldingData, and the OK button writes the whole collection to
 * WeldParameters.xml.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DaltaNix
{
    public partial class WeldParametersWindow : Form
    {
        /// <summary>
        /// Supplies the configuration, the protected entry names, validation and the shared copy
        /// buffer.
        /// </summary>
        private MainForm m_mainForm;
        /// <summary>
        /// Read once at construction. It gates Add and Remove, label editing, and whether the grid
        /// edits the node's own object.
        /// </summary>
        private bool isFunctionAvailableChangeProcessingParameters;

        public WeldParametersWindow(MainForm mainForm)
        {
            Helpers.Localization.ResourceLib.RegisterLocalizableForm(this);
            m_mainForm = mainForm;
            isFunctionAvailableChangeProcessingParameters = Security.DaltaNixSecurity.IsFunctionAuthorized(Security.Function.Change_Processing_Parameters);
            InitializeComponent();

            buttonRemove.Enabled = isFunctionAvailableChangeProcessingParameters;
            buttonAdd.Enabled = isFunctionAvailableChangeProcessingParameters;

            // Nodes[0] is the root that InitializeComponent loads from resources, so this must run
            // after it. Each Tag is the collection's own object, so grid edits change the global
            // entry directly.
            Helpers.Globals.WeldParameters.Keys.ToList().ForEach(weldName =>
            {
                TreeNode node = new TreeNode(weldName);
                node.Tag = Helpers.Globals.WeldParameters[weldName];
                treeViewWeldParameters.Nodes[0].Nodes.Add(node);
            });
            treeViewWeldParameters.ExpandAll();

            // Applies the configured language once every control exists.
            Helpers.Localization.ResourceLib.UpdateCulture(new CultureInfo(m_mainForm.DaltaNixConfig.Settings.Language), this);
        }

        /// <summary>
        /// The new WeldingData's default WeldName serves as both the collection key and the node
        /// text.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            Helpers.WeldingData weldingData = new Helpers.WeldingData();
            Helpers.Globals.WeldParameters.Add(weldingData.WeldName, weldingData);

            TreeNode node = new TreeNode(weldingData.WeldName);
            node.Tag = weldingData;
            treeViewWeldParameters.Nodes[0].Nodes.Add(node);
            treeViewWeldParameters.ExpandAll();
            // Selecting the node raises AfterSelect. The grid is also set explicitly below.
            treeViewWeldParameters.SelectedNode = node;

            propertyGridWeldParameteres.SelectedObject = weldingData;
            propertyGridWeldParameteres.ExpandAllGridItems();
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            // The root, fast-mode and default entries can never be removed. They are matched by
            // node text against the main form's strings.
            if (treeViewWeldParameters.SelectedNode == null
                || treeViewWeldParameters.SelectedNode == treeViewWeldParameters.Nodes[0]
                || treeViewWeldParameters.SelectedNode.Text == m_mainForm.FastModeString
                || treeViewWeldParameters.SelectedNode.Text == m_mainForm.DefaultString)
            {
                return;
            }

            // Removal is by node text, which AfterLabelEdit keeps equal to the collection key.
            string weldName = treeViewWeldParameters.SelectedNode.Text;
            Helpers.Globals.WeldParameters.Remove(weldName);
            treeViewWeldParameters.Nodes[0].Nodes.Remove(treeViewWeldParameters.SelectedNode);
            // Reselecting the root leaves no weld entry selected after the removal.
            treeViewWeldParameters.SelectedNode = treeViewWeldParameters.Nodes[0];
        }

        private void treeViewWeldParameters_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Skips the event when there is no selection or the node has no Tag.
            if (treeViewWeldParameters?.SelectedNode?.Tag != null)
            {
                // Without permission, the grid gets the tag's Clone() result passed through
                // MakeItemReadOnlyIfApplicable, so grid edits do not reach the tag object.
                propertyGridWeldParameteres.SelectedObject = isFunctionAvailableChangeProcessingParameters
                    ? treeViewWeldParameters.SelectedNode.Tag
                    : Helpers.Extensions.MakeItemReadOnlyIfApplicable<object>((treeViewWeldParameters.SelectedNode.Tag as Helpers.WeldingData).Clone(), false);
                propertyGridWeldParameteres.ExpandAllGridItems();
            }
        }

        private void treeViewWeldParameters_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            Helpers.WeldingData weldingData = (Helpers.WeldingData)treeViewWeldParameters.SelectedNode.Tag;
            // WinForms gives a null Label when the edit is cancelled or the text is unchanged, so
            // nothing is renamed then. Otherwise the object is renamed first, and then its
            // collection entry is moved from the old key to the new one.
            if (e.Label != null && weldingData != null)
            {
                string oldName = weldingData.WeldName;
                weldingData.WeldName = e.Label;
                Helpers.HelperMethods.UpdateKey<string, Helpers.WeldingData>(Helpers.Globals.WeldParameters, oldName, e.Label);
            }
        }

        private void treeViewWeldParameters_DoubleClick(object sender, EventArgs e)
        {
            if (isFunctionAvailableChangeProcessingParameters)
            {
                // LabelEdit stays on after the first double-click and is never reset here.
                treeViewWeldParameters.LabelEdit = true;
                treeViewWeldParameters.SelectedNode.BeginEdit();
            }
        }

        private void propertyGridWeldParameteres_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            Helpers.WeldingData weldingData = (Helpers.WeldingData)propertyGridWeldParameteres.SelectedObject;

            // Each operation type validates the data under both of its modes in turn. For example,
            // with Welding the mode is set to Vectors and validated, then set to Points and
            // validated again. Marking validates Points before Vectors. Any other type validates
            // nothing.
            switch (m_mainForm.DaltaNixConfig.Settings.DefaultOperation)
            {
                case Helpers.OperationType.Welding:
                    weldingData.OperatingMode = Helpers.OperatingMode.Vectors;
                    m_mainForm.ValidateWeldingData(weldingData, (Shapes.WeldShapesBase)null, true);
                    weldingData.OperatingMode = Helpers.OperatingMode.Points;
                    m_mainForm.ValidateWeldingData(weldingData, (Shapes.WeldShapesBase)null, true);
                    break;
                case Helpers.OperationType.Cleaning:
                    weldingData.OperatingMode = Helpers.OperatingMode.VectorsClean;
                    m_mainForm.ValidateWeldingData(weldingData, (Shapes.WeldShapesBase)null, true);
                    weldingData.OperatingMode = Helpers.OperatingMode.PointsClean;
                    m_mainForm.ValidateWeldingData(weldingData, (Shapes.WeldShapesBase)null, true);
                    break;
                case Helpers.OperationType.Marking:
                    weldingData.OperatingMode = Helpers.OperatingMode.PointsMark;
                    m_mainForm.ValidateWeldingData(weldingData, (Shapes.WeldShapesBase)null, true);
                    weldingData.OperatingMode = Helpers.OperatingMode.VectorsMark;
                    m_mainForm.ValidateWeldingData(weldingData, (Shapes.WeldShapesBase)null, true);
                    break;
            }

            // The mode is only a temporary setting for validation and is reset afterwards. The
            // refresh shows any values the validation changed.
            weldingData.OperatingMode = Helpers.OperatingMode.Unknown;
            propertyGridWeldParameteres.Refresh();
            propertyGridWeldParameteres.ExpandAllGridItems();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The form's CancelButton is also this button, so pressing Esc clicks it and saves
            // too. Its DialogResult.OK closes the form.
            Helpers.HelperMethods.SerializeWeldParameters(Path.Combine(MainForm.GetAccessibleFolder(), "WeldParameters.xml"), Helpers.Globals.WeldParameters);
        }

        private void copyProcessingDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Stores a reference to the object shown in the grid. That is the node's own object,
            // or the Clone() result when the user lacks permission.
            Helpers.WeldingData weldingData = (Helpers.WeldingData)propertyGridWeldParameteres.SelectedObject;
            m_mainForm.copiedWeldingData = weldingData;
        }

        /// <summary>
        /// Pastes only Points and Vectors, and needs a copied object, a grid object and a tagged
        /// node.
        /// </summary>
        private void pasteProcessingDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_mainForm.copiedWeldingData == null
                || propertyGridWeldParameteres.SelectedObject == null
                || treeViewWeldParameters.SelectedNode?.Tag == null)
            {
                return;
            }

            ((Helpers.WeldingData)propertyGridWeldParameteres.SelectedObject).Points = m_mainForm.copiedWeldingData.Points;
            ((Helpers.WeldingData)propertyGridWeldParameteres.SelectedObject).Vectors = m_mainForm.copiedWeldingData.Vectors;
            // The node's Tag is replaced by whatever object the grid shows.
            treeViewWeldParameters.SelectedNode.Tag = propertyGridWeldParameteres.SelectedObject;
            propertyGridWeldParameteres.Refresh();
            propertyGridWeldParameteres.ExpandAllGridItems();
        }
    }
}
