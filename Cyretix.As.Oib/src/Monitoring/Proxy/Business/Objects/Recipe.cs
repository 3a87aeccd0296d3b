using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Types;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Helper;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    /// <summary>
    /// Recipe data object.
    /// </summary>
    [Serializable]
    public class Recipe : MonitoringBase, IEquatable<Recipe>
    {
        #region Private Members

        // The collection of Head objects.
        private List<Head> _heads;

        // The collection of RecipeAddOn object.
        private List<RecipeAddOn> _recipeAddOnEntries;

        // The collection of TargetBoard objects.
        private List<TargetBoard> _targetBoards;

        // The collection of TrackEntry objects.
        private List<TrackEntry> _trackEntries;

        #endregion Private Members

        #region Initialization

        /// <summary>
        /// Initializes a new instance of this Recipe class.
        /// </summary>
        public Recipe()
        {
            // The public constructor starts with an empty record so every property can be read or
            // set without a null check; no owning monitoring instance is passed, so the lazy lists
            // below get whatever MonitoringInstance the base leaves.
            DataContract = new Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis.Recipe();
        }

        /// <summary>
        /// Initializes a new instance of this Recipe class.
        /// </summary>
        internal Recipe(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis.Recipe data, Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects.Monitoring owningInstance)
            : base(owningInstance)
        {
            // A null record is replaced by an empty one, so the properties and GetHashCode never
            // see a null DataContract from this constructor.
            DataContract = data ?? new Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis.Recipe();
        }

        #endregion Initialization

        #region Data Properties

        /// <summary>
        /// Gets the current board file name.
        /// </summary>
        public string BoardFullPath
        {
            get { return DataContract.BoardFullPath; }
            set { DataContract.BoardFullPath = value; }
        }

        /// <summary>
        /// Gets the board file name.
        /// </summary>
        public string BoardName
        {
            get { return DataContract.BoardName; }
            set { DataContract.BoardName = value; }
        }

        /// <summary>
        /// Gets the conveyor mode (station line storage).
        /// </summary>
        public int ConveyorMode
        {
            get { return DataContract.ConveyorMode; }
            set { DataContract.ConveyorMode = value; }
        }

        /// <summary>
        /// Gets the end time of the recipe.
        /// </summary>
        public DateTime EndTime
        {
            get
            {
                return DataContract.EndTime;
            }
            set
            {
                DataContract.EndTime = value;
            }
        }

        /// <summary>
        /// Gets the current recipe id.
        /// </summary>
        [Obsolete("Please use IdRecipe_Long instead")]
        public int RecipeId
        {
            // Reads the narrower int id; ToString and Equals go by IdRecipe_Long instead, so two
            // recipes that differ only here still compare equal.
            get { return DataContract.IdRecipe; }
            set { DataContract.IdRecipe = value; }
        }

        /// <summary>
        /// Gets the current recipe id.
        /// </summary>
        public long RecipeId_Long
        {
            // This long id is what Equals compares, so changing it changes the identity of the
            // recipe.
            get { return DataContract.IdRecipe_Long; }
            set { DataContract.IdRecipe_Long = value; }
        }

        /// <summary>
        /// Gets the current line job id.
        /// </summary>
        public string LineJobGuid
        {
            get { return DataContract.LineJobGuid; }
            set { DataContract.LineJobGuid = value; }
        }

        /// <summary>
        /// Get flag whether ParallelProcessingFactor is valid or not.
        /// </summary>
        public bool ParallelProcessingFactorValid
        {
            get { return DataContract.ParallelProcessingFactorValid; }
            set { DataContract.ParallelProcessingFactorValid = value; }
        }

        /// <summary>
        /// Gets the line name.
        /// </summary>
        public string LineName
        {
            get { return DataContract.LineName; }
            set { DataContract.LineName = value; }
        }

        /// <summary>
        /// Gets the line full path.
        /// </summary>
        public string LineFullPath
        {
            get { return DataContract.LineFullPath; }
            set { DataContract.LineFullPath = value; }
        }

        /// <summary>
        /// Gets the station name.
        /// </summary>
        public string StationName
        {
            get { return DataContract.StationName; }
            set { DataContract.StationName = value; }
        }

        /// <summary>
        /// Gets the station full path.
        /// </summary>
        public string StationFullPath
        {
            get { return DataContract.StationFullPath; }
            set { DataContract.StationFullPath = value; }
        }

        /// <summary>
        /// Gets the time the recipe was started.
        /// </summary>
        public DateTime StartTime
        {
            get
            {
                return DataContract.StartTime;
            }
            set
            {
                DataContract.StartTime = value;
            }
        }

        /// <summary>
        /// Gets the ConveyorType.
        /// </summary>
        public ConveyorType Conveyor
        {
            // A plain cast with no range check: an int the enum does not define comes back as an
            // unnamed ConveyorType value rather than an error.
            get { return (ConveyorType) DataContract.ConveyorInt; }
            set { DataContract.ConveyorInt = (int) value; }
        }

        /// <summary>
        /// Gets the recipe name.
        /// </summary>
        public string RecipeName
        {
            get { return DataContract.RecipeName; }
            set { DataContract.RecipeName = value; }
        }

        /// <summary>
        /// Gets the recipe full path name.
        /// </summary>
        public string RecipeFullPath
        {
            get { return DataContract.RecipeFullPath; }
            set { DataContract.RecipeFullPath = value; }
        }

        /// <summary>
        /// Gets setup name.
        /// </summary>
        public string SetupName
        {
            get { return DataContract.SetupName; }
            set { DataContract.SetupName = value; }
        }

        /// <summary>
        /// Gets setup full path name.
        /// </summary>
        public string SetupFullPath
        {
            get { return DataContract.SetupFullPath; }
            set { DataContract.SetupFullPath = value; }
        }

        /// <summary>
        /// Gets the current cycle time of the recipe.
        /// </summary>
        public TimeSpan CycleTime
        {
            // The record holds whole milliseconds; for example 1.9 ms set here is stored as 1, and
            // a span above about 24.8 days overflows the int cast.
            get { return TimeSpan.FromMilliseconds(DataContract.CycleTime); }
            // The cast truncates toward zero, so fractions of a millisecond are lost and a later
            // read may not equal the value that was set.
            set { DataContract.CycleTime = (int)value.TotalMilliseconds; }
        }

        /// <summary>
        /// Gets flag if component barcode check is activated.
        /// </summary>
        public bool ComponentBarcode
        {
            get { return DataContract.ComponentBarcode; }
            set { DataContract.ComponentBarcode = value; }
        }

        /// <summary>
        /// Gets flag whether the station cycle time is valid.
        /// </summary>
        public bool StationCycleTimeValid
        {
            get { return DataContract.StationCycleTimeValid; }
            set { DataContract.StationCycleTimeValid = value; }
        }

        /// <summary>
        /// Gets the station cycle time.
        /// Only valid if StationCycleTimeValid is true.
        /// </summary>
        public TimeSpan StationCycleTime
        {
            // Only meaningful when StationCycleTimeValid is true; the getter converts whatever is
            // stored regardless of that flag.
            get { return TimeSpan.FromMilliseconds(DataContract.StationCycleTime); }
            // Same truncation as CycleTime: sub-millisecond parts are dropped by the int cast.
            set { DataContract.StationCycleTime = (int)value.TotalMilliseconds; }
        }

        /// <summary>
        /// Gets the number of parallel processing head values.
        /// </summary>
        public int ParallelProcessingFactor
        {
            get { return DataContract.ParallelProcessingFactor; }
            set { DataContract.ParallelProcessingFactor = value; }
        }

        /// <summary>
        /// Gets the recipe bypassed flag.
        /// </summary>
        public bool Bypassed
        {
            get { return DataContract.Bypassed; }
            set { DataContract.Bypassed = value; }
        }

        /// <summary>
        /// Gets the order id.
        /// </summary>
        public string OrderId
        {
            get { return DataContract.OrderId; }
            set { DataContract.OrderId = value; }
        }

        /// <summary>
        /// Gets a collection of head objects.
        /// </summary>
        public List<Head> Heads
        {
            get
            {
                // Built once on first read and then cached; later changes to DataContract.Heads,
                // or a new record from OnInitialize, are not reflected until this field is
                // cleared.
                if (_heads == null)
                {
                    // Edits to the returned list stay in the wrapper list and are not written back
                    // to DataContract.Heads.
                    _heads = Helper.Convert.ToList<Head, Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis.Head>(DataContract.Heads, MonitoringInstance);
                }
                return _heads;
            }
            private set { _heads = value; }
        }

        /// <summary>
        /// Gets a collection of current TargetBoard objects for this recipe.
        /// </summary>
        public List<TargetBoard> TargetBoards
        {
            get
            {
                if (_targetBoards == null)
                {
                    // Cached on first read like Heads; adding to this list does not change
                    // DataContract.TargetBoards.
                    _targetBoards = Helper.Convert.ToList<TargetBoard, Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis.TargetBoard>(DataContract.TargetBoards, MonitoringInstance);
                }
                return _targetBoards;
            }
            private set { _targetBoards = value; }
        }

        /// <summary>
        /// Gets a collection of TrackEntry objects.
        /// </summary>
        public List<TrackEntry> TrackEntries
        {
            get
            {
                if (_trackEntries == null)
                {
                    // Cached on first read; the cache is not rebuilt when the record changes.
                    _trackEntries = Helper.Convert.ToList<TrackEntry, Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis.TrackEntry>(DataContract.TrackEntries, MonitoringInstance);
                }
                return _trackEntries;
            }
            private set { _trackEntries = value; }
        }

        /// <summary>
        /// Gets a collection of AddOn data for this recipe.
        /// </summary>
        public List<RecipeAddOn> RecipeAddOnEntries
        {
            get
            {
                if (_recipeAddOnEntries == null)
                {
                    // Cached on first read; the cache is not rebuilt when the record changes.
                    _recipeAddOnEntries = Helper.Convert.ToList<RecipeAddOn, Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis.RecipeAddOn>(DataContract.RecipeAddOnEntries, MonitoringInstance);
                }
                return _recipeAddOnEntries;
            }
            private set { _recipeAddOnEntries = value; }
        }

        /// <summary>
        /// Gets Flag whether LBO is active or not.
        /// </summary>
        public bool LBOActive
        {
            get { return DataContract.LBOActive; }
            set { DataContract.LBOActive = value; }
        }

        /// <summary>
        /// Gets the Flag whether LBO is active in the line or not.
        /// </summary>
        public bool LBOActiveStationInLine
        {
            get { return DataContract.LBOActiveStationInLine; }
            set { DataContract.LBOActiveStationInLine = value; }
        }

        /// <summary>
        /// Gets Downloadmode
        /// </summary>
        public byte DownloadMode
        {
            get { return DataContract.DownloadMode; }
            set { DataContract.DownloadMode = value; }
        }

        /// <summary>
        /// Gets ProductionMode
        /// </summary>
        public int ProductionMode
        {
            get { return DataContract.ProductionMode; }
            set { DataContract.ProductionMode = value; }
        }

        #endregion Data Properties

        #region Data Properties - Internal

        /// <summary>
        /// Internal Data
        /// </summary>
        internal Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis.Recipe DataContract { get; private set; }

        #endregion Data Properties - Internal

        #region MonitoringBase Implementation

        /// <summary>
        /// Inovked immediately after the default <see cref="M:MonitoringBase.New()"/>
        /// constructor has just initialized the object.
        /// </summary>
        /// <param name="data">
        /// The data to initialize
        /// </param>
        protected override void OnInitialize(object data)
        {
            // Swaps the record but leaves any cached lists from the previous record in place.
            DataContract = (Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis.Recipe)data;
        }

        #endregion MonitoringBase Implementation

        #region object overrides

        /// <summary>
        /// Gets the formatted string for this object instance
        /// </summary>
        /// <returns>Formatted string for this class</returns>
        public override string ToString()
        {
            // Create the formatted string for this object instance
            StringBuilder log = new StringBuilder();

            // Append self message first
            try
            {
                log.Append("[Recipe]: ");
                log.AppendFormatSafe("RecipeName: {0}, ", RecipeName);
                log.AppendFormatSafe("RecipeFullPath: {0}, ", RecipeFullPath);
                log.AppendFormatSafe("RecipeId: {0}, ", RecipeId_Long);
                log.AppendFormatSafe("BoardName: {0}, ", BoardName);
                log.AppendFormatSafe("BoardFullPath: {0}, ", BoardFullPath);
                log.AppendFormatSafe("LineJobGuid: {0}, ", LineJobGuid);
                log.AppendFormatSafe("LineName: {0}, ", LineName);
                log.AppendFormatSafe("LineFullPath: {0}, ", LineFullPath);
                log.AppendFormatSafe("StationName: {0}, ", StationName);
                log.AppendFormatSafe("StationFullPath: {0}, ", StationFullPath);
                log.AppendFormatSafe("SetupName: {0}, ", SetupName);
                log.AppendFormatSafe("SetupFullPath: {0}, ", SetupFullPath);
                log.AppendFormatSafe("CycleTime: {0}, ", CycleTime);
                log.AppendFormatSafe("StationCycleTime: {0}, ", StationCycleTime);
                log.AppendFormatSafe("StartTime: {0}, ", StartTime);
                log.AppendFormatSafe("ComponentBarcode: {0}, ", ComponentBarcode);
                log.AppendFormatSafe("StationCycleTimeValid: {0}, ", StationCycleTimeValid);
                log.AppendFormatSafe("ParallelProcessingFactor: {0}, ", ParallelProcessingFactor);
                log.AppendFormatSafe("ParallelProcessingFactorValid: {0}, ", ParallelProcessingFactorValid);
                log.AppendFormatSafe("Bypassed: {0}, ", Bypassed);
                log.AppendFormatSafe("OrderId: {0}, ", OrderId);
                // Reading Heads here builds and caches the lazy lists as a side effect of logging.
                log.AppendFormatSafe("Heads: {0}, ", Heads.Log());
                log.AppendFormatSafe("TargetBoards: {0}, ", TargetBoards.Log());
                log.AppendFormatSafe("TrackEntries: {0}, ", TrackEntries.Log());
                log.AppendFormatSafe("RecipeAddOnEntries: {0}, ", RecipeAddOnEntries.Log());
                log.AppendFormatSafe("LBOActive: {0}, ", LBOActive);
                log.AppendFormatSafe("LBOActiveStationInLine: {0}, ", LBOActiveStationInLine);
                log.AppendFormatSafe("DownloadMode: {0}, ", DownloadMode);
                log.AppendFormatSafe("ProductionMode: {0}, ", ProductionMode);
                log.AppendFormatSafe("ConveyorMode: {0}, ", ConveyorMode);
                log.AppendFormatSafe("StartTime: {0}, ", StartTime);
                log.AppendFormatSafe("EndTime: {0}, ", EndTime);
                log.AppendFormatSafe("StationCycleTime: {0}, ", StationCycleTime);
                // Any exception while formatting is swallowed by the catch, so the output may stop
                // part way through but ToString never throws.
                log.AppendFormatSafe(base.ToString());
            }
            catch (Exception)
            {
            }

            // return the formatted string for this instance
            // and all of its children
            return log.ToString();
        }

        #endregion object overrides

        #region Compare methods

        /// <summary>
        /// Implementation of equality
        /// </summary>
        /// <param name="obj">
        /// The reference object with which to compare.
        /// </param>
        /// <returns>
        /// True if equal, otherwise false
        /// </returns>
        public override bool Equals(object obj)
        {
            // an unassigned reference can't be equal
            if (obj == null)
            {
                return false;
            }

            // references are equal if they are the same object
            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // objects are different types so they can't be equal
            if (obj.GetType() != typeof(Recipe))
            {
                return false;
            }

            // use the strongly typed method
            return Equals((Recipe)obj);
        }

        /// <summary>
        /// Implementation of HashCode generation
        /// </summary>
        /// <returns>
        /// A HashCode for this object
        /// </returns>
        public override int GetHashCode()
        {
            // Hashes the long id that Equals compares, so equal recipes give equal hash codes.
            return DataContract?.IdRecipe_Long.GetHashCode() ?? 0;
        }

        /// <summary>
        /// This operator overload simply calls the <see cref="Equals(object)" /> object overload.
        /// </summary>
        /// <param name="left">
        /// The object on the left side of == to compare.
        /// </param>
        /// <param name="right">
        /// The object on the right side of == to compare.
        /// </param>
        /// <returns>
        /// True if the objects are equal, otherwise false
        /// </returns>
        public static bool operator ==(Recipe left, Recipe right)
        {
            // object.Equals handles a null on either side before calling the override, so
            // comparing with null does not throw.
            return object.Equals(left, right);
        }

        /// <summary>
        /// This operator overload simply calls the <see cref="Equals(object)" /> object overload.
        /// </summary>
        /// <param name="left">
        /// The object on the left side of == to compare.
        /// </param>
        /// <param name="right">
        /// The object on the right side of == to compare.
        /// </param>
        /// <returns>
        /// True if the objects are not equal, otherwise false
        /// </returns>
        public static bool operator !=(Recipe left, Recipe right)
        {
            return !object.Equals(left, right);
        }

        /// <summary>
        /// Implementation of the IEquatable interface
        /// </summary>
        /// <param name="other">
        /// The reference object with which to compare.
        /// </param>
        /// <returns>
        /// True if the objects are equal, otherwise false
        /// </returns>
        public bool Equals(Recipe other)
        {
            // an unassigned reference can't be equal
            if (other == null)
            {
                return false;
            }

            // references are equal if they are the same object
            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Object references are equal checked
            if (!Equals(DataContract.IdRecipe_Long, other.DataContract.IdRecipe_Long))
            {
                return false;
            }

            // those are the same, that's all we need to check
            // istead of checking all of the fields.
            return base.Equals(other);
        }

        #endregion Compare methods
    }
}
