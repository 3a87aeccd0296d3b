/*
 * Provides the client-side proxy for the service locator service: listing, searching, registering,
 * saving and unregistering service descriptions, plus a liveness check. Each public operation
 * follows the same path. It converts proxy objects into contract data objects, gets a channel
 * through GetChannel (which also refreshes the shared _factory), and runs the operation through
 * EndpointCache under the constant SlIdent key. It then maps any returned descriptions back into
 * proxy objects, resolving configured elements through the owning Session. Failures are logged and
 * rethrown. The Fire* methods raise change events, optionally marshalled onto the session's
 * SynchronizationContext, and log and swallow handler exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Helper;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Wrappers;
using Cyretix.As.Oib.ServiceLocator.Contracts.Data;
using Cyretix.As.Oib.ServiceLocator.Contracts.Faults;
using DC = Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using SLIsa = Cyretix.As.Oib.ServiceLocator.Contracts.Service.IServiceLocator;
using Logger = Cyretix.As.Oib.Common.Proxy.Logging.Logger;
namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects
{
    /// <summary>
    /// This class provides a proxy for the service locator functionality of the MES application.
    /// </summary>
    public class ServiceLocator
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceLocator"/> class.
        /// </summary>
        /// <param name="session">The session.</param>
        internal ServiceLocator(Session session)
        {
            Logger.DoLog("ServiceLocator constructor starting");

            // The session is stored without a check; it is first dereferenced when an event with
            // subscribers fires or when a returned description has a positive FactoryElementId.
            _session = session;

            Logger.DoLog("ServiceLocator constructor finished");
        }
        /// <summary>
        /// Static, so one value is shared by every ServiceLocator instance; GetChannel reads it on
        /// each call and passes it to the channel factory helper, so a change is seen on the next
        /// operation.
        /// </summary>
        public static bool IsReliable { get; set; }

        /// <summary>
        /// Reads the address of the most recently obtained factory; _factory stays null until the
        /// first operation calls GetChannel, so before that this returns an empty string.
        /// </summary>
        internal string EndpointAddress
        {
            get
            {
                if (_factory?.Endpoint.Address != null)
                {
                    return _factory.Endpoint.Address.ToString();
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Finds the services.
        /// </summary>
        /// <returns></returns>
        public List<ServiceDescription> FindServices(ServiceMatchCriteria criteria)
        {
            Logger.DoLog("ServiceLocator.FindServices({0}) called", criteria);

            // Stays null until the remote call and the mapping both finish; the finally block logs
            // whatever value it holds at that point.
            List<ServiceDescription> result = null;

            try
            {
                // Only the criteria fields whose Check flag is set are copied; see
                // ToDcServiceMatchCriteria.
                var dcseriveMatch = ToDcServiceMatchCriteria(criteria);

                var slChannel = GetChannel();
                // The channel's bound FindServices method, its argument and the current factory
                // are handed to EndpointCache, which performs the call; each returned contract
                // description is then mapped by ToProxyServiceDescription, which may query the
                // session once per description.
                result = EndpointCache.DoReliableCallFactory(
                        SlIdent,
                        slChannel.FindServices,
                        dcseriveMatch,
                        _factory)
                    .Select(ToProxyServiceDescription).ToList();
            }
            catch (FaultException<ServiceLocatorFault> e)
            {
                Logger.DoLog("ServiceLocator.FindServices({0}) got exception!", Logger.LogLevel.Error, e, criteria);
                throw;
            }
            catch (Exception e)
            {
                Logger.DoLog("ServiceLocator.FindServices({0}) got exception!", Logger.LogLevel.Error, e, criteria);
                throw;
            }
            finally
            {
                Logger.DoLog("ServiceLocator.GetAllServices({0}) finished, returning {1}",
                    criteria, result.Log());
            }

            return result;
        }

        /// <summary>
        /// Gets all available services.
        /// </summary>
        /// <returns></returns>
        public List<ServiceDescription> GetAllServices()
        {
            Logger.DoLog("ServiceLocator.GetAllServices() called");

            // Null until the call and the mapping complete, so the finally block can run even when
            // an exception leaves it unset.
            List<ServiceDescription> result = null;

            try
            {

                var slChannel = GetChannel();
                // Uses the EndpointCache overload that takes no payload, because the service
                // operation has no argument.
                result = EndpointCache.DoReliableCallFactory(
                        SlIdent,
                        slChannel.GetAllServices,
                        _factory)
                    .Select(ToProxyServiceDescription).ToList();
            }
            catch (FaultException<ServiceLocatorFault> e)
            {
                Logger.DoLog("ServiceLocator.GetAllServices() got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            catch (Exception e)
            {
                Logger.DoLog("ServiceLocator.GetAllServices() got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Runs on success and on failure; after an exception it follows the Error entry
                // written by the catch.
                Logger.DoLog("ServiceLocator.GetAllServices() finished, returning {0}", result.Log());
            }

            return result;
        }

        /// <summary>
        /// Gets the services of the configured object.
        /// </summary>
        /// <returns></returns>
        public List<ServiceDescription> GetServices(Isa95Base configuredObject)
        {
            Logger.DoLog("ServiceLocator.GetServices({0}) called", configuredObject);

            List<ServiceDescription> result = null;

            try
            {
                // Converts the configured object into the contract type; its CustomAttributes are
                // copied into a new dictionary, so a null CustomAttributes throws here before any
                // channel is requested.
                var dcIsa = ToDCIsaBase(configuredObject);

                var slChannel = GetChannel();
                // The service resolves the services for this element; the results go through the
                // same per-item mapping as GetAllServices.
                result = EndpointCache.DoReliableCallFactory(
                        SlIdent,
                        slChannel.GetServices,
                        dcIsa,
                        _factory)
                    .Select(ToProxyServiceDescription).ToList();
            }
            catch (FaultException<ServiceLocatorFault> e)
            {
                Logger.DoLog("ServiceLocator.GetServices({0}) got exception!", Logger.LogLevel.Error,
                    e, configuredObject);
                throw;
            }
            catch (Exception e)
            {
                Logger.DoLog("ServiceLocator.GetServices({0}) got exception!", Logger.LogLevel.Error,
                    e, configuredObject);
                throw;
            }
            finally
            {
                Logger.DoLog("ServiceLocator.GetServices({0}) finished, returning {1}",
                    configuredObject, result.Log());
            }

            return result;
        }

        /// <summary>
        /// Gets the services of the configured object without those of its parents.
        /// </summary>
        /// <returns></returns>
        public List<ServiceDescription> GetServicesWithoutParents(Isa95Base configuredObject)
        {
            Logger.DoLog("ServiceLocator.GetServicesWithoutParents({0}) called", configuredObject);

            List<ServiceDescription> result = null;

            try
            {
                // Same conversion as GetServices; only the service operation differs, which the
                // service uses to leave out services inherited from parent elements.
                var dcIsa = ToDCIsaBase(configuredObject);

                var slChannel = GetChannel();
                // Results are mapped one by one, so a description with a positive FactoryElementId
                // triggers a session lookup for its element.
                result = EndpointCache.DoReliableCallFactory(
                        SlIdent,
                        slChannel.GetServicesWithoutParents,
                        dcIsa,
                        _factory)
                    .Select(ToProxyServiceDescription).ToList();
            }
            catch (FaultException<ServiceLocatorFault> e)
            {
                Logger.DoLog("ServiceLocator.GetServicesWithoutParents({0}) got exception!", Logger.LogLevel.Error,
                    e, configuredObject);
                throw;
            }
            catch (Exception e)
            {
                Logger.DoLog("ServiceLocator.GetServicesWithoutParents({0}) got exception!", Logger.LogLevel.Error,
                    e, configuredObject);
                throw;
            }
            finally
            {
                Logger.DoLog("ServiceLocator.GetServicesWithoutParents({0}) finished, returning {1}",
                    configuredObject, result.Log());
            }

            return result;
        }

        /// <summary>
        /// Registers the service.
        /// </summary>
        /// <param name="description">The description.</param>
        /// <returns></returns>
        public ServiceDescription RegisterService(ServiceDescription description)
        {
            Logger.DoLog("ServiceLocator.RegisterService({0}) called", description);

            try
            {
                // The whole description is converted, including its configured element when one is
                // set.
                var serviceDescription = ToDCServiceDescription(description);

                var slChannel = GetChannel();
                // The variable is reassigned with the description the service sends back, so the
                // caller receives the service's version rather than the one passed in.
                serviceDescription = EndpointCache.DoReliableCallFactory(
                    SlIdent,
                    slChannel.RegisterService,
                    serviceDescription,
                    _factory);

                // The mapping is inside the try, so a session lookup failure during it is logged
                // as a RegisterService error and rethrown.
                return ToProxyServiceDescription(serviceDescription);
            }
            catch (FaultException<ServiceLocatorFault> e)
            {
                Logger.DoLog("ServiceLocator.RegisterService({0}) got exception!", Logger.LogLevel.Error, e, description);
                throw;
            }
            catch (Exception e)
            {
                Logger.DoLog("ServiceLocator.RegisterService({0}) got exception!", Logger.LogLevel.Error, e, description);
                throw;
            }
        }

        /// <summary>
        /// Saves the service description.
        /// </summary>
        /// <param name="description">The description.</param>
        /// <param name="allowConfigurationOverwrite">Should MES be allowed to modify configuration on the driver?</param>
        public void SaveServiceDescription(ServiceDescription description, bool allowConfigurationOverwrite)
        {
            // There is no finally here for the result, since the method returns nothing; the
            // finally below only records completion.
            Logger.DoLog("ServiceLocator.SaveServiceDescription({0}, {1}) called", description,
                allowConfigurationOverwrite);

            try
            {
                var serviceDescription = ToDCServiceDescription(description);

                var slChannel = GetChannel();
                // Calls the SaveServiceDescription2 operation, which takes the overwrite flag as a
                // second argument; the void overload of EndpointCache is used because nothing is
                // returned.
                EndpointCache.DoReliableCallVoidFactory(
                    SlIdent,
                    slChannel.SaveServiceDescription2,
                    serviceDescription,
                    allowConfigurationOverwrite,
                    _factory);
            }
            catch (FaultException<ServiceLocatorFault> e)
            {
                Logger.DoLog("ServiceLocator.SaveServiceDescription({0}, {1}) got exception!",
                    Logger.LogLevel.Error, e, description, allowConfigurationOverwrite);
                throw;
            }
            catch (Exception e)
            {
                Logger.DoLog("ServiceLocator.SaveServiceDescription({0}, {1}) got exception!",
                    Logger.LogLevel.Error, e, description, allowConfigurationOverwrite);
                throw;
            }
            finally
            {
                // Logged on every exit, including after a rethrown exception, so a "finished"
                // entry does not by itself mean the save succeeded.
                Logger.DoLog("ServiceLocator.SaveServiceDescription({0}, {1}) finished, returning",
                    description, allowConfigurationOverwrite);
            }
        }

        /// <summary>
        /// Removes the service registration.
        /// </summary>
        /// <param name="description">The description of the service.</param>
        public void UnregisterService(ServiceDescription description)
        {
            Logger.DoLog("ServiceLocator.UnregisterService({0}) called", description);

            try
            {
                // The full description is converted and sent, not just its ID.
                var serviceDescription = ToDCServiceDescription(description);

                var slChannel = GetChannel();
                // Nothing is returned and nothing is mapped, so no session lookup happens on this
                // path.
                EndpointCache.DoReliableCallVoidFactory(
                    SlIdent,
                    slChannel.UnregisterService,
                    serviceDescription,
                    _factory);
            }
            catch (FaultException<ServiceLocatorFault> e)
            {
                Logger.DoLog("ServiceLocator.UnregisterService({0}) got exception!", Logger.LogLevel.Error, e, description);
                throw;
            }
            catch (Exception e)
            {
                Logger.DoLog("ServiceLocator.UnregisterService({0}) got exception!", Logger.LogLevel.Error, e, description);
                throw;
            }
        }

        /// <summary>
        /// Provides the uptime of the service.
        /// </summary>
        /// <returns>Seconds since the service started.</returns>
        public int CheckAlive()
        {
            Logger.DoLog("ServiceLocator.CheckAlive() called");

            try
            {
                var slChannel = GetChannel();
                // The integer is returned as the service gives it; with no finally block, a
                // successful call leaves only the "called" log entry.
                return EndpointCache.DoReliableCallFactory(
                    SlIdent,
                    slChannel.CheckAlive,
                    _factory);
            }
            catch (FaultException<ServiceLocatorFault> e)
            {
                Logger.DoLog("ServiceLocator.CheckAlive() got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            catch (Exception e)
            {
                Logger.DoLog("ServiceLocator.CheckAlive() got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        #region Events
        /// <summary>
        /// Provides an event for updating properties.
        /// </summary>
        public event PropertyUpdateEvent PropertyUpdate;

        /// <summary>
        /// Provides an event for adding list entries.
        /// </summary>
        public event ListAddedEvent ListAdded;

        /// <summary>
        /// Provides an event for removing list entries.
        /// </summary>
        public event ListRemovedEvent ListRemoved;

        /// <summary>
        /// Provides an event for object creation.
        /// </summary>
        public event ObjectCreatedEvent ObjectCreated;

        /// <summary>
        /// Provides an event for object deletion.
        /// </summary>
        public event ObjectDeletedEvent ObjectDeleted;

        /// <summary>
        /// Provides an event for transaction commits.
        /// </summary>
        public event TransactionCommitEvent TransactionCommitted;

        /// <summary>
        /// Fires the list added.
        /// </summary>
        /// <param name="args">The ListAddedEvent args.</param>
        internal void FireListAdded(ListAddedArgs args)
        {
            // Any exception, from logging, from marshalling or from a handler, is logged and
            // swallowed so it never reaches the caller of this method; with a multicast delegate,
            // subscribers after the one that threw are not invoked.
            try
            {
                // With no subscribers nothing is logged or invoked.
                if (ListAdded != null)
                {
                    Logger.DoLog("ServiceLocator.FireListAdded({0}) called", args);

                    // Handlers are marshalled only when the session both has a context and asks
                    // for marshalling; otherwise they run on the thread that called this method.
                    if ((_session.SynchronizationContext != null) &&
                        _session.MarshalEventsToSessionCreatorThread)
                    {
                        // The anonymous method captures this and args, which is why Send receives
                        // null as its state argument.
                        SendOrPostCallback a = delegate
                        {
                            ListAdded(this, args);
                        };
                        // Send is synchronous, so this method blocks until every handler has run
                        // on the session's context.
                        _session.SynchronizationContext.Send(a, null);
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
        /// Fires the list removed.
        /// </summary>
        /// <param name="args">The ListRemovedEvent args.</param>
        internal void FireListRemoved(ListRemovedArgs args)
        {
            try
            {
                // Same pattern as FireListAdded: skip when unsubscribed, marshal through the
                // session's context when required, log and swallow handler exceptions.
                if (ListRemoved != null)
                {
                    Logger.DoLog("ServiceLocator.FireListRemoved({0}) called", args);

                    if ((_session.SynchronizationContext != null) &&
                        _session.MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback a = delegate
                        {
                            ListRemoved(this, args);
                        };
                        // Blocks until the handlers finish on the session's context thread.
                        _session.SynchronizationContext.Send(a, null);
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
        /// Fires the object created.
        /// </summary>
        /// <param name="args">The ObjectCreatedEvent args.</param>
        internal void FireObjectCreated(ObjectCreatedArgs args)
        {
            try
            {
                // Raised only when at least one handler is attached; otherwise the call is silent.
                if (ObjectCreated != null)
                {
                    Logger.DoLog("ServiceLocator.FireObjectCreated({0}) called", args);

                    if ((_session.SynchronizationContext != null) &&
                        _session.MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback a = delegate
                        {
                            ObjectCreated(this, args);
                        };
                        // Synchronous marshalling; an exception thrown inside the handler surfaces
                        // through Send and lands in the catch below.
                        _session.SynchronizationContext.Send(a, null);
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
        /// Fires the object deleted.
        /// </summary>
        /// <param name="args">The ObjectDeletedEvent args.</param>
        internal void FireObjectDeleted(ObjectDeletedArgs args)
        {
            try
            {
                // Follows the same marshalling rule, requiring both a non-null context and the
                // session's MarshalEventsToSessionCreatorThread flag.
                if (ObjectDeleted != null)
                {
                    Logger.DoLog("ServiceLocator.FireObjectDeleted({0}) called", args);

                    if ((_session.SynchronizationContext != null) &&
                        _session.MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback a = delegate
                        {
                            ObjectDeleted(this, args);
                        };
                        _session.SynchronizationContext.Send(a, null);
                    }
                    else
                    {
                        // Direct invocation on the calling thread when marshalling is not
                        // requested or no context exists.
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
        /// Fires the property update.
        /// </summary>
        /// <param name="args">The PropertyUpdateEvent args.</param>
        internal void FirePropertyUpdate(PropertyUpdateArgs args)
        {
            try
            {
                // Unlike the other logs, the error entry below names the event rather than the
                // Fire method.
                if (PropertyUpdate != null)
                {
                    Logger.DoLog("ServiceLocator.FirePropertyUpdate({0}) called", args);

                    if ((_session.SynchronizationContext != null) &&
                        _session.MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback a = delegate
                        {
                            PropertyUpdate(this, args);
                        };
                        // Send waits for the handlers, so property updates are delivered in the
                        // order this method is called.
                        _session.SynchronizationContext.Send(a, null);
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
        /// Fires the transaction committed.
        /// </summary>
        /// <param name="args">The TransactionCommittedEvent args.</param>
        internal void FireTransactionCommitted(TransactionCommittedArgs args)
        {
            try
            {
                // Same pattern as the other Fire methods; the handler receives this ServiceLocator
                // as sender.
                if (TransactionCommitted != null)
                {
                    Logger.DoLog("ServiceLocator.FireTransactionCommitted({0}) called", args);

                    if ((_session.SynchronizationContext != null) &&
                        _session.MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback a = delegate
                        {
                            TransactionCommitted(this, args);
                        };
                        _session.SynchronizationContext.Send(a, null);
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
                // Logged and not rethrown, so a failing commit handler does not stop the caller
                // that reported the commit.
                Logger.DoLog("ServiceLocator.TransactionCommitted callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        #endregion

        #region class helper methods
        /// <summary>
        /// Static because it needs no session; it copies each scalar field one to one, and the
        /// result's Configuration is set only when a configured element is present, otherwise it
        /// keeps the contract type's default.
        /// </summary>
        internal static Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceDescription ToDCServiceDescription(ServiceDescription serviceDescription)
        {
            var retVal = new Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceDescription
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

            // FactoryElementId is copied above independently of this branch, so a description can
            // carry an ID with no Configuration attached.
            if (serviceDescription.ConfiguredFactoryLayoutElement != null)
            {
                retVal.Configuration = ToDCIsaBase(serviceDescription.ConfiguredFactoryLayoutElement);
            }

            return retVal;
        }
        /// <summary>
        /// An instance method because resolving the configured element needs _session; it mirrors
        /// ToDCServiceDescription field by field in the other direction.
        /// </summary>
        internal ServiceDescription ToProxyServiceDescription(Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceDescription dcDescription)
        {
            var retVal = new ServiceDescription
            {
                Version = dcDescription.Version,
                ServiceVersion = dcDescription.ServiceVersion,
                ServiceName = dcDescription.ServiceName,
                Product = dcDescription.Product,
                OrderIndex = dcDescription.OrderIndex,
                OIBInternalService = dcDescription.OIBInternalService,
                ID = dcDescription.ID,
                HealthCheckEndpoint = dcDescription.HealthCheckEndpoint,
                Grouped = dcDescription.Grouped,
                FactoryElementId = dcDescription.FactoryElementId,
                EquipmentConnectorEndpoint = dcDescription.EquipmentConnectorEndpoint,
                Description = dcDescription.Description,
                GlobalService = dcDescription.GlobalService,
                MetadataEndpoints = dcDescription.MetadataEndpoints,
                DeactivateHealthCheck = dcDescription.DeactivateHealthCheck
            };

            // Only positive IDs are looked up; for example, an ID of 0 leaves
            // ConfiguredFactoryLayoutElement unset, while an ID of 42 fetches that object from the
            // session.
            if (dcDescription.FactoryElementId > 0)
            {
                // The result is cast directly, so an object that is not an Isa95Base throws
                // InvalidCastException, which the calling operation logs and rethrows.
                retVal.ConfiguredFactoryLayoutElement = (Isa95Base)_session.GetObject(dcDescription.FactoryElementId, true);
            }

            return retVal;
        }

        /// <summary>
        /// Releases every channel pooled under SlIdent; because that key is a constant, this covers
        /// channels used by any ServiceLocator instance, and _factory itself is left as it is.
        /// </summary>
        internal void DisposeInternal()
        {
            EndpointCache.ReleaseAllChannels(SlIdent);
        }
        #endregion

        #region private helper methods
        private SLIsa GetChannel()
        {
            // The current factory, null on the first call, is passed in together with the static
            // IsReliable setting and replaced by whatever the helper returns, so EndpointAddress
            // reflects the factory of the latest call.
            _factory = ServiceLocatorProxyEndpointHelper.GetChannelFactory<SLIsa>(IsReliable, _factory);

            // Channels are pooled by EndpointCache under the SlIdent key and the current
            // factory. Each public call asks for one here rather than holding one, so a channel
            // the cache has dropped is not reused.
            return EndpointCache.GetChannel<SLIsa>(SlIdent, _factory, Logger.LogLevel.Warn);
        }

        /// <summary>
        /// Maps OID to ID and copies the remaining fields; CustomAttributes is wrapped in a new
        /// Dictionary, so a null dictionary or a null isaBase throws here.
        /// </summary>
        private static DC.Isa95Base ToDCIsaBase(Isa95Base isaBase)
        {
            return new DC.Isa95Base
            { Comment = isaBase.Comment, ExtensionData = isaBase.ExtensionData, ExtensionSchema = isaBase.ExtensionSchema, ID = isaBase.OID, Name = isaBase.Name, ObjectType = isaBase.ObjectType, ObjectTypeBase = isaBase.ObjectTypeBase, CustomAttributes = new Dictionary<string, string>(isaBase.CustomAttributes), ParentOID = isaBase.ParentOID, Path = isaBase.Path };
        }

        /// <summary>
        /// Each Check flag gates one field. For example, with CheckProduct true and
        /// CheckServiceName false, Product is sent and ServiceName keeps its default in the new
        /// contract object.
        /// </summary>
        private static Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceMatchCriteria ToDcServiceMatchCriteria(Business.Objects.ServiceMatchCriteria serviceMatchCriteria)
        {
            var dcCriteria = new Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceMatchCriteria();

            if (serviceMatchCriteria.CheckEndpoint)
            {
                dcCriteria.Endpoint = serviceMatchCriteria.Endpoint;
            }

            if (serviceMatchCriteria.CheckHealthCheckEndpoint)
            {
                dcCriteria.HealthCheckEndpoint = serviceMatchCriteria.HealthCheckEndpoint;
            }

            if (serviceMatchCriteria.CheckProduct)
            {
                dcCriteria.Product = serviceMatchCriteria.Product;
            }

            if (serviceMatchCriteria.CheckSIPLACEProOID)
            {
                // The identifier is copied at its full 64-bit width.
                dcCriteria.SIPLACEProOID_Long = serviceMatchCriteria.SIPLACEProOID_Long;
            }

            if (serviceMatchCriteria.CheckSIPLACEProPath)
            {
                dcCriteria.SIPLACEProPath = serviceMatchCriteria.SIPLACEProPath;
            }

            if (serviceMatchCriteria.CheckServiceName)
            {
                dcCriteria.ServiceName = serviceMatchCriteria.ServiceName;
            }

            if (serviceMatchCriteria.CheckServiceVersion)
            {
                dcCriteria.ServiceVersion = serviceMatchCriteria.ServiceVersion;
            }

            // These fields are copied without any gate. CheckGrouped is passed on together with
            // Grouped, so the service decides whether Grouped applies.
            dcCriteria.CustomProperties = serviceMatchCriteria.CustomProperties;
            dcCriteria.SIPLACEProDBId = serviceMatchCriteria.SIPLACEProDBId;
            dcCriteria.SIPLACEProObjectType = serviceMatchCriteria.SIPLACEProObjectType;
            dcCriteria.DoNotReturnDefaultServices = serviceMatchCriteria.DoNotReturnDefaultServices;
            dcCriteria.CheckGrouped = serviceMatchCriteria.CheckGrouped;
            dcCriteria.Grouped = serviceMatchCriteria.Grouped;
            dcCriteria.ConfigurationToStartWithSearching = serviceMatchCriteria.ConfigurationToStartWithSearching;
            dcCriteria.SearchForEndpointSubstring = serviceMatchCriteria.SearchForEndpointSubstring;
            dcCriteria.SearchForHealthCheckEndpointSubstring = serviceMatchCriteria.SearchForHealthCheckEndpointSubstring;
            return dcCriteria;
        }
        #endregion

        #region private members
        /// <summary>
        /// Set once in the constructor; supplies the SynchronizationContext and marshalling flag
        /// for events and GetObject for resolving configured elements.
        /// </summary>
        private readonly Session _session = null;
        /// <summary>
        /// Null until GetChannel first runs; every operation replaces it with the helper's result
        /// before it is passed to EndpointCache.
        /// </summary>
        private ChannelFactory<SLIsa> _factory = null;

        /// <summary>
        /// Constant key for every EndpointCache call, so all instances share one pool of channels.
        /// </summary>
        private const string SlIdent = "ServiceLocatorProxy";
        #endregion
    }
}
