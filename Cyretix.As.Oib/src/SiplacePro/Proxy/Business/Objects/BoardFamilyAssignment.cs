/*
 * Mirrors one server-side record whose only own property is the Boolean Master, and keeps that
 * local copy in step with the remote service. A public constructor asks the service to create a
 * record and loads the returned data. The internal constructors wrap data or notifications that
 * arrive under a parent object. Creation, Reload, setting Master and association changes all use
 * the same retry loop under LockObject: while the shared counter is below the session's maximum,
 * either force a liveness check or make the call, mark the service alive and leave the loop. The
 * Master setter records the old value with RollbackManager so that IUndo.Undo can swap it back,
 * and the Find and GetChild methods test this object's own OID before passing to the On... hooks.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Collections.Generic;
using System.Net.Sockets;
using T = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Ci = System.Diagnostics.CodeAnalysis.SuppressMessageAttribute;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    [Serializable]
    public sealed partial class BoardFamilyAssignment
    {
        /// <summary>
        /// Runs once the serialized graph is rebuilt. The session is set first because the cache
        /// registration below reads _session. Resource objects are put back into the session's
        /// static non-server cache under their long OID, and parent links are restored last.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);
            // Without an initializing session, cache registration is skipped but parent links are
            // still restored.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }
    }
}
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class BoardFamilyAssignment:Architecture.BaseClasses.NonServerObjectBase,IDeserializationCallback,Architecture.Interfaces.IProxy,Architecture.Interfaces.IUndo
    {
        /// <summary>
        /// Local copy of Master that the getter returns. LoadData, a successful set, Master update
        /// notifications and Undo write it.
        /// </summary>
        private bool _fieldMaster;
        /// <summary>
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use BoardFamilyAssignment(ProxyArch.Session session) if
        /// you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BoardFamilyAssignment(ProxyArch.Session session) "+
 "if you are connecting to more than one adapter.",false)]
        public BoardFamilyAssignment()
        {
            // Uses the same retry loop as the session constructor; only the session the base class
            // supplies and the log texts differ.
            using(new Common.Utilities.Log4NetRuntimeContextScope("BoardFamilyAssignment()"))
            {
                if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    Common.Proxy.Logging.Logger.DoLog("Starting BoardFamilyAssignment()");
                }
                // The counter is passed by reference to ForceCheckAlive and
                // HandleCommunicationError, so those helpers decide how fast it climbs toward
                // MaxNumberOfRetryAttempts. The loop repeats until the create succeeds or that
                // limit is reached.
                Int32 nRetries = 0;
                // Holding LockObject serializes the remote create with other calls on this object.
                // LoadData takes the same lock again, which works because C# monitor locks are
                // reentrant for the owning thread.
                lock (LockObject)
                {
                    while(nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // The call is made while the service is marked alive, or while the
                            // session is still initializing even if not yet marked alive.
                            // Otherwise a liveness probe runs and the loop goes around again.
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetries);
                            }
                            else
                            {
                                // The channel's Create returns the data of the new record, and
                                // LoadData copies its OID and Master into this object and
                                // registers it in the session cache.
                                LoadData(GetChannel().Create());
                                // The service is marked alive only after a successful call, and
                                // the break is the only normal way out before the retry limit.
                                SessionInstance.IsServiceAlive=true;
                                break;
                            }
                        }
                        catch(CommunicationException ce)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetries,ce,SessionInstance);
                        }
                        catch(SocketException se)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetries,se,SessionInstance);
                        }
                        catch(Exception e)
                        {
                            Common.Proxy.Logging.Logger.DoLog("BoardFamilyAssignment():"+" Got exception!",Common.Proxy.Logging.Logger.LogLevel.Error,e);
                            throw;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// This is the main constructor and should be used instead of the default constructor.
        /// It used Session.CreateProxy()  to create a new instance.
        /// </summary>
        public BoardFamilyAssignment(ProxyArch.Session session):base(session)
        {
            // The base class is given this session, so SessionInstance, the retry limit and
            // GetChannel all refer to it; the retry loop is otherwise the same as in the
            // parameterless constructor.
            using(new Common.Utilities.Log4NetRuntimeContextScope("BoardFamilyAssignment(ProxyArch.Session session)"))
            {
                if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    Common.Proxy.Logging.Logger.DoLog("Starting BoardFamilyAssignment()");
                }
                Int32 nRetries = 0;
                lock (LockObject)
                {
                    while(nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Skips the remote call when the session reports the service down and
                            // is not initializing; ForceCheckAlive then probes and advances the
                            // shared counter by reference.
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetries);
                            }
                            else
                            {
                                // Creates the record remotely and loads it in one step, so the
                                // object has its OID and Master as soon as construction returns.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive=true;
                                break;
                            }
                        }
                        catch(CommunicationException ce)
                        {
                            // A failed attempt does not throw here; the helper advances the
                            // counter and the while condition decides whether another attempt is
                            // made.
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetries,ce,SessionInstance);
                        }
                        catch(SocketException se)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetries,se,SessionInstance);
                        }
                        catch(Exception e)
                        {
                            Common.Proxy.Logging.Logger.DoLog("BoardFamilyAssignment(ProxyArch.Session session):"+" Got exception!",Common.Proxy.Logging.Logger.LogLevel.Error,e);
                            throw;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Wraps data already received from the server. The parent is set before LoadData and the
        /// object is added to the parent's sub-object cache last, once its OID is known.
        /// </summary>
        internal BoardFamilyAssignment(SiplacePro.Contracts.Data.Business.Objects.BoardFamilyAssignment data,Architecture.Interfaces.IObject parent,ProxyArch.Session session):base(session)
        {
            SetParent(parent,true,true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Same as the previous constructor except for the second SetParent flag and the
        /// association id stored after loading, which OnUpdatedAssociation later sends to the
        /// server as an Int32.
        /// </summary>
        internal BoardFamilyAssignment(SiplacePro.Contracts.Data.Business.Objects.BoardFamilyAssignment data,Architecture.Interfaces.IObject parent,Proxy.Types.AssociationId aid,ProxyArch.Session session):base(session)
        {
            SetParent(parent,false,true);
            LoadData(data);
            _aid=aid;
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Built from a create notification rather than a data contract, so the object type is set
        /// explicitly. Any update carried with the notification is applied through
        /// ProcessUpdateNotification, which sets Master with its version, before the object is
        /// marked loaded. No remote call is made.
        /// </summary>
        internal BoardFamilyAssignment(Architecture.Interfaces.IObject parent,SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate,ProxyArch.Session session):base(session,notificationCreate)
        {
            SetParent(parent,false,true);
            UpdateObjectType(T.ObjectType.BoardFamilyAssignment);
            if(notificationCreate.NotificationUpdate!=null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            IsLoaded=true;
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Creates an empty loaded object with only an association id. Master keeps its default
        /// false until a notification, LoadData or the setter changes it.
        /// </summary>
        internal BoardFamilyAssignment(Architecture.Interfaces.IObject parent,Proxy.Types.AssociationId aid,ProxyArch.Session session):base(session)
        {
            SetParent(parent,false,true);
            UpdateObjectType(T.ObjectType.BoardFamilyAssignment);
            _aid=aid;
            IsLoaded=true;
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// The as cast yields null for data of another type and for null input, so both are ignored
        /// without error.
        /// </summary>
        internal override void LoadDataFromBase(SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            SiplacePro.Contracts.Data.Business.Objects.BoardFamilyAssignment foundObject=data as SiplacePro.Contracts.Data.Business.Objects.BoardFamilyAssignment;
            if(foundObject!=null)
            {
                LoadData(foundObject);
            }
        }
        internal void LoadData(SiplacePro.Contracts.Data.Business.Objects.BoardFamilyAssignment data)
        {
            // Same lock as the remote calls, so a load never interleaves with a create, reload or
            // set on this object.
            lock (LockObject)
            {
                // A resource object that is already loaded keeps its current state; this also
                // skips the logging, OID handling and cache registration below.
                if(IsLoaded&&IsResourceObject)
                {
                    return;
                }
                Common.Proxy.Logging.Logger.DoLog("Loading BoardFamilyAssignment with OID: {0}",data.OID_Long);
                // IsLoaded stays false while fields are replaced and is set back to true only
                // after OnLoadDataComplete returns.
                IsLoaded=false;
                // A negative OID that the session's MapOids holds is replaced by its mapped value,
                // in the data as well as here. For example, if MapOids maps -5 to 1200, data
                // arriving with -5 is loaded and cached as 1200. Negative OIDs without a mapping
                // and all non-negative OIDs are used as received.
                if(data.OID_Long<0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long=SessionInstance.MapOids[data.OID_Long];
                }
                // The OID must be set before the cache calls, because both are keyed by OID_Long.
                SetOid(data.OID_Long);
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long,this);
                _fieldMaster=data.Master;
                // Resource objects go into the static cache in addition to the newly created cache
                // above.
                if(IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long,this);
                }
                UpdateObjectType(T.ObjectType.BoardFamilyAssignment);
                // The completion hook runs while IsLoaded is still false and after Master and the
                // object type are set.
                OnLoadDataComplete(data);
                IsLoaded=true;
            }
        }
        /// <summary>
        /// Reload this object.
        /// </summary>
        [Ci("Microsoft.Naming","CA1716:IdentifiersShouldNotMatchKeywords",MessageId="Reload",
 Justification="Name of method is a requirement.")]
        public override void Reload()
        {
            // Fetches the current server state by OID, parent id and server object id and loads it
            // with the same retry loop. Because LoadData returns early for a loaded resource
            // object, Reload leaves such an object unchanged.
            using(new Common.Utilities.Log4NetRuntimeContextScope("Reload"))
            {
                if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    Common.Proxy.Logging.Logger.DoLog("Starting BoardFamilyAssignment.Reload()");
                }
                Int32 nRetries = 0;
                lock (LockObject)
                {
                    while(nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetries);
                            }
                            else
                            {
                                // The result goes straight into LoadData, which may rewrite a
                                // negative OID through MapOids before it is used.
                                SiplacePro.Contracts.Data.Business.Objects.BoardFamilyAssignment result=GetChannel().Reload_Long(OID_Long,ParentId_Long,ServerObjectId);
                                LoadData(result);
                                SessionInstance.IsServiceAlive=true;
                                break;
                            }
                        }
                        catch(CommunicationException ce)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetries,ce,SessionInstance);
                        }
                        catch(SocketException se)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetries,se,SessionInstance);
                        }
                        catch(Exception e)
                        {
                            Common.Proxy.Logging.Logger.DoLog("BoardFamilyAssignment.Reload():"+" Got exception!",Common.Proxy.Logging.Logger.LogLevel.Error,e);
                            throw;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Determines if the member of the board family is the master board
        /// </summary>
        [Architecture.Attributes.Documentation("Determines if the member of the board family is the master board")]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [DefaultValue(false)]
        public Boolean Master
        {
            get
            {
                return _fieldMaster;
            }
            set
            {
                // An equal value returns at once, so no remote call, rollback entry or transaction
                // is created.
                using(new Common.Utilities.Log4NetRuntimeContextScope("set_bool Master"))
                {
                    // Don't send property set if no change.
                    if(_fieldMaster.Equals(value))
                    {
                        return;
                    }
                    // The transaction scope wraps the retried remote set and is committed after
                    // the loop exits.
                    using(ProxyArch.TransactionScope transactionScope=new ProxyArch.TransactionScope(SessionInstance))
                    {
                        Int32 nRetries = 0;
                        lock (LockObject)
                        {
                            while(nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetries);
                                    }
                                    else
                                    {
                                        // Order matters: the server is updated first, then
                                        // RollbackManager records the old value still held in
                                        // _fieldMaster, and only then is the field changed. If the
                                        // remote call throws, neither the rollback entry nor the
                                        // local change happens. Example: Master is false and is
                                        // set to true; the server receives true, false is recorded
                                        // for rollback and the field becomes true.
                                        GetChannel().set_Master_Long(OID_Long,ParentId_Long,ServerObjectId,value);
                                        RollbackManager.Set(_fieldMaster,Proxy.Types.PropertyId.BoardFamilyAssignment_Master,this);
                                        // Assign value to local variable.
                                        _fieldMaster=value;
                                        SessionInstance.IsServiceAlive=true;
                                        break;
                                    }
                                }
                                catch(CommunicationException ce)
                                {
                                    // A failed remote set leaves _fieldMaster unchanged; the
                                    // helper updates the counter and the loop retries.
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetries,ce,SessionInstance);
                                }
                                catch(SocketException se)
                                {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetries,se,SessionInstance);
                                }
                                catch(Exception e)
                                {
                                    Common.Proxy.Logging.Logger.DoLog("BoardFamilyAssignment:bool Master:"+" Got exception!",Common.Proxy.Logging.Logger.LogLevel.Error,e);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Called when the association has been changed.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Tells the server that the association changed and sends the stored association id
            // cast to Int32, using the same retry loop as the other remote calls.
            using(new Common.Utilities.Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    Common.Proxy.Logging.Logger.DoLog("Starting BoardFamilyAssignment.OnUpdatedAssociation()");
                }
                Int32 nRetries = 0;
                lock (LockObject)
                {
                    while(nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetries);
                            }
                            else
                            {
                                // ServerObjectId is passed as both the first and third argument,
                                // with the parent id between them.
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId,ParentId_Long,ServerObjectId,(Int32)_aid);
                                SessionInstance.IsServiceAlive=true;
                                break;
                            }
                        }
                        catch(CommunicationException ce)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetries,ce,SessionInstance);
                        }
                        catch(SocketException se)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref nRetries,se,SessionInstance);
                        }
                        catch(Exception e)
                        {
                            Common.Proxy.Logging.Logger.DoLog("BoardFamilyAssignment.OnUpdatedAssociation():"+" Got exception!",Common.Proxy.Logging.Logger.LogLevel.Error,e);
                            throw;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Each call asks SessionManager for a channel typed to the assignment service contract by
        /// its contract name and the current session.
        /// </summary>
        private SiplacePro.Contracts.Service.Business.Objects.IBoardFamilyAssignment
 GetChannel()
        {
            return ProxyArch.SessionManager.GetChannel<SiplacePro.Contracts.Service.Business.Objects.IBoardFamilyAssignment>
 ("IBoardFamilyAssignment",SessionInstance);
        }
        /// <summary>
        /// Exposes the same channel to callers that see only the IProxy interface.
        /// </summary>
        Object Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }
        /// <summary>
        /// All handling of a create notification is passed to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            Int32 aid=notificationCreate.AID_Int;
            // OnCustomProcessCreateNotification() is supposed to do the processing
            // in a custom object and also call the Custom methods.
            OnCustomProcessCreateNotification(notificationCreate);
        }
        /// <summary>
        /// The custom hook decides whether the deleted OID belonged to this object, and its result
        /// is returned unchanged.
        /// </summary>
        internal override Boolean ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        /// <summary>
        /// Packets are handled in order. A Master packet goes through SetVersionAndUpdate with the
        /// packet's version, and its NewValue must hold a boxed Boolean for the cast to succeed.
        /// Packets for any other property id go to the custom hook.
        /// </summary>
        internal override void ProcessUpdateNotification(SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach(SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket nup in notificationUpdate.Packets)
            {
                Int32 newVersion=nup.Version;
                if(nup.PropertyId_Int == (Int32)Proxy.Types.PropertyId.BoardFamilyAssignment_Master)
                {
                    SetVersionAndUpdate(T.PropertyId.BoardFamilyAssignment_Master,newVersion,ref _fieldMaster,(Boolean)nup.NewValue);
                    // continue keeps a handled Master packet away from the custom hook.
                    continue;
                }
                OnCustomProcessUpdateNotification(nup);
            }
        }
        /// <summary>
        /// Find the object specified.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.",false)]
        public override Architecture.Interfaces.IObject FindObject(Int32 nOid)
        {
            // Widening Int32 to Int64 never changes the value, so both overloads find the same
            // objects.
            return FindObject((Int64)nOid);
        }
        /// <summary>
        /// Find an object with given OID in the entire hierarchy (Deep)
        /// </summary>
        [Ci("Microsoft.Design","CA1062:Validate arguments of public methods",MessageId="0",
 Justification="We check for valid arguments here.")]
        public override Architecture.Interfaces.IObject FindObject(Int64 nOid)
        {
            // Wraps InternalFindObject with logging. If the search throws, retVal is still null,
            // so the finally block logs "did not find" before the exception is rethrown.
            Architecture.Interfaces.IObject retVal=null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting BoardFamilyAssignment[{1}]:FindObject({0})",nOid,OID_Long);
            }
            try
            {
                retVal=InternalFindObject(nOid);
            }
            catch(Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("BoardFamilyAssignment.FindObject():"+" Got exception!",Common.Proxy.Logging.Logger.LogLevel.Error,e);
                throw;
            }
            finally
            {
                if (retVal != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("BoardFamilyAssignment[{2}].FindObject({0}) found object type: {1}",nOid,retVal.GetType().Name,OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("BoardFamilyAssignment[{1}].FindObject({0}) did not find Object",nOid,OID_Long);
                }
            }
            return retVal;
        }
        /// <summary>
        /// Find an object with given OID in the entire hierarchy (Deep)
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.",false)]
        public override Architecture.Interfaces.IObject FindObjectDeep(Int32 nOid)
        {
            return FindObjectDeep((Int64)nOid);
        }
        /// <summary>
        /// Find an object with given OID in the entire hierarchy (Deep)
        /// </summary>
        [Ci("Microsoft.Design","CA1062:Validate arguments of public methods",MessageId="0",
 Justification="We check for valid arguments here.")]
        public override Architecture.Interfaces.IObject FindObjectDeep(Int64 nOid)
        {
            // Same as FindObject but searches through InternalFindObjectDeep, inside a logging
            // context scope.
            using(new Common.Utilities.Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                Architecture.Interfaces.IObject retVal=null;
                if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    Common.Proxy.Logging.Logger.DoLog("Starting BoardFamilyAssignment[{1}]:FindObjectDeep({0})",nOid,OID_Long);
                }
                try
                {
                    // This object's own OID matches first; otherwise the deep hook decides.
                    retVal=InternalFindObjectDeep(nOid);
                }
                catch(Exception e)
                {
                    Common.Proxy.Logging.Logger.DoLog("BoardFamilyAssignment.FindObjectDeep():"+" Got exception!",Common.Proxy.Logging.Logger.LogLevel.Error,e);
                    throw;
                }
                finally
                {
                    if (retVal != null)
                    {
                        Common.Proxy.Logging.Logger.DoLog("BoardFamilyAssignment[{2}].FindObjectDeep({0}) found object type: {1}",nOid,retVal.GetType().Name,OID_Long);
                    }
                    else
                    {
                        Common.Proxy.Logging.Logger.DoLog("BoardFamilyAssignment[{1}].FindObjectDeep({0}) did not find Object",nOid,OID_Long);
                    }
                }
                return retVal;
            }
        }
        /// <summary>
        /// Find all the child ServerObjects in the hierarchy recursively.
        /// </summary>
        [Ci("Microsoft.Design","CA1062:Validate arguments of public methods",MessageId="0",
 Justification="We check for valid arguments here.")]
        [Ci("Microsoft.Design","CA1062:Validate arguments of public methods",MessageId="1",
 Justification="We check for valid arguments here.")]
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded,Int32 nHierarchyLevel,Dictionary<Architecture.BaseClasses.ServerObjectBase,Int32> dictServerObjects)
        {
            // The null check runs before any logging, so a null dictionary fails fast with
            // ArgumentNullException.
            using(new Common.Utilities.Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                if(dictServerObjects==null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }
                if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    Common.Proxy.Logging.Logger.DoLog("Starting BoardFamilyAssignment[{2}]:GetChildServerObjects({0},{1})",bOnlyIncludeLoaded,nHierarchyLevel,OID_Long);
                }
                try
                {
                    // The level passed in is raised by one inside InternalGetChildServerObjects
                    // before the hook sees it.
                    InternalGetChildServerObjects(bOnlyIncludeLoaded,nHierarchyLevel,dictServerObjects);
                }
                catch(Exception e)
                {
                    Common.Proxy.Logging.Logger.DoLog("BoardFamilyAssignment.GetChildServerObjects():"+" Got exception!",Common.Proxy.Logging.Logger.LogLevel.Error,e);
                    throw;
                }
                finally
                {
                    // The logged count is the dictionary's total size, so it includes any entries
                    // the caller put there before the call.
                    Common.Proxy.Logging.Logger.DoLog("BoardFamilyAssignment[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",bOnlyIncludeLoaded,nHierarchyLevel,OID_Long,dictServerObjects.Count);
                }
            }
        }
        /// <summary>
        /// Get all the child SubObjects in the local hierarchy recursively.
        /// </summary>
        [Ci("Microsoft.Design","CA1062:Validate arguments of public methods",MessageId="0",
 Justification="We check for valid arguments here.")]
        public override void GetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
        {
            // A null list is rejected before this object adds itself in
            // InternalGetChildSubObjects.
            if(childObjects==null)
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch(Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("BoardFamilyAssignment.GetChildSubObjects():"+" Got exception!",Common.Proxy.Logging.Logger.LogLevel.Error,e);
                throw;
            }
        }
        /// <summary>
        /// Find the ServerObject specified.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.",false)]
        public override Architecture.Interfaces.IObject FindServerObject(Int32 nServerObjectId)
        {
            return this.FindServerObject((Int64)nServerObjectId);
        }
        /// <summary>
        /// Find an server object with given ID in the entire hierarchy (Deep)
        /// </summary>
        public override Architecture.Interfaces.IObject FindServerObject(Int64 nServerObjectId)
        {
            // Unlike FindObject, there is no check against this object's own ids; the search is
            // passed on to InternalFindServerObject.
            Architecture.Interfaces.IObject retVal=null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting BoardFamilyAssignment[{1}]:FindServerObject({0})",nServerObjectId,OID_Long);
            }
            try
            {
                retVal=InternalFindServerObject(nServerObjectId);
            }
            catch(Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("BoardFamilyAssignment.FindServerObject():"+" Got exception!",Common.Proxy.Logging.Logger.LogLevel.Error,e);
                throw;
            }
            finally
            {
                if (retVal != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("BoardFamilyAssignment[{2}].FindServerObject({0}) found object type: {1}",nServerObjectId,retVal.GetType().Name,OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("BoardFamilyAssignment[{1}].FindServerObject({0}) did not find Object",nServerObjectId,OID_Long);
                }
            }
            return retVal;
        }
        /// <summary>
        /// Returns true if  passed in OID is referenced by any object in hierarchy
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.",false)]
        public override Boolean IsReferencedInHierarchy(Int32 nOid)
        {
            return this.IsReferencedInHierarchy((Int64)nOid);
        }
        /// <summary>
        /// Returns true if  passed in OID is referenced by any object in hierarchy
        /// </summary>
        [Ci("Microsoft.Design","CA1062:Validate arguments of public methods",MessageId="0",
 Justification="We check for valid arguments here.")]
        public override Boolean IsReferencedInHierarchy(Int64 nOid)
        {
            // Wraps InternalIsReferencedInHierarchy with logging; the finally block logs false
            // when the search throws, because retVal is still at its initial value.
            using(new Common.Utilities.Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                Boolean retVal=false;
                if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    Common.Proxy.Logging.Logger.DoLog("Starting BoardFamilyAssignment[{1}]:IsReferencedInHierarchy({0})",nOid,OID_Long);
                }
                try
                {
                    retVal=InternalIsReferencedInHierarchy(nOid);
                }
                catch(Exception e)
                {
                    Common.Proxy.Logging.Logger.DoLog("BoardFamilyAssignment.IsReferencedInHierarchy():"+" Got exception!",Common.Proxy.Logging.Logger.LogLevel.Error,e);
                    throw;
                }
                finally
                {
                    Common.Proxy.Logging.Logger.DoLog("BoardFamilyAssignment[{2}].IsReferencedInHierarchy({0}) returning: {1}",nOid,retVal,OID_Long);
                }
                return retVal;
            }
        }
        /// <summary>
        /// Only the first property of the undo operation is used. For Master, the field is set
        /// straight back to the recorded value without contacting the server, and the recorded
        /// value must be a boxed Boolean. Example: after Master was set from false to true, the
        /// rollback entry holds false and Undo restores false. Other property ids go to
        /// OnCustomUndo.
        /// </summary>
        void Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            // ReSharper disable once RedundantLocalVariable
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty undoProperty=operation[0];
            T.PropertyId pid=undoProperty.Id;
            Object orgValue=undoProperty.Value;
            switch(pid)
            {
                case T.PropertyId.BoardFamilyAssignment_Master:
                    #pragma warning disable 162
                    Common.Proxy.Logging.Logger.DoLog("Object ["+ObjectTypeName+"] OID ["+OID_Long+"]"+
 " PropertyId ["+pid+"] Value ] [" + _fieldMaster +"] Orig Value = ["+(orgValue!=null?orgValue.ToString():null)+"].",
 "Undo");
                    Object value=_fieldMaster;
                    _fieldMaster=(Boolean)orgValue;
                    orgValue=value;
                    break;
                #pragma warning restore 162
                default:
                    orgValue=OnCustomUndo(pid,orgValue);
                    break;
            }
        }
        /// <summary>
        /// Find the object specified.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.",false)]
        public override Architecture.Interfaces.IObject InternalFindObject(Int32 nOid)
        {
            return this.InternalFindObject((Int64)nOid);
        }
        /// <summary>
        /// Find an object with given OID in the local hierarchy.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObject(Int64 nOid)
        {
            // A match on this object's own OID returns this before the hook is consulted, so the
            // hook is only asked about other OIDs.
            try
            {
                if(OID_Long == nOid)
                {
                    return this;
                }
                return this.OnInternalFindObject(nOid);
            }
            catch(Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("BoardFamilyAssignment.InternalFindObject():"+" Got exception!",Common.Proxy.Logging.Logger.LogLevel.Error,e);
                throw;
            }
        }
        /// <summary>
        /// Find an object with given OID in the local hierarchy recursively.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.",false)]
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(Int32 nOid)
        {
            return this.InternalFindObjectDeep((Int64)nOid);
        }
        /// <summary>
        /// Find an object with given OID in the local hierarchy recursively.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(Int64 nOid)
        {
            // The own-OID check comes first here too; deeper matches come from the hook.
            try
            {
                if(OID_Long == nOid)
                {
                    return this;
                }
                return this.OnInternalFindObjectDeep(nOid);
            }
            catch(Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("BoardFamilyAssignment.InternalFindObjectDeep():"+" Got exception!",Common.Proxy.Logging.Logger.LogLevel.Error,e);
                throw;
            }
        }
        /// <summary>
        /// Find the ServerObject specified.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.",false)]
        public override Architecture.Interfaces.IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return this.InternalFindServerObject((Int64)nServerObjectId);
        }
        /// <summary>
        /// Find an server object with given ID in the local hierarchy recursively.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                // No own-id check is made; whether a server object is found depends entirely on
                // the hook.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch(Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("BoardFamilyAssignment.InternalFindServerObject():"+" Got exception!",Common.Proxy.Logging.Logger.LogLevel.Error,e);
                throw;
            }
        }
        /// <summary>
        /// Find all the child ServerObjects beneath this hierarchy.
        /// </summary>
        [Ci("Microsoft.Design","CA1062:Validate arguments of public methods",MessageId="0",
 Justification="We check for valid arguments here.")]
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded,Int32 nHierarchyLevel,Dictionary<Architecture.BaseClasses.ServerObjectBase,Int32> dictServerObjects)
        {
            try
            {
                // Raises the level before the hook sees it; for example, a call with level 0
                // passes 1 to the hook. The parameter is a value copy, so the caller's variable is
                // unchanged.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded,nHierarchyLevel,dictServerObjects);
            }
            catch(Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("BoardFamilyAssignment.InternalGetChildServerObjects():"+" Got exception!",Common.Proxy.Logging.Logger.LogLevel.Error,e);
                throw;
            }
        }
        /// <summary>
        /// Get all the child SubObjects beneath this hierarchy.
        /// </summary>
        public override void InternalGetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is added before its descendants, and the list is not checked for
                // duplicates, so calling twice with one list adds it twice.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch(Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("BoardFamilyAssignment.InternalGetChildSubObjects():"+" Got exception!",Common.Proxy.Logging.Logger.LogLevel.Error,e);
                throw;
            }
        }
        /// <summary>
        /// Returns true if  passed in OID is referenced by any object in local hierarchy
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.",false)]
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return this.InternalIsReferencedInHierarchy((Int64)nOid);
        }
        /// <summary>
        /// Returns true if  passed in OID is referenced by any object in local hierarchy
        /// </summary>
        [Ci("Microsoft.Design","CA1062:Validate arguments of public methods",MessageId="0",
 Justification="We check for valid arguments here.")]
        public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                // An object's own OID counts as referenced, so true is returned for it without
                // consulting the hook.
                if(OID_Long == nOid)
                {
                    return true;
                }
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("BoardFamilyAssignment.InternalIsReferencedInHierarchy():"+" Got exception!",Common.Proxy.Logging.Logger.LogLevel.Error,e);
                throw;
            }
        }
    }
}
