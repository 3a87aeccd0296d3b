using System.IO;
using System.Xml;
using System.Diagnostics; 

namespace Cyretix.As.Oib.WS.Common.Objects
{
    public sealed class Helper
    {
        #region Constuctor.

        private Helper()
        {

        }
        #endregion

        #region Public
        /// <summary>
        /// The writer is never given the resource, so only blank lines and an empty string are
        /// traced.
        /// </summary>
        public static void ShowMe(object resource)
        {
            Trace.WriteLine("");

            if (resource != null)
            {
                StringWriter strWriter1 = new StringWriter();
                XmlTextWriter xmlWriter1 = new XmlTextWriter(strWriter1);
                xmlWriter1.Formatting = Formatting.Indented; 

                Trace.WriteLine(strWriter1.ToString()); 
            }

            Trace.WriteLine("");
        }

        #endregion
    }
}
