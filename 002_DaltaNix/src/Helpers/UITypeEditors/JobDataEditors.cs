/*
 * Three modal property grid editors for job data; each gets the grid's editor service, shows a
 * dialog through it and returns either a new value or the value it was given. Without an editor
 * service, every one returns the value unchanged. The action list and brightness editors work on a
 * clone and return it only on OK. The signal monitor editor hands its window the very object being
 * edited and always returns that object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DaltaNix.Helpers.UIControls;
using DaltaNix.Security;
using DaltaNix.Welding;

namespace DaltaNix.Helpers.UITypeEditors
{
    /// <summary>
    /// Edits a job's list of point-and-shoot actions in the action collection window. The window
    /// works on a copy, so Cancel leaves the job's list as it was; editing needs Edit_Job.
    /// </summary>
    public class ActionCollectionEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService editorService = (IWindowsFormsEditorService)provider?.GetService(typeof(IWindowsFormsEditorService));
            if (editorService == null)
                return value;

            // The window gets the property's display name as its title and whether the user may
            // use Edit_Job; the result is read inside the using block, before the window is
            // disposed.
            using (ActionCollectionEditorWindow window = new ActionCollectionEditorWindow(context?.PropertyDescriptor?.DisplayName, DaltaNixSecurity.IsFunctionAuthorized(Function.Edit_Job)))
            {
                // A null value starts the window with an empty list, so OK on a property that had
                // no list returns a new one.
                window.ActionList = value == null ? new List<ActionCollectionBase>() : (List<ActionCollectionBase>)HelperMethods.Clone(value);
                return editorService.ShowDialog(window) == DialogResult.OK ? window.ActionList : value;
            }
        }
    }

    /// <summary>
    /// Edits a job's signal monitor settings in the signal monitor job data window, which writes
    /// them back only on OK.
    /// </summary>
    public class SignalMonitorJobDataEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService editorService = (IWindowsFormsEditorService)provider?.GetService(typeof(IWindowsFormsEditorService));
            if (editorService == null || !(value is SignalMonitorJobData))
                return value;

            using (SignalMonitorJobDataEditorWindow window = new SignalMonitorJobDataEditorWindow(context?.PropertyDescriptor?.DisplayName))
            {
                window.SignalMonitorJobData = (SignalMonitorJobData)value;
                // The dialog result is not looked at: the grid gets back the same instance, so any
                // change reaches the job only through the window writing into this object.
                editorService.ShowDialog(window);
            }
            return value;
        }
    }

    /// <summary>
    /// Edits the camera brightness settings (exposure time, digital gain) of a vision step on a
    /// copy in a property dialog; OK returns the copy.
    /// </summary>
    public class ImageBrightnessSettingsTypeEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService editorService = (IWindowsFormsEditorService)provider?.GetService(typeof(IWindowsFormsEditorService));
            if (editorService == null || value == null)
                return value;

            // The grid edits the clone, so Cancel or closing the form leaves the original settings
            // untouched.
            object copy = HelperMethods.Clone(value);
            using (Form form = new Form { Text = context?.PropertyDescriptor?.DisplayName, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(320, 200), MinimizeBox = false, MaximizeBox = false })
            {
                PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = copy, ToolbarVisible = false, HelpVisible = false };
                FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
                Button cancel = new Button { Text = Properties.Resources.Cancel, DialogResult = DialogResult.Cancel };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                buttons.Controls.Add(cancel);
                buttons.Controls.Add(ok);
                // The fill-docked grid is added before the bottom-docked button panel, so layout
                // gives the panel its 36 pixels first and the grid takes the rest.
                form.Controls.Add(grid);
                form.Controls.Add(buttons);
                // Escape closes with Cancel; no accept button is set, so Enter stays with the
                // grid.
                form.CancelButton = cancel;
                return editorService.ShowDialog(form) == DialogResult.OK ? copy : value;
            }
        }
    }
}
