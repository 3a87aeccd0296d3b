#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using Cyretix.As.Oib.Common.Proxy.Logging;

#endregion Using Directives

namespace Cyretix.As.Oib.Common.ServiceModel.Behaviors
{
    /// <summary>A public static class that enables the automatic creation and assignment
    /// of a unique ClientId in the Message header of SOAP traffic between the local
    /// SiplaceOIB and the SiplacePro OIB Adapter server.</summary>
    /// <example>//This must be done before any calls to a proxy are made
    /// ClientIdManager.CreateOptimizerMessageInspector();
    ///
    /// //The ClientId can be retrieved from a Message Header by this client
    /// public int ClientId
    /// {
    /// get
    /// {
    ///   for (int i = 0; i &lt; OptimizerProxy.Service.m_ServiceRef.InnerChannel.OutputSession.IncomingMessageHeaders.Count; i++)
    ///   {
    ///     if (OptimizerProxy.Service.m_ServiceRef.InnerChannel.OutputSession.IncomingMessageHeaders.GetHeader&lt;string&gt;("ClientId", "urn:ClientId", i).Length &gt; 0)
    ///     {
    ///       string id = OptimizerProxy.Service.m_ServiceRef.InnerChannel.OutputSession.IncomingMessageHeaders.GetHeader&lt;string&gt;("ClientId", "urn:ClientId", i);
    ///       return Int32.Parse(id);
    ///     }
    ///   }
    ///   return 0;
    /// }
    /// }
    /// </example>
    public static class ClientIdManager
    {
        private static ClientIdMessageInspector s_currentFCInspector = null;
        private static ClientIdMessageInspector s_currentOptimizerInspector = null;
        private static ClientIdMessageInspector s_currentConfigManagerInspector = null;

        /// <summary>Used to synchorize the creation process</summary>
        public static readonly object LockObject = new object();

        /// <summary>Returns the first inspector that was handed back to the endpoint creator /
        /// initiator.  This will have the guaranteed ClientId Generation.  Subsequent attempts to
        /// assign a ClientIdInspector will be overridden.</summary>
        /// <value>Return the first client Id inspector.</value>
        [Obsolete]
        public static ClientIdMessageInspector CurrentSPIMessageInspector
        {
            get
            {
                lock (LockObject)
                {
                    // The legacy single SPI inspector is stored under the empty-string key in the
                    // same dictionary as the per-address entries.
                    if (SPIClientIdInspectors.ContainsKey(string.Empty))
                    {
                        return SPIClientIdInspectors[string.Empty];
                    }

                    return null;
                }
            }

        }

        /// <summary>Gets or sets the ClientIdInspector that is to be used to inspec for
        /// unique ClientIds for operations with the ConfigurationManager</summary>
        /// <value>Return the configuration manager client Id inspector.</value>
        public static ClientIdMessageInspector CurrentConfigManagerMessageInspector
        {
            get
            {
                lock (LockObject)
                {
                    return s_currentConfigManagerInspector;
                }
            }

        }

        /// <summary>Gets or sets the ClientIdInspector that is to be used to inspec for
        /// unique ClientIds for operations with the Optimizer</summary>
        /// <value>Return the optimizer client id inspector.</value>
        public static ClientIdMessageInspector CurrentOptimizerMessageInspector
        {
            get
            {
                lock (LockObject)
                {
                    return s_currentOptimizerInspector;
                }
            }
        }

        /// <summary>Gets or sets the ClientIdInspector that is to be used to inspec for
        /// unique ClientIds for operations with the FactroryCalendarService</summary>
        /// <value>Return the optimizer client id inspector.</value>
        public static ClientIdMessageInspector CurrentFCMessageInspector
        {
            get { lock (LockObject) { return s_currentFCInspector; } }
        }

        #region SPIClientIdInspectors
        private static readonly Dictionary<string, ClientIdMessageInspector> SPIClientIdInspectors = new Dictionary<string, ClientIdMessageInspector>();

        #endregion SPIClientIdInspectors

