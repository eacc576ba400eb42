namespace DaltaNix.SystemStatus
{
    partial class SystemStatusRegistersWindow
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemStatusRegistersWindow));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // SystemStatusRegistersWindow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.DockAreas = DigitalRune.Windows.Docking.DockAreas.Float
                | DigitalRune.Windows.Docking.DockAreas.Left
                | DigitalRune.Windows.Docking.DockAreas.Right
                | DigitalRune.Windows.Docking.DockAreas.Top
                | DigitalRune.Windows.Docking.DockAreas.Bottom
                | DigitalRune.Windows.Docking.DockAreas.Document;
            this.Name = "SystemStatusRegistersWindow";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    }
}
