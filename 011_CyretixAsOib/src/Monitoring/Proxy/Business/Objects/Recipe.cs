/*
 * Wraps a recipe data contract as a monitoring object: scalar properties pass straight through to
 * the contract, enum values are stored as integers and durations as integer milliseconds. Four
 * child collections, heads, target boards, track entries and add-on entries, are converted from
 * the contract on first read with the owning monitoring instance and cached in separate fields.
 * Identity rests on the recipe id: hashing uses it alone, and Equals compares it before deferring
 * to the base class.
 */
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using Data = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis;
using System;
using System.Collections.Generic;
using System.Text;
using Helper = Cyretix.As.Oib.Monitoring.Proxy.Business.Helper;
using Types = Cyretix.As.Oib.Monitoring.Proxy.Business.Types;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    [Serializable]
    public class Recipe : MonitoringBase, IEquatable<Recipe>
    {
        /// <summary>
        /// Each of these four caches stays null until its property is first read; nothing in this
        /// class resets them afterwards.
        /// </summary>
        private List<Head> _heads;
        private List<RecipeAddOn> _recipeAddOnEntries;
        private List<TargetBoard> _targetBoards;
        private List<TrackEntry> _trackEntries;

        public Recipe()
        {
            DataContract = new Data.Recipe();
        }

        internal Recipe(Data.Recipe data, Monitoring owningInstance)
            : base(owningInstance)
        {
            // A null contract becomes an empty one; a given contract is kept by reference, so
            // setters write into it.
            DataContract = data ?? new Data.Recipe();
        }

        public string BoardFullPath
        {
            get { return DataContract.BoardFullPath; }
            set { DataContract.BoardFullPath = value; }
        }

        public string BoardName
        {
            get { return DataContract.BoardName; }
            set { DataContract.BoardName = value; }
        }

        public int ConveyorMode
        {
            get { return DataContract.ConveyorMode; }
            set { DataContract.ConveyorMode = value; }
        }

        public DateTime EndTime
        {
            get { return DataContract.EndTime; }
            set { DataContract.EndTime = value; }
        }

        public int RecipeId
        {
            get { return DataContract.IdRecipe; }
            set { DataContract.IdRecipe = value; }
        }

        public string LineJobGuid
        {
            get { return DataContract.LineJobGuid; }
            set { DataContract.LineJobGuid = value; }
        }

        public bool ParallelProcessingFactorValid
        {
            get { return DataContract.ParallelProcessingFactorValid; }
            set { DataContract.ParallelProcessingFactorValid = value; }
        }

        public string LineName
        {
            get { return DataContract.LineName; }
            set { DataContract.LineName = value; }
        }

        public string LineFullPath
        {
            get { return DataContract.LineFullPath; }
            set { DataContract.LineFullPath = value; }
        }

        public string StationName
        {
            get { return DataContract.StationName; }
            set { DataContract.StationName = value; }
        }

        public string StationFullPath
        {
            get { return DataContract.StationFullPath; }
            set { DataContract.StationFullPath = value; }
        }

        public DateTime StartTime
        {
            get { return DataContract.StartTime; }
            set { DataContract.StartTime = value; }
        }

        public Types.ConveyorType Conveyor
        {
            // The integer is cast without a range check, so undefined values surface as unnamed
            // ConveyorType values.
            get { return (Types.ConveyorType)DataContract.ConveyorInt; }
            set { DataContract.ConveyorInt = (int)value; }
        }

        public string RecipeName
        {
            get { return DataContract.RecipeName; }
            set { DataContract.RecipeName = value; }
        }

        public string RecipeFullPath
        {
            get { return DataContract.RecipeFullPath; }
            set { DataContract.RecipeFullPath = value; }
        }

        public string SetupName
        {
            get { return DataContract.SetupName; }
            set { DataContract.SetupName = value; }
        }

        public string SetupFullPath
        {
            get { return DataContract.SetupFullPath; }
            set { DataContract.SetupFullPath = value; }
        }

        public TimeSpan CycleTime
        {
            // The contract keeps milliseconds as an int; for example, a stored 2500 reads back as
            // a TimeSpan of 2.5 seconds.
            get { return TimeSpan.FromMilliseconds(DataContract.CycleTime); }
            // The cast truncates fractions of a millisecond, so 1.9 ms is stored as 1; durations
            // above int.MaxValue milliseconds, roughly 24.8 days, do not fit.
            set { DataContract.CycleTime = (int)value.TotalMilliseconds; }
        }

        public bool ComponentBarcode
        {
            get { return DataContract.ComponentBarcode; }
            set { DataContract.ComponentBarcode = value; }
        }

        public bool StationCycleTimeValid
        {
            get { return DataContract.StationCycleTimeValid; }
            set { DataContract.StationCycleTimeValid = value; }
        }

        public TimeSpan StationCycleTime
        {
            // Same millisecond encoding as CycleTime, with the same truncation on write.
            get { return TimeSpan.FromMilliseconds(DataContract.StationCycleTime); }
            set { DataContract.StationCycleTime = (int)value.TotalMilliseconds; }
        }

        public int ParallelProcessingFactor
        {
            get { return DataContract.ParallelProcessingFactor; }
            set { DataContract.ParallelProcessingFactor = value; }
        }

        public bool Bypassed
        {
            get { return DataContract.Bypassed; }
            set { DataContract.Bypassed = value; }
        }

        public string OrderId
        {
            get { return DataContract.OrderId; }
            set { DataContract.OrderId = value; }
        }

        public List<Head> Heads
        {
            get
            {
                if (_heads == null)
                {
                    // Converted once and cached; since the result is a separate list of wrapper
                    // objects, later additions to the contract's Heads are not reflected here.
                    _heads = Helper.Convert.ToList<Head, Data.Head>(DataContract.Heads, MonitoringInstance);
                }
                return _heads;
            }

            private set { _heads = value; }
        }

        public List<TargetBoard> TargetBoards
        {
            get
            {
                if (_targetBoards == null)
                {
                    // Same lazy pattern as Heads, over the contract's TargetBoards.
                    _targetBoards = Helper.Convert.ToList<TargetBoard, Data.TargetBoard>(DataContract.TargetBoards, MonitoringInstance);
                }
                return _targetBoards;
            }

            private set { _targetBoards = value; }
        }

        public List<TrackEntry> TrackEntries
        {
            get
            {
                if (_trackEntries == null)
                {
                    // Same lazy pattern as Heads, over the contract's TrackEntries.
                    _trackEntries = Helper.Convert.ToList<TrackEntry, Data.TrackEntry>(DataContract.TrackEntries, MonitoringInstance);
                }
                return _trackEntries;
            }

            private set { _trackEntries = value; }
        }

        public List<RecipeAddOn> RecipeAddOnEntries
        {
            get
            {
                if (_recipeAddOnEntries == null)
                {
                    // Same lazy pattern again; the first read of any of these lists, including one
                    // made by ToString, fixes its content to the contract as it is at that moment.
                    _recipeAddOnEntries = Helper.Convert.ToList<RecipeAddOn, Data.RecipeAddOn>(DataContract.RecipeAddOnEntries, MonitoringInstance);
                }
                return _recipeAddOnEntries;
            }

            private set { _recipeAddOnEntries = value; }
        }

        public bool LBOActive
        {
            get { return DataContract.LBOActive; }
            set { DataContract.LBOActive = value; }
        }

        public bool LBOActiveStationInLine
        {
            get { return DataContract.LBOActiveStationInLine; }
            set { DataContract.LBOActiveStationInLine = value; }
        }

        public byte DownloadMode
        {
            get { return DataContract.DownloadMode; }
            set { DataContract.DownloadMode = value; }
        }

        public int ProductionMode
        {
            get { return DataContract.ProductionMode; }
            set { DataContract.ProductionMode = value; }
        }

        /// <summary>
        /// Backing contract for every property; setters change it in place and nothing here
        /// validates the values written.
        /// </summary>
        internal Data.Recipe DataContract { get; private set; }

        protected override void OnInitialize(object data)
        {
            // Only the contract is replaced; lists already built stay cached, so Heads,
            // TargetBoards, TrackEntries and RecipeAddOnEntries keep returning items converted
            // from the earlier contract.
            DataContract = (Data.Recipe)data;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            
            // Exceptions are swallowed so that building the log text does not throw; the argument
            // is evaluated before its append, so if converting Heads fails, the text ends after
            // the OrderId entry and every later field is left out.
            try
            {
                sb.Append("[Recipe]: ");

                sb.AppendFormatSafe("RecipeName: {0}, ", RecipeName);
                sb.AppendFormatSafe("RecipeFullPath: {0}, ", RecipeFullPath);
                sb.AppendFormatSafe("RecipeId: {0}, ", RecipeId);

                sb.AppendFormatSafe("BoardName: {0}, ", BoardName);
                sb.AppendFormatSafe("BoardFullPath: {0}, ", BoardFullPath);
                sb.AppendFormatSafe("LineJobGuid: {0}, ", LineJobGuid);
                sb.AppendFormatSafe("LineName: {0}, ", LineName);
                sb.AppendFormatSafe("LineFullPath: {0}, ", LineFullPath);
                sb.AppendFormatSafe("StationName: {0}, ", StationName);
                sb.AppendFormatSafe("StationFullPath: {0}, ", StationFullPath);
                sb.AppendFormatSafe("SetupName: {0}, ", SetupName);
                sb.AppendFormatSafe("SetupFullPath: {0}, ", SetupFullPath);

                sb.AppendFormatSafe("CycleTime: {0}, ", CycleTime);
                sb.AppendFormatSafe("ComponentBarcode: {0}, ", ComponentBarcode);
                sb.AppendFormatSafe("StationCycleTimeValid: {0}, ", StationCycleTimeValid);
                sb.AppendFormatSafe("ParallelProcessingFactor: {0}, ", ParallelProcessingFactor);
                sb.AppendFormatSafe("ParallelProcessingFactorValid: {0}, ", ParallelProcessingFactorValid);
                sb.AppendFormatSafe("Bypassed: {0}, ", Bypassed);
                sb.AppendFormatSafe("OrderId: {0}, ", OrderId);

                // Reading the lists here triggers their lazy conversion if it has not happened
                // yet.
                sb.AppendFormatSafe("Heads: {0}, ", Heads.Log());
                sb.AppendFormatSafe("TargetBoards: {0}, ", TargetBoards.Log());
                sb.AppendFormatSafe("TrackEntries: {0}, ", TrackEntries.Log());
                sb.AppendFormatSafe("RecipeAddOnEntries: {0}, ", RecipeAddOnEntries.Log());

                sb.AppendFormatSafe("LBOActive: {0}, ", LBOActive);
                sb.AppendFormatSafe("LBOActiveStationInLine: {0}, ", LBOActiveStationInLine);
                sb.AppendFormatSafe("DownloadMode: {0}, ", DownloadMode);
                sb.AppendFormatSafe("ProductionMode: {0}, ", ProductionMode);
                sb.AppendFormatSafe("ConveyorMode: {0}, ", ConveyorMode);
                sb.AppendFormatSafe("StartTime: {0}, ", StartTime);
                sb.AppendFormatSafe("EndTime: {0}, ", EndTime);
                sb.AppendFormatSafe("StationCycleTime: {0}, ", StationCycleTime);

                sb.AppendFormatSafe(base.ToString());
            }
            catch (Exception)
            {
                // Nothing to do here, we can not do anything from logging point of view in case of an exception.
            }

            return sb.ToString();
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null))
                return false;

            if (ReferenceEquals(this, obj))
                return true;

            // Exact type match, so derived types never compare equal.
            if (obj.GetType() != typeof(Recipe))
                return false;

            return Equals((Recipe)obj);
        }

        public override int GetHashCode()
        {
            // Consistent with Equals, which requires equal recipe ids; a missing contract hashes
            // to 0.
            return (DataContract?.IdRecipe.GetHashCode() ?? 0);
        }

        public static bool operator ==(Recipe left, Recipe right)
        {
            // object.Equals covers the null cases, then calls the instance Equals(object).
            return Equals(left, right);
        }

        public static bool operator !=(Recipe left, Recipe right)
        {
            return !Equals(left, right);
        }

        public bool Equals(Recipe other)
        {
            if (ReferenceEquals(other, null))
                return false;

            if (ReferenceEquals(this, other))
                return true;

            // Among this class's own fields only the recipe id is compared, read straight from the
            // contract, which holds the same value as RecipeId. Example: ids 7 and 7 go on to the
            // base comparison even if names, times or lists differ; ids 7 and 8 return false at
            // once.
            if (!DataContract.IdRecipe.Equals(other.DataContract.IdRecipe)) return false;

            // The final result comes from the base class's comparison of its own state.
            return base.Equals((MonitoringBase)other);
        }
    }
}
