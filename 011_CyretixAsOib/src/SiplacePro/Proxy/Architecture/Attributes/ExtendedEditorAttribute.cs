/*
 * Names a property for an extended editor on any element; only one is allowed per element, it is
 * not inherited by derived types, and the name cannot change after construction.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes {
    using System;
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public class ExtendedEditorAttribute : Attribute {
        private readonly String _strPropertyName;
        public ExtendedEditorAttribute(String strPropertyName) {
            _strPropertyName = strPropertyName;
        }
        public String PropertyName {
            get {
                return _strPropertyName;
            }
        }
    }
}
