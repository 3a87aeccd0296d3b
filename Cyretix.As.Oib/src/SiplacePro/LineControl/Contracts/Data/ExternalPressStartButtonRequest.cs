/*
 * Names the station, by its LCIdentity, for an external start-button request. ToString embeds the
 * identity's own string form and ignores formatting failures.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;


namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data
{
	[DataContract(Namespace = Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Constants.NamespaceUriData)]
	public class ExternalPressStartButtonRequest
	{
		[DataMember]
		public LCIdentity StationIdentity { get; set; }

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				sb.AppendFormatSafe("StationIdentity: '{0}',", StationIdentity);
			}
			catch
			{
			}
			return sb.ToString();
		}
	}
}
