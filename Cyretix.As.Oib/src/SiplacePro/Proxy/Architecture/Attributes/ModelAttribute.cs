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

        // The named form, [Model] or [Model(isWriteable: true)], [Model(storable: false)]…: each name
        // that a property's attribute gives sets one of the flags below.
        public ModelAttribute(bool model = true, bool isModeled = true, bool isWriteable = true, bool isEditable = true,
            bool bReadOnly = false, bool isVisible = true, bool bIsVisibleToUI_ = true, bool storable = true)
        {
            this.ModelProperty = model && isModeled;
            this.IsWriteable = isWriteable && isEditable && !bReadOnly;
            this.IsVisible = isVisible && bIsVisibleToUI_;
            this.Storable = storable;
        }
        #endregion

        #region ModelAttribute
        // Returns whether the property is a model property
        public bool ModelProperty { get; }

        // Whether the property may be written, shown and stored (the named form only)
        public bool IsWriteable { get; } = true;

        public bool IsVisible { get; } = true;

        public bool Storable { get; } = true;
        #endregion
    }
}
