/*
 * Shows a grid of fieldbus status codes with one row per code and lets the user pick a status bit
 * and a status type for each. The constructor runs a fixed sequence: it builds the grid host,
 * wires events and the read-only style, builds the bit and type option lists, adds the columns and
 * rows, and then copies the statuses into FieldbusStatuses. Each validated cell edit writes that
 * row's bit and type back into FieldbusStatuses through Update. A changed bit cell is checked
 * against every other row for duplicates, and the result is shown as row error text. Callers can
 * rebuild the bit choices with UpdateAvailableBits, read the bits in use with
 * GetSoftwareStatusBitsInUse, and check for duplicate bits with CheckValidConfiguration.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DaltaNix.ExternalControl.Fieldbus.FieldbusStatus;

namespace DaltaNix.Helpers.UIControls.FieldbusControls
{
    public class FieldbusStatusConfiguration : UserControl
    {
        private const int EXTRA_HEIGHT_PADDING = 100;
        private const int EXTRA_WIDTH_PADDING = 270;
        private const int MINIMUM_COLUMN_WIDTH = 80;
        private const int STATUS_NAME_COLUMN = 0;
        private const int STATUS_CODE_COLUMN = 1;
        private const int STATUS_BITS_COLUMN = 2;
        private const int STATUS_TYPE_COLUMN = 3;
        private const int STATUS_STORED_JOBS_SUPPORT_COLUMN = 4;

        /// <summary>
        /// Holds the bit dropdown choices as strings. The empty string is always at index 0,
        /// followed by each available bit that is not in use elsewhere. Every bit cell's item list
        /// is rebuilt from this list.
        /// </summary>
        private List<string> availableBits;
        /// <summary>
        /// The localized type names, in the order Status, Warning, Error. A type's position in this
        /// list is treated as its enum value in both directions: CreateRows reads it by
        /// StatusTypeInt, and CellValidated casts GetErrorTypeIndex to the enum. The two orders
        /// must therefore stay the same.
        /// </summary>
        private List<string> statusTypeOptions;
        /// <summary>
        /// Decides whether the stored-jobs column exists at all. CreateColumns and CreateRows both
        /// check it, so STATUS_STORED_JOBS_SUPPORT_COLUMN is only a valid index when it is true.
        /// </summary>
        private bool storedJobsEnabled;
        private bool isFunctionAuthorized;

        private IContainer components;
        private OperationallyEnableableDataGridViewWithHelpBox.OperationallyEnableableDataGridViewWithHelpBox dataGridViewWithHelpBox1;

        public FieldbusStatusArray FieldbusStatuses { get; private set; }

        public FieldbusStatusConfiguration(FieldbusStatusArray fieldbusStatuses, List<uint> bitsInUse, 
                                            bool storedJobsEnabled, bool isFunctionAuthorized)
        {
            this.isFunctionAuthorized = isFunctionAuthorized;
            this.storedJobsEnabled = storedJobsEnabled;
            InitializeComponent();
            // Make functions not authorized read only. Otherwise we will also block user views
            dataGridViewWithHelpBox1.IsOperationallyEnabled = isFunctionAuthorized;
            // InitializeComponent must have run first, because every later step uses
            // dataGridViewWithHelpBox1. The grid is made read-only when the function is not
            // authorized.
            LoadControlConfig(!isFunctionAuthorized);
            // The option lists are built before BuildTable because CreateRows reads availableBits
            // and statusTypeOptions. At this point the grid has no rows yet, so the refresh inside
            // UpdateAvailableBits does not touch any cells.
            BuildArrays(bitsInUse);
            BuildTable(fieldbusStatuses);
            // The copy is made after CreateRows, which may already have cleared unavailable bits
            // and reset out-of-range types on the entries it was given. FieldbusStatuses is
            // therefore built from the corrected entries.
            FieldbusStatuses = new FieldbusStatusArray(fieldbusStatuses);
        }

        private void BuildArrays(List<uint> bitsInUse)
        {
            availableBits = new List<string>();
            // Initialisation for availableBits (and status bit dropdown options) will always happen before initialisating the dialog's datagrid view in CreateRows
            UpdateAvailableBits(bitsInUse);
            statusTypeOptions = new List<string> { Resources.FieldbusStatusTypeEnum_Status, Resources.FieldbusStatusTypeEnum_Warning, Resources.FieldbusStatusTypeEnum_Error };
        }

        internal void UpdateAvailableBits(List<uint> bitsInUse)
        {
            // Starts from every bit the controller offers and removes each one listed in
            // bitsInUse. The loop walks backwards so that RemoveAt does not shift entries it has
            // not checked yet. For example, offered bits {0,1,2,3} with bitsInUse {1,3} give
            // availableBits of "", "0", "2".
            var bitsInUseLocal = new List<uint>(FieldbusStatusController.Instance.AvailableStatusBits);
            for (var index = bitsInUseLocal.Count - 1; index >= 0; index--)
            {
                if (bitsInUse.Contains(bitsInUseLocal[index]))
                {
                    bitsInUseLocal.RemoveAt(index);
                }
            }
            availableBits.Clear();
            availableBits.AddRange(bitsInUseLocal.Select(o => o.ToString()));
            availableBits.Insert(0, string.Empty);                          // always insert an empty entry. This allows users to set bits blank if wanted

            // Existing rows get the new item lists, and a selection that is no longer offered is
            // cleared.
            RefreshBitsComboBoxItems();
        }

        private void RefreshBitsComboBoxItems()
        {
            foreach (DataGridViewRow row in dataGridViewWithHelpBox1.dataGridView.Rows)
            {
                var cell = (DataGridViewComboBoxCell)row.Cells[STATUS_BITS_COLUMN];
                RefreshBitsComboBoxItems(cell, true);
            }
        }

        private void RefreshBitsComboBoxItems(DataGridViewComboBoxCell comboBoxCell, bool maintainSelection)
        {
            // The value is saved and then set to null before the items are cleared and refilled.
            // This keeps the cell from holding a value that is missing from its item list while
            // the list is rebuilt.
            var currentValue = comboBoxCell.Value;

            comboBoxCell.Value = null;

            comboBoxCell.Items.Clear();
            foreach (var bit in availableBits)
            {
                comboBoxCell.Items.Add(bit);
            }

            // When maintainSelection is true, a null, empty or no-longer-offered value becomes the
            // empty string, and any other value is restored. For example, a cell showing "2" whose
            // new list is "", "0" ends up blank.
            if (maintainSelection)
            {
                if (currentValue == null)
                {
                    // if the value is null, then clear the selection
                    comboBoxCell.Value = string.Empty;
                    return;
                }

                if (string.IsNullOrEmpty(currentValue.ToString()))
                {
                    // if the value is empty, then clear the selection
                    comboBoxCell.Value = string.Empty;
                    return;
                }
                if (!comboBoxCell.Items.Contains(currentValue))
                {
                    // if the vlaue is not in the list, then remove it
                    comboBoxCell.Value = string.Empty;
                    return;
                }
                // if the value is still available, then restore it
                comboBoxCell.Value = currentValue;
            }
        }

        private void BuildTable(FieldbusStatusArray fieldbusStatuses)
        {
            CreateColumns();
            CreateRows(fieldbusStatuses);
        }

        /// <summary>
        /// Adds one row per status and fills its name, code, bit, type and optional stored-jobs
        /// cells. A bit that is not offered, or a type index outside the option list, is corrected
        /// on the status entry itself and recorded. After all rows are added, at most one warning
        /// dialog is shown per kind of correction.
        /// </summary>
        private void CreateRows(FieldbusStatusArray fieldbusStatuses)
        {
            DataGridViewRow dataRow;

            var removedBits = new List<KeyValuePair<FieldbusStatus, string>>();
            var removedStatuses = new List<KeyValuePair<FieldbusStatus, string>>();

            foreach (var field in fieldbusStatuses)
            {
                dataGridViewWithHelpBox1.dataGridView.Rows.Add();
                dataRow = dataGridViewWithHelpBox1.dataGridView.Rows[dataGridViewWithHelpBox1.dataGridView.Rows.Count - 1]; // get last row

                // maintainSelection is false because the new row has no value yet. The bit value
                // is set further down.
                RefreshBitsComboBoxItems((DataGridViewComboBoxCell)dataRow.Cells[STATUS_BITS_COLUMN], false);

                var isSignalMonitorCode = FieldbusStatus.IsSignalMonitorCode(field.Code);
                if (isSignalMonitorCode)
                {
                    // If a code is Signal Monitor, we don't show the "Status Type" column value
                    var cell = new DataGridViewTextBoxCell();
                    dataRow.Cells[STATUS_TYPE_COLUMN] = cell;
                    // initialise the value to an empty string
                    cell.Value = string.Empty;
                    // make the cell read-only
                    cell.ReadOnly = true;
                    // make it grey to look like the other read-only cells
                    cell.Style.BackColor = dataGridViewWithHelpBox1.ReadOnlyColor;
                    cell.Style.SelectionBackColor = dataGridViewWithHelpBox1.ReadOnlyColor;
                }
                else
                {
                    ((DataGridViewComboBoxCell) dataRow.Cells[STATUS_TYPE_COLUMN]).DataSource = field.AvailableTypeOptions.Select(o => FieldbusStatus.ToTypeLocalizedString(o)).ToList();
                }

                dataRow.Cells[STATUS_NAME_COLUMN].Value = field.Name;
                dataRow.Cells[STATUS_CODE_COLUMN].Value = field.CodeUint;

                if (field.StatusBit != null)
                {
                    if (availableBits.Contains(field.StatusBit.ToString()))
                    {
                        dataRow.Cells[STATUS_BITS_COLUMN].Value = field.StatusBit.ToString();
                    }
                    else
                    {
                        // The bit string is taken before StatusBit is cleared, so the warning
                        // shows the bit that was dropped. The bit cell keeps the empty value it
                        // was given when its items were filled.
                        removedBits.Add(field, GetBitString(field));
                        field.StatusBit = null;
                    }
                }
                else
                {
                    dataRow.Cells[STATUS_BITS_COLUMN].Value = string.Empty;
                }

                if (!isSignalMonitorCode)
                {
                    // With three options, a StatusTypeInt of 3 or more has no matching name. The
                    // type is then reset to the first option in the cell's list and recorded for
                    // the warning.
                    if (field.StatusTypeInt < statusTypeOptions.Count)
                    {
                        dataRow.Cells[STATUS_TYPE_COLUMN].Value = statusTypeOptions[field.StatusTypeInt];
                    }
                    else
                    {
                        removedStatuses.Add(field, GetStatusTypeString(field));
                        field.StatusType =
                            FieldbusStatus.FieldbusStatusTypeFromLocalizedString(
                                ((DataGridViewComboBoxCell) dataRow.Cells[STATUS_TYPE_COLUMN]).Items[0].ToString());
                        dataRow.Cells[STATUS_TYPE_COLUMN].Value = FieldbusStatus.ToTypeLocalizedString(field.StatusType);
                    }
                }

                // The Yes/No text column exists only when stored jobs are enabled, so the cell at
                // index 4 is only written in that case.
                if (storedJobsEnabled)
                {
                    if (field.SupportedInStoredJobs)
                    {
                        dataRow.Cells[STATUS_STORED_JOBS_SUPPORT_COLUMN].Value = Resources.BoolTrueString;
                    }
                    else
                    {
                        dataRow.Cells[STATUS_STORED_JOBS_SUPPORT_COLUMN].Value = Resources.BoolFalseString;
                    }
                }

                dataRow = new DataGridViewRow();
            }

            if (removedBits.Count > 0)
            {
                ShowRemovedBitsWarning(removedBits);
            }
            if (removedStatuses.Count > 0)
            {
                ShowRemovedStatusesWarning(removedStatuses);
            }
        }

        private void ShowRemovedBitsWarning(List<KeyValuePair<FieldbusStatus, string>> removedBits)
        {
            ShowStatusRemovalWarning(removedBits, Resources.FieldbusStatusCodeStatusBitColumnName);
        }
        private void ShowRemovedStatusesWarning(List<KeyValuePair<FieldbusStatus, string>> removedStatuses)
        {
            ShowStatusRemovalWarning(removedStatuses, Resources.FieldbusStatusCodeStatusTypeColumnName);
        }

        private string GetStatusTypeString(FieldbusStatus fieldbusStatus)
        {
            return FieldbusStatus.ToTypeLocalizedString(fieldbusStatus.StatusType);
        }

        /// <summary>
        /// Returns the bit as text, or an empty string when no bit is set.
        /// </summary>
        private string GetBitString(FieldbusStatus fielbdusStatus)
        {
            if (fielbdusStatus.StatusBit != null)
            {
                return fielbdusStatus.StatusBit.Value.ToString();
            }

            return string.Empty;
        }

        private void ShowStatusRemovalWarning(List<KeyValuePair<FieldbusStatus, string>> removedStatuses, string removedElement)
        {
            // The header names the column that was corrected, followed by one line per affected
            // status.
            var warningString = string.Format(Resources.FieldbustStatusConfigurationRemovedElement, removedElement);
            warningString += Environment.NewLine;
            warningString += ListAllStatuses(removedStatuses, Environment.NewLine);
            OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Exclamation, warningString, null);
        }
        /// <summary>
        /// Builds "Name (value)" entries joined by the separator, with no trailing separator. For
        /// example, two entries give "A (5)", a newline, then "B (7)". An empty list gives an empty
        /// string.
        /// </summary>
        private string ListAllStatuses(List<KeyValuePair<FieldbusStatus, string>> inputStatuses, string separator)
        {
            var statusesString = string.Empty;

            for (var index = 0; index < inputStatuses.Count; index++)
            {
                statusesString += inputStatuses[index].Key.Name + " (" + inputStatuses[index].Value + ")";
                if (index < inputStatuses.Count - 1)
                {
                    statusesString += separator;
                }
            }

            return statusesString;
        }

        /// <summary>
        /// Columns are appended in the order name, code, bit, type, stored jobs, so their indices
        /// match the STATUS_*_COLUMN constants. Reordering these blocks would break every indexed
        /// access in the class.
        /// </summary>
        private void CreateColumns()
        {
            // Creating a non-editable column that displays static text with a specified ID
            dataGridViewWithHelpBox1.dataGridView.Columns.Add(new DataGridViewTextBoxColumn());
            dataGridViewWithHelpBox1.dataGridView.Columns[STATUS_NAME_COLUMN].HeaderText = Resources.FieldbusStatusCodeNameColumnName;
            dataGridViewWithHelpBox1.dataGridView.Columns[STATUS_NAME_COLUMN].ValueType = typeof(string);
            dataGridViewWithHelpBox1.dataGridView.Columns[STATUS_NAME_COLUMN].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewWithHelpBox1.dataGridView.Columns[STATUS_NAME_COLUMN].ReadOnly = true;

            dataGridViewWithHelpBox1.dataGridView.Columns.Add(new DataGridViewTextBoxColumn());
            dataGridViewWithHelpBox1.dataGridView.Columns[STATUS_CODE_COLUMN].HeaderText = Resources.FieldbusStatusCodeCodeColumnName;
            dataGridViewWithHelpBox1.dataGridView.Columns[STATUS_CODE_COLUMN].ValueType = typeof(uint);
            dataGridViewWithHelpBox1.dataGridView.Columns[STATUS_CODE_COLUMN].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewWithHelpBox1.dataGridView.Columns[STATUS_CODE_COLUMN].ReadOnly = true;

            dataGridViewWithHelpBox1.dataGridView.Columns.Add(new DataGridViewComboBoxColumn() { AutoComplete = true, DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton });
            dataGridViewWithHelpBox1.dataGridView.Columns[STATUS_BITS_COLUMN].HeaderText = Resources.FieldbusStatusCodeStatusBitColumnName;
            dataGridViewWithHelpBox1.dataGridView.Columns[STATUS_BITS_COLUMN].ValueType = typeof(string);
            dataGridViewWithHelpBox1.dataGridView.Columns[STATUS_BITS_COLUMN].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            ((DataGridViewComboBoxColumn)dataGridViewWithHelpBox1.dataGridView.Columns[STATUS_BITS_COLUMN]).FlatStyle = FlatStyle.Flat;

            dataGridViewWithHelpBox1.dataGridView.Columns.Add(new DataGridViewComboBoxColumn() { AutoComplete = true, DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton });
            dataGridViewWithHelpBox1.dataGridView.Columns[STATUS_TYPE_COLUMN].HeaderText = Resources.FieldbusStatusCodeStatusTypeColumnName;
            dataGridViewWithHelpBox1.dataGridView.Columns[STATUS_TYPE_COLUMN].ValueType = typeof(string);
            dataGridViewWithHelpBox1.dataGridView.Columns[STATUS_TYPE_COLUMN].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewWithHelpBox1.dataGridView.Columns[STATUS_TYPE_COLUMN].MinimumWidth = MINIMUM_COLUMN_WIDTH;
            ((DataGridViewComboBoxColumn)dataGridViewWithHelpBox1.dataGridView.Columns[STATUS_TYPE_COLUMN]).FlatStyle = FlatStyle.Flat;

            if (storedJobsEnabled)
            {
                dataGridViewWithHelpBox1.dataGridView.Columns.Add(new DataGridViewTextBoxColumn());
                dataGridViewWithHelpBox1.dataGridView.Columns[STATUS_STORED_JOBS_SUPPORT_COLUMN].HeaderText = Resources.FieldbusStatusCodeStoredJobsSupportColumnName;
                dataGridViewWithHelpBox1.dataGridView.Columns[STATUS_STORED_JOBS_SUPPORT_COLUMN].ValueType = typeof(string);
                dataGridViewWithHelpBox1.dataGridView.Columns[STATUS_STORED_JOBS_SUPPORT_COLUMN].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dataGridViewWithHelpBox1.dataGridView.Columns[STATUS_STORED_JOBS_SUPPORT_COLUMN].ReadOnly = true;
            }
        }

        private void SetHelpText()
        {
            // Uses the control's Text, which LoadControlConfig sets just before calling this
            // method.
            var helpTitle = Text;

            var helpText = string.Format(Resources.FieldbusStatusConfigHelpText, Resources.FieldbusStatusCodeNameColumnName,
                                                                                    Resources.FieldbusStatusCodeCodeColumnName,
                                                                                    Resources.FieldbusStatusCodeStatusBitColumnName,
                                                                                    Resources.FieldbusStatusCodeStatusTypeColumnName);
            dataGridViewWithHelpBox1.SetHelpText(helpTitle, helpText);
        }

        private void LoadControlConfig(bool isReadOnly)
        {
            // These handlers are attached before any rows exist. The Disposed handler removes them
            // again.
            dataGridViewWithHelpBox1.dataGridView.DataError += DataGridView_DataError;
            dataGridViewWithHelpBox1.dataGridView.CellValidated += DataGridView_CellValidated;
            Disposed += FieldbusStatusConfiguration_Disposed;

            dataGridViewWithHelpBox1.AdjustReadOnlyStyle(isReadOnly);

            Text = Resources.FieldbusOptionFbStatusCodeLookupTableDisplayName;

            SetHelpText();
        }

        /// <summary>
        /// Runs only when the cell has no error text. It rebuilds the whole row's bit and type and
        /// writes them to FieldbusStatuses by code.
        /// </summary>
        private void DataGridView_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (string.IsNullOrEmpty(dataGridViewWithHelpBox1.dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText))
            {
                var fieldCode = dataGridViewWithHelpBox1.dataGridView.Rows[e.RowIndex].Cells[STATUS_CODE_COLUMN].Value.ToString();

                uint? statusBit = null;
                // An empty or blank bit cell does not parse, so it is stored as null, which means
                // no bit is assigned.
                // The edited values are read: Mono's grid raises CellValidated before it stores the
                // edit in Value.
                if (uint.TryParse(dataGridViewWithHelpBox1.dataGridView.Rows[e.RowIndex].Cells[STATUS_BITS_COLUMN].EditedFormattedValue?.ToString(), out var statusBitParsed))
                {
                    statusBit = statusBitParsed;
                }

                FieldbusStatusTypeEnum type;
                // Signal monitor codes have an empty, read-only type cell, so their type is taken
                // from the stored status instead. Other codes map the selected name to its
                // position in statusTypeOptions.
                var isSignalMonitorCode = uint.TryParse(fieldCode, out var enumCodeValue) && FieldbusStatus.IsSignalMonitorCode((FieldbusStatusCodes) enumCodeValue);
                if (isSignalMonitorCode)
                {
                    // Because signal monitor codes have read only "Status Type" cells with an empty string, just use the
                    // preexisting value of the associated code
                    type = FieldbusStatuses[enumCodeValue].StatusType;
                }
                else
                {
                    type = (FieldbusStatusTypeEnum)GetErrorTypeIndex(dataGridViewWithHelpBox1.dataGridView.Rows[e.RowIndex].Cells[STATUS_TYPE_COLUMN].EditedFormattedValue.ToString());
                }

                FieldbusStatuses.Update(fieldCode, statusBit, type);
            }
        }

        private void FieldbusStatusConfiguration_Disposed(object sender, EventArgs e)
        {
            dataGridViewWithHelpBox1.dataGridView.DataError -= DataGridView_DataError;
            dataGridViewWithHelpBox1.dataGridView.CellValidated -= DataGridView_CellValidated;
            Disposed -= FieldbusStatusConfiguration_Disposed;
        }

        private int GetErrorTypeIndex(string targetValue)
        {
            return HelperMethods.GetIndexOfValue(statusTypeOptions, targetValue);
        }

        private void DataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Shows the exception message on the row, or a general message when the text is empty.
            // It then passes the event to the host control and sets Cancel, so the edit is refused
            // instead of accepted.
            dataGridViewWithHelpBox1.dataGridView.Rows[e.RowIndex].ErrorText = string.IsNullOrEmpty(e.Exception.Message) ? Resources.GeneralException : e.Exception.Message;
            dataGridViewWithHelpBox1.DataError(sender, e);
            e.Cancel = true;
        }

        private void dataGridViewWithHelpBox1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Negative indices belong to header cells, so they are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex == STATUS_BITS_COLUMN)
            {
                CheckOnlyOneBitUsedPerStatus(e.RowIndex);
            }
        }
        /// <summary>
        /// Marks only the changed row when its bit also appears in another row. For example,
        /// setting row 2 to "5" while row 0 holds "5" sets row 2's error. A blank or non-numeric
        /// bit clears the error. Error text on other rows is not updated.
        /// </summary>
        private void CheckOnlyOneBitUsedPerStatus(int changedRow)
        {
            if (int.TryParse(dataGridViewWithHelpBox1.dataGridView.Rows[changedRow].Cells[STATUS_BITS_COLUMN].Value?.ToString(), out var statusBit))
            {
                // Indexed by bit number, with one flag for each bit the controller reports.
                var badBits = new bool[FieldbusStatusController.Instance.StatusBitCount];
                for (var index = 0; index < dataGridViewWithHelpBox1.dataGridView.Rows.Count; index++)
                {
                    if (index != changedRow)
                    {
                        if (int.TryParse(dataGridViewWithHelpBox1.dataGridView.Rows[index].Cells[STATUS_BITS_COLUMN].Value?.ToString(), out var otherStatusBit))
                        {
                            badBits[otherStatusBit] = true;
                        }
                    }
                }
                if (badBits[statusBit])
                {
                    dataGridViewWithHelpBox1.dataGridView.Rows[changedRow].ErrorText = Resources.FieldbusStatusBitUsedMultipleTimes;
                }
                else
                {
                    dataGridViewWithHelpBox1.dataGridView.Rows[changedRow].ErrorText = string.Empty;
                }
            }
            else
            {
                dataGridViewWithHelpBox1.dataGridView.Rows[changedRow].ErrorText = string.Empty;
            }
        }

        /// <summary>
        /// Returns one flag per bit number, set for each bit that appears in any row's bit cell.
        /// Blank cells set nothing.
        /// </summary>
        internal bool[] GetSoftwareStatusBitsInUse()
        {
            var tmp = new bool[FieldbusStatusController.Instance.StatusBitCount];
            for (var index = 0; index < dataGridViewWithHelpBox1.dataGridView.Rows.Count; index++)
            {
                if (int.TryParse(dataGridViewWithHelpBox1.dataGridView.Rows[index].Cells[STATUS_BITS_COLUMN].Value?.ToString(), out var statusBit))
                {
                    tmp[statusBit] = true;
                }
            }
            return tmp;
        }
        
        /// <summary>
        /// Checks FieldbusStatuses, which CellValidated updates, not the grid cells themselves.
        /// HashSet.Add returns false on the second use of a bit, so any duplicate gives false.
        /// Statuses without a bit are skipped, and an empty array gives true.
        /// </summary>
        internal bool CheckValidConfiguration()
        {
            var bitsUsed = new HashSet<uint>();
            foreach (var status in FieldbusStatuses)
            {
                if (status.StatusBit != null)
                {
                    if (!bitsUsed.Add(status.StatusBit.Value))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here, and base.Dispose still runs in every
            // case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code. The Text it sets is later overwritten by LoadControlConfig, and
        /// CellValueChanged is attached here on the host control rather than on its inner grid.
        /// </summary>
        private void InitializeComponent()
        {
            dataGridViewWithHelpBox1 = new OperationallyEnableableDataGridViewWithHelpBox.OperationallyEnableableDataGridViewWithHelpBox();
            SuspendLayout();
            // 
            // dataGridViewWithHelpBox1
            // 
            dataGridViewWithHelpBox1.Dock = DockStyle.Fill;
            dataGridViewWithHelpBox1.Location = new Point(0, 0);
            dataGridViewWithHelpBox1.Name = "dataGridViewWithHelpBox1";
            dataGridViewWithHelpBox1.Size = new Size(800, 450);
            dataGridViewWithHelpBox1.SplitContainerTopPercent = 0.8;
            dataGridViewWithHelpBox1.TabIndex = 3;
            dataGridViewWithHelpBox1.CellValueChanged += dataGridViewWithHelpBox1_CellValueChanged;
            // 
            // FieldbusStatusConfiguration
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 450);
            Controls.Add(dataGridViewWithHelpBox1);
            Name = "FieldbusStatusConfiguration";
            Text = "FieldbusEventConfiguration";
            ResumeLayout(false);
        }
    }
}
