namespace DaltaNix.Helpers.UIControls
{
    /// <summary>
    /// This class represents a set of controls that are used to configure signal monitors.
    /// </summary>
    public partial class SignalMonitorConfigEditorControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private EVRARIAGroupBox evrariaGroupBox4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Label labelNameSignal4;
        private System.Windows.Forms.Label labelBitSignal4;
        private System.Windows.Forms.ComboBox comboBoxPortSignal4;
        private EVRARIAGroupBox evrariaGroupBox3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label labelNameSignal3;
        private System.Windows.Forms.Label labelBitSignal3;
        private System.Windows.Forms.ComboBox comboBoxPortSignal3;
        private EVRARIAGroupBox evrariaGroupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Label labelNameSignal2;
        private System.Windows.Forms.Label labelBitSignal2;
        private System.Windows.Forms.ComboBox comboBoxPortSignal2;
        private EVRARIAGroupBox evrariaGroupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label labelNameSignal1;
        private System.Windows.Forms.Label labelBitSignal1;
        private System.Windows.Forms.ComboBox comboBoxPortSignal1;
        private System.Windows.Forms.ComboBox comboBoxBitSignal4;
        private System.Windows.Forms.ComboBox comboBoxBitSignal3;
        private System.Windows.Forms.ComboBox comboBoxBitSignal2;
        private System.Windows.Forms.ComboBox comboBoxBitSignal1;
        private System.Windows.Forms.Label labelMonitorEnable;
        private System.Windows.Forms.CheckBox checkBoxMonitorEnable;

        /// <summary>
        /// The list of selected ports.
        /// </summary>
        public System.Collections.Generic.List<char> Ports { get; set; }

        /// <summary>
        /// The selected bit for each signal.
        /// </summary>
        public System.Collections.Generic.List<uint> Bits { get; set; }

        /// <summary>
        /// Indicator if the configuration is valid.
        /// </summary>
        internal System.Collections.Generic.List<bool> ValidConfiguration { get; }

        /// <summary>
        /// All available GPO bits.
        /// </summary>
        public System.Collections.Generic.List<uint> GPOBits { get; set; }

        /// <summary>
        /// Indicates if monitoring is enabled.
        /// </summary>
        public bool MonitorEnable { get; set; }

        /// <summary>
        /// Software status bits that are used by the fieldbus.
        /// </summary>
        public System.Collections.Generic.List<uint> SoftwareStatusBitsUsedByFieldbus { get; set; }

        /// <summary>
        /// The GPO bit reserved for the heartbeat, if any.
        /// </summary>
        public uint? HeartbeatReservedBit { get; set; }

        /// <summary>
        /// List of the available ports.
        /// </summary>
        private System.Collections.Generic.List<string> PortSelections = new System.Collections.Generic.List<string>();

        /// <summary>
        /// Display text of the general purpose output port.
        /// </summary>
        private string gpo = Properties.Resources.SignalMonitorConfigEditorControl_gpo;

        /// <summary>
        /// Display text of the fieldbus status bit port.
        /// </summary>
        private string fb = Properties.Resources.SignalMonitorConfigEditorControl_fb;


        /// <summary>
        /// Initializes a new instance of the <see cref="SignalMonitorConfigEditorControl" /> class.
        /// </summary>
        public SignalMonitorConfigEditorControl()
        {
            InitializeComponent();
            SoftwareStatusBitsUsedByFieldbus = new System.Collections.Generic.List<uint>();
            ValidConfiguration = new System.Collections.Generic.List<bool> { true, true, true, true };
        }

