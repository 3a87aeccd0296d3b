using System;
using System.Collections;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes
{
    /// <summary>
    /// Metadata information for union types and polymorphic objects
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
    public class UnionTypeAttribute : Attribute
    {
        #region supported types
        /// <summary>
        /// Return an array of supported types for union types.
        /// </summary>
        public Type[] SupportedTypes { get; }

        #endregion

        #region ctor

        /// <summary>
        /// Default constructor for union type specifyication
        /// </summary>
        /// <param name="supportedTypes">Supported types for the union type</param>
        public UnionTypeAttribute(params Type[] supportedTypes)
        {
            // The params array is stored without copying. With no arguments, SupportedTypes is an
            // empty array, not null.
            this.SupportedTypes = supportedTypes;
        }

        /// <summary>
        /// Constructor for union type specification (weak reference)
        /// </summary>
        /// <param name="supportedTypeNames"></param>
        public UnionTypeAttribute(params string[] supportedTypeNames)
        {
            ArrayList types = new ArrayList();

            foreach (string strSupportedTypeName in supportedTypeNames)
            {
                // throwOnError is false, so names that do not resolve are dropped silently. For
                // example, three names with one unresolved give two types. A name without an
                // assembly qualifier is looked up only in the calling assembly and mscorlib.
                Type dataType = Type.GetType(strSupportedTypeName, false);
                if (dataType != null)
                    types.Add(dataType);
            }
            // ToArray with typeof(Type) builds a Type[], which is what makes the cast valid.
            this.SupportedTypes = (Type[])types.ToArray(typeof(System.Type));
        }
        #endregion
    }
}
