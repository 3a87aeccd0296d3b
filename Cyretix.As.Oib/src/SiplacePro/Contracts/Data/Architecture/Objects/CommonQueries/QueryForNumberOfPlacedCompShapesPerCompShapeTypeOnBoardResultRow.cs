/*
 * Represents one row of the shape count on a board: a component shape identity and how many were
 * placed, as an Int32. The identity starts null and the count starts at 0 until code or the
 * serializer assigns them.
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

  /// <summary>Type: 'QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoardResultRow', Namespace: 'http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/'</summary>
  [DataContractAttribute(Name = "QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoardResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
  public class QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoardResultRow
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
      // If an append throws, the catch drops the exception and whatever was appended before it is
      // returned.
      try
      {
        valueBuilder.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
        // CountPlaced is a value type and cannot be null, unlike the identity above it.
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
