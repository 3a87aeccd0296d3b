/*
 * Lists the types a class or property may hold, given either directly as Type objects or as type
 * names resolved at construction; SupportedTypes returns the result.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes {
    using System;
    using System.Collections;

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = false)]
    public class UnionTypeAttribute : Attribute {
        private readonly Type[] _types;
        public UnionTypeAttribute(params Type[] supportedTypes) {
            _types = supportedTypes;
        }
        /// <summary>
        /// Names that Type.GetType cannot resolve are dropped without error, because throwOnError
        /// is false, so SupportedTypes can be shorter than the name list or even empty.
        /// </summary>
        public UnionTypeAttribute(params String[] supportedTypeNames) {
            ArrayList tmpEditors = new ArrayList();

            foreach (String supportedTypeName in supportedTypeNames) {
                Type type = Type.GetType(supportedTypeName, false);
                if (type != null)
                    tmpEditors.Add(type);
            }
            _types = (Type[])tmpEditors.ToArray(typeof(Type));
        }
        public Type[] SupportedTypes {
            get {
                return _types;
            }
        }
    }
}
