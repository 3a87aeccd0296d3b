/*
 * Keeps a local mirror of one polarity mark held by a remote service: two enum values, side and
 * type, read from the local fields and written through a service channel. Most constructors either
 * ask the service to create the object, with or without initial values, or build a child object
 * from data or a create notification that has already arrived. LoadData, update notifications, the
 * property setters and Undo all write the same two fields. Every remote call runs the same retry
 * loop while holding LockObject, and ReliableChannelHelper counts communication failures against
 * the session's retry limit. The find and hierarchy methods test this object's own OID and pass
 * the rest of the search to the inherited On... hooks.
 */
using System;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyArchBase = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ProxyArchRB = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyArchAttributes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using ProxyArchTypes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using ProxyArchInterfaces = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using System.ServiceModel;
using System.Net.Sockets;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{


    /// <summary>
    /// Serializable, together with IDeserializationCallback, so that a deserialized instance can
    /// rebind itself to a session, re-enter the resource cache and rebuild its parent links in
    /// OnDeserialization.
    /// </summary>
    [Serializable()]
    public sealed class PolarityMark : ProxyArchBase.NonServerObjectBase, 
        System.Runtime.Serialization.IDeserializationCallback
        , ProxyArchInterfaces.IProxy
        , ProxyArchInterfaces.IUndo
    {

        /// <summary>
        /// Local copy of the side value. LoadData, the PolarityMarkSide setter, side update packets
        /// and Undo write it. The getter returns it without contacting the service.
        /// </summary>
        Business.Types.PolarityMarkSide _fieldPolarityMarkSide;
        /// <summary>
        /// Local copy of the type value, written by the same paths as the side field. A change made
        /// through the PolarityMarkType setter also triggers a full Reload through the business
        /// rule method.
        /// </summary>
        Business.Types.PolarityMarkType _fieldPolarityMarkType;

    #region Constructors

        /// <summary>
        /// Asks the service to create a new polarity mark, seeding it with whichever of the two
        /// values are non-null. No session is passed in, so SessionInstance is whatever the base
        /// class's parameterless constructor supplies.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PolarityMark(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PolarityMark(ProxyBizTypes.PolarityMarkSide?  objPolarityMarkSide, ProxyBizTypes.PolarityMarkType?  objPolarityMarkType)
        {
            // The IsDebugEnabled check means the start message is only built and written when
            // debug logging is on.
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting PolarityMark((DataContractBizTypes.PolarityMarkSide)(int)objPolarityMarkSide,(DataContractBizTypes.PolarityMarkType)(int)objPolarityMarkType)");
            }
            // The transaction commits only when the retry loop ends without an exception. An
            // exception rethrown from the catch-all leaves the scope through Dispose without
            // reaching Commit.
            using (ProxyArch.TransactionScope ts = new ProxyArch.TransactionScope(SessionInstance))
            {
                // The failure count is passed by ref to ReliableChannelHelper, which decides when
                // to raise it. The loop ends once the count reaches MaxNumberOfRetryAttempts; with
                // a limit of 3, three counted failures end it.
                int numberOfFailures = 0;
                // Holding LockObject for the whole loop keeps other proxy calls on this object
                // from running in the middle of creation and load.
                lock (LockObject)
                {
                    while (numberOfFailures < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the service is marked down and the session is not initializing,
                            // a liveness check runs instead of the remote call. The continue
                            // re-tests the loop condition, so a failed check that raises the count
                            // can end the loop.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfFailures);
                                continue;
                            }
                            // Only non-null arguments are copied into the data contract. A null
                            // side or type leaves that field at whatever value the contract holds
                            // after construction.
                            Contracts.Data.Business.Objects.PolarityMark objPolarityMark = new Contracts.Data.Business.Objects.PolarityMark();
                            if (objPolarityMarkSide != null)
                            {
                                // The nullable enum is unwrapped and sent as its integer value,
                                // because the contract carries the *_Int form.
                                objPolarityMark.PolarityMarkSide_Int = (int)objPolarityMarkSide;
                            }
                            if (objPolarityMarkType != null)
                            {
                                objPolarityMark.PolarityMarkType_Int = (int)objPolarityMarkType;
                            }

                            // The service returns the created object's data. LoadData then sets
                            // the OID, caches the object and fills both fields from that reply,
                            // not from the arguments.
                            LoadData(GetChannel().CreateWithInitialData(objPolarityMark));
                            // A successful call marks the service alive again, so the next remote
                            // call skips the liveness check. The break leaves the retry loop.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            // Communication errors are counted and the loop tries again, unless
                            // the helper has pushed the count to the limit.
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref numberOfFailures, cex, SessionInstance);
                        }
                        catch (SocketException sex)
                        {
                            // Socket errors are handled exactly like communication errors: counted
                            // by the helper and retried.
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref numberOfFailures, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is logged and rethrown at once, with no retry.
                            // The lock is released and the transaction is not committed.
                            Common.Proxy.Logging.Logger.DoLog("PolarityMark(ProxyBizTypes.PolarityMarkSide? objPolarityMarkSide,ProxyBizTypes.PolarityMarkType? objPolarityMarkType): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                ts.Commit();
            }
        }    
        
        /// <summary>
        /// Same creation path as the obsolete two-value constructor, but bound to the session
        /// passed to the base class. This makes it usable when more than one adapter session is
        /// open.
        /// </summary>
        public PolarityMark(ProxyBizTypes.PolarityMarkSide?  objPolarityMarkSide, ProxyBizTypes.PolarityMarkType?  objPolarityMarkType, ProxyArch.Session session) : base(session)
        {
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting PolarityMark((DataContractBizTypes.PolarityMarkSide)(int)objPolarityMarkSide,(DataContractBizTypes.PolarityMarkType)(int)objPolarityMarkType)");
            }
            using (ProxyArch.TransactionScope ts = new ProxyArch.TransactionScope(SessionInstance))
            {
                int numberOfFailures = 0;
                lock (LockObject)
                {
                    while (numberOfFailures < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfFailures);
                                continue;
                            }
                            // A fresh contract object is built on every attempt, so a retry never
                            // reuses state from a failed try.
                            Contracts.Data.Business.Objects.PolarityMark objPolarityMark = new Contracts.Data.Business.Objects.PolarityMark();
                            if (objPolarityMarkSide != null)
                            {
                                objPolarityMark.PolarityMarkSide_Int = (int)objPolarityMarkSide;
                            }
                            if (objPolarityMarkType != null)
                            {
                                objPolarityMark.PolarityMarkType_Int = (int)objPolarityMarkType;
                            }

                            // The object's identity comes from the service reply that LoadData
                            // processes, not from anything set locally before the call.
                            LoadData(GetChannel().CreateWithInitialData(objPolarityMark));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref numberOfFailures, cex, SessionInstance);
                        }
                        catch (SocketException sex)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref numberOfFailures, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Common.Proxy.Logging.Logger.DoLog("PolarityMark(ProxyBizTypes.PolarityMarkSide? objPolarityMarkSide,ProxyBizTypes.PolarityMarkType? objPolarityMarkType, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                // Commit is reached after the loop ends, whether it ended by the success break or
                // because failures reached the limit.
                ts.Commit();
            }
        }        

