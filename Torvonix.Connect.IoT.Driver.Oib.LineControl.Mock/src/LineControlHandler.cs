/*
 * Wraps a line control client proxy built from a WCF endpoint address and binding, and serves the
 * three line-control commands. The constructor resolves the logger, settings and shared services
 * and registers the commands. Connect looks up the service endpoint for an ISA95 tree path and
 * creates the proxy. GetRecipeForStation, GetLineStatus and StopStation forward to that proxy, so
 * they need a successful Connect first. The two queries turn the service replies into property
 * dictionaries through the Objects classes and return them as JSON strings.
 */
using System;
using System.ServiceModel;

using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.LineControl.Proxy.Business.Objects;

using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using Torvonix.Connect.IoT.Driver.Oib.LineControl.Commands;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.LineControl.Common;
using Torvonix.Connect.IoT.Driver.Oib.LineControl.Objects;

using Microsoft.Extensions.DependencyInjection;

namespace Torvonix.Connect.IoT.Driver.Oib.LineControl
{
    public class LineControlHandler : IExtensionHandler
    {
        private SharedServices m_SharedServices;
        private ExtensionSettings m_ExtensionSettings;
        private IServiceProvider m_Provider;
        private IDriverLogger m_Log;
        /// <summary>
        /// Set only in Connect; it stays null until a connect succeeds, and the query and stop
        /// methods use it without a null check.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.LineControl.Proxy.Business.Objects.LineControl m_LineControl;


        /// <summary>
        /// Service name used to find the client endpoint in the OIB configuration.
        /// </summary>
        private readonly string c_ClientServiceName = "Siplace.Pro.LineControl";
        /// <summary>
        /// Passed unchanged to ExternalStopOperation together with the station path.
        /// </summary>
        private readonly string c_CommandServiceName = "LineControl.ConnectIoT.Service";

        /// <summary>
        /// Constructor for LineControl commands
        /// </summary>
        public LineControlHandler(IServiceProvider provider)
        {
            m_Provider = provider;
            m_Log = provider.GetRequiredService<IDriverLogger>();
            m_ExtensionSettings = provider.GetRequiredService<ExtensionSettings>();
            // SharedServices supplies both the commands handler used below and the OIB
            // configuration manager used by Connect.
            m_SharedServices = provider.GetRequiredService<SharedServices>();

            //Register all Line Control commands
            m_SharedServices.CommandsHandler.Register(provider.GetRequiredService<GetRecipeForStationCommand>());
            m_SharedServices.CommandsHandler.Register(provider.GetRequiredService<GetLineStatusCommand>());
            m_SharedServices.CommandsHandler.Register(provider.GetRequiredService<StopStationCommand>());
        }

        /// <summary>
        /// Connect to Line Control binding
        /// </summary>
        /// <param name="serviceIsa95Path">Full path of the element in ISA95 hierarchy</param>
        /// <param name="line">Line object instance</param>
        public void Connect(string serviceIsa95Path, ILineData line = null)
        {
            // Failures are logged and rethrown, so the caller learns that no proxy was created.
            try
            {
                // Find endpoint for tree element path
                var targetEndpointAddress = m_SharedServices.OibConfigurationManager.FindServiceEndpoint(c_ClientServiceName, "net.tcp", "", serviceIsa95Path, true, "");

                // A null lookup means no endpoint is configured for that tree element. The error
                // is logged and thrown here, then logged a second time by the catch below before
                // it is rethrown.
                if (targetEndpointAddress == null)
                {
                    m_Log.Error($"Unable to identify endpoint for Line Control. Tree element:'{serviceIsa95Path}'!");
                    throw new Exception($"Unable to identify endpoint for Line Control. Tree element:'{serviceIsa95Path}'!");
                }

                // The proxy is addressed at the found endpoint's absolute URI with "/Reliable"
                // appended.
                EndpointAddress endpointAddress = new EndpointAddress(targetEndpointAddress.AbsoluteUri + "/Reliable");

                // The binding is built from the final address string, including the "/Reliable"
                // suffix.
                System.ServiceModel.Channels.Binding binding = EndpointHelper.CreateBindingFromEndpointString(endpointAddress.ToString(), true, true);

                // Assigned only after the endpoint and binding were built, so a failure above
                // leaves the field as it was.
                m_LineControl = new Cyretix.As.Oib.SiplacePro.LineControl.Proxy.Business.Objects.LineControl(endpointAddress, binding);
            }
            catch (Exception exc)
            {
                // line defaults to null, so ?. is used and the path prints empty when no line was
                // passed.
                m_Log.Error($"Failed to connect Line Control for line: {line?.FullPath}: {exc.Message}");
                throw;
            }
        }

        /// <summary>
        /// Disconnect from Line Control binding
        /// </summary>
        /// <param name="serviceIsa95Path">Full path of the element in ISA95 hierarchy</param>
        /// <param name="line">Line object instance</param>
        public void Disconnect(string serviceIsa95Path, ILineData line = null)
        {
            // Unlike Connect, errors here are logged and swallowed, so Disconnect does not throw.
            try
            {
                // Close client
                if (m_LineControl != null)
                {
                    m_LineControl.Dispose();
                }
            }
            catch (Exception exc)
            {
                m_Log.Error($"Failed to disconnect from Line Control for line {line?.FullPath}: {exc.Message}");
            }
        }

        /// <summary>
        /// Asks the service for the status of the station named in the request. It returns that
        /// reply's first station conveyor data as JSON, or null when that first entry is null.
        /// </summary>
        public string GetRecipeForStation(GetLineStatusForStationRequest getLineStatusForStationRequest)
        {
            LineControlLineStatus lineControlLineStatus = m_LineControl.GetLineStatusForStation(getLineStatusForStationRequest);

            // Only element 0 is read, because the request names a single station.
            if (lineControlLineStatus.LineControlStationStati[0] != null)
            {
                StationConveyorStatus conveyorStatus = new StationConveyorStatus(lineControlLineStatus.LineControlStationStati[0]);
                // Yields a flat JSON object with the eight LeftConveyor/RightConveyor property
                // keys. Entries for a missing conveyor hold null.
                return JsonExtensions.SerializeObject(conveyorStatus.LoadCommandProperties());
            }
            else
            {
                m_Log.Warning(string.Format("Command GetRecipeForStation is without information"));
                // The null is handed back as the command result.
                return null;
            }
        }

        /// <summary>
        /// Returns the whole line as JSON: name, job, server, schedule, and a list with one
        /// dictionary per station, each nesting its conveyor dictionary.
        /// </summary>
        public string GetLineStatus(string lineFullPath)
        {
            LineControlLineStatus lineControlLineStatus = m_LineControl.GetLineStatus(lineFullPath);
            LineStatus lineStatus = new LineStatus(lineControlLineStatus);

            return JsonExtensions.SerializeObject(lineStatus.LoadCommandProperties());
        }

        public ICommandReceived StopStation(string lineFullPath, string stationFullPath)
        {
            // Only the station path and service name are sent. lineFullPath is not used here; the
            // command uses it only to pick this handler.
            m_LineControl.ExternalStopOperation(stationFullPath, c_CommandServiceName);
            m_Log.Info("Command sent to Stop the Station " + stationFullPath + " using Line Control");

            // no direct feedback expected
            return null;
        }
    }
}
