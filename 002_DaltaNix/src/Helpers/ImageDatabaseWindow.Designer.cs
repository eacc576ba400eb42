namespace DaltaNix.Helpers
{
	partial class ImageDatabaseWindow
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
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageDatabaseWindow));
			this.buttonDone = new DaltaNix.Helpers.UIControls.DaltaNixButton();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.daltaNixButtonClear = new DaltaNix.Helpers.UIControls.DaltaNixButton();
			this.checkBoxDrawGraphics = new System.Windows.Forms.CheckBox();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.daltaNixButtonCopyCameraSettings = new DaltaNix.Helpers.UIControls.DaltaNixButton();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.labelDetails = new System.Windows.Forms.Label();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonDone
			// 
			resources.ApplyResources(this.buttonDone, "buttonDone");
			this.buttonDone.BackColor = System.Drawing.Color.Gold;
			this.buttonDone.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonDone.ForeColor = System.Drawing.Color.Black;
			this.buttonDone.Name = "buttonDone";
			this.buttonDone.UseVisualStyleBackColor = true;
			this.buttonDone.Click += new System.EventHandler(this.buttonDone_Click);
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.splitContainer1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.labelDetails, 0, 1);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.daltaNixButtonClear, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.buttonDone, 2, 0);
			this.tableLayoutPanel2.Controls.Add(this.checkBoxDrawGraphics, 0, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// daltaNixButtonClear
			// 
			resources.ApplyResources(this.daltaNixButtonClear, "daltaNixButtonClear");
			this.daltaNixButtonClear.BackColor = System.Drawing.Color.Gold;
			this.daltaNixButtonClear.ForeColor = System.Drawing.Color.Black;
			this.daltaNixButtonClear.Name = "daltaNixButtonClear";
			this.daltaNixButtonClear.UseVisualStyleBackColor = true;
			this.daltaNixButtonClear.Click += new System.EventHandler(this.daltaNixButtonClear_Click);
			// 
			// checkBoxDrawGraphics
			// 
			resources.ApplyResources(this.checkBoxDrawGraphics, "checkBoxDrawGraphics");
			this.checkBoxDrawGraphics.Checked = true;
			this.checkBoxDrawGraphics.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxDrawGraphics.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gold;
			this.checkBoxDrawGraphics.Name = "checkBoxDrawGraphics";
			this.checkBoxDrawGraphics.UseVisualStyleBackColor = true;
			this.checkBoxDrawGraphics.CheckedChanged += new System.EventHandler(this.checkBoxDrawGraphics_CheckedChanged);
			// 
			// splitContainer1
			// 
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel3);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.pictureBox1);
			// 
			// tableLayoutPanel3
			// 
			resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
			this.tableLayoutPanel3.Controls.Add(this.listBox1, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 0, 1);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			// 
			// listBox1
			// 
			resources.ApplyResources(this.listBox1, "listBox1");
			this.listBox1.FormattingEnabled = true;
			this.listBox1.Name = "listBox1";
			this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
			// 
			// tableLayoutPanel4
			// 
			resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
			this.tableLayoutPanel4.Controls.Add(this.daltaNixButtonCopyCameraSettings, 0, 0);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			// 
			// daltaNixButtonCopyCameraSettings
			// 
			resources.ApplyResources(this.daltaNixButtonCopyCameraSettings, "daltaNixButtonCopyCameraSettings");
			this.daltaNixButtonCopyCameraSettings.BackColor = System.Drawing.Color.Gold;
			this.daltaNixButtonCopyCameraSettings.ForeColor = System.Drawing.Color.Black;
			this.daltaNixButtonCopyCameraSettings.Name = "daltaNixButtonCopyCameraSettings";
			this.daltaNixButtonCopyCameraSettings.UseVisualStyleBackColor = true;
			this.daltaNixButtonCopyCameraSettings.Click += new System.EventHandler(this.daltaNixButtonCopyCameraSettings_Click);
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// labelDetails
			// 
			resources.ApplyResources(this.labelDetails, "labelDetails");
			this.labelDetails.Name = "labelDetails";
			// 
			// ImageDatabaseWindow
			// 
			this.AcceptButton = this.buttonDone;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.tableLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImageDatabaseWindow";
			this.Load += new System.EventHandler(this.ImageDatabaseWindow_Load);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel4.ResumeLayout(false);
			this.tableLayoutPanel4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private DaltaNix.Helpers.UIControls.DaltaNixButton buttonDone;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private UIControls.DaltaNixButton daltaNixButtonClear;
		private System.Windows.Forms.CheckBox checkBoxDrawGraphics;
		private System.Windows.Forms.Label labelDetails;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		private UIControls.DaltaNixButton daltaNixButtonCopyCameraSettings;
	}
}
