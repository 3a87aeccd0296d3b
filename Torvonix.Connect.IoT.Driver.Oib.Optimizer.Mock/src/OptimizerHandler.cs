/*
 * Wraps one connection to the remote optimizer service for a line or enterprise node. Connect
 * looks up the service endpoint in the OIB configuration and builds a proxy.
 * GetOptimizerResultsForRecipe queries that proxy and packs the setup, line and stations into a
 * JSON dictionary, and Disconnect disposes the proxy. Connect must run before a query, since the
 * proxy field starts unset. Settings are shared with the command through the ExtensionSettings
 * singleton.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.Optimizer.Common;
using Torvonix.Connect.IoT.Driver.Oib.Optimizer.Optimizer.Commands;
using Microsoft.Extensions.DependencyInjection;

namespace Torvonix.Connect.IoT.Driver.Oib.Optimizer
{
    public class OptimizerHandler : IExtensionHandler
    {
        /// <summary>
        /// Service name used to find the optimizer endpoint in the configuration.
        /// </summary>
        readonly string c_ClientServiceName = "Siplace.Pro.Optimizer";
        readonly string c_CommandServiceName = "Optimizer.ConnectIoT.Service";

        SharedServices m_SharedServices;
        ExtensionSettings m_ExtensionSettings;

        IServiceProvider m_Provider;

        IDriverLogger m_Log;

        Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects.Optimizer m_Optimizer;

        public OptimizerHandler(IServiceProvider provider)
        {
            m_Provider = provider;
            m_Log = provider.GetRequiredService<IDriverLogger>();

            m_ExtensionSettings = provider.GetRequiredService<ExtensionSettings>();
            m_SharedServices = provider.GetRequiredService<SharedServices>();
            // Each new handler registers a fresh command instance with the shared commands
            // handler.
            m_SharedServices.CommandsHandler.Register(provider.GetRequiredService<GetOptimizerResultsForRecipe>());
        }

        public void Connect(string serviceIsa95Path, ILineData line = null)
        {
            // The line path only labels the log message, and the endpoint lookup always uses
            // serviceIsa95Path.
            string lineIsa95Path = line != null ? line.FullPath.ToString() : serviceIsa95Path;

            // Looks up the net.tcp endpoint of the optimizer service for the tree element, and a
            // null result is logged and thrown as an exception.
            Uri endPoint = m_SharedServices.OibConfigurationManager.FindServiceEndpoint(c_ClientServiceName, "net.tcp", "", serviceIsa95Path, true, "Cluster");

            if (endPoint == null)
            {
                m_Log.Error($"Unable to identify endpoint for Optimizer. Tree element:'{serviceIsa95Path}'!");
                throw new Exception($"Unable to identify endpoint for Optimizer. Tree element:'{serviceIsa95Path}'!");
            }

            m_Log.Info($"Creating Optimizer connection to '{endPoint}'. Line: '{lineIsa95Path}'");

            var address = new System.ServiceModel.EndpointAddress(endPoint.ToString());
            // The WCF binding is built by EndpointHelper from the same endpoint string that was
            // given to the address.
            m_Optimizer = new Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects.Optimizer(address, EndpointHelper.CreateBindingFromEndpointString(endPoint.ToString()));
        }

        public string GetOptimizerResultsForRecipe(string recipeName, bool? includeRawEventData = null)
        {
            // This call sits outside the try block, so a failure here reaches the caller without
            // the extra result logging below.
            RecipeDataRecipe results = m_Optimizer.GetOptimizerResultsForRecipe(recipeName);

            try
            {
                if (results == null || results.Setup == null || results.Setup.Line == null || results.Setup.Line.Stations == null)
                {
                    // The three flags report which link in the chain is missing. For example, a
                    // result with a setup but no line logs setupIsNull=False, lineIsNull=True,
                    // stationsIsNull=True.
                    var setupIsNull = results?.Setup == null;
                    var lineIsNull = results?.Setup?.Line == null;
                    var stationsIsNull = results?.Setup?.Line?.Stations == null;

                    var errorMsg = $"Optimizer results for recipe '{recipeName}' are not valid and cannot be used: setupIsNull={setupIsNull}, lineIsNull={lineIsNull}, stationsIsNull={stationsIsNull}";

                    m_Log.Error(errorMsg);

                    throw new Exception(errorMsg);
                }

                //Override Setting from Call
                if (includeRawEventData != null) { m_ExtensionSettings.IncludeRawEventData = (bool)includeRawEventData; }

                Dictionary<string, object> dictionary= new Dictionary<string, object>();

                dictionary.Add("Optimizer.Property.Setup.Name", results.Setup?.Name);
                dictionary.Add("Optimizer.Property.Setup.Line.Name", results.Setup?.Line?.Name);
                dictionary.Add("Optimizer.Property.Setup.Line.Stations", results.Setup?.Line?.Stations.ToDynamic());
                // When IncludeRawEventData is set, the whole result is serialized and parsed back
                // into an ExpandoObject, and otherwise the entry is an empty object. A non-null
                // includeRawEventData argument overwrites that shared setting above, so it also
                // applies to later calls and to other users of the singleton.
                dictionary.Add("Optimizer.Property.RawEvent", JsonExtensions.Deserialize<System.Dynamic.ExpandoObject>(m_ExtensionSettings.IncludeRawEventData ? JsonExtensions.SerializeObject(results) : "{}"));

                return JsonExtensions.SerializeObject(dictionary, new string[] { "PCBCycles" }, false);
            }
            catch (Exception ex)
            {
                // Logs the exception and the raw result, then rethrows the exception while keeping
                // its original stack.
                m_Log.Error("»» " + ex.ToString());
                m_Log.Error("»» " + JsonExtensions.SerializeObject(results));
                throw;
            }
        }

        public void Disconnect(string serviceIsa95Path, ILineData line = null)
        {
            try
            {
                // Dispose errors are logged and swallowed, so Disconnect does not throw for them.
                if (m_Optimizer != null) { m_Optimizer.Dispose(); }
            }
            catch (Exception ex)
            {
                m_Log.Error($"Failed to disconnect from line '{line?.FullPath}': {ex.Message}");
            }
        }
    }
}
