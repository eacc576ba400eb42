using System;
using DaltaNix.Helpers;
using System.ComponentModel;
using System.Globalization;
using devDept.Geometry;
using ScanPackHelper;

namespace DaltaNix.Helpers.UITypeEditors
{
    using System.Drawing.Design;
    using System.Windows.Forms.Design;
    using System.Windows.Forms;

    /// <summary>
    /// Class UIEditor. Used to Edit the Results
    /// </summary>
    public class TransformsEditor : UITypeEditor
    {
        private IWindowsFormsEditorService _editorService;

        /// <summary>
        /// Gets the edit style.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <returns>UITypeEditorEditStyle.</returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Without a context or an instance, the base style applies. A read-only property gets
            // no editor.
            if (context == null || context.Instance == null)
            {
                return base.GetEditStyle(context);
            }

            if (!context.PropertyDescriptor.IsReadOnly)
            {
                return UITypeEditorEditStyle.DropDown;
            }

            return UITypeEditorEditStyle.None;
        }

        /// <summary>
        /// Edits the value.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="provider">The provider.</param>
        /// <param name="value">The value.</param>
        /// <returns>System.Object.</returns>
        public override object EditValue(ITypeDescriptorContext context,
                            IServiceProvider provider,
                            object value)
        {
            _editorService = (IWindowsFormsEditorService)provider.
                                GetService(typeof(IWindowsFormsEditorService));

            ListBox lb = new ListBox();
            lb.SelectionMode = SelectionMode.One;
            lb.SelectedValueChanged += new EventHandler(OnListBoxSelectedValueChanged);

            // The value is an index into BindableTransform.Transforms and must be a boxed int, otherwise
            // the cast throws. An index outside the table leaves nothing preselected.
            int _value = (int)value;

            for (int i = 0; i < BindableTransform.Transforms.Length; i++)
            {
                lb.Items.Add(BindableTransform.Transforms[i].Name);
                if (_value == i)
                {
                    lb.SelectedIndex = _value;
                }
            }

            // Returns when the drop-down closes. Picking an item closes it at once through
            // OnListBoxSelectedValueChanged.
            _editorService.DropDownControl(lb);
            // With nothing selected, the original index is kept.
            if (lb.SelectedItem == null)
                return value;

            return lb.SelectedIndex;
        }

        /// <summary>
        /// Called when [list box selected value changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnListBoxSelectedValueChanged(object sender, EventArgs e)
        {
            _editorService.CloseDropDown();
        }
    }
}

namespace DaltaNix.Helpers
{
    /// <summary>
    /// Class BindableTransform.
    /// Implements the <see cref="System.ComponentModel.INotifyPropertyChanged" />
    /// </summary>
    /// <seealso cref="System.ComponentModel.INotifyPropertyChanged" />
    [Serializable]
    public class BindableTransform : INotifyPropertyChanged
    {
        /// <summary>
        /// The station's transforms, shared by every job; a shape's VariableTransform and an
        /// alignment object's XForm index into it.
        /// </summary>
        public static BindableTransform[] Transforms { get; set; }

        /// <summary>
        /// Whether Value may be used: Nothing until a measurement set it (or after one failed),
        /// Pending while the alignment object that sets it runs.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public TransformStates State { get; private set; }

        /// <summary>
        /// Execution time in microseconds of the alignment object that set the value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public double ParentExecutionTime { get; set; }

        /// <summary>
        /// Gets or sets the index.
        /// </summary>
        /// <value>The index.</value>
        [ReadOnly(true)]
        public int Index { get; set; }

