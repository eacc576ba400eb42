namespace DaltaNix
{
    partial class OperatorInputDialog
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperatorInputDialog));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanelButtons = new System.Windows.Forms.TableLayoutPanel();
            this.buttonReportProblem = new System.Windows.Forms.Button();
            this.buttonShowExtraInfo = new System.Windows.Forms.Button();
            this.tableLayoutPanelActionButtons = new System.Windows.Forms.TableLayoutPanel();
            this.daltaNixButtonOK = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.daltaNixButtonCancel = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.daltaNixButtonAbort = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.daltaNixButtonRetry = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.daltaNixButtonIgnore = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.daltaNixButtonYes = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.daltaNixButtonNo = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBoxDontAskAgain = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
            this.labelMessage = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanelButtons.SuspendLayout();
            this.tableLayoutPanelActionButtons.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.tableLayoutPanelButtons);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // tableLayoutPanelButtons
            // 
            resources.ApplyResources(this.tableLayoutPanelButtons, "tableLayoutPanelButtons");
            this.tableLayoutPanelButtons.Controls.Add(this.buttonReportProblem, 0, 0);
            this.tableLayoutPanelButtons.Controls.Add(this.buttonShowExtraInfo, 0, 0);
            this.tableLayoutPanelButtons.Controls.Add(this.tableLayoutPanelActionButtons, 2, 0);
            this.tableLayoutPanelButtons.Name = "tableLayoutPanelButtons";
            // 
            // buttonReportProblem
            // 
            this.buttonReportProblem.BackColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.buttonReportProblem, "buttonReportProblem");
            this.buttonReportProblem.ForeColor = System.Drawing.Color.White;
            this.buttonReportProblem.Name = "buttonReportProblem";
            this.buttonReportProblem.UseVisualStyleBackColor = false;
            this.buttonReportProblem.Click += new System.EventHandler(this.buttonReportProblem_Click);
            // 
            // buttonShowExtraInfo
            // 
            resources.ApplyResources(this.buttonShowExtraInfo, "buttonShowExtraInfo");
            this.buttonShowExtraInfo.ForeColor = System.Drawing.Color.Red;
            this.buttonShowExtraInfo.Name = "buttonShowExtraInfo";
            this.buttonShowExtraInfo.UseVisualStyleBackColor = true;
            this.buttonShowExtraInfo.Click += new System.EventHandler(this.buttonShowExtraInfo_Click);
            // 
            // tableLayoutPanelActionButtons
            // 
            resources.ApplyResources(this.tableLayoutPanelActionButtons, "tableLayoutPanelActionButtons");
            this.tableLayoutPanelActionButtons.Controls.Add(this.daltaNixButtonOK, 0, 0);
            this.tableLayoutPanelActionButtons.Controls.Add(this.daltaNixButtonCancel, 6, 0);
            this.tableLayoutPanelActionButtons.Controls.Add(this.daltaNixButtonAbort, 1, 0);
            this.tableLayoutPanelActionButtons.Controls.Add(this.daltaNixButtonRetry, 2, 0);
            this.tableLayoutPanelActionButtons.Controls.Add(this.daltaNixButtonIgnore, 3, 0);
            this.tableLayoutPanelActionButtons.Controls.Add(this.daltaNixButtonYes, 4, 0);
            this.tableLayoutPanelActionButtons.Controls.Add(this.daltaNixButtonNo, 5, 0);
            this.tableLayoutPanelActionButtons.Name = "tableLayoutPanelActionButtons";
            // 
            // daltaNixButtonOK
            // 
            resources.ApplyResources(this.daltaNixButtonOK, "daltaNixButtonOK");
            this.daltaNixButtonOK.BackColor = System.Drawing.Color.Gold;
            this.daltaNixButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.daltaNixButtonOK.ForeColor = System.Drawing.Color.Black;
            this.daltaNixButtonOK.Name = "daltaNixButtonOK";
            this.daltaNixButtonOK.UseVisualStyleBackColor = false;
            // 
            // daltaNixButtonCancel
            // 
            resources.ApplyResources(this.daltaNixButtonCancel, "daltaNixButtonCancel");
            this.daltaNixButtonCancel.BackColor = System.Drawing.Color.Gold;
            this.daltaNixButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.daltaNixButtonCancel.ForeColor = System.Drawing.Color.Black;
            this.daltaNixButtonCancel.Name = "daltaNixButtonCancel";
            this.daltaNixButtonCancel.UseVisualStyleBackColor = false;
            // 
            // daltaNixButtonAbort
            // 
            resources.ApplyResources(this.daltaNixButtonAbort, "daltaNixButtonAbort");
            this.daltaNixButtonAbort.BackColor = System.Drawing.Color.Gold;
            this.daltaNixButtonAbort.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.daltaNixButtonAbort.ForeColor = System.Drawing.Color.Black;
            this.daltaNixButtonAbort.Name = "daltaNixButtonAbort";
            this.daltaNixButtonAbort.UseVisualStyleBackColor = false;
            // 
            // daltaNixButtonRetry
            // 
            resources.ApplyResources(this.daltaNixButtonRetry, "daltaNixButtonRetry");
            this.daltaNixButtonRetry.BackColor = System.Drawing.Color.Gold;
            this.daltaNixButtonRetry.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.daltaNixButtonRetry.ForeColor = System.Drawing.Color.Black;
            this.daltaNixButtonRetry.Name = "daltaNixButtonRetry";
            this.daltaNixButtonRetry.UseVisualStyleBackColor = false;
            // 
            // daltaNixButtonIgnore
            // 
            resources.ApplyResources(this.daltaNixButtonIgnore, "daltaNixButtonIgnore");
            this.daltaNixButtonIgnore.BackColor = System.Drawing.Color.Gold;
            this.daltaNixButtonIgnore.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.daltaNixButtonIgnore.ForeColor = System.Drawing.Color.Black;
            this.daltaNixButtonIgnore.Name = "daltaNixButtonIgnore";
            this.daltaNixButtonIgnore.UseVisualStyleBackColor = false;
            // 
            // daltaNixButtonYes
            // 
            resources.ApplyResources(this.daltaNixButtonYes, "daltaNixButtonYes");
            this.daltaNixButtonYes.BackColor = System.Drawing.Color.Gold;
            this.daltaNixButtonYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.daltaNixButtonYes.ForeColor = System.Drawing.Color.Black;
            this.daltaNixButtonYes.Name = "daltaNixButtonYes";
            this.daltaNixButtonYes.UseVisualStyleBackColor = false;
            // 
            // daltaNixButtonNo
            // 
            resources.ApplyResources(this.daltaNixButtonNo, "daltaNixButtonNo");
            this.daltaNixButtonNo.BackColor = System.Drawing.Color.Gold;
            this.daltaNixButtonNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.daltaNixButtonNo.ForeColor = System.Drawing.Color.Black;
            this.daltaNixButtonNo.Name = "daltaNixButtonNo";
            this.daltaNixButtonNo.UseVisualStyleBackColor = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.checkBoxDontAskAgain);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // checkBoxDontAskAgain
            // 
            resources.ApplyResources(this.checkBoxDontAskAgain, "checkBoxDontAskAgain");
            this.checkBoxDontAskAgain.ForeColor = System.Drawing.Color.Black;
            this.checkBoxDontAskAgain.Name = "checkBoxDontAskAgain";
            this.checkBoxDontAskAgain.UseVisualStyleBackColor = true;
            this.checkBoxDontAskAgain.CheckedChanged += new System.EventHandler(this.checkBoxDontAskAgain_CheckedChanged);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.pictureBoxIcon, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelMessage, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // pictureBoxIcon
            // 
            resources.ApplyResources(this.pictureBoxIcon, "pictureBoxIcon");
            this.pictureBoxIcon.Name = "pictureBoxIcon";
            this.pictureBoxIcon.TabStop = false;
            // 
            // labelMessage
            // 
            this.labelMessage.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.labelMessage, "labelMessage");
            this.labelMessage.ForeColor = System.Drawing.Color.MidnightBlue;
            this.labelMessage.Name = "labelMessage";
            // 
            // OperatorInputDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "OperatorInputDialog";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.OperatorInputDialog_Shown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanelButtons.ResumeLayout(false);
            this.tableLayoutPanelActionButtons.ResumeLayout(false);
            this.tableLayoutPanelActionButtons.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.PictureBox pictureBoxIcon;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.CheckBox checkBoxDontAskAgain;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonShowExtraInfo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelButtons;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelActionButtons;
        private DaltaNix.Helpers.UIControls.DaltaNixButton daltaNixButtonYes;
        private DaltaNix.Helpers.UIControls.DaltaNixButton daltaNixButtonIgnore;
        private DaltaNix.Helpers.UIControls.DaltaNixButton daltaNixButtonRetry;
        private DaltaNix.Helpers.UIControls.DaltaNixButton daltaNixButtonAbort;
        private DaltaNix.Helpers.UIControls.DaltaNixButton daltaNixButtonCancel;
        private DaltaNix.Helpers.UIControls.DaltaNixButton daltaNixButtonOK;
        private DaltaNix.Helpers.UIControls.DaltaNixButton daltaNixButtonNo;
        private System.Windows.Forms.Button buttonReportProblem;
    }
}
