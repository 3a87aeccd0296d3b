using System;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes
{
    // Attribute for named object collections
    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public class ExtendedEditorAttribute : Attribute
    {
        #region default named object editor

        // Define a named object Property attribute
        public ExtendedEditorAttribute(string strPropertyName)
        {
            // The name is stored unchecked; nothing here verifies that such a property exists.
            // Inherited = false limits it to the declaring member.
            this.PropertyName = strPropertyName;
        }

        #endregion

        #region NamedObjectAttribute properties

        /// <summary>
        /// Specifies the property name that implements the unique tag(if not Object.Name)
        /// </summary>
        public string PropertyName { get; }

        #endregion
    }
}
