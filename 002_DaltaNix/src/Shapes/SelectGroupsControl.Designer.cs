using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DaltaNix.Shapes
{
    /// <summary>
    /// This control is for selecting groups in the daltanix project file
    /// </summary>
    public class SelectGroupsControl : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public SelectGroupsControl()
        {
            InitializeComponent();
        }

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.evrariaGroupBox4 = new DaltaNix.Helpers.UIControls.EVRARIAGroupBox();
            this.listViewGroups = new System.Windows.Forms.ListView();
            this.columnHeaderIndex = new System.Windows.Forms.ColumnHeader();
            this.evrariaGroupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // evrariaGroupBox4
            // 
            this.evrariaGroupBox4.BorderWidth = 6;
            this.evrariaGroupBox4.Controls.Add(this.listViewGroups);
            this.evrariaGroupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evrariaGroupBox4.DrawInteriorProp = false;
            this.evrariaGroupBox4.FontColor = System.Drawing.Color.White;
            this.evrariaGroupBox4.GradientBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.evrariaGroupBox4.GradientTopColor = System.Drawing.Color.Gray;
            this.evrariaGroupBox4.InteriorBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.evrariaGroupBox4.InteriorTopColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.evrariaGroupBox4.Location = new System.Drawing.Point(0, 0);
            this.evrariaGroupBox4.Name = "evrariaGroupBox4";
            this.evrariaGroupBox4.Padding = new System.Windows.Forms.Padding(5);
            this.evrariaGroupBox4.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(143)))), ((int)(((byte)(116)))));
            this.evrariaGroupBox4.Size = new System.Drawing.Size(290, 263);
            this.evrariaGroupBox4.TabIndex = 7;
            this.evrariaGroupBox4.TabStop = false;
            this.evrariaGroupBox4.Text = "Select Groups";
            this.evrariaGroupBox4.TextCenterAlign = true;
            // 
            // listViewGroups
            // 
            this.listViewGroups.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewGroups.CheckBoxes = true;
            this.listViewGroups.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderIndex});
            this.listViewGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewGroups.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewGroups.Location = new System.Drawing.Point(5, 18);
            this.listViewGroups.MultiSelect = false;
            this.listViewGroups.Name = "listViewGroups";
            this.listViewGroups.Size = new System.Drawing.Size(280, 240);
            this.listViewGroups.TabIndex = 0;
            this.listViewGroups.UseCompatibleStateImageBehavior = false;
            this.listViewGroups.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderIndex
            // 
            this.columnHeaderIndex.Text = "Index";
            this.columnHeaderIndex.Width = 145;
            // 
            // SelectGroupsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.evrariaGroupBox4);
            this.Name = "SelectGroupsControl";
            this.Size = new System.Drawing.Size(290, 263);
            this.evrariaGroupBox4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DaltaNix.Helpers.UIControls.EVRARIAGroupBox evrariaGroupBox4;
        private System.Windows.Forms.ListView listViewGroups;
        private System.Windows.Forms.ColumnHeader columnHeaderIndex;

        /// <summary>
        /// Returns the selected groups
        /// </summary>
        public Dictionary<string, bool> GroupNames
        {
            get
            {
                Dictionary<string, bool> d = new Dictionary<string, bool>();
                for (int i = 0; i < listViewGroups.Items.Count; i++)
                    if (listViewGroups.Items[i].Checked)
                        d.Add(listViewGroups.Items[i].Text, listViewGroups.Items[i].Checked);
                return d;
            }
            set
            {
                value.Keys.ToList<String>().ForEach(g =>
                {
                    ListViewItem lvi = new ListViewItem(g);
                    lvi.Checked = false;
                    listViewGroups.Items.Add(lvi);
                });
            }
        }
    }
}
