namespace DaltaNix.Devices.Camera
{
    partial class BelriTroControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.webBrowserBelriTro = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowserBelriTro
            // 
            this.webBrowserBelriTro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserBelriTro.Location = new System.Drawing.Point(0, 0);
            this.webBrowserBelriTro.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserBelriTro.Name = "webBrowserBelriTro";
            this.webBrowserBelriTro.ScrollBarsEnabled = false;
            this.webBrowserBelriTro.Size = new System.Drawing.Size(93, 81);
            this.webBrowserBelriTro.TabIndex = 0;
            this.webBrowserBelriTro.Url = new System.Uri("", System.UriKind.Relative);
            this.webBrowserBelriTro.WebBrowserShortcutsEnabled = false;
            // 
            // BelriTroControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.webBrowserBelriTro);
            this.Name = "BelriTroControl";
            this.Size = new System.Drawing.Size(93, 81);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.WebBrowser webBrowserBelriTro;
    }
}
