using System;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes
{
    // Attribute for named object collections
    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public class SPIEditorAttribute : Attribute
    {
        #region attribute definition

        // Define a named object attribute
        public SPIEditorAttribute(string strEditorClassName,
                                  string strEditorAssembly)
        {
            // Both names are kept only as strings. Nothing here loads the assembly or checks that
            // the class exists.
            this.EditorClassName = strEditorClassName;
            this.EditorAssemblyName = strEditorAssembly;
        }
        #endregion

        #region Attribute properties
        // Weak typed pointer to arbitrary editor
        public string EditorClassName { get; }

        // Weak typed pointer to arbitrary editor
        public string EditorAssemblyName { get; }
        #endregion
    }
}
