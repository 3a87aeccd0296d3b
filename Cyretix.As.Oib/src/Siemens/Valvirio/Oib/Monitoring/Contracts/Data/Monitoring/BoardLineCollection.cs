/*
 * Obsolete monitoring payload holding a list of references. It reports whether any of them has
 * ContainsBuggyReference set, forwards the old-service property fill to each one, and formats the
 * list for logging.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring
{
  [DataContract(Name = "BoardLineCollection", Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
  [Serializable]
  [Obsolete]
  public class BoardLineCollection : MonitoringData
  {
    [DataMember(Order = 0)]
    public List<MonitoringReference> BoardStationCompositeReferences;

    /// <summary>
    /// False for a null list and also for an empty one, since Any finds nothing. True as soon as
    /// one reference has the flag set.
    /// </summary>
    public bool ContainsBuggyReference
    {
      get
      {
          return BoardStationCompositeReferences != null &&
            BoardStationCompositeReferences.Any(boardStationCompositeReference => boardStationCompositeReference.ContainsBuggyReference);
      }
    }

    /// <summary>
    /// Skips a null list and otherwise calls the fill on every reference in list order.
    /// </summary>
    public override void FillNewPropertiesForOldMonService()
    {
      if (BoardStationCompositeReferences != null)
      {
        foreach (MonitoringReference l in BoardStationCompositeReferences)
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
        builder.AppendFormatSafeLine("[BoardLineCollection]:");
        builder.AppendFormatSafeLine("BoardStationCompositeReferences: {0}", BoardStationCompositeReferences.Log());
      }
      catch { }
      return builder.ToString();
    }

    /// <summary>
    /// Only calls the inherited ConvertTimesToUTCBase; the references in the list are not visited.
    /// </summary>
    public void ConvertTimesToUTC()
    {
      ConvertTimesToUTCBase();
    }
  }
}
