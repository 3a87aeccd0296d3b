using System;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes
{
    /// <summary>
    /// Create object attribute declares the enabled initialisers for a constructor based froom menu creation
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class CreateObjectAttribute : Attribute
    {
        #region Attribute implementation

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="strEditor"></param>
        /// <param name="initializerTypes"></param>
        public CreateObjectAttribute(string strEditor, params Type[] initializerTypes)
        {
            // Editor is a name string that is not checked here.
            this.Editor = strEditor;
            // With no types passed, InitializerTypes is an empty array, not null. The array is
            // stored without copying.
            this.InitializerTypes = initializerTypes;
        }
        #endregion

        #region Editor
        /// <summary>
        /// Editor to use as a creator.
        /// </summary>
        public string Editor { get; }

        #endregion

        #region InitializerTypes
        /// <summary>
        /// Types that are needed for the constructor.
        /// </summary>
        public Type[] InitializerTypes { get; }

        #endregion
    }
}
