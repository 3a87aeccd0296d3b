/*
 * Wraps the reply to a query for nozzles in the heads of setups as a data contract whose only
 * member is a list of rows. Each row names a nozzle type and a setup. The constructor starts the
 * list empty so rows can be added straight away, and ToString renders the list for logs.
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

  /// <summary>Type: 'QueryForNozzlesInHeadsOfSetupsResult', Namespace: 'http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/'</summary>
  [DataContractAttribute(Name = "QueryForNozzlesInHeadsOfSetupsResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
  public class QueryForNozzlesInHeadsOfSetupsResult
  {
    #region design-time
    #region attributes

    /// <summary>Rows</summary>
    [DataMemberAttribute]
    public List<QueryForNozzlesInHeadsOfSetupsResultRow> Rows { get; set;}


    #endregion


    #region constructors

    /// <summary>Initializes a new instance of the 'QueryForNozzlesInHeadsOfSetupsResult' class.</summary>
    public QueryForNozzlesInHeadsOfSetupsResult()
    {
      // Created here because DataContractSerializer skips constructors; an instance read from a
      // message instead gets whatever list, if any, the message carried.
      Rows = new List<QueryForNozzlesInHeadsOfSetupsResultRow>();
    }

    #endregion


    #region debug

    /// <summary>To string.</summary>
    /// <returns>String</returns>
    public override string ToString()
    {
      StringBuilder valueBuilder = new StringBuilder();
      // The empty catch keeps a formatting failure from escaping ToString, and the text appended
      // so far is returned instead.
      try
      {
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
