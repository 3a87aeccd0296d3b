/*
 * Serializes a division number with its cycle count under the contract name Division, and formats
 * both values for logging.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
  /// <summary>
  /// Counts cycles per division number.
  /// </summary>
  [DataContract(Name = "Division", Namespace = Constants.NamespaceUriData)]
  public class Division
  {
    [DataMember]
    public int DivisionNumber { get; set; }
    [DataMember]
    public int CycleCount { get; set; }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();
      // A formatting failure is caught and ignored, and the text built so far is returned.
      try
      {
        sb.AppendFormatSafe("DivisionNumber: '{0}', ", DivisionNumber);
        sb.AppendFormatSafe(" CycleCount: '{0}', ", CycleCount);
      }
      catch (Exception)
      {
      }
      return sb.ToString();
    }
  }
}
