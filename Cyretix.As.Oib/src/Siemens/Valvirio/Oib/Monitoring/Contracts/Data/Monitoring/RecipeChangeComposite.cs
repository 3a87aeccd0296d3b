/*
 * Monitoring payload that pairs a recipe with a recipe-change entry. Each of its methods forwards
 * to both parts when they are not null, except ContainsBuggyReference, which looks only at the
 * recipe.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois;
using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis;

namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring
{
  [DataContract(Name = "RecipeChangeComposite", Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
  [Serializable]
  public class RecipeChangeComposite : MonitoringData
  {
    [DataMember(Order = 0)]
    public Recipe Recipe;
    [DataMember(Order = 0)]
    public RecipeChange RecipeChangeEntry;

    public bool ContainsBuggyReference
    {
      get
      {
        // A null Recipe counts as no buggy reference, and RecipeChangeEntry is not examined.
        return Recipe != null && Recipe.ContainsBuggyReference;
      }
    }

    public override void FillNewPropertiesForOldMonService()
    {
      if (Recipe != null)
      {
        Recipe.FillNewPropertiesForOldMonService();
      }
      if (RecipeChangeEntry != null)
      {
        RecipeChangeEntry.FillNewPropertiesForOldMonService();
      }
    }

    /// <summary>
    /// Formats the change entry before the recipe and then appends the base class text. An
    /// exception part way through returns the lines written so far.
    /// </summary>
    public override string ToString()
    {
      var builder = new StringBuilder();
      try
      {
        builder.AppendFormatSafeLine("[RecipeChangeComposite]:");
        builder.AppendFormatSafeLine("RecipeChangeEntry: {0}", RecipeChangeEntry);
        builder.AppendFormatSafeLine("Recipe: {0}", Recipe);
        builder.AppendFormatSafeLine(base.ToString());
      }
      catch { }
      return builder.ToString();
    }

    /// <summary>
    /// Converts the inherited part first, then the recipe, then the change entry. A null part is
    /// skipped.
    /// </summary>
    public void ConvertTimesToUTC()
    {
      ConvertTimesToUTCBase();
      if (Recipe != null)
      {
        Recipe.ConvertTimesToUTC();
      }
      if (RecipeChangeEntry != null)
      {
        RecipeChangeEntry.ConvertTimesToUTC();
      }
    }
  }
}
