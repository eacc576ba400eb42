/*
 * A dialog that lets the user edit the three STL alignment flags with check boxes. The
 * constructors set whether a simulated trajectory exists, true by default, and copy the starting
 * configuration. Load then sets localized texts, wires the handlers and fills the boxes from the
 * copy. Each box change is written into StlAlignmentConfig at once, even if the dialog is later
 * cancelled. OK marks acceptance and closes, and FormClosed turns that mark into DialogResult OK
 * or Cancel, so callers should read StlAlignmentConfig only after OK.
 */
using DaltaNix.Helpers.UIControls;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DaltaNix.Shapes.STLAlignment
{
    public class STLAlignmentConfigWindow : Form
    {
        private bool simulatedTrajectoryExists;
        private bool acceptPressed;
        public STLAlignmentConfig StlAlignmentConfig { get; set; } = new STLAlignmentConfig();

        private IContainer components;
        private FlowLayoutPanel flowLayoutPanel1;
        private CheckBox allProcCheckBox;
        private CheckBox allSimTrajCheckBox;
        private TableLayoutPanel tableLayoutPanel1;
        private DaltaNixButton okBtn;
        private DaltaNixButton cancelBtn;
        private CheckBox allCadCheckBox;

        public STLAlignmentConfigWindow() : base()
        {
            InitializeComponent();




            // This default holds only for the parameterless constructor, because the chained
            // constructors overwrite it afterwards.
            simulatedTrajectoryExists = true;
        }

        public STLAlignmentConfigWindow(bool simulatedTrajectoryExists) : this()
        {
            this.simulatedTrajectoryExists = simulatedTrajectoryExists;
        }

        public STLAlignmentConfigWindow(bool simulatedTrajectoryExists, STLAlignmentConfig startingConfig) : this(simulatedTrajectoryExists)
        {
            // Editing a copy means the caller's object stays unchanged while the user toggles
            // boxes.
            StlAlignmentConfig = new STLAlignmentConfig(startingConfig);
        }

        private void STLAlignmentConfigWindow_Load(object sender, System.EventArgs e)
        {
            //Text
            okBtn.Text = Resources.Accept;
            cancelBtn.Text = Resources.Cancel;
            allProcCheckBox.Text = Resources.AllProcessingShapes;
            allSimTrajCheckBox.Text = Resources.AllSimulatedTrajectoryPoints;

            //Set default buttons
            AcceptButton = okBtn;
            CancelButton = cancelBtn;

            //Add Event handlers
            allProcCheckBox.CheckedChanged += AllProcCheck_CheckedChanged;
            // The CAD box handler is wired in InitializeComponent instead. Setting Checked below
            // can raise these handlers, but they only write back the value just read from the
            // config.
            allSimTrajCheckBox.CheckedChanged += AllSimTrajCheck_CheckedChanged;

            //Set checkboxes
            allProcCheckBox.Checked = StlAlignmentConfig.AllProcessingShapes;
            allCadCheckBox.Checked = StlAlignmentConfig.AllCADObjects;

            if (simulatedTrajectoryExists)
            {
                allSimTrajCheckBox.Checked = StlAlignmentConfig.AllSimulatedRobotTrajectoryPoints;
            }
            else
            {
                // With no simulated trajectory, the box is forced off and disabled and the flag is
                // cleared. A starting config with the flag set to true therefore comes back false.
                allSimTrajCheckBox.Checked = false;
                allSimTrajCheckBox.Enabled = false;
                StlAlignmentConfig.AllSimulatedRobotTrajectoryPoints = false;
            }
        }

        private void AllSimTrajCheck_CheckedChanged(object sender, System.EventArgs e)
        {
            StlAlignmentConfig.AllSimulatedRobotTrajectoryPoints = allSimTrajCheckBox.Checked;
        }

        private void AllProcCheck_CheckedChanged(object sender, System.EventArgs e)
        {
            StlAlignmentConfig.AllProcessingShapes = allProcCheckBox.Checked;
        }

        private void okBtn_Click(object sender, System.EventArgs e)
        {
            // Closing through the Cancel button or Escape leaves this false, so FormClosed reports
            // Cancel.
            acceptPressed = true;
            Close();
        }

        private void STLAlignmentConfigWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            if(acceptPressed)
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }

        private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
        {
            StlAlignmentConfig.AllCADObjects = allCadCheckBox.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            flowLayoutPanel1 = new FlowLayoutPanel();
            allProcCheckBox = new CheckBox();
            allSimTrajCheckBox = new CheckBox();
            allCadCheckBox = new CheckBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            okBtn = new DaltaNixButton();
            cancelBtn = new DaltaNixButton();
            flowLayoutPanel1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            //
            // flowLayoutPanel1
            //
            tableLayoutPanel1.SetColumnSpan(flowLayoutPanel1, 2);
            flowLayoutPanel1.Controls.Add(allProcCheckBox);
            flowLayoutPanel1.Controls.Add(allSimTrajCheckBox);
            flowLayoutPanel1.Controls.Add(allCadCheckBox);
            flowLayoutPanel1.Dock = DockStyle.Fill;
            flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
            flowLayoutPanel1.Location = new Point(3, 3);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(320, 74);
            flowLayoutPanel1.TabIndex = 0;
            //
            // allProcCheckBox
            //
            allProcCheckBox.AutoSize = true;
            allProcCheckBox.Location = new Point(3, 3);
            allProcCheckBox.Name = "allProcCheckBox";
            allProcCheckBox.Size = new Size(131, 17);
            allProcCheckBox.TabIndex = 1;
            allProcCheckBox.Text = "All Processing Shapes";
            allProcCheckBox.UseVisualStyleBackColor = true;
            //
            // allSimTrajCheckBox
            //
            allSimTrajCheckBox.AutoSize = true;
            allSimTrajCheckBox.Location = new Point(3, 26);
            allSimTrajCheckBox.Name = "allSimTrajCheckBox";
            allSimTrajCheckBox.Size = new Size(168, 17);
            allSimTrajCheckBox.TabIndex = 2;
            allSimTrajCheckBox.Text = "All Simulated Trajectory Points";
            allSimTrajCheckBox.UseVisualStyleBackColor = true;
            //
            // allCadCheckBox
            //
            allCadCheckBox.AutoSize = true;
            allCadCheckBox.Location = new Point(3, 49);
            allCadCheckBox.Name = "allCadCheckBox";
            allCadCheckBox.Size = new Size(101, 17);
            allCadCheckBox.TabIndex = 3;
            allCadCheckBox.Text = "All CAD Objects";
            allCadCheckBox.UseVisualStyleBackColor = true;
            allCadCheckBox.CheckedChanged += checkBox1_CheckedChanged;
            //
            // tableLayoutPanel1
            //
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(flowLayoutPanel1, 0, 0);
            tableLayoutPanel1.Controls.Add(okBtn, 0, 1);
            tableLayoutPanel1.Controls.Add(cancelBtn, 1, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(326, 111);
            tableLayoutPanel1.TabIndex = 1;
            //
            // okBtn
            //
            okBtn.Anchor = AnchorStyles.None;
            okBtn.AutoSize = true;
            okBtn.BackColor = Color.Gold;
            okBtn.FlatStyle = FlatStyle.Flat;
            okBtn.ForeColor = Color.Black;
            okBtn.Location = new Point(34, 83);
            okBtn.Name = "okBtn";
            okBtn.Size = new Size(95, 25);
            okBtn.TabIndex = 1;
            okBtn.Text = "OK";
            okBtn.UseVisualStyleBackColor = false;
            okBtn.Click += okBtn_Click;
            //
            // cancelBtn
            //
            cancelBtn.Anchor = AnchorStyles.None;
            cancelBtn.AutoSize = true;
            cancelBtn.BackColor = Color.Gold;
            cancelBtn.FlatStyle = FlatStyle.Flat;
            cancelBtn.ForeColor = Color.Black;
            cancelBtn.Location = new Point(197, 83);
            cancelBtn.Name = "cancelBtn";
            cancelBtn.Size = new Size(95, 25);
            cancelBtn.TabIndex = 2;
            cancelBtn.Text = "Cancel";
            cancelBtn.UseVisualStyleBackColor = false;
            //
            // STLAlignmentConfigWindow
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(326, 111);
            ControlBox = false;
            Controls.Add(tableLayoutPanel1);
            Name = "STLAlignmentConfigWindow";
            Text = "Alignment Options";
            FormClosed += STLAlignmentConfigWindow_FormClosed;
            Load += STLAlignmentConfigWindow_Load;
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
