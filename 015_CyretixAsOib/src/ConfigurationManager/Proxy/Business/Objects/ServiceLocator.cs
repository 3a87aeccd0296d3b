/*
 * Forwards service registration and lookup calls over a WCF channel to a remote service locator,
 * and keeps a per-session cache of service descriptions keyed by their integer ID. Every remote
 * call first calls GetChannel, which refreshes _factory and borrows a channel from EndpointCache
 * under the SlIdent key, then runs through EndpointCache.DoReliableCallFactory. Returned
 * data-contract descriptions are merged into the cache by GetAndUpdateOrAddServiceDescription, so
 * one proxy object per ID is reused and updated in place. The FromCache variants make no lookup
 * call of their own: they fill the whole cache once through InitializeIfNotYetInitialized and then
 * filter it locally. All cache access is serialized on the owning session's LockObject, and the
 * Fire methods raise change events, either directly or posted to the session's
 * SynchronizationContext.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Threading;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Helper;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Filter;
using Cyretix.As.Oib.ServiceLocator.Contracts.Faults;
using Cyretix.As.Oib.ServiceLocator.Contracts.Service;
using Log = Cyretix.As.Oib.Common.Proxy.Logging.Logger;
using DcServiceDescription = Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceDescription;
using DcServiceMatchCriteria = Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceMatchCriteria;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects
{
    public class ServiceLocator
    {
        #region implementation of IServiceLocatorConfiguration

        /// <summary>
        /// Any use of this property produces a compiler warning because of the attribute. The
        /// getter returns true in every case, and the setter discards the assigned value, so writes
        /// have no effect.
        /// </summary>
        [Obsolete]
        public static bool IsReliable
        {
            get { return true; }

            set
            {
                //nop --> new implementation on communication layer
            }
        }

        /// <summary>
        /// Reads the address of the current channel factory. It returns the placeholder text until
        /// GetChannel first assigns _factory, which happens on the first remote call. ToString uses
        /// it.
        /// </summary>
        internal string EndpointAddress
        {
            get
            {
                // The null-conditional covers the time before any channel factory exists; the
                // Address check covers a factory whose endpoint has no address.
                if (_factory?.Endpoint.Address != null)
                {
                    return _factory.Endpoint.Address.ToString();
                }
                return "Not set yet";
            }
        }

        /// <summary>
        /// Business method of SL. Simple check method.
        /// </summary>
        public int CheckAlive()
        {
            // The scope labels log entries written during this call with the operation name. It is
            // disposed when the using block ends, including when an exception leaves it.
            using (new Log4NetRuntimeContextScope("CheckAlive"))
            {
                Log.DoLog("ServiceLocator.CheckAlive() called");

                try
                {
                    IServiceLocator channel = GetChannel();
                    // _factory is read after GetChannel has run, so the reliable call receives the
                    // factory that GetChannel just refreshed, not an older one.
                    int answer = EndpointCache.DoReliableCallFactory(SlIdent, channel.CheckAlive, _factory);
                    return answer;
                }
                catch (FaultException<ServiceLocatorFault> dataFaultExp)
                {
                    // FaultException<ServiceLocatorFault> derives from Exception, so C# requires
                    // this catch to come before the general one. Both catches only log, and then
                    // rethrow with a bare throw so the caller sees the original exception and
                    // stack trace.
                    Log.DoLog("ServiceLocator.CheckAlive() got exception!", Log.LogLevel.Error, dataFaultExp);
                    throw;
                }
                catch (Exception e)
                {
                    Log.DoLog("ServiceLocator.CheckAlive() got exception!", Log.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Business method of SL
        /// </summary>
        public List<ServiceDescription> FindServices(ServiceMatchCriteria criteria)
        {
            using (new Log4NetRuntimeContextScope("FindServices"))
            {
                Log.DoLog("ServiceLocator.FindServices({0}) called", criteria);
                // result stays null if anything throws, and the finally block below logs that null
                // value before the exception propagates.
                List<ServiceDescription> result = null;
                try
                {
                    // Converting the criteria before GetChannel means a criteria object that fails
                    // to convert fails here, before any channel is opened. A null criteria throws
                    // NullReferenceException inside the conversion, and the catch below logs and
                    // rethrows it.
                    DcServiceMatchCriteria dcCriteria = ToDcServiceMatchCriteria(criteria);
                    IServiceLocator channel = GetChannel();

                    List<DcServiceDescription> dcDescriptions =
                    EndpointCache.DoReliableCallFactory(SlIdent, channel.FindServices, dcCriteria, _factory);

                    // The lock makes merging a batch of results atomic with respect to the
                    // FromCache readers and to Reinitialize. GetAndUpdateOrAddServiceDescription
                    // locks the same object again, which works because Monitor locks are
                    // re-entrant on the same thread.
                    lock (_session.LockObject)
                    {
                        // Entries whose ID is null map to null, so the returned list can contain
                        // null items. The list order follows the order of the service's reply.
                        result = dcDescriptions.Select(GetAndUpdateOrAddServiceDescription).ToList();
                    }
                }
                catch (FaultException<ServiceLocatorFault> dataFaultExp)
                {
                    Log.DoLog(
                        "ServiceLocator.FindServices({0}) got exception!",
                        Log.LogLevel.Error,
                        dataFaultExp,
                        criteria);
                    throw;
                }
                catch (Exception e)
                {
                    Log.DoLog(
                        "ServiceLocator.FindServices({0}) got exception!",
                        Log.LogLevel.Error,
                        e,
                        criteria);
                    throw;
                }
                finally
                {
                    // The finally block runs on success and on failure, so a failed call logs both
                    // the error and a finished line with a null result.
                    Log.DoLog("ServiceLocator.FindServices({0}) finished, returning {1}", criteria, result.Log());
                }
                return result;
            }
        }

        /// <summary>
        /// Business method of SL
        /// Same as FindServices but with it uses the local cache instead of calling SL.
        /// </summary>
        public List<ServiceDescription> FindServicesFromCache(ServiceMatchCriteria criteria)
        {
            using (new Log4NetRuntimeContextScope("FindServicesFromCache"))
            {
                Log.DoLog("ServiceLocator.FindServicesFromCache({0}) called", criteria);
                List<ServiceDescription> result = null;
                try
                {
                    // The lock is held across the initial load, and that load can make a remote
                    // GetAllServices call. Other threads waiting for the session lock wait for
                    // that call to finish.
                    lock (_session.LockObject)
                    {
                        // If loading fails, the failure is logged and swallowed, and the filter
                        // below runs on whatever the cache holds at that point.
                        InitializeIfNotYetInitialized();

                        // The cached proxies are converted to data contracts so the shared filter
                        // can run on them, and the matches are converted back. The results are
                        // therefore new ServiceDescription instances, not the cached ones, and
                        // each has its layout element looked up again through the session.
                        result = ToProxyServiceDescription(
                            ServiceDescriptionFilter.GetServiceDescriptionByCriteria(
                                ToDcServiceMatchCriteria(criteria),
                                ToDCServiceDescription(
                                    _serviceDescriptionsCache.Values.ToList()
                                )
                            )
                        );
                    }
                }
                catch (FaultException<ServiceLocatorFault> dataFaultExp)
                {
                    Log.DoLog(
                        "ServiceLocator.FindServicesFromCache({0}) got exception!",
                        Log.LogLevel.Error,
                        dataFaultExp,
                        criteria);
                    throw;
                }
                catch (Exception e)
                {
                    Log.DoLog(
                        "ServiceLocator.FindServicesFromCache({0}) got exception!",
                        Log.LogLevel.Error,
                        e,
                        criteria);
                    throw;
                }
                finally
                {
                    Log.DoLog(
                        "ServiceLocator.FindServicesFromCache({0}) finished, returning {1}",
                        criteria,
                        result.Log());
                }
                return result;
            }
        }


        /// <summary>
        /// Business method of SL
        /// </summary>
        public List<ServiceDescription> GetAllServices()
        {
            using (new Log4NetRuntimeContextScope("GetAllServices"))
            {
                Log.DoLog("ServiceLocator.GetAllServices() called");
                List<ServiceDescription> result = null;
                try
                {
                    // Fetches every service remotely and merges each one into the cache. Unlike
                    // the FromCache methods, it does not set _cacheInitialized.
                    result = GetAllServicesInternal();
                }
                catch (FaultException<ServiceLocatorFault> dataFaultExp)
                {
                    Log.DoLog("ServiceLocator.GetAllServices() got exception!", Log.LogLevel.Error, dataFaultExp);
                    throw;
                }
                catch (Exception e)
                {
                    Log.DoLog("ServiceLocator.GetAllServices() got exception!", Log.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    Log.DoLog("ServiceLocator.GetAllServices() finished, returning {0}", result.Log());
                }
                return result;
            }
        }

        /// <summary>
        /// Business method of SL
        /// Same as GetAllServices but with it uses the local cache instead of calling SL.
        /// </summary>
        public List<ServiceDescription> GetAllServicesFromCache()
        {
            using (new Log4NetRuntimeContextScope("GetAllServicesFromCache"))
            {
                Log.DoLog("ServiceLocator.GetAllServicesFromCache() called");
                List<ServiceDescription> result = null;
                try
                {
                    // The cache is copied into a new list while the lock is held, so callers can
                    // enumerate the result while other threads change the dictionary. The items
                    // themselves are the shared cached instances.
                    lock (_session.LockObject)
                    {
                        InitializeIfNotYetInitialized();
                        result = new List<ServiceDescription>(_serviceDescriptionsCache.Values);
                    }
                }
                catch (Exception e)
                {
                    Log.DoLog(
                        "ServiceLocator.GetAllServicesFromCache() got exception!",
                        Log.LogLevel.Error,
                        e);
                    throw;
                }
                finally
                {
                    Log.DoLog("ServiceLocator.GetAllServicesFromCache() finished, returning {0}", result.Log());
                }
                return result;
            }
        }

        /// <summary>
        /// Business method of SL
        /// </summary>
        public List<ServiceDescription> GetServices(Isa95Base configuredObject)
        {
            using (new Log4NetRuntimeContextScope("GetServices"))
            {
                Log.DoLog("ServiceLocator.GetServices({0}) called", configuredObject);
                List<ServiceDescription> result = null;
                try
                {
                    // A null configuredObject becomes a null data-contract object, which is then
                    // sent to the service as it is.
                    Contracts.Data.Isa95Base dcIsaBase = ToDCIsaBase(configuredObject);

                    IServiceLocator channel = GetChannel();
                    List<DcServiceDescription> dcResult =
                        EndpointCache.DoReliableCallFactory(
                            SlIdent, channel.GetServices, dcIsaBase, _factory);

                    lock (_session.LockObject)
                    {
                        result = dcResult.Select(GetAndUpdateOrAddServiceDescription).ToList();
                    }
                }
                catch (FaultException<ServiceLocatorFault> dataFaultExp)
                {
                    Log.DoLog(
                        "ServiceLocator.GetServices({0}) got exception!",
                        Log.LogLevel.Error,
                        dataFaultExp,
                        configuredObject);
                    throw;
                }
                catch (Exception e)
                {
                    Log.DoLog(
                        "ServiceLocator.GetServices({0}) got exception!",
                        Log.LogLevel.Error,
                        e,
                        configuredObject);
                    throw;
                }
                finally
                {
                    Log.DoLog(
                        "ServiceLocator.GetServices({0}) finished, returning {1}",
                        configuredObject,
                        result.Log());
                }
                return result;
            }
        }


        /// <summary>
        /// Business method of SL
        /// Same as GetServices but with it uses the local cache instead of calling SL.
        /// </summary>
        /// <param name="configuredObject"></param>
        /// <returns></returns>
        public List<ServiceDescription> GetServicesFromCache(Isa95Base configuredObject)
        {
            using (new Log4NetRuntimeContextScope("GetServicesFromCache"))
            {
                Log.DoLog("ServiceLocator.GetServicesFromCache({0}) called", configuredObject);
                List<ServiceDescription> result = null;
                try
                {
                    // The filter takes the object's OID, or null when configuredObject is null,
                    // and the flag true. GetServicesWithoutParentsFromCache passes false, and that
                    // flag is the only difference between the two methods.
                    lock (_session.LockObject)
                    {
                        InitializeIfNotYetInitialized();
                        result = ToProxyServiceDescription(
                            ServiceDescriptionFilter.GetServiceDescriptionByIsa95Base(
                                configuredObject?.OID,
                                true,
                                ToDCServiceDescription(
                                    _serviceDescriptionsCache.Values.ToList()
                                )
                            )
                        );
                    }
                }
                catch (Exception e)
                {
                    Log.DoLog(
                        "ServiceLocator.GetServicesFromCache({0}) got exception!",
                        Log.LogLevel.Error,
                        e,
                        configuredObject);
                    throw;
                }
                finally
                {
                    Log.DoLog(
                        "ServiceLocator.GetServicesFromCache({0}) finished, returning {1}",
                        configuredObject,
                        result);
                }
                return result;
            }
        }

        /// <summary>
        /// Business method of SL
        /// </summary>
        public List<ServiceDescription> GetServicesWithoutParents(Isa95Base configuredObject)
        {
            using (new Log4NetRuntimeContextScope("GetServicesWithoutParents"))
            {
                Log.DoLog("ServiceLocator.GetServicesWithoutParents({0}) called", configuredObject);
                List<ServiceDescription> result = null;
                try
                {
                    Contracts.Data.Isa95Base dcIsaBase = ToDCIsaBase(configuredObject);

                    IServiceLocator channel = GetChannel();
                    List<DcServiceDescription> dcResult =
                        EndpointCache.DoReliableCallFactory(
                            SlIdent, channel.GetServicesWithoutParents, dcIsaBase, _factory);

                    lock (_session.LockObject)
                    {
                        result = dcResult.Select(GetAndUpdateOrAddServiceDescription).ToList();
                    }
                }
                catch (FaultException<ServiceLocatorFault> dataFaultExp)
                {
                    Log.DoLog(
                        "ServiceLocator.GetServicesWithoutParents({0}) got exception!",
                        Log.LogLevel.Error,
                        dataFaultExp,
                        configuredObject);
                    throw;
                }
                catch (Exception e)
                {
                    Log.DoLog(
                        "ServiceLocator.GetServicesWithoutParents({0}) got exception!",
                        Log.LogLevel.Error,
                        e,
                        configuredObject);
                    throw;
                }
                finally
                {
                    Log.DoLog(
                        "ServiceLocator.GetServicesWithoutParents({0}) finished, returning {1}",
                        configuredObject,
                        result.Log());
                }
                return result;
            }
        }

        /// <summary>
        /// Business method of SL
        /// Same as GetServicesWithoutParents but with it uses the local cache instead of calling SL.
        /// </summary>
        /// <param name="configuredObject"></param>
        /// <returns></returns>
        public List<ServiceDescription> GetServicesWithoutParentsFromCache(Isa95Base configuredObject)
        {
            using (new Log4NetRuntimeContextScope("GetServicesWithoutParentsFromCache"))
            {
                Log.DoLog("ServiceLocator.GetServicesWithoutParentsFromCache({0}) called", configuredObject);
                List<ServiceDescription> result = null;
                try
                {
                    lock (_session.LockObject)
                    {
                        InitializeIfNotYetInitialized();
                        // Same local filtering as GetServicesFromCache, with the flag set to
                        // false. As there, the results are fresh proxies built from the cached
                        // entries.
                        result = ToProxyServiceDescription(
                            ServiceDescriptionFilter.GetServiceDescriptionByIsa95Base(
                                configuredObject?.OID,
                                false,
                                ToDCServiceDescription(
                                    _serviceDescriptionsCache.Values.ToList()
                                )
                            )
                        );
                    }
                }
                catch (FaultException<ServiceLocatorFault> dataFaultExp)
                {
                    Log.DoLog(
                        "ServiceLocator.GetServicesWithoutParentsFromCache({0}) got exception!",
                        Log.LogLevel.Error,
                        dataFaultExp,
                        configuredObject);
                    throw;
                }
                catch (Exception e)
                {
                    Log.DoLog(
                        "ServiceLocator.GetServicesWithoutParentsFromCache({0}) got exception!",
                        Log.LogLevel.Error,
                        e,
                        configuredObject);
                    throw;
                }
                finally
                {
                    Log.DoLog(
                        "ServiceLocator.GetServicesWithoutParentsFromCache({0}) finished, returning {1}",
                        configuredObject,
                        result.Log());
                }
                return result;
            }
        }

        /// <summary>
        /// Business method of SL
        /// </summary>
        public ServiceDescription RegisterService(ServiceDescription description)
        {
            using (new Log4NetRuntimeContextScope("RegisterService"))
            {
                Log.DoLog("ServiceLocator.RegisterService({0}) called", description);
                try
                {
                    IServiceLocator channel = GetChannel();

                    DcServiceDescription dcDesc =
                    EndpointCache.DoReliableCallFactory(SlIdent, channel.RegisterService, ToDCServiceDescription(description), _factory);
                    
                    // Merges the registered description into the cache and returns the cached
                    // instance. The result is null when the reply carries no ID.
                    return GetAndUpdateOrAddServiceDescription(dcDesc);
                }
                catch (FaultException<ServiceLocatorFault> dataFaultExp)
                {
                    Log.DoLog(
                        "ServiceLocator.RegisterService({0}) got exception!",
                        Log.LogLevel.Error,
                        dataFaultExp,
                        description);
                    throw;
                }
                catch (Exception e)
                {
                    Log.DoLog(
                        "ServiceLocator.RegisterService({0}) got exception!",
                        Log.LogLevel.Error,
                        e,
                        description);
                    throw;
                }
            }
        }

        /// <summary>
        /// Business method of SL
        /// </summary>
        public void SaveServiceDescription(ServiceDescription description, bool allowConfigurationOverwrite)
        {
            using (new Log4NetRuntimeContextScope("SaveServiceDescription"))
            {
                Log.DoLog(
                    "ServiceLocator.SaveServiceDescription({0}, {1}) called",
                    description,
                    allowConfigurationOverwrite);
                try
                {
                    // The local description is converted first; the enhanced save call returns the
                    // stored version, which replaces dcDesc.
                    DcServiceDescription dcDesc = ToDCServiceDescription(description);

                    IServiceLocator channel = GetChannel();
                    dcDesc =
                    EndpointCache.DoReliableCallFactory
                        (SlIdent, channel.SaveServiceDescriptionEnhanced, dcDesc, allowConfigurationOverwrite, _factory);
                    // Merging the service's reply, rather than the caller's argument, makes the
                    // cache hold what the service actually stored. The merged instance is not
                    // returned to the caller.
                    GetAndUpdateOrAddServiceDescription(dcDesc);
                }
                catch (FaultException<ServiceLocatorFault> dataFaultExp)
                {
                    Log.DoLog(
                        "ServiceLocator.SaveServiceDescription({0}, {1}) got exception!",
                        Log.LogLevel.Error,
                        dataFaultExp,
                        description,
                        allowConfigurationOverwrite);
                    throw;
                }
                catch (Exception e)
                {
                    Log.DoLog(
                        "ServiceLocator.SaveServiceDescription({0}, {1}) got exception!",
                        Log.LogLevel.Error,
                        e,
                        description,
                        allowConfigurationOverwrite);
                    throw;
                }
                finally
                {
                    Log.DoLog(
                        "ServiceLocator.SaveServiceDescription({0}, {1}) finished, returning",
                        description,
                        allowConfigurationOverwrite);
                }
            }
        }

        /// <summary>
        /// Business method of SL
        /// </summary>
        public void UnregisterService(ServiceDescription description)
        {
            using (new Log4NetRuntimeContextScope("UnregisterService"))
            {
                Log.DoLog("ServiceLocator.UnregisterService({0}) called", description);
                try
                {
                    DcServiceDescription dcService = ToDCServiceDescription(description);

                    IServiceLocator channel = GetChannel();
                    dcService =
                    EndpointCache.DoReliableCallFactory
                        (SlIdent, channel.UnregisterServiceEnhanced, dcService, _factory);
                    // The cache entry is removed only when the service returns a description. Only
                    // the ID of the wrapper matters to RemoveServiceDescriptionFromCache; wrapping
                    // it in a ServiceDescription adapts the type.
                    if (dcService != null)
                    {
                        // remove from process cache
                        RemoveServiceDescriptionFromCache(new ServiceDescription(dcService));
                    }
                }
                catch (FaultException<ServiceLocatorFault> dataFaultExp)
                {
                    Log.DoLog(
                        "ServiceLocator.UnregisterService({0}) got exception!",
                        Log.LogLevel.Error,
                        dataFaultExp,
                        description);
                    throw;
                }
                catch (Exception e)
                {
                    Log.DoLog(
                        "ServiceLocator.UnregisterService({0}) got exception!",
                        Log.LogLevel.Error,
                        e,
                        description);
                    throw;
                }
            }
        }

        #endregion

        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            // Any exception while formatting is swallowed, so ToString returns whatever text was
            // appended before the failure, possibly an empty string.
            try
            {
                result.AppendFormatSafe(" Endpoint: '{0}', ", EndpointAddress);
                result.AppendFormatSafe(" Count ServiceDescriptions: '{0}', ", _serviceDescriptionsCache.Count);
            }
            catch
            {
                // ignored
            }
            return result.ToString();
        }

        /// <summary>
        /// Intern method only called by ConfigurationManagerSession to ensure that the endpoints are correctly closed.
        /// This method shouldn't be called manually!
        /// </summary>
        internal void DisposeInternal()
        {
            // Releases every channel EndpointCache holds under the SlIdent key, passing a
            // one-second timeout. The cache contents and _factory are left unchanged.
            EndpointCache.ReleaseAllChannels(SlIdent, TimeSpan.FromSeconds(1d), false);
        }

        #region private members

        internal void FireListAdded(ListAddedArgs args)
        {
            try
            {
                // Without subscribers the method returns without logging. A handler that throws in
                // the synchronous branch is caught and logged below, so the exception does not
                // reach the code that raised the event.
                if (ListAdded != null)
                {
                    Log.DoLog("ServiceLocator.FireListAdded({0}) called", args);
                    // Check if a SynchronizationContext is available (normal, user code not in UpdateCache) and if call should be marshled
                    if (_session.SynchronizationContext != null && Session.MarshalEventsToSessionCreatorThreadStatic)
                    {
                        // calling by context, safe current context before invoking by the context
                        ContextParameters parameter = Log4NetRuntimeContextScope.CurrentParameters;
                        // The logging context is captured on the raising thread and restored
                        // inside the callback, so log lines written by handlers on the context
                        // thread carry the same context values.
                        SendOrPostCallback callback = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameter))
                            {
                                ListAdded(this, args);
                            }
                        };
                        // Post queues the callback and returns at once. The handler therefore runs
                        // later on the context's thread, outside this try block, and the finished
                        // log line can appear before the handler has run.
                        _session.SynchronizationContext.Post(callback, null);
                    }
                    else
                    {
                        // Without a SynchronizationContext, or with marshalling switched off,
                        // handlers run synchronously on the raising thread.
                        ListAdded(this, args);
                    }
                    Log.DoLog("ServiceLocator.FireListAdded() finished");
                }
            }
            catch (Exception e)
            {
                // Only log exceptions triggered by user code
                Log.DoLog(
                    "ServiceLocator.ListAdded callback got exception: " + e,
                    Log.LogLevel.Error);
            }
        }

        /// <summary>
        /// Follows the same synchronous-or-posted dispatch as FireListAdded, for the ListRemoved
        /// event.
        /// </summary>
        internal void FireListRemoved(ListRemovedArgs args)
        {
            try
            {
                if (ListRemoved != null)
                {
                    Log.DoLog("ServiceLocator.FireListRemoved({0}) called", args);
                    // Check if a SynchronizationContext is available (normal, user code not in UpdateCache) and if call should be marshled
                    if (_session.SynchronizationContext != null && Session.MarshalEventsToSessionCreatorThreadStatic)
                    {
                        // calling by context, safe current context before invoking by the context
                        ContextParameters parameter = Log4NetRuntimeContextScope.CurrentParameters;
                        SendOrPostCallback callback = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameter))
                            {
                                ListRemoved(this, args);
                            }
                        };
                        _session.SynchronizationContext.Post(callback, null);
                    }
                    else
                    {
                        ListRemoved(this, args);
                    }
                    Log.DoLog("ServiceLocator.FireListRemoved() finished");
                }
            }
            catch (Exception e)
            {
                // Only log exceptions triggered by user code
                Log.DoLog(
                    "ServiceLocator.ListRemoved callback got exception: " + e,
                    Log.LogLevel.Error);
            }
        }

        /// <summary>
        /// Follows the same dispatch pattern as FireListAdded, for ObjectCreated.
        /// </summary>
        internal void FireObjectCreated(ObjectCreatedArgs args)
        {
            try
            {
                if (ObjectCreated != null)
                {
                    Log.DoLog("ServiceLocator.FireObjectCreated({0}) called", args);
                    // Check if a SynchronizationContext is available (normal, user code not in UpdateCache) and if call should be marshled
                    if (_session.SynchronizationContext != null && Session.MarshalEventsToSessionCreatorThreadStatic)
                    {
                        // calling by context, safe current context before invoking by the context
                        ContextParameters parameter = Log4NetRuntimeContextScope.CurrentParameters;
                        SendOrPostCallback callback = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameter))
                            {
                                ObjectCreated(this, args);
                            }
                        };
                        _session.SynchronizationContext.Post(callback, null);
                    }
                    else
                    {
                        ObjectCreated(this, args);
                    }
                    Log.DoLog("ServiceLocator.FireObjectCreated() finished");
                }
            }
            catch (Exception e)
            {
                // Only log exceptions triggered by user code
                Log.DoLog(
                    "ServiceLocator.FireObjectCreated callback got exception: " + e,
                    Log.LogLevel.Error);
            }
        }

        /// <summary>
        /// Follows the same dispatch pattern as FireListAdded, for ObjectDeleted.
        /// </summary>
        internal void FireObjectDeleted(ObjectDeletedArgs args)
        {
            try
            {
                if (ObjectDeleted != null)
                {
                    Log.DoLog("ServiceLocator.FireObjectDeleted({0}) called", args);
                    // Check if a SynchronizationContext is available (normal, user code not in UpdateCache) and if call should be marshled
                    if (_session.SynchronizationContext != null && Session.MarshalEventsToSessionCreatorThreadStatic)
                    {
                        // calling by context, safe current context before invoking by the context
                        ContextParameters parameter = Log4NetRuntimeContextScope.CurrentParameters;
                        SendOrPostCallback callback = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameter))
                            {
                                ObjectDeleted(this, args);
                            }
                        };
                        _session.SynchronizationContext.Post(callback, null);
                    }
                    else
                    {
                        ObjectDeleted(this, args);
                    }
                    Log.DoLog("ServiceLocator.FireObjectDeleted() finished");
                }
            }
            catch (Exception e)
            {
                // Only log exceptions triggered by user code
                Log.DoLog(
                    "ServiceLocator.FireObjectDeleted callback got exception: " + e,
                    Log.LogLevel.Error);
            }
        }

        /// <summary>
        /// Follows the same dispatch pattern as FireListAdded, for PropertyUpdate.
        /// </summary>
        internal void FirePropertyUpdate(PropertyUpdateArgs args)
        {
            try
            {
                if (PropertyUpdate != null)
                {
                    Log.DoLog("ServiceLocator.FirePropertyUpdate({0}) called", args);
                    // Check if a SynchronizationContext is available (normal, user code not in UpdateCache) and if call should be marshled
                    if (_session.SynchronizationContext != null && Session.MarshalEventsToSessionCreatorThreadStatic)
                    {
                        // calling by context, safe current context before invoking by the context
                        ContextParameters parameter = Log4NetRuntimeContextScope.CurrentParameters;
                        SendOrPostCallback callback = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameter))
                            {
                                PropertyUpdate(this, args);
                            }
                        };
                        _session.SynchronizationContext.Post(callback, null);
                    }
                    else
                    {
                        PropertyUpdate(this, args);
                    }
                    Log.DoLog("ServiceLocator.FirePropertyUpdate() finished");
                }
            }
            catch (Exception e)
            {
                // Only log exceptions triggered by user code
                Log.DoLog(
                    "ServiceLocator.PropertyUpdate callback got exception: " + e,
                    Log.LogLevel.Error);
            }
        }

        /// <summary>
        /// Follows the same dispatch pattern as FireListAdded, for TransactionCommitted.
        /// </summary>
        internal void FireTransactionCommitted(TransactionCommittedArgs args)
        {
            try
            {
                if (TransactionCommitted != null)
                {
                    Log.DoLog("ServiceLocator.FireTransactionCommitted({0}) called", args);
                    // Check if a SynchronizationContext is available (normal, user code not in UpdateCache) and if call should be marshled
                    if (_session.SynchronizationContext != null && Session.MarshalEventsToSessionCreatorThreadStatic)
                    {
                        // calling by context, safe current context before invoking by the context
                        ContextParameters parameter = Log4NetRuntimeContextScope.CurrentParameters;
                        SendOrPostCallback callback = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameter))
                            {
                                TransactionCommitted(this, args);
                            }
                        };
                        _session.SynchronizationContext.Post(callback, null);
                    }
                    else
                    {
                        TransactionCommitted(this, args);
                    }
                    Log.DoLog("ServiceLocator.FireTransactionCommitted() finished");
                }
            }
            catch (Exception e)
            {
                // Only log exceptions triggered by user code
                Log.DoLog(
                    "ServiceLocator.TransactionCommitted callback got exception: " + e,
                    Log.LogLevel.Error);
            }
        }

        /// <summary>
        /// Keeps one proxy instance per ID. If the cache holds ID 7 and the service returns IDs 7
        /// and 9, the existing object for 7 is updated in place and returned, and a new object for
        /// 9 is created, added and returned. Callers holding a reference to 7 therefore see the new
        /// values.
        /// </summary>
        internal ServiceDescription GetAndUpdateOrAddServiceDescription(DcServiceDescription dcDescription)
        {
            // A description without an ID cannot be keyed, so it is neither cached nor turned into
            // a proxy, and the caller gets null.
            if (dcDescription.ID == null)
            {
                return null;
            }
            lock (_session.LockObject)
            {
                ServiceDescription proxyServiceDescription;
                if (_serviceDescriptionsCache.TryGetValue(dcDescription.ID.Value, out proxyServiceDescription))
                {
                    // Update it
                    proxyServiceDescription.UpdateFromService(dcDescription);
                    // UpdateFromService may change FactoryElementId, so the layout element is
                    // looked up again after every update.
                    SetConfiguredFactoryLayoutElement(proxyServiceDescription);
                    return proxyServiceDescription;
                }

                // ToProxyServiceDescription already resolves the layout element, so new entries
                // are complete when they are added. Add cannot hit a duplicate key because
                // TryGetValue failed inside the same lock.
                proxyServiceDescription = ToProxyServiceDescription(dcDescription);
                _serviceDescriptionsCache.Add(dcDescription.ID.Value, proxyServiceDescription);
                Log.DoLog("Added to cache: {0}", proxyServiceDescription);
                return proxyServiceDescription;
            }
        }


        /// <summary>
        /// Loads the cache if it is not loaded yet. Like the private method it calls, it logs and
        /// swallows load failures.
        /// </summary>
        internal void Initialize()
        {
            InitializeIfNotYetInitialized();
        }

        /// <summary>
        /// Resetting the flag forces a full reload. Cached instances that callers still hold are
        /// dropped from the cache, so later merges create new objects for those IDs instead of
        /// updating the old ones.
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
        /// Loads the cache at most once until a load succeeds. The flag is tested and set under the
        /// session lock, so concurrent first calls cause only one load.
        /// </summary>
        private void InitializeIfNotYetInitialized()
        {
            lock (_session.LockObject)
            {
                if (!_cacheInitialized)
                {
                    try
                    {
                        Log.DoLog("InitializeIfNotYetInitialized() starting.");
                        // The cache is cleared before the fetch, so entries that no longer exist
                        // remotely do not survive a reload.
                        _serviceDescriptionsCache.Clear();
                        GetAllServicesInternal();
                        // The flag is set only after the fetch and the merge have both finished,
                        // so a failure leaves it false and the next cache access tries again.
                        _cacheInitialized = true;

                        Log.DoLog("InitializeIfNotYetInitialized() finished.");
                    }
                    catch (Exception ex)
                    {
                        // The exception is not rethrown. Callers continue with the cache as it is,
                        // which is empty or holds only the entries merged before the failure.
                        Log.DoLog(
                            "InitializeIfNotYetInitialized(): Got exception when initializing SL cache: " + ex);
                        _cacheInitialized = false;
                    }
                }
            }
        }

        /// <summary>
        /// Removal goes by ID only. Null descriptions, or descriptions without an ID, are ignored.
        /// </summary>
        internal void RemoveServiceDescriptionFromCache(ServiceDescription description)
        {
            lock (_session.LockObject)
            {
                if (description != null && description.ID != null)
                {
                    // If the cache has not been loaded yet, a full load runs first. Removing from
                    // an unloaded cache would otherwise be undone by the later load bringing the
                    // entry back.
                    InitializeIfNotYetInitialized();
                    // Dictionary.Remove returns false for an unknown ID. Nothing is logged in that
                    // case.
                    if (_serviceDescriptionsCache.Remove(description.ID.Value))
                    {
                        Log.DoLog(string.Format("Removed ServiceDescription '{0}' from cache.", description));
                    }
                }
            }
        }

        /// <summary>
        /// Copies the scalar fields one to one. The ID is copied as it is, so a null ID stays null
        /// in the data contract.
        /// </summary>
        internal static DcServiceDescription ToDCServiceDescription(ServiceDescription serviceDescription)
        {
            DcServiceDescription desc = new DcServiceDescription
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

            // Configuration is set only when a layout element was resolved; otherwise it keeps the
            // data contract's default value.
            if (serviceDescription.ConfiguredFactoryLayoutElement != null)
            {
                desc.Configuration = ToDCIsaBase(serviceDescription.ConfiguredFactoryLayoutElement);
            }
            return desc;
        }

        /// <summary>
        /// Converts each item with the static single-item overload above and returns a new list in
        /// the same order.
        /// </summary>
        internal IList<DcServiceDescription> ToDCServiceDescription(IList<ServiceDescription> descriptions)
        {
            return descriptions.Select(ToDCServiceDescription).ToList();
        }

        /// <summary>
        /// Builds a new proxy from the data contract and resolves its layout element through the
        /// session. No cache lookup happens here; GetAndUpdateOrAddServiceDescription does that.
        /// </summary>
        internal ServiceDescription ToProxyServiceDescription(DcServiceDescription dcDescription)
        {
            ServiceDescription description = new ServiceDescription(dcDescription);
            SetConfiguredFactoryLayoutElement(description);

            return description;
        }

        /// <summary>
        /// Converts each item and returns a new list in the same order. None of the results are
        /// added to the cache.
        /// </summary>
        internal List<ServiceDescription> ToProxyServiceDescription(IList<DcServiceDescription> descriptions)
        {
            return descriptions.Select(ToProxyServiceDescription).ToList();
        }


        #endregion
        
        #region IServiceLocator implementation

        /// <summary>
        /// Must be called before every remote call, because it sets _factory, which the reliable
        /// call and EndpointAddress read afterwards. _factory is assigned outside the session lock.
        /// </summary>
        private IServiceLocator GetChannel()
        {
            // The current factory is passed back to the helper, which returns the factory to use.
            // That may be the same instance, so the assignment keeps the field current.
            _factory = ServiceLocatorProxyEndpointHelper.GetChannelFactory<IServiceLocator>(true, _factory);

            // Channels are pooled by EndpointCache under the SlIdent key, the same key
            // DisposeInternal later releases. The Warn level is passed to the cache call.
            return
                EndpointCache.GetChannel<IServiceLocator>(
                    SlIdent, _factory, Log.LogLevel.Warn);
        }
        #endregion

        #region private members

        /// <summary>
        /// Creates the ServiceLocator for the given session.
        /// </summary>
        /// <param name="session"></param>
        internal ServiceLocator(Session session)
        {
            Log.DoLog("ServiceLocator constructor starting");

            // Only the session is stored. The cache starts empty and unloaded, and the first
            // FromCache call, Initialize, or removal fills it.
            _session = session;

            Log.DoLog("ServiceLocator constructor finished");
        }


        /// <summary>
        /// Called after every create or update. Any FactoryElementId greater than zero is resolved
        /// through the session, passing true as the second argument; zero or a negative ID clears
        /// the link. For example, ID 15 gives the session's object for 15, and ID 0 gives null.
        /// </summary>
        private void SetConfiguredFactoryLayoutElement(ServiceDescription serviceDescription)
        {
            serviceDescription.ConfiguredFactoryLayoutElement = serviceDescription.FactoryElementId > 0 ?
                                                                    _session.GetObject(serviceDescription.FactoryElementId, true) :
                                                                    null;
        }

        private static Contracts.Data.Isa95Base ToDCIsaBase(Isa95Base isaBase)
        {
            // Null maps to null. CustomAttributes is copied into a new dictionary, so later
            // changes to the data contract's dictionary do not reach the proxy object.
            return isaBase == null ? null : new Contracts.Data.Isa95Base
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

        private static DcServiceMatchCriteria ToDcServiceMatchCriteria(ServiceMatchCriteria serviceMatchCriteria)
        {
            DcServiceMatchCriteria matchCriteria =
                new DcServiceMatchCriteria();

            // Each of these seven fields is sent only when its Check flag is set; otherwise it
            // keeps the data contract's default. For example, with CheckProduct false and Product
            // set, the request carries no product value.
            if (serviceMatchCriteria.CheckEndpoint)
            {
                matchCriteria.Endpoint = serviceMatchCriteria.Endpoint;
            }
            if (serviceMatchCriteria.CheckHealthCheckEndpoint)
            {
                matchCriteria.HealthCheckEndpoint = serviceMatchCriteria.HealthCheckEndpoint;
            }
            if (serviceMatchCriteria.CheckProduct)
            {
                matchCriteria.Product = serviceMatchCriteria.Product;
            }
            if (serviceMatchCriteria.CheckSIPLACEProOID)
            {
                matchCriteria.SIPLACEProOID_Long = serviceMatchCriteria.SIPLACEProOID_Long;
            }
            if (serviceMatchCriteria.CheckSIPLACEProPath)
            {
                matchCriteria.SIPLACEProPath = serviceMatchCriteria.SIPLACEProPath;
            }
            if (serviceMatchCriteria.CheckServiceName)
            {
                matchCriteria.ServiceName = serviceMatchCriteria.ServiceName;
            }
            if (serviceMatchCriteria.CheckServiceVersion)
            {
                matchCriteria.ServiceVersion = serviceMatchCriteria.ServiceVersion;
            }
            // The remaining fields are copied whatever the Check flags say. CheckGrouped is sent
            // as its own value and is not applied here to gate Grouped.
            matchCriteria.CustomProperties = serviceMatchCriteria.CustomProperties;
            matchCriteria.SIPLACEProDBId = serviceMatchCriteria.SIPLACEProDBId;
            matchCriteria.SIPLACEProObjectType = serviceMatchCriteria.SIPLACEProObjectType;
            matchCriteria.DoNotReturnDefaultServices = serviceMatchCriteria.DoNotReturnDefaultServices;
            matchCriteria.CheckGrouped = serviceMatchCriteria.CheckGrouped;
            matchCriteria.Grouped = serviceMatchCriteria.Grouped;
            matchCriteria.ConfigurationToStartWithSearching = serviceMatchCriteria.ConfigurationToStartWithSearching;
            matchCriteria.SearchForEndpointSubstring = serviceMatchCriteria.SearchForEndpointSubstring;
            matchCriteria.SearchForHealthCheckEndpointSubstring = serviceMatchCriteria.SearchForHealthCheckEndpointSubstring;

            return matchCriteria;
        }

        /// <summary>
        /// Shared by GetAllServices and the cache load. It merges every returned description into
        /// the cache and returns the cached instances, with null items for descriptions without an
        /// ID.
        /// </summary>
        private List<ServiceDescription> GetAllServicesInternal()
        {
            IServiceLocator channel = GetChannel();

            List<DcServiceDescription> dcDescriptions =
                EndpointCache.DoReliableCallFactory(SlIdent, channel.GetAllServices, _factory);

            // The remote call above runs outside this lock unless the caller already holds it, as
            // InitializeIfNotYetInitialized does.
            lock (_session.LockObject)
            {
                return dcDescriptions.Select(GetAndUpdateOrAddServiceDescription).ToList();
            }
        }

        #region service locator cache members

        /// <summary>
        /// Read and written only under the session lock. It stays false after a failed load so the
        /// next cache access tries again.
        /// </summary>
        private bool _cacheInitialized;
        /// <summary>
        /// The owning session supplies the lock object, the SynchronizationContext used for events,
        /// and the lookup of layout elements.
        /// </summary>
        private readonly Session _session;

        /// <summary>
        /// Keyed by ID.Value. Every read and write goes through the session lock, and entries are
        /// proxy instances shared with callers.
        /// </summary>
        private readonly Dictionary<int, ServiceDescription> _serviceDescriptionsCache =
            new Dictionary<int, ServiceDescription>();

        #endregion

        /// <summary>
        /// Null until the first GetChannel call. From then on it is replaced on each call with
        /// whatever the endpoint helper returns.
        /// </summary>
        private ChannelFactory<IServiceLocator> _factory;

        #region events

        /// <summary>
        /// These events are raised only through the Fire methods above, and their handlers run
        /// either on the raising thread or on the session's SynchronizationContext.
        /// </summary>
        public event Architecture.Objects.PropertyUpdateEvent PropertyUpdate;
        public event Architecture.Objects.ListAddedEvent ListAdded;
        public event Architecture.Objects.ListRemovedEvent ListRemoved;
        public event Architecture.Objects.ObjectCreatedEvent ObjectCreated;
        public event Architecture.Objects.ObjectDeletedEvent ObjectDeleted;
        public event Architecture.Objects.TransactionCommitEvent TransactionCommitted;

        #endregion

        /// <summary>
        /// The key under which EndpointCache pools, calls through and releases this proxy's
        /// channels. Every remote call and DisposeInternal use it.
        /// </summary>
        private const string SlIdent = "ServiceLocatorProxy";
        #endregion
    }
}
