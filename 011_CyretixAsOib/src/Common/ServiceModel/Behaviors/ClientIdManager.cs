/*
 * Holds the process-wide ClientIdMessageInspector instances. There is one slot each for the
 * optimizer, the configuration manager and the factory calendar, and a dictionary of SPI
 * inspectors keyed by lower-cased endpoint address, where the empty key holds the legacy shared
 * SPI inspector. Every public method and property takes LockObject, and the private
 * Create...ClientIdHandler helpers rely on the caller already holding it. The optimizer,
 * configuration manager and factory calendar Create methods always build a fresh inspector and
 * overwrite their slot. GetOrCreateSPIMessageInspector reuses an existing entry instead. Reset and
 * Remove clear entries so that the next lookup produces a new id.
 */
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.Common.ServiceModel.Behaviors
{
    public static class ClientIdManager
    {
        /// <summary>
        /// Public so callers can group several manager calls under one lock. C# lock is re-entrant,
        /// which is why methods already holding it can still call locking getters such as
        /// CurrentSPIMessageInspector.
        /// </summary>
        public static readonly object LockObject = new object();

        //that is needed for the different Spi related endpoints coexist!
        private static readonly Dictionary<string, ClientIdMessageInspector> SPIClientIdInspectors = new Dictionary<string, ClientIdMessageInspector>();

        /// <summary>
        /// Reads the legacy shared SPI inspector stored under the empty key, and returns null if
        /// none was created or assigned.
        /// </summary>
        [System.Obsolete]
        public static ClientIdMessageInspector CurrentSPIMessageInspector
        {
            get
            {
                lock (LockObject)
                {
                    if (SPIClientIdInspectors.ContainsKey(string.Empty))
                        return SPIClientIdInspectors[string.Empty];
                }
                return null;
            }
        }

        //only one optimizer/configManager per client!
        private static ClientIdMessageInspector s_currentFCInspector;
        /// <summary>
        /// Each slot is null until its Create method runs; the two Reset methods set the optimizer
        /// and configuration manager slots back to null.
        /// </summary>
        private static ClientIdMessageInspector s_currentOptimizerInspector;
        private static ClientIdMessageInspector s_currentConfigManagerInspector;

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

        /// <summary>
        /// Only clears the slot; the dropped inspector's callback host is not closed here.
        /// </summary>
        public static void ResetCurrentOptimizerMessageInspector()
        {
            lock (LockObject)
            {
                s_currentOptimizerInspector = null;
            }
        }

        /// <summary>
        /// Closes the inspector's status callback first, which also empties its client id. It then
        /// clears the slot so the next lookup creates a new inspector with a new id.
        /// </summary>
        public static void ResetCurrentConfigurationManagerMessageInspector()
        {
            lock (LockObject)
            {
                s_currentConfigManagerInspector?.CloseClientStatusCallback();
                s_currentConfigManagerInspector = null;
            }
        }

        //kept for backwards compatibility
        [System.Obsolete]
        public static ClientIdMessageInspector AssignSPIMessageInspector(ClientIdMessageInspector clientId)
        {
            // Four cases apply. A null argument creates the shared inspector if it is absent. A
            // first non-null argument is stored under the empty key. A different id replaces the
            // stored one, and the same id leaves the stored instance in place. The stored
            // inspector is returned, which need not be the argument.
            lock (LockObject)
            {
                if (clientId == null)
                {
                    CreateSPIClientIdHandler();
                }
                else if (CurrentSPIMessageInspector == null)
                {
                    Logger.DoLog("AssignSPIMessageInspector(): SPIMessageInspector is being assigned for the first time. This will cause a new worker process to start.");
                    //first assignment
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

        [System.Obsolete]
        public static ClientIdMessageInspector CreateSPIMessageInspector()
        {
            lock (LockObject)
            {
                return CreateSPIClientIdHandler();
            }
        }

        /// <summary>
        /// Keys are lower-cased with the invariant culture, so two addresses differing only in
        /// letter case share one inspector and id. A null string fails on ToLowerInvariant before
        /// the lock is taken.
        /// </summary>
        public static ClientIdMessageInspector GetOrCreateSPIMessageInspector(string endpointString) //creates or retrieves by full endpoint string a message inspector instance
        {
            var lowerEndpointString = endpointString.ToLowerInvariant();
            lock (LockObject)
            {
                if (!SPIClientIdInspectors.ContainsKey(lowerEndpointString))
                {
                    var inspector = new ClientIdMessageInspector("SPI");
                    SPIClientIdInspectors.Add(lowerEndpointString, inspector);
                    Logger.DoLog("GetOrCreateSPIMessageInspector({0}): created new SPIMessageInspector ClientId: {1}", lowerEndpointString, inspector.ClientId); 
                }
                return SPIClientIdInspectors[lowerEndpointString];
            }
        }

        /// <summary>
        /// Only removes the dictionary entry without closing the removed inspector's callback; the
        /// log records whether the key was found.
        /// </summary>
        public static void RemoveSPIMessageInspector(string endpointString)
        {
            var lowerEndpointString = endpointString.ToLowerInvariant();
            lock (LockObject)
            {
                if (SPIClientIdInspectors.ContainsKey(lowerEndpointString))
                {
                    var inspector = SPIClientIdInspectors[lowerEndpointString];
                    SPIClientIdInspectors.Remove(lowerEndpointString);
                    Logger.DoLog("RemoveSPIMessageInspector({0}): removed SPIMessageInspector with ClientId: {1}", lowerEndpointString, inspector.ClientId);
                }
                else
                {
                    Logger.DoLog("RemoveSPIMessageInspector({0}): could NOT remove SPIMessageInspector since it was not found!", lowerEndpointString);
                }
            }
        }

        /// <summary>
        /// Replaces any existing optimizer inspector with a new one carrying a new id, so endpoints
        /// resolved after this call use the new id.
        /// </summary>
        public static ClientIdMessageInspector CreateOptimizerMessageInspector()
        {
            lock (LockObject)
            {
                return CreateOptimizerClientIdHandler();
            }
        }

        public static ClientIdMessageInspector CreateFCMessageInspector()
        {
            lock (LockObject)
            {
                return CreateFCClientIdHandler();
            }
        }

        public static ClientIdMessageInspector CreateConfigManagerMessageInspector()
        {
            lock (LockObject)
            {
                return CreateConfigManagerClientIdHandler();
            }
        }

        [System.Obsolete]
        private static ClientIdMessageInspector CreateSPIClientIdHandler()
        {
            //this will be shared by all endpoints created from all the Spi SDKs

            if (CurrentSPIMessageInspector == null)
            {
                //initial creation
                Logger.DoLog("CreateSPIClientIdHandler(): SPIMessageInspector is being assigned for the first time.  This will cause a new worker process to start.");
                // Created only while the empty key is absent, so repeated calls return the same
                // shared instance.
                var inspector = new ClientIdMessageInspector("SPI");                
                SPIClientIdInspectors.Add(string.Empty, inspector);
                Logger.DoLog("CreateSPIClientIdHandler(): SPIMessageInspector ClientId: " + inspector.ClientId);
            }
            return CurrentSPIMessageInspector;
        }

        private static ClientIdMessageInspector CreateFCClientIdHandler()
        {
            if (s_currentFCInspector == null) //initial creation
            {
                Logger.DoLog("CreateFCClientIdHandler(): FCMessageInspector is being assigned for the first time.");
            }
            // Unlike the other kinds, this inspector has the status callback disabled, so its
            // Start only makes a GUID and starts no host.
            s_currentFCInspector = new ClientIdMessageInspector(false);
            Logger.DoLog("CreateFCClientIdHandler(): FCMessageInspector ClientId: " + s_currentFCInspector.ClientId);
            return s_currentFCInspector;
        }

        /// <summary>
        /// Overwrites the slot without closing the previous inspector's callback; the null check
        /// only decides whether the first-creation message is logged.
        /// </summary>
        private static ClientIdMessageInspector CreateConfigManagerClientIdHandler()
        {
            if (s_currentConfigManagerInspector == null) //initial creation
            {
                Logger.DoLog("CreateConfigManagerClientIdHandler(): ConfigManagerMessageInspector is being assigned for the first time.");
            }
            s_currentConfigManagerInspector = new ClientIdMessageInspector("CM");
            Logger.DoLog("CreateConfigManagerClientIdHandler()(): ConfigManagerMessageInspector ClientId: " + s_currentConfigManagerInspector.ClientId);
            return s_currentConfigManagerInspector;
        }


        private static ClientIdMessageInspector CreateOptimizerClientIdHandler()
        {
            s_currentOptimizerInspector = new ClientIdMessageInspector("Opt");
            Logger.DoLog("CreateOptimizerClientIdHandler(): OptimizerMessageInspector ClientId: " + s_currentOptimizerInspector.ClientId);
            return s_currentOptimizerInspector;
        }
    }
}