#endregion

        #region Business Rule
		// Business rule operation methods
		void OnBusinessRuleCheckSetPolarityMarkType()
	    {
            // Fetches the whole object back from the service after a type change, so both local
            // fields match what the service now holds.
            Reload();
            // Registers this object with the session so that a rollback reloads it, instead of
            // relying only on the single undo entry the setter recorded.
            SessionInstance.RequiresReloadOnRollback(this);
           
	    }

        #endregion
#region Serializable Callback

        /// <summary>
        /// Runs once the object graph has been deserialized. The session is set first because the
        /// cache insert below reads _session.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender)
        {
            // Initialize the session socket.
            SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);

            // Insert into object cache if a resource.
            if (_session != null && IsResourceObject)
            {
                // Resource objects are re-entered in the static non-server cache under their OID,
                // so lookups by OID find the deserialized instance.
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            
            // After deserialization, make sure we rebuild the parent object and
            // association id backwards.
            SetParentsAfterDeserialization();
        }
        #endregion

        #region Ctor
        /// <summary>
        /// Creates an empty polarity mark on the service using the base class's session. Unlike the
        /// two-value constructors, it does not wrap the call in a transaction scope.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PolarityMark(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PolarityMark()
        {
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting PolarityMark()");
            }
            int numberOfFailures = 0;
            lock (LockObject)
            {
                while (numberOfFailures < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfFailures);
                            continue;
                        }
                        // Create takes no initial values; both fields are filled from whatever the
                        // service returns.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref numberOfFailures, cex, SessionInstance);
                    }
                    catch (SocketException sex)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref numberOfFailures, sex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("PolarityMark(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// Creates an empty polarity mark on the given session, using the same retry loop as the
        /// other constructors and without a transaction scope.
        /// </summary>
        public PolarityMark(ProxyArch.Session session) : base(session)
        {
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting PolarityMark()");
            }
            int numberOfFailures = 0;
            lock (LockObject)
            {
                while (numberOfFailures < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfFailures);
                            continue;
                        }
                        // The object is only usable after LoadData has assigned the OID from this
                        // reply.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref numberOfFailures, cex, SessionInstance);
                    }
                    catch (SocketException sex)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref numberOfFailures, sex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("PolarityMark(ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }        

        // An unique ctor for child objects
        internal PolarityMark(Contracts.Data.Business.Objects.PolarityMark data, ProxyArchInterfaces.IObject parent, ProxyArch.Session session) : base(session)
        {

            // Set the parent before loading the data.
            SetParent(parent, true, true);

            // Load the data.
            LoadData(data);

            // Registration with the parent's server object comes last, after SetParent and
            // LoadData have set both the parent link and the OID.
            AddToServerObjectSubObjectCache(parent);
        }


        // An unique ctor for child AId objects
        internal PolarityMark(Contracts.Data.Business.Objects.PolarityMark data, ProxyArchInterfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Session session) : base(session)
        {

            // Set the parent before loading the data.
            SetParent(parent, false, true);

            // Load the data.
            LoadData(data);

            // Set the AssociationId.
            _aid = aid;

            // The association id is stored after LoadData and before cache registration, so the
            // registered object already carries it.
            AddToServerObjectSubObjectCache(parent);
        }


        // An unique ctor for create notifications
        internal PolarityMark(ProxyArchInterfaces.IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Session session) : base(session, notificationCreate)
        {
            
            // Set the parent before loading the data.
            SetParent(parent, false, true);

            // Update the object type to the latest sub type.
            UpdateObjectType(ProxyTypes.ObjectType.PolarityMark);

            // Need to process the create notification's update container if one was sent.
            if (!(notificationCreate.NotificationUpdate == null))
            {
                // A create notification can carry property updates. Applying them here fills the
                // fields, since this constructor never calls LoadData.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // Set the data as being loaded.
            IsLoaded = true;

            // IsLoaded is already true at this point, so the object is complete when other code
            // reaches it through the cache.
            AddToServerObjectSubObjectCache(parent);
        }

        // An unique ctor for AId from Create notifications
        internal PolarityMark(ProxyArchInterfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Session session) : base(session)
        {

            // Set the parent before loading the data.
            SetParent(parent, false, true);

            // Update the object type to the latest sub type.
            UpdateObjectType(ProxyTypes.ObjectType.PolarityMark);

            // Set the AssociationId.
            _aid = aid;

            // Set the data as being loaded.
            IsLoaded = true;

            // This path loads no data, so both fields keep their default enum values. IsLoaded is
            // still set, and a later LoadData on a resource object would return early.
            AddToServerObjectSubObjectCache(parent);
        }

#endregion
        
        #region LoadData
        /// <summary>
        /// Lets base-class code pass in generic object data. Data of any other contract type fails
        /// the as-cast and is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Contracts.Data.Business.Objects.PolarityMark derivedData = data as Contracts.Data.Business.Objects.PolarityMark;
            
            if (derivedData != null)
            {
                LoadData(derivedData);
            }
        }

        /// <summary>
        /// Fills this proxy from service data while holding LockObject. Every network-based
        /// constructor, Reload and LoadDataFromBase come through here.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.PolarityMark data)
        {
            lock (LockObject)
            {

                // A resource object is loaded only once. Later loads, such as from Reload, return
                // without touching the fields.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                // Logged on every load, not only when debug logging is on.
                Common.Proxy.Logging.Logger.DoLog("Loading PolarityMark with OID: {0}", data.OID_Long);

                // Set this to false so that the Id doesn't get UpdatedConfigElement.
                IsLoaded = false;

                // A negative OID that the session has mapped is replaced in the incoming data. For
                // example, data carrying -5 with MapOids[-5] = 1200 loads as OID 1200. A negative
                // OID with no mapping is kept as it is.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                
                // Set the For Identifier Only properties.
                SetOid(data.OID_Long);
                
                // Set the internal attributes.
                base.LoadData(data);
                
                // Add the object into the server cache
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // Set the properties.
                _fieldPolarityMarkSide = (ProxyBizTypes.PolarityMarkSide)data.PolarityMarkSide_Int;
                // The integer values are cast to the enums without a range check. An integer that
                // matches no named member is stored as an unnamed enum value.
                _fieldPolarityMarkType = (ProxyBizTypes.PolarityMarkType)data.PolarityMarkType_Int;


                // The following statement also checks resource.
                // Only resources need this as they are the only ones that have constructors before PC.
                if (IsResourceObject)
                {
                    // Resources also go into the static non-server cache, the same cache that
                    // OnDeserialization fills again later.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                // Update the object type to the latest sub type.
                UpdateObjectType(ProxyTypes.ObjectType.PolarityMark);

                // Invoke any before method callback.
                OnLoadDataComplete(data);
                
                // IsLoaded becomes true only after all fields, caches and the OnLoadDataComplete
                // callback are done. While they run it stays false.
                IsLoaded = true;
            }
        }
        #endregion

        #region Reload
        /// <summary>
        /// Fetches the current state from the service by OID, parent id and server object id, then
        /// passes it through LoadData. For a resource object that is already loaded, LoadData
        /// returns early and the fields stay as they were.
        /// </summary>
        public override void Reload()
        {
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting PolarityMark.Reload()");
            }
            int numberOfFailures = 0;
            lock (LockObject)
            {
                while (numberOfFailures < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfFailures);
                            continue;
                        }
                        // Reload_Long addresses the object by three ids. This file passes the same
                        // three ids to the setters on the channel.
                        Contracts.Data.Business.Objects.PolarityMark objPolarityMark = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        LoadData(objPolarityMark);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref numberOfFailures, cex, SessionInstance);
                    }
                    catch (SocketException sex)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref numberOfFailures, sex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("PolarityMark.Reload(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            
        }
        #endregion

