using System;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes
{
    /// <summary>
    /// Defines the stereotype of a system property
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyStereoTypeAttribute : Attribute
    {
        #region ctor

        // Define a named object Property attribute
        public PropertyStereoTypeAttribute(PropertyType propertyStereoType)
        {
            // The value can be set only here. At most one is allowed per property, since
            // AllowMultiple is left at its default.
            this.PropertyStereoType = propertyStereoType;
        }

        #endregion
        public PropertyType PropertyStereoType { get; }
    }
}
