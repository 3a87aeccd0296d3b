/*
 * Fault data contract that pairs a numeric error code with a free-text message and renders both
 * for logs.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Contracts.Faults;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.Monitoring.Contracts.Faults
{
  [DataContract(Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Service")]
  public class MonitoringFault : IOIBFault
  {
    public MonitoringFault() { }

    public MonitoringFault(int errorCode, string strExtendedMessage)
    {
      ErrorCode = errorCode;
      ExtendedMessage = strExtendedMessage;
    }


    [DataMember]
    public int ErrorCode { get; set; }

    [DataMember]
    public string ExtendedMessage { get; set; }

    public override string ToString()
    {
      var builder = new StringBuilder();
      // An exception thrown while formatting is swallowed by the empty catch, and the text
      // appended before it is still returned.
      try
      {
        builder.AppendFormatSafe("ErrorCode: {0}, ", ErrorCode);
        builder.AppendFormatSafe("ExtendedMessage: {0}, ", ExtendedMessage);
      }
      catch { }
      return builder.ToString();
    }
  }
}
