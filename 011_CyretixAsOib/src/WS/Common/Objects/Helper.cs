using System.IO;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;

namespace Cyretix.As.Oib.WS.Common.Objects
{
	/// <summary>
	/// helper functions for tracing objects
	/// </summary>
	public sealed class Helper
	{
		// this helper class don't need an instance constructor
		private Helper() { }

		/// <summary>
		/// Writes trace output for the object
		/// </summary>
		public static void ShowMe( object resource )
		{
			// A blank line is written before and after the output, so a null resource produces
			// only the two blank lines.
			Trace.WriteLine("");
			if (null != resource)
			{
				StringWriter sw = new StringWriter();
				XmlTextWriter xmlTextWriter = new XmlTextWriter(sw);
				xmlTextWriter.Formatting = Formatting.Indented;
				XmlSerializer serializer = new XmlSerializer(resource.GetType());
				serializer.Serialize(xmlTextWriter, resource);
				xmlTextWriter.Flush();
				Trace.WriteLine(sw.ToString());
			}
			Trace.WriteLine("");
		}
	}
}
