/*
 * Carries the reply to a query for nozzles held in the nozzle changers of setups, as a data
 * contract whose only member is a list of rows. Each row names a nozzle type and a setup, and
 * flags whether the nozzle is fixed. The constructor creates the list empty, and ToString logs its
 * contents.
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

  /// <summary>Type: 'QueryForNozzlesInNozzleChangersOfSetupsResult', Namespace: 'http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/'</summary>
  [DataContractAttribute(Name = "QueryForNozzlesInNozzleChangersOfSetupsResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
  public class QueryForNozzlesInNozzleChangersOfSetupsResult
  {
    #region design-time
    #region attributes

    /// <summary>Rows</summary>
    [DataMemberAttribute]
    public List<QueryForNozzlesInNozzleChangersOfSetupsResultRow> Rows { get; set;}


    #endregion


    #region constructors

    /// <summary>Initializes a new instance of the 'QueryForNozzlesInNozzleChangersOfSetupsResult' class.</summary>
    public QueryForNozzlesInNozzleChangersOfSetupsResult()
    {
      // Only creation through new runs this. DataContractSerializer bypasses constructors, so
      // deserialized instances keep the list taken from the message.
      Rows = new List<QueryForNozzlesInNozzleChangersOfSetupsResultRow>();
    }

    #endregion


    #region debug

    /// <summary>To string.</summary>
    /// <returns>String</returns>
    public override string ToString()
    {
      StringBuilder valueBuilder = new StringBuilder();
      try
      {
        // Rows goes through Log() because List<T>.ToString returns just the type name; any
        // exception here is swallowed by the catch below.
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
