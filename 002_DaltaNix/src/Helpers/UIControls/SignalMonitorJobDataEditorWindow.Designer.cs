namespace DaltaNix.Helpers.UIControls
{
    partial class SignalMonitorJobDataEditorWindow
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
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonCancel = new DaltaNixButton();
            this.buttonOK = new DaltaNixButton();
            this.listBoxLogs = new System.Windows.Forms.ListBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.evrariaGroupBox4 = new EVRARIAGroupBox();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.labelBehaviourSignal4 = new System.Windows.Forms.Label();
            this.labelNameSignal4 = new System.Windows.Forms.Label();
            this.labelToleranceSignal4 = new System.Windows.Forms.Label();
            this.comboBoxSignal4 = new System.Windows.Forms.ComboBox();
            this.daltaNixButtonVisualizeSignal4 = new DaltaNixButton();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.blurringTextBoxAmplitudeToleranceSignal4 = new BlurringTextBox();
            this.labelSignal4Unit = new System.Windows.Forms.Label();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.radioButtonErrorSignal4 = new System.Windows.Forms.RadioButton();
            this.radioButtonWarningSignal4 = new System.Windows.Forms.RadioButton();
            this.evrariaGroupBox3 = new EVRARIAGroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.labelBehaviourSignal3 = new System.Windows.Forms.Label();
            this.labelNameSignal3 = new System.Windows.Forms.Label();
            this.labelToleranceSignal3 = new System.Windows.Forms.Label();
            this.comboBoxSignal3 = new System.Windows.Forms.ComboBox();
            this.daltaNixButtonVisualizeSignal3 = new DaltaNixButton();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.blurringTextBoxAmplitudeToleranceSignal3 = new BlurringTextBox();
            this.labelSignal3Unit = new System.Windows.Forms.Label();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.radioButtonErrorSignal3 = new System.Windows.Forms.RadioButton();
            this.radioButtonWarningSignal3 = new System.Windows.Forms.RadioButton();
            this.evrariaGroupBox2 = new EVRARIAGroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.labelBehaviourSignal2 = new System.Windows.Forms.Label();
            this.labelNameSignal2 = new System.Windows.Forms.Label();
            this.labelToleranceSignal2 = new System.Windows.Forms.Label();
            this.comboBoxSignal2 = new System.Windows.Forms.ComboBox();
            this.daltaNixButtonVisualizeSignal2 = new DaltaNixButton();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.blurringTextBoxAmplitudeToleranceSignal2 = new BlurringTextBox();
            this.labelSignal2Unit = new System.Windows.Forms.Label();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.radioButtonErrorSignal2 = new System.Windows.Forms.RadioButton();
            this.radioButtonWarningSignal2 = new System.Windows.Forms.RadioButton();
            this.evrariaGroupBox1 = new EVRARIAGroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.labelBehaviourSignal1 = new System.Windows.Forms.Label();
            this.labelNameSignal1 = new System.Windows.Forms.Label();
            this.labelToleranceSignal1 = new System.Windows.Forms.Label();
            this.comboBoxSignal1 = new System.Windows.Forms.ComboBox();
            this.daltaNixButtonVisualizeSignal1 = new DaltaNixButton();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.blurringTextBoxAmplitudeToleranceSignal1 = new BlurringTextBox();
            this.labelSignal1Unit = new System.Windows.Forms.Label();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.radioButtonErrorSignal1 = new System.Windows.Forms.RadioButton();
            this.radioButtonWarningSignal1 = new System.Windows.Forms.RadioButton();
            this.toolTipSignalMonitorEditor = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.evrariaGroupBox4.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.tableLayoutPanel15.SuspendLayout();
            this.evrariaGroupBox3.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            this.evrariaGroupBox2.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            this.evrariaGroupBox1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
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
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(651, 362);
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
            this.tableLayoutPanel2.Controls.Add(this.buttonOK, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.listBoxLogs, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(4, 326);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(643, 32);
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
            this.buttonCancel.Location = new System.Drawing.Point(545, 2);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(2);
            this.buttonCancel.MaximumSize = new System.Drawing.Size(150, 36);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(96, 28);
            this.buttonCancel.TabIndex = 0;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.AutoSize = true;
            this.buttonOK.BackColor = System.Drawing.Color.Gold;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonOK.ForeColor = System.Drawing.Color.Black;
            this.buttonOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonOK.Location = new System.Drawing.Point(445, 2);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(2);
            this.buttonOK.MaximumSize = new System.Drawing.Size(150, 36);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(96, 28);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = false;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // listBoxLogs
            // 
            this.listBoxLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxLogs.FormattingEnabled = true;
            this.listBoxLogs.Location = new System.Drawing.Point(0, 0);
            this.listBoxLogs.Margin = new System.Windows.Forms.Padding(0);
            this.listBoxLogs.Name = "listBoxLogs";
            this.listBoxLogs.Size = new System.Drawing.Size(443, 32);
            this.listBoxLogs.TabIndex = 2;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.evrariaGroupBox4, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.evrariaGroupBox3, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.evrariaGroupBox2, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.evrariaGroupBox1, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(645, 316);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // evrariaGroupBox4
            // 
            this.evrariaGroupBox4.BackColor = System.Drawing.Color.White;
            this.evrariaGroupBox4.BorderWidth = 3;
            this.evrariaGroupBox4.Controls.Add(this.tableLayoutPanel7);
            this.evrariaGroupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evrariaGroupBox4.DrawInteriorProp = true;
            this.evrariaGroupBox4.FontColor = System.Drawing.Color.White;
            this.evrariaGroupBox4.ForeColor = System.Drawing.Color.Black;
            this.evrariaGroupBox4.GradientBottomColor = System.Drawing.Color.WhiteSmoke;
            this.evrariaGroupBox4.GradientTopColor = System.Drawing.Color.Gray;
            this.evrariaGroupBox4.InteriorBottomColor = System.Drawing.Color.White;
            this.evrariaGroupBox4.InteriorTopColor = System.Drawing.Color.White;
            this.evrariaGroupBox4.Location = new System.Drawing.Point(325, 161);
            this.evrariaGroupBox4.Name = "evrariaGroupBox4";
            this.evrariaGroupBox4.Padding = new System.Windows.Forms.Padding(5);
            this.evrariaGroupBox4.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(143)))), ((int)(((byte)(116)))));
            this.evrariaGroupBox4.Size = new System.Drawing.Size(317, 152);
            this.evrariaGroupBox4.TabIndex = 3;
            this.evrariaGroupBox4.TabStop = false;
            this.evrariaGroupBox4.Text = "Signal 4";
            this.evrariaGroupBox4.TextCenterAlign = true;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 2;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel7.Controls.Add(this.labelBehaviourSignal4, 0, 2);
            this.tableLayoutPanel7.Controls.Add(this.labelNameSignal4, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.labelToleranceSignal4, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.comboBoxSignal4, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.daltaNixButtonVisualizeSignal4, 1, 3);
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel11, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel15, 1, 2);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(5, 18);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 4;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(307, 129);
            this.tableLayoutPanel7.TabIndex = 1;
            // 
            // labelBehaviourSignal4
            // 
            this.labelBehaviourSignal4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelBehaviourSignal4.Location = new System.Drawing.Point(3, 67);
            this.labelBehaviourSignal4.Margin = new System.Windows.Forms.Padding(3);
            this.labelBehaviourSignal4.Name = "labelBehaviourSignal4";
            this.labelBehaviourSignal4.Size = new System.Drawing.Size(70, 26);
            this.labelBehaviourSignal4.TabIndex = 13;
            this.labelBehaviourSignal4.Text = "Behavior";
            this.labelBehaviourSignal4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelNameSignal4
            // 
            this.labelNameSignal4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelNameSignal4.Location = new System.Drawing.Point(3, 3);
            this.labelNameSignal4.Margin = new System.Windows.Forms.Padding(3);
            this.labelNameSignal4.Name = "labelNameSignal4";
            this.labelNameSignal4.Size = new System.Drawing.Size(70, 26);
            this.labelNameSignal4.TabIndex = 0;
            this.labelNameSignal4.Text = "Name";
            this.labelNameSignal4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelToleranceSignal4
            // 
            this.labelToleranceSignal4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelToleranceSignal4.Location = new System.Drawing.Point(3, 35);
            this.labelToleranceSignal4.Margin = new System.Windows.Forms.Padding(3);
            this.labelToleranceSignal4.Name = "labelToleranceSignal4";
            this.labelToleranceSignal4.Size = new System.Drawing.Size(70, 26);
            this.labelToleranceSignal4.TabIndex = 2;
            this.labelToleranceSignal4.Text = "Amplitude Tolerance";
            this.labelToleranceSignal4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxSignal4
            // 
            this.comboBoxSignal4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxSignal4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.comboBoxSignal4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSignal4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxSignal4.FormattingEnabled = true;
            this.comboBoxSignal4.Location = new System.Drawing.Point(79, 5);
            this.comboBoxSignal4.Name = "comboBoxSignal4";
            this.comboBoxSignal4.Size = new System.Drawing.Size(225, 21);
            this.comboBoxSignal4.TabIndex = 6;
            // 
            // daltaNixButtonVisualizeSignal4
            // 
            this.daltaNixButtonVisualizeSignal4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.daltaNixButtonVisualizeSignal4.AutoSize = true;
            this.daltaNixButtonVisualizeSignal4.BackColor = System.Drawing.Color.Gold;
            this.daltaNixButtonVisualizeSignal4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.daltaNixButtonVisualizeSignal4.ForeColor = System.Drawing.Color.Black;
            this.daltaNixButtonVisualizeSignal4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.daltaNixButtonVisualizeSignal4.Location = new System.Drawing.Point(203, 99);
            this.daltaNixButtonVisualizeSignal4.MaximumSize = new System.Drawing.Size(150, 36);
            this.daltaNixButtonVisualizeSignal4.Name = "daltaNixButtonVisualizeSignal4";
            this.daltaNixButtonVisualizeSignal4.Size = new System.Drawing.Size(101, 27);
            this.daltaNixButtonVisualizeSignal4.TabIndex = 10;
            this.daltaNixButtonVisualizeSignal4.Text = "Visualize Training";
            this.daltaNixButtonVisualizeSignal4.UseVisualStyleBackColor = false;
            this.daltaNixButtonVisualizeSignal4.Click += new System.EventHandler(this.daltaNixButtonVisualizeSignal4_Click);
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.ColumnCount = 2;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel11.Controls.Add(this.blurringTextBoxAmplitudeToleranceSignal4, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.labelSignal4Unit, 1, 0);
            this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel11.Location = new System.Drawing.Point(79, 35);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.RowCount = 1;
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel11.Size = new System.Drawing.Size(225, 26);
            this.tableLayoutPanel11.TabIndex = 11;
            // 
            // blurringTextBoxAmplitudeToleranceSignal4
            // 
            this.blurringTextBoxAmplitudeToleranceSignal4.BackColor = System.Drawing.Color.White;
            this.blurringTextBoxAmplitudeToleranceSignal4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.blurringTextBoxAmplitudeToleranceSignal4.ColorToChange = System.Drawing.Color.Orange;
            this.blurringTextBoxAmplitudeToleranceSignal4.ColorToRetain = System.Drawing.Color.White;
            this.blurringTextBoxAmplitudeToleranceSignal4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.blurringTextBoxAmplitudeToleranceSignal4.Location = new System.Drawing.Point(3, 3);
            this.blurringTextBoxAmplitudeToleranceSignal4.Name = "blurringTextBoxAmplitudeToleranceSignal4";
            this.blurringTextBoxAmplitudeToleranceSignal4.Size = new System.Drawing.Size(144, 20);
            this.blurringTextBoxAmplitudeToleranceSignal4.TabIndex = 8;
            this.blurringTextBoxAmplitudeToleranceSignal4.Text = "0.002";
            this.blurringTextBoxAmplitudeToleranceSignal4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.blurringTextBoxAmplitudeToleranceSignal4.Timeout = 1000;
            // 
            // labelSignal4Unit
            // 
            this.labelSignal4Unit.AutoSize = true;
            this.labelSignal4Unit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSignal4Unit.ForeColor = System.Drawing.Color.Gray;
            this.labelSignal4Unit.Location = new System.Drawing.Point(153, 3);
            this.labelSignal4Unit.Margin = new System.Windows.Forms.Padding(3);
            this.labelSignal4Unit.Name = "labelSignal4Unit";
            this.labelSignal4Unit.Size = new System.Drawing.Size(69, 20);
            this.labelSignal4Unit.TabIndex = 9;
            this.labelSignal4Unit.Text = "-";
            this.labelSignal4Unit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel15
            // 
            this.tableLayoutPanel15.ColumnCount = 2;
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel15.Controls.Add(this.radioButtonErrorSignal4, 0, 0);
            this.tableLayoutPanel15.Controls.Add(this.radioButtonWarningSignal4, 1, 0);
            this.tableLayoutPanel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel15.Location = new System.Drawing.Point(79, 67);
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            this.tableLayoutPanel15.RowCount = 1;
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel15.Size = new System.Drawing.Size(225, 26);
            this.tableLayoutPanel15.TabIndex = 12;
            // 
            // radioButtonErrorSignal4
            // 
            this.radioButtonErrorSignal4.AutoSize = true;
            this.radioButtonErrorSignal4.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.radioButtonErrorSignal4.Checked = true;
            this.radioButtonErrorSignal4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonErrorSignal4.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gold;
            this.radioButtonErrorSignal4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonErrorSignal4.Location = new System.Drawing.Point(3, 3);
            this.radioButtonErrorSignal4.Name = "radioButtonErrorSignal4";
            this.radioButtonErrorSignal4.Size = new System.Drawing.Size(106, 20);
            this.radioButtonErrorSignal4.TabIndex = 4;
            this.radioButtonErrorSignal4.TabStop = true;
            this.radioButtonErrorSignal4.Text = "Error";
            this.radioButtonErrorSignal4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.radioButtonErrorSignal4.UseVisualStyleBackColor = true;
            // 
            // radioButtonWarningSignal4
            // 
            this.radioButtonWarningSignal4.AutoSize = true;
            this.radioButtonWarningSignal4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonWarningSignal4.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gold;
            this.radioButtonWarningSignal4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonWarningSignal4.Location = new System.Drawing.Point(115, 3);
            this.radioButtonWarningSignal4.Name = "radioButtonWarningSignal4";
            this.radioButtonWarningSignal4.Size = new System.Drawing.Size(107, 20);
            this.radioButtonWarningSignal4.TabIndex = 5;
            this.radioButtonWarningSignal4.Text = "Warning";
            this.radioButtonWarningSignal4.UseVisualStyleBackColor = true;
            // 
            // evrariaGroupBox3
            // 
            this.evrariaGroupBox3.BackColor = System.Drawing.Color.White;
            this.evrariaGroupBox3.BorderWidth = 3;
            this.evrariaGroupBox3.Controls.Add(this.tableLayoutPanel6);
            this.evrariaGroupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evrariaGroupBox3.DrawInteriorProp = true;
            this.evrariaGroupBox3.FontColor = System.Drawing.Color.White;
            this.evrariaGroupBox3.ForeColor = System.Drawing.Color.Black;
            this.evrariaGroupBox3.GradientBottomColor = System.Drawing.Color.WhiteSmoke;
            this.evrariaGroupBox3.GradientTopColor = System.Drawing.Color.Gray;
            this.evrariaGroupBox3.InteriorBottomColor = System.Drawing.Color.White;
            this.evrariaGroupBox3.InteriorTopColor = System.Drawing.Color.White;
            this.evrariaGroupBox3.Location = new System.Drawing.Point(3, 161);
            this.evrariaGroupBox3.Name = "evrariaGroupBox3";
            this.evrariaGroupBox3.Padding = new System.Windows.Forms.Padding(5);
            this.evrariaGroupBox3.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(143)))), ((int)(((byte)(116)))));
            this.evrariaGroupBox3.Size = new System.Drawing.Size(316, 152);
            this.evrariaGroupBox3.TabIndex = 2;
            this.evrariaGroupBox3.TabStop = false;
            this.evrariaGroupBox3.Text = "Signal 3";
            this.evrariaGroupBox3.TextCenterAlign = true;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel6.Controls.Add(this.labelBehaviourSignal3, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.labelNameSignal3, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.labelToleranceSignal3, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.comboBoxSignal3, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.daltaNixButtonVisualizeSignal3, 1, 3);
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel10, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel14, 1, 2);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(5, 18);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 4;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(306, 129);
            this.tableLayoutPanel6.TabIndex = 1;
            // 
            // labelBehaviourSignal3
            // 
            this.labelBehaviourSignal3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelBehaviourSignal3.Location = new System.Drawing.Point(3, 67);
            this.labelBehaviourSignal3.Margin = new System.Windows.Forms.Padding(3);
            this.labelBehaviourSignal3.Name = "labelBehaviourSignal3";
            this.labelBehaviourSignal3.Size = new System.Drawing.Size(70, 26);
            this.labelBehaviourSignal3.TabIndex = 13;
            this.labelBehaviourSignal3.Text = "Behavior";
            this.labelBehaviourSignal3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelNameSignal3
            // 
            this.labelNameSignal3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelNameSignal3.Location = new System.Drawing.Point(3, 3);
            this.labelNameSignal3.Margin = new System.Windows.Forms.Padding(3);
            this.labelNameSignal3.Name = "labelNameSignal3";
            this.labelNameSignal3.Size = new System.Drawing.Size(70, 26);
            this.labelNameSignal3.TabIndex = 0;
            this.labelNameSignal3.Text = "Name";
            this.labelNameSignal3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelToleranceSignal3
            // 
            this.labelToleranceSignal3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelToleranceSignal3.Location = new System.Drawing.Point(3, 35);
            this.labelToleranceSignal3.Margin = new System.Windows.Forms.Padding(3);
            this.labelToleranceSignal3.Name = "labelToleranceSignal3";
            this.labelToleranceSignal3.Size = new System.Drawing.Size(70, 26);
            this.labelToleranceSignal3.TabIndex = 2;
            this.labelToleranceSignal3.Text = "Amplitude Tolerance";
            this.labelToleranceSignal3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxSignal3
            // 
            this.comboBoxSignal3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxSignal3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.comboBoxSignal3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSignal3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxSignal3.FormattingEnabled = true;
            this.comboBoxSignal3.Location = new System.Drawing.Point(79, 5);
            this.comboBoxSignal3.Name = "comboBoxSignal3";
            this.comboBoxSignal3.Size = new System.Drawing.Size(224, 21);
            this.comboBoxSignal3.TabIndex = 6;
            // 
            // daltaNixButtonVisualizeSignal3
            // 
            this.daltaNixButtonVisualizeSignal3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.daltaNixButtonVisualizeSignal3.AutoSize = true;
            this.daltaNixButtonVisualizeSignal3.BackColor = System.Drawing.Color.Gold;
            this.daltaNixButtonVisualizeSignal3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.daltaNixButtonVisualizeSignal3.ForeColor = System.Drawing.Color.Black;
            this.daltaNixButtonVisualizeSignal3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.daltaNixButtonVisualizeSignal3.Location = new System.Drawing.Point(202, 99);
            this.daltaNixButtonVisualizeSignal3.MaximumSize = new System.Drawing.Size(150, 36);
            this.daltaNixButtonVisualizeSignal3.Name = "daltaNixButtonVisualizeSignal3";
            this.daltaNixButtonVisualizeSignal3.Size = new System.Drawing.Size(101, 27);
            this.daltaNixButtonVisualizeSignal3.TabIndex = 10;
            this.daltaNixButtonVisualizeSignal3.Text = "Visualize Training";
            this.daltaNixButtonVisualizeSignal3.UseVisualStyleBackColor = false;
            this.daltaNixButtonVisualizeSignal3.Click += new System.EventHandler(this.daltaNixButtonVisualizeSignal3_Click);
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.ColumnCount = 2;
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel10.Controls.Add(this.blurringTextBoxAmplitudeToleranceSignal3, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.labelSignal3Unit, 1, 0);
            this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel10.Location = new System.Drawing.Point(79, 35);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 1;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel10.Size = new System.Drawing.Size(224, 26);
            this.tableLayoutPanel10.TabIndex = 11;
            // 
            // blurringTextBoxAmplitudeToleranceSignal3
            // 
            this.blurringTextBoxAmplitudeToleranceSignal3.BackColor = System.Drawing.Color.White;
            this.blurringTextBoxAmplitudeToleranceSignal3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.blurringTextBoxAmplitudeToleranceSignal3.ColorToChange = System.Drawing.Color.Orange;
            this.blurringTextBoxAmplitudeToleranceSignal3.ColorToRetain = System.Drawing.Color.White;
            this.blurringTextBoxAmplitudeToleranceSignal3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.blurringTextBoxAmplitudeToleranceSignal3.Location = new System.Drawing.Point(3, 3);
            this.blurringTextBoxAmplitudeToleranceSignal3.Name = "blurringTextBoxAmplitudeToleranceSignal3";
            this.blurringTextBoxAmplitudeToleranceSignal3.Size = new System.Drawing.Size(143, 20);
            this.blurringTextBoxAmplitudeToleranceSignal3.TabIndex = 8;
            this.blurringTextBoxAmplitudeToleranceSignal3.Text = "0.002";
            this.blurringTextBoxAmplitudeToleranceSignal3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.blurringTextBoxAmplitudeToleranceSignal3.Timeout = 1000;
            // 
            // labelSignal3Unit
            // 
            this.labelSignal3Unit.AutoSize = true;
            this.labelSignal3Unit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSignal3Unit.ForeColor = System.Drawing.Color.Gray;
            this.labelSignal3Unit.Location = new System.Drawing.Point(152, 3);
            this.labelSignal3Unit.Margin = new System.Windows.Forms.Padding(3);
            this.labelSignal3Unit.Name = "labelSignal3Unit";
            this.labelSignal3Unit.Size = new System.Drawing.Size(69, 20);
            this.labelSignal3Unit.TabIndex = 9;
            this.labelSignal3Unit.Text = "-";
            this.labelSignal3Unit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel14
            // 
            this.tableLayoutPanel14.ColumnCount = 2;
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel14.Controls.Add(this.radioButtonErrorSignal3, 0, 0);
            this.tableLayoutPanel14.Controls.Add(this.radioButtonWarningSignal3, 1, 0);
            this.tableLayoutPanel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel14.Location = new System.Drawing.Point(79, 67);
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            this.tableLayoutPanel14.RowCount = 1;
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel14.Size = new System.Drawing.Size(224, 26);
            this.tableLayoutPanel14.TabIndex = 12;
            // 
            // radioButtonErrorSignal3
            // 
            this.radioButtonErrorSignal3.AutoSize = true;
            this.radioButtonErrorSignal3.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.radioButtonErrorSignal3.Checked = true;
            this.radioButtonErrorSignal3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonErrorSignal3.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gold;
            this.radioButtonErrorSignal3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonErrorSignal3.Location = new System.Drawing.Point(3, 3);
            this.radioButtonErrorSignal3.Name = "radioButtonErrorSignal3";
            this.radioButtonErrorSignal3.Size = new System.Drawing.Size(106, 20);
            this.radioButtonErrorSignal3.TabIndex = 4;
            this.radioButtonErrorSignal3.TabStop = true;
            this.radioButtonErrorSignal3.Text = "Error";
            this.radioButtonErrorSignal3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.radioButtonErrorSignal3.UseVisualStyleBackColor = true;
            // 
            // radioButtonWarningSignal3
            // 
            this.radioButtonWarningSignal3.AutoSize = true;
            this.radioButtonWarningSignal3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonWarningSignal3.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gold;
            this.radioButtonWarningSignal3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonWarningSignal3.Location = new System.Drawing.Point(115, 3);
            this.radioButtonWarningSignal3.Name = "radioButtonWarningSignal3";
            this.radioButtonWarningSignal3.Size = new System.Drawing.Size(106, 20);
            this.radioButtonWarningSignal3.TabIndex = 5;
            this.radioButtonWarningSignal3.Text = "Warning";
            this.radioButtonWarningSignal3.UseVisualStyleBackColor = true;
            // 
            // evrariaGroupBox2
            // 
            this.evrariaGroupBox2.BackColor = System.Drawing.Color.White;
            this.evrariaGroupBox2.BorderWidth = 3;
            this.evrariaGroupBox2.Controls.Add(this.tableLayoutPanel5);
            this.evrariaGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evrariaGroupBox2.DrawInteriorProp = true;
            this.evrariaGroupBox2.FontColor = System.Drawing.Color.White;
            this.evrariaGroupBox2.ForeColor = System.Drawing.Color.Black;
            this.evrariaGroupBox2.GradientBottomColor = System.Drawing.Color.WhiteSmoke;
            this.evrariaGroupBox2.GradientTopColor = System.Drawing.Color.Gray;
            this.evrariaGroupBox2.InteriorBottomColor = System.Drawing.Color.White;
            this.evrariaGroupBox2.InteriorTopColor = System.Drawing.Color.White;
            this.evrariaGroupBox2.Location = new System.Drawing.Point(325, 3);
            this.evrariaGroupBox2.Name = "evrariaGroupBox2";
            this.evrariaGroupBox2.Padding = new System.Windows.Forms.Padding(5);
            this.evrariaGroupBox2.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(143)))), ((int)(((byte)(116)))));
            this.evrariaGroupBox2.Size = new System.Drawing.Size(317, 152);
            this.evrariaGroupBox2.TabIndex = 1;
            this.evrariaGroupBox2.TabStop = false;
            this.evrariaGroupBox2.Text = "Signal 2";
            this.evrariaGroupBox2.TextCenterAlign = true;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel5.Controls.Add(this.labelBehaviourSignal2, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.labelNameSignal2, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.labelToleranceSignal2, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.comboBoxSignal2, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.daltaNixButtonVisualizeSignal2, 1, 3);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel9, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel13, 1, 2);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(5, 18);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 4;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(307, 129);
            this.tableLayoutPanel5.TabIndex = 1;
            // 
            // labelBehaviourSignal2
            // 
            this.labelBehaviourSignal2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelBehaviourSignal2.Location = new System.Drawing.Point(3, 67);
            this.labelBehaviourSignal2.Margin = new System.Windows.Forms.Padding(3);
            this.labelBehaviourSignal2.Name = "labelBehaviourSignal2";
            this.labelBehaviourSignal2.Size = new System.Drawing.Size(70, 26);
            this.labelBehaviourSignal2.TabIndex = 13;
            this.labelBehaviourSignal2.Text = "Behavior";
            this.labelBehaviourSignal2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelNameSignal2
            // 
            this.labelNameSignal2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelNameSignal2.Location = new System.Drawing.Point(3, 3);
            this.labelNameSignal2.Margin = new System.Windows.Forms.Padding(3);
            this.labelNameSignal2.Name = "labelNameSignal2";
            this.labelNameSignal2.Size = new System.Drawing.Size(70, 26);
            this.labelNameSignal2.TabIndex = 0;
            this.labelNameSignal2.Text = "Name";
            this.labelNameSignal2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelToleranceSignal2
            // 
            this.labelToleranceSignal2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelToleranceSignal2.Location = new System.Drawing.Point(3, 35);
            this.labelToleranceSignal2.Margin = new System.Windows.Forms.Padding(3);
            this.labelToleranceSignal2.Name = "labelToleranceSignal2";
            this.labelToleranceSignal2.Size = new System.Drawing.Size(70, 26);
            this.labelToleranceSignal2.TabIndex = 2;
            this.labelToleranceSignal2.Text = "Amplitude Tolerance";
            this.labelToleranceSignal2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxSignal2
            // 
            this.comboBoxSignal2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxSignal2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.comboBoxSignal2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSignal2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxSignal2.FormattingEnabled = true;
            this.comboBoxSignal2.Location = new System.Drawing.Point(79, 5);
            this.comboBoxSignal2.Name = "comboBoxSignal2";
            this.comboBoxSignal2.Size = new System.Drawing.Size(225, 21);
            this.comboBoxSignal2.TabIndex = 6;
            // 
            // daltaNixButtonVisualizeSignal2
            // 
            this.daltaNixButtonVisualizeSignal2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.daltaNixButtonVisualizeSignal2.AutoSize = true;
            this.daltaNixButtonVisualizeSignal2.BackColor = System.Drawing.Color.Gold;
            this.daltaNixButtonVisualizeSignal2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.daltaNixButtonVisualizeSignal2.ForeColor = System.Drawing.Color.Black;
            this.daltaNixButtonVisualizeSignal2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.daltaNixButtonVisualizeSignal2.Location = new System.Drawing.Point(203, 99);
            this.daltaNixButtonVisualizeSignal2.MaximumSize = new System.Drawing.Size(150, 36);
            this.daltaNixButtonVisualizeSignal2.Name = "daltaNixButtonVisualizeSignal2";
            this.daltaNixButtonVisualizeSignal2.Size = new System.Drawing.Size(101, 27);
            this.daltaNixButtonVisualizeSignal2.TabIndex = 10;
            this.daltaNixButtonVisualizeSignal2.Text = "Visualize Training";
            this.daltaNixButtonVisualizeSignal2.UseVisualStyleBackColor = false;
            this.daltaNixButtonVisualizeSignal2.Click += new System.EventHandler(this.daltaNixButtonVisualizeSignal2_Click);
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnCount = 2;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel9.Controls.Add(this.blurringTextBoxAmplitudeToleranceSignal2, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.labelSignal2Unit, 1, 0);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Location = new System.Drawing.Point(79, 35);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 1;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(225, 26);
            this.tableLayoutPanel9.TabIndex = 11;
            // 
            // blurringTextBoxAmplitudeToleranceSignal2
            // 
            this.blurringTextBoxAmplitudeToleranceSignal2.BackColor = System.Drawing.Color.White;
            this.blurringTextBoxAmplitudeToleranceSignal2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.blurringTextBoxAmplitudeToleranceSignal2.ColorToChange = System.Drawing.Color.Orange;
            this.blurringTextBoxAmplitudeToleranceSignal2.ColorToRetain = System.Drawing.Color.White;
            this.blurringTextBoxAmplitudeToleranceSignal2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.blurringTextBoxAmplitudeToleranceSignal2.Location = new System.Drawing.Point(3, 3);
            this.blurringTextBoxAmplitudeToleranceSignal2.Name = "blurringTextBoxAmplitudeToleranceSignal2";
            this.blurringTextBoxAmplitudeToleranceSignal2.Size = new System.Drawing.Size(144, 20);
            this.blurringTextBoxAmplitudeToleranceSignal2.TabIndex = 8;
            this.blurringTextBoxAmplitudeToleranceSignal2.Text = "0.002";
            this.blurringTextBoxAmplitudeToleranceSignal2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.blurringTextBoxAmplitudeToleranceSignal2.Timeout = 1000;
            // 
            // labelSignal2Unit
            // 
            this.labelSignal2Unit.AutoSize = true;
            this.labelSignal2Unit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSignal2Unit.ForeColor = System.Drawing.Color.Gray;
            this.labelSignal2Unit.Location = new System.Drawing.Point(153, 3);
            this.labelSignal2Unit.Margin = new System.Windows.Forms.Padding(3);
            this.labelSignal2Unit.Name = "labelSignal2Unit";
            this.labelSignal2Unit.Size = new System.Drawing.Size(69, 20);
            this.labelSignal2Unit.TabIndex = 9;
            this.labelSignal2Unit.Text = "-";
            this.labelSignal2Unit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel13
            // 
            this.tableLayoutPanel13.ColumnCount = 2;
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel13.Controls.Add(this.radioButtonErrorSignal2, 0, 0);
            this.tableLayoutPanel13.Controls.Add(this.radioButtonWarningSignal2, 1, 0);
            this.tableLayoutPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel13.Location = new System.Drawing.Point(79, 67);
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            this.tableLayoutPanel13.RowCount = 1;
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel13.Size = new System.Drawing.Size(225, 26);
            this.tableLayoutPanel13.TabIndex = 12;
            // 
            // radioButtonErrorSignal2
            // 
            this.radioButtonErrorSignal2.AutoSize = true;
            this.radioButtonErrorSignal2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.radioButtonErrorSignal2.Checked = true;
            this.radioButtonErrorSignal2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonErrorSignal2.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gold;
            this.radioButtonErrorSignal2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonErrorSignal2.Location = new System.Drawing.Point(3, 3);
            this.radioButtonErrorSignal2.Name = "radioButtonErrorSignal2";
            this.radioButtonErrorSignal2.Size = new System.Drawing.Size(106, 20);
            this.radioButtonErrorSignal2.TabIndex = 4;
            this.radioButtonErrorSignal2.TabStop = true;
            this.radioButtonErrorSignal2.Text = "Error";
            this.radioButtonErrorSignal2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.radioButtonErrorSignal2.UseVisualStyleBackColor = true;
            // 
            // radioButtonWarningSignal2
            // 
            this.radioButtonWarningSignal2.AutoSize = true;
            this.radioButtonWarningSignal2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonWarningSignal2.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gold;
            this.radioButtonWarningSignal2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonWarningSignal2.Location = new System.Drawing.Point(115, 3);
            this.radioButtonWarningSignal2.Name = "radioButtonWarningSignal2";
            this.radioButtonWarningSignal2.Size = new System.Drawing.Size(107, 20);
            this.radioButtonWarningSignal2.TabIndex = 5;
            this.radioButtonWarningSignal2.Text = "Warning";
            this.radioButtonWarningSignal2.UseVisualStyleBackColor = true;
            // 
            // evrariaGroupBox1
            // 
            this.evrariaGroupBox1.BackColor = System.Drawing.Color.White;
            this.evrariaGroupBox1.BorderWidth = 3;
            this.evrariaGroupBox1.Controls.Add(this.tableLayoutPanel4);
            this.evrariaGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evrariaGroupBox1.DrawInteriorProp = true;
            this.evrariaGroupBox1.FontColor = System.Drawing.Color.White;
            this.evrariaGroupBox1.ForeColor = System.Drawing.Color.Black;
            this.evrariaGroupBox1.GradientBottomColor = System.Drawing.Color.WhiteSmoke;
            this.evrariaGroupBox1.GradientTopColor = System.Drawing.Color.Gray;
            this.evrariaGroupBox1.InteriorBottomColor = System.Drawing.Color.White;
            this.evrariaGroupBox1.InteriorTopColor = System.Drawing.Color.White;
            this.evrariaGroupBox1.Location = new System.Drawing.Point(3, 3);
            this.evrariaGroupBox1.Name = "evrariaGroupBox1";
            this.evrariaGroupBox1.Padding = new System.Windows.Forms.Padding(5);
            this.evrariaGroupBox1.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(143)))), ((int)(((byte)(116)))));
            this.evrariaGroupBox1.Size = new System.Drawing.Size(316, 152);
            this.evrariaGroupBox1.TabIndex = 0;
            this.evrariaGroupBox1.TabStop = false;
            this.evrariaGroupBox1.Text = "Signal 1";
            this.evrariaGroupBox1.TextCenterAlign = true;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel4.Controls.Add(this.labelBehaviourSignal1, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.labelNameSignal1, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelToleranceSignal1, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.comboBoxSignal1, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.daltaNixButtonVisualizeSignal1, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel8, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel12, 1, 2);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(5, 18);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 4;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(306, 129);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // labelBehaviourSignal1
            // 
            this.labelBehaviourSignal1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelBehaviourSignal1.Location = new System.Drawing.Point(3, 67);
            this.labelBehaviourSignal1.Margin = new System.Windows.Forms.Padding(3);
            this.labelBehaviourSignal1.Name = "labelBehaviourSignal1";
            this.labelBehaviourSignal1.Size = new System.Drawing.Size(70, 26);
            this.labelBehaviourSignal1.TabIndex = 13;
            this.labelBehaviourSignal1.Text = "Behavior";
            this.labelBehaviourSignal1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelNameSignal1
            // 
            this.labelNameSignal1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelNameSignal1.Location = new System.Drawing.Point(3, 3);
            this.labelNameSignal1.Margin = new System.Windows.Forms.Padding(3);
            this.labelNameSignal1.Name = "labelNameSignal1";
            this.labelNameSignal1.Size = new System.Drawing.Size(70, 26);
            this.labelNameSignal1.TabIndex = 0;
            this.labelNameSignal1.Text = "Name";
            this.labelNameSignal1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelToleranceSignal1
            // 
            this.labelToleranceSignal1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelToleranceSignal1.Location = new System.Drawing.Point(3, 35);
            this.labelToleranceSignal1.Margin = new System.Windows.Forms.Padding(3);
            this.labelToleranceSignal1.Name = "labelToleranceSignal1";
            this.labelToleranceSignal1.Size = new System.Drawing.Size(70, 26);
            this.labelToleranceSignal1.TabIndex = 2;
            this.labelToleranceSignal1.Text = "Amplitude Tolerance";
            this.labelToleranceSignal1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxSignal1
            // 
            this.comboBoxSignal1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxSignal1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.comboBoxSignal1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSignal1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxSignal1.FormattingEnabled = true;
            this.comboBoxSignal1.Location = new System.Drawing.Point(79, 5);
            this.comboBoxSignal1.Name = "comboBoxSignal1";
            this.comboBoxSignal1.Size = new System.Drawing.Size(224, 21);
            this.comboBoxSignal1.TabIndex = 6;
            // 
            // daltaNixButtonVisualizeSignal1
            // 
            this.daltaNixButtonVisualizeSignal1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.daltaNixButtonVisualizeSignal1.AutoSize = true;
            this.daltaNixButtonVisualizeSignal1.BackColor = System.Drawing.Color.Gold;
            this.daltaNixButtonVisualizeSignal1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.daltaNixButtonVisualizeSignal1.ForeColor = System.Drawing.Color.Black;
            this.daltaNixButtonVisualizeSignal1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.daltaNixButtonVisualizeSignal1.Location = new System.Drawing.Point(202, 99);
            this.daltaNixButtonVisualizeSignal1.MaximumSize = new System.Drawing.Size(150, 36);
            this.daltaNixButtonVisualizeSignal1.Name = "daltaNixButtonVisualizeSignal1";
            this.daltaNixButtonVisualizeSignal1.Size = new System.Drawing.Size(101, 27);
            this.daltaNixButtonVisualizeSignal1.TabIndex = 9;
            this.daltaNixButtonVisualizeSignal1.Text = "Visualize Training";
            this.daltaNixButtonVisualizeSignal1.UseVisualStyleBackColor = false;
            this.daltaNixButtonVisualizeSignal1.Click += new System.EventHandler(this.daltaNixButtonVisualizeSignal1_Click);
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 2;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel8.Controls.Add(this.blurringTextBoxAmplitudeToleranceSignal1, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.labelSignal1Unit, 1, 0);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(79, 35);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 1;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(224, 26);
            this.tableLayoutPanel8.TabIndex = 10;
            // 
            // blurringTextBoxAmplitudeToleranceSignal1
            // 
            this.blurringTextBoxAmplitudeToleranceSignal1.BackColor = System.Drawing.Color.White;
            this.blurringTextBoxAmplitudeToleranceSignal1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.blurringTextBoxAmplitudeToleranceSignal1.ColorToChange = System.Drawing.Color.Orange;
            this.blurringTextBoxAmplitudeToleranceSignal1.ColorToRetain = System.Drawing.Color.White;
            this.blurringTextBoxAmplitudeToleranceSignal1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.blurringTextBoxAmplitudeToleranceSignal1.Location = new System.Drawing.Point(3, 3);
            this.blurringTextBoxAmplitudeToleranceSignal1.Name = "blurringTextBoxAmplitudeToleranceSignal1";
            this.blurringTextBoxAmplitudeToleranceSignal1.Size = new System.Drawing.Size(143, 20);
            this.blurringTextBoxAmplitudeToleranceSignal1.TabIndex = 8;
            this.blurringTextBoxAmplitudeToleranceSignal1.Text = "0.002";
            this.blurringTextBoxAmplitudeToleranceSignal1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.blurringTextBoxAmplitudeToleranceSignal1.Timeout = 1000;
            // 
            // labelSignal1Unit
            // 
            this.labelSignal1Unit.AutoSize = true;
            this.labelSignal1Unit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSignal1Unit.ForeColor = System.Drawing.Color.Gray;
            this.labelSignal1Unit.Location = new System.Drawing.Point(152, 3);
            this.labelSignal1Unit.Margin = new System.Windows.Forms.Padding(3);
            this.labelSignal1Unit.Name = "labelSignal1Unit";
            this.labelSignal1Unit.Size = new System.Drawing.Size(69, 20);
            this.labelSignal1Unit.TabIndex = 9;
            this.labelSignal1Unit.Text = "-";
            this.labelSignal1Unit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel12
            // 
            this.tableLayoutPanel12.ColumnCount = 2;
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel12.Controls.Add(this.radioButtonErrorSignal1, 0, 0);
            this.tableLayoutPanel12.Controls.Add(this.radioButtonWarningSignal1, 1, 0);
            this.tableLayoutPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel12.Location = new System.Drawing.Point(79, 67);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            this.tableLayoutPanel12.RowCount = 1;
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel12.Size = new System.Drawing.Size(224, 26);
            this.tableLayoutPanel12.TabIndex = 12;
            // 
            // radioButtonErrorSignal1
            // 
            this.radioButtonErrorSignal1.AutoSize = true;
            this.radioButtonErrorSignal1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.radioButtonErrorSignal1.Checked = true;
            this.radioButtonErrorSignal1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonErrorSignal1.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gold;
            this.radioButtonErrorSignal1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonErrorSignal1.Location = new System.Drawing.Point(3, 3);
            this.radioButtonErrorSignal1.Name = "radioButtonErrorSignal1";
            this.radioButtonErrorSignal1.Size = new System.Drawing.Size(106, 20);
            this.radioButtonErrorSignal1.TabIndex = 4;
            this.radioButtonErrorSignal1.TabStop = true;
            this.radioButtonErrorSignal1.Text = "Error";
            this.radioButtonErrorSignal1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.radioButtonErrorSignal1.UseVisualStyleBackColor = true;
            // 
            // radioButtonWarningSignal1
            // 
            this.radioButtonWarningSignal1.AutoSize = true;
            this.radioButtonWarningSignal1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonWarningSignal1.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gold;
            this.radioButtonWarningSignal1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonWarningSignal1.Location = new System.Drawing.Point(115, 3);
            this.radioButtonWarningSignal1.Name = "radioButtonWarningSignal1";
            this.radioButtonWarningSignal1.Size = new System.Drawing.Size(106, 20);
            this.radioButtonWarningSignal1.TabIndex = 5;
            this.radioButtonWarningSignal1.Text = "Warning";
            this.radioButtonWarningSignal1.UseVisualStyleBackColor = true;
            // 
            // SignalMonitorJobDataEditorWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(651, 362);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "SignalMonitorJobDataEditorWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Signal Monitor Editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SignalMonitorJobDataEditorWindow_FormClosing);
            this.Load += new System.EventHandler(this.SignalMonitorEditorWindow_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.evrariaGroupBox4.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel11.PerformLayout();
            this.tableLayoutPanel15.ResumeLayout(false);
            this.tableLayoutPanel15.PerformLayout();
            this.evrariaGroupBox3.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            this.tableLayoutPanel14.ResumeLayout(false);
            this.tableLayoutPanel14.PerformLayout();
            this.evrariaGroupBox2.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tableLayoutPanel13.PerformLayout();
            this.evrariaGroupBox1.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel12.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DaltaNixButton buttonCancel;
        private DaltaNixButton buttonOK;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private EVRARIAGroupBox evrariaGroupBox4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private BlurringTextBox blurringTextBoxAmplitudeToleranceSignal4;
        private System.Windows.Forms.Label labelNameSignal4;
        private System.Windows.Forms.Label labelToleranceSignal4;
        private System.Windows.Forms.RadioButton radioButtonErrorSignal4;
        private System.Windows.Forms.RadioButton radioButtonWarningSignal4;
        private System.Windows.Forms.ComboBox comboBoxSignal4;
        private EVRARIAGroupBox evrariaGroupBox3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private BlurringTextBox blurringTextBoxAmplitudeToleranceSignal3;
        private System.Windows.Forms.Label labelNameSignal3;
        private System.Windows.Forms.Label labelToleranceSignal3;
        private System.Windows.Forms.RadioButton radioButtonErrorSignal3;
        private System.Windows.Forms.RadioButton radioButtonWarningSignal3;
        private System.Windows.Forms.ComboBox comboBoxSignal3;
        private EVRARIAGroupBox evrariaGroupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private BlurringTextBox blurringTextBoxAmplitudeToleranceSignal2;
        private System.Windows.Forms.Label labelNameSignal2;
        private System.Windows.Forms.Label labelToleranceSignal2;
        private System.Windows.Forms.RadioButton radioButtonErrorSignal2;
        private System.Windows.Forms.RadioButton radioButtonWarningSignal2;
        private System.Windows.Forms.ComboBox comboBoxSignal2;
        private EVRARIAGroupBox evrariaGroupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private BlurringTextBox blurringTextBoxAmplitudeToleranceSignal1;
        private System.Windows.Forms.Label labelNameSignal1;
        private System.Windows.Forms.Label labelToleranceSignal1;
        private System.Windows.Forms.RadioButton radioButtonErrorSignal1;
        private System.Windows.Forms.RadioButton radioButtonWarningSignal1;
        private System.Windows.Forms.ComboBox comboBoxSignal1;
        private System.Windows.Forms.ToolTip toolTipSignalMonitorEditor;
        private DaltaNixButton daltaNixButtonVisualizeSignal4;
        private DaltaNixButton daltaNixButtonVisualizeSignal3;
        private DaltaNixButton daltaNixButtonVisualizeSignal2;
        private DaltaNixButton daltaNixButtonVisualizeSignal1;
        private System.Windows.Forms.ListBox listBoxLogs;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.Label labelSignal4Unit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.Label labelSignal3Unit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.Label labelSignal2Unit;
        private System.Windows.Forms.Label labelSignal1Unit;
        private System.Windows.Forms.Label labelBehaviourSignal4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
        private System.Windows.Forms.Label labelBehaviourSignal3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        private System.Windows.Forms.Label labelBehaviourSignal2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private System.Windows.Forms.Label labelBehaviourSignal1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
    }
}
