using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring;
using Cyretix.As.Oib.Monitoring.Contracts.Data.Ois;

namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data
{
    /// <summary>
    ///   Container to hold monitoring data.
    /// </summary>
    [DataContract(Name = "MonitoringData", Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
    [KnownType(typeof(Line))]
    [KnownType(typeof(BoardStationComposite))]
    [KnownType(typeof(RecipeChangeComposite))]
    [KnownType(typeof(EventComposite))]
    [KnownType(typeof(BoardLineCollection))]
    [KnownType(typeof(LineCollection))]
    [KnownType(typeof(PassmodeCollection))]
    [KnownType(typeof(PickupComposite))]
    [KnownType(typeof(RecipeCollection))]
    [KnownType(typeof(SetupCollection))]
    [KnownType(typeof(DownloadRecipe))]
    [KnownType(typeof(SpliceEventData))]
    [KnownType(typeof(HeartBeatEventData))]
    [KnownType(typeof(Cyretix.As.Oib.Monitoring.Contracts.Data.Monitoring.PickupErrorEventData))]    
    [Serializable]
    public class MonitoringData : IEquatable<MonitoringData>
    {
        /// <summary>
        /// Members with Order 0 are the original contract; the higher orders were added later and
        /// are serialized after them, so their order numbers must stay as they are for the wire
        /// layout to hold.
        /// </summary>
        [DataMember(Order = 0)]
        public String CallbackEndpoint;

        [DataMember(Order = 0)]
        public CompletionStatusType CompletionStatusType;

        [DataMember(Order = 0)]
        public String HostName;

        [DataMember(Order = 0)]
        public String Isa95Path;

        /// <summary>
        /// A sender that does not know this member leaves it null after deserialization.
        /// </summary>
        [DataMember(Order = 1)]
        public String ReliableCallbackEndpoint;

        [DataMember(Order = 2)]
        public String SecureTcpUnreliableCallbackEndpoint;

        [DataMember(Order = 0)]
        public String LineFullPath;

        [DataMember(Order = 0)]
        public DateTime MonitoringServiceSendTime;

        [DataMember(Order = 0)]
        public int SequenceNumber;

        [DataMember(Order = 0)]
        public String StationFullPath;

        [DataMember(Order = 0)]
        public int StationId;        

        #region Properties

        /// <summary>
        /// Return the SecureTcpUnreliableCallbackEndpoint when it is not empty, otherwise CallbackEndpoint.
        /// </summary>
        public String BestCallbackEndpoint
        {
            // An empty or null secure endpoint falls back to CallbackEndpoint, which may itself be
            // null.
            get 
            { 
                return !String.IsNullOrEmpty(SecureTcpUnreliableCallbackEndpoint) 
                    ? SecureTcpUnreliableCallbackEndpoint
                    : CallbackEndpoint; 
            }            
        }
        #endregion Properties
        
        /// <summary>
        ///   Determines whether the specified <see cref = "System.Object" /> is equal to this instance.
        /// </summary>
        /// <param name = "other">The other <see cref = "System.Object" />.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref = "System.Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(MonitoringData other)
        {
            // SecureTcpUnreliableCallbackEndpoint is not compared here, so two instances that
            // differ only in it are equal.
            if (other == null)
            {
                return false;
            }

            if (!Equals(CompletionStatusType, other.CompletionStatusType))
            {
                return false;
            }

            if (!Equals(StationId, other.StationId))
            {
                return false;
            }

            if (!Equals(StationFullPath, other.StationFullPath))
            {
                return false;
            }

            if (!Equals(LineFullPath, other.LineFullPath))
            {
                return false;
            }

            if (!Equals(SequenceNumber, other.SequenceNumber))
            {
                return false;
            }

            // DateTime equality compares ticks only and ignores Kind, so a local time and a UTC
            // time with the same ticks count as equal.
            if (!Equals(MonitoringServiceSendTime, other.MonitoringServiceSendTime))
            {
                return false;
            }

            if (!Equals(Isa95Path, other.Isa95Path))
            {
                return false;
            }

            if (!Equals(HostName, other.HostName))
            {
                return false;
            }

            if (!Equals(CallbackEndpoint, other.CallbackEndpoint))
            {
                return false;
            }

            return Equals(ReliableCallbackEndpoint, other.ReliableCallbackEndpoint);
        }

        #region Object Overwrites

        /// <summary>
        ///   Determines whether the specified <see cref = "System.Object" /> is equal to this instance.
        /// </summary>
        /// <param name = "obj">The object.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref = "System.Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // An exact type check, so a derived instance never equals a base instance through this
            // overload, although Equals(MonitoringData) itself accepts one.
            if (obj.GetType() != typeof (MonitoringData))
            {
                return false;
            }

            return Equals((MonitoringData) obj);
        }

        /// <summary>
        ///   Returns a hash code for this instance.
        /// </summary>
        /// <returns>A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. </returns>
        public override int GetHashCode()
        {
            // Combines the same fields that Equals compares. Each step is hash*397 XOR next, for
            // example 1*397 ^ 5 = 392. Overflow wraps silently in the default unchecked context.
            int hash = CompletionStatusType.GetHashCode();
            hash = (hash*397) ^ StationId.GetHashCode();
            // Calling GetHashCode on a null string field throws NullReferenceException, so a null
            // string field compared in Equals contributes 0 instead.
            hash = (hash*397) ^ (StationFullPath != null ? StationFullPath.GetHashCode() : 0);
            hash = (hash*397) ^ (LineFullPath != null ? LineFullPath.GetHashCode() : 0);
            hash = (hash*397) ^ SequenceNumber.GetHashCode();
            hash = (hash*397) ^ MonitoringServiceSendTime.GetHashCode();
            hash = (hash*397) ^ (Isa95Path != null ? Isa95Path.GetHashCode() : 0);
            hash = (hash*397) ^ (HostName != null ? HostName.GetHashCode() : 0);
            hash = (hash*397) ^ (CallbackEndpoint != null ? CallbackEndpoint.GetHashCode() : 0);
            hash = (hash*397) ^ (ReliableCallbackEndpoint != null ? ReliableCallbackEndpoint.GetHashCode() : 0);
            return hash;
        }

        /// <summary>
        ///   Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        ///   A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            var result = new StringBuilder();

            // Logging must never throw, so any formatting error is swallowed and the text built so
            // far is returned.
            try
            {
                result.AppendFormatSafeLine("[MonitoringData]:");
                result.AppendFormatSafeLine("CompletionStatusType: {0}", CompletionStatusType);
                result.AppendFormatSafeLine("StationId: {0}", StationId);
                result.AppendFormatSafeLine("StationFullPath: {0}", StationFullPath);
                result.AppendFormatSafeLine("LineFullPath: {0}", LineFullPath);
                result.AppendFormatSafeLine("SequenceNumber: {0}", SequenceNumber);
                result.AppendFormatSafeLine("MonitoringServiceSendTime: {0}", MonitoringServiceSendTime);
                result.AppendFormatSafeLine("Isa95Path: {0}", Isa95Path);
                result.AppendFormatSafeLine("HostName: {0}", HostName);
                result.AppendFormatSafeLine("CallbackEndpoint: {0}", CallbackEndpoint);
                // This format string has a trailing comma and space, which end up in the log text.
                result.AppendFormatSafeLine("ReliableCallbackEndpoint: {0}, ", ReliableCallbackEndpoint);
                result.AppendFormatSafeLine("SecureTcpUnreliableCallbackEndpoint: {0}", SecureTcpUnreliableCallbackEndpoint);
            }
            catch
            {
            }

            return result.ToString();
        }

        #endregion

        /// <summary>
        /// Converts all date times to UTC base.
        /// Call this method, if time zone is different on Monitoring Client and Monitoring Service
        /// </summary>
        public void ConvertTimesToUTCBase()
        {
            // Only this one time is converted, and MonitoringServiceSendTime must not be converted
            // twice.
            MonitoringServiceSendTime = DateTimeHelper.ToUtc(MonitoringServiceSendTime);
        }

        /// <summary>
        /// Fills new properties using their old counterparts.
        /// For backwards compatibility, mainly related to using this Monitoring Data structure with old MonSer versions.
        /// </summary>
        public virtual void FillNewPropertiesForOldMonService()
        {
        }
    }
}
