/*
 * Gives client-side access to a remote service locator over WCF and keeps a local cache of service
 * descriptions keyed by ID. Remote methods first get a channel through GetChannel, then run the
 * operation through EndpointCache.DoReliableCallFactory. Each returned data contract then passes
 * through GetAndUpdateOrAddServiceDescription, so the cache and the returned objects are the same
 * instances. The FromCache methods send no query by criteria to the server; they load the whole
 * cache once through InitializeIfNotYetInitialized and filter it locally with
 * ServiceDescriptionFilter. Cache access is serialized on the owning Session's LockObject, and the
 * Fire methods raise change events, optionally posted to the session's synchronization context.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Linq;
using System.Text;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Filter;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Helper;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using Cyretix.As.Oib.ServiceLocator.Contracts.Data;
using Cyretix.As.Oib.ServiceLocator.Contracts.Service;
using Cyretix.As.Oib.ServiceLocator.Contracts.Faults;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects
{
    /// <summary>
    /// Owned by a Session: the constructor is internal and takes the session whose LockObject,
    /// SynchronizationContext and GetObject this class uses. Public results are proxy-side
    /// ServiceDescription objects, converted from and to the contract types of the
    /// ServiceLocator.Contracts.Data namespace.
    /// </summary>
    public class ServiceLocator
    {
        #region Fields

        /// <summary>
        /// Key under which EndpointCache tracks this class's channels. The same key goes to every
        /// reliable call, to GetChannel and to ReleaseAllChannels, so they all refer to one channel
        /// set.
        /// </summary>
        private const string SlIdent = "ServiceLocatorProxy";
        /// <summary>
        /// True once a full GetAllServices load has filled the cache. It is reset only by
        /// Reinitialize or by a failed load, and it is read and written only under the session
        /// lock.
        /// </summary>
        private bool                                               _cacheInitialized;
        private readonly Session                                   _session;
        /// <summary>
        /// Null until the first GetChannel call. Each GetChannel call replaces it with whatever the
        /// endpoint helper returns, and it is passed to every reliable call afterwards.
        /// </summary>
        private ChannelFactory<IServiceLocator>                    _factory;
        /// <summary>
        /// Proxy descriptions keyed by ID.Value. Entries are added or updated only by
        /// GetAndUpdateOrAddServiceDescription and removed by RemoveServiceDescriptionFromCache.
        /// The whole cache is emptied at the start of each initialization, and descriptions without
        /// an ID never enter it.
        /// </summary>
        private readonly Dictionary<int, ServiceDescription>       _serviceDescriptionsCache = new Dictionary<int, ServiceDescription>();

        #endregion

        #region Events

        /// <summary>
        /// These events are raised only through the internal Fire methods further down; no public
        /// method of this class raises them.
        /// </summary>
        public event PropertyUpdateEvent PropertyUpdate;
        public event ListAddedEvent ListAdded;
        public event ListRemovedEvent ListRemoved;
        public event ObjectCreatedEvent ObjectCreated;
        public event ObjectDeletedEvent ObjectDeleted;
        public event TransactionCommitEvent TransactionCommitted;

        #endregion

        #region Constructor

        /// <summary>
        /// Only stores the session. No channel is opened and the cache stays empty until a method
        /// needs them.
        /// </summary>
        internal ServiceLocator(Session session)
        {
            Logger.DoLog("ServiceLocator constructor starting");
            _session = session;

            Logger.DoLog("ServiceLocator constructor finished");
        }

        #endregion

        #region Properties

        [Obsolete]
        public static bool IsReliable
        {
            get
            {
                return true;
            }
            set
            {
            }
        }
        /// <summary>
        /// Reports the address of the current channel factory, or the literal text 'Not set yet'
        /// before GetChannel has created one, so ToString can run at any time.
        /// </summary>
        internal string EndpointAddress
        {
            get
            {
                if (_factory?.Endpoint.Address != null) return _factory.Endpoint.Address.ToString();
                return "Not set yet";
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Pings the locator through a new or reused channel. Both catch blocks only log and
        /// rethrow, so callers get the original exception whether or not it is a fault contract.
        /// </summary>
        public int CheckAlive()
        {
            Logger.DoLog("ServiceLocator.CheckAlive() called");

            try
            {
                var proxy = GetChannel();
                // The operation is passed as a delegate, together with SlIdent and the current
                // factory, and EndpointCache.DoReliableCallFactory invokes it.
                return EndpointCache.DoReliableCallFactory(SlIdent, proxy.CheckAlive, _factory);
            }
            catch (FaultException<ServiceLocatorFault> ex)
            {
                Logger.DoLog("ServiceLocator.CheckAlive() got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ServiceLocator.CheckAlive() got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Queries the remote locator by criteria and merges every result into the cache. The
        /// returned entries are the cached instances, so a description the caller already holds is
        /// updated in place. A result without an ID yields a null entry, because
        /// GetAndUpdateOrAddServiceDescription returns null for it.
        /// </summary>
        public List<ServiceDescription> FindServices(ServiceMatchCriteria criteria)
        {
            Logger.DoLog("ServiceLocator.FindServices({0}) called", criteria);
            List<ServiceDescription> retval = null;

            try
            {
                // Conversion happens before the channel is fetched, so an invalid criteria object
                // fails here without touching the factory.
                var criteriaDc   = ToDcServiceMatchCriteria(criteria);
                var proxy        = GetChannel();
                var serviceResults = EndpointCache.DoReliableCallFactory(SlIdent, proxy.FindServices, criteriaDc, _factory);
                // ToList runs the merge now, inside the try, so merge failures are logged here; a
                // lazy sequence would run them later in the caller.
                retval = serviceResults.Select(GetAndUpdateOrAddServiceDescription).ToList();
            }
            catch (FaultException<ServiceLocatorFault> ex)
            {
                Logger.DoLog("ServiceLocator.FindServices({0}) got exception!", Logger.LogLevel.Error, ex, criteria);
                throw;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ServiceLocator.FindServices({0}) got exception!", Logger.LogLevel.Error, ex, criteria);
                throw;
            }
            finally
            {
                // Runs on success and on failure; when an exception was thrown, retval is still
                // null at this point.
                Logger.DoLog("ServiceLocator.FindServices({0}) finished, returning {1}", criteria, retval.Log());
            }

            return retval;
        }

        /// <summary>
        /// Answers the same kind of query as FindServices, but locally. The whole cache is turned
        /// back into contract objects so ServiceDescriptionFilter can apply the criteria, and the
        /// matches are converted into new proxy objects rather than the cached instances.
        /// </summary>
        public List<ServiceDescription> FindServicesFromCache(ServiceMatchCriteria criteria)
        {
            Logger.DoLog("ServiceLocator.FindServicesFromCache({0}) called", criteria);
            List<ServiceDescription> retval = null;

            try
            {
                // The lock covers initialization, the snapshot of Values and the filtering, so no
                // other thread changes the cache between these steps. Monitor locks are reentrant,
                // so the nested locks in InitializeIfNotYetInitialized and
                // GetAndUpdateOrAddServiceDescription do not deadlock.
                lock (_session.LockObject)
                {
                    // If the initial load fails, the exception is swallowed there and filtering
                    // runs on whatever the cache holds, possibly nothing. The next call tries the
                    // load again.
                    InitializeIfNotYetInitialized();

                    var result = ServiceDescriptionFilter.GetServiceDescriptionByCriteria(ToDcServiceMatchCriteria(criteria),
                         ToDCServiceDescription(_serviceDescriptionsCache.Values.ToList()));
                    retval = ToProxyServiceDescription(result);
                }
            }
            catch (FaultException<ServiceLocatorFault> ex)
            {
                Logger.DoLog("ServiceLocator.FindServicesFromCache({0}) got exception!", Logger.LogLevel.Error, ex, criteria);
                throw;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ServiceLocator.FindServicesFromCache({0}) got exception!", Logger.LogLevel.Error, ex, criteria);
                throw;
            }
            finally
            {
                Logger.DoLog("ServiceLocator.FindServicesFromCache({0}) finished, returning {1}", criteria, retval.Log());
            }

            return retval;
        }

        /// <summary>
        /// Always asks the remote locator, even after initialization, and refreshes or adds every
        /// returned entry in the cache. Entries that the server no longer reports are not dropped
        /// from the cache here.
        /// </summary>
        public List<ServiceDescription> GetAllServices()
        {
            Logger.DoLog("ServiceLocator.GetAllServices() called");
            List<ServiceDescription> retval = null;

            try
            {
                retval = GetAllServicesInternal();
            }
            catch (FaultException<ServiceLocatorFault> ex)
            {
                Logger.DoLog("ServiceLocator.GetAllServices() got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ServiceLocator.GetAllServices() got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("ServiceLocator.GetAllServices() finished, returning {0}", retval.Log());
            }

            return retval;
        }

        /// <summary>
        /// Returns a new list over the cached instances. Callers can change the list without
        /// touching the cache, but they share the description objects with it.
        /// </summary>
        public List<ServiceDescription> GetAllServicesFromCache()
        {
            Logger.DoLog("ServiceLocator.GetAllServicesFromCache() called");
            List<ServiceDescription> retval = null;

            try
            {
                lock (_session.LockObject)
                {
                    InitializeIfNotYetInitialized();
                    // The values are copied while the lock is held, so the list is a consistent
                    // snapshot even if another thread changes the cache right after.
                    retval = new List<ServiceDescription>(_serviceDescriptionsCache.Values);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("ServiceLocator.GetAllServicesFromCache() got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("ServiceLocator.GetAllServicesFromCache() finished, returning {0}", retval.Log());
            }

            return retval;
        }

        /// <summary>
        /// Remote counterpart of GetServicesFromCache. The configured object is converted to its
        /// contract form, with null staying null, and the returned descriptions are merged into the
        /// cache.
        /// </summary>
        public List<ServiceDescription> GetServices(Isa95Base configuredObject)
        {
            Logger.DoLog("ServiceLocator.GetServices({0}) called", configuredObject);
            List<ServiceDescription> retval = null;

            try
            {
                var configuredObjectDc = ToDCIsaBase(configuredObject);
                var proxy              = GetChannel();

                var serviceDescriptions = EndpointCache.DoReliableCallFactory(SlIdent, proxy.GetServices, configuredObjectDc, _factory);
                retval = serviceDescriptions.Select(GetAndUpdateOrAddServiceDescription).ToList();
            }
            catch (FaultException<ServiceLocatorFault> ex)
            {
                Logger.DoLog("ServiceLocator.GetServices({0}) got exception!", Logger.LogLevel.Error, ex, configuredObject);
                throw;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ServiceLocator.GetServices({0}) got exception!", Logger.LogLevel.Error, ex, configuredObject);
                throw;
            }
            finally
            {
                Logger.DoLog("ServiceLocator.GetServices({0}) finished, returning {1}", configuredObject, retval.Log());
            }

            return retval;
        }

        /// <summary>
        /// Filters the cached descriptions by the object's OID with the flag set to true. That flag
        /// is the only difference from GetServicesWithoutParentsFromCache, which passes false. A
        /// null configuredObject passes a null OID to the filter.
        /// </summary>
        public List<ServiceDescription> GetServicesFromCache(Isa95Base configuredObject)
        {
            Logger.DoLog("ServiceLocator.GetServicesFromCache({0}) called", configuredObject);
            List<ServiceDescription> retval = null;

            try
            {
                lock (_session.LockObject)
                {
                    InitializeIfNotYetInitialized();

                    var getServicesResult = ServiceDescriptionFilter.GetServiceDescriptionByIsa95Base(configuredObject?.OID, true, 
                        ToDCServiceDescription(_serviceDescriptionsCache.Values.ToList()));
                    retval = ToProxyServiceDescription(getServicesResult);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("ServiceLocator.GetServicesFromCache({0}) got exception!", Logger.LogLevel.Error, ex, configuredObject);
                throw;
            }
            finally
            {
                Logger.DoLog("ServiceLocator.GetServicesFromCache({0}) finished, returning {1}", configuredObject, retval);
            }

            return retval;
        }

        /// <summary>
        /// Same flow as GetServices, but calls the remote GetServicesWithoutParents operation;
        /// results are merged into the cache in the same way.
        /// </summary>
        public List<ServiceDescription> GetServicesWithoutParents(Isa95Base configuredObject)
        {
            Logger.DoLog("ServiceLocator.GetServicesWithoutParents({0}) called", configuredObject);
            List<ServiceDescription> retval = null;

            try
            {
                var configuredObjectDc = ToDCIsaBase(configuredObject);
                var proxy              = GetChannel();

                var serviceDescriptions = EndpointCache.DoReliableCallFactory(SlIdent, proxy.GetServicesWithoutParents, configuredObjectDc, _factory);
                retval = serviceDescriptions.Select(GetAndUpdateOrAddServiceDescription).ToList();
            }
            catch (FaultException<ServiceLocatorFault> ex)
            {
                Logger.DoLog("ServiceLocator.GetServicesWithoutParents({0}) got exception!", Logger.LogLevel.Error, ex, configuredObject);
                throw;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ServiceLocator.GetServicesWithoutParents({0}) got exception!", Logger.LogLevel.Error, ex, configuredObject);
                throw;
            }
            finally
            {
                Logger.DoLog("ServiceLocator.GetServicesWithoutParents({0}) finished, returning {1}", configuredObject, retval.Log());
            }

            return retval;
        }

        /// <summary>
        /// Local variant that passes false to the filter; locking, initialization and conversion
        /// work as in GetServicesFromCache.
        /// </summary>
        public List<ServiceDescription> GetServicesWithoutParentsFromCache(Isa95Base configuredObject)
        {
            Logger.DoLog("ServiceLocator.GetServicesWithoutParentsFromCache({0}) called", configuredObject);
            List<ServiceDescription> retval = null;

            try
            {
                lock (_session.LockObject)
                {
                    InitializeIfNotYetInitialized();

                    var getServicesResult = ServiceDescriptionFilter.GetServiceDescriptionByIsa95Base(configuredObject?.OID, false, 
                                ToDCServiceDescription(_serviceDescriptionsCache.Values.ToList()));
                    retval = ToProxyServiceDescription(getServicesResult);
                }
            }
            catch (FaultException<ServiceLocatorFault> ex)
            {
                Logger.DoLog("ServiceLocator.GetServicesWithoutParentsFromCache({0}) got exception!", Logger.LogLevel.Error, ex, configuredObject);
                throw;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ServiceLocator.GetServicesWithoutParentsFromCache({0}) got exception!", Logger.LogLevel.Error, ex, configuredObject);
                throw;
            }
            finally
            {
                Logger.DoLog("ServiceLocator.GetServicesWithoutParentsFromCache({0}) finished, returning {1}", configuredObject, retval.Log());
            }

            return retval;
        }

        /// <summary>
        /// Sends the description to the locator and returns the cached instance for the ID the
        /// server answers with. If that ID was already cached, the existing object is updated in
        /// place and returned instead of the argument; a reply without an ID gives null.
        /// </summary>
        public ServiceDescription RegisterService(ServiceDescription description)
        {
            Logger.DoLog("ServiceLocator.RegisterService({0}) called", description);

            try
            {
                var proxy    = GetChannel();
                var dcResult = EndpointCache.DoReliableCallFactory(SlIdent, proxy.RegisterService, ToDCServiceDescription(description), _factory);
                return GetAndUpdateOrAddServiceDescription(dcResult);
            }
            catch (FaultException<ServiceLocatorFault> ex)
            {
                Logger.DoLog("ServiceLocator.RegisterService({0}) got exception!", Logger.LogLevel.Error, ex, description);
                throw;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ServiceLocator.RegisterService({0}) got exception!", Logger.LogLevel.Error, ex, description);
                throw;
            }
        }

        /// <summary>
        /// Saves through the enhanced remote operation, passing allowConfigurationOverwrite through
        /// unchanged, then merges the server's reply into the cache. The merged instance is not
        /// returned; callers read it back through the cache methods.
        /// </summary>
        public void SaveServiceDescription(ServiceDescription description, bool allowConfigurationOverwrite)
        {
            Logger.DoLog("ServiceLocator.SaveServiceDescription({0}, {1}) called", description, allowConfigurationOverwrite);

            try
            {
                var dcDescription = ToDCServiceDescription(description);
                var proxy         = GetChannel();
                // The reply replaces the local contract object, so the cache is updated with what
                // the server returned, not with what was sent.
                dcDescription = EndpointCache.DoReliableCallFactory(SlIdent, proxy.SaveServiceDescriptionEnhanced, dcDescription, allowConfigurationOverwrite, _factory);
                GetAndUpdateOrAddServiceDescription(dcDescription);
            }
            catch (FaultException<ServiceLocatorFault> ex)
            {
                Logger.DoLog("ServiceLocator.SaveServiceDescription({0}, {1}) got exception!", Logger.LogLevel.Error, ex, description, allowConfigurationOverwrite);
                throw;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ServiceLocator.SaveServiceDescription({0}, {1}) got exception!", Logger.LogLevel.Error, ex, description, allowConfigurationOverwrite);
                throw;
            }
            finally
            {
                Logger.DoLog("ServiceLocator.SaveServiceDescription({0}, {1}) finished, returning", description, allowConfigurationOverwrite);
            }
        }

        /// <summary>
        /// Unregisters through the enhanced operation. The entry is dropped from the cache only
        /// when the server returns a description; a null reply leaves the cache unchanged.
        /// </summary>
        public void UnregisterService(ServiceDescription description)
        {
            Logger.DoLog("ServiceLocator.UnregisterService({0}) called", description);

            try
            {
                var dcDescription = ToDCServiceDescription(description);
                var proxy         = GetChannel();
                dcDescription = EndpointCache.DoReliableCallFactory(SlIdent, proxy.UnregisterServiceEnhanced, dcDescription, _factory);

                if (dcDescription != null)
                {
                    // The temporary proxy object only carries the ID; removal is by ID.Value, so
                    // the cached instance itself is not needed.
                    RemoveServiceDescriptionFromCache(new ServiceDescription(dcDescription));
                }
            }
            catch (FaultException<ServiceLocatorFault> ex)
            {
                Logger.DoLog("ServiceLocator.UnregisterService({0}) got exception!", Logger.LogLevel.Error, ex, description);
                throw;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ServiceLocator.UnregisterService({0}) got exception!", Logger.LogLevel.Error, ex, description);
                throw;
            }
        }

        /// <summary>
        /// Builds a short diagnostic string from the endpoint address and the cache size.
        /// Exceptions from these formatting steps are swallowed, and whatever was appended so far
        /// is returned.
        /// </summary>
        public override string ToString()
        {
            var strb = new StringBuilder();

            try
            {
                strb.AppendFormatSafe(" Endpoint: '{0}', ", EndpointAddress);
                strb.AppendFormatSafe(" Count ServiceDescriptions: '{0}', ", _serviceDescriptionsCache.Count);
            }
            catch
            {
                // ignore
            }
            return strb.ToString();
        }

        /// <summary>
        /// Releases every channel EndpointCache holds under SlIdent, passing a one-second TimeSpan
        /// and false. The factory field and the cache are left as they are.
        /// </summary>
        internal void DisposeInternal()
        {
            EndpointCache.ReleaseAllChannels(SlIdent, TimeSpan.FromSeconds(1), false);
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Raises ListAdded when it has subscribers. The handler call is posted to the session's
        /// SynchronizationContext when one was captured and the static
        /// Session.MarshalEventsToSessionCreatorThreadStatic switch is on; then it runs later.
        /// Otherwise it runs synchronously on the calling thread. The other Fire methods follow the
        /// same pattern for their own events.
        /// </summary>
        internal void FireListAdded(ListAddedArgs args)
        {
            try
            {
                if (ListAdded != null)
                {
                    Logger.DoLog("ServiceLocator.FireListAdded({0}) called", args);
                    // When Post is used, the 'finished' log line is written before the handlers
                    // run, and an exception thrown by a handler surfaces on that context rather
                    // than in the catch below.
                    if (_session.SynchronizationContext != null && Session.MarshalEventsToSessionCreatorThreadStatic)
                    {
                        _session.SynchronizationContext.Post(a =>
                        {
                            // The event field is read again when the posted callback runs, so it
                            // reflects subscriptions as they stand at that moment, not at the time
                            // of Post.
                            ListAdded.Invoke(this, args);
                        }, null);
                    }
                    else
                    {
                        ListAdded.Invoke(this, args);
                    }
                    Logger.DoLog("ServiceLocator.FireListAdded() finished");
                }
            }
            catch (Exception e)
            {
                // On the synchronous path, handler exceptions are logged and not rethrown, so a
                // failing subscriber does not break the code that fires the event.
                Logger.DoLog("ServiceLocator.ListAdded callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Same dispatch as FireListAdded, applied to ListRemoved.
        /// </summary>
        internal void FireListRemoved(ListRemovedArgs args)
        {
            try
            {
                if (ListRemoved != null)
                {
                    Logger.DoLog("ServiceLocator.FireListRemoved({0}) called", args);
                    if (_session.SynchronizationContext != null && Session.MarshalEventsToSessionCreatorThreadStatic)
                    {
                        _session.SynchronizationContext.Post(a =>
                        {
                            ListRemoved.Invoke(this, args);
                        }, null);
                    }
                    else
                    {
                        ListRemoved.Invoke(this, args);
                    }
                    Logger.DoLog("ServiceLocator.FireListRemoved() finished");
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("ServiceLocator.ListRemoved callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Same dispatch as FireListAdded, applied to ObjectCreated.
        /// </summary>
        internal void FireObjectCreated(ObjectCreatedArgs args)
        {
            try
            {
                if (ObjectCreated != null)
                {
                    Logger.DoLog("ServiceLocator.FireObjectCreated({0}) called", args);
                    if (_session.SynchronizationContext != null && Session.MarshalEventsToSessionCreatorThreadStatic)
                    {
                        _session.SynchronizationContext.Post(a =>
                        {
                            ObjectCreated.Invoke(this, args);
                        }, null);
                    }
                    else
                    {
                        ObjectCreated.Invoke(this, args);
                    }
                    Logger.DoLog("ServiceLocator.FireObjectCreated() finished");
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("ServiceLocator.FireObjectCreated callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Same dispatch as FireListAdded, applied to ObjectDeleted.
        /// </summary>
        internal void FireObjectDeleted(ObjectDeletedArgs args)
        {
            try
            {
                if (ObjectDeleted != null)
                {
                    Logger.DoLog("ServiceLocator.FireObjectDeleted({0}) called", args);
                    if (_session.SynchronizationContext != null && Session.MarshalEventsToSessionCreatorThreadStatic)
                    {
                        _session.SynchronizationContext.Post(a =>
                        {
                            ObjectDeleted.Invoke(this, args);
                        }, null);
                    }
                    else
                    {
                        ObjectDeleted.Invoke(this, args);
                    }
                    Logger.DoLog("ServiceLocator.FireObjectDeleted() finished");
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("ServiceLocator.FireObjectDeleted callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Same dispatch as FireListAdded, applied to PropertyUpdate.
        /// </summary>
        internal void FirePropertyUpdate(PropertyUpdateArgs args)
        {
            try
            {
                if (PropertyUpdate != null)
                {
                    Logger.DoLog("ServiceLocator.FirePropertyUpdate({0}) called", args);
                    if (_session.SynchronizationContext != null && Session.MarshalEventsToSessionCreatorThreadStatic)
                    {
                        _session.SynchronizationContext.Post(a =>
                        {
                            PropertyUpdate.Invoke(this, args);
                        }, null);
                    }
                    else
                    {
                        PropertyUpdate.Invoke(this, args);
                    }
                    Logger.DoLog("ServiceLocator.FirePropertyUpdate() finished");
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("ServiceLocator.PropertyUpdate callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Same dispatch as FireListAdded, applied to TransactionCommitted.
        /// </summary>
        internal void FireTransactionCommitted(TransactionCommittedArgs args)
        {
            try
            {
                if (TransactionCommitted != null)
                {
                    Logger.DoLog("ServiceLocator.FireTransactionCommitted({0}) called", args);
                    if (_session.SynchronizationContext != null && Session.MarshalEventsToSessionCreatorThreadStatic)
                    {
                        _session.SynchronizationContext.Post(a =>
                        {
                            TransactionCommitted.Invoke(this, args);
                        }, null);
                    }
                    else
                    {
                        TransactionCommitted.Invoke(this, args);
                    }
                    Logger.DoLog("ServiceLocator.FireTransactionCommitted() finished");
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("ServiceLocator.TransactionCommitted callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Merges one contract description into the cache and returns the cached proxy instance.
        /// Example: if ID 42 is already cached, the existing object is updated from the contract
        /// and its layout element is looked up again. If 42 is absent, a new proxy object is built,
        /// stored under 42 and returned. A contract without an ID returns null and leaves the cache
        /// untouched.
        /// </summary>
        internal ServiceDescription GetAndUpdateOrAddServiceDescription(Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceDescription dcDescription)
        {
            // Checked before taking the lock, since a description without an ID has no cache key.
            if (!dcDescription.ID.HasValue)
            {
                return null;
            }

            lock (_session.LockObject)
            {
                ServiceDescription retval;
                if (_serviceDescriptionsCache.TryGetValue(dcDescription.ID.Value, out retval))
                {
                    retval.UpdateFromService(dcDescription);
                    // The layout element is looked up again after every update, so it follows the
                    // FactoryElementId the object holds after the update.
                    SetConfiguredFactoryLayoutElement(retval);
                    return retval;
                }

                retval = ToProxyServiceDescription(dcDescription);
                _serviceDescriptionsCache.Add(dcDescription.ID.Value, retval);
                Logger.DoLog("Added to cache: {0}", retval);
                return retval;
            }
        }

        /// <summary>
        /// Triggers the one-time cache load; it does nothing if the cache is already loaded.
        /// </summary>
        internal void Initialize()
        {
            InitializeIfNotYetInitialized();
        }

        /// <summary>
        /// Forces a new full load. Clearing the flag and reloading happen inside one lock, so other
        /// cache readers wait until the new contents are in place. If the load fails, the flag
        /// stays false and the cache holds only what was added before the failure.
        /// </summary>
        internal void Reinitialize()
        {
            lock (_session.LockObject)
            {
                _cacheInitialized = false;
                InitializeIfNotYetInitialized();
            }
        }

        /// <summary>
        /// Loads the full cache once: it clears the cache, then fetches all services, whose merge
        /// step fills it again. Exceptions are logged and swallowed, so callers go on with the
        /// cache as it is, and the flag remains false so the next call tries again.
        /// </summary>
        private void InitializeIfNotYetInitialized()
        {
            lock (_session.LockObject)
            {
                if (!_cacheInitialized)
                {
                    try
                    {
                        Logger.DoLog("InitializeIfNotYetInitialized() starting.");
                        // Clearing first drops entries the server no longer reports; without it, a
                        // reload could only add and update.
                        _serviceDescriptionsCache.Clear();

                        //Just fetch all services
                        GetAllServicesInternal();

                        // Set only after the fetch returns, so a failed fetch never marks the
                        // cache as loaded.
                        _cacheInitialized = true;
                        Logger.DoLog("InitializeIfNotYetInitialized() finished.");
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("InitializeIfNotYetInitialized(): Got exception when initializing SL cache: " + ex);
                        _cacheInitialized = false;
                    }
                }
            }
        }

        /// <summary>
        /// Removes a cached entry by ID and ignores null descriptions and descriptions without an
        /// ID. The cache is loaded first if needed, so a removal before any load still runs the
        /// full fetch; if the ID is not found, nothing is logged.
        /// </summary>
        internal void RemoveServiceDescriptionFromCache(ServiceDescription description)
        {
            lock (_session.LockObject)
            {
                if (description == null)
                {
                    return;
                }
                if (!description.ID.HasValue)
                {
                    return;
                }
                InitializeIfNotYetInitialized();
                if (_serviceDescriptionsCache.Remove(description.ID.Value))
                {
                    Logger.DoLog("Removed ServiceDescription '{0}' from cache.", description);
                }
            }
        }

        /// <summary>
        /// Builds the contract form field by field; it is static because it needs no session state.
        /// Configuration is set only when a layout element is attached, otherwise it keeps the
        /// contract's default. The reverse direction does not copy ConfiguredFactoryLayoutElement;
        /// ToProxyServiceDescription resolves it from FactoryElementId instead.
        /// </summary>
        internal static Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceDescription ToDCServiceDescription(Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.ServiceDescription serviceDescription)
        {
            var retval = new Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceDescription
            {
                Version = serviceDescription.Version,
                ServiceVersion = serviceDescription.ServiceVersion,
                ServiceName = serviceDescription.ServiceName,
                Product = serviceDescription.Product,
                OrderIndex = serviceDescription.OrderIndex,
                OIBInternalService = serviceDescription.OIBInternalService,
                ID = serviceDescription.ID,
                HealthCheckEndpoint = serviceDescription.HealthCheckEndpoint,
                Grouped = serviceDescription.Grouped,
                FactoryElementId = serviceDescription.FactoryElementId,
                EquipmentConnectorEndpoint = serviceDescription.EquipmentConnectorEndpoint,
                Description = serviceDescription.Description,
                GlobalService = serviceDescription.GlobalService,
                MetadataEndpoints = serviceDescription.MetadataEndpoints,
                DeactivateHealthCheck = serviceDescription.DeactivateHealthCheck
            };
            if (serviceDescription.ConfiguredFactoryLayoutElement != null)
            {
                retval.Configuration = ToDCIsaBase(serviceDescription.ConfiguredFactoryLayoutElement);
            }

            return retval;
        }

        /// <summary>
        /// List overload used by the FromCache methods to hand the cache to
        /// ServiceDescriptionFilter; it returns a new list of newly built contract objects.
        /// </summary>
        internal IList<Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceDescription> ToDCServiceDescription(IList<ServiceDescription> descriptions)
        {
            return descriptions.Select(ToDCServiceDescription).ToList();
        }

        /// <summary>
        /// Creates a new proxy object from the contract and attaches its layout element. It never
        /// consults the cache, so code that needs the shared cached instance uses
        /// GetAndUpdateOrAddServiceDescription instead.
        /// </summary>
        internal Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.ServiceDescription ToProxyServiceDescription(Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceDescription dcDescription)
        {
            var retval = new Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.ServiceDescription(dcDescription);
            SetConfiguredFactoryLayoutElement(retval);

            return retval;
        }

        /// <summary>
        /// List overload; each element goes through the single-item conversion above.
        /// </summary>
        internal List<Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.ServiceDescription> ToProxyServiceDescription(IList<Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceDescription> descriptions)
        {
            return descriptions.Select(ToProxyServiceDescription).ToList();
        }

        #endregion Internal Methods

        #region Private Methods

        /// <summary>
        /// Every remote method calls this first, so _factory is current before EndpointCache is
        /// asked for a channel under SlIdent and before the factory is passed to the reliable call.
        /// </summary>
        private IServiceLocator GetChannel()
        {
            //Call method that sets _factory
            _factory = ServiceLocatorProxyEndpointHelper.GetChannelFactory<IServiceLocator>(true, _factory);

            //This won't actually create a new channel
            //if there is an old, usable one present
            return EndpointCache.GetChannel<IServiceLocator>(SlIdent, _factory, Logger.LogLevel.Warn);
        }
        /// <summary>
        /// Resolves the layout element from the session only for a positive FactoryElementId. With
        /// 17, the element becomes _session.GetObject(17, true); with 0 or a negative value, any
        /// element attached earlier is cleared to null.
        /// </summary>
        private void SetConfiguredFactoryLayoutElement(Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.ServiceDescription serviceDescription)
        {
            serviceDescription.ConfiguredFactoryLayoutElement = serviceDescription.FactoryElementId > 0 ? _session.GetObject(serviceDescription.FactoryElementId, true) : null;
        }

        /// <summary>
        /// Converts the proxy object to its contract form for sending. Null maps to null, which
        /// GetServices and GetServicesWithoutParents pass on unchanged. OID becomes the contract
        /// ID, and CustomAttributes is copied into a new dictionary, so adding or removing keys on
        /// one side does not affect the other.
        /// </summary>
        private static Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Isa95Base ToDCIsaBase(Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base isaBase)
        {
            if (isaBase == null)
            {
                return null;
            }

            return new Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Isa95Base()
            {
                Comment = isaBase.Comment,
                ExtensionData = isaBase.ExtensionData,
                ExtensionSchema = isaBase.ExtensionSchema,
                ID = isaBase.OID,
                Name = isaBase.Name,
                ObjectType = isaBase.ObjectType,
                ObjectTypeBase = isaBase.ObjectTypeBase,
                CustomAttributes = new Dictionary<string, string>(isaBase.CustomAttributes),
                ParentOID = isaBase.ParentOID,
                Path = isaBase.Path
            };
        }

        /// <summary>
        /// Copies seven criteria fields only when their Check flag is set; an unchecked field keeps
        /// the new contract object's default. Example: with CheckProduct false and Product set,
        /// Product stays at its default in the result. The remaining fields are copied
        /// unconditionally, including the CheckGrouped flag, which is sent along with Grouped
        /// rather than applied here.
        /// </summary>
        private static Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceMatchCriteria ToDcServiceMatchCriteria(ServiceMatchCriteria serviceMatchCriteria)
        {
            var retVal = new Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceMatchCriteria();

            if (serviceMatchCriteria.CheckEndpoint)
            {
                retVal.Endpoint = serviceMatchCriteria.Endpoint;
            }

            if (serviceMatchCriteria.CheckHealthCheckEndpoint)
            {
                retVal.HealthCheckEndpoint = serviceMatchCriteria.HealthCheckEndpoint;
            }

            if (serviceMatchCriteria.CheckProduct)
            {
                retVal.Product = serviceMatchCriteria.Product;
            }

            if (serviceMatchCriteria.CheckSIPLACEProOID)
            {
                retVal.SIPLACEProOID_Long = serviceMatchCriteria.SIPLACEProOID_Long;
            }

            if (serviceMatchCriteria.CheckSIPLACEProPath)
            {
                retVal.SIPLACEProPath = serviceMatchCriteria.SIPLACEProPath;
            }

            if (serviceMatchCriteria.CheckServiceName)
            {
                retVal.ServiceName = serviceMatchCriteria.ServiceName;
            }

            if (serviceMatchCriteria.CheckServiceVersion)
            {
                retVal.ServiceVersion = serviceMatchCriteria.ServiceVersion;
            }

            retVal.CustomProperties = serviceMatchCriteria.CustomProperties;
            retVal.SIPLACEProDBId = serviceMatchCriteria.SIPLACEProDBId;
            retVal.SIPLACEProObjectType = serviceMatchCriteria.SIPLACEProObjectType;
            retVal.DoNotReturnDefaultServices = serviceMatchCriteria.DoNotReturnDefaultServices;
            retVal.CheckGrouped = serviceMatchCriteria.CheckGrouped;
            retVal.Grouped = serviceMatchCriteria.Grouped;
            retVal.ConfigurationToStartWithSearching = serviceMatchCriteria.ConfigurationToStartWithSearching;
            retVal.SearchForEndpointSubstring = serviceMatchCriteria.SearchForEndpointSubstring;
            retVal.SearchForHealthCheckEndpointSubstring = serviceMatchCriteria.SearchForHealthCheckEndpointSubstring;

            return retVal;
        }

        /// <summary>
        /// Shared by GetAllServices and the cache initialization. Every result passes through
        /// GetAndUpdateOrAddServiceDescription, so this call fills the cache as a side effect, and
        /// a result without an ID becomes a null entry in the list.
        /// </summary>
        private List<ServiceDescription> GetAllServicesInternal()
        {
            var proxy    = GetChannel();
            return EndpointCache.DoReliableCallFactory(SlIdent, proxy.GetAllServices, _factory).Select(GetAndUpdateOrAddServiceDescription).ToList();
        }

        #endregion Private Methods
    }
}
