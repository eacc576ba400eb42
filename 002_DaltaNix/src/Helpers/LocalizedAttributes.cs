using System;
using System.ComponentModel;
using DaltaNix.Helpers.Localization;

namespace DaltaNix.Helpers
{
    /// <summary>
    /// A description read from a resource class in the current culture; enum converters read it
    /// as a DescriptionAttribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class DescriptionLocalizedAttribute : DescriptionAttribute
    {
        private readonly Type resourceType;
        private readonly string resourceKey;

        public DescriptionLocalizedAttribute(Type resourceType, string resourceKey)
        {
            this.resourceType = resourceType;
            this.resourceKey = resourceKey;
        }

        public override string Description => ResourceLib.GetString(resourceType, resourceKey);
    }

    /// <summary>
    /// A display name read from a resource class in the current culture.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event | AttributeTargets.Field)]
    public class DisplayNameLocalizedAttribute : DisplayNameAttribute
    {
        private readonly Type resourceType;
        private readonly string resourceKey;

        public DisplayNameLocalizedAttribute(Type resourceType, string resourceKey, bool isReadOnly = false, bool supportWildcard = false)
        {
            this.resourceType = resourceType;
            this.resourceKey = resourceKey;
            IsReadOnly = isReadOnly;
            SupportWildcard = supportWildcard;
        }

        public bool IsReadOnly { get; }

        public bool SupportWildcard { get; }

        public bool IsUnique { get; set; } = true;

        public override string DisplayName => ResourceLib.GetString(resourceType, resourceKey);
    }

    /// <summary>
    /// A property grid category read from a resource class in the current culture.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class CategoryLocalizedAttribute : CategoryAttribute
    {
        private readonly Type resourceType;

        public CategoryLocalizedAttribute(Type resourceType, string resourceKey) : base(resourceKey)
        {
            this.resourceType = resourceType;
        }

        protected override string GetLocalizedString(string value)
        {
            return ResourceLib.GetString(resourceType, value);
        }
    }
}
