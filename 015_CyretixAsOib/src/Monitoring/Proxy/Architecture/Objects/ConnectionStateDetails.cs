/*
 * Holds a snapshot of three monitored links (service to application, service to core, proxy to
 * service): for each link, the detected change, the UTC time it was detected and a current
 * connected flag, which is null until set. Instances can be created and filled only inside this
 * assembly, through the internal constructor and internal setters; other code reads them,
 * ShouldFireEvent decides whether the snapshot is worth raising, and ToString renders it for
 * logging.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Contracts.Service;
using Cyretix.As.Oib.Monitoring.Contracts.Message;

// ReSharper disable once CheckNamespace
namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
    public class ConnectionStateDetails
    {
        internal ConnectionStateDetails()
        {
        }
        /// <summary>
        /// Each detection time stays DateTime.MinValue until it is set, so MinValue means no time
        /// was recorded for that link.
        /// </summary>
        public DateTime StateChangeServiceToApplicationDetectedUTC { get; internal set; } = DateTime.MinValue;
        public DateTime StateChangeServiceToCoreDetectedUTC { get; internal set; } = DateTime.MinValue;
        public DateTime StateChangeProxyToServiceDetectedUTC { get; internal set; } = DateTime.MinValue;

        public ConnectionStateChange StateChangeServiceToApplication { get; internal set; }
        public ConnectionStateChange StateChangeServiceToCore { get; internal set; }
        public ConnectionStateChange StateChangeProxyToService { get; internal set; }

        public bool? CurrentlyConnectedServiceToApplication { get; internal set; }
        public bool? CurrentlyConnectedServiceToCore { get; internal set; }
        public bool? CurrentlyConnectedProxyToService { get; internal set; }

        /// <summary>
        /// True when at least one of the three change fields is non-zero; zero is the default value
        /// of ConnectionStateChange, so a snapshot that only carries current-state flags raises
        /// nothing.
        /// </summary>
        internal bool ShouldFireEvent => StateChangeServiceToApplication != 0 || StateChangeServiceToCore != 0 || StateChangeProxyToService != 0;

        /// <summary>
        /// Lists only the links whose change is non-zero, each with its detection time, then always
        /// appends the three current-state flags in the order proxy, application, core.
        /// </summary>
        public override string ToString()
        {
            var stb = new StringBuilder();
            // Any exception while formatting is swallowed, and the text built up to that point is
            // returned instead.
            try
            {
                if (StateChangeServiceToApplication != 0)
                {
                    stb.AppendFormatSafe("StateChange ServiceToApplication: '{0}', detected at UTC: {1}, ", StateChangeServiceToApplication, StateChangeServiceToApplicationDetectedUTC);
                }
                if (StateChangeServiceToCore != 0)
                {
                    stb.AppendFormatSafe("StateChange ServiceToCore: '{0}', detected at UTC: {1}, ", StateChangeServiceToCore, StateChangeServiceToCoreDetectedUTC);
                }
                if (StateChangeProxyToService != 0)
                {
                    stb.AppendFormatSafe("StateChange ProxyToService: '{0}', detected at UTC: {1}, ", StateChangeProxyToService, StateChangeProxyToServiceDetectedUTC);
                }
                stb.AppendFormatSafe("Current state Proxy To Service: '{0}', ", CurrentlyConnectedProxyToService);
                stb.AppendFormatSafe("Current state Service To Application: '{0}', ", CurrentlyConnectedServiceToApplication);
                stb.AppendFormatSafe("Current state Service To Core: '{0}'", CurrentlyConnectedServiceToCore);
            }
            catch
            {}
            return stb.ToString();
        }
    }
}
