namespace DaltaNix.StoredJobs
{
    partial class StoredJobsManager
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StoredJobsManager));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.scanControllerContextLabel = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.savedJobsPaneTable = new System.Windows.Forms.TableLayoutPanel();
            this.savedJobsHeaderPanel = new System.Windows.Forms.Panel();
            this.jobActionsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.uploadButton = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.deleteSelectedButton = new System.Windows.Forms.Button();
            this.savedJobsHeaderLabel = new System.Windows.Forms.Label();
            this.listBoxJobs = new DaltaNix.Helpers.UIControls.OperationallyEnableable.ListBoxOperationallyEnableable();
            this.listBoxJobsContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jobContentsPaneTable = new System.Windows.Forms.TableLayoutPanel();
            this.jobContentsHeaderPanel = new System.Windows.Forms.Panel();
            this.selectedJobNameLabel = new System.Windows.Forms.Label();
            this.jobContentsHeaderLabel = new System.Windows.Forms.Label();
            this.listViewGroups = new System.Windows.Forms.ListView();
            this.columnHeaderGroupId = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderJobId = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderProcessControl = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderGroupName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderDate = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderTime = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.ipgGroupBox2 = new System.Windows.Forms.GroupBox();
            this.listViewLastConfigurationDetails = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderExecutionMode = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderState = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderAvailableDiskSpace = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.ipgGroupBoxProcessing = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.labelStatus = new System.Windows.Forms.Label();
            this.labelWait = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.footerPanel = new System.Windows.Forms.Panel();
            this.daltaNixButtonClose = new System.Windows.Forms.Button();
            this.openFileDialogStoredJobs = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialogRestore = new System.Windows.Forms.FolderBrowserDialog();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.savedJobsPaneTable.SuspendLayout();
            this.savedJobsHeaderPanel.SuspendLayout();
            this.jobActionsPanel.SuspendLayout();
            this.listBoxJobsContextMenuStrip.SuspendLayout();
            this.jobContentsPaneTable.SuspendLayout();
            this.jobContentsHeaderPanel.SuspendLayout();
            this.ipgGroupBox2.SuspendLayout();
            this.ipgGroupBoxProcessing.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.footerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.scanControllerContextLabel, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.splitContainer1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.ipgGroupBox2, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.ipgGroupBoxProcessing, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.footerPanel, 0, 4);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // scanControllerContextLabel
            // 
            this.scanControllerContextLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.scanControllerContextLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.scanControllerContextLabel, "scanControllerContextLabel");
            this.scanControllerContextLabel.Name = "scanControllerContextLabel";
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.savedJobsPaneTable);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.jobContentsPaneTable);
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
            this.splitContainer1.SizeChanged += new System.EventHandler(this.splitContainer1_SizeChanged);
            // 
            // savedJobsPaneTable
            // 
            resources.ApplyResources(this.savedJobsPaneTable, "savedJobsPaneTable");
            this.savedJobsPaneTable.Controls.Add(this.savedJobsHeaderPanel, 0, 0);
            this.savedJobsPaneTable.Controls.Add(this.listBoxJobs, 0, 1);
            this.savedJobsPaneTable.Name = "savedJobsPaneTable";
            // 
            // savedJobsHeaderPanel
            // 
            this.savedJobsHeaderPanel.Controls.Add(this.jobActionsPanel);
            this.savedJobsHeaderPanel.Controls.Add(this.savedJobsHeaderLabel);
            resources.ApplyResources(this.savedJobsHeaderPanel, "savedJobsHeaderPanel");
            this.savedJobsHeaderPanel.Name = "savedJobsHeaderPanel";
            // 
            // jobActionsPanel
            // 
            this.jobActionsPanel.Controls.Add(this.uploadButton);
            this.jobActionsPanel.Controls.Add(this.deleteSelectedButton);
            resources.ApplyResources(this.jobActionsPanel, "jobActionsPanel");
            this.jobActionsPanel.Name = "jobActionsPanel";
            // 
            // uploadButton
            // 
            resources.ApplyResources(this.uploadButton, "uploadButton");
            this.uploadButton.BackColor = System.Drawing.Color.Gold;
            this.uploadButton.ForeColor = System.Drawing.Color.Black;
            this.uploadButton.Name = "uploadButton";
            this.uploadButton.UseVisualStyleBackColor = false;
            this.uploadButton.Click += new System.EventHandler(this.uploadButton_Click);
            // 
            // deleteSelectedButton
            // 
            this.deleteSelectedButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.deleteSelectedButton, "deleteSelectedButton");
            this.deleteSelectedButton.ForeColor = System.Drawing.Color.Black;
            this.deleteSelectedButton.Name = "deleteSelectedButton";
            this.deleteSelectedButton.UseVisualStyleBackColor = false;
            this.deleteSelectedButton.Click += new System.EventHandler(this.deleteSelectedButton_Click);
            // 
            // savedJobsHeaderLabel
            // 
            resources.ApplyResources(this.savedJobsHeaderLabel, "savedJobsHeaderLabel");
            this.savedJobsHeaderLabel.Name = "savedJobsHeaderLabel";
            // 
            // listBoxJobs
            // 
            this.listBoxJobs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBoxJobs.ContextMenuStrip = this.listBoxJobsContextMenuStrip;
            resources.ApplyResources(this.listBoxJobs, "listBoxJobs");
            this.listBoxJobs.ForeColor = System.Drawing.SystemColors.WindowText;
            this.listBoxJobs.FormattingEnabled = true;
            this.listBoxJobs.IsOperationallyEnabled = true;
            this.listBoxJobs.Name = "listBoxJobs";
            this.listBoxJobs.Click += new System.EventHandler(this.listBoxJobs_Click);
            this.listBoxJobs.SelectedValueChanged += new System.EventHandler(this.listBoxJobs_SelectedValueChanged);
            this.listBoxJobs.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBoxJobs_MouseDown);
            // 
            // listBoxJobsContextMenuStrip
            // 
            this.listBoxJobsContextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.listBoxJobsContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem});
            this.listBoxJobsContextMenuStrip.Name = "listBoxJobsContextMenuStrip";
            resources.ApplyResources(this.listBoxJobsContextMenuStrip, "listBoxJobsContextMenuStrip");
            this.listBoxJobsContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.listBoxJobsContextMenuStrip_Opening);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // jobContentsPaneTable
            // 
            resources.ApplyResources(this.jobContentsPaneTable, "jobContentsPaneTable");
            this.jobContentsPaneTable.Controls.Add(this.jobContentsHeaderPanel, 0, 0);
            this.jobContentsPaneTable.Controls.Add(this.listViewGroups, 0, 1);
            this.jobContentsPaneTable.Name = "jobContentsPaneTable";
            // 
            // jobContentsHeaderPanel
            // 
            this.jobContentsHeaderPanel.Controls.Add(this.selectedJobNameLabel);
            this.jobContentsHeaderPanel.Controls.Add(this.jobContentsHeaderLabel);
            resources.ApplyResources(this.jobContentsHeaderPanel, "jobContentsHeaderPanel");
            this.jobContentsHeaderPanel.Name = "jobContentsHeaderPanel";
            // 
            // selectedJobNameLabel
            // 
            resources.ApplyResources(this.selectedJobNameLabel, "selectedJobNameLabel");
            this.selectedJobNameLabel.ForeColor = System.Drawing.Color.DimGray;
            this.selectedJobNameLabel.Name = "selectedJobNameLabel";
            // 
            // jobContentsHeaderLabel
            // 
            resources.ApplyResources(this.jobContentsHeaderLabel, "jobContentsHeaderLabel");
            this.jobContentsHeaderLabel.Name = "jobContentsHeaderLabel";
            // 
            // listViewGroups
            // 
            this.listViewGroups.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewGroups.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderGroupId,
            this.columnHeaderJobId,
            this.columnHeaderProcessControl,
            this.columnHeaderGroupName,
            this.columnHeaderDate,
            this.columnHeaderTime});
            resources.ApplyResources(this.listViewGroups, "listViewGroups");
            this.listViewGroups.FullRowSelect = true;
            this.listViewGroups.GridLines = true;
            this.listViewGroups.HideSelection = false;
            this.listViewGroups.Name = "listViewGroups";
            this.listViewGroups.OwnerDraw = true;
            this.listViewGroups.UseCompatibleStateImageBehavior = false;
            this.listViewGroups.View = System.Windows.Forms.View.Details;
            this.listViewGroups.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listViewGroups_DrawColumnHeader);
            this.listViewGroups.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listViewGroups_DrawItem);
            this.listViewGroups.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listViewGroups_DrawSubItem);
            this.listViewGroups.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listViewGroups_ItemSelectionChanged);
            this.listViewGroups.SizeChanged += new System.EventHandler(this.listViewGroups_SizeChanged);
            // 
            // columnHeaderGroupId
            // 
            resources.ApplyResources(this.columnHeaderGroupId, "columnHeaderGroupId");
            // 
            // columnHeaderJobId
            // 
            resources.ApplyResources(this.columnHeaderJobId, "columnHeaderJobId");
            // 
            // columnHeaderProcessControl
            // 
            resources.ApplyResources(this.columnHeaderProcessControl, "columnHeaderProcessControl");
            // 
            // columnHeaderGroupName
            // 
            resources.ApplyResources(this.columnHeaderGroupName, "columnHeaderGroupName");
            // 
            // columnHeaderDate
            // 
            resources.ApplyResources(this.columnHeaderDate, "columnHeaderDate");
            // 
            // columnHeaderTime
            // 
            resources.ApplyResources(this.columnHeaderTime, "columnHeaderTime");
            // 
            // ipgGroupBox2
            // 
            this.ipgGroupBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.ipgGroupBox2.Controls.Add(this.listViewLastConfigurationDetails);
            resources.ApplyResources(this.ipgGroupBox2, "ipgGroupBox2");
            this.ipgGroupBox2.Name = "ipgGroupBox2";
            this.ipgGroupBox2.TabStop = false;
            // 
            // listViewLastConfigurationDetails
            // 
            this.listViewLastConfigurationDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewLastConfigurationDetails.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeaderExecutionMode,
            this.columnHeaderState,
            this.columnHeaderAvailableDiskSpace});
            resources.ApplyResources(this.listViewLastConfigurationDetails, "listViewLastConfigurationDetails");
            this.listViewLastConfigurationDetails.FullRowSelect = true;
            this.listViewLastConfigurationDetails.GridLines = true;
            this.listViewLastConfigurationDetails.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewLastConfigurationDetails.HideSelection = false;
            this.listViewLastConfigurationDetails.Name = "listViewLastConfigurationDetails";
            this.listViewLastConfigurationDetails.OwnerDraw = true;
            this.listViewLastConfigurationDetails.UseCompatibleStateImageBehavior = false;
            this.listViewLastConfigurationDetails.View = System.Windows.Forms.View.Details;
            this.listViewLastConfigurationDetails.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listViewGroups_DrawColumnHeader);
            this.listViewLastConfigurationDetails.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listViewGroups_DrawItem);
            this.listViewLastConfigurationDetails.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listViewGroups_DrawSubItem);
            this.listViewLastConfigurationDetails.SizeChanged += new System.EventHandler(this.listViewLastConfigurationDetails_SizeChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // columnHeaderExecutionMode
            // 
            resources.ApplyResources(this.columnHeaderExecutionMode, "columnHeaderExecutionMode");
            // 
            // columnHeaderState
            // 
            resources.ApplyResources(this.columnHeaderState, "columnHeaderState");
            // 
            // columnHeaderAvailableDiskSpace
            // 
            resources.ApplyResources(this.columnHeaderAvailableDiskSpace, "columnHeaderAvailableDiskSpace");
            // 
            // ipgGroupBoxProcessing
            // 
            this.ipgGroupBoxProcessing.Controls.Add(this.panel1);
            resources.ApplyResources(this.ipgGroupBoxProcessing, "ipgGroupBoxProcessing");
            this.ipgGroupBoxProcessing.Name = "ipgGroupBoxProcessing";
            this.ipgGroupBoxProcessing.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.labelStatus, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.labelWait, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.progressBar1, 0, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // labelStatus
            // 
            this.labelStatus.BackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(this.labelStatus, "labelStatus");
            this.labelStatus.ForeColor = System.Drawing.Color.Black;
            this.labelStatus.Name = "labelStatus";
            // 
            // labelWait
            // 
            this.labelWait.BackColor = System.Drawing.Color.Salmon;
            resources.ApplyResources(this.labelWait, "labelWait");
            this.labelWait.ForeColor = System.Drawing.Color.White;
            this.labelWait.Name = "labelWait";
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // footerPanel
            // 
            this.footerPanel.Controls.Add(this.daltaNixButtonClose);
            resources.ApplyResources(this.footerPanel, "footerPanel");
            this.footerPanel.Name = "footerPanel";
            // 
            // daltaNixButtonClose
            // 
            resources.ApplyResources(this.daltaNixButtonClose, "daltaNixButtonClose");
            this.daltaNixButtonClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.daltaNixButtonClose.Name = "daltaNixButtonClose";
            this.daltaNixButtonClose.UseVisualStyleBackColor = false;
            this.daltaNixButtonClose.Click += new System.EventHandler(this.daltaNixButtonClose_Click);
            // 
            // openFileDialogStoredJobs
            // 
            this.openFileDialogStoredJobs.Multiselect = true;
            // 
            // folderBrowserDialogRestore
            // 
            this.folderBrowserDialogRestore.RootFolder = System.Environment.SpecialFolder.CommonApplicationData;
            this.folderBrowserDialogRestore.ShowNewFolderButton = false;
            // 
            // StoredJobsManager
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "StoredJobsManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StoredJobs_FormClosing);
            this.Load += new System.EventHandler(this.StoredJobs_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.savedJobsPaneTable.ResumeLayout(false);
            this.savedJobsHeaderPanel.ResumeLayout(false);
            this.jobActionsPanel.ResumeLayout(false);
            this.jobActionsPanel.PerformLayout();
            this.listBoxJobsContextMenuStrip.ResumeLayout(false);
            this.jobContentsPaneTable.ResumeLayout(false);
            this.jobContentsHeaderPanel.ResumeLayout(false);
            this.ipgGroupBox2.ResumeLayout(false);
            this.ipgGroupBoxProcessing.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.footerPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button daltaNixButtonClose;
        private System.Windows.Forms.OpenFileDialog openFileDialogStoredJobs;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogRestore;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label scanControllerContextLabel;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TableLayoutPanel savedJobsPaneTable;
        private System.Windows.Forms.Panel savedJobsHeaderPanel;
        private System.Windows.Forms.Label savedJobsHeaderLabel;
        private System.Windows.Forms.FlowLayoutPanel jobActionsPanel;
        private Helpers.UIControls.DaltaNixButton uploadButton;
        private System.Windows.Forms.Button deleteSelectedButton;
        private Helpers.UIControls.OperationallyEnableable.ListBoxOperationallyEnableable listBoxJobs;
        private System.Windows.Forms.ContextMenuStrip listBoxJobsContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel jobContentsPaneTable;
        private System.Windows.Forms.Panel jobContentsHeaderPanel;
        private System.Windows.Forms.Label jobContentsHeaderLabel;
        private System.Windows.Forms.Label selectedJobNameLabel;
        private System.Windows.Forms.ListView listViewGroups;
        private System.Windows.Forms.ColumnHeader columnHeaderGroupId;
        private System.Windows.Forms.ColumnHeader columnHeaderJobId;
        private System.Windows.Forms.ColumnHeader columnHeaderProcessControl;
        private System.Windows.Forms.ColumnHeader columnHeaderGroupName;
        private System.Windows.Forms.ColumnHeader columnHeaderDate;
        private System.Windows.Forms.ColumnHeader columnHeaderTime;
        private System.Windows.Forms.GroupBox ipgGroupBox2;
        private System.Windows.Forms.ListView listViewLastConfigurationDetails;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeaderExecutionMode;
        private System.Windows.Forms.ColumnHeader columnHeaderState;
        private System.Windows.Forms.ColumnHeader columnHeaderAvailableDiskSpace;
        private System.Windows.Forms.GroupBox ipgGroupBoxProcessing;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Label labelWait;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Panel footerPanel;
    }
}
