/*
 * Wraps an event composite data contract whose station event fields sit on an optional BaseEvent,
 * next to lists of state transitions, processing location states and gantry states. The scalar
 * properties read through BaseEvent, giving defaults when it is absent and dropping writes in that
 * case. The three lists are converted from the contract on first access through the ToList
 * extension and then cached. The same contract is also given to the StationBase base class, either
 * through the base constructor or as BaseData, so both layers work on one object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Helper;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Types;
using C = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    /// <summary>
    /// Business object wrapping data contract class: EventComposite
    /// </summary>
    [Serializable]
    public class StationEventComposite : StationBase
    {
        #region constructor

        /// <summary>
        /// Creates the EventComposite class that wraps the data contract: EventComposite
        /// </summary>
        public StationEventComposite()
        {
            // BaseData must point at the same contract as DataContract so the base class and this
            // class read the same data.
            DataContract = new C.EventComposite();
            BaseData = DataContract;
        }
        #endregion constructor

        #region internal constructor

        internal StationEventComposite(C.EventComposite data, int messageOID)
            : base(data, messageOID)
        {
            DataContract = data;
            // The base constructor already received data; only when it is null does this class
            // create an empty contract and then hand it to the base class through BaseData,
            // keeping both references on one object.
            if (DataContract == null)
            {
                DataContract = new C.EventComposite();
                BaseData = DataContract;
            }
        }

        #endregion internal constructor

        #region internal properties

        internal C.EventComposite DataContract { get; private set; }

        private List<StateTransition> _stateTransitions;

        public List<StateTransition> StateTransitions
        {
            get
            {
                if (_stateTransitions == null)
                {
                    // Built once from the contract on first read and then returned as the same
                    // list; a null contract list yields an empty list rather than null.
                    _stateTransitions = DataContract.StateTransitions.ToList<StateTransition, Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.StateTransition>(MonitoringInstance);
                }
                return _stateTransitions;
            }
            private set { _stateTransitions = value; }
        }

        private List<ProcessingLocationState> _processingLocationStates;

        public List<ProcessingLocationState> ProcessingLocationStates
        {
            get
            {
                if (_processingLocationStates == null)
                {
                    // Same lazy pattern as StateTransitions, mapping the contract's PlocStates
                    // items to ProcessingLocationState wrappers.
                    _processingLocationStates = DataContract.PlocStates.ToList<ProcessingLocationState, Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.PlocState>(MonitoringInstance);
                }
                return _processingLocationStates;
            }
            private set { _processingLocationStates = value; }
        }

        private List<GantryState> _gantryStates;

        public List<GantryState> GantryStates
        {
            get
            {
                if (_gantryStates == null)
                {
                    // Same lazy pattern again, for gantry states.
                    _gantryStates = DataContract.GantryStates.ToList<GantryState, Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.GantryState>(MonitoringInstance);
                }
                return _gantryStates;
            }
            private set { _gantryStates = value; }
        }

        #endregion internal properties

        #region public properties

        public int BoardNumber
        {
            // Without a BaseEvent the getter reports 0 and the setter ignores the value, so a
            // write followed by a read can still give 0.
            get { return DataContract.BaseEvent?.BoardNumber ?? 0; }
            set { if (DataContract.BaseEvent != null) DataContract.BaseEvent.BoardNumber = value; }
        }

        public DateTime StationTime
        {
            // A missing BaseEvent reads as DateTime.MinValue, matching the zero defaults of the
            // other properties.
            get { return DataContract.BaseEvent?.StationTime ?? DateTime.MinValue; }
            set { if (DataContract.BaseEvent != null) DataContract.BaseEvent.StationTime = value; }
        }

        public ConveyorType Conveyor
        {
            // When BaseEvent is missing the coalesced integer is 0, which is cast to ConveyorType
            // like any stored value.
            get { return (ConveyorType)(DataContract.BaseEvent?.ConveyorInt ?? 0); }
            set { if (DataContract.BaseEvent != null) DataContract.BaseEvent.ConveyorInt = (int)value; }
        }

        public StationEventType StationEventType
        {
            get { return (StationEventType)(DataContract.BaseEvent?.StationEventTypeInt ?? 0); }
            set { if (DataContract.BaseEvent != null) DataContract.BaseEvent.StationEventTypeInt = (int)value; }
        }

        public Byte ProcessingArea
        {
            get { return DataContract.BaseEvent?.ProcessingArea ?? 0; }
            set { if (DataContract.BaseEvent != null) DataContract.BaseEvent.ProcessingArea = value; }
        }

        public ProcessingModeType ProcessingMode
        {
            get { return (ProcessingModeType)(DataContract.BaseEvent?.ProcessingModeInt ?? 0); }
            set { if (DataContract.BaseEvent != null) DataContract.BaseEvent.ProcessingModeInt = (int)value; }
        }

        public SubConveyorType SubConveyor
        {
            get { return (SubConveyorType)(DataContract.BaseEvent?.SubConveyorInt ?? 0); }
            set { if (DataContract.BaseEvent != null) DataContract.BaseEvent.SubConveyorInt = (int)value; }
        }

        #endregion public properties

        #region protected methods
        protected override void OnInitialize(object data)
        {
            // Swaps in the new contract and passes it to the base class through InitializeBase so
            // both layers keep pointing at the same object.
            DataContract = (C.EventComposite)data;
            InitializeBase(DataContract);
        }
        #endregion protected methods
        #region overrides
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // A formatting exception is swallowed and the partial text is returned.
            try
            {
                sb.Append("\n[EventComposite]:");
                // Station fields and state transitions are written only when BaseEvent exists;
                // otherwise just the header and the base text appear.
                if (DataContract.BaseEvent != null)
                {
                    sb.AppendFormatSafe("StationTime: {0}, ", StationTime);
                    sb.AppendFormatSafe("BoardNumber: {0}, ", BoardNumber);
                    sb.AppendFormatSafe("Conveyor: {0}, ", Conveyor);
                    sb.AppendFormatSafe("StationEventType: {0}, ", StationEventType);
                    sb.AppendFormatSafe("ProcessingArea: {0}, ", ProcessingArea);
                    sb.AppendFormatSafe("ProcessingMode: {0}, ", ProcessingMode);
                    sb.AppendFormatSafe("SubConveyor: {0}, ", SubConveyor);
                    // Reading StateTransitions here triggers its lazy conversion if that has not
                    // happened yet.
                    sb.AppendFormatSafe("StateTransitions: {0}, ", StateTransitions.Log());
                }
                sb.Append(base.ToString());
            }
            catch (Exception) { }
            return sb.ToString();
        }
        #endregion overrides
    }
}
