/*
 * Returns a single success flag from the Hermes configuration check. ToString renders it for
 * logging and returns partial text if formatting throws.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;


namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data
{
	[DataContract(Namespace = Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Constants.NamespaceUriData)]
	public class CheckTheHermesStandardConfigurationResult
	{
		[DataMember]
		public bool CheckSucceded { get; set; }

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				sb.AppendFormatSafe("CheckSucceded: {0}, ", CheckSucceded);
			}
			catch
			{
			}
			return sb.ToString();
		}
	}
}
