/*
 * A form that shows key/value pairs as a two-column string DataTable in a grid, optionally
 * followed by three combo-box columns for status bit, error type and software response. The
 * constructor taking startingTable chains to the basic one, then fills the table; validation
 * handlers are attached only on Load. With the combo-box columns, key and value become read-only
 * and the OK button flags rows that share a Status Bit.
 */
using DaltaNix.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace DaltaNix.Helpers.UIControls
{
    public partial class LookupTable<T,R> : Form
    {
        private List<KeyValuePair<T, R>> dataCopy;
		private DataTable dataTable;

        public LookupTable(string formName, string keyName, string valueName, bool showDropdown)
        {
			InitializeComponent();
			dataCopy = new List<KeyValuePair<T, R>>();
            this.dataTable = new DataTable();
            this.dataTable.Columns.Add(keyName, typeof(string));
			this.dataTable.Columns.Add(valueName, typeof(string));
            this.dataTable.AcceptChanges();
            this.dataGridView1.DataSource = this.dataTable;
            if (showDropdown == true)
            {
				dataGridView1.Columns.Add(new DataGridViewComboBoxColumn() { DataSource = new string[] { "None", "Bit0", "Bit1", "Bit2", "Bit3", "Bit4", "Bit5", "Bit6", "Bit7" } });
				dataGridView1.Columns.Add(new DataGridViewComboBoxColumn() { DataSource = new string[] { "None", "Immediate", "Queued" } });
				dataGridView1.Columns.Add(new DataGridViewComboBoxColumn() { DataSource = new string[] { "None", "Abort Job", "Exit Group" } });
				// Columns are named by position, and "Status Bit" is the name the OK handler looks
				// up; with the extra columns the grid has five, so the two-column check in
				// DataGridView1_CellValueChanged skips its validation.
				dataGridView1.Columns[2].Name = "Status Bit";
				dataGridView1.Columns[3].Name = "Error Type";
				dataGridView1.Columns[4].Name = "Software Response";
			}  
			dataGridView1.AutoResizeColumns();
			this.Load += LookupTable_Load;
		}

        private void LookupTable_Load(object sender, EventArgs e)
        {
			// Attaching here rather than in the constructor means the values written by FillTable
			// during construction raise no validation.
			dataGridView1.CellValueChanged += DataGridView1_CellValueChanged;
			dataGridView1.DataError += DataGridView1_DataError;
		}

        private void DataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
			e.Cancel = true;
			// Only column 1 gets a row error, and only when its text does not parse as an integer.
			if (e.ColumnIndex == 1 && !int.TryParse(dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString(), out int val))
			{
				dataGridView1.Rows[e.RowIndex].ErrorText = "Invalid ID value.";
			}
		}

        private void DataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.Columns.Count == 2)
            {
				// A row is checked only once both of its cells hold text.
				if (string.IsNullOrEmpty(Convert.ToString(dataGridView1[0, e.RowIndex].Value)) || string.IsNullOrEmpty(Convert.ToString(dataGridView1[1, e.RowIndex].Value)))
				{
					return;
				}
				try
				{
					// Both cell texts are converted to T and R; a failed conversion marks the row,
					// for example a key of "abc" with T as int raises FormatException, and this
					// handler never clears the mark.
					T key = (T)Convert.ChangeType(dataGridView1[0, e.RowIndex].Value.ToString(), typeof(T));
					R value = (R)Convert.ChangeType(dataGridView1[1, e.RowIndex].Value.ToString(), typeof(R));
				}
				catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is InvalidCastException)
				{
					dataGridView1.Rows[e.RowIndex].ErrorText = "Invalid ID value.";
				}
			}
		}

		public LookupTable(string formName, string keyName, string valueName, List<KeyValuePair<T, R>> startingTable, bool showDropdown) : this(formName, keyName, valueName, showDropdown)
        {
            // Replaces the empty list made by the chained constructor with a copy of
            // startingTable.
            dataCopy = new List<KeyValuePair<T, R>>(startingTable);
            this.Text = formName;
            FillTable(startingTable);
            this.dataGridView1.AutoResizeColumns();
            if (showDropdown == true)
            {
				// Only the combo-box columns stay editable, and no new rows can be added.
				this.dataGridView1.Columns[0].ReadOnly = true;
				this.dataGridView1.Columns[1].ReadOnly = true;
                this.dataGridView1.AllowUserToAddRows = false;
            }
        }

        private void FillTable(List<KeyValuePair<T, R>> data)
        {
            this.dataTable.Clear();
            for (int i = 0; i < data.Count; i++)
            {
                var row = this.dataTable.NewRow();
                row[0] = data[i].Key;
                row[1] = data[i].Value;
                try
                {
					row[2] = "Not Assigned";
                }
                catch (Exception ex)
                {
				}
                this.dataTable.Rows.Add(row);
            }

            // Above ten entries the value column turns read-only: 11 pairs lock it, 10 leave it
            // editable.
            if (data.Count > 10)
            {
                this.dataTable.Columns[1].ReadOnly = true;
            }
            this.dataTable.AcceptChanges();
        }

        private void daltaNixButton1_Click(object sender, EventArgs e)
        {
			if (!dataGridView1.Columns.Contains("Status Bit"))
			{
				return;
			}
			var rowsByBit = new Dictionary<string, List<DataGridViewRow>>();
			foreach (DataGridViewRow row in dataGridView1.Rows)
			{
				if (row.IsNewRow)
				{
					continue;
				}
				// Clearing each row first removes marks left by an earlier press once the clash is
				// gone.
				row.ErrorText = string.Empty;
				string bit = Convert.ToString(row.Cells["Status Bit"].Value);
				if (string.IsNullOrEmpty(bit) || bit == "None")
				{
					continue;
				}
				if (!rowsByBit.TryGetValue(bit, out List<DataGridViewRow> bitRows))
				{
					bitRows = new List<DataGridViewRow>();
					rowsByBit[bit] = bitRows;
				}
				bitRows.Add(row);
			}
			foreach (List<DataGridViewRow> bitRows in rowsByBit.Values)
			{
				// Only bits shared by two or more rows are flagged; if keys A and C both use Bit2,
				// each of those rows gets "Statuses {A, C} are assigned to the same Status Bit."
				if (bitRows.Count < 2)
				{
					continue;
				}
				var keys = new List<string>();
				foreach (DataGridViewRow row in bitRows)
				{
					keys.Add(Convert.ToString(row.Cells[0].Value));
				}
				string message = "Statuses {" + string.Join(", ", keys) + "} are assigned to the same Status Bit.";
				foreach (DataGridViewRow row in bitRows)
				{
					row.ErrorText = message;
				}
			}
		}
    }
}
