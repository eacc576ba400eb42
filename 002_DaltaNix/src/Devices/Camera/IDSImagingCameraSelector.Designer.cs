namespace DaltaNix.Devices.Camera
{
    partial class IDSImagingCameraSelector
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
            this.listViewCamera = new System.Windows.Forms.ListView();
            this.columnHeaderAvailable = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCamID = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDevID = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderModel = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSerNo = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // listViewCamera
            // 
            this.listViewCamera.BackColor = System.Drawing.Color.White;
            this.listViewCamera.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewCamera.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderAvailable,
            this.columnHeaderCamID,
            this.columnHeaderDevID,
            this.columnHeaderModel,
            this.columnHeaderSerNo});
            this.listViewCamera.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewCamera.GridLines = true;
            this.listViewCamera.Location = new System.Drawing.Point(0, 0);
            this.listViewCamera.MultiSelect = false;
            this.listViewCamera.Name = "listViewCamera";
            this.listViewCamera.Size = new System.Drawing.Size(405, 150);
            this.listViewCamera.TabIndex = 1;
            this.listViewCamera.UseCompatibleStateImageBehavior = false;
            this.listViewCamera.View = System.Windows.Forms.View.Details;
            this.listViewCamera.Click += new System.EventHandler(this.listViewCamera_Click);
            // 
            // columnHeaderAvailable
            // 
            this.columnHeaderAvailable.Text = "Available";
            // 
            // columnHeaderCamID
            // 
            this.columnHeaderCamID.Text = "Camera ID";
            this.columnHeaderCamID.Width = 74;
            // 
            // columnHeaderDevID
            // 
            this.columnHeaderDevID.Text = "Device ID";
            // 
            // columnHeaderModel
            // 
            this.columnHeaderModel.Text = "Model";
            // 
            // columnHeaderSerNo
            // 
            this.columnHeaderSerNo.Text = "Serial No.";
            this.columnHeaderSerNo.Width = 143;
            // 
            // IDSImagingCameraSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.listViewCamera);
            this.Name = "IDSImagingCameraSelector";
            this.Size = new System.Drawing.Size(405, 150);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView listViewCamera;
        private System.Windows.Forms.ColumnHeader columnHeaderAvailable;
        private System.Windows.Forms.ColumnHeader columnHeaderCamID;
        private System.Windows.Forms.ColumnHeader columnHeaderDevID;
        private System.Windows.Forms.ColumnHeader columnHeaderModel;
        private System.Windows.Forms.ColumnHeader columnHeaderSerNo;
    }
}
