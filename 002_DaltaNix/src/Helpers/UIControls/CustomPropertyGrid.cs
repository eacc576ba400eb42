using System;
using System.Windows.Forms;

namespace DaltaNix.Helpers.UIControls
{
    /// <summary>
    /// Property grid that tells when the user is entering data: EnteringDataEvent fires true when
    /// the grid gets the focus and false when it loses it.
    /// </summary>
    public class CustomPropertyGrid : PropertyGrid
    {
        private event GenericDelegate<bool> enteringDataEvent;

        public event GenericDelegate<bool> EnteringDataEvent
        {
            add { enteringDataEvent += value; }
            remove { enteringDataEvent -= value; }
        }

        /// <summary>The window the grid sits in.</summary>
        public Form ParentWindow { get; private set; }

        public void SetParent(Form parent)
        {
            ParentWindow = parent;
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            enteringDataEvent.SyncFire(true);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            enteringDataEvent.SyncFire(false);
        }
    }
}
