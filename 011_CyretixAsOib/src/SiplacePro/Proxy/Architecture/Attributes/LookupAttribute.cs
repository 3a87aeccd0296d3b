/*
 * Names a lookup property for any element, with a flag saying whether its values are numeric; both
 * are fixed at construction and read back through PropertyName and ContainsNumericValues.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes {
    using System;

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public class LookupAttribute : Attribute {
        private readonly String _strPropertyName;
        private readonly Boolean _bContainsNumericValues = false;

        /// <summary>
        /// The one-argument form leaves ContainsNumericValues at false.
        /// </summary>
        public LookupAttribute(String strPropertyName) {
            _strPropertyName = strPropertyName;
        }

        public LookupAttribute(String strPropertyName, bool bContainsNumericValues) {
            _bContainsNumericValues = bContainsNumericValues;
            _strPropertyName = strPropertyName;
        }

        public String PropertyName {
            get {
                return _strPropertyName;
            }
        }

        public bool ContainsNumericValues {
            get {
                return _bContainsNumericValues;
            }
        }
    }
}
