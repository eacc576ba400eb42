/*
 * Shows the main form's clipboard contents read-only: the copied node texts, the copied pose and
 * the copied welding data.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace DaltaNix
{
    public partial class ViewClipboard : Form
    {
        public ViewClipboard(MainForm mainForm)
        {
            this.InitializeComponent();
            // When CopiedNodes is null the node list stays empty.
            if(mainForm.CopiedNodes != null)
            {
                listBoxNodes.Items.Clear();
                mainForm.CopiedNodes.ToList().ForEach(ns =>
                {
                    listBoxNodes.Items.Add(ns.NodeText);
                }
                );

            }
            // The pose grid is filled only when at least two pose values exist, with item 0 as the
            // center and item 1 as the rotation.
            if (mainForm.copiedPose != null) if (mainForm.copiedPose.Count >= 2)
                {
                    var pose = new Shapes.WeldShapePose();
                    pose.Center = mainForm.copiedPose[0];
                    pose.Rotation = mainForm.copiedPose[1];
                    propertyGridPoseCenter.SelectedObject = pose;
                }
            // Expanding all grid items runs even on a grid with nothing selected.
            propertyGridProcessingData.SelectedObject = mainForm.copiedWeldingData;
            propertyGridPoseCenter.ExpandAllGridItems();
            propertyGridProcessingData.ExpandAllGridItems();
        }

        private void daltaNixButtonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
