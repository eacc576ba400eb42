namespace DaltaNix.Helpers
{
    partial class RobotFlagWindow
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RobotFlagWindow));
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.listBox1 = new DaltaNix.Helpers.UIControls.OperationallyEnableable.ListBoxOperationallyEnableable();
            this.weldingJobDataSet1 = new WeldingJobStore.WeldingJobDataSet();
            this.cancelFlags = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.okFlags = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.removeFlag = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.addFlag = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            ((System.ComponentModel.ISupportInitialize)(this.weldingJobDataSet1)).BeginInit();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.IsOperationallyEnabled = true;
            resources.ApplyResources(this.listBox1, "listBox1");
            this.listBox1.Name = "listBox1";
            // 
            // weldingJobDataSet1
            // 
            this.weldingJobDataSet1.DataSetName = "WeldingJobDataSet";
            this.weldingJobDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cancelFlags
            // 
            resources.ApplyResources(this.cancelFlags, "cancelFlags");
            this.cancelFlags.BackColor = System.Drawing.Color.Gold;
            this.cancelFlags.ForeColor = System.Drawing.Color.Black;
            this.cancelFlags.Name = "cancelFlags";
            this.cancelFlags.UseVisualStyleBackColor = true;
            this.cancelFlags.Click += new System.EventHandler(this.cancelFlags_Click);
            // 
            // okFlags
            // 
            resources.ApplyResources(this.okFlags, "okFlags");
            this.okFlags.BackColor = System.Drawing.Color.Gold;
            this.okFlags.ForeColor = System.Drawing.Color.Black;
            this.okFlags.Name = "okFlags";
            this.okFlags.UseVisualStyleBackColor = true;
            this.okFlags.Click += new System.EventHandler(this.okFlags_Click);
            // 
            // removeFlag
            // 
            resources.ApplyResources(this.removeFlag, "removeFlag");
            this.removeFlag.BackColor = System.Drawing.Color.Gold;
            this.removeFlag.ForeColor = System.Drawing.Color.Black;
            this.removeFlag.Name = "removeFlag";
            this.removeFlag.UseVisualStyleBackColor = true;
            this.removeFlag.Click += new System.EventHandler(this.removeFlag_Click);
            // 
            // addFlag
            // 
            resources.ApplyResources(this.addFlag, "addFlag");
            this.addFlag.BackColor = System.Drawing.Color.Gold;
            this.addFlag.ForeColor = System.Drawing.Color.Black;
            this.addFlag.Name = "addFlag";
            this.addFlag.UseVisualStyleBackColor = true;
            this.addFlag.Click += new System.EventHandler(this.addFlag_Click);
            // 
            // RobotFlagWindow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.cancelFlags);
            this.Controls.Add(this.okFlags);
            this.Controls.Add(this.removeFlag);
            this.Controls.Add(this.addFlag);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Name = "RobotFlagWindow";
            this.Load += new System.EventHandler(this.RobotFlagsWindow_Load);
            ((System.ComponentModel.ISupportInitialize)(this.weldingJobDataSet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;
        private DaltaNix.Helpers.UIControls.DaltaNixButton addFlag;
        private DaltaNix.Helpers.UIControls.DaltaNixButton removeFlag;
        private DaltaNix.Helpers.UIControls.DaltaNixButton okFlags;
        private DaltaNix.Helpers.UIControls.DaltaNixButton cancelFlags;
        private DaltaNix.Helpers.UIControls.OperationallyEnableable.ListBoxOperationallyEnableable listBox1;
        private WeldingJobStore.WeldingJobDataSet weldingJobDataSet1;
    }
}
