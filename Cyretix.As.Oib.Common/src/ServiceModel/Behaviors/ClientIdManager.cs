using System;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.Common.ServiceModel.Behaviors
{
    /// <summary>
    /// This static class maintains CurrentSPIMessageInspector, CurrentOptimizerMessageInspector, CurrentFCMessageInspector and CurrentConfigManagerMessageInspector singleton
    /// instances. Use <see cref="AssignSPIMessageInspector"/> method to set sole instance
    /// of a ClientIdMessageInspector.
    /// </summary>
    public static class ClientIdManager
    {
        #region Private Data Members

        private static ClientIdMessageInspector s_currentFCInspector;
        private static ClientIdMessageInspector s_currentOptimizerInspector;
        private static ClientIdMessageInspector s_currentConfigManagerInspector;

        #endregion Private Data Members

        #region Public Properties

        /// <summary>
        /// Gets the current SPI message inspector in use, or null if its not assigned.
        /// When there is an instance assigned, do send only that instance to other proxies.
        /// with a few exceptions (optimizer, Factory Calendar). In other words, do not assign
        /// any other instances than the <see cref="SPIClientIdInspectors"/> instance to WCF
        /// message handler endpoints of regular proxies. This is to ensure single worker 
        /// process remains alive for the client.
        /// </summary>
        [Obsolete]
        public static ClientIdMessageInspector CurrentSPIMessageInspector
        {
            get
            {
                lock (LockObject)
                {
                    // The obsolete single shared SPI inspector lives in the per-endpoint
                    // dictionary under the empty-string key.
                    if (SPIClientIdInspectors.ContainsKey(string.Empty))
                    {
                        return SPIClientIdInspectors[string.Empty];
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Returns configuration manager's message inspector instance
        /// </summary>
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

        /// <summary>
        /// Returns optimizer's message inspector instance
        /// </summary>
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
        /// <summary>
        /// Returns Factory Calendar's message inspector instance
        /// </summary>
        public static ClientIdMessageInspector CurrentFCMessageInspector
        {
            get
            {
                lock (LockObject)
                {
                    return s_currentFCInspector;
                }
            }
        }

        #endregion Public Properties

        #region Public Methods
        /// <summary>
        /// Resets current Optimizer message inspector instance
        /// </summary>
        public static void ResetCurrentOptimizerMessageInspector()
        {
            lock (LockObject)
            {
                s_currentOptimizerInspector = null;
            }
        }

        /// <summary>
        /// Resets current configuration manager message inspector instance
        /// </summary>
        public static void ResetCurrentConfigurationManagerMessageInspector()
        {
            lock (LockObject)
            {
                if (s_currentConfigManagerInspector != null)
                {
                    // The callback is closed before the reference is dropped, so the next Create
                    // call starts with a fresh inspector.
                    s_currentConfigManagerInspector.CloseClientStatusCallback();
                }
                s_currentConfigManagerInspector = null;
            }
        }

        /// <summary>
        /// Assigns a client id message inspector instance to be returned every time after <see cref="M:CreateSPIMessageInspector"/> method is called.
         /// It should be called once for the lifetime of the client
         /// process that uses SiplacePro services.
        /// </summary>
        /// <param name="clientId"> An instance of ClientIdMessageInspector class. If null is passed
        /// then <see cref="M:CreateSPIMessageInspector"/> will assign its instance to the current handler.
        /// </param>
        /// <returns>The assigned ClientIdMessageInspector instance</returns>
        [Obsolete]
        public static ClientIdMessageInspector AssignSPIMessageInspector(ClientIdMessageInspector clientId)
        {
            lock (LockObject)
            {
                // Passing null creates the shared inspector only when none exists, and otherwise
                // leaves the current one in place.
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

        /// <summary>
        /// Creates or returns a shared inspector instance to be used by proxies.
        /// You have to call <see cref="M:AssignSPIMessageInspector"/> method once before calling this for the first time.
        /// Use only this instance in proxies unless its for an Optimizer session.
        /// See Usage guide section in SiplacePro documentation.
        /// </summary>
        /// <returns>An instance of <see cref="ClientIdMessageInspector"/> class.</returns>
        [Obsolete]
        public static ClientIdMessageInspector CreateSPIMessageInspector()
        {
            lock (LockObject)
            {
                return CreateSPIClientIdHandler();
            }
        }

        /// <summary>
        /// Gets an instance of SPIMessageInspector for the specific endpoint
        /// </summary>
        /// <param name="endpointString">The endpoint that needs a SPIMessageInspector instance</param>
        /// <returns></returns>
        public static ClientIdMessageInspector GetOrCreateSPIMessageInspector(string endpointString)
        {
            string lowerEndpointString = endpointString.ToLowerInvariant();
            lock (LockObject)
            {
                // Keys are lower-cased on both add and remove, so addresses that differ only in
                // case share one inspector.
                if (!SPIClientIdInspectors.ContainsKey(lowerEndpointString))
                {
                    ClientIdMessageInspector newInspector = new ClientIdMessageInspector("SPI");
                    SPIClientIdInspectors.Add(lowerEndpointString, newInspector);
                    Logger.DoLog("GetOrCreateSPIMessageInspector({0}): created new SPIMessageInspector ClientId: {1}", 
                        lowerEndpointString, newInspector.ClientId);
                }
                return SPIClientIdInspectors[lowerEndpointString];
            }
        }

        /// <summary>
        /// Removes (and closes) a SPIMessageInspector from the current list of inspectors
        /// </summary>
        /// <param name="endpointString">The endpoint that was initially used to create a SPIMessageInspector</param>
        public static void RemoveSPIMessageInspector(string endpointString)
        {
            string lowerEndpointString = endpointString.ToLowerInvariant();
            lock (LockObject)
            {
                if (SPIClientIdInspectors.ContainsKey(lowerEndpointString))
                {
                    ClientIdMessageInspector theInspector = SPIClientIdInspectors[lowerEndpointString];
                    // The inspector is only taken out of the dictionary here. Nothing on it is
                    // closed or disposed.
                    SPIClientIdInspectors.Remove(lowerEndpointString);
                    Logger.DoLog("RemoveSPIMessageInspector({0}): removed SPIMessageInspector with ClientId: {1}", 
                        lowerEndpointString, theInspector.ClientId);
                }
                else
                {
                    Logger.DoLog("RemoveSPIMessageInspector({0}): could NOT remove SPIMessageInspector since it was not found!", 
                        lowerEndpointString);
                }
            }
        }

        /// <summary>
        /// Returns optimizer's message inspector instance. Use this object only
        /// to hook up optimizer proxy and nothing else.
        /// </summary>
        public static ClientIdMessageInspector CreateOptimizerMessageInspector()
        {
            lock (LockObject)
            {
                return CreateOptimizerClientIdHandler();
            }
        }
        /// <summary>
        /// Returns Factory Calendar's message inspector instance. Use this object only
        /// to hook up Factory Calendar proxy and nothing else.
        /// </summary>
        public static ClientIdMessageInspector CreateFCMessageInspector()
        {
            lock (LockObject)
            {
                return CreateFCClientIdHandler();
            }
        }

        /// <summary>
        /// Returns configuration manager's message inspector instance
        /// </summary>
        public static ClientIdMessageInspector CreateConfigManagerMessageInspector()
        {
            lock (LockObject)
            {
                return CreateConfigManagerClientIdHandler();
            }
        }
        #endregion Public Methods

        #region Private Methods
        [Obsolete]
        private static ClientIdMessageInspector CreateSPIClientIdHandler()
        {
            // The callers hold LockObject when they reach this method. CurrentSPIMessageInspector
            // takes the same lock again, which is allowed because Monitor locks are reentrant.
            if (CurrentSPIMessageInspector == null)
            {
                Logger.DoLog("CreateSPIClientIdHandler(): SPIMessageInspector is being assigned for the first time."
                    + "  This will cause a new worker process to start.");
                ClientIdMessageInspector newInspector = new ClientIdMessageInspector("SPI");
                SPIClientIdInspectors.Add(string.Empty, newInspector);
                Logger.DoLog("CreateSPIClientIdHandler(): SPIMessageInspector ClientId: " + newInspector.ClientId);
            }
            return CurrentSPIMessageInspector;
        }

        private static ClientIdMessageInspector CreateFCClientIdHandler()
        {
            if (s_currentFCInspector == null)
            {
                Logger.DoLog("CreateFCClientIdHandler(): FCMessageInspector is being assigned for the first time.");
            }
            // Always replaces the existing instance rather than returning it. Only the log message
            // depends on whether one already existed.
            s_currentFCInspector = new ClientIdMessageInspector(false); // since factory calendar doesn't care about worker process
            Logger.DoLog("CreateFCClientIdHandler(): FCMessageInspector ClientId: " + s_currentFCInspector.ClientId);
            return s_currentFCInspector;
        }
        private static ClientIdMessageInspector CreateConfigManagerClientIdHandler()
        {
            if (s_currentConfigManagerInspector == null)
            {
                Logger.DoLog("CreateConfigManagerClientIdHandler(): ConfigManagerMessageInspector is being assigned for the first time.");
            }
            // Each call issues a new inspector, and any previous one is dropped without
            // CloseClientStatusCallback being called on it.
            s_currentConfigManagerInspector = new ClientIdMessageInspector("CM");
            Logger.DoLog("CreateConfigManagerClientIdHandler()(): ConfigManagerMessageInspector ClientId: " + s_currentConfigManagerInspector.ClientId);
            return s_currentConfigManagerInspector;
        }
        private static ClientIdMessageInspector CreateOptimizerClientIdHandler()
        {
            // Each call issues a new inspector and replaces the previous one.
            s_currentOptimizerInspector = new ClientIdMessageInspector("Opt");
            Logger.DoLog("CreateOptimizerClientIdHandler(): OptimizerMessageInspector ClientId: " + s_currentOptimizerInspector.ClientId);
            return s_currentOptimizerInspector;
        }

        #endregion Private Methods

        #region Private Data Declartions
        /// <summary>
        /// Used to safeguard writes to member variables
        /// </summary>
        public static readonly object LockObject = new object();

        // dictionary of ClientIdMessageInspectors for each endpoint to manage transport sessions
        private static readonly Dictionary<string, ClientIdMessageInspector> SPIClientIdInspectors = new Dictionary<string, ClientIdMessageInspector>();
        #endregion Private Data Declartions
    }
}
