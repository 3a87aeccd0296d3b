namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
    using Cyretix.As.Oib.Monitoring.Proxy.Business.Types;
    using System;
    using System.Collections.Generic;
    using System.Text;
    using ContractsMonitoring = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring;
    using Contracts = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois;

    /// <summary>
    /// Represents a collection of <see cref="StationEvent"/>, <see cref="StateTransition"/>, <see cref="ProcessingLocationState"/> and <see cref="GantryState"/>.
    /// </summary>
    [Serializable]
    public class StationEventComposite : StationBase
    {
        #region Fields
        /// <summary>
        /// <see cref="GantryState"/> related to the assembly's monitoring publication
        /// </summary>
        private List<GantryState> _gantryStates;

        /// <summary>
        /// <see cref="ProcessingLocationState"/> related to the assembly's monitoring publication
        /// </summary>
        private List<ProcessingLocationState> _processingLocationStates;

        /// <summary>
        /// <see cref="StateTransition"/> objects related to the assembly's monitoring publication.
        /// </summary>
        private List<StateTransition> _stateTransitions;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="StationEventComposite"/> class.
        /// </summary>
        public StationEventComposite()
        {
            // BaseData must point at the same contract as DataContract so the base class and this
            // class read one object.
            this.DataContract = new ContractsMonitoring.EventComposite();
            this.BaseData = this.DataContract;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StationEventComposite"/> class.
        /// </summary>
        /// <param name="data">The data contract of <see cref="StationEventComposite"/> event</param>
        /// <param name="messageOID">The messageOID.</param>
        internal StationEventComposite(ContractsMonitoring.EventComposite data, Int32 messageOID)
            : base(data, messageOID)
        {
            // The base constructor receives the raw data, which may be null.
            this.DataContract = data;

            // When no data was passed, an empty composite is created and BaseData is re-pointed at
            // it so both the base class and this class share that contract.
            if (this.DataContract == null)
            {
                this.DataContract = new ContractsMonitoring.EventComposite();
                this.BaseData = this.DataContract;
            }
        }

        #endregion Constructors

        #region Instance Properties

        /// <summary>
        /// Gets the data contract for this class.
        /// </summary>
        /// <value>
        /// The data contract.
        /// </value>
        internal ContractsMonitoring.EventComposite DataContract { get; private set; }

        /// <summary>
        /// Gets the state transitions related to the station.
        /// </summary>
        /// <value>
        /// The state transitions.
        /// </value>
        public List<StateTransition> StateTransitions
        {
            get
            {
                // The lists are built once, on first read, and cached; later changes to the
                // contract lists are not reflected.
                if (_stateTransitions == null)
                {
                    _stateTransitions = Helper.Convert.ToList<StateTransition, Contracts.StateTransition>
                        (DataContract.StateTransitions, MonitoringInstance);
                }

                return _stateTransitions;
            }

            private set
            {
                _stateTransitions = value;
            }
        }

        /// <summary>
        /// Gets the collection of processing location state related to the station.
        /// </summary>
        /// <value>
        /// The processing location states.
        /// </value>
        public List<ProcessingLocationState> ProcessingLocationStates
        {
            get
            {
                if (_processingLocationStates == null)
                {
                    _processingLocationStates = Helper.Convert.ToList<ProcessingLocationState, Contracts.PlocState>
                        (DataContract.PlocStates, MonitoringInstance);
                }

                return _processingLocationStates;
            }

            private set
            {
                _processingLocationStates = value;
            }
        }

        /// <summary>
        /// Gets the gantry states related to the assembly.
        /// </summary>
        /// <value>
        /// The gantry states.
        /// </value>
        public List<GantryState> GantryStates
        {
            get
            {
                if (_gantryStates == null)
                {
                    _gantryStates = Helper.Convert.ToList<GantryState, Contracts.GantryState>
                    (DataContract.GantryStates, MonitoringInstance);
                }

                return _gantryStates;
            }

            private set
            {
                _gantryStates = value;
            }
        }

        /// <summary>Gets or sets the number of the board, which is caused this event modification. Is 0, if the conveyor is empty.</summary>
        public Int32 BoardNumber
        {
            get
            {
                // BaseEvent may be null; reads then return 0, as for an empty conveyor, and writes
                // are silently dropped. The other event properties follow the same rule with their
                // own defaults.
                return DataContract.BaseEvent?.BoardNumber ?? 0;
            }

            set
            {
                if (DataContract.BaseEvent != null)
                {
                    DataContract.BaseEvent.BoardNumber = value;
                }
            }
        }

        /// <summary>Gets or sets the timestamp of the event.</summary>
        public DateTime StationTime
        {
            get
            {
                // Without a BaseEvent the time reads as DateTime.MinValue.
                return DataContract.BaseEvent?.StationTime ?? DateTime.MinValue;
            }

            set
            {
                if (DataContract.BaseEvent != null)
                {
                    DataContract.BaseEvent.StationTime = value;
                }
            }
        }

        /// <summary>Gets or sets the conveyor type.</summary>
        public ConveyorType Conveyor
        {
            get
            {
                if (DataContract.BaseEvent == null)
                {
                    return ConveyorType.Undefined;
                }

                return (ConveyorType)DataContract.BaseEvent.ConveyorInt;
            }
            set
            {
                if (DataContract.BaseEvent != null)
                {
                    DataContract.BaseEvent.ConveyorInt = (Int32)value;
                }
            }
        }

        /// <summary>Gets or sets event type information of what the assembly did.</summary>
        public StationEventType StationEventType
        {
            get
            {
                if (DataContract.BaseEvent == null)
                {
                    // Without a BaseEvent the event type reads as Invalid rather than a cast of 0.
                    return StationEventType.Invalid;
                }

                return (StationEventType)DataContract.BaseEvent.StationEventTypeInt;
            }
            set
            {
                if (DataContract.BaseEvent != null)
                {
                    DataContract.BaseEvent.StationEventTypeInt = (Int32)value;
                }
            }
        }

        /// <summary>Gets or sets the <see cref="ProcessingArea"/> element.</summary>
        public Byte ProcessingArea
        {
            get
            {
                return DataContract.BaseEvent?.ProcessingArea ?? 0;
            }

            set
            {
                if (DataContract.BaseEvent != null)
                {
                    DataContract.BaseEvent.ProcessingArea = value;
                }
            }
        }

        /// <summary>Gets or sets the processing mode type.</summary>
        public ProcessingModeType ProcessingMode
        {
            get
            {
                if (DataContract.BaseEvent == null)
                {
                    return ProcessingModeType.Undefined;
                }

                return (ProcessingModeType)DataContract.BaseEvent.ProcessingModeInt;
            }
            set
            {
                if (DataContract.BaseEvent != null)
                {
                    DataContract.BaseEvent.ProcessingModeInt = (Int32)value;
                }
            }
        }

        /// <summary>Gets or sets the sub <see cref="SubConveyor"/> type.</summary>
        public SubConveyorType SubConveyor
        {
            get
            {
                if (DataContract.BaseEvent == null)
                {
                    return SubConveyorType.Undefined;
                }

                return (SubConveyorType)DataContract.BaseEvent.SubConveyorInt;
            }
            set
            {
                if (DataContract.BaseEvent != null)
                {
                    DataContract.BaseEvent.SubConveyorInt = (Int32)value;
                }
            }
        }

        #endregion Instance Properties

        #region Instance Methods

        /// <summary>
        /// <para>This method is called when this instance of the <see cref="StationEventComposite"/> should be initialized.</para>
        /// <para>It's important for the base class, because that class may need to create a new contracts. In that case it can call this method to initialize.</para>
        /// </summary>
        /// <param name="data">The <see cref="StationEventComposite"/>.</param>
        protected override void OnInitialize(Object data)
        {
            // The contract is set first, so InitializeBase receives the new contract.
            DataContract = (ContractsMonitoring.EventComposite)data;

            InitializeBase(DataContract);
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String"/> that represents this instance.</returns>
        public override String ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();

            // Formatting errors are swallowed so logging never throws; partial text is returned.
            try
            {
                stringBuilder.Append("\n[EventComposite]:");

                // Event fields and the three lists are logged only when a BaseEvent exists;
                // reading the lists here builds and caches them.
                if (DataContract.BaseEvent != null)
                {
                    stringBuilder.AppendFormatSafe("StationTime: {0}, ", StationTime);
                    stringBuilder.AppendFormatSafe("BoardNumber: {0}, ", BoardNumber);
                    stringBuilder.AppendFormatSafe("Conveyor: {0}, ", Conveyor);
                    stringBuilder.AppendFormatSafe("StationEventType: {0}, ", StationEventType);
                    stringBuilder.AppendFormatSafe("ProcessingArea: {0}, ", ProcessingArea);
                    stringBuilder.AppendFormatSafe("ProcessingMode: {0}, ", ProcessingMode);
                    stringBuilder.AppendFormatSafe("SubConveyor: {0}, ", SubConveyor);
                    stringBuilder.AppendFormatSafe("StateTransitions: {0}, ", StateTransitions.Log());
                    stringBuilder.AppendFormatSafe("GantryStates: {0}, ", GantryStates.Log());
                    stringBuilder.AppendFormatSafe("ProcessingLocationStates: {0}, ", ProcessingLocationStates.Log());
                }

                stringBuilder.Append(base.ToString());
            }
            catch (Exception)
            {
            }

            return stringBuilder.ToString();
        }

        #endregion Instance Methods
    }
}
