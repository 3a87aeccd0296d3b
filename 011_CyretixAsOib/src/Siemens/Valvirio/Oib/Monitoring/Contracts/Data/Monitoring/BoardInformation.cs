/*
 * Defines two monitoring data contracts: a line-level collection of references to board station
 * composites, and the composite itself, which bundles a station's pickup errors, processed boards,
 * station events, used details and recipe reference. Each offers a ContainsBuggyReference check
 * that asks its referenced objects. Each also has a ToString for logging that swallows formatting
 * exceptions. Each has a ConvertTimesToUTC that first converts the base MonitoringData times and
 * then, in the composite, those of its child lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois;

namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring
{
    /// <summary>
    /// Class to hold the references to the board station composites of a line.
    /// </summary>
    [Serializable]
    [DataContract(Name = "BoardLineCollection", Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
    public class BoardLineCollection : MonitoringData
    {
        // reference to BoardStation Composite objects (see below)
        [DataMember(Order = 0)]
        public List<MonitoringReference> BoardStationCompositeReferences;

        /// <summary>
        /// Returns true as soon as any reference reports ContainsBuggyReference, because Any stops
        /// at the first hit; a null or empty list gives false.
        /// </summary>
        public bool ContainsBuggyReference
        {
            get
            {
                if (BoardStationCompositeReferences != null)
                {
                    return BoardStationCompositeReferences.Any(boardStationCompositeReference => boardStationCompositeReference.ContainsBuggyReference);
                }

                return false;
            }
        }

        public override string ToString()
        {
            var stringBuilder = new StringBuilder();
            try
            {
                stringBuilder.AppendFormatSafeLine("[BoardLineCollection]:");
                stringBuilder.AppendFormatSafeLine("BoardStationCompositeReferences: {0}", BoardStationCompositeReferences.Log());
            }
            catch
            {
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// The class has no time fields of its own, so only the base MonitoringData times are
        /// converted.
        /// </summary>
        public void ConvertTimesToUTC()
        {
            ConvertTimesToUTCBase();
        }
    }

    /// <summary>
    /// Board Station Composite class - some core to adapter monitoring information.
    /// </summary>
    [Serializable]
    [DataContract(Name = "BoardStationComposite", Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
    public class BoardStationComposite : MonitoringData
    {
        /// <summary>
        /// The members that share Order 0 are serialized alphabetically among themselves, and all
        /// of them come before ContentSummaryInt.
        /// </summary>
        [DataMember(Order = 0)]
        public List<PickupError> PickupErrors;

        [DataMember(Order = 0)]
        public List<ProcessedBoard> ProcessedBoards;

        [DataMember(Order = 0)]
        public MonitoringReference RecipeReference;

        /// <summary>
        /// The field is still a data member, so it keeps being serialized; ContentSummaryInt, at
        /// Order 1, is written after all the Order 0 members.
        /// </summary>
        [DataMember(Order = 0), Obsolete("Please use ContentSummaryInt instead")]
        public ContentSummaryType ContentSummaryType;

        [DataMember(Order = 1)] public int ContentSummaryInt;
        [DataMember(Order = 0), Obsolete("This property was never used. Please only use property RecipeReference")]
        public MonitoringReference Reference;

        [DataMember(Order = 0)]
        public List<StationEvent> StationEvents;

        [DataMember(Order = 0)]
        public List<UsedDetail> UsedDetails;

        /// <summary>
        /// Only RecipeReference is consulted: the result is true when it is set and reports
        /// ContainsBuggyReference, and false otherwise, including when it is null.
        /// </summary>
        public bool ContainsBuggyReference
        {
            get
            {
                // recipe reference
                if (RecipeReference != null)
                {
                    if (RecipeReference.ContainsBuggyReference)
                        return true;
                }

                return false;
            }
        }

        /// <summary>
        /// The recipe, summary and list lines are appended before the base text, so the composite's
        /// own fields come first in the log; an exception ends the output at that point and is not
        /// rethrown.
        /// </summary>
        public override string ToString()
        {
            var stringBuilder = new StringBuilder();
            try
            {
                stringBuilder.AppendFormatSafeLine("[BoardStationComposite]:");
                stringBuilder.AppendFormatSafeLine("RecipeReference: {0}", RecipeReference);
                stringBuilder.AppendFormatSafeLine("ContentSummaryInt: {0}", ContentSummaryInt);
                stringBuilder.AppendFormatSafeLine("ProcessedBoards: {0}", ProcessedBoards.Log());
                stringBuilder.AppendFormatSafeLine("StationEvents: {0}", StationEvents.Log());
                stringBuilder.AppendFormatSafeLine("UsedDetails: {0}", UsedDetails.Log());
                stringBuilder.AppendFormatSafeLine("PickupErrors: {0}", PickupErrors.Log());
                stringBuilder.AppendFormatSafeLine(base.ToString());
            }
            catch
            {
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Base times are converted first, then each item of PickupErrors, ProcessedBoards and
        /// StationEvents; a null list is skipped.
        /// </summary>
        public void ConvertTimesToUTC()
        {
            ConvertTimesToUTCBase();

            if(PickupErrors != null)
            {
                foreach(PickupError pickupError in PickupErrors)
                {
                    pickupError.ConvertTimesToUTC();
                }
            }

            if(ProcessedBoards != null)
            {
                foreach(ProcessedBoard processedBoard in ProcessedBoards)
                {
                    processedBoard.ConvertTimesToUTC();
                }
            }

            if (StationEvents != null)
            {
                foreach (StationEvent stationEvent in StationEvents)
                {
                    stationEvent.ConvertTimesToUTC();
                }
            }
        }
    }
}
