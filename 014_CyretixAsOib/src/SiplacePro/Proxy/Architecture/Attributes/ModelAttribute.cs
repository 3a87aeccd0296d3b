using System;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes
{
    // Attribute for named object collections
    [AttributeUsage(AttributeTargets.Property)]
    public class ModelAttribute : Attribute
    {
        #region ModelAttribute definition

        // Define a named object Property attribute
        public ModelAttribute(bool bModelProperty)
        {
            // The value is fixed at construction and read-only afterwards.
            this.ModelProperty = bModelProperty;
        }
        #endregion

        #region ModelAttribute
        // Returns whether the property is a model property
        public bool ModelProperty { get; }
        #endregion
    }
}
