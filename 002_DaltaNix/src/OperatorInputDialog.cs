/*
 * Shows a modal WinForms message dialog that works like MessageBox, with extras: custom button
 * texts, a "don't ask again" checkbox, a button that shows extra detail text, and a problem-report
 * button for exceptions. Each static Show method builds an instance with an object initializer.
 * Its write-only properties (Buttons, MessageIcon, Message, MoreInfo and others) change the
 * designer layout at once, in the order they are assigned. Sizes are worked out from the width and
 * height recorded in the constructor. Load and Shown then adjust visibility, size and position.
 * The caller gets back the DialogResult of whichever kept button closed the dialog.
 */
using DaltaNix.Helpers;
using DaltaNix.Helpers.Localization;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DaltaNix
{
    public partial class OperatorInputDialog : Form
    {
        public OperatorInputDialog()
        {
            // Registered before InitializeComponent so the form is known to the localization
            // library before its resources are applied.
            ResourceLib.RegisterLocalizableForm(this);
            InitializeComponent();
            Text = Application.ProductName;
            // These defaults run the setters, not just store values: the checkbox row collapses,
            // the extra-info column collapses and the OK button is undocked, so a bare instance
            // shows no extras until the initializer turns them on.
            ShowDontAskAgain = false;
            MoreInfo = null;
            MoveToBottomOf = null;
            // Recorded after InitializeComponent, so these are the designer-sized dimensions that
            // Message, Control and the CRLF resize add to.
            OriginalHeight = Height;
            OriginalWidth = Width;
            TopMost = true;
            Load += OperatorInputDialog_Load;
        }
        /// <summary>
        /// Runs after all initializer setters. Hiding the report button here overrides MoreInfo,
        /// which makes it visible, whenever no report DLL path is configured.
        /// </summary>
        private void OperatorInputDialog_Load(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(ProblemReporter.ProblemReportDllPath))
            {
                buttonReportProblem.Visible = false;
            }

            if (AllowFormExpansionViaCRLF)
            {
                // Only multi-line text is re-measured. A message without CRLF keeps the size set
                // by the Message setter.
                if (!string.IsNullOrEmpty(labelMessage.Text) && labelMessage.Text.Contains("\r\n"))
                {
                    var graphics = CreateGraphics();
                    var lines = labelMessage.Text.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                    float maxWidth = 0;
                    float totalHeight = 0;
                    float lastHeight = 0;
                    int numberOfLines = 0;
                    foreach (var line in lines)
                    {
                        // A blank line is measured as a single space, so empty lines between
                        // paragraphs still add height to the total.
                        var lineWithNoNull = string.IsNullOrEmpty(line) ? " " : line;
                        SizeF size = graphics.MeasureString(lineWithNoNull, labelMessage.Font);
                        maxWidth = Math.Max(size.Width, maxWidth);
                        totalHeight += 1.1f * size.Height;
                        lastHeight = size.Height;
                        ++numberOfLines;
                    }

                    int iFormWidth = (int)(0.5f + maxWidth);
                    int iFormHeight = (int)(0.5f + totalHeight);

                    // The form is 25% wider than the text; in the example, (int)(0.5 + 250) = 250.
                    Width = (int)(0.5 + 1.25 * iFormWidth);
                    labelMessage.Width = iFormWidth;
                    labelMessage.Height = iFormHeight;
                    // The last line's unscaled height is taken off the added height. In the
                    // example, OriginalHeight + (int)(0.5 + 49.5 - 15) = OriginalHeight + 35.
                    Height = OriginalHeight + (int)(0.5f + totalHeight - lastHeight); // no scroll bar, the form will grow to meet demands

                    // Skipped when the dialog is to be placed under another form, because the
                    // Shown handler sets its Top instead.
                    if (MoveToBottomOf == null && Owner != null)
                    {
                        this.LimitedCenterToOwner(Owner);
                    }
                }
            }
        }

        /// <summary>
        /// Results for the first, second and third button of the custom-text overload, which puts
        /// the texts on Yes, No and Cancel in that order.
        /// </summary>
        internal const DialogResult BUTTON_1_RESULT = DialogResult.Yes;
        internal const DialogResult BUTTON_2_RESULT = DialogResult.No;
        internal const DialogResult BUTTON_3_RESULT = DialogResult.Cancel;

        /// <summary>
        /// Set only by ShowExceptionMessage. It is null for every other dialog and is what the
        /// report button passes to ProblemReporter.
        /// </summary>
        private System.Exception Exception;

        bool dontAskAgain;
        UserControl control;

        int OriginalHeight;
        int OriginalWidth;


        /// <summary>
        /// Keeps only the listed buttons and removes every other one from the layout. Removed
        /// buttons are never re-added, so a second assignment can only remove more.
        /// AbortRetryIgnore sets no Accept or Cancel button, and any other value leaves all seven
        /// buttons in place.
        /// </summary>
        public MessageBoxButtons Buttons
        {
            set
            {
                switch (value)
                {
                    case MessageBoxButtons.OK:
                        RemoveButtons(new List<Helpers.UIControls.DaltaNixButton>()
                        {
                            daltaNixButtonOK
                        });
                        AcceptButton = daltaNixButtonOK;
                        break;
                    case MessageBoxButtons.OKCancel:
                        RemoveButtons(new List<Helpers.UIControls.DaltaNixButton>()
                        {
                            daltaNixButtonOK,
                            daltaNixButtonCancel
                        });
                        AcceptButton = daltaNixButtonOK;
                        CancelButton = daltaNixButtonCancel;
                        break;
                    case MessageBoxButtons.AbortRetryIgnore:
                        RemoveButtons(new List<Helpers.UIControls.DaltaNixButton>()
                        {
                            daltaNixButtonAbort,
                            daltaNixButtonRetry,
                            daltaNixButtonIgnore
                        });
                        break;
                    case MessageBoxButtons.YesNoCancel:
                        RemoveButtons(new List<Helpers.UIControls.DaltaNixButton>()
                        {
                            daltaNixButtonYes,
                            daltaNixButtonNo,
                            daltaNixButtonCancel
                        });
                        AcceptButton = daltaNixButtonYes;
                        CancelButton = daltaNixButtonCancel;
                        break;
                    case MessageBoxButtons.YesNo:
                        RemoveButtons(new List<Helpers.UIControls.DaltaNixButton>()
                        {
                            daltaNixButtonYes,
                            daltaNixButtonNo
                        });
                        AcceptButton = daltaNixButtonYes;
                        // With YesNo, pressing Escape gives No, because No is the cancel button.
                        CancelButton = daltaNixButtonNo;
                        break;
                    case MessageBoxButtons.RetryCancel:
                        RemoveButtons(new List<Helpers.UIControls.DaltaNixButton>()
                        {
                            daltaNixButtonRetry,
                            daltaNixButtonCancel
                        });
                        AcceptButton = daltaNixButtonRetry;
                        CancelButton = daltaNixButtonCancel;
                        break;
                    default:
                        break;
                }
            }
        }
        public MessageBoxIcon MessageIcon
        {
            set
            {
                // MessageBoxIcon.Error and Stop share Hand's value, Warning shares Exclamation's
                // and Information shares Asterisk's, so those map to the same system icons.
                // ShowExceptionMessage's Error icon therefore shows the Hand icon.
                switch (value)
                {
                    case MessageBoxIcon.None:
                        pictureBoxIcon.Image = null;
                        // For None, the icon column is set to zero width and the picture box is
                        // removed, so the message takes the whole row.
                        tableLayoutPanel2.ColumnStyles[0].Width = 0f;
                        tableLayoutPanel2.Controls.Remove(pictureBoxIcon);
                        return;
                    case MessageBoxIcon.Hand:
                        pictureBoxIcon.Image = SystemIcons.Hand.ToBitmap();
                        return;
                    case MessageBoxIcon.Question:
                        pictureBoxIcon.Image = SystemIcons.Question.ToBitmap();
                        return;
                    case MessageBoxIcon.Exclamation:
                        pictureBoxIcon.Image = SystemIcons.Exclamation.ToBitmap();
                        return;
                    case MessageBoxIcon.Asterisk:
                        pictureBoxIcon.Image = SystemIcons.Asterisk.ToBitmap();
                        return;
                    default:
                        return;
                }
            }
        }
        public string Caption
        {
            set
            {
                // Appends to the current title, which starts as the product name. Each assignment
                // adds another " - " segment.
                Text += " - " + value;
            }
        }
        public string Message
        {
            set
            {
                labelMessage.Text = value;
                // Sizes the form from the label's size after the text is set. The Load handler may
                // later replace these values for multi-line text.
                Height = OriginalHeight + labelMessage.Height;
                Width = OriginalWidth + labelMessage.Width;
            }
        }

        public UserControl Control
        {
            get { return control; }
            set
            {
                control = value;
                // Swaps the message label for the user control in the same cell.
                tableLayoutPanel2.Controls.Remove(labelMessage);
                tableLayoutPanel2.Controls.Add(control, 1, 0);
                // The control's own size is read before it is docked, so the form grows by the
                // size the control was created with.
                Height = OriginalHeight + Control.Height;
                Width = OriginalWidth + Control.Width;
                control.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// The private setter is still assignable from the object initializers in this class's
        /// static methods, which is the only place it is set to true.
        /// </summary>
        public bool AllowFormExpansionViaCRLF { get; private set; } = false;

        public bool DontAskAgain => dontAskAgain;
        public bool ShowDontAskAgain
        {
            set
            {
                // Row 2 holds the checkbox. A height of 0 hides the row without removing the
                // control.
                tableLayoutPanel1.RowStyles[2].Height = value ? 23 : 0;
            }
        }

        public string MoreInfo
        {
            set
            {
                // A non-null value shows both the extra-info and report buttons and widens the
                // left button column to 130. The text is kept in the button's Tag for the click
                // handler. Load can still hide the report button afterwards.
                if (value != null)
                {
                    // Show a button that opens MessageBox with exception Info            
                    buttonShowExtraInfo.Visible = true;
                    buttonReportProblem.Visible = true;
                    buttonShowExtraInfo.Tag = value;
                    tableLayoutPanelButtons.ColumnStyles[0].Width = 130;

                    // Docking OK to Fill makes it take its whole cell while the left column is
                    // shown. Setting Dock back to None in the else branch restores the designer
                    // position.
                    daltaNixButtonOK.Dock = DockStyle.Fill;
                }
                else
                {
                    // Hide the button
                    tableLayoutPanelButtons.ColumnStyles[0].Width = 0;

                    // Show the OK button in the center again
                    daltaNixButtonOK.Dock = DockStyle.None;
                }
            }
        }

        private void checkBoxDontAskAgain_CheckedChanged(object sender, EventArgs e)
        {
            dontAskAgain = checkBoxDontAskAgain.Checked;
        }

        /// <summary>
        /// Opens a separate dialog with no owner, showing the Tag text with one OK button. Tag is
        /// only set when MoreInfo was non-null, and the button is only visible in that case.
        /// </summary>
        void buttonShowExtraInfo_Click(object sender, EventArgs e)
        {
            // Show a new MSg box with the extra info.
            ShowOperatorInputDialog(false, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, buttonShowExtraInfo.Tag.ToString());
        }

        public Form MoveToBottomOf { get; set; }

        private void OperatorInputDialog_Shown(object sender, EventArgs e)
        {
            if (MoveToBottomOf != null)
            {
                // Only the vertical position changes. The dialog keeps its horizontal placement
                // and its top edge is put on the other form's bottom edge.
                Top = MoveToBottomOf.Bottom;
            }
        }

        private void buttonReportProblem_Click(object sender, EventArgs e)
        {
            // Hidden first so the dialog is off screen while the report runs, then closed without
            // setting a DialogResult.
            Hide();

            ProblemReporter.ReportException(Exception, true);

            Close();
        }

        /// <summary>
        /// remove the buttons which doesn't exit on given list.
        /// </summary>
        private void RemoveButtons(List<Helpers.UIControls.DaltaNixButton> list)
        {
            // The controls are copied first because removing items from Controls while enumerating
            // that same collection would break the loop.
            List<Control> allButtons = new List<Control>();
            foreach (Control button in tableLayoutPanelActionButtons.Controls)
                allButtons.Add(button);

            foreach (Control button in allButtons)
            {
                if (!list.Contains(button))
                {
                    // The cell position is read before removal, because afterwards the control no
                    // longer belongs to the panel. Zeroing that column closes the gap the button
                    // leaves.
                    var position = this.tableLayoutPanelActionButtons.GetPositionFromControl(button);
                    tableLayoutPanelActionButtons.Controls.Remove(button);
                    tableLayoutPanelActionButtons.ColumnStyles[position.Column].Width = 0F;
                }
            }
        }

        #region News for only Exceptions
        public static DialogResult ShowExceptionMessage(Exception ex)
        {
            // StackTrace is null for an exception that was never thrown. In that case MoreInfo is
            // null and the extra-info and report buttons stay hidden.
            return new OperatorInputDialog()
            {
                Buttons = MessageBoxButtons.OK,
                MessageIcon = MessageBoxIcon.Error,
                Message = ex.Message,
                MoreInfo = ex.StackTrace,
                Exception = ex,
            }.ShowDialog();
        }
        #endregion

        #region News
        /// <summary>
        /// The checkbox can be shown here, but its state is thrown away. Use the overload with the
        /// out parameter to read it.
        /// </summary>
        public static DialogResult ShowOperatorInputDialog(bool showDontAskAgain,
            MessageBoxButtons buttons, MessageBoxIcon messageBoxIcon, string message, Form owner = null)
        {
            OperatorInputDialog operatorInputDialog = new OperatorInputDialog()
            {
                ShowDontAskAgain = showDontAskAgain,
                Buttons = buttons,
                MessageIcon = messageBoxIcon,
                Message = message
            };

            if (owner != null)
            {
                operatorInputDialog.Owner = owner;
            }
            return operatorInputDialog.ShowDialog();
        }

        public static DialogResult ShowOperatorInputDialog(bool showDontAskAgain,
            MessageBoxButtons buttons, MessageBoxIcon messageBoxIcon, string message,
            out bool dontAskAgain, Form owner = null, bool allowFormExpansionViaCRLF = false)
        {
            OperatorInputDialog operatorInputDialog = new OperatorInputDialog()
            {
                ShowDontAskAgain = showDontAskAgain,
                Buttons = buttons,
                MessageIcon = messageBoxIcon,
                Message = message,
                AllowFormExpansionViaCRLF = allowFormExpansionViaCRLF
            };

            if (owner != null)
            {
                operatorInputDialog.Owner = owner;
            }
            DialogResult result = operatorInputDialog.ShowDialog();
            // Read after ShowDialog returns, from the still-existing instance, so it reflects the
            // checkbox at the moment the dialog closed.
            dontAskAgain = operatorInputDialog.DontAskAgain;
            return result;
        }

        public static DialogResult ShowOperatorInputDialog(bool showDontAskAgain,
            List<string> buttonsText, MessageBoxIcon messageBoxIcon, string message,
            out bool dontAskAgain)
        {
            // The button layout is chosen from the number of texts. For example, ["Save",
            // "Discard"] gives YesNo, with "Save" on Yes and "Discard" on No. A null or empty list
            // throws ArgumentException, and more than three throws NotSupportedException.
            if (buttonsText == null)
                throw new ArgumentException("no text for the buttons were provided.");
            MessageBoxButtons buttons;
            switch (buttonsText.Count)
            {
                case 0:
                    throw new ArgumentException("no text for the buttons were provided.");
                case 1:
                    buttons = MessageBoxButtons.OK;
                    break;
                case 2:
                    buttons = MessageBoxButtons.YesNo;
                    break;
                case 3:
                    buttons = MessageBoxButtons.YesNoCancel;
                    break;
                default:
                    throw new System.NotSupportedException($"{buttonsText.Count} buttons are not supported.");
            }
            OperatorInputDialog operatorInputDialog = new OperatorInputDialog()
            {
                ShowDontAskAgain = showDontAskAgain,
                Buttons = buttons,
                MessageIcon = messageBoxIcon,
                Message = message,
            };
            if (buttons == MessageBoxButtons.OK)
            {
                operatorInputDialog.daltaNixButtonOK.Text = buttonsText[0];
            }
            else
            {
                for (int i = 0; i < buttonsText.Count; ++i)
                {
                    switch (i)
                    {
                        case 0:
                            operatorInputDialog.daltaNixButtonYes.Text = buttonsText[i];
                            break;
                        case 1:
                            operatorInputDialog.daltaNixButtonNo.Text = buttonsText[i];
                            break;
                        case 2:
                            operatorInputDialog.daltaNixButtonCancel.Text = buttonsText[i];
                            break;
                        default:
                            break;
                    }
                }
            }

            var result = operatorInputDialog.ShowDialog();

            // A single-text dialog uses the OK button, so its OK result is changed to Yes. Callers
            // then always get Yes, No or Cancel, matching the BUTTON_*_RESULT constants.
            if (buttons == MessageBoxButtons.OK && result == DialogResult.OK)
            {
                result = DialogResult.Yes;
            }

            dontAskAgain = operatorInputDialog.DontAskAgain;
            return result;
        }
        #endregion

        #region Actual News
        /// <summary>
        /// Shows the dialog centered on its owner.
        /// </summary>
        public static DialogResult ShowOperatorInputDialog(MessageBoxButtons buttons, MessageBoxIcon messageBoxIcon, string message, Form owner = null)
        {
            // When called off the owner's UI thread, the same overload is run again through Invoke
            // on that thread, and its result is returned to the caller.
            if (owner != null && owner.InvokeRequired)
            {
                return (DialogResult)owner.Invoke((Func<DialogResult>)(() => ShowOperatorInputDialog(buttons, messageBoxIcon, message, owner)));
            }
            else
            {
                OperatorInputDialog operatorInputDialog = new OperatorInputDialog()
                {
                    ShowDontAskAgain = false,
                    Buttons = buttons,
                    MessageIcon = messageBoxIcon,
                    Message = message,
                    TopMost = true
                };

                if (owner != null)
                {
                    operatorInputDialog.Owner = owner;
                    // Centering on the parent only applies when an owner is given. Without one,
                    // the designer start position is used.
                    operatorInputDialog.StartPosition = FormStartPosition.CenterParent;
                }

                return operatorInputDialog.ShowDialog();
            }
        }

        /// <summary>
        /// Shows the dialog with a caption appended to the title.
        /// </summary>
        public static DialogResult ShowOperatorInputDialog(MessageBoxButtons buttons, MessageBoxIcon messageBoxIcon, string message, string caption, Form owner)
        {
            if (owner != null && owner.InvokeRequired)
            {
                return (DialogResult)owner.Invoke((Func<DialogResult>)(() => ShowOperatorInputDialog(buttons, messageBoxIcon, message, caption, owner)));
            }
            else
            {
                OperatorInputDialog operatorInputDialog = new OperatorInputDialog()
                {
                    ShowDontAskAgain = false,
                    Buttons = buttons,
                    MessageIcon = messageBoxIcon,
                    Message = message,
                    TopMost = true
                };

                // An empty or null caption leaves the title as just the product name.
                if (!string.IsNullOrEmpty(caption))
                    operatorInputDialog.Caption = caption;

                if (owner != null)
                {
                    operatorInputDialog.Owner = owner;
                    operatorInputDialog.StartPosition = FormStartPosition.CenterParent;
                }

                return operatorInputDialog.ShowDialog();
            }
        }

        /// <summary>
        /// New function introduced to include extra feature while passing input parameter.
        /// </summary>
        public static DialogResult ShowOperatorInputDialog(MessageBoxButtons buttons, MessageBoxIcon messageBoxIcon, string message, bool allowFormExpansionViaCRLF)
        {
            // No owner is set, so Load never runs its recentring step even when the CRLF resize
            // applies.
            OperatorInputDialog operatorInputDialog = new OperatorInputDialog()
            {
                ShowDontAskAgain = false,
                Buttons = buttons,
                MessageIcon = messageBoxIcon,
                Message = message,
                TopMost = true,
                AllowFormExpansionViaCRLF = allowFormExpansionViaCRLF
            };

            return operatorInputDialog.ShowDialog();
        }
        #endregion

        /// <summary>
        /// Update all buttons - enabled or disabled.
        /// </summary>
        /// <param name="bEnable"></param>
        public void UpdateAllButtons(bool bEnable)
        {
            // Applies to all seven buttons, including ones the Buttons setter removed from the
            // layout.
            daltaNixButtonNo.Enabled = bEnable;
            daltaNixButtonYes.Enabled = bEnable;
            daltaNixButtonIgnore.Enabled = bEnable;
            daltaNixButtonRetry.Enabled = bEnable;
            daltaNixButtonAbort.Enabled = bEnable;
            daltaNixButtonCancel.Enabled = bEnable;
            daltaNixButtonOK.Enabled = bEnable;
        }
    }
}
