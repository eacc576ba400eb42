// Stand-in for the maker's marking graphics library (IpgMarkingGraphicsLibrary): its alignment object
// windows. A plain editor (a property grid over the alignment object) and the location selection
// window's open state. Written from the program's callers.
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using IpgMarkingGraphicsLibrary.AlignmentObjects.ImageDatabase;

namespace IpgMarkingGraphicsLibrary.AlignmentObjects.UIControls
{
    /// <summary>Edits one alignment object; each change is announced through DataInterface.AlignmentObjectEdited.</summary>
    public class AlignmentObjectEditor : Form
    {
        public AlignmentObjectEditor(AlignmentObject alignmentObject)
        {
            AlignmentObject = alignmentObject;
            Text = alignmentObject.Name;
            Width = 400;
            Height = 600;
            var grid = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = alignmentObject };
            grid.PropertyValueChanged += (s, e) => DataInterface.DataInterface.OnAlignmentObjectEdited(AlignmentObject.Name);
            Controls.Add(grid);
        }

        public AlignmentObject AlignmentObject { get; }

        /// <summary>In image database mode, runs the alignment object once on the stored images (a test run).</summary>
        public Task AutoRunCurrentDbEntryIfInDbModeAsync()
        {
            if (AlignmentObject.ImageDatabaseConfig?.Source != AcquisitionSource.ImageDatabase)
                return Task.CompletedTask;
            return AlignmentObject.ExecutePrimaryAsync(true);
        }
    }

    /// <summary>The window where the operator picks a location; only one is open at a time.</summary>
    public class LocationSelectionForm : Form
    {
        public static bool IsOpen { get; private set; }

        /// <summary>Raised with true when the window shows and false when it closes.</summary>
        public static event IPGCommon.Events.GenericDelegate<bool> LocationSelectionDisplayed;

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            IsOpen = true;
            LocationSelectionDisplayed?.Invoke(true);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            IsOpen = false;
            LocationSelectionDisplayed?.Invoke(false);
            base.OnFormClosed(e);
        }
    }
}