        /// <summary>In order to guarantee a unique optimizer clientid generator this method
        /// needs to be called prior to creation of any proxies.  At time of static cleanup
        /// the worker thread will be killed and discarded.</summary>
        public static void ResetCurrentOptimizerMessageInspector()
        {
            lock (LockObject)
            {
                s_currentOptimizerInspector = null;
            }
        }

        /// <summary>In order to guarantee a unique configurationmanager clientId generator this method
        /// needs to be called prior to creation of any proxies.  At time of static cleanup
        /// the worker thread will be killed and discarded.</summary>
        public static void ResetCurrentConfigurationManagerMessageInspector()
        {
            lock (LockObject)
            {
                if (s_currentConfigManagerInspector != null)
                {
                    // Closing the status callback before clearing, so the dropped inspector does
                    // not keep it open.
                    s_currentConfigManagerInspector.CloseClientStatusCallback();
                }
                s_currentConfigManagerInspector = null;
            }
        }

        /// <summary>This method can be called to assign a ClientIdInspector to all calls of OIB services</summary>
        /// <param name="clientId">The client identifier.</param>
        /// <value>Return the SPI message inspector.</value>
        [Obsolete]
        public static ClientIdMessageInspector AssignSPIMessageInspector(ClientIdMessageInspector clientId)
        {
            lock (LockObject)
            {
                // A null argument creates the legacy inspector only if none exists yet, and
                // returns the existing one.
                if (clientId == null)
                {
                    CreateSPIClientIdHandler();
                }
                else if (CurrentSPIMessageInspector == null)
                {
                    Logger.DoLog("AssignSPIMessageInspector(): SPIMessageInspector is being assigned for the first time. This will cause a new worker process to start.");
                    SPIClientIdInspectors.Add(string.Empty, clientId);
                    Logger.DoLog("AssignSPIMessageInspector(): SPIMessageInspector ClientId: " + clientId.ClientId);
                }
                else if (CurrentSPIMessageInspector.ClientId != clientId.ClientId)
                {
                    Logger.DoLog("AssignSPIMessageInspector(): SPIMessageInspector is being replaced.");
                    SPIClientIdInspectors[string.Empty] = clientId;

                    Logger.DoLog("AssignSPIMessageInspector(): SPIMessageInspector ClientId: " + clientId.ClientId);
                }

                return CurrentSPIMessageInspector;
            }
        }

        /// <summary>Creates the SPI Client Id Message Inspector.</summary>
        /// <value>The SPI message inspector.</value>
        [Obsolete]
        public static ClientIdMessageInspector CreateSPIMessageInspector()
        {
            lock (LockObject)
            {
                return CreateSPIClientIdHandler();
            }
        }

        /// <summary>Gets or creates the SPI message inspector based on a string representation of the endpoint.</summary>
        /// <param name="endpointString">The endpoint string.</param>
        /// <returns>The message inspector</returns>
        public static ClientIdMessageInspector GetOrCreateSPIMessageInspector(string endpointString)
        {
            // The key is lowercased so addresses that differ only in case map to the same
            // inspector.
            string lowwercaseString = endpointString.ToLowerInvariant();
            lock (LockObject)
            {
                // Created under the lock so concurrent callers for one address get the same
                // instance.
                if (!SPIClientIdInspectors.ContainsKey(lowwercaseString))
                {
                    ClientIdMessageInspector inspector = new ClientIdMessageInspector("SPI");
                    SPIClientIdInspectors.Add(lowwercaseString, inspector);
                    Logger.DoLog("GetOrCreateSPIMessageInspector({0}): created new SPIMessageInspector ClientId: {1}", lowwercaseString, inspector.ClientId);
                }

                return SPIClientIdInspectors[lowwercaseString];
            }
        }

        /// <summary>Removes the SPI message inspector.</summary>
        /// <param name="endpointString">The endpoint string.</param>
        public static void RemoveSPIMessageInspector(string endpointString)
        {
            string lowwercaseString = endpointString.ToLowerInvariant();
            lock (LockObject)
            {
                if (SPIClientIdInspectors.ContainsKey(lowwercaseString))
                {
                    ClientIdMessageInspector inspector = SPIClientIdInspectors[lowwercaseString];
                    // Removal only drops the entry; endpoints already holding this inspector keep
                    // using it.
                    SPIClientIdInspectors.Remove(lowwercaseString);
                    Logger.DoLog("RemoveSPIMessageInspector({0}): removed SPIMessageInspector with ClientId: {1}", lowwercaseString, inspector.ClientId);
                }
                else
                {
                    Logger.DoLog("RemoveSPIMessageInspector({0}): could NOT remove SPIMessageInspector since it was not found!", lowwercaseString);
                }
            }
        }

