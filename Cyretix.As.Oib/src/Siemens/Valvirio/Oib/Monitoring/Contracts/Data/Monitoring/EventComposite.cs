namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring {
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Text;

    using Cyretix.As.Oib.Common.Utilities;

    using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois;
    using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis;

    /// <summary>
    /// EventComposite:
    /// This class gathers transistions describedby events that occurred at the machine.
    /// <para />
    /// EventComposite consists of:
    /// BaseEvent: The localized message of the occurred event.
    /// StateTransitions: A list of StateTransition data.
    /// GantryStates: A list of gantry states.
    /// PlocStates: A list of PLOC states.
    /// </summary>
    [DataContract(Namespace = Cyretix.As.Oib.Monitoring.Contracts.Constants.NamespaceUriData, Name = "EventComposite")]
    [Serializable]
    public class EventComposite : MonitoringData {
        #region Members

        /// <summary>
        /// Gets a null check before use in ConvertTimesToUTC and FillNewPropertiesForOldMonService,
        /// since the constructor leaves it unset.
        /// </summary>
        [DataMember(Order = 0)]
        public StationEvent BaseEvent;

        /// <summary>
        /// List of all logged state transitions at the station
        /// </summary>
        [DataMember(Order = 0)]
        public List<StateTransition> StateTransitions;

        /// <summary>
        /// Order 1 members that older senders may omit; after deserialization they can then be null
        /// despite the constructor, hence the null checks below.
        /// </summary>
        [DataMember(Order = 1)]
        public List<GantryState> GantryStates;
        [DataMember(Order = 1)]
        public List<PlocState> PlocStates;

        #endregion Members

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="EventComposite"/> class.
        /// </summary>
        public EventComposite() {
            // The lists start empty only for instances built in code; deserialization bypasses
            // this constructor.
            this.StateTransitions = new List<StateTransition>();
            this.PlocStates = new List<PlocState>();
            this.GantryStates = new List<GantryState>();
        }

        #endregion Constructors

        #region Methods

        /// <summary>Returns a <see cref="string"/> that represents this instance.</summary>
        /// <returns>A <see cref="string"/> that represents this instance.</returns>
        public override string ToString() {
            StringBuilder builder = new StringBuilder();
            try {
                builder.AppendFormatSafeLine("[EventComposite]:");
                builder.AppendFormatSafeLine("BaseEvent: {0}", this.BaseEvent);
                // Log on a null list, for example from an older sender, may throw, in which case
                // the catch truncates the text at this line.
                builder.AppendFormatSafeLine("StateTransitions: {0}", this.StateTransitions.Log());
                builder.AppendFormatSafeLine("GantryStates: {0}", this.GantryStates.Log());
                builder.AppendFormatSafeLine("PlocStates: {0}", this.PlocStates.Log());
                builder.AppendFormatSafeLine(base.ToString());
            }
            catch { }
            return builder.ToString();
        }

        /// <summary>
        /// StateTransitions are not converted: StateTransition holds no times.
        /// </summary>
        public void ConvertTimesToUTC()
        {
            ConvertTimesToUTCBase();
            if (this.GantryStates != null)
            {
                foreach (GantryState g in this.GantryStates)
                {
                    g.ConvertTimesToUTC();
                }
            }
            if (this.PlocStates != null)
            {
                foreach (PlocState p in this.PlocStates)
                {
                    p.ConvertTimesToUTC();
                }
            }
            // BaseEvent goes last; the order between parts is not relied on, since each converts
            // only its own fields.
            if (this.BaseEvent != null)
            {
                this.BaseEvent.ConvertTimesToUTC();
            }
        }

        /// <summary>
        /// Fills the new properties for old mon service.
        /// </summary>
        public override void FillNewPropertiesForOldMonService()
        {
            // Every child list is null-checked separately because older senders may omit any of
            // them.
            if (this.PlocStates != null)
            {
                foreach (var p in this.PlocStates)
                {
                    p.FillNewPropertiesForOldMonService();
                }
            }
            if (this.GantryStates != null)
            {
                foreach (var g in this.GantryStates)
                {
                    g.FillNewPropertiesForOldMonService();
                }
            }
            if (this.StateTransitions != null)
            {
                foreach (var s in this.StateTransitions)
                {
                    s.FillNewPropertiesForOldMonService();
                }
            }
            if (this.BaseEvent != null)
            {
                // Each child carries its own legacy fields over; this method only distributes the
                // call.
                this.BaseEvent.FillNewPropertiesForOldMonService();
            }
        }

        #endregion Methods
    }
}
