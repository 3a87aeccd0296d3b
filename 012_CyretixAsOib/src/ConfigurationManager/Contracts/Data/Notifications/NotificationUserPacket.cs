/*
 * Bundles a list of update packages with the client and transaction they belong to. A constructor
 * flag decides which of two list fields receives the packages, and ToString reports whichever side
 * was filled.
 */
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using System.Text;

using Cyretix.As.Oib.Common.Utilities;





namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications
{
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
	public class NotificationUserPacket
	{
		public NotificationUserPacket(List<UpdatePackage> list)
		{
			ListUpdates = list;
		}
		/// <summary>
		/// When the flag is false, the list goes to ServiceLocatorUpdates and ListUpdates keeps its
		/// initial empty list.
		/// </summary>
		public NotificationUserPacket(List<UpdatePackage> list, bool isConfigurationManager)
		{
			if (isConfigurationManager)
				ListUpdates = list;
			else
				ServiceLocatorUpdates = list;
		}

		[DataMember]
		public string ClientEndpoint;
		[DataMember]
		public string ClientId;
		[DataMember]
		public string TransactionId;

		/// <summary>
		/// Order = 1 makes the data contract serializer write this field and UserAccountName after
		/// the members with no explicit order.
		/// </summary>
		[DataMember(Order = 1)]
		public List<UpdatePackage> ServiceLocatorUpdates;

		[DataMember(Order = 1)]
		public string UserAccountName;

		[DataMember]
		public List<UpdatePackage> ListUpdates = new List<UpdatePackage>();

		

		public override string ToString()
		{
			StringBuilder buffer = new StringBuilder();
			// A non-null ServiceLocatorUpdates selects the short form. Any exception is swallowed,
			// and whatever text was built so far is returned.
			try
			{
				if (ServiceLocatorUpdates != null)
				{
					buffer.AppendFormatSafe("#ServiceLocatorUpdates: '{0}', ", ServiceLocatorUpdates.LogCount());
				}
				else
				{
					buffer.AppendFormatSafe("ClientEndpoint: {0}, ", ClientEndpoint);
					buffer.AppendFormatSafe("ClientId: '{0}', ", ClientId);
					buffer.AppendFormatSafe("UserAccountName: '{0}', ", string.IsNullOrEmpty(UserAccountName) ? "Unknown" : UserAccountName);
					buffer.AppendFormatSafe("TransactionId: '{0}', ", TransactionId);
					buffer.AppendFormatSafe("#ListUpdates: '{0}', ", ListUpdates.LogCount());
				}
			}
			catch { }
			return buffer.ToString();
		}
	}
}
