using System;
using System.Collections;
using System.ComponentModel;

namespace DaltaNix.Helpers.UIControls
{
    /// <summary>
    /// Lets a property grid edit a dictionary: each key is shown as a property holding its value.
    /// </summary>
    internal class DictionaryPropertyGridAdapter : ICustomTypeDescriptor
    {
        protected IDictionary _dictionary;

        public DictionaryPropertyGridAdapter(IDictionary dictionary)
        {
            _dictionary = dictionary;
        }

        public virtual PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            ArrayList properties = new ArrayList();
            foreach (DictionaryEntry entry in _dictionary)
                properties.Add(new DictionaryPropertyDescriptor(_dictionary, entry.Key));
            return new PropertyDescriptorCollection((PropertyDescriptor[])properties.ToArray(typeof(PropertyDescriptor)));
        }

        public PropertyDescriptorCollection GetProperties() => GetProperties(new Attribute[0]);
        public object GetPropertyOwner(PropertyDescriptor pd) => _dictionary;
        public AttributeCollection GetAttributes() => TypeDescriptor.GetAttributes(this, true);
        public string GetClassName() => TypeDescriptor.GetClassName(this, true);
        public string GetComponentName() => TypeDescriptor.GetComponentName(this, true);
        public TypeConverter GetConverter() => TypeDescriptor.GetConverter(this, true);
        public EventDescriptor GetDefaultEvent() => TypeDescriptor.GetDefaultEvent(this, true);
        public PropertyDescriptor GetDefaultProperty() => null;
        public object GetEditor(Type editorBaseType) => TypeDescriptor.GetEditor(this, editorBaseType, true);
        public EventDescriptorCollection GetEvents() => TypeDescriptor.GetEvents(this, true);
        public EventDescriptorCollection GetEvents(Attribute[] attributes) => TypeDescriptor.GetEvents(this, attributes, true);
    }

    /// <summary>
    /// One dictionary entry as a property: named by its key, typed and valued by its value.
    /// </summary>
    internal class DictionaryPropertyDescriptor : PropertyDescriptor
    {
        protected IDictionary _dictionary;
        protected object _key;

        internal DictionaryPropertyDescriptor(IDictionary dictionary, object key) : base(key.ToString(), null)
        {
            _dictionary = dictionary;
            _key = key;
        }

        public override Type PropertyType => _dictionary[_key]?.GetType() ?? typeof(object);
        public override Type ComponentType => null;
        public override bool IsReadOnly => false;
        public override object GetValue(object component) => _dictionary[_key];
        public override void SetValue(object component, object value) => _dictionary[_key] = value;
        public override bool CanResetValue(object component) => false;
        public override void ResetValue(object component) { }
        public override bool ShouldSerializeValue(object component) => false;
    }
}
