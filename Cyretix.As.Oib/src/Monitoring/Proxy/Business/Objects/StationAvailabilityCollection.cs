namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using Contracts = Cyretix.As.Oib.Monitoring.Contracts.Data.Monitoring;
    using Ois = Cyretix.As.Oib.Monitoring.Contracts.Data.Ois;

    /// <summary>
    /// Represents a collection of <see cref="ProcessingLocationAvailabilityState"/>
    /// and the <see cref="Station"/>.
    /// </summary>
    [Serializable]
    public class StationAvailabilityCollection : StationBase
    {
        #region Fields

        /// <summary>
        /// <see cref="ProcessingLocationAvailabilityState"/> related to the
        /// station contained the assembly's monitoring publication
        /// </summary>
        private List<ProcessingLocationAvailabilityState> _processingLocationAvailabilityStates;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="StationAvailabilityCollection"/> class.
        /// </summary>
        public StationAvailabilityCollection()
        {
            // The parameterless constructor gives an empty availability contract, so
            // ProcessingLocationAvailabilityStates can be built without a null check.
            DataContract = new Contracts.StationAvailabilityEventData();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StationAvailabilityCollection"/> class.
        /// </summary>
        /// <param name="data"> The data contract of <see cref="StationAvailabilityCollection"/></param>
        public StationAvailabilityCollection(Contracts.StationAvailabilityEventData data) : base(data)
        {
            // The passed contract is stored as given, without a null fallback, so a null here
            // makes the list property and ToString fail later.
            DataContract = data;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StationAvailabilityCollection"/> class.
        /// </summary>
        /// <param name="data">The data contract of <see cref="StationAvailabilityCollection"/> event</param>
        /// <param name="messageOID">The messageOID.</param>
        public StationAvailabilityCollection(Contracts.StationAvailabilityEventData data, int messageOID) : base(data, messageOID)
        {
            DataContract = data;
        }

        #endregion Constructors

        #region Instance Properties

        /// <summary>
        /// Gets the data contract for this class.
        /// </summary>
        /// <value>
        /// The data contract.
        /// </value>
        internal Contracts.StationAvailabilityEventData DataContract { get; private set; }

        /// <summary>
        /// Gets the processing location availability states related to this station.
        /// </summary>
        /// <value>
        /// The processing location availability states.
        /// </value>
        public List<ProcessingLocationAvailabilityState> ProcessingLocationAvailabilityStates
        {
            get
            {
                // The list is built once, on first read, and cached; later changes to
                // DataContract.PlocAvailabilities are not reflected until the cache is reset.
                if (_processingLocationAvailabilityStates == null)
                {
                    // Each contract entry is wrapped with the owning monitoring instance so the
                    // converted states share the same owner as this collection.
                    _processingLocationAvailabilityStates = Helper.Convert.ToList<ProcessingLocationAvailabilityState, Ois.PlocAvailabilityState>
                        (DataContract.PlocAvailabilities, MonitoringInstance);
                }

                return _processingLocationAvailabilityStates;
            }
            private set
            {
                _processingLocationAvailabilityStates = value;
            }
        }

        #endregion Instance Properties

        #region Instance Methods

        /// <summary>
        /// <para>This method is called when this instance of the <see cref="StationAvailabilityCollection"/> should be initialized.</para>
        /// <para>It's important for the base class, because that class may need to create a new contracts. In that case it can call this method to initialize.</para>
        /// </summary>
        /// <param name="data">The <see cref="StationAvailabilityCollection"/>.</param>
        protected override void OnInitialize(object data)
        {
            // The contract is set first, so InitializeBase receives the new contract rather than
            // the previous one.
            DataContract = (Contracts.StationAvailabilityEventData)data;

            InitializeBase(DataContract);
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String"/> that represents this instance.</returns>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();

            // Formatting errors are swallowed so logging never throws; partial text is returned.
            try
            {
                stringBuilder.Append("\n[StationAvailabilityCollection]:");

                // The states are logged only when the contract holds at least one entry; a null or
                // empty list skips the line and also avoids building the cached list.
                if (DataContract.PlocAvailabilities?.Any() == true)
                {
                    stringBuilder.AppendFormatSafe("ProcessingLocationAvailabilityStates: {0}, ", ProcessingLocationAvailabilityStates.Log());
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