        /// <summary>
        /// The name
        /// </summary>
        private string _name = "";

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                OnNameChanged();
            }
        }

        /// <summary>
        /// The value
        /// </summary>
        private Xform_3d_type _value;

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public Xform_3d_type Value
        {
            get { return _value; }
            set
            {
                _value = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Sets the value and its state together and releases every TryWaitAndGetValue waiting
        /// for it.
        /// </summary>
        public void SetValueAndState(Xform_3d_type value, TransformStates state)
        {
            lock (this)
            {
                _value = value;
                State = state;
                System.Threading.Monitor.PulseAll(this);
            }
            OnPropertyChanged();
        }

        /// <summary>
        /// Waits (up to millisecondsTimeout, or Timeout.Infinite) while the value is Pending, then
        /// gives it. False when the wait timed out or no valid value was set.
        /// </summary>
        public bool TryWaitAndGetValue(ref Xform_3d_type value, int millisecondsTimeout)
        {
            var stopwatch = System.Diagnostics.Stopwatch.StartNew();
            lock (this)
            {
                while (State == TransformStates.Pending)
                {
                    int left = millisecondsTimeout == System.Threading.Timeout.Infinite ? System.Threading.Timeout.Infinite : Math.Max(0, millisecondsTimeout - (int)stopwatch.ElapsedMilliseconds);
                    if (!System.Threading.Monitor.Wait(this, left) && State == TransformStates.Pending)
                        return false;
                }
                value = _value;
                return State == TransformStates.Valid || State == TransformStates.Active;
            }
        }

        /// <summary>
        /// The value as a viewport transformation.
        /// </summary>
        public Transformation ToTransformation() => KinematicsHelper.ConvertTransform(Value);

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Occurs when [name changed].
        /// </summary>
        public event PropertyChangedEventHandler NameChanged;

        /// <summary>
        /// Called when [property changed].
        /// </summary>
        private void OnPropertyChanged()
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                // The event carries Index - 1 as text instead of a property name, so listeners
                // identify the entry by position. Index 3 is reported as "2".
                handler(this, new PropertyChangedEventArgs((Index - 1).ToString()));
            }
        }

        /// <summary>
        /// Called when [name changed].
        /// </summary>
        private void OnNameChanged()
        {
            PropertyChangedEventHandler handler = NameChanged;
            if (handler != null)
            {
                // Name changes go through NameChanged rather than PropertyChanged, so renaming is
                // not reported as a value change.
                handler(this, new PropertyChangedEventArgs((Index - 1).ToString()));
            }
        }
    }

    /// <summary>
    /// Whether a BindableTransform's value may be used. Valid: set by a points or lines alignment;
    /// Active: set by an alignment object (shown on the shapes that apply it).
    /// </summary>
    public enum TransformStates
    {
        Nothing,
        Pending,
        Valid,
        Active,
    }

    /// <summary>
    /// Class BindableString.
    /// Implements the <see cref="System.ComponentModel.INotifyPropertyChanged" />
    /// </summary>
    /// <seealso cref="System.ComponentModel.INotifyPropertyChanged" />
    [Serializable]
    public class BindableString : INotifyPropertyChanged
    {
        /// <summary>
        /// Gets or sets the index.
        /// </summary>
        /// <value>The index.</value>
        [ReadOnly(true)]
        public int Index { get; set; }

        /// <summary>
        /// The value
        /// </summary>
        private string _value = "";

        /// <summary>
        /// The name
        /// </summary>
        private string _name = "";

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                OnNameChanged();
            }
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        public string Value
        {
            get { return _value; }
            set
            {
                _value = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Occurs when [name changed].
        /// </summary>
        public event PropertyChangedEventHandler NameChanged;

        /// <summary>
        /// Called when [property changed].
        /// </summary>
        private void OnPropertyChanged()
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                // Uses the same positional convention as BindableTransform: Index - 1 as text,
                // e.g. Index 1 gives "0".
                handler(this, new PropertyChangedEventArgs((Index - 1).ToString()));
            }
        }

        /// <summary>
        /// Called when [name changed].
        /// </summary>
        private void OnNameChanged()
        {
            PropertyChangedEventHandler handler = NameChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs((Index - 1).ToString()));
            }
        }
    }

    /// <summary>
    /// TransformsConverter
    /// </summary>
    /// <seealso cref="System.ComponentModel.TypeConverter" />
    class TransformsConverter : TypeConverter
    {
        #region TypeConverter (sort of)

        /// <summary>
        /// Converts to.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="culture">The culture.</param>
        /// <param name="value">The value.</param>
        /// <param name="destType">Type of the dest.</param>
        /// <returns>System.Object.</returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            // turn it into a String
            if (destType == typeof(string) && value is int)
            {
                int _value = (int)value;
                // An index outside BindableTransform.Transforms throws. Other types and targets fall back
                // to the base converter.
                return BindableTransform.Transforms[_value].Name;
            }
            return base.ConvertTo(context, culture, value, destType);
        }

        #endregion
    }
}
