using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Contracts.Data.Ois;
namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data
{
    using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring;

    /// <summary>
    /// monitoring data
    /// </summary>
    [Serializable]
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
    public class MonitoringData : IEquatable<MonitoringData>
    {

        /// <summary>
        /// Gets or sets the callback endpoint.
        /// </summary> 
        [DataMember]
        public string CallbackEndpoint;

        /// <summary>
        /// Gets or sets the callback endpoint used for sending reliable messages.
        /// </summary> 
        [DataMember(Order = 1)]
        public string ReliableCallbackEndpoint;

        /// <summary>
        /// Gets or sets the type of the completion status set in the MS.
        /// </summary>
        /// <value>The type of the completion status.</value>
        [DataMember]
        public CompletionStatusType CompletionStatusType;

        /// <summary>
        /// Gets or sets the host name of the station.
        /// </summary>
        [DataMember]
        public string HostName; // a station is identified by identifier AND node name

        /// <summary>
        /// Gets or sets the Isa95 path of an object.
        /// </summary>
        [DataMember]
        public string Isa95Path;

        /// <summary>
        /// Gets or sets the full path to line.
        /// </summary>
        [DataMember]
        public string LineFullPath;

        /// <summary>
        /// Gets or sets the monitoring service send time.
        /// </summary>
        [DataMember]
        public DateTime MonitoringServiceSendTime; // UTC, time of MS in station

        /// <summary>
        /// Gets or sets the sequence number.
        /// </summary> 
        [DataMember]
        public int SequenceNumber;

        /// <summary>
        /// Gets or sets the full path to station.
        /// </summary>
        [DataMember]
        public string StationFullPath;

        /// <summary>Gets or sets the station identifier.
        /// </summary>
        [DataMember]
        public int StationId; // a station is identified by identifier AND node name

		#region Equality / HashCode / ToString

        /// <summary>
        /// Value equality over all ten data members. It must cover the same fields as GetHashCode.
        /// </summary>
        public bool Equals(MonitoringData other)
        {
            if (other == null) return false;

            if (!Equals(CompletionStatusType, other.CompletionStatusType)) return false;
            if (!Equals(StationId, other.StationId)) return false;
            if (!Equals(StationFullPath, other.StationFullPath)) return false;
            if (!Equals(LineFullPath, other.LineFullPath)) return false;
            if (!Equals(SequenceNumber, other.SequenceNumber)) return false;
            // DateTime equality compares ticks only and ignores Kind, so a Local and a Utc value
            // with equal ticks match. Call ConvertTimesToUTCBase on both sides first when
            // comparing times from different sources.
            if (!Equals(MonitoringServiceSendTime, other.MonitoringServiceSendTime)) return false;
            if (!Equals(Isa95Path, other.Isa95Path)) return false;
            if (!Equals(HostName, other.HostName)) return false;
            if (!Equals(CallbackEndpoint, other.CallbackEndpoint)) return false;
            if (!Equals(ReliableCallbackEndpoint, other.ReliableCallbackEndpoint)) return false;

            return true;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            // ReSharper disable once PossibleUnintendedReferenceComparison
            if (ReferenceEquals(this, obj)) return true;
            // Requires the exact type, so a derived instance never equals a MonitoringData here,
            // even with equal fields.
            if (obj.GetType() != typeof(MonitoringData)) return false;

            return Equals((MonitoringData)obj);
        }

        /// <summary>
        /// Multiply by 397, then XOR, mixes the fields in order. Null strings add 0, and overflow
        /// wraps unless the code is compiled as checked. For example, an enum hash of 1 and
        /// StationId 2 give 1 * 397 ^ 2 = 399. The fields are public and mutable, so an instance
        /// must not change while it is a key in a set or dictionary.
        /// </summary>
        public override int GetHashCode()
        {
            int result = CompletionStatusType.GetHashCode();
            result = (result * 397) ^ StationId.GetHashCode();
            result = (result * 397) ^ (StationFullPath != null ? StationFullPath.GetHashCode() : 0);
            result = (result * 397) ^ (LineFullPath != null ? LineFullPath.GetHashCode() : 0);
            result = (result * 397) ^ SequenceNumber.GetHashCode();
            result = (result * 397) ^ MonitoringServiceSendTime.GetHashCode();
            result = (result * 397) ^ (Isa95Path != null ? Isa95Path.GetHashCode() : 0);
            result = (result * 397) ^ (HostName != null ? HostName.GetHashCode() : 0);
            result = (result * 397) ^ (CallbackEndpoint != null ? CallbackEndpoint.GetHashCode() : 0);
            result = (result * 397) ^ (ReliableCallbackEndpoint != null ? ReliableCallbackEndpoint.GetHashCode() : 0);
            return result;
        }

        public override string ToString()
        {
            // If a format call throws, the empty catch returns whatever lines were built so far.
            var sb = new StringBuilder();
            // ReSharper disable once EmptyGeneralCatchClause
            try
            {

                sb.AppendFormatSafeLine("[MonitoringData]:");
                sb.AppendFormatSafeLine("CompletionStatusType: {0}", CompletionStatusType);

                sb.AppendFormatSafeLine("StationId: {0}", StationId);
                sb.AppendFormatSafeLine("StationFullPath: {0}", StationFullPath);
                sb.AppendFormatSafeLine("LineFullPath: {0}", LineFullPath);
                sb.AppendFormatSafeLine("SequenceNumber: {0}", SequenceNumber);
                sb.AppendFormatSafeLine("MonitoringServiceSendTime: {0}", MonitoringServiceSendTime);
                sb.AppendFormatSafeLine("Isa95Path: {0}", Isa95Path);
                sb.AppendFormatSafeLine("HostName: {0}", HostName);
                sb.AppendFormatSafeLine("CallbackEndpoint: {0}", CallbackEndpoint);
                sb.AppendFormatSafeLine("ReliableCallbackEndpoint: {0}", ReliableCallbackEndpoint);
            }
            catch
            {
            }
            return sb.ToString();
        }

		#endregion

		/// <summary>
		/// Only MonitoringServiceSendTime is converted, and the call changes a value used by Equals
		/// and GetHashCode.
		/// </summary>
		public void ConvertTimesToUTCBase()
        {
            MonitoringServiceSendTime = DateTimeHelper.ToUtc(MonitoringServiceSendTime);
        }
    }
}
