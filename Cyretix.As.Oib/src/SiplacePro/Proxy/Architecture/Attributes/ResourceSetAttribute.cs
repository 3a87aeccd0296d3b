using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes
{
    /// <summary>
    /// Attribute for named object collections
    /// </summary>
    [AttributeUsage(AttributeTargets.Class|AttributeTargets.Enum)]
    public class ResourceSetAttribute : Attribute
    {
        /// <summary>
        /// ResourceSetAttribute Constructor
        /// </summary>
        /// <param name="strBaseName">The base name</param>
        public ResourceSetAttribute(string strBaseName)
        {
            // The name is stored as given and is read-only afterwards. The attribute may be placed
            // only on classes and enums.
            this.BaseName = strBaseName;
        }

        /// <summary>
        /// The base name of the ResourceSetAttribute
        /// </summary>
        public string BaseName { get; }
    }
}
