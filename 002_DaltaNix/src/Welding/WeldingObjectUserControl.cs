/*
 * Shows one queue entry as a small panel with the weld's name, its icon, and a progress bar that
 * fills while the entry runs. Setting Active to true highlights the panel, scrolls it into view in
 * a scrollable parent, and starts a timer whose ticks advance the bar toward the owner's expected
 * cycle time. Setting Active to false stops the timer and restores MyBackColor. When the control
 * is built with runAnimations false, all of this is skipped.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DaltaNix.Helpers.UIControls;

namespace DaltaNix.Welding
{
    public class WeldingObjectUserControl : UserControl
    {
        private bool _active = false;
        private double expectedCycleTime = 0;
        /// <summary>
        /// Holds the colour restored when the entry goes inactive; it is kept separately because
        /// Active overwrites BackColor with light blue.
        /// </summary>
        private System.Drawing.Color _myBackColor = Color.White;

        private WeldingObject WeldingObject = null;
        private bool runAnimations;

        #region Windows Form Designer generated code

        /// <summary>
        /// Class default constructor.
        /// </summary>
        public WeldingObjectUserControl(WeldingObject wo, bool runAnimations)
        {
            this.WeldingObject = wo;
            this.runAnimations = runAnimations;
            InitializeComponent();
        }

        public string WeldingObjectName
        {
            set { labelWeldingObjectName.Text = value; }
        }

        public Image IconImage
        {
            set
            {
                // The colour of pixel (1,1) is made transparent, so the image must be a Bitmap at
                // least 2 by 2 pixels; the cast fails for other Image types.
                pictureBoxWeldObject.Image = value;
                ((Bitmap)this.pictureBoxWeldObject.Image).MakeTransparent(((Bitmap)this.pictureBoxWeldObject.Image).GetPixel(1, 1));
            }
        }

        public Color MyBackColor
        {
            get { return _myBackColor; }
            set
            {
                _myBackColor = value;
                this.BackColor = _myBackColor;
            }
        }

        public bool Active
        {
            set
            {
                if (!runAnimations)
                    return;
                
                // The body below uses Invoke, which needs a live window handle, so a disposed or
                // not-yet-created control ignores the change.
                if (this.IsDisposed)
                    return;

                if (!this.Created)
                    return;

                this.Invoke((MethodInvoker)delegate
                {
                    progressBar.Visible = value;
                    progressBar.Minimum = 0;
                    progressBar.Value = 0;
                    // The expected time is read again in milliseconds on every change, so the
                    // bar's scale follows the owner's current estimate.
                    expectedCycleTime = WeldingObject.ExpectedCycleTime() * 1000;
                    timerWeldingObjectUI.Enabled = value;
                    _active = value;

                    if (_active)
                    {
                        timerWeldingObjectUI.Start();
                        this.BackColor = Color.LightBlue;
                        if (this.Parent is ScrollableControl)
                        {
                            ((ScrollableControl)this.Parent).ScrollControlIntoView(this);
                        }
                    }
                    else
                    {
                        timerWeldingObjectUI.Stop();
                        this.BackColor = _myBackColor;
                    }
                });
            }
        }

        private void timerWeldingObjectUI_Tick(object sender, EventArgs e)
        {
            // Each tick adds 100, matching the Windows Forms timer's default 100 ms interval, so
            // the bar tracks elapsed milliseconds. Example: an expected time of 2 s gives 2000, a
            // maximum of 2100, and 21 ticks to fill.
            progressBar.Maximum = (int)expectedCycleTime + 100;
            progressBar.Value = progressBar.Value + 100;
        }

        public void StopTimer()
        {
            timerWeldingObjectUI.Stop();
            timerWeldingObjectUI.Enabled = false;
        }
        #region Component Designer generated code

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
            this.labelWeldingObjectName = new System.Windows.Forms.Label();
            this.pictureBoxWeldObject = new System.Windows.Forms.PictureBox();
            this.timerWeldingObjectUI = new System.Windows.Forms.Timer(this.components);
            this.progressBar = new ColorProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWeldObject)).BeginInit();
            this.SuspendLayout();
            // 
            // labelWeldingObjectName
            // 
            this.labelWeldingObjectName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelWeldingObjectName.BackColor = System.Drawing.Color.Transparent;
            this.labelWeldingObjectName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWeldingObjectName.Location = new System.Drawing.Point(31, 0);
            this.labelWeldingObjectName.Name = "labelWeldingObjectName";
            this.labelWeldingObjectName.Size = new System.Drawing.Size(133, 15);
            this.labelWeldingObjectName.TabIndex = 0;
            this.labelWeldingObjectName.Text = "WeldingObjectName";
            this.labelWeldingObjectName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pictureBoxWeldObject
            // 
            this.pictureBoxWeldObject.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxWeldObject.Location = new System.Drawing.Point(1, 1);
            this.pictureBoxWeldObject.Name = "pictureBoxWeldObject";
            this.pictureBoxWeldObject.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxWeldObject.TabIndex = 1;
            this.pictureBoxWeldObject.TabStop = false;
            // 
            // timerWeldingObjectUI
            // 
            this.timerWeldingObjectUI.Tick += new System.EventHandler(this.timerWeldingObjectUI_Tick);
            // 
            // progressBar
            // 
            this.progressBar.BackColor = System.Drawing.Color.Transparent;
            this.progressBar.BorderThickness = 0;
            this.progressBar.Font = new System.Drawing.Font("Consolas", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.progressBar.ForeColor = System.Drawing.Color.Gold;
            this.progressBar.Location = new System.Drawing.Point(31, 20);
            this.progressBar.Name = "progressBar";
            this.progressBar.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.progressBar.Size = new System.Drawing.Size(133, 4);
            this.progressBar.TabIndex = 4;
            this.progressBar.TextStyle = DaltaNix.Helpers.UIControls.ColorProgressBar.TextStyleType.None;
            this.progressBar.Visible = false;
            // 
            // WeldingObjectUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.pictureBoxWeldObject);
            this.Controls.Add(this.labelWeldingObjectName);
            this.Name = "WeldingObjectUserControl";
            this.Size = new System.Drawing.Size(164, 27);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWeldObject)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        System.ComponentModel.IContainer components;
        Label labelWeldingObjectName;
        PictureBox pictureBoxWeldObject;
        
        Timer timerWeldingObjectUI;
        private ColorProgressBar progressBar;

        #endregion Component Designer generated code 

    }
}
