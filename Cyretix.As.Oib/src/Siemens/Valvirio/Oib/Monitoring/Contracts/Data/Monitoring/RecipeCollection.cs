/*
 * Monitoring payload listing recipe locations together with a station time. It flags a buggy
 * reference if any location has one, passes the old-service fill to every location, and converts
 * its times to UTC.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring
{
  [DataContract(Name = "RecipeCollection", Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
  [Serializable]
  public class RecipeCollection : MonitoringData
  {
    [DataMember(Order = 0)]
    public List<RecipeLocation> RecipeLocations;
    /// <summary>
    /// Order 1 serializes it after RecipeLocations. ToString does not include it.
    /// </summary>
    [DataMember(Order = 1)]
    public DateTime StationTime;

    public bool ContainsBuggyReference
    {
      get
      {
        // False when the list is null or empty.
        return 
          RecipeLocations != null &&
          RecipeLocations.Any(recipeLocation => recipeLocation.ContainsBuggyReference);
      }
    }

    public override void FillNewPropertiesForOldMonService()
    {
      if (RecipeLocations != null)
      {
        foreach (RecipeLocation l in RecipeLocations)
        {
          l.FillNewPropertiesForOldMonService();
        }
      }
    }

    public override string ToString()
    {
      var builder = new StringBuilder();
      try
      {
        builder.AppendFormatSafeLine("[RecipeCollection]:");
        builder.AppendFormatSafeLine("RecipeLocations: {0}", RecipeLocations.Log());
        builder.AppendFormatSafeLine(base.ToString());
      }
      catch { }
      return builder.ToString();
    }

    public void ConvertTimesToUTC()
    {
      ConvertTimesToUTCBase();
      // DateTime is a value type, so the converted value must be assigned back to the field.
      // Calling ToUtc without the assignment would leave the field unchanged.
      StationTime = StationTime.ToUtc();
    }
  }
}
