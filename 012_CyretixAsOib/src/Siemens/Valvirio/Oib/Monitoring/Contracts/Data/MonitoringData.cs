/*
 * Serializable data-contract container for the fields shared by monitoring events: station and
 * line paths, sequence number, send time, host and callback endpoints. The KnownType attributes
 * declare the listed types to the data-contract serializer so they may appear in graphs serialized
 * through this contract. Equality, hash code and ToString each cover all ten fields, so two
 * instances compare equal exactly when every field matches. Obsolete-member warnings are
 * suppressed for the whole class.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Contracts.Data.Ois;
using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring;

namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data
 {
    /// <summary>
    /// Container for all the monitoring event data.
    /// </summary>
    [Serializable]
    [DataContract ( Name = "MonitoringData" , Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data" )]
    [KnownType ( typeof ( Line ) )]
    [KnownType ( typeof ( BoardStationComposite ) )]
    [KnownType ( typeof ( RecipeChangeComposite ) )]
    [KnownType ( typeof ( EventComposite ) )]
    [KnownType ( typeof ( BoardLineCollection ) )]
    [KnownType ( typeof ( LineCollection ) )]
    [KnownType ( typeof ( PassmodeCollection ) )]
    [KnownType ( typeof ( PickupComposite ) )]
    [KnownType ( typeof ( RecipeCollection ) )]
    [KnownType ( typeof ( SetupCollection ) )]
    [KnownType ( typeof ( DownloadRecipe ) )]
    [KnownType ( typeof ( SpliceEventData ) )]
    [KnownType ( typeof ( HeartBeatEventData ) )]
    [KnownType ( typeof ( Cyretix.As.Oib.Monitoring.Contracts.Data.Monitoring.PickupErrorEventData ) )]
#pragma warning disable 618
    public class MonitoringData : IEquatable<MonitoringData>
      {
        /// <summary>
        /// Callback endpoint for the current instance
        /// </summary>
        [DataMember ( Order = 0 )]
        public string CallbackEndpoint;

        /// <summary>
        /// Within one Order value the data-contract serializer writes members alphabetically.
        /// ReliableCallbackEndpoint is the only Order 1 member, so it comes after all the others.
        /// </summary>
        [DataMember ( Order = 0 )]
        public CompletionStatusType CompletionStatusType;

        [DataMember ( Order = 0 )]
        public string HostName;

        [DataMember ( Order = 0 )]
        public string Isa95Path;

        [DataMember ( Order = 0 )]
        public string LineFullPath;

        /// <summary>
        /// Contains timestamp of monitoring service machine just before message is sent.
        /// </summary>
        [DataMember ( Order = 0 )]
        public DateTime MonitoringServiceSendTime;

        /// <summary>
        /// Callback endpoint used for reliable communication.
        /// </summary>
        [DataMember ( Order = 1 )]
        public string ReliableCallbackEndpoint;

        [DataMember ( Order = 0 )]
        public int SequenceNumber;

        [DataMember ( Order = 0 )]
        public string StationFullPath;

        [DataMember ( Order = 0 )]
        public int StationId;

        #region Equatable code

        /// <summary>
        /// Compares the fields one at a time and returns false at the first mismatch; a null
        /// argument is never equal. Any MonitoringData is accepted, including a subclass instance.
        /// </summary>
        public bool Equals ( MonitoringData other )
      {
        if ( other == null )
          {
          return false;
          }

        // With two arguments this binds to the static object.Equals. That method treats two nulls
        // as equal and returns false when only one side is null. Otherwise it boxes value types
        // and calls their Equals.
        if ( !Equals ( CompletionStatusType, other.CompletionStatusType ) )
          {
          return false;
          }

        if ( !Equals ( StationId, other.StationId ) )
          {
          return false;
          }

        if ( !Equals ( StationFullPath, other.StationFullPath ) )
          {
          return false;
          }

        if ( !Equals ( LineFullPath, other.LineFullPath ) )
          {
          return false;
          }

        if ( !Equals ( SequenceNumber, other.SequenceNumber ) )
          {
          return false;
          }

        // DateTime equality compares ticks only and ignores Kind, so a UTC value and a local value
        // with the same ticks match.
        if ( !Equals ( MonitoringServiceSendTime, other.MonitoringServiceSendTime ) )
          {
          return false;
          }

        if ( !Equals ( Isa95Path, other.Isa95Path ) )
          {
          return false;
          }

        if ( !Equals ( HostName, other.HostName ) )
          {
          return false;
          }

        if ( !Equals ( CallbackEndpoint, other.CallbackEndpoint ) )
          {
          return false;
          }

        if ( !Equals ( ReliableCallbackEndpoint, other.ReliableCallbackEndpoint ) )
          {
          return false;
          }

        return true;
        }

      public override bool Equals ( object obj )
      {
        if ( obj == null )
          {
          return false;
          }

        if ( ReferenceEquals ( this , obj ) )
          {
          return true;
          }

        // Because of the exact type check, a derived instance never equals through this overload,
        // even if all its fields match.
        if ( obj.GetType() != typeof ( MonitoringData ) )
          {
          return false;
          }

        return Equals ( ( MonitoringData ) obj );
        }

      public override int GetHashCode()
      {
        // Folds the same ten fields Equals uses: the running value is multiplied by 397 and XORed
        // with the next field's hash, and null strings contribute 0. Since * binds tighter than ^,
        // an enum hash of 1 and a StationId of 5 give 1*397 = 397, then 397 ^ 5 = 392. Overflow
        // wraps in an unchecked context.
        return ( ( ( ( ( ( ( ( CompletionStatusType.GetHashCode() * 397 ^ StationId.GetHashCode() ) * 397
               ^ ( StationFullPath != null ? StationFullPath.GetHashCode() : 0 ) ) * 397
               ^ ( LineFullPath != null ? LineFullPath.GetHashCode() : 0 ) ) * 397 ^ SequenceNumber.GetHashCode() ) * 397
               ^ MonitoringServiceSendTime.GetHashCode() ) * 397 ^ ( Isa95Path != null ? Isa95Path.GetHashCode() : 0 ) ) * 397
               ^ ( HostName != null ? HostName.GetHashCode() : 0 ) ) * 397 ^ ( CallbackEndpoint != null ? CallbackEndpoint.GetHashCode() : 0 ) ) * 397
               ^ ( ReliableCallbackEndpoint != null ? ReliableCallbackEndpoint.GetHashCode() : 0 );
        }

      #endregion

      /// <returns>A <see cref = "assembly:System.String" /> that represents the current <see cref = "MonitoringData" />.</returns>
      public override string ToString()
      {
        var myStringBuilder = new StringBuilder();

        // Because of the empty catch, an exception stops any further lines, but the text built so
        // far is still returned.
        try
          {
          myStringBuilder.AppendFormatSafeLine ( "[MonitoringData]:" );
          myStringBuilder.AppendFormatSafeLine ( "CompletionStatusType: {0}" , CompletionStatusType );
          myStringBuilder.AppendFormatSafeLine ( "StationId: {0}" , StationId );
          myStringBuilder.AppendFormatSafeLine ( "StationFullPath: {0}" , StationFullPath );
          myStringBuilder.AppendFormatSafeLine ( "LineFullPath: {0}" , LineFullPath );
          myStringBuilder.AppendFormatSafeLine ( "SequenceNumber: {0}" , SequenceNumber );
          myStringBuilder.AppendFormatSafeLine ( "MonitoringServiceSendTime: {0}" , MonitoringServiceSendTime );
          myStringBuilder.AppendFormatSafeLine ( "Isa95Path: {0}" , Isa95Path );
          myStringBuilder.AppendFormatSafeLine ( "HostName: {0}" , HostName );
          myStringBuilder.AppendFormatSafeLine ( "CallbackEndpoint: {0}" , CallbackEndpoint );
          myStringBuilder.AppendFormatSafeLine ( "ReliableCallbackEndpoint: {0}" , ReliableCallbackEndpoint );
          }
        catch
          {
          }

        return myStringBuilder.ToString();
        }

      /// <summary>
      /// Converts all times into UTC base time.
      /// </summary>
      public void ConvertTimesToUTCBase()
      {
        // The send time is the only DateTime field, so it is the only one converted; the result of
        // ToUtc replaces the stored value.
        MonitoringServiceSendTime = MonitoringServiceSendTime.ToUtc();
        }

      /// <summary>
      /// Ensures all new properties of real-time monitoring contracts are filled.
      /// </summary>
      public virtual void FillNewPropertiesForOldMonService()
      {
        }
      }
#pragma warning restore 618
    }
