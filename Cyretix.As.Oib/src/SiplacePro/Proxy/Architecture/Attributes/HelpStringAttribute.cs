using System;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes
{
    // Attribute for named object caption text
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public class HelpStringAttribute : Attribute
    {
        #region HelpStringAttribute ctor

        // Define a named object Property attribute
        public HelpStringAttribute(string strHelpString)
        {
            // AllowMultiple is true, so a member may carry several help strings, each held in its
            // own instance.
            this.HelpString = strHelpString;
        }
        #endregion

        #region NamedObject attribute properties

        // Returns the help string
        public string HelpString { get; }

        #endregion
    }
}
