/*
 * Holds the flags of a connection-state check request: two check flags that default to true and a
 * force-update flag that defaults to false.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
	public class CheckConnectionStateRequest
	{
		/// <summary>
		/// Both check flags start true, so a request built with this constructor asks for both
		/// checks; ForceUpdateCoreConnectionState stays false unless it is set.
		/// </summary>
		public CheckConnectionStateRequest()
		{
			this.CheckIsAdapterConnectedToSC = true;
			this.CheckIsAdapterConnectedToCore = true;
		}

		/// <summary>
		/// The explicit Name matches the property name, so renaming the property does not change
		/// the serialized element name.
		/// </summary>
		[DataMember(Name = "CheckIsAdapterConnectedToSC")]
		public bool CheckIsAdapterConnectedToSC {get;set;}

		[DataMember(Name = "CheckIsAdapterConnectedToCore")]
		public bool CheckIsAdapterConnectedToCore {get;set;}

		/// <summary>
		/// Order = 1 makes this member serialize after the two members without an order, which the
		/// data contract serializer writes first.
		/// </summary>
		[DataMember(Order = 1)]
		public bool ForceUpdateCoreConnectionState{get;set;}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				sb.AppendFormatSafe("CheckIsAdapterConnectedToSC: '{0}', ", CheckIsAdapterConnectedToSC);
				sb.AppendFormatSafe(" CheckIsAdapterConnectedToCore: '{0}', ", CheckIsAdapterConnectedToCore);
				sb.AppendFormatSafe(" ForceUpdateCoreConnectionState: '{0}', ", ForceUpdateCoreConnectionState);
			}
			catch{}
			return sb.ToString();
		}
	}
}
