using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
  /// <summary>
  /// Class <c>Device</c> represents a machine location of a small component, e.g. a feeder
  /// </summary>
  [DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
  public class Device
  {
    /// <summary>
    /// Number of the machine right or left side. Left side usually is 0
    /// </summary>
    [DataMember]
    public int DeviceNumber { get; set; }
    /// <summary>
    /// Has no doc comment; it is carried through exactly as received.
    /// </summary>
    [DataMember]
    public string TableId { get; set; }
    /// <summary>
    /// Verification status of the feeders.
    /// </summary>
    [DataMember]
    public int VerificationStatus { get; set; }
    /// <summary>
    /// List of feeder locations (behind this machine side).
    /// </summary>
    [DataMember]
    public List<ComponentPosition> ComponentPositions { get; set; } = new List<ComponentPosition>();

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();
      try
      {
        sb.AppendFormatSafe("DeviceNumber: '{0}', ", DeviceNumber);
        sb.AppendFormatSafe(" TableId: '{0}', ", TableId);
        sb.AppendFormatSafe(" VerificationStatus: '{0}', ", VerificationStatus);
        sb.AppendFormatSafe(" ComponentPositions: '{0}', ", ComponentPositions.Log());
      }
      catch (Exception)
      {
      }
      return sb.ToString();
    }
  }
}
