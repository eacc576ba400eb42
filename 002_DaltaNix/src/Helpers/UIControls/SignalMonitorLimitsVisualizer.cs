/*
 * Shows the stored limit file of each trained signal group as three curves (upper limit, signal
 * value, lower limit) on a ZedGraph pane. It lets the user change the amplitude tolerance,
 * regenerate and save the limits, and send the files to a scanner. The constructor snapshots the
 * passed SignalConfig and copies every limit file to a ".tmp" backup. Cancel, or any close without
 * OK, restores the config fields and copies the backups back; Send deletes the backups so the new
 * files stay. The four lists times/uppers/values/lowers are shared buffers: ReadSignalDataFile
 * fills them, and DrawSignalData and the update handler read them.
 */
using DaltaNix.Security;
using DaltaNix.Welding;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;

namespace DaltaNix.Helpers.UIControls
{
    public partial class SignalMonitorLimitsVisualizer : Form
    {
        #region DaltaNixApplication Form Declarations

        /// <summary>
        /// SignalConfig is the caller's object and is edited in place; SignalConfigOld is a clone
        /// taken before any edit, used only by the cancel path to restore fields.
        /// </summary>
        private SignalConfig SignalConfigOld, SignalConfig;
        private SignalMonitorController SignalMonitorController;
        private List<string> SignalDataFileNames;
        /// <summary>
        /// Set to true once Update Limit Files has run, so the caller can check it after the dialog
        /// closes.
        /// </summary>
        public bool TrainingIsModified = false;
        /// <summary>
        /// Maps each group index, parsed from the limit file name, to that file name.
        /// RefreshSignalData looks entries up by combo position through ElementAt, so it relies on
        /// this dictionary enumerating in the same order the combo items were added in the
        /// constructor loop.
        /// </summary>
        private Dictionary<int, string> trainedGroups = new Dictionary<int, string>();
        #endregion DaltaNixApplication Form Declarations

