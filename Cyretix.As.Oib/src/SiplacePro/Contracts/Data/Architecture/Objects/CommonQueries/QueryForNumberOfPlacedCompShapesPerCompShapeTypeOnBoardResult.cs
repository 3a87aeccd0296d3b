/*
 * Carries the reply to a query counting placed component shapes per shape type on a board, as a
 * data contract. It holds the board's identity and a list of rows, and each row gives a shape
 * identity and its placed count. The constructor creates only the row list, so BoardIdentity stays
 * null until set. ToString logs both for diagnostics.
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

  /// <summary>Type: 'QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoardResult', Namespace: 'http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/'</summary>
  [DataContractAttribute(Name = "QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoardResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
  public class QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoardResult
  {
    #region design-time
    #region attributes

    /// <summary>BoardIdentity</summary>
    [DataMemberAttribute]
    public Identity BoardIdentity { get; set;}


    /// <summary>Rows</summary>
    [DataMemberAttribute]
    public List<QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoardResultRow> Rows { get; set;}


    #endregion


    #region constructors

    /// <summary>Initializes a new instance of the 'QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoardResult' class.</summary>
    public QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoardResult()
    {
      // DataContractSerializer skips this constructor, so an instance read from a message holds
      // the list from that message rather than this one.
      Rows = new List<QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoardResultRow>();
    }

    #endregion


    #region debug

    /// <summary>To string.</summary>
    /// <returns>String</returns>
    public override string ToString()
    {
      StringBuilder valueBuilder = new StringBuilder();
      // The catch drops any exception from the appends and returns the text built so far.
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
