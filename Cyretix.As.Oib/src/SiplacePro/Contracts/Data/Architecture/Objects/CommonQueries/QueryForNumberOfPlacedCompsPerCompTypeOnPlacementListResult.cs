/*
 * Holds the reply to a query counting placed components per component type on a placement list, as
 * a data contract. It carries the placement list's identity and rows that each give a component,
 * its shape and the placed count. The constructor creates only the row list, so
 * PlacementListIdentity is null until assigned. ToString logs the identity and the rows.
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

  /// <summary>Type: 'QueryForNumberOfPlacedCompsPerCompTypeOnPlacementListResult', Namespace: 'http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/'</summary>
  [DataContractAttribute(Name = "QueryForNumberOfPlacedCompsPerCompTypeOnPlacementListResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
  public class QueryForNumberOfPlacedCompsPerCompTypeOnPlacementListResult
  {
    #region design-time
    #region attributes

    /// <summary>PlacementListIdentity</summary>
    [DataMemberAttribute]
    public Identity PlacementListIdentity { get; set;}


    /// <summary>Rows</summary>
    [DataMemberAttribute]
    public List<QueryForNumberOfPlacedCompsPerCompTypeOnPlacementListResultRow> Rows { get; set;}


    #endregion


    #region constructors

    /// <summary>Initializes a new instance of the 'QueryForNumberOfPlacedCompsPerCompTypeOnPlacementListResult' class.</summary>
    public QueryForNumberOfPlacedCompsPerCompTypeOnPlacementListResult()
    {
      // Deserialization by DataContractSerializer skips this constructor, so a received instance
      // holds the list the message supplied.
      Rows = new List<QueryForNumberOfPlacedCompsPerCompTypeOnPlacementListResultRow>();
    }

    #endregion


    #region debug

    /// <summary>To string.</summary>
    /// <returns>String</returns>
    public override string ToString()
    {
      StringBuilder valueBuilder = new StringBuilder();
      // Any exception from the two appends is caught and dropped, and the partial text is
      // returned.
      try
      {
        valueBuilder.AppendFormatSafe("PlacementListIdentity: '{0}',", PlacementListIdentity);
        // Log() is used because List<T>.ToString would give only the type name.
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
