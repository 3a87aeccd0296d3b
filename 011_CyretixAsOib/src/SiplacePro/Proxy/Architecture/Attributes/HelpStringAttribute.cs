/*
 * Attaches a help string to any element; AllowMultiple lets one element carry several of these, so
 * code reading them must expect more than one instance.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes {
    using System;

    /// <summary>
    ///     Displays the Required Settings in prpertygrid. 
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public class HelpStringAttribute : Attribute {
        private readonly String _strHelpString;
        public HelpStringAttribute(String strHelpString) {
            _strHelpString = strHelpString;
        }
        public String HelpString {
            get {
                return _strHelpString;
            }
        }
    }
}
