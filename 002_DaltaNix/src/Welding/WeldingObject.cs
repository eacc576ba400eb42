using System;
using System.Drawing;
using DaltaNix.Shapes;

namespace DaltaNix.Welding
{
    /// <summary>
    /// This class is used to represent a weld object in the WeldingObjectsQueue.
    /// </summary>
    public class WeldingObject
    {
        public Bitmap IconImage;
        public WeldingObjectUserControl WeldingObjectUI;
        public WeldShapesBase WeldShape;

        public string Name { get; set; }
        /// <summary>
        /// Throws if WeldShape or its GroupData is null; the parameterless constructor leaves
        /// WeldShape null.
        /// </summary>
        public int GroupId { get { return WeldShape.GroupData.GroupId; } }   
        public int NextGroupId = -1; //used in writeGroup throughput output.

        public string GroupName = "";
        public string JobName = "";

        public WeldingObject()
        {
        }

        /// <summary>
        /// Class constructor that takes a welding object name and its weld shape.
        /// </summary>
        /// <param name="name">The weld object name</param>
        public WeldingObject(string name, WeldShapesBase weldShape, string groupName, bool runUiAnimations, string jobName="")
        {
            WeldingObjectUI = new WeldingObjectUserControl(this,runUiAnimations);
            Name = name;
            // A loop count above 1 is shown after the name, for example "Seam [3]".
            WeldingObjectUI.WeldingObjectName = Name + (weldShape.Loop > 1 ? " [" +weldShape.Loop.ToString()+ "]" : "");
            WeldingObjectUI.IconImage = weldShape.IconImage;
            WeldShape = weldShape;
            WeldingObjectUI.Show();

            GroupName = groupName;
            JobName = jobName;
        }

        /// <summary>
        /// Abstract function to be implemented by derived classes.
        /// </summary>
        public virtual bool Execute()
        {
            // Queue entries must override this.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Used to set the Abort operation flag.
        /// </summary>
        public virtual void AbortOperation()
        {
        }

        /// <summary>
        /// Returns the expected cycle time a weldshape to complete execution.
        /// </summary>
        public virtual double ExpectedCycleTime()
        {
            return WeldShape.ExpectedCycleTime();
        }

        /// <summary>
        /// Only drops the reference; the user control itself is not disposed here.
        /// </summary>
        public virtual void Dispose()
        {
            WeldingObjectUI = null;
        }
    }
}
