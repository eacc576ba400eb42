namespace DaltaNix.Helpers.UIControls
{
    partial class LookupTable<T,R>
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
            this.rootTable = new System.Windows.Forms.TableLayoutPanel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.daltaNixButton1 = new DaltaNixButton();
            this.daltaNixButton2 = new DaltaNixButton();
            this.rootTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // rootTable
            // 
            this.rootTable.ColumnCount = 2;
            this.rootTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.rootTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.rootTable.Controls.Add(this.daltaNixButton1, 0, 1);
            this.rootTable.Controls.Add(this.daltaNixButton2, 1, 1);
            this.rootTable.Controls.Add(this.dataGridView1, 0, 0);
            this.rootTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rootTable.Location = new System.Drawing.Point(0, 0);
            this.rootTable.Name = "rootTable";
            this.rootTable.RowCount = 2;
            this.rootTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.rootTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.rootTable.Size = new System.Drawing.Size(800, 450);
            this.rootTable.TabIndex = 0;
            // 
            // dataGridView1
            // 
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.rootTable.SetColumnSpan(this.dataGridView1, 2);
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(3, 3);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(794, 413);
            this.dataGridView1.TabIndex = 1;
            // 
            // daltaNixButton1
            // 
            this.daltaNixButton1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.daltaNixButton1.AutoSize = true;
            this.daltaNixButton1.BackColor = System.Drawing.Color.Gold;
            this.daltaNixButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.daltaNixButton1.ForeColor = System.Drawing.Color.Black;
            this.daltaNixButton1.Location = new System.Drawing.Point(152, 422);
            this.daltaNixButton1.Name = "daltaNixButton1";
            this.daltaNixButton1.Size = new System.Drawing.Size(95, 25);
            this.daltaNixButton1.TabIndex = 0;
            this.daltaNixButton1.Text = "OK";
            this.daltaNixButton1.UseVisualStyleBackColor = false;
            this.daltaNixButton1.Click += new System.EventHandler(this.daltaNixButton1_Click);
            // 
            // daltaNixButton2
            // 
            this.daltaNixButton2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.daltaNixButton2.AutoSize = true;
            this.daltaNixButton2.BackColor = System.Drawing.Color.Gold;
            this.daltaNixButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.daltaNixButton2.ForeColor = System.Drawing.Color.Black;
            this.daltaNixButton2.Location = new System.Drawing.Point(553, 422);
            this.daltaNixButton2.Name = "daltaNixButton2";
            this.daltaNixButton2.Size = new System.Drawing.Size(94, 25);
            this.daltaNixButton2.TabIndex = 0;
            this.daltaNixButton2.Text = "Cancel";
            this.daltaNixButton2.UseVisualStyleBackColor = false;
            // 
            // LookupTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.rootTable);
            this.Name = "LookupTable";
            this.Text = "LookupTable";
            this.rootTable.ResumeLayout(false);
            this.rootTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel rootTable;
        private DaltaNixButton daltaNixButton1;
        private DaltaNixButton daltaNixButton2;
        private System.Windows.Forms.DataGridView dataGridView1;
        public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<T, R>> Data { get; private set; }
    }
}
