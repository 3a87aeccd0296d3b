/*
 * Carries a board's full path and produced side across the line-control service. ToString formats
 * both for logging and swallows any formatting failure.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;


namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data
{
	[DataContract(Namespace = Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Constants.NamespaceUriData)]
	public class BoardElement
	{
		[DataMember]
		public int BoardSideProduced { get; set; }

		[DataMember]
		public string BoardFullPath { get; set; }

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				sb.AppendFormatSafe("BoardFullPath: '{0}',", this.BoardFullPath);
				sb.AppendFormatSafe(", BoardSideProduced: '{0}',", this.BoardSideProduced);
			}
			catch
			{
			}
			return sb.ToString();
		}
	}
}
