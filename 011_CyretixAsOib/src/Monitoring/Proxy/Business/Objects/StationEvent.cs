/*
 * Wraps a station event data contract in a serializable business object whose properties read and
 * write straight through to that contract, turning stored integers into enum types. The contract
 * is set by a constructor, with an empty one standing in for null, or replaced later through
 * OnInitialize. ToString lists every property for logging. Equality compares all seven properties
 * in turn, and the hash uses StationTime alone, so events that compare equal always hash alike.
 */
using System;
using System.Linq;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Types;
using C = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    /// <summary>
    /// Business object wrapping data contract class: StationEvent
    /// </summary>
    [Serializable]
    public class StationEvent : MonitoringBase, IEquatable<StationEvent>
    {
        #region constructor

        /// <summary>
        /// Creates the StationEvent class that wraps the data contract: StationEvent
        /// </summary>
        public StationEvent()
        {
            // The parameterless constructor supplies a blank contract so every property getter
            // works before any data arrives.
            DataContract = new C.StationEvent();
        }
        #endregion constructor

        #region internal constructor

        /// <summary>
        /// A null contract is replaced with an empty one, so property access never dereferences
        /// null; owningIstance is passed on to the base class.
        /// </summary>
        internal StationEvent(C.StationEvent data, Architecture.Objects.Monitoring owningIstance) : base(owningIstance)
        {
            //create empty data contract if nothing was provided
            DataContract = data ?? new C.StationEvent();
        }

        #endregion internal constructor

        #region internal properties

        internal C.StationEvent DataContract { get; private set; }

        #endregion internal properties

        #region public properties

        public int BoardNumber
        {
            get { return DataContract.BoardNumber; }
            set { DataContract.BoardNumber = value; }
        }

        public DateTime StationTime
        {
            get { return DataContract.StationTime; }
            set { DataContract.StationTime = value; }
        }

        public ConveyorType Conveyor
        {
            // The stored integer is cast without a range check, so a value with no matching
            // member, say 7, comes back as (ConveyorType)7.
            get { return (ConveyorType) DataContract.ConveyorInt; }
            set { DataContract.ConveyorInt = (int) value; }
        }

        public StationEventType StationEventType
        {
            get { return (StationEventType) DataContract.StationEventTypeInt; }
            set { DataContract.StationEventTypeInt = (int) value; }
        }

        public Byte ProcessingArea
        {
            get { return DataContract.ProcessingArea; }
            set { DataContract.ProcessingArea = value; }
        }

        public ProcessingModeType ProcessingMode
        {
            get { return (ProcessingModeType) DataContract.ProcessingModeInt; }
            set { DataContract.ProcessingModeInt = (int) value; }
        }

        public SubConveyorType SubConveyor
        {
            get { return (SubConveyorType) DataContract.SubConveyorInt; }
            set { DataContract.SubConveyorInt = (int) value; }
        }
        #endregion public properties

        #region protected methods
        protected override void OnInitialize(object data)
        {
            // Replaces the wrapped contract with the given object; anything that is not a station
            // event contract makes the cast throw.
            DataContract = (C.StationEvent)data;
        }
        #endregion protected methods
        #region overrides

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Any exception while formatting is swallowed, so the method returns whatever text was
            // built up to that point.
            try
            {
                sb.Append("[StationEvent]: ");
                sb.AppendFormatSafe("StationTime: {0}, ", StationTime);
                sb.AppendFormatSafe("BoardNumber: {0}, ", BoardNumber);
                sb.AppendFormatSafe("Conveyor: {0}, ", Conveyor);
                sb.AppendFormatSafe("StationEventType: {0}, ", StationEventType);
                sb.AppendFormatSafe("ProcessingArea: {0}, ", ProcessingArea);
                sb.AppendFormatSafe("ProcessingMode: {0}, ", ProcessingMode);
                sb.AppendFormatSafe("SubConveyor: {0}, ", SubConveyor);
                // The base class text comes last, after all station event fields.
                sb.AppendFormatSafe(base.ToString());
            }
            catch (Exception) { }
            return sb.ToString();
        }

        #region Equals

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact type check means an instance of a derived class is never equal to a
            // StationEvent, even with identical field values.
            if (obj.GetType() != typeof(StationEvent)) return false;
            return Equals((StationEvent)obj);
        }

        public override int GetHashCode()
        {
            // Hashing on StationTime alone agrees with Equals, because events that compare equal
            // share the same StationTime; events at the same time on different boards simply share
            // a hash.
            return DataContract?.StationTime.GetHashCode() ?? 0;
        }
        public static bool operator ==(StationEvent left, StationEvent right)
        {
            // The static object.Equals returns true for the same reference or two nulls, false
            // when only one side is null, and otherwise calls the Equals(object) override.
            return Equals(left, right);
        }

        public static bool operator !=(StationEvent left, StationEvent right)
        {
            return !Equals(left, right);
        }

        public bool Equals(StationEvent other)
        {
            // This test goes through the overloaded operator, which ends in object.Equals(other,
            // null) and is true only when other is null, so it does not recurse.
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            // Fields are compared one at a time in a fixed order, and the first mismatch ends the
            // check.
            if (!StationTime.Equals(other.StationTime)) return false;
            if (!BoardNumber.Equals(other.BoardNumber)) return false;
            if (!Conveyor.Equals(other.Conveyor)) return false;
            if (!StationEventType.Equals(other.StationEventType)) return false;
            if (!ProcessingArea.Equals(other.ProcessingArea)) return false;
            if (!ProcessingMode.Equals(other.ProcessingMode)) return false;
            if (!SubConveyor.Equals(other.SubConveyor)) return false;
            return true;
        }

        #endregion Equals

        #endregion overrides
    }
}
