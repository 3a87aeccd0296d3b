/*
 * Defines the serializable proxy class, its three child fields and the members that create, load
 * and change it. Public constructors ask the server to create the record, optionally with initial
 * child references, and load the returned contract data. Internal constructors build the proxy
 * from data or from a create notification already received for a parent. LoadData is the single
 * point where contract data becomes proxy state: it fixes the OID, reuses or creates child proxies
 * and registers the object in the session cache. Property setters send a change to the server,
 * record the old child for rollback and re-parent the new one, all inside a transaction scope and
 * the same retry loop the other server calls use.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Net.Sockets;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Configuration.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Collections;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Collections;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Collections;
using ContractData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Messaging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
        /// <summary>
        /// NextManufacturedData Class
        /// </summary>
    [Serializable]
    public sealed partial class NextManufacturedData : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region private fields
        /// <summary>
        /// Child for the first schedule association; null when the server data has none. It is
        /// replaced by LoadData, the property setter, update and create notifications and Undo, and
        /// cleared by a matching delete notification.
        /// </summary>
        private NextManufacturedProductionScheduleData _fieldNextManufacturedProdScheduleData;
        /// <summary>
        /// Second schedule child, the same proxy type as the first, kept apart only by its own
        /// association and property ids.
        /// </summary>
        private NextManufacturedProductionScheduleData _fieldNextManufacturedProdScheduleData2;
        /// <summary>
        /// Job child, handled by the same paths as the two schedule fields.
        /// </summary>
        private NextManufacturedJobData _fieldNextManufacturedJobData;
        #endregion

        #region Constructors/Destructors

        /// <summary>
        /// Creates the record on the server with references to up to three existing children and
        /// loads the result. Only OIDs are copied into the contract objects, so the server receives
        /// references, not the children's data; a null argument leaves that slot empty. The whole
        /// exchange runs in a transaction scope that is committed after the retry loop ends.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NextManufacturedData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NextManufacturedData(NextManufacturedProductionScheduleData objNextManufacturedProdScheduleData,
                                    NextManufacturedProductionScheduleData objNextManufacturedProdScheduleData2,
                                    NextManufacturedJobData objNextManufacturedJobData)
            
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedData(" +
                                 "objNextManufacturedProdScheduleData==null?0:objNextManufacturedProdScheduleData.OID" + 
                                 "," + 
                                 "objNextManufacturedProdScheduleData2==null?0:objNextManufacturedProdScheduleData2.OID" + 
                                 "," + 
                                 "objNextManufacturedJobData==null?0:objNextManufacturedJobData.OID" + 
                                 ")");
            }
            // Commit is reached only when the loop exits without an exception; an exception
            // rethrown from the loop leaves the using block without committing.
            using (ProxyArch.TransactionScope txScope = new ProxyArch.TransactionScope(SessionInstance))
            {
                // The header has no increment; i changes only through the ref argument of the two
                // helper calls below.
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    
                    try
                    {
                       
                        // A dead, non-initializing session gets an alive check instead of a
                        // request, then the attempt restarts.
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                           continue; // try again
                        }
                        // A fresh contract object is built on every attempt, so a retry sends the
                        // same references again.
                        ContractData.NextManufacturedData data = new ContractData.NextManufacturedData();
                        if(objNextManufacturedProdScheduleData != null)
                        {
                            data.NextManufacturedProdScheduleData = new ContractData.NextManufacturedProductionScheduleData
                                                            {
                                                                OID = objNextManufacturedProdScheduleData.OID                                                                                                                                                           };
                        }
                        if(objNextManufacturedProdScheduleData2 != null)
                        {
                            data.NextManufacturedProdScheduleData2 = new ContractData.NextManufacturedProductionScheduleData
                                                            {
                                                                OID = objNextManufacturedProdScheduleData2.OID                                                                                                                                                           };
                        }
                        if(objNextManufacturedJobData != null)
                        {
                            data.NextManufacturedJobData = new ContractData.NextManufacturedJobData
                                                            {
                                                                OID = objNextManufacturedJobData.OID                                                                                                                                                           };
                        }
                           // The server's reply, not the arguments, becomes the proxy state
                           // through LoadData, including the OID it returns.
                           LoadData(GetChannel().CreateWithInitialData(data));
                        SessionInstance.IsServiceAlive = true;
                        break; // done dont try again
                    }
                    catch (CommunicationException comExc)
                    {
                        // Communication and socket failures are retried through the helper; other
                        // exceptions end the constructor.
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref i, comExc, SessionInstance);
                    }
                    catch (SocketException sockExc)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref i, sockExc, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("NextManufacturedData(ProxyBiz.NextManufacturedProductionScheduleData objNextManufacturedProdScheduleData,ProxyBiz.NextManufacturedProductionScheduleData objNextManufacturedProdScheduleData2,ProxyBiz.NextManufacturedJobData objNextManufacturedJobData): Got exception!", 
                                     Logger.LogLevel.Error, 
                                     exc);
                        throw;
                    }
                }
                // Commit happens once, after the loop, not per attempt.
                txScope.Commit();
            }

        }

   


        /// <summary>
        /// Same server create as the obsolete overload, but the session passed in is handed to the
        /// base constructor before any server call is made.
        /// </summary>
        public NextManufacturedData(NextManufacturedProductionScheduleData objNextManufacturedProdScheduleData,
                                    NextManufacturedProductionScheduleData objNextManufacturedProdScheduleData2,
                                    NextManufacturedJobData objNextManufacturedJobData, Session session)
        : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedData(" +
                                 "objNextManufacturedProdScheduleData==null?0:objNextManufacturedProdScheduleData.OID" + 
                                 "," + 
                                 "objNextManufacturedProdScheduleData2==null?0:objNextManufacturedProdScheduleData2.OID" + 
                                 "," + 
                                 "objNextManufacturedJobData==null?0:objNextManufacturedJobData.OID" + 
                                 ")");
            }
            // Same transaction handling as the obsolete overload: commit only when the loop exits
            // normally.
            using (ProxyArch.TransactionScope txScope = new ProxyArch.TransactionScope(SessionInstance))
            {
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    
                    try
                    {
                       
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                           continue; // try again
                        }
                        // Only OIDs of the given children are placed in the contract data.
                        ContractData.NextManufacturedData data = new ContractData.NextManufacturedData();
                        if(objNextManufacturedProdScheduleData != null)
                        {
                            data.NextManufacturedProdScheduleData = new ContractData.NextManufacturedProductionScheduleData
                                                            {
                                                                OID = objNextManufacturedProdScheduleData.OID                                                                                                                                                           };
                        }
                        if(objNextManufacturedProdScheduleData2 != null)
                        {
                            data.NextManufacturedProdScheduleData2 = new ContractData.NextManufacturedProductionScheduleData
                                                            {
                                                                OID = objNextManufacturedProdScheduleData2.OID                                                                                                                                                           };
                        }
                        if(objNextManufacturedJobData != null)
                        {
                            data.NextManufacturedJobData = new ContractData.NextManufacturedJobData
                                                            {
                                                                OID = objNextManufacturedJobData.OID                                                                                                                                                           };
                        }
                           // LoadData fills the OID and children from the server reply.
                           LoadData(GetChannel().CreateWithInitialData(data));
                        SessionInstance.IsServiceAlive = true;
                        break; // done dont try again
                    }
                    catch (CommunicationException comExc)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref i, comExc, SessionInstance);
                    }
                    catch (SocketException sockExc)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref i, sockExc, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("NextManufacturedData(ProxyBiz.NextManufacturedProductionScheduleData objNextManufacturedProdScheduleData,ProxyBiz.NextManufacturedProductionScheduleData objNextManufacturedProdScheduleData2,ProxyBiz.NextManufacturedJobData objNextManufacturedJobData, ProxyArch.Session session): Got exception!", 
                                     Logger.LogLevel.Error, 
                                     exc);
                        throw;
                    }
                }
                // Reached once the loop exits without an exception.
                txScope.Commit();
            }

        }




        /// <summary>
        /// Rebinds the object after deserialization. It first sets the session to
        /// Session.InitializingSessionForDeserialization and puts resource objects back into that
        /// session's static non-server cache by OID. It then restores parent links. The cache step
        /// is skipped when _session is still null after the first step.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // The session must be set first, because the cache step below reads _session.
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            
            // Add any static non server object back to the cache
            if (_session != null && IsResourceObject)
            {
               _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            // Parent links are restored last, after the session is in place.
            SetParentsAfterDeserialization();
        }


        /// <summary>
        /// Asks the server for a new empty record and loads it. Unlike the constructors with
        /// initial children, this one runs without a transaction scope.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NextManufacturedData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NextManufacturedData()


        { 
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedData()");
            }
            
            // Same retry pattern: i advances only through the ref helpers.
            for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    
                    if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                       ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                       continue; // try again
                    }
                    // Create takes no arguments; the OID and any children come back in the
                    // returned data.
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    break; // done dont try again
                }
                catch (CommunicationException comExc)
                {
                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref i, comExc, SessionInstance);
                }
                catch (SocketException sockExc)
                {
                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref i, sockExc, SessionInstance);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("NextManufacturedData(): Got exception!", 
                                 Logger.LogLevel.Error, 
                                 exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// Same empty create as the obsolete overload, run against the session given to the base
        /// constructor.
        /// </summary>
        public NextManufacturedData(Session session)
        : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedData()");
            }
            
            for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    
                    if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                       ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                       continue; // try again
                    }
                    // The reply is loaded before the service is marked alive, so a load failure
                    // skips that step.
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    break; // done dont try again
                }
                catch (CommunicationException comExc)
                {
                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref i, comExc, SessionInstance);
                }
                catch (SocketException sockExc)
                {
                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref i, sockExc, SessionInstance);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("NextManufacturedData(ProxyArch.Session session): Got exception!", 
                                 Logger.LogLevel.Error, 
                                 exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// Builds a proxy from contract data that already exists for a parent, without calling the
        /// server. The parent is set before LoadData, and the object joins the parent's sub-object
        /// cache only after loading, once SetOid has given it its OID. SetParent gets true as its
        /// second argument here, unlike the other internal constructors.
        /// </summary>
        internal NextManufacturedData(ContractData.NextManufacturedData data, IObject parent, Session session) :
            base(session)
        {
            // As if processing notification
            SetParent(parent, true, true);
            // Load object Data into AML object          
            LoadData(data);
            
            // Add to object's child automation server objects cache
            AddToServerObjectSubObjectCache(parent);
            
        }

        
        /// <summary>
        /// Same as the previous overload but also stores the association id in _aid, which
        /// OnUpdatedAssociation later sends to the server; SetParent gets false as its second
        /// argument.
        /// </summary>
        internal NextManufacturedData(ContractData.NextManufacturedData data, IObject parent, AssociationId aid, Session session):
            base(session)
        {
            // As if processing notification
            SetParent(parent, false, true);
            // Load object Data into AML object          
            LoadData(data);
            _aid = aid;
            // Add to object's child automation server objects cache
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Builds a proxy from a create notification. The base class receives the notification, the
        /// object type is fixed, and any update bundled with it is applied through
        /// ProcessUpdateNotification before the object is marked loaded. LoadData is not called, so
        /// child fields come only from those update packets.
        /// </summary>
        internal NextManufacturedData(IObject parent, NotificationCreateSubObject notificationCreate, Session session):
            base(session, notificationCreate)
        {
            // As if processing notification
            SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.NextManufacturedData);
            
            // A create notification may arrive without an update; then all three child fields stay
            // null.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Marked loaded before joining the parent's cache, so the object is complete when it
            // becomes reachable there.
            IsLoaded = true;
            
            // Add to object's child automation server objects cache
            AddToServerObjectSubObjectCache(parent);
            
        }
        /// <summary>
        /// Creates an empty proxy under a parent for the given association, with no data and no
        /// server call. It is marked loaded at once, so all three children start null.
        /// </summary>
        internal NextManufacturedData(IObject parent, AssociationId aid, Session session):
            base(session)
        {
            // As if processing notification
            SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.NextManufacturedData);
            _aid = aid;
            IsLoaded = true;
            
            // Add to object's child automation server objects cache
            AddToServerObjectSubObjectCache(parent);
            
        }
        /// <summary>
        /// Entry from base-class code holding a general ObjectBase. Data of any other contract type
        /// fails the as-cast and is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            ContractData.NextManufacturedData objdata = data as ContractData.NextManufacturedData;
            if (objdata != null)
            {
                LoadData(objdata);
            }
        }

        /// <summary>
        /// Copies server contract data into this proxy. Each child is reloaded in place when the
        /// current proxy has the same OID and object type as the incoming data; otherwise a proxy
        /// is fetched or created for that association. A null child in the data clears the field.
        /// IsLoaded is false while loading and set true only at the end, so an exception part way
        /// leaves it false.
        /// </summary>
        internal void LoadData(ContractData.NextManufacturedData data) 
        {

            // The lock covers the whole load, including child loads, so concurrent loads of the
            // same proxy run one after another. A proxy that is already loaded and is a resource
            // object returns at once without taking any data.
            lock(LockObject)
            {
            // Quick check to see if we're already loaded
            if (IsLoaded && IsResourceObject) return;
            
            
            Logger.DoLog("Loading NextManufacturedData with OID: {0}", data.OID);
            
            // Cleared before any state changes, so readers can tell a load is in progress or did
            // not finish.
            IsLoaded = false;

            // Update the OID
            // double check the OID...if the object is a New client side object and has 
            // not been sent to the server yet, then override the data OID with the correct
            // client side OID
            
            if (data.OID < 0)
            {
                // Example: incoming OID -3 that MapOids maps to 57 is stored as 57, and the data
                // object itself is changed; a negative OID with no entry stays -3.
                if (SessionInstance.MapOids.ContainsKey(data.OID))
                {
                    data.OID = SessionInstance.MapOids[data.OID];
                }
            }
            // The OID is set before base.LoadData and before the cache registration below, which
            // is keyed by it.
            SetOid(data.OID);

            
            // Load the base class
            base.LoadData(data);
            
            
            // Registered as newly created on every load that gets past the early return, before
            // the children are processed.
            SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
            
            // Process object Aggregates

            // Process NextManufacturedProdScheduleData
            if (data.NextManufacturedProdScheduleData != null)
            {
                // Create reference
                if (_fieldNextManufacturedProdScheduleData != null && 
                    _fieldNextManufacturedProdScheduleData.OID == data.NextManufacturedProdScheduleData.OID && 
                    (int) _fieldNextManufacturedProdScheduleData.ObjectType == 
                        data.NextManufacturedProdScheduleData.ObjectType_Int)
                {
                    // Same OID and object type: the existing child proxy is refreshed in place, so
                    // references to it held elsewhere stay current.
                    _fieldNextManufacturedProdScheduleData.LoadData(data.NextManufacturedProdScheduleData);
                }
                else
                {
                    // Otherwise the helper returns an existing or new proxy for this association,
                    // with this object as parent; the last argument is false at every call here.
                    _fieldNextManufacturedProdScheduleData = 
                    ObjectInstanceHelper.GetOrCreateNonserver<ContractData.NextManufacturedProductionScheduleData, ProxyBiz.NextManufacturedProductionScheduleData>(
                        SessionInstance, 
                        data.NextManufacturedProdScheduleData, 
                        this, 
                        AssociationId.NextManufacturedData_m_spNextManufacturedProdScheduleData, 
                        false);
                }
            }
            else
            {
                // No child in the incoming data clears the field.
                _fieldNextManufacturedProdScheduleData = null;
            }
            // Process NextManufacturedProdScheduleData2
            if (data.NextManufacturedProdScheduleData2 != null)
            {
                // Create reference
                if (_fieldNextManufacturedProdScheduleData2 != null && 
                    _fieldNextManufacturedProdScheduleData2.OID == data.NextManufacturedProdScheduleData2.OID && 
                    (int) _fieldNextManufacturedProdScheduleData2.ObjectType == 
                        data.NextManufacturedProdScheduleData2.ObjectType_Int)
                {
                    // Second schedule child, refreshed in place under the same OID and type test.
                    _fieldNextManufacturedProdScheduleData2.LoadData(data.NextManufacturedProdScheduleData2);
                }
                else
                {
                    // A new or cached proxy is obtained under the second schedule association id.
                    _fieldNextManufacturedProdScheduleData2 = 
                    ObjectInstanceHelper.GetOrCreateNonserver<ContractData.NextManufacturedProductionScheduleData, ProxyBiz.NextManufacturedProductionScheduleData>(
                        SessionInstance, 
                        data.NextManufacturedProdScheduleData2, 
                        this, 
                        AssociationId.NextManufacturedData_m_spNextManufacturedProdScheduleData2, 
                        false);
                }
            }
            else
            {
                // Cleared when the data has no second schedule child.
                _fieldNextManufacturedProdScheduleData2 = null;
            }
            // Process NextManufacturedJobData
            if (data.NextManufacturedJobData != null)
            {
                // Create reference
                if (_fieldNextManufacturedJobData != null && 
                    _fieldNextManufacturedJobData.OID == data.NextManufacturedJobData.OID && 
                    (int) _fieldNextManufacturedJobData.ObjectType == 
                        data.NextManufacturedJobData.ObjectType_Int)
                {
                    // Job child, refreshed in place under the same OID and type test.
                    _fieldNextManufacturedJobData.LoadData(data.NextManufacturedJobData);
                }
                else
                {
                    // A new or cached job proxy is obtained under the job association id.
                    _fieldNextManufacturedJobData = 
                    ObjectInstanceHelper.GetOrCreateNonserver<ContractData.NextManufacturedJobData, ProxyBiz.NextManufacturedJobData>(
                        SessionInstance, 
                        data.NextManufacturedJobData, 
                        this, 
                        AssociationId.NextManufacturedData_m_spNextManufacturedJobData, 
                        false);
                }
            }
            else
            {
                // Cleared when the data has no job child.
                _fieldNextManufacturedJobData = null;
            }
            if (IsResourceObject)
            {           
                // Resource objects also go into the static non-server cache, the same step
                // OnDeserialization repeats after deserialization.
                SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
            }
          
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.NextManufacturedData);
            // The type is fixed and the completion hook runs while IsLoaded is still false.
            OnLoadDataComplete(data);
                   
            // Set only after every child and the hook succeeded.
            IsLoaded = true;
            }

        }

   
        /// <summary>
        /// Reloads the NextManufacturedData Object
        /// </summary>
        public override void Reload()
        {
            // Fetches the current record by OID, ParentId and ServerObjectId and passes it to
            // LoadData in the usual retry loop. A loaded resource object keeps its state, because
            // LoadData returns early for it.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NextManufacturedData.Reload()");
            }
            
            for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                       ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                       continue; // try again
                    }
                    
                    ContractData.NextManufacturedData data = 
                        GetChannel().Reload(OID, 
                                            ParentId, 
                                            ServerObjectId);
                    // Loading runs before the service is marked alive; an exception from LoadData
                    // that is not a communication or socket error ends the reload.
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                    break; // done dont try again
                }
                catch (CommunicationException comExc)
                {
                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref i, comExc, SessionInstance);
                }
                catch (SocketException sockExc)
                {
                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref i, sockExc, SessionInstance);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("NextManufacturedData.Reload(): Got exception!",
                                 Logger.LogLevel.Error, 
                                 exc);
                    throw;
                }
            }
            
        }
    
        #endregion

        #region public properties
        // Aggregate
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Aggregate)]

        [Documentation("Holds Production Schedule related data for the first conveyor lane.")]


        public NextManufacturedProductionScheduleData NextManufacturedProdScheduleData
        {
            get
            {
                return _fieldNextManufacturedProdScheduleData;
            }
            // Sends a new first schedule child to the server, then updates the local field. The
            // early return fires only when the current child is non-null and Equals the value, so
            // with a null field, assigning null still calls the server. The change runs in a
            // transaction scope that commits after the loop.
            set
            {
                if (_fieldNextManufacturedProdScheduleData != null && 
                    _fieldNextManufacturedProdScheduleData.Equals(value))
                {
                    return;
                }
                
                // Called before the transaction opens and before any server request.
                ValidateObjectSessionInstances(value);
                using (ProxyArch.TransactionScope txScope = new ProxyArch.TransactionScope(SessionInstance))
                {

                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        
                        try
                        {
                           
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue; // try again
                            }
                            // Update old AML object's server side parent named to null
                            // Remove from object's ServerObjectSubObjectCache - if exists
                            if (_fieldNextManufacturedProdScheduleData != null && 
                                !ReferenceEquals(_fieldNextManufacturedProdScheduleData, value))
                            {
                                // The old child is detached only when a different instance is
                                // coming in, and this happens before the server request.
                                _fieldNextManufacturedProdScheduleData.RemoveFromSubObjectCacheAndSetParentNull();
                            }
                            if (value != null)
                            {
                                // Only value.OID is sent; the server links the existing object by
                                // its id.
                                GetChannel().set_NextManufacturedProdScheduleData(OID, 
                                                                  ParentId,
                                                                  ServerObjectId,                                                                  value.OID);
                            
                                // Receives the old child, before the field changes, under the
                                // PropertyId that IUndo.Undo switches on.
                                RollbackManager.Set(_fieldNextManufacturedProdScheduleData, 
                                                    PropertyId.NextManufacturedData_NextManufacturedProdScheduleData, 
                                                    this);
                            
    
                                _fieldNextManufacturedProdScheduleData = value;
                                // The new child gets this object as parent and joins its
                                // sub-object cache, the same steps Undo uses when restoring.
                                _fieldNextManufacturedProdScheduleData.SetParent(this, false, true);
                                
                                // Add to the object's server object sub object cache
                                _fieldNextManufacturedProdScheduleData.AddToServerObjectSubObjectCache(this);
                            
                                
                            }
                            else
                            {
                                // A null reference clears the association on the server.
                                GetChannel().set_NextManufacturedProdScheduleData(OID, 
                                                                  ParentId,
                                                                  ServerObjectId,
                                                                  null);
                            

                                // The old child is still recorded for rollback when clearing, so
                                // Undo can put it back.
                                RollbackManager.Set(_fieldNextManufacturedProdScheduleData, 
                                                    PropertyId.NextManufacturedData_NextManufacturedProdScheduleData, 
                                                    this);
                                    
                                _fieldNextManufacturedProdScheduleData = null;
                                
                            }
                            
                            SessionInstance.IsServiceAlive = true;
                            break; // done dont try again
                        }
                        catch (CommunicationException comExc)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref i, comExc, SessionInstance);
                        }
                        catch (SocketException sockExc)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref i, sockExc, SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Logger.DoLog("NextManufacturedData:ProxyBiz.NextManufacturedProductionScheduleData NextManufacturedProdScheduleData: Got exception!", 
                                         Logger.LogLevel.Error, 
                                         exc);
                            throw;
                        }
                    }
                    // Reached once the loop exits without an exception.
                    txScope.Commit();
                }
            }
        }
        // Aggregate
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Aggregate)]

        [Documentation("Holds Production Schedule related data for the second conveyor lane.")]


        public NextManufacturedProductionScheduleData NextManufacturedProdScheduleData2
        {
            get
            {
                return _fieldNextManufacturedProdScheduleData2;
            }
            // Same sequence as the first schedule setter, applied to the second schedule child and
            // its own channel method and PropertyId.
            set
            {
                if (_fieldNextManufacturedProdScheduleData2 != null && 
                    _fieldNextManufacturedProdScheduleData2.Equals(value))
                {
                    return;
                }
                
                ValidateObjectSessionInstances(value);
                using (ProxyArch.TransactionScope txScope = new ProxyArch.TransactionScope(SessionInstance))
                {

                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        
                        try
                        {
                           
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue; // try again
                            }
                            // Update old AML object's server side parent named to null
                            // Remove from object's ServerObjectSubObjectCache - if exists
                            if (_fieldNextManufacturedProdScheduleData2 != null && 
                                !ReferenceEquals(_fieldNextManufacturedProdScheduleData2, value))
                            {
                                // Detached only when a different instance replaces it.
                                _fieldNextManufacturedProdScheduleData2.RemoveFromSubObjectCacheAndSetParentNull();
                            }
                            if (value != null)
                            {
                                // Sends only the OID of the new second schedule child.
                                GetChannel().set_NextManufacturedProdScheduleData2(OID, 
                                                                  ParentId,
                                                                  ServerObjectId,                                                                  value.OID);
                            
                                // Old value recorded under the second schedule PropertyId for
                                // Undo.
                                RollbackManager.Set(_fieldNextManufacturedProdScheduleData2, 
                                                    PropertyId.NextManufacturedData_NextManufacturedProdScheduleData2, 
                                                    this);
                            
    
                                _fieldNextManufacturedProdScheduleData2 = value;
                                _fieldNextManufacturedProdScheduleData2.SetParent(this, false, true);
                                
                                // Add to the object's server object sub object cache
                                _fieldNextManufacturedProdScheduleData2.AddToServerObjectSubObjectCache(this);
                            
                                
                            }
                            else
                            {
                                // Null clears the second schedule association on the server.
                                GetChannel().set_NextManufacturedProdScheduleData2(OID, 
                                                                  ParentId,
                                                                  ServerObjectId,
                                                                  null);
                            

                                RollbackManager.Set(_fieldNextManufacturedProdScheduleData2, 
                                                    PropertyId.NextManufacturedData_NextManufacturedProdScheduleData2, 
                                                    this);
                                    
                                _fieldNextManufacturedProdScheduleData2 = null;
                                
                            }
                            
                            SessionInstance.IsServiceAlive = true;
                            break; // done dont try again
                        }
                        catch (CommunicationException comExc)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref i, comExc, SessionInstance);
                        }
                        catch (SocketException sockExc)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref i, sockExc, SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Logger.DoLog("NextManufacturedData:ProxyBiz.NextManufacturedProductionScheduleData NextManufacturedProdScheduleData2: Got exception!", 
                                         Logger.LogLevel.Error, 
                                         exc);
                            throw;
                        }
                    }
                    // Committed after the loop exits normally.
                    txScope.Commit();
                }
            }
        }
        // Aggregate
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Aggregate)]

        [Documentation("Holds Job related data")]


        public NextManufacturedJobData NextManufacturedJobData
        {
            get
            {
                return _fieldNextManufacturedJobData;
            }
            // Same sequence for the job child, using set_NextManufacturedJobData and the job
            // PropertyId.
            set
            {
                if (_fieldNextManufacturedJobData != null && 
                    _fieldNextManufacturedJobData.Equals(value))
                {
                    return;
                }
                
                ValidateObjectSessionInstances(value);
                using (ProxyArch.TransactionScope txScope = new ProxyArch.TransactionScope(SessionInstance))
                {

                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        
                        try
                        {
                           
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue; // try again
                            }
                            // Update old AML object's server side parent named to null
                            // Remove from object's ServerObjectSubObjectCache - if exists
                            if (_fieldNextManufacturedJobData != null && 
                                !ReferenceEquals(_fieldNextManufacturedJobData, value))
                            {
                                // Old job child is detached only when a different instance comes
                                // in.
                                _fieldNextManufacturedJobData.RemoveFromSubObjectCacheAndSetParentNull();
                            }
                            if (value != null)
                            {
                                // Sends only the OID of the new job child.
                                GetChannel().set_NextManufacturedJobData(OID, 
                                                                  ParentId,
                                                                  ServerObjectId,                                                                  value.OID);
                            
                                // Old job child recorded for Undo before the field changes.
                                RollbackManager.Set(_fieldNextManufacturedJobData, 
                                                    PropertyId.NextManufacturedData_NextManufacturedJobData, 
                                                    this);
                            
    
                                _fieldNextManufacturedJobData = value;
                                _fieldNextManufacturedJobData.SetParent(this, false, true);
                                
                                // Add to the object's server object sub object cache
                                _fieldNextManufacturedJobData.AddToServerObjectSubObjectCache(this);
                            
                                
                            }
                            else
                            {
                                // Null clears the job association on the server.
                                GetChannel().set_NextManufacturedJobData(OID, 
                                                                  ParentId,
                                                                  ServerObjectId,
                                                                  null);
                            

                                RollbackManager.Set(_fieldNextManufacturedJobData, 
                                                    PropertyId.NextManufacturedData_NextManufacturedJobData, 
                                                    this);
                                    
                                _fieldNextManufacturedJobData = null;
                                
                            }
                            
                            SessionInstance.IsServiceAlive = true;
                            break; // done dont try again
                        }
                        catch (CommunicationException comExc)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref i, comExc, SessionInstance);
                        }
                        catch (SocketException sockExc)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref i, sockExc, SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Logger.DoLog("NextManufacturedData:ProxyBiz.NextManufacturedJobData NextManufacturedJobData: Got exception!", 
                                         Logger.LogLevel.Error, 
                                         exc);
                            throw;
                        }
                    }
                    // Committed after the loop exits normally.
                    txScope.Commit();
                }
            }
        }
    
        #endregion
}
}
