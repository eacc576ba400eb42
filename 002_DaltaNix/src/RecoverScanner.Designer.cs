namespace DaltaNix
{
    partial class RecoverScanner
    {
        private System.ComponentModel.IContainer components = null;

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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ipgGroupBoxSelectNetworkAdapter = new DaltaNix.Helpers.UIControls.EVRARIAGroupBox();
            this.comboBoxNetworkAdapters = new System.Windows.Forms.ComboBox();
            this.labelRestartScanner = new System.Windows.Forms.Label();
            this.labelChangingNetworkAdapterSettingsToMatchFoundScanner = new System.Windows.Forms.Label();
            this.labelDetectedScannerInformation = new System.Windows.Forms.Label();
            this.ipgGroupBoxDetectedScannerInformation = new DaltaNix.Helpers.UIControls.EVRARIAGroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelIPAddress = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.blurringLabelIPAddress = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.blurringLabelName = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.ipgGroupBoxNewNWAdapterSettings = new DaltaNix.Helpers.UIControls.EVRARIAGroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.labelPCIPAddress = new System.Windows.Forms.Label();
            this.blurringLabelPCIPAddress = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.daltaNixButtonClose = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.labelDone = new System.Windows.Forms.Label();
            this.labelRestoringPCSetting = new System.Windows.Forms.Label();
            this.labelSettingScannerDHCP = new System.Windows.Forms.Label();
            this.labelLockingScanner = new System.Windows.Forms.Label();
            this.ipgGroupBoxPCOriginalAdapterSettings = new DaltaNix.Helpers.UIControls.EVRARIAGroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.labelOriginalPCDHCP = new System.Windows.Forms.Label();
            this.labelOriginalPCSubnet = new System.Windows.Forms.Label();
            this.blurringLabelPCORiginalIPAddress = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.blurringLabelPCORiginalSubnet = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.blurringLabelPCOriginalDHCP = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.timerScan = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.timerBlinkDone = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.ipgGroupBoxSelectNetworkAdapter.SuspendLayout();
            this.ipgGroupBoxDetectedScannerInformation.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.ipgGroupBoxNewNWAdapterSettings.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.ipgGroupBoxPCOriginalAdapterSettings.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.ipgGroupBoxSelectNetworkAdapter, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelRestartScanner, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelChangingNetworkAdapterSettingsToMatchFoundScanner, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelDetectedScannerInformation, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.ipgGroupBoxDetectedScannerInformation, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ipgGroupBoxNewNWAdapterSettings, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.daltaNixButtonClose, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.labelDone, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.labelRestoringPCSetting, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelSettingScannerDHCP, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelLockingScanner, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.ipgGroupBoxPCOriginalAdapterSettings, 0, 5);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 87F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 79F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(754, 516);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // ipgGroupBoxSelectNetworkAdapter
            // 
            this.ipgGroupBoxSelectNetworkAdapter.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ipgGroupBoxSelectNetworkAdapter.BorderWidth = 6;
            this.ipgGroupBoxSelectNetworkAdapter.Controls.Add(this.comboBoxNetworkAdapters);
            this.ipgGroupBoxSelectNetworkAdapter.DrawInteriorProp = false;
            this.ipgGroupBoxSelectNetworkAdapter.FontColor = System.Drawing.Color.White;
            this.ipgGroupBoxSelectNetworkAdapter.GradientBottomColor = System.Drawing.Color.Gray;
            this.ipgGroupBoxSelectNetworkAdapter.GradientTopColor = System.Drawing.Color.Gray;
            this.ipgGroupBoxSelectNetworkAdapter.InteriorBottomColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.ipgGroupBoxSelectNetworkAdapter.InteriorTopColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ipgGroupBoxSelectNetworkAdapter.Location = new System.Drawing.Point(4, 18);
            this.ipgGroupBoxSelectNetworkAdapter.Margin = new System.Windows.Forms.Padding(4);
            this.ipgGroupBoxSelectNetworkAdapter.MaximumSize = new System.Drawing.Size(369, 50);
            this.ipgGroupBoxSelectNetworkAdapter.Name = "ipgGroupBoxSelectNetworkAdapter";
            this.ipgGroupBoxSelectNetworkAdapter.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.ipgGroupBoxSelectNetworkAdapter.ShadowColor = System.Drawing.Color.FromArgb(142, 143, 116);
            this.ipgGroupBoxSelectNetworkAdapter.Size = new System.Drawing.Size(369, 50);
            this.ipgGroupBoxSelectNetworkAdapter.TabIndex = 4;
            this.ipgGroupBoxSelectNetworkAdapter.TabStop = false;
            this.ipgGroupBoxSelectNetworkAdapter.Text = "Select Network Adapter";
            this.ipgGroupBoxSelectNetworkAdapter.TextCenterAlign = true;
            // 
            // comboBoxNetworkAdapters
            // 
            this.comboBoxNetworkAdapters.BackColor = System.Drawing.Color.Gold;
            this.comboBoxNetworkAdapters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxNetworkAdapters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNetworkAdapters.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxNetworkAdapters.FormattingEnabled = true;
            this.comboBoxNetworkAdapters.Location = new System.Drawing.Point(8, 19);
            this.comboBoxNetworkAdapters.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxNetworkAdapters.Name = "comboBoxNetworkAdapters";
            this.comboBoxNetworkAdapters.Size = new System.Drawing.Size(353, 24);
            this.comboBoxNetworkAdapters.TabIndex = 0;
            this.comboBoxNetworkAdapters.SelectedIndexChanged += new System.EventHandler(this.comboBoxNetworkAdapters_SelectedIndexChanged);
            // 
            // labelRestartScanner
            // 
            this.labelRestartScanner.BackColor = System.Drawing.Color.White;
            this.labelRestartScanner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelRestartScanner.ForeColor = System.Drawing.Color.LightGray;
            this.labelRestartScanner.Location = new System.Drawing.Point(385, 2);
            this.labelRestartScanner.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.labelRestartScanner.Name = "labelRestartScanner";
            this.labelRestartScanner.Size = new System.Drawing.Size(361, 83);
            this.labelRestartScanner.TabIndex = 1;
            this.labelRestartScanner.Text = "1. Please restart the scanner and wait until the scanner's Name and IP Address is detected. If needed, restart the scanner again or close this dialogbox and restart the process.";
            this.labelRestartScanner.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelChangingNetworkAdapterSettingsToMatchFoundScanner
            // 
            this.labelChangingNetworkAdapterSettingsToMatchFoundScanner.BackColor = System.Drawing.Color.White;
            this.labelChangingNetworkAdapterSettingsToMatchFoundScanner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelChangingNetworkAdapterSettingsToMatchFoundScanner.ForeColor = System.Drawing.Color.LightGray;
            this.labelChangingNetworkAdapterSettingsToMatchFoundScanner.Location = new System.Drawing.Point(385, 168);
            this.labelChangingNetworkAdapterSettingsToMatchFoundScanner.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.labelChangingNetworkAdapterSettingsToMatchFoundScanner.Name = "labelChangingNetworkAdapterSettingsToMatchFoundScanner";
            this.labelChangingNetworkAdapterSettingsToMatchFoundScanner.Size = new System.Drawing.Size(361, 58);
            this.labelChangingNetworkAdapterSettingsToMatchFoundScanner.TabIndex = 2;
            this.labelChangingNetworkAdapterSettingsToMatchFoundScanner.Text = "3. Changing Network Adapter Settings To Match the Found Scanner";
            this.labelChangingNetworkAdapterSettingsToMatchFoundScanner.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDetectedScannerInformation
            // 
            this.labelDetectedScannerInformation.BackColor = System.Drawing.Color.White;
            this.labelDetectedScannerInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDetectedScannerInformation.ForeColor = System.Drawing.Color.LightGray;
            this.labelDetectedScannerInformation.Location = new System.Drawing.Point(385, 89);
            this.labelDetectedScannerInformation.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.labelDetectedScannerInformation.Name = "labelDetectedScannerInformation";
            this.labelDetectedScannerInformation.Size = new System.Drawing.Size(361, 75);
            this.labelDetectedScannerInformation.TabIndex = 7;
            this.labelDetectedScannerInformation.Text = "2. Detected Scanner Information";
            this.labelDetectedScannerInformation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ipgGroupBoxDetectedScannerInformation
            // 
            this.ipgGroupBoxDetectedScannerInformation.BorderWidth = 6;
            this.ipgGroupBoxDetectedScannerInformation.Controls.Add(this.tableLayoutPanel2);
            this.ipgGroupBoxDetectedScannerInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ipgGroupBoxDetectedScannerInformation.DrawInteriorProp = false;
            this.ipgGroupBoxDetectedScannerInformation.FontColor = System.Drawing.Color.White;
            this.ipgGroupBoxDetectedScannerInformation.GradientBottomColor = System.Drawing.Color.Gray;
            this.ipgGroupBoxDetectedScannerInformation.GradientTopColor = System.Drawing.Color.Gray;
            this.ipgGroupBoxDetectedScannerInformation.InteriorBottomColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.ipgGroupBoxDetectedScannerInformation.InteriorTopColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ipgGroupBoxDetectedScannerInformation.Location = new System.Drawing.Point(4, 91);
            this.ipgGroupBoxDetectedScannerInformation.Margin = new System.Windows.Forms.Padding(4);
            this.ipgGroupBoxDetectedScannerInformation.Name = "ipgGroupBoxDetectedScannerInformation";
            this.ipgGroupBoxDetectedScannerInformation.Padding = new System.Windows.Forms.Padding(7, 4, 7, 6);
            this.ipgGroupBoxDetectedScannerInformation.ShadowColor = System.Drawing.Color.FromArgb(142, 143, 116);
            this.ipgGroupBoxDetectedScannerInformation.Size = new System.Drawing.Size(369, 71);
            this.ipgGroupBoxDetectedScannerInformation.TabIndex = 0;
            this.ipgGroupBoxDetectedScannerInformation.TabStop = false;
            this.ipgGroupBoxDetectedScannerInformation.Text = "Detected Scanner Information";
            this.ipgGroupBoxDetectedScannerInformation.TextCenterAlign = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 123F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.labelIPAddress, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelName, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.blurringLabelIPAddress, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.blurringLabelName, 1, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(7, 19);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(355, 46);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // labelIPAddress
            // 
            this.labelIPAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelIPAddress.Location = new System.Drawing.Point(8, 2);
            this.labelIPAddress.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.labelIPAddress.Name = "labelIPAddress";
            this.labelIPAddress.Size = new System.Drawing.Size(107, 19);
            this.labelIPAddress.TabIndex = 0;
            this.labelIPAddress.Text = "IP Address";
            this.labelIPAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelName
            // 
            this.labelName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelName.Location = new System.Drawing.Point(8, 25);
            this.labelName.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(107, 19);
            this.labelName.TabIndex = 1;
            this.labelName.Text = "Name";
            this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // blurringLabelIPAddress
            // 
            this.blurringLabelIPAddress.BackColor = System.Drawing.Color.White;
            this.blurringLabelIPAddress.ColorToChange = System.Drawing.Color.Gold;
            this.blurringLabelIPAddress.ColorToRetain = System.Drawing.Color.White;
            this.blurringLabelIPAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.blurringLabelIPAddress.IsMultiline = false;
            this.blurringLabelIPAddress.Location = new System.Drawing.Point(131, 2);
            this.blurringLabelIPAddress.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.blurringLabelIPAddress.Name = "blurringLabelIPAddress";
            this.blurringLabelIPAddress.Size = new System.Drawing.Size(216, 19);
            this.blurringLabelIPAddress.TabIndex = 2;
            this.blurringLabelIPAddress.Text = "-";
            this.blurringLabelIPAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.blurringLabelIPAddress.Timeout = 1000;
            // 
            // blurringLabelName
            // 
            this.blurringLabelName.BackColor = System.Drawing.Color.White;
            this.blurringLabelName.ColorToChange = System.Drawing.Color.Gold;
            this.blurringLabelName.ColorToRetain = System.Drawing.Color.White;
            this.blurringLabelName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.blurringLabelName.IsMultiline = false;
            this.blurringLabelName.Location = new System.Drawing.Point(131, 25);
            this.blurringLabelName.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.blurringLabelName.Name = "blurringLabelName";
            this.blurringLabelName.Size = new System.Drawing.Size(216, 19);
            this.blurringLabelName.TabIndex = 3;
            this.blurringLabelName.Text = "-";
            this.blurringLabelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.blurringLabelName.Timeout = 1000;
            // 
            // ipgGroupBoxNewNWAdapterSettings
            // 
            this.ipgGroupBoxNewNWAdapterSettings.BorderWidth = 6;
            this.ipgGroupBoxNewNWAdapterSettings.Controls.Add(this.tableLayoutPanel3);
            this.ipgGroupBoxNewNWAdapterSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ipgGroupBoxNewNWAdapterSettings.DrawInteriorProp = false;
            this.ipgGroupBoxNewNWAdapterSettings.FontColor = System.Drawing.Color.White;
            this.ipgGroupBoxNewNWAdapterSettings.GradientBottomColor = System.Drawing.Color.Gray;
            this.ipgGroupBoxNewNWAdapterSettings.GradientTopColor = System.Drawing.Color.Gray;
            this.ipgGroupBoxNewNWAdapterSettings.InteriorBottomColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.ipgGroupBoxNewNWAdapterSettings.InteriorTopColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ipgGroupBoxNewNWAdapterSettings.Location = new System.Drawing.Point(4, 170);
            this.ipgGroupBoxNewNWAdapterSettings.Margin = new System.Windows.Forms.Padding(4);
            this.ipgGroupBoxNewNWAdapterSettings.Name = "ipgGroupBoxNewNWAdapterSettings";
            this.ipgGroupBoxNewNWAdapterSettings.Padding = new System.Windows.Forms.Padding(7, 4, 7, 6);
            this.ipgGroupBoxNewNWAdapterSettings.ShadowColor = System.Drawing.Color.FromArgb(142, 143, 116);
            this.ipgGroupBoxNewNWAdapterSettings.Size = new System.Drawing.Size(369, 54);
            this.ipgGroupBoxNewNWAdapterSettings.TabIndex = 6;
            this.ipgGroupBoxNewNWAdapterSettings.TabStop = false;
            this.ipgGroupBoxNewNWAdapterSettings.Text = "New Network Adapter Settings";
            this.ipgGroupBoxNewNWAdapterSettings.TextCenterAlign = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 123F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.labelPCIPAddress, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.blurringLabelPCIPAddress, 1, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(7, 19);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(355, 29);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // labelPCIPAddress
            // 
            this.labelPCIPAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelPCIPAddress.Location = new System.Drawing.Point(8, 2);
            this.labelPCIPAddress.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.labelPCIPAddress.Name = "labelPCIPAddress";
            this.labelPCIPAddress.Size = new System.Drawing.Size(107, 25);
            this.labelPCIPAddress.TabIndex = 0;
            this.labelPCIPAddress.Text = "IP Address";
            this.labelPCIPAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // blurringLabelPCIPAddress
            // 
            this.blurringLabelPCIPAddress.BackColor = System.Drawing.Color.White;
            this.blurringLabelPCIPAddress.ColorToChange = System.Drawing.Color.Gold;
            this.blurringLabelPCIPAddress.ColorToRetain = System.Drawing.Color.White;
            this.blurringLabelPCIPAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.blurringLabelPCIPAddress.IsMultiline = false;
            this.blurringLabelPCIPAddress.Location = new System.Drawing.Point(131, 2);
            this.blurringLabelPCIPAddress.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.blurringLabelPCIPAddress.Name = "blurringLabelPCIPAddress";
            this.blurringLabelPCIPAddress.Size = new System.Drawing.Size(216, 25);
            this.blurringLabelPCIPAddress.TabIndex = 2;
            this.blurringLabelPCIPAddress.Text = "-";
            this.blurringLabelPCIPAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.blurringLabelPCIPAddress.Timeout = 1000;
            // 
            // daltaNixButtonClose
            // 
            this.daltaNixButtonClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.daltaNixButtonClose.AutoSize = true;
            this.daltaNixButtonClose.BackColor = System.Drawing.Color.Gold;
            this.daltaNixButtonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.daltaNixButtonClose.ForeColor = System.Drawing.Color.Black;
            this.daltaNixButtonClose.Location = new System.Drawing.Point(125, 484);
            this.daltaNixButtonClose.Margin = new System.Windows.Forms.Padding(4);
            this.daltaNixButtonClose.Name = "daltaNixButtonClose";
            this.daltaNixButtonClose.Size = new System.Drawing.Size(127, 28);
            this.daltaNixButtonClose.TabIndex = 0;
            this.daltaNixButtonClose.Text = "Close";
            this.daltaNixButtonClose.UseVisualStyleBackColor = false;
            this.daltaNixButtonClose.Click += new System.EventHandler(this.daltaNixButtonClose_Click);
            // 
            // labelDone
            // 
            this.labelDone.BackColor = System.Drawing.Color.White;
            this.labelDone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDone.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDone.ForeColor = System.Drawing.Color.LightGray;
            this.labelDone.Location = new System.Drawing.Point(385, 396);
            this.labelDone.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.labelDone.Name = "labelDone";
            this.labelDone.Size = new System.Drawing.Size(361, 118);
            this.labelDone.TabIndex = 5;
            this.labelDone.Text = "DONE. Please close this dialogbox, wait for scanner to restart and then connect to the scanner.";
            this.labelDone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRestoringPCSetting
            // 
            this.labelRestoringPCSetting.BackColor = System.Drawing.Color.White;
            this.labelRestoringPCSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelRestoringPCSetting.ForeColor = System.Drawing.Color.LightGray;
            this.labelRestoringPCSetting.Location = new System.Drawing.Point(385, 290);
            this.labelRestoringPCSetting.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.labelRestoringPCSetting.Name = "labelRestoringPCSetting";
            this.labelRestoringPCSetting.Size = new System.Drawing.Size(361, 102);
            this.labelRestoringPCSetting.TabIndex = 9;
            this.labelRestoringPCSetting.Text = "6. Restoring original PC Adapter settings";
            this.labelRestoringPCSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSettingScannerDHCP
            // 
            this.labelSettingScannerDHCP.BackColor = System.Drawing.Color.White;
            this.labelSettingScannerDHCP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSettingScannerDHCP.ForeColor = System.Drawing.Color.LightGray;
            this.labelSettingScannerDHCP.Location = new System.Drawing.Point(385, 260);
            this.labelSettingScannerDHCP.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.labelSettingScannerDHCP.Name = "labelSettingScannerDHCP";
            this.labelSettingScannerDHCP.Size = new System.Drawing.Size(361, 26);
            this.labelSettingScannerDHCP.TabIndex = 10;
            this.labelSettingScannerDHCP.Text = "5. Setting Scanner to DHCP.";
            this.labelSettingScannerDHCP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelLockingScanner
            // 
            this.labelLockingScanner.BackColor = System.Drawing.Color.White;
            this.labelLockingScanner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelLockingScanner.ForeColor = System.Drawing.Color.LightGray;
            this.labelLockingScanner.Location = new System.Drawing.Point(385, 230);
            this.labelLockingScanner.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.labelLockingScanner.Name = "labelLockingScanner";
            this.labelLockingScanner.Size = new System.Drawing.Size(361, 26);
            this.labelLockingScanner.TabIndex = 8;
            this.labelLockingScanner.Text = "4. Locking the Scanner.";
            this.labelLockingScanner.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ipgGroupBoxPCOriginalAdapterSettings
            // 
            this.ipgGroupBoxPCOriginalAdapterSettings.BorderWidth = 6;
            this.ipgGroupBoxPCOriginalAdapterSettings.Controls.Add(this.tableLayoutPanel4);
            this.ipgGroupBoxPCOriginalAdapterSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ipgGroupBoxPCOriginalAdapterSettings.DrawInteriorProp = false;
            this.ipgGroupBoxPCOriginalAdapterSettings.FontColor = System.Drawing.Color.White;
            this.ipgGroupBoxPCOriginalAdapterSettings.GradientBottomColor = System.Drawing.Color.Gray;
            this.ipgGroupBoxPCOriginalAdapterSettings.GradientTopColor = System.Drawing.Color.Gray;
            this.ipgGroupBoxPCOriginalAdapterSettings.InteriorBottomColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.ipgGroupBoxPCOriginalAdapterSettings.InteriorTopColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ipgGroupBoxPCOriginalAdapterSettings.Location = new System.Drawing.Point(4, 292);
            this.ipgGroupBoxPCOriginalAdapterSettings.Margin = new System.Windows.Forms.Padding(4);
            this.ipgGroupBoxPCOriginalAdapterSettings.Name = "ipgGroupBoxPCOriginalAdapterSettings";
            this.ipgGroupBoxPCOriginalAdapterSettings.Padding = new System.Windows.Forms.Padding(7, 4, 7, 6);
            this.ipgGroupBoxPCOriginalAdapterSettings.ShadowColor = System.Drawing.Color.FromArgb(142, 143, 116);
            this.ipgGroupBoxPCOriginalAdapterSettings.Size = new System.Drawing.Size(369, 98);
            this.ipgGroupBoxPCOriginalAdapterSettings.TabIndex = 11;
            this.ipgGroupBoxPCOriginalAdapterSettings.TabStop = false;
            this.ipgGroupBoxPCOriginalAdapterSettings.Text = "Original Network Adapter Settings";
            this.ipgGroupBoxPCOriginalAdapterSettings.TextCenterAlign = true;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 123F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.labelOriginalPCDHCP, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.labelOriginalPCSubnet, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.blurringLabelPCORiginalIPAddress, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.blurringLabelPCORiginalSubnet, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.blurringLabelPCOriginalDHCP, 1, 2);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(7, 19);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 3;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(355, 73);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // labelOriginalPCDHCP
            // 
            this.labelOriginalPCDHCP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelOriginalPCDHCP.Location = new System.Drawing.Point(8, 50);
            this.labelOriginalPCDHCP.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.labelOriginalPCDHCP.Name = "labelOriginalPCDHCP";
            this.labelOriginalPCDHCP.Size = new System.Drawing.Size(107, 21);
            this.labelOriginalPCDHCP.TabIndex = 4;
            this.labelOriginalPCDHCP.Text = "DHCP";
            this.labelOriginalPCDHCP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelOriginalPCSubnet
            // 
            this.labelOriginalPCSubnet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelOriginalPCSubnet.Location = new System.Drawing.Point(8, 2);
            this.labelOriginalPCSubnet.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.labelOriginalPCSubnet.Name = "labelOriginalPCSubnet";
            this.labelOriginalPCSubnet.Size = new System.Drawing.Size(107, 20);
            this.labelOriginalPCSubnet.TabIndex = 0;
            this.labelOriginalPCSubnet.Text = "IP Address";
            this.labelOriginalPCSubnet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // blurringLabelPCORiginalIPAddress
            // 
            this.blurringLabelPCORiginalIPAddress.BackColor = System.Drawing.Color.White;
            this.blurringLabelPCORiginalIPAddress.ColorToChange = System.Drawing.Color.Gold;
            this.blurringLabelPCORiginalIPAddress.ColorToRetain = System.Drawing.Color.White;
            this.blurringLabelPCORiginalIPAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.blurringLabelPCORiginalIPAddress.IsMultiline = false;
            this.blurringLabelPCORiginalIPAddress.Location = new System.Drawing.Point(131, 2);
            this.blurringLabelPCORiginalIPAddress.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.blurringLabelPCORiginalIPAddress.Name = "blurringLabelPCORiginalIPAddress";
            this.blurringLabelPCORiginalIPAddress.Size = new System.Drawing.Size(216, 20);
            this.blurringLabelPCORiginalIPAddress.TabIndex = 2;
            this.blurringLabelPCORiginalIPAddress.Text = "-";
            this.blurringLabelPCORiginalIPAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.blurringLabelPCORiginalIPAddress.Timeout = 1000;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(8, 26);
            this.label2.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 20);
            this.label2.TabIndex = 3;
            this.label2.Text = "Subnet";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // blurringLabelPCORiginalSubnet
            // 
            this.blurringLabelPCORiginalSubnet.BackColor = System.Drawing.Color.White;
            this.blurringLabelPCORiginalSubnet.ColorToChange = System.Drawing.Color.Gold;
            this.blurringLabelPCORiginalSubnet.ColorToRetain = System.Drawing.Color.White;
            this.blurringLabelPCORiginalSubnet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.blurringLabelPCORiginalSubnet.IsMultiline = false;
            this.blurringLabelPCORiginalSubnet.Location = new System.Drawing.Point(131, 26);
            this.blurringLabelPCORiginalSubnet.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.blurringLabelPCORiginalSubnet.Name = "blurringLabelPCORiginalSubnet";
            this.blurringLabelPCORiginalSubnet.Size = new System.Drawing.Size(216, 20);
            this.blurringLabelPCORiginalSubnet.TabIndex = 5;
            this.blurringLabelPCORiginalSubnet.Text = "-";
            this.blurringLabelPCORiginalSubnet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.blurringLabelPCORiginalSubnet.Timeout = 1000;
            // 
            // blurringLabelPCOriginalDHCP
            // 
            this.blurringLabelPCOriginalDHCP.AutoSize = true;
            this.blurringLabelPCOriginalDHCP.BackColor = System.Drawing.Color.White;
            this.blurringLabelPCOriginalDHCP.ColorToChange = System.Drawing.Color.Gold;
            this.blurringLabelPCOriginalDHCP.ColorToRetain = System.Drawing.Color.White;
            this.blurringLabelPCOriginalDHCP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.blurringLabelPCOriginalDHCP.IsMultiline = false;
            this.blurringLabelPCOriginalDHCP.Location = new System.Drawing.Point(131, 50);
            this.blurringLabelPCOriginalDHCP.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.blurringLabelPCOriginalDHCP.Name = "blurringLabelPCOriginalDHCP";
            this.blurringLabelPCOriginalDHCP.Size = new System.Drawing.Size(216, 21);
            this.blurringLabelPCOriginalDHCP.TabIndex = 6;
            this.blurringLabelPCOriginalDHCP.Text = "-";
            this.blurringLabelPCOriginalDHCP.Timeout = 1000;
            // 
            // timerScan
            // 
            this.timerScan.Tick += new System.EventHandler(this.timerScan_Tick);
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 1;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 1;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(419, 26);
            this.tableLayoutPanel8.TabIndex = 4;
            // 
            // timerBlinkDone
            // 
            this.timerBlinkDone.Interval = 1000;
            this.timerBlinkDone.Tick += new System.EventHandler(this.timerBlinkDone_Tick);
            // 
            // RecoverScanner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(754, 516);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "RecoverScanner";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Recover Scanner";
            this.Shown += new System.EventHandler(this.RecoverScanner_Shown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ipgGroupBoxSelectNetworkAdapter.ResumeLayout(false);
            this.ipgGroupBoxDetectedScannerInformation.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ipgGroupBoxNewNWAdapterSettings.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ipgGroupBoxPCOriginalAdapterSettings.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DaltaNix.Helpers.UIControls.DaltaNixButton daltaNixButtonClose;
        private System.Windows.Forms.Label labelRestartScanner;
        private System.Windows.Forms.Label labelChangingNetworkAdapterSettingsToMatchFoundScanner;
        private DaltaNix.Helpers.UIControls.EVRARIAGroupBox ipgGroupBoxSelectNetworkAdapter;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private DaltaNix.Helpers.UIControls.EVRARIAGroupBox ipgGroupBoxDetectedScannerInformation;
        private System.Windows.Forms.Label labelDone;
        private System.Windows.Forms.Timer timerScan;
        private System.Windows.Forms.ComboBox comboBoxNetworkAdapters;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label labelIPAddress;
        private System.Windows.Forms.Label labelName;
        private DaltaNix.Helpers.UIControls.BlurringLabel blurringLabelIPAddress;
        private DaltaNix.Helpers.UIControls.BlurringLabel blurringLabelName;
        private System.Windows.Forms.Label labelDetectedScannerInformation;
        private DaltaNix.Helpers.UIControls.EVRARIAGroupBox ipgGroupBoxNewNWAdapterSettings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label labelPCIPAddress;
        private DaltaNix.Helpers.UIControls.BlurringLabel blurringLabelPCIPAddress;
        private System.Windows.Forms.Label labelLockingScanner;
        private System.Windows.Forms.Label labelSettingScannerDHCP;
        private System.Windows.Forms.Label labelRestoringPCSetting;
        private System.Windows.Forms.Timer timerBlinkDone;
        private DaltaNix.Helpers.UIControls.EVRARIAGroupBox ipgGroupBoxPCOriginalAdapterSettings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label labelOriginalPCDHCP;
        private System.Windows.Forms.Label labelOriginalPCSubnet;
        private DaltaNix.Helpers.UIControls.BlurringLabel blurringLabelPCORiginalIPAddress;
        private System.Windows.Forms.Label label2;
        private DaltaNix.Helpers.UIControls.BlurringLabel blurringLabelPCORiginalSubnet;
        private DaltaNix.Helpers.UIControls.BlurringLabel blurringLabelPCOriginalDHCP;
    }
}
