/*
 * Edits a text shape's TextProperties. The caller assigns TextProperties before showing the
 * dialog, and the setter copies the values into the controls. After OK, the caller reads back a
 * new object. The OK handler builds that object from the controls and carries over every field the
 * dialog does not show from the previous object. Cancel leaves the field untouched.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DaltaNix.Helpers.TextToVectors;

namespace DaltaNix.Shapes
{
    /// <summary>
    /// Dialog for a text shape: text, font, style, height and width. OK writes the entries into a
    /// new TextProperties, so a reference taken earlier does not see the change.
    /// </summary>
    public class SelectTextProperty : Form
    {
        private readonly TextBox textBoxText = new TextBox { Dock = DockStyle.Top };
        private readonly ComboBox comboBoxFont = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox comboBoxStyle = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly NumericUpDown numericHeight = new NumericUpDown { Dock = DockStyle.Top, DecimalPlaces = 3, Maximum = 100000 };
        private readonly NumericUpDown numericWidth = new NumericUpDown { Dock = DockStyle.Top, DecimalPlaces = 3, Maximum = 100000 };
        /// <summary>
        /// Gives buttonOK_Click an object to copy hidden fields from even when the setter was never
        /// called.
        /// </summary>
        private VectorGen.TextProperties textProperties = new VectorGen.TextProperties();

        public VectorGen.TextProperties TextProperties
        {
            get { return textProperties; }
            set
            {
                textProperties = value;
                textBoxText.Text = value.Text;
                // A font that is not installed gives null and no selection; OK then keeps the old
                // font name.
                comboBoxFont.SelectedItem = comboBoxFont.Items.Cast<string>().FirstOrDefault(f => f == value.FontName);
                // Items are single FontStyle values from Enum.GetValues, so a combined style such
                // as Bold|Italic matches no item. OK then keeps the old style.
                comboBoxStyle.SelectedItem = value.FontStyle;
                // NumericUpDown throws outside its range, so the value is clamped first; for
                // example -5 shows as 0 and 250000 as 100000.
                numericHeight.Value = (decimal)Math.Min(Math.Max(value.Height, 0), 100000);
                numericWidth.Value = (decimal)Math.Min(Math.Max(value.Width, 0), 100000);
            }
        }

        public SelectTextProperty()
        {
            Text = Properties.Resources.TextShape;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 180);
            comboBoxFont.Items.AddRange(FontFamily.Families.Select(f => f.Name).ToArray());
            comboBoxStyle.Items.AddRange(Enum.GetValues(typeof(FontStyle)).Cast<object>().ToArray());
            // The DialogResult closes the form only after the Click handler has run, so
            // TextProperties is already replaced.
            Button buttonOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Button buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            buttonOK.Click += buttonOK_Click;
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            // Docked controls are laid out from the end of the collection, so the text box ends up
            // at the top and the width spinner last, above the two bottom buttons.
            Controls.AddRange(new Control[] { numericWidth, numericHeight, comboBoxStyle, comboBoxFont, textBoxText, buttonOK, buttonCancel });
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The previous object supplies position, fill, beam, width percent and serializer,
            // which have no controls here.
            VectorGen.TextProperties old = textProperties;
            textProperties = new VectorGen.TextProperties
            {
                Text = textBoxText.Text,
                FontName = comboBoxFont.SelectedItem as string ?? old.FontName,
                FontStyle = comboBoxStyle.SelectedItem is FontStyle style ? style : old.FontStyle,
                Height = (double)numericHeight.Value,
                Width = (double)numericWidth.Value,
                WidthPercent = old.WidthPercent,
                X = old.X,
                Y = old.Y,
                FillShapes = old.FillShapes,
                FillAngle = old.FillAngle,
                FillPitch = old.FillPitch,
                BeamDiameter = old.BeamDiameter,
                Serializer = old.Serializer
            };
        }
    }
}
