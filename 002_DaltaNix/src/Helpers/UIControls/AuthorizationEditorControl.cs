/*
 * Shows a Function-to-UserRole dictionary in a property grid, one row per Function other than
 * Function.None, grouped under the category a second dictionary assigns to each Function. The
 * adapter builds one categorized descriptor per key, and each descriptor works out its own
 * category name when the grid asks for it.
 */
using DaltaNix.Security;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace DaltaNix.Helpers.UIControls
{
	public partial class AuthorizationEditorControl : UserControl
	{
		public AuthorizationEditorControl(Dictionary<Function, DaltaNix.Security.UserRole> config, Dictionary<Function, FunctionCategories> categories)
		{
			InitializeComponent();
			_dictPgrid.SelectedObject = new DictionaryCategorizedPropertyGridAdapter(categories, config);
		}
	}

	internal class DictionaryCategorizedPropertyDescriptor : DictionaryPropertyDescriptor
	{
		private Dictionary<Function, FunctionCategories> map;

		internal DictionaryCategorizedPropertyDescriptor(Dictionary<Function, FunctionCategories> map, IDictionary d, object key) : base(d, key)
		{
			this.map = map;
		}

		public override string Category
		{
			get
			{
				FunctionCategories category;
				// Functions missing from the map fall under Uncategorized.
				if (!map.TryGetValue((Function)_key, out category))
				{
					category = FunctionCategories.Uncategorized;
				}
				// A DescriptionAttribute on the enum field supplies the shown name; a field
				// without one shows its identifier, so a field marked [Description("Motion")]
				// displays as Motion.
				FieldInfo fieldInfo = category.GetType().GetField(category.ToString());
				if (fieldInfo != null)
				{
					object[] attributes = fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), true);
					if (attributes != null && attributes.Length != 0)
					{
						return ((DescriptionAttribute)attributes[0]).Description;
					}
				}
				return category.ToString();
			}
		}
	}

	internal class DictionaryCategorizedPropertyGridAdapter : DictionaryPropertyGridAdapter
	{
		private Dictionary<Function, FunctionCategories> categories;

		public DictionaryCategorizedPropertyGridAdapter(Dictionary<Function, FunctionCategories> categories, Dictionary<Function, DaltaNix.Security.UserRole> config) : base(config)
		{
			this.categories = categories;
		}

		public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			ArrayList properties = new ArrayList();
			foreach (DictionaryEntry entry in _dictionary)
			{
				// The type check keeps the cast from failing on keys of another type; the
				// attributes filter passed in is not applied to the result.
				if (entry.Key.GetType() == typeof(Function) && (Function)entry.Key == Function.None)
				{
					continue;
				}
				properties.Add(new DictionaryCategorizedPropertyDescriptor(categories, _dictionary, entry.Key));
			}
			return new PropertyDescriptorCollection((PropertyDescriptor[])properties.ToArray(typeof(PropertyDescriptor)));
		}

		public Dictionary<Function, DaltaNix.Security.UserRole> SecurityConfiguration
		{
			get
			{
				// Casting with as gives null when the stored dictionary is not of this exact type.
				return _dictionary as Dictionary<Function, DaltaNix.Security.UserRole>;
			}
		}
	}
}
