/*
 * Lists the devices known to an ArenaNET system in a read-only grid and records the user's choice
 * as IpAddress and MacAddress. The constructor refreshes the device list and fills one row per
 * device. It preselects the row whose IP matches the address passed in, and otherwise defaults the
 * choice to the first device. Clicking a row later overwrites the choice. When the refresh finds
 * no devices, the constructor sets NoCameraFound and leaves the grid without columns, so the owner
 * should check that flag after construction.
 */
using ArenaNET;
using DaltaNix.Properties;
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace DaltaNix.Devices.Camera
{
    public class LucidVisionCameraSelector : UserControl
    {
        private ISystem system;
        /// <summary>
        /// The IP to preselect, compared by exact string equality against each device's
        /// IpAddressStr.
        /// </summary>
        private string selectedIPAddress;
        private IContainer components;
        private DataGridView dgvCamera;

        public string IpAddress { get; set; }

        public string MacAddress { get; set; }

        public bool NoCameraFound { get; set; }

        public LucidVisionCameraSelector(ArenaNET.ISystem sys, string ipAddress)
        {
            this.InitializeComponent();

            this.selectedIPAddress = ipAddress;

            this.system = sys;
            // Refreshes the system's device list before Devices is read below.
            this.system.UpdateDevices(100);

            // This early return leaves IpAddress and MacAddress null and the grid unconfigured.
            if (this.system.Devices.Count == 0)
            {
                this.NoCameraFound = true;
                return;
            }

            // Column order matters because the click handler reads the IP from cell 0 and the MAC
            // from cell 1.
            this.dgvCamera.ColumnCount = 4;
            this.dgvCamera.Columns[0].Name = Resources.LucidCamSelectorIpAddress;
            this.dgvCamera.Columns[1].Name = Resources.LucidCamSelectorMacAddress;
            this.dgvCamera.Columns[2].Name = Resources.LucidCamSelectorModelName;
            this.dgvCamera.Columns[3].Name = Resources.LucidCamSelectorSerialNumber;

            bool anyRowSelected = false;
            int matchedRowIndex = -1;

            // If several devices share the selected IP, the last one to match supplies IpAddress,
            // MacAddress and matchedRowIndex.
            this.system.Devices.ForEach((IDeviceInfo info) =>
            {
                ArrayList items = new ArrayList();
                items.Add(info.IpAddressStr);
                items.Add(info.MacAddressStr);
                items.Add(info.ModelName);
                items.Add(info.SerialNumber);

                int rowIndex = this.dgvCamera.Rows.Add(items.ToArray());

                if (info.IpAddressStr == selectedIPAddress)
                {
                    this.dgvCamera.Rows[rowIndex].Selected = true;
                    anyRowSelected = true;
                    matchedRowIndex = rowIndex;
                    this.IpAddress = info.IpAddressStr;
                    this.MacAddress = info.MacAddressStr;
                }
            });

            if (matchedRowIndex >= 0)
            {
                // Makes the preselected row the current row, not only a highlighted one.
                this.dgvCamera.CurrentCell = this.dgvCamera.Rows[matchedRowIndex].Cells[0];
            }

            // Fall back to the first device when no row matched
            if (!anyRowSelected && this.system.Devices.Count > 0)
            {
                // For example, if selectedIPAddress matches neither of two devices, the first
                // device's addresses are reported even though no row is highlighted.
                IDeviceInfo firstDevice = this.system.Devices[0];
                this.IpAddress = firstDevice.IpAddressStr;
                this.MacAddress = firstDevice.MacAddressStr;
            }
        }

        private void dgvCamera_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the column header, so clicking a header leaves the current choice
            // unchanged.
            if (e.RowIndex != -1)
            {
                this.IpAddress = this.dgvCamera.Rows[e.RowIndex].Cells[0].Value.ToString();
                this.MacAddress = this.dgvCamera.Rows[e.RowIndex].Cells[1].Value.ToString();
            }
        }

        private void LucidVisionCameraSelector_Load(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvCamera = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCamera)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvCamera
            // 
            this.dgvCamera.AllowUserToAddRows = false;
            this.dgvCamera.AllowUserToDeleteRows = false;
            this.dgvCamera.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvCamera.BackgroundColor = System.Drawing.Color.White;
            this.dgvCamera.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCamera.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvCamera.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Maroon;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCamera.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCamera.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCamera.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvCamera.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCamera.Location = new System.Drawing.Point(0, 0);
            this.dgvCamera.MultiSelect = false;
            this.dgvCamera.Name = "dgvCamera";
            this.dgvCamera.ReadOnly = true;
            this.dgvCamera.RowHeadersVisible = false;
            this.dgvCamera.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Gold;
            this.dgvCamera.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvCamera.RowTemplate.ReadOnly = true;
            this.dgvCamera.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCamera.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCamera.Size = new System.Drawing.Size(430, 150);
            this.dgvCamera.TabIndex = 4;
            this.dgvCamera.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCamera_CellClick);
            // 
            // LucidVisionCameraSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.dgvCamera);
            this.Name = "LucidVisionCameraSelector";
            this.Size = new System.Drawing.Size(430, 150);
            this.Load += new System.EventHandler(this.LucidVisionCameraSelector_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCamera)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
