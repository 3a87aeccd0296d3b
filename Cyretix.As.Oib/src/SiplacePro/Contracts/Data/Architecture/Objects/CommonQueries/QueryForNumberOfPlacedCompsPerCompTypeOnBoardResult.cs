/*
 * Wraps the reply to a query counting placed components per component type on a board, as a data
 * contract. It holds the board identity and rows that each give a component, its shape and a
 * placed count. The constructor creates the row list but not BoardIdentity, which stays null until
 * set. ToString logs both.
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

  /// <summary>Type: 'QueryForNumberOfPlacedCompsPerCompTypeOnBoardResult', Namespace: 'http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/'</summary>
  [DataContractAttribute(Name = "QueryForNumberOfPlacedCompsPerCompTypeOnBoardResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
  public class QueryForNumberOfPlacedCompsPerCompTypeOnBoardResult
  {
    #region design-time
    #region attributes

    /// <summary>BoardIdentity</summary>
    [DataMemberAttribute]
    public Identity BoardIdentity { get; set;}


    /// <summary>Rows</summary>
    [DataMemberAttribute]
    public List<QueryForNumberOfPlacedCompsPerCompTypeOnBoardResultRow> Rows { get; set;}


    #endregion


    #region constructors

    /// <summary>Initializes a new instance of the 'QueryForNumberOfPlacedCompsPerCompTypeOnBoardResult' class.</summary>
    public QueryForNumberOfPlacedCompsPerCompTypeOnBoardResult()
    {
      // DataContractSerializer does not call this constructor, so the empty list applies only to
      // objects created with new.
      Rows = new List<QueryForNumberOfPlacedCompsPerCompTypeOnBoardResultRow>();
    }

    #endregion


    #region debug

    /// <summary>To string.</summary>
    /// <returns>String</returns>
    public override string ToString()
    {
      StringBuilder valueBuilder = new StringBuilder();
      // The empty catch discards any exception from the appends and returns the text built up to
      // that point.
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
