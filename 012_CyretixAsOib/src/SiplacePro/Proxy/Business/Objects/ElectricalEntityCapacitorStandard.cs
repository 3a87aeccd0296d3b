/*
 * Keeps a client-side copy of a non-server business object whose only member is the contained
 * child Capacity, a ScaledValueWithTolerances. Data reaches it in three ways: through server calls
 * (Create in the public constructors, Reload_Long in Reload), through a data contract handed to an
 * internal constructor, or through create, update and delete notifications. LoadData and the
 * Process*Notification methods keep _fieldCapacity in step with that data. Every server call runs
 * in the same retry loop around a channel from GetChannel, and reads and writes the session's
 * liveness flag. The navigation methods check this object first, then the Capacity subtree, and
 * then pass the request to an overridable On* hook.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

using CyretixAsOibSiplaceProProxyArchObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using CyretixAsOibSiplaceProProxyArchTypes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using CyretixAsOibSiplaceProProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using CyretixAsOibSiplaceProContracts = Cyretix.As.Oib.SiplacePro.Contracts;
using CyretixAsOibLogProxy = Cyretix.As.Oib.Common.Proxy.Logging;
using CyretixAsOibSiplaceProProxyArchBaseClasses = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using CyretixAsOibSiplaceProProxyArchInterfaces = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using CyretixAsOibSiplaceProProxyArchRollback = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;

using Cyretix.As.Oib.Common.Proxy.Logging;
using CyretixAsOibSiplaceProProxyBusinessObjects = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using CyretixAsOibSiplaceProContractsData = Cyretix.As.Oib.SiplacePro.Contracts.Data;
using CyretixAsOibSiplaceProContractsDataBusinessObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using CyretixAsOibSiplaceProContractsDataArchNotifications = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using CyretixAsOibSiplaceProContractsDataArchitectureBaseClasses = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using CyretixAsOibSiplaceProContractsServiceBusinessObjects = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using CyretixAsOibSiplaceProProxyArchAttributes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
#region Serializable
    // The class is serializable, so an instance can be rebuilt from a stream;
    // IDeserializationCallback.OnDeserialization then reattaches it to a session. Most steps end
    // by calling an On* hook, which handles cases this class does not cover itself.
    [System.Serializable]
    #endregion
    sealed public partial class ElectricalEntityCapacitorStandard : CyretixAsOibSiplaceProProxyArchBaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, CyretixAsOibSiplaceProProxyArchInterfaces.IProxy, CyretixAsOibSiplaceProProxyArchInterfaces.IUndo
    {
        /// <summary>
        /// Runs after the whole serialized graph is rebuilt. The session must be set first, because
        /// the next check reads _session. Resource objects are then put back into the session's
        /// static cache under their OID, and parent links are restored last.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(CyretixAsOibSiplaceProProxyArchObjects.Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject == true)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }
    
        /// <summary>
        /// Marked obsolete because it calls the parameterless base constructor and works with
        /// whatever SessionInstance that leaves, not with a session supplied by the caller. It asks
        /// the server to create a new object and loads the data that comes back.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use " +
    
        "ElectricalEntityCapacitorStandard(ProxyArch.Session session) if you are connecting to more than one " +
    
        "adapter.")]
        public ElectricalEntityCapacitorStandard()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalEntityCapacitorStandard()");
            }

            // The loop body never increments retryCounter. It is passed by ref to the
            // ReliableChannelHelper calls, so the loop ends only through break, a rethrow, or
            // those calls raising it to MaxNumberOfRetryAttempts. If the attempts run out and no
            // helper throws, the constructor returns with no data loaded.
            int retryCounter = 0;
            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // When the service is marked down and the session is not still initializing,
                    // no call is tried. ForceCheckAlive probes the connection, and continue
                    // re-tests the loop condition with the counter it may have changed.
                    if (SessionInstance.IsServiceAlive == false
                        && SessionInstance.IsInitializing == false)
                    {
                        CyretixAsOibSiplaceProProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                        continue;
                    }

                    // Create returns the new object's data, which LoadData copies into this proxy.
                    // The service is marked alive again only after both steps succeed.
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException cex)
                {
                    // Communication and socket failures count as retryable. They go to the helper
                    // together with the counter by ref, and the loop then tries again.
                    CyretixAsOibSiplaceProProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, cex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                    CyretixAsOibSiplaceProProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sex, SessionInstance);
                }
                catch (System.Exception e)
                {
                    // Any other exception is logged and rethrown with its stack trace intact,
                    // which ends the retries at once.
                    Logger.DoLog("ElectricalEntityCapacitorStandard(): Got exception!",  Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Constructor with Session instance provided by the caller.
        /// </summary>
        public ElectricalEntityCapacitorStandard(CyretixAsOibSiplaceProProxyArchObjects.Session session)
            :base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalEntityCapacitorStandard(ProxyArch.Session session)");
            }

            // Same retry loop as the parameterless constructor, but the retry limit and liveness
            // state come from the session the caller passed to the base constructor.
            int retryCounter = 0;
            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (SessionInstance.IsServiceAlive == false
                        && SessionInstance.IsInitializing == false) 
                    {
                        CyretixAsOibSiplaceProProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                        continue;
                    }

                    // As in the other constructor, the server creates the object and this proxy
                    // adopts the returned data, including its OID.
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException cex)
                {
                    CyretixAsOibSiplaceProProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, cex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                    CyretixAsOibSiplaceProProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sex, SessionInstance);
                }
                catch (System.Exception e)
                {
                    // Non-communication errors are not retried; the caller receives the original
                    // exception.
                    Logger.DoLog("ElectricalEntityCapacitorStandard(ProxyArch.Session session): Got exception!",  Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Wraps data that was already fetched as part of its parent's data, so no server call is
        /// made. The parent is set before LoadData. The object is registered in the parent's
        /// sub-object cache only after the data has been loaded.
        /// </summary>
        internal ElectricalEntityCapacitorStandard(CyretixAsOibSiplaceProContracts.Data.Business.Objects.ElectricalEntityCapacitorStandard data, CyretixAsOibSiplaceProProxyArchInterfaces.IObject parent, CyretixAsOibSiplaceProProxyArchObjects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Use this constructor only when the data contains an association id
        /// </summary>
        internal ElectricalEntityCapacitorStandard(CyretixAsOibSiplaceProContracts.Data.Business.Objects.ElectricalEntityCapacitorStandard data, CyretixAsOibSiplaceProProxyArchInterfaces.IObject parent, CyretixAsOibSiplaceProProxyTypes.AssociationId aid, CyretixAsOibSiplaceProProxyArchObjects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // _aid records which association of the parent this object fills. It is assigned after
            // LoadData, and OnUpdatedAssociation later sends it to the server.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Internal constructor called upon create notification
        /// </summary>
        internal ElectricalEntityCapacitorStandard(CyretixAsOibSiplaceProProxyArchInterfaces.IObject parent, CyretixAsOibSiplaceProContracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, CyretixAsOibSiplaceProProxyArchObjects.Session session)
            : base(session, notificationCreate)
        {
            // No data contract exists on this path. The object type is set explicitly, any update
            // packets bundled with the create notification are applied through
            // ProcessUpdateNotification, and the object is then marked loaded without calling
            // LoadData.
            SetParent(parent, false, true);
            UpdateObjectType(CyretixAsOibSiplaceProProxyTypes.ObjectType.ElectricalEntityCapacitorStandard);
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Internal constructor for inserting an object from the cache into the object model,
        /// during the loading of the data.
        /// </summary>
        internal ElectricalEntityCapacitorStandard(CyretixAsOibSiplaceProProxyArchInterfaces.IObject parent, CyretixAsOibSiplaceProProxyTypes.AssociationId aid, CyretixAsOibSiplaceProProxyArchObjects.Session session): base(session)
        {
            // Used when an object taken from the cache is placed back into the model during
            // loading. No data is read; the object only receives its parent, type and association
            // id, and is marked loaded.
            SetParent(parent, false, true);
            UpdateObjectType(CyretixAsOibSiplaceProProxyTypes.ObjectType.ElectricalEntityCapacitorStandard);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #region IProxy Members
        /// <summary>
        /// Type-checked entry point for base-class code. Data of any other contract type, or null,
        /// is skipped without an error, because the as-cast yields null.
        /// </summary>
        internal override void LoadDataFromBase(CyretixAsOibSiplaceProContracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            CyretixAsOibSiplaceProContracts.Data.Business.Objects.ElectricalEntityCapacitorStandard dataDerived = data as CyretixAsOibSiplaceProContracts.Data.Business.Objects.ElectricalEntityCapacitorStandard;
            if (dataDerived != null)
            {
                LoadData(dataDerived);
            }
        }
        #endregion
        internal void LoadData(CyretixAsOibSiplaceProContracts.Data.Business.Objects.ElectricalEntityCapacitorStandard data)
        {
            // Every state change below happens under LockObject, so two loads through this method
            // on the same proxy run one after the other.
            lock (LockObject)
            {
                // data is dereferenced here before any other check, so a null argument throws
                // NullReferenceException.
                Logger.DoLog("Loading ElectricalEntityCapacitorStandard with OID: {0}", data.OID_Long);
                // A resource object that has already been loaded is never overwritten. For such an
                // object Reload fetches data but changes nothing, and IsLoaded stays true.
                if (IsLoaded == true && IsResourceObject == true)
                {
                    return; // resource object may not be overwritten!!
                }
                else
                {
                    // IsLoaded stays false for the rest of the load and becomes true only at the
                    // end. If a step throws, it remains false.
                    IsLoaded = false;

                    // Negative OIDs mark objects that were created locally. Example: an object
                    // built with OID -7 is later created on the server, which assigns 4711, and
                    // MapOids[-7] is 4711. Data still carrying -7 then has OID_Long rewritten to
                    // 4711 before SetOid. The incoming data object itself is changed, and positive
                    // or unmapped OIDs pass through unchanged.
                    if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    {
                        // Case: the object has been created locally here. Upon calling Create on the server,
                        // it returns the OID of the backend thee.
                        // Should such an object have its data re-loaded during the opertion in which is was created,
                        // then the OID assigned upon Create must be taken, not the one the object was created with
                        data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                    }
                    // The OID is set before base.LoadData and before the cache insert, so both
                    // already see the final value.
                    this.SetOid(data.OID_Long);

                    base.LoadData(data);

                    // Every load that gets past the resource check registers this proxy in the
                    // session's cache of newly created non-server objects under its current OID.
                    SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                    #region Contained members
                    // Capacity is contained. If the current child has the same OID and object type
                    // as the incoming data, the same instance is refreshed in place. Example: the
                    // child has OID 12, and data with OID 12 and the same type reloads it, while
                    // data with OID 13 replaces it.
                    if (data.Capacity != null)
                    {
                        if (_fieldCapacity != null &&
                            _fieldCapacity.OID_Long == data.Capacity.OID_Long &&
                            (int) _fieldCapacity.ObjectType == data.Capacity.ObjectType_Int)
                        {
                            _fieldCapacity.LoadData(data.Capacity);
                        }
                        else
                        {
                            // A proxy for the incoming Capacity is fetched or created for
                            // association ElectricalEntityCapacitorStandard_m_spCapacity, with
                            // this object as its parent.
                            _fieldCapacity = CyretixAsOibSiplaceProProxyArchObjects.ObjectInstanceHelper.GetOrCreateNonserver<CyretixAsOibSiplaceProContracts.Data.Business.Objects.ScaledValueWithTolerances, CyretixAsOibSiplaceProProxyBusinessObjects.ScaledValueWithTolerances>(SessionInstance, data.Capacity, this, CyretixAsOibSiplaceProProxyTypes.AssociationId.ElectricalEntityCapacitorStandard_m_spCapacity, false); // contained
                        }
                    }
                    else
                    {
                        // When the data carries no Capacity, the child is dropped, and the
                        // Capacity property then returns null.
                        _fieldCapacity = null;
                    }                    
                    #endregion

                    // Resource objects also go into the static non-server cache, the same cache
                    // that OnDeserialization fills again.
                    if (IsResourceObject == true)
                    {
                        SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                    }
                    // The type is set and OnLoadDataComplete runs only after the contained child
                    // is in place, so the hook sees this object fully loaded.
                    UpdateObjectType(CyretixAsOibSiplaceProProxyTypes.ObjectType.ElectricalEntityCapacitorStandard);
                    OnLoadDataComplete(data);
                }

                // This line is also reached after the early return check is skipped for
                // non-resource objects, so every completed load ends with IsLoaded true.
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Refresh data from server
        /// </summary>
        public override void Reload()
        {
            // Fetches current data from the server and passes it through LoadData, with the same
            // retry and liveness handling as the constructors.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalEntityCapacitorStandard.Reload()");
            }

            int retryCounter = 0;
            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (SessionInstance.IsServiceAlive == false
                        && SessionInstance.IsInitializing == false)
                    {
                        CyretixAsOibSiplaceProProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                        continue;
                    }

                    // The server finds the object by its own OID, its parent's id and its server
                    // object id. All three must already be set, which the constructors or an
                    // earlier load take care of.
                    var dataInternal = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                    LoadData(dataInternal);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException cex)
                {
                    CyretixAsOibSiplaceProProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, cex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                    CyretixAsOibSiplaceProProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sex, SessionInstance);
                }
                catch (System.Exception e)
                {
                    Logger.DoLog("ElectricalEntityCapacitorStandard.Reload(): Got exception!",  Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        #region Attributes
    
        
        #region Capacity
        /// <summary>
        /// Capacity
        /// </summary>
    
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [CyretixAsOibSiplaceProProxyArchAttributes.RangeValue(1E-13, 10D)]
        [CyretixAsOibSiplaceProProxyArchAttributes.Documentation("Capacity")]
        [CyretixAsOibSiplaceProProxyArchAttributes.Model(true)]
        [CyretixAsOibSiplaceProProxyArchAttributes.PropertyStereoType(CyretixAsOibSiplaceProProxyArchTypes.PropertyType.Composite)]
        public CyretixAsOibSiplaceProProxyBusinessObjects.ScaledValueWithTolerances Capacity
        {
            // Returns the child exactly as loaded; nothing is fetched on access. It is null when
            // the last data had no Capacity or after a delete notification removed it.
            get
            {
                return _fieldCapacity;
            }
        }
        #endregion
        #endregion

        #region Operations

        // Operations

        protected override void OnUpdatedAssociation()
        {
            // Tells the server that the association this object occupies has changed, using the
            // shared retry loop.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalEntityCapacitorStandard.OnUpdatedAssociation()");
            }

            int retryCounter = 0;
            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (SessionInstance.IsServiceAlive == false
                        && SessionInstance.IsInitializing == false)
                    {
                        CyretixAsOibSiplaceProProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                        continue;
                    }

                    // ServerObjectId is passed in both the first and third position, together with
                    // the parent id and _aid converted to its int value.
                    GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException cex)
                {
                    CyretixAsOibSiplaceProProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, cex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                    CyretixAsOibSiplaceProProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sex, SessionInstance);
                }
                catch (System.Exception e)
                {
                    Logger.DoLog("ElectricalEntityCapacitorStandard.OnUpdatedAssociation(): Got exception!",  Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Looks up a channel for this service contract by its name and this proxy's session on
        /// every call. Nothing is cached in this method, so each server operation uses whatever
        /// channel SessionManager returns at that moment.
        /// </summary>
        private CyretixAsOibSiplaceProContractsServiceBusinessObjects.IElectricalEntityCapacitorStandard GetChannel()
        {
            return CyretixAsOibSiplaceProProxyArchObjects.SessionManager.GetChannel<CyretixAsOibSiplaceProContractsServiceBusinessObjects.IElectricalEntityCapacitorStandard>("IElectricalEntityCapacitorStandard", SessionInstance);
        }

        #endregion

        #region IProxy Members ...

        /// <summary>
        /// Hands the same typed channel out as a plain object to code that works through IProxy.
        /// </summary>
        object CyretixAsOibSiplaceProProxyArchInterfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion

        #region Protected Members

        internal override void ProcessCreateNotification(CyretixAsOibSiplaceProContracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // The association id in the notification, cast from its int, selects the member being
            // created.
            CyretixAsOibSiplaceProProxyTypes.AssociationId aid = (CyretixAsOibSiplaceProProxyTypes.AssociationId)notificationCreate.AID_Int;

            #region Contained members
            switch (aid)
            {
                
                case CyretixAsOibSiplaceProProxyTypes.AssociationId
                    .ElectricalEntityCapacitorStandard_m_spCapacity:
                {
                    // A child is created only when none exists yet or the existing one has OID 0.
                    // An existing child with a real OID is kept, and the notification leaves it
                    // untouched.
                    if (_fieldCapacity == null || _fieldCapacity.OID_Long == 0)
                    {
                        _fieldCapacity = CyretixAsOibSiplaceProProxyArchObjects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<CyretixAsOibSiplaceProProxyBusinessObjects.ScaledValueWithTolerances>(SessionInstance, notificationCreate, this);
                    }                    
                }
                break;
                default:
                    // Association ids this class does not know go to
                    // OnCustomProcessCreateNotification.
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
            #endregion
        }

        /// <summary>
        /// Returns true when the deleted OID is the Capacity child. In that case the child is
        /// detached from the named server parent, if there is one, and the field is cleared. Any
        /// other OID goes to OnCustomProcessDeleteSubObjectNotification, whose result becomes the
        /// return value.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            #region Contained members
            if (_fieldCapacity != null && _fieldCapacity.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldCapacity);
                }
                _fieldCapacity = null;
                return true;
            }
            #endregion

            return  OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(CyretixAsOibSiplaceProContracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied in the order they arrive. Each carries a version and a property
            // id, and both are read before dispatch.
            foreach (CyretixAsOibSiplaceProContracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {                
                int version = packet.Version;
                CyretixAsOibSiplaceProProxyTypes.PropertyId propertyId = (CyretixAsOibSiplaceProProxyTypes.PropertyId)packet.PropertyId_Int;

                switch (propertyId)
                {
                    
                    case CyretixAsOibSiplaceProProxyTypes.PropertyId.ElectricalEntityCapacitorStandard_Capacity:
                    {// Composite
                        // SetVersionAndUpdate receives the field by ref, so it can replace
                        // _fieldCapacity. NewValue is cast directly: a value of another type
                        // throws InvalidCastException, while null passes through.
                        SetVersionAndUpdate((CyretixAsOibSiplaceProProxyTypes.PropertyId)packet.PropertyId_Int, version, ref _fieldCapacity, (CyretixAsOibSiplaceProProxyBusinessObjects.ScaledValueWithTolerances) packet.NewValue);
                        break;
                    }
                    default:
                        // Property ids this class does not know go to
                        // OnCustomProcessUpdateNotification one packet at a time.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        #endregion

        #region Navigation Members

    
        /// <summary>
        /// The int overloads widen the id to long and call the long version, so every id in int
        /// range gives the same result.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override CyretixAsOibSiplaceProProxyArchInterfaces.IObject FindObject(int nOid)
        {
            return FindObject((long) nOid);
        }
    
        /// <summary>
        /// Public wrapper around InternalFindObject that adds logging. The finally block logs the
        /// outcome on every exit, so a search that throws is logged first as an error and then as
        /// not found.
        /// </summary>
        public override CyretixAsOibSiplaceProProxyArchInterfaces.IObject FindObject(long nOid)
        {
            CyretixAsOibSiplaceProProxyArchInterfaces.IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalEntityCapacitorStandard[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                result = InternalFindObject(nOid);
                return result;
            }
            catch (System.Exception e)
            {
                Logger.DoLog("ElectricalEntityCapacitorStandard.FindObject(): Got exception!",  Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("ElectricalEntityCapacitorStandard[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ElectricalEntityCapacitorStandard[{1}].FindObject({0}) did not find Object",  nOid, OID_Long);
                }
            }
        }

    
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override CyretixAsOibSiplaceProProxyArchInterfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long) nOid);
        }
    
        /// <summary>
        /// Same wrapper pattern as FindObject, but it delegates to InternalFindObjectDeep.
        /// </summary>
        public override CyretixAsOibSiplaceProProxyArchInterfaces.IObject FindObjectDeep(long nOid)
        {
            CyretixAsOibSiplaceProProxyArchInterfaces.IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalEntityCapacitorStandard[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }

            try
            {
                result = InternalFindObjectDeep(nOid);
                return result;
            }
            catch (System.Exception e)
            {
                Logger.DoLog("ElectricalEntityCapacitorStandard.FindObjectDeep(): Got exception!",  Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("ElectricalEntityCapacitorStandard[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ElectricalEntityCapacitorStandard[{1}].FindObjectDeep({0}) did not find Object",  nOid, OID_Long);
                }
            }
        }

    
        /// <summary>
        /// Gets all the referenced server objects of the object tree.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded"></param>
        /// <param name="nHierarchyLevel">The nesting level of the server object from the root server object.</param>
        /// <param name="dictServerObjects"></param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<CyretixAsOibSiplaceProProxyArchBaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // The null check sits before the try, so the finally block, which reads
            // dictServerObjects.Count, never runs on a null dictionary.
            if (dictServerObjects == null)
            {
                throw new System.ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalEntityCapacitorStandard[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                return;
            }
            catch (System.Exception e)
            {
                Logger.DoLog("ElectricalEntityCapacitorStandard.GetChildServerObjects(): Got exception!",  Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Count is the dictionary's total size, which includes entries the caller added
                // before this call.
                Logger.DoLog("ElectricalEntityCapacitorStandard[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long,  dictServerObjects.Count);
            }
        }

        public override void GetChildSubObjects(List<CyretixAsOibSiplaceProProxyArchInterfaces.IObject> childObjects)
        {
            // The list is filled in place, and a null list is rejected before any traversal
            // starts.
            if (childObjects == null)
            {
                throw new System.ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception e)
            {
                Logger.DoLog("ElectricalEntityCapacitorStandard.GetChildSubObjects(): Got exception!",  Logger.LogLevel.Error, e);
                throw;
            }
        }

        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override CyretixAsOibSiplaceProProxyArchInterfaces.IObject FindServerObject(int nServerObjectId)
        {
            return  FindServerObject((long) nServerObjectId);
        }
        
        /// <summary>
        /// Logging wrapper around InternalFindServerObject; it reports the found type or a miss
        /// just as FindObject does.
        /// </summary>
        public override CyretixAsOibSiplaceProProxyArchInterfaces.IObject FindServerObject(long nServerObjectId)
        {
            CyretixAsOibSiplaceProProxyArchInterfaces.IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalEntityCapacitorStandard[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                result = InternalFindServerObject(nServerObjectId);
                return result;
            }
            catch (System.Exception e)
            {
                Logger.DoLog("ElectricalEntityCapacitorStandard.FindServerObject(): Got exception!",  Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("ElectricalEntityCapacitorStandard[{2}].FindServerObject({0}) found object type: {1}",  nServerObjectId, result.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ElectricalEntityCapacitorStandard[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }

    
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long) nOid);
        }
    
        /// <summary>
        /// Logging wrapper around InternalIsReferencedInHierarchy. Unlike the start message, the
        /// result line in finally is not behind the IsDebugEnabled check.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool result = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalEntityCapacitorStandard[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }

            try
            {
                result = InternalIsReferencedInHierarchy(nOid);
                return result;
            }
            catch (System.Exception e)
            {
                Logger.DoLog("ElectricalEntityCapacitorStandard.IsReferencedInHierarchy(): Got exception!",  Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("ElectricalEntityCapacitorStandard[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);
            }
        }
        #endregion

        #region UNDO/ROLLBACK
        /// <summary>
        /// Reads only the first item of the operation, at index 0. Its value passes through
        /// OnCustomUndo, and whatever the hook returns is written back into the item. No field of
        /// this class is restored here.
        /// </summary>
        void CyretixAsOibSiplaceProProxyArchInterfaces.IUndo.Undo(CyretixAsOibSiplaceProProxyArchRollback.UndoOperation operation)
        {
            var item = operation[0];
            CyretixAsOibSiplaceProProxyTypes.PropertyId pi = item.Id;
            object value = item.Value;
            value = OnCustomUndo(pi, value); 
            item.Value = value;
        }
        #endregion

        #region Notifications ...
        #endregion

        #region IObject Members

    
        /// <summary>
        /// Same like public FindObject.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override CyretixAsOibSiplaceProProxyArchInterfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long) nOid);
        }
    
        /// <summary>
        /// Same like public FindObject.
        /// </summary>
        public override CyretixAsOibSiplaceProProxyArchInterfaces.IObject InternalFindObject(long nOid)
        {
            // Search order is this object, then the Capacity child, then the child's own subtree,
            // then OnInternalFindObject. Example: with this object at OID 10 and Capacity at OID
            // 11, an nOid of 11 returns the child directly without recursing.
            try
            {
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                CyretixAsOibSiplaceProProxyArchInterfaces.IObject result = null;

                if (_fieldCapacity != null)
                {
                    if (_fieldCapacity.OID_Long == nOid)
                    {
                        return _fieldCapacity;
                    }
                    // The child is searched through InternalIObject, so the recursion uses the
                    // internal method and not the public wrapper that logs at each level.
                    result = ((CyretixAsOibSiplaceProProxyArchInterfaces.InternalIObject)_fieldCapacity).InternalFindObject(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                }

                result = OnInternalFindObject(nOid);
                return result;
            }
            catch (System.Exception e)
            {
                Logger.DoLog("ElectricalEntityCapacitorStandard.InternalFindObject(): Got exception!",  Logger.LogLevel.Error, e);
                throw;
            }
        }
    
        /// <summary>
        /// Same like public FindObjectDeep.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override CyretixAsOibSiplaceProProxyArchInterfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long) nOid);
        }
    
        /// <summary>
        /// Same like public FindObjectDeep.
        /// </summary>
        public override CyretixAsOibSiplaceProProxyArchInterfaces.IObject InternalFindObjectDeep(long nOid)
        {
            // Same order as InternalFindObject, but the recursion into the child uses
            // InternalFindObjectDeep.
            try
            {
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                CyretixAsOibSiplaceProProxyArchInterfaces.IObject result = null;

                if (_fieldCapacity != null)
                {
                    if (_fieldCapacity.OID_Long == nOid)
                    {
                        return _fieldCapacity;
                    }
                    result = ((CyretixAsOibSiplaceProProxyArchInterfaces.InternalIObject)_fieldCapacity).InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                }
                result = OnInternalFindObjectDeep(nOid);
                return result;
            }
            catch (System.Exception e)
            {
                Logger.DoLog("ElectricalEntityCapacitorStandard.InternalFindObjectDeep(): Got exception!",  Logger.LogLevel.Error, e);
                throw;
            }
        }

    
        /// <summary>
        /// Same like public FindServerObjects.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override CyretixAsOibSiplaceProProxyArchInterfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long) nServerObjectId);
        }
    
        /// <summary>
        /// Same like public FindServerObjects.
        /// </summary>
        public override CyretixAsOibSiplaceProProxyArchInterfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            // Unlike the OID searches, this method never compares the object's own id. Only the
            // Capacity subtree and OnInternalFindServerObject are searched.
            try
            {
                CyretixAsOibSiplaceProProxyArchInterfaces.IObject result = null;

                if (_fieldCapacity != null)
                {
                    result = ((CyretixAsOibSiplaceProProxyArchInterfaces.InternalIObject)_fieldCapacity).InternalFindServerObject(nServerObjectId);
                    if (result != null)
                    {
                        return result;
                    }
                }

                result = OnInternalFindServerObject(nServerObjectId);
                return result;
            }
            catch (System.Exception e)
            {
                Logger.DoLog("ElectricalEntityCapacitorStandard.InternalFindServerObject(): Got exception!",  Logger.LogLevel.Error, e);
                throw;
            }
        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<CyretixAsOibSiplaceProProxyArchBaseClasses.ServerObjectBase, int> dictServerObjects)
        {    
            try
            {
                // nHierarchyLevel is a value parameter, so incrementing it passes one level deeper
                // to the children without changing the caller's count. Example: a call with level
                // 2 hands 3 to both the Capacity subtree and the hook.
                nHierarchyLevel++;
                // A Capacity child that is a resource object is not walked, nor is anything below
                // it.
                if (_fieldCapacity != null &&
                    _fieldCapacity.IsResourceObject == false )
                {
                    ((CyretixAsOibSiplaceProProxyArchInterfaces.InternalIObject)_fieldCapacity).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception e)
            {
                Logger.DoLog("ElectricalEntityCapacitorStandard.InternalGetChildServerObjects(): Got exception!",  Logger.LogLevel.Error, e);
                throw;
            }
        }
    
        public override void InternalGetChildSubObjects(List<CyretixAsOibSiplaceProProxyArchInterfaces.IObject> childObjects)
        {
            try
            {
                // The order is pre-order: this object is added before its child, so the list
                // starts with this object.
                childObjects.Add(this);
                
                // The method descends into the child only when it is neither a resource object nor
                // a named object. Otherwise both the child and its subtree are left out.
                if (_fieldCapacity != null &&
                    _fieldCapacity.IsResourceObject == false &&
                    _fieldCapacity.IsNamedObject == false)
                {
                    ((CyretixAsOibSiplaceProProxyArchInterfaces.InternalIObject)_fieldCapacity).InternalGetChildSubObjects(childObjects);
                }

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception e)
            {
                Logger.DoLog("ElectricalEntityCapacitorStandard.InternalGetChildSubObjects(): Got exception!",  Logger.LogLevel.Error, e);
                throw;
            }
        }

    
        /// <summary>
        /// Same like public IsReferencedInHierarchy.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long) nOid);
        }
    
        /// <summary>
        /// Same like public IsReferencedInHierarchy.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {    
            // Returns true when nOid is this object, the Capacity child, or anything in the
            // child's hierarchy. Otherwise OnInternalIsReferencedInHierarchy decides.
            try
            {
                if (this.OID_Long == nOid)
                {
                    return true;
                }

                if (_fieldCapacity != null)
                {
                    if (_fieldCapacity.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((CyretixAsOibSiplaceProProxyArchInterfaces.InternalIObject)_fieldCapacity).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception e)
            {
                Logger.DoLog("ElectricalEntityCapacitorStandard.InternalIsReferencedInHierarchy(): Got exception!",  Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// The single contained child, owned by this proxy. LoadData, create notifications and
        /// update packets set it; LoadData with a null Capacity or a matching delete notification
        /// clears it; every navigation method reads it.
        /// </summary>
        private CyretixAsOibSiplaceProProxyBusinessObjects.ScaledValueWithTolerances _fieldCapacity;
        #endregion
    }
}
