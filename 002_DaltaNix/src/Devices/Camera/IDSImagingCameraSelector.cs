using System;
using uEye.Types;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DaltaNix.Devices.Camera
{
    public partial class IDSImagingCameraSelector : UserControl
    {
        #region Event member
        /// <summary>
        /// UpdateCameraList is wrapped in this delegate so device events can run it on the UI
        /// thread through Invoke.
        /// </summary>
        public delegate void AddCameraListItem();
        public AddCameraListItem cameraDelegate;     // Delegate for Camera flow controll
        #endregion

        /// <summary>
        /// Prop. to access selected camera ID outside
        /// </summary>
        /// <value>selected camers ID</value>
        public Int32 CameraID
        {
            set;
            get;
        }
        /// <summary>
        /// Prop. to access selected camera device ID outside
        /// </summary>
        /// <value>selected camers device ID</value>
        public
        Int32 DeviceID
        {
            set;
            get;
        }

        #region Construction/Destruction
        /// <summary>
        /// Constructor
        /// </summary>
        public IDSImagingCameraSelector()
        {
            // form creation
            InitializeComponent();

            // set camera control event
            cameraDelegate = new AddCameraListItem(UpdateCameraList);
            /* ListView i.e. camera view properties...
             */
            listViewCamera.FullRowSelect = true;

            // Plugging in and unplugging a camera both lead to a full rebuild of the list.
            uEye.Info.Camera.EventNewDevice += new EventHandler(onCameraEvent);
            uEye.Info.Camera.EventDeviceRemoved += new EventHandler(onCameraEvent);

            InitCameraList();
            UpdateCameraList();
        }

        #endregion
        /// <summary>
        /// Camera is updated event and done here
        /// </summary>
        private void UpdateCameraList()
        {
            // The list is rebuilt from scratch, so any selection is lost, but CameraID and
            // DeviceID keep their last clicked values.
            listViewCamera.Items.Clear();
            CameraInformation[] cameraList;
            uEye.Info.Camera.GetCameraList(out cameraList);
            foreach(CameraInformation cameraInfo in cameraList)
            {
                ListViewItem item = new ListViewItem();
                // The "Available" column is the inverse of InUse, so a camera opened elsewhere
                // shows "No".
                item.Text = (cameraInfo.InUse) ? "No" : "Yes";
                item.ImageIndex = (cameraInfo.InUse) ? 1 : 0;
                item.SubItems.Add(cameraInfo.CameraID.ToString());
                item.SubItems.Add(cameraInfo.DeviceID.ToString());
                item.SubItems.Add(cameraInfo.Model);
                item.SubItems.Add(cameraInfo.SerialNumber);
                listViewCamera.Items.Add(item);
            }
            // Columns 3 and 4 are Model and Serial No.; a width of -2 makes the last column fill
            // the remaining width.
            listViewCamera.AutoResizeColumn(3, ColumnHeaderAutoResizeStyle.ColumnContent);
            listViewCamera.AutoResizeColumn(4, ColumnHeaderAutoResizeStyle.ColumnContent);
            listViewCamera.Columns[listViewCamera.Columns.Count - 1].Width = -2;
            
        }
        /// <summary>
        /// Camera List initialize
        /// </summary>
        private void InitCameraList()
        {
            listViewCamera.HideSelection = false;
        }
        /// <summary>
        /// camera event done the flow controll
        /// </summary>
        /// <param name="sender">sender object reference</param>
        /// <param name="e">event arguments</param>
        private void onCameraEvent(System.Object sender, EventArgs e)
        {
            // Invoke blocks the event thread until the list is rebuilt, and it needs the control's
            // window handle to exist.
            this.Invoke(cameraDelegate); // update list in main thread
        }
        /// <summary>
        /// clicked camera list 
        /// </summary>
        /// <param name="sender">sender object reference</param>
        /// <param name="e">event argument</param>
        private void listViewCamera_Click(object sender, EventArgs e)
        {
            
            if (listViewCamera.SelectedItems.Count != 0)
            {
                // Sub-items 1 and 2 hold the camera ID and device ID as text written by
                // UpdateCameraList, so this parse depends on that column order.
                CameraID = (Convert.ToInt32(listViewCamera.SelectedItems[0].SubItems[1].Text));
                DeviceID = (Convert.ToInt32(listViewCamera.SelectedItems[0].SubItems[2].Text));
            }
        }
    }
}