        /// <summary>
        /// Port selection changed.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void comboBoxPortSignal1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            RefillBits(comboBoxPortSignal1, comboBoxBitSignal1);
            Ports[0] = (comboBoxPortSignal1.Text == gpo) ? 'C' : 'S';
        }

        /// <summary>
        /// Port selection changed.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void comboBoxPortSignal2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            RefillBits(comboBoxPortSignal2, comboBoxBitSignal2);
            Ports[1] = (comboBoxPortSignal2.Text == gpo) ? 'C' : 'S';
        }

        /// <summary>
        /// Port selection changed.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void comboBoxPortSignal3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            RefillBits(comboBoxPortSignal3, comboBoxBitSignal3);
            Ports[2] = (comboBoxPortSignal3.Text == gpo) ? 'C' : 'S';
        }

        /// <summary>
        /// Port selection changed.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void comboBoxPortSignal4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            RefillBits(comboBoxPortSignal4, comboBoxBitSignal4);
            Ports[3] = (comboBoxPortSignal4.Text == gpo) ? 'C' : 'S';
        }

        /// <summary>
        /// Bit selection changed.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void comboBoxBitSignal1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            BitChanged(comboBoxBitSignal1.Text, 0);
        }

        /// <summary>
        /// Bit selection changed.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void comboBoxBitSignal2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            BitChanged(comboBoxBitSignal2.Text, 1);
        }

        /// <summary>
        /// Bit selection changed.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void comboBoxBitSignal3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            BitChanged(comboBoxBitSignal3.Text, 2);
        }

        /// <summary>
        /// Bit selection changed.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void comboBoxBitSignal4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            BitChanged(comboBoxBitSignal4.Text, 3);
        }

        /// <summary>
        /// Event occuring when the user changed the monitor enable checkbox.
        /// </summary>
        /// <param name="sender">Checkbox.</param>
        /// <param name="e">Empty.</param>
        private void checkBoxMonitorEnable_CheckedChanged(object sender, System.EventArgs e)
        {
            MonitorEnable = checkBoxMonitorEnable.Checked;
            labelMonitorEnable.BackColor = checkBoxMonitorEnable.Checked
                ? System.Drawing.Color.Lime
                : System.Drawing.Color.White;
        }

        /// <summary>
        /// Initializes the control.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void SignalMonitorConfigEditorControl_Load(object sender, System.EventArgs e)
        {
            comboBoxPortSignal1.Items.AddRange(new System.Collections.Generic.List<string> { gpo, fb }.ToArray());
            comboBoxPortSignal2.Items.AddRange(new System.Collections.Generic.List<string> { gpo, fb }.ToArray());
            comboBoxPortSignal3.Items.AddRange(new System.Collections.Generic.List<string> { gpo, fb }.ToArray());
            comboBoxPortSignal4.Items.AddRange(new System.Collections.Generic.List<string> { gpo, fb }.ToArray());

            comboBoxPortSignal1.SelectedIndexChanged += comboBoxPortSignal1_SelectedIndexChanged;
            comboBoxPortSignal2.SelectedIndexChanged += comboBoxPortSignal2_SelectedIndexChanged;
            comboBoxPortSignal3.SelectedIndexChanged += comboBoxPortSignal3_SelectedIndexChanged;
            comboBoxPortSignal4.SelectedIndexChanged += comboBoxPortSignal4_SelectedIndexChanged;

            comboBoxPortSignal1.Text = Ports[0] == 'C' ? gpo : fb;
            comboBoxPortSignal2.Text = Ports[1] == 'C' ? gpo : fb;
            comboBoxPortSignal3.Text = Ports[2] == 'C' ? gpo : fb;
            comboBoxPortSignal4.Text = Ports[3] == 'C' ? gpo : fb;

            comboBoxBitSignal1.SelectedIndexChanged += comboBoxBitSignal1_SelectedIndexChanged;
            comboBoxBitSignal2.SelectedIndexChanged += comboBoxBitSignal2_SelectedIndexChanged;
            comboBoxBitSignal3.SelectedIndexChanged += comboBoxBitSignal3_SelectedIndexChanged;
            comboBoxBitSignal4.SelectedIndexChanged += comboBoxBitSignal4_SelectedIndexChanged;

            SelectBit(comboBoxBitSignal1, 0);
            SelectBit(comboBoxBitSignal2, 1);
            SelectBit(comboBoxBitSignal3, 2);
            SelectBit(comboBoxBitSignal4, 3);

            checkBoxMonitorEnable.Checked = MonitorEnable;
        }

        /// <summary>
        /// This method refills the combo box with the bit numbers depending on the selected port.
        /// </summary>
        /// <param name="comboBosPorts">Combo box containing ports.</param>
        /// <param name="comboBoxBits">Combo box with bits.</param>
        public void RefillBits(System.Windows.Forms.ComboBox comboBosPorts, System.Windows.Forms.ComboBox comboBoxBits)
        {
            RefillBits(comboBosPorts, comboBoxBits, -1);

            // Selects the first index.
            comboBoxBits.SelectedIndex = 0;
        }

        /// <summary>
        /// This method refills the combo box with the bit numbers depending on the selected port.
        /// </summary>
        /// <param name="comboBosPorts">Combo box containing ports.</param>
        /// <param name="comboBoxBits">Combo box with bits.</param>
        public void RefillBits(System.Windows.Forms.ComboBox comboBosPorts, System.Windows.Forms.ComboBox comboBoxBits,
            int signalIndex)
        {
            // Remember the current pin set.
            var selectedBitPin = comboBoxBits.SelectedItem;

            comboBoxBits.Items.Clear();
            var signalIndexIsValid = signalIndex >= 0 && signalIndex < Ports.Count;
            var noPortsLoaded = false;

            if (signalIndexIsValid)
            {
                noPortsLoaded = comboBosPorts.Items.Count == 0;
            }

            if (signalIndexIsValid && (selectedBitPin == null))
            {
                selectedBitPin = Bits[signalIndex].ToString();
            }

            if ((comboBosPorts.Text == fb) || (noPortsLoaded && (Ports[signalIndex] == 'S')))
            {
                for (int i = 0; i <= 7; i++)
                {
                    // Only create bit editing items for bits that are not used internally in the state machine
                    if (!SoftwareStatusBitsUsedByFieldbus.Contains((uint)i))
                    {
                        comboBoxBits.Items.Add(i.ToString());
                    }
                }
            }
            else if ((comboBosPorts.Text == gpo) || (noPortsLoaded && (Ports[signalIndex] == 'C')))
            {
                foreach (var gpoBit in GPOBits)
                {
                    if (HeartbeatReservedBit.HasValue)
                    {
                        if (gpoBit == HeartbeatReservedBit.Value)
                        {
                            continue;
                        }
                    }

                    comboBoxBits.Items.Add(gpoBit.ToString());
                }
            }

            if (comboBoxBits.Items.Count == 0)
            {
                comboBoxBits.Items.Add(string.Empty);
            }

            // Set the bit pin again.
            if (comboBoxBits.Items.Contains(selectedBitPin))
            {
                comboBoxBits.SelectedItem = selectedBitPin;
            }
            else if (comboBoxBits.Items.Count > 0)
            {
                comboBoxBits.SelectedIndex = 0;
            }

            if (signalIndexIsValid)
            {
                BitChanged(comboBoxBits.Text, signalIndex);
            }
        }

        /// <summary>
        /// Refills all bits.
        /// </summary>
        internal void RefillAllBits()
        {
            RefillBits(comboBoxPortSignal1, comboBoxBitSignal1, 0);
            RefillBits(comboBoxPortSignal2, comboBoxBitSignal2, 1);
            RefillBits(comboBoxPortSignal3, comboBoxBitSignal3, 2);
            RefillBits(comboBoxPortSignal4, comboBoxBitSignal4, 3);
        }

        /// <summary>
        /// Selects the correct bit or the first bit saved in the <see cref="Bits"/> member.
        /// </summary>
        /// <param name="comboBoxBits">The bit display.</param>
        /// <param name="signalIndex">The signal to be selected.</param>
        private void SelectBit(System.Windows.Forms.ComboBox comboBoxBits, int signalIndex)
        {
            var bitString = Bits[signalIndex].ToString();

            if (comboBoxBits.Items.Contains(bitString))
            {
                comboBoxBits.SelectedItem = bitString;
            }
            else if (comboBoxBits.Items.Count > 0)
            {
                comboBoxBits.SelectedIndex = 0;
            }

            BitChanged(comboBoxBits.Text, signalIndex);
        }

        /// <summary>
        /// This method checks if the configuration is valid.
        /// </summary>
        /// <returns>True if the configuration is valid, otherwise false.</returns>
        internal bool CheckValidConfiguration()
        {
            foreach (var validBit in ValidConfiguration)
            {
                if (!validBit)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// This method sets the 'Bits' member based on a change in the combobox.
        /// </summary>
        /// <param name="comboBoxText">The content of the bit combobox.</param>
        /// <param name="signalIndex">The index of the signal.</param>
        private void BitChanged(string comboBoxText, int signalIndex)
        {
            if (string.IsNullOrEmpty(comboBoxText))
            {
                ValidConfiguration[signalIndex] = false;
                return;
            }

            Bits[signalIndex] = uint.Parse(comboBoxText);
            ValidConfiguration[signalIndex] = true;
        }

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.labelMonitorEnable = new System.Windows.Forms.Label();
            this.checkBoxMonitorEnable = new System.Windows.Forms.CheckBox();
            this.evrariaGroupBox4 = new DaltaNix.Helpers.UIControls.EVRARIAGroupBox();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxBitSignal4 = new System.Windows.Forms.ComboBox();
            this.labelNameSignal4 = new System.Windows.Forms.Label();
            this.labelBitSignal4 = new System.Windows.Forms.Label();
            this.comboBoxPortSignal4 = new System.Windows.Forms.ComboBox();
            this.evrariaGroupBox3 = new DaltaNix.Helpers.UIControls.EVRARIAGroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxBitSignal3 = new System.Windows.Forms.ComboBox();
            this.labelNameSignal3 = new System.Windows.Forms.Label();
            this.labelBitSignal3 = new System.Windows.Forms.Label();
            this.comboBoxPortSignal3 = new System.Windows.Forms.ComboBox();
            this.evrariaGroupBox2 = new DaltaNix.Helpers.UIControls.EVRARIAGroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxBitSignal2 = new System.Windows.Forms.ComboBox();
            this.labelNameSignal2 = new System.Windows.Forms.Label();
            this.labelBitSignal2 = new System.Windows.Forms.Label();
            this.comboBoxPortSignal2 = new System.Windows.Forms.ComboBox();
            this.evrariaGroupBox1 = new DaltaNix.Helpers.UIControls.EVRARIAGroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxBitSignal1 = new System.Windows.Forms.ComboBox();
            this.labelNameSignal1 = new System.Windows.Forms.Label();
            this.labelBitSignal1 = new System.Windows.Forms.Label();
            this.comboBoxPortSignal1 = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel3.SuspendLayout();
            this.evrariaGroupBox4.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.evrariaGroupBox3.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.evrariaGroupBox2.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.evrariaGroupBox1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.evrariaGroupBox4, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.evrariaGroupBox3, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.evrariaGroupBox2, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.evrariaGroupBox1, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelMonitorEnable, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.checkBoxMonitorEnable, 1, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(4, 5);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(683, 259);
            this.tableLayoutPanel3.TabIndex = 3;
            // 
            // labelMonitorEnable
            // 
            this.labelMonitorEnable.AutoSize = true;
            this.labelMonitorEnable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelMonitorEnable.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMonitorEnable.Location = new System.Drawing.Point(4, 0);
            this.labelMonitorEnable.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelMonitorEnable.Name = "labelMonitorEnable";
            this.labelMonitorEnable.Size = new System.Drawing.Size(333, 39);
            this.labelMonitorEnable.TabIndex = 4;
            this.labelMonitorEnable.Text = "Monitor Enable";
            this.labelMonitorEnable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBoxMonitorEnable
            // 
            this.checkBoxMonitorEnable.AutoSize = true;
            this.checkBoxMonitorEnable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxMonitorEnable.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxMonitorEnable.Location = new System.Drawing.Point(345, 5);
            this.checkBoxMonitorEnable.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxMonitorEnable.Name = "checkBoxMonitorEnable";
            this.checkBoxMonitorEnable.Size = new System.Drawing.Size(334, 29);
            this.checkBoxMonitorEnable.TabIndex = 5;
            this.checkBoxMonitorEnable.UseVisualStyleBackColor = true;
            this.checkBoxMonitorEnable.CheckedChanged += new System.EventHandler(this.checkBoxMonitorEnable_CheckedChanged);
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
            this.evrariaGroupBox4.Location = new System.Drawing.Point(345, 154);
            this.evrariaGroupBox4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.evrariaGroupBox4.Name = "evrariaGroupBox4";
            this.evrariaGroupBox4.Padding = new System.Windows.Forms.Padding(8);
            this.evrariaGroupBox4.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(143)))), ((int)(((byte)(116)))));
            this.evrariaGroupBox4.Size = new System.Drawing.Size(334, 100);
            this.evrariaGroupBox4.TabIndex = 3;
            this.evrariaGroupBox4.TabStop = false;
            this.evrariaGroupBox4.Text = "Signal 4";
            this.evrariaGroupBox4.TextCenterAlign = true;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 2;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Controls.Add(this.comboBoxBitSignal4, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.labelNameSignal4, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.labelBitSignal4, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.comboBoxPortSignal4, 1, 0);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(8, 27);
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 2;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(318, 65);
            this.tableLayoutPanel7.TabIndex = 1;
            // 
            // comboBoxBitSignal4
            // 
            this.comboBoxBitSignal4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxBitSignal4.BackColor = System.Drawing.Color.White;
            this.comboBoxBitSignal4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBitSignal4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxBitSignal4.FormattingEnabled = true;
            this.comboBoxBitSignal4.Location = new System.Drawing.Point(80, 37);
            this.comboBoxBitSignal4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBoxBitSignal4.Name = "comboBoxBitSignal4";
            this.comboBoxBitSignal4.Size = new System.Drawing.Size(232, 28);
            this.comboBoxBitSignal4.TabIndex = 7;
            // 
            // labelNameSignal4
            // 
            this.labelNameSignal4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelNameSignal4.Location = new System.Drawing.Point(4, 5);
            this.labelNameSignal4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelNameSignal4.Name = "labelNameSignal4";
            this.labelNameSignal4.Size = new System.Drawing.Size(67, 22);
            this.labelNameSignal4.TabIndex = 0;
            this.labelNameSignal4.Text = "Port";
            this.labelNameSignal4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelBitSignal4
            // 
            this.labelBitSignal4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelBitSignal4.Location = new System.Drawing.Point(4, 37);
            this.labelBitSignal4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelBitSignal4.Name = "labelBitSignal4";
            this.labelBitSignal4.Size = new System.Drawing.Size(67, 23);
            this.labelBitSignal4.TabIndex = 2;
            this.labelBitSignal4.Text = "Bit";
            this.labelBitSignal4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxPortSignal4
            // 
            this.comboBoxPortSignal4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxPortSignal4.BackColor = System.Drawing.Color.White;
            this.comboBoxPortSignal4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPortSignal4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxPortSignal4.FormattingEnabled = true;
            this.comboBoxPortSignal4.Location = new System.Drawing.Point(80, 5);
            this.comboBoxPortSignal4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBoxPortSignal4.Name = "comboBoxPortSignal4";
            this.comboBoxPortSignal4.Size = new System.Drawing.Size(232, 28);
            this.comboBoxPortSignal4.TabIndex = 6;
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
            this.evrariaGroupBox3.Location = new System.Drawing.Point(4, 154);
            this.evrariaGroupBox3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.evrariaGroupBox3.Name = "evrariaGroupBox3";
            this.evrariaGroupBox3.Padding = new System.Windows.Forms.Padding(8);
            this.evrariaGroupBox3.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(143)))), ((int)(((byte)(116)))));
            this.evrariaGroupBox3.Size = new System.Drawing.Size(333, 100);
            this.evrariaGroupBox3.TabIndex = 2;
            this.evrariaGroupBox3.TabStop = false;
            this.evrariaGroupBox3.Text = "Signal 3";
            this.evrariaGroupBox3.TextCenterAlign = true;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.comboBoxBitSignal3, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.labelNameSignal3, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.labelBitSignal3, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.comboBoxPortSignal3, 1, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(8, 27);
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 2;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(317, 65);
            this.tableLayoutPanel6.TabIndex = 1;
            // 
            // comboBoxBitSignal3
            // 
            this.comboBoxBitSignal3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxBitSignal3.BackColor = System.Drawing.Color.White;
            this.comboBoxBitSignal3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBitSignal3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxBitSignal3.FormattingEnabled = true;
            this.comboBoxBitSignal3.Location = new System.Drawing.Point(81, 37);
            this.comboBoxBitSignal3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBoxBitSignal3.Name = "comboBoxBitSignal3";
            this.comboBoxBitSignal3.Size = new System.Drawing.Size(230, 28);
            this.comboBoxBitSignal3.TabIndex = 7;
            // 
            // labelNameSignal3
            // 
            this.labelNameSignal3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelNameSignal3.Location = new System.Drawing.Point(4, 5);
            this.labelNameSignal3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelNameSignal3.Name = "labelNameSignal3";
            this.labelNameSignal3.Size = new System.Drawing.Size(67, 22);
            this.labelNameSignal3.TabIndex = 0;
            this.labelNameSignal3.Text = "Port";
            this.labelNameSignal3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelBitSignal3
            // 
            this.labelBitSignal3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelBitSignal3.Location = new System.Drawing.Point(4, 37);
            this.labelBitSignal3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelBitSignal3.Name = "labelBitSignal3";
            this.labelBitSignal3.Size = new System.Drawing.Size(67, 23);
            this.labelBitSignal3.TabIndex = 2;
            this.labelBitSignal3.Text = "Bit";
            this.labelBitSignal3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxPortSignal3
            // 
            this.comboBoxPortSignal3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxPortSignal3.BackColor = System.Drawing.Color.White;
            this.comboBoxPortSignal3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPortSignal3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxPortSignal3.FormattingEnabled = true;
            this.comboBoxPortSignal3.Location = new System.Drawing.Point(81, 5);
            this.comboBoxPortSignal3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBoxPortSignal3.Name = "comboBoxPortSignal3";
            this.comboBoxPortSignal3.Size = new System.Drawing.Size(230, 28);
            this.comboBoxPortSignal3.TabIndex = 6;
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
            this.evrariaGroupBox2.Location = new System.Drawing.Point(345, 44);
            this.evrariaGroupBox2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.evrariaGroupBox2.Name = "evrariaGroupBox2";
            this.evrariaGroupBox2.Padding = new System.Windows.Forms.Padding(8);
            this.evrariaGroupBox2.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(143)))), ((int)(((byte)(116)))));
            this.evrariaGroupBox2.Size = new System.Drawing.Size(334, 100);
            this.evrariaGroupBox2.TabIndex = 1;
            this.evrariaGroupBox2.TabStop = false;
            this.evrariaGroupBox2.Text = "Signal 2";
            this.evrariaGroupBox2.TextCenterAlign = true;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.comboBoxBitSignal2, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.labelNameSignal2, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.labelBitSignal2, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.comboBoxPortSignal2, 1, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(8, 27);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(318, 65);
            this.tableLayoutPanel5.TabIndex = 1;
            // 
            // comboBoxBitSignal2
            // 
            this.comboBoxBitSignal2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxBitSignal2.BackColor = System.Drawing.Color.White;
            this.comboBoxBitSignal2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBitSignal2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxBitSignal2.FormattingEnabled = true;
            this.comboBoxBitSignal2.Location = new System.Drawing.Point(80, 37);
            this.comboBoxBitSignal2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBoxBitSignal2.Name = "comboBoxBitSignal2";
            this.comboBoxBitSignal2.Size = new System.Drawing.Size(232, 28);
            this.comboBoxBitSignal2.TabIndex = 7;
            // 
            // labelNameSignal2
            // 
            this.labelNameSignal2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelNameSignal2.Location = new System.Drawing.Point(4, 5);
            this.labelNameSignal2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelNameSignal2.Name = "labelNameSignal2";
            this.labelNameSignal2.Size = new System.Drawing.Size(67, 22);
            this.labelNameSignal2.TabIndex = 0;
            this.labelNameSignal2.Text = "Port";
            this.labelNameSignal2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelBitSignal2
            // 
            this.labelBitSignal2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelBitSignal2.Location = new System.Drawing.Point(4, 37);
            this.labelBitSignal2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelBitSignal2.Name = "labelBitSignal2";
            this.labelBitSignal2.Size = new System.Drawing.Size(67, 23);
            this.labelBitSignal2.TabIndex = 2;
            this.labelBitSignal2.Text = "Bit";
            this.labelBitSignal2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxPortSignal2
            // 
            this.comboBoxPortSignal2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxPortSignal2.BackColor = System.Drawing.Color.White;
            this.comboBoxPortSignal2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPortSignal2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxPortSignal2.FormattingEnabled = true;
            this.comboBoxPortSignal2.Location = new System.Drawing.Point(80, 5);
            this.comboBoxPortSignal2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBoxPortSignal2.Name = "comboBoxPortSignal2";
            this.comboBoxPortSignal2.Size = new System.Drawing.Size(232, 28);
            this.comboBoxPortSignal2.TabIndex = 6;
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
            this.evrariaGroupBox1.Location = new System.Drawing.Point(4, 44);
            this.evrariaGroupBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.evrariaGroupBox1.Name = "evrariaGroupBox1";
            this.evrariaGroupBox1.Padding = new System.Windows.Forms.Padding(8);
            this.evrariaGroupBox1.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(143)))), ((int)(((byte)(116)))));
            this.evrariaGroupBox1.Size = new System.Drawing.Size(333, 100);
            this.evrariaGroupBox1.TabIndex = 0;
            this.evrariaGroupBox1.TabStop = false;
            this.evrariaGroupBox1.Text = "Signal 1";
            this.evrariaGroupBox1.TextCenterAlign = true;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.comboBoxBitSignal1, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelNameSignal1, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelBitSignal1, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.comboBoxPortSignal1, 1, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(8, 27);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(317, 65);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // comboBoxBitSignal1
            // 
            this.comboBoxBitSignal1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxBitSignal1.BackColor = System.Drawing.Color.White;
            this.comboBoxBitSignal1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBitSignal1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxBitSignal1.FormattingEnabled = true;
            this.comboBoxBitSignal1.Location = new System.Drawing.Point(81, 37);
            this.comboBoxBitSignal1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBoxBitSignal1.Name = "comboBoxBitSignal1";
            this.comboBoxBitSignal1.Size = new System.Drawing.Size(230, 28);
            this.comboBoxBitSignal1.TabIndex = 7;
            // 
            // labelNameSignal1
            // 
            this.labelNameSignal1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelNameSignal1.Location = new System.Drawing.Point(4, 5);
            this.labelNameSignal1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelNameSignal1.Name = "labelNameSignal1";
            this.labelNameSignal1.Size = new System.Drawing.Size(67, 22);
            this.labelNameSignal1.TabIndex = 0;
            this.labelNameSignal1.Text = "Port";
            this.labelNameSignal1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelBitSignal1
            // 
            this.labelBitSignal1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelBitSignal1.Location = new System.Drawing.Point(4, 37);
            this.labelBitSignal1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelBitSignal1.Name = "labelBitSignal1";
            this.labelBitSignal1.Size = new System.Drawing.Size(67, 23);
            this.labelBitSignal1.TabIndex = 2;
            this.labelBitSignal1.Text = "Bit";
            this.labelBitSignal1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxPortSignal1
            // 
            this.comboBoxPortSignal1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxPortSignal1.BackColor = System.Drawing.Color.White;
            this.comboBoxPortSignal1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPortSignal1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxPortSignal1.FormattingEnabled = true;
            this.comboBoxPortSignal1.Location = new System.Drawing.Point(81, 5);
            this.comboBoxPortSignal1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBoxPortSignal1.Name = "comboBoxPortSignal1";
            this.comboBoxPortSignal1.Size = new System.Drawing.Size(230, 28);
            this.comboBoxPortSignal1.TabIndex = 6;
            // 
            // SignalMonitorConfigEditorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel3);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "SignalMonitorConfigEditorControl";
            this.Size = new System.Drawing.Size(694, 272);
            this.Load += new System.EventHandler(this.SignalMonitorConfigEditorControl_Load);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.evrariaGroupBox4.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.evrariaGroupBox3.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.evrariaGroupBox2.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.evrariaGroupBox1.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
