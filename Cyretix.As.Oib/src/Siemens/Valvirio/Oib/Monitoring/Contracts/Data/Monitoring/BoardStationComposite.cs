/*
 * Monitoring payload for one board-station snapshot: a recipe reference, lists of pickup errors,
 * processed boards, station events and used details, and a content summary kept both as an
 * obsolete enum and as an int. FillNewPropertiesForOldMonService walks each child except the
 * obsolete Reference down to its own fill method, then back-fills the int from the enum.
 * ConvertTimesToUTC walks the children that carry times. ToString prints the newer fields followed
 * by the base text.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois;
using PickupError = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.PickupError;
using StationEvent = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.StationEvent;

namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring
{
  [DataContract(Name = "BoardStationComposite", Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
  [Serializable]
  public class BoardStationComposite : MonitoringData
  {
    /// <summary>
    /// Superseded by ContentSummaryInt. In this type it is read only by the back-fill at the end of
    /// FillNewPropertiesForOldMonService.
    /// </summary>
    [DataMember(Order = 0)]
    [Obsolete("Please use ContentSummaryInt instead")]
    public ContentSummaryType ContentSummaryType;
    [DataMember(Order = 0)]
    public List<PickupError> PickupErrors;
    [DataMember(Order = 0)]
    public List<ProcessedBoard> ProcessedBoards;
    [DataMember(Order = 0)]
    public MonitoringReference RecipeReference;
    [DataMember(Order = 0)]
    [Obsolete("This property was never used. Please only use property RecipeReference")]
    public MonitoringReference Reference;
    [DataMember(Order = 0)]
    public List<StationEvent> StationEvents;
    [DataMember(Order = 0)]
    public List<UsedDetail> UsedDetails;
    /// <summary>
    /// Order 1 places it after all the Order 0 members on the wire. The back-fill treats 0 here as
    /// not set.
    /// </summary>
    [DataMember(Order = 1)]
    public int ContentSummaryInt;

    /// <summary>
    /// Only RecipeReference is consulted; the obsolete Reference field and the lists are not.
    /// </summary>
    public bool ContainsBuggyReference
    {
      get
      {
        if ((RecipeReference != null && RecipeReference.ContainsBuggyReference))
        {
          return true;
        }

        return false;
      }
    }

    /// <summary>
    /// Each child and each list is skipped when null, so a partly filled object needs no checks
    /// before this call.
    /// </summary>
    public override void FillNewPropertiesForOldMonService()
    {
      if (RecipeReference != null)
      {
        RecipeReference.FillNewPropertiesForOldMonService();
      }
      if (PickupErrors != null)
      {
        foreach (PickupError pickupError in PickupErrors)
        {
          pickupError.FillNewPropertiesForOldMonService();
        }
      }
      if (UsedDetails != null)
      {
        foreach (UsedDetail usedDetail in UsedDetails)
        {
          usedDetail.FillNewPropertiesForOldMonService();
        }
      }
      if (ProcessedBoards != null)
      {
        foreach (ProcessedBoard processedBoard in ProcessedBoards)
        {
          processedBoard.FillNewPropertiesForOldMonService();
        }
      }
      if (StationEvents != null)
      {
        foreach (StationEvent stationEvent in StationEvents)
        {
          stationEvent.FillNewPropertiesForOldMonService();
        }
      }
      // Copies the enum into the int only when the int is still 0 and the enum is not
      // NoProcessing. Example: a sender that filled only the enum gets ContentSummaryInt set to
      // that enum's int value, while a nonzero int from a newer sender is kept as it is.
      if ((ContentSummaryInt == 0) && (ContentSummaryType != ContentSummaryType.NoProcessing))
      {
        ContentSummaryInt = (int)ContentSummaryType;
      }
    }

    /// <summary>
    /// Converts the base part first, then PickupErrors, ProcessedBoards and StationEvents, skipping
    /// any null list. RecipeReference and UsedDetails are not visited.
    /// </summary>
    public void ConvertTimesToUTC()
    {
      ConvertTimesToUTCBase();
      if (PickupErrors != null)
      {
        foreach (PickupError p in PickupErrors)
        {
          p.ConvertTimesToUTC();
        }
      }
      if (ProcessedBoards != null)
      {
        foreach (ProcessedBoard p in ProcessedBoards)
        {
          p.ConvertTimesToUTC();
        }
      }
      if (StationEvents != null)
      {
        foreach (StationEvent s in StationEvents)
        {
          s.ConvertTimesToUTC();
        }
      }
    }

    public override string ToString()
    {
      var builder = new StringBuilder();
      // An exception anywhere in the sequence ends formatting early, and the lines already
      // appended are returned.
      try
      {
        builder.AppendFormatSafeLine("[BoardStationComposite]:");
        builder.AppendFormatSafeLine("RecipeReference: {0}", RecipeReference);
        builder.AppendFormatSafeLine("ContentSummaryInt: {0}", ContentSummaryInt);
        builder.AppendFormatSafeLine("ProcessedBoards: {0}", ProcessedBoards.Log());
        builder.AppendFormatSafeLine("StationEvents: {0}", StationEvents.Log());
        builder.AppendFormatSafeLine("UsedDetails: {0}", UsedDetails.Log());
        builder.AppendFormatSafeLine("PickupErrors: {0}", PickupErrors.Log());
        builder.AppendFormatSafeLine(base.ToString());
      }
      catch { }
      return builder.ToString();
    }
  }
}
