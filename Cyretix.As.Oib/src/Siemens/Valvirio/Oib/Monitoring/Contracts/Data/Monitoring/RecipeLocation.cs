/*
 * Recipe location: a processing location address plus the recipe reference placed there. The
 * reference is checked, filled and printed ahead of the inherited address fields.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois;

namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring
{
  [DataContract(Name = "RecipeLocation", Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
  [Serializable]
  public class RecipeLocation : ProcessingLocationAddress
  {
    [DataMember(Order = 0)]
    public MonitoringReference RecipeId;

    /// <summary>
    /// Only RecipeId is checked, and a null RecipeId counts as no buggy reference.
    /// </summary>
    public bool ContainsBuggyReference
    {
      get
      {
          if ((RecipeId != null && RecipeId.ContainsBuggyReference))
          {
            return true;
          }
         
        return false;
      }
    }

    public void FillNewPropertiesForOldMonService()
    {
      if (RecipeId != null)
      {
        RecipeId.FillNewPropertiesForOldMonService();
      }
      // Runs after the reference fill so that the inherited conveyor back-fill also applies to
      // this object.
      base.FillNewPropertiesForOldMonService();
    }

    public override string ToString()
    {
      var builder = new StringBuilder();
      try
      {
        builder.AppendFormatSafeLine("[RecipeLocation]:");
        builder.AppendFormatSafeLine("RecipeId: {0}", RecipeId);
        // Appends the conveyor and processing-area lines from ProcessingLocationAddress after the
        // RecipeId line.
        builder.AppendFormatSafeLine(base.ToString());
      }
      catch { }
      return builder.ToString();
    }
  }
}
