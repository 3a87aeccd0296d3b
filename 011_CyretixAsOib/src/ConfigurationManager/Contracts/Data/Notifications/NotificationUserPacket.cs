/*
 * Wraps a batch of UpdatePackage items sent to a notified client, together with the client
 * endpoint, client id, user and transaction. The two-argument constructor routes the list into
 * either ListUpdates or ServiceLocatorUpdates. ToString treats a non-null ServiceLocatorUpdates as
 * the service-locator form and logs only its count; otherwise it logs the client details and the
 * count of ListUpdates.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications
{
	#region NotificationUserPacket
	[DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/ConfigurationManager/Contracts/Data")]
	public class NotificationUserPacket
	{
		#region main methods
		public NotificationUserPacket(List<UpdatePackage> list)
		{
			ListUpdates = list;
				
		}
		/// <summary>
		/// Constructor supporting ServiceLocator based notifications
		/// </summary>
		public NotificationUserPacket(List<UpdatePackage> list, bool isConfigurationManager)
		{
			// When false, ListUpdates keeps its initial empty list rather than becoming null.
			if (isConfigurationManager == true)
				ListUpdates = list;
			else
				ServiceLocatorUpdates = list;
		}
		
		/// <summary>
		/// String representation of NotificationUserPacket
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				if (ServiceLocatorUpdates != null)
				{
					sb.AppendFormatSafe("#ServiceLocatorUpdates: '{0}', ", ServiceLocatorUpdates.LogCount());
				}
				else
				{
					sb.AppendFormatSafe("ClientEndpoint: {0}, ", ClientEndpoint);
					sb.AppendFormatSafe("ClientId: '{0}', ", ClientId);
					sb.AppendFormatSafe("UserAccountName: '{0}', ", string.IsNullOrEmpty(UserAccountName) ? "Unknown" : UserAccountName);
					sb.AppendFormatSafe("TransactionId: '{0}', ", TransactionId);
					// Only the number of packages is logged, not their contents.
					sb.AppendFormatSafe("#ListUpdates: '{0}', ", ListUpdates.LogCount());
				}
			}
			catch {}

			return sb.ToString();
		}
		#endregion

		#region Fields

		[DataMember]
		public string ClientEndpoint;

		[DataMember]
		public string ClientId;

		[DataMember]
		public List<UpdatePackage> ListUpdates = new List<UpdatePackage>();
		
		[DataMember]
		public string TransactionId;

		/// <summary>
		/// Order=1 places these members after the unordered ones in the serialized data contract.
		/// </summary>
		[DataMember(Order=1)]
		public string UserAccountName;

		[DataMember(Order=1)]
		public List<UpdatePackage> ServiceLocatorUpdates;
		#endregion
	}
	#endregion
}
