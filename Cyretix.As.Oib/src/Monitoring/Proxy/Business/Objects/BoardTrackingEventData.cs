namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
    using Cyretix.As.Oib.Monitoring.Proxy.Business.Helper;

    using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring;

    using Convert = Cyretix.As.Oib.Monitoring.Proxy.Business.Helper.Convert;

    [Serializable]
    public class BoardTrackingEventData : StationBase
    {
        #region Methods

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String"/> that represents this instance.</returns>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            try
            {
                builder.Append("[BoardTrackingEventData]: ");
                builder.AppendFormatSafe("Step: {0}, ", Step);
                builder.AppendFormatSafe("Section: {0}, ", Section);
                builder.AppendFormatSafe("VirtualLane: {0}, ", VirtualLane);
                builder.AppendFormatSafe("Identity: {0}, ", Identifier);
                // Round-trip format keeps full precision and the DateTime kind in the log.
                builder.AppendFormatSafe("TimeStamp: {0}, ", TimeStamp.ToString("O"));
                builder.AppendFormatSafe("Panels: {0}, ", Panels.Log());
                builder.AppendFormatSafe(base.ToString());
            }
            catch
            {
            }

            return builder.ToString();
        }

        /// <summary>
        /// Stores actual data after object initialization.
        /// </summary>
        /// <param name="data">The actual data object.</param>
        protected override void OnInitialize(object data)
        {
            // Keeps the typed contract and the base data on the same object; replacing one without
            // the other would split their values.
            this._data = (Cyretix.As.Oib.Monitoring.Contracts.Data.Monitoring.BoardTrackingEventData)data;
            this.InitializeBase(this._data);
        }

        #endregion

        #region Properties

        private Cyretix.As.Oib.Monitoring.Contracts.Data.Monitoring.BoardTrackingEventData _data;

        private BoardIdentifier _identifier;
        private List<Panel> _listPanels;

        /// <summary>
        /// Gets the Board's identifier address.
        /// </summary>
        public BoardIdentifier Identifier
        {
            get
            {
                // Wrapper is created on first access and cached, so it keeps whatever monitoring
                // instance existed at that time.
                return _identifier ?? (_identifier = new BoardIdentifier(DataContract.Identifier, MonitoringInstance));
            }
        }

        /// <summary>
        /// Gets the virtual lane.
        /// </summary>
        public int VirtualLane
        {
            get
            {
                return _data.VirtualLane;
            }
        }

        /// <summary>
        /// Gets the section.
        /// </summary>
        public int Section
        {
            get
            {
                return _data.Section;
            }
        }

        /// <summary>
        /// Gets the step.
        /// </summary>
        public BoardTrackingStepEnum Step
        {
            get
            {
                // Step values not defined in the enum map to Unknown, so consumers never see an
                // undefined step value.
                if (!Enum.IsDefined(typeof(BoardTrackingStepEnum), _data.StepTypeInt))
                {
                    return BoardTrackingStepEnum.Unknown;
                }

                return (BoardTrackingStepEnum)_data.StepTypeInt;
            }
        }

        /// <summary>
		/// Gets the special time stamp from the transport controller.
        /// </summary>
        public DateTime TimeStamp
        {
            get
            {
                return _data.TimeStamp;
            }
        }

        /// <summary>
        /// Gets the panels.
        /// </summary>
        public List<Panel> Panels
        {
            get
            {
                // A null Panels contract list yields an empty list, so callers and logging never
                // have to check for null.
                return _listPanels ?? (_listPanels = DataContract.Panels != null ? 
					Convert.ToList<Panel, Cyretix.As.Oib.Monitoring.Contracts.Data.Monitoring.Panel>(DataContract.Panels, MonitoringInstance) : new List<Panel>());
            }

            private set
            {
                _listPanels = value;
            }
        }

		/// <summary>
		/// Gets the contract object for our own use.
		/// </summary>
		internal Cyretix.As.Oib.Monitoring.Contracts.Data.Monitoring.BoardTrackingEventData DataContract
        {
            get
            {
                return _data;
            }

            private set
            {
                _data = value;
            }
        }

        #endregion

        #region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="BoardTrackingEventData"/> class.
		/// </summary>
		public BoardTrackingEventData()
		{
			// This constructor does not pass the contract to the base, unlike the other two.
			this._data = new Cyretix.As.Oib.Monitoring.Contracts.Data.Monitoring.BoardTrackingEventData();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="BoardTrackingEventData"/> class.
		/// </summary>
		/// <param name="data">Contint the TrackingEventData</param>
		public BoardTrackingEventData(Cyretix.As.Oib.Monitoring.Contracts.Data.Monitoring.BoardTrackingEventData data)
			: base(data)
        {
            this._data = data;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BoardTrackingEventData"/> class.
        /// </summary>
        /// <param name="data">The data contract.</param>
        /// <param name="messageOID">The Message OID.</param>
		public BoardTrackingEventData(Cyretix.As.Oib.Monitoring.Contracts.Data.Monitoring.BoardTrackingEventData data, int messageOID)
            : base(data, messageOID)
        {
            this._data = data;
        }

        #endregion
    }
}
