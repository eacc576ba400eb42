using System;
using System.Drawing;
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

        private Color disabledItemForeColor = SystemColors.GrayText;

        /// <summary>
        /// The text colour of read-only rows. It is handed to the base grid where the runtime has
        /// the property (.NET Framework 4.7.2 and later; Mono's grid has none).
        /// </summary>
        public new Color DisabledItemForeColor
        {
            get { return disabledItemForeColor; }
            set
            {
                disabledItemForeColor = value;
                typeof(PropertyGrid).GetProperty(nameof(DisabledItemForeColor))?.SetValue(this, value);
            }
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
