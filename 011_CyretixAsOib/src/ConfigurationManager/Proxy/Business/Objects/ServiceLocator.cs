/*
 * Forwards service-registry queries, registrations and removals to a remote IServiceLocator WCF
 * service, converting between the proxy's own objects and the service's data-contract objects.
 * Each public operation converts its argument, obtains a channel through GetChannel (which also
 * refreshes the shared _factory), runs the operation through EndpointCache's reliable-call helpers
 * under the "ServiceLocatorProxy" key, and maps any results back. Failures are logged and rethrown
 * unchanged. Mapping results back needs the owning Session to resolve factory element ids into
 * objects, and the same Session decides whether notification events are marshalled onto its
 * SynchronizationContext. DisposeInternal releases the channels cached under that same key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Helper;
using Cyretix.As.Oib.ServiceLocator.Contracts.Faults;
using Cyretix.As.Oib.ServiceLocator.Contracts.Service;
using ServiceDescription_DC = Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceDescription;
using ServiceMatchCriteria_DC = Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceMatchCriteria;
using Isa95Base_DC = Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Isa95Base;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects
{
    /// <summary>
    /// One instance belongs to one Session; it keeps no state of its own besides that session and
    /// the most recently obtained channel factory.
    /// </summary>
    public class ServiceLocator
    {
        /// <summary>
        /// Used for two things only: resolving FactoryElementId values into objects when mapping
        /// results, and supplying the SynchronizationContext and marshalling flag for raising
        /// events.
        /// </summary>
        readonly Session _session;
        /// <summary>
        /// Null until the first remote call; GetChannel replaces it on every call and the same
        /// reference is then handed to the EndpointCache call helper.
        /// </summary>
        ChannelFactory<IServiceLocator> _factory;

        /// <summary>
        /// Key under which EndpointCache holds this class's channels; GetChannel, every remote call
        /// and DisposeInternal must use the same key, or ReleaseAllChannels will not find the
        /// channels the calls created.
        /// </summary>
        const string SlIdent = "ServiceLocatorProxy";

        /// <summary>
        /// Only stores the session; no factory or channel exists until the first remote call goes
        /// through GetChannel.
        /// </summary>
        internal ServiceLocator(Session session)
        {
            Logger.DoLog("ServiceLocator constructor starting");
            _session = session;
            Logger.DoLog("ServiceLocator constructor finished");
        }

        /// <summary>
        /// Static, so one value is shared by every instance; it is read on each GetChannel call, so
        /// a change affects the next call of any instance.
        /// </summary>
        public static bool IsReliable { get; set; }

        /// <summary>
        /// Returns an empty string both before the first remote call (no factory yet) and when the
        /// factory's endpoint has no address.
        /// </summary>
        internal string EndpointAddress { get { return _factory == null || _factory.Endpoint.Address == null ? string.Empty : _factory.Endpoint.Address.ToString(); } }

        /// <summary>
        /// The criteria are converted before any channel is obtained, so a null criteria object
        /// fails with a NullReferenceException inside ToDcServiceMatchCriteria, which the general
        /// catch logs and rethrows.
        /// </summary>
        public List<ServiceDescription> FindServices(ServiceMatchCriteria criteria)
        {
            Logger.DoLog("ServiceLocator.FindServices({0}) called", criteria);
            // Stays null unless the call and the mapping both succeed, so the finally block logs a
            // null result on every failure path.
            List<ServiceDescription> result = null;

            try
            {
                var converted = ToDcServiceMatchCriteria(criteria);

                var channel = GetChannel();
                // The operation is passed as a delegate together with its argument and the
                // factory, so EndpointCache performs the actual invocation rather than this method
                // calling the channel directly.
                var dcDescriptions = EndpointCache.DoReliableCallFactory(SlIdent, channel.FindServices, converted, _factory);
                // Each returned description goes through ToProxyServiceDescription, which may
                // issue one session lookup per entry whose FactoryElementId is above zero.
                result = dcDescriptions.Select(ToProxyServiceDescription).ToList();
            }
            catch (FaultException<ServiceLocatorFault> e)
            {
                // Typed service faults are logged and rethrown with throw, which keeps the
                // original stack trace; the general catch below does the same for every other
                // exception type.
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
                // Runs after success and after failure alike, so the log always contains a finish
                // entry, with a null result when an exception escaped.
                Logger.DoLog("ServiceLocator.GetAllServices({0}) finished, returning {1}", criteria, result.Log());
            }

            return result;
        }

        /// <summary>
        /// Same sequence as FindServices without an argument: get a channel, run the operation
        /// through EndpointCache with the factory, map every description back.
        /// </summary>
        public List<ServiceDescription> GetAllServices()
        {
            Logger.DoLog("ServiceLocator.GetAllServices() called");
            List<ServiceDescription> result = null;

            try
            {
                var channel = GetChannel();
                var dcDescriptions = EndpointCache.DoReliableCallFactory(SlIdent, channel.GetAllServices, _factory);
                result = dcDescriptions.Select(ToProxyServiceDescription).ToList();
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
                Logger.DoLog("ServiceLocator.GetAllServices() finished, returning {0}", result.Log());
            }

            return result;
        }

        /// <summary>
        /// The configured object is converted with ToDCIsaBase first, so it must not be null and
        /// its CustomAttributes must not be null, because the Dictionary copy constructor throws
        /// ArgumentNullException on a null source.
        /// </summary>
        public List<ServiceDescription> GetServices(Isa95Base configuredObject)
        {
            Logger.DoLog("ServiceLocator.GetServices({0}) called", configuredObject);
            List<ServiceDescription> result = null;

            try
            {
                var dcConfObj = ToDCIsaBase(configuredObject);
                var channel = GetChannel();
                // The converted configured object is the single argument the EndpointCache helper
                // forwards to the remote GetServices operation.
                var dcDescriptions = EndpointCache.DoReliableCallFactory(SlIdent, channel.GetServices, dcConfObj, _factory);
                result = dcDescriptions.Select(ToProxyServiceDescription).ToList();
            }
            catch (FaultException<ServiceLocatorFault> e)
            {
                Logger.DoLog("ServiceLocator.GetServices({0}) got exception!", Logger.LogLevel.Error, e, configuredObject);
                throw;
            }
            catch (Exception e)
            {
                Logger.DoLog("ServiceLocator.GetServices({0}) got exception!", Logger.LogLevel.Error, e, configuredObject);
                throw;
            }
            finally
            {
                Logger.DoLog("ServiceLocator.GetServices({0}) finished, returning {1}", configuredObject, result.Log());
            }

            return result;
        }

        /// <summary>
        /// Identical to GetServices apart from the remote operation invoked; the same non-null
        /// requirements apply to the configured object and its CustomAttributes.
        /// </summary>
        public List<ServiceDescription> GetServicesWithoutParents(Isa95Base configuredObject)
        {
            Logger.DoLog("ServiceLocator.GetServicesWithoutParents({0}) called", configuredObject);
            List<ServiceDescription> result = null;

            try
            {
                var dcConfObj = ToDCIsaBase(configuredObject);
                var channel = GetChannel();
                var dcDescriptions = EndpointCache.DoReliableCallFactory(SlIdent, channel.GetServicesWithoutParents, dcConfObj, _factory);
                result = dcDescriptions.Select(ToProxyServiceDescription).ToList();
            }
            catch (FaultException<ServiceLocatorFault> e)
            {
                Logger.DoLog("ServiceLocator.GetServicesWithoutParents({0}) got exception!", Logger.LogLevel.Error, e, configuredObject);
                throw;
            }
            catch (Exception e)
            {
                Logger.DoLog("ServiceLocator.GetServicesWithoutParents({0}) got exception!", Logger.LogLevel.Error, e, configuredObject);
                throw;
            }
            finally
            {
                Logger.DoLog("ServiceLocator.GetServicesWithoutParents({0}) finished, returning {1}", configuredObject, result.Log());
            }

            return result;
        }

        /// <summary>
        /// Returns the description as the service sends it back, mapped again to the proxy type, so
        /// fields the service assigns reach the caller only through the return value, not through
        /// the argument.
        /// </summary>
        public ServiceDescription RegisterService(ServiceDescription description)
        {
            Logger.DoLog("ServiceLocator.RegisterService({0}) called", description);
            try
            {
                var dcDescription = ToDCServiceDescription(description);
                var channel = GetChannel();
                // The local variable is overwritten with the service's answer; the converted
                // request object is not used again after this call.
                dcDescription = EndpointCache.DoReliableCallFactory(SlIdent, channel.RegisterService, dcDescription, _factory);
                return ToProxyServiceDescription(dcDescription);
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
        /// Maps onto the remote SaveServiceDescription2 operation and forwards the overwrite flag
        /// unchanged through the void variant of the EndpointCache helper.
        /// </summary>
        public void SaveServiceDescription(ServiceDescription description, bool allowConfigurationOverwrite)
        {
            Logger.DoLog("ServiceLocator.SaveServiceDescription({0}, {1}) called", description, allowConfigurationOverwrite);
            try
            {
                var dcDescription = ToDCServiceDescription(description);
                var channel = GetChannel();
                EndpointCache.DoReliableCallVoidFactory(SlIdent, channel.SaveServiceDescription2, dcDescription, allowConfigurationOverwrite, _factory);
            }
            catch (FaultException<ServiceLocatorFault> e)
            {
                Logger.DoLog("ServiceLocator.SaveServiceDescription({0}, {1}) got exception!", Logger.LogLevel.Error, e, description, allowConfigurationOverwrite);
                throw;
            }
            catch (Exception e)
            {
                Logger.DoLog("ServiceLocator.SaveServiceDescription({0}, {1}) got exception!", Logger.LogLevel.Error, e, description, allowConfigurationOverwrite);
                throw;
            }
            finally
            {
                Logger.DoLog("ServiceLocator.SaveServiceDescription({0}, {1}) finished, returning", description, allowConfigurationOverwrite);
            }
        }

        /// <summary>
        /// Converts the whole description and sends it to the remote UnregisterService operation;
        /// nothing is returned and no finish entry is logged.
        /// </summary>
        public void UnregisterService(ServiceDescription description)
        {
            Logger.DoLog("ServiceLocator.UnregisterService({0}) called", description);
            try
            {
                var dcDescription = ToDCServiceDescription(description);
                var channel = GetChannel();
                EndpointCache.DoReliableCallVoidFactory(SlIdent, channel.UnregisterService, dcDescription, _factory);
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

        #region Notification

        #region Events

        /// <summary>
        /// These events are raised only through the internal Fire methods below, each of which
        /// applies the same marshalling and exception handling.
        /// </summary>
        public event PropertyUpdateEvent PropertyUpdate;
        public event ListAddedEvent ListAdded;
        public event ListRemovedEvent ListRemoved;
        public event ObjectCreatedEvent ObjectCreated;
        public event ObjectDeletedEvent ObjectDeleted;
        public event TransactionCommitEvent TransactionCommitted;

        #endregion

        #region FireMethods

        /// <summary>
        /// Does nothing when there are no subscribers. With a session SynchronizationContext and
        /// MarshalEventsToSessionCreatorThread set, Send runs the handlers synchronously on that
        /// context and blocks until they return; otherwise they run on the calling thread. An
        /// exception from a handler stops the handlers after it in the invocation list and is only
        /// logged, never passed to the caller.
        /// </summary>
        internal void FireListAdded(ListAddedArgs args)
        {
            try
            {
                if (ListAdded != null)
                {
                    Logger.DoLog("ServiceLocator.FireListAdded({0}) called", args);

                    if (_session.SynchronizationContext != null && _session.MarshalEventsToSessionCreatorThread)
                    {
                        // The state parameter is ignored; Send is given null and the lambda
                        // captures args and this instead.
                        SendOrPostCallback doItCallback = b => ListAdded(this, args);
                        _session.SynchronizationContext.Send(doItCallback, null);
                    }
                    else
                    {
                        ListAdded(this, args);
                    }

                    Logger.DoLog("ServiceLocator.FireListAdded() finished");
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("ServiceLocator.ListAdded callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Same marshalling and logging pattern as FireListAdded, applied to the ListRemoved event.
        /// </summary>
        internal void FireListRemoved(ListRemovedArgs args)
        {
            try
            {
                if (ListRemoved != null)
                {
                    Logger.DoLog("ServiceLocator.FireListRemoved({0}) called", args);

                    if (_session.SynchronizationContext != null && _session.MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback doItCallback = b => ListRemoved(this, args);
                        _session.SynchronizationContext.Send(doItCallback, null);
                    }
                    else
                    {
                        ListRemoved(this, args);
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
        /// Same pattern as FireListAdded for ObjectCreated; handler exceptions are logged and
        /// swallowed.
        /// </summary>
        internal void FireObjectCreated(ObjectCreatedArgs args)
        {
            try
            {
                if (ObjectCreated != null)
                {
                    Logger.DoLog("ServiceLocator.FireObjectCreated({0}) called", args);

                    if (_session.SynchronizationContext != null && _session.MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback doItCallback = b => ObjectCreated(this, args);
                        _session.SynchronizationContext.Send(doItCallback, null);
                    }
                    else
                    {
                        ObjectCreated(this, args);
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
        /// Same pattern as FireListAdded for ObjectDeleted; handler exceptions are logged and
        /// swallowed.
        /// </summary>
        internal void FireObjectDeleted(ObjectDeletedArgs args)
        {
            try
            {
                if (ObjectDeleted != null)
                {
                    Logger.DoLog("ServiceLocator.FireObjectDeleted({0}) called", args);

                    if (_session.SynchronizationContext != null && _session.MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback doItCallback = b => ObjectDeleted(this, args);
                        _session.SynchronizationContext.Send(doItCallback, null);
                    }
                    else
                    {
                        ObjectDeleted(this, args);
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
        /// Same pattern as FireListAdded for PropertyUpdate; with marshalling active, the calling
        /// thread waits until all handlers have run.
        /// </summary>
        internal void FirePropertyUpdate(PropertyUpdateArgs args)
        {
            try
            {
                if (PropertyUpdate != null)
                {
                    Logger.DoLog("ServiceLocator.FirePropertyUpdate({0}) called", args);

                    if (_session.SynchronizationContext != null && _session.MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback doItCallback = b => PropertyUpdate(this, args);
                        _session.SynchronizationContext.Send(doItCallback, null);
                    }
                    else
                    {
                        PropertyUpdate(this, args);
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
        /// Same pattern as FireListAdded for TransactionCommitted; handler exceptions are logged
        /// and swallowed.
        /// </summary>
        internal void FireTransactionCommitted(TransactionCommittedArgs args)
        {
            try
            {
                if (TransactionCommitted != null)
                {
                    Logger.DoLog("ServiceLocator.FireTransactionCommitted({0}) called", args);

                    if (_session.SynchronizationContext != null && _session.MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback doItCallback = b => TransactionCommitted(this, args);
                        _session.SynchronizationContext.Send(doItCallback, null);
                    }
                    else
                    {
                        TransactionCommitted(this, args);
                    }

                    Logger.DoLog("ServiceLocator.FireTransactionCommitted() finished");
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("ServiceLocator.TransactionCommitted callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        #endregion

        #endregion

        #region Conversions

        /// <summary>
        /// Static because it needs no session: it copies the scalar fields one by one and converts
        /// the configured element only when one is present. A null description fails with a
        /// NullReferenceException on the first property read.
        /// </summary>
        internal static ServiceDescription_DC ToDCServiceDescription(ServiceDescription serviceDescription)
        {
            var dcDescription = new ServiceDescription_DC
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

            // Without a configured element, Configuration keeps the new data-contract object's
            // initial value. The reverse mapping below relies on FactoryElementId instead of this
            // field.
            if (serviceDescription.ConfiguredFactoryLayoutElement != null)
                dcDescription.Configuration = ToDCIsaBase(serviceDescription.ConfiguredFactoryLayoutElement);

            return dcDescription;
        }

        /// <summary>
        /// Instance method because resolving the factory element needs the session. Only
        /// FactoryElementId decides whether ConfiguredFactoryLayoutElement is filled; any
        /// Configuration data the service sends is not read.
        /// </summary>
        internal ServiceDescription ToProxyServiceDescription(ServiceDescription_DC dcDescription)
        {
            var result = new ServiceDescription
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

            // Only positive ids count as set: an id of 17 leads to _session.GetObject(17, true),
            // while 0 or a negative id leaves ConfiguredFactoryLayoutElement unassigned.
            if (dcDescription.FactoryElementId > 0)
            {
                result.ConfiguredFactoryLayoutElement = _session.GetObject(dcDescription.FactoryElementId, true);
            }

            return result;
        }

        #endregion

        #region Helper

        /// <summary>
        /// Every public operation calls this first and passes _factory afterwards, so the reliable
        /// call always receives the factory this call just obtained from GetChannelFactory with the
        /// current IsReliable value.
        /// </summary>
        private IServiceLocator GetChannel()
        {
            _factory = ServiceLocatorProxyEndpointHelper.GetChannelFactory<IServiceLocator>(IsReliable, _factory);
            // The channel comes from EndpointCache under SlIdent, with Warn given as the log level
            // for that lookup.
            return EndpointCache.GetChannel<IServiceLocator>(SlIdent, _factory, Logger.LogLevel.Warn);
        }

        /// <summary>
        /// The proxy's OID becomes the data contract's ID, and CustomAttributes is copied into a
        /// new Dictionary, so later changes to the proxy object's dictionary do not alter the
        /// object being sent.
        /// </summary>
        private static Isa95Base_DC ToDCIsaBase(Isa95Base isaBase)
        {
            var result = new Isa95Base_DC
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
            return result;
        }

        /// <summary>
        /// Six fields are copied only when their matching Check flag is set. For example,
        /// CheckProduct false with Product "X" leaves Product at the new object's initial value,
        /// whatever the caller stored in Product.
        /// </summary>
        private static ServiceMatchCriteria_DC ToDcServiceMatchCriteria(ServiceMatchCriteria serviceMatchCriteria)
        {
            var dcSerMatchCriteria = new ServiceMatchCriteria_DC();
            if (serviceMatchCriteria.CheckEndpoint)
                dcSerMatchCriteria.Endpoint = serviceMatchCriteria.Endpoint;
            if (serviceMatchCriteria.CheckProduct)
                dcSerMatchCriteria.Product = serviceMatchCriteria.Product;
            if (serviceMatchCriteria.CheckSIPLACEProOID)
                dcSerMatchCriteria.SIPLACEProOID = serviceMatchCriteria.SIPLACEProOID;
            if (serviceMatchCriteria.CheckSIPLACEProPath)
                dcSerMatchCriteria.SIPLACEProPath = serviceMatchCriteria.SIPLACEProPath;
            if (serviceMatchCriteria.CheckServiceName)
                dcSerMatchCriteria.ServiceName = serviceMatchCriteria.ServiceName;
            if (serviceMatchCriteria.CheckServiceVersion)
                dcSerMatchCriteria.ServiceVersion = serviceMatchCriteria.ServiceVersion;
            // These fields are copied unconditionally; CheckGrouped is forwarded together with
            // Grouped, so the flag travels with the data-contract object instead of being applied
            // here as for the fields above.
            dcSerMatchCriteria.CustomProperties = serviceMatchCriteria.CustomProperties;
            dcSerMatchCriteria.SearchForEndpointSubstring = serviceMatchCriteria.SearchForEndpointSubstring;
            dcSerMatchCriteria.SIPLACEProDBId = serviceMatchCriteria.SIPLACEProDBId;
            dcSerMatchCriteria.SIPLACEProObjectType = serviceMatchCriteria.SIPLACEProObjectType;
            dcSerMatchCriteria.DoNotReturnDefaultServices = serviceMatchCriteria.DoNotReturnDefaultServices;
            dcSerMatchCriteria.CheckGrouped = serviceMatchCriteria.CheckGrouped;
            dcSerMatchCriteria.Grouped = serviceMatchCriteria.Grouped;
            return dcSerMatchCriteria;
        }

        #endregion

        /// <summary>
        /// Releases the channels EndpointCache holds under SlIdent, a key that is the same constant
        /// for every instance. _factory is not cleared, so EndpointAddress keeps reporting the last
        /// factory's address.
        /// </summary>
        internal void DisposeInternal()
        {
            EndpointCache.ReleaseAllChannels(SlIdent);
        }
    }
}
