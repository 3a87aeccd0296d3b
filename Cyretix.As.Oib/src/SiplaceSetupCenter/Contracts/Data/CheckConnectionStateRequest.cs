/*
 * Carries the flags a caller sends to ask which adapter connections to check and whether the core
 * connection state should be refreshed; ToString renders them for logging.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
  [DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
  public class CheckConnectionStateRequest
  {
		/// <summary>
		/// Both checks default to true only for instances built in code; DataContractSerializer
		/// does not run constructors, so a deserialized message lacking these members yields false
		/// for them.
		/// </summary>
		public CheckConnectionStateRequest()
		{
			CheckIsAdapterConnectedToSC = true;
			CheckIsAdapterConnectedToCore = true;
		}
		[DataMember(Name = "CheckIsAdapterConnectedToSC")]
		public bool CheckIsAdapterConnectedToSC { set; get; }

		[DataMember(Name = "CheckIsAdapterConnectedToCore")]
		public bool CheckIsAdapterConnectedToCore { set; get; }

		[DataMember(Order = 1) ]
		public bool ForceUpdateCoreConnectionState { set; get; }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();
      try
      {
        sb.AppendFormatSafe("CheckIsAdapterConnectedToSC: '{0}', ", CheckIsAdapterConnectedToSC);
        sb.AppendFormatSafe(" CheckIsAdapterConnectedToCore: '{0}', ", CheckIsAdapterConnectedToCore);
        sb.AppendFormatSafe(" ForceUpdateCoreConnectionState: '{0}', ", ForceUpdateCoreConnectionState);
      }
      catch (Exception)
      {
      }
      return sb.ToString();
    }
  }
}