#region Public Properties
        
        /// <summary>
        /// DefaultValue marks Unused as the side's default for component-model tools. The Model and
        /// PropertyStereoType attributes tag the property for the proxy architecture.
        /// </summary>
        [ProxyArchAttributes.Documentation("Side location of the polarity mark (top/bottom/left/right).  A Polarity Mark is reference point on a component that helps ensure the component will be placed at the appropriate placement angle.")]
        [ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(ProxyBizTypes.PolarityMarkSide.Unused)]
        [ProxyArchAttributes.Model(true)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PolarityMarkSide PolarityMarkSide
        {
            // The getter returns the cached field and never calls the service, so it can be stale
            // until a notification or Reload updates it.
            get
            {
                return _fieldPolarityMarkSide;
            }
            set
            {
                // Setting the current value again returns at once: no remote call, no transaction
                // and no rollback entry.
                if (_fieldPolarityMarkSide.Equals(value)) return;
                // The remote set and its rollback entry happen inside one transaction scope, so a
                // session rollback can undo the change through IUndo.
                using (ProxyArch.TransactionScope ts = new ProxyArch.TransactionScope(SessionInstance))
                {
                    int numberOfFailures = 0;
                    lock (LockObject)
                    {
                        while (numberOfFailures < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfFailures);
                                    continue;
                                }
                                // The service is updated first. If the call throws, the rollback
                                // log and the local field stay unchanged.
                                GetChannel().set_PolarityMarkSide_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                // The old value is recorded under the property id before it is
                                // overwritten, so Undo can later restore it.
                                RollbackManager.Set(_fieldPolarityMarkSide, ProxyTypes.PropertyId.PolarityMark_PolarityMarkSide, this);
                                _fieldPolarityMarkSide = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref numberOfFailures, cex, SessionInstance);
                            }
                            catch (SocketException sex)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref numberOfFailures, sex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Common.Proxy.Logging.Logger.DoLog("PolarityMark:ProxyBizTypes.PolarityMarkSide PolarityMarkSide: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Reached after the loop ends by break or by hitting the retry limit. A
                    // rethrown exception skips the commit.
                    ts.Commit();
                } 
            }
        }
        
        /// <summary>
        /// Unlike the side property, a change here also runs the business rule, which reloads the
        /// object from the service.
        /// </summary>
        [ProxyArchAttributes.Documentation("Assign the type of polarity mark")]
        [ProxyArchAttributes.Model(true)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PolarityMarkType PolarityMarkType
        {
            get
            {
                return _fieldPolarityMarkType;
            }
            set
            {
                // An unchanged value returns before any remote call, so the business-rule reload
                // also does not run.
                if (_fieldPolarityMarkType.Equals(value)) return;
                using (ProxyArch.TransactionScope ts = new ProxyArch.TransactionScope(SessionInstance))
                {
                    int numberOfFailures = 0;
                    lock (LockObject)
                    {
                        while (numberOfFailures < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfFailures);
                                    continue;
                                }
                                GetChannel().set_PolarityMarkType_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);

                                // As with the side setter, the rollback entry is written only
                                // after the service has accepted the new value.
                                RollbackManager.Set(_fieldPolarityMarkType, ProxyTypes.PropertyId.PolarityMark_PolarityMarkType, this);
                                _fieldPolarityMarkType = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref numberOfFailures, cex, SessionInstance);
                            }
                            catch (SocketException sex)
                            {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref numberOfFailures, sex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Common.Proxy.Logging.Logger.DoLog("PolarityMark:ProxyBizTypes.PolarityMarkType PolarityMarkType: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
                // Runs after the transaction has committed and outside the lock. It is skipped if
                // the setter threw, because the rethrow leaves the setter first.
                OnBusinessRuleCheckSetPolarityMarkType();
            }
        }
        
        #endregion

        #region Notification methods
        /// <summary>
        /// Sends this object's association id, as an integer, to the service through the same retry
        /// loop used by the constructors and setters.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting PolarityMark.OnUpdatedAssociation()");
            }
            int numberOfFailures = 0;
            lock (LockObject)
            {
                while (numberOfFailures < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfFailures);
                            continue;
                        }
                        // The arguments are ServerObjectId, ParentId_Long, ServerObjectId and
                        // _aid, in that order.
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref numberOfFailures, cex, SessionInstance);
                    }
                    catch (SocketException sex)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref numberOfFailures, sex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("PolarityMark.OnUpdatedAssociation(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// The channel is looked up on every call from SessionManager by the contract name and the
        /// session; this class keeps no channel field.
        /// </summary>
        private Contracts.Service.Business.Objects.IPolarityMark GetChannel()
        {
            return ProxyArch.SessionManager.GetChannel<Contracts.Service.Business.Objects.IPolarityMark>("IPolarityMark", SessionInstance);
        }
        
        /// <summary>
        /// Exposes the same session channel through the IProxy interface.
        /// </summary>
        object ProxyArchInterfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }

        #region Internal methods
        /// <summary>
        /// The switch has only a default branch, so every create notification, whatever its
        /// association id, goes to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            ProxyTypes.AssociationId aid = (ProxyTypes.AssociationId)notificationCreate.AID_Int;
            switch (aid)
            {
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }
        
        /// <summary>
        /// Whether the deleted OID was handled is decided entirely by the custom hook.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies each update packet in order. A later packet for the same property overwrites an
        /// earlier one, subject to what SetVersionAndUpdate does with the version.
        /// </summary>
        internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int version = packet.Version;
                switch ((ProxyTypes.PropertyId)packet.PropertyId_Int)
                {
                    case ProxyTypes.PropertyId.PolarityMark_PolarityMarkSide:
                        // The field is passed by ref, so SetVersionAndUpdate can write the new
                        // value straight into the cached field along with the packet version.
                        SetVersionAndUpdate(ProxyTypes.PropertyId.PolarityMark_PolarityMarkSide, version, ref _fieldPolarityMarkSide, (ProxyBizTypes.PolarityMarkSide)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.PolarityMark_PolarityMarkType:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.PolarityMark_PolarityMarkType, version, ref _fieldPolarityMarkType, (ProxyBizTypes.PolarityMarkType)packet.NewValue);
                        break;
                    default:
                        // Property ids this class does not handle go to the custom hook, so
                        // unknown packets are not dropped here.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        #endregion

        #region Validation methods
        #endregion    
        
        #region Find methods

        /// <summary>
        /// Finds an ASMpro object in the hierarchy that matches the Oid
        /// </summary>
        /// <param name="nOid">The Oid to match</param>
        /// <returns>null if no ASMpro objects match the Oid</returns>
        /// <seealso cref="'PolarityMark.FindObjectDeep'"/>
        /// <remarks>FindObject will only search the immediate children of this
        ///         object, whereas FindObjectDeep will search the complete hierarchy.</remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArchInterfaces.IObject FindObject(int nOid)
        {
            // The int overload only widens to long and forwards; the long overload does all the
            // work.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Finds an ASMpro object in the hierarchy that matches the Oid
        /// </summary>
        /// <param name="nOid">The Oid to match</param>
        /// <returns>null if no ASMpro objects match the Oid</returns>
        /// <seealso cref="'PolarityMark.FindObjectDeep'"/>
        /// <remarks>FindObject will only search the immediate children of this
        ///         object, whereas FindObjectDeep will search the complete hierarchy.</remarks>
        public override ProxyArchInterfaces.IObject FindObject(long nOid)
        {
            // Starts as null. If the search throws, the finally block still runs and logs "did not
            // find" before the exception propagates.
            ProxyArchInterfaces.IObject foundObject = null;

            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting PolarityMark[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                // InternalFindObject returns this object when its OID matches and otherwise asks
                // OnInternalFindObject.
                foundObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("PolarityMark.FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The result is logged on every call, found or not, not only when debug logging is
                // on.
                if (foundObject != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("PolarityMark[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("PolarityMark[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

            return foundObject;
        }

        /// <summary>
        /// Finds an ASMpro object in the hierarchy that matches the Oid.
        /// </summary>
        /// <param name="nOid">The Oid to match.</param>
        /// <returns>null if no ASMpro objects match the Oid.</returns>
        /// <seealso cref="'PolarityMark.FindObject'"/>
        /// <remarks>FindObject will only search the immediate children of this
        ///         object, whereas FindObjectDeep will search the complete hierarchy.</remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArchInterfaces.IObject FindObjectDeep(int nOid)
        {
            // Widens to long and forwards to the long overload.
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Finds an ASMpro object in the hierarchy that matches the Oid.
        /// </summary>
        /// <param name="nOid">The Oid to match.</param>
        /// <returns>null if no ASMpro objects match the Oid.</returns>
        /// <seealso cref="'PolarityMark.FindObject'"/>
        /// <remarks>FindObject will only search the immediate children of this
        ///         object, whereas FindObjectDeep will search the complete hierarchy.</remarks>
        public override ProxyArchInterfaces.IObject FindObjectDeep(long nOid)
        {
            ProxyArchInterfaces.IObject foundObject = null;

            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting PolarityMark[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try
            {
                // InternalFindObjectDeep checks this object's OID and otherwise passes the search
                // to OnInternalFindObjectDeep.
                foundObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("PolarityMark.FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("PolarityMark[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("PolarityMark[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
            return foundObject;
        }

        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
                                   System.Collections.Generic.Dictionary<ProxyArchBase.ServerObjectBase,
                                    int> dictServerObjects)
        {
                // The null check comes before the search because the finally block reads
                // dictServerObjects.Count.
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }
                if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    Common.Proxy.Logging.Logger.DoLog("Starting PolarityMark[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }
                try
                {
                    // The dictionary is filled in place. Entries already in it stay, and the
                    // logged count includes them.
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel , dictServerObjects);
                }
                catch (Exception ex)
                {
                    Common.Proxy.Logging.Logger.DoLog("PolarityMark.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // Logged on every call, including after an exception, with the dictionary's
                    // count at that moment.
                    Common.Proxy.Logging.Logger.DoLog("PolarityMark[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
 
        }     

        public override void GetChildSubObjects(System.Collections.Generic.List<ProxyArchInterfaces.IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                // The list is filled in place. InternalGetChildSubObjects adds this object before
                // its sub-objects.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("PolarityMark.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Finds an ASMpro server object in the hierarchy that matches the Server Object Id.
        /// </summary>
        /// <param name="nServerObjectId">The Oid to match.</param>
        /// <returns>null if no ASMpro objects match the Oid.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArchInterfaces.IObject FindServerObject(int nServerObjectId)
        {
            // Widens to long and forwards.
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Finds an ASMpro server object in the hierarchy that matches the Server Object Id.
        /// </summary>
        /// <param name="nServerObjectId">The Oid to match.</param>
        /// <returns>null if no ASMpro objects match the Oid.</returns>
        public override ProxyArchInterfaces.IObject FindServerObject(long nServerObjectId)
        {
            ProxyArchInterfaces.IObject foundObject = null;

            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting PolarityMark[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                // InternalFindServerObject does no check of its own and passes the id straight to
                // OnInternalFindServerObject.
                foundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("PolarityMark.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("PolarityMark[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("PolarityMark[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return foundObject;
        }

        /// <summary>
        /// Searches the ASMpro hierarchy for references to the Identifier.
        /// </summary>
        /// <param name="nOid">The Oid to match</param>
        /// <returns>true if the Oid is referenced in the hierarchy.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Widens to long and forwards.
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Searches the ASMpro hierarchy for references to the Identifier.
        /// </summary>
        /// <param name="nOid">The Oid to match</param>
        /// <returns>true if the Oid is referenced in the hierarchy.</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool bReferenced = false;

            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting PolarityMark[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try
            {
                // Returns true immediately when the OID is this object's own, otherwise whatever
                // the hook reports.
                bReferenced = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("PolarityMark.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The result is logged on every call. After an exception it logs false, the
                // initial value.
                Common.Proxy.Logging.Logger.DoLog("PolarityMark[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenced, OID_Long);
            }

            return bReferenced;
        }
        #endregion
        #region IUndo

        /// <summary>
        /// Performs the undo operation for the PolarityMark object.
        /// </summary>
        /// <param name="operation">Rollback operation.</param>
        void ProxyArchInterfaces.IUndo.Undo(ProxyArchRB.UndoOperation operation)
        {
            // Only the first entry of the operation is read. Each setter records a single property
            // per rollback entry.
            ProxyArchRB.UndoProperty undoProperty = operation[0];

            ProxyTypes.PropertyId pid = undoProperty.Id;
            Object Value = undoProperty.Value;
            switch (pid)
            {
                case ProxyTypes.PropertyId.PolarityMark_PolarityMarkSide:
                    // Logs the current field value and the recorded value before the swap, under
                    // the "Undo" category.
                    Common.Proxy.Logging.Logger.DoLog("Object [" +
                        ObjectTypeName +
                        "] OID [" + OID_Long.ToString() + "] PropertyId [" +
                        pid.ToString() + "] Value ] [" + _fieldPolarityMarkSide.ToString() + "] Orig Value = [" +
                        Value + "].", "Undo");
                    // The current value is kept before the field is overwritten with the recorded
                    // one.
                    Object or_PolarityMarkSide_value = _fieldPolarityMarkSide;
                    // The recorded value comes back as object and is unboxed to the enum. It was
                    // recorded from a field of this same type.
                    _fieldPolarityMarkSide = (ProxyBizTypes.PolarityMarkSide)Value;
                    Value = or_PolarityMarkSide_value;
                    break;
                case ProxyTypes.PropertyId.PolarityMark_PolarityMarkType:
                    Common.Proxy.Logging.Logger.DoLog("Object [" +
                        ObjectTypeName +
                        "] OID [" + OID_Long.ToString() + "] PropertyId [" +
                        pid.ToString() + "] Value ] [" + _fieldPolarityMarkType.ToString() + "] Orig Value = [" +
                        Value + "].", "Undo");
                    // Same swap as for the side: keep the current type value, then restore the
                    // recorded one.
                    Object or_PolarityMarkType_value = _fieldPolarityMarkType;
                    _fieldPolarityMarkType = (ProxyBizTypes.PolarityMarkType)Value;
                    Value = or_PolarityMarkType_value;
                    break;
                default:
                        // Property ids not defined in this class are undone by the custom hook,
                        // which returns a value.
                        Value = OnCustomUndo(pid, Value);
                    break;
            }
        }
        #endregion
        #region Internal Methods

        /// <summary>
        /// Searches this object recursively for the object with the OID.
        /// </summary>
        /// <param name="nOid">The Object Identifier to look for.</param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArchInterfaces.IObject InternalFindObject(int nOid)
        {
            // Widens to long and forwards.
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Searches this object recursively for the object with the OID.
        /// </summary>
        /// <param name="nOid">The Object Identifier to look for.</param>
        /// <returns></returns>
        public override ProxyArchInterfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                // Check if the current OID is the same as the requested OID.
                if (OID_Long == nOid)
                {
                    // A match on this object's own OID ends the search without calling the hook.
                    return this;
                }

                // Any other OID is left to the hook, which can search children; this class holds
                // no child collections of its own.
                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("PolarityMark.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Searches this object in depth for the object with the OID.
        /// </summary>
        /// <param name="nOid">The Object Identifier to look for.</param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArchInterfaces.IObject InternalFindObjectDeep(int nOid)
        {
            // Widens to long and forwards.
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Searches this object in depth for the object with the OID.
        /// </summary>
        /// <param name="nOid">The Object Identifier to look for.</param>
        /// <returns></returns>
        public override ProxyArchInterfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // Check if the current OID is the same as the requested OID.
                if (OID_Long == nOid)
                {
                    // Same self-match as the shallow search; the difference in depth lies only in
                    // which hook is called.
                    return this;
                }

                // The deep hook receives every OID that is not this object's own.
                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("PolarityMark.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Searches the server objects collected from this object with the server object identifier.
        /// </summary>
        /// <param name="nServerObjectId">The server object identifier to look for.</param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArchInterfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            // Widens to long and forwards.
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Searches the server objects collected from this object with the server object identifier.
        /// </summary>
        /// <param name="nServerObjectId">The server object identifier to look for.</param>
        /// <returns></returns>
        public override ProxyArchInterfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // Unlike the OID searches, there is no self-check here: this is a non-server
                // object, so the whole search is left to the hook.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("PolarityMark.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the server objects contained in this hierarchy.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Determines if only loaded assets should be reserved.</param>
        /// /// <param name="nHierarchyLevel">The current hiearchy level.</param>
        /// <param name="dictServerObjects">The collection of server objects.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
                                   System.Collections.Generic.Dictionary<ProxyArchBase.ServerObjectBase,
                                    int> dictServerObjects)
        {
            try
            {
                // The level is raised before the hook is called, so children see the parent's
                // level plus one; a call with 0 passes 1. This object itself is not added to the
                // dictionary.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("PolarityMark.InternalGetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }  

        public override void InternalGetChildSubObjects(System.Collections.Generic.List<ProxyArchInterfaces.IObject> childObjects)
        {
            try
            {
                // This object is added before the hook runs, so the list holds it ahead of any
                // sub-objects the hook adds.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("PolarityMark.InternalGetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Searches recursively for references to the Object Identifier.
        /// </summary>
        /// <param name="nOid">The Object Identifier to look for.</param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Widens to long and forwards.
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Searches recursively for references to the Object Identifier.
        /// </summary>
        /// <param name="nOid">The Object Identifier to look for.</param>
        /// <returns></returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // An OID equal to this object's own counts as referenced without asking the hook.
                if (OID_Long == nOid)
                {
                    return true;
                }

                // Otherwise the hook decides whether any sub-object refers to the OID.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("PolarityMark.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
    }

}
