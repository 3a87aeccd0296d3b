/*
 * Exposes a processing location, made up of conveyor, sub-conveyor and processing area, over a
 * data contract that holds the values; both enum properties are stored in the contract as integers
 * and cast on each access. Equality compares all three values and hashing uses the processing area
 * alone.
 */
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using System;
using System.Text;
using Data = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring;
using Types = Cyretix.As.Oib.Monitoring.Proxy.Business.Types;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    [Serializable]
    public class ProcessingLocationAddress : MonitoringBase, IEquatable<ProcessingLocationAddress>
    {
        public ProcessingLocationAddress()
        {
            DataContract = new Data.ProcessingLocationAddress();
        }

        /// <summary>
        /// Unlike the other constructor, this one passes no owning instance to the base class; as
        /// there, a null contract becomes an empty one and a given contract is stored by reference.
        /// </summary>
        internal ProcessingLocationAddress(Data.ProcessingLocationAddress data)
        {
            DataContract = data ?? new Data.ProcessingLocationAddress();
        }

        internal ProcessingLocationAddress(Data.ProcessingLocationAddress data, Monitoring owningInstance)
            : base(owningInstance)
        {
            DataContract = data ?? new Data.ProcessingLocationAddress();
        }

        internal Data.ProcessingLocationAddress DataContract { get; private set; }

        public Types.ConveyorType Conveyor
        {
            // No range check on the cast: an integer with no named member yields an unnamed
            // ConveyorType value.
            get { return (Types.ConveyorType)DataContract.ConveyorInt; }
            set { DataContract.ConveyorInt = (int)value; }
        }

        public Types.SubConveyorType SubConveyor
        {
            get { return (Types.SubConveyorType)DataContract.SubConveyorInt; }
            set { DataContract.SubConveyorInt = (int)value; }
        }

        public int ProcessingArea
        {
            get { return DataContract.ProcessingArea; }
            set { DataContract.ProcessingArea = value; }
        }

        protected override void OnInitialize(object data)
        {
            // Replaces the contract; this class caches nothing derived from it, so nothing else
            // needs resetting.
            DataContract = (Data.ProcessingLocationAddress)data;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // Exceptions while formatting are swallowed so building the log text does not throw
            // out of this method; the text built so far is returned.
            try
            {
                sb.Append("[ProcessingLocationAddress]: ");

                sb.AppendFormatSafe("Conveyor: {0}, ", Conveyor);
                sb.AppendFormatSafe("SubConveyor: {0}, ", SubConveyor);
                sb.AppendFormatSafe("ProcessingArea: {0}, ", ProcessingArea);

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

            // Requires the exact type, so derived instances never compare equal to this class.
            if (obj.GetType() != typeof(ProcessingLocationAddress))
                return false;

            return Equals((ProcessingLocationAddress)obj);
        }

        public override int GetHashCode()
        {
            // ProcessingArea is one of the compared values, so equal addresses share a hash;
            // addresses differing only by conveyor collide, which is permitted. A missing contract
            // hashes to 0.
            return (DataContract?.ProcessingArea.GetHashCode() ?? 0);
        }

        public static bool operator ==(ProcessingLocationAddress left, ProcessingLocationAddress right)
        {
            // The static object.Equals handles null on either side before calling the instance
            // Equals.
            return Equals(left, right);
        }

        public static bool operator !=(ProcessingLocationAddress left, ProcessingLocationAddress right)
        {
            return !Equals(left, right);
        }

        public bool Equals(ProcessingLocationAddress other)
        {
            if (ReferenceEquals(other, null))
                return false;

            if (ReferenceEquals(this, other))
                return true;

            // Example: with equal conveyor and sub-conveyor, areas 1 and 2 give false at the third
            // check.
            if (!Conveyor.Equals(other.Conveyor)) return false;
            if (!SubConveyor.Equals(other.SubConveyor)) return false;
            if (!ProcessingArea.Equals(other.ProcessingArea)) return false;

            return true;
        }
    }
}
