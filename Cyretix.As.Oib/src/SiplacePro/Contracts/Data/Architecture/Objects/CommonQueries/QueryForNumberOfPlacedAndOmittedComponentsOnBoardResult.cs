/*
 * Holds the reply to a query counting placed and omitted components on a board, as a data
 * contract. It carries the identity of the board queried and a list of rows with per-component
 * counts. The constructor creates only the row list, so BoardIdentity stays null until assigned.
 * ToString writes the board identity first and then the rows for logging.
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

  /// <summary>Type: 'QueryForNumberOfPlacedAndOmittedComponentsOnBoardResult', Namespace: 'http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/'</summary>
  [DataContractAttribute(Name = "QueryForNumberOfPlacedAndOmittedComponentsOnBoardResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
  public class QueryForNumberOfPlacedAndOmittedComponentsOnBoardResult
  {
    #region design-time
    #region attributes

    /// <summary>BoardIdentity</summary>
    [DataMemberAttribute]
    public Identity BoardIdentity { get; set;}


    /// <summary>Rows</summary>
    [DataMemberAttribute]
    public List<QueryForNumberOfPlacedAndOmittedComponentsOnBoardResultRow> Rows { get; set;}


    #endregion


    #region constructors

    /// <summary>Initializes a new instance of the 'QueryForNumberOfPlacedAndOmittedComponentsOnBoardResult' class.</summary>
    public QueryForNumberOfPlacedAndOmittedComponentsOnBoardResult()
    {
      // DataContractSerializer does not invoke this constructor, so the empty list holds only for
      // instances created with new.
      Rows = new List<QueryForNumberOfPlacedAndOmittedComponentsOnBoardResultRow>();
    }

    #endregion


    #region debug

    /// <summary>To string.</summary>
    /// <returns>String</returns>
    public override string ToString()
    {
      StringBuilder valueBuilder = new StringBuilder();
      // Exceptions from either append are caught and dropped, so the result may hold the board
      // identity without the rows.
      try
      {
        valueBuilder.AppendFormatSafe("BoardIdentity: '{0}',", BoardIdentity);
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
