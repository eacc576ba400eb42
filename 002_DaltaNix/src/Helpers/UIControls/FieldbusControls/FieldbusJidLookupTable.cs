/*
 * Edits a job-id-to-job-name table in a grid with one row per id from 0 to
 * FieldbusHelper.MaxJobId, a read-only id column and a combo box column listing the available jobs
 * plus a blank entry. The constructor builds the columns and rows from the stored lookup.
 * LoadControlConfig then hooks the validation and error events, applies read-only styling and help
 * text, and fills JidLookupTable from the grid. After that, every validated cell updates
 * JidLookupTable.
 */
using DaltaNix.ExternalControl.Fieldbus;
using static DaltaNix.DaltaNixConfig;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DaltaNix.Helpers.UIControls.FieldbusControls
{
    public partial class FieldbusJidLookupTable : UserControl
    {
        private const int ID_VALUE_INDEX = 0;
        private const int JOB_NAME_INDEX = 1;
        private const int MINIMUM_COLUMN_WIDTH = 200;

        private List<string> availableJobs;
        private bool isFunctionAuthorized;
        /// <summary>
        /// Only ids whose job name is non-empty appear; a blank selection removes the id.
        /// </summary>
        public Dictionary<uint, string> JidLookupTable { get; private set; }

        public FieldbusJidLookupTable(JobIdLookupTableClass jobIdLookupTableClass, List<string> availableJobs, bool isFunctionAuthorized)
        {
            this.isFunctionAuthorized = isFunctionAuthorized;
            // InitializeComponent must run first, since it creates dataGridViewWithHelpBox1, which
            // every later step uses.
            InitializeComponent();
            dataGridViewWithHelpBox1.IsOperationallyEnabled = isFunctionAuthorized;
            // The caller's list is copied before the blank entry goes in at index 0, so the
            // caller's list is left unchanged.
            this.availableJobs = new List<string>(availableJobs);
            this.availableJobs.Insert(0, string.Empty);
            // MaxJobId is passed as the last id, not as a count: CreateRows adds MaxJobId + 1
            // rows.
            BuildTable((int)FieldbusHelper.MaxJobId, jobIdLookupTableClass.JidLookup);
            // Text is set before LoadControlConfig because SetHelpText uses it as the bold heading
            // of the help box.
            Text = Properties.Resources.FieldbusJidLookupTableFormName;
            LoadControlConfig(!isFunctionAuthorized);
        }

        private void BuildTable(int numberOfRows, Dictionary<uint, string> startingValues)
        {
            CreateColumns();
            CreateRows(numberOfRows, startingValues);
        }

        /// <summary>
        /// Rows are fetched by the loop counter, so the grid must start empty, and row i then has
        /// id i; ids in startingValues above numberOfRows are not shown.
        /// </summary>
        private void CreateRows(int numberOfRows, Dictionary<uint, string> startingValues)
        {
            DataGridViewRow startRow;
            for (uint i = 0; i <= numberOfRows; i++)
            {
                dataGridViewWithHelpBox1.dataGridView.Rows.Add();
                startRow = dataGridViewWithHelpBox1.dataGridView.Rows[(int)i];
                startRow.Cells[ID_VALUE_INDEX].Value = i;
                startRow.Cells[ID_VALUE_INDEX].ReadOnly = true;
                ((DataGridViewComboBoxCell)startRow.Cells[JOB_NAME_INDEX]).DataSource = availableJobs;
                if (startingValues.ContainsKey(i))
                {
                    startRow.Cells[JOB_NAME_INDEX].Value = startingValues[i];
                }
                else
                {
                    startRow.Cells[JOB_NAME_INDEX].Value = string.Empty;
                }
                startRow = new DataGridViewRow();
            }
        }

        private void CreateColumns()
        {
            dataGridViewWithHelpBox1.dataGridView.Columns.Add(new DataGridViewTextBoxColumn());
            dataGridViewWithHelpBox1.dataGridView.Columns[ID_VALUE_INDEX].HeaderText = Properties.Resources.FieldbusJidLookupTableIdColumnTitle;
            dataGridViewWithHelpBox1.dataGridView.Columns[ID_VALUE_INDEX].ValueType = typeof(int);
            dataGridViewWithHelpBox1.dataGridView.Columns[ID_VALUE_INDEX].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            // The job column fills the remaining width but keeps at least MINIMUM_COLUMN_WIDTH
            // pixels, and its cells get a white background.
            dataGridViewWithHelpBox1.dataGridView.Columns.Add(new DataGridViewComboBoxColumn()
            {
                AutoComplete = true,
                DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton
            });
            dataGridViewWithHelpBox1.dataGridView.Columns[JOB_NAME_INDEX].HeaderText = Properties.Resources.FieldbusJidLookupTableJobNameColumnTitle;
            dataGridViewWithHelpBox1.dataGridView.Columns[JOB_NAME_INDEX].ValueType = typeof(string);
            dataGridViewWithHelpBox1.dataGridView.Columns[JOB_NAME_INDEX].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewWithHelpBox1.dataGridView.Columns[JOB_NAME_INDEX].MinimumWidth = MINIMUM_COLUMN_WIDTH;
            ((DataGridViewComboBoxColumn)dataGridViewWithHelpBox1.dataGridView.Columns[JOB_NAME_INDEX]).FlatStyle = FlatStyle.Flat;
            ((DataGridViewComboBoxColumn)dataGridViewWithHelpBox1.dataGridView.Columns[JOB_NAME_INDEX]).DefaultCellStyle = new DataGridViewCellStyle() 
            { 
                BackColor = System.Drawing.Color.White 
            };
        }

        private void SetHelpText()
        {
            string boldText = Text;
            // The two column titles fill the placeholders of the help text resource, id title
            // first.
            string additionalText = string.Format(Properties.Resources.FieldbusJidLookupTableHelpText, Properties.Resources.FieldbusJidLookupTableIdColumnTitle, Properties.Resources.FieldbusJidLookupTableJobNameColumnTitle);
            dataGridViewWithHelpBox1.SetHelpText(boldText, additionalText);
        }

        /// <summary>
        /// isReadOnly is the inverse of isFunctionAuthorized; AdjustReadOnlyStyle then colours
        /// read-only cells such as the id column. InitDictionary runs last so it reads the rows as
        /// built.
        /// </summary>
        private void LoadControlConfig(bool isReadOnly)
        {
            dataGridViewWithHelpBox1.dataGridView.CellValidated += DataGridView_CellValidated;
            dataGridViewWithHelpBox1.dataGridView.DataError += DataGridView_DataError;
            Disposed += FieldbusJidLookupTable_Disposed;
            dataGridViewWithHelpBox1.AdjustReadOnlyStyle(isReadOnly);
            SetHelpText();
            InitDictionary();
        }

        /// <summary>
        /// Unsubscribes the handlers LoadControlConfig attached, including this one.
        /// </summary>
        private void FieldbusJidLookupTable_Disposed(object sender, EventArgs e)
        {
            dataGridViewWithHelpBox1.dataGridView.CellValidated -= DataGridView_CellValidated;
            dataGridViewWithHelpBox1.dataGridView.DataError -= DataGridView_DataError;
            Disposed -= FieldbusJidLookupTable_Disposed;
        }

        /// <summary>
        /// The row index is used as the id, which holds because CreateRows gives row i the id i.
        /// </summary>
        private void InitDictionary()
        {
            JidLookupTable = new Dictionary<uint, string>();
            for (int i = 0; i < dataGridViewWithHelpBox1.dataGridView.Rows.Count; i++)
            {
                if (!string.IsNullOrEmpty(dataGridViewWithHelpBox1.dataGridView.Rows[i].Cells[JOB_NAME_INDEX].Value?.ToString()))
                {
                    EditJidDictionary((uint)i, dataGridViewWithHelpBox1.dataGridView.Rows[i].Cells[JOB_NAME_INDEX].Value.ToString());
                }
            }
        }

        /// <summary>
        /// Builds a row error message: for the job column it names the cell's value, and for other
        /// columns it uses the exception message, or a general text when that message is empty.
        /// </summary>
        private void DataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            string exceptionMessage = "";
            if (e.ColumnIndex == JOB_NAME_INDEX)
            {
                exceptionMessage = string.Format(Properties.Resources.FieldbusJobNameDoesNotExist, dataGridViewWithHelpBox1.dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
            }
            else
            {
                exceptionMessage = string.IsNullOrEmpty(e.Exception.Message) ? Properties.Resources.GeneralException : e.Exception.Message;
            }
            // The message and dialog appear only when the row's error text changes, so a repeat of
            // the same error is not shown twice; CellValidated clears the text once a listed job
            // is chosen.
            if (!exceptionMessage.Equals(dataGridViewWithHelpBox1.dataGridView.Rows[e.RowIndex].ErrorText))
            {
                dataGridViewWithHelpBox1.dataGridView.Rows[e.RowIndex].ErrorText = exceptionMessage;
                if (e.ColumnIndex == JOB_NAME_INDEX)
                {
                    OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Error, string.Format(Properties.Resources.FieldbusJidFileDoesNotExist, e.RowIndex, dataGridViewWithHelpBox1.dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()), null);
                }
                else
                {
                    OperatorInputDialog.ShowExceptionMessage(dataGridViewWithHelpBox1.GetFormattedException(e));
                }
            }
            e.Cancel = true;
        }

        /// <summary>
        /// Runs after each cell validates; a null value is replaced by an empty string.
        /// </summary>
        private void DataGridView_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewCell dataCell = dataGridViewWithHelpBox1.dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (dataCell.Value is null)
            {
                dataCell.Value = string.Empty;
            }
            // The cast makes Contains compare with object Equals against the cell's boxed value.
            // Strings still compare by content.
            // The edited value is read: Mono's grid raises CellValidated before it stores the edit in
            // Value.
            if (((IEnumerable<object>)availableJobs).Contains(dataCell.EditedFormattedValue))
            {
                dataGridViewWithHelpBox1.dataGridView.Rows[e.RowIndex].ErrorText = string.Empty;
            }
            // The dictionary takes the edited text whether or not the list check above matched,
            // and the id is read from the id column and converted to uint.
            EditJidDictionary(Convert.ToUInt32(dataGridViewWithHelpBox1.dataGridView.Rows[e.RowIndex].Cells[ID_VALUE_INDEX].Value), dataGridViewWithHelpBox1.dataGridView.Rows[e.RowIndex].Cells[JOB_NAME_INDEX].EditedFormattedValue?.ToString());
        }

        /// <summary>
        /// An empty or null name removes the id, and any other name adds or overwrites it. Example:
        /// setting id 5 to a job and then to the blank entry leaves no key 5.
        /// </summary>
        private void EditJidDictionary(uint jid, string jobName)
        {
            if (string.IsNullOrEmpty(jobName))
            {
                if (JidLookupTable.ContainsKey(jid))
                {
                    JidLookupTable.Remove(jid);
                }
            }
            else
            {
                if (JidLookupTable.ContainsKey(jid))
                {
                    JidLookupTable[jid] = jobName;
                }
                else
                {
                    JidLookupTable.Add(jid, jobName);
                }
            }
        }
    }
}
