/*
 * Describes one set of empty and low threshold values with their measure units and the feeder type
 * and feeder codes they apply to; ComponentLevelIndicatorThresholdData carries a list of these.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
  /// <summary>
  /// Data struct for the new component level indicator threshold wizard settings
  /// </summary>
  [DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
  public class ComponentLevelIndicatorThreshold
  {
    [DataMember]
    public int EmptyThreshold { set; get; }
    [DataMember]
    public int LowThreshold { set; get; }
    [DataMember]
    public int EmptyMeasureUnit { set; get; }
    [DataMember]
    public int LowMeasureUnit { set; get; }
    [DataMember]
    public int AppliesToFeederType { set; get; }
    [DataMember]
    public List<int> AppliesToFeederCodes { set; get; }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();
      try
      {
        sb.AppendFormatSafe("EmptyThreshold: '{0}', ", EmptyThreshold);
        sb.AppendFormatSafe(" LowThreshold: '{0}', ", LowThreshold);
        sb.AppendFormatSafe(" EmptyMeasureUnit: '{0}', ", EmptyMeasureUnit);
        sb.AppendFormatSafe(" LowMeasureUnit: '{0}', ", LowMeasureUnit);
        sb.AppendFormatSafe(" AppliesToFeederType: '{0}', ", AppliesToFeederType);
        // string.Join writes the codes comma-separated without spaces, so codes 3 and 7 appear as
        // '3,7'; a null list makes string.Join throw, the catch swallows it and the result ends
        // after AppliesToFeederType.
        sb.AppendFormatSafe(" AppliesToFeederCodes: '{0}', ", string.Join(",", AppliesToFeederCodes));
      }
      catch (Exception)
      {
      }
      return sb.ToString();
    }
  }
}
