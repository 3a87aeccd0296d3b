/*
 * Describes one row of the shape count on a placement list, with the same members as the board
 * variant: a component shape identity and its placed count. The identity starts null and the Int32
 * count starts at 0.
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

  /// <summary>Type: 'QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceListResultRow', Namespace: 'http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/'</summary>
  [DataContractAttribute(Name = "QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceListResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
  public class QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceListResultRow
  {
    #region design-time
    #region attributes

    /// <summary>ComponentShapeIdentity</summary>
    [DataMemberAttribute]
    public Identity ComponentShapeIdentity { get; set;}


    /// <summary>CountPlaced</summary>
    [DataMemberAttribute]
    public Int32 CountPlaced { get; set;}


    #endregion


    #region debug

    /// <summary>To string.</summary>
    /// <returns>String</returns>
    public override string ToString()
    {
      StringBuilder valueBuilder = new StringBuilder();
      // A throw from either append is swallowed, and the string returned holds only what was
      // appended before it.
      try
      {
        // The identity goes into the format as it is, without the Log() call used for lists, and
        // the count follows it.
        valueBuilder.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
        valueBuilder.AppendFormatSafe("CountPlaced: '{0}',", CountPlaced);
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
