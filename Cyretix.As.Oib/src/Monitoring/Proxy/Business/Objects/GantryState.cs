using System;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Contracts.Data.Ois;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Types;
using SiplaceContracts = Siemens.Valvirio.Oib.Monitoring.Contracts;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    /// <summary>
    /// Monitoring OIS GantryState
    /// </summary>
    [Serializable]
    public class GantryState: MonitoringBase, IEquatable<GantryState>
    {

        /// <summary>
        /// Default Constructor
        /// </summary>
        public GantryState()
        {
            // Every constructor leaves a non-null contract, which the property getters rely on.
            DataContract = new SiplaceContracts.Data.Ois.GantryState();
        }

        internal GantryState(SiplaceContracts.Data.Ois.GantryState data, Architecture.Objects.Monitoring owningIstance)
            :base(owningIstance)
        {
            DataContract = data ?? new SiplaceContracts.Data.Ois.GantryState();
        }

        /// <summary>
        /// Replaced wholesale by OnInitialize; all properties read and write through it.
        /// </summary>
        internal SiplaceContracts.Data.Ois.GantryState DataContract { get; private set; }

        /// <summary>
        /// The current state of the gantry
        /// </summary>
        public GantryEventType State
        {
            // Casts the raw integer without range checking, so an unknown value appears as an
            // undefined GantryEventType member.
            get => (GantryEventType)DataContract.GantryStateInt;
            set => DataContract.GantryStateInt = (int)value;
        }

        public int GantryNumber
        {
            get => DataContract.GantryNumber;
            // Narrowed to byte without a check: 300 is stored as 44, since the cast keeps only the
            // low 8 bits.
            set => DataContract.GantryNumber = (byte)value;
        }

        public int ProcessingArea
        {
            get => DataContract.ProcessingArea;
            set => DataContract.ProcessingArea = (byte)value;
        }

        public int ErrorReason
        {
            get => DataContract.ErrorReason;
            // Narrowed to short: 70000 is stored as 4464 because only the low 16 bits survive.
            set => DataContract.ErrorReason = (short)value;
        }

        public int BoardNumber
        {
            get => DataContract.BoardNumber;
            set => DataContract.BoardNumber = value;
        }

        /// <summary>
        /// The date and time when this state was captured.
        /// </summary>
        public DateTime StationTime
        {
            get => DataContract.StationTime;
            set => DataContract.StationTime = value;
        }

        /// <summary>
        /// Deserializes an object into a model type
        /// </summary>
        /// <param name="data">Instance of contract to be deserialized</param>
        protected override void OnInitialize(object data)
        {
            DataContract = (SiplaceContracts.Data.Ois.GantryState)data;
        }

        /// <summary>
        /// A logger friendly version of this object
        /// </summary>
        /// <returns>A string representing this instance serialized</returns>
        public override string ToString()
        {
            StringBuilder _logMessage = new StringBuilder();

            try
            {
                _logMessage.Append("[GantryState]: ");

                _logMessage.AppendFormatSafe("State: {0}, ", State);
                _logMessage.AppendFormatSafe("GantryNumber: {0}, ", GantryNumber);
                _logMessage.AppendFormatSafe("ProcessingArea: {0}, ", ProcessingArea);
                _logMessage.AppendFormatSafe("ErrorReason: {0}, ", ErrorReason);
                _logMessage.AppendFormatSafe("BoardNumber: {0}, ", BoardNumber);
                _logMessage.AppendFormatSafe("StationTime: {0}, ", StationTime);
                _logMessage.AppendFormatSafe(base.ToString());
            }
            catch
            {
                // ignored
            }

            return _logMessage.ToString();
        }

        /// <summary>
        /// Overrides GetHashCode
        /// </summary>
        /// <returns>Hash Code of this instance</returns>
        public override int GetHashCode()
        {
            // Hash is taken from StationTime, one of the fields Equals compares, so equal
            // wrappers share a hash.
            return DataContract?.StationTime.GetHashCode() ?? 0;
        }

        /// <summary>
        /// Implements == operator, compares two GantryState for equality
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static bool operator ==(GantryState left, GantryState right)
        {
            return Equals(left, right);
        }

        /// <summary>
        /// Implements != operator, compares two GantryState for inequality
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static bool operator !=(GantryState left, GantryState right)
        {
            return !Equals(left, right);
        }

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

            // Exact type check keeps Equals symmetric with derived types.
            if (obj.GetType() != typeof(GantryState))
            {
                return false;
            }

            return Equals((GantryState)obj);
        }

        /// <summary>
        /// Implements IEquatable for GantryState
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(GantryState other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // A wrapper whose contract is null never equals another instance, except itself by
            // reference.
            if (other.DataContract == null)
            {
                return false;
            }

            // Two wrappers over the same contract are equal without comparing fields.
            if (ReferenceEquals(DataContract, other.DataContract))
            {
                return true;
            }

            if (!DataContract.BoardNumber.Equals(other.DataContract.BoardNumber))
            {
                return false;
            }

            if (!DataContract.ErrorReason.Equals(other.DataContract.ErrorReason))
            {
                return false;
            }

            if (!DataContract.GantryNumber.Equals(other.DataContract.GantryNumber))
            {
                return false;
            }

            if (!DataContract.ProcessingArea.Equals(other.DataContract.ProcessingArea))
            {
                return false;
            }

            if (!DataContract.StationTime.Equals(other.DataContract.StationTime))
            {
                return false;
            }

            // The state is compared as the raw integer, so values outside GantryEventType still
            // compare correctly.
            if (!DataContract.GantryStateInt.Equals(other.DataContract.GantryStateInt))
            {
                return false;
            }

            return true;
        }
    }
}
