/*
 * Tags a property with a PropertyType stereotype value, read back through PropertyStereoType; one
 * per property, not inherited, and fixed once constructed.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes {
    using System;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public class PropertyStereoTypeAttribute : Attribute {
        private readonly PropertyType m_nPropertyStereoType;
        public PropertyStereoTypeAttribute(PropertyType propertyStereoType) {
            m_nPropertyStereoType = propertyStereoType;
        }
        public PropertyType PropertyStereoType {
            get {
                return m_nPropertyStereoType;
            }
        }
    }
}
