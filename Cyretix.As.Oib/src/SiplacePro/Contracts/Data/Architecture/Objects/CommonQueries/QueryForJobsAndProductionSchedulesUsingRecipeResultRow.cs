/*
 * Describes one row of the recipe usage query: the identity of a job or production schedule and
 * the identity of the recipe it was matched with, both carried as data members. No constructor
 * sets either property, so both start null until code or the serializer assigns them.
 */
#pragma warning disable 1591, 3008, 3009, 0108

using System;
using System.Text;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
  #region design-time

  /// <summary>Type: 'QueryForJobsAndProductionSchedulesUsingRecipeResultRow', Namespace: 'http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/'</summary>
  [DataContractAttribute(Name = "QueryForJobsAndProductionSchedulesUsingRecipeResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
  public class QueryForJobsAndProductionSchedulesUsingRecipeResultRow
  {
    #region design-time
    #region attributes

    /// <summary>JobOrProductionScheduleIdentity</summary>
    [DataMemberAttribute]
    public Identity JobOrProductionScheduleIdentity { get; set;}


    /// <summary>RecipeIdentity</summary>
    [DataMemberAttribute]
    public Identity RecipeIdentity { get; set;}


    #endregion


    #region debug

    /// <summary>To string.</summary>
    /// <returns>String</returns>
    public override string ToString()
    {
      StringBuilder valueBuilder = new StringBuilder();
      // A throw from either append is swallowed, and the returned string then holds only the
      // fields appended before it.
      try
      {
        // Identities are passed straight into the format, without the Log() call the result types
        // use for their lists. The job or schedule comes first, and each template ends with a
        // comma, the last one too.
        valueBuilder.AppendFormatSafe("JobOrProductionScheduleIdentity: '{0}',", JobOrProductionScheduleIdentity);
        valueBuilder.AppendFormatSafe("RecipeIdentity: '{0}',", RecipeIdentity);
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
