/*
 * Dumps an object's XML serialization to the trace listeners for debugging, through a static
 * method on a class with only a private constructor.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;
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
        /// Writes an indented XML output for the object to the trace, between blank lines.
        /// </summary>
        public static void ShowMe(object resource)
        {
            // This runs even for null, so a null object leaves just the two blank lines in the
            // trace.
            Trace.WriteLine("");

            if (resource != null)
            {
                StringWriter strWriter1 = new StringWriter();
                XmlTextWriter xmlWriter1 = new XmlTextWriter(strWriter1);
                xmlWriter1.Formatting = Formatting.Indented; 
                // The serializer uses the runtime type, so a type that XmlSerializer cannot handle
                // makes this call throw.
                XmlSerializer serializer = new XmlSerializer(resource.GetType());
                serializer.Serialize(xmlWriter1, resource);
                xmlWriter1.Flush();

                Trace.WriteLine(strWriter1.ToString()); 
            }

            Trace.WriteLine("");
        }

        #endregion
    }
}
