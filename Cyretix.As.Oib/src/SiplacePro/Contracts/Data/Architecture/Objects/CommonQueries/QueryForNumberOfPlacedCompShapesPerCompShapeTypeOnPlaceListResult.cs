/*
 * Holds the reply to a query counting placed component shapes per shape type on a placement list,
 * as a data contract. It carries the placement list's identity and a list of rows, each pairing a
 * shape identity with a placed count. The constructor creates only the row list, so
 * PlacementListIdentity stays null until assigned. ToString logs the identity and the rows.
 */
#pragma warning disable 1591, 3008, 3009, 0108

using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
  #region design-time

  /// <summary>Type: 'QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceListResult', Namespace: 'http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/'</summary>
  [DataContractAttribute(Name = "QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceListResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
  public class QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceListResult
  {
    #region design-time
    #region attributes

    /// <summary>PlacementListIdentity</summary>
    [DataMemberAttribute]
    public Identity PlacementListIdentity { get; set;}


    /// <summary>Rows</summary>
    [DataMemberAttribute]
    public List<QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceListResultRow> Rows { get; set;}


    #endregion


    #region constructors

    /// <summary>Initializes a new instance of the 'QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceListResult' class.</summary>
    public QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceListResult()
    {
      // This runs only for instances made with new. DataContractSerializer bypasses constructors,
      // so deserialized objects carry the list from the message.
      Rows = new List<QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceListResultRow>();
    }

    #endregion


    #region debug

    /// <summary>To string.</summary>
    /// <returns>String</returns>
    public override string ToString()
    {
      StringBuilder valueBuilder = new StringBuilder();
      // Exceptions from the appends are caught and ignored, so the text built before the failure
      // is what comes back.
      try
      {
        valueBuilder.AppendFormatSafe("PlacementListIdentity: '{0}',", PlacementListIdentity);
        // The list goes through Log() because List<T>.ToString would show only the type name.
        valueBuilder.AppendFormatSafe("Rows: '{0}',", Rows.Log());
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
