/*
 * Gives a class or enum a resource base name; only the targets are set, so the defaults apply:
 * single use and inherited.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes {
    using System;

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Enum)]
    public class ResourceSetAttribute : Attribute {
        private readonly string _strBaseName;
        public ResourceSetAttribute(string strBaseName) {
            _strBaseName = strBaseName;
        }
        public string BaseName {
            get {
                return _strBaseName;
            }
        }
    }
}
