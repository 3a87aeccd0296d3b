/*
 * Returns the list of secondary nodes and renders it for logging through the Log extension.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{

	/// <summary>
	/// Result listing the secondary nodes.
	/// </summary>
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Data")]
	public class GetSecondaryServicesResult
	{
		#region Overriden members

		public override string ToString()
		{
			var sb = new StringBuilder();

			try
			{
				sb.AppendFormatSafe("SecondaryNodes: {0}",SecondaryNodes.Log());
			}
			catch
			{
			}

			return (sb.ToString());
		}

		#endregion
		/// <summary>
		/// Starts as an empty list for instances built with new. DataContractSerializer does not
		/// run this initializer when it deserializes.
		/// </summary>
		[DataMember]
		public List<SecondaryNode> SecondaryNodes { get; set; } = new List<SecondaryNode>();
	}
}
