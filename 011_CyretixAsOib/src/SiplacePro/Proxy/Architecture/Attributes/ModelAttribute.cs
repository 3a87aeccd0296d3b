/*
 * Flags a property as a model property or not through one Boolean fixed at construction; only one
 * may be applied per property and it is not inherited.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes {
    using System;

    /// <summary>
    ///     Represents a ModelAttribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public class ModelAttribute : Attribute {
        private readonly Boolean _bModelProperty;
        public ModelAttribute(Boolean bModelProperty) {
            _bModelProperty = bModelProperty;
        }
        public Boolean ModelProperty {
            get {
                return _bModelProperty;
            }
        }
    }
}