        #region DaltaNixApplication Form Designer

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DaltaNixButton buttonCancel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private EVRARIAGroupBox ipgGroupBoxParameters;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelParameters;
        private BlurringTextBox blurringTextBoxAmplitudeTolerance;
        private System.Windows.Forms.Label labelToleranceSignal1;
        private System.Windows.Forms.ToolTip toolTipSignalMonitorEditor;
        private EVRARIAGroupBox ipgGroupBoxGraph;
        public ZedGraphControl zg1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxSignalGroup;
        private DaltaNixButton daltaNixButtonUpdate;
        private DaltaNixButton daltaNixButtonSendToScanner;
        private EVRARIAGroupBox ipgGroupBoxControls;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private EVRARIAGroupBox ipgGroupBoxLegends;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label labelUpper;
        private System.Windows.Forms.Label labelSignal;
        private System.Windows.Forms.Label labelLower;
        private System.Windows.Forms.ListBox listBoxLogs;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Label labelUnit;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonCancel = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.listBoxLogs = new System.Windows.Forms.ListBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.ipgGroupBoxLegends = new DaltaNix.Helpers.UIControls.EVRARIAGroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.labelUpper = new System.Windows.Forms.Label();
            this.labelSignal = new System.Windows.Forms.Label();
            this.labelLower = new System.Windows.Forms.Label();
            this.ipgGroupBoxControls = new DaltaNix.Helpers.UIControls.EVRARIAGroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.daltaNixButtonSendToScanner = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.daltaNixButtonUpdate = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.ipgGroupBoxParameters = new DaltaNix.Helpers.UIControls.EVRARIAGroupBox();
            this.tableLayoutPanelParameters = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxSignalGroup = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelToleranceSignal1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.blurringTextBoxAmplitudeTolerance = new DaltaNix.Helpers.UIControls.BlurringTextBox();
            this.labelUnit = new System.Windows.Forms.Label();
            this.ipgGroupBoxGraph = new DaltaNix.Helpers.UIControls.EVRARIAGroupBox();
            this.zg1 = new ZedGraph.ZedGraphControl();
            this.toolTipSignalMonitorEditor = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.ipgGroupBoxLegends.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.ipgGroupBoxControls.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.ipgGroupBoxParameters.SuspendLayout();
            this.tableLayoutPanelParameters.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.ipgGroupBoxGraph.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(754, 454);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel2.Controls.Add(this.buttonCancel, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.listBoxLogs, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(4, 418);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(746, 32);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.BackColor = System.Drawing.Color.Gold;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.ForeColor = System.Drawing.Color.Black;
            this.buttonCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonCancel.Location = new System.Drawing.Point(648, 2);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(2);
            this.buttonCancel.MaximumSize = new System.Drawing.Size(150, 36);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(96, 28);
            this.buttonCancel.TabIndex = 0;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // listBoxLogs
            // 
            this.listBoxLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxLogs.FormattingEnabled = true;
            this.listBoxLogs.Location = new System.Drawing.Point(0, 0);
            this.listBoxLogs.Margin = new System.Windows.Forms.Padding(0);
            this.listBoxLogs.Name = "listBoxLogs";
            this.listBoxLogs.Size = new System.Drawing.Size(546, 32);
            this.listBoxLogs.TabIndex = 2;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 199F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel5, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.ipgGroupBoxGraph, 1, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(748, 408);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.ipgGroupBoxLegends, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.ipgGroupBoxControls, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.ipgGroupBoxParameters, 0, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 3;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 121F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(193, 402);
            this.tableLayoutPanel5.TabIndex = 1;
            // 
            // ipgGroupBoxLegends
            // 
            this.ipgGroupBoxLegends.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.ipgGroupBoxLegends.BackColor = System.Drawing.Color.White;
            this.ipgGroupBoxLegends.BorderWidth = 3;
            this.ipgGroupBoxLegends.Controls.Add(this.tableLayoutPanel4);
            this.ipgGroupBoxLegends.DrawInteriorProp = true;
            this.ipgGroupBoxLegends.FontColor = System.Drawing.Color.White;
            this.ipgGroupBoxLegends.ForeColor = System.Drawing.Color.Black;
            this.ipgGroupBoxLegends.GradientBottomColor = System.Drawing.Color.WhiteSmoke;
            this.ipgGroupBoxLegends.GradientTopColor = System.Drawing.Color.Gray;
            this.ipgGroupBoxLegends.InteriorBottomColor = System.Drawing.Color.White;
            this.ipgGroupBoxLegends.InteriorTopColor = System.Drawing.Color.White;
            this.ipgGroupBoxLegends.Location = new System.Drawing.Point(9, 310);
            this.ipgGroupBoxLegends.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.ipgGroupBoxLegends.Name = "ipgGroupBoxLegends";
            this.ipgGroupBoxLegends.Padding = new System.Windows.Forms.Padding(5);
            this.ipgGroupBoxLegends.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(143)))), ((int)(((byte)(116)))));
            this.ipgGroupBoxLegends.Size = new System.Drawing.Size(174, 92);
            this.ipgGroupBoxLegends.TabIndex = 2;
            this.ipgGroupBoxLegends.TabStop = false;
            this.ipgGroupBoxLegends.Text = "Legends";
            this.ipgGroupBoxLegends.TextCenterAlign = true;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.labelUpper, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelSignal, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelLower, 0, 2);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(5, 18);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 3;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(164, 69);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // labelUpper
            // 
            this.labelUpper.BackColor = System.Drawing.Color.Red;
            this.labelUpper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelUpper.ForeColor = System.Drawing.Color.White;
            this.labelUpper.Location = new System.Drawing.Point(3, 2);
            this.labelUpper.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelUpper.Name = "labelUpper";
            this.labelUpper.Size = new System.Drawing.Size(158, 19);
            this.labelUpper.TabIndex = 0;
            this.labelUpper.Text = "Upper Limit";
            this.labelUpper.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelSignal
            // 
            this.labelSignal.BackColor = System.Drawing.Color.Blue;
            this.labelSignal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSignal.ForeColor = System.Drawing.Color.White;
            this.labelSignal.Location = new System.Drawing.Point(3, 25);
            this.labelSignal.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelSignal.Name = "labelSignal";
            this.labelSignal.Size = new System.Drawing.Size(158, 19);
            this.labelSignal.TabIndex = 1;
            this.labelSignal.Text = "Signal";
            this.labelSignal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelLower
            // 
            this.labelLower.BackColor = System.Drawing.Color.Brown;
            this.labelLower.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelLower.ForeColor = System.Drawing.Color.White;
            this.labelLower.Location = new System.Drawing.Point(3, 48);
            this.labelLower.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelLower.Name = "labelLower";
            this.labelLower.Size = new System.Drawing.Size(158, 19);
            this.labelLower.TabIndex = 2;
            this.labelLower.Text = "Lower Limit";
            this.labelLower.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ipgGroupBoxControls
            // 
            this.ipgGroupBoxControls.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ipgGroupBoxControls.BackColor = System.Drawing.Color.White;
            this.ipgGroupBoxControls.BorderWidth = 3;
            this.ipgGroupBoxControls.Controls.Add(this.tableLayoutPanel6);
            this.ipgGroupBoxControls.DrawInteriorProp = true;
            this.ipgGroupBoxControls.FontColor = System.Drawing.Color.White;
            this.ipgGroupBoxControls.ForeColor = System.Drawing.Color.Black;
            this.ipgGroupBoxControls.GradientBottomColor = System.Drawing.Color.WhiteSmoke;
            this.ipgGroupBoxControls.GradientTopColor = System.Drawing.Color.Gray;
            this.ipgGroupBoxControls.InteriorBottomColor = System.Drawing.Color.White;
            this.ipgGroupBoxControls.InteriorTopColor = System.Drawing.Color.White;
            this.ipgGroupBoxControls.Location = new System.Drawing.Point(9, 199);
            this.ipgGroupBoxControls.Name = "ipgGroupBoxControls";
            this.ipgGroupBoxControls.Padding = new System.Windows.Forms.Padding(5);
            this.ipgGroupBoxControls.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(143)))), ((int)(((byte)(116)))));
            this.ipgGroupBoxControls.Size = new System.Drawing.Size(174, 67);
            this.ipgGroupBoxControls.TabIndex = 1;
            this.ipgGroupBoxControls.TabStop = false;
            this.ipgGroupBoxControls.Text = "Controls";
            this.ipgGroupBoxControls.TextCenterAlign = true;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Controls.Add(this.daltaNixButtonSendToScanner, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.daltaNixButtonUpdate, 1, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(5, 18);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(164, 44);
            this.tableLayoutPanel6.TabIndex = 0;
            // 
            // daltaNixButtonSendToScanner
            // 
            this.daltaNixButtonSendToScanner.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.daltaNixButtonSendToScanner.AutoSize = true;
            this.daltaNixButtonSendToScanner.BackColor = System.Drawing.Color.Gold;
            this.daltaNixButtonSendToScanner.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.daltaNixButtonSendToScanner.Enabled = false;
            this.daltaNixButtonSendToScanner.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.daltaNixButtonSendToScanner.ForeColor = System.Drawing.Color.Black;
            this.daltaNixButtonSendToScanner.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.daltaNixButtonSendToScanner.Location = new System.Drawing.Point(2, 4);
            this.daltaNixButtonSendToScanner.Margin = new System.Windows.Forms.Padding(2);
            this.daltaNixButtonSendToScanner.MaximumSize = new System.Drawing.Size(150, 36);
            this.daltaNixButtonSendToScanner.Name = "daltaNixButtonSendToScanner";
            this.daltaNixButtonSendToScanner.Size = new System.Drawing.Size(78, 36);
            this.daltaNixButtonSendToScanner.TabIndex = 10;
            this.daltaNixButtonSendToScanner.Text = "Send To Scanner";
            this.daltaNixButtonSendToScanner.UseVisualStyleBackColor = false;
            this.daltaNixButtonSendToScanner.Click += new System.EventHandler(this.daltaNixButtonSendToScanner_Click);
            // 
            // daltaNixButtonUpdate
            // 
            this.daltaNixButtonUpdate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.daltaNixButtonUpdate.AutoSize = true;
            this.daltaNixButtonUpdate.BackColor = System.Drawing.Color.Gold;
            this.daltaNixButtonUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.daltaNixButtonUpdate.ForeColor = System.Drawing.Color.Black;
            this.daltaNixButtonUpdate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.daltaNixButtonUpdate.Location = new System.Drawing.Point(84, 4);
            this.daltaNixButtonUpdate.Margin = new System.Windows.Forms.Padding(2);
            this.daltaNixButtonUpdate.MaximumSize = new System.Drawing.Size(150, 36);
            this.daltaNixButtonUpdate.Name = "daltaNixButtonUpdate";
            this.daltaNixButtonUpdate.Size = new System.Drawing.Size(78, 36);
            this.daltaNixButtonUpdate.TabIndex = 9;
            this.daltaNixButtonUpdate.Text = "Update Limit Files";
            this.daltaNixButtonUpdate.UseVisualStyleBackColor = false;
            this.daltaNixButtonUpdate.Click += new System.EventHandler(this.daltaNixButtonUpdate_Click);
            // 
            // ipgGroupBoxParameters
            // 
            this.ipgGroupBoxParameters.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ipgGroupBoxParameters.BackColor = System.Drawing.Color.White;
            this.ipgGroupBoxParameters.BorderWidth = 3;
            this.ipgGroupBoxParameters.Controls.Add(this.tableLayoutPanelParameters);
            this.ipgGroupBoxParameters.DrawInteriorProp = true;
            this.ipgGroupBoxParameters.FontColor = System.Drawing.Color.White;
            this.ipgGroupBoxParameters.ForeColor = System.Drawing.Color.Black;
            this.ipgGroupBoxParameters.GradientBottomColor = System.Drawing.Color.WhiteSmoke;
            this.ipgGroupBoxParameters.GradientTopColor = System.Drawing.Color.Gray;
            this.ipgGroupBoxParameters.InteriorBottomColor = System.Drawing.Color.White;
            this.ipgGroupBoxParameters.InteriorTopColor = System.Drawing.Color.White;
            this.ipgGroupBoxParameters.Location = new System.Drawing.Point(9, 0);
            this.ipgGroupBoxParameters.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ipgGroupBoxParameters.Name = "ipgGroupBoxParameters";
            this.ipgGroupBoxParameters.Padding = new System.Windows.Forms.Padding(5);
            this.ipgGroupBoxParameters.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(143)))), ((int)(((byte)(116)))));
            this.ipgGroupBoxParameters.Size = new System.Drawing.Size(174, 121);
            this.ipgGroupBoxParameters.TabIndex = 0;
            this.ipgGroupBoxParameters.TabStop = false;
            this.ipgGroupBoxParameters.Text = "Parameters";
            this.ipgGroupBoxParameters.TextCenterAlign = true;
            // 
            // tableLayoutPanelParameters
            // 
            this.tableLayoutPanelParameters.ColumnCount = 2;
            this.tableLayoutPanelParameters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelParameters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelParameters.Controls.Add(this.comboBoxSignalGroup, 1, 1);
            this.tableLayoutPanelParameters.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanelParameters.Controls.Add(this.labelToleranceSignal1, 0, 0);
            this.tableLayoutPanelParameters.Controls.Add(this.tableLayoutPanel7, 1, 0);
            this.tableLayoutPanelParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelParameters.Location = new System.Drawing.Point(5, 18);
            this.tableLayoutPanelParameters.Name = "tableLayoutPanelParameters";
            this.tableLayoutPanelParameters.RowCount = 2;
            this.tableLayoutPanelParameters.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanelParameters.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanelParameters.Size = new System.Drawing.Size(164, 98);
            this.tableLayoutPanelParameters.TabIndex = 0;
            // 
            // comboBoxSignalGroup
            // 
            this.comboBoxSignalGroup.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxSignalGroup.BackColor = System.Drawing.Color.WhiteSmoke;
            this.comboBoxSignalGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSignalGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxSignalGroup.FormattingEnabled = true;
            this.comboBoxSignalGroup.Location = new System.Drawing.Point(88, 67);
            this.comboBoxSignalGroup.Name = "comboBoxSignalGroup";
            this.comboBoxSignalGroup.Size = new System.Drawing.Size(70, 21);
            this.comboBoxSignalGroup.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(3, 61);
            this.label1.Margin = new System.Windows.Forms.Padding(3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 34);
            this.label1.TabIndex = 1;
            this.label1.Text = "Visualized Group";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelToleranceSignal1
            // 
            this.labelToleranceSignal1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelToleranceSignal1.Location = new System.Drawing.Point(3, 3);
            this.labelToleranceSignal1.Margin = new System.Windows.Forms.Padding(3);
            this.labelToleranceSignal1.Name = "labelToleranceSignal1";
            this.labelToleranceSignal1.Size = new System.Drawing.Size(76, 52);
            this.labelToleranceSignal1.TabIndex = 2;
            this.labelToleranceSignal1.Text = "Amplitude Tolerance";
            this.labelToleranceSignal1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 1;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Controls.Add(this.blurringTextBoxAmplitudeTolerance, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.labelUnit, 0, 1);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(85, 3);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 2;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(76, 52);
            this.tableLayoutPanel7.TabIndex = 8;
            // 
            // blurringTextBoxAmplitudeTolerance
            // 
            this.blurringTextBoxAmplitudeTolerance.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.blurringTextBoxAmplitudeTolerance.BackColor = System.Drawing.Color.White;
            this.blurringTextBoxAmplitudeTolerance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.blurringTextBoxAmplitudeTolerance.ColorToChange = System.Drawing.Color.Orange;
            this.blurringTextBoxAmplitudeTolerance.ColorToRetain = System.Drawing.Color.White;
            this.blurringTextBoxAmplitudeTolerance.Location = new System.Drawing.Point(3, 3);
            this.blurringTextBoxAmplitudeTolerance.Name = "blurringTextBoxAmplitudeTolerance";
            this.blurringTextBoxAmplitudeTolerance.Size = new System.Drawing.Size(70, 20);
            this.blurringTextBoxAmplitudeTolerance.TabIndex = 8;
            this.blurringTextBoxAmplitudeTolerance.Text = "-";
            this.blurringTextBoxAmplitudeTolerance.Timeout = 1000;
            this.blurringTextBoxAmplitudeTolerance.TextChanged += new System.EventHandler(this.blurringTextBoxAmplitudeTolerance_TextChanged);
            // 
            // labelUnit
            // 
            this.labelUnit.AutoSize = true;
            this.labelUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelUnit.ForeColor = System.Drawing.Color.Gray;
            this.labelUnit.Location = new System.Drawing.Point(3, 29);
            this.labelUnit.Margin = new System.Windows.Forms.Padding(3);
            this.labelUnit.Name = "labelUnit";
            this.labelUnit.Size = new System.Drawing.Size(70, 20);
            this.labelUnit.TabIndex = 9;
            this.labelUnit.Text = "-";
            this.labelUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ipgGroupBoxGraph
            // 
            this.ipgGroupBoxGraph.BackColor = System.Drawing.Color.White;
            this.ipgGroupBoxGraph.BorderWidth = 3;
            this.ipgGroupBoxGraph.Controls.Add(this.zg1);
            this.ipgGroupBoxGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ipgGroupBoxGraph.DrawInteriorProp = true;
            this.ipgGroupBoxGraph.FontColor = System.Drawing.Color.White;
            this.ipgGroupBoxGraph.ForeColor = System.Drawing.Color.Black;
            this.ipgGroupBoxGraph.GradientBottomColor = System.Drawing.Color.WhiteSmoke;
            this.ipgGroupBoxGraph.GradientTopColor = System.Drawing.Color.Gray;
            this.ipgGroupBoxGraph.InteriorBottomColor = System.Drawing.Color.White;
            this.ipgGroupBoxGraph.InteriorTopColor = System.Drawing.Color.White;
            this.ipgGroupBoxGraph.Location = new System.Drawing.Point(202, 3);
            this.ipgGroupBoxGraph.Name = "ipgGroupBoxGraph";
            this.ipgGroupBoxGraph.Padding = new System.Windows.Forms.Padding(5);
            this.ipgGroupBoxGraph.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(143)))), ((int)(((byte)(116)))));
            this.ipgGroupBoxGraph.Size = new System.Drawing.Size(543, 402);
            this.ipgGroupBoxGraph.TabIndex = 1;
            this.ipgGroupBoxGraph.TabStop = false;
            this.ipgGroupBoxGraph.Text = "Visualizer";
            this.ipgGroupBoxGraph.TextCenterAlign = true;
            // 
            // zg1
            // 
            this.zg1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zg1.EditButtons = System.Windows.Forms.MouseButtons.Left;
            this.zg1.Location = new System.Drawing.Point(5, 18);
            this.zg1.Margin = new System.Windows.Forms.Padding(4);
            this.zg1.Name = "zg1";
            this.zg1.PanModifierKeys = System.Windows.Forms.Keys.Shift;
            this.zg1.ScrollGrace = 0D;
            this.zg1.ScrollMaxX = 0D;
            this.zg1.ScrollMaxY = 0D;
            this.zg1.ScrollMaxY2 = 0D;
            this.zg1.ScrollMinX = 0D;
            this.zg1.ScrollMinY = 0D;
            this.zg1.ScrollMinY2 = 0D;
            this.zg1.Size = new System.Drawing.Size(533, 379);
            this.zg1.TabIndex = 2;
            // 
            // SignalMonitorLimitsVisualizer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(754, 454);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "SignalMonitorLimitsVisualizer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Signal Monitor Limits Visualizer for \'{0}\'";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SignalMonitorLimitsVisualizer_FormClosing);
            this.Load += new System.EventHandler(this.SignalMonitorEditorWindow_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.ipgGroupBoxLegends.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.ipgGroupBoxControls.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.ipgGroupBoxParameters.ResumeLayout(false);
            this.tableLayoutPanelParameters.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.ipgGroupBoxGraph.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code

        #endregion DaltaNixApplication Form Designer

        #region Methods

        public SignalMonitorLimitsVisualizer(List<string> signalDataFileNames, SignalMonitorController smc, SignalConfig sc)
        {
            InitializeComponent();

            // Without Edit_Job permission the editing and send/update controls start disabled. The
            // tolerance box's Enabled is assigned again from the probe defaults further down.
            if (!DaltaNixSecurity.IsFunctionAuthorized(Function.Edit_Job))
            {
                daltaNixButtonUpdate.Enabled = false;
                daltaNixButtonSendToScanner.Enabled = false;
                blurringTextBoxAmplitudeTolerance.Enabled = false;
                labelUnit.Enabled = false;
            }

            SignalConfig = sc;
            // The clone is taken before the probe defaults overwrite DisplayName, Editable, Enable
            // and Unit, so cancel can put back the caller's values.
            SignalConfigOld = (SignalConfig)sc.Clone();

            this.SignalMonitorController = smc;
            this.SignalDataFileNames = signalDataFileNames;
            // Setting the text box raises its TextChanged handler, which parses the text and
            // writes the same value back into SignalConfig.
            FromSignalMonitor();


            // Any failure in this block lands in the catch. That includes an unparsable file name,
            // a duplicate group index, a missing file to back up, or an empty LimitFileNames list
            // (setting SelectedIndex = 0 on an empty combo throws). The catch disables Update and
            // reports missing signal data files.
            try
            {
                // Get default display name and visibility for the probe:
                SignalConfig signalConfigFromSignalMonitorDefaults = SignalMonitorDefaultsReader.GetProbeDefaultFromProbeName(sc.ProbeName, sc.DisplayName);
                sc.DisplayName = signalConfigFromSignalMonitorDefaults.DisplayName;
                sc.Editable = signalConfigFromSignalMonitorDefaults.Editable;
                sc.Enable = signalConfigFromSignalMonitorDefaults.Enable;
                sc.Unit = signalConfigFromSignalMonitorDefaults.Unit;

                blurringTextBoxAmplitudeTolerance.Enabled = sc.Enable;
                labelUnit.Text = sc.Unit;

                SignalConfig.LimitFileNames.ForEach(lfn =>
                {
                    // The group index is the second dot-separated part of the name, e.g.
                    // "limits.3.csv" gives 3. A name with no dot throws IndexOutOfRange, and a
                    // repeated index makes Add throw.
                    int signalGroupIndex = int.Parse(lfn.Split('.')[1]);
                    trainedGroups.Add(signalGroupIndex, lfn);

                    // Groups whose index appears in RunFullJobCmds get the EntireJob text appended
                    // in the combo, e.g. "3 (...)". This only changes the display.
                    if (ExternalControl.Fieldbus.FieldbusHelper.RunFullJobCmds.Contains((uint)signalGroupIndex))
                        comboBoxSignalGroup.Items.Add(string.Format("{0} ({1})", signalGroupIndex, Properties.Resources.EntireJob));
                    else
                        comboBoxSignalGroup.Items.Add(signalGroupIndex.ToString());

                    var source = Path.Combine(MainForm.GetSignalDataFolder(), lfn);
                    // The backup is overwritten each time the dialog opens, so it always holds the
                    // file content from when this dialog started.
                    var destination = Path.Combine(MainForm.GetSignalDataFolder(), lfn + ".tmp"); // append with .tmp, to revert to it, in case of cancel
                    File.Copy(source, destination, true);
                });

                // Select the first item:
                comboBoxSignalGroup.SelectedIndex = 0;
                // The SelectedIndexChanged handler is only attached in Load, so setting the
                // selection above does not draw anything; the first group is loaded and drawn
                // explicitly here.
                RefreshSignalData();
                // Refits the axes to the newly drawn curves.
                zg1.RestoreScale(zg1.GraphPane);
            }
            catch
            {
                daltaNixButtonUpdate.Enabled = false;
                OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Hand, Properties.Resources.MissingSignalDataFiles, null);
            }
        }

        
        /// <summary>
        /// Clears the four shared buffers and refills them from a CSV limit file. The first four
        /// lines are skipped as a header, and each later line is read as time, upper, value, lower.
        /// Time is multiplied by 1,000,000, e.g. 0.000125 becomes 125. A malformed line throws and
        /// leaves the buffers partly filled. double.Parse uses the current culture.
        /// </summary>
        private void ReadSignalDataFile(string signalDataFileName)
        {

            times.Clear();
            uppers.Clear();
            values.Clear();
            lowers.Clear();

            using (StreamReader inputFile = new StreamReader(signalDataFileName))
            {
                int lineIndex = 0;
                while (!inputFile.EndOfStream)
                {
                    var r = inputFile.ReadLine();
                    lineIndex++;
                    if (lineIndex >= 5)
                    {
                        // This local shadows the values field, which is why the field is written
                        // through this.values.
                        var values = r.Split(',');
                        times.Add(double.Parse(values[0]) * 1000000.0);
                        uppers.Add(double.Parse(values[1]));
                        this.values.Add(double.Parse(values[2]));
                        lowers.Add(double.Parse(values[3]));
                    }
                }
            }

        }

        
        /// <summary>
        /// Rebuilds the pane from the shared buffers with three curves whose colours match the
        /// designer's legend labels, which is why ZedGraph's own legend is hidden. ToArray hands
        /// the curves new arrays, so a later refill of the lists does not change what is plotted.
        /// Axis ranges are not refitted here; callers use RestoreScale.
        /// </summary>
        private void DrawSignalData()
        {

            zg1.GraphPane.CurveList.Clear();

            zg1.GraphPane.Title.IsVisible = false;
            zg1.GraphPane.XAxis.Title.Text = Properties.Resources.MonitorXTitle;
            zg1.GraphPane.YAxis.Title.Text = Properties.Resources.MonitorYTitle;

            // show grid lines
            zg1.GraphPane.XAxis.MajorGrid.IsVisible = true;
            zg1.GraphPane.YAxis.MajorGrid.IsVisible = true;

            zg1.GraphPane.YAxis.Scale.FontSpec.FontColor = Color.Black;
            zg1.GraphPane.YAxis.Title.FontSpec.FontColor = Color.Black;

            zg1.GraphPane.YAxis.Scale.Align = AlignP.Inside;
            zg1.GraphPane.YAxis.Scale.FormatAuto = true;
            var curve1 = zg1.GraphPane.AddCurve("Upper", times.ToArray(), uppers.ToArray(), Color.Red, SymbolType.None);
            curve1.Line.IsAntiAlias = true;
            curve1.Symbol.IsVisible = false;
            curve1.Line.Width = 1;

            var curve2 = zg1.GraphPane.AddCurve("Value", times.ToArray(), values.ToArray(), Color.Blue, SymbolType.None);
            curve2.Line.IsAntiAlias = true;
            curve2.Symbol.IsVisible = false;
            curve2.Line.Width = 1;


            var curve3 = zg1.GraphPane.AddCurve("Lower", times.ToArray(), lowers.ToArray(), Color.Brown, SymbolType.None);
            curve3.Line.IsAntiAlias = true;
            curve3.Symbol.IsVisible = false;
            curve3.Line.Width = 1;

            // Show no legend: 
            zg1.GraphPane.Legend.Position = LegendPos.Right;
            zg1.GraphPane.Legend.IsVisible = false;

            zg1.Invalidate();


        }

        
        /// <summary>
        /// Loads and draws the file of the group selected in the combo. A SelectedIndex of -1 or
        /// past the dictionary's size makes ElementAt throw.
        /// </summary>
        private void RefreshSignalData()
        {

            string signalDataFileName = Path.Combine(MainForm.GetSignalDataFolder(), trainedGroups.ElementAt(comboBoxSignalGroup.SelectedIndex).Value);

            ReadSignalDataFile(signalDataFileName);
            DrawSignalData();
        }

        /// <summary>
        /// Parses the tolerance text box into SignalConfig.AmplitudeTolerance; float.Parse throws
        /// on text that is not a number.
        /// </summary>
        private void ToSignalMonitor()
        {
            for (int i = 0; i < SignalMonitorController.MaxSignal; ++i)
            {
                SignalConfig.AmplitudeTolerance = float.Parse(blurringTextBoxAmplitudeTolerance.Text);
            }
        }

        /// <summary>
        /// Writes the config's AmplitudeTolerance into the text box, formatted with the current
        /// culture.
        /// </summary>
        private void FromSignalMonitor()
        {
            for (int i = 0; i < SignalMonitorController.MaxSignal; ++i)
            {
                blurringTextBoxAmplitudeTolerance.Text = SignalConfig.AmplitudeTolerance.ToString();
            }
        }

        #endregion Methods

        #region DaltaNixApplication EventHandlers

        /// <summary>
        /// Restores the five config fields from the snapshot, then copies each ".tmp" backup over
        /// its limit file and deletes the backup. If a backup is missing, e.g. after Send To
        /// Scanner deleted them or on a second pass through here, the copy throws and the empty
        /// catch ends the loop quietly.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            SignalConfig.AmplitudeTolerance = SignalConfigOld.AmplitudeTolerance;
            SignalConfig.DisplayName = SignalConfigOld.DisplayName;
            SignalConfig.Editable = SignalConfigOld.Editable;
            SignalConfig.Enable = SignalConfigOld.Enable;
            SignalConfig.Unit = SignalConfigOld.Unit;

            // revert changes, if any LimitFile existed appended with .tmp:
            try
            {
                SignalConfig.LimitFileNames.ForEach(lfn =>
                {
                    var source = Path.Combine(MainForm.GetSignalDataFolder(), lfn + ".tmp");
                    var destination = Path.Combine(MainForm.GetSignalDataFolder(), lfn);
                    File.Copy(source, destination, true);
                    File.Delete(source);
                });
            }
            catch
            {
            }
        }




        /// <summary>
        /// Fills the "{0}" in the designer title with the display name set from the probe defaults.
        /// The selection handler is subscribed here so that the constructor's initial selection
        /// does not trigger it.
        /// </summary>
        private void SignalMonitorEditorWindow_Load(object sender, EventArgs e)
        {
            this.Text = string.Format(this.Text, SignalConfig.DisplayName);

            comboBoxSignalGroup.SelectedIndexChanged += comboBoxSignalGroup_SelectedIndexChanged;
        }

        /// <summary>
        /// Redraws the newly selected group and refits the axes to its data.
        /// </summary>
        private void comboBoxSignalGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshSignalData();
            zg1.RestoreScale(zg1.GraphPane);
        }


        /// <summary>
        /// Shared sample buffers, replaced on every ReadSignalDataFile call. After the update loop
        /// they hold the last group's data until RefreshSignalData reloads the selected group.
        /// </summary>
        List<double> times = new List<double>();
        List<double> uppers = new List<double>();
        List<double> values = new List<double>();
        List<double> lowers = new List<double>();

        /// <summary>
        /// For each trained group, rereads its file and regenerates upper and lower limits from the
        /// stored values using the current tolerances. The result is saved twice: to a Temp
        /// subfolder of the accessible folder with tempFile set, and over the limit file in the
        /// signal data folder. The ".tmp" backups still hold the old content, so cancel can undo
        /// this.
        /// </summary>
        private void daltaNixButtonUpdate_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            TrainingIsModified = true;

            foreach (int signalGroupIndex in trainedGroups.Keys)
            {
                // Refersh the final signal values for each signalGroupIndex:
                string signalDataFileName = Path.Combine(MainForm.GetSignalDataFolder(), trainedGroups[signalGroupIndex]);
                ReadSignalDataFile(signalDataFileName);

                List<double> upper = null, lower = null;

                double _NextPointTime = this.SignalMonitorController.mainForm.scanPack.GetMonitorTime() * 1000000.0;
                float TimeTolerance = SignalConfig.TimeTolerance;
                // Sample spacing comes from the first two scaled time stamps, e.g. 0 and 125 give
                // 125. A file with fewer than two data rows makes times[1] throw.
                float SampleTimeSpan = (float)(times[1] - times[0]);
                this.SignalMonitorController.GenerateLimits(values, SignalConfig.TimeTolerance, SignalConfig.AmplitudeTolerance, SignalConfig.AmplitudeDivisions, SampleTimeSpan, out upper, out lower);
                string ProbeName = SignalConfig.ProbeName; 
                this.SignalMonitorController.SavePointsToCSV(Path.Combine(MainForm.GetAccessibleFolder(), "Temp\\", trainedGroups[signalGroupIndex]),
                                                                                ProbeName, values, upper, lower, true, SignalConfig.TimeTolerance, tempFile: true);

                // ensure folder exists:
                Directory.CreateDirectory(MainForm.GetSignalDataFolder());
                this.SignalMonitorController.SavePointsToCSV(Path.Combine(MainForm.GetSignalDataFolder(), trainedGroups[signalGroupIndex]),
                                                                                ProbeName, values, upper, lower, true, SignalConfig.TimeTolerance);
            }
          


            // Refresh graph:
            RefreshSignalData();
            // Send To Scanner is enabled, and the update is logged, only while the scanner
            // connection reports connected.
            if (this.SignalMonitorController.mainForm.scanPack.IsConnected())
            {
                daltaNixButtonSendToScanner.Enabled = true;
                listBoxLogs.Items.Add(Properties.Resources.UpdatedLimiFiles);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Text that does not parse, including empty text, is replaced by the current config value.
        /// That replacement raises this handler again with parseable text. Valid text is written
        /// straight into SignalConfig.
        /// </summary>
        private void blurringTextBoxAmplitudeTolerance_TextChanged(object sender, EventArgs e)
        {
            float x = SignalConfig.AmplitudeTolerance;
            if (!float.TryParse(blurringTextBoxAmplitudeTolerance.Text, out x))
            {
                blurringTextBoxAmplitudeTolerance.Text = SignalConfig.AmplitudeTolerance.ToString();
                return;
            }

            SignalConfig.AmplitudeTolerance = x;
        }

        /// <summary>
        /// Unhooks the selection handler, then treats any result other than OK as cancel. A result
        /// of OK, as assigned to the Send button in the designer, keeps the edits.
        /// </summary>
        private void SignalMonitorLimitsVisualizer_FormClosing(object sender, FormClosingEventArgs e)
        {
            comboBoxSignalGroup.SelectedIndexChanged -= comboBoxSignalGroup_SelectedIndexChanged;

            if (DialogResult != DialogResult.OK)
                buttonCancel_Click(this, EventArgs.Empty);

            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Shows the please-wait text on the Cancel button and pumps messages so it is painted
        /// before the blocking send. It then sends every trained limit file and disables Cancel.
        /// Deleting the ".tmp" backups means a later cancel path can no longer restore the previous
        /// files.
        /// </summary>
        private void daltaNixButtonSendToScanner_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            var text = buttonCancel.Text;
            buttonCancel.Text = Properties.Resources.PleaseWait;
            Application.DoEvents(); // to display the above string

            var limitFileNames = new List<string>();
            foreach (int signalGroupIndex in trainedGroups.Keys)
                limitFileNames.Add(trainedGroups[signalGroupIndex]);

            // Send the limit files to the controller:
            this.SignalMonitorController.SendTrainingFilesToController(limitFileNames, SignalConfig.DisplayName, null);
            buttonCancel.Text = text; // restore
            buttonCancel.Enabled = false;

            listBoxLogs.Items.Add(Properties.Resources.LimitFilesHaveChangedCantCancel);

            // Copies the text box value into the config; this throws if the box does not hold a
            // number.
            ToSignalMonitor();

            // delete any LimitFile.tmp, to make previous changes stick.
            SignalConfig.LimitFileNames.ForEach(lfn =>
            {
                File.Delete(Path.Combine(MainForm.GetSignalDataFolder(), lfn + ".tmp"));
            });

            Cursor.Current = Cursors.Default;
        }

        #endregion DaltaNixApplication EventHandler
    }
}
