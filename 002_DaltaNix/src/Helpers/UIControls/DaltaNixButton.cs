/*
 * Flat, auto-sized button drawn black on gold that turns light gray while disabled; the colors are
 * set in the constructor and set again whenever Enabled changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DaltaNix.Helpers.UIControls
{
    public class DaltaNixButton : Button
    {
        private System.ComponentModel.IContainer components;

        public DaltaNixButton()
        {
            InitializeComponent();
            this.FlatStyle = FlatStyle.Flat;
            this.BackColor = Color.Gold;
            this.ForeColor = Color.Black;
            this.AutoSize = true;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);

            // This replaces any BackColor a caller assigned, each time Enabled flips.
            this.BackColor = (this.Enabled) ? Color.Gold : Color.LightGray;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
