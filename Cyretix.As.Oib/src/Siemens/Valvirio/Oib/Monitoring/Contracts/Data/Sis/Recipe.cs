using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis
{
    /// <summary>
    /// Recipe information.
    /// </summary>
    [DataContract(Name = "Recipe", Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
    [Serializable]
    public class Recipe
    {
        /// <summary>
        /// BoardFullPath.
        /// </summary>
        [DataMember(Order = 0)]
        public String BoardFullPath;

        /// <summary>
        /// BoardName.
        /// </summary>
        [DataMember(Order = 0)]
        public String BoardName;

        /// <summary>
        /// Bypassed.
        /// </summary>
        [DataMember(Order = 0)]
        public Boolean Bypassed;

        /// <summary>
        /// ComponentBarcode.
        /// </summary>
        [DataMember(Order = 0)]
        public Boolean ComponentBarcode;

        /// <summary>
        /// Conveyor.
        ///
        /// ConveyorInt should be used in new clients.
        /// </summary>
        [DataMember(Order = 0)]
        [Obsolete("Please use ConveyorInt instead")]
        public ConveyorType Conveyor;

        /// <summary>
        /// CycleTime.
        /// </summary>
        [DataMember(Order = 0)]
        public Int32 CycleTime;

        /// <summary>
        /// EndTime.
        /// </summary>
        [DataMember(Order = 0)]
        public DateTime EndTime;

        /// <summary>
        /// Heads.
        /// </summary>
        [DataMember(Order = 0)]
        public List<Head> Heads;

        /// <summary>
        /// IdRecipe.
        ///
        /// IdRecipe_Long should be used in new clients.
        /// </summary>
        [DataMember(Order = 0)]
        [Obsolete("Please use IdRecipe_Long instead")]
        public Int32 IdRecipe;

        /// <summary>
        /// LineFullPath.
        /// </summary>
        [DataMember(Order = 0)]
        public String LineFullPath;

        /// <summary>
        /// LineJobGuid.
        /// </summary>
        [DataMember(Order = 0)]
        public String LineJobGuid;

        /// <summary>
        /// LineName.
        /// </summary>
        [DataMember(Order = 0)]
        public String LineName;

        /// <summary>
        /// ParallelProcessingFactor.
        /// </summary>
        [DataMember(Order = 0)]
        public Int32 ParallelProcessingFactor;

        /// <summary>
        /// ParallelProcessingFactorValid.
        /// </summary>
        [DataMember(Order = 0)]
        public Boolean ParallelProcessingFactorValid;

        /// <summary>
        /// RecipeFullPath.
        /// </summary>
        [DataMember(Order = 0)]
        public String RecipeFullPath;

        /// <summary>
        /// RecipeName.
        /// </summary>
        [DataMember(Order = 0)]
        public String RecipeName;

        /// <summary>
        /// SetupFullPath.
        /// </summary>
        [DataMember(Order = 0)]
        public String SetupFullPath;

        /// <summary>
        /// SetupName.
        /// </summary>
        [DataMember(Order = 0)]
        public String SetupName;

        /// <summary>
        /// StartTime.
        /// </summary>
        [DataMember(Order = 0)]
        public DateTime StartTime;

        /// <summary>
        /// StationCycleTime.
        /// </summary>
        [DataMember(Order = 0)]
        public Int32 StationCycleTime;

        /// <summary>
        /// StationCycleTimeValid.
        /// </summary>
        [DataMember(Order = 0)]
        public Boolean StationCycleTimeValid;

        /// <summary>
        /// StationFullPath.
        /// </summary>
        [DataMember(Order = 0)]
        public String StationFullPath;

        /// <summary>
        /// StationName.
        /// </summary>
        [DataMember(Order = 0)]
        public String StationName;

        /// <summary>
        /// TargetBoards.
        /// </summary>
        [DataMember(Order = 0)]
        public List<TargetBoard> TargetBoards;

        /// <summary>
        /// TrackEntries.
        /// </summary>
        [DataMember(Order = 0)]
        public List<TrackEntry> TrackEntries;

        /// <summary>
        /// RecipeAddOnEntries.
        /// </summary>
        [DataMember(Order = 1)]
        public List<RecipeAddOn> RecipeAddOnEntries;

        /// <summary>
        ///ConveyorMode.
        /// </summary> 
        [DataMember(Order = 2)]
        public Int32 ConveyorMode;

        /// <summary>
        ///OrderId.
        /// </summary> 
        [DataMember(Order = 3)]
        public String OrderId;

        /// <summary>
        /// DownloadMode.
        /// </summary>
        [DataMember(Order = 4)]
        public Byte DownloadMode;

        /// <summary>
        /// LBOActive.
        /// </summary>
        [DataMember(Order = 4)]
        public Boolean LBOActive;

        /// <summary>
        /// LBOActiveStationInLine.
        /// </summary>
        [DataMember(Order = 4)]
        public Boolean LBOActiveStationInLine;

        /// <summary>
        /// ProductionMode.
        /// </summary>
        [DataMember(Order = 5)]
        public Int32 ProductionMode;

        /// <summary>
        /// ConveyorInt.
        /// </summary>
        [DataMember(Order = 5)]
        public Int32 ConveyorInt
        {
            // ConveyorInt and IdRecipe_Long are serialized at higher orders, so senders that do
            // not know them leave them at 0. FillNewPropertiesForOldMonService then fills them
            // from the old fields.
            get;
            set;
        }

        /// <summary>
        /// Recipe ID as integer.
        /// </summary>
        [DataMember(Order = 6)]
        public Int64 IdRecipe_Long
        {
            get;
            set;
        }

        /// <summary>
        /// Gets a value indicating whether [track entries contains buggy reference] .
        /// </summary>
        public bool ContainsBuggyReference
        {
            get
            {
                // A null TrackEntries counts as having no buggy reference.
                if (TrackEntries != null)
                {
                    return TrackEntries.Any(trackEntry => trackEntry.ContainsBuggyReference);
                }
                return false;
            }
        }

        /// <summary>
        /// Fills new properties using their old counterparts.
        /// For backwards compatibility, mainly related to using this Monitoring Data structure with old MonSer versions.
        /// </summary>
        public void FillNewPropertiesForOldMonService()
        {
            // The int id is widened to long with no loss, and an id already set in IdRecipe_Long
            // is kept.
            if (IdRecipe_Long == 0 && IdRecipe != 0)
            {
                IdRecipe_Long = IdRecipe;
            }

            // Zero on both sides means unset, so a ConveyorInt already set is never overwritten.
            if (ConveyorInt == 0 && Conveyor != 0)
            {
                ConveyorInt = (int) Conveyor;
            }

            // Every child list is visited so that nested track entries, add-ons and target boards
            // are upgraded in the same pass. A null list is skipped, but a null element in a list
            // would throw.
            if (TrackEntries != null)
            {
                foreach (TrackEntry trackEntry in TrackEntries)
                {
                    trackEntry.FillNewPropertiesForOldMonService();
                }
            }

            // RecipeAddOn also remaps Reserved3 to Alternating, so this call must come before
            // anything reads PlacementModeInt.
            if (RecipeAddOnEntries != null)
            {
                foreach (RecipeAddOn recipeAddOn in RecipeAddOnEntries)
                {
                    recipeAddOn.FillNewPropertiesForOldMonService();
                }
            }

            if (TargetBoards != null)
            {
                foreach (TargetBoard targetBoard in TargetBoards)
                {
                    targetBoard.FillNewPropertiesForOldMonService();
                }
            }
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object. </returns>
        public override string ToString()
        {
            var result = new StringBuilder();

            // If a child list is null and Log() throws on it, the catch ends the output at that
            // line and every later line is lost.
            try
            {
                result.AppendFormatSafeLine("[Recipe]:");
                result.AppendFormatSafeLine("LineName: {0}", LineName);
                result.AppendFormatSafeLine("LineFullPath: {0}", LineFullPath);
                result.AppendFormatSafeLine("StationName: {0}", StationName);
                result.AppendFormatSafeLine("StationFullPath: {0}", StationFullPath);
                result.AppendFormatSafeLine("StartTime: {0}", StartTime);
                result.AppendFormatSafeLine("EndTime: {0}", EndTime);
                result.AppendFormatSafeLine("ConveyorInt: {0}", ConveyorInt);
                result.AppendFormatSafeLine("RecipeName: {0}", RecipeName);
                result.AppendFormatSafeLine("RecipeFullPath: {0}", RecipeFullPath);
                result.AppendFormatSafeLine("SetupName: {0}", SetupName);
                result.AppendFormatSafeLine("SetupFullPath: {0}", SetupFullPath);
                result.AppendFormatSafeLine("CycleTime: {0}", CycleTime);
                result.AppendFormatSafeLine("ComponentBarcode: {0}", ComponentBarcode);
                result.AppendFormatSafeLine("StationCycleTimeValid: {0}", StationCycleTimeValid);
                result.AppendFormatSafeLine("StationCycleTime: {0}", StationCycleTime);
                result.AppendFormatSafeLine("ParallelProcessingFactorValid: {0}", ParallelProcessingFactorValid);
                result.AppendFormatSafeLine("ParallelProcessingFactor: {0}", ParallelProcessingFactor);
                result.AppendFormatSafeLine("LineJobGuid: {0}", LineJobGuid);
                result.AppendFormatSafeLine("Bypassed: {0}", Bypassed);
                // The label reads IdRecipe, but the value logged is IdRecipe_Long.
                result.AppendFormatSafeLine("IdRecipe: {0}", IdRecipe_Long);
                result.AppendFormatSafeLine("BoardName: {0}", BoardName);
                result.AppendFormatSafeLine("BoardFullPath: {0}", BoardFullPath);
                result.AppendFormatSafeLine("ConveyorMode: {0}", ConveyorMode);
                result.AppendFormatSafeLine("OrderId: {0}", OrderId);
                result.AppendFormatSafeLine("Heads: {0}", Heads.Log());
                result.AppendFormatSafeLine("TargetBoards: {0}", TargetBoards.Log());
                result.AppendFormatSafeLine("TrackEntries: {0}", TrackEntries.Log());
                result.AppendFormatSafeLine("RecipeAddOnEntries: {0}", RecipeAddOnEntries.Log());
                result.AppendFormatSafeLine("LBOActive: {0}", LBOActive);
                result.AppendFormatSafeLine("LBOActiveStationInLine: {0}", LBOActiveStationInLine);
                result.AppendFormatSafeLine("DownloadMode: {0}", DownloadMode);
                result.AppendFormatSafeLine("ProductionMode: {0}", ProductionMode);
            }
            catch
            {
            }
            return result.ToString();
        }

        /// <summary>
        /// Converts all date times to UTC base.
        /// Call this method, if time zone is different on Monitoring Client and Simulation Server. This way conversion to and from UTC local time is done on one side (monitring client) only.
        /// </summary>
        public void ConvertTimesToUTC()
        {
            // Both times are converted on this side only, so calling this twice shifts local times
            // again. Times already in UTC depend on how DateTimeHelper.ToUtc treats Kind.
            StartTime = DateTimeHelper.ToUtc(StartTime);
            EndTime = DateTimeHelper.ToUtc(EndTime);
        }
    }
}
