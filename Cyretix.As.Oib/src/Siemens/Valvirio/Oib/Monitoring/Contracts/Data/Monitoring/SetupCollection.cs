/*
 * Monitoring payload holding the track entries of a setup. It reports whether any track carries a
 * buggy reference, hands the old-service fill to each track, and prints the tracks followed by the
 * base text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis;

namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring
{
  [DataContract(Name = "SetupCollection", Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
  [Serializable]
  public class SetupCollection : MonitoringData
  {
    [DataMember(Order = 0)]
    public List<TrackEntry> Tracks;

    /// <summary>
    /// A null or empty Tracks list yields false.
    /// </summary>
    public bool ContainsBuggyReference
    {
      get
      {
          return Tracks != null && 
            Tracks.Any(trackEntry => trackEntry.ContainsBuggyReference);
      }
    }

    public override void FillNewPropertiesForOldMonService()
    {
      // Returns early on a null list so that the loop below does not run on null.
      if (Tracks == null)
      {
        return;
      }
      foreach (TrackEntry trackEntry in Tracks)
      {
        trackEntry.FillNewPropertiesForOldMonService();
      }
    }
    
    public override string ToString()
    {
      var builder = new StringBuilder();
      try
      {
        builder.AppendFormatSafeLine("[SetupCollection]:");
        builder.AppendFormatSafeLine("Tracks: {0}", Tracks.Log());
        builder.AppendFormatSafeLine(base.ToString());
      }
      catch { }
      return builder.ToString();
    }

    /// <summary>
    /// Converts only the inherited part; the track entries are not visited.
    /// </summary>
    public void ConvertTimesToUTC()
    {
      ConvertTimesToUTCBase();
    }
  }
}
