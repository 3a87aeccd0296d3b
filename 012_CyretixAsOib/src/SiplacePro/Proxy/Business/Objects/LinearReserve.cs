/*
 * Keeps a client-side copy of one linear reserve that lives on a remote service and sends every
 * change to that service through a typed channel. The constructors either ask the service to
 * create the object or wrap data the service has already sent, and all of them end in LoadData,
 * which copies a data contract into the private fields and links the child objects. Property
 * setters and the public operations share one pattern: a retry loop with a liveness check, a call
 * on the channel, and, where the server state changes, a TransactionScope plus a rollback record
 * of the old value. Notifications from the service update the same fields through
 * ProcessCreateNotification, ProcessUpdateNotification and ProcessDeleteSubObjectNotification. The
 * Find, IsReferenced and GetChild methods walk the feeder offset, the component, the verification
 * attributes and the reserve type in a fixed order before handing the rest to the On* hooks.
 */
#pragma warning disable CS0108, CS1591

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// The class is serializable and also implements IDeserializationCallback, so after
    /// deserialization the session, the static cache entry and the parent links are rebuilt in
    /// OnDeserialization rather than being taken from the serialized data.
    /// </summary>
    [System.Serializable()]
    public sealed class LinearReserve :  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.ILinearReserve, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserve, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        
        /// <summary>
        /// Local copies of the server's primitive values. They change only through LoadData, a
        /// successful setter call, an update notification or Undo, so reading them never contacts
        /// the server.
        /// </summary>
        private bool _fieldComponentIsFixed;
        
        private int _fieldID;
        
        private int _fieldCycleTime;
        
        private double _fieldOffsetX;
        
        private int _fieldHeadWaitTime;
        
        private double _fieldOffsetY;
        
        /// <summary>
        /// Owned sub-object. LoadData keeps the same instance when the incoming data carries the
        /// same OID and object type, so holders of the old reference still see current values.
        /// </summary>
        private FeederOffset _fieldFeederOffset;
        
        /// <summary>
        /// Stores only the OID of the linked component. It is readonly and is re-pointed with
        /// SetOID in LoadData and by ComponentRef update notifications, while the component proxy
        /// itself is resolved lazily into _fieldComponent.
        /// </summary>
        private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldComponentId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
        
        /// <summary>
        /// Cache of the proxy resolved from _fieldComponentId. LoadData sets it to null so that the
        /// next read of Component, or the next deep search, resolves the coupler again.
        /// </summary>
        private Component _fieldComponent;
        
        /// <summary>
        /// Keyed by verification attribute type. It is created on the first LoadData or in the
        /// notification constructors. Its Adding, Removing and Clearing events are wired to the
        /// OnVerificationAttributes* handlers only when the object is not a resource object.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, VerificationAttribute> _fieldVerificationAttributes;
        
        /// <summary>
        /// Holds one of three reserve type proxies, picked in LoadData from the ObjectType_Int of
        /// the incoming data.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType _fieldReserveType;
        
        #region [Constructors]
        
        /// <summary>
        /// Creates the object on the server with optional initial values and binds to the
        /// SessionInstance that the base class supplies without an explicit session. A null
        /// argument leaves that member of the data contract at its own default, so the server
        /// receives only the values the caller gave.
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use LinearReserve(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LinearReserve(System.Nullable<int> nID, 
                System.Nullable<double> dOffsetX, 
                System.Nullable<double> dOffsetY, 
                System.Nullable<bool> bComponentIsFixed, 
                System.Nullable<int> nCycleTime, 
                System.Nullable<int> nHeadWaitTime)
        {
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting LinearReserve(nID,dOffsetX,dOffsetY,bComponentIsFixed,nCycleTime,nHeadWaitTime)");
            }
            // The scope wraps the whole creation. Commit is reached only after the loop, so if the
            // block is left by a rethrown exception, the scope is disposed without Commit.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                // The retry pattern used throughout the class. The counter is passed by ref to
                // ForceCheckAlive and HandleCommunicationError, so those helpers can move it on or
                // back. With MaxNumberOfRetryAttempts at 3 and two socket errors followed by a
                // success, attempts 0 and 1 go to the handler and attempt 2 loads the data and
                // breaks. If every attempt ends in a handled error, the loop just ends and the
                // code after it still runs.
                for (int _nRetryAttempt = 0; _nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts; _nRetryAttempt++)
                {
                    try
                    {
                        // While the service is marked dead and the session is not initializing,
                        // this pass only probes liveness and makes no call. The probe spends an
                        // attempt unless the helper changes the counter.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryAttempt);
                        }
                        else
                        {
                            // Fresh data contract. Only the members whose nullable argument has a
                            // value are set below.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserve _data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserve();
                            // Example: ID 5, OffsetX null and OffsetY 2.5 set ID to 5 and OffsetY
                            // to 2.5, while OffsetX keeps the contract's default.
                            if (nID.HasValue)
                            {
                                _data.ID = nID.Value;
                            }
                            if (dOffsetX.HasValue)
                            {
                                _data.OffsetX = dOffsetX.Value;
                            }
                            if (dOffsetY.HasValue)
                            {
                                _data.OffsetY = dOffsetY.Value;
                            }
                            if (bComponentIsFixed.HasValue)
                            {
                                _data.ComponentIsFixed = bComponentIsFixed.Value;
                            }
                            if (nCycleTime.HasValue)
                            {
                                _data.CycleTime = nCycleTime.Value;
                            }
                            if (nHeadWaitTime.HasValue)
                            {
                                _data.HeadWaitTime = nHeadWaitTime.Value;
                            }

                            // The object returned by the server is loaded, not the arguments. The
                            // proxy therefore takes the server-assigned OID and any values the
                            // server changed or filled in.
                            LoadData(GetChannel().CreateWithInitialData(_data));
                            // A successful call clears any dead state, so later calls on this
                            // session skip the liveness probe.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException _ex)
                    {
                        // Faults in the WCF channel and socket errors are handed to the shared
                        // helper, which decides with the ref counter whether another attempt
                        // follows.
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempt, _ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException _ex)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempt, _ex, SessionInstance);
                    }
                    catch (System.Exception _ex)
                    {
                        // Any other exception is logged and rethrown at once, without retrying.
                        // The transaction is then left uncommitted.
                        Common.Proxy.Logging.Logger.DoLog("LinearReserve(int? nID,double? dOffsetX,double? dOffsetY,bool? bComponentIsFixed,int? nCycleTime,int? nHeadWaitTime): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, _ex);
                        throw;
                    }
                }
                // Commit runs after the loop, including when every attempt ended in a handled
                // communication error.
                _ts.Commit();
            }
        }
        
        /// <summary>
        /// Does the same as the obsolete overload but binds the proxy to the given session through
        /// the base constructor, so every channel and cache lookup uses that session.
        /// </summary>
        public LinearReserve(System.Nullable<int> nID, 
                System.Nullable<double> dOffsetX, 
                System.Nullable<double> dOffsetY, 
                System.Nullable<bool> bComponentIsFixed, 
                System.Nullable<int> nCycleTime, 
                System.Nullable<int> nHeadWaitTime, 
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session)
        {
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting LinearReserve(nID,dOffsetX,dOffsetY,bComponentIsFixed,nCycleTime,nHeadWaitTime)");
            }
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                for (int _nRetryAttempt = 0; _nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts; _nRetryAttempt++)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryAttempt);
                        }
                        else
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserve _data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserve();
                            if (nID.HasValue)
                            {
                                _data.ID = nID.Value;
                            }
                            if (dOffsetX.HasValue)
                            {
                                _data.OffsetX = dOffsetX.Value;
                            }
                            if (dOffsetY.HasValue)
                            {
                                _data.OffsetY = dOffsetY.Value;
                            }
                            if (bComponentIsFixed.HasValue)
                            {
                                _data.ComponentIsFixed = bComponentIsFixed.Value;
                            }
                            if (nCycleTime.HasValue)
                            {
                                _data.CycleTime = nCycleTime.Value;
                            }
                            if (nHeadWaitTime.HasValue)
                            {
                                _data.HeadWaitTime = nHeadWaitTime.Value;
                            }
                            // The returned server data is loaded inside the transaction, so the
                            // object registers itself in the session's cache before Commit.
                            LoadData(GetChannel().CreateWithInitialData(_data));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException _ex)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempt, _ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException _ex)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempt, _ex, SessionInstance);
                    }
                    catch (System.Exception _ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("LinearReserve(int? nID,double? dOffsetX,double? dOffsetY,bool? bComponentIsFixed,int? nCycleTime,int? nHeadWaitTime, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, _ex);
                        throw;
                    }
                }
                _ts.Commit();
            }
        }
        
        /// <summary>
        /// Runs only after SetOffset has committed. It stores both offsets locally, because
        /// SetOffset records no per-property rollback, and marks the object so the session reloads
        /// it from the server if the transaction is rolled back.
        /// </summary>
        private void OnSetOffsetBusinessRuleCheck(double dX, double dY)
        {
            _fieldOffsetX = dX;
            _fieldOffsetY = dY;
            SessionInstance.RequiresReloadOnRollback(this);
        }
        
        /// <summary>
        /// Returns the server's result unchanged and reloads business state, because the server
        /// call may have changed the component, offset or fixed flag. The other parameters are
        /// accepted but not read here.
        /// </summary>
        private bool OnAssignComponentAndOffsetBusinessRuleCheck(bool proxyReturn, Component pComponent, FeederOffset pFeederOffset, bool bIsFixed)
        {
            BusinessRuleReload();
            return proxyReturn;
        }
        
        /// <summary>
        /// After the component link changes on the server, business state is reloaded so that local
        /// fields follow the server.
        /// </summary>
        private void OnBusinessRuleCheckSetComponentObject()
        {
            BusinessRuleReload();
        }
        
        /// <summary>
        /// Deserialized objects carry no live session. The special initializing session is attached
        /// first, because the cache and parent steps below work through the session.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // If object was a static non server object, it needs to be added to the static cache.
            if (_session != null && IsResourceObject)
            {
				// A resource object restored from a stream is put back into the static cache under
				// its OID, so lookups by OID find this instance.
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Rebuilds parent links last, after the session is in place.
            SetParentsAfterDeserialization();
        }
		
        /// <summary>
        /// Creates an object with server defaults through Create() and loads the result. Unlike the
        /// initial-data constructors, it opens no TransactionScope.
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use LinearReserve(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LinearReserve()
        {
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting LinearReserve()");
            }
            for (int _nRetryAttempt = 0; _nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts; _nRetryAttempt++)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryAttempt);
                    }
                    else
                    {
                        // LoadData receives the server's new object, so all fields, including the
                        // OID, come from the server.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException _ex)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempt, _ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException _ex)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempt, _ex, SessionInstance);
                }
                catch (System.Exception _ex)
                {
                    Common.Proxy.Logging.Logger.DoLog("LinearReserve(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, _ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Session-bound form of the default creation. It uses the same retry loop and sends no
        /// initial values.
        /// </summary>
        public LinearReserve(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session)
        {
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting LinearReserve()");
            }
            for (int _nRetryAttempt = 0; _nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts; _nRetryAttempt++)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryAttempt);
                    }
                    else
                    {
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException _ex)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempt, _ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException _ex)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempt, _ex, SessionInstance);
                }
                catch (System.Exception _ex)
                {
                    Common.Proxy.Logging.Logger.DoLog("LinearReserve(ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, _ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Wraps data already received from the server, for example as part of a parent's data. It
        /// makes no server call. The parent is set before LoadData so that composite children
        /// created during loading can find it.
        /// </summary>
        internal LinearReserve(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserve data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session)
        {
            // Set the parent before loading the data (specifically the composite references.  It needs to know who the parent is during setting composite children)
            this.SetParent(parent, true, true);
            LoadData(data);
            // Registers this sub-object with its parent's server object cache. This comes last,
            // after the OID has been set by LoadData.
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Same as the constructor above, but for an object reached through a known association.
        /// The association id is stored after loading and is later sent by OnUpdatedAssociation.
        /// </summary>
        internal LinearReserve(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserve data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session)
        {
            // Set the parent before loading the data (specifically the composite references.  It needs to know who the parent is during setting composite children)
            this.SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Builds the proxy from a create notification instead of full data. LoadData is not
        /// called, so the primitive fields stay at their defaults unless the embedded update
        /// notification carries packets for them.
        /// </summary>
        internal LinearReserve(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.LinearReserve);
            // An embedded update is optional. When present, its packets are applied through the
            // same switch that handles later updates.
            if (notificationCreate.NotificationUpdate != null)
            {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            System.Collections.Generic.List<bool> setList = new System.Collections.Generic.List<bool>();
            setList.Add(false);
            // The dictionary starts empty but has the association id and the change handlers
            // wired, so entries added later through the dictionary are sent to the server.
            this._fieldVerificationAttributes = new Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, VerificationAttribute>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LinearReserve_m_spVerificationAttributes, false, setList);
            _fieldVerificationAttributes.DictionaryAdding += new Architecture.Collections.DictionaryChangeEvent(OnVerificationAttributesAdding);
            _fieldVerificationAttributes.DictionaryRemoving += new Architecture.Collections.DictionaryChangeEvent(OnVerificationAttributesRemoving);
            _fieldVerificationAttributes.DictionaryClearing += new Architecture.Collections.DictionaryChangeEvent(OnVerificationAttributesClearing);
            // Marked loaded without any server data. A later LoadData for a resource object would
            // return at once because of this flag.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Creates an empty, unsaved-looking child for a known association and makes no server
        /// call. Fields stay at their defaults, and the dictionary starts empty with handlers
        /// wired.
        /// </summary>
        internal LinearReserve(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.LinearReserve);
            System.Collections.Generic.List<bool> setList = new System.Collections.Generic.List<bool>();
            setList.Add(false);
            this._fieldVerificationAttributes = new Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, VerificationAttribute>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LinearReserve_m_spVerificationAttributes, false, setList);
            _fieldVerificationAttributes.DictionaryAdding += new Architecture.Collections.DictionaryChangeEvent(OnVerificationAttributesAdding);
            _fieldVerificationAttributes.DictionaryRemoving += new Architecture.Collections.DictionaryChangeEvent(OnVerificationAttributesRemoving);
            _fieldVerificationAttributes.DictionaryClearing += new Architecture.Collections.DictionaryChangeEvent(OnVerificationAttributesClearing);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Accepts the base contract type. Data of any other concrete type fails the cast and is
        /// ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserve _typedData = (data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserve);
            if (_typedData != null)
            {
                LoadData(_typedData);
            }
        }
        
        /// <summary>
        /// The only place that copies a full data contract into this proxy. It handles the first
        /// load and later reloads by reusing existing child proxies where possible, and it runs
        /// entirely under LockObject.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserve data)
        {
            // The lock keeps concurrent loads and reloads from interleaving field and dictionary
            // updates.
            lock (LockObject)
            {
                // Check proxy cache - we don't want to reload static objects or objects we've already seen in this transaction.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                Common.Proxy.Logging.Logger.DoLog("Loading LinearReserve with OID: {0}", data.OID_Long);
                // IsLoaded stays false until the last line. If loading throws partway, the object
                // is not treated as loaded, so a later LoadData on a resource object is not
                // skipped.
                IsLoaded = false;
                // Handle absolute ids in the SessionManager object map
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // Negative OIDs are mapped through MapOids when an entry exists. Example: data
                    // with OID -7 and MapOids[-7] = 1234 is rewritten to 1234 before SetOid. A
                    // negative OID without a mapping is kept as it is.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);

                // Call LoadData on base class
                base.LoadData(data);
                // Registered in the cache under the OID just set, so notifications and searches by
                // OID find this instance during the transaction.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                // Primitives are copied directly. No rollback record is made, because this
                // reflects server state and is not a user change.
                _fieldComponentIsFixed = data.ComponentIsFixed;
                _fieldID = data.ID;
                _fieldCycleTime = data.CycleTime;
                _fieldOffsetX = data.OffsetX;
                _fieldHeadWaitTime = data.HeadWaitTime;
                _fieldOffsetY = data.OffsetY;
                // A null feeder offset in the data clears the local reference. Otherwise the
                // existing proxy is kept when both OID and object type match.
                if (data.FeederOffset != null)
                {
                    // Store non-server objects so that the GUI will stay up to date
                    if (_fieldFeederOffset != null &&
                        _fieldFeederOffset.OID_Long == data.FeederOffset.OID_Long &&
                        _fieldFeederOffset.ObjectType == (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)data.FeederOffset.ObjectType_Int)
                    {
                        // Refreshes the same instance in place instead of replacing it.
                        _fieldFeederOffset.LoadData(data.FeederOffset);
                    }
                    else
                    {
                        // A different or new feeder offset is fetched from, or added to, the
                        // session's non-server objects, with this reserve as parent under the
                        // feeder-offset association.
                        _fieldFeederOffset = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset, FeederOffset>(SessionInstance, data.FeederOffset, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LinearReserve_m_spFeederOffset, false);
                    }
                }
                else
                {
                    _fieldFeederOffset = null;
                }
                // The component is held only as an OID here. The cached proxy is dropped so the
                // Component getter resolves the new link on next access.
                _fieldComponentId.SetOID(data.Component_Long, SessionInstance);
                _fieldComponent = null;
                // First load: the dictionary does not exist yet, so it is built here and filled
                // from the data.
                if (_fieldVerificationAttributes == null)
                {
                    System.Collections.Generic.List<bool> setList = new System.Collections.Generic.List<bool>();
                    setList.Add(false);
                    // A resource object gets a dictionary without association id or handlers, so
                    // changes made through it are not forwarded to the server by this class.
                    if (IsResourceObject)
                    {
                        this._fieldVerificationAttributes = new Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, VerificationAttribute>(SessionInstance, this, false, setList);
                    }
                    else
                    {
                        this._fieldVerificationAttributes = new Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, VerificationAttribute>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LinearReserve_m_spVerificationAttributes, false, setList);
                        _fieldVerificationAttributes.DictionaryAdding += new Architecture.Collections.DictionaryChangeEvent(OnVerificationAttributesAdding);
                        _fieldVerificationAttributes.DictionaryRemoving += new Architecture.Collections.DictionaryChangeEvent(OnVerificationAttributesRemoving);
                        _fieldVerificationAttributes.DictionaryClearing += new Architecture.Collections.DictionaryChangeEvent(OnVerificationAttributesClearing);
                    }

                    // A null incoming dictionary leaves the new dictionary empty.
                    if (data.VerificationAttributes_Int != null)
                    {
                        foreach (System.Collections.Generic.KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute> _kvp in data.VerificationAttributes_Int)
                        {
                            // Integer keys from the contract are cast directly to the enum. Values
                            // outside its defined members are kept as they are.
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType _key = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType)_kvp.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute _value = _kvp.Value;
                            // Each value proxy is parented to the dictionary and not to this
                            // reserve, under the verification-attribute association.
                            VerificationAttribute _proxyValue = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute, VerificationAttribute>(SessionInstance, _value, _fieldVerificationAttributes, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LinearReserve_m_spVerificationAttributes, false);
                            // AddInternal is used instead of Add, so filling the dictionary does
                            // not go through the Adding handler that calls the server.
                            _fieldVerificationAttributes.AddInternal(_key, _proxyValue);
                        }
                    }
                }
                else
                {
                    // Later loads merge into the existing dictionary instead of rebuilding it, so
                    // existing value proxies and references to the dictionary stay valid.
                    if (data.VerificationAttributes_Int != null)
                    {
                        System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute> _verificationAttributesCollectionToBeAdded;
                        // The helper compares current entries with the incoming ones and returns
                        // the entries to drop, and through the out parameter those to add or
                        // replace.
                        System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, VerificationAttribute> _verificationAttributesCollectionToBeRemoved = Architecture.Collections.CollectionHelper.GetItemsToBeRemovedPrimiveKeyEnum<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, VerificationAttribute, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute>(_fieldVerificationAttributes, data.VerificationAttributes_Int, out _verificationAttributesCollectionToBeAdded);
                        foreach (System.Collections.Generic.KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute> _kvp in data.VerificationAttributes_Int)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType _key = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType)_kvp.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute _value = _kvp.Value;
                            VerificationAttribute _proxyValue = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute, VerificationAttribute>(SessionInstance, _value, _fieldVerificationAttributes, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LinearReserve_m_spVerificationAttributes, false);
                            // Example: current keys {A, B} and incoming {B, C}. C is added here. B
                            // is replaced only if the helper listed it in the add set, and
                            // otherwise the existing proxy stays. A is removed in the loop below.
                            if (!_fieldVerificationAttributes.ContainsKey(_key))
                            {
                                _fieldVerificationAttributes.AddInternal(_key, _proxyValue);
                            }
                            else
                            {
                                if (_verificationAttributesCollectionToBeAdded.ContainsKey(_key))
                                {
                                    _fieldVerificationAttributes.RemoveInternal(_key);
                                    _fieldVerificationAttributes.AddInternal(_key, _proxyValue);
                                }
                            }
                        }
                        // Entries missing from the incoming data are removed only after all
                        // incoming entries have been processed.
                        foreach (System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, VerificationAttribute> _kvp in _verificationAttributesCollectionToBeRemoved)
                        {
                            _fieldVerificationAttributes.RemoveInternal(_kvp.Key);
                        }
                        // Set parent only after items are removed from cache to avoid warning message. 
                        foreach (System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, VerificationAttribute> _kvp in _verificationAttributesCollectionToBeRemoved)
                        {
                            // Removed values are re-parented to the dictionary and put back into
                            // its sub-object cache only after removal, following the note above.
                            if (_kvp.Value != null)
                            {
                                _kvp.Value.SetParent(_fieldVerificationAttributes, false, true);
                                _kvp.Value.AddToServerObjectSubObjectCache(_fieldVerificationAttributes);
                            }
                        }
                    }
                    else
                    {
                        // A null incoming dictionary on a reload empties the local one without
                        // notifying the server.
                        _fieldVerificationAttributes.ClearInternal();
                    }
                }
                // The concrete proxy type is chosen from ObjectType_Int, and the shared static
                // instance for that data is reused. If the value matches none of the three types,
                // _fieldReserveType keeps its previous value.
                if (data.ReserveType != null)
                {
                    if (data.ReserveType.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.LinearReserveType)
                    {
                        _fieldReserveType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType, LinearReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType)data.ReserveType);
                    }
                    if (data.ReserveType.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TapeFixedReserveType)
                    {
                        _fieldReserveType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType, TapeFixedReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType)data.ReserveType);
                    }
                    if (data.ReserveType.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TrayReserveType)
                    {
                        _fieldReserveType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType, TrayReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType)data.ReserveType);
                    }
                }
                else
                {
                    // No reserve type in the data clears the local reference.
                    _fieldReserveType = null;
                }
                // Resource objects are also kept in the static cache, which is what lets the early
                // return at the top skip reloading them.
                if (IsResourceObject)
                {
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                // The object type, the completion hook and the loaded flag are set last, once
                // every field and child reflects the data.
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.LinearReserve);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        
        /// <summary>
        /// Fetches this object's current data by OID, parent id and server object id, then runs it
        /// through LoadData. For an already loaded resource object, LoadData returns at once, so
        /// nothing changes locally.
        /// </summary>
        public override void Reload()
        {
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting LinearReserve.Reload()");
            }
            for (int _nRetryAttempt = 0; _nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts; _nRetryAttempt++)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryAttempt);
                    }
                    else
                    {
                        // The id triple sent here is the same one every channel call in this class
                        // uses to locate the object on the server.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserve _data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        LoadData(_data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException _ex)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempt, _ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException _ex)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempt, _ex, SessionInstance);
                }
                catch (System.Exception _ex)
                {
                    Common.Proxy.Logging.Logger.DoLog("LinearReserve.Reload(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, _ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Called by the dictionary before an entry is added. It checks that the value belongs to
        /// this session and sends the key and the value's OID to the server inside its own
        /// transaction.
        /// </summary>
        private long OnVerificationAttributesAdding(object sender, Architecture.Collections.DictionaryChangeArgs args)
        {
            long _returnOID = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Value);
                // The key is sent as its integer value, matching the integer-keyed contract
                // dictionary that LoadData reads.
                GetChannel().VerificationAttributes_IntAdd_Long(OID_Long, ParentId_Long, ServerObjectId, (int)args.Key, ((VerificationAttribute)args.Value).OID_Long);
                _ts.Commit();
            }
            // _returnOID is never reassigned, so every handler here returns -1 when the call
            // completes.
            return _returnOID;
        }
        
        /// <summary>
        /// Called before a key is removed and sends only the key to the server. An exception from
        /// the channel propagates to the dictionary operation.
        /// </summary>
        private long OnVerificationAttributesRemoving(object sender, Architecture.Collections.DictionaryChangeArgs args)
        {
            long _returnOID = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                GetChannel().VerificationAttributes_IntRemove_Long(OID_Long, ParentId_Long, ServerObjectId, (int)args.Key);
                _ts.Commit();
            }
            return _returnOID;
        }
        
        /// <summary>
        /// Called before the dictionary is cleared and asks the server to clear the whole
        /// collection for this object.
        /// </summary>
        private long OnVerificationAttributesClearing(object sender, Architecture.Collections.DictionaryChangeArgs args)
        {
            long _returnOID = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                GetChannel().VerificationAttributes_IntClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                _ts.Commit();
            }
            return _returnOID;
        }
        #endregion
        
        /// <summary>
        /// Setter pattern shared by the primitive properties: return if the value is unchanged,
        /// otherwise send it in a retried channel call inside a TransactionScope, and only after
        /// the server accepts it record the old value for rollback and store the new one. The
        /// getter only reads the local copy.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("True ensures component remains with assigned feeder (and assigned order from left to right in the feeder) after optimization. Default: False.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool ComponentIsFixed
        {
            get
            {
                return _fieldComponentIsFixed;
            }
            set
            {
                // An unchanged value makes no server call and no rollback entry, so assigning the
                // current value twice costs nothing.
                if (_fieldComponentIsFixed.Equals(value))
                {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int _nRetryAttempt2 = 0; _nRetryAttempt2 < SessionInstance.MaxNumberOfRetryAttempts; _nRetryAttempt2++)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryAttempt2);
                            }
                            else
                            {
                                // The server is updated first. If this call throws, neither the
                                // rollback record nor the local field changes, so the proxy and
                                // server stay in step.
                                GetChannel().set_ComponentIsFixed_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // The old value is recorded under this property's id before it is
                                // overwritten. The Undo method later swaps it back in.
                                this.RollbackManager.Set(_fieldComponentIsFixed, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_ComponentIsFixed, this);
                                _fieldComponentIsFixed = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException _ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempt2, _ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException _ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempt2, _ex, SessionInstance);
                        }
                        catch (System.Exception _ex)
                        {
                            Common.Proxy.Logging.Logger.DoLog("LinearReserve:bool ComponentIsFixed: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, _ex);
                            throw;
                        }
                    }
                    _ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// Integer property with the same setter pattern. The value is passed to the server without
        /// any check on this side.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Identifies type equipment for download purposes.  For internal use.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int ID
        {
            get
            {
                return _fieldID;
            }
            set
            {
                if (_fieldID.Equals(value))
                {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int _nRetryAttempt2 = 0; _nRetryAttempt2 < SessionInstance.MaxNumberOfRetryAttempts; _nRetryAttempt2++)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryAttempt2);
                            }
                            else
                            {
                                // set_ID_Long identifies this object by OID, parent id and server
                                // object id, not by the ID property being changed.
                                GetChannel().set_ID_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                this.RollbackManager.Set(_fieldID, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_ID, this);
                                _fieldID = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException _ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempt2, _ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException _ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempt2, _ex, SessionInstance);
                        }
                        catch (System.Exception _ex)
                        {
                            Common.Proxy.Logging.Logger.DoLog("LinearReserve:int ID: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, _ex);
                            throw;
                        }
                    }
                    _ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// The setter does not itself enforce the 0 to 360000 range in the attribute. Any int
        /// passes the equality check and is sent to the server as given.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(0, 360000)]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up. Min: 0Max: 360000Default: 0")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int CycleTime
        {
            get
            {
                return _fieldCycleTime;
            }
            set
            {
                if (_fieldCycleTime.Equals(value))
                {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int _nRetryAttempt2 = 0; _nRetryAttempt2 < SessionInstance.MaxNumberOfRetryAttempts; _nRetryAttempt2++)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryAttempt2);
                            }
                            else
                            {
                                // On success, the rollback entry holds the previous cycle time, so
                                // a rollback or Undo restores that value without contacting the
                                // server.
                                GetChannel().set_CycleTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                this.RollbackManager.Set(_fieldCycleTime, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_CycleTime, this);
                                _fieldCycleTime = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException _ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempt2, _ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException _ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempt2, _ex, SessionInstance);
                        }
                        catch (System.Exception _ex)
                        {
                            Common.Proxy.Logging.Logger.DoLog("LinearReserve:int CycleTime: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, _ex);
                            throw;
                        }
                    }
                    _ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// Double property with the same pattern. Equals compares exactly, so 1.0 replaced by
        /// 1.0000001 still makes a server call. SetOffset changes this field as well, together with
        /// OffsetY.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset X vector relative to the parent object in mm\'s.  The x direction is parallel to the direction the board moves through the printer/placement machine." +
            "Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel\'s Max = 480.0 Min = -480.0 wheras IGroup\'s Max = 100.0 Min = -100.0)")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetX
        {
            get
            {
                return _fieldOffsetX;
            }
            set
            {
                if (_fieldOffsetX.Equals(value))
                {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int _nRetryAttempt2 = 0; _nRetryAttempt2 < SessionInstance.MaxNumberOfRetryAttempts; _nRetryAttempt2++)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryAttempt2);
                            }
                            else
                            {
                                // Only OffsetX is sent here. OffsetY is untouched.
                                GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                this.RollbackManager.Set(_fieldOffsetX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_OffsetX, this);
                                _fieldOffsetX = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException _ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempt2, _ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException _ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempt2, _ex, SessionInstance);
                        }
                        catch (System.Exception _ex)
                        {
                            Common.Proxy.Logging.Logger.DoLog("LinearReserve:double OffsetX: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, _ex);
                            throw;
                        }
                    }
                    _ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// The setter follows the same pattern as the other primitives and records the old wait
        /// time for rollback.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the" +
            " head remains with the nozzle changer while the nozzle change occurs.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int HeadWaitTime
        {
            get
            {
                return _fieldHeadWaitTime;
            }
            set
            {
                if (_fieldHeadWaitTime.Equals(value))
                {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int _nRetryAttempt2 = 0; _nRetryAttempt2 < SessionInstance.MaxNumberOfRetryAttempts; _nRetryAttempt2++)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryAttempt2);
                            }
                            else
                            {
                                GetChannel().set_HeadWaitTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                this.RollbackManager.Set(_fieldHeadWaitTime, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_HeadWaitTime, this);
                                _fieldHeadWaitTime = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException _ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempt2, _ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException _ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempt2, _ex, SessionInstance);
                        }
                        catch (System.Exception _ex)
                        {
                            Common.Proxy.Logging.Logger.DoLog("LinearReserve:int HeadWaitTime: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, _ex);
                            throw;
                        }
                    }
                    _ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// Same pattern as OffsetX for the Y component. Setting both axes in one call goes through
        /// SetOffset instead.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset Y vector relative to the parent object in mm\'s.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine." +
            "Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel\'s Max = 508.0 Min = -508.0 wheras IGroup\'s Max = 100.0 Min = -100.0)")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetY
        {
            get
            {
                return _fieldOffsetY;
            }
            set
            {
                if (_fieldOffsetY.Equals(value))
                {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int _nRetryAttempt2 = 0; _nRetryAttempt2 < SessionInstance.MaxNumberOfRetryAttempts; _nRetryAttempt2++)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryAttempt2);
                            }
                            else
                            {
                                GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                this.RollbackManager.Set(_fieldOffsetY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_OffsetY, this);
                                _fieldOffsetY = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException _ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempt2, _ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException _ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempt2, _ex, SessionInstance);
                        }
                        catch (System.Exception _ex)
                        {
                            Common.Proxy.Logging.Logger.DoLog("LinearReserve:double OffsetY: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, _ex);
                            throw;
                        }
                    }
                    _ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// Read-only. The reference is replaced by LoadData and by create, update or delete
        /// notifications, never by a setter here.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Link to the FeederOffset object, which affects where SIPLACE Pro will look for a component in a feeder\'s reserve.  Not used by the Line Computer.")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        public FeederOffset FeederOffset
        {
            get
            {
                return _fieldFeederOffset;
            }
        }
        
        /// <summary>
        /// Resolves the component lazily. If nothing is cached and the coupler holds a loaded OID,
        /// the proxy is looked up or created from the coupler and cached. If the coupler is not
        /// loaded, null is returned and nothing is cached.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The Component object stores pick-up information unique to a particular type of electronic/mechanical device to be mounted on a board.  Use this type of link to mainta" +
            "in a live connection to a component.")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
        public Component Component
        {
            get
            {
                if (_fieldComponent != null)
                {
                    return _fieldComponent;
                }
                if (_fieldComponentId.IsLoaded)
                {
                    _fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
                }
                return _fieldComponent;
            }
        }

        /// <summary>
        /// Returns the live dictionary and not a copy. Edits through it reach the server through
        /// the handlers, except for resource objects, whose dictionary has no handlers.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Contains the map of VerificationAttributeTypes and the belonging values. This attributes have to be additionally verified by a setup verification system.")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("VerificationAttributeType", Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Enum, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VerificationAttributeCollection_Token1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("VerificationAttribute", Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VerificationAttributeCollection_Token2)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, VerificationAttribute> VerificationAttributes
        {
            get
            {
                return _fieldVerificationAttributes;
            }
        }
        
        /// <summary>
        /// Excluded from the model by its attribute. Unlike Component, this property asks the
        /// server for the linked component on every read, and the setter changes the link on the
        /// server and then reloads business state.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public Component ComponentObject
        {
            set
            {
                // The old value comes from the getter below and so costs a server round trip.
                // Equal components, or null replaced by null, return without a call. Replacing
                // null with a component, or the reverse, goes on.
                Component oldValue = this.ComponentObject;
                if ((oldValue != null
                            && oldValue.Equals(value))
                            || (oldValue == null
                            && value == null))
                {
                    return;
                }
                // Checks that the new component belongs to this session before anything is sent. A
                // null value also reaches this call.
                this.ValidateObjectSessionInstances(value);
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int _nRetryAttempt2 = 0; _nRetryAttempt2 < SessionInstance.MaxNumberOfRetryAttempts; _nRetryAttempt2++)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryAttempt2);
                            }
                            else
                            {
                                // A component is sent by OID as a reference. Null goes through a
                                // separate channel method that clears the link.
                                if (value != null)
                                {
                                    GetChannel().set_ComponentObjectRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                }
                                else
                                {
                                    GetChannel().set_ComponentObject_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                }
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException _ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempt2, _ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException _ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempt2, _ex, SessionInstance);
                        }
                        catch (System.Exception _ex)
                        {
                            Common.Proxy.Logging.Logger.DoLog("LinearReserve:ProxyBiz.Component ComponentObject: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, _ex);
                            throw;
                        }
                    }
                    _ts.Commit();
                }
                // Runs after Commit, outside the scope. The reload then brings _fieldComponentId
                // and the other fields in line with the server.
                OnBusinessRuleCheckSetComponentObject();
            }
            // Reads the link from the server and maps it to a shared server proxy. It returns null
            // when the server returns none, and also when every attempt ends in a handled
            // communication error.
            get
            {
                Component _returnValue = null;
                for (int _nRetryAttempt = 0; _nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts; _nRetryAttempt++)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryAttempt);
                        }
                        else
                        {
                            // The result does not update _fieldComponent or the coupler, so the
                            // Component property may still show the last loaded link until the
                            // next load or notification.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component _data = GetChannel().get_ComponentObjectNi_Long(OID_Long, ParentId_Long, ServerObjectId);
                            if (_data != null)
                            {
                                _returnValue = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component, Component>(SessionInstance, _data);
                            }
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException _ex)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempt, _ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException _ex)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempt, _ex, SessionInstance);
                    }
                    catch (System.Exception _ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("LinearReserve:ProxyBiz.Component ComponentObject: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, _ex);
                        throw;
                    }
                }
                return _returnValue;
            }
        }

        /// <summary>
        /// Read-only. It returns whichever reserve type proxy LoadData last chose, or null.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Obtain the ReserveType object associated with the reserve")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType ReserveType
        {
            get
            {
                return _fieldReserveType;
            }
        }
        
        #region [GetOffset]
        
        /// <summary>
        /// Reads both offsets from the server, not from the local fields, and does not copy them
        /// into _fieldOffsetX or _fieldOffsetY. It opens no transaction, because nothing is
        /// changed.
        /// </summary>
        public void GetOffset(out double pdX, out double pdY)
        {
            try
            {
                double tmppdX = 0;
                double tmppdY = 0;
                // The out parameters and temporaries are first set to 0.0. If every attempt ends
                // in a handled communication error, the method returns 0.0 for both axes.
                pdX = 0.0;
                pdY = 0.0;
                for (int _nRetryAttempt = 0; _nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts; _nRetryAttempt++)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryAttempt);
                        }
                        else
                        {
                            GetChannel().GetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, out tmppdX, out tmppdY);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException _ex)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempt, _ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException _ex)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempt, _ex, SessionInstance);
                    }
                }
                // The values are copied only after the loop. Errors other than communication and
                // socket errors skip the inner handlers and are logged and rethrown by the outer
                // catch.
                pdX = tmppdX;
                pdY = tmppdY;
            }
            catch (System.Exception _ex)
            {
                Common.Proxy.Logging.Logger.DoLog("LinearReserve.GetOffset(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, _ex);
                throw;
            }
        }
        
        #endregion
        
        #region [SetOffset]
        
        /// <summary>
        /// Sets both offsets on the server in one transaction. The local fields are updated
        /// afterwards by OnSetOffsetBusinessRuleCheck, and only if Commit was reached without an
        /// exception.
        /// </summary>
        public void SetOffset(double dX, double dY)
        {
            try
            {
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    // Copies of the arguments are sent as they are. The name suggests a
                    // difference, but no subtraction takes place: SetOffset(3, 4) sends 3 and 4.
                    double difX = dX;
                    double difY = dY;
                    for (int _nRetryAttempt = 0; _nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts; _nRetryAttempt++)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryAttempt);
                            }
                            else
                            {
                                GetChannel().SetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, difX, difY);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException _ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempt, _ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException _ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempt, _ex, SessionInstance);
                        }
                    }
                    _ts.Commit();
                }
                // Called after the scope has committed. If the server call or Commit throws, the
                // local offsets keep their previous values.
                OnSetOffsetBusinessRuleCheck(dX, dY);
            }
            catch (System.Exception _ex)
            {
                Common.Proxy.Logging.Logger.DoLog("LinearReserve.SetOffset(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, _ex);
                throw;
            }
        }
        
        #endregion
        
        #region [AssignComponentAndOffset]
        
        /// <summary>
        /// Asks the server to assign a component and feeder offset in one call and returns the
        /// server's answer. Either argument may be null, in which case null is sent in place of its
        /// OID.
        /// </summary>
        public bool AssignComponentAndOffset(Component pComponent, FeederOffset pFeederOffset, bool bIsFixed)
        {
            try
            {
                System.Nullable<long> _pComponent;
                // Only the OIDs travel over the channel. Example: a component with OID 42 and a
                // null feeder offset become 42 and null.
                if (pComponent != null)
                {
                    _pComponent = pComponent.OID_Long;
                }
                else
                {
                    _pComponent = null;
                }
                System.Nullable<long> _pFeederOffset;
                if (pFeederOffset != null)
                {
                    _pFeederOffset = pFeederOffset.OID_Long;
                }
                else
                {
                    _pFeederOffset = null;
                }
                bool _bIsFixed = bIsFixed;
                bool ReturnValue = false;
                bool _ReturnValue = false;
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int _nRetryAttempt = 0; _nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts; _nRetryAttempt++)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryAttempt);
                            }
                            else
                            {
                                // The server result stays false unless a call succeeds, so
                                // exhausting the attempts yields false.
                                _ReturnValue = GetChannel().AssignComponentAndOffset_Long(OID_Long, ParentId_Long, ServerObjectId, _pComponent, _pFeederOffset, _bIsFixed);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException _ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempt, _ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException _ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempt, _ex, SessionInstance);
                        }
                    }
                    ReturnValue = _ReturnValue;
                    _ts.Commit();
                }
                // Business state is reloaded after Commit whatever the answer, so a false result
                // still refreshes the local fields.
                ReturnValue = OnAssignComponentAndOffsetBusinessRuleCheck(ReturnValue, pComponent, pFeederOffset, bIsFixed);
                return ReturnValue;
            }
            catch (System.Exception _ex)
            {
                Common.Proxy.Logging.Logger.DoLog("LinearReserve.AssignComponentAndOffset(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, _ex);
                throw;
            }
        }
        
        #endregion
        
        #region [GetPUPValue]
        
        /// <summary>
        /// Pure query forwarded to the server with the start track, the shape's OID (or null) and
        /// the angle. It opens no transaction and changes no local state. It returns 0 if no
        /// attempt succeeds.
        /// </summary>
        public int GetPUPValue(int lStartTrack, ComponentShape pComponentShape, double dPickupAngle)
        {
            try
            {
                int _lStartTrack = lStartTrack;
                System.Nullable<long> _pComponentShape;
                // A null shape is sent as a null OID and is not rejected on this side.
                if (pComponentShape != null)
                {
                    _pComponentShape = pComponentShape.OID_Long;
                }
                else
                {
                    _pComponentShape = null;
                }
                double _dPickupAngle = dPickupAngle;
                int ReturnValue = 0;
                int _ReturnValue = 0;
                for (int _nRetryAttempt = 0; _nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts; _nRetryAttempt++)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryAttempt);
                        }
                        else
                        {
                            _ReturnValue = GetChannel().GetPUPValue_Long(OID_Long, ParentId_Long, ServerObjectId, _lStartTrack, _pComponentShape, _dPickupAngle);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException _ex)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempt, _ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException _ex)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempt, _ex, SessionInstance);
                    }
                }
                ReturnValue = _ReturnValue;
                return ReturnValue;
            }
            catch (System.Exception _ex)
            {
                Common.Proxy.Logging.Logger.DoLog("LinearReserve.GetPUPValue(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, _ex);
                throw;
            }
        }
        
        #endregion

        /// <summary>
        /// Tells the server that this object's association changed, sending the stored association
        /// id as an int. It runs outside any transaction of its own.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting LinearReserve.OnUpdatedAssociation()");
            }
            for (int _nRetryAttempt = 0; _nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts; _nRetryAttempt++)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryAttempt);
                    }
                    else
                    {
                        // ServerObjectId is passed in both the first and the third position of
                        // this call.
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException _ex)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempt, _ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException _ex)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempt, _ex, SessionInstance);
                }
                catch (System.Exception _ex)
                {
                    Common.Proxy.Logging.Logger.DoLog("LinearReserve.OnUpdatedAssociation(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, _ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Every server call in the class goes through this. It fetches the typed channel for the
        /// "ILinearReserve" contract from the session manager for this object's session, on each
        /// call.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILinearReserve GetChannel()
        {
			return (Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILinearReserve)Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILinearReserve>("ILinearReserve", SessionInstance);
        }
        
        /// <summary>
        /// Exposes the same channel through the IProxy interface.
        /// </summary>
        object Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Routes a create notification by its association id. A new feeder offset is stored on
        /// this object, verification attributes are created inside the dictionary, and any other
        /// association goes to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int)
            {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LinearReserve_m_spFeederOffset:
                    // The notification is applied only if no feeder offset is held or the held one
                    // has OID 0. An existing proxy with a real OID is kept.
                    if (_fieldFeederOffset == null || _fieldFeederOffset.OID_Long == 0)
                    {
                        _fieldFeederOffset = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FeederOffset>(SessionInstance, notificationCreate, this);
                    }
                break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LinearReserve_m_spVerificationAttributes:
                    this._fieldVerificationAttributes.ProcessCreateNotification(notificationCreate);
                break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                break;
            }
        }
        
        /// <summary>
        /// Clears whichever child has the deleted OID and returns true. It checks the feeder offset
        /// first, then the dictionary entries, then the reserve type, then the custom hook, and
        /// stops at the first match.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if (_fieldFeederOffset != null && _fieldFeederOffset.OID_Long == nDeleteSubObjectOid)
            {
                // The child is taken out of the named server parent's sub-objects when there is
                // such a parent, and then the local reference is cleared.
                if (ServerParentNamed != null)
                    ServerParentNamed.RemoveSubObject(_fieldFeederOffset);
                _fieldFeederOffset = null;
                return true;
            }
            // The dictionary handles deletions of its own entries and reports whether it found
            // one.
            if (_fieldVerificationAttributes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;
            if (_fieldReserveType != null && _fieldReserveType.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                    ServerParentNamed.RemoveSubObject(_fieldReserveType);
                _fieldReserveType = null;
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies each packet by property id, passing the packet's version with the new value.
        /// Properties not listed, such as verification attributes and reserve type, go to the
        /// custom hook.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
            {
                int version = updatePacket.Version;
                switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)updatePacket.PropertyId_Int)
                {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_ComponentIsFixed:
                        // NewValue is cast straight to the field type, so a packet whose value has
                        // a different runtime type throws InvalidCastException.
                        SetVersionAndUpdate<bool>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_ComponentIsFixed, version, ref this._fieldComponentIsFixed, (bool)(updatePacket.NewValue));
                    break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_ID:
                        SetVersionAndUpdate<int>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_ID, version, ref this._fieldID, (int)(updatePacket.NewValue));
                    break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_CycleTime:
                        SetVersionAndUpdate<int>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_CycleTime, version, ref this._fieldCycleTime, (int)(updatePacket.NewValue));
                    break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_OffsetX:
                        SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_OffsetX, version, ref this._fieldOffsetX, (double)(updatePacket.NewValue));
                    break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_HeadWaitTime:
                        SetVersionAndUpdate<int>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_HeadWaitTime, version, ref this._fieldHeadWaitTime, (int)(updatePacket.NewValue));
                    break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_OffsetY:
                        SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_OffsetY, version, ref this._fieldOffsetY, (double)(updatePacket.NewValue));
                    break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_FeederOffset:
                        // Unlike LoadData, this replaces the feeder offset reference directly with
                        // the proxy carried in the packet.
                        SetVersionAndUpdate<FeederOffset>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_FeederOffset, version, ref this._fieldFeederOffset, (FeederOffset)(updatePacket.NewValue));
                    break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_ComponentRef:
                        // The packet carries the component's OID as a long. The coupler and the
                        // cached proxy are updated together, so the Component getter sees the new
                        // link.
                        SetVersionAndUpdateReference<Component>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_ComponentRef, version, ref _fieldComponent, this._fieldComponentId, (long)(updatePacket.NewValue));
                    break;
                    default:
                        OnCustomProcessUpdateNotification(updatePacket);
                    break;
                }
            }
        }
        
        /// <summary>
        /// The int overload widens the OID to long and delegates, so both overloads return the same
        /// result.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindObject(int nOid)
        {
            return this.FindObject((long)nOid);
        }

        /// <summary>
        /// Logging wrapper around InternalFindObject. The finally block logs the outcome even when
        /// the search throws, and then reports that nothing was found because the result is still
        /// null.
        /// </summary>
        public override Architecture.Interfaces.IObject FindObject(long nOid)
        {
            Architecture.Interfaces.IObject _returnValue = null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting LinearReserve[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                _returnValue = InternalFindObject(nOid);
            }
            catch (System.Exception _ex)
            {
                Common.Proxy.Logging.Logger.DoLog("LinearReserve.FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, _ex);
                throw;
            }
            finally
            {
                if (_returnValue != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("LinearReserve[{2}].FindObject({0}) found object type: {1}", nOid, _returnValue.GetType().Name, OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("LinearReserve[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
            return _returnValue;
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return this.FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same wrapper for the deep search, which unlike FindObject also looks inside the
        /// referenced component.
        /// </summary>
        public override Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
            Architecture.Interfaces.IObject _returnValue = null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting LinearReserve[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try
            {
                _returnValue = InternalFindObjectDeep(nOid);
            }
            catch (System.Exception _ex)
            {
                Common.Proxy.Logging.Logger.DoLog("LinearReserve.FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, _ex);
                throw;
            }
            finally
            {
                if (_returnValue != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("LinearReserve[{2}].FindObjectDeep({0}) found object type: {1}", nOid, _returnValue.GetType().Name, OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("LinearReserve[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
            return _returnValue;
        }

        /// <summary>
        /// A null dictionary is rejected before any logging or traversal. The summary in finally
        /// logs the dictionary's Count, which includes any entries the caller added beforehand.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
            {
                throw new System.ArgumentNullException("dictServerObjects");
            }
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting LinearReserve[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception _ex)
            {
                Common.Proxy.Logging.Logger.DoLog("LinearReserve.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, _ex);
                throw;
            }
            finally
            {
                Common.Proxy.Logging.Logger.DoLog("LinearReserve[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Rejects a null list and then lets InternalGetChildSubObjects append this object and its
        /// owned children.
        /// </summary>
        public override void GetChildSubObjects(System.Collections.Generic.List<Architecture.Interfaces.IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new System.ArgumentNullException("childObjects");
            }
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception _ex)
            {
                Common.Proxy.Logging.Logger.DoLog("LinearReserve.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, _ex);
                throw;
            }
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return this.FindServerObject((long)nServerObjectId);
        }
        
        /// <summary>
        /// Logging wrapper for the search by server object id. Errors are logged and rethrown
        /// unchanged.
        /// </summary>
        public override Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            Architecture.Interfaces.IObject _returnValue = null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting LinearReserve[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                _returnValue = InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception _ex)
            {
                Common.Proxy.Logging.Logger.DoLog("LinearReserve.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, _ex);
                throw;
            }
            finally
            {
                if (_returnValue != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("LinearReserve[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, _returnValue.GetType().Name, OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("LinearReserve[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return _returnValue;
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return this.IsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// Logging wrapper that reports whether the OID is this object or is found somewhere below
        /// it.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool _returnValue = false;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting LinearReserve[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try
            {
                _returnValue = InternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception _ex)
            {
                Common.Proxy.Logging.Logger.DoLog("LinearReserve.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, _ex);
                throw;
            }
            finally
            {
                Common.Proxy.Logging.Logger.DoLog("LinearReserve[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, _returnValue, OID_Long);
            }
            return _returnValue;
        }
        
        /// <summary>
        /// Restores one property from a rollback record. Only the first entry of the operation is
        /// read. For the six primitive properties, the stored value is swapped into the field with
        /// no server call, and any other id goes to OnCustomUndo.
        /// </summary>
        void Architecture.Interfaces.IUndo.Undo(Architecture.Rollback.UndoOperation operation)
        {
            const int PROPERTY_INDEX = 0;
            // Each setter records a single property through RollbackManager.Set, so index 0 is the
            // one this method uses.
            Architecture.Rollback.UndoProperty property = operation[PROPERTY_INDEX];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId id = property.Id;
            object value = property.Value;
            switch (id)
            {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_ComponentIsFixed:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldComponentIsFixed.ToString() + "] Orig Value = [" + value + "].", "Undo");
                    // The current value is boxed before being overwritten. The cast below throws
                    // if the recorded value has a different type, for example an int recorded for
                    // a double property.
                    object tempComponentIsFixed = _fieldComponentIsFixed;
                    _fieldComponentIsFixed = (bool)value;
                    value = tempComponentIsFixed;
                break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_ID:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldID + "] Orig Value = [" + value + "].", "Undo");
                    object tempID = _fieldID;
                    _fieldID = (int)value;
                    value = tempID;
                break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_CycleTime:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldCycleTime + "] Orig Value = [" + value + "].", "Undo");
                    object tempCycleTime = _fieldCycleTime;
                    _fieldCycleTime = (int)value;
                    value = tempCycleTime;
                break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_OffsetX:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + value + "].", "Undo");
                    object tempOffsetX = _fieldOffsetX;
                    _fieldOffsetX = (double)value;
                    value = tempOffsetX;
                break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_HeadWaitTime:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldHeadWaitTime + "] Orig Value = [" + value + "].", "Undo");
                    object tempHeadWaitTime = _fieldHeadWaitTime;
                    _fieldHeadWaitTime = (int)value;
                    value = tempHeadWaitTime;
                break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_OffsetY:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + value + "].", "Undo");
                    object tempOffsetY = _fieldOffsetY;
                    _fieldOffsetY = (double)value;
                    value = tempOffsetY;
                break;
                // Ids without a case here, such as FeederOffset or ComponentRef, are handed to the
                // custom hook.
                default:
                    value = OnCustomUndo(id, value);
                break;
            }
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            return this.InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Shallow search by OID: this object, then the feeder offset, the verification attributes
        /// dictionary and the reserve type, each checked itself and then searched recursively. The
        /// component is not searched here, and the custom hook is asked last.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
				if (OID_Long == nOid)
                {
                    return this;
				}
                Architecture.Interfaces.IObject _object = null;
                if (_fieldFeederOffset != null)
                {
                    if (_fieldFeederOffset.OID_Long == nOid)
                    {
                        return _fieldFeederOffset;
                    }
                    _object = ((Architecture.Interfaces.InternalIObject)(_fieldFeederOffset)).InternalFindObject(nOid);
                    if (_object != null)
                    {
                        return _object;
                    }
                }
                // The dictionary has its own OID, so a caller can find the collection itself as
                // well as an entry inside it.
                if (_fieldVerificationAttributes != null)
                {
                    if (_fieldVerificationAttributes.OID_Long == nOid)
                    {
                        return _fieldVerificationAttributes;
                    }
                    _object = ((Architecture.Interfaces.InternalIObject)(_fieldVerificationAttributes)).InternalFindObject(nOid);
                    if (_object != null)
                    {
                        return _object;
                    }
                }
                if (_fieldReserveType != null)
                {
                    if (_fieldReserveType.OID_Long == nOid)
                    {
                        return _fieldReserveType;
                    }
                    _object = ((Architecture.Interfaces.InternalIObject)(_fieldReserveType)).InternalFindObject(nOid);
                    if (_object != null)
                    {
                        return _object;
                    }
                }
                // Returns the hook's result, or null when the hook finds nothing.
                _object = OnInternalFindObject(nOid);
                return _object;
            }
            catch (System.Exception _ex)
            {
                Common.Proxy.Logging.Logger.DoLog("LinearReserve.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, _ex);
                throw;
            }
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return this.InternalFindObjectDeep((long)nOid);
        }
        
        /// <summary>
        /// Like InternalFindObject but also searches the component, which is resolved from the
        /// coupler first if it is not cached, so a deep search can create the component proxy.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
				if (OID_Long == nOid)
                {
                    return this;
                }
                Architecture.Interfaces.IObject _object = null;
                if (_fieldFeederOffset != null)
                {
                    if (_fieldFeederOffset.OID_Long == nOid)
                    {
                        return _fieldFeederOffset;
                    }
                    _object = ((Architecture.Interfaces.InternalIObject)(_fieldFeederOffset)).InternalFindObjectDeep(nOid);
                    if (_object != null)
                    {
                        return _object;
                    }
                }
                // Resolution happens only when the coupler holds an OID. An empty link leaves the
                // component out of the search.
                if (_fieldComponent == null
                            && _fieldComponentId.IsLoaded)
                {
                    _fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
                }
                if (_fieldComponent != null)
                {
                    if (_fieldComponent.OID_Long == nOid)
                    {
                        return _fieldComponent;
                    }
                    _object = ((Architecture.Interfaces.InternalIObject)(_fieldComponent)).InternalFindObjectDeep(nOid);
                    if (_object != null)
                    {
                        return _object;
                    }
                }
                if (_fieldVerificationAttributes != null)
                {
                    if (_fieldVerificationAttributes.OID_Long == nOid)
                    {
                        return _fieldVerificationAttributes;
                    }
                    _object = ((Architecture.Interfaces.InternalIObject)(_fieldVerificationAttributes)).InternalFindObjectDeep(nOid);
                    if (_object != null)
                    {
                        return _object;
                    }
                }
                if (_fieldReserveType != null)
                {
                    if (_fieldReserveType.OID_Long == nOid)
                    {
                        return _fieldReserveType;
                    }
                    _object = ((Architecture.Interfaces.InternalIObject)(_fieldReserveType)).InternalFindObjectDeep(nOid);
                    if (_object != null)
                    {
                        return _object;
                    }
                }
                _object = OnInternalFindObjectDeep(nOid);
                return _object;
            }
            catch (System.Exception _ex)
            {
                Common.Proxy.Logging.Logger.DoLog("LinearReserve.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, _ex);
                throw;
            }
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return this.InternalFindServerObject((long)nServerObjectId);
        }
        
        /// <summary>
        /// Searches by server object id. Unlike the OID searches, this object itself is not
        /// compared, only its children and the linked component.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                Architecture.Interfaces.IObject _object = null;
                if (_fieldFeederOffset != null)
                {
                    _object = ((Architecture.Interfaces.InternalIObject)(_fieldFeederOffset)).InternalFindServerObject(nServerObjectId);
                    if (_object != null)
                    {
                        return _object;
                    }
                }
				// The component matches on the coupler's OID, before the proxy is resolved. The
				// proxy is resolved only when it matches, and it is then logged and returned.
				if (_fieldComponentId.IsLoaded
                            && _fieldComponentId.OID == nServerObjectId)
                {
                    if (_fieldComponent == null)
                    {
                        _fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
                    }
                    Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldComponent.ObjectType);
                    return _fieldComponent;
                }
                if (_fieldVerificationAttributes != null)
                {
                    _object = ((Architecture.Interfaces.InternalIObject)(_fieldVerificationAttributes)).InternalFindServerObject(nServerObjectId);
                    if (_object != null)
                    {
                        return _object;
                    }
                }
                if (_fieldReserveType != null)
                {
                    _object = ((Architecture.Interfaces.InternalIObject)(_fieldReserveType)).InternalFindServerObject(nServerObjectId);
                    if (_object != null)
                    {
                        return _object;
                    }
                }
                _object = OnInternalFindServerObject(nServerObjectId);
                return _object;
            }
            catch (System.Exception _ex)
            {
                Common.Proxy.Logging.Logger.DoLog("LinearReserve.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, _ex);
                throw;
            }
        }

        /// <summary>
        /// Collects server objects below this one into the dictionary, keyed by object, with their
        /// hierarchy depth. Resource children are skipped. The component is the only child added
        /// directly, and the other children are only searched.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised once on entry. Example: a call with level 0 records the
                // component at level 1 and passes 1 to each child.
                nHierarchyLevel++;
                if (_fieldFeederOffset != null)
                {
                    if (!_fieldFeederOffset.IsResourceObject)
                    {
                        ((Architecture.Interfaces.InternalIObject)(_fieldFeederOffset)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                // With bOnlyIncludeLoaded true, an unresolved component is not created and so is
                // left out. With false, it is resolved from the coupler first.
                if (!bOnlyIncludeLoaded
                            && _fieldComponent == null
                            && _fieldComponentId.IsLoaded)
                {
                    _fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
                }
                if (_fieldComponent != null
                            && _fieldComponent.IsServerObject)
                {
                    // A component already in the dictionary keeps its first recorded level, but
                    // its children are still walked again.
                    if (!dictServerObjects.ContainsKey(_fieldComponent))
                    {
                        dictServerObjects.Add(_fieldComponent, nHierarchyLevel);
                    }
                    ((Architecture.Interfaces.InternalIObject)(_fieldComponent)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldVerificationAttributes != null)
                {
                    if (!_fieldVerificationAttributes.IsResourceObject)
                    {
                        ((Architecture.Interfaces.InternalIObject)(_fieldVerificationAttributes)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                if (_fieldReserveType != null)
                {
                    if (!_fieldReserveType.IsResourceObject)
                    {
                        ((Architecture.Interfaces.InternalIObject)(_fieldReserveType)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception _ex)
            {
                Common.Proxy.Logging.Logger.DoLog("LinearReserve.InternalGetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, _ex);
                throw;
            }
        }
        
        /// <summary>
        /// Appends this object first and then every owned child that is neither a resource object
        /// nor a named object, recursing into each. Depth-first order results.
        /// </summary>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is added before any check, so even an object with no children
                // contributes itself.
                childObjects.Add(this);
                if (_fieldFeederOffset != null)
                {
                    if (!_fieldFeederOffset.IsResourceObject
                                && !_fieldFeederOffset.IsNamedObject)
                    {
                        ((Architecture.Interfaces.InternalIObject)(_fieldFeederOffset)).InternalGetChildSubObjects(childObjects);
                    }
                }
                if (_fieldVerificationAttributes != null)
                {
                    if (!_fieldVerificationAttributes.IsResourceObject
                                && !_fieldVerificationAttributes.IsNamedObject)
                    {
                        ((Architecture.Interfaces.InternalIObject)(_fieldVerificationAttributes)).InternalGetChildSubObjects(childObjects);
                    }
                }
                if (_fieldReserveType != null)
                {
                    if (!_fieldReserveType.IsResourceObject
                                && !_fieldReserveType.IsNamedObject)
                    {
                        ((Architecture.Interfaces.InternalIObject)(_fieldReserveType)).InternalGetChildSubObjects(childObjects);
                    }
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception _ex)
            {
                Common.Proxy.Logging.Logger.DoLog("LinearReserve.InternalGetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, _ex);
                throw;
            }
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// Returns true if the OID is this object or any child or descendant, checking feeder
        /// offset, component, dictionary and reserve type in turn, and finally the custom hook.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }
                if (_fieldFeederOffset != null)
                {
                    if ((_fieldFeederOffset.OID_Long == nOid)
                                || (((Architecture.Interfaces.InternalIObject)(_fieldFeederOffset)).InternalIsReferencedInHierarchy(nOid)))
                    {
                        return true;
                    }
                }
                // Only an already resolved component is checked. Unlike the deep search, an
                // unresolved coupler is not loaded here, so such a link does not count.
                if (_fieldComponent != null)
                {
                    if ((_fieldComponent.OID_Long == nOid)
                                || (((Architecture.Interfaces.InternalIObject)(_fieldComponent)).InternalIsReferencedInHierarchy(nOid)))
                    {
                        return true;
                    }
                }
                if (_fieldVerificationAttributes != null)
                {
                    if ((_fieldVerificationAttributes.OID_Long == nOid)
                                || (((Architecture.Interfaces.InternalIObject)(_fieldVerificationAttributes)).InternalIsReferencedInHierarchy(nOid)))
                    {
                        return true;
                    }
                }
                if (_fieldReserveType != null)
                {
                    if ((_fieldReserveType.OID_Long == nOid)
                                || (((Architecture.Interfaces.InternalIObject)(_fieldReserveType)).InternalIsReferencedInHierarchy(nOid)))
                    {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception _ex)
            {
                Common.Proxy.Logging.Logger.DoLog("LinearReserve.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, _ex);
                throw;
            }
        }
    }
}
