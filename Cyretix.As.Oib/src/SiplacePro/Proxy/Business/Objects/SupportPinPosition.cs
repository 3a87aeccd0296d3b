/*
 * Keeps a client copy of one support pin position (X/Y offset, radius tolerance, required flag,
 * pin type) and routes writes and most reads through a service channel fetched from the session on
 * each call. Nearly every member repeats one loop under LockObject: probe the service if it is
 * marked dead, call the channel, mark the service alive, and retry on communication or socket
 * errors while rethrowing anything else. Writes run in a TransactionScope that commits after the
 * loop, and the modelled setters log the old value with RollbackManager so IUndo.Undo can swap it
 * back. Server data enters through LoadData and ProcessUpdateNotification, and the find methods
 * walk this object and its lazily resolved pin type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.Common.Proxy.Logging;
using System.ServiceModel;
using System.Net.Sockets;
using System.Runtime.Serialization;
using SupportPinPosition_Data = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinPosition;
using ObjectBase_Data = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Used to specify the pin position for a dedicated diameter.
    /// </summary>
    [Serializable]
    public sealed class SupportPinPosition : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Creates the object on the server from the given values, using whatever session the base
        /// class's default constructor binds. The whole creation runs inside a transaction that is
        /// committed only after the retry loop has ended. An exception that is not a communication
        /// or socket error is logged and rethrown before Commit is reached, so that path never
        /// commits.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinPosition(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SupportPinPosition( double? dOffsetX,  double? dOffsetY,  double? dRadiusTolerance,  bool? bRequired,  SupportPinType objPinType)
        {
            // The message is a fixed string: the argument names inside it are not replaced by
            // values, so the log shows the same text for every call.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting SupportPinPosition(dOffsetX,dOffsetY,dRadiusTolerance,bRequired,objPinType==null?0:objPinType.OID)");
            }
            // Commit is reached only after the lock below is released, so the transaction spans
            // every retried server call made inside the loop.
            using (TransactionScope txSession = new TransactionScope(SessionInstance))
            {
                ISupportPinPosition objChannel;
                // Shared retry counter. Both helpers receive it by ref and may advance it, and the
                // loop runs only while it is below the session's MaxNumberOfRetryAttempts; with a
                // limit of 3, a counter advanced to 3 ends the loop.
                int nRetryCounter = 0;

                // Holding LockObject serializes this server call with LoadData, the setters, the
                // getters and Undo, which all lock the same object before touching fields.
                lock (LockObject)
                {
                    while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // A dead service is probed only when the session is not initializing;
                            // during initialization the call is attempted even though
                            // IsServiceAlive is false.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // After the forced check, continue skips the server call and
                                // re-tests the loop condition with whatever counter value the
                                // helper left behind.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                continue;
                            }

                            var objCreateData = new SupportPinPosition_Data();
                            // Only arguments that carry a value are copied into the data object; a
                            // null argument leaves that member at the data contract's own initial
                            // value, and the server receives it that way.
                            if (dOffsetX != null)
                            {
                                objCreateData.OffsetX = dOffsetX.Value;
                            }
                            if (dOffsetY != null)
                            {
                                objCreateData.OffsetY = dOffsetY.Value;
                            }
                            if (dRadiusTolerance != null)
                            {
                                objCreateData.RadiusTolerance = dRadiusTolerance.Value;
                            }
                            if (bRequired != null)
                            {
                                objCreateData.Required = bRequired.Value;
                            }
                            // The pin type travels only as its long OID; with a null pin type
                            // PinType_Long is not assigned at all.
                            if (objPinType != null)
                            {
                                objCreateData.PinType_Long = objPinType.OID_Long;
                            }

                            objChannel = GetChannel();
                            // The server answers with the created record, and LoadData copies its
                            // OID and values into this instance, so the local fields reflect what
                            // the server stored rather than the arguments.
                            LoadData(objChannel.CreateWithInitialData(objCreateData));
                            // Marking the service alive after a successful call lets later calls
                            // skip the liveness probe.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e)
                        {
                            // Communication and socket failures do not end the loop: the helper
                            // gets the counter by ref together with the session, and the loop then
                            // starts a new attempt from the top.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // Any other exception ends the loop at once; it is logged with the
                            // constructor signature and rethrown unchanged.
                            Logger.DoLog("SupportPinPosition(double? dOffsetX,double? dOffsetY,double? dRadiusTolerance,bool? bRequired,ProxyBiz.SupportPinType objPinType): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }

                txSession.Commit();
            }
        }

        /// <summary>
        /// Same create path as the obsolete overload, but base(session) binds the instance to the
        /// given session, so SessionInstance, the channel, the lock's retry limit and the
        /// transaction all come from that session. This form works when several adapter sessions
        /// are open at the same time.
        /// </summary>
        public SupportPinPosition( double? dOffsetX,  double? dOffsetY,  double? dRadiusTolerance,  bool? bRequired,  SupportPinType objPinType, Session session) : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting SupportPinPosition(dOffsetX,dOffsetY,dRadiusTolerance,bRequired,objPinType==null?0:objPinType.OID)");
            }
            using (TransactionScope txSession = new TransactionScope(SessionInstance))
            {
                ISupportPinPosition objChannel;
                int nRetryCounter = 0;

                lock (LockObject)
                {
                    while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // As in the other overloads, a dead and non-initializing session
                            // triggers a forced liveness check that shares the retry counter with
                            // the communication error handling.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                continue;
                            }

                            var objCreateData = new SupportPinPosition_Data();
                            if (dOffsetX != null)
                            {
                                objCreateData.OffsetX = dOffsetX.Value;
                            }
                            if (dOffsetY != null)
                            {
                                objCreateData.OffsetY = dOffsetY.Value;
                            }
                            if (dRadiusTolerance != null)
                            {
                                objCreateData.RadiusTolerance = dRadiusTolerance.Value;
                            }
                            if (bRequired != null)
                            {
                                objCreateData.Required = bRequired.Value;
                            }
                            if (objPinType != null)
                            {
                                objCreateData.PinType_Long = objPinType.OID_Long;
                            }

                            objChannel = GetChannel();
                            // CreateWithInitialData sends all supplied values in one call, so the
                            // object is created and initialized on the server together instead of
                            // through separate setter calls that would each open a transaction and
                            // record rollback entries.
                            LoadData(objChannel.CreateWithInitialData(objCreateData));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("SupportPinPosition(double? dOffsetX,double? dOffsetY,double? dRadiusTolerance,bool? bRequired,ProxyBiz.SupportPinType objPinType, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }

                txSession.Commit();
            }
        }
        /// <summary>
        /// Shorthand without a pin type. The (SupportPinType) cast on null is required: with five
        /// arguments a bare null would match both the pin-type overload and the session overload,
        /// and the call would be ambiguous.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinPosition(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SupportPinPosition( double? dOffsetX,  double? dOffsetY,  double? dRadiusTolerance,  bool? bRequired) : this(dOffsetX, dOffsetY, dRadiusTolerance, bRequired, (SupportPinType)null)
        {
        }
        /// <summary>
        /// Forwards a null pin type to the six-parameter overload; with six arguments only one
        /// overload fits, so no cast is needed.
        /// </summary>
        public SupportPinPosition( double? dOffsetX,  double? dOffsetY,  double? dRadiusTolerance,  bool? bRequired, Session session) : this(dOffsetX, dOffsetY, dRadiusTolerance, bRequired, null, session)
        {
        }

        /// <summary>
        /// Runs after binary deserialization of the graph. It binds the object to the session
        /// reserved for deserialization before anything else uses SessionInstance, re-registers
        /// resource objects in that session's static non-server cache under their OID, and only
        /// then restores the parent links.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // The null check covers the case where no deserialization session is set; then cache
            // registration is skipped but parent links are still restored.
            if ((_session != null) && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Creates an empty object on the server with Create() and loads the returned record.
        /// Unlike the value constructors it opens no TransactionScope, so nothing is committed
        /// here.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinPosition(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SupportPinPosition() 
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting SupportPinPosition()");
            }
            ISupportPinPosition objChannel;
            int nRetryCounter = 0;

            lock (LockObject)
            {
                while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                            continue;
                        }

                        objChannel = GetChannel();
                        // Create() takes no values; LoadData copies the server's returned values
                        // over the field initializers such as 1.65 and true.
                        LoadData(objChannel.Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                    }
                    catch (SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("SupportPinPosition(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Session-bound form of the empty create; the loop is identical to the obsolete
        /// parameterless constructor except that all session state comes from the given session.
        /// </summary>
        public SupportPinPosition(Session session) : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting SupportPinPosition()");
            }
            ISupportPinPosition objChannel;
            int nRetryCounter = 0;

            lock (LockObject)
            {
                while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                            continue;
                        }

                        objChannel = GetChannel();
                        LoadData(objChannel.Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                    }
                    catch (SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("SupportPinPosition(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Create instance of SupportPinPosition with data from server.
        /// </summary>
        internal SupportPinPosition(SupportPinPosition_Data data,  IObject parent, Session session) :  base(session)
        {
            // The parent is set before LoadData, and the object is added to the parent's sub
            // object cache only afterwards, when LoadData has assigned the OID taken from the
            // server data.
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Create instance of SupportPinPosition with data from server.
        /// </summary>
        internal SupportPinPosition(SupportPinPosition_Data data,  IObject parent, AssociationId aid, Session session) : base(session)
        {
            // Differs from the previous constructor in the second SetParent argument and in
            // keeping the association id, which OnUpdatedAssociation later sends to the server.
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Create a SupportPinPosition instance based on the create notification.
        /// </summary>
        /// <param name="notificationCreate"></param>
        internal SupportPinPosition( IObject parent, NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
        {
            // Builds the object from a create notification without any server call; attribute
            // values carried by the embedded update notification are applied through the same
            // packet handler used for later updates.
            SetParent(parent, false, true);
            // The object type is set here explicitly because no LoadData call runs on this path.
            UpdateObjectType(ObjectType.SupportPinPosition);

            if (notificationCreate.NotificationUpdate != null)
            {
                // PR MPK-I00328869-1
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // IsLoaded is set only after the packets have been applied; from now on LoadData's
            // guard skips full loads if this is a resource object.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Create an empty SupportPinPosition instance.
        /// </summary>
        internal SupportPinPosition( IObject parent,  AssociationId aid, Session session) : base(session)
        {
            // Creates a placeholder without server data: the fields keep their initializers
            // (offsets 0, tolerance 1.65, Required true, no pin type), yet the object is marked
            // loaded.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.SupportPinPosition);

            // The association id is stored so OnUpdatedAssociation can report it later.
            _aid = aid;

            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Initialize the state (read-only properties and member variables) of the object.
        /// </summary>
        internal override void LoadDataFromBase(ObjectBase_Data data)
        {
            // Data of any other type makes the as cast return null and is ignored without error,
            // leaving the object unchanged.
            var objData = data as SupportPinPosition_Data;
            if (objData != null)
            {
                LoadData(objData);
            }
        }

        /// <summary>
        /// Initialize the state (read-only properties and member variables) of the object.
        /// </summary>
        internal void LoadData(SupportPinPosition_Data data)
        {
            // The lock is held for the whole copy, so readers that also lock never see a
            // half-loaded object; C# locks are reentrant, so constructors and Reload that already
            // hold LockObject can call in.
            lock (LockObject)
            {
                // Security check, so we do not overwrite existing data.
                if (IsLoaded && IsResourceObject) return;
                Logger.DoLog("Loading SupportPinPosition with OID: {0}", data.OID_Long);
                // IsLoaded stays false while fields are replaced and becomes true only at the end;
                // an exception in between leaves it false.
                IsLoaded = false;

                // A negative OID that the session has mapped is replaced in the incoming data by
                // its mapped value; for example a record with OID -5 and MapOids[-5] = 1234 is
                // stored as 1234. A negative OID without a mapping, and any non-negative OID, is
                // kept as is.
                if ((data.OID_Long < 0) && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // The OID is set before the base class loads and before any cache entry is made,
                // so both use the mapped value.
                SetOid(data.OID_Long);

                // Load base class
                base.LoadData(data);

                // The newly created cache is keyed by the OID_Long just set, which is the mapped
                // value when a mapping applied.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // Load our attributes
                _fieldOffsetX = data.OffsetX;
                // Plain values are copied straight from the record; no equality checks, rollback
                // entries or server calls are involved here.
                _fieldOffsetY = data.OffsetY;
                _fieldRadiusTolerance = data.RadiusTolerance;
                _fieldRequired = data.Required;
                // Only the pin type's OID goes into the coupler; the resolved object is cleared so
                // the PinType getter resolves it again from the new OID on its next read.
                _fieldPinTypeId.SetOID(data.PinType_Long,  SessionInstance);
                _fieldPinType = null;
                // Resource objects are also registered in the static cache, the same cache
                // OnDeserialization fills after deserialization.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long,  this);
                }

                UpdateObjectType(ObjectType.SupportPinPosition);

                // PR MPK-I00280028-1
                OnLoadDataComplete(data);

                // Set last, after the completion hook, so the guard at the top treats the object
                // as loaded only when every step succeeded.
                IsLoaded = true;
            }
        }
        
        /// <summary>
        /// Reload instance with updated values from the server
        /// </summary>
        public override void Reload()
        {
            // Fetches the current record by OID, parent id and server object id and passes it
            // through LoadData. Because LoadData returns early for an already loaded resource
            // object, Reload leaves such objects unchanged.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting SupportPinPosition.Reload()");
            }
            ISupportPinPosition objChannel;
            int nRetryCounter = 0;

            lock (LockObject)
            {
                while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                            continue;
                        }

                        objChannel = GetChannel();
                        SupportPinPosition_Data objData = 
                            objChannel.Reload_Long(OID_Long, ParentId_Long, ServerObjectId);

                        // LoadData runs inside this method's lock; the reentrant lock lets it take
                        // LockObject again.
                        LoadData(objData);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                    }
                    catch (SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("SupportPinPosition.Reload(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        #region proxy properties

        /// <summary>
        /// Backing store for OffsetX; it changes only after the server accepted a new value, or
        /// through LoadData, an update notification or Undo.
        /// </summary>
        private double _fieldOffsetX;
        /// <summary>
        /// Offset X vector relative to the parent object in mm's.
        /// </summary>
        [RangeValue(-9999.999, 9999.999)]
        [DefaultValue(0)]
        [Model(true)]
		[Documentation( "Offset X vector relative to the parent object in mm's." )]
		[PropertyStereoType( PropertyType.Primitive )]
        public double OffsetX
        {
            get { return _fieldOffsetX; }
            // Assigning the current value returns before any transaction or server call.
            // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so both count as
            // no change.
            set
            { 
                // PR MPK-I00060960-1
                if (_fieldOffsetX.Equals(value)) return;

                // The server call, the rollback entry and the field update all happen inside one
                // transaction scope, which commits after the lock is released.
                using (TransactionScope txSession = new TransactionScope(SessionInstance))
                {
                    ISupportPinPosition objChannel;
                    int nRetryCounter = 0;

                    lock (LockObject)
                    {
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    continue;
                                }

                                objChannel = GetChannel();
                                // The server is updated first; only when it returns are the
                                // rollback entry recorded and the field changed, so a failed call
                                // leaves both the field and the rollback log untouched.
                                objChannel.set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // PR MPK-I00066513-1
                                RollbackManager.Set(_fieldOffsetX, PropertyId.SupportPinPosition_OffsetX, this);
                                // RollbackManager has just received the old value; Undo later
                                // writes that value back into this field.
                                _fieldOffsetX = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("SupportPinPosition:double OffsetX: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }

                    txSession.Commit();
                }
            }
        }

        /// <summary>
        /// Backing store for OffsetY, kept the same way as OffsetX. The RangeValue and DefaultValue
        /// attributes describe the property, but nothing in this class checks a value against them.
        /// </summary>
        private double _fieldOffsetY;
        /// <summary>
        /// Offset Y vector relative to the parent object in mm's.
        /// </summary>
        [RangeValue(-9999.999, 9999.999)]
        [DefaultValue(0)]
        [Model(true)]
		[Documentation( "Offset Y vector relative to the parent object in mm's." )]
		[PropertyStereoType( PropertyType.Primitive )]
        public double OffsetY
        {
            get { return _fieldOffsetY; }
            set
            { 
                // PR MPK-I00060960-1
                if (_fieldOffsetY.Equals(value)) return;

                using (TransactionScope txSession = new TransactionScope(SessionInstance))
                {
                    ISupportPinPosition objChannel;
                    int nRetryCounter = 0;

                    lock (LockObject)
                    {
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    continue;
                                }

                                objChannel = GetChannel();
                                // Y has its own channel method; the rollback entry uses the
                                // OffsetY property id so Undo restores this field and not OffsetX.
                                objChannel.set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // PR MPK-I00066513-1
                                RollbackManager.Set(_fieldOffsetY, PropertyId.SupportPinPosition_OffsetY, this);
                                _fieldOffsetY = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("SupportPinPosition:double OffsetY: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }

                    txSession.Commit();
                }
            }
        }

        /// <summary>
        /// Initialized to 1.65 to match DefaultValue; the initializer only shows for instances that
        /// never load server data, such as the placeholder constructor.
        /// </summary>
        private double _fieldRadiusTolerance = 1.65;
        /// <summary>
        /// Allowed Tolerance of the pin position.
        /// </summary>
        [RangeValue(0, 1000)]
        [DefaultValue(1.65)]
        [Model(true)]
		[Documentation( "Allowed Tolerance of the pin position." )]
		[PropertyStereoType( PropertyType.Primitive )]
        public double RadiusTolerance
        {
            get { return _fieldRadiusTolerance; }
            set
            { 
                // PR MPK-I00060960-1
                if (_fieldRadiusTolerance.Equals(value)) return;

                using (TransactionScope txSession = new TransactionScope(SessionInstance))
                {
                    ISupportPinPosition objChannel;
                    int nRetryCounter = 0;

                    lock (LockObject)
                    {
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    continue;
                                }

                                objChannel = GetChannel();
                                // The new tolerance goes to the server before the rollback entry
                                // is written; the 0 to 1000 range declared on the property is not
                                // checked here.
                                objChannel.set_RadiusTolerance_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // PR MPK-I00066513-1
                                RollbackManager.Set(_fieldRadiusTolerance, PropertyId.SupportPinPosition_RadiusTolerance, this);
                                _fieldRadiusTolerance = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("SupportPinPosition:double RadiusTolerance: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }

                    txSession.Commit();
                }
            }
        }

        /// <summary>
        /// Defaults to true, matching DefaultValue(true); bool.Equals makes the setter return early
        /// when the flag is unchanged.
        /// </summary>
        private bool _fieldRequired = true;
        /// <summary>
        /// True if the pin position is required during placement process. Is this the case the station will issue an error message
        /// if this support pin position can't be set. The omit flag in the SpecificSupportPinPositionConfig overrules the required flag.
        /// </summary>
        [DefaultValue(true)]
        [Model(true)]
		[Documentation( "True if the pin position is required during placement process. Is this the case the station will issue an error message if this support pin position can't be set. The omit flag in the SpecificSupportPinPositionConfig overrules the required flag." )]
		[PropertyStereoType( PropertyType.Primitive )]
        public bool Required
        {
            get { return _fieldRequired; }
            set
            { 
                // PR MPK-I00060960-1
                if (_fieldRequired.Equals(value)) return;

                using (TransactionScope txSession = new TransactionScope(SessionInstance))
                {
                    ISupportPinPosition objChannel;
                    int nRetryCounter = 0;

                    lock (LockObject)
                    {
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    continue;
                                }

                                objChannel = GetChannel();
                                // Same write order as the numeric setters: server first, then the
                                // rollback entry with the old flag, then the field.
                                objChannel.set_Required_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // PR MPK-I00066513-1
                                RollbackManager.Set(_fieldRequired, PropertyId.SupportPinPosition_Required, this);
                                _fieldRequired = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("SupportPinPosition:bool Required: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }

                    txSession.Commit();
                }
            }
        }

        /// <summary>
        /// Calculated Sum of the Diameter Tolerance of the own Pin Position and the Pin Position of the upper part.
        /// </summary>
        [Model(false)]
        public double CalculatedTotalDiameterTolerance
        {
            // Not cached: every read is a server call returning the server's current sum. Without
            // a session the getter returns 0 and makes no call.
            get
            {
                double dValue = default(double);
                int nRetryCounter = 0;

                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    continue;
                                }

                                // The result is only returned, never stored, so two reads in a row
                                // make two round trips.
                                dValue = GetChannel().get_CalculatedTotalDiameterTolerance_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("SupportPinPosition:double CalculatedTotalDiameterTolerance: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }

                return dValue;
            }
        }

        /// <summary>
        /// Calculated Sum of the Radius Tolerance of the own Pin Position and the Pin Position of the upper part.
        /// </summary>
        [Model(false)]
        public double CalculatedTotalRadiusTolerance
        {
            // Same pattern as CalculatedTotalDiameterTolerance, asking the server for the radius
            // sum instead; 0 is returned when SessionInstance is null.
            get
            {
                double dValue = default(double);
                int nRetryCounter = 0;

                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    continue;
                                }

                                dValue = GetChannel().get_CalculatedTotalRadiusTolerance_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("SupportPinPosition:double CalculatedTotalRadiusTolerance: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }

                return dValue;
            }
        }

        /// <summary>
        /// RefDesignator for this support pin position.
        /// </summary>
        [Model(false)]
        public string RefDesignator
        {
            get
            {
                // RefDesignator has no local field; the getter always asks the server and returns
                // null when there is no session.
                string sValue = default(string);
                int nRetryCounter = 0;

                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    continue;
                                }

                                sValue = GetChannel().get_RefDesignator_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("SupportPinPosition:string RefDesignator: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }

                return sValue;
            }
            // Unlike the modelled properties, this setter has no early return for an unchanged
            // value, records no rollback entry and stores nothing locally, so each assignment is
            // sent to the server.
            set
            {
                using (TransactionScope txSession = new TransactionScope(SessionInstance))
                {
                    ISupportPinPosition objChannel;
                    int nRetryCounter = 0;

                    lock (LockObject)
                    {
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    continue;
                                }

                                objChannel = GetChannel();
                                objChannel.set_RefDesignator_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("SupportPinPosition:string RefDesignator: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }

                    txSession.Commit();
                }
                // Runs after the transaction has committed and outside the lock.
                OnBusinessRuleCheckSetRefDesignator();
            }
        }
        /// <summary>
        /// When this position's grandparent is a SupportPinList, that list is reloaded from the
        /// server and the session is asked to reload it again on rollback. A missing parent or any
        /// other grandparent type yields null through the null-conditional and the as cast, and
        /// nothing happens.
        /// </summary>
        private void OnBusinessRuleCheckSetRefDesignator()
        {
            var holder = Parent?.Parent as SupportPinList;
            if(holder!=null)
            {
                holder.Reload();
                SessionInstance.RequiresReloadOnRollback(holder);
            }
        }
        /// <summary>
        /// The priority of the pin position. The priority is used to describe the order of the position in which the station tries to setup the pins. In case it is not possible to set a pin
        /// on a certain position, the station will continue with the next position, as long all pins on the station are set.
        /// </summary>
        [RangeValue(0, 9999)]
        [Documentation("The priority of the pin position. The priority is used to describe the order of the position in which the station tries to setup the pins. In case it is not possible to set a pin on a certain position, the station will continue with the next position, as long all pins on the station are set.")]
        [Model(false)]
        public int Priority
        {
            // Read-only priority computed by the server; every read is a server call and 0 is
            // returned without a session. The 0 to 9999 range is declared only.
            get
            {
                int nValue = default(int);
                int nRetryCounter = 0;

                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    continue;
                                }

                                nValue = GetChannel().get_Priority_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("SupportPinPosition:int Priority: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }

                return nValue;
            }
        }
        
        /// <summary>
        /// Lazily resolved pin type object; null means either no pin type or not yet resolved,
        /// which is why every reader also checks the coupler.
        /// </summary>
        private SupportPinType _fieldPinType;
        /// <summary>
        /// Holds the pin type's OID; its IsLoaded flag gates every resolution of _fieldPinType, and
        /// LoadData, the setter, update notifications and Undo all write it.
        /// </summary>
        private readonly Coupler _fieldPinTypeId = new Coupler();
        /// <summary>
        /// Coupler to the support pin type which has to be used on this position..
        /// </summary>
        [Documentation("Coupler to the support pin type which has to be used on this position..")]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [Model(true)]
        public SupportPinType PinType
        {
            // Resolves the pin type on first read through the session and caches it until
            // LoadData, an update notification, Undo or the setter replaces it. Returns null while
            // the coupler is not loaded.
            get
            {
				try
				{
					if (_fieldPinType == null && _fieldPinTypeId.IsLoaded)
					{
						_fieldPinType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<SupportPinType>(SessionInstance, _fieldPinTypeId);
					}
					return _fieldPinType;
				}
				catch (Exception e)
				{
					Logger.DoLog("SupportPinPosition:ProxyBiz.SupportPinType PinType: Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
            }
            set
            {
				// The setter is skipped when the resolved object already equals the value, or when
				// no pin type is set and null is assigned. If a pin type is set but not yet
				// resolved, assigning that same object still goes to the server.
				if ((_fieldPinType != null && _fieldPinType.Equals(value))
					|| (!_fieldPinTypeId.IsLoaded && value == null)) return;

                // PR MPK-I00060960-1
                ValidateObjectSessionInstances(value);
                using (TransactionScope txSession = new TransactionScope(SessionInstance))
                {
                    ISupportPinPosition objChannel;
                    int nRetryCounter = 0;

                    lock (LockObject)
                    {
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    continue;
                                }

                                objChannel = GetChannel();
                                // A non-null value is sent by its OID through the reference
                                // setter; null goes through a separate channel call with a null
                                // argument.
                                if (value != null)
                                {
                                    // The rollback entry is recorded before the coupler OID is
                                    // updated. It stores the previous object, not the previous OID.
                                    objChannel.set_PinTypeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                    // PR MPK-I00066513-1
                                    RollbackManager.Set(PinType, PropertyId.SupportPinPosition_PinType, this);
                                    _fieldPinTypeId.SetOID(value.OID_Long,  SessionInstance);
                                    _fieldPinType = value;
                                }
                                else
                                {
                                    objChannel.set_PinType_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                    // PR MPK-I00066513-1
                                    RollbackManager.Set(PinType, PropertyId.SupportPinPosition_PinType, this);
                                    // Clearing stores OID 0 in the coupler and drops the cached
                                    // object, the same state Undo produces when it restores a null
                                    // pin type.
                                    _fieldPinTypeId.SetOID(0,  SessionInstance);
                                    _fieldPinType = null;
                                }

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("SupportPinPosition:ProxyBiz.SupportPinType PinType: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }

                    txSession.Commit();
                }
            }
        }

        /// <summary>
        /// Status attribute of the object.
        /// </summary>
        [Model(false)]
        public int StatusExt
        {
            // Status lives only on the server: the getter reads it on every access, returning 0
            // without a session, and the setter writes it without an equality check, rollback
            // entry or local copy.
            get
            {
                int nValue = default(int);
                int nRetryCounter = 0;

                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    continue;
                                }

                                nValue = GetChannel().get_StatusExt_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("SupportPinPosition:int StatusExt: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }

                return nValue;
            }
            set
            {
                using (TransactionScope txSession = new TransactionScope(SessionInstance))
                {
                    ISupportPinPosition objChannel;
                    int nRetryCounter = 0;

                    lock (LockObject)
                    {
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    continue;
                                }

                                objChannel = GetChannel();
                                // Only the server is updated; a following read of StatusExt
                                // fetches the value again.
                                objChannel.set_StatusExt_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("SupportPinPosition:int StatusExt: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }

                    txSession.Commit();
                }
            }
        }
        #endregion

        #region data notification processing

        /// <summary>
        /// Tells the server that an association of this object changed, sending the stored
        /// association id as an int. Uses the same retry loop as the other server calls but no
        /// transaction.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting SupportPinPosition.OnUpdatedAssociation()");
            }
            ISupportPinPosition channel;
            int nRetryCounter = 0;

            lock (LockObject)
            {
                while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                            continue;
                        }

                        channel = GetChannel();
                        channel.AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);

                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
					catch (CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
					}
					catch (SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
					}
					catch (Exception e)
                    {
                        Logger.DoLog("SupportPinPosition.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        #endregion

        #region remote server methods

        /// <summary>
        /// The channel is fetched from the session manager by interface name on every call and
        /// never kept in a field, so each attempt of a retry loop gets it anew from this object's
        /// session.
        /// </summary>
        private ISupportPinPosition GetChannel()
        {
            return SessionManager.GetChannel<ISupportPinPosition>("ISupportPinPosition", SessionInstance);
        }

        /// <summary>
        /// Exposes the same channel through the IProxy interface.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion

        #region create and delete notification processing

        /// <summary>
        /// Create notifications for sub objects are handled entirely by the custom hook.
        /// </summary>
        internal override  void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            AssociationId aidNotification = (AssociationId)notificationCreate.AID_Int;

            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Deletion handling is delegated to the custom hook, whose result is returned unchanged.
        /// </summary>
        internal override  bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        #endregion

        #region update notification processing
        /// <summary>
        /// Applies the packets in order; the property id picks the field, the packet version is
        /// passed along with the new value, and unknown ids go to the custom hook. NewValue is
        /// unboxed with a direct cast, so its runtime type must be exactly double, bool or long for
        /// the matching property; an int boxed for OffsetX would throw InvalidCastException.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Handle all attribute updates here.
            foreach (NotificationUpdatePacket objPacket in notificationUpdate.Packets)
            {
                int nVersion = objPacket.Version;

                switch ((PropertyId)objPacket.PropertyId_Int)
                {
                    case PropertyId.SupportPinPosition_OffsetX:
                        // The field is passed by ref so SetVersionAndUpdate writes it directly,
                        // bypassing the property setter, so no server call or rollback entry
                        // results.
                        SetVersionAndUpdate(PropertyId.SupportPinPosition_OffsetX, nVersion, ref _fieldOffsetX, (double)objPacket.NewValue);
                        break;

                    case PropertyId.SupportPinPosition_OffsetY:
                        SetVersionAndUpdate(PropertyId.SupportPinPosition_OffsetY, nVersion, ref _fieldOffsetY, (double)objPacket.NewValue);
                        break;

                    case PropertyId.SupportPinPosition_RadiusTolerance:
                        SetVersionAndUpdate(PropertyId.SupportPinPosition_RadiusTolerance, nVersion, ref _fieldRadiusTolerance, (double)objPacket.NewValue);
                        break;

                    case PropertyId.SupportPinPosition_Required:
                        SetVersionAndUpdate(PropertyId.SupportPinPosition_Required, nVersion, ref _fieldRequired, (bool)objPacket.NewValue);
                        break;

                    case PropertyId.SupportPinPosition_PinTypeRef:
                        // Pin type updates arrive as an OID and go through the reference variant,
                        // which receives the cached object by ref together with the coupler.
                        SetVersionAndUpdateReference(PropertyId.SupportPinPosition_PinTypeRef, nVersion, ref _fieldPinType, _fieldPinTypeId, (long)objPacket.NewValue);
                        break;

                    default:
                        OnCustomProcessUpdateNotification(objPacket);
                        break;
                }
            }
        }
        #endregion

        #region find methods

        /// <summary>
        /// The obsolete int overloads widen the id to long and forward it; every int fits in a
        /// long, so results match the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }
        
        /// <summary>
        /// Wraps InternalFindObject with logging. The finally block logs the outcome even when an
        /// exception is rethrown; objFound is then still null and the log reports the object as not
        /// found.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject objFound = null;
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting SupportPinPosition[{1}]:FindObject({0})", nOid, OID_Long);
            try
            {
                objFound = InternalFindObject(nOid);
                return objFound;
            }
            catch (Exception e)
            {
                Logger.DoLog("SupportPinPosition.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (objFound != null)
                {
					Logger.DoLog("SupportPinPosition[{2}].FindObject({0}) found object type: {1}", nOid, objFound.GetType().Name, OID_Long);
                }
                else
                {
					Logger.DoLog("SupportPinPosition[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same logging wrapper around the deep search, which may resolve and create the pin type
        /// object as a side effect.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject objFound = null;
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting SupportPinPosition[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            try
            {
                objFound = InternalFindObjectDeep(nOid);
                return objFound;
            }
            catch (Exception e)
            {
                Logger.DoLog("SupportPinPosition.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (objFound != null)
                {
					Logger.DoLog("SupportPinPosition[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objFound.GetType().Name, OID_Long);
                }
                else
                {
					Logger.DoLog("SupportPinPosition[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <summary>
        /// The null check comes before the try because the finally block reads
        /// dictServerObjects.Count for its log line.
        /// </summary>
        public override  void GetChildServerObjects(bool bOnlyIncludeLoaded,  int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting SupportPinPosition[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("SupportPinPosition.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
				// The count covers every entry in the dictionary, including ones the caller added
				// before this call.
				Logger.DoLog("SupportPinPosition[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }
        
        /// <summary>
        /// Collects this object and any sub objects added by the hook into the caller's list; no
        /// debug logging is done here.
        /// </summary>
        public override  void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("SupportPinPosition.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            // Do not log anything here due to overhead (it is called very often).
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Searches by server object id through InternalFindServerObject and logs the outcome the
        /// same way as FindObject.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject objFound = null;
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting SupportPinPosition[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            try
            {
                objFound = InternalFindServerObject(nServerObjectId);
                return objFound;
            }
            catch (Exception e)
            {
                Logger.DoLog("SupportPinPosition.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (objFound != null)
                {
					Logger.DoLog("SupportPinPosition[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objFound.GetType().Name, OID_Long);
                }
                else
                {
					Logger.DoLog("SupportPinPosition[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Logging wrapper for the reference check; the finally line reports false when an
        /// exception escapes.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool bFound = false;
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting SupportPinPosition[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            try
            {
                bFound = InternalIsReferencedInHierarchy(nOid);
                return bFound;
            }
            catch (Exception e)
            {
                Logger.DoLog("SupportPinPosition.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
				Logger.DoLog("SupportPinPosition[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bFound, OID_Long);
            }
        }
        #endregion

        #region rollback management

        #region IUndo Member
		/// <summary>
		/// Restores one property from the rollback log without calling the server: the stored value
		/// replaces the field directly, so no transaction, rollback entry or update notification is
		/// produced.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the operation is read; each setter records one property
			// per entry.
			UndoProperty property = operation[0];
			PropertyId id = property.Id;
			Object objValue = property.Value;

            switch (id)
            {
				case PropertyId.SupportPinPosition_OffsetX:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldOffsetX.ToString() + "] Orig Value = [" + (objValue != null ? objValue.ToString() : null) + "].", "Undo");
					Object objOriginalValueOffsetX = _fieldOffsetX;
					// The cast requires the stored value to be a boxed double, which is what the
					// OffsetX setter passes to RollbackManager.
					_fieldOffsetX = (double)objValue;
					objValue = objOriginalValueOffsetX;
					break;
				case PropertyId.SupportPinPosition_OffsetY:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldOffsetY.ToString() + "] Orig Value = [" + (objValue != null ? objValue.ToString() : null) + "].", "Undo");
					Object objOriginalValueOffsetY = _fieldOffsetY;
					_fieldOffsetY = (double)objValue;
					objValue = objOriginalValueOffsetY;
					break;
				case PropertyId.SupportPinPosition_RadiusTolerance:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldRadiusTolerance.ToString() + "] Orig Value = [" + (objValue != null ? objValue.ToString() : null) + "].", "Undo");
					Object objOriginalValueRadiusTolerance = _fieldRadiusTolerance;
					_fieldRadiusTolerance = (double)objValue;
					objValue = objOriginalValueRadiusTolerance;
					break;
				case PropertyId.SupportPinPosition_Required:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldRequired.ToString() + "] Orig Value = [" + (objValue != null ? objValue.ToString() : null) + "].", "Undo");
					Object objOriginalValueRequired = _fieldRequired;
					_fieldRequired = (bool)objValue;
					objValue = objOriginalValueRequired;
					break;
                // Pin type entries hold the previous object, so the coupler OID is rebuilt from
                // it: a restored object sets its OID, a restored null sets 0.
                case PropertyId.SupportPinPosition_PinType:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldPinType?.ToString() + "] Orig Value = [" + (objValue != null ? objValue.ToString() : null) + "].", "Undo");
                    SupportPinType objOriginalValuePinType = _fieldPinType;
                    _fieldPinType = (SupportPinType)objValue;
                    if (_fieldPinType != null)
                    {
                        _fieldPinTypeId.SetOID(_fieldPinType.OID_Long,  SessionInstance);
                    }
                    else
                    {
                        _fieldPinTypeId.SetOID(0,  SessionInstance);
                    }
                    objValue = objOriginalValuePinType;
                    break;

                // Property ids this class does not handle go to the custom undo hook.
                default:
                    objValue = OnCustomUndo(id, objValue);
                    break;
            }
        }
        #endregion

        #endregion

        #region find methods internal

        /// <summary>
        /// Context based search for an IObject inside the SupportPinPosition object itself.
        /// </summary>
        /// <param name="nOid">Oid to search for</param>
		/// <returns>IObject or null</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Matches only this object's own OID; any other id is left to the custom hook. The pin
		/// type is searched only by the deep search.
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }

                return OnInternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("SupportPinPosition.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }

        }

        /// <summary>
        /// Context based recursive search for an IObject inside the SupportPinPosition graph object.
        /// All attributes will be searched.
        /// </summary>
        /// <param name="nOid">Oid to search for</param>
		/// <returns>IObject or null</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Checks this object, then the pin type (resolving it from the coupler first if needed),
		/// then recurses into the pin type, and finally asks the custom hook. The first match wins;
		/// null means nothing was found.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
            try
            {
                IObject objOwnedFound;

                if (OID_Long == nOid) return this;

                // NonServer Subobject
                if (_fieldPinType == null && _fieldPinTypeId.IsLoaded)
                {
                    // Resolving here means a deep search can create the pin type proxy even if
                    // PinType was never read.
                    _fieldPinType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<SupportPinType>(SessionInstance, _fieldPinTypeId);
                }
                if (_fieldPinType != null)
                {
                    if (_fieldPinType.OID_Long == nOid) return _fieldPinType;
                    // The recursion runs only when the pin type's own OID did not match.
                    objOwnedFound = ((InternalIObject)_fieldPinType).InternalFindObjectDeep(nOid);
                    if (objOwnedFound != null) return objOwnedFound;
                }


                objOwnedFound = OnInternalFindObjectDeep(nOid);
                return objOwnedFound;
            }
            catch (Exception e)
            {
                Logger.DoLog("SupportPinPosition.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Context based search for an automation exposed object inside this object ("exposed" as in: having a valid ServerObjectId != 0).
        /// </summary>
        /// <param name="nServerObjectId">Oid to search for</param>
		/// <returns>IObject or null</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Compares the server object id with the coupler's OID, so the pin type is found without
		/// being resolved first; it is resolved only on a match. Other ids fall to the custom hook.
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
            try
            {
                if (_fieldPinTypeId.IsLoaded && (_fieldPinTypeId.OID == nServerObjectId))
                {
                    if (_fieldPinType == null)
                    {
                        _fieldPinType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<SupportPinType>(SessionInstance, _fieldPinTypeId);
                    }
                     Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldPinType.ObjectType);
                    return _fieldPinType;
                }

                return OnInternalFindServerObject(nServerObjectId); 
            }
            catch (Exception e)
            {
                Logger.DoLog("SupportPinPosition.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Adds the pin type, when it is a server object, to the dictionary one level below the
        /// caller and recurses into it. Called with level 2, the pin type is recorded at 3. An
        /// object already in the dictionary keeps its first level but is still recursed into.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded,  int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                nHierarchyLevel += 1;

                // NonServer Subobject
                if (!bOnlyIncludeLoaded && _fieldPinType == null && _fieldPinTypeId.IsLoaded)
                {
                    // With bOnlyIncludeLoaded set, an unresolved pin type is skipped instead of
                    // being created.
                    _fieldPinType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<SupportPinType>(SessionInstance, _fieldPinTypeId);
                }
                if (_fieldPinType != null && _fieldPinType.IsServerObject)
                {
                    if (!dictServerObjects.ContainsKey((ServerObjectBase)_fieldPinType))
                    {
                        dictServerObjects.Add((ServerObjectBase)_fieldPinType, nHierarchyLevel);
                    }

                    ((InternalIObject)_fieldPinType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }



                // The hook receives the already incremented level, the same one the pin type was
                // recorded at.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("SupportPinPosition.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Adds only this object before the hook runs; the pin type is not added.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                childObjects.Add(this);

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("SupportPinPosition.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Context based recursive search on whether an object is referenced somewhere in child graph of the current object.
        /// </summary>
		/// <param name="nOid">Oid to search for</param>
		/// <returns>true or false</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Unlike the deep find, this check does not resolve the pin type, so an unresolved
		/// reference is seen only by the custom hook.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }

                // NonServer Subobject
                if (_fieldPinType != null)
                {
                    if (_fieldPinType.OID_Long == nOid)
                    {
                        return true;
                    }
                    // The pin type's own hierarchy is searched only after its OID did not match.
                    if (((InternalIObject)_fieldPinType).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }


                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("SupportPinPosition.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion
    }
}
