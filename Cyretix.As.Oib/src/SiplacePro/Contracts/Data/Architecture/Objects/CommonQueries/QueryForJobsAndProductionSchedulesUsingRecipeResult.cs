/*
 * Holds the reply to a query linking recipes to jobs and production schedules, shaped as a data
 * contract. It carries a list of recipe identities and a list of rows, where each row pairs one
 * job-or-schedule identity with one recipe identity. The constructor creates both lists empty so
 * code can add to them at once, and ToString renders both lists for logging.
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

  /// <summary>Type: 'QueryForJobsAndProductionSchedulesUsingRecipeResult', Namespace: 'http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/'</summary>
  [DataContractAttribute(Name = "QueryForJobsAndProductionSchedulesUsingRecipeResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
  public class QueryForJobsAndProductionSchedulesUsingRecipeResult
  {
    #region design-time
    #region attributes

    /// <summary>RecipeIdentities</summary>
    [DataMemberAttribute]
    public List<Identity> RecipeIdentities { get; set;}


    /// <summary>Rows</summary>
    [DataMemberAttribute]
    public List<QueryForJobsAndProductionSchedulesUsingRecipeResultRow> Rows { get; set;}


    #endregion


    #region constructors

    /// <summary>Initializes a new instance of the 'QueryForJobsAndProductionSchedulesUsingRecipeResult' class.</summary>
    public QueryForJobsAndProductionSchedulesUsingRecipeResult()
    {
      // DataContractSerializer does not call this constructor when it reads a message, so these
      // empty lists hold only for instances created with new; a deserialized instance keeps
      // whatever the message carried.
      RecipeIdentities = new List<Identity>();
      Rows = new List<QueryForJobsAndProductionSchedulesUsingRecipeResultRow>();
    }

    #endregion


    #region debug

    /// <summary>To string.</summary>
    /// <returns>String</returns>
    public override string ToString()
    {
      StringBuilder valueBuilder = new StringBuilder();
      // If either append throws, the empty catch drops the exception and the text built up to that
      // point is still returned.
      try
      {
        // A List's own ToString yields only its type name, so both lists go through Log() to show
        // their contents.
        valueBuilder.AppendFormatSafe("RecipeIdentities: '{0}',", RecipeIdentities.Log());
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
