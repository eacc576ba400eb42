using System.Drawing;
using System.Windows.Forms;

namespace DaltaNix.Helpers.UIControls.DataGridViewColumnsNoViewModel
{
    /// <summary>
    /// New cells are cloned from this template, so the template carries the enabled state for the
    /// whole column.
    /// </summary>
    public class DataGridViewButtonColumnDisableable : DataGridViewButtonColumn
    {
        public DataGridViewButtonColumnDisableable(bool isEnabled)
        {
            CellTemplate = new DataGridViewButtonCellDisableable(isEnabled);
        }
    }
    /// <summary>
    /// Enabled is read only by Paint, so it changes how the cell looks and nothing else.
    /// </summary>
    public class DataGridViewButtonCellDisableable : DataGridViewButtonCell
    {
        private bool enabledValue;
        /// <summary>
        /// Changing the value does not trigger a repaint, so the new look appears at the next paint
        /// of the cell.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return enabledValue;
            }
            set
            {
                if (enabledValue != value)
                {
                    enabledValue = value;
                }
            }
        }
        // Override the Clone method so that the Enabled property is copied.
        public override object Clone()
        {
            // base.Clone copies the base button state but not enabledValue, so it has to be copied
            // here. Without this, cells created from the template would lose their state.
            DataGridViewButtonCellDisableable cell = (DataGridViewButtonCellDisableable)base.Clone();
            cell.Enabled = this.Enabled;
            return cell;
        }
        /// <summary>
        /// A parameterless constructor is needed for the cell to be created by type, for example
        /// during cloning. Cells created this way start disabled.
        /// </summary>
        public DataGridViewButtonCellDisableable() : this(false) { }

        public DataGridViewButtonCellDisableable(bool isEnabled)
        {
            enabledValue = isEnabled;
        }

        // Paint the button cell using the normal button renderer
        // for an enabled cell or using a custom disabled rendering
        // for a disabled cell. 
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // The disabled path draws background, border, button and text itself. Selection, focus
            // and error icon parts are not drawn.
            if (!enabledValue)
            {
                // Draw the cell background, if specified.
                if (((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background))
                {
                    SolidBrush cellBackground =
                        new SolidBrush(cellStyle.BackColor);
                    graphics.FillRectangle(cellBackground, cellBounds);
                    cellBackground.Dispose();
                }

                // Draw the cell borders, if specified.
                if (((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border))
                {
                    PaintBorder(graphics, clipBounds, cellBounds, cellStyle,
                        advancedBorderStyle);
                }

                // Calculate the area in which to draw the button.
                Rectangle buttonArea = cellBounds;
                // Shrinking the area by the border widths keeps the borders painted above visible
                // around the button.
                Rectangle buttonAdjustment =
                    this.BorderWidths(advancedBorderStyle);
                buttonArea.X += buttonAdjustment.X;
                buttonArea.Y += buttonAdjustment.Y;
                buttonArea.Height -= buttonAdjustment.Height;
                buttonArea.Width -= buttonAdjustment.Width;

                // Draw the disabled button.                
                ButtonRenderer.DrawButton(graphics, buttonArea,
                    System.Windows.Forms.VisualStyles.PushButtonState.Disabled);

                // Draw the disabled button text. 
                if (FormattedValue is string)
                {
                    TextRenderer.DrawText(graphics, (string)FormattedValue,
                        DataGridView.Font, buttonArea, SystemColors.GrayText);
                }
            }
            else
            {
                // The button cell is enabled, so let the base class 
                // handle the painting.
                base.Paint(graphics, clipBounds, cellBounds, rowIndex,
                    elementState, value, formattedValue, errorText, cellStyle,
                    advancedBorderStyle, paintParts);
            }
        }
    }
}
