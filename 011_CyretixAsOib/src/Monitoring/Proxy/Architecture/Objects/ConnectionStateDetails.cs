using System;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;


namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
    /// <summary>
    /// Provides details about the current connection state between Adapter and Core Monitoring Service
    /// </summary>
    public class ConnectionStateDetails
    {
        /// <summary>
        /// Is false if the Proxy could not connect to the wcf endpoint, e.g. if underlying CYRETIX IoT Connect Core is down or not reachable, or true if Proxy could successfully connect to it
        /// </summary>
        public bool? CurrentlyConnectedProxyToService { get; internal set; }

        /// <summary>
        /// Is false if the CYRETIX IoT Connect Core monitoring service could not connect to the adapter monitoring (e.g. if callback mechanism is not working),
        /// or true if CYRETIX IoT Connect Core monitoring service could successfully connect to it
        /// </summary>
        public bool? CurrentlyConnectedServiceToApplication { get; internal set; }

        /// <summary>
        /// Is false if the CYRETIX IoT Connect Core monitoring service cannot get time correllation infos from the underyling service for 3 times in a row, or true it can get it.
        /// If the Core Monitoring Service cannot get datagramms from the underlying CYRETIX IoT Connect Core within the specified time, the state will be false
        /// </summary>
        public bool? CurrentlyConnectedServiceToCore { get; internal set; }

        /// <summary>
        /// Is ConnectionStateChange.NoChange if the state to underlying CYRETIX IoT Connect Core did not change, or indicates that it did change (changed to 
        /// Connected or Disconnected)
        /// </summary>
        public ConnectionStateChange StateChangeServiceToCore { get; internal set; } = ConnectionStateChange.NoChange;

        /// <summary>
        /// Is DateTime.MinValue if the state to the Core Monitoring Service did not change, or indicates UTC when the cahnge was detected (changed to 
        /// Connected or Disconnected)
        /// </summary>
        public DateTime StateChangeServiceToCoreDetectedUTC { get; internal set; } = DateTime.MinValue;

        /// <summary>
        /// Is ConnectionStateChange.NoChange if the state to the adapter monitoring did not change, or indicates that it did change (changed to 
        /// Connected or Disconnected)
        /// </summary>
        public ConnectionStateChange StateChangeServiceToApplication { get; internal set; } = ConnectionStateChange.NoChange;

        /// <summary>
        /// Is DateTime.MinValue if the state to the adapter did not change, or indicates UTC when the cahnge was detected (changed to 
        /// Connected or Disconnected)
        /// </summary>
        public DateTime StateChangeServiceToApplicationDetectedUTC { get; internal set; } = DateTime.MinValue;

        /// <summary>
        /// Is ConnectionStateChange.NoChange if the state to the underlying CYRETIX IoT Connecdt Core service did not change, or indicates that it did change 
        /// (changed torConnected or Disconnected)
        /// </summary>
        public ConnectionStateChange StateChangeProxyToService { get; internal set; } = ConnectionStateChange.NoChange;

        /// <summary>
        /// Is DateTime.MinValue if the state to the Cyretix Core Monitoring Service did not change, or indicates UTC when the cahnge was detected (changed to 
        /// Connected or Disconnected)
        /// </summary>
        public DateTime StateChangeProxyToServiceDetectedUTC { get; internal set; } = DateTime.MinValue;

        /// <summary>
        /// Only the proxy creates these objects. The current states start null, meaning not yet
        /// known. The change fields start at NoChange and DateTime.MinValue.
        /// </summary>
        internal ConnectionStateDetails() {}

        /// <summary>
        /// True when any of the three links reports a change. Current-state values alone never
        /// trigger an event. Example: if only StateChangeProxyToService differs from NoChange, the
        /// result is true.
        /// </summary>
        internal bool ShouldFireEvent
        {
            get
            {
                if (StateChangeServiceToApplication != ConnectionStateChange.NoChange)
                    return true;
                if (StateChangeServiceToCore != ConnectionStateChange.NoChange)
                    return true;
                if(StateChangeProxyToService != ConnectionStateChange.NoChange)
                    return true;

                return false;

            }
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            var retVal = new System.Text.StringBuilder();
            // Exceptions are swallowed so that logging the object never throws. The result may
            // then be partial.
            try
            {
                // Change entries are written only for links that changed. An unchanged link
                // appears only in the current-state part below.
                if(StateChangeServiceToApplication != ConnectionStateChange.NoChange)
                {
                    retVal.AppendFormatSafe("StateChange ServiceToApplication: '{0}', detected at UTC: {1}, ", StateChangeServiceToApplication, StateChangeServiceToApplicationDetectedUTC);
                }
                if (StateChangeServiceToCore != ConnectionStateChange.NoChange)
                {
                    retVal.AppendFormatSafe("StateChange ServiceToCore: '{0}', detected at UTC: {1}, ", StateChangeServiceToCore, StateChangeServiceToCoreDetectedUTC);
                }
                if (StateChangeProxyToService != ConnectionStateChange.NoChange)
                {
                    retVal.AppendFormatSafe("StateChange ProxyToService: '{0}', detected at UTC: {1}, ", StateChangeProxyToService, StateChangeProxyToServiceDetectedUTC);
                }

                retVal.AppendFormatSafe("Current state Proxy To Service: '{0}', ", CurrentlyConnectedProxyToService);
                retVal.AppendFormatSafe("Current state Service To Application: '{0}', ", CurrentlyConnectedServiceToApplication);
                retVal.AppendFormatSafe("Current state Service To Core: '{0}'", CurrentlyConnectedServiceToCore);
            }
            catch
            {
            }
            return retVal.ToString();
        }
    }
}
