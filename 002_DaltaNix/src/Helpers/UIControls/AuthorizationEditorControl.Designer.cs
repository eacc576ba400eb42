namespace DaltaNix.Helpers.UIControls
{
    partial class AuthorizationEditorControl
    {
        private System.Windows.Forms.PropertyGrid _dictPgrid;

        private void InitializeComponent()
        {
            this._dictPgrid = new System.Windows.Forms.PropertyGrid();
            this.SuspendLayout();
            // 
            // _dictPgrid
            // 
            this._dictPgrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._dictPgrid.Name = "_dictPgrid";
            this._dictPgrid.ToolbarVisible = false;
            // 
            // AuthorizationEditorControl
            // 
            this.Controls.Add(this._dictPgrid);
            this.Name = "AuthorizationEditorControl";
            this.Size = new System.Drawing.Size(400, 400);
            this.ResumeLayout(false);
        }
    }
}
