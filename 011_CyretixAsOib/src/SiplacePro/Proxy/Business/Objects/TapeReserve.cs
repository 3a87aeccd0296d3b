/*
 * Client-side proxy for a tape reserve that lives on a remote service. Each constructor, property
 * setter and query is forwarded over a typed channel, and the data contract that comes back is
 * copied into local fields by LoadData. Remote calls share one retry pattern: a service marked
 * dead is first probed with ForceCheckAlive, and communication or socket failures go to
 * HandleCommunicationError, both of which advance the attempt counter by reference. Writes run
 * inside a session TransactionScope and record the old value with RollbackManager so IUndo.Undo
 * can restore it. Server notifications update fields and create or delete sub-objects, while the
 * Internal* methods walk the feeder offset, component, verification attribute and reserve type
 * children.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Enum = System.Enum;

    /// <summary>
    /// Class to represent the Tape Reserve
    /// </summary>
    [Serializable]
    public sealed class TapeReserve : NonServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserve, IObject, IDeserializationCallback, IProxy, IUndo
    {
        #region _Fields

        /// <summary>
        /// Owned sub-object. When the incoming data has the same OID and object type, LoadData
        /// reloads this instance in place; otherwise the field is replaced, and it becomes null
        /// when the data carries no offset.
        /// </summary>
        private FeederOffset _fieldFeederOffset;
        /// <summary>
        /// Lazily resolved cache of the component whose identity is held in _fieldComponentId.
        /// LoadData resets it to null, so the Component getter resolves it again from the coupler
        /// on the next access.
        /// </summary>
        private Component _fieldComponent;
        /// <summary>
        /// Verification attributes keyed by enum. It is created on the first LoadData or in the
        /// notification and association constructors. For non-resource objects it is wired to
        /// handlers that forward each add, remove and clear to the server.
        /// </summary>
        private DictionaryProxy<VerificationAttributeType, VerificationAttribute> _fieldVerificationAttributes;
        /// <summary>
        /// Resolved through the static instance helper in LoadData, so it points at a shared
        /// instance looked up by the session rather than a child built only for this reserve.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType _fieldReserveType;
        /// <summary>
        /// The four primitives mirror server values. Setters write the server first and change
        /// these fields only afterwards, while update notifications and Undo overwrite them
        /// directly without a server call.
        /// </summary>
        private int _fieldTapePitch = 0;
        private bool _fieldComponentIsFixed = false;
        private int _fieldCycleTime = 0;
        private int _fieldHeadWaitTime = 0;
        /// <summary>
        /// Holds only the referenced component's identity. It is refreshed from data.Component in
        /// LoadData and by ComponentRef update notifications, and being readonly means the same
        /// coupler instance is updated in place every time.
        /// </summary>
        private readonly Coupler _fieldComponentId = new Coupler();

        #endregion

        #region _Constructors
        /// <summary>
        /// Creates a new tape reserve on the server from optional starting values without passing a
        /// session, so SessionInstance is whatever the base class's parameterless constructor
        /// provides. Only arguments that have a value are copied into the initial contract; the
        /// rest keep the contract's own defaults.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TapeReserve(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public TapeReserve(int? nTapePitch, bool? bComponentIsFixed, int? nCycleTime, int? nHeadWaitTime) 
        {
            // The entry trace is written only when debug logging is on, whereas the error log in
            // the general catch below is unconditional.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting TapeReserve(nTapePitch,bComponentIsFixed,nCycleTime,nHeadWaitTime)");
            }
            // The whole creation is one transaction. Commit runs only after the retry loop has
            // ended; an exception that escapes the loop leaves the using block without reaching
            // Commit.
            using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                // The loop header never changes the counter. It advances only through the ref
                // argument passed to ForceCheckAlive or HandleCommunicationError, so the loop ends
                // on a successful call followed by break, on an exception that escapes, or once
                // those helpers raise the counter to MaxNumberOfRetryAttempts.
                for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        // When the session has marked the service as down and is not in its
                        // initialization phase, no creation is attempted. The liveness probe runs
                        // and the iteration restarts, which tests the flag again before anything
                        // is sent.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            continue;
                        }
                        else
                        {
                            // A fresh data contract that carries only the caller's chosen starting
                            // values to the server.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeReserve dataInitial = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeReserve();
                            // A null argument leaves the contract default in place. For example,
                            // nTapePitch 5 with the other three null sends TapePitch 5 and default
                            // values for ComponentIsFixed, CycleTime and HeadWaitTime.
                            if (nTapePitch.HasValue)
                            {
                                dataInitial.TapePitch = nTapePitch.Value;
                            }
                            if (bComponentIsFixed.HasValue)
                            {
                                dataInitial.ComponentIsFixed = bComponentIsFixed.Value;
                            }
                            if (nCycleTime.HasValue)
                            {
                                dataInitial.CycleTime = nCycleTime.Value;
                            }
                            if (nHeadWaitTime.HasValue)
                            {
                                dataInitial.HeadWaitTime = nHeadWaitTime.Value;
                            }

                            // The server creates the object and returns its full data, including
                            // the OID, which LoadData then copies into this proxy together with
                            // its children.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeReserve data = GetChannel().CreateWithInitialData(dataInitial); 
                           
                            LoadData(data);
                            // A successful round trip marks the service alive again, so later
                            // calls in this session skip the probe until something marks it down.
                            SessionInstance.IsServiceAlive = true;
                        
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exCommunication)
                    {
                        // Communication failures are not rethrown here. The helper receives the
                        // counter by reference, and the loop condition then decides whether
                        // another attempt follows.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exCommunication, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSocket)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exSocket, SessionInstance);
                    }
                    catch(Exception exGeneral)
                    {
                        // Any other exception is logged at error level and rethrown unchanged,
                        // which ends the loop and leaves the transaction uncommitted.
                        Logger.DoLog(@"TapeReserve(int? nTapePitch,bool? bComponentIsFixed,int? nCycleTime,int? nHeadWaitTime): Got exception!", Logger.LogLevel.Error, exGeneral);
                        throw;
                    }
                }
                // Reached after the loop ends, whether by break or because the attempt counter
                // reached its limit.
                transactionScope.Commit();
            }
        }
    
        /// <summary>
        /// Same creation path as the obsolete overload, but bound to the given session through the
        /// base constructor, so SessionInstance, the channel lookup and the object caches all use
        /// that session.
        /// </summary>
        public TapeReserve(int? nTapePitch, bool? bComponentIsFixed, int? nCycleTime, int? nHeadWaitTime, Session session) : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting TapeReserve(nTapePitch,bComponentIsFixed,nCycleTime,nHeadWaitTime)");
            }
            // Creation and Commit form one transaction scope, and the scope is disposed whether or
            // not Commit is reached.
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        // Skips the server call while the service is flagged dead outside
                        // initialization and lets the probe advance the counter.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            continue;
                        }
                        else
                        {
                            // Only the arguments that have values are written into this contract
                            // before it is sent.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeReserve dataInitial = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeReserve();
                            if (nTapePitch.HasValue)
                            {
                                dataInitial.TapePitch = nTapePitch.Value;
                            }
                            if (bComponentIsFixed.HasValue)
                            {
                                dataInitial.ComponentIsFixed = bComponentIsFixed.Value;
                            }
                            if (nCycleTime.HasValue)
                            {
                                dataInitial.CycleTime = nCycleTime.Value;
                            }
                            if (nHeadWaitTime.HasValue)
                            {
                                dataInitial.HeadWaitTime = nHeadWaitTime.Value;
                            }

                            // The server's returned contract replaces whatever defaults the proxy
                            // had; LoadData assigns the OID, caches the object and builds the
                            // verification dictionary.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeReserve data = GetChannel().CreateWithInitialData(dataInitial);                                     
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exCommunication)
                    {
                        // Socket and communication failures share one handler that adjusts the
                        // retry counter by reference.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exCommunication, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSocket)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exSocket, SessionInstance);
                    }
                    catch (Exception exGeneral)
                    {
                        // Unexpected failures are logged with this overload's signature in the
                        // message and rethrown unchanged.
                        Logger.DoLog(@"TapeReserve(int? nTapePitch,bool? bComponentIsFixed,int? nCycleTime,int? nHeadWaitTime, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exGeneral);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }
      
        #endregion
      
        //Begin_TMETHODS

        #region Methods: TapeReserveBiz business rule methods
        
        /// <summary>
        /// AssignComponentAndOffset business rule processing
        /// </summary>
        /// <param name="proxyReturn">Retrieved proxy return</param>
        /// <param name="pComponent">Incoming Parameter</param>
        /// <param name="pFeederOffset">Incoming Parameter</param>
        /// <param name="bIsFixed">Incoming Parameter</param>
        private bool OnAssignComponentAndOffsetBusinessRuleCheck(bool proxyReturn, Component pComponent, FeederOffset pFeederOffset, bool bIsFixed) 
        {
            // Calls BusinessRuleReload after the assignment has committed on the server, then
            // hands the server's result back unchanged. The component, offset and flag arguments
            // are not used here.
            BusinessRuleReload();
            return proxyReturn;
        }

        /// <summary>
        /// ResetUserDefinedPickupPosition business rule processing
        /// </summary>
        private bool OnResetUserDefinedPickupPositionBusinessRuleCheck() 
        {
            // Always returns false; ResetUserDefinedPickupPosition ignores the value it gets back.
            return false;
        }
        
        /// <summary>
        /// GetPUPValue
        /// </summary>
        public int GetPUPValue(int lStartTrack, ComponentShape pComponentShape, double dPickupAngle)
        {
            // Unlike most calls in this class, this query opens no TransactionScope, performs no
            // service-alive probe before calling and does not set IsServiceAlive after a success.
            try
            {   
                int lStartTrackLocal = lStartTrack;
                // A null shape is sent as a null OID, so the server receives only identities,
                // never proxy objects.
                int? oidPComponentShape = pComponentShape == null ? default(int?) : pComponentShape.OID;
                double angle = dPickupAngle;
                object proxyReturn = null;

                for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        // Identifies this reserve to the server by OID, ParentId and
                        // ServerObjectId, as every per-object channel call in this class does,
                        // followed by the track, shape OID and angle.
                        proxyReturn = GetChannel().GetPUPValue(OID, ParentId, ServerObjectId, lStartTrackLocal, oidPComponentShape, angle);
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exCommunication)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exCommunication, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSocket)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exSocket, SessionInstance);
                    }
                }
                // The channel result is held as object and unboxed to int on return.
                return (int)proxyReturn;            	
            }
            catch (Exception exGeneral)
            {
                // The outer catch logs any exception raised inside the method, including one from
                // the unboxing, and rethrows it.
                Logger.DoLog(@"TapeReserve:GetPUPValue(): Got exception!", Logger.LogLevel.Error, exGeneral);
                throw;
            }
        }
        
        /// <summary>
        /// Runs after ComponentObject has been written on the server. It reloads this reserve so
        /// the component coupler is refreshed from the server's data, then registers the object
        /// with RequiresReloadOnRollback.
        /// </summary>
        private void OnBusinessRuleCheckSetComponentObject() 
        {
            this.Reload();
            SessionInstance.RequiresReloadOnRollback(this);
        }
    
        /// <summary>
        /// GetCalculatedPUPValue business rule processing
        /// </summary>
        /// <param name="proxyReturn">Retrieved proxy return</param>
        private int OnGetCalculatedPUPValueBusinessRuleCheck(int proxyReturn) 
        {
            // Passthrough: the value computed by the server is returned unmodified.
            return proxyReturn;
        }
        
        #endregion
        
        #region Methods:

        #region _Housekeeping
         
        /// <summary>
        /// Complete the deserialization of the object. Called by the serialization infrastructure.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // A deserialized object has no live session, so it is attached to the session provided
            // for deserialization before any other step uses SessionInstance.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Resource objects are registered again in the session's static non-server cache under
            // their OID, as LoadData does for them.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            // Parent links are restored last, once the session is in place.
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Creates a default tape reserve on the server with Create and loads the returned data.
        /// Unlike the overloads that take starting values, it opens no TransactionScope, so there
        /// is nothing to commit.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TapeReserve(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public TapeReserve() 
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting TapeReserve()");
            }
            for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        continue;
                    }
                    else
                    {
                        // The server returns a fully initialised contract; LoadData assigns the
                        // OID, caches the object and builds the verification dictionary from it.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeReserve data = GetChannel().Create();
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;

                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException exCommunication)
                {
                    // Communication failures during creation feed the retry counter rather than
                    // ending the constructor at once.
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exCommunication, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exSocket)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exSocket, SessionInstance);
                }
                catch (Exception exGeneral)
                {
                    Logger.DoLog(@"TapeReserve(): Got exception!", Logger.LogLevel.Error, exGeneral);
                    throw;
                }
            }
         }

        /// <summary>
        /// Session-bound form of the default constructor; SessionInstance comes from the given
        /// session through the base constructor, and no transaction is opened.
        /// </summary>
        public TapeReserve(Session session) : base(session) 
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting TapeReserve()");
            }
            for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        continue;
                    }
                    else
                    {
                        // The same Create call as the obsolete overload, sent over the channel
                        // belonging to the given session.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeReserve data = GetChannel().Create();
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;

                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException exCommunication)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exCommunication, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exSocket)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exSocket, SessionInstance);
                }
                catch (Exception exGeneral)
                {
                    Logger.DoLog(@"TapeReserve(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exGeneral);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Wraps data already fetched from the server as a child of parent. The parent is set
        /// before LoadData, so loading and caching see it, and afterwards the object is registered
        /// in the parent's server-object sub-object cache.
        /// </summary>
        internal TapeReserve(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeReserve data, IObject parent, Session session) : base(session)
        {
             SetParent(parent, true, true);
             LoadData(data);
             AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Variant for objects reached through an association. SetParent is called with its first
        /// flag false, and _aid is stored after loading so OnUpdatedAssociation can tell the server
        /// which association changed.
        /// </summary>
        internal TapeReserve(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeReserve data, IObject parent, AssociationId aid, Session session) : base(session)
        {
             SetParent(parent, false, true);
             LoadData(data);
             _aid = aid;
             AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a server create notification instead of a data contract, without
        /// any server call. Property updates carried by the notification are applied first, then an
        /// empty verification dictionary with handlers is created and the object is marked loaded.
        /// </summary>
        internal TapeReserve(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.TapeReserve);
            // The update packets touch only the four primitives, the feeder offset and the
            // component reference, so they can be applied before the dictionary exists.
            if (notificationCreate.NotificationUpdate != null)
             {
                 ProcessUpdateNotification(notificationCreate.NotificationUpdate);
             }
             // One reserved flag with the value false is passed to the dictionary proxy in every
             // place this class builds one.
             List<bool> reservedFlagsInternal = new List<bool>();
             reservedFlagsInternal.Add(false);
             _fieldVerificationAttributes = new DictionaryProxy<VerificationAttributeType, VerificationAttribute>(SessionInstance,
                   this, AssociationId.TapeReserve_m_spVerificationAttributes, false, reservedFlagsInternal);
             // Subscribes the handlers that forward dictionary additions, removals and clears to
             // the server, so this dictionary is live from the start.
             _fieldVerificationAttributes.DictionaryAdding += OnVerificationAttributesAdding;
             _fieldVerificationAttributes.DictionaryRemoving += OnVerificationAttributesRemoving;
             _fieldVerificationAttributes.DictionaryClearing += OnVerificationAttributesClearing;
             // Marked loaded without any data from the server; the fields hold only what the
             // notification's update packets set.
             IsLoaded = true;
             AddToServerObjectSubObjectCache(parent);
       }
        
        /// <summary>
        /// Empty shell under parent for the given association. No data is loaded and no server call
        /// is made: only the object type, an empty verification dictionary with handlers, the
        /// association id and the cache registration are set up.
        /// </summary>
        internal TapeReserve(IObject parent, AssociationId aid, Session session) : base(session)
        {
             SetParent(parent, false, true);
             UpdateObjectType(ObjectType.TapeReserve);
             List<bool> reservedFlagsInternal = new List<bool>();
             reservedFlagsInternal.Add(false);
             _fieldVerificationAttributes = new DictionaryProxy<VerificationAttributeType, VerificationAttribute>(SessionInstance,
                   this, AssociationId.TapeReserve_m_spVerificationAttributes, false, reservedFlagsInternal);
             _fieldVerificationAttributes.DictionaryAdding += OnVerificationAttributesAdding;
             _fieldVerificationAttributes.DictionaryRemoving += OnVerificationAttributesRemoving;
             _fieldVerificationAttributes.DictionaryClearing += OnVerificationAttributesClearing;
             _aid = aid;
             IsLoaded = true;
             AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Accepts any base data contract but loads it only when it really is TapeReserve data; any
        /// other type is ignored without error or log entry.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeReserve data1 = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeReserve;
            if (data1 != null)
            {
               LoadData(data1);
            }
        }
        /// <summary>
        /// Copies a server data contract into this proxy while holding LockObject. An already
        /// loaded resource object is never loaded again, so Reload has no effect on it. IsLoaded is
        /// false for the duration and becomes true only after every field, child and hook has been
        /// processed.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeReserve data)
        {
            lock(LockObject)
            {
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                Logger.DoLog(@"Loading TapeReserve with OID: {0}", data.OID);            
                IsLoaded = false;
                
                // Negative OIDs are temporary. If the session has recorded a permanent OID for
                // one, the data is rewritten with it; otherwise the temporary value stays. For
                // example, data.OID -3 with MapOids[-3] equal to 1200 loads as 1200.
                if(data.OID < 0) //temp oid, update to proper oid
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                // The OID must be final before base.LoadData runs and before the object is cached
                // under it.
                SetOid(data.OID);
                            
                base.LoadData(data);
                
                // Cached as a newly created non-server object under the final OID, before the
                // children are loaded.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
            
                _fieldTapePitch = data.TapePitch;
                _fieldComponentIsFixed = data.ComponentIsFixed;
                _fieldCycleTime = data.CycleTime;
                _fieldHeadWaitTime = data.HeadWaitTime;
                if (data.FeederOffset != null)
                {
                    // An existing offset is reloaded in place only when both its OID and its
                    // object type match the incoming one, which keeps references held elsewhere to
                    // that instance valid.
                    if(_fieldFeederOffset != null && _fieldFeederOffset.OID == data.FeederOffset.OID && (int)_fieldFeederOffset.ObjectType == data.FeederOffset.ObjectType_Int)
                    {
                        _fieldFeederOffset.LoadData(data.FeederOffset);
                    }
                    else
                    {
                        // Otherwise the helper finds or creates the offset for this reserve and
                        // association, and the field is replaced.
                        _fieldFeederOffset = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset,FeederOffset>(SessionInstance, data.FeederOffset, this, AssociationId.TapeReserve_m_spFeederOffset, false);
                    }
                }
                else
                {
                    _fieldFeederOffset = null;
                }            
                // Only the component's identity is taken from the data; the cached object is
                // dropped so the Component getter resolves the new reference on demand.
                _fieldComponentId.SetOID(data.Component, SessionInstance);
                _fieldComponent = null;
                // First load: build the dictionary and fill it from the data. A resource object
                // gets a dictionary with no association id and no server handlers.
                if (_fieldVerificationAttributes == null)
                {
                    List<bool> reservedFlagsInternal = new List<bool>();
                    reservedFlagsInternal.Add(false);
                    if (IsResourceObject)
                    {
                        _fieldVerificationAttributes = new DictionaryProxy<VerificationAttributeType, VerificationAttribute>(SessionInstance,
                              this, false, reservedFlagsInternal);
                    }
                    else
                    {
                        _fieldVerificationAttributes = new DictionaryProxy<VerificationAttributeType, VerificationAttribute>(SessionInstance,
                              this, AssociationId.TapeReserve_m_spVerificationAttributes, false, reservedFlagsInternal);
                        _fieldVerificationAttributes.DictionaryAdding += OnVerificationAttributesAdding;
                        _fieldVerificationAttributes.DictionaryRemoving += OnVerificationAttributesRemoving;
                        _fieldVerificationAttributes.DictionaryClearing += OnVerificationAttributesClearing;
                    }
                    // A null map on the first load leaves the new dictionary empty.
                    if (data.VerificationAttributes_Int != null)
                    {
                        foreach (KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute> pairs in data.VerificationAttributes_Int)
                        {
                            int keyint = pairs.Key;
                            // Casting an int to the enum does not check that it is a defined
                            // member, so an unknown key is kept as a plain numeric enum value.
                            VerificationAttributeType key = (VerificationAttributeType)keyint;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute val = pairs.Value;
                            // Each value's parent is the dictionary, not this reserve, and it is
                            // tied to the verification attributes association.
                            VerificationAttribute value = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute,VerificationAttribute>(SessionInstance, val, _fieldVerificationAttributes, AssociationId.TapeReserve_m_spVerificationAttributes, false);
                            // -1 is passed as the last argument for every entry added during
                            // loading.
                            _fieldVerificationAttributes.AddInternal(key, value, -1);
                        }
                    }
                }
                else
                {
                    // Later loads merge the incoming map into the existing dictionary instead of
                    // rebuilding it, so the dictionary instance and its handler subscriptions stay
                    // the same.
                    if (data.VerificationAttributes_Int != null)
                    {
                        Dictionary<VerificationAttributeType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute> newValues;
                        // The helper returns the entries to remove and fills newValues. In the
                        // pass below, an existing key is replaced only when it appears in
                        // newValues.
                        Dictionary<VerificationAttributeType, VerificationAttribute> itemsToRemove = CollectionHelper.GetItemsToBeRemovedPrimiveKeyEnum<VerificationAttributeType, VerificationAttribute, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute>(_fieldVerificationAttributes, data.VerificationAttributes_Int, out newValues);
                        foreach (KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute> pairs in data.VerificationAttributes_Int)
                        {
                            int keyint = pairs.Key;
                            VerificationAttributeType key = (VerificationAttributeType)keyint;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute val = pairs.Value;
                            VerificationAttribute value = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute,VerificationAttribute>(SessionInstance, val, _fieldVerificationAttributes, AssociationId.TapeReserve_m_spVerificationAttributes, false);
                            // A missing key is added. An existing key is replaced by remove then
                            // add only when listed in newValues; otherwise the current entry
                            // stays, although a value was still looked up or created for it.
                            if (!_fieldVerificationAttributes.ContainsKey(key))
                            {
                                _fieldVerificationAttributes.AddInternal(key, value, -1);
                            }
                            else
                            {
                                if (newValues.ContainsKey(key))
                                {
                                    _fieldVerificationAttributes.RemoveInternal(key);
                                    _fieldVerificationAttributes.AddInternal(key, value, -1);
                                }
                            }
                        }
                        // Removals run after the add pass, using the list the helper computed
                        // before any change.
                        foreach (KeyValuePair<VerificationAttributeType, VerificationAttribute> pairs in itemsToRemove)
                        {
                            _fieldVerificationAttributes.RemoveInternal(pairs.Key);
                        }
                        //Clear old parents
                        foreach (KeyValuePair<VerificationAttributeType, VerificationAttribute> pairs in itemsToRemove)
                        {
                            // For each removed non-null value, SetParent is called with the
                            // dictionary and the value is added again to the dictionary's
                            // sub-object cache.
                            if(pairs.Value != null)
                            {
                                pairs.Value.SetParent(_fieldVerificationAttributes, false, true);
                                pairs.Value.AddToServerObjectSubObjectCache(_fieldVerificationAttributes);
                            }
                        }
                    }
                    else
                    {
                        // A null map on a later load empties the dictionary.
                        _fieldVerificationAttributes.ClearInternal();
                    }
                }
                // The reserve type is chosen by the type code: 32 takes the LinearReserveType
                // branch, 35 the TapeFixedReserveType branch and 22 the TrayReserveType branch,
                // each resolved as a shared static instance. A code matching none of the three
                // leaves the previous value in place.
                if (data.ReserveType != null)
                {
                    if(data.ReserveType.ObjectType_Int == 32)
                    {
                        _fieldReserveType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType,LinearReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType)data.ReserveType);
                    }
                    if(data.ReserveType.ObjectType_Int == 35)
                    {
                        _fieldReserveType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType,TapeFixedReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType)data.ReserveType);
                    }
                    if(data.ReserveType.ObjectType_Int == 22)
                    {
                        _fieldReserveType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType,TrayReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType)data.ReserveType);
                    }
                }
                else
                {
                    // No reserve type in the data clears the field.
                    _fieldReserveType = null; 
                }
                // Resource objects are also kept in the static non-server cache, alongside the
                // newly created entry made above.
                if (IsResourceObject)
                {
                   SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }
                UpdateObjectType(ObjectType.TapeReserve);
                
                // The hook receives the raw data after all fields and children are set but while
                // IsLoaded is still false.
                OnLoadDataComplete(data);
                
                IsLoaded = true;
            }
        }
              
        /// <summary>
        /// Fetches this object's current data from the server and loads it with LoadData. For an
        /// already loaded resource object LoadData returns at once, so nothing changes. No
        /// TransactionScope is opened.
        /// </summary>
        public override void Reload()
        {   
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting TapeReserve.Reload()");
            }
            
            for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        continue;
                    }
                    else
                    {
                        // The server looks the object up by OID, ParentId and ServerObjectId and
                        // returns a complete contract.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeReserve data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                       
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;

                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException exCommunication)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exCommunication, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exSocket)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exSocket, SessionInstance);
                }
                catch (Exception exGeneral)
                {
                    Logger.DoLog(@"TapeReserve.Reload(): Got exception!", Logger.LogLevel.Error, exGeneral);
                    throw;
                }
            }
        }

        /// <summary>
        /// Dictionary add handler. It checks the value against this session, then sends the key as
        /// an int and the value's OID to the server inside a transaction. The value must be a
        /// VerificationAttribute or the cast throws. It returns -1 as the undo-info value.
        /// </summary>
        private int OnVerificationAttributesAdding(object sender, DictionaryChangeArgs args)
        {
            int undoInfoProperty = -1;
            using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Value);
            
                GetChannel().VerificationAttributes_IntAdd(OID, ParentId, ServerObjectId, (int)args.Key, ((VerificationAttribute)args.Value).OID);
            
                transactionScope.Commit();
            }
            return undoInfoProperty;
        }
        
        /// <summary>
        /// Dictionary remove handler. Only the key is sent to the server, inside a transaction, and
        /// -1 is returned as undo info.
        /// </summary>
        private int OnVerificationAttributesRemoving(object sender, DictionaryChangeArgs args)
        {
            int undoInfoProperty = -1;            
            using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                GetChannel().VerificationAttributes_IntRemove(OID, ParentId, ServerObjectId, (int)args.Key);
            
                transactionScope.Commit();
            }
            return undoInfoProperty;
        }
        
        /// <summary>
        /// Dictionary clear handler. One server call clears every entry on the server side inside a
        /// transaction, and -1 is returned as undo info.
        /// </summary>
        private int OnVerificationAttributesClearing(object sender, DictionaryChangeArgs args)
        {
            int undoInfoProperty = -1;            
            using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                GetChannel().VerificationAttributes_IntClear(OID, ParentId, ServerObjectId);
            
                transactionScope.Commit();
            }
            return undoInfoProperty;
        }
                
        #endregion

        #region _Properties

        /// <summary>
        /// [GET/SET] For fine-tuning purposes when working with spacing between successive components in a tape. 
        /// Default: 0 mm.
        /// </summary>
        [DefaultValue(0)]
        [Documentation(@"For fine-tuning purposes when working with spacing between successive components in a tape.  Default: 0 mm.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int TapePitch
        {
            get 
            {
                return _fieldTapePitch;
            }
            set
            {
                // An unchanged value returns at once, with no server call, no transaction and no
                // rollback entry.
                if (_fieldTapePitch.Equals(value))
                {
                   return;
                }
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            // The dead-service probe runs before the write, and the loop retries
                            // the same value afterwards.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                continue;
                            }
                            else
                            {
                                // The server is written first; only after it succeeds is the old
                                // value recorded and the field replaced, so a failed call changes
                                // neither the field nor the rollback log.
                                GetChannel().set_TapePitch(OID, ParentId, ServerObjectId, value);
                                // RollbackManager receives the value being replaced, which
                                // IUndo.Undo later puts back into the field.
                                RollbackManager.Set(_fieldTapePitch, PropertyId.TapeReserve_TapePitch, this);
                                _fieldTapePitch = value;

                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exCommunication)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exCommunication, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSocket)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exSocket, SessionInstance);
                        }
                        catch (Exception exGeneral)
                        {
                            Logger.DoLog(@"TapeReserve:int TapePitch: Got exception!", Logger.LogLevel.Error, exGeneral);
                            throw;
                        }
                    }
                    // Commit is reached after the loop ends, also when the attempt counter ran out
                    // without a successful write.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// [GET/SET] True ensures component remains with assigned feeder (and assigned order from left to right in the feeder) after optimization. Default: False.
        /// </summary>
        [DefaultValue(false)]
        [Documentation(@"True ensures component remains with assigned feeder (and assigned order from left to right in the feeder) after optimization. Default: False.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool ComponentIsFixed
        {
            get 
            {
                return _fieldComponentIsFixed;
            }
            set
            {
                // Setting the same flag again returns at once without touching the server or the
                // rollback log.
                if (_fieldComponentIsFixed.Equals(value))
                {
                   return;
                }
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                continue;
                            }
                            else
                            {
                                // The flag goes to the server before the old value is recorded for
                                // rollback and before the field changes.
                                GetChannel().set_ComponentIsFixed(OID, ParentId, ServerObjectId, value);
                                // The rollback entry is keyed by
                                // PropertyId.TapeReserve_ComponentIsFixed, which the Undo switch
                                // uses to find this field.
                                RollbackManager.Set(_fieldComponentIsFixed, PropertyId.TapeReserve_ComponentIsFixed, this);
                                _fieldComponentIsFixed = value;

                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exCommunication)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exCommunication, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSocket)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exSocket, SessionInstance);
                        }
                        catch (Exception exGeneral)
                        {
                            Logger.DoLog(@"TapeReserve:bool ComponentIsFixed: Got exception!", Logger.LogLevel.Error, exGeneral);
                            throw;
                        }
                    }
                    // The setter's transaction commits once the retry loop ends.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// [GET/SET] Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up.
        /// </summary>
        [RangeValue(0, 360000)]
        [DefaultValue(0)]
        [Documentation(@"Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int CycleTime
        {
            get 
            {
                return _fieldCycleTime;
            }
            set
            {
                // Equal values skip the server round trip entirely.
                if (_fieldCycleTime.Equals(value))
                {
                   return;
                }
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                continue;
                            }
                            else
                            {
                                // This setter does not itself check the RangeValue bounds; the
                                // value goes to the server as given, and a rejection would surface
                                // from this call.
                                GetChannel().set_CycleTime(OID, ParentId, ServerObjectId, value);
                                // The old cycle time is recorded only after the server accepted
                                // the new one.
                                RollbackManager.Set(_fieldCycleTime, PropertyId.TapeReserve_CycleTime, this);
                                _fieldCycleTime = value;

                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exCommunication)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exCommunication, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSocket)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exSocket, SessionInstance);
                        }
                        catch (Exception exGeneral)
                        {
                            Logger.DoLog(@"TapeReserve:int CycleTime: Got exception!", Logger.LogLevel.Error, exGeneral);
                            throw;
                        }
                    }
                    // Commit follows the loop whether it ended by break or by the attempt limit.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// [GET/SET] Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up.  For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.
        /// </summary>
        [DefaultValue(0)]
        [Documentation(@"Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int HeadWaitTime
        {
            get 
            {
                return _fieldHeadWaitTime;
            }
            set
            {
                // An unchanged wait time returns without a server call, even though the property
                // also has server-side semantics.
                if (_fieldHeadWaitTime.Equals(value))
                {
                   return;
                }
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                continue;
                            }
                            else
                            {
                                // The write follows the same order as the other setters: server,
                                // then rollback record, then field.
                                GetChannel().set_HeadWaitTime(OID, ParentId, ServerObjectId, value);
                                // The rollback entry keyed by PropertyId.TapeReserve_HeadWaitTime
                                // lets Undo restore the previous wait time.
                                RollbackManager.Set(_fieldHeadWaitTime, PropertyId.TapeReserve_HeadWaitTime, this);
                                _fieldHeadWaitTime = value;

                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exCommunication)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exCommunication, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSocket)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exSocket, SessionInstance);
                        }
                        catch (Exception exGeneral)
                        {
                            Logger.DoLog(@"TapeReserve:int HeadWaitTime: Got exception!", Logger.LogLevel.Error, exGeneral);
                            throw;
                        }
                    }
                    // The transaction wraps the whole retry loop, so all attempts of one
                    // assignment share it.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// [GET/SET] Link to the FeederOffset object, which affects where SIPLACE Pro will look for a component in a feeder's reserve.  Not used by the Line Computer.
        /// </summary>
        [Documentation(@"Link to the FeederOffset object, which affects where SIPLACE Pro will look for a component in a feeder's reserve.  Not used by the Line Computer.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public FeederOffset FeederOffset
        {
            // There is no setter; the offset changes only through LoadData and the create, update
            // and delete notifications handled below.
            get
            {
                return _fieldFeederOffset;
            }
        }
        
        /// <summary>
        /// [GET/SET] The Component object stores pick-up information unique to a particular type of electronic/mechanical device to be mounted on a board.  Use this type of link to maintain a live connection to a component.
        /// </summary>
        [Documentation(@"The Component object stores pick-up information unique to a particular type of electronic/mechanical device to be mounted on a board.  Use this type of link to maintain a live connection to a component.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue((string)null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        public Component Component
        {
            // Returns the cached component, or resolves it from the coupler once the coupler has
            // been loaded. If the coupler holds nothing, the result is null. Unlike
            // ComponentObject, this getter does not use the channel.
            get
            {
                if (_fieldComponent != null)
                {
                    return _fieldComponent;
                }
                else if (_fieldComponentId.IsLoaded)
                {
                    _fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
                }
                return _fieldComponent;
            }
        }
        
        /// <summary>
        /// [GET] Contains the map of VerificationAttributeTypes and the belonging values. This attributes have to be additionally verified by a setup verification system.
        /// </summary>
        [Documentation(@"Contains the map of VerificationAttributeTypes and the belonging values. This attributes have to be additionally verified by a setup verification system.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("VerificationAttributeType", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Enum)]
        [CollectionType("VerificationAttribute", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<VerificationAttributeType, VerificationAttribute> VerificationAttributes
        {
            get
            {
                // The live dictionary proxy itself is returned, so edits made through it go
                // through the handlers wired in LoadData or the constructors.
                return _fieldVerificationAttributes;
            }
        }
        
        /// <summary>
        /// [GET/SET] User-friendly reference to component object
        /// Behaves the same as the Component property.
        /// </summary>
        [Model(false)]
        public Component ComponentObject
        { 
            // Asks the server through get_ComponentObjectNi on every read instead of using the
            // cached Component. A null reply gives null, and null is also returned if the loop
            // ends without a reply.
            get 
            {
                Component componentObjectLocal = null;
                for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            continue;
                        }
                        else
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component proxyReturn = GetChannel().get_ComponentObjectNi(OID, ParentId, ServerObjectId);
                            if (proxyReturn != null)
                            {
                                // The returned contract is turned into a server-object proxy by
                                // the instance helper rather than kept as raw data.
                                componentObjectLocal = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component,Component>(SessionInstance, proxyReturn);
                            }            	
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exCommunication)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exCommunication, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSocket)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exSocket, SessionInstance);
                    }
                    catch(Exception exGeneral)
                    {
                        Logger.DoLog(@"TapeReserve:ProxyBiz.Component ComponentObject: Got exception!", Logger.LogLevel.Error, exGeneral);
                        throw;
                    }
                }
                return componentObjectLocal;
            }
            set
            {  
                // The comparison value comes from another server read. Equal values, or both null,
                // end the setter with no further calls.
                Component existingvalue = ComponentObject;
                if((existingvalue != null && existingvalue.Equals(value)) || (existingvalue == null && value == null))
                {
                    return;
                }
                // The session check runs before the transaction opens, ahead of any write.
                ValidateObjectSessionInstances(value);                
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                continue;
                            }
                            else
                            {
                                // A component is sent only by OID through set_ComponentObjectRef;
                                // clearing uses set_ComponentObject with null.
                                if (value != null)
                                {
                                    GetChannel().set_ComponentObjectRef(OID, ParentId, ServerObjectId, value.OID);
                                }
                                else
                                {
                                    GetChannel().set_ComponentObject(OID, ParentId, ServerObjectId, null);
                                }

                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exCommunication)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exCommunication, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSocket)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exSocket, SessionInstance);
                        }
                        catch (Exception exGeneral)
                        {
                            Logger.DoLog(@"TapeReserve:ProxyBiz.Component ComponentObject: Got exception!", Logger.LogLevel.Error, exGeneral);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
                
                // No local field is set here. The rule check reloads the object after commit so
                // that the coupler, and therefore Component, picks up the new reference.
                OnBusinessRuleCheckSetComponentObject();
            }            
        }
        
        /// <summary>
        /// [GET] Obtain the ReserveType object associated with the reserve
        /// </summary>
        [Documentation(@"Obtain the ReserveType object associated with the reserve")]
        [Model(true)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType ReserveType
        {
            // There is no setter; the value comes only from LoadData and is cleared by delete
            // notifications.
            get 
            {
                return _fieldReserveType;
            }
        }

        /// <summary>
        /// [GET] Determine whether the PUP (Pickup position) value of the tape reserve has been customized
        /// </summary>
        [Documentation(@"Determine whether the PUP (Pickup position) value of the tape reserve has been customized")]
        [Model(false)]
        public bool HasUserDefinedPickupPosition
        { 
            // Live server query with no caching. False is returned if the loop ends without a
            // reply.
            get 
            {
                bool proxyReturn = false;
                for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            continue;
                        }
                        else
                        {
                            // The server decides whether the pickup position was customised;
                            // nothing local is consulted.
                            proxyReturn = GetChannel().get_HasUserDefinedPickupPosition(OID, ParentId, ServerObjectId);

                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exCommunication)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exCommunication, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSocket)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exSocket, SessionInstance);
                    }
                    catch (Exception exGeneral)
                    {
                        Logger.DoLog(@"TapeReserve:bool HasUserDefinedPickupPosition: Got exception!", Logger.LogLevel.Error, exGeneral);
                        throw;
                    }
                }
                return proxyReturn;
            }
        }
        
        /// <summary>
        /// Live server query with no caching; false is returned if the loop ends without a reply.
        /// </summary>
        [Model(false)]
        public bool CanOverrideAutomaticTapeFeederPickUpPosition
        { 
            get 
            {
                bool proxyReturn = false;
                for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            continue;
                        }
                        else
                        {
                            // Every read asks the server again, so two reads can differ if the
                            // server state changes between them.
                            proxyReturn = GetChannel().get_CanOverrideAutomaticTapeFeederPickUpPosition(OID, ParentId, ServerObjectId);

                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exCommunication)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exCommunication, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSocket)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exSocket, SessionInstance);
                    }
                    catch (Exception exGeneral)
                    {
                        Logger.DoLog(@"TapeReserve:bool CanOverrideAutomaticTapeFeederPickUpPosition: Got exception!", Logger.LogLevel.Error, exGeneral);
                        throw;
                    }
                }
                return proxyReturn;
            }
        }
        
        /// <summary>
        /// Returns the server's untyped ArrayList as received, without copying or converting it;
        /// null is returned if no reply was obtained.
        /// </summary>
        [Model(false)]
        public System.Collections.ArrayList SupportedPickUpPositionValues
        { 
            get 
            {
                System.Collections.ArrayList proxyReturn = null;
                for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            continue;
                        }
                        else
                        {
                            proxyReturn = GetChannel().get_SupportedPickUpPositionValues(OID, ParentId, ServerObjectId);

                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exCommunication)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exCommunication, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exSocket)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exSocket, SessionInstance);
                    }
                    catch (Exception exGeneral)
                    {
                        Logger.DoLog(@"TapeReserve:System.Collections.ArrayList SupportedPickUpPositionValues: Got exception!", Logger.LogLevel.Error, exGeneral);
                        throw;
                    }
                }
                return proxyReturn;
            }
        }
        
        #endregion

        #region _Methods

        /// <summary>
        /// GetPUPYOffset
        /// </summary>
        public double GetPUPYOffset() 
        {
            // Asks the server for the offset inside a transaction. The inner loop catches only
            // communication and socket errors; anything else reaches the outer catch, which logs
            // and rethrows. 0.0 is returned if the loop ends with no reply.
            try
            {               
                Double dLocalReturn = 0.0;
                double dChannelReturn = 0.0;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                continue;
                            }
                            else
                            {
                                dChannelReturn = GetChannel().GetPUPYOffset(OID, ParentId, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exCommunication)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exCommunication, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSocket)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exSocket, SessionInstance);
                        }
                    }
                    // The reply is copied out before Commit, so it is returned only when the
                    // transaction commits without error.
                    dLocalReturn = dChannelReturn;
                    transactionScope.Commit();
                }
                return dLocalReturn;                
            }
            catch (Exception exGeneral)
            {
                Logger.DoLog(@"TapeReserve.GetPUPYOffset(): Got exception!", Logger.LogLevel.Error, exGeneral);
                throw;
            }
        }
        
        /// <summary>
        /// AssignComponentAndOffset
        /// </summary>
        /// <param name="pComponent"></param>
        /// <param name="pFeederOffset"></param>
        /// <param name="bIsFixed"></param>
        public bool AssignComponentAndOffset(Component pComponent, FeederOffset pFeederOffset, bool bIsFixed) 
        {
            // Sends the assignment as OIDs in one transaction, then runs the business rule, which
            // reloads the object, and returns the server's answer.
            try
            {               
                // A null component or offset is sent as a null OID, so the server receives only
                // identities.
                int? oidPComponent = pComponent == null ? default(int?) : pComponent.OID;
                int? oidPFeederOffset = pFeederOffset == null ? default(int?) : pFeederOffset.OID;
                bool isFixed = bIsFixed;
                bool proxyReturn = false;
                bool proxyReturnlocal = false;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                continue;
                            }
                            else
                            {
                                // The inner loop has no general catch; other exceptions pass to
                                // the outer handler, which logs and rethrows them.
                                proxyReturnlocal = GetChannel().AssignComponentAndOffset(OID, ParentId, ServerObjectId, oidPComponent, oidPFeederOffset, isFixed);
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exCommunication)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exCommunication, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSocket)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exSocket, SessionInstance);
                        }
                    }
                    proxyReturn = proxyReturnlocal;
                    transactionScope.Commit();
                }              
                // The rule check runs after the transaction has committed, so the reload sees the
                // committed assignment.
                proxyReturn = OnAssignComponentAndOffsetBusinessRuleCheck(proxyReturn, pComponent, pFeederOffset, bIsFixed);
                return proxyReturn;
            }
            catch (Exception exGeneral)
            {
                Logger.DoLog(@"TapeReserve.AssignComponentAndOffset(): Got exception!", Logger.LogLevel.Error, exGeneral);
                throw;
            }
        }

        /// <summary>
        /// ResetUserDefinedPickupPosition
        /// </summary>
        public void ResetUserDefinedPickupPosition() 
        {
            // Resets the pickup position on the server inside a transaction, then runs the rule
            // check, whose result is not used.
            try
            {               
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                continue;
                            }
                            else
                            {
                                // Only the object's identity is sent; the reset has no parameters.
                                GetChannel().ResetUserDefinedPickupPosition(OID, ParentId, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exCommunication)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exCommunication, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSocket)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exSocket, SessionInstance);
                        }
                    }
                    transactionScope.Commit();
                }              
                // Runs only after a committed reset; an exception before this point skips it.
                OnResetUserDefinedPickupPositionBusinessRuleCheck();
            }
            catch (Exception exGeneral)
            {
                Logger.DoLog(@"TapeReserve.ResetUserDefinedPickupPosition(): Got exception!", Logger.LogLevel.Error, exGeneral);
                throw;
            }
        }
        
        /// <summary>
        /// GetCalculatedPUPValue
        /// </summary>
        public int GetCalculatedPUPValue() 
        {
            // Reads the calculated value inside a transaction and passes it through the business
            // rule hook before returning; 0 is the result if no reply arrives.
            try
            {               
                int proxyReturn = 0;
                int proxyReturnlocal = 0;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                continue;
                            }
                            else
                            {
                                // The server computes the value; nothing here derives it from
                                // local fields.
                                proxyReturnlocal = GetChannel().GetCalculatedPUPValue(OID, ParentId, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exCommunication)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exCommunication, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSocket)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exSocket, SessionInstance);
                        }
                    }
                    proxyReturn = proxyReturnlocal;
                    transactionScope.Commit();
                }
                proxyReturn = OnGetCalculatedPUPValueBusinessRuleCheck(proxyReturn);
                return proxyReturn;
            }
            catch (Exception exGeneral)
            {
                Logger.DoLog(@"TapeReserve.GetCalculatedPUPValue(): Got exception!", Logger.LogLevel.Error, exGeneral);
                throw;
            }
        }

        /// <summary>
        /// Tells the server that the association stored in _aid has changed. ServerObjectId is sent
        /// in the first and third positions and ParentId in the second; no transaction is opened.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting TapeReserve.OnUpdatedAssociation()");
            }
            for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        continue;
                    }
                    else
                    {
                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);

                        SessionInstance.IsServiceAlive = true;

                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException exCommunication)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exCommunication, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exSocket)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exSocket, SessionInstance);
                }
                catch (Exception exGeneral)
                {
                    Logger.DoLog(@"TapeReserve.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exGeneral);
                    throw;
                }
            }
        }
        /// <summary>
        /// Looks up the typed channel by its contract name from the session manager on every call;
        /// this class keeps no channel reference of its own.
        /// </summary>
        private ITapeReserve GetChannel()
        {
            return(ITapeReserve)SessionManager.GetChannel<ITapeReserve>("ITapeReserve", SessionInstance);
        }

		/// <summary>
		/// Exposes the same channel through IProxy, so callers get the raw contract interface for
		/// this session.
		/// </summary>
		Object IProxy.GetProxy () {return this.GetChannel ();}
		
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {   
            // The association id in the notification selects which child the new sub-object
            // belongs to.
            switch ((AssociationId)notificationCreate.AID_Int)
            {                      
                case AssociationId.TapeReserve_m_spFeederOffset:
                // An existing offset with a real OID is kept; only a missing one, or one whose OID
                // is still 0, is replaced from the notification.
                if (_fieldFeederOffset == null || _fieldFeederOffset.OID == 0)
                {
                    _fieldFeederOffset = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FeederOffset>(SessionInstance, notificationCreate, this);  
                }
                break;
                
                case AssociationId.TapeReserve_m_spVerificationAttributes:
                    // The dictionary must exist here, and every constructor in this class creates
                    // it either directly or through LoadData.
                    _fieldVerificationAttributes.ProcessCreateNotification(notificationCreate);
                    break;

                default:
                    // Associations this class does not know are handed to the custom hook.
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }
        
        /// <summary>
        /// Checks the children in the order feeder offset, verification attributes, reserve type.
        /// The first whose OID matches is detached and true is returned; if none match, the custom
        /// hook decides.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            if(_fieldFeederOffset != null)
            {
                if (_fieldFeederOffset.OID == nDeleteSubObjectOid)
                {
                    // The removed child is also taken out of the named server parent, when there
                    // is one.
                    if (ServerParentNamed != null)
                    {
                        ServerParentNamed.RemoveSubObject(_fieldFeederOffset);
                    }
                    _fieldFeederOffset = null;
                    return true;
                }
            }
            
            // The dictionary searches its own entries and detaches a matching attribute itself.
            if (_fieldVerificationAttributes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if(_fieldReserveType != null)
            {
                if (_fieldReserveType.OID == nDeleteSubObjectOid)
                {
                    if (ServerParentNamed != null)
                    {
                        // The shared reserve type is taken off the named server parent and the
                        // reference here is cleared.
                        ServerParentNamed.RemoveSubObject(_fieldReserveType);
                    }
                    _fieldReserveType = null;
                    return true;
                }
            }

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied in their order, each carrying its own version.
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {               
                int versionOfUpdate = packet.Version;
                // The property id selects the field, which is passed by ref with the packet
                // version and value to SetVersionAndUpdate. NewValue is unboxed to the field's
                // type, so a packet of the wrong type throws InvalidCastException. Unknown ids go
                // to the custom hook.
                switch ((PropertyId)packet.PropertyId_Int)
                {                    
                    case PropertyId.TapeReserve_TapePitch:
                        SetVersionAndUpdate(PropertyId.TapeReserve_TapePitch, versionOfUpdate, ref _fieldTapePitch, (int)packet.NewValue);
                        break;
                    case PropertyId.TapeReserve_ComponentIsFixed:
                        SetVersionAndUpdate(PropertyId.TapeReserve_ComponentIsFixed, versionOfUpdate, ref _fieldComponentIsFixed, (bool)packet.NewValue);
                        break;
                    case PropertyId.TapeReserve_CycleTime:
                        SetVersionAndUpdate(PropertyId.TapeReserve_CycleTime, versionOfUpdate, ref _fieldCycleTime, (int)packet.NewValue);
                        break;
                    case PropertyId.TapeReserve_HeadWaitTime:
                        SetVersionAndUpdate(PropertyId.TapeReserve_HeadWaitTime, versionOfUpdate, ref _fieldHeadWaitTime, (int)packet.NewValue);
                        break;
                    
                    case PropertyId.TapeReserve_FeederOffset:
                    {   
                        // The new offset arrives as a proxy object and is cast directly, without
                        // going through the instance helper.
                        SetVersionAndUpdate(PropertyId.TapeReserve_FeederOffset, versionOfUpdate, ref _fieldFeederOffset, (FeederOffset)packet.NewValue);
                    }
                    break;
                    
                    case PropertyId.TapeReserve_ComponentRef:
                    {   
                        // A component update carries an OID; the cached component and the coupler
                        // are handed over together so both can follow the new reference.
                        SetVersionAndUpdateReference<Component>(PropertyId.TapeReserve_ComponentRef, versionOfUpdate, ref _fieldComponent, _fieldComponentId, (int)packet.NewValue);
                    }
                    break;
                    
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        
        /// <summary>
        /// Logs the start at debug level, delegates to InternalFindObject, logs and rethrows
        /// failures, and in finally logs unconditionally whether an object was found.
        /// </summary>
        public override IObject FindObject(int nOid)
        {
            IObject returnObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting TapeReserve[{1}]:FindObject({0})", nOid, OID);
            }
            try
            {
                returnObject = InternalFindObject(nOid);
            }
            catch(Exception exGeneral)
            {
                Logger.DoLog(@"TapeReserve.FindObject(): Got exception!", Logger.LogLevel.Error, exGeneral);
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    Logger.DoLog(@"TapeReserve[{2}].FindObject({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog(@"TapeReserve[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return returnObject;
        }

        /// <summary>
        /// Same wrapper around InternalFindObjectDeep, which unlike the shallow search also follows
        /// the component reference.
        /// </summary>
        public override IObject FindObjectDeep(int nOid)
        {
            IObject returnObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting TapeReserve[{1}]:FindObjectDeep({0})", nOid, OID);
            }
            try
            {
                returnObject = InternalFindObjectDeep(nOid);
            }
            catch(Exception exGeneral)
            {
                Logger.DoLog(@"TapeReserve.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exGeneral);
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    Logger.DoLog(@"TapeReserve[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog(@"TapeReserve[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return returnObject;
        }

        /// <summary>
        /// The null check comes before any logging. The closing log reports the dictionary's total
        /// count, including entries present before this call.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            if(dictServerObjects == null) throw new System.ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting TapeReserve[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            try
            {    
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch(Exception exGeneral)
            {
                Logger.DoLog(@"TapeReserve.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exGeneral);
                throw;
            }
            finally
            {
                Logger.DoLog(@"TapeReserve[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Validates the list, then fills it through InternalGetChildSubObjects, logging and
        /// rethrowing any failure.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null) throw new System.ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch(Exception exGeneral)
            {
                Logger.DoLog(@"TapeReserve.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exGeneral);
                throw;
            }
        }

        /// <summary>
        /// Wrapper around InternalFindServerObject with the same start, error and result logging as
        /// FindObject.
        /// </summary>
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject returnObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting TapeReserve[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
            try
            {
                returnObject = InternalFindServerObject(nServerObjectId);
            }
            catch(Exception exGeneral)
            {
                Logger.DoLog(@"TapeReserve.FindServerObject(): Got exception!", Logger.LogLevel.Error, exGeneral);
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    Logger.DoLog(@"TapeReserve[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog(@"TapeReserve[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return returnObject;
        }
        
        /// <summary>
        /// Wrapper around InternalIsReferencedInHierarchy; the result is logged in finally, so it
        /// is logged even when an exception escapes.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool isRefInHierarchy = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting TapeReserve[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            try
            {
                isRefInHierarchy = InternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception exGeneral)
            {
                Logger.DoLog(@"TapeReserve.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exGeneral);
                throw;
            }
            finally
            {
                Logger.DoLog(@"TapeReserve[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, isRefInHierarchy, OID);
            }
            return isRefInHierarchy;
        }
        
        #endregion

        /// <summary>
        /// Restores one property from the first entry of the operation by writing the recorded
        /// value straight into the field, with no server call and no new rollback entry. Properties
        /// not handled here go to OnCustomUndo.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only index 0 is read, so any further entries in the operation are ignored here.
            UndoProperty undoProperty = operation[0];
            PropertyId propertyId = undoProperty.Id;
            var propertyVal = undoProperty.Value;
            switch(propertyId)
            {                
                case PropertyId.TapeReserve_TapePitch:
                {
                    // Logs the current value and the value about to be restored before the swap.
                    Logger.DoLog(@"Object [" + ObjectTypeName + @"] OID [" + OID + @"] PropertyId [" + propertyId + @"] Value ] ["  + _fieldTapePitch + @"] Orig Value = [" + propertyVal + @"].", @"Undo");
                    var temp = _fieldTapePitch;
                    // The stored value is unboxed to int, so it must have been recorded as an int
                    // by the setter.
                    _fieldTapePitch = (int)propertyVal;
                    propertyVal = temp;
                    break;
                }
                           
                case PropertyId.TapeReserve_ComponentIsFixed:
                {
                    Logger.DoLog(@"Object [" + ObjectTypeName + @"] OID [" + OID + @"] PropertyId [" + propertyId + @"] Value ] ["  + _fieldComponentIsFixed + @"] Orig Value = [" + propertyVal + @"].", @"Undo");
                    var temp = _fieldComponentIsFixed;
                    // The stored value is unboxed to bool, matching what the ComponentIsFixed
                    // setter recorded.
                    _fieldComponentIsFixed = (bool)propertyVal;
                    propertyVal = temp;
                    break;
                }
                           
                case PropertyId.TapeReserve_CycleTime:
                {
                    Logger.DoLog(@"Object [" + ObjectTypeName + @"] OID [" + OID + @"] PropertyId [" + propertyId + @"] Value ] ["  + _fieldCycleTime + @"] Orig Value = [" + propertyVal + @"].", @"Undo");
                    var temp = _fieldCycleTime;
                    // Restores the cycle time exactly as recorded, without the server round trip
                    // the setter makes.
                    _fieldCycleTime = (int)propertyVal;
                    propertyVal = temp;
                    break;
                }
                           
                case PropertyId.TapeReserve_HeadWaitTime:
                {
                    Logger.DoLog(@"Object [" + ObjectTypeName + @"] OID [" + OID + @"] PropertyId [" + propertyId + @"] Value ] ["  + _fieldHeadWaitTime + @"] Orig Value = [" + propertyVal + @"].", @"Undo");
                    var temp = _fieldHeadWaitTime;
                    // The previous wait time is put back, and the replaced one moves into the
                    // local propertyVal.
                    _fieldHeadWaitTime = (int)propertyVal;
                    propertyVal = temp;
                    break;
                }
                
                default:
                {                    
                    // The custom hook receives the property id and recorded value and returns the
                    // value to keep.
                    propertyVal = OnCustomUndo(propertyId, propertyVal);
                    break;
                }
            }
        }
        //End_TMETHODS

        #endregion
        
        #region _Internal Hierarchy Methods
        
        public override IObject InternalFindObject(int nOid)
        {
            // Shallow search: this object first, then feeder offset, verification attributes and
            // reserve type, each searched recursively before its own OID is compared. The
            // component reference is not followed here. The first match wins; otherwise the custom
            // hook is asked.
            try
            {
                if (OID == nOid)
                {
                    return this;
                }
                IObject foundObject = null;
                if (_fieldFeederOffset != null)
                {
                    // The child's own recursive search runs first, so a match deeper inside it is
                    // found before the child itself.
                    foundObject = ((InternalIObject)_fieldFeederOffset).InternalFindObject(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                    // Make sure its not the object we have been asked for
                    if (_fieldFeederOffset.OID == nOid)
                    {
                        return _fieldFeederOffset;
                    }
                }
                if (_fieldVerificationAttributes != null)
                {
                    foundObject = ((InternalIObject)_fieldVerificationAttributes).InternalFindObject(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                    // Make sure its not the object we have been asked for
                    if (_fieldVerificationAttributes.OID == nOid)
                    {
                        return _fieldVerificationAttributes;
                    }
                }
                if (_fieldReserveType != null)
                {
                    foundObject = ((InternalIObject)_fieldReserveType).InternalFindObject(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                    // Make sure its not the object we have been asked for
                    if (_fieldReserveType.OID == nOid)
                    {
                        return _fieldReserveType;
                    }
                }
                // Reached only when neither this object nor any child matched.
                foundObject = OnInternalFindObject(nOid);
                return foundObject;
            }
            catch (Exception exGeneral)
            {
                Logger.DoLog(@"TapeReserve.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exGeneral);
                throw;
            }
        }

        /// <summary>
        /// Like InternalFindObject but also follows the component. If only the coupler is loaded,
        /// the component is resolved and cached as a side effect before it is searched.
        /// </summary>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject foundObject = null;
                if (OID == nOid)
                {
                    return this;
                }
                if (_fieldFeederOffset != null)
                {
                    foundObject = ((InternalIObject)_fieldFeederOffset).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                    // Make sure its not the object we have been asked for
                    if (_fieldFeederOffset.OID == nOid)
                    {
                        return _fieldFeederOffset;
                    }
                }
                // The component is resolved here so that it can be searched; after this call the
                // Component getter returns the cached instance.
                if (_fieldComponent == null && _fieldComponentId.IsLoaded)
                {
                    _fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
                }
                if (_fieldComponent != null)
                {
                    foundObject = ((InternalIObject)_fieldComponent).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                    // Make sure its not the object we have been asked for
                    if (_fieldComponent.OID == nOid)
                    {
                        return _fieldComponent;
                    }
                }
                if (_fieldVerificationAttributes != null)
                {
                    foundObject = ((InternalIObject)_fieldVerificationAttributes).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                    // Make sure its not the object we have been asked for
                    if (_fieldVerificationAttributes.OID == nOid)
                    {
                        return _fieldVerificationAttributes;
                    }
                }
                if (_fieldReserveType != null)
                {
                    foundObject = ((InternalIObject)_fieldReserveType).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                    // Make sure its not the object we have been asked for
                    if (_fieldReserveType.OID == nOid)
                    {
                        return _fieldReserveType;
                    }
                }
                // The custom hook is asked last, after every known child has failed to match.
                foundObject = OnInternalFindObjectDeep(nOid);                
                return foundObject;
            }
            catch (Exception exGeneral)
            {
                Logger.DoLog(@"TapeReserve.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exGeneral);
                throw;
            }
        }
        
        /// <summary>
        /// Matches by server object id, and this object's own OID is not compared. The component
        /// matches when the coupler's OID equals the id and is then returned without searching
        /// inside it; otherwise the other children are searched recursively.
        /// </summary>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject foundObject = null;
                if (_fieldFeederOffset != null)
                {
                    foundObject = ((InternalIObject)_fieldFeederOffset).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                // Resolving the component from the coupler here also fills the cache used by the
                // Component getter.
                if (_fieldComponentId.IsLoaded && _fieldComponentId.OID == nServerObjectId)
                {
                    if (_fieldComponent == null)
                    {
                        _fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
                    }
                    Logger.DoLog(@"FindServerObject({0}) found {1}.", nServerObjectId, _fieldComponent.ObjectType);
                    return _fieldComponent;                    
                }
                if (_fieldVerificationAttributes != null)
                {
                    foundObject = ((InternalIObject)_fieldVerificationAttributes).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                if (_fieldReserveType != null)
                {
                    foundObject = ((InternalIObject)_fieldReserveType).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                foundObject = OnInternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch(Exception exGeneral)
            {
                Logger.DoLog(@"TapeReserve.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exGeneral);
                throw;
            }
        }
        
        /// <summary>
        /// Collects the server objects reachable from here together with their depth. The level is
        /// raised once on entry, so when called with 0 the component is recorded at level 1. With
        /// bOnlyIncludeLoaded true, a component not yet resolved from its coupler is skipped.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                nHierarchyLevel++;
                // Resource children are skipped; the other children are searched at the raised
                // level.
                if (_fieldFeederOffset != null && !_fieldFeederOffset.IsResourceObject)
                {
                    ((InternalIObject)_fieldFeederOffset).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                
                if(!bOnlyIncludeLoaded)
                {
                    if (_fieldComponent == null && _fieldComponentId.IsLoaded)
                    {
                        _fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
                    }
                }
                
                // Only a component that is a server object is recorded. If already present it
                // keeps its first recorded level, but its children are still visited.
                if (_fieldComponent != null && _fieldComponent.IsServerObject)
                {
                    if (!dictServerObjects.ContainsKey(_fieldComponent))
                    {
                        dictServerObjects.Add(_fieldComponent, nHierarchyLevel);
                    }
                    ((InternalIObject)_fieldComponent).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldVerificationAttributes != null && !_fieldVerificationAttributes.IsResourceObject)
                {
                    ((InternalIObject)_fieldVerificationAttributes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldReserveType != null && !_fieldReserveType.IsResourceObject)
                {
                    ((InternalIObject)_fieldReserveType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);	
            }
            catch(Exception exGeneral)
            {
                Logger.DoLog(@"TapeReserve.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exGeneral);
                throw;
            }
        }

        /// <summary>
        /// Adds this object first, then recurses into children that are neither resource nor named
        /// objects. The component reference is never included.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                childObjects.Add(this);
                if (_fieldFeederOffset != null && !_fieldFeederOffset.IsResourceObject && !_fieldFeederOffset.IsNamedObject)
                {
                    ((InternalIObject)_fieldFeederOffset).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldVerificationAttributes != null && !_fieldVerificationAttributes.IsResourceObject && !_fieldVerificationAttributes.IsNamedObject)
                {
                    ((InternalIObject)_fieldVerificationAttributes).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldReserveType != null && !_fieldReserveType.IsResourceObject && !_fieldReserveType.IsNamedObject)
                {
                    ((InternalIObject)_fieldReserveType).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);	
            }
            catch(Exception exGeneral)
            {
                Logger.DoLog(@"TapeReserve.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exGeneral);
                throw;
            }
        }
        
        /// <summary>
        /// Reports whether nOid is this object or anything under it. The component counts only if
        /// it is already resolved, because this method, unlike InternalFindObjectDeep, does not
        /// resolve it from the coupler.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return true;
                }
                if (_fieldFeederOffset != null)
                {
                    if (((InternalIObject)_fieldFeederOffset).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    // Make sure its not the object we have been asked for
                    if (_fieldFeederOffset.OID == nOid)
                    {
                        return true;
                    }
                }
                // Only an already resolved component is checked; an unresolved coupler is not
                // consulted.
                if (_fieldComponent != null)
                {
                    if (((InternalIObject)_fieldComponent).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    // Make sure its not the object we have been asked for
                    if (_fieldComponent.OID == nOid)
                    {
                        return true;
                    }
                }
                if (_fieldVerificationAttributes != null)
                {
                    if (((InternalIObject)_fieldVerificationAttributes).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    // Make sure its not the object we have been asked for
                    if (_fieldVerificationAttributes.OID == nOid)
                    {
                        return true;
                    }
                }
                if (_fieldReserveType != null)
                {
                    if (((InternalIObject)_fieldReserveType).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    // Make sure its not the object we have been asked for
                    if (_fieldReserveType.OID == nOid)
                    {
                        return true;
                    }
                }
                // If no known child matched, the custom hook gives the final answer.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exGeneral)
            {
                Logger.DoLog(@"TapeReserve.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exGeneral);
                throw;
            }
        }

        #endregion
        
   }
}
