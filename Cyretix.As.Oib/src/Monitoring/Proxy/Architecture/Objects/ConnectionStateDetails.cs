using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
    /// <summary>
    /// Class that encapsulates the connection states between service<->adapter, service<->core, proxy<->service
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1031: DoNotCatchGeneralExceptionTypes", Justification = "Cannot propagate exception: This is ToString()")]
    public class ConnectionStateDetails
    {
        /// <summary>
        /// Holds the UTC time of the last registered change of connection between service (Siplace.Monitoring) and the adapter (Siplace.Application)
        /// </summary>
        public DateTime StateChangeServiceToApplicationDetectedUTC { get; internal set; } = DateTime.MinValue;

        /// <summary>
        /// Holds the UTC time of the last registered change of connection between service (Siplace.Monitoring) and the core
        /// </summary>
        public DateTime StateChangeServiceToCoreDetectedUTC { get; internal set; } = DateTime.MinValue;

        /// <summary>
        /// Holds the UTC time of the last registered change of connection between proxy (OIB) and  the service (Siplace.Monitoring)
        /// </summary>
        public DateTime StateChangeProxyToServiceDetectedUTC { get; internal set; } = DateTime.MinValue;

        /// <summary>
        /// Internal constructor: only this library creates instances; every timestamp starts at
        /// DateTime.MinValue and every change at the enum default.
        /// </summary>
        internal ConnectionStateDetails()
        {
        }

        /// <summary>
        /// <seealso cref="StateChangeServiceToApplicationDetectedUTC"/> 
        /// </summary>
        public ConnectionStateChange StateChangeServiceToApplication { get; internal set; }

        /// <summary>
        /// <seealso cref="StateChangeServiceToCoreDetectedUTC"/>
        /// </summary>
        public ConnectionStateChange StateChangeServiceToCore { get; internal set; }

        /// <summary>
        /// <seealso cref="StateChangeProxyToServiceDetectedUTC"/>
        /// </summary>
        public ConnectionStateChange StateChangeProxyToService { get; internal set;}

        /// <summary>
        /// Cached property that holds the result of the latest 'IsConnected()' request
        /// which will be send to the core fromtime to time by Monitoring (wrapped in proxy)
        /// Nullable since it might be not set initially since not being bound to a system
        /// </summary>
        public bool? CurrentlyConnectedServiceToApplication { get; internal set; }

        /// <summary>
        /// Cached property that holds the result of the latest 'IsConnected()' request
        /// which will be send to the core fromtime to time by the OIB service
        /// Nullable since it might be not set initially since not being bound to a system
        /// </summary>
        public bool? CurrentlyConnectedServiceToCore { get; internal set; }

        /// <summary>
        /// Cached property that holds the result of the latest 'IsConnected()' request
        /// which will be send to the adapter fromtime to time by Monitoring (wrapped in proxy)
        /// Nullable since it might be not set initially since not being bound to a system
        /// </summary>
        public bool? CurrentlyConnectedProxyToService { get; internal set; }

        /// <summary>
        /// Determines whether this instance contains new status information, meaning either service is now connected or diconnected.
        /// </summary>
        internal bool ShouldFireEvent 
        {
            get
            {
                // True as soon as any of the three links reports a change other than NoChange; the
                // cached connected flags are not considered.
                if(StateChangeServiceToApplication !=  ConnectionStateChange.NoChange)
                {
                    return true;
                }
                if (StateChangeServiceToCore != ConnectionStateChange.NoChange)
                {
                    return true;
                }
                if (StateChangeProxyToService != ConnectionStateChange.NoChange)
                {
                    return true;
                }
                return false;
            }
        }



        /// <summary>
        /// Returns a <see cref="string" /> that represents the current <see cref="ConnectionStateDetails" />
        /// </summary>
        /// <returns>
        ///     A <see cref="string" /> that represents the current <see cref="ConnectionStateDetails" />.
        /// </returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // Links without a change are left out; the three current states are always
                // appended, and null prints as empty quotes.
                if (StateChangeServiceToApplication != ConnectionStateChange.NoChange)
                {
                    sb.AppendFormatSafe("StateChange ServiceToApplication: '{0}', detected at UTC: {1}, ", StateChangeServiceToApplication, StateChangeServiceToApplicationDetectedUTC);
                }
                if (StateChangeServiceToCore != ConnectionStateChange.NoChange)
                {
                    sb.AppendFormatSafe("StateChange ServiceToCore: '{0}', detected at UTC: {1}, ", StateChangeServiceToCore, StateChangeServiceToCoreDetectedUTC);
                }
                if (StateChangeProxyToService != ConnectionStateChange.NoChange)
                {
                    sb.AppendFormatSafe("StateChange ProxyToService: '{0}', detected at UTC: {1}, ", StateChangeProxyToService, StateChangeProxyToServiceDetectedUTC);
                }
                sb.AppendFormatSafe("Current state Proxy To Service: '{0}', ", CurrentlyConnectedProxyToService);
                sb.AppendFormatSafe("Current state Service To Application: '{0}', ", CurrentlyConnectedServiceToApplication);
                sb.AppendFormatSafe("Current state Service To Core: '{0}'", CurrentlyConnectedServiceToCore);
            }
            // ReSharper disable once EmptyGeneralCatchClause
            catch
            {
                // Catch possible exception and ignore this.
            }
            return sb.ToString();
        }
    }
}
