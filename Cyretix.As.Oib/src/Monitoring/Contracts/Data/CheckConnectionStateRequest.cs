/*
 * Carries the options of a connection-state check as a data contract. Two flags choose which
 * connections to check, and a third asks for the core connection state to be refreshed. ToString
 * renders all three for logging.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.Monitoring.Contracts.Data
{
  [DataContract(Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
  public class CheckConnectionStateRequest
  {
    public CheckConnectionStateRequest()
    {
      // Both checks default to on only for requests built in code. A DataContractSerializer does
      // not run this constructor, so a received message that omits these members leaves them
      // false.
      CheckIsAdapterConnectedToAdapter = true;
      CheckIsAdapterConnectedToCore = true;
    }

    [DataMember]
    public bool CheckIsAdapterConnectedToAdapter { get; set; }
    [DataMember]
    public bool CheckIsAdapterConnectedToCore { get; set; }
    /// <summary>
    /// Order 1 places this member after the two Order 0 flags on the wire, and it starts false
    /// unless set.
    /// </summary>
    [DataMember(Order =1)]
    public bool ForceUpdateCoreConnectionState { get; set; }

    public override string ToString()
    {
      var builder = new StringBuilder();
      try
      {
        builder.AppendFormatSafe("CheckIsAdapterConnectedToAdapter: '{0}', ", CheckIsAdapterConnectedToAdapter);
        builder.AppendFormatSafe(" CheckIsAdapterConnectedToCore: '{0}', ", CheckIsAdapterConnectedToCore);
        builder.AppendFormatSafe(" ForceUpdateCoreConnectionState: '{0}', ", ForceUpdateCoreConnectionState);
      }
      catch { }
      return builder.ToString();
    }
  }
}
