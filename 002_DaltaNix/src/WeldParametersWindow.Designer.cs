namespace DaltaNix
{
    public partial class WeldParametersWindow : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private Helpers.UIControls.DaltaNixButton buttonOK;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelOptions;
        private System.Windows.Forms.PropertyGrid propertyGridWeldParameteres;
        private Helpers.UIControls.MultiSelectTreeview treeViewWeldParameters;
        private Helpers.UIControls.DaltaNixButton buttonRemove;
        private Helpers.UIControls.DaltaNixButton buttonAdd;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripWeldParameters;
        private System.Windows.Forms.ToolStripMenuItem copyProcessingDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteProcessingDataToolStripMenuItem;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeldParametersWindow));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonRemove = new Helpers.UIControls.DaltaNixButton();
            this.buttonAdd = new Helpers.UIControls.DaltaNixButton();
            this.buttonOK = new Helpers.UIControls.DaltaNixButton();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelOptions = new System.Windows.Forms.TableLayoutPanel();
            this.propertyGridWeldParameteres = new System.Windows.Forms.PropertyGrid();
            this.treeViewWeldParameters = new Helpers.UIControls.MultiSelectTreeview();
            this.contextMenuStripWeldParameters = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyProcessingDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteProcessingDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanelOptions.SuspendLayout();
            this.contextMenuStripWeldParameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.buttonRemove, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonAdd, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonOK, 2, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // buttonRemove
            // 
            resources.ApplyResources(this.buttonRemove, "buttonRemove");
            this.buttonRemove.BackColor = System.Drawing.Color.Gold;
            this.buttonRemove.ForeColor = System.Drawing.Color.Black;
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.UseVisualStyleBackColor = false;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonAdd
            // 
            resources.ApplyResources(this.buttonAdd, "buttonAdd");
            this.buttonAdd.BackColor = System.Drawing.Color.Gold;
            this.buttonAdd.ForeColor = System.Drawing.Color.Black;
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.UseVisualStyleBackColor = false;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.BackColor = System.Drawing.Color.Gold;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.ForeColor = System.Drawing.Color.Black;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = false;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanelOptions, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.treeViewWeldParameters, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // tableLayoutPanelOptions
            // 
            resources.ApplyResources(this.tableLayoutPanelOptions, "tableLayoutPanelOptions");
            this.tableLayoutPanelOptions.Controls.Add(this.propertyGridWeldParameteres, 0, 0);
            this.tableLayoutPanelOptions.Name = "tableLayoutPanelOptions";
            // 
            // propertyGridWeldParameteres
            // 
            this.propertyGridWeldParameteres.CategoryForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            resources.ApplyResources(this.propertyGridWeldParameteres, "propertyGridWeldParameteres");
            this.propertyGridWeldParameteres.Name = "propertyGridWeldParameteres";
            this.propertyGridWeldParameteres.ToolbarVisible = false;
            this.propertyGridWeldParameteres.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGridWeldParameteres_PropertyValueChanged);
            // 
            // treeViewWeldParameters
            // 
            this.treeViewWeldParameters.ContextMenuStrip = this.contextMenuStripWeldParameters;
            resources.ApplyResources(this.treeViewWeldParameters, "treeViewWeldParameters");
            this.treeViewWeldParameters.HideSelection = false;
            this.treeViewWeldParameters.Name = "treeViewWeldParameters";
            this.treeViewWeldParameters.IsOperationallyEnabled = true;
            this.treeViewWeldParameters.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewWeldParameters.Nodes")))});
            this.treeViewWeldParameters.SelectedNodes = ((System.Collections.Generic.List<System.Windows.Forms.TreeNode>)(resources.GetObject("treeViewWeldParameters.SelectedNodes")));
            this.treeViewWeldParameters.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeViewWeldParameters_AfterLabelEdit);
            this.treeViewWeldParameters.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewWeldParameters_AfterSelect);
            this.treeViewWeldParameters.DoubleClick += new System.EventHandler(this.treeViewWeldParameters_DoubleClick);
            // 
            // contextMenuStripWeldParameters
            // 
            this.contextMenuStripWeldParameters.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripWeldParameters.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyProcessingDataToolStripMenuItem,
            this.pasteProcessingDataToolStripMenuItem});
            this.contextMenuStripWeldParameters.Name = "contextMenuStripWeldParameters";
            resources.ApplyResources(this.contextMenuStripWeldParameters, "contextMenuStripWeldParameters");
            // 
            // copyProcessingDataToolStripMenuItem
            // 
            this.copyProcessingDataToolStripMenuItem.Name = "copyProcessingDataToolStripMenuItem";
            resources.ApplyResources(this.copyProcessingDataToolStripMenuItem, "copyProcessingDataToolStripMenuItem");
            this.copyProcessingDataToolStripMenuItem.Click += new System.EventHandler(this.copyProcessingDataToolStripMenuItem_Click);
            // 
            // pasteProcessingDataToolStripMenuItem
            // 
            this.pasteProcessingDataToolStripMenuItem.Name = "pasteProcessingDataToolStripMenuItem";
            resources.ApplyResources(this.pasteProcessingDataToolStripMenuItem, "pasteProcessingDataToolStripMenuItem");
            this.pasteProcessingDataToolStripMenuItem.Click += new System.EventHandler(this.pasteProcessingDataToolStripMenuItem_Click);
            // 
            // WeldParametersWindow
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.buttonOK;
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "WeldParametersWindow";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanelOptions.ResumeLayout(false);
            this.contextMenuStripWeldParameters.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
