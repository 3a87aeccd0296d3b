/*
 * Identifies an editor by a class name and an assembly name, held as two separate read-only
 * strings.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes {
    using System;

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public class SPIEditorAttribute : Attribute {
        private readonly String _strEditorClassName;
        private readonly String _strEditorAssembly;
        /// <summary>
        /// Only the names are stored; no type or assembly is loaded here, so a wrong name goes
        /// unnoticed at this point.
        /// </summary>
        public SPIEditorAttribute(String strEditorClassName, String strEditorAssembly) {
            _strEditorClassName = strEditorClassName;
            _strEditorAssembly = strEditorAssembly;
        }
        public String EditorClassName {
            get {
                return _strEditorClassName;
            }
        }
        public String EditorAssemblyName {
            get {
                return _strEditorAssembly;
            }
        }
    }
}
