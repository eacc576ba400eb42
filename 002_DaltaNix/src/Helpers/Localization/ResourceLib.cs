using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace DaltaNix.Helpers.Localization
{
    /// <summary>
    /// Keeps the resource classes and the forms that follow the program's language. A culture
    /// change sets the thread culture and the Culture of every registered resource class, and
    /// applies the form's own resources again when the form is registered and has any.
    /// </summary>
    public static class ResourceLib
    {
        private static readonly List<Type> resourceTypes = new List<Type>();
        private static readonly List<Form> localizableForms = new List<Form>();

        public static void RegisterResource(Type resourceType)
        {
            lock (resourceTypes)
            {
                if (!resourceTypes.Contains(resourceType))
                    resourceTypes.Add(resourceType);
            }
        }

        public static void RegisterLocalizableForm(Form form)
        {
            lock (localizableForms)
            {
                if (localizableForms.Contains(form))
                    return;
                localizableForms.Add(form);
            }
            form.Disposed += (s, e) => { lock (localizableForms) localizableForms.Remove(form); };
        }

        public static void UpdateCulture(CultureInfo culture, Form form)
        {
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;

            lock (resourceTypes)
            {
                foreach (Type t in resourceTypes)
                {
                    PropertyInfo cultureProperty = t.GetProperty("Culture", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                    cultureProperty?.SetValue(null, culture);
                }
            }

            bool registered;
            lock (localizableForms)
                registered = localizableForms.Contains(form);
            if (!registered)
                return;

            Type formType = form.GetType();
            if (formType.Assembly.GetManifestResourceInfo(formType.FullName + ".resources") == null)
                return;

            ComponentResourceManager resources = new ComponentResourceManager(formType);
            resources.ApplyResources(form, "$this", culture);
            ApplyResources(resources, form.Controls, culture);
        }

        private static void ApplyResources(ComponentResourceManager resources, Control.ControlCollection controls, CultureInfo culture)
        {
            foreach (Control control in controls)
            {
                if (!string.IsNullOrEmpty(control.Name))
                    resources.ApplyResources(control, control.Name, culture);
                ApplyResources(resources, control.Controls, culture);
            }
        }

        /// <summary>
        /// The text of a key in a resource class (a class with a static ResourceManager, as the
        /// designer makes them) or in its base classes: DaltaNix.Resources, the images, derives
        /// from the strings. A key the resources do not hold as a string gives the key itself.
        /// </summary>
        public static string GetString(Type resourceType, string key)
        {
            const BindingFlags flags = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type type = resourceType; type != null; type = type.BaseType)
            {
                PropertyInfo managerProperty = type.GetProperty("ResourceManager", flags);
                if (managerProperty == null)
                    continue;
                ResourceManager manager = (ResourceManager)managerProperty.GetValue(null);
                PropertyInfo cultureProperty = type.GetProperty("Culture", flags);
                CultureInfo culture = cultureProperty?.GetValue(null) as CultureInfo;
                if (manager.GetObject(key, culture) is string text)
                    return text;
            }
            return key;
        }
    }
}
