using System;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes
{
    // Attribute for named object collections
    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public class LookupAttribute : Attribute
    {
        #region constructor
        // Define a named object Lookup attribute
        public LookupAttribute(string strPropertyName)
        {
            // This form leaves ContainsNumericValues false, so values sort lexically, e.g. "10"
            // before "9".
            this.PropertyName = strPropertyName;
        }

        /// <summary>
        /// Lookup attribute definition.
        /// </summary>
        /// <param name="strPropertyName">The property name</param>
        /// <param name="bContainsNumericValues">Indicates if the values have to be sorted 
        /// numerically or lexically.</param>
        public LookupAttribute(string strPropertyName, bool bContainsNumericValues)
        {
            // Passing true asks for numeric order, giving "9" before "10".
            this.ContainsNumericValues = bContainsNumericValues;
            this.PropertyName = strPropertyName;
        }
        #endregion

        #region LookupAttribute properties

        // Returns the property name
        public string PropertyName { get; }

        /// <summary>
        /// Specifies if the lookup internally contains numeric values that have to be sorted numerical
        /// instead of lexical.
        /// This is used for the LookupPopup and for the LookupCombobox
        /// </summary>
        public bool ContainsNumericValues { get; }
        #endregion
    }
}
