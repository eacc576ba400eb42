/*
 * A fixed-size help window: a column of topic buttons on the left and a WebBrowser on the right
 * whose page is rebuilt from localized resource strings wrapped in the HTML fragments held in the
 * fields. Each topic handler assembles a complete page and embeds any pictures as base64 PNG data
 * URIs, so no image files are read from disk. It then italicizes its own button and resets the
 * other two to regular, so the italic button marks the topic on screen. Clicking the "Help Topics"
 * label restores the intro page, and Exit closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using DaltaNix.Properties;
using System.Threading.Tasks;

namespace DaltaNix.Devices.Robot.Calibration
{
    public class CalibrationWizardHelpBox : Form
    {
        private IContainer components;
        private Splitter splitter1;
        private Button CoordFramesHelp;
        private Button LogoHelp;
        private Button OTFManualHelp;
        private WebBrowser webHelpBrowser;
        private Label label1;
        private Label label2;
        private Button Exit;

        /// <summary>
        /// Fragments are concatenated in a fixed order: header, title and hEnd make the heading;
        /// pStart through pEnd wrap the body; footer closes the span and the document. pMiddle ends
        /// one paragraph and starts the next, and is passed as a format argument so a resource
        /// string can break itself into paragraphs.
        /// </summary>
        private string header = "<html><body><h2>";
        private string pStart = "<span style='padding-left: 10px;display:block'><p>";
        private string pEnd = "</p>";
        private string pMiddle = "</p><p>";
        private string hEnd = "</h2>";
        private string footer = "</span></body></html>";
        private string imgStyle = "' width='225px' align='center'/>";
        private string mainHeader = "<h2>&nbsp;</h2><p><strong><center>";
        private string mainEnd = "</center></strong></p><p>";
        /// <summary>
        /// imagePrefix opens a single-quoted src value and imgStyle starts with the closing quote,
        /// so the two must always surround the base64 text to give a well-formed img tag.
        /// </summary>
        private string imagePrefix = "'data:image/png;base64,";

        public CalibrationWizardHelpBox()
        {
            this.InitializeComponent();
            // RobotHelpIntro is a format string whose placeholders {0} to {2} take mainHeader,
            // mainEnd and pEnd; assigning DocumentText replaces the whole page.
            webHelpBrowser.DocumentText = string.Format(Properties.Resources.RobotHelpIntro, mainHeader, mainEnd, pEnd);
        }

        private void LogoHelp_Click(object sender, EventArgs e)
        {
            // Copying the resource into a new Bitmap and saving it as PNG to memory produces the
            // bytes that become the data URI.
            Bitmap convertedLogo = new Bitmap(Resources.RobotEVRARIALogo);
            MemoryStream ms = new MemoryStream();
            convertedLogo.Save(ms, ImageFormat.Png);
            byte[] bytearray = ms.ToArray();
            ms.Dispose();
            string convertedImage = imagePrefix + Convert.ToBase64String(bytearray);

            string ipgStr1 = Properties.Resources.RobotCalibrationEVRARIALogo1;
            string ipgStr2 = string.Format(Properties.Resources.RobotCalibrationEVRARIALogo2, pMiddle);
            webHelpBrowser.DocumentText = header + ipgStr1 + hEnd + "<center><img src=" + convertedImage + imgStyle + "</center>" + pStart + ipgStr2 + pEnd + footer;

            // Fonts are immutable, so a new Font with the same name and size is built just to
            // change the style.
            CoordFramesHelp.Font = new Font(CoordFramesHelp.Font.Name, CoordFramesHelp.Font.Size, FontStyle.Regular);
            OTFManualHelp.Font = new Font(OTFManualHelp.Font.Name, OTFManualHelp.Font.Size, FontStyle.Regular);
            LogoHelp.Font = new Font(LogoHelp.Font.Name, LogoHelp.Font.Size, FontStyle.Italic);
        }

        private void OtfManualHelp_Click(object sender, EventArgs e)
        {
            string h1 = Properties.Resources.RobotHelpCalibration;
            string h2 = string.Format(Properties.Resources.RobotHelpCalibration1, pMiddle);
            // All three placeholders in this resource string take pMiddle, giving four paragraphs
            // from one string.
            string h3 = string.Format(Properties.Resources.RobotHelpCalibration2, pMiddle, pMiddle, pMiddle);
            webHelpBrowser.DocumentText = header + h1 + hEnd + pStart + h2 + pMiddle + h3 + pEnd + footer;

            CoordFramesHelp.Font = new Font(CoordFramesHelp.Font.Name, CoordFramesHelp.Font.Size, FontStyle.Regular);
            OTFManualHelp.Font = new Font(OTFManualHelp.Font.Name, OTFManualHelp.Font.Size, FontStyle.Italic);
            LogoHelp.Font = new Font(LogoHelp.Font.Name, LogoHelp.Font.Size, FontStyle.Regular);
        }

        private void CoordinateFrameHelp_Click(object sender, EventArgs e)
        {
            string w4 = Properties.Resources.RobotHelpCoordFrame;
            string w4Note1 = Properties.Resources.RobotHelpCoordFrame1;
            string w4Note2 = Properties.Resources.RobotHelpCoordFrame2;
            string w4Note3 = string.Format(Properties.Resources.RobotHelpCoordFrame3, pMiddle, pMiddle, pMiddle);

            // Image order is fixed: world frame, TCP frame, robot frame; indices 0 to 2 below
            // depend on it.
            Bitmap[] theirLogos =  new Bitmap[] { new Bitmap(Resources.RobotWorldFrame), new Bitmap(Resources.RobotTCPFrame), new Bitmap(Resources.RobotFrame) };
            string[] prefixConvertedLogo = new string[3];
            // The index overload lets each iteration write only its own slot, so the strings keep
            // source order whichever finishes first; ForEach returns after all iterations, so the
            // array is full before the page is built.
            Parallel.ForEach(theirLogos, (imgs, state, i) => {
                MemoryStream msLogo = new MemoryStream();
                imgs.Save(msLogo, ImageFormat.Png);
                byte[] byteLogoArr = msLogo.ToArray();
                msLogo.Dispose();
                prefixConvertedLogo[i] = imagePrefix + Convert.ToBase64String(byteLogoArr);
                });
            

            // Page layout: title, first note, world and TCP images, second note, robot frame
            // image, third note.
            webHelpBrowser.DocumentText = header + w4 + hEnd + pStart + w4Note1 + pEnd + "<center><img src=" + prefixConvertedLogo[0] + imgStyle + "</center>" + "<center><img src=" + prefixConvertedLogo[1] + imgStyle + "</center>" + pStart + w4Note2+ pEnd + "<center><img src=" + prefixConvertedLogo[2] + imgStyle + "</center>" + pStart + w4Note3 + pEnd+footer;

            CoordFramesHelp.Font = new Font(CoordFramesHelp.Font.Name, CoordFramesHelp.Font.Size, FontStyle.Italic);
            OTFManualHelp.Font = new Font(OTFManualHelp.Font.Name, OTFManualHelp.Font.Size, FontStyle.Regular);
            LogoHelp.Font = new Font(LogoHelp.Font.Name, LogoHelp.Font.Size, FontStyle.Regular);
        }

        private void helpHome_Click(object sender, EventArgs e)
        {
            // Same intro page as the constructor, but with pMiddle instead of pEnd as the third
            // argument.
            webHelpBrowser.DocumentText = string.Format(Properties.Resources.RobotHelpIntro, mainHeader, mainEnd, pMiddle);
        }

        private void Exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The white splitter spans the left 165 pixels behind the buttons and the browser starts
        /// at x 171; equal minimum and maximum sizes keep the window from resizing. Button tops run
        /// Calibration Process, Coordinate Frames, Logo, matching the numbers 1 to 3 in label2.
        /// </summary>
        private void InitializeComponent()
        {
            splitter1 = new Splitter();
            CoordFramesHelp = new Button();
            LogoHelp = new Button();
            OTFManualHelp = new Button();
            webHelpBrowser = new WebBrowser();
            label1 = new Label();
            label2 = new Label();
            Exit = new Button();
            SuspendLayout();
            // 
            // splitter1
            // 
            splitter1.BackColor = SystemColors.Window;
            splitter1.Location = new Point(0, 0);
            splitter1.Name = "splitter1";
            splitter1.Size = new Size(165, 437);
            splitter1.TabIndex = 0;
            splitter1.TabStop = false;
            // 
            // CoordFramesHelp
            // 
            CoordFramesHelp.BackColor = SystemColors.Window;
            CoordFramesHelp.FlatAppearance.BorderSize = 0;
            CoordFramesHelp.FlatStyle = FlatStyle.Flat;
            CoordFramesHelp.Font = new Font("Microsoft Sans Serif", 10F);
            CoordFramesHelp.Location = new Point(32, 105);
            CoordFramesHelp.Name = "CoordFramesHelp";
            CoordFramesHelp.Size = new Size(133, 45);
            CoordFramesHelp.TabIndex = 7;
            CoordFramesHelp.Text = "Coordinate Frames";
            CoordFramesHelp.TextAlign = ContentAlignment.TopLeft;
            CoordFramesHelp.UseVisualStyleBackColor = false;
            CoordFramesHelp.Click += new EventHandler(CoordinateFrameHelp_Click);
            // 
            // LogoHelp
            // 
            LogoHelp.BackColor = SystemColors.Window;
            LogoHelp.FlatAppearance.BorderSize = 0;
            LogoHelp.FlatStyle = FlatStyle.Flat;
            LogoHelp.Font = new Font("Microsoft Sans Serif", 10F);
            LogoHelp.Location = new Point(32, 152);
            LogoHelp.Name = "LogoHelp";
            LogoHelp.Size = new Size(116, 27);
            LogoHelp.TabIndex = 8;
            LogoHelp.Text = "DaltaNix Logo";
            LogoHelp.TextAlign = ContentAlignment.TopLeft;
            LogoHelp.UseVisualStyleBackColor = false;
            LogoHelp.Click += new EventHandler(LogoHelp_Click);
            // 
            // OTFManualHelp
            // 
            OTFManualHelp.BackColor = SystemColors.Window;
            OTFManualHelp.FlatAppearance.BorderSize = 0;
            OTFManualHelp.FlatStyle = FlatStyle.Flat;
            OTFManualHelp.Font = new Font("Microsoft Sans Serif", 10F);
            OTFManualHelp.Location = new Point(32, 57);
            OTFManualHelp.Name = "OTFManualHelp";
            OTFManualHelp.Size = new Size(133, 43);
            OTFManualHelp.TabIndex = 9;
            OTFManualHelp.Text = "Calibration Process";
            OTFManualHelp.TextAlign = ContentAlignment.TopLeft;
            OTFManualHelp.UseVisualStyleBackColor = false;
            OTFManualHelp.Click += new EventHandler(OtfManualHelp_Click);
            // 
            // webHelpBrowser
            // 
            webHelpBrowser.Location = new Point(171, 0);
            webHelpBrowser.MinimumSize = new Size(20, 20);
            webHelpBrowser.Name = "webHelpBrowser";
            webHelpBrowser.Size = new Size(428, 437);
            webHelpBrowser.TabIndex = 10;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = SystemColors.Window;
            label1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.ForeColor = Color.Black;
            label1.Location = new Point(12, 23);
            label1.Name = "label1";
            label1.Size = new Size(103, 20);
            label1.TabIndex = 12;
            label1.Text = "Help Topics";
            label1.Click += new EventHandler(helpHome_Click);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = SystemColors.Window;
            label2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label2.Location = new Point(12, 62);
            label2.Name = "label2";
            label2.Size = new Size(18, 112);
            label2.TabIndex = 13;
            label2.Text = "1.\r\n\r\n\r\n2.\r\n\r\n\r\n3.";
            // 
            // Exit
            // 
            Exit.BackColor = Color.Gold;
            Exit.FlatStyle = FlatStyle.Flat;
            Exit.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Exit.Location = new Point(32, 398);
            Exit.Name = "Exit";
            Exit.Size = new Size(99, 27);
            Exit.TabIndex = 14;
            Exit.Text = "Exit";
            Exit.UseVisualStyleBackColor = false;
            Exit.Click += new EventHandler(Exit_Click);
            // 
            // CalibrationWizardHelpBox
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(599, 437);
            Controls.Add(this.Exit);
            Controls.Add(this.label2);
            Controls.Add(this.label1);
            Controls.Add(this.webHelpBrowser);
            Controls.Add(this.OTFManualHelp);
            Controls.Add(this.LogoHelp);
            Controls.Add(this.CoordFramesHelp);
            Controls.Add(this.splitter1);
            MaximumSize = new Size(615, 475);
            MinimumSize = new Size(615, 475);
            Name = "CalibrationWizardHelpBox";
            ShowIcon = false;
            Text = "Calibration Wizard Help ";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
