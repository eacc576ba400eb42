namespace DaltaNix
{
    partial class TCPLogsWindow
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripLogs;
        private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
        private System.Windows.Forms.TabControl tabControlFieldbusLogs;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TCPLogsWindow));
            this.contextMenuStripLogs = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControlFieldbusLogs = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.richTextBoxTCPLogs = new System.Windows.Forms.RichTextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.richTextBoxSerialLogs = new System.Windows.Forms.RichTextBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.richTextBoxFieldbusLogs = new System.Windows.Forms.RichTextBox();
            this.DaltaNixSecurity1 = new DaltaNix.Security.DaltaNixSecurity(this.components);
            this.contextMenuStripLogs.SuspendLayout();
            this.tabControlFieldbusLogs.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStripLogs
            // 
            this.DaltaNixSecurity1.SetCanEnable(this.contextMenuStripLogs, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.contextMenuStripLogs, new DaltaNix.Security.Function[1]);
            this.contextMenuStripLogs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.saveToolStripMenuItem});
            this.contextMenuStripLogs.Name = "contextMenuStripLogs";
            resources.ApplyResources(this.contextMenuStripLogs, "contextMenuStripLogs");
            // 
            // clearToolStripMenuItem
            // 
            this.DaltaNixSecurity1.SetCanEnable(this.clearToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.clearToolStripMenuItem, new DaltaNix.Security.Function[] {
            DaltaNix.Security.Function.Clear_Logs});
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            resources.ApplyResources(this.clearToolStripMenuItem, "clearToolStripMenuItem");
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.DaltaNixSecurity1.SetCanEnable(this.copyToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.copyToolStripMenuItem, new DaltaNix.Security.Function[1]);
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.DaltaNixSecurity1.SetCanEnable(this.saveToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.saveToolStripMenuItem, new DaltaNix.Security.Function[1]);
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // tabControlFieldbusLogs
            // 
            this.DaltaNixSecurity1.SetCanEnable(this.tabControlFieldbusLogs, true);
            this.tabControlFieldbusLogs.Controls.Add(this.tabPage1);
            this.tabControlFieldbusLogs.Controls.Add(this.tabPage2);
            this.tabControlFieldbusLogs.Controls.Add(this.tabPage3);
            resources.ApplyResources(this.tabControlFieldbusLogs, "tabControlFieldbusLogs");
            this.DaltaNixSecurity1.SetFunctionGroup(this.tabControlFieldbusLogs, new DaltaNix.Security.Function[1]);
            this.tabControlFieldbusLogs.Name = "tabControlFieldbusLogs";
            this.tabControlFieldbusLogs.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.DaltaNixSecurity1.SetCanEnable(this.tabPage1, true);
            this.tabPage1.Controls.Add(this.richTextBoxTCPLogs);
            this.DaltaNixSecurity1.SetFunctionGroup(this.tabPage1, new DaltaNix.Security.Function[1]);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // richTextBoxTCPLogs
            // 
            this.richTextBoxTCPLogs.BackColor = System.Drawing.Color.White;
            this.richTextBoxTCPLogs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DaltaNixSecurity1.SetCanEnable(this.richTextBoxTCPLogs, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.richTextBoxTCPLogs, new DaltaNix.Security.Function[1]);
            this.richTextBoxTCPLogs.ContextMenuStrip = this.contextMenuStripLogs;
            resources.ApplyResources(this.richTextBoxTCPLogs, "richTextBoxTCPLogs");
            this.richTextBoxTCPLogs.Name = "richTextBoxTCPLogs";
            this.richTextBoxTCPLogs.ReadOnly = true;
            // 
            // tabPage2
            // 
            this.DaltaNixSecurity1.SetCanEnable(this.tabPage2, true);
            this.tabPage2.Controls.Add(this.richTextBoxSerialLogs);
            this.DaltaNixSecurity1.SetFunctionGroup(this.tabPage2, new DaltaNix.Security.Function[1]);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // richTextBoxSerialLogs
            // 
            this.richTextBoxSerialLogs.BackColor = System.Drawing.Color.White;
            this.richTextBoxSerialLogs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DaltaNixSecurity1.SetCanEnable(this.richTextBoxSerialLogs, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.richTextBoxSerialLogs, new DaltaNix.Security.Function[1]);
            this.richTextBoxSerialLogs.ContextMenuStrip = this.contextMenuStripLogs;
            resources.ApplyResources(this.richTextBoxSerialLogs, "richTextBoxSerialLogs");
            this.richTextBoxSerialLogs.Name = "richTextBoxSerialLogs";
            this.richTextBoxSerialLogs.ReadOnly = true;
            // 
            // tabPage3
            // 
            this.DaltaNixSecurity1.SetCanEnable(this.tabPage3, true);
            this.tabPage3.Controls.Add(this.richTextBoxFieldbusLogs);
            this.DaltaNixSecurity1.SetFunctionGroup(this.tabPage3, new DaltaNix.Security.Function[1]);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // richTextBoxFieldbusLogs
            // 
            this.richTextBoxFieldbusLogs.BackColor = System.Drawing.Color.White;
            this.richTextBoxFieldbusLogs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DaltaNixSecurity1.SetCanEnable(this.richTextBoxFieldbusLogs, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.richTextBoxFieldbusLogs, new DaltaNix.Security.Function[1]);
            this.richTextBoxFieldbusLogs.ContextMenuStrip = this.contextMenuStripLogs;
            resources.ApplyResources(this.richTextBoxFieldbusLogs, "richTextBoxFieldbusLogs");
            this.richTextBoxFieldbusLogs.Name = "richTextBoxFieldbusLogs";
            this.richTextBoxFieldbusLogs.ReadOnly = true;
            // 
            // DaltaNixSecurity1
            // 
            this.DaltaNixSecurity1.SetCanEnable(this.DaltaNixSecurity1, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.DaltaNixSecurity1, new DaltaNix.Security.Function[1]);
            // 
            // TCPLogsWindow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.DaltaNixSecurity1.SetCanEnable(this, true);
            this.Controls.Add(this.tabControlFieldbusLogs);
            this.DockAreas = ((DigitalRune.Windows.Docking.DockAreas)((((((DigitalRune.Windows.Docking.DockAreas.Float | DigitalRune.Windows.Docking.DockAreas.DockLeft)
                        | DigitalRune.Windows.Docking.DockAreas.DockRight)
                        | DigitalRune.Windows.Docking.DockAreas.DockTop)
                        | DigitalRune.Windows.Docking.DockAreas.DockBottom)
                        | DigitalRune.Windows.Docking.DockAreas.Document)));
            this.DaltaNixSecurity1.SetFunctionGroup(this, new DaltaNix.Security.Function[1]);
            this.Name = "TCPLogsWindow";
            this.Load += new System.EventHandler(this.TCPLogsWindow_Load);
            this.TextChanged += new System.EventHandler(this.TCPLogsWindow_TextChanged);
            this.contextMenuStripLogs.ResumeLayout(false);
            this.tabControlFieldbusLogs.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.TabPage tabPage3;
        private Security.DaltaNixSecurity DaltaNixSecurity1;
        private System.Windows.Forms.RichTextBox richTextBoxTCPLogs;
        private System.Windows.Forms.RichTextBox richTextBoxSerialLogs;
        private System.Windows.Forms.RichTextBox richTextBoxFieldbusLogs;
    }
}
