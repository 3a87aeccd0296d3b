/*
 * Carries one documentation string for any kind of code element, at most one per element and not
 * inherited; the Documentation setter can replace the text after construction.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes {
    using System;

    [Serializable]
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public class DocumentationAttribute : Attribute {
        private String _strDocumentation;
        public DocumentationAttribute(String strDocumentation) {
            _strDocumentation = strDocumentation;
        }
        public String Documentation {
            get {
                return _strDocumentation;
            }
            set {
                _strDocumentation = value;
            }
        }
    }
}
