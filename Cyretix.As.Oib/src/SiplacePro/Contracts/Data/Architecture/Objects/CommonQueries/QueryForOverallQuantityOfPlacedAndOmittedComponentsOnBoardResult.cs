/*
 * Holds the reply to a query for the overall quantity of placed and omitted components on a board,
 * as a data contract. It carries the board's identity and a list of rows, each holding placed,
 * omitted and total counts with no component identity. The constructor creates only the list,
 * leaving BoardIdentity null until assigned. ToString logs the identity and the rows.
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

  /// <summary>Type: 'QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoardResult', Namespace: 'http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/'</summary>
  [DataContractAttribute(Name = "QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoardResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
  public class QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoardResult
  {
    #region design-time
    #region attributes

    /// <summary>BoardIdentity</summary>
    [DataMemberAttribute]
    public Identity BoardIdentity { get; set;}


    /// <summary>Rows</summary>
    [DataMemberAttribute]
    public List<QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoardResultRow> Rows { get; set;}


    #endregion


    #region constructors

    /// <summary>Initializes a new instance of the 'QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoardResult' class.</summary>
    public QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoardResult()
    {
      // DataContractSerializer bypasses this constructor, so the empty list holds only for objects
      // created with new.
      Rows = new List<QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoardResultRow>();
    }

    #endregion


    #region debug

    /// <summary>To string.</summary>
    /// <returns>String</returns>
    public override string ToString()
    {
      StringBuilder valueBuilder = new StringBuilder();
      // Exceptions from the appends are swallowed, and the text built so far is returned.
      try
      {
        valueBuilder.AppendFormatSafe("BoardIdentity: '{0}',", BoardIdentity);
        // Log() renders the rows, since List<T>.ToString would give only the type name.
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
