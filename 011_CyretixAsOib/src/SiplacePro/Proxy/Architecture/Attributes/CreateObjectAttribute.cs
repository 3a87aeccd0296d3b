/*
 * Marks a class with an editor name and a list of initializer types, both fixed at construction
 * and exposed read-only through Editor and InitializerTypes.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes {
    using System;

    /// <summary>
    ///     Represents CreateObjectAttribute.
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class CreateObjectAttribute : Attribute {
        private readonly String _strEditor;
        private readonly Type[] _initializerTypes;
        /// <summary>
        /// If no initializer types are given, params supplies an empty array rather than null.
        /// </summary>
        public CreateObjectAttribute(String strEditor, params Type[] initializerTypes) {
            _strEditor = strEditor;
            _initializerTypes = initializerTypes;
        }
        public String Editor {
            get {
                return _strEditor;
            }
        }
        public Type[] InitializerTypes {
            get {
                return _initializerTypes;
            }
        }
    }
}