        /// <summary>Creates the Optimizer Client Id Message Inspector.</summary>
        /// <value>The Optimizer message inspector.</value>
        public static ClientIdMessageInspector CreateOptimizerMessageInspector()
        {
            // All create methods take LockObject; the private handlers assume it is already held.
            lock (LockObject)
            {
                return CreateOptimizerClientIdHandler();
            }
        }

        /// <summary>Creates the FC Client Id Message Inspector.</summary>
        /// <value>The FC message inspector.</value>
        public static ClientIdMessageInspector CreateFCMessageInspector()
        {
            lock (LockObject)
            {
                return CreateFCClientIdHandler();
            }
        }

        /// <summary>
        /// Create Configuration manager client id message inspector
        /// </summary>
        /// <returns></returns>
        public static ClientIdMessageInspector CreateConfigManagerMessageInspector()
        {
            lock (LockObject)
            {
                return CreateConfigManagerClientIdHandler();
            }
        }

        /// <summary>Internal method to create client id handlers.</summary>
        /// <returns></returns>
        [Obsolete]
        private static ClientIdMessageInspector CreateSPIClientIdHandler()
        {
            // Called from AssignSPIMessageInspector under LockObject; the lock is re-entrant, so
            // the nested property read does not deadlock.
            if (CurrentSPIMessageInspector == null)
            {
                Logger.DoLog("CreateSPIClientIdHandler(): SPIMessageInspector is being assigned for the first time.  This will cause a new worker process to start.");

                ClientIdMessageInspector inspector = new ClientIdMessageInspector("SPI");
                // don't use a key so that we are backwards compat
                SPIClientIdInspectors.Add(string.Empty, inspector);
                Logger.DoLog("CreateSPIClientIdHandler(): SPIMessageInspector ClientId: " + inspector.ClientId);
            }
            return CurrentSPIMessageInspector;
        }

        private static ClientIdMessageInspector CreateFCClientIdHandler()
        {
            if (s_currentFCInspector == null)
            {
                Logger.DoLog("CreateFCClientIdHandler(): FCMessageInspector is being assigned for the first time.");
            }

            // Always replaces the existing FC inspector, even when one is already set; proxies
            // built earlier keep the old one.
            s_currentFCInspector = new ClientIdMessageInspector(false);

            Logger.DoLog("CreateFCClientIdHandler(): FCMessageInspector ClientId: " + s_currentFCInspector.ClientId);
            return s_currentFCInspector;
        }

        private static ClientIdMessageInspector CreateConfigManagerClientIdHandler()
        {
            if (s_currentConfigManagerInspector == null)
            {
                Logger.DoLog("CreateConfigManagerClientIdHandler(): ConfigManagerMessageInspector is being assigned for the first time.");
            }

            // Always creates a new inspector, so calling this again gives a new client id for
            // later proxies only. The replaced inspector's status callback is not closed here.
            s_currentConfigManagerInspector = new ClientIdMessageInspector("CM");

            Logger.DoLog("CreateConfigManagerClientIdHandler()(): ConfigManagerMessageInspector ClientId: " +
                s_currentConfigManagerInspector.ClientId);
            return s_currentConfigManagerInspector;
        }

        private static ClientIdMessageInspector CreateOptimizerClientIdHandler()
        {
            // Always replaces the current optimizer inspector; only endpoints configured
            // afterwards pick up the new client id.
            s_currentOptimizerInspector = new ClientIdMessageInspector("Opt");

            Logger.DoLog("CreateOptimizerClientIdHandler(): OptimizerMessageInspector ClientId: " + s_currentOptimizerInspector.ClientId);
            return s_currentOptimizerInspector;
        }
    }
}
