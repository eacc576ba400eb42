namespace DaltaNix.Helpers
{
    partial class PointsAlignmentConfigurationWindow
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
            this.buttonClose = new System.Windows.Forms.Button();
            this.listBox = new System.Windows.Forms.ListBox();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.groupBoxName = new System.Windows.Forms.GroupBox();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.comboBoxHardwareSensor = new System.Windows.Forms.ComboBox();
            this.groupBoxExecute = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.radioButtonExecuteNo = new System.Windows.Forms.RadioButton();
            this.radioButtonExecuteYes = new System.Windows.Forms.RadioButton();
            this.groupBoxPoint = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonPastePoint = new System.Windows.Forms.Button();
            this.groupBoxPointProperties = new System.Windows.Forms.GroupBox();
            this.groupBoxLimits = new System.Windows.Forms.GroupBox();
            this.checkBoxZoomToSelectedPoint = new System.Windows.Forms.CheckBox();
            this.buttonTest = new System.Windows.Forms.Button();
            this.labelTestResult = new System.Windows.Forms.Label();
            this.groupBoxActionOnFailure = new System.Windows.Forms.GroupBox();
            this.comboBoxActionOnFailure = new System.Windows.Forms.ComboBox();
            this.groupBoxHardwareSensor = new System.Windows.Forms.GroupBox();
            this.vuMeterMetric = new DaltaNixControls.VuMeter();
            this.vuMeterThreshold = new DaltaNixControls.VuMeter();
            this.checkBoxImage = new System.Windows.Forms.CheckBox();
            this.labelThreshold = new System.Windows.Forms.Label();
            this.labelMetric = new System.Windows.Forms.Label();
            this.groupBoxResults = new System.Windows.Forms.GroupBox();
            this.labelResultY = new System.Windows.Forms.Label();
            this.labelResultX = new System.Windows.Forms.Label();
            this.labelResultRotation = new System.Windows.Forms.Label();
            this.labelRsultYLabel = new System.Windows.Forms.Label();
            this.labelRsultXLabel = new System.Windows.Forms.Label();
            this.labelResultRotationLabel = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.customPropertyGridResults = new DaltaNix.Helpers.UIControls.CustomPropertyGrid();
            this.PropertyGridPointLimits = new DaltaNix.Helpers.UIControls.CustomPropertyGrid();
            this.PropertyGridPointProperties = new DaltaNix.Helpers.UIControls.CustomPropertyGrid();
            this.PropertyGridPoint = new DaltaNix.Helpers.UIControls.CustomPropertyGrid();
            this.groupBoxName.SuspendLayout();
            this.groupBoxExecute.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBoxPoint.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBoxPointProperties.SuspendLayout();
            this.groupBoxLimits.SuspendLayout();
            this.groupBoxActionOnFailure.SuspendLayout();
            this.groupBoxHardwareSensor.SuspendLayout();
            this.groupBoxResults.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            this.buttonClose.BackColor = System.Drawing.Color.Gold;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonClose.Location = new System.Drawing.Point(9, 809);
            this.buttonClose.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(190, 49);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // listBox
            // 
            this.listBox.FormattingEnabled = true;
            this.listBox.ItemHeight = 20;
            this.listBox.Location = new System.Drawing.Point(9, 15);
            this.listBox.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.listBox.Name = "listBox";
            this.listBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox.Size = new System.Drawing.Size(193, 524);
            this.listBox.TabIndex = 4;
            this.listBox.SelectedIndexChanged += new System.EventHandler(this.listBox_SelectedIndexChanged);
            // 
            // buttonAdd
            // 
            this.buttonAdd.BackColor = System.Drawing.Color.Gold;
            this.buttonAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAdd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonAdd.Location = new System.Drawing.Point(9, 592);
            this.buttonAdd.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(92, 38);
            this.buttonAdd.TabIndex = 7;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.UseVisualStyleBackColor = false;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.BackColor = System.Drawing.Color.Gold;
            this.buttonDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDelete.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonDelete.Location = new System.Drawing.Point(111, 592);
            this.buttonDelete.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(92, 38);
            this.buttonDelete.TabIndex = 8;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.UseVisualStyleBackColor = false;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // groupBoxName
            // 
            this.groupBoxName.Controls.Add(this.textBoxName);
            this.groupBoxName.Location = new System.Drawing.Point(208, 15);
            this.groupBoxName.Name = "groupBoxName";
            this.groupBoxName.Size = new System.Drawing.Size(230, 62);
            this.groupBoxName.TabIndex = 11;
            this.groupBoxName.TabStop = false;
            this.groupBoxName.Text = "Name";
            // 
            // textBoxName
            // 
            this.textBoxName.BackColor = System.Drawing.Color.Gold;
            this.textBoxName.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxName.Location = new System.Drawing.Point(3, 34);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(224, 26);
            this.textBoxName.TabIndex = 0;
            this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
            // 
            // comboBoxHardwareSensor
            // 
            this.comboBoxHardwareSensor.BackColor = System.Drawing.Color.Gold;
            this.comboBoxHardwareSensor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxHardwareSensor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHardwareSensor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxHardwareSensor.FormattingEnabled = true;
            this.comboBoxHardwareSensor.ItemHeight = 20;
            this.comboBoxHardwareSensor.Location = new System.Drawing.Point(3, 34);
            this.comboBoxHardwareSensor.Name = "comboBoxHardwareSensor";
            this.comboBoxHardwareSensor.Size = new System.Drawing.Size(224, 28);
            this.comboBoxHardwareSensor.TabIndex = 0;
            this.comboBoxHardwareSensor.SelectedIndexChanged += new System.EventHandler(this.comboBoxHardwareSensor_SelectedIndexChanged);
            // 
            // groupBoxExecute
            // 
            this.groupBoxExecute.Controls.Add(this.tableLayoutPanel1);
            this.groupBoxExecute.Location = new System.Drawing.Point(452, 87);
            this.groupBoxExecute.Name = "groupBoxExecute";
            this.groupBoxExecute.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.groupBoxExecute.Size = new System.Drawing.Size(230, 72);
            this.groupBoxExecute.TabIndex = 12;
            this.groupBoxExecute.TabStop = false;
            this.groupBoxExecute.Text = "Execute";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.radioButtonExecuteNo, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.radioButtonExecuteYes, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 34);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(218, 32);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // radioButtonExecuteNo
            // 
            this.radioButtonExecuteNo.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonExecuteNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonExecuteNo.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gold;
            this.radioButtonExecuteNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonExecuteNo.Location = new System.Drawing.Point(112, 3);
            this.radioButtonExecuteNo.Name = "radioButtonExecuteNo";
            this.radioButtonExecuteNo.Size = new System.Drawing.Size(103, 26);
            this.radioButtonExecuteNo.TabIndex = 1;
            this.radioButtonExecuteNo.Text = "No";
            this.radioButtonExecuteNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonExecuteNo.UseVisualStyleBackColor = true;
            this.radioButtonExecuteNo.CheckedChanged += new System.EventHandler(this.radioButtonExecuteNo_CheckedChanged);
            // 
            // radioButtonExecuteYes
            // 
            this.radioButtonExecuteYes.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonExecuteYes.Checked = true;
            this.radioButtonExecuteYes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonExecuteYes.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gold;
            this.radioButtonExecuteYes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonExecuteYes.Location = new System.Drawing.Point(3, 3);
            this.radioButtonExecuteYes.Name = "radioButtonExecuteYes";
            this.radioButtonExecuteYes.Size = new System.Drawing.Size(103, 26);
            this.radioButtonExecuteYes.TabIndex = 0;
            this.radioButtonExecuteYes.TabStop = true;
            this.radioButtonExecuteYes.Text = "Yes";
            this.radioButtonExecuteYes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonExecuteYes.UseVisualStyleBackColor = true;
            this.radioButtonExecuteYes.CheckedChanged += new System.EventHandler(this.radioButtonExecuteYes_CheckedChanged);
            // 
            // groupBoxPoint
            // 
            this.groupBoxPoint.Controls.Add(this.tableLayoutPanel2);
            this.groupBoxPoint.Location = new System.Drawing.Point(208, 170);
            this.groupBoxPoint.Name = "groupBoxPoint";
            this.groupBoxPoint.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.groupBoxPoint.Size = new System.Drawing.Size(477, 120);
            this.groupBoxPoint.TabIndex = 13;
            this.groupBoxPoint.TabStop = false;
            this.groupBoxPoint.Text = "Point Location";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 158F));
            this.tableLayoutPanel2.Controls.Add(this.PropertyGridPoint, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonPastePoint, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(6, 34);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(465, 80);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // buttonPastePoint
            // 
            this.buttonPastePoint.BackColor = System.Drawing.Color.Gold;
            this.buttonPastePoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonPastePoint.Enabled = false;
            this.buttonPastePoint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPastePoint.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonPastePoint.Location = new System.Drawing.Point(311, 5);
            this.buttonPastePoint.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonPastePoint.Name = "buttonPastePoint";
            this.buttonPastePoint.Size = new System.Drawing.Size(150, 70);
            this.buttonPastePoint.TabIndex = 9;
            this.buttonPastePoint.Text = "Paste Point From Points Clipboard";
            this.buttonPastePoint.UseVisualStyleBackColor = false;
            this.buttonPastePoint.Click += new System.EventHandler(this.buttonPastePoint_Click);
            // 
            // groupBoxPointProperties
            // 
            this.groupBoxPointProperties.Controls.Add(this.PropertyGridPointProperties);
            this.groupBoxPointProperties.Location = new System.Drawing.Point(212, 300);
            this.groupBoxPointProperties.Name = "groupBoxPointProperties";
            this.groupBoxPointProperties.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.groupBoxPointProperties.Size = new System.Drawing.Size(471, 288);
            this.groupBoxPointProperties.TabIndex = 14;
            this.groupBoxPointProperties.TabStop = false;
            this.groupBoxPointProperties.Text = "Point Properties";
            // 
            // groupBoxLimits
            // 
            this.groupBoxLimits.Controls.Add(this.PropertyGridPointLimits);
            this.groupBoxLimits.Location = new System.Drawing.Point(212, 595);
            this.groupBoxLimits.Name = "groupBoxLimits";
            this.groupBoxLimits.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.groupBoxLimits.Size = new System.Drawing.Size(471, 130);
            this.groupBoxLimits.TabIndex = 15;
            this.groupBoxLimits.TabStop = false;
            this.groupBoxLimits.Text = "Limits";
            // 
            // checkBoxZoomToSelectedPoint
            // 
            this.checkBoxZoomToSelectedPoint.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxZoomToSelectedPoint.Checked = true;
            this.checkBoxZoomToSelectedPoint.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxZoomToSelectedPoint.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gold;
            this.checkBoxZoomToSelectedPoint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxZoomToSelectedPoint.Location = new System.Drawing.Point(9, 546);
            this.checkBoxZoomToSelectedPoint.Name = "checkBoxZoomToSelectedPoint";
            this.checkBoxZoomToSelectedPoint.Size = new System.Drawing.Size(194, 38);
            this.checkBoxZoomToSelectedPoint.TabIndex = 16;
            this.checkBoxZoomToSelectedPoint.Text = "Zoom to Selected Point";
            this.checkBoxZoomToSelectedPoint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxZoomToSelectedPoint.UseVisualStyleBackColor = true;
            // 
            // buttonTest
            // 
            this.buttonTest.BackColor = System.Drawing.Color.Gold;
            this.buttonTest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonTest.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonTest.Location = new System.Drawing.Point(9, 640);
            this.buttonTest.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonTest.Name = "buttonTest";
            this.buttonTest.Size = new System.Drawing.Size(92, 38);
            this.buttonTest.TabIndex = 17;
            this.buttonTest.Text = "Test";
            this.buttonTest.UseVisualStyleBackColor = false;
            this.buttonTest.Click += new System.EventHandler(this.buttonTest_Click);
            // 
            // labelTestResult
            // 
            this.labelTestResult.Location = new System.Drawing.Point(9, 683);
            this.labelTestResult.Name = "labelTestResult";
            this.labelTestResult.Size = new System.Drawing.Size(194, 10);
            this.labelTestResult.TabIndex = 18;
            this.labelTestResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBoxActionOnFailure
            // 
            this.groupBoxActionOnFailure.Controls.Add(this.comboBoxActionOnFailure);
            this.groupBoxActionOnFailure.Location = new System.Drawing.Point(211, 87);
            this.groupBoxActionOnFailure.Name = "groupBoxActionOnFailure";
            this.groupBoxActionOnFailure.Size = new System.Drawing.Size(230, 72);
            this.groupBoxActionOnFailure.TabIndex = 19;
            this.groupBoxActionOnFailure.TabStop = false;
            this.groupBoxActionOnFailure.Text = "Action On Failure";
            // 
            // comboBoxActionOnFailure
            // 
            this.comboBoxActionOnFailure.BackColor = System.Drawing.Color.Gold;
            this.comboBoxActionOnFailure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxActionOnFailure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxActionOnFailure.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxActionOnFailure.FormattingEnabled = true;
            this.comboBoxActionOnFailure.ItemHeight = 20;
            this.comboBoxActionOnFailure.Location = new System.Drawing.Point(3, 34);
            this.comboBoxActionOnFailure.Name = "comboBoxActionOnFailure";
            this.comboBoxActionOnFailure.Size = new System.Drawing.Size(224, 28);
            this.comboBoxActionOnFailure.TabIndex = 0;
            this.comboBoxActionOnFailure.SelectedIndexChanged += new System.EventHandler(this.comboBoxActionOnFailure_SelectedIndexChanged);
            // 
            // groupBoxHardwareSensor
            // 
            this.groupBoxHardwareSensor.Controls.Add(this.comboBoxHardwareSensor);
            this.groupBoxHardwareSensor.Location = new System.Drawing.Point(453, 15);
            this.groupBoxHardwareSensor.Name = "groupBoxHardwareSensor";
            this.groupBoxHardwareSensor.Size = new System.Drawing.Size(230, 62);
            this.groupBoxHardwareSensor.TabIndex = 12;
            this.groupBoxHardwareSensor.TabStop = false;
            this.groupBoxHardwareSensor.Text = "Hardware Sensor";
            // 
            // vuMeterMetric
            // 
            this.vuMeterMetric.AnalogMeter = true;
            this.vuMeterMetric.BackColor = System.Drawing.Color.White;
            this.vuMeterMetric.DialBackground = System.Drawing.Color.White;
            this.vuMeterMetric.DialTextNegative = System.Drawing.Color.Red;
            this.vuMeterMetric.DialTextPositive = System.Drawing.Color.Black;
            this.vuMeterMetric.DialTextZero = System.Drawing.Color.DarkGreen;
            this.vuMeterMetric.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vuMeterMetric.Led1ColorOff = System.Drawing.Color.Maroon;
            this.vuMeterMetric.Led1ColorOn = System.Drawing.Color.Red;
            this.vuMeterMetric.Led1Count = 6;
            this.vuMeterMetric.Led2ColorOff = System.Drawing.Color.Olive;
            this.vuMeterMetric.Led2ColorOn = System.Drawing.Color.Yellow;
            this.vuMeterMetric.Led2Count = 6;
            this.vuMeterMetric.Led3ColorOff = System.Drawing.Color.DarkGreen;
            this.vuMeterMetric.Led3ColorOn = System.Drawing.Color.LimeGreen;
            this.vuMeterMetric.Led3Count = 4;
            this.vuMeterMetric.LedSize = new System.Drawing.Size(6, 14);
            this.vuMeterMetric.LedSpace = 3;
            this.vuMeterMetric.Level = 10000;
            this.vuMeterMetric.LevelMax = 65535;
            this.vuMeterMetric.Location = new System.Drawing.Point(3, 3);
            this.vuMeterMetric.MeterScale = default(DaltaNixControls.MeterScale);
            this.vuMeterMetric.Name = "vuMeterMetric";
            this.vuMeterMetric.NeedleColor = System.Drawing.Color.Black;
            this.vuMeterMetric.PeakHold = false;
            this.vuMeterMetric.Peakms = 1000;
            this.vuMeterMetric.PeakNeedleColor = System.Drawing.Color.Black;
            this.vuMeterMetric.ShowDialOnly = false;
            this.vuMeterMetric.ShowLedPeak = false;
            this.vuMeterMetric.ShowTextInDial = false;
            this.vuMeterMetric.Size = new System.Drawing.Size(110, 88);
            this.vuMeterMetric.TabIndex = 21;
            this.vuMeterMetric.TextInDial = new string[] {
        "-40",
        "-20",
        "-10",
        "-5",
        "0",
        "+6"};
            this.vuMeterMetric.UseLedLight = false;
            this.vuMeterMetric.VerticalBar = false;
            this.vuMeterMetric.VuText = "";
            // 
            // vuMeterThreshold
            // 
            this.vuMeterThreshold.AnalogMeter = true;
            this.vuMeterThreshold.BackColor = System.Drawing.Color.White;
            this.vuMeterThreshold.DialBackground = System.Drawing.Color.White;
            this.vuMeterThreshold.DialTextNegative = System.Drawing.Color.Red;
            this.vuMeterThreshold.DialTextPositive = System.Drawing.Color.Black;
            this.vuMeterThreshold.DialTextZero = System.Drawing.Color.DarkGreen;
            this.vuMeterThreshold.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vuMeterThreshold.Led1ColorOff = System.Drawing.Color.Maroon;
            this.vuMeterThreshold.Led1ColorOn = System.Drawing.Color.Red;
            this.vuMeterThreshold.Led1Count = 6;
            this.vuMeterThreshold.Led2ColorOff = System.Drawing.Color.Olive;
            this.vuMeterThreshold.Led2ColorOn = System.Drawing.Color.Yellow;
            this.vuMeterThreshold.Led2Count = 6;
            this.vuMeterThreshold.Led3ColorOff = System.Drawing.Color.DarkGreen;
            this.vuMeterThreshold.Led3ColorOn = System.Drawing.Color.LimeGreen;
            this.vuMeterThreshold.Led3Count = 4;
            this.vuMeterThreshold.LedSize = new System.Drawing.Size(6, 14);
            this.vuMeterThreshold.LedSpace = 3;
            this.vuMeterThreshold.Level = 0;
            this.vuMeterThreshold.LevelMax = 65535;
            this.vuMeterThreshold.Location = new System.Drawing.Point(3, 3);
            this.vuMeterThreshold.MeterScale = default(DaltaNixControls.MeterScale);
            this.vuMeterThreshold.Name = "vuMeterThreshold";
            this.vuMeterThreshold.NeedleColor = System.Drawing.Color.Black;
            this.vuMeterThreshold.PeakHold = false;
            this.vuMeterThreshold.Peakms = 1000;
            this.vuMeterThreshold.PeakNeedleColor = System.Drawing.Color.Black;
            this.vuMeterThreshold.ShowDialOnly = false;
            this.vuMeterThreshold.ShowLedPeak = false;
            this.vuMeterThreshold.ShowTextInDial = false;
            this.vuMeterThreshold.Size = new System.Drawing.Size(102, 81);
            this.vuMeterThreshold.TabIndex = 20;
            this.vuMeterThreshold.TextInDial = new string[] {
        "-40",
        "-20",
        "-10",
        "-5",
        "0",
        "+6"};
            this.vuMeterThreshold.UseLedLight = false;
            this.vuMeterThreshold.VerticalBar = false;
            this.vuMeterThreshold.VuText = "";
            // 
            // checkBoxImage
            // 
            this.checkBoxImage.AutoSize = true;
            this.checkBoxImage.Location = new System.Drawing.Point(111, 648);
            this.checkBoxImage.Name = "checkBoxImage";
            this.checkBoxImage.Size = new System.Drawing.Size(115, 35);
            this.checkBoxImage.TabIndex = 23;
            this.checkBoxImage.Text = "Image";
            this.checkBoxImage.UseVisualStyleBackColor = true;
            // 
            // labelThreshold
            // 
            this.labelThreshold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelThreshold.Location = new System.Drawing.Point(111, 0);
            this.labelThreshold.Name = "labelThreshold";
            this.labelThreshold.Size = new System.Drawing.Size(103, 39);
            this.labelThreshold.TabIndex = 24;
            this.labelThreshold.Text = "-";
            this.labelThreshold.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelMetric
            // 
            this.labelMetric.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelMetric.Location = new System.Drawing.Point(119, 0);
            this.labelMetric.Name = "labelMetric";
            this.labelMetric.Size = new System.Drawing.Size(111, 39);
            this.labelMetric.TabIndex = 25;
            this.labelMetric.Text = "-";
            this.labelMetric.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBoxResults
            // 
            this.groupBoxResults.Controls.Add(this.labelResultY);
            this.groupBoxResults.Controls.Add(this.labelResultX);
            this.groupBoxResults.Controls.Add(this.labelResultRotation);
            this.groupBoxResults.Controls.Add(this.labelRsultYLabel);
            this.groupBoxResults.Controls.Add(this.labelRsultXLabel);
            this.groupBoxResults.Controls.Add(this.labelResultRotationLabel);
            this.groupBoxResults.Controls.Add(this.customPropertyGridResults);
            this.groupBoxResults.Location = new System.Drawing.Point(9, 689);
            this.groupBoxResults.Name = "groupBoxResults";
            this.groupBoxResults.Size = new System.Drawing.Size(193, 118);
            this.groupBoxResults.TabIndex = 26;
            this.groupBoxResults.TabStop = false;
            this.groupBoxResults.Text = "Results";
            // 
            // labelResultY
            // 
            this.labelResultY.AutoSize = true;
            this.labelResultY.Location = new System.Drawing.Point(85, 83);
            this.labelResultY.Name = "labelResultY";
            this.labelResultY.Size = new System.Drawing.Size(14, 20);
            this.labelResultY.TabIndex = 17;
            this.labelResultY.Text = "-";
            // 
            // labelResultX
            // 
            this.labelResultX.AutoSize = true;
            this.labelResultX.Location = new System.Drawing.Point(85, 58);
            this.labelResultX.Name = "labelResultX";
            this.labelResultX.Size = new System.Drawing.Size(14, 20);
            this.labelResultX.TabIndex = 16;
            this.labelResultX.Text = "-";
            // 
            // labelResultRotation
            // 
            this.labelResultRotation.AutoSize = true;
            this.labelResultRotation.Location = new System.Drawing.Point(85, 27);
            this.labelResultRotation.Name = "labelResultRotation";
            this.labelResultRotation.Size = new System.Drawing.Size(14, 20);
            this.labelResultRotation.TabIndex = 15;
            this.labelResultRotation.Text = "-";
            // 
            // labelRsultYLabel
            // 
            this.labelRsultYLabel.AutoSize = true;
            this.labelRsultYLabel.Location = new System.Drawing.Point(8, 83);
            this.labelRsultYLabel.Name = "labelRsultYLabel";
            this.labelRsultYLabel.Size = new System.Drawing.Size(20, 20);
            this.labelRsultYLabel.TabIndex = 14;
            this.labelRsultYLabel.Text = "Y";
            // 
            // labelRsultXLabel
            // 
            this.labelRsultXLabel.AutoSize = true;
            this.labelRsultXLabel.Location = new System.Drawing.Point(8, 58);
            this.labelRsultXLabel.Name = "labelRsultXLabel";
            this.labelRsultXLabel.Size = new System.Drawing.Size(20, 20);
            this.labelRsultXLabel.TabIndex = 13;
            this.labelRsultXLabel.Text = "X";
            // 
            // labelResultRotationLabel
            // 
            this.labelResultRotationLabel.AutoSize = true;
            this.labelResultRotationLabel.Location = new System.Drawing.Point(8, 27);
            this.labelResultRotationLabel.Name = "labelResultRotationLabel";
            this.labelResultRotationLabel.Size = new System.Drawing.Size(70, 20);
            this.labelResultRotationLabel.TabIndex = 12;
            this.labelResultRotationLabel.Text = "Rotation";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel3);
            this.groupBox1.Location = new System.Drawing.Point(212, 731);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(223, 76);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Threshold";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.labelThreshold, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.vuMeterThreshold, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 34);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(217, 39);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tableLayoutPanel4);
            this.groupBox2.Location = new System.Drawing.Point(441, 731);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(239, 76);
            this.groupBox2.TabIndex = 28;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Metric";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Controls.Add(this.labelMetric, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.vuMeterMetric, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 34);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(233, 39);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // customPropertyGridResults
            // 
            this.customPropertyGridResults.BackColor = System.Drawing.SystemColors.Control;
            this.customPropertyGridResults.CategoryForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.customPropertyGridResults.DisabledItemForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.customPropertyGridResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customPropertyGridResults.HelpForeColor = System.Drawing.Color.Blue;
            this.customPropertyGridResults.HelpVisible = false;
            this.customPropertyGridResults.Location = new System.Drawing.Point(3, 34);
            this.customPropertyGridResults.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.customPropertyGridResults.Name = "customPropertyGridResults";
            this.customPropertyGridResults.PropertySort = System.Windows.Forms.PropertySort.Alphabetical;
            this.customPropertyGridResults.Size = new System.Drawing.Size(187, 81);
            this.customPropertyGridResults.TabIndex = 11;
            this.customPropertyGridResults.ToolbarVisible = false;
            // 
            // PropertyGridPointLimits
            // 
            this.PropertyGridPointLimits.BackColor = System.Drawing.SystemColors.Control;
            this.PropertyGridPointLimits.CategoryForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.PropertyGridPointLimits.DisabledItemForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.PropertyGridPointLimits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PropertyGridPointLimits.HelpForeColor = System.Drawing.Color.Blue;
            this.PropertyGridPointLimits.HelpVisible = false;
            this.PropertyGridPointLimits.Location = new System.Drawing.Point(6, 34);
            this.PropertyGridPointLimits.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.PropertyGridPointLimits.Name = "PropertyGridPointLimits";
            this.PropertyGridPointLimits.PropertySort = System.Windows.Forms.PropertySort.Alphabetical;
            this.PropertyGridPointLimits.Size = new System.Drawing.Size(459, 90);
            this.PropertyGridPointLimits.TabIndex = 10;
            this.PropertyGridPointLimits.ToolbarVisible = false;
            this.PropertyGridPointLimits.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.PropertyGridPointLimits_PropertyValueChanged);
            // 
            // PropertyGridPointProperties
            // 
            this.PropertyGridPointProperties.BackColor = System.Drawing.SystemColors.Control;
            this.PropertyGridPointProperties.CategoryForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.PropertyGridPointProperties.DisabledItemForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.PropertyGridPointProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PropertyGridPointProperties.HelpForeColor = System.Drawing.Color.Blue;
            this.PropertyGridPointProperties.HelpVisible = false;
            this.PropertyGridPointProperties.Location = new System.Drawing.Point(6, 34);
            this.PropertyGridPointProperties.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.PropertyGridPointProperties.Name = "PropertyGridPointProperties";
            this.PropertyGridPointProperties.PropertySort = System.Windows.Forms.PropertySort.Alphabetical;
            this.PropertyGridPointProperties.Size = new System.Drawing.Size(459, 248);
            this.PropertyGridPointProperties.TabIndex = 6;
            this.PropertyGridPointProperties.ToolbarVisible = false;
            this.PropertyGridPointProperties.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.PropertyGridPointProperties_PropertyValueChanged);
            // 
            // PropertyGridPoint
            // 
            this.PropertyGridPoint.BackColor = System.Drawing.SystemColors.Control;
            this.PropertyGridPoint.CategoryForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.PropertyGridPoint.DisabledItemForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.PropertyGridPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PropertyGridPoint.HelpForeColor = System.Drawing.Color.Blue;
            this.PropertyGridPoint.HelpVisible = false;
            this.PropertyGridPoint.Location = new System.Drawing.Point(3, 5);
            this.PropertyGridPoint.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.PropertyGridPoint.Name = "PropertyGridPoint";
            this.PropertyGridPoint.PropertySort = System.Windows.Forms.PropertySort.Alphabetical;
            this.PropertyGridPoint.Size = new System.Drawing.Size(301, 75);
            this.PropertyGridPoint.TabIndex = 5;
            this.PropertyGridPoint.ToolbarVisible = false;
            this.PropertyGridPoint.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.PropertyGridPoint_PropertyValueChanged);
            // 
            // PointsAlignmentConfigurationWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(688, 863);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBoxResults);
            this.Controls.Add(this.checkBoxImage);
            this.Controls.Add(this.groupBoxHardwareSensor);
            this.Controls.Add(this.groupBoxActionOnFailure);
            this.Controls.Add(this.labelTestResult);
            this.Controls.Add(this.buttonTest);
            this.Controls.Add(this.checkBoxZoomToSelectedPoint);
            this.Controls.Add(this.groupBoxLimits);
            this.Controls.Add(this.groupBoxPointProperties);
            this.Controls.Add(this.groupBoxPoint);
            this.Controls.Add(this.groupBoxExecute);
            this.Controls.Add(this.groupBoxName);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.listBox);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PointsAlignmentConfigurationWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Points Alignment Configuration";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PointsAlignmentConfigurationWindow_FormClosing);
            this.Load += new System.EventHandler(this.PointsAlignmentConfigurationWindow_Load);
            this.groupBoxName.ResumeLayout(false);
            this.groupBoxName.PerformLayout();
            this.groupBoxExecute.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBoxPoint.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.groupBoxPointProperties.ResumeLayout(false);
            this.groupBoxLimits.ResumeLayout(false);
            this.groupBoxActionOnFailure.ResumeLayout(false);
            this.groupBoxHardwareSensor.ResumeLayout(false);
            this.groupBoxResults.ResumeLayout(false);
            this.groupBoxResults.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.ListBox listBox;
        public DaltaNix.Helpers.UIControls.CustomPropertyGrid PropertyGridPoint;
        public DaltaNix.Helpers.UIControls.CustomPropertyGrid PropertyGridPointProperties;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonDelete;
        public DaltaNix.Helpers.UIControls.CustomPropertyGrid PropertyGridPointLimits;
        private System.Windows.Forms.GroupBox groupBoxName;
        private System.Windows.Forms.ComboBox comboBoxHardwareSensor;
        private System.Windows.Forms.GroupBox groupBoxExecute;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.RadioButton radioButtonExecuteNo;
        private System.Windows.Forms.RadioButton radioButtonExecuteYes;
        private System.Windows.Forms.GroupBox groupBoxPoint;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button buttonPastePoint;
        private System.Windows.Forms.GroupBox groupBoxPointProperties;
        private System.Windows.Forms.GroupBox groupBoxLimits;
        private System.Windows.Forms.CheckBox checkBoxZoomToSelectedPoint;
        private System.Windows.Forms.Button buttonTest;
        private System.Windows.Forms.Label labelTestResult;
        private System.Windows.Forms.GroupBox groupBoxActionOnFailure;
        private System.Windows.Forms.ComboBox comboBoxActionOnFailure;
        private System.Windows.Forms.GroupBox groupBoxHardwareSensor;
        private System.Windows.Forms.TextBox textBoxName;
        private DaltaNixControls.VuMeter vuMeterThreshold;
        private DaltaNixControls.VuMeter vuMeterMetric;
        private System.Windows.Forms.CheckBox checkBoxImage;
        private System.Windows.Forms.Label labelThreshold;
        private System.Windows.Forms.Label labelMetric;
        private System.Windows.Forms.GroupBox groupBoxResults;
        public DaltaNix.Helpers.UIControls.CustomPropertyGrid customPropertyGridResults;
        private System.Windows.Forms.Label labelResultY;
        private System.Windows.Forms.Label labelResultX;
        private System.Windows.Forms.Label labelResultRotation;
        private System.Windows.Forms.Label labelRsultYLabel;
        private System.Windows.Forms.Label labelRsultXLabel;
        private System.Windows.Forms.Label labelResultRotationLabel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
    }
}
