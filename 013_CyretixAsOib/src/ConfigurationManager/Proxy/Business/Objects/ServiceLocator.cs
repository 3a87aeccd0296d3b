/*
 * Acts as the client-side proxy for a remote service-locator WCF service and keeps a local cache
 * of service descriptions keyed by their integer ID. Each remote call first runs GetChannel, which
 * refreshes the channel factory through ServiceLocatorProxyEndpointHelper and takes a channel from
 * EndpointCache under SlIdent, then runs through EndpointCache.DoReliableCallFactory. Every
 * description the server returns passes through GetAndUpdateOrAddServiceDescription, so
 * server-backed methods hand back the shared cached instance for each ID. The FromCache methods
 * load the whole cache once on first use, then filter locally with ServiceDescriptionFilter after
 * converting to contract types. The dictionary doubles as the lock for all cache state, and the
 * Fire methods raise notification events, posting them to the session's SynchronizationContext
 * when it asks for that.
 */
namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.ServiceModel;
  using System.Threading;

  using Architecture.Notifications;
  using Architecture.Objects;
  using Common.Proxy.Logging;
  using Common.Utilities;
  using Cyretix.As.Oib.ServiceLocator.Contracts.Faults;
  using ConfigurationManager.Proxy.Business.Enumerations;
  using ConfigurationManager.Proxy.Business.Helper;
  using Filter;

  using Cyretix.As.Oib.ServiceLocator.Contracts.Data;

  /// <summary>
  ///   ServiceLocator functionalities/operations
  /// </summary>
  public class ServiceLocator
  {
    /// <summary>
    ///   ServiceLocator Identifier for Endpointcache, do not change!!
    /// </summary>
    private const string SlIdent = "ServiceLocatorProxy";

    /// <summary>
    /// Becomes true only after a full load in InitializeIfNotYetInitialized succeeds. Reinitialize
    /// or a failed load sets it back to false, so the next cache read tries the load again. It is
    /// read and written only while the cache lock is held.
    /// </summary>
    private bool _cacheInitialized;

    /// <summary>
    /// Supplies the SynchronizationContext and marshalling flag used by the Fire methods, and
    /// GetObject, which resolves FactoryElementId into a configured layout element.
    /// </summary>
    private readonly Session _session;

    /// <summary>
    /// Every GetChannel call reassigns this field. The current value is passed back into the
    /// helper, and the field is then handed to DoReliableCallFactory and read by EndpointAddress.
    /// </summary>
    private ChannelFactory<Oib.ServiceLocator.Contracts.Service.IServiceLocator> _factory;

    /// <summary>
    /// Keyed by ID.Value, so descriptions without an ID are never stored. The dictionary instance
    /// is also the lock object for the cache and for _cacheInitialized.
    /// </summary>
    private readonly Dictionary<int, ServiceDescription> _serviceDescriptionsCache = new Dictionary<int, ServiceDescription>();


    /// <summary>
    /// Only stores the session. No channel is opened and the cache is not loaded until the first
    /// call that needs them.
    /// </summary>
    internal ServiceLocator(Session session)
    {
      Logger.DoLog("ServiceLocator constructor starting");

      _session = session;

      Logger.DoLog("ServiceLocator constructor finished");
    }


    /// <summary>
    /// Reports if ServiceLocator Proxy connects to a reliable endpoint
    /// </summary>
    public static bool IsReliable
    {
      // The getter always returns true, so GetChannel always passes true to the helper. The setter
      // stores nothing.
      get
      {
        return true;
      }
      set
      {
      }
    }

    internal string EndpointAddress
    {
      get
      {
        // Returns an empty string until the first GetChannel call has created a factory, and
        // whenever the endpoint has no address.
        if (_factory?.Endpoint.Address != null)
        {
          return _factory.Endpoint.Address.ToString();
        }

        return string.Empty;
      }
    }


    #region Methods

    #region Methods of the Proxy IServiceLocator

    #region public stuff

    /// <summary>
    ///   Checks alive for ServiceLocator
    /// </summary>
    /// <returns>Returns unique identifier of ServiceLocator</returns>
    public int CheckAlive()
    {
      Logger.DoLog("ServiceLocator.CheckAlive() called");
      try
      {
        // GetChannel must run first: it refreshes _factory, and the _factory argument below is
        // read after it, so the call gets the factory that built this channel.
        var channel = GetChannel();

        // The operation is passed as a delegate instead of being invoked here, so EndpointCache
        // decides when and how it runs on the channel.
        return EndpointCache.DoReliableCallFactory<int, Oib.ServiceLocator.Contracts.Service.IServiceLocator>(
          SlIdent, 
          channel.CheckAlive, 
          _factory);
      }
      catch (FaultException<ServiceLocatorFault> fex)
      {
        // Declared service faults and all other exceptions are logged the same way. Both are
        // rethrown with a bare throw, which keeps the original stack trace.
        Logger.DoLog("ServiceLocator.CheckAlive() got exception!", Logger.LogLevel.Error, fex);
        throw;
      }
      catch (Exception ex)
      {
        Logger.DoLog("ServiceLocator.CheckAlive() got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// Sends the criteria to the server and merges each result into the cache, so the list holds
    /// the cached instances. A result without an ID shows up as a null entry.
    /// </summary>
    public List<ServiceDescription> FindServices(ServiceMatchCriteria criteria)
    {
      Logger.DoLog("ServiceLocator.FindServices({0}) called", criteria);
      List<ServiceDescription> ret = null;

      try
      {
        // The criteria are converted before a channel is fetched, so a null criteria object fails
        // here with a NullReferenceException and nothing is sent.
        var dcServiceMatchCriteria = ToDcServiceMatchCriteria(criteria);

        var channel = GetChannel();

        ret = EndpointCache.DoReliableCallFactory(SlIdent, channel.FindServices, dcServiceMatchCriteria, _factory)
                           .Select(GetAndUpdateOrAddServiceDescription)
                           .ToList();
      }
      catch (FaultException<ServiceLocatorFault> fex)
      {
        Logger.DoLog("ServiceLocator.FindServices({0}) got exception!", Logger.LogLevel.Error, fex, criteria);
        throw;
      }
      catch (Exception ex)
      {
        Logger.DoLog("ServiceLocator.FindServices({0}) got exception!", Logger.LogLevel.Error, ex, criteria);
        throw;
      }
      finally
      {
        Logger.DoLog("ServiceLocator.GetAllServices({0}) finished, returning {1}", criteria, ret.Log());
      }

      return ret;
    }

    /// <summary>
    ///   FindServices for the service description with the given criteria. This method does not connect to the server. It only
    ///   searches in the local cache.
    /// </summary>
    /// <param name="criteria">The criteria by which to look for the service description</param>
    /// <returns>Returns the found service description</returns>
    public List<ServiceDescription> FindServicesFromCache(ServiceMatchCriteria criteria)
    {
      // The lock stays held through a possible first load, which calls the server, so other cache
      // readers and merges wait until it finishes. Monitor locks are reentrant, so the nested
      // locks taken further down do not deadlock.
      lock (_serviceDescriptionsCache)
      {
        // If the load fails, the exception is logged and swallowed, and the filter below runs on
        // the cache as it stands, which may be empty.
        InitializeIfNotYetInitialized();

        // Cached proxies are converted to contract objects, filtered, and converted back into new
        // ServiceDescription instances. Unlike the server-backed methods, the results are
        // therefore not the cached objects, and each one has its layout element resolved again
        // through the session.
        return
          ToProxyServiceDescription(
            ServiceDescriptionFilter.GetServiceDescriptionByCriteria(
              ToDcServiceMatchCriteria(criteria),
              
              ToDCServiceDescription(_serviceDescriptionsCache.Values)));
      }
    }

    /// <summary>
    /// Merges every server result into the cache but neither clears the cache nor sets
    /// _cacheInitialized. Entries already deleted on the server stay cached until Reinitialize or
    /// UnregisterService removes them.
    /// </summary>
    public List<ServiceDescription> GetAllServices()
    {
      Logger.DoLog("ServiceLocator.GetAllServices() called");
      List<ServiceDescription> ret = null;

      try
      {
        ret = GetAllServicesInternal();
      }
      catch (FaultException<ServiceLocatorFault> fex)
      {
        Logger.DoLog("ServiceLocator.GetAllServices() got exception!", Logger.LogLevel.Error, fex);
        throw;
      }
      catch (Exception ex)
      {
        Logger.DoLog("ServiceLocator.GetAllServices() got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        Logger.DoLog("ServiceLocator.GetAllServices() finished, returning {0}", ret.Log());
      }

      return ret;
    }

    /// <summary>
    ///   Returns all service description in the local cache
    /// </summary>
    /// <returns>
    ///   Returns all services in the local cache
    /// </returns>
    public List<ServiceDescription> GetAllServicesFromCache()
    {
      lock (_serviceDescriptionsCache)
      {
        InitializeIfNotYetInitialized();

        // Copies the values into a new list so the caller can iterate it after the lock is
        // released. The elements themselves are still the shared cached instances.
        return new List<ServiceDescription>(_serviceDescriptionsCache.Values);
      }
    }

    /// <summary>
    /// A null configuredObject becomes a null contract object, because ToDCIsaBase maps null to
    /// null, and it is sent to the server as such. Results are merged into the cache like in
    /// FindServices.
    /// </summary>
    public List<ServiceDescription> GetServices(Isa95Base configuredObject)
    {
      Logger.DoLog("ServiceLocator.GetServices({0}) called", configuredObject);
      List<ServiceDescription> ret = null;

      try
      {
        var dcIsaBase = ToDCIsaBase(configuredObject);

        var channel = GetChannel();

        ret = EndpointCache.DoReliableCallFactory(SlIdent, channel.GetServices, dcIsaBase, _factory)
                           .Select(GetAndUpdateOrAddServiceDescription)
                           .ToList();
      }
      catch (FaultException<ServiceLocatorFault> fex)
      {
        Logger.DoLog("ServiceLocator.GetServices({0}) got exception!", Logger.LogLevel.Error, fex, configuredObject);
        throw;
      }
      catch (Exception ex)
      {
        Logger.DoLog("ServiceLocator.GetServices({0}) got exception!", Logger.LogLevel.Error, ex, configuredObject);
        throw;
      }
      finally
      {
        Logger.DoLog("ServiceLocator.GetServices({0}) finished, returning {1}", configuredObject, ret.Log());
      }

      return ret;
    }

    public List<ServiceDescription> GetServicesFromCache(Isa95Base configuredObject)
    {
      lock (_serviceDescriptionsCache)
      {
        InitializeIfNotYetInitialized();

        // The boolean argument is the only difference from GetServicesWithoutParentsFromCache,
        // which passes false.
        return
          ToProxyServiceDescription(
            ServiceDescriptionFilter.GetServiceDescriptionByIsa95Base(
              ToDCIsaBase(configuredObject), 
              true,
              ToDCServiceDescription(
                _serviceDescriptionsCache.Values)));
      }
    }

    /// <summary>
    /// Same flow as GetServices, calling the server's GetServicesWithoutParents operation instead.
    /// </summary>
    public List<ServiceDescription> GetServicesWithoutParents(Isa95Base configuredObject)
    {
      Logger.DoLog("ServiceLocator.GetServicesWithoutParents({0}) called", configuredObject);
      List<ServiceDescription> ret = null;

      try
      {
        var dcIsaBase = ToDCIsaBase(configuredObject);

        var channel = GetChannel();

        ret = EndpointCache.DoReliableCallFactory(SlIdent, channel.GetServicesWithoutParents, dcIsaBase, _factory)
                           .Select(GetAndUpdateOrAddServiceDescription)
                           .ToList();
      }
      catch (FaultException<ServiceLocatorFault> fex)
      {
        Logger.DoLog("ServiceLocator.GetServicesWithoutParents({0}) got exception!", Logger.LogLevel.Error, fex, configuredObject);
        throw;
      }
      catch (Exception ex)
      {
        Logger.DoLog("ServiceLocator.GetServicesWithoutParents({0}) got exception!", Logger.LogLevel.Error, ex, configuredObject);
        throw;
      }
      finally
      {
        Logger.DoLog("ServiceLocator.GetServicesWithoutParents({0}) finished, returning {1}", configuredObject, ret.Log());
      }

      return ret;
    }

    public List<ServiceDescription> GetServicesWithoutParentsFromCache(Isa95Base configuredObject)
    {
      lock (_serviceDescriptionsCache)
      {
        InitializeIfNotYetInitialized();

        // Passing false here is what sets this method apart from GetServicesFromCache.
        return
          ToProxyServiceDescription(
            ServiceDescriptionFilter.GetServiceDescriptionByIsa95Base(
              ToDCIsaBase(configuredObject), 
              false,
              ToDCServiceDescription(
                _serviceDescriptionsCache.Values)));
      }
    }

    /// <summary>
    ///   Registers/Adds a new Service to central ServiceLocator database
    /// </summary>
    /// <param name="description">The service to register</param>
    public ServiceDescription RegisterService(ServiceDescription description)
    {
      // Returns the cached instance matching the description the server sends back, or null when
      // that description carries no ID.
      Logger.DoLog("ServiceLocator.RegisterService({0}) called", description);
      try
      {
        var channel = GetChannel();

        // ToDCServiceDescription reads description's members directly, so a null argument throws
        // before the call is sent.
        var dcDescription = EndpointCache.DoReliableCallFactory(SlIdent, channel.RegisterService, ToDCServiceDescription(description), _factory);

        return GetAndUpdateOrAddServiceDescription(dcDescription);
      }
      catch (FaultException<ServiceLocatorFault> fex)
      {
        Logger.DoLog("ServiceLocator.RegisterService({0}) got exception!", Logger.LogLevel.Error, fex, description);
        throw;
      }
      catch (Exception ex)
      {
        Logger.DoLog("ServiceLocator.RegisterService({0}) got exception!", Logger.LogLevel.Error, ex, description);
        throw;
      }
    }

    /// <summary>
    /// The description the server returns is merged into the cache. The caller's object only sees
    /// those values if it is itself the cached instance, because an existing entry is updated in
    /// place.
    /// </summary>
    public void SaveServiceDescription(ServiceDescription description, bool allowConfigurationOverwrite)
    {
      Logger.DoLog("ServiceLocator.SaveServiceDescription({0}, {1}) called", description, allowConfigurationOverwrite);
      try
      {
        var dcDescription = ToDCServiceDescription(description);

        var channel = GetChannel();

        // allowConfigurationOverwrite is forwarded to the server unchanged and not used anywhere
        // else in this class.
        dcDescription = EndpointCache.DoReliableCallFactory(SlIdent, channel.SaveServiceDescriptionEnhanced, dcDescription, allowConfigurationOverwrite, _factory);

        GetAndUpdateOrAddServiceDescription(dcDescription);
      }
      catch (FaultException<ServiceLocatorFault> fex)
      {
        Logger.DoLog("ServiceLocator.SaveServiceDescription({0}, {1}) got exception!", Logger.LogLevel.Error, fex, description, allowConfigurationOverwrite);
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
    ///   Unregister/removes the given service from central ServiceLocator-DB
    /// </summary>
    /// <param name="description">The service to unregister</param>
    public void UnregisterService(ServiceDescription description)
    {
      // The cache entry is removed only when the server returns a description. A null reply leaves
      // the cache unchanged.
      Logger.DoLog("ServiceLocator.UnregisterService({0}) called", description);
      try
      {
        var dcDescription = ToDCServiceDescription(description);

        var channel = GetChannel();

        dcDescription = EndpointCache.DoReliableCallFactory(SlIdent, channel.UnregisterServiceEnhanced, dcDescription, _factory);

        if (dcDescription != null)
        {
          // The returned contract object is wrapped only to carry its ID into the removal, which
          // may first trigger a full cache load.
          RemoveServiceDescriptionFromCache(new ServiceDescription(dcDescription));
        }
      }
      catch (FaultException<ServiceLocatorFault> fex)
      {
        Logger.DoLog("ServiceLocator.UnregisterService({0}) got exception!", Logger.LogLevel.Error, fex, description);
        throw;
      }
      catch (Exception ex)
      {
        Logger.DoLog("ServiceLocator.UnregisterService({0}) got exception!", Logger.LogLevel.Error, ex, description);
        throw;
      }
    }

    #endregion

    #region internal stuff

    /// <summary>
    /// Do cleanup
    /// </summary>
    internal void DisposeInternal()
    {
      // Releases the channels cached under SlIdent with a one-second timeout. It neither clears
      // the description cache nor resets _cacheInitialized.
      EndpointCache.ReleaseAllChannels(SlIdent, TimeSpan.FromSeconds(1), false);
    }

    /// <summary>
    ///   Fires the ListAdded event for ServiceLocator
    /// </summary>
    /// <param name="args">The event arguments</param>
    internal void FireListAdded(ListAddedArgs args)
    {
      // With a SynchronizationContext and marshalling enabled, the handlers are posted and run
      // later, after this method has returned, so their exceptions are not caught here. Otherwise
      // they run synchronously on the calling thread, and any exception is logged and swallowed so
      // it never reaches the notification source.
      try
      {
        // Only fire if there is a client registered for it
        if (ListAdded != null)
        {
          Logger.DoLog("ServiceLocator.FireListAdded({0}) called", args);

          if (_session.SynchronizationContext != null
              && _session.MarshalEventsToSessionCreatorThread)
          {
            SendOrPostCallback clientCallback = delegate { ListAdded(this, args); };
            _session.SynchronizationContext.Post(clientCallback, null);
          }
          else
          {
            ListAdded(this, args);
          }

          Logger.DoLog("ServiceLocator.FireListAdded() finished");
        }
      }
      catch (Exception ex)
      {
        Logger.DoLog("ServiceLocator.ListAdded callback got exception: " + ex, Logger.LogLevel.Error);
      }
    }

    /// <summary>
    ///   Fires the ListRemoved event for ServiceLocator
    /// </summary>
    /// <param name="args">The event arguments</param>
    internal void FireListRemoved(ListRemovedArgs args)
    {
      // Dispatches ListRemoved exactly as FireListAdded dispatches ListAdded: posted to the
      // session context or invoked directly.
      try
      {
        // Only fire if there is a client registered for it
        if (ListRemoved != null)
        {
          Logger.DoLog("ServiceLocator.FireListRemoved({0}) called", args);

          if (_session.SynchronizationContext != null
              && _session.MarshalEventsToSessionCreatorThread)
          {
            SendOrPostCallback clientCallback = delegate { ListRemoved(this, args); };
            _session.SynchronizationContext.Post(clientCallback, null);
          }
          else
          {
            ListRemoved(this, args);
          }

          Logger.DoLog("ServiceLocator.FireListRemoved() finished");
        }
      }
      catch (Exception ex)
      {
        Logger.DoLog("ServiceLocator.ListRemoved callback got exception: " + ex, Logger.LogLevel.Error);
      }
    }

    /// <summary>
    ///   Fires the ObjectCreated event for ServiceLocator
    /// </summary>
    /// <param name="args">The event arguments</param>
    internal void FireObjectCreated(ObjectCreatedArgs args)
    {
      // Dispatches ObjectCreated the same way as FireListAdded, with exceptions from direct
      // invocation logged and swallowed.
      try
      {
        // Only fire if there is a client registered for it
        if (ObjectCreated != null)
        {
          Logger.DoLog("ServiceLocator.FireObjectCreated({0}) called", args);

          if (_session.SynchronizationContext != null
              && _session.MarshalEventsToSessionCreatorThread)
          {
            SendOrPostCallback clientCallback = delegate { ObjectCreated(this, args); };
            _session.SynchronizationContext.Post(clientCallback, null);
          }
          else
          {
            ObjectCreated(this, args);
          }

          Logger.DoLog("ServiceLocator.FireObjectCreated() finished");
        }
      }
      catch (Exception ex)
      {
        Logger.DoLog("ServiceLocator.FireObjectCreated callback got exception: " + ex, Logger.LogLevel.Error);
      }
    }

    /// <summary>
    ///   Fires the ObjectDeleted event for ServiceLocator
    /// </summary>
    /// <param name="args">The event arguments</param>
    internal void FireObjectDeleted(ObjectDeletedArgs args)
    {
      // Dispatches ObjectDeleted the same way as FireListAdded, with exceptions from direct
      // invocation logged and swallowed.
      try
      {
        // Only fire if there is a client registered for it
        if (ObjectDeleted != null)
        {
          Logger.DoLog("ServiceLocator.FireObjectDeleted({0}) called", args);

          if (_session.SynchronizationContext != null
              && _session.MarshalEventsToSessionCreatorThread)
          {
            SendOrPostCallback clientCallback = delegate { ObjectDeleted(this, args); };
            _session.SynchronizationContext.Post(clientCallback, null);
          }
          else
          {
            ObjectDeleted(this, args);
          }

          Logger.DoLog("ServiceLocator.FireObjectDeleted() finished");
        }
      }
      catch (Exception ex)
      {
        Logger.DoLog("ServiceLocator.FireObjectDeleted callback got exception: " + ex, Logger.LogLevel.Error);
      }
    }

    /// <summary>
    ///   Fires the PropertyUpdate event for ServiceLocator
    /// </summary>
    /// <param name="args">The event arguments</param>
    internal void FirePropertyUpdate(PropertyUpdateArgs args)
    {
      // Dispatches PropertyUpdate the same way as FireListAdded, with exceptions from direct
      // invocation logged and swallowed.
      try
      {
        // Only fire if there is a client registered for it
        if (PropertyUpdate != null)
        {
          Logger.DoLog("ServiceLocator.FirePropertyUpdate({0}) called", args);

          if (_session.SynchronizationContext != null
              && _session.MarshalEventsToSessionCreatorThread)
          {
            SendOrPostCallback clientCallback = delegate { PropertyUpdate(this, args); };
            _session.SynchronizationContext.Post(clientCallback, null);
          }
          else
          {
            PropertyUpdate(this, args);
          }

          Logger.DoLog("ServiceLocator.FirePropertyUpdate() finished");
        }
      }
      catch (Exception ex)
      {
        Logger.DoLog("ServiceLocator.PropertyUpdate callback got exception: " + ex, Logger.LogLevel.Error);
      }
    }

    /// <summary>
    ///   Fires the TransactionCommitted event for ServiceLocator
    /// </summary>
    /// <param name="args">The event arguments</param>
    internal void FireTransactionCommitted(TransactionCommittedArgs args)
    {
      // Dispatches TransactionCommitted the same way as FireListAdded, with exceptions from direct
      // invocation logged and swallowed.
      try
      {
        // Only fire if there is a client registered for it
        if (TransactionCommitted != null)
        {
          Logger.DoLog("ServiceLocator.FireTransactionCommitted({0}) called", args);

          if (_session.SynchronizationContext != null
              && _session.MarshalEventsToSessionCreatorThread)
          {
            SendOrPostCallback clientCallback = delegate { TransactionCommitted(this, args); };
            _session.SynchronizationContext.Post(clientCallback, null);
          }
          else
          {
            TransactionCommitted(this, args);
          }

          Logger.DoLog("ServiceLocator.FireTransactionCommitted() finished");
        }
      }
      catch (Exception ex)
      {
        Logger.DoLog("ServiceLocator.TransactionCommitted callback got exception: " + ex, Logger.LogLevel.Error);
      }
    }

    /// <summary>
    ///   Searches a the cache for the description, updates and returns it if found. Otherwise the description get's added.
    /// </summary>
    /// <param name="dcDescription">The service description</param>
    /// <returns>The found or added proxy object</returns>
    internal ServiceDescription GetAndUpdateOrAddServiceDescription(Oib.ServiceLocator.Contracts.Data.ServiceDescription dcDescription)
    {
      // A description without an ID is neither cached nor returned. This null is why lists built
      // through Select here can contain null entries.
      if (!dcDescription.ID.HasValue)
      {
        return null;
      }
      
      lock (_serviceDescriptionsCache)
      {
        ServiceDescription proxyDescription;

        // An existing entry is updated in place, so every reference callers already hold sees the
        // new values. The layout element is resolved again because FactoryElementId may have
        // changed.
        if (_serviceDescriptionsCache.TryGetValue(dcDescription.ID.Value, out proxyDescription))
        {
          proxyDescription.UpdateFromService(dcDescription);

          SetConfiguredFactoryLayoutElement(proxyDescription);

          return proxyDescription;
        }

        // The new proxy has its layout element resolved before it is stored. Add cannot hit a
        // duplicate key because TryGetValue was checked under the same lock.
        proxyDescription = ToProxyServiceDescription(dcDescription);

        _serviceDescriptionsCache.Add(dcDescription.ID.Value, proxyDescription);

        Logger.DoLog("Added to cache: {0}", proxyDescription);

        return proxyDescription;
      }
    }

    /// <summary>
    /// Loads the cache eagerly. It does nothing if the cache is already loaded, and a failed load
    /// is logged rather than thrown.
    /// </summary>
    internal void Initialize()
    {
      InitializeIfNotYetInitialized();
    }

    /// <summary>
    /// Resetting the flag and reloading inside one lock means no reader can slip in between and see
    /// a half-reset state. A failed reload leaves the flag false, so the next cache read retries.
    /// </summary>
    internal void Reinitialize()
    {
      lock (_serviceDescriptionsCache)
      {
        _cacheInitialized = false;

        InitializeIfNotYetInitialized();
      }
    }

    private void InitializeIfNotYetInitialized()
    {
      lock (_serviceDescriptionsCache)
      {
        if (!_cacheInitialized)
        {
          try
          {
            Logger.DoLog("InitializeIfNotYetInitialized() starting.");
            // The cache is cleared before the load so that entries deleted on the server do not
            // survive a reload. GetAllServicesInternal then refills it, re-entering this lock for
            // each item.
            _serviceDescriptionsCache.Clear();

            GetAllServicesInternal();
            // Set only after the whole load returned, so any exception leaves the flag false.
            _cacheInitialized = true;
            Logger.DoLog("InitializeIfNotYetInitialized() finished.");
          }
          catch (Exception caughtException)
          {
            // Logged at the default level and swallowed. Callers continue with whatever the cache
            // holds.
            Logger.DoLog("InitializeIfNotYetInitialized(): Got exception when initializing SL cache: " + caughtException);
            _cacheInitialized = false;
          }
        }
      }
    }

    internal void RemoveServiceDescriptionFromCache(ServiceDescription description)
    {
      lock (_serviceDescriptionsCache)
      {
        // Null or ID-less descriptions return before any load is attempted.
        if (description == null || !description.ID.HasValue)
        {
          return;
        }
        
        // If the cache was never loaded, a full load runs first, so the removal applies to the
        // freshly loaded state and not to an empty dictionary.
        InitializeIfNotYetInitialized();

        if (_serviceDescriptionsCache.Remove(description.ID.Value))
        {
          Logger.DoLog(string.Format("Removed ServiceDescription '{0}' from cache.", description));
        }
      }
    }

    /// <summary>
    /// Static so ToDCServiceDescription(IEnumerable) can use it as a method group. Configuration is
    /// set only when a layout element has been resolved; otherwise it keeps its default.
    /// </summary>
    internal static Oib.ServiceLocator.Contracts.Data.ServiceDescription ToDCServiceDescription(ServiceDescription serviceDescription)
    {
      var dcServiceDescription = new Oib.ServiceLocator.Contracts.Data.ServiceDescription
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
                                     DeactivateHealthCheck = serviceDescription.DeactivateHealthCheck,
                                   };

      if (serviceDescription.ConfiguredFactoryLayoutElement != null)
      {
        dcServiceDescription.Configuration = ToDCIsaBase(serviceDescription.ConfiguredFactoryLayoutElement);
      }

      return dcServiceDescription;
    }

    /// <summary>
    /// Select is lazy, so the source is enumerated only when the filter iterates. Changing the
    /// dictionary during that iteration would throw InvalidOperationException. The FromCache
    /// methods finish iterating inside their lock, because the ToList in ToProxyServiceDescription
    /// runs there.
    /// </summary>
    internal IEnumerable<Oib.ServiceLocator.Contracts.Data.ServiceDescription> ToDCServiceDescription(IEnumerable<ServiceDescription> descriptions)
    {
      return descriptions.Select(ToDCServiceDescription);
    }

    /// <summary>
    /// Always builds a new instance and never touches the cache, unlike
    /// GetAndUpdateOrAddServiceDescription.
    /// </summary>
    internal ServiceDescription ToProxyServiceDescription(Oib.ServiceLocator.Contracts.Data.ServiceDescription dcDescription)
    {
      var ret = new ServiceDescription(dcDescription);
      SetConfiguredFactoryLayoutElement(ret);

      return ret;
    }

    internal List<ServiceDescription> ToProxyServiceDescription(IEnumerable<Oib.ServiceLocator.Contracts.Data.ServiceDescription> descriptions)
    {
      // ToList forces the whole conversion now, which in the FromCache methods still happens while
      // the cache lock is held.
      return descriptions.Select(ToProxyServiceDescription).ToList();
    }

    #endregion

    #region private

    /// <summary>
    /// Gets a channel to the ServiceLocator service
    /// </summary>
    private Oib.ServiceLocator.Contracts.Service.IServiceLocator GetChannel()
    {
      // The previous factory is passed in so the helper can hand it back or replace it. The result
      // is stored before the channel lookup, which reads it.
      _factory = ServiceLocatorProxyEndpointHelper.GetChannelFactory<Oib.ServiceLocator.Contracts.Service.IServiceLocator>(
        IsReliable,
        _factory);

      // The channel is cached under SlIdent, the key the reliable calls and DisposeInternal use.
      return EndpointCache.GetChannel<Oib.ServiceLocator.Contracts.Service.IServiceLocator>(SlIdent, _factory, Logger.LogLevel.Warn);
    }

    /// <summary>
    /// A FactoryElementId of 0 or below clears the element, so an ID of 0 yields null even if an
    /// element was set before. A positive ID is looked up through the session.
    /// </summary>
    private void SetConfiguredFactoryLayoutElement(ServiceDescription serviceDescription)
    {
      serviceDescription.ConfiguredFactoryLayoutElement = serviceDescription.FactoryElementId > 0 ? _session.GetObject(serviceDescription.FactoryElementId, true) : null;
    }

    private static ConfigurationManager.Contracts.Data.Isa95Base ToDCIsaBase(Isa95Base isaBase)
    {
      // Null maps to null, so callers can pass an unset configured object straight through.
      if (isaBase == null)
      {
        return null;
      }

      // OID maps to ID. new Dictionary copies the attribute entries, so later edits on isaBase do
      // not reach the contract object. A null CustomAttributes would throw ArgumentNullException.
      return new ConfigurationManager.Contracts.Data.Isa95Base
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

    private static Oib.ServiceLocator.Contracts.Data.ServiceMatchCriteria ToDcServiceMatchCriteria(ServiceMatchCriteria serviceMatchCriteria)
    {
      // Each Check flag decides whether its value is copied. For example, with CheckProduct false,
      // Product stays at its contract default no matter what the caller set.
      var dcServiceMatchCriteria = new Oib.ServiceLocator.Contracts.Data.ServiceMatchCriteria();

      if (serviceMatchCriteria.CheckEndpoint)
      {
        dcServiceMatchCriteria.Endpoint = serviceMatchCriteria.Endpoint;
      }

      if (serviceMatchCriteria.CheckHealthCheckEndpoint)
      {
        dcServiceMatchCriteria.HealthCheckEndpoint = serviceMatchCriteria.HealthCheckEndpoint;
      }

      if (serviceMatchCriteria.CheckProduct)
      {
        dcServiceMatchCriteria.Product = serviceMatchCriteria.Product;
      }

      if (serviceMatchCriteria.CheckSIPLACEProOID)
      {
        dcServiceMatchCriteria.SIPLACEProOID_Long = serviceMatchCriteria.SIPLACEProOID_Long;
      }

      if (serviceMatchCriteria.CheckSIPLACEProPath)
      {
        dcServiceMatchCriteria.SIPLACEProPath = serviceMatchCriteria.SIPLACEProPath;
      }

      if (serviceMatchCriteria.CheckServiceName)
      {
        dcServiceMatchCriteria.ServiceName = serviceMatchCriteria.ServiceName;
      }

      if (serviceMatchCriteria.CheckServiceVersion)
      {
        dcServiceMatchCriteria.ServiceVersion = serviceMatchCriteria.ServiceVersion;
      }

      // The fields below are copied without checking any flag. CheckGrouped is passed through as a
      // flag alongside Grouped, so whether to apply Grouped is decided by the receiver.
      dcServiceMatchCriteria.CustomProperties = serviceMatchCriteria.CustomProperties;
      dcServiceMatchCriteria.SIPLACEProDBId = serviceMatchCriteria.SIPLACEProDBId;
      dcServiceMatchCriteria.SIPLACEProObjectType = serviceMatchCriteria.SIPLACEProObjectType;
      dcServiceMatchCriteria.DoNotReturnDefaultServices = serviceMatchCriteria.DoNotReturnDefaultServices;
      dcServiceMatchCriteria.CheckGrouped = serviceMatchCriteria.CheckGrouped;
      dcServiceMatchCriteria.Grouped = serviceMatchCriteria.Grouped;
      dcServiceMatchCriteria.ConfigurationToStartWithSearching = serviceMatchCriteria.ConfigurationToStartWithSearching;
      dcServiceMatchCriteria.SearchForEndpointSubstring = serviceMatchCriteria.SearchForEndpointSubstring;
      dcServiceMatchCriteria.SearchForHealthCheckEndpointSubstring = serviceMatchCriteria.SearchForHealthCheckEndpointSubstring;

      return dcServiceMatchCriteria;
    }

    /// <summary>
    ///   GetAllServices.
    /// </summary>
    /// <returns>
    ///   Returns ServiceList for all services
    /// </returns>
    private List<ServiceDescription> GetAllServicesInternal()
    {
      // Shared by GetAllServices and cache initialization. It takes no lock itself; each merged
      // item locks the cache, and during initialization that lock is already held.
      var channel = GetChannel();

      return EndpointCache.DoReliableCallFactory(SlIdent, channel.GetAllServices, _factory)
                          .Select(GetAndUpdateOrAddServiceDescription)
                          .ToList();
    }

    #endregion

    #endregion

    #endregion
    #region Events

    /// <summary>
    /// Raised only through the Fire methods, so handlers may run on the session's
    /// SynchronizationContext instead of the thread that received the notification.
    /// </summary>
    public event Architecture.Objects.PropertyUpdateEvent PropertyUpdate;

    public event Architecture.Objects.ListAddedEvent ListAdded;

    public event Architecture.Objects.ListRemovedEvent ListRemoved;

    public event Architecture.Objects.ObjectCreatedEvent ObjectCreated;

    public event Architecture.Objects.ObjectDeletedEvent ObjectDeleted;

    public event Architecture.Objects.TransactionCommitEvent TransactionCommitted;

    #endregion
  }
}
