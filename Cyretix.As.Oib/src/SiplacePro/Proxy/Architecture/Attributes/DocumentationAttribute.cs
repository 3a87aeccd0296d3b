using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes
{
    /// <summary>
    /// Documentation attribute for classes/ interfaces/ enums...
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public class DocumentationAttribute : Attribute
    {
        /// <summary>
        /// The text is stored as given, null included. It is not parsed or validated in any way.
        /// </summary>
        private string _strDocumentation; // free form(xml, html, normal text, etc.)

        /// <summary>
        /// Constructor for the documentation attribute.
        /// </summary>
        /// <param name="strDocumentation">The documentation string.</param>
        public DocumentationAttribute(string strDocumentation)
        {
            // Inherited = false, so the text describes only the member it is placed on, not
            // derived classes.
            _strDocumentation = strDocumentation;
        }


        /// <summary>
        /// Free form(xml, html, normal text, etc.)
        /// </summary>
        public string Documentation
        {
            get
            {
                return _strDocumentation;
            }
            set
            {
                _strDocumentation = value;
            }
        }
    }
}
