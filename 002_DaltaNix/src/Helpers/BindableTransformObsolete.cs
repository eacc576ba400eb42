/*
 * Holds a name and an Xform_3d_type value and reports changes: setting Value raises
 * PropertyChanged and setting Name raises the separate NameChanged event. Both events pass Index -
 * 1 as the property name, so listeners learn which entry changed rather than which property. Value
 * is left out of XML serialization and hidden from property grids.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ScanPackHelper;

namespace DaltaNix.Helpers
{
    [Serializable]
    [Obsolete]
    public class BindableTransformObsolete : INotifyPropertyChanged
    {
        [ReadOnly(true)]
        public int Index { get; set; }

        private string _name = "";
        public string Name { get => _name; set { _name = value; OnNameChanged(); } }
        private Xform_3d_type _value;
        [XmlIgnore]
        [Browsable(false)]
        public Xform_3d_type Value { get => _value; set { _value = value; OnPropertyChanged(); } }

        public event PropertyChangedEventHandler PropertyChanged;
        public event PropertyChangedEventHandler NameChanged;

        void OnPropertyChanged()
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs((Index - 1).ToString()));
        }
        void OnNameChanged()
        {
            NameChanged?.Invoke(this, new PropertyChangedEventArgs((Index - 1).ToString()));
        }
    }
}
