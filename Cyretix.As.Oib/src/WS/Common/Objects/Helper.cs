using System.Diagnostics;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.ServiceModel;

using Cyretix.As.Oib.WS.Common.Objects;

namespace Cyretix.As.Oib.WS.Common.Objects
{
	/// <summary>
	/// Helper class for debugging
	/// </summary>
	public sealed class Helper
	{
		/// <summary>
		/// The constructor
		/// </summary>
		private Helper() {}
	
		/// <summary>
		/// This is a debug method that writes an indented XML output for the object to the debug output
		/// </summary>
		/// <param name="resource">The object</param>
		public static void ShowMe(object resource)
		{
			// Blank lines bracket the output in the trace.
			Trace.WriteLine(string.Empty);
			if (resource != null)
			{
				StringWriter output = new StringWriter();
				XmlTextWriter writer = new XmlTextWriter(output);
				writer.Formatting = Formatting.Indented;
				XmlSerializer serializer = new XmlSerializer(resource.GetType());
				serializer.Serialize(writer, resource);
				writer.Flush();
				Trace.WriteLine(output.ToString());
			}
			Trace.WriteLine(string.Empty);
		}
	}
}
