namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes {
    using System;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    /// <summary>
    ///     Represents CollectionTypeAttribute.
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = false)]
    public class CollectionTypeAttribute : Attribute {
        /// <summary>
        /// AllowMultiple is true, so one property can carry several of these, for example one for
        /// the Key part and one for the Value part.
        /// </summary>
        public CollectionTypeAttribute(string strDataTypeName, PartType type, Int32 nTypeIndex, ObjectStereotype stereotype) {
            this.Type = type;
            this.TypeIndex = nTypeIndex;
            this.ObjectTypeName = strDataTypeName;
            this.Stereotype = stereotype;
        }
        /// <summary>
        /// Stereotype is not set here and keeps its enum default.
        /// </summary>
        public CollectionTypeAttribute(string strDataTypeName, PartType type, Int32 nTypeIndex) {
            this.Type = type;
            this.TypeIndex = nTypeIndex;
            this.ObjectTypeName = strDataTypeName;
        }
        /// <summary>
        /// TypeIndex defaults to 1, and Stereotype keeps its enum default.
        /// </summary>
        public CollectionTypeAttribute(string strDataTypeName, PartType type) {
            this.Type = type;
            this.TypeIndex = 1;
            this.ObjectTypeName = strDataTypeName;
        }
        public String ObjectTypeName {
            get;
            set;
        }
        public PartType Type {
            get;
            set;
        }
        public Int32 TypeIndex {
            get;
            set;
        }
        public ObjectStereotype Stereotype {
            get;
            set;
        }
        /// <summary>
        ///     The type of the CollectionTypeAttribute element.
        /// </summary>
        public enum PartType {
            /// <summary>
            ///     The CollectionTypeAttribute element represents the key type of a CollectionTypeAttribute.
            /// </summary>
            Key = 1,
            /// <summary>
            ///     The CollectionTypeAttribute element represents the value type of a CollectionTypeAttribute.
            /// </summary>
            Value = 2
        }
    }
}
