using System;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes
{
    /// <summary>
    /// Use this type attribute to set the collection to type information for collections that are
    /// maintained manually (at runtime, to set the stereotype right)
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class CollectionTypeAttribute : Attribute
    {
        #region collection type attribute definitions
        /// <summary>
        /// Which part of the value type(value or key)
        /// </summary>
        public enum PartType
        {
            /// <summary>
            /// Usually used in 1:2 and 1:3 collections, if the stereotype is set to "Collection"
            /// </summary>
            Key = 1,
            /// <summary>
            /// Usually used in 1:3 collections, if the stereotype is set to "Collection"
            /// </summary>
            Value = 2
        }
        #endregion

        #region ObjectTypeName
        /// <summary>
        /// Fully qualified object type name in Architecture or Business namespace
        /// </summary>
        public string ObjectTypeName { get; set; }
        #endregion

        #region Type
        /// <summary>
        /// Part of the value of the collection the type information refers to
        /// </summary>
        public PartType Type { get; set; }
        #endregion

        #region TypeIndex
        /// <summary>
        /// Which type in a consistent typed collection, that has an different types in a key (1:3 or more)
        /// </summary>
        public int TypeIndex { get; set; }
        #endregion

        #region Stereotype
        /// <summary>
        /// Stereotype for this collection part : Collection, Model, Stateful, ...
        /// </summary>
        public ObjectStereotype Stereotype { get; set; }
        #endregion

        #region TokenPropertyId
        /// <summary>
        /// Property id, when the datatype is a token based enumeration data type
        /// </summary>
        public PropertyId TokenPropertyId { get; set; }
        #endregion

        #region collection type attribute
        /// <summary>
        /// Constructor for non default types with specific property ID
        /// </summary>
        /// <param name="strDataTypeName"></param>
        /// <param name="type"></param>
        /// <param name="nTypeIndex"></param>
        /// <param name="stereotype"></param>
        /// <param name="tokenPropertyId"></param>
        public CollectionTypeAttribute(string strDataTypeName, PartType type, int nTypeIndex, ObjectStereotype stereotype, PropertyId tokenPropertyId)
        {
            // The full form. Because AllowMultiple is true, one property may carry several of
            // these, one per part and type index.
            this.Type = type;
            this.TypeIndex = nTypeIndex;
            this.ObjectTypeName = strDataTypeName;
            this.Stereotype = stereotype;
            this.TokenPropertyId = tokenPropertyId;
        }

        /// <summary>
        /// Constructor for non default types where base property ID is used
        /// </summary>
        /// <param name="strDataTypeName"></param>
        /// <param name="type"></param>
        /// <param name="nTypeIndex"></param>
        /// <param name="stereotype"></param>
        public CollectionTypeAttribute(string strDataTypeName, PartType type, int nTypeIndex, ObjectStereotype stereotype)
        {
            // TokenPropertyId keeps its default value here; the summary says the base property id
            // applies in that case.
            this.Type = type;
            this.TypeIndex = nTypeIndex;
            this.ObjectTypeName = strDataTypeName;
            this.Stereotype = stereotype;
        }

        /// <summary>
        /// Constructor for mono type collections without enumeration
        /// </summary>
        /// <param name="strDataTypeName"></param>
        /// <param name="type"></param>
        /// <param name="nTypeIndex"></param>
        public CollectionTypeAttribute(string strDataTypeName, PartType type, int nTypeIndex)
        {
            // Stereotype and TokenPropertyId both keep their default values.
            this.Type = type;
            this.TypeIndex = nTypeIndex;
            this.ObjectTypeName = strDataTypeName;
        }

        /// <summary>
        /// Constructor for mono type coellections with default types
        /// </summary>
        /// <param name="strDataTypeName"></param>
        /// <param name="type"></param>
        public CollectionTypeAttribute(string strDataTypeName, PartType type)
        {
            this.Type = type;
            // TypeIndex is fixed at 1, so [CollectionType("X", PartType.Key)] carries the same
            // values as [CollectionType("X", PartType.Key, 1)].
            this.TypeIndex = 1;
            this.ObjectTypeName = strDataTypeName;
        }

        #endregion
    }
}
