/*
 * Describes one row of the overall placed-and-omitted count on a board: three Int32 values for
 * placed, omitted and total, each 0 until assigned, with no component or shape identity. Nothing
 * here computes or checks CountTotal from the other two. For example, setting CountPlaced to 10
 * and CountOmitted to 2 leaves CountTotal at whatever was assigned to it, 0 if nothing was.
 */
#pragma warning disable 1591, 3008, 3009, 0108

using System;
using System.Text;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
  #region design-time

  /// <summary>Type: 'QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoardResultRow', Namespace: 'http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/'</summary>
  [DataContractAttribute(Name = "QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoardResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
  public class QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoardResultRow
  {
    #region design-time
    #region attributes

    /// <summary>CountPlaced</summary>
    [DataMemberAttribute]
    public Int32 CountPlaced { get; set;}


    /// <summary>CountOmitted</summary>
    [DataMemberAttribute]
    public Int32 CountOmitted { get; set;}


    /// <summary>CountTotal</summary>
    [DataMemberAttribute]
    public Int32 CountTotal { get; set;}


    #endregion


    #region debug

    /// <summary>To string.</summary>
    /// <returns>String</returns>
    public override string ToString()
    {
      StringBuilder valueBuilder = new StringBuilder();
      // A throw from any append is caught and dropped, and the fields appended before it are
      // returned.
      try
      {
        // All three fields are value types, so none can be null, and they print in declaration
        // order.
        valueBuilder.AppendFormatSafe("CountPlaced: '{0}',", CountPlaced);
        valueBuilder.AppendFormatSafe("CountOmitted: '{0}',", CountOmitted);
        valueBuilder.AppendFormatSafe("CountTotal: '{0}',", CountTotal);
      }
      catch { }

      return valueBuilder.ToString();
    }

    #endregion
    #endregion
  }


  #endregion
}
#pragma warning restore 1591, 3008, 3009, 0108
