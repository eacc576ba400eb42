/*
 * Lists every entry of MainForm.Variables as a read-only labelled text box in a scrolling flow
 * panel, built in the constructor in the same order as the list. Each box's text is data-bound to
 * its variable's Value. The variable's PropertyChanged and NameChanged events also push new values
 * and names onto the box through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DigitalRune.Windows.Docking;
using static ScanPackHelper.ScanPackLib;
using System.ComponentModel;
using System.Drawing;
using DaltaNix.Helpers.UIControls;
using System.Reflection;
using DaltaNix.Helpers;

namespace DaltaNix.SystemStatus
{
    public partial class SystemStatusRegistersWindow : ToolWindow
    {

        public SystemStatusRegistersWindow()
            : base()
        {
            InitializeComponent();

            List<TextBoxWithLabel> listOfControls = new List<TextBoxWithLabel>();
            for (int i=0;i<MainForm.Variables.Count();i++)
            {
               TextBoxWithLabel control = new TextBoxWithLabel();
               control.Name = MainForm.Variables[i].Name;
               control.BackColor = Color.White; 
               control.Label = MainForm.Variables[i].Name;
               control.Location = new Point(0, 0);
               control.Margin = new Padding(0);
               control.Padding = new Padding(0);
               control.ReadOnly = true;
               control.TextBox = "";
               control.TextBoxBackColor = Color.White;
               control.TextBoxBorder = BorderStyle.None;
               control.TextBoxPercentage = 100;
               // Both the binding and the event handlers update this box; the handlers rely on the
               // control's position in the panel matching the variable's index i.
               control.DataBindings.Add("TextBox", MainForm.Variables[i], "Value");
               MainForm.Variables[i].PropertyChanged += SystemStatusRegistersWindow_PropertyChanged;
               MainForm.Variables[i].NameChanged += SystemStatusRegistersWindow_NameChanged; 
               listOfControls.Add(control);
            }

            flowLayoutPanel1.Controls.AddRange(listOfControls.ToArray());
        }

        private void SystemStatusRegistersWindow_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Invoke needs a window handle, so changes that arrive before the window is created
            // are dropped.
            if (!Created)
                return;

             // The event's PropertyName carries the variable's position as a number, which selects
             // the box added at that index; a non-numeric name makes int.Parse throw. Invoke runs
             // the assignment on the UI thread and waits for it.
             TextBoxWithLabel labelControl = (TextBoxWithLabel)flowLayoutPanel1.Controls[int.Parse(e.PropertyName)];
            Invoke(new MethodInvoker(() => labelControl.TextBox = ((BindableString)sender).Value));
        }

        private void SystemStatusRegistersWindow_NameChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!Created)
                return;

            TextBoxWithLabel labelControl = (TextBoxWithLabel)flowLayoutPanel1.Controls[int.Parse(e.PropertyName)];
            // Same lookup as for value changes, but updates the caption from the variable's Name.
            Invoke(new MethodInvoker(() => labelControl.Label = ((BindableString)sender).Name));
        }

        public void Update(Bridge_status_t bridgeStatus)
        {

        }




    }
}
