using System;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
    /// <summary>
    /// Snapshot of the three connection legs, Proxy to Service, Service to Core and Service to
    /// Application. Each leg has a change kind, the time it was detected and the current state.
    /// </summary>
    public class ConnectionStateDetails
    {
        internal ConnectionStateDetails()
        {
        }

        // When Service to Application state change happened (from Service point of view it might already be reverted so the Application state needs to be checked!)
        public DateTime StateChangeServiceToApplicationDetectedUTC { get; internal set; } = DateTime.MinValue;

        // When Service to Core state change happened (from Service point of view it might already be reverted so the Core state needs to be checked!)
        public DateTime StateChangeServiceToCoreDetectedUTC { get; internal set; } = DateTime.MinValue;

        // When Proxy to Service state change happened (from Proxy point of view it might already be reverted so the Service state needs to be checked!)
        public DateTime StateChangeProxyToServiceDetectedUTC { get; internal set; } = DateTime.MinValue;

        // Type of change Service to Application (might already be reverted, best to check actual current state)
        public ConnectionStateChange StateChangeServiceToApplication { get; internal set; }

        // Type of change Service to Core (might already be reverted, best to check actual current state)
        public ConnectionStateChange StateChangeServiceToCore { get; internal set; }

        // Type of change Proxy to Service (might already be reverted, best to check actual current state)
        public ConnectionStateChange StateChangeProxyToService { get; internal set; }

        // Current Service to Application state
        public Boolean? CurrentlyConnectedServiceToApplication { get; internal set; }

        // Current Service to Core state
        public Boolean? CurrentlyConnectedServiceToCore { get; internal set; }

        // Current Proxy to Service state
        public Boolean? CurrentlyConnectedProxyToService { get; internal set; }

        /// <summary>
        /// The event fires only when at least one leg reports a change other than None. A snapshot
        /// that only carries current states stays silent.
        /// </summary>
        internal Boolean ShouldFireEvent
        {
            get
            {
                if (StateChangeServiceToApplication != ConnectionStateChange.None)
                {
                    return true;
                }
                if (StateChangeServiceToCore != ConnectionStateChange.None)
                {
                    return true;
                }
                if (StateChangeProxyToService != ConnectionStateChange.None)
                {
                    return true;
                }

                return false;
            }
        }

        #region object
        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // Legs without a change are left out of the text, but all three current states are
                // always listed.
                if (StateChangeServiceToApplication != ConnectionStateChange.None)
                {
                    sb.AppendFormatSafe("StateChange ServiceToApplication: '{0}', detected at UTC: {1}, ", StateChangeServiceToApplication, StateChangeServiceToApplicationDetectedUTC);
                }
                if (StateChangeServiceToCore != ConnectionStateChange.None)
                {
                    sb.AppendFormatSafe("StateChange ServiceToCore: '{0}', detected at UTC: {1}, ", StateChangeServiceToCore, StateChangeServiceToCoreDetectedUTC);
                }
                if (StateChangeProxyToService != ConnectionStateChange.None)
                {
                    sb.AppendFormatSafe("StateChange ProxyToService: '{0}', detected at UTC: {1}, ", StateChangeProxyToService, StateChangeProxyToServiceDetectedUTC);
                }

                // A null current state means unknown and prints as empty quotes.
                sb.AppendFormatSafe("Current state Proxy To Service: '{0}', ", CurrentlyConnectedProxyToService);
                sb.AppendFormatSafe("Current state Service To Application: '{0}', ", CurrentlyConnectedServiceToApplication);
                sb.AppendFormatSafe("Current state Service To Core: '{0}'", CurrentlyConnectedServiceToCore);
            }
            catch (Exception)
            {
                // Ignored on purpose
            }

            return sb.ToString();
        }
        #endregion
    }
}
