/*
 * Dialog that collects a row and column count, row and column spacing, and an X/Y/Z start point as
 * text. The text boxes are the only store: each property parses its box on every read and formats
 * the value back on write. The OK button, which is also the accept button, first runs
 * GetValidationError and keeps the dialog open with a warning while any field fails to parse.
 * After an OK result, every property therefore returns the value that was typed.
 */
using System;
using System.Windows.Forms;
using DaltaNix.Helpers.Localization;
using System.Globalization;

namespace DaltaNix.Shapes
{
    public partial class MultiCreate : Form
    {
        #region Properties
        /// <summary>
        /// Text that is not a whole number, such as "2.5" or an empty box, reads as 0 because
        /// TryParse leaves the out value at its default.
        /// </summary>
        public int Rows
        {
            get {
                int rows;
                int.TryParse(textBoxWithLabelRows.TextBox, out rows);
                return rows;
            }
            set { textBoxWithLabelRows.TextBox = value.ToString(); }
        }
        public int Columns
        {
            get {
                int columns;
                int.TryParse(textBoxWithLabelColumns.TextBox, out columns);
                return columns;
            }
            set { textBoxWithLabelColumns.TextBox = value.ToString(); }
        }
        /// <summary>
        /// Reads and writes both use the current culture, so the culture's own decimal separator
        /// applies. Unparsable text reads as 0.
        /// </summary>
        public float RowDistance
        {
            get {
                float dist;
                float.TryParse(textBoxWithLabelRowDistance.TextBox, out dist);
                return dist;
            }
            set { textBoxWithLabelRowDistance.TextBox = value.ToString(); }
        }
        public float ColumnDistance
        {
            get {
                float dist;
                float.TryParse(textBoxWithLabelColumnDistance.TextBox, out dist);
                return dist;
            }
            set { textBoxWithLabelColumnDistance.TextBox = value.ToString(); }
        }
        public float StartAtX
        {
            get
            {
                float dist;
                float.TryParse(textBoxWithLabelStartAtX.TextBox, out dist);
                return dist;
            }
            set { textBoxWithLabelStartAtX.TextBox = value.ToString(); }
        }
        public float StartAtY
        {
            get
            {
                float dist;
                float.TryParse(textBoxWithLabelStartAtY.TextBox, out dist);
                return dist;
            }
            set { textBoxWithLabelStartAtY.TextBox = value.ToString(); }
        }
        public float StartAtZ
        {
            get
            {
                float dist;
                float.TryParse(textBoxWithLabelStartAtZ.TextBox, out dist);
                return dist;
            }
            set { textBoxWithLabelStartAtZ.TextBox = value.ToString(); }
        }

        #endregion

        public MultiCreate(MainForm mainForm)
        {
            // Registration comes before InitializeComponent. The culture is then taken from the
            // main form's configured language.
            ResourceLib.RegisterLocalizableForm(this);
            InitializeComponent();
            // Set Language and Culture
            ResourceLib.UpdateCulture(new CultureInfo(mainForm.DaltaNixConfig.Settings.Language), this);

            // The designer gives the button a DialogResult of OK, so without this handler any text
            // would close the dialog as accepted.
            buttonOK.Click += ButtonOK_Click;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            var errorMessage = GetValidationError();
            if (errorMessage != null)
            {
                // The button sets the form's result to OK before raising Click. Resetting it to
                // None keeps the dialog open so the field can be corrected.
                DialogResult = DialogResult.None;
                MessageBox.Show(errorMessage, Resources.InvalidInput, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Checks the fields in the order Rows, Columns, row distance, column distance, then X, Y
        /// and Z, and returns the message for the first one that fails to parse, or null when all
        /// parse. Only parseability is tested, so -3 rows or a distance of 0 pass. For a Rows entry
        /// of "abc", the message is the quoted text, the localized not-valid phrase, the field's
        /// label and a period.
        /// </summary>
        private string GetValidationError()
        {
            // The parsed values are thrown away; these variables only satisfy the out parameters.
            int converter1;
            float converter2;

            if (!int.TryParse(textBoxWithLabelRows.TextBox, out converter1))
            {
                return "'" + textBoxWithLabelRows.TextBox + "' " + Resources.IsNotAValidEntryFor + " " + textBoxWithLabelRows.Label + ".";
            }
            else if (!int.TryParse(textBoxWithLabelColumns.TextBox, out converter1))
            {
                return "'" + textBoxWithLabelColumns.TextBox + "' " + Resources.IsNotAValidEntryFor + " " + textBoxWithLabelColumns.Label + ".";
            }
            else if (!float.TryParse(textBoxWithLabelRowDistance.TextBox, out converter2))
            {
                return "'" + textBoxWithLabelRowDistance.TextBox + "' " + Resources.IsNotAValidEntryFor + " " + textBoxWithLabelRowDistance.Label + ".";
            }
            else if (!float.TryParse(textBoxWithLabelColumnDistance.TextBox, out converter2))
            {
                return "'" + textBoxWithLabelColumnDistance.TextBox + "' " + Resources.IsNotAValidEntryFor + " " + textBoxWithLabelColumnDistance.Label + ".";
            }
            else if (!float.TryParse(textBoxWithLabelStartAtX.TextBox, out converter2))
            {
                return "'" + textBoxWithLabelStartAtX.TextBox + "' " + Resources.IsNotAValidEntryFor + " " + textBoxWithLabelStartAtX.Label + ".";
            }
            else if (!float.TryParse(textBoxWithLabelStartAtY.TextBox, out converter2))
            {
                return "'" + textBoxWithLabelStartAtY.TextBox + "' " + Resources.IsNotAValidEntryFor + " " + textBoxWithLabelStartAtY.Label + ".";
            }
            else if (!float.TryParse(textBoxWithLabelStartAtZ.TextBox, out converter2))
            {
                return "'" + textBoxWithLabelStartAtZ.TextBox + "' " + Resources.IsNotAValidEntryFor + " " + textBoxWithLabelStartAtZ.Label + ".";
            }

            return null;
        }
    }
}
