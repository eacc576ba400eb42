using DaltaNix.Helpers.UIControls.OperationallyEnableable;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DaltaNix.Helpers.UIControls.FieldbusControls.OperationallyEnableableDataGridViewWithHelpBox
{
    public partial class OperationallyEnableableDataGridViewWithHelpBox : UserControl, IControlOperationallyEnabled
    {
        public event EventHandler<DataGridViewCellEventArgs> CellValueChanged;

        private bool isOperationallyEnabled;

#pragma warning disable CA1805 // Do not initialize unnecessarily
        /// <summary>
        /// This is the fraction of the height given to the grid when Load runs. For example, a
        /// height of 450 gives a splitter distance of 405.
        /// </summary>
        public double SplitContainerTopPercent { get; set; } = 0.9;
#pragma warning restore CA1805 // Do not initialize unnecessarily

        private Color originalForeColor;

        /// <summary>The value of the open combo box editor: its cell's, or the entry the user picked.</summary>
        private object editorValue;

        public OperationallyEnableableDataGridViewWithHelpBox()
        {
            InitializeComponent();
            dataGridView.CellValueChanged += DataGridView_CellValueChanged;
            dataGridView.EditingControlShowing += DataGridView_EditingControlShowing;
            dataGridView.KeyDown += DataGridView_KeyDown;
            dataGridView.Disposed += DataGridView_Disposed;
            // Captured before any greying so that re-enabling restores the original colour.
            originalForeColor = ForeColor;
            HandleCreated += OperationallyEnableable_HandleCreated;
            // Assigned directly so that no BeginInvoke is attempted before a handle exists.
            isOperationallyEnabled = true;
        }

        private void DataGridView_Disposed(object sender, EventArgs e)
        {
            dataGridView.CellValueChanged -= DataGridView_CellValueChanged;
            dataGridView.EditingControlShowing -= DataGridView_EditingControlShowing;
            dataGridView.KeyDown -= DataGridView_KeyDown;
            dataGridView.Disposed -= DataGridView_Disposed;
        }

        /// <summary>
        /// A combo box editor starts from its cell's own value. Mono's editor shows the entry last
        /// selected in its list (rows that share a list show the one last chosen in any of them),
        /// and leaving a row only passed through would otherwise write that entry into it. An entry the
        /// user picks in the list is the editor's value from then on.
        /// </summary>
        private void DataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is ComboBox comboBox)
            {
                comboBox.SelectedItem = editorValue = dataGridView.CurrentCell.Value;
                // The grid may hand the same editor to the next edit: it is subscribed once.
                comboBox.SelectionChangeCommitted -= ComboBox_SelectionChangeCommitted;
                comboBox.SelectionChangeCommitted += ComboBox_SelectionChangeCommitted;
            }
        }

        private void ComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            editorValue = ((ComboBox)sender).SelectedItem;
        }

        /// <summary>
        /// Mono's grid hands the keys it moves on with to the combo box editor as well, which steps
        /// to another entry first: the editor is set back to its value before the grid leaves the cell.
        /// </summary>
        private void DataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (dataGridView.EditingControl is ComboBox comboBox && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || (e.KeyCode >= Keys.PageUp && e.KeyCode <= Keys.Home)))
                comboBox.SelectedItem = editorValue;
        }

        private void DataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            CellValueChanged?.Invoke(sender, e);
        }

        #region Methods

        private void DataGridViewWithHelpBox_Load(object sender, EventArgs e)
        {
            splitContainer1.SplitterDistance = (int)(splitContainer1.Height * SplitContainerTopPercent);
            helpBox.BackColor = Color.FromArgb(240, 240, 240);
        }

        /// <summary>
        /// Text is appended, so each call adds to what is already there. The bold range covers the
        /// first boldText.Length characters, which matches the heading only if the box was empty
        /// beforehand.
        /// </summary>
        public void SetHelpText(string boldText, string additionalText)
        {
            helpBox.AppendText(boldText);
            helpBox.AppendText(Environment.NewLine + additionalText);
            helpBox.Select(0, boldText.Length);

            helpBox.SelectionFont = new Font(helpBox.Font, FontStyle.Bold);
            // Moves the caret to the end so the heading does not stay selected.
            helpBox.SelectionStart = helpBox.Text.Length;
        }

        #region Event handling methods

        public void DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            DataError(GetFormattedException(e));
        }

        public void DataError(object sender, DataGridViewDataErrorEventArgs e, string exceptionMessage)
        {
            DataError(new Exception(exceptionMessage, e.Exception));
        }

        private void DataError(Exception exception)
        {
            // Reporting is skipped while the reporter is already running.
            if (!ProblemReporter.ProblemReporterRunning())
            {
                ProblemReporter.ReportException(exception, false);
            }
        }

        #endregion

        internal Exception GetFormattedException(DataGridViewDataErrorEventArgs e)
        {
            return new Exception(string.Format(Properties.Resources.DataGridViewException, e.RowIndex, e.ColumnIndex, dataGridView.Rows[e.RowIndex].ErrorText), e.Exception);
        }

        /// <summary>
        /// The grid's ReadOnly is set first because a cell reports ReadOnly when its grid does. In
        /// read-only mode every cell gets shaded; otherwise only cells marked read-only, such as
        /// the ID column, are shaded. The new Style replaces any earlier per-cell style.
        /// </summary>
        public void AdjustReadOnlyStyle(bool isReadOnly)
        {
            dataGridView.ReadOnly = isReadOnly;
            helpBox.ReadOnly = isReadOnly;
            for (int rowCount = 0; rowCount < dataGridView.RowCount; rowCount++)
            {
                for (int columnCount = 0; columnCount < dataGridView.ColumnCount; columnCount++)
                {
                    if (dataGridView.Rows[rowCount].Cells[columnCount].ReadOnly)
                    {
                        dataGridView.Rows[rowCount].Cells[columnCount].Style = new DataGridViewCellStyle()
                        {
                            BackColor = ReadOnlyColor
                        };
                    }
                    else
                    {
                        dataGridView.Rows[rowCount].Cells[columnCount].Style.BackColor = Color.Empty;
                    }
                }
            }
        }

        #endregion

        private void SetForeColor()
        {
            ForeColor = isOperationallyEnabled ? originalForeColor : Color.Gray;
        }

        private void OperationallyEnableable_HandleCreated(object sender, EventArgs e)
        {
            SetForeColor();
        }

        public bool IsOperationallyEnabled
        {
            get => isOperationallyEnabled;
            // Setting the same value does nothing. Without a handle, HandleCreated applies the
            // colour later, and with one the update is queued on the UI thread.
            set
            {
                if (value != isOperationallyEnabled)
                {
                    isOperationallyEnabled = value;
                    if (IsHandleCreated)
                    {
                        BeginInvoke(new Action(() => SetForeColor()));
                    }
                }
            }
        }
    }
}
