using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using System.ServiceModel;
using System.ComponentModel;
using CyretixDataArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using CyretixDataBase = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using CyretixDataBusiness = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using CyretixServiceBusinessObjects = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;   
using System.Net.Sockets;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects  
{
    /// <summary>
    /// List of production control settings &apos;bundles&apos; in 
    ///                 a given use-case.
    /// </summary>
    [Serializable]
    public sealed class ParameterSetInterlocking : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {

		#region Deserialization
        
        /// <summary>
        /// Raises the deserialization event when the deserialization is complete.
        /// Only gets called on Client Side!
        /// </summary>
        /// <param name="sender">The source of the deserialization event.</param>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Deserialized instances have no session, so one is taken from the session set up for
            // deserialization before anything below reads _session.
            SetSessionInstance( Session.InitializingSessionForDeserialization);

            // if this object is not serverBased => is resource object
            if ((_session != null) && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // reset parents after deserialization (parents are NOT serialized!)
            SetParentsAfterDeserialization();
        }
        #endregion
        #region C'tor

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterSetInterlocking"/> class.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ParameterSetInterlocking(ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
        public ParameterSetInterlocking()
        {
            using (new Log4NetRuntimeContextScope("ParameterSetInterlocking()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ParameterSetInterlocking()");
                }
                int _nRetryAttempts = 0;
                lock (this.LockObject)
                {
                    // Retry loop: the counter is passed by ref to ReliableChannelHelper, which
                    // advances it on liveness checks and communication errors; once it reaches
                    // MaxNumberOfRetryAttempts the loop ends without throwing and the object stays
                    // unloaded.
                    while (_nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the service is marked dead and the session is not
                            // initializing, no call is made; only a forced liveness check runs.
                            // During initialization the call is attempted even if the service is
                            // marked dead.
                            if (!SessionInstance.IsServiceAlive
                            && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryAttempts);
                            }
                            else
                            {
                                LoadData(GetChannel().Create());
                                // A successful round trip marks the service alive again for every
                                // other proxy sharing this session.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            // CommunicationException and SocketException count as transient and
                            // are retried; any other exception is logged and rethrown at once,
                            // with no retry.
                            ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempts, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempts, se, SessionInstance);
                        }
                        catch (Exception exp)
                        {
                            Logger.DoLog("ParameterSetInterlocking(): Got exception!", Logger.LogLevel.Error, exp);
                            throw;
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterSetInterlocking"/> class.
        /// </summary>
        /// <param name="session">The session instance.</param>
        public ParameterSetInterlocking(ProxyArch.Objects.Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("ParameterSetInterlocking(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ParameterSetInterlocking(ProxyArch.Session session)");
                }
                int _nRetryAttempts = 0;
                lock (this.LockObject)
                {
                    while (_nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive
                            && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryAttempts);
                            }
                            else
                            {
                                LoadData( GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempts, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempts, se, SessionInstance);
                        }
                        catch (Exception exp)
                        {
                            Logger.DoLog("ParameterSetInterlocking(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exp);
                            throw;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterSetInterlocking"/> class.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="session">The session.</param>
        internal ParameterSetInterlocking(CyretixDataBusiness.ParameterSetInterlocking data , IObject parent, ProxyArch.Objects.Session session):base(session)
        {
            // The parent is set before LoadData so that children created during loading, and the
            // sub-object cache insert, can resolve it.
            SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

      
        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterSetInterlocking"/> class.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="aid">The aid.</param>
        /// <param name="session">The session.</param>
        internal ParameterSetInterlocking(CyretixDataBusiness.ParameterSetInterlocking data
            , IObject parent
            , AssociationId aid
            , ProxyArch.Objects.Session session):base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is assigned after LoadData, so it is not yet set while the data is being
            // loaded.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
            
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterSetInterlocking"/> class.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="notificationCreate">The notification create.</param>
        /// <param name="session">The session instance.</param>
        internal ParameterSetInterlocking(IObject parent
            , NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.ParameterSetInterlocking);

            // A create notification may carry no update; the object is then marked loaded with its
            // members still unset.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterSetInterlocking"/> class.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="aid">The aid.</param>
        /// <param name="session">The session.</param>
        internal ParameterSetInterlocking(IObject parent
            , AssociationId aid
            , ProxyArch.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.ParameterSetInterlocking);
            _aid = aid;
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }
#endregion

        #region Data Access (Set data from server)
            /// <summary>
        /// The LoadData connector for base classes.
        /// It will cast data and call the typed method.
        /// Should only be called internally.
        /// </summary>
        /// <param name="data">The data.</param>
        internal override void LoadDataFromBase(CyretixDataBase.ObjectBase data)
        {
            var newItem = data as CyretixDataBusiness.ParameterSetInterlocking;
            if (newItem != null)
            {
                LoadData(newItem);
            }
        }
        /// <summary>
        /// Loads the data.
        /// </summary>
        /// <param name="data">The data.</param>
        internal void LoadData(CyretixDataBusiness.ParameterSetInterlocking data)
        {
            lock (this.LockObject)
            {
                Logger.DoLog("Loading ParameterSetInterlocking with OID: {0}", data.OID_Long);

                // A resource object that is already loaded is never reloaded; every other object
                // is marked unloaded for the rest of this method, so a throw part-way through
                // leaves IsLoaded false rather than describing half-applied data.
                if (this.IsLoaded && IsResourceObject)
                {
                    return;
                }
                this.IsLoaded = false;
                // check if received oid is temporary ID and update map if necessary
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // update mapping
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                
                // The OID is set before base.LoadData and before the cache insert below, so both
                // see the final id; a negative id with an entry in MapOids has already been
                // swapped for its mapped id at this point, and an unmapped negative id is kept as
                // it came.
                SetOid(data.OID_Long);
                
                base.LoadData(data);

                // Registers under OID_Long, which is the id after any MapOids swap, so a later
                // lookup by the mapped id finds this same instance.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
        
            #region LoadData of member properties

                {
                    // The existing child is updated in place only when both the OID and the object
                    // type match the incoming data, so references other code holds to that child
                    // stay valid; any mismatch replaces it through GetOrCreateNonserver instead.
                    if (data.BoardInputInterlocking != null)
                    {
                        // is updating
                        if (_fieldBoardInputInterlocking != null
                            && this._fieldBoardInputInterlocking.OID_Long == data.BoardInputInterlocking.OID_Long
                            && _fieldBoardInputInterlocking.ObjectType == (ObjectType)data.BoardInputInterlocking.ObjectType_Int )
                        {
                            _fieldBoardInputInterlocking.LoadData(data.BoardInputInterlocking);
                        }
                        else // is creating
                        {
                            _fieldBoardInputInterlocking = ObjectInstanceHelper.GetOrCreateNonserver<CyretixDataBusiness.BoardInputInterlocking, BoardInputInterlocking>(SessionInstance, data.BoardInputInterlocking, this, AssociationId.ParameterSetInterlocking_m_spBoardInputInterlocking, false);
                        }
                    }
                    else
                    {
                        // A null member in the server data clears the local child, so after a load
                        // the field always mirrors the server payload.
                        _fieldBoardInputInterlocking = default(BoardInputInterlocking);
                    }
                }

                {
                    if (data.BoardOutputInterlocking != null)
                    {
                        // is updating
                        if (_fieldBoardOutputInterlocking != null
                            && this._fieldBoardOutputInterlocking.OID_Long == data.BoardOutputInterlocking.OID_Long
                            && _fieldBoardOutputInterlocking.ObjectType == (ObjectType)data.BoardOutputInterlocking.ObjectType_Int )
                        {
                            _fieldBoardOutputInterlocking.LoadData(data.BoardOutputInterlocking);
                        }
                        else // is creating
                        {
                            _fieldBoardOutputInterlocking = ObjectInstanceHelper.GetOrCreateNonserver<CyretixDataBusiness.BoardOutputInterlocking, BoardOutputInterlocking>(SessionInstance, data.BoardOutputInterlocking, this, AssociationId.ParameterSetInterlocking_m_spBoardOutputInterlocking, false);
                        }
                    }
                    else
                    {
                        _fieldBoardOutputInterlocking = default(BoardOutputInterlocking);
                    }
                }
    #endregion
                    
            // Resource objects also go into the static non-server cache; this is the same
            // registration OnDeserialization performs for instances rebuilt client-side.
            if (IsResourceObject) 
            {
                SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
  
            // The object type is set, OnLoadDataComplete runs, and only then is IsLoaded set to
            // true, so the completion hook still sees the object as not yet loaded.
            UpdateObjectType(ObjectType.ParameterSetInterlocking);
            OnLoadDataComplete(data);
            IsLoaded = true;   
            }
        }

         /// <summary>
        /// Reloads this instance.
        /// </summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ParameterSetInterlocking.Reload()");
                }
                int _nRetryAttempts = 0;
                lock (this.LockObject)
                {
                    while (_nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive
                            && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryAttempts);
                            }
                            else
                            {
                                // The reload is keyed by this object's OID, its parent id and the
                                // owning server object id; LoadData then replaces or updates the
                                // children.
                                CyretixDataBusiness.ParameterSetInterlocking data = GetChannel().Reload_Long(
                                   OID_Long,  
        ParentId_Long,
        ServerObjectId
);
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempts, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempts, se, SessionInstance);
                        }
                        catch (Exception exp)
                        {
                            Logger.DoLog("ParameterSetInterlocking.Reload(): Got exception!", Logger.LogLevel.Error, exp);
                            throw;
                        }
                    }
                }
            }
        }
    #endregion

        #region Properties
    #region Member Properties

        [Documentation("")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public BoardInputInterlocking  BoardInputInterlocking
        {
            get
            {
                return _fieldBoardInputInterlocking;
            }
        }

            private BoardInputInterlocking _fieldBoardInputInterlocking;

        [Documentation("")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public BoardOutputInterlocking  BoardOutputInterlocking
        {
            get
            {
                return _fieldBoardOutputInterlocking;
            }
        }

            private BoardOutputInterlocking _fieldBoardOutputInterlocking;
    #endregion
        #endregion

        #region Operations

        /// <summary>
        /// This function is called when an association of this object is modified.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ParameterSetInterlocking.OnUpdatedAssociation()");
                }
                int _nRetryAttempts = 0;
                lock (this.LockObject)
                {
                    while (_nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive
                            && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryAttempts);
                            }
                            else
                            {
                                // ServerObjectId is passed both as the first and the third
                                // argument, and _aid is sent as an int.
                                GetChannel().AssociationChanged_Int_Long(
                                    ServerObjectId
                                    , ParentId_Long
                                    , ServerObjectId
                                    , (int) _aid
                                );
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempts, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref _nRetryAttempts, se, SessionInstance);
                        }
                        catch (Exception exp)
                        {
                            Logger.DoLog("ParameterSetInterlocking.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exp);
                            throw;
                        }
                    }
                }
            }
        }
        #endregion

        #region Service Proxy Channel Factory Helper

        /// <summary>
        /// Gets the channel.
        /// </summary>
        /// <returns>Return the channel.</returns>
        private CyretixServiceBusinessObjects.IParameterSetInterlocking GetChannel()
        {
            return SessionManager.GetChannel<CyretixServiceBusinessObjects.IParameterSetInterlocking>("IParameterSetInterlocking", SessionInstance);
        }

        #region IProxy implementation
        /// <summary>
        /// Helper for Json.Net serialization
        /// </summary>
        /// <returns></returns>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion
        #endregion

        #region Process Events

        #region Process Incoming Notifications From Server

    
        /// <summary>
        /// operation to process notifications for create.
        /// </summary>
        /// <param name="notificationCreate">The notification create.</param>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
                switch ((AssociationId)notificationCreate.AID_Int)
                {
                    case AssociationId.ParameterSetInterlocking_m_spBoardInputInterlocking:

                        // A child whose OID is 0 counts as not yet created and is replaced; a
                        // child that already has a real OID is kept, so a repeated create
                        // notification for it has no effect.
                        if ((_fieldBoardInputInterlocking == null) || (_fieldBoardInputInterlocking.OID_Long == 0))
                        {
                            // ObjectInstanceHelper checks if this notification was originally sent from client
                            _fieldBoardInputInterlocking = ObjectInstanceHelper
                            .GetOrCreateNonserverForCreateNotification<BoardInputInterlocking>(
                                SessionInstance, notificationCreate, this);

                        }
                        break;      
                    case AssociationId.ParameterSetInterlocking_m_spBoardOutputInterlocking:

                        if ((_fieldBoardOutputInterlocking == null) || (_fieldBoardOutputInterlocking.OID_Long == 0))
                        {
                            // ObjectInstanceHelper checks if this notification was originally sent from client
                            _fieldBoardOutputInterlocking = ObjectInstanceHelper
                            .GetOrCreateNonserverForCreateNotification<BoardOutputInterlocking>(
                                SessionInstance, notificationCreate, this);

                        }
                        break;      

                    // Association ids not handled here go to the custom hook instead of being
                    // dropped.
                    default:
                        OnCustomProcessCreateNotification(notificationCreate);
                        break;
                }
        }

        
        /// <summary>
        /// operation to process delete sub object notification.
        /// </summary>
        /// <param name="nDeleteSubObjectOid"> Oid of subobject.</param>
        /// <returns>returns true if a subobject is removed.</returns>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Only the first child whose OID matches is removed; the method returns true right
            // after, and the output child is not checked once the input child matches.
            if ((null != _fieldBoardInputInterlocking) && (((IObject)_fieldBoardInputInterlocking).OID_Long == nDeleteSubObjectOid))
            {
                if (null != ServerParentNamed)
                {
                    // The child is unregistered from the named server parent first when one
                    // exists; the field is cleared either way.
                    ServerParentNamed.RemoveSubObject(_fieldBoardInputInterlocking);
                }
                _fieldBoardInputInterlocking = default(BoardInputInterlocking);
                return true;
            }

            if ((null != _fieldBoardOutputInterlocking) && (((IObject)_fieldBoardOutputInterlocking).OID_Long == nDeleteSubObjectOid))
            {
                if (null != ServerParentNamed)
                {
                    ServerParentNamed.RemoveSubObject(_fieldBoardOutputInterlocking);
                }
                _fieldBoardOutputInterlocking = default(BoardOutputInterlocking);
                return true;
            }
            // false from this method means neither member matched and the custom hook did not
            // handle the OID either.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }


        /// <summary>
        /// operation to process notifications for Update.
        /// </summary>
        /// <param name="notificationUpdate">The notification update.</param>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (CyretixDataArch.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // Each packet carries its own version, which goes to SetVersionAndUpdate together
                // with the new value, so packets within one notification are handled one by one.
                int version = packet.Version;
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.ParameterSetInterlocking_BoardInputInterlocking:
                        // The packet value is cast directly; a NewValue of another type throws
                        // InvalidCastException and stops the loop, leaving later packets
                        // unapplied.
                        this.SetVersionAndUpdate<BoardInputInterlocking>(PropertyId.ParameterSetInterlocking_BoardInputInterlocking, version, ref _fieldBoardInputInterlocking, (BoardInputInterlocking)packet.NewValue);
                        break;
                    case PropertyId.ParameterSetInterlocking_BoardOutputInterlocking:
                        this.SetVersionAndUpdate<BoardOutputInterlocking>(PropertyId.ParameterSetInterlocking_BoardOutputInterlocking, version, ref _fieldBoardOutputInterlocking, (BoardOutputInterlocking)packet.NewValue);
                        break;
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        #endregion
        #endregion

       #region Client-Server Object Cache
        /// <summary>
        /// Ensures that the object is visible in the local object model.
        /// </summary> 
        /// <param name="nOid">OID to find.</param>
        /// <remarks>
        /// This method is for internal use and should not be called by other objects than IObject in the proxy.
        /// </remarks>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override IObject FindObject(int nOid)
        {
            // The int overloads widen to long, which never loses a value, so they behave exactly
            // like the long versions.
            return FindObject((long)nOid);
        }


        /// <summary>
        /// Ensures that the object is visible in the local object model.
        /// </summary> 
        /// <param name="nOid">OID to find.</param>
        /// <remarks>
        /// This method is for internal use and should not be called by other objects than IObject in the proxy.
        /// </remarks>
        /// <returns></returns>
        public override IObject FindObject(long nOid)
        {
            IObject objFound = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ParameterSetInterlocking[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                objFound =  InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ParameterSetInterlocking.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
               // Runs in finally, so the result is logged even when the search threw; objFound is
               // then still null and the log says nothing was found.
               if ( objFound != null )
                {
                   Logger.DoLog("ParameterSetInterlocking[{2}].FindObject({0}) found object type: {1}", nOid, objFound.GetType().Name, OID_Long);
               }
               else
               {
                   Logger.DoLog("ParameterSetInterlocking[{1}].FindObject({0}) did not find Object", nOid, OID_Long);              
               }
            }
            
            return objFound;
        }

        /// <summary>
        /// Ensures that the object is visible in the local object model.
        /// Does a deep search as opposed to FindObject().
        /// </summary> 
        /// <param name="nOid">OID to find.</param>
        /// <remarks>
        /// This method is for internal use and should not be called by other objects than IObject in the proxy.
        /// </remarks>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Ensures that the object is visible in the local object model.
        /// Does a deep search as opposed to FindObject().
        /// </summary> 
        /// <param name="nOid">OID to find.</param>
        /// <remarks>
        /// This method is for internal use and should not be called by other objects than IObject in the proxy.
        /// </remarks>
        /// <returns></returns>
        public override IObject FindObjectDeep(long nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject objFound = null;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ParameterSetInterlocking[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }
                try
                {
                    objFound = InternalFindObjectDeep(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ParameterSetInterlocking.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (objFound != null)
                    {
                        Logger.DoLog("ParameterSetInterlocking[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objFound.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("ParameterSetInterlocking[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }
                
                return objFound;
            }
        }

        /// <summary>
        /// Ensures that the object is visible in the local object model.
        /// Does a deep search as opposed to FindObject().
        /// </summary> 
        /// <param name="bOnlyIncludeLoaded">flag to only include loaded objects.</param>
        /// <param name="nHierarchyLevel">Level of object in hierarchy.</param>
        /// <param name="dictServerObjects">Dictionary of Serverobjects.</param>
        /// <remarks>
        /// This method is for internal use and should not be called by other objects than IObject in the proxy.
        /// </remarks>
        /// <returns></returns>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ParameterSetInterlocking[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }
                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ParameterSetInterlocking.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // dictServerObjects cannot be null in this finally block, because the null
                    // check before the try throws before reaching it.
                    Logger.DoLog("ParameterSetInterlocking[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Ensures that the object is visible in the local object model.
        /// Does a deep search as opposed to FindObject().
        /// </summary> 
        /// <param name="childObjects">List of child Objects.</param>
        /// <remarks>
        /// This method is for internal use and should not be called by other objects than IObject in the proxy.
        /// </remarks>
        /// <returns></returns>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ParameterSetInterlocking.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Ensures that the object is visible in the local object model.
        /// </summary> 
        /// <param name="nServerObjectId">OID to find.</param>
        /// <remarks>
        /// This method is for internal use and should not be called by other objects than IObject in the proxy.
        /// </remarks>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Ensures that the object is visible in the local object model.
        /// </summary> 
        /// <param name="nServerObjectId">OID to find.</param>
        /// <remarks>
        /// This method is for internal use and should not be called by other objects than IObject in the proxy.
        /// </remarks>
        /// <returns></returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject objFound = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ParameterSetInterlocking[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                objFound =  InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ParameterSetInterlocking.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
               if ( objFound != null )
                {
                   Logger.DoLog("ParameterSetInterlocking[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objFound.GetType().Name, OID_Long);
               }
               else
               {
                   Logger.DoLog("ParameterSetInterlocking[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);              
               }
            }
            
            return objFound;
        }

        /// <summary>
        /// Ensures that the object is visible in the local object model.
        /// </summary> 
        /// <param name="nOid">OID of the object</param>
        /// <remarks>
        /// This method is for internal use and should not be called by other objects than IObject in the proxy.
        /// </remarks>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Ensures that the object is visible in the local object model.
        /// </summary> 
        /// <param name="nOid">OID of the object</param>
        /// <remarks>
        /// This method is for internal use and should not be called by other objects than IObject in the proxy.
        /// </remarks>
        /// <returns></returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool bIsReferencedInHierarchy = false;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ParameterSetInterlocking[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }
                try
                {
                    bIsReferencedInHierarchy = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ParameterSetInterlocking.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("ParameterSetInterlocking[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferencedInHierarchy, OID_Long);
                }
                return bIsReferencedInHierarchy;
            }
        }

        /// <summary> 
        ///IUndo implementation
        /// </summary>
        void IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
        {
            // Only the first property of the undo operation is read; the value written back is
            // whatever OnCustomUndo returns.
            UndoProperty prop = operation[0];
            PropertyId id = (PropertyId)prop.Id;
            var value = prop.Value;

            value = OnCustomUndo(id, value);

            prop.Value = value;
        }
        
    #endregion
        
        #region Internal Operations
        /// <summary> 
        /// internal method to find client & server objects
        /// </summary>
        /// <param name="nOid">OID to find.</param>
        /// <remarks>
        /// This method is for internal use.
        /// </remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary> 
        /// internal method to find client & server objects
        /// </summary>
        /// <param name="nOid">OID to find.</param>
        /// <remarks>
        /// This method is for internal use.
        /// </remarks>
        public override IObject InternalFindObject(long nOid)
        {
            IObject objFound;
            try
            {
                // Search order: this object first, then the input child and its subtree, then the
                // output child and its subtree, then the custom hook; the first match wins.
                if (OID_Long == nOid)
                {
                    objFound = this;
                }
                else
                {
                    IObject fieldObj = null;

                    {
                        if (_fieldBoardInputInterlocking != null)
                        {
                            if (_fieldBoardInputInterlocking.OID_Long == nOid)
                            {
                                objFound = _fieldBoardInputInterlocking;
                                return objFound;
                            }
                            fieldObj = ((InternalIObject)_fieldBoardInputInterlocking).InternalFindObject(nOid);
                            if (fieldObj != null)
                            {
                                objFound = fieldObj;
                                return objFound;
                            }
                        }
                    }

                    {
                        if (_fieldBoardOutputInterlocking != null)
                        {
                            if (_fieldBoardOutputInterlocking.OID_Long == nOid)
                            {
                                objFound = _fieldBoardOutputInterlocking;
                                return objFound;
                            }
                            fieldObj = ((InternalIObject)_fieldBoardOutputInterlocking).InternalFindObject(nOid);
                            if (fieldObj != null)
                            {
                                objFound = fieldObj;
                                return objFound;
                            }
                        }
                    }
                    fieldObj = OnInternalFindObject(nOid);
                    objFound = fieldObj;
            }
            }
            catch (Exception ex)
            {
                Logger.DoLog("ParameterSetInterlocking.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            
            return objFound;
        }

        /// <summary>
        /// internal method to find client & server objects deep serach
        /// </summary>
        /// <param name="nOid">OID to find.</param>
        /// <remarks>
        /// This method is for internal use.
        /// </remarks>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// internal method to find client & server objects
        /// </summary>
        /// <param name="nOid">OID to find.</param>
        /// <remarks>
        /// This method is for internal use.
        /// </remarks>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject objFound = null;
                if (OID_Long == nOid)
                {
                    return this;
                }
                else
                {
                    {
                        if (_fieldBoardInputInterlocking != null)
                        {
                            if (_fieldBoardInputInterlocking.OID_Long == nOid)
                            {
                                return _fieldBoardInputInterlocking;
                            }
                            objFound = ((InternalIObject)_fieldBoardInputInterlocking).InternalFindObjectDeep(nOid);
                            if ( objFound != null )
                            {
                                return objFound;
                            }
                        }
                    }

                    {
                        if (_fieldBoardOutputInterlocking != null)
                        {
                            if (_fieldBoardOutputInterlocking.OID_Long == nOid)
                            {
                                return _fieldBoardOutputInterlocking;
                            }
                            objFound = ((InternalIObject)_fieldBoardOutputInterlocking).InternalFindObjectDeep(nOid);
                            if ( objFound != null )
                            {
                                return objFound;
                            }
                        }
                    }
                    objFound = OnInternalFindObjectDeep(nOid);
                    return objFound;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("ParameterSetInterlocking.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// internal method to find server objects
        /// Stop Recursion for the server Object Search does not make 
        /// sense to look for server objects deeper than one level beneath a server object
        /// </summary>
        /// <param name="nServerObjectId">OID to find.</param>
        /// <remarks>
        /// This method is for internal use.
        /// </remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// internal method to find server objects
        /// Stop Recursion for the server Object Search does not make 
        /// sense to look for server objects deeper than one level beneath a server object
        /// </summary>
        /// <param name="nServerObjectId">OID to find.</param>
        /// <remarks>
        /// This method is for internal use.
        /// </remarks>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            // This object's own id is not compared here, only the children and the custom hook are
            // searched.
            try
            {
                IObject objFound = null;
                {
                    if (_fieldBoardInputInterlocking != null)
                    {
                        objFound = ((InternalIObject)_fieldBoardInputInterlocking).InternalFindServerObject(nServerObjectId);
                        if ( objFound != null )
                        {
                            return objFound;
                        }
                    }
                }

                {
                    if (_fieldBoardOutputInterlocking != null)
                    {
                        objFound = ((InternalIObject)_fieldBoardOutputInterlocking).InternalFindServerObject(nServerObjectId);
                        if ( objFound != null )
                        {
                            return objFound;
                        }
                    }
                }
                objFound = OnInternalFindServerObject(nServerObjectId);
                return objFound;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ParameterSetInterlocking.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// internal method to find client & server objects
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">flag to only include loaded objects.</param>
        /// <param name="nHierarchyLevel">Level of object in hierarchy.</param>
        /// <param name="dictServerObjects">Dictionary of Serverobjects.</param>
        /// <remarks>
        /// This method is for internal use.
        /// </remarks>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised once before visiting both children, so siblings get the same
                // depth; the increment changes only this local copy.
                nHierarchyLevel++;

                {
                    // Resource children are skipped, so server objects reachable only through
                    // resource objects are never collected.
                    if (_fieldBoardInputInterlocking != null && !_fieldBoardInputInterlocking.IsResourceObject)
                    {
                        ((InternalIObject)_fieldBoardInputInterlocking).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }

                {
                    if (_fieldBoardOutputInterlocking != null && !_fieldBoardOutputInterlocking.IsResourceObject)
                    {
                        ((InternalIObject)_fieldBoardOutputInterlocking).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ParameterSetInterlocking.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// internal method to find client & server objects
        /// </summary>
        /// <param name="childObjects">List of child Objects.</param>
        /// <remarks>
        /// This method is for internal use.
        /// </remarks>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {

                // This object is always added before its children, so the list is in pre-order;
                // named and resource children are not descended into.
                childObjects.Add(this);

                {
                    if (_fieldBoardInputInterlocking != null && !_fieldBoardInputInterlocking.IsResourceObject && !_fieldBoardInputInterlocking.IsNamedObject)
                    {
                        ((InternalIObject)_fieldBoardInputInterlocking).InternalGetChildSubObjects(childObjects);
                    }
                }

                {
                    if (_fieldBoardOutputInterlocking != null && !_fieldBoardOutputInterlocking.IsResourceObject && !_fieldBoardOutputInterlocking.IsNamedObject)
                    {
                        ((InternalIObject)_fieldBoardOutputInterlocking).InternalGetChildSubObjects(childObjects);
                    }
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ParameterSetInterlocking.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary> 
        /// internal method to check if an object is referenced in
        /// the current hierarchy
        /// </summary>
        /// <param name="nOid">OID of the object.</param>
        /// <returns>Returns true if referenced.</returns>
        /// <remarks>
        /// This method is for internal use.
        /// </remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary> 
        /// internal method to check if an object is referenced in
        /// the current hierarchy
        /// </summary>
        /// <param name="nOid">OID of the object.</param>
        /// <returns>Returns true if referenced.</returns>
        /// <remarks>
        /// This method is for internal use.
        /// </remarks>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // Matches on this object's own OID as well as on its children, so any object asked
                // about itself returns true.
                if (OID_Long == nOid)
                {
                    return true;
                }

                {
                    if (_fieldBoardInputInterlocking != null)
                    {
                        if (_fieldBoardInputInterlocking.OID_Long == nOid)
                        {
                            return true;
                        }
                        if (((InternalIObject)_fieldBoardInputInterlocking).InternalIsReferencedInHierarchy(nOid))
                        {
                            return true;
                        }
                    }
                }

                {
                    if (_fieldBoardOutputInterlocking != null)
                    {
                        if (_fieldBoardOutputInterlocking.OID_Long == nOid)
                        {
                            return true;
                        }
                        if (((InternalIObject)_fieldBoardOutputInterlocking).InternalIsReferencedInHierarchy(nOid))
                        {
                            return true;
                        }
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ParameterSetInterlocking.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    #endregion
    }
}
