namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis
{
    using System.Runtime.Serialization;
    using System.Linq;
    using System.Collections.Generic;
    using System;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;

    /// <summary>
    /// Recipe
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data", Name = "Recipe")]
    [Serializable]
    public class Recipe
    {
        /// <summary>
        /// Gets or sets ConveyorInt
        /// </summary>
        [DataMember(Order = 5)]
        public int ConveyorInt { get; set; }

        /// <summary>
        /// Gets a value indicating whether ContainsBuggyReference
        /// </summary>
        public bool ContainsBuggyReference
        {
            // True when at least one track entry has a TrackEntryId of 0. The value is worked out
            // on every read and never cached, so it follows any later change to TrackEntries.
            get
            {
                // TrackEntries is a public field and is null whenever the member is missing from
                // the received data. That case counts as having no faulty reference.
                if (TrackEntries != null)
                {
                    // Any stops at the first matching entry and returns false for an empty list.
                    return TrackEntries.Any(trackEntry => trackEntry.ContainsBuggyReference);
                }

                // A null list gives the same answer as an empty one.
                return false;
            }
        }

        /// <summary>
        /// The board full path.
        /// </summary>
        [DataMember(Order = 0)]
        public string BoardFullPath;
        /// <summary>
        /// The board name.
        /// </summary>
        [DataMember(Order = 0)]
        public string BoardName;
        /// <summary>
        /// The bypassed.
        /// </summary>
        [DataMember(Order = 0)]
        public bool Bypassed;
        /// <summary>
        /// The component barcode.
        /// </summary>
        [DataMember(Order = 0)]
        public bool ComponentBarcode;
        /// <summary>
        /// The conveyor.
        /// </summary>
        [Obsolete("Please use ConveyorInt instead")]
        [DataMember(Order = 0)]
        public ConveyorType Conveyor;
        /// <summary>
        /// The conveyor mode.
        /// </summary>
        [DataMember(Order = 2)]
        public int ConveyorMode;
        /// <summary>
        /// The cycle time.
        /// </summary>
        [DataMember(Order = 0)]
        public int CycleTime;
        /// <summary>
        /// The download mode.
        /// </summary>
        [DataMember(Order = 4)]
        public byte DownloadMode;
        /// <summary>
        /// The end time.
        /// </summary>
        [DataMember(Order = 0)]
        public System.DateTime EndTime;
        /// <summary>
        /// The heads.
        /// </summary>
        [DataMember(Order = 0)]
        public List<Head> Heads;
        /// <summary>
        /// The id recipe.
        /// </summary>
        [DataMember(Order = 0)]
        public int IdRecipe;
        /// <summary>
        /// The lbo active.
        /// </summary>
        [DataMember(Order = 4)]
        public bool LBOActive;
        /// <summary>
        /// The lbo active station in line.
        /// </summary>
        [DataMember(Order = 4)]
        public bool LBOActiveStationInLine;
        /// <summary>
        /// The line full path.
        /// </summary>
        [DataMember(Order = 0)]
        public string LineFullPath;
        /// <summary>
        /// The line job guid.
        /// </summary>
        [DataMember(Order = 0)]
        public string LineJobGuid;
        /// <summary>
        /// The line name.
        /// </summary>
        [DataMember(Order = 0)]
        public string LineName;
        /// <summary>
        /// The order id.
        /// </summary>
        [DataMember(Order = 3)]
        public string OrderId;
        /// <summary>
        /// The parallel processing factor.
        /// </summary>
        [DataMember(Order = 0)]
        public int ParallelProcessingFactor;
        /// <summary>
        /// The parallel processing factor valid.
        /// </summary>
        [DataMember(Order = 0)]
        public bool ParallelProcessingFactorValid;
        /// <summary>
        /// The production mode.
        /// </summary>
        [DataMember(Order = 5)]
        public int ProductionMode;
        /// <summary>
        /// The recipe add on entries.
        /// </summary>
        [DataMember(Order = 1)]
        public List<RecipeAddOn> RecipeAddOnEntries;
        /// <summary>
        /// The recipe full path.
        /// </summary>
        [DataMember(Order = 0)]
        public string RecipeFullPath;
        /// <summary>
        /// The recipe name.
        /// </summary>
        [DataMember(Order = 0)]
        public string RecipeName;
        /// <summary>
        /// The setup full path.
        /// </summary>
        [DataMember(Order = 0)]
        public string SetupFullPath;
        /// <summary>
        /// The setup name.
        /// </summary>
        [DataMember(Order = 0)]
        public string SetupName;
        /// <summary>
        /// The start time.
        /// </summary>
        [DataMember(Order = 0)]
        public System.DateTime StartTime;
        /// <summary>
        /// The station cycle time.
        /// </summary>
        [DataMember(Order = 0)]
        public int StationCycleTime;
        /// <summary>
        /// The station cycle time valid.
        /// </summary>
        [DataMember(Order = 0)]
        public bool StationCycleTimeValid;
        /// <summary>
        /// The station full path.
        /// </summary>
        [DataMember(Order = 0)]
        public string StationFullPath;
        /// <summary>
        /// The station name.
        /// </summary>
        [DataMember(Order = 0)]
        public string StationName;
        /// <summary>
        /// The target boards.
        /// </summary>
        [DataMember(Order = 0)]
        public List<TargetBoard> TargetBoards;
        /// <summary>
        /// The track entries.
        /// </summary>
        [DataMember(Order = 0)]
        public List<TrackEntry> TrackEntries;

        /// <inheritdoc />
        public override string ToString()
        {
            // The builder is declared outside the try so the lines already written can still be
            // returned after an exception.
            var resultingString = new StringBuilder();

            // Every exception is swallowed here, so building log text never throws to the caller.
            // The text simply ends at the member that failed, and nothing marks the cut.
            try
            {
                resultingString.AppendFormatSafeLine("[Recipe]:");
                resultingString.AppendFormatSafeLine("LineName: {0}", this.LineName);
                resultingString.AppendFormatSafeLine("LineFullPath: {0}", this.LineFullPath);
                resultingString.AppendFormatSafeLine("StationName: {0}", this.StationName);
                resultingString.AppendFormatSafeLine("StationFullPath: {0}", this.StationFullPath);
                // StartTime and EndTime are printed as stored. They are in UTC only after
                // ConvertTimesToUTC has run.
                resultingString.AppendFormatSafeLine("StartTime: {0}", this.StartTime);
                resultingString.AppendFormatSafeLine("EndTime: {0}", this.EndTime);
                // Only ConveyorInt is logged. The obsolete Conveyor member is left out of the
                // text.
                resultingString.AppendFormatSafeLine("ConveyorInt: {0}", this.ConveyorInt);
                resultingString.AppendFormatSafeLine("RecipeName: {0}", this.RecipeName);
                resultingString.AppendFormatSafeLine("RecipeFullPath: {0}", this.RecipeFullPath);
                resultingString.AppendFormatSafeLine("SetupName: {0}", this.SetupName);
                resultingString.AppendFormatSafeLine("SetupFullPath: {0}", this.SetupFullPath);
                resultingString.AppendFormatSafeLine("CycleTime: {0}", this.CycleTime);
                resultingString.AppendFormatSafeLine("ComponentBarcode: {0}", this.ComponentBarcode);
                resultingString.AppendFormatSafeLine("StationCycleTimeValid: {0}", this.StationCycleTimeValid);
                resultingString.AppendFormatSafeLine("StationCycleTime: {0}", this.StationCycleTime);
                resultingString.AppendFormatSafeLine("ParallelProcessingFactorValid: {0}", this.ParallelProcessingFactorValid);
                resultingString.AppendFormatSafeLine("ParallelProcessingFactor: {0}", this.ParallelProcessingFactor);
                resultingString.AppendFormatSafeLine("LineJobGuid: {0}", this.LineJobGuid);
                resultingString.AppendFormatSafeLine("Bypassed: {0}", this.Bypassed);
                resultingString.AppendFormatSafeLine("IdRecipe: {0}", this.IdRecipe);
                resultingString.AppendFormatSafeLine("BoardName: {0}", this.BoardName);
                resultingString.AppendFormatSafeLine("BoardFullPath: {0}", this.BoardFullPath);
                resultingString.AppendFormatSafeLine("ConveyorMode: {0}", this.ConveyorMode);
                resultingString.AppendFormatSafeLine("OrderId: {0}", this.OrderId);
                // Each collection goes through Log() and may be null. An exception from any of
                // these lines drops every line below it, including the LBO, download and
                // production mode values.
                resultingString.AppendFormatSafeLine("Heads: {0}", this.Heads.Log());
                resultingString.AppendFormatSafeLine("TargetBoards: {0}", this.TargetBoards.Log());
                resultingString.AppendFormatSafeLine("TrackEntries: {0}", this.TrackEntries.Log());
                resultingString.AppendFormatSafeLine("RecipeAddOnEntries: {0}", this.RecipeAddOnEntries.Log());
                resultingString.AppendFormatSafeLine("LBOActive: {0}", this.LBOActive);
                resultingString.AppendFormatSafeLine("LBOActiveStationInLine: {0}", this.LBOActiveStationInLine);
                resultingString.AppendFormatSafeLine("DownloadMode: {0}", this.DownloadMode);
                resultingString.AppendFormatSafeLine("ProductionMode: {0}", this.ProductionMode);
            }
            catch
            {
            }

            // The result is always a string, even if empty or partial, never an exception.
            return resultingString.ToString();
        }

        /// <summary>
        /// Method to convert the time off objects to utc
        /// </summary>
        public void ConvertTimesToUTC()
        {
            // DateTime is a value type, so the converted value has to be assigned back to the
            // field. Only these two times are converted here. Heads, TargetBoards, TrackEntries
            // and RecipeAddOnEntries are not touched.
            StartTime = DateTimeHelper.ToUtc(StartTime);
            EndTime = DateTimeHelper.ToUtc(EndTime);
        }
    }
}
