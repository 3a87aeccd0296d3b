/*
 * Request data for checking a line's Hermes standard configuration. It gives the line by OID and
 * by full path, together with a timeout, and ToString lists all three for logging.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;


namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data
{
	[DataContract(Namespace = Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Constants.NamespaceUriData)]
	public class CheckTheHermesStandardConfigurationRequest
	{
		/// <summary>
		/// A public field rather than a property, which DataContractSerializer serializes just the
		/// same.
		/// </summary>
		[DataMember]
		public long LineOID;
		[DataMember]
		public string LineFullPath { get; set; }
		[DataMember]
		public Int32 TimeoutMillisec { get; set; }

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				sb.AppendFormatSafe("LineOID: {0}, ", LineOID);
				sb.AppendFormatSafe("LineFullPath: {0}, ", LineFullPath);
				sb.AppendFormatSafe("TimeoutMillisec: {0}, ", TimeoutMillisec);
			}
			catch
			{
			}
			return sb.ToString();
		}
	}
}
