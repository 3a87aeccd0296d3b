/*
 * Marks a property with a unit kind taken from the nested Type enum; inside this class that enum
 * hides System.Type.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes {
    using System;

    /// <summary>
    ///     Represents Unit Attribute.
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public class UnitAttribute : Attribute {
        private Type _type = Type.None;
        public UnitAttribute(Type type) {
            _type = type;
        }
        public Type UnitType {
            get {
                return _type;
            }
            set {
                _type = value;
            }
        }
        /// <summary>
        /// None = 0 is the field's starting value, but the constructor always replaces it with the
        /// argument.
        /// </summary>
        public enum Type {
            None = 0,
            Measurement = 1,
            Angle = 2,
        }
    }
}
