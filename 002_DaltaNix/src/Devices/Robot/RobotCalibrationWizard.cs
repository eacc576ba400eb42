/*
 * Runs a four-page Windows Forms wizard in which the operator records a robot origin and one point
 * along each of X, Y and Z, and picks direction answers for each axis. Record buttons call the
 * CalibrationUtility held in calUtil directly. Navigation and Finish first push the current page's
 * combo choices into calUtil through buildCalibrationData, so calUtil accumulates the data across
 * pages. Finish asks calUtil for two transforms and hands them to ScanPack, which writes them to
 * XML and copies them to the scanner. The Edit menu reuses the same TCP-to-wrist save path for a
 * hand-adjusted transform.
 */
using DaltaNix.Devices.Robot.Calibration;
using DaltaNix.Helpers.UIControls;
using ScanPackHelper;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DaltaNix.Devices.Robot
{
	public class RobotCalibrationWizard : Form
	{
		/// <summary>
		/// Builds the controls first, then keeps the robot and ScanPack and creates the single
		/// CalibrationUtility that every record and navigation handler writes into for the life of
		/// the form.
		/// </summary>
		public RobotCalibrationWizard(IIPGRobot r, ScanPack spk)
		{
			InitializeComponent();
			robot = r;
			scanPack = spk;
			calUtil = new CalibrationUtility(robot);
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// buildCalibrationData runs before CreateXforms so the combo choices on the current page,
		/// normally the last one, are in calUtil when the transforms are computed.
		/// </summary>
		private void buttonFinish_Click(object sender, EventArgs e)
		{
			buildCalibrationData();
			try
			{
				// A false result leaves the wizard open with nothing saved, so the operator can
				// correct entries and press Finish again. The checkbox value is read only here, at
				// Finish time.
				if (!calUtil.CreateXforms(orthogonalCheckBox.Checked, out var xformReturn))
				{
					return;
				}
				// The robot-to-workspace transform is saved before the TCP-to-wrist one. The form
				// closes only after both saves return. If either throws, the catch shows the
				// message and the wizard stays open.
				SaveR2WsToFile(xformReturn.R2WS);
				SaveTcp2WrToFile(xformReturn.TCP2W);
				Close();
			}
			catch (Exception x)
			{
				OperatorInputDialog.ShowExceptionMessage(x);
			}
		}

		/// <summary>
		/// Writes the transform to its XML file, then has ScanPack copy the robot-to-workspace
		/// transform to the scanner. Each save therefore also updates the scanner.
		/// </summary>
		private void SaveR2WsToFile(Xform_3d_type xform)
		{
			scanPack.SaveXformToFile(xform, "RobotTransformR2WS.xml", "RobotTransformR2WS");
            scanPack.CopyRobot2WorkspaceXformToScanner();
		}

		/// <summary>
		/// Same pattern as SaveR2WsToFile, for the TCP-to-wrist transform. The Edit-menu adjustment
		/// path also goes through here.
		/// </summary>
		private void SaveTcp2WrToFile(Xform_3d_type xform)
		{
			scanPack.SaveXformToFile(xform, "RobotTransformTCP2WR.xml", "RobotTransformTCP2WR");
            scanPack.CopyTCP2WristXformToScanner();
		}

		private void buttonNext_Click(object sender, EventArgs e)
		{
			// The current page's data is stored before the last-page check, so pressing Next on
			// the final page still records its choices.
			buildCalibrationData();
			if (tabControlWizard.TabCount - 1 == tabControlWizard.SelectedIndex)
			{
				return;
			}
			// Only the visible page is left enabled. The next page is enabled before it is
			// selected, so the operator can interact only with the active step.
			tabControlWizard.SelectedTab.Enabled = false;
			TabPage tabPage = tabControlWizard.TabPages[tabControlWizard.SelectedIndex + 1];
			tabPage.Enabled = true;
			tabControlWizard.SelectedTab = tabPage;
			// The button states are recomputed from the new index. With four pages, moving from
			// index 2 to 3 disables Next and enables Finish, and Back is enabled at any index
			// above 0.
			buttonBack.Enabled = tabControlWizard.SelectedIndex > 0;
			buttonNext.Enabled = tabControlWizard.SelectedIndex != tabControlWizard.TabPages.Count - 1;
			buttonFinish.Enabled = tabControlWizard.SelectedIndex == tabControlWizard.TabPages.Count - 1;
			button_Color();
		}

		private void buttonBack_Click(object sender, EventArgs e)
		{
			// No lower-bound check is done here. The handler relies on buttonBack being disabled
			// at index 0, both in the designer and by the state update in buttonNext_Click.
			buildCalibrationData();
			tabControlWizard.SelectedTab.Enabled = false;
			TabPage tabPage = tabControlWizard.TabPages[tabControlWizard.SelectedIndex - 1];
			tabPage.Enabled = true;
			tabControlWizard.SelectedTab = tabPage;
			buttonBack.Enabled = tabControlWizard.SelectedIndex > 0;
			buttonNext.Enabled = tabControlWizard.SelectedIndex != tabControlWizard.TabPages.Count - 1;
			buttonFinish.Enabled = tabControlWizard.SelectedIndex == tabControlWizard.TabPages.Count - 1;
			button_Color();
		}

		private void RobotCalibrationWizard_Load(object sender, EventArgs e)
		{
			// Every page starts disabled, and only the origin page is enabled. This matches the
			// rule kept by Next and Back that only the selected page accepts input.
			foreach (TabPage tabPage in tabControlWizard.TabPages)
			{
				tabPage.Enabled = false;
			}
			tabControlWizard.TabPages[0].Enabled = true;
			// The "selected direction" combos offer only the plus and minus entries of their own
			// axis. The tool-direction and logo-direction combos each offer all six choices.
			comboBoxLogoMovedirectionZ.Items.AddRange(dropDownLogoDirections);
			comboBoxSelectedDirectionZ.Items.AddRange(dropDownZ);
			comboBoxToolMoveDirectionZ.Items.AddRange(dropDownDirections);
			comboBoxLogoMovedirectionY.Items.AddRange(dropDownLogoDirections);
			comboBoxSelectedDirectionY.Items.AddRange(dropDownY);
			comboBoxToolMoveDirectionY.Items.AddRange(dropDownDirections);
			comboBoxLogoMovedirectionX.Items.AddRange(dropDownLogoDirections);
			comboBoxSelectedDirectionX.Items.AddRange(dropDownX);
			comboBoxToolMoveDirectionX.Items.AddRange(dropDownDirections);
			
			// Designer texts are replaced here with resource strings. Any wording changed in
			// InitializeComponent is overwritten at load.
			originNumberOne.Text = xNumberOne.Text = yNumberOne.Text = zNumberOne.Text = DaltaNix.Properties.Resources.RobotCalibrationNumber1;
			originNumberTwo.Text = xNumberTwo.Text = yNumberTwo.Text = zNumberTwo.Text = DaltaNix.Properties.Resources.RobotCalibrationNumber2;
			originNumberThree.Text = xNumberThree.Text = yNumberThree.Text = zNumberThree.Text = DaltaNix.Properties.Resources.RobotCalibrationNumber3;
			xNumberFour.Text = yNumberFour.Text = zNumberFour.Text = DaltaNix.Properties.Resources.RobotCalibrationNumber4;
			xNumberFive.Text = yNumberFive.Text = zNumberFive.Text = DaltaNix.Properties.Resources.RobotCalibrationNumber5;
			
			xStepOneLabel.Text = yStepOneLabel.Text = zStepOneLabel.Text = DaltaNix.Properties.Resources.RobotCalibrationReturnToOrigin;
			xStepFourLabel.Text = yStepFourLabel.Text = zStepFourLabel.Text = DaltaNix.Properties.Resources.RobotCalibrationToolDirection;
			xStepFiveLabel.Text = yStepFiveLabel.Text = zStepFiveLabel.Text = DaltaNix.Properties.Resources.RobotCalibrationLogoDirection;
			
			originStepOneLabel.Text = DaltaNix.Properties.Resources.RobotCalibrationOriginInstruction;
			originStepThreeLabel.Text = DaltaNix.Properties.Resources.RobotCalibrationStoreOrigin;
			orthogonalCheckBox.Text = DaltaNix.Properties.Resources.SnapAllToOrthogonal;
			buttonRecordOrigin.Text = string.Format(DaltaNix.Properties.Resources.RobotCalibrationRecord, DaltaNix.Properties.Resources.RobotCalibrationOrigin);
			xStepTwoLabel.Text = string.Format(DaltaNix.Properties.Resources.RobotCalibrationCommandJogInDirection, DaltaNix.Properties.Resources.RobotCalibrationX);
			buttonRecordX.Text = string.Format(DaltaNix.Properties.Resources.RobotCalibrationRecord, DaltaNix.Properties.Resources.RobotCalibrationX);
			yStepTwoLabel.Text = string.Format(DaltaNix.Properties.Resources.RobotCalibrationCommandJogInDirection, DaltaNix.Properties.Resources.RobotCalibrationY);
			buttonRecordY.Text = string.Format(DaltaNix.Properties.Resources.RobotCalibrationRecord, DaltaNix.Properties.Resources.RobotCalibrationY);
			zStepTwoLabel.Text = string.Format(DaltaNix.Properties.Resources.RobotCalibrationCommandJogInDirection, DaltaNix.Properties.Resources.RobotCalibrationZ);
			buttonRecordZ.Text = string.Format(DaltaNix.Properties.Resources.RobotCalibrationRecord, DaltaNix.Properties.Resources.RobotCalibrationZ);
			
			buttonCancel.Text = DaltaNix.Properties.Resources.RobotCalibrationCancel;
			buttonNext.Text = DaltaNix.Properties.Resources.RobotCalibrationNext;
			buttonFinish.Text = DaltaNix.Properties.Resources.RobotCalibrationFinish;
			buttonBack.Text = DaltaNix.Properties.Resources.RobotCalibrationBack;
			titleOrigin.Text = DaltaNix.Properties.Resources.RobotCalibrationOrigin;
			titleX.Text = string.Format(DaltaNix.Properties.Resources.RobotCalibrationDirection, DaltaNix.Properties.Resources.RobotCalibrationX);
			titleY.Text = string.Format(DaltaNix.Properties.Resources.RobotCalibrationDirection, DaltaNix.Properties.Resources.RobotCalibrationY);
			titleZ.Text = string.Format(DaltaNix.Properties.Resources.RobotCalibrationDirection, DaltaNix.Properties.Resources.RobotCalibrationZ);
			evrariaGroupBoxActivity.Text = DaltaNix.Properties.Resources.RobotCalibrationActivity;
			evrariaGroupBoxStatus.Text = DaltaNix.Properties.Resources.RobotCalibrationStatus;
			statusLabelOrigin.Text = string.Format(DaltaNix.Properties.Resources.RobotCalibrationDaltaNix, DaltaNix.Properties.Resources.RobotCalibrationOrigin);
			statusLabelX.Text = string.Format(DaltaNix.Properties.Resources.RobotCalibrationDaltaNix, DaltaNix.Properties.Resources.RobotCalibrationX);
			statusLabelY.Text = string.Format(DaltaNix.Properties.Resources.RobotCalibrationDaltaNix, DaltaNix.Properties.Resources.RobotCalibrationY);
			statusLabelZ.Text = string.Format(DaltaNix.Properties.Resources.RobotCalibrationDaltaNix, DaltaNix.Properties.Resources.RobotCalibrationZ);
		}

		private void buttonRecordOrigin_Click(object sender, EventArgs e)
		{
			// The status is set to red before recording, so it turns green only if SetOriginPoint
			// returns without throwing. A failed re-record leaves it showing not recorded.
			SetNotRecorded(labelOriginStatus);
			calUtil.SetOriginPoint();
			SetRecorded(labelOriginStatus);
		}

		private void buttonRecordZ_Click(object sender, EventArgs e)
		{
			SetNotRecorded(labelZStatus);
			calUtil.SetZPoint();
			SetRecorded(labelZStatus);
		}

		/// <summary>
		/// Casts the page index to Tabs. The mapping depends on the pages being added in the order
		/// origin, X, Y, Z in InitializeComponent. An index with no matching case sends nothing to
		/// calUtil.
		/// </summary>
		private void buildCalibrationData()
		{
			switch ((Tabs)tabControlWizard.SelectedIndex)
			{
				case Tabs.origin:
					// The origin page has no combos, so fixed None directions are passed for it.
					calUtil.SetOrigin(WristDirection.None, ScannerDirectionDescriptive.None);
					break;
				case Tabs.x:
					// Passes the displayed text of the three selected items. calUtil therefore
					// receives the localized resource strings that Load put into the combos, not
					// indexes.
					calUtil.SetUserVector(comboBoxSelectedDirectionX.GetItemText(comboBoxSelectedDirectionX.SelectedItem), comboBoxToolMoveDirectionX.GetItemText(comboBoxToolMoveDirectionX.SelectedItem), comboBoxLogoMovedirectionX.GetItemText(comboBoxLogoMovedirectionX.SelectedItem), Vector.x);
					break;
				case Tabs.y:
					calUtil.SetUserVector(comboBoxSelectedDirectionY.GetItemText(comboBoxSelectedDirectionY.SelectedItem), comboBoxToolMoveDirectionY.GetItemText(comboBoxToolMoveDirectionY.SelectedItem), comboBoxLogoMovedirectionY.GetItemText(comboBoxLogoMovedirectionY.SelectedItem), Vector.y);
					break;
				case Tabs.z:
					calUtil.SetUserVector(comboBoxSelectedDirectionZ.GetItemText(comboBoxSelectedDirectionZ.SelectedItem), comboBoxToolMoveDirectionZ.GetItemText(comboBoxToolMoveDirectionZ.SelectedItem), comboBoxLogoMovedirectionZ.GetItemText(comboBoxLogoMovedirectionZ.SelectedItem), Vector.z);
					break;
			}
		}

		private void buttonRecordX_Click(object sender, EventArgs e)
		{
			// Same red-then-green pattern as the origin record, applied to the X point.
			SetNotRecorded(labelXStatus);
			calUtil.SetXPoint();
			SetRecorded(labelXStatus);
		}

		private void buttonRecordY_Click(object sender, EventArgs e)
		{
			SetNotRecorded(labelYStatus);
			calUtil.SetYPoint();
			SetRecorded(labelYStatus);
		}

		/// <summary>
		/// Shows the recorded resource text in dark green, the counterpart to SetNotRecorded's red.
		/// </summary>
		private void SetRecorded(Label label)
		{
			label.Text = DaltaNix.Properties.Resources.RobotCalibrationRecorded;
			label.ForeColor = System.Drawing.Color.DarkGreen;
		}

		private void SetNotRecorded(Label label)
		{
			label.Text = DaltaNix.Properties.Resources.RobotCalibrationNotRecorded;
			label.ForeColor = System.Drawing.Color.Red;
		}

		private void help_Click(object sender, EventArgs e)
		{
			// Each click creates a new help window, and ch1 keeps only the latest one.
			// OnFormClosing closes only that one.
			ch1 = new CalibrationWizardHelpBox();
			ch1.Show();
		}

		/// <summary>
		/// Enabled navigation buttons are shown in Gold and disabled ones in Goldenrod. This
		/// matches the initial colors the designer gives Back and Finish.
		/// </summary>
		private void button_Color()
		{
			if (buttonBack.Enabled)
			{
				buttonBack.BackColor = System.Drawing.Color.Gold;
			}
			else
			{
				buttonBack.BackColor = System.Drawing.Color.Goldenrod;
			}
			if (buttonNext.Enabled)
			{
				buttonNext.BackColor = System.Drawing.Color.Gold;
			}
			else
			{
				buttonNext.BackColor = System.Drawing.Color.Goldenrod;
			}
			if (buttonFinish.Enabled)
			{
				buttonFinish.BackColor = System.Drawing.Color.Gold;
			}
			else
			{
				buttonFinish.BackColor = System.Drawing.Color.Goldenrod;
			}
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			try
			{
				// ch1 is null until help has been shown. The empty catch absorbs whatever this
				// Close throws, so closing the wizard always reaches base.OnFormClosing.
				ch1.Close();
			}
			catch
			{
			}
			base.OnFormClosing(e);
		}

		private void helpToolStripMenuItem_Click(object sender, EventArgs e)
		{
			help_Click(sender, e);
		}

		private void modifyTCP2WristCalibrationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			TransformationMatrixRotationAdjustment transformationMatrixRotationAdjustment;
			try
			{
				// An InvalidOperationException from this construction is treated as a missing
				// calibration file. The operator is told so, and nothing is opened or saved.
				transformationMatrixRotationAdjustment = new TransformationMatrixRotationAdjustment(RobotCSVReader.XformTCP2Wrist);
			}
			catch (InvalidOperationException)
			{
				OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Hand, DaltaNix.Properties.Resources.CalibrationFileNotFound, null);
				return;
			}
			// The adjustment control is shown inside an OK/Cancel dialog. Only OK saves
			// ModifiedXform, and the save path also copies the transform to the scanner.
			if (new OperatorInputDialog() {
				Caption = DaltaNix.Properties.Resources.ModifyCalibrationFile,
				ShowDontAskAgain = false,
				Buttons = MessageBoxButtons.OKCancel,
				MessageIcon = MessageBoxIcon.None,
				Control = transformationMatrixRotationAdjustment,
				Width = 708,
				Height = 322
			}.ShowDialog() == DialogResult.OK)
			{
				SaveTcp2WrToFile(transformationMatrixRotationAdjustment.ModifiedXform);
			}
		}

		/// <summary>
		/// Disposes the designer component container when one exists, then defers to the Form base
		/// class for the controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the control tree with layout suspended and resumes it at the end. The tab pages
		/// are added as origin, X, Y, Z, and the Tabs cast and the Next/Back index arithmetic both
		/// depend on that order. Back and Finish start disabled.
		/// </summary>
		private void InitializeComponent()
		{
			tableLayoutPanel6 = new TableLayoutPanel();
			evrariaGroupBoxActivity = new EVRARIAGroupBox();
			tabControlWizard = new RestrictedTabControl();
			pageOrigin = new TabPage();
			orthogonalCheckBox = new CheckBox();
			titleOrigin = new Label();
			tableLayoutPanel2 = new TableLayoutPanel();
			originStepThreeLabel = new Label();
			originNumberThree = new Label();
			originNumberTwo = new Label();
			buttonRecordOrigin = new DaltaNixButton();
			originStepOneLabel = new Label();
			originNumberOne = new Label();
			pageX = new TabPage();
			titleX = new Label();
			tableLayoutPanel3 = new TableLayoutPanel();
			comboBoxToolMoveDirectionX = new ComboBox();
			xStepFourLabel = new Label();
			xNumberFive = new Label();
			xStepTwoLabel = new Label();
			xNumberThree = new Label();
			buttonRecordX = new DaltaNixButton();
			xNumberTwo = new Label();
			xStepOneLabel = new Label();
			xNumberOne = new Label();
			comboBoxSelectedDirectionX = new ComboBox();
			xNumberFour = new Label();
			xStepFiveLabel = new Label();
			comboBoxLogoMovedirectionX = new ComboBox();
			pageY = new TabPage();
			titleY = new Label();
			tableLayoutPanel4 = new TableLayoutPanel();
			comboBoxToolMoveDirectionY = new ComboBox();
			yStepFourLabel = new Label();
			yNumberFive = new Label();
			yStepTwoLabel = new Label();
			yNumberThree = new Label();
			buttonRecordY = new DaltaNixButton();
			yNumberTwo = new Label();
			yStepOneLabel = new Label();
			yNumberOne = new Label();
			comboBoxSelectedDirectionY = new ComboBox();
			yNumberFour = new Label();
			yStepFiveLabel = new Label();
			comboBoxLogoMovedirectionY = new ComboBox();
			pageZ = new TabPage();
			titleZ = new Label();
			tableLayoutPanel5 = new TableLayoutPanel();
			comboBoxToolMoveDirectionZ = new ComboBox();
			zStepFourLabel = new Label();
			zNumberFive = new Label();
			zStepTwoLabel = new Label();
			zNumberThree = new Label();
			buttonRecordZ = new DaltaNixButton();
			zNumberTwo = new Label();
			zStepOneLabel = new Label();
			zNumberOne = new Label();
			comboBoxSelectedDirectionZ = new ComboBox();
			zNumberFour = new Label();
			zStepFiveLabel = new Label();
			comboBoxLogoMovedirectionZ = new ComboBox();
			evrariaGroupBoxStatus = new EVRARIAGroupBox();
			tableLayoutPanel9 = new TableLayoutPanel();
			labelOriginStatus = new BlurringLabel();
			labelXStatus = new BlurringLabel();
			labelYStatus = new BlurringLabel();
			labelZStatus = new BlurringLabel();
			statusLabelOrigin = new Label();
			statusLabelX = new Label();
			statusLabelY = new Label();
			statusLabelZ = new Label();
			tableLayoutPanel7 = new TableLayoutPanel();
			tableLayoutPanel8 = new TableLayoutPanel();
			buttonCancel = new DaltaNixButton();
			buttonBack = new DaltaNixButton();
			buttonFinish = new DaltaNixButton();
			buttonNext = new DaltaNixButton();
			menuStrip1 = new MenuStrip();
			editToolStripMenuItem = new ToolStripMenuItem();
			modifyTCP2WristCalibrationToolStripMenuItem = new ToolStripMenuItem();
			helpToolStripMenuItem = new ToolStripMenuItem();
			tableLayoutPanel6.SuspendLayout();
			evrariaGroupBoxActivity.SuspendLayout();
			tabControlWizard.SuspendLayout();
			pageOrigin.SuspendLayout();
			tableLayoutPanel2.SuspendLayout();
			pageX.SuspendLayout();
			tableLayoutPanel3.SuspendLayout();
			pageY.SuspendLayout();
			tableLayoutPanel4.SuspendLayout();
			pageZ.SuspendLayout();
			tableLayoutPanel5.SuspendLayout();
			evrariaGroupBoxStatus.SuspendLayout();
			tableLayoutPanel9.SuspendLayout();
			tableLayoutPanel7.SuspendLayout();
			tableLayoutPanel8.SuspendLayout();
			menuStrip1.SuspendLayout();
			SuspendLayout();
			// 
			// tableLayoutPanel6
			// 
			tableLayoutPanel6.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			tableLayoutPanel6.ColumnCount = 2;
			tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 173F));
			tableLayoutPanel6.Controls.Add(evrariaGroupBoxActivity, 0, 0);
			tableLayoutPanel6.Controls.Add(evrariaGroupBoxStatus, 1, 0);
			tableLayoutPanel6.Location = new Point(3, 3);
			tableLayoutPanel6.Name = "tableLayoutPanel6";
			tableLayoutPanel6.RowCount = 1;
			tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			tableLayoutPanel6.Size = new Size(701, 306);
			tableLayoutPanel6.TabIndex = 5;
			// 
			// evrariaGroupBoxActivity
			// 
			evrariaGroupBoxActivity.BorderWidth = 6;
			evrariaGroupBoxActivity.Controls.Add(tabControlWizard);
			evrariaGroupBoxActivity.Dock = DockStyle.Fill;
			evrariaGroupBoxActivity.DrawInteriorProp = false;
			evrariaGroupBoxActivity.FontColor = Color.White;
			evrariaGroupBoxActivity.ForeColor = SystemColors.ControlText;
			evrariaGroupBoxActivity.GradientBottomColor = Color.Silver;
			evrariaGroupBoxActivity.GradientTopColor = Color.DimGray;
			evrariaGroupBoxActivity.InteriorBottomColor = Color.FromArgb(220, 220, 220);
			evrariaGroupBoxActivity.InteriorTopColor = Color.FromArgb(255, 255, 255);
			evrariaGroupBoxActivity.Location = new Point(3, 3);
			evrariaGroupBoxActivity.Name = "evrariaGroupBoxActivity";
			evrariaGroupBoxActivity.Padding = new Padding(6);
			evrariaGroupBoxActivity.ShadowColor = Color.FromArgb(142, 143, 116);
			evrariaGroupBoxActivity.Size = new Size(522, 300);
			evrariaGroupBoxActivity.TabIndex = 2;
			evrariaGroupBoxActivity.TabStop = false;
			evrariaGroupBoxActivity.Text = "Activity";
			evrariaGroupBoxActivity.TextCenterAlign = true;
			// 
			// tabControlWizard
			// 
			tabControlWizard.Appearance = TabAppearance.Buttons;
			tabControlWizard.Controls.Add(pageOrigin);
			tabControlWizard.Controls.Add(pageX);
			tabControlWizard.Controls.Add(pageY);
			tabControlWizard.Controls.Add(pageZ);
			tabControlWizard.Dock = DockStyle.Fill;
			tabControlWizard.ItemSize = new Size(0, 1);
			tabControlWizard.Location = new Point(6, 19);
			tabControlWizard.Name = "tabControlWizard";
			tabControlWizard.SelectedIndex = 0;
			tabControlWizard.Size = new Size(510, 275);
			tabControlWizard.SizeMode = TabSizeMode.Fixed;
			tabControlWizard.TabIndex = 0;
			// 
			// pageOrigin
			// 
			pageOrigin.BackColor = SystemColors.ControlLight;
			pageOrigin.Controls.Add(orthogonalCheckBox);
			pageOrigin.Controls.Add(titleOrigin);
			pageOrigin.Controls.Add(tableLayoutPanel2);
			pageOrigin.Location = new Point(4, 5);
			pageOrigin.Name = "pageOrigin";
			pageOrigin.Padding = new Padding(3);
			pageOrigin.Size = new Size(502, 266);
			pageOrigin.TabIndex = 1;
			// 
			// orthogonalCheckBox
			// 
			orthogonalCheckBox.AutoSize = true;
			orthogonalCheckBox.Location = new Point(54, 174);
			orthogonalCheckBox.Name = "orthogonalCheckBox";
			orthogonalCheckBox.Size = new Size(132, 17);
			orthogonalCheckBox.TabIndex = 10;
			orthogonalCheckBox.Text = "Snap All to Orthogonal";
			orthogonalCheckBox.UseVisualStyleBackColor = true;
			// 
			// titleOrigin
			// 
			titleOrigin.AutoSize = true;
			titleOrigin.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
			titleOrigin.Location = new Point(27, 26);
			titleOrigin.Margin = new Padding(2, 0, 2, 0);
			titleOrigin.Name = "titleOrigin";
			titleOrigin.Size = new Size(46, 15);
			titleOrigin.TabIndex = 9;
			titleOrigin.Text = "Origin";
			// 
			// tableLayoutPanel2
			// 
			tableLayoutPanel2.ColumnCount = 2;
			tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 22F));
			tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutPanel2.Controls.Add(originStepThreeLabel, 1, 2);
			tableLayoutPanel2.Controls.Add(originNumberThree, 0, 2);
			tableLayoutPanel2.Controls.Add(originNumberTwo, 0, 1);
			tableLayoutPanel2.Controls.Add(buttonRecordOrigin, 1, 1);
			tableLayoutPanel2.Controls.Add(originStepOneLabel, 1, 0);
			tableLayoutPanel2.Controls.Add(originNumberOne, 0, 0);
			tableLayoutPanel2.Location = new Point(27, 64);
			tableLayoutPanel2.Name = "tableLayoutPanel2";
			tableLayoutPanel2.RowCount = 3;
			tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
			tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
			tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
			tableLayoutPanel2.Size = new Size(453, 102);
			tableLayoutPanel2.TabIndex = 8;
			// 
			// originStepThreeLabel
			// 
			originStepThreeLabel.Dock = DockStyle.Fill;
			originStepThreeLabel.Location = new Point(25, 68);
			originStepThreeLabel.Name = "originStepThreeLabel";
			originStepThreeLabel.Size = new Size(425, 34);
			originStepThreeLabel.TabIndex = 9;
			originStepThreeLabel.Text = "It is recomended to store this point in the robot. You will need to return to the origin.";
			originStepThreeLabel.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// originNumberThree
			// 
			originNumberThree.AutoSize = true;
			originNumberThree.Dock = DockStyle.Fill;
			originNumberThree.Location = new Point(2, 68);
			originNumberThree.Margin = new Padding(2, 0, 2, 0);
			originNumberThree.Name = "originNumberThree";
			originNumberThree.Padding = new Padding(0, 3, 0, 3);
			originNumberThree.Size = new Size(18, 34);
			originNumberThree.TabIndex = 10;
			originNumberThree.Text = "3.";
			originNumberThree.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// originNumberTwo
			// 
			originNumberTwo.Dock = DockStyle.Fill;
			originNumberTwo.Location = new Point(3, 34);
			originNumberTwo.Name = "originNumberTwo";
			originNumberTwo.Size = new Size(16, 34);
			originNumberTwo.TabIndex = 9;
			originNumberTwo.Text = "2.";
			originNumberTwo.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// buttonRecordOrigin
			// 
			buttonRecordOrigin.Anchor = AnchorStyles.None;
			buttonRecordOrigin.AutoSize = true;
			buttonRecordOrigin.BackColor = Color.Gold;
			buttonRecordOrigin.FlatStyle = FlatStyle.Flat;
			buttonRecordOrigin.ForeColor = Color.Black;
			buttonRecordOrigin.Location = new Point(165, 38);
			buttonRecordOrigin.Name = "buttonRecordOrigin";
			buttonRecordOrigin.Size = new Size(144, 25);
			buttonRecordOrigin.TabIndex = 7;
			buttonRecordOrigin.Text = "Record DaltaNix Origin";
			buttonRecordOrigin.UseVisualStyleBackColor = false;
			buttonRecordOrigin.Click += new EventHandler(buttonRecordOrigin_Click);
			// 
			// originStepOneLabel
			// 
			originStepOneLabel.Dock = DockStyle.Fill;
			originStepOneLabel.Location = new Point(25, 0);
			originStepOneLabel.Name = "originStepOneLabel";
			originStepOneLabel.Size = new Size(425, 34);
			originStepOneLabel.TabIndex = 0;
			originStepOneLabel.Text = "Jog the TCP to the origin of your workspace in the world frame.";
			originStepOneLabel.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// originNumberOne
			// 
			originNumberOne.Dock = DockStyle.Fill;
			originNumberOne.Location = new Point(3, 0);
			originNumberOne.Name = "originNumberOne";
			originNumberOne.Size = new Size(16, 34);
			originNumberOne.TabIndex = 8;
			originNumberOne.Text = "1. ";
			originNumberOne.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// pageX
			// 
			pageX.BackColor = SystemColors.ControlLight;
			pageX.Controls.Add(titleX);
			pageX.Controls.Add(tableLayoutPanel3);
			pageX.Location = new Point(4, 5);
			pageX.Name = "pageX";
			pageX.Size = new Size(502, 266);
			pageX.TabIndex = 2;
			pageX.UseVisualStyleBackColor = true;
			// 
			// titleX
			// 
			titleX.AutoSize = true;
			titleX.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
			titleX.Location = new Point(27, 26);
			titleX.Margin = new Padding(2, 0, 2, 0);
			titleX.Name = "titleX";
			titleX.Size = new Size(79, 15);
			titleX.TabIndex = 10;
			titleX.Text = "X-Direction";
			// 
			// tableLayoutPanel3
			// 
			tableLayoutPanel3.ColumnCount = 3;
			tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 22F));
			tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 46F));
			tableLayoutPanel3.Controls.Add(comboBoxToolMoveDirectionX, 2, 3);
			tableLayoutPanel3.Controls.Add(xStepFourLabel, 1, 3);
			tableLayoutPanel3.Controls.Add(xNumberFive, 0, 4);
			tableLayoutPanel3.Controls.Add(xStepTwoLabel, 1, 1);
			tableLayoutPanel3.Controls.Add(xNumberThree, 0, 2);
			tableLayoutPanel3.Controls.Add(buttonRecordX, 1, 2);
			tableLayoutPanel3.Controls.Add(xNumberTwo, 0, 1);
			tableLayoutPanel3.Controls.Add(xStepOneLabel, 1, 0);
			tableLayoutPanel3.Controls.Add(xNumberOne, 0, 0);
			tableLayoutPanel3.Controls.Add(comboBoxSelectedDirectionX, 2, 1);
			tableLayoutPanel3.Controls.Add(xNumberFour, 0, 3);
			tableLayoutPanel3.Controls.Add(xStepFiveLabel, 1, 4);
			tableLayoutPanel3.Controls.Add(comboBoxLogoMovedirectionX, 2, 4);
			tableLayoutPanel3.Location = new Point(27, 64);
			tableLayoutPanel3.Name = "tableLayoutPanel3";
			tableLayoutPanel3.RowCount = 5;
			tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
			tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
			tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
			tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
			tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
			tableLayoutPanel3.Size = new Size(453, 150);
			tableLayoutPanel3.TabIndex = 9;
			// 
			// comboBoxToolMoveDirectionX
			// 
			comboBoxToolMoveDirectionX.Anchor = AnchorStyles.None;
			comboBoxToolMoveDirectionX.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxToolMoveDirectionX.FlatStyle = FlatStyle.Flat;
			comboBoxToolMoveDirectionX.FormattingEnabled = true;
			comboBoxToolMoveDirectionX.Location = new Point(410, 94);
			comboBoxToolMoveDirectionX.Name = "comboBoxToolMoveDirectionX";
			comboBoxToolMoveDirectionX.Size = new Size(40, 21);
			comboBoxToolMoveDirectionX.TabIndex = 13;
			// 
			// xStepFourLabel
			// 
			xStepFourLabel.Dock = DockStyle.Fill;
			xStepFourLabel.Location = new Point(25, 90);
			xStepFourLabel.Name = "xStepFourLabel";
			xStepFourLabel.Size = new Size(379, 30);
			xStepFourLabel.TabIndex = 12;
			xStepFourLabel.Text = "In which direction did you jog the TCP in the Robot's Tool space?";
			xStepFourLabel.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// xNumberFive
			// 
			xNumberFive.Dock = DockStyle.Fill;
			xNumberFive.Location = new Point(3, 120);
			xNumberFive.Name = "xNumberFive";
			xNumberFive.Size = new Size(16, 30);
			xNumberFive.TabIndex = 11;
			xNumberFive.Text = "5.";
			xNumberFive.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// xStepTwoLabel
			// 
			xStepTwoLabel.Dock = DockStyle.Fill;
			xStepTwoLabel.Location = new Point(25, 30);
			xStepTwoLabel.Name = "xStepTwoLabel";
			xStepTwoLabel.Size = new Size(379, 30);
			xStepTwoLabel.TabIndex = 11;
			xStepTwoLabel.Text = "Jog the TCP in the Robot's World frame which represents the DaltaNix DaltaNix X space.";
			xStepTwoLabel.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// xNumberThree
			// 
			xNumberThree.Dock = DockStyle.Fill;
			xNumberThree.Location = new Point(3, 60);
			xNumberThree.Name = "xNumberThree";
			xNumberThree.Size = new Size(16, 30);
			xNumberThree.TabIndex = 10;
			xNumberThree.Text = "3.";
			xNumberThree.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// buttonRecordX
			// 
			buttonRecordX.Anchor = AnchorStyles.None;
			buttonRecordX.AutoSize = true;
			buttonRecordX.BackColor = Color.Gold;
			buttonRecordX.FlatStyle = FlatStyle.Flat;
			buttonRecordX.ForeColor = Color.Black;
			buttonRecordX.Location = new Point(134, 63);
			buttonRecordX.Name = "buttonRecordX";
			buttonRecordX.Size = new Size(160, 24);
			buttonRecordX.TabIndex = 8;
			buttonRecordX.Text = "Record DaltaNix X";
			buttonRecordX.UseVisualStyleBackColor = false;
			buttonRecordX.Click += new EventHandler(buttonRecordX_Click);
			// 
			// xNumberTwo
			// 
			xNumberTwo.Dock = DockStyle.Fill;
			xNumberTwo.Location = new Point(3, 30);
			xNumberTwo.Name = "xNumberTwo";
			xNumberTwo.Size = new Size(16, 30);
			xNumberTwo.TabIndex = 9;
			xNumberTwo.Text = "2.";
			xNumberTwo.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// xStepOneLabel
			// 
			xStepOneLabel.Dock = DockStyle.Fill;
			xStepOneLabel.Location = new Point(25, 0);
			xStepOneLabel.Name = "xStepOneLabel";
			xStepOneLabel.Size = new Size(379, 30);
			xStepOneLabel.TabIndex = 0;
			xStepOneLabel.Text = "Return the TCP to the Origin";
			xStepOneLabel.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// xNumberOne
			// 
			xNumberOne.Dock = DockStyle.Fill;
			xNumberOne.Location = new Point(3, 0);
			xNumberOne.Name = "xNumberOne";
			xNumberOne.Size = new Size(16, 30);
			xNumberOne.TabIndex = 8;
			xNumberOne.Text = "1. ";
			xNumberOne.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// comboBoxSelectedDirectionX
			// 
			comboBoxSelectedDirectionX.Anchor = AnchorStyles.None;
			comboBoxSelectedDirectionX.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxSelectedDirectionX.FlatStyle = FlatStyle.Flat;
			comboBoxSelectedDirectionX.FormattingEnabled = true;
			comboBoxSelectedDirectionX.Location = new Point(410, 34);
			comboBoxSelectedDirectionX.Name = "comboBoxSelectedDirectionX";
			comboBoxSelectedDirectionX.Size = new Size(40, 21);
			comboBoxSelectedDirectionX.TabIndex = 12;
			// 
			// xNumberFour
			// 
			xNumberFour.Dock = DockStyle.Fill;
			xNumberFour.Location = new Point(3, 90);
			xNumberFour.Name = "xNumberFour";
			xNumberFour.Size = new Size(16, 30);
			xNumberFour.TabIndex = 13;
			xNumberFour.Text = "4.";
			xNumberFour.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// xStepFiveLabel
			// 
			xStepFiveLabel.Dock = DockStyle.Fill;
			xStepFiveLabel.Location = new Point(25, 120);
			xStepFiveLabel.Name = "xStepFiveLabel";
			xStepFiveLabel.Size = new Size(379, 30);
			xStepFiveLabel.TabIndex = 14;
			xStepFiveLabel.Text = "In which direction did the EVRARIA logo move, reading from left to right?";
			xStepFiveLabel.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// comboBoxLogoMovedirectionX
			// 
			comboBoxLogoMovedirectionX.Anchor = AnchorStyles.None;
			comboBoxLogoMovedirectionX.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxLogoMovedirectionX.FlatStyle = FlatStyle.Flat;
			comboBoxLogoMovedirectionX.FormattingEnabled = true;
			comboBoxLogoMovedirectionX.Location = new Point(410, 124);
			comboBoxLogoMovedirectionX.Name = "comboBoxLogoMovedirectionX";
			comboBoxLogoMovedirectionX.Size = new Size(40, 21);
			comboBoxLogoMovedirectionX.TabIndex = 15;
			// 
			// pageY
			// 
			pageY.BackColor = SystemColors.ControlLight;
			pageY.Controls.Add(titleY);
			pageY.Controls.Add(tableLayoutPanel4);
			pageY.Location = new Point(4, 5);
			pageY.Name = "pageY";
			pageY.Padding = new Padding(3);
			pageY.Size = new Size(502, 266);
			pageY.TabIndex = 3;
			pageY.UseVisualStyleBackColor = true;
			// 
			// titleY
			// 
			titleY.AutoSize = true;
			titleY.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold);
			titleY.Location = new Point(27, 26);
			titleY.Margin = new Padding(2, 0, 2, 0);
			titleY.Name = "titleY";
			titleY.Size = new Size(78, 15);
			titleY.TabIndex = 11;
			titleY.Text = "Y-Direction";
			// 
			// tableLayoutPanel4
			// 
			tableLayoutPanel4.ColumnCount = 3;
			tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 22F));
			tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 46F));
			tableLayoutPanel4.Controls.Add(comboBoxToolMoveDirectionY, 2, 3);
			tableLayoutPanel4.Controls.Add(yStepFourLabel, 1, 3);
			tableLayoutPanel4.Controls.Add(yNumberFive, 0, 4);
			tableLayoutPanel4.Controls.Add(yStepTwoLabel, 1, 1);
			tableLayoutPanel4.Controls.Add(yNumberThree, 0, 2);
			tableLayoutPanel4.Controls.Add(buttonRecordY, 1, 2);
			tableLayoutPanel4.Controls.Add(yNumberTwo, 0, 1);
			tableLayoutPanel4.Controls.Add(yStepOneLabel, 1, 0);
			tableLayoutPanel4.Controls.Add(yNumberOne, 0, 0);
			tableLayoutPanel4.Controls.Add(comboBoxSelectedDirectionY, 2, 1);
			tableLayoutPanel4.Controls.Add(yNumberFour, 0, 3);
			tableLayoutPanel4.Controls.Add(yStepFiveLabel, 1, 4);
			tableLayoutPanel4.Controls.Add(comboBoxLogoMovedirectionY, 2, 4);
			tableLayoutPanel4.Location = new Point(27, 64);
			tableLayoutPanel4.Name = "tableLayoutPanel4";
			tableLayoutPanel4.RowCount = 5;
			tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
			tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
			tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
			tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
			tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
			tableLayoutPanel4.Size = new Size(453, 150);
			tableLayoutPanel4.TabIndex = 10;
			// 
			// comboBoxToolMoveDirectionY
			// 
			comboBoxToolMoveDirectionY.Anchor = AnchorStyles.None;
			comboBoxToolMoveDirectionY.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxToolMoveDirectionY.FlatStyle = FlatStyle.Flat;
			comboBoxToolMoveDirectionY.FormattingEnabled = true;
			comboBoxToolMoveDirectionY.Location = new Point(410, 94);
			comboBoxToolMoveDirectionY.Name = "comboBoxToolMoveDirectionY";
			comboBoxToolMoveDirectionY.Size = new Size(40, 21);
			comboBoxToolMoveDirectionY.TabIndex = 13;
			// 
			// yStepFourLabel
			// 
			yStepFourLabel.Dock = DockStyle.Fill;
			yStepFourLabel.Location = new Point(25, 90);
			yStepFourLabel.Name = "yStepFourLabel";
			yStepFourLabel.Size = new Size(379, 30);
			yStepFourLabel.TabIndex = 12;
			yStepFourLabel.Text = "In which direction did you jog the TCP in the Robot's Tool space?";
			yStepFourLabel.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// yNumberFive
			// 
			yNumberFive.Dock = DockStyle.Fill;
			yNumberFive.Location = new Point(3, 120);
			yNumberFive.Name = "yNumberFive";
			yNumberFive.Size = new Size(16, 30);
			yNumberFive.TabIndex = 11;
			yNumberFive.Text = "5.";
			yNumberFive.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// yStepTwoLabel
			// 
			yStepTwoLabel.Dock = DockStyle.Fill;
			yStepTwoLabel.Location = new Point(25, 30);
			yStepTwoLabel.Name = "yStepTwoLabel";
			yStepTwoLabel.Size = new Size(379, 30);
			yStepTwoLabel.TabIndex = 11;
			yStepTwoLabel.Text = "Jog the TCP in the Robot's World frame which represents the DaltaNix DaltaNix Y space.";
			yStepTwoLabel.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// yNumberThree
			// 
			yNumberThree.Dock = DockStyle.Fill;
			yNumberThree.Location = new Point(3, 60);
			yNumberThree.Name = "yNumberThree";
			yNumberThree.Size = new Size(16, 30);
			yNumberThree.TabIndex = 10;
			yNumberThree.Text = "3.";
			yNumberThree.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// buttonRecordY
			// 
			buttonRecordY.Anchor = AnchorStyles.None;
			buttonRecordY.AutoSize = true;
			buttonRecordY.BackColor = Color.Gold;
			buttonRecordY.FlatStyle = FlatStyle.Flat;
			buttonRecordY.ForeColor = Color.Black;
			buttonRecordY.Location = new Point(134, 63);
			buttonRecordY.Name = "buttonRecordY";
			buttonRecordY.Size = new Size(160, 24);
			buttonRecordY.TabIndex = 8;
			buttonRecordY.Text = "Record DaltaNix Y";
			buttonRecordY.UseVisualStyleBackColor = false;
			buttonRecordY.Click += new EventHandler(buttonRecordY_Click);
			// 
			// yNumberTwo
			// 
			yNumberTwo.Dock = DockStyle.Fill;
			yNumberTwo.Location = new Point(3, 30);
			yNumberTwo.Name = "yNumberTwo";
			yNumberTwo.Size = new Size(16, 30);
			yNumberTwo.TabIndex = 9;
			yNumberTwo.Text = "2.";
			yNumberTwo.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// yStepOneLabel
			// 
			yStepOneLabel.Dock = DockStyle.Fill;
			yStepOneLabel.Location = new Point(25, 0);
			yStepOneLabel.Name = "yStepOneLabel";
			yStepOneLabel.Size = new Size(379, 30);
			yStepOneLabel.TabIndex = 0;
			yStepOneLabel.Text = "Return the TCP to the Origin";
			yStepOneLabel.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// yNumberOne
			// 
			yNumberOne.Dock = DockStyle.Fill;
			yNumberOne.Location = new Point(3, 0);
			yNumberOne.Name = "yNumberOne";
			yNumberOne.Size = new Size(16, 30);
			yNumberOne.TabIndex = 8;
			yNumberOne.Text = "1. ";
			yNumberOne.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// comboBoxSelectedDirectionY
			// 
			comboBoxSelectedDirectionY.Anchor = AnchorStyles.None;
			comboBoxSelectedDirectionY.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxSelectedDirectionY.FlatStyle = FlatStyle.Flat;
			comboBoxSelectedDirectionY.FormattingEnabled = true;
			comboBoxSelectedDirectionY.Location = new Point(410, 34);
			comboBoxSelectedDirectionY.Name = "comboBoxSelectedDirectionY";
			comboBoxSelectedDirectionY.Size = new Size(40, 21);
			comboBoxSelectedDirectionY.TabIndex = 12;
			// 
			// yNumberFour
			// 
			yNumberFour.Dock = DockStyle.Fill;
			yNumberFour.Location = new Point(3, 90);
			yNumberFour.Name = "yNumberFour";
			yNumberFour.Size = new Size(16, 30);
			yNumberFour.TabIndex = 13;
			yNumberFour.Text = "4.";
			yNumberFour.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// yStepFiveLabel
			// 
			yStepFiveLabel.Dock = DockStyle.Fill;
			yStepFiveLabel.Location = new Point(25, 120);
			yStepFiveLabel.Name = "yStepFiveLabel";
			yStepFiveLabel.Size = new Size(379, 30);
			yStepFiveLabel.TabIndex = 14;
			yStepFiveLabel.Text = "In which direction did the EVRARIA logo move, reading from left to right?";
			yStepFiveLabel.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// comboBoxLogoMovedirectionY
			// 
			comboBoxLogoMovedirectionY.Anchor = AnchorStyles.None;
			comboBoxLogoMovedirectionY.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxLogoMovedirectionY.FlatStyle = FlatStyle.Flat;
			comboBoxLogoMovedirectionY.FormattingEnabled = true;
			comboBoxLogoMovedirectionY.Location = new Point(410, 124);
			comboBoxLogoMovedirectionY.Name = "comboBoxLogoMovedirectionY";
			comboBoxLogoMovedirectionY.Size = new Size(40, 21);
			comboBoxLogoMovedirectionY.TabIndex = 15;
			// 
			// pageZ
			// 
			pageZ.BackColor = SystemColors.ControlLight;
			pageZ.Controls.Add(titleZ);
			pageZ.Controls.Add(tableLayoutPanel5);
			pageZ.Location = new Point(4, 5);
			pageZ.Name = "pageZ";
			pageZ.Padding = new Padding(3);
			pageZ.Size = new Size(502, 266);
			pageZ.TabIndex = 4;
			pageZ.UseVisualStyleBackColor = true;
			// 
			// titleZ
			// 
			titleZ.AutoSize = true;
			titleZ.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
			titleZ.Location = new Point(27, 26);
			titleZ.Margin = new Padding(2, 0, 2, 0);
			titleZ.Name = "titleZ";
			titleZ.Size = new Size(78, 15);
			titleZ.TabIndex = 11;
			titleZ.Text = "Z-Direction";
			// 
			// tableLayoutPanel5
			// 
			tableLayoutPanel5.ColumnCount = 3;
			tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 22F));
			tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 46F));
			tableLayoutPanel5.Controls.Add(comboBoxToolMoveDirectionZ, 2, 3);
			tableLayoutPanel5.Controls.Add(zStepFourLabel, 1, 3);
			tableLayoutPanel5.Controls.Add(zNumberFive, 0, 4);
			tableLayoutPanel5.Controls.Add(zStepTwoLabel, 1, 1);
			tableLayoutPanel5.Controls.Add(zNumberThree, 0, 2);
			tableLayoutPanel5.Controls.Add(buttonRecordZ, 1, 2);
			tableLayoutPanel5.Controls.Add(zNumberTwo, 0, 1);
			tableLayoutPanel5.Controls.Add(zStepOneLabel, 1, 0);
			tableLayoutPanel5.Controls.Add(zNumberOne, 0, 0);
			tableLayoutPanel5.Controls.Add(comboBoxSelectedDirectionZ, 2, 1);
			tableLayoutPanel5.Controls.Add(zNumberFour, 0, 3);
			tableLayoutPanel5.Controls.Add(zStepFiveLabel, 1, 4);
			tableLayoutPanel5.Controls.Add(comboBoxLogoMovedirectionZ, 2, 4);
			tableLayoutPanel5.Location = new Point(27, 64);
			tableLayoutPanel5.Name = "tableLayoutPanel5";
			tableLayoutPanel5.RowCount = 5;
			tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
			tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
			tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
			tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
			tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
			tableLayoutPanel5.Size = new Size(453, 150);
			tableLayoutPanel5.TabIndex = 10;
			// 
			// comboBoxToolMoveDirectionZ
			// 
			comboBoxToolMoveDirectionZ.Anchor = AnchorStyles.None;
			comboBoxToolMoveDirectionZ.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxToolMoveDirectionZ.FlatStyle = FlatStyle.Flat;
			comboBoxToolMoveDirectionZ.FormattingEnabled = true;
			comboBoxToolMoveDirectionZ.Location = new Point(410, 94);
			comboBoxToolMoveDirectionZ.Name = "comboBoxToolMoveDirectionZ";
			comboBoxToolMoveDirectionZ.Size = new Size(40, 21);
			comboBoxToolMoveDirectionZ.TabIndex = 13;
			// 
			// zStepFourLabel
			// 
			zStepFourLabel.Dock = DockStyle.Fill;
			zStepFourLabel.Location = new Point(25, 90);
			zStepFourLabel.Name = "zStepFourLabel";
			zStepFourLabel.Size = new Size(379, 30);
			zStepFourLabel.TabIndex = 12;
			zStepFourLabel.Text = "In which direction did you jog the TCP in the Robot's Tool space?";
			zStepFourLabel.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// zNumberFive
			// 
			zNumberFive.Dock = DockStyle.Fill;
			zNumberFive.Location = new Point(3, 120);
			zNumberFive.Name = "zNumberFive";
			zNumberFive.Size = new Size(16, 30);
			zNumberFive.TabIndex = 11;
			zNumberFive.Text = "5.";
			zNumberFive.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// zStepTwoLabel
			// 
			zStepTwoLabel.Dock = DockStyle.Fill;
			zStepTwoLabel.Location = new Point(25, 30);
			zStepTwoLabel.Name = "zStepTwoLabel";
			zStepTwoLabel.Size = new Size(379, 30);
			zStepTwoLabel.TabIndex = 11;
			zStepTwoLabel.Text = "Jog the TCP in the Robot's World frame which represents the DaltaNix DaltaNix Z space.";
			zStepTwoLabel.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// zNumberThree
			// 
			zNumberThree.Dock = DockStyle.Fill;
			zNumberThree.Location = new Point(3, 60);
			zNumberThree.Name = "zNumberThree";
			zNumberThree.Size = new Size(16, 30);
			zNumberThree.TabIndex = 10;
			zNumberThree.Text = "3.";
			zNumberThree.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// buttonRecordZ
			// 
			buttonRecordZ.Anchor = AnchorStyles.None;
			buttonRecordZ.AutoSize = true;
			buttonRecordZ.BackColor = Color.Gold;
			buttonRecordZ.FlatStyle = FlatStyle.Flat;
			buttonRecordZ.ForeColor = Color.Black;
			buttonRecordZ.Location = new Point(134, 63);
			buttonRecordZ.Name = "buttonRecordZ";
			buttonRecordZ.Size = new Size(160, 24);
			buttonRecordZ.TabIndex = 8;
			buttonRecordZ.Text = "Record DaltaNix Z";
			buttonRecordZ.UseVisualStyleBackColor = false;
			buttonRecordZ.Click += new EventHandler(buttonRecordZ_Click);
			// 
			// zNumberTwo
			// 
			zNumberTwo.Dock = DockStyle.Fill;
			zNumberTwo.Location = new Point(3, 30);
			zNumberTwo.Name = "zNumberTwo";
			zNumberTwo.Size = new Size(16, 30);
			zNumberTwo.TabIndex = 9;
			zNumberTwo.Text = "2.";
			zNumberTwo.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// zStepOneLabel
			// 
			zStepOneLabel.Dock = DockStyle.Fill;
			zStepOneLabel.Location = new Point(25, 0);
			zStepOneLabel.Name = "zStepOneLabel";
			zStepOneLabel.Size = new Size(379, 30);
			zStepOneLabel.TabIndex = 0;
			zStepOneLabel.Text = "Return the TCP to the Origin";
			zStepOneLabel.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// zNumberOne
			// 
			zNumberOne.Dock = DockStyle.Fill;
			zNumberOne.Location = new Point(3, 0);
			zNumberOne.Name = "zNumberOne";
			zNumberOne.Size = new Size(16, 30);
			zNumberOne.TabIndex = 8;
			zNumberOne.Text = "1. ";
			zNumberOne.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// comboBoxSelectedDirectionZ
			// 
			comboBoxSelectedDirectionZ.Anchor = AnchorStyles.None;
			comboBoxSelectedDirectionZ.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxSelectedDirectionZ.FlatStyle = FlatStyle.Flat;
			comboBoxSelectedDirectionZ.FormattingEnabled = true;
			comboBoxSelectedDirectionZ.Location = new Point(410, 34);
			comboBoxSelectedDirectionZ.Name = "comboBoxSelectedDirectionZ";
			comboBoxSelectedDirectionZ.Size = new Size(40, 21);
			comboBoxSelectedDirectionZ.TabIndex = 12;
			// 
			// zNumberFour
			// 
			zNumberFour.Dock = DockStyle.Fill;
			zNumberFour.Location = new Point(3, 90);
			zNumberFour.Name = "zNumberFour";
			zNumberFour.Size = new Size(16, 30);
			zNumberFour.TabIndex = 13;
			zNumberFour.Text = "4.";
			zNumberFour.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// zStepFiveLabel
			// 
			zStepFiveLabel.Dock = DockStyle.Fill;
			zStepFiveLabel.Location = new Point(25, 120);
			zStepFiveLabel.Name = "zStepFiveLabel";
			zStepFiveLabel.Size = new Size(379, 30);
			zStepFiveLabel.TabIndex = 14;
			zStepFiveLabel.Text = "In which direction did the EVRARIA logo move, reading from left to right?";
			zStepFiveLabel.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// comboBoxLogoMovedirectionZ
			// 
			comboBoxLogoMovedirectionZ.Anchor = AnchorStyles.None;
			comboBoxLogoMovedirectionZ.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxLogoMovedirectionZ.FlatStyle = FlatStyle.Flat;
			comboBoxLogoMovedirectionZ.FormattingEnabled = true;
			comboBoxLogoMovedirectionZ.Location = new Point(410, 124);
			comboBoxLogoMovedirectionZ.Name = "comboBoxLogoMovedirectionZ";
			comboBoxLogoMovedirectionZ.Size = new Size(40, 21);
			comboBoxLogoMovedirectionZ.TabIndex = 15;
			// 
			// evrariaGroupBoxStatus
			// 
			evrariaGroupBoxStatus.BorderWidth = 6;
			evrariaGroupBoxStatus.Controls.Add(tableLayoutPanel9);
			evrariaGroupBoxStatus.Dock = DockStyle.Fill;
			evrariaGroupBoxStatus.DrawInteriorProp = false;
			evrariaGroupBoxStatus.FontColor = Color.White;
			evrariaGroupBoxStatus.ForeColor = SystemColors.ControlText;
			evrariaGroupBoxStatus.GradientBottomColor = Color.Silver;
			evrariaGroupBoxStatus.GradientTopColor = Color.DimGray;
			evrariaGroupBoxStatus.InteriorBottomColor = Color.FromArgb(220, 220, 220);
			evrariaGroupBoxStatus.InteriorTopColor = Color.FromArgb(255, 255, 255);
			evrariaGroupBoxStatus.Location = new Point(531, 3);
			evrariaGroupBoxStatus.Name = "evrariaGroupBoxStatus";
			evrariaGroupBoxStatus.Padding = new Padding(6);
			evrariaGroupBoxStatus.ShadowColor = Color.FromArgb(142, 143, 116);
			evrariaGroupBoxStatus.Size = new Size(167, 300);
			evrariaGroupBoxStatus.TabIndex = 1;
			evrariaGroupBoxStatus.TabStop = false;
			evrariaGroupBoxStatus.Text = "Status";
			evrariaGroupBoxStatus.TextCenterAlign = true;
			// 
			// tableLayoutPanel9
			// 
			tableLayoutPanel9.ColumnCount = 2;
			tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 66F));
			tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutPanel9.Controls.Add(labelOriginStatus, 1, 0);
			tableLayoutPanel9.Controls.Add(labelXStatus, 1, 1);
			tableLayoutPanel9.Controls.Add(labelYStatus, 1, 2);
			tableLayoutPanel9.Controls.Add(labelZStatus, 1, 3);
			tableLayoutPanel9.Controls.Add(statusLabelOrigin, 0, 0);
			tableLayoutPanel9.Controls.Add(statusLabelX, 0, 1);
			tableLayoutPanel9.Controls.Add(statusLabelY, 0, 2);
			tableLayoutPanel9.Controls.Add(statusLabelZ, 0, 3);
			tableLayoutPanel9.Dock = DockStyle.Fill;
			tableLayoutPanel9.Location = new Point(6, 19);
			tableLayoutPanel9.Name = "tableLayoutPanel9";
			tableLayoutPanel9.RowCount = 4;
			tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
			tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
			tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
			tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
			tableLayoutPanel9.Size = new Size(155, 275);
			tableLayoutPanel9.TabIndex = 0;
			// 
			// labelOriginStatus
			// 
			labelOriginStatus.Anchor = AnchorStyles.None;
			labelOriginStatus.AutoSize = true;
			labelOriginStatus.ColorToChange = Color.Gold;
			labelOriginStatus.ColorToRetain = Color.White;
			labelOriginStatus.ForeColor = Color.Red;
			labelOriginStatus.IsMultiline = false;
			labelOriginStatus.Location = new Point(73, 27);
			labelOriginStatus.Name = "labelOriginStatus";
			labelOriginStatus.Size = new Size(74, 13);
			labelOriginStatus.TabIndex = 4;
			labelOriginStatus.Text = "Not Recorded";
			labelOriginStatus.Timeout = 1000;
			// 
			// labelXStatus
			// 
			labelXStatus.Anchor = AnchorStyles.None;
			labelXStatus.AutoSize = true;
			labelXStatus.ColorToChange = Color.Gold;
			labelXStatus.ColorToRetain = Color.White;
			labelXStatus.ForeColor = Color.Red;
			labelXStatus.IsMultiline = false;
			labelXStatus.Location = new Point(73, 95);
			labelXStatus.Name = "labelXStatus";
			labelXStatus.Size = new Size(74, 13);
			labelXStatus.TabIndex = 5;
			labelXStatus.Text = "Not Recorded";
			labelXStatus.Timeout = 1000;
			// 
			// labelYStatus
			// 
			labelYStatus.Anchor = AnchorStyles.None;
			labelYStatus.AutoSize = true;
			labelYStatus.ColorToChange = Color.Gold;
			labelYStatus.ColorToRetain = Color.White;
			labelYStatus.ForeColor = Color.Red;
			labelYStatus.IsMultiline = false;
			labelYStatus.Location = new Point(73, 163);
			labelYStatus.Name = "labelYStatus";
			labelYStatus.Size = new Size(74, 13);
			labelYStatus.TabIndex = 6;
			labelYStatus.Text = "Not Recorded";
			labelYStatus.Timeout = 1000;
			// 
			// labelZStatus
			// 
			labelZStatus.Anchor = AnchorStyles.None;
			labelZStatus.AutoSize = true;
			labelZStatus.ColorToChange = Color.Gold;
			labelZStatus.ColorToRetain = Color.White;
			labelZStatus.ForeColor = Color.Red;
			labelZStatus.IsMultiline = false;
			labelZStatus.Location = new Point(73, 233);
			labelZStatus.Name = "labelZStatus";
			labelZStatus.Size = new Size(74, 13);
			labelZStatus.TabIndex = 7;
			labelZStatus.Text = "Not Recorded";
			labelZStatus.Timeout = 1000;
			// 
			// statusLabelOrigin
			// 
			statusLabelOrigin.Anchor = AnchorStyles.None;
			statusLabelOrigin.AutoSize = true;
			statusLabelOrigin.Location = new Point(8, 21);
			statusLabelOrigin.Name = "statusLabelOrigin";
			statusLabelOrigin.Size = new Size(50, 26);
			statusLabelOrigin.TabIndex = 0;
			statusLabelOrigin.Text = "DaltaNix Origin";
			statusLabelOrigin.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// statusLabelX
			// 
			statusLabelX.Anchor = AnchorStyles.None;
			statusLabelX.AutoSize = true;
			statusLabelX.Location = new Point(3, 95);
			statusLabelX.Name = "statusLabelX";
			statusLabelX.Size = new Size(60, 13);
			statusLabelX.TabIndex = 1;
			statusLabelX.Text = "DaltaNix X";
			// 
			// statusLabelY
			// 
			statusLabelY.Anchor = AnchorStyles.None;
			statusLabelY.AutoSize = true;
			statusLabelY.Location = new Point(3, 163);
			statusLabelY.Name = "statusLabelY";
			statusLabelY.Size = new Size(60, 13);
			statusLabelY.TabIndex = 2;
			statusLabelY.Text = "DaltaNix Y";
			// 
			// statusLabelZ
			// 
			statusLabelZ.Anchor = AnchorStyles.None;
			statusLabelZ.AutoSize = true;
			statusLabelZ.Location = new Point(3, 233);
			statusLabelZ.Name = "statusLabelZ";
			statusLabelZ.Size = new Size(60, 13);
			statusLabelZ.TabIndex = 3;
			statusLabelZ.Text = "DaltaNix Z";
			// 
			// tableLayoutPanel7
			// 
			tableLayoutPanel7.ColumnCount = 1;
			tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 707F));
			tableLayoutPanel7.Controls.Add(tableLayoutPanel8, 0, 1);
			tableLayoutPanel7.Controls.Add(tableLayoutPanel6, 0, 0);
			tableLayoutPanel7.Dock = DockStyle.Fill;
			tableLayoutPanel7.Location = new Point(0, 24);
			tableLayoutPanel7.Name = "tableLayoutPanel7";
			tableLayoutPanel7.RowCount = 2;
			tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Percent, 89.54424F));
			tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Percent, 10.45576F));
			tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			tableLayoutPanel7.Size = new Size(705, 349);
			tableLayoutPanel7.TabIndex = 6;
			// 
			// tableLayoutPanel8
			// 
			tableLayoutPanel8.ColumnCount = 4;
			tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
			tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
			tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
			tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
			tableLayoutPanel8.Controls.Add(buttonCancel, 0, 0);
			tableLayoutPanel8.Controls.Add(buttonBack, 1, 0);
			tableLayoutPanel8.Controls.Add(buttonFinish, 3, 0);
			tableLayoutPanel8.Controls.Add(buttonNext, 2, 0);
			tableLayoutPanel8.Dock = DockStyle.Fill;
			tableLayoutPanel8.Location = new Point(3, 315);
			tableLayoutPanel8.Name = "tableLayoutPanel8";
			tableLayoutPanel8.RowCount = 1;
			tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			tableLayoutPanel8.Size = new Size(701, 31);
			tableLayoutPanel8.TabIndex = 7;
			// 
			// buttonCancel
			// 
			buttonCancel.Anchor = AnchorStyles.None;
			buttonCancel.AutoSize = true;
			buttonCancel.BackColor = Color.Gold;
			buttonCancel.FlatStyle = FlatStyle.Flat;
			buttonCancel.ForeColor = Color.Black;
			buttonCancel.Location = new Point(50, 3);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new Size(75, 25);
			buttonCancel.TabIndex = 4;
			buttonCancel.Text = DaltaNix.Properties.Resources.RobotCalibrationCancel;
			buttonCancel.UseVisualStyleBackColor = false;
			buttonCancel.Click += new EventHandler(buttonCancel_Click);
			// 
			// buttonBack
			// 
			buttonBack.Anchor = AnchorStyles.None;
			buttonBack.AutoSize = true;
			buttonBack.BackColor = Color.Goldenrod;
			buttonBack.Enabled = false;
			buttonBack.FlatStyle = FlatStyle.Flat;
			buttonBack.ForeColor = Color.Black;
			buttonBack.Location = new Point(225, 3);
			buttonBack.Name = "buttonBack";
			buttonBack.Size = new Size(75, 25);
			buttonBack.TabIndex = 3;
			buttonBack.Text = DaltaNix.Properties.Resources.RobotCalibrationBack;
			buttonBack.UseVisualStyleBackColor = false;
			buttonBack.Click += new EventHandler(buttonBack_Click);
			// 
			// buttonFinish
			// 
			buttonFinish.Anchor = AnchorStyles.None;
			buttonFinish.AutoSize = true;
			buttonFinish.BackColor = Color.Goldenrod;
			buttonFinish.Enabled = false;
			buttonFinish.FlatStyle = FlatStyle.Flat;
			buttonFinish.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			buttonFinish.ForeColor = SystemColors.ControlText;
			buttonFinish.Location = new Point(575, 3);
			buttonFinish.Name = "buttonFinish";
			buttonFinish.Size = new Size(75, 25);
			buttonFinish.TabIndex = 1;
			buttonFinish.Text = DaltaNix.Properties.Resources.RobotCalibrationFinish;
			buttonFinish.UseVisualStyleBackColor = false;
			buttonFinish.Click += new EventHandler(buttonFinish_Click);
			// 
			// buttonNext
			// 
			buttonNext.Anchor = AnchorStyles.None;
			buttonNext.AutoSize = true;
			buttonNext.BackColor = Color.Gold;
			buttonNext.FlatStyle = FlatStyle.Flat;
			buttonNext.ForeColor = Color.Black;
			buttonNext.Location = new Point(400, 3);
			buttonNext.Name = "buttonNext";
			buttonNext.Size = new Size(75, 25);
			buttonNext.TabIndex = 2;
			buttonNext.Text = DaltaNix.Properties.Resources.RobotCalibrationNext;
			buttonNext.UseVisualStyleBackColor = false;
			buttonNext.Click += new EventHandler(buttonNext_Click);
			// 
			// menuStrip1
			// 
			menuStrip1.Items.AddRange(new ToolStripItem[] { editToolStripMenuItem, helpToolStripMenuItem });
			menuStrip1.Location = new Point(0, 0);
			menuStrip1.Name = "menuStrip1";
			menuStrip1.Size = new Size(705, 24);
			menuStrip1.TabIndex = 7;
			menuStrip1.Text = "menuStrip1";
			// 
			// editToolStripMenuItem
			// 
			editToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { modifyTCP2WristCalibrationToolStripMenuItem });
			editToolStripMenuItem.Name = "editToolStripMenuItem";
			editToolStripMenuItem.Size = new Size(39, 20);
			editToolStripMenuItem.Text = "Edit";
			// 
			// modifyTCP2WristCalibrationToolStripMenuItem
			// 
			modifyTCP2WristCalibrationToolStripMenuItem.Name = "modifyTCP2WristCalibrationToolStripMenuItem";
			modifyTCP2WristCalibrationToolStripMenuItem.Size = new Size(240, 22);
			modifyTCP2WristCalibrationToolStripMenuItem.Text = "Modify TCP2Wrist Calibration...";
			modifyTCP2WristCalibrationToolStripMenuItem.Click += new EventHandler(modifyTCP2WristCalibrationToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			helpToolStripMenuItem.Size = new Size(53, 20);
			helpToolStripMenuItem.Text = "Help...";
			helpToolStripMenuItem.Click += new EventHandler(helpToolStripMenuItem_Click);
			// 
			// RobotCalibrationWizard
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.White;
			ClientSize = new Size(705, 373);
			Controls.Add(tableLayoutPanel7);
			Controls.Add(menuStrip1);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MainMenuStrip = menuStrip1;
			Name = "RobotCalibrationWizard";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Robot Calibration Wizard";
			Load += new EventHandler(RobotCalibrationWizard_Load);
			tableLayoutPanel6.ResumeLayout(false);
			evrariaGroupBoxActivity.ResumeLayout(false);
			tabControlWizard.ResumeLayout(false);
			pageOrigin.ResumeLayout(false);
			pageOrigin.PerformLayout();
			tableLayoutPanel2.ResumeLayout(false);
			tableLayoutPanel2.PerformLayout();
			pageX.ResumeLayout(false);
			pageX.PerformLayout();
			tableLayoutPanel3.ResumeLayout(false);
			tableLayoutPanel3.PerformLayout();
			pageY.ResumeLayout(false);
			pageY.PerformLayout();
			tableLayoutPanel4.ResumeLayout(false);
			tableLayoutPanel4.PerformLayout();
			pageZ.ResumeLayout(false);
			pageZ.PerformLayout();
			tableLayoutPanel5.ResumeLayout(false);
			tableLayoutPanel5.PerformLayout();
			evrariaGroupBoxStatus.ResumeLayout(false);
			tableLayoutPanel9.ResumeLayout(false);
			tableLayoutPanel9.PerformLayout();
			tableLayoutPanel7.ResumeLayout(false);
			tableLayoutPanel8.ResumeLayout(false);
			tableLayoutPanel8.PerformLayout();
			menuStrip1.ResumeLayout(false);
			menuStrip1.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// These static arrays are shared by every wizard instance. AddRange copies their entries
		/// into each combo's own item list, which is why one array can fill the X, Y and Z combos
		/// alike.
		/// </summary>
		private static object[] dropDownLogoDirections = new object[]
		{
			DaltaNix.Properties.Resources.RobotCalibrationLogoDirectionFront,
			DaltaNix.Properties.Resources.RobotCalibrationLogoDirectionBack,
			DaltaNix.Properties.Resources.RobotCalibrationLogoDirectionLeft,
			DaltaNix.Properties.Resources.RobotCalibrationLogoDirectionRight,
			DaltaNix.Properties.Resources.RobotCalibrationLogoDirectionUp,
			DaltaNix.Properties.Resources.RobotCalibrationLogoDirectionDown
		};

		/// <summary>
		/// Six robot tool-space directions, plus and minus for each axis, offered in every
		/// tool-move combo.
		/// </summary>
		private static object[] dropDownDirections = new object[]
		{
			DaltaNix.Properties.Resources.RobotCalibrationDirectionXP,
			DaltaNix.Properties.Resources.RobotCalibrationDirectionXN,
			DaltaNix.Properties.Resources.RobotCalibrationDirectionYP,
			DaltaNix.Properties.Resources.RobotCalibrationDirectionYN,
			DaltaNix.Properties.Resources.RobotCalibrationDirectionZP,
			DaltaNix.Properties.Resources.RobotCalibrationDirectionZN
		};
		/// <summary>
		/// Only the two signs of X. Each axis page's selected-direction combo gets just its own
		/// axis pair.
		/// </summary>
		private static object[] dropDownX = new object[]
		{
			DaltaNix.Properties.Resources.RobotCalibrationDirectionXP,
			DaltaNix.Properties.Resources.RobotCalibrationDirectionXN
		};
		private static object[] dropDownY = new object[]
		{
			DaltaNix.Properties.Resources.RobotCalibrationDirectionYP,
			DaltaNix.Properties.Resources.RobotCalibrationDirectionYN
		};
		private static object[] dropDownZ = new object[]
		{
			DaltaNix.Properties.Resources.RobotCalibrationDirectionZP,
			DaltaNix.Properties.Resources.RobotCalibrationDirectionZN
		};
		/// <summary>
		/// The robot is passed only to the CalibrationUtility. The form itself never calls it.
		/// </summary>
		private IIPGRobot robot;
		/// <summary>
		/// Holds all recorded points and direction choices across pages until Finish calls
		/// CreateXforms.
		/// </summary>
		private CalibrationUtility calUtil;
		private ScanPack scanPack;
		/// <summary>
		/// The most recently opened help window. It stays null until help is first requested.
		/// </summary>
		private CalibrationWizardHelpBox ch1;

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The wizard page host. Each page is enabled only while it is selected.
		/// </summary>
		private RestrictedTabControl tabControlWizard;
		private TabPage pageOrigin;
		private DaltaNixButton buttonFinish;
		private DaltaNixButton buttonNext;
		private DaltaNixButton buttonBack;
		private DaltaNixButton buttonCancel;
		private TabPage pageX;
		private TableLayoutPanel tableLayoutPanel2;
		private Label originNumberTwo;
		private DaltaNixButton buttonRecordOrigin;
		private Label originStepOneLabel;
		private Label originNumberOne;
		private TableLayoutPanel tableLayoutPanel3;
		private ComboBox comboBoxToolMoveDirectionX;
		private Label xStepFourLabel;
		private Label xNumberFive;
		private Label xStepTwoLabel;
		private Label xNumberThree;
		private DaltaNixButton buttonRecordX;
		private Label xNumberTwo;
		private Label xStepOneLabel;
		private Label xNumberOne;
		private ComboBox comboBoxSelectedDirectionX;
		private Label xNumberFour;
		private Label xStepFiveLabel;
		private ComboBox comboBoxLogoMovedirectionX;
		private TabPage pageY;
		private TableLayoutPanel tableLayoutPanel4;
		private ComboBox comboBoxToolMoveDirectionY;
		private Label yStepFourLabel;
		private Label yNumberFive;
		private Label yStepTwoLabel;
		private Label yNumberThree;
		private DaltaNixButton buttonRecordY;
		private Label yNumberTwo;
		private Label yStepOneLabel;
		private Label yNumberOne;
		private ComboBox comboBoxSelectedDirectionY;
		private Label yNumberFour;
		private Label yStepFiveLabel;
		private ComboBox comboBoxLogoMovedirectionY;
		private TabPage pageZ;
		private TableLayoutPanel tableLayoutPanel5;
		private ComboBox comboBoxToolMoveDirectionZ;
		private Label zStepFourLabel;
		private Label zNumberFive;
		private Label zStepTwoLabel;
		private Label zNumberThree;
		private DaltaNixButton buttonRecordZ;
		private Label zNumberTwo;
		private Label zStepOneLabel;
		private Label zNumberOne;
		private ComboBox comboBoxSelectedDirectionZ;
		private Label zNumberFour;
		private Label zStepFiveLabel;
		private ComboBox comboBoxLogoMovedirectionZ;
		private Label originStepThreeLabel;
		private TableLayoutPanel tableLayoutPanel6;
		private EVRARIAGroupBox evrariaGroupBoxStatus;
		private TableLayoutPanel tableLayoutPanel9;
		private BlurringLabel labelOriginStatus;
		private BlurringLabel labelXStatus;
		private BlurringLabel labelYStatus;
		private BlurringLabel labelZStatus;
		private Label statusLabelOrigin;
		private Label statusLabelX;
		private Label statusLabelY;
		private Label statusLabelZ;
		private TableLayoutPanel tableLayoutPanel7;
		private TableLayoutPanel tableLayoutPanel8;
		private EVRARIAGroupBox evrariaGroupBoxActivity;
		private Label titleY;
		private Label titleX;
		private Label titleZ;
		private Label originNumberThree;
		private Label titleOrigin;
		private CheckBox orthogonalCheckBox;
		private MenuStrip menuStrip1;
		private ToolStripMenuItem editToolStripMenuItem;
		private ToolStripMenuItem modifyTCP2WristCalibrationToolStripMenuItem;
		private ToolStripMenuItem helpToolStripMenuItem;
	}
}
