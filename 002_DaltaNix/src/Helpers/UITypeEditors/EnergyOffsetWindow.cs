/*
 * Shows one of a shape's three integer energy offset lists in the fixed-length table of
 * IntListEditorForm and, when the window closes with OK, writes copies of the edited list back to
 * that list of the shape and of the other shapes given. EneryOffsetType picks both the title and
 * which list GetList reads and SetList writes. EneryOffsetType and WeldShape must therefore be set
 * before the window loads.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DaltaNix.Shapes;

namespace DaltaNix.Helpers.UITypeEditors
{
    /// <summary>Which of a shape's energy offset lists an EnergyOffsetWindow edits.</summary>
    public enum EneryOffsetType
    {
        EnergyOffset,
        ReflowEnergyOffset,
        RingEnergyOffset
    }

    /// <summary>
    /// Edits one energy offset list of WeldShape, one row per segment (the list keeps its length).
    /// On OK the edited list is written to WeldShape and to every shape of WeldShapes.
    /// </summary>
    public class EnergyOffsetWindow : IntListEditorForm
    {
        public EneryOffsetType EneryOffsetType { get; set; }
        public WeldShapesBase WeldShape { get; set; }
        public List<WeldShapesBase> WeldShapes { get; set; }

        /// <summary>
        /// The base gets no values, so the table starts empty and is filled in OnLoad once the
        /// properties are set; false turns off adding and deleting rows.
        /// </summary>
        public EnergyOffsetWindow() : base(Properties.Resources.EnergyOffset, null, false)
        {
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            Text = EneryOffsetType == EneryOffsetType.ReflowEnergyOffset ? Properties.Resources.ReflowEnergyOffset
                : EneryOffsetType == EneryOffsetType.RingEnergyOffset ? Properties.Resources.RingEnergyOffset : Properties.Resources.EnergyOffset;
            SetValues(GetList(WeldShape));
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Checked after the base call, so a closing cancelled there, or any result but OK,
            // writes nothing.
            if (DialogResult != DialogResult.OK || e.Cancel)
                return;
            List<WeldShapesBase> shapes = WeldShapes ?? new List<WeldShapesBase>();
            if (!shapes.Contains(WeldShape))
                shapes.Add(WeldShape);
            // Each shape gets its own new list, so no two shapes share one list instance.
            foreach (WeldShapesBase shape in shapes)
                SetList(shape, new List<int>(Values));
        }

        private List<int> GetList(WeldShapesBase shape)
        {
            switch (EneryOffsetType)
            {
                case EneryOffsetType.ReflowEnergyOffset: return shape.ReflowEnergyOffset;
                case EneryOffsetType.RingEnergyOffset: return shape.RingEnergyOffset;
                default: return shape.EnergyOffset;
            }
        }

        private void SetList(WeldShapesBase shape, List<int> list)
        {
            switch (EneryOffsetType)
            {
                case EneryOffsetType.ReflowEnergyOffset: shape.ReflowEnergyOffset = list; break;
                case EneryOffsetType.RingEnergyOffset: shape.RingEnergyOffset = list; break;
                default: shape.EnergyOffset = list; break;
            }
        }
    }
}
