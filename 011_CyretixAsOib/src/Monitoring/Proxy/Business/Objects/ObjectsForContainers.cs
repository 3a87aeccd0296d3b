/*
 * Proxy-side wrappers for monitoring messages that carry nested collections or references to other
 * objects. BoardProcessedData converts its composite contract's processed boards, station events,
 * used details and pickup errors into proxy lists through Convert.ToList on first read. For used
 * details and pickup errors, it also asks the owning monitoring instance to fill them in, using
 * the Recipe it fetches from that same instance. Configuration turns a line collection into Line
 * objects stamped with its host name. PickupErrorEventData resolves its pickup error and station
 * through the monitoring instance. ProducedPanel and SpliceEvent expose flat contract fields with
 * value equality. Most lazy getters call CheckAndSetOwningInstance first and log instead of
 * throwing when no instance is found.
 */
namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Text;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
    using Cyretix.As.Oib.Monitoring.Proxy.Business.Helper;
    using Cyretix.As.Oib.Monitoring.Proxy.Business.Types;
    using Convert = Cyretix.As.Oib.Monitoring.Proxy.Business.Helper.Convert;
    using D = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring;
    using AD = Cyretix.As.Oib.Monitoring.Contracts.Data.Monitoring;
    using HP = Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
    using OD = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois;
    using AOD = Cyretix.As.Oib.Monitoring.Contracts.Data.Ois;

    /// <summary>
    /// Each collection property is converted on first read and cached in its own field. The setters
    /// are private, so only these getters fill the caches.
    /// </summary>
    [Serializable]
    public class BoardProcessedData : StationBase
    {
        private D.BoardStationComposite _data;
        private List<PickupError> _listPickupErrors;
        private List<ProcessedBoard> _listProcessedBoards;
        private List<StationEvent> _listStationEvents;
        private List<UsedDetail> _listUsedDetails;
        private Recipe _recipe;
        public BoardProcessedData()
        {
            _data = new D.BoardStationComposite();
            // The default constructor also hands the new contract to the base as BaseData, so base
            // members read the same object.
            BaseData = _data;
        }

        internal BoardProcessedData(D.BoardStationComposite data, Int32 messageOID)
            : base(data, messageOID)
        {
            _data = data;
        }
        internal D.BoardStationComposite DataContract { get { return _data; } private set { _data = value; } }

        public List<ProcessedBoard> ProcessedBoards
        {
            get
            {
                // ProcessedBoards and StationEvents use whatever MonitoringInstance holds at that
                // moment, without resolving the owner first.
                if (_listProcessedBoards == null)
                {
                    _listProcessedBoards = Convert.ToList<ProcessedBoard, OD.ProcessedBoard>(_data.ProcessedBoards,
                        MonitoringInstance);
                }
                return _listProcessedBoards;
            }
            private set { _listProcessedBoards = value; }
        }

        public List<StationEvent> StationEvents
        {
            get 
            {
                if (_listStationEvents == null)
                {
                    _listStationEvents = Convert.ToList<StationEvent, OD.StationEvent>(_data.StationEvents, MonitoringInstance);
                }
                return _listStationEvents;
            }
            private set { _listStationEvents = value; }
        }

        public List<UsedDetail> UsedDetails
        {
            get
            {
                if (_listUsedDetails == null)
                {
                    // Resolves the owner before converting. The converted list is cached whether
                    // or not population runs, so a read made without an instance is not retried on
                    // later reads.
                    CheckAndSetOwningInstance();
                    _listUsedDetails = Convert.ToList<UsedDetail, OD.UsedDetail>(_data.UsedDetails, MonitoringInstance);
                    if (MonitoringInstance != null)
                    {
                        // Reading Recipe here may itself fetch the recipe from the monitoring
                        // instance, so the recipe is loaded before the details are populated with
                        // it.
                        MonitoringInstance.PopulateUsedDetails(Recipe, _listUsedDetails);
                    }
                    else
                    {
                        Logger.DoLog(Logger.LogLevel.Info, "UsedDetails getter, could not populate UsedDetails from adapter since HostName is empty!");
                    }
                }
                return _listUsedDetails;
            }
            private set { _listUsedDetails = value; }
        }

        public List<PickupError> PickupErrors
        {
            get
            {
                if (_listPickupErrors == null)
                {
                    CheckAndSetOwningInstance();
                    _listPickupErrors = Convert.ToList<PickupError, OD.PickupError>(_data.PickupErrors, MonitoringInstance);
                    if (MonitoringInstance != null)
                    {
                        // Population mirrors UsedDetails: the recipe is fetched first and the
                        // cached list is filled in place.
                        MonitoringInstance.PopulatePickupErrors(Recipe, _listPickupErrors);
                    }
                    else
                    {
                        Logger.DoLog(Logger.LogLevel.Info, "PickupErrors getter, could not populate pickup errors from adapter since MonitoringInstance is null!");
                    }
                }
                return _listPickupErrors;
            }
            private set { _listPickupErrors = value; }
        }

        public Recipe Recipe
        {
            get
            {
                // Unlike the lists, a failed lookup leaves the cache null, so the next read tries
                // again.
                if (_recipe == null)
                {
                    CheckAndSetOwningInstance();
                    if (MonitoringInstance != null)
                    {
                        // The monitoring instance looks up the recipe from this whole object, not
                        // from a single id.
                        _recipe = MonitoringInstance.GetRecipeInternal(this);
                    }
                    else
                    {
                        Logger.DoLog(Logger.LogLevel.Info, "Recipe getter, could not populate Recipe from adapter since HostName is empty!");
                    }
                }
                return _recipe;
            }
            private set { _recipe = value; }
        }

        /// <summary>
        /// Reads and writes go straight to the contract's integer. The enum cast has no range
        /// check.
        /// </summary>
        public ContentSummaryType ContentSummaryType { get { return (ContentSummaryType)_data.ContentSummaryInt; } set { _data.ContentSummaryInt = (Int32)value; } }

        /// <summary>
        /// Formatting reads each lazy getter, so logging an instance can trigger list conversion,
        /// recipe lookup and population as side effects. Any exception is swallowed and the partial
        /// text is returned.
        /// </summary>
        public override String ToString()
        {
            StringBuilder log = new StringBuilder();
            try
            {
                log.Append("[BoardProcessedData]: ");
                log.AppendFormatSafe("ContentSummaryType: {0}, ", this.ContentSummaryType);
                log.AppendFormatSafe("ProcessedBoards: {0}, ", this.ProcessedBoards.Log());
                log.AppendFormatSafe("StationEvents: {0}, ", this.StationEvents.Log());
                log.AppendFormatSafe("UsedDetails: {0}, ", this.UsedDetails.Log());
                log.AppendFormatSafe("PickupErrors: {0}, ", this.PickupErrors.Log());
                log.Append(base.ToString());
            }
            catch (Exception)
            {
            }
            return log.ToString();
        }

        /// <summary>
        /// Replaces the contract and re-runs base initialization. Lists and the recipe already
        /// cached keep their old values.
        /// </summary>
        protected override void OnInitialize(object data)
        {
            _data = (D.BoardStationComposite)data;
            InitializeBase(_data);
        }
    }
    /// <summary>
    /// Proxy view of one host's line collection: its version strings, its host name, and its lines
    /// converted to Line objects.
    /// </summary>
    [Serializable]
    public class Configuration : MonitoringBase, IEquatable<Configuration>
    {
        private List<Line> _lines;
        public Configuration()
        {
            this.DataContract = new D.LineCollection();
        }

        internal Configuration(D.LineCollection data, HP.Monitoring owningInstance)
            : base(owningInstance)
        {
            // A null contract is replaced by an empty collection, so the accessors never see null
            // through this constructor.
            this.DataContract = data ?? new D.LineCollection();
        }

        /// <summary>
        /// data must be non-null, because its HostName and CallbackEndpoint are read for the base
        /// call before the body runs.
        /// </summary>
        internal Configuration(D.LineCollection data, Int32 messageOID)
            : base(messageOID, data.HostName, data.CallbackEndpoint)
        {
            this.DataContract = data;
        }

        internal D.LineCollection DataContract { get; private set; }
        public List<Line> Lines
        {
            get
            {
                // The list is built once, so later changes to the contract's Lines are not
                // reflected.
                if (_lines == null)
                {
                    if (DataContract.Lines != null)
                    {
                        // Each contract line is stamped with this configuration's host name before
                        // conversion. This changes the contract itself, so the converted Lines
                        // carry the host they came from.
                        foreach (D.Line line in DataContract.Lines)
                        {
                            line.HostName = this.HostName;
                        }
                        _lines = Convert.ToList<Line, D.Line>(DataContract.Lines, MonitoringInstance);
                    }
                    else
                    {
                        // A null Lines collection gives an empty list, so this property never
                        // returns null.
                        _lines = new List<Line>();
                    }

                }
                return _lines;
            }
            private set { _lines = value; }
        }

        public String AdapterVersion
        {
            get
            {
                // Falls back to "Unknown" when no contract is set. MonitoringVersion and HostName
                // below do the same.
                if (DataContract != null)
                    return DataContract.ProductVersion;
                else
                    return "Unknown";
            }
            private set { }
        }

        public String MonitoringVersion
        {
            get
            {
                if (DataContract != null)
                    return DataContract.ProductVersion2;
                else
                    return "Unknown";
            }
            private set { }
        }

        public String HostName
        {
            get
            {
                if (DataContract != null)
                    return DataContract.HostName;
                else
                    return "Unknown";

            }
            private set { }
        }

        [Obsolete("Please use AdapterVersion instead. This method will be removed in a later version.")]
        public String ProductVersion()
        {
            return AdapterVersion;
        }

        protected override void OnInitialize(object data)
        {
            // Only the contract is replaced. A Lines list already cached is kept.
            DataContract = (D.LineCollection)data;
        }
        public override string ToString()
        {
            StringBuilder log = new StringBuilder();
            try
            {
                // Any exception while formatting, including one from building Lines, is swallowed,
                // and the partial text is returned.
                log.AppendFormatSafe("[Configuration]: ");
                log.AppendFormatSafe("HostName: {0}, ", this.HostName);
                log.AppendFormatSafe("AdapterVersion: {0}, ", this.AdapterVersion);
                log.AppendFormatSafe("Lines: {0}", this.Lines.Log());
                log.AppendFormatSafe(base.ToString());
            }
            catch (Exception)
            {
            }
            return log.ToString();
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != typeof(Configuration)) return false;
            return Equals((Configuration)obj);
        }
        public override int GetHashCode()
        {
            // The hash is the line count, or 0 when the contract or its Lines is null, so many
            // unequal configurations share a hash.
            return DataContract?.Lines?.Count ?? 0;
        }
        public static bool operator ==(Configuration left, Configuration right)
        {
            return Equals(left, right);
        }
        public static bool operator !=(Configuration left, Configuration right)
        {
            return !Equals(left, right);
        }

        public bool Equals(Configuration other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            // Two wrappers over the same contract are equal at once. Otherwise the two Lines
            // collections are compared with object.Equals, so distinct collections match only if
            // their own type's Equals says so.
            if (ReferenceEquals(this.DataContract, other.DataContract)) return true;
            if (other.DataContract == null) return false;
            if (!Equals(this.DataContract.Lines, other.DataContract.Lines)) return false;
            return true;
        }
    }
    /// <summary>
    /// Event message carrying one pickup error. The error and the station are resolved on first
    /// read and cached only when a monitoring instance is available.
    /// </summary>
    [Serializable]
    public class PickupErrorEventData : MonitoringData
    {
        private AD.PickupErrorEventData _data;
        private PickupError _pickupError;
        private Station _station;
        public PickupError PickupError
        {
            get
            {
                if (_pickupError == null)
                {
                    this.CheckAndSetOwningInstance();
                    if (MonitoringInstance != null)
                    {
                        // Wraps the contract's pickup error with the resolved instance. With no
                        // instance the property returns null, and the next read tries again.
                        _pickupError = new PickupError(DataContract.PickupError, MonitoringInstance);
                    }
                    else
                    {
                        Logger.DoLog(Logger.LogLevel.Info, "PickupError getter, could not populate pickup error from adapter since MonitoringInstance is null!");
                    }
                }
                return _pickupError;
            }
            private set { _pickupError = value; }
        }

        public Station Station
        {
            get
            {
                if (_station == null)
                {
                    this.CheckAndSetOwningInstance();
                    if (MonitoringInstance != null)
                    {
                        // The station is looked up by the StationId held in BaseData, the base
                        // message data.
                        _station = MonitoringInstance.GetStation(this.BaseData.StationId);
                    }
                    else
                    {
                        Logger.DoLog(Logger.LogLevel.Info, "Station getter, could not populate station from adapter since HostName is empty!");
                    }
                }
                return _station;
            }
            private set { _station = value; }
        }
        internal AD.PickupErrorEventData DataContract { get { return _data; } private set { _data = value; } }
        public PickupErrorEventData()
        {
            _data = new AD.PickupErrorEventData();
        }
        public PickupErrorEventData(AD.PickupErrorEventData data)
            : base(data)
        {
            _data = data;
        }
        public PickupErrorEventData(AD.PickupErrorEventData data, Int32 messageOID)
            : base(data, messageOID)
        {
            _data = data;
        }

        protected override void OnInitialize(object data)
        {
            _data = (AD.PickupErrorEventData)data;
            InitializeBase(_data);
        }

        /// <summary>
        /// Reading PickupError here can trigger owner resolution and construction of the
        /// PickupError. Any exception is swallowed and the partial text is returned.
        /// </summary>
        public override String ToString()
        {
            StringBuilder log = new StringBuilder();
            try
            {
                log.AppendFormatSafe("HostName: '{0}', ", this.HostName);
                log.AppendFormatSafe("MessageSendTime: '{0}', ", this.MessageSendTime);
                log.AppendFormatSafe("PickupError: '{0}', ", this.PickupError);
                log.Append(base.ToString());
            }
            catch (Exception)
            {
            }
            return log.ToString();
        }
    }
    /// <summary>
    /// Produced-panel counts and placement list name, read and written directly on the contract,
    /// with value equality over those four values.
    /// </summary>
    [Serializable]
    public class ProducedPanel : MonitoringBase, IEquatable<ProducedPanel>
    {

        public ProducedPanel()
        {
            this.DataContract = new AOD.ProducedPanel();
        }

        internal ProducedPanel(AOD.ProducedPanel data, HP.Monitoring owningIstance)
            : base(owningIstance)
        {
            // A null contract is replaced by an empty one, so the accessors never see null through
            // this constructor.
            this.DataContract = data ?? new AOD.ProducedPanel();
        }

        internal AOD.ProducedPanel DataContract { get; private set; }

        /// <summary>
        /// Nullable, so null, true and false are three distinct values for both equality and
        /// hashing.
        /// </summary>
        public Boolean? CountAsAssembledPcb
        {
            get { return DataContract.CountAsAssembledPcb; }
            set { DataContract.CountAsAssembledPcb = value; }
        }

        public Int32 CountOmitted
        {
            get { return DataContract.CountOmitted; }
            set { DataContract.CountOmitted = value; }
        }

        public Int32 CountProduced
        {
            get { return DataContract.CountProduced; }
            set { DataContract.CountProduced = value; }
        }

        public String PlacementListName
        {
            get { return DataContract.PlacementListName; }
            set { DataContract.PlacementListName = value; }
        }

        protected override void OnInitialize(object data)
        {
            this.DataContract = (AOD.ProducedPanel)data;
        }

        public override String ToString()
        {
            StringBuilder log = new StringBuilder();
            try
            {
                log.Append("[ProducedPanel]: ");
                log.AppendFormatSafe("CountAsAssembledPcb: {0}, ", this.CountAsAssembledPcb);
                log.AppendFormatSafe("CountProduced: {0}, ", this.CountProduced);
                log.AppendFormatSafe("CountOmitted: {0}, ", this.CountOmitted);
                log.AppendFormatSafe("PlacementListName: {0}, ", this.PlacementListName);
                log.AppendFormatSafe(base.ToString());
            }
            catch (Exception)
            {
            }
            return log.ToString();
        }

        public override int GetHashCode()
        {
            if (DataContract == null) return 0;
            // unchecked lets the multiply-and-xor overflow silently. Example with a null name, 2
            // omitted, 5 produced and a null flag: 0*397^2 is 2, 2*397^5 is 799, and 799*397^0 is
            // 317203.
            unchecked
            {
                int hash = PlacementListName != null ? PlacementListName.GetHashCode() : 0;
                hash = (hash * 397) ^ CountOmitted;
                hash = (hash * 397) ^ CountProduced;
                hash = (hash * 397) ^ CountAsAssembledPcb.GetHashCode();
                return hash;
            }
        }
        public static bool operator ==(ProducedPanel left, ProducedPanel right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(ProducedPanel left, ProducedPanel right)
        {
            return !Equals(left, right);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires an exact type match, so an instance of a derived class never equals a
            // ProducedPanel.
            if (obj.GetType() != typeof(ProducedPanel)) return false;
            return Equals((ProducedPanel)obj);
        }

        public bool Equals(ProducedPanel other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            // Names compare by value through the string == operator. The nullable flag matches
            // only when both hold the same value or both are null.
            if (this.PlacementListName != other.PlacementListName) return false;
            if (this.CountOmitted != other.CountOmitted) return false;
            if (this.CountProduced != other.CountProduced) return false;
            if (this.CountAsAssembledPcb != other.CountAsAssembledPcb) return false;
            return true;
        }
    }
    /// <summary>
    /// Splice record whose table location, track, division, component name and time all live in the
    /// contract.
    /// </summary>
    [Serializable]
    public class SpliceEvent : MonitoringBase, IEquatable<SpliceEvent>
    {
        private AOD.SpliceEvent _data;

        public SpliceEvent()
        {
            _data = new AOD.SpliceEvent();
        }

        /// <summary>
        /// Stores the contract as given, null included, and sets no owning instance.
        /// </summary>
        public SpliceEvent(AOD.SpliceEvent data)
        {
            _data = data;
        }

        internal SpliceEvent(AOD.SpliceEvent data, HP.Monitoring owningInstance) :
            base(owningInstance)
        {
            _data = data;
            // Unlike the public constructor above, a null contract is replaced here with an empty
            // one.
            if (DataContract == null)
            {
                _data = new AOD.SpliceEvent();
            }
        }

        public Byte TableLocation
        {
            get { return DataContract.TableLocation; }
            set { DataContract.TableLocation = value; }
        }
        public Int16 Track
        {
            get { return DataContract.Track; }
            set { DataContract.Track = value; }
        }
        public Int16 Division
        {
            get { return DataContract.Division; }
            set { DataContract.Division = value; }
        }
        public String ComponentName
        {
            get { return DataContract.ComponentName; }
            set { DataContract.ComponentName = value; }
        }
        public DateTime SpliceTime
        {
            get { return DataContract.SpliceTime; }
            set { DataContract.SpliceTime = value; }
        }
        internal AOD.SpliceEvent DataContract { get { return _data; } private set { _data = value; } }

        protected override void OnInitialize(object data)
        {
            // Only the contract is replaced. No base initialization runs for this type.
            _data = (AOD.SpliceEvent)data;
        }

        public override Boolean Equals(Object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != typeof(SpliceEvent)) return false;
            return Equals((SpliceEvent)obj);
        }

        public override Int32 GetHashCode()
        {
            if (DataContract == null) return 0;
            unchecked
            {
                // All five fields compared by Equals feed the hash, so equal events hash alike. A
                // null component name contributes 0.
                int hash = TableLocation.GetHashCode();
                hash = (hash * 397) ^ Track.GetHashCode();
                hash = (hash * 397) ^ Division.GetHashCode();
                hash = (hash * 397) ^ (ComponentName != null ? ComponentName.GetHashCode() : 0);
                hash = (hash * 397) ^ SpliceTime.GetHashCode();
                return hash;
            }
        }
        public static Boolean operator ==(SpliceEvent left, SpliceEvent right)
        {
            return Equals(left, right);
        }

        public static Boolean operator !=(SpliceEvent left, SpliceEvent right)
        {
            return !Equals(left, right);
        }

        public bool Equals(SpliceEvent other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            if (!TableLocation.Equals(other.TableLocation)) return false;
            if (!Track.Equals(other.Track)) return false;
            if (!Division.Equals(other.Division)) return false;
            // String.Equals compares by value and treats two nulls as equal.
            if (!String.Equals(ComponentName, other.ComponentName)) return false;
            if (!SpliceTime.Equals(other.SpliceTime)) return false;
            return true;
        }

        public override String ToString()
        {
            StringBuilder log = new StringBuilder();
            // Any exception while formatting is swallowed, and the text built up to that point is
            // returned.
            try
            {
                log.Append("[SpliceEvent]: ");
                log.AppendFormatSafe("SpliceTime: {0}, ", this.SpliceTime);
                log.AppendFormatSafe("ComponentName: {0}, ", this.ComponentName);
                log.AppendFormatSafe("TableLocation: {0}, ", this.TableLocation);
                log.AppendFormatSafe("Track: {0}, ", this.Track);
                log.AppendFormatSafe("Division: {0}, ", this.Division);
                log.AppendFormatSafe(base.ToString());
            }
            catch (Exception)
            {
            }
            return log.ToString();
        }
    }
}
