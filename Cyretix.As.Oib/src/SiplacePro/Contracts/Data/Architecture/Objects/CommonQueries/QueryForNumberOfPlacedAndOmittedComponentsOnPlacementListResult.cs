/*
 * Holds the reply to a query counting placed and omitted components on a placement list, as a data
 * contract. It carries the placement list's identity and a list of per-component rows. The
 * constructor sets up only the row list, leaving PlacementListIdentity null until assigned, and
 * ToString logs the identity and then the rows.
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

  /// <summary>Type: 'QueryForNumberOfPlacedAndOmittedComponentsOnPlacementListResult', Namespace: 'http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/'</summary>
  [DataContractAttribute(Name = "QueryForNumberOfPlacedAndOmittedComponentsOnPlacementListResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
  public class QueryForNumberOfPlacedAndOmittedComponentsOnPlacementListResult
  {
    #region design-time
    #region attributes

    /// <summary>PlacementListIdentity</summary>
    [DataMemberAttribute]
    public Identity PlacementListIdentity { get; set;}


    /// <summary>Rows</summary>
    [DataMemberAttribute]
    public List<QueryForNumberOfPlacedAndOmittedComponentsOnPlacementListResultRow> Rows { get; set;}


    #endregion


    #region constructors

    /// <summary>Initializes a new instance of the 'QueryForNumberOfPlacedAndOmittedComponentsOnPlacementListResult' class.</summary>
    public QueryForNumberOfPlacedAndOmittedComponentsOnPlacementListResult()
    {
      // Because DataContractSerializer does not run constructors, this empty list applies only to
      // instances made with new; a deserialized instance keeps what the message holds.
      Rows = new List<QueryForNumberOfPlacedAndOmittedComponentsOnPlacementListResultRow>();
    }

    #endregion


    #region debug

    /// <summary>To string.</summary>
    /// <returns>String</returns>
    public override string ToString()
    {
      StringBuilder valueBuilder = new StringBuilder();
      // A failure in either append is caught and ignored, and the text assembled so far is
      // returned.
      try
      {
        valueBuilder.AppendFormatSafe("PlacementListIdentity: '{0}',", PlacementListIdentity);
        // The list is passed through Log(), since List<T>.ToString would print only the type name.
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
