/*
 * Carries one feeder position's track, feeder type, tower, level, division, barcode track and
 * verification status as a data contract, and renders them as a single log line. The members have
 * no explicit Name or Order, so the property names are the wire names, and renaming one changes
 * the contract.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
  [DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
  public class ComponentPosition
  {
    [DataMember]
    public int Track { get; set; }
    [DataMember]
    public int FeederType { get; set; }
    [DataMember]
    public long FeederTypeSpiOid { get; set; }
    [DataMember]
    public int Tower { get; set; }
    [DataMember]
    public int Level { get; set; }
    [DataMember]
    public int Division { get; set; }
    [DataMember]
    public int BarcodeTrack { get; set; }
    [DataMember]
    public int VerificationStatus { get; set; }

    /// <summary>
    /// Text form for logging, with one entry per serialized field.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();
      // Any exception raised while formatting is swallowed, so the result is whatever text was
      // appended before the failure.
      try
      {
        // Each entry ends with ", " and the next begins with a space, so the text ends with a
        // trailing comma.
        sb.AppendFormatSafe("Track: '{0}', ", Track);
        sb.AppendFormatSafe(" FeederType: '{0}', ", FeederType);
        sb.AppendFormatSafe(" FeederTypeSpiOid: '{0}', ", FeederTypeSpiOid);
        sb.AppendFormatSafe(" Tower: '{0}', ", Tower);
        sb.AppendFormatSafe(" Level: '{0}', ", Level);
        sb.AppendFormatSafe(" Division: '{0}', ", this.Division);
        sb.AppendFormatSafe(" BarcodeTrack: '{0}', ", BarcodeTrack);
        sb.AppendFormatSafe(" VerificationStatus: '{0}', ", VerificationStatus);
      }
      catch (Exception)
      {
      }
      return sb.ToString();
    }
  }
}
