using Cyretix.As.Oib.Common.Utilities;
using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Types;
using System;
using System.Text;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    /// <summary>
    /// Monitoring OIS processing location state
    /// </summary>
    [Serializable]
    public class ProcessingLocationState : MonitoringBase, IEquatable<ProcessingLocationState>
    {

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ProcessingLocationState()
        {
            // Every constructor leaves a non-null contract so the getters need no null check.
            DataContract = new PlocState();
        }

        /// <summary>
        /// Constructor that takes in the data contract object and visibility to the adapter instance that owns it.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="owningIstance"></param>
        internal ProcessingLocationState(PlocState data, Architecture.Objects.Monitoring owningIstance)
            : base(owningIstance)
        {
            DataContract = data ?? new PlocState();
        }

        internal PlocState DataContract { get; private set; }

        /// <summary>
        /// The conveyor of the processing location
        /// </summary>
        public ConveyorType Conveyor
        {
            // Raw integer cast without validation; unknown codes become undefined ConveyorType
            // values.
            get => (ConveyorType)DataContract.ConveyorInt;
            set => DataContract.ConveyorInt = (int)value;
        }


        public int ProcessingArea
        {
            get => DataContract.ProcessingArea;
            // Narrowed to byte with no check: 256 is stored as 0.
            set => DataContract.ProcessingArea = (byte)value;
        }


        public Cyretix.As.Oib.Monitoring.Proxy.Business.Types.StationStateType State
        {
            get => (Cyretix.As.Oib.Monitoring.Proxy.Business.Types.StationStateType)DataContract.StationStateInt;
            set => DataContract.StationStateInt = (int)value;

        }


        /// <summary>
        /// The sequence number contained in the message data
        /// </summary>
        /// <value>int</value>
        [Obsolete("Please use SequenceIdentifier instead")]
        public int SequenceNumber
        {
            // Reads the same message data older code used; SequenceIdentifier is the 64-bit
            // replacement and the one used by Equals.
            get => DataContract.lIdSequence;
            set => DataContract.lIdSequence = value;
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
        /// Sequence identifier of this state
        /// </summary>
        /// <value>long</value>
        public long SequenceIdentifier
        {
            get => DataContract.SequenceIdentifier;
            set => DataContract.SequenceIdentifier = value;
        }

        /// <summary>
        /// Deserializes an object into a model type
        /// </summary>
        /// <param name="data">Instance of contract to be deserialized</param>
        protected override void OnInitialize(object data)
        {
            // Replaces the contract from deserialized data; a null here makes the properties
            // throw.
            DataContract = (PlocState)data;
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
                _logMessage.Append("[ProcessingLocationState]: ");

                _logMessage.AppendFormatSafe("Conveyor: {0}, ", Conveyor);
                _logMessage.AppendFormatSafe("ProcessingArea: {0}, ", ProcessingArea);
                _logMessage.AppendFormatSafe("State: {0}, ", State);
                _logMessage.AppendFormatSafe("StationTime: {0}, ", StationTime);
                // SequenceIdentifier is left out of the log text even though it takes part in
                // equality.
                _logMessage.AppendFormatSafe(base.ToString());
            }
            catch (Exception)
            {
                // ignored
            }

            return _logMessage.ToString();
        }

        /// <summary>
        /// Overrides Equals to check the instance for equality
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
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

            // Exact type match keeps Equals symmetric with subclasses.
            if (obj.GetType() != typeof(ProcessingLocationState))
            {
                return false;
            }

            return Equals((ProcessingLocationState)obj);
        }

        /// <summary>
        /// Overrides GetHashCode
        /// </summary>
        /// <returns>Hash Code of this instance</returns>
        public override int GetHashCode()
        {
            // Hash comes from StationTime, one of the fields Equals compares.
            return DataContract?.StationTime.GetHashCode() ?? 0;
        }

        /// <summary>
        /// Implements == operator, compares two ProcessingLocationState for equality
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static bool operator ==(ProcessingLocationState left, ProcessingLocationState right)
        {
            return Equals(left, right);
        }

        /// <summary>
        /// Implements != operator, compares two ProcessingLocationState for inequality
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static bool operator !=(ProcessingLocationState left, ProcessingLocationState right)
        {
            return !Equals(left, right);
        }


        /// <summary>
        /// Implements IEquatable for ProcessingLocationState
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(ProcessingLocationState other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Compares the enum-cast values, equivalent to comparing the raw integers.
            if (!Conveyor.Equals(other.Conveyor))
            {
                return false;
            }

            if (!ProcessingArea.Equals(other.ProcessingArea))
            {
                return false;
            }

            if (!State.Equals(other.State))
            {
                return false;
            }

            // Two states with identical fields but different sequence identifiers are treated as
            // distinct events.
            if (!SequenceIdentifier.Equals(other.SequenceIdentifier))
            {
                return false;
            }

            if (!StationTime.Equals(other.StationTime))
            {
                return false;
            }

            return true;
        }

    }
}
