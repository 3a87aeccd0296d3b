namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using SiplaceProxyContracts = Cyretix.As.Oib.SiplacePro.Contracts.Data;

    /// <summary>
    /// Proxy for the four board edges of a printer (Left, Right, Front, Rear). Each edge is a
    /// composite child that is either loaded from contract data or built from server notifications.
    /// Searches visit the edges in the fixed order Left, Right, Front, Rear and then call the
    /// custom hook.
    /// </summary>
    [Serializable]
    public sealed class PrinterBoardEdges : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Each edge field may be null when the contract data or a delete notification carries no
        /// edge. Every reader in this class checks for null before use.
        /// </summary>
        private PrinterBoardEdge _fieldLeft;
        private PrinterBoardEdge _fieldRight;
        private PrinterBoardEdge _fieldFront;
        private PrinterBoardEdge _fieldRear;

        #region Constructor

        /// <summary>
        /// Used by serialization.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            //Init the session to relfect
            //that this is deserialized
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            //Add the object to object cache..
            if (_session != null && IsResourceObject)
            {
                // Cached under the OID that was restored with the object. This lets lookups by OID
                // find a deserialized resource object again.
                _session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }

            //call our virtual function to set the
            //parent's after deserialization
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Required constructor
        /// Constructor to createBoardEdges instance.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterBoardEdges(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterBoardEdges()
            : base()
        {
            // Retries the server-side Create until it succeeds or the session's retry limit is
            // reached. nRetries is advanced only inside ReliableChannelHelper through the ref
            // argument, so the loop relies on those calls to end it.
            using (new Log4NetRuntimeContextScope("PrinterBoardEdges()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterBoardEdges()");
                }

                // Counts failed attempts. It starts at zero for every construction and is never
                // reset inside the loop.
                int nRetries = 0;

                // Holding the lock across the whole retry loop keeps LoadData and the notification
                // handlers from seeing a half-built object.
                lock (this.LockObject)
                {
                    //Till we have MAX_NUMBER_OF_RETRY_ATTEMPTS tries..
                    while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        // CommunicationException and SocketException are treated as retryable. Any
                        // other exception is logged and rethrown, so it ends construction at once
                        // without another attempt.
                        try
                        {
                            //First check if service is alive..
                            //IsInitializing check is for allowing server side object creation on client.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                //Figure out if the service is dead..
                                //This will throw exception if service is still dead...
                                //and eventually stop trying..
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                            }
                            else
                            {
                                //Create method in the business object channel.
                                LoadData(GetChannel().Create());

                                //Reset this in case the service has somehow come back to life..
                                SessionInstance.IsServiceAlive = true;

                                //break out of the loop..
                                break;
                            }
                        }

                        catch (System.ServiceModel.CommunicationException CommEx)
                        {
                            //Handle Communitcation problem....
                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, CommEx, SessionInstance);
                        }

                        catch (SocketException SocketEx)
                        {
                            //Handle Communitcation problem....
                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, SocketEx, SessionInstance);
                        }

                        catch (Exception ex)
                        {
                            // The exception is rethrown after logging, so the caller sees the
                            // original failure.
                            Logger.DoLog("PrinterBoardEdges(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Required constructor.
        /// Constructor to createBoardEdges instance.
        /// Use this constructor if you are connecting to more than one SPI adapter using the same proxy API.
        /// </summary>
        /// <param name="session">the session in which the instance will reside.</param>
        public PrinterBoardEdges(ProxyArch.Objects.Session session)
            : base(session)
        {
            // Same retry scheme as the parameterless constructor, but it uses the given session
            // instead of the default one. This allows more than one adapter per process.
            using (new Log4NetRuntimeContextScope("PrinterBoardEdges(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterBoardEdges(ProxyArch.Session session)");
                }

                // Counts failed attempts. It is advanced only by ReliableChannelHelper through the
                // ref argument.
                int nRetries = 0;

                // The lock is held for the whole retry loop so the object is not seen half-loaded.
                lock (this.LockObject)
                {
                    //Till we have MAX_NUMBER_OF_RETRY_ATTEMPTS tries..
                    while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        // Only communication and socket errors are retried. Everything else is
                        // logged and rethrown.
                        try
                        {
                            //First check if service is alive..
                            //IsInitializing check is for allowing server side object creation on client.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                //Figure out if the service is dead..
                                //This will throw exception if service is still dead...
                                //and eventually stop trying..
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                            }
                            else
                            {
                                //Create method in the business object channel.
                                LoadData(GetChannel().Create());

                                //Reset this in case the service has somehow come back to life..
                                SessionInstance.IsServiceAlive = true;

                                //break out of the loop..
                                break;
                            }
                        }

                        catch (System.ServiceModel.CommunicationException CommEx)
                        {
                            //Handle Communitcation problem....
                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, CommEx, SessionInstance);
                        }

                        catch (SocketException SocketEx)
                        {
                            //Handle Communitcation problem....
                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, SocketEx, SessionInstance);
                        }

                        catch (Exception ex)
                        {
                            // Rethrown after logging, so the original exception reaches the
                            // caller.
                            Logger.DoLog("PrinterBoardEdges(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Constructor from data
        /// </summary>
        internal PrinterBoardEdges(SiplaceProxyContracts.Business.Objects.PrinterBoardEdges data, IObject parent, ProxyArch.Objects.Session session)
            : base(session)
        {
            // The parent must be set before LoadData. Child edges are created with this object as
            // their parent, and cache placement depends on it.
            this.SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Variant that also records which association of the parent holds this object.
        /// OnUpdatedAssociation later sends that id to the server.
        /// </summary>
        internal PrinterBoardEdges(SiplaceProxyContracts.Business.Objects.PrinterBoardEdges data, IObject parent, AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
            // The parent is set first, so LoadData and the sub-object cache see the correct owner.
            this.SetParent(parent, false, true);
            LoadData(data);
            // Assigned after LoadData, so the association id does not depend on anything the load
            // does.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor from creation notitfication
        /// </summary>		
        internal PrinterBoardEdges(IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
            : base(session, notificationCreate)
        {
            // Built from a create notification. The state comes from the optional update packets,
            // not from a channel call.
            this.SetParent(parent, false, true);
            UpdateObjectType(ObjectType.PrinterBoardEdges);

            // A create notification may arrive without property data. In that case the edges stay
            // null until later update notifications fill them.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // Marked loaded even though no Create or Reload call was made. LoadData's guard then
            // treats a resource object built this way as already loaded.
            IsLoaded = true; //Data loaded primarily through notification widgets.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Empty shell tied to a parent association. The edges stay null until notifications or
        /// LoadData supply them.
        /// </summary>
        internal PrinterBoardEdges(IObject parent, AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
            this.SetParent(parent, false, true);
            UpdateObjectType(ObjectType.PrinterBoardEdges);
            _aid = aid;
            // Treated as loaded, so a later LoadData on a resource object returns early.
            IsLoaded = true; //Data loaded primarily through notification widgets.
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion Constructor

        /// <summary>
        /// Entry point for loading from the common base contract type. Data of any other concrete
        /// type is ignored silently rather than rejected.
        /// </summary>
        internal override void LoadDataFromBase(SiplaceProxyContracts.Architecture.BaseClasses.ObjectBase data)
        {
            SiplaceProxyContracts.Business.Objects.PrinterBoardEdges dataPrinterBoardEdges = data as
                SiplaceProxyContracts.Business.Objects.PrinterBoardEdges;

            // A null or mismatched object gives a failed cast here, so the call does nothing.
            if (dataPrinterBoardEdges != null)
            {
                LoadData(dataPrinterBoardEdges);
            }
        }

        /// <summary>
        /// Copies contract data into this proxy and its four edges. The data must not be null,
        /// because its OID is read before any check. The whole load runs under LockObject.
        /// </summary>
        internal void LoadData(SiplaceProxyContracts.Business.Objects.PrinterBoardEdges data)
        {
            lock (this.LockObject)
            {
                // This log entry is written before the OID remap below. For new objects it can
                // show the temporary negative OID.
                Logger.DoLog("Loading PrinterBoardEdges with OID: {0}", data.OID_Long);

                // We should not reload a Server object (unless it is a dynamic object)
                if ((this.IsLoaded) && this.IsResourceObject)
                    return;

                // IsLoaded stays false for the duration of the load. It becomes true again only at
                // the very end, so an exception part way through leaves the object marked as not
                // loaded.
                this.IsLoaded = false;

                //According to new specification from the server
                //we need to check if we have new Oid that maps to
                //the Oid in the data. We do this check only for 
                //non server objects
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];

                //Set the OID from the contract data object
                SetOid(data.OID_Long);

                // Load base data
                base.LoadData(data);

                //Added manually to cache object
                //This is necessary to enable retrieval needed by copy API
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);

                // Each edge follows the same rule. If the existing child has the same OID and
                // object type, it is refreshed in place so references held by callers stay valid.
                // Otherwise a child is fetched or created for the matching association. An edge
                // missing in the data is cleared.
                if (data.Left != null)
                {
                    // Both OID and type must match. The same OID with a different type is
                    // replaced, not refreshed.
                    if ((_fieldLeft != null) && (_fieldLeft.OID_Long == data.Left.OID_Long) && ((int)_fieldLeft.ObjectType == data.Left.ObjectType_Int))
                    {
                        _fieldLeft.LoadData(data.Left);
                    }
                    else
                    {
                        _fieldLeft = ObjectInstanceHelper.GetOrCreateNonserver<SiplaceProxyContracts.Business.Objects.PrinterBoardEdge, PrinterBoardEdge>(SessionInstance, data.Left, this, AssociationId.PrinterBoardEdges_m_spLeft, false);
                    }
                }
                else
                {
                    // A missing edge in the data removes the local reference.
                    _fieldLeft = null;
                }

                // Same reuse-or-replace rule as for the left edge, using the right-edge
                // association id.
                if (data.Right != null)
                {
                    if ((_fieldRight != null) && (_fieldRight.OID_Long == data.Right.OID_Long) && ((int)_fieldRight.ObjectType == data.Right.ObjectType_Int))
                    {
                        _fieldRight.LoadData(data.Right);
                    }
                    else
                    {
                        _fieldRight = ObjectInstanceHelper.GetOrCreateNonserver<SiplaceProxyContracts.Business.Objects.PrinterBoardEdge, PrinterBoardEdge>(SessionInstance, data.Right, this, AssociationId.PrinterBoardEdges_m_spRight, false);
                    }
                }

                else
                {
                    // The right edge is absent in the data, so it is dropped.
                    _fieldRight = null;
                }

                // Same reuse-or-replace rule, using the front-edge association id.
                if (data.Front != null)
                {
                    if ((_fieldFront != null) && (_fieldFront.OID_Long == data.Front.OID_Long) && ((int)_fieldFront.ObjectType == data.Front.ObjectType_Int))
                    {
                        _fieldFront.LoadData(data.Front);
                    }
                    else
                    {
                        _fieldFront = ObjectInstanceHelper.GetOrCreateNonserver<SiplaceProxyContracts.Business.Objects.PrinterBoardEdge, PrinterBoardEdge>(SessionInstance, data.Front, this, AssociationId.PrinterBoardEdges_m_spFront, false);
                    }
                }
                else
                {
                    // The front edge is absent in the data, so it is dropped.
                    _fieldFront = null;
                }

                // Same reuse-or-replace rule, using the rear-edge association id.
                if (data.Rear != null)
                {
                    if ((_fieldRear != null) && (_fieldRear.OID_Long == data.Rear.OID_Long) && ((int)_fieldRear.ObjectType == data.Rear.ObjectType_Int))
                    {
                        _fieldRear.LoadData(data.Rear);
                    }
                    else
                    {
                        _fieldRear = ObjectInstanceHelper.GetOrCreateNonserver<SiplaceProxyContracts.Business.Objects.PrinterBoardEdge, PrinterBoardEdge>(SessionInstance, data.Rear, this, AssociationId.PrinterBoardEdges_m_spRear, false);
                    }
                }

                else
                {
                    // The rear edge is absent in the data, so it is dropped.
                    _fieldRear = null;
                }

                // Resource objects also go into the static cache. Together with the early return
                // above, this means they are loaded only once unless IsLoaded is cleared.
                if (IsResourceObject)
                {
                    // Add object to object cache
                    SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }

                // Set after the children are loaded, so the object type matches the contract class
                // even if the base load changed it.
                UpdateObjectType(ObjectType.PrinterBoardEdges);

                // set version
                OnLoadDataComplete(data);

                // Only reached when every step above succeeded.
                this.IsLoaded = true;
            }
        }

        /// <summary>
        /// Required by ProxyAPI to reload this instance.
        /// </summary>
        public override void Reload()
        {
            // Fetches fresh data by OID, parent and server object id, using the same retry scheme
            // as construction. A loaded resource object ignores the result because of LoadData's
            // early return.
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterBoardEdges.Reload()");
                }

                // nRetries is advanced only by ReliableChannelHelper through the ref argument.
                int nRetries = 0;

                // The lock is taken here and again inside LoadData on the same thread. C# lock is
                // reentrant, so this nesting does not block.
                lock (this.LockObject)
                {
                    //Till we have MAX_NUMBER_OF_RETRY_ATTEMPTS tries..
                    while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        // Retries cover communication and socket errors only. Other exceptions are
                        // logged and rethrown.
                        try
                        {
                            //First check if service is alive..
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                //Figure out if the service is dead..
                                //This will throw exception if service is still dead...
                                //and eventually stop trying..
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                            }
                            else
                            {
                                //Call the business object channel to reload this instance.
                                SiplaceProxyContracts.Business.Objects.PrinterBoardEdges data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);

                                //Load the data we got from reload into this instance.
                                LoadData(data);

                                //Reset this in case the service has somehow come back to life..
                                SessionInstance.IsServiceAlive = true;

                                //Exit the loop..
                                break;
                            }
                        }

                        catch (System.ServiceModel.CommunicationException CommEx)
                        {
                            //Handle Communitcation problem....
                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, CommEx, SessionInstance);
                        }

                        catch (SocketException SocketEx)
                        {
                            //Handle Communitcation problem....
                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, SocketEx, SessionInstance);
                        }

                        catch (Exception ex)
                        {
                            // Rethrown after logging, so callers see why the reload failed.
                            Logger.DoLog("PrinterBoardEdges.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Read-only. The edge is replaced only through LoadData or notifications, never by
        /// assignment from callers.
        /// </summary>
        [Documentation("")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public PrinterBoardEdge Left
        {
            get
            {
                return _fieldLeft;
            }
        }

        /// <summary>
        /// Read-only. The value is null when the server has no right edge.
        /// </summary>
        [Documentation("")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public PrinterBoardEdge Right
        {
            get
            {
                return _fieldRight;
            }
        }

        /// <summary>
        /// Read-only. The value is null when the server has no front edge.
        /// </summary>
        [Documentation("")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public PrinterBoardEdge Front
        {
            get
            {
                return _fieldFront;
            }
        }

        /// <summary>
        /// Read-only. The value is null when the server has no rear edge.
        /// </summary>
        [Documentation("")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public PrinterBoardEdge Rear
        {
            get
            {
                return _fieldRear;
            }
        }

        /// <summary>
        /// Reports the association id stored in _aid to the server, using the standard retry loop.
        /// ServerObjectId is passed as both the first and the third argument.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterBoardEdges.OnUpdatedAssociation()");
                }

                // nRetries is advanced only by ReliableChannelHelper through the ref argument.
                int nRetries = 0;

                lock (this.LockObject)
                {
                    //Till we have MAX_NUMBER_OF_RETRY_ATTEMPTS tries..
                    while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        // Communication and socket errors are retried. Other exceptions are logged
                        // and rethrown.
                        try
                        {
                            //First check if service is alive..
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                //Figure out if the service is dead..
                                //This will throw exception if service is still dead...
                                //and eventually stop trying..
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                            }
                            else
                            {
                                //Tell the business object channel that the association changed.
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);

                                //Reset this in case the service has somehow come back to life..
                                SessionInstance.IsServiceAlive = true;

                                //Exit the loop..
                                break;
                            }
                        }

                        catch (System.ServiceModel.CommunicationException CommEx)
                        {
                            //Handle Communitcation problem....
                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, CommEx, SessionInstance);
                        }

                        catch (SocketException SocketEx)
                        {
                            //Handle Communitcation problem....
                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, SocketEx, SessionInstance);
                        }

                        catch (Exception ex)
                        {
                            // Rethrown after logging.
                            Logger.DoLog("PrinterBoardEdges.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looked up through the session on every call, not cached, so each call uses the session's
        /// current channel.
        /// </summary>
        private IPrinterBoardEdges GetChannel()
        {
            return SessionManager.GetChannel<IPrinterBoardEdges>("IPrinterBoardEdges", SessionInstance);
        }

        /// <summary>
        /// Exposes the raw service channel through IProxy.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #region Notification Update Processing

        /// <summary>
        /// Creates a missing edge from a create notification. An edge that already exists with a
        /// non-zero OID is kept, so repeated notifications do not replace it. Unknown association
        /// ids go to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.PrinterBoardEdges_m_spLeft:

                    // An OID of 0 is treated like an absent edge and is replaced.
                    if ((_fieldLeft == null) || (_fieldLeft.OID_Long == 0))
                    {
                        _fieldLeft = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<PrinterBoardEdge>(SessionInstance, notificationCreate, this);
                    }

                    break;

                case AssociationId.PrinterBoardEdges_m_spRight:

                    // Same rule for the right edge: replace only when it is null or has OID 0.
                    if ((_fieldRight == null) || (_fieldRight.OID_Long == 0))
                    {
                        _fieldRight = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<PrinterBoardEdge>(SessionInstance, notificationCreate, this);
                    }

                    break;

                case AssociationId.PrinterBoardEdges_m_spFront:

                    // Same rule for the front edge.
                    if ((_fieldFront == null) || (_fieldFront.OID_Long == 0))
                    {
                        _fieldFront = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<PrinterBoardEdge>(SessionInstance, notificationCreate, this);
                    }

                    break;

                case AssociationId.PrinterBoardEdges_m_spRear:

                    // Same rule for the rear edge.
                    if ((_fieldRear == null) || (_fieldRear.OID_Long == 0))
                    {
                        _fieldRear = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<PrinterBoardEdge>(SessionInstance, notificationCreate, this);
                    }

                    break;

                default:
                    // Associations not declared on this class are left to the custom extension.
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Clears the first edge whose OID matches and returns true. It also detaches that edge
        /// from the named server parent when there is one. When no edge matches, the custom hook
        /// decides.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if ((_fieldLeft != null) && (((IObject)_fieldLeft).OID_Long == nDeleteSubObjectOid))
            {
                // Without a named server parent, only the local reference is cleared.
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldLeft);
                }
                _fieldLeft = null;

                return true;
            }

            // Checked only when the left edge did not match. At most one edge is removed per call.
            if ((_fieldRight != null) && (((IObject)_fieldRight).OID_Long == nDeleteSubObjectOid))
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldRight);
                }
                _fieldRight = null;

                return true;
            }

            // The front edge is checked only when neither the left nor the right edge matched.
            if ((_fieldFront != null) && (((IObject)_fieldFront).OID_Long == nDeleteSubObjectOid))
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldFront);
                }
                _fieldFront = null;

                return true;
            }

            // The rear edge is checked last, before the custom hook.
            if ((_fieldRear != null) && (((IObject)_fieldRear).OID_Long == nDeleteSubObjectOid))
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldRear);
                }
                _fieldRear = null;

                return true;
            }

            // A false result means the OID belongs to no sub-object of this class.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies each packet in order. The packet's NewValue must be a PrinterBoardEdge for the
        /// four edge properties, or the cast throws. Other property ids go to the custom hook.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
            {
                // The version is passed together with the value, so SetVersionAndUpdate can track
                // per-property versions.
                int nNewVersion = notificationUpdatePacket.Version;

                switch ((PropertyId)notificationUpdatePacket.PropertyId_Int)
                {
                    case PropertyId.PrinterBoardEdges_Left:
                        SetVersionAndUpdate(PropertyId.PrinterBoardEdges_Left, nNewVersion, ref _fieldLeft, (PrinterBoardEdge)notificationUpdatePacket.NewValue);
                        break;

                    case PropertyId.PrinterBoardEdges_Right:
                        SetVersionAndUpdate(PropertyId.PrinterBoardEdges_Right, nNewVersion, ref _fieldRight, (PrinterBoardEdge)notificationUpdatePacket.NewValue);
                        break;

                    case PropertyId.PrinterBoardEdges_Front:
                        SetVersionAndUpdate(PropertyId.PrinterBoardEdges_Front, nNewVersion, ref _fieldFront, (PrinterBoardEdge)notificationUpdatePacket.NewValue);
                        break;

                    case PropertyId.PrinterBoardEdges_Rear:
                        SetVersionAndUpdate(PropertyId.PrinterBoardEdges_Rear, nNewVersion, ref _fieldRear, (PrinterBoardEdge)notificationUpdatePacket.NewValue);
                        break;

                    default:
                        OnCustomProcessUpdateNotification(notificationUpdatePacket);
                        break;
                }
            }
        }

        #endregion Notification Update Processing

        #region lookup objects in hierarchy and GetHierarchyChildren

        /// <summary>
        /// Looks for an child object within the current object hierarchy using its OID property.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns>The object found or null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObject(int nOid)
        {
            // The int OID is widened to long, so the result matches the long overload for every
            // int value.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Looks for an child object within the current object hierarchy using its OID property.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns>The object found or null</returns>
        public override ProxyArch.Interfaces.IObject FindObject(long nOid)
        {
            // The result is logged in finally whether the search returns, finds nothing, or
            // throws. That logging is not gated by IsDebugEnabled.
            ProxyArch.Interfaces.IObject obj = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PrinterBoardEdges[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                obj = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterBoardEdges.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (obj != null)
                {
                    Logger.DoLog("PrinterBoardEdges[{2}].FindObject({0}) found object type: {1}",
                        nOid, obj.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("PrinterBoardEdges[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

            return obj;
        }

        /// <summary>
        /// Looks for an child object within the current object hierarchy using its OID property and Type or AssociationId to restrict search further.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns>The object found or null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
        {
            // Widened to long, so the result is the same as the long overload.
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Looks for an child object within the current object hierarchy using its OID property and Type or AssociationId to restrict search further.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns>The object found or null</returns>
        public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
        {
            // Deep search wrapper. Like FindObject, it always logs the outcome in finally.
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                ProxyArch.Interfaces.IObject obj = null;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterBoardEdges[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }
                try
                {
                    obj = InternalFindObjectDeep(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PrinterBoardEdges.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (obj != null)
                    {
                        Logger.DoLog("PrinterBoardEdges[{2}].FindObjectDeep({0}) found object type: {1}",
                            nOid, obj.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("PrinterBoardEdges[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }

                return obj;
            }
        }

        /// <summary>
        /// Gets the hierarchy of all valid ServerObject's from this instance and each of its childobjects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded"></param>
        /// <param name="nHierarchyLevel">An integer representing the depth of the current hierarchy level.</param>
        /// <param name="dictServerObjects">An dictionary containing the current ServerObject's and their corresponding hierarchy level.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // A null dictionary is rejected before any traversal, so the finally block can read
            // Count safely.
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterBoardEdges[{2}]:GetChildServerObjects({0},{1})",
                        bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }
                try
                {
                    // Entries are added to the caller's dictionary. Existing entries are kept and
                    // the dictionary is not cleared.
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PrinterBoardEdges.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("PrinterBoardEdges[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel,
                        OID_Long, dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        ///  Gets the hierarchy of all valid sub objects from this instance and each of its childobjects.
        /// </summary>
        /// <param name="childObjects">A List containing all sub objects in the current object hierarchy.</param>
        public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            // Rejected up front, because the internal method adds to the list without checking it.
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
                Logger.DoLog("PrinterBoardEdges.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Looks for a ServerObject within the current ServerObject hierarchy using its OID property within the dictionary of <ServerObjectBase,int>.
        /// </summary>
        /// <param name="nServerObjectId"></param>
        /// <returns>The ServerObject found or null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            // Widened to long.
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Looks for a ServerObject within the current ServerObject hierarchy using its OID property within the dictionary of <ServerObjectBase,int>.
        /// </summary>
        /// <param name="nServerObjectId"></param>
        /// <returns>The ServerObject found or null</returns>
        public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            // Always logs the outcome in finally, regardless of debug level.
            ProxyArch.Interfaces.IObject obj = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PrinterBoardEdges[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                obj = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterBoardEdges.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (obj != null)
                {
                    Logger.DoLog("PrinterBoardEdges[{2}].FindServerObject({0}) found object type: {1}",
                        nServerObjectId, obj.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("PrinterBoardEdges[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }

            return obj;
        }

        /// <summary>
        /// Checks if a specific object is a sub object in the hierarchy using its OID property.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns>True or False</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Widened to long.
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Checks if a specific object is a sub object in the hierarchy using its OID property.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns>True or False</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // Always logs the result in finally.
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool bIsRef = false;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterBoardEdges[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }
                try
                {
                    bIsRef = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PrinterBoardEdges.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("PrinterBoardEdges[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsRef, OID_Long);
                }

                return bIsRef;
            }
        }

        /// <summary>
        /// Implementation required by IUndo.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is handled. Its value is replaced by
            // whatever the custom hook returns.
            UndoProperty prop = operation[0];
            PropertyId propId = prop.Id;
            object objVal = prop.Value;
            objVal = OnCustomUndo(propId, objVal);
            prop.Value = objVal;
        }

        /// <summary>
        /// Required for each and every object, supports getting the object and its sub objects by Oid
        /// </summary>
        /// <param name="nOid">The Oid of the object being searched for.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
        {
            // Widened to long.
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Required for each and every object, supports getting the object and its sub objects by Oid
        /// </summary>
        /// <param name="nOid">The Oid of the object being searched for.</param>
        public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
        {
            // This object is checked first, then each edge: its own OID, then its subtree. The
            // search stops at the first match, so a duplicate OID resolves to the earliest edge in
            // the order Left, Right, Front, Rear.
            try
            {
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                ProxyArch.Interfaces.IObject objFind = null;
                if (_fieldLeft != null)
                {
                    if (_fieldLeft.OID_Long == nOid)
                    {
                        return _fieldLeft;
                    }
                    objFind = ((InternalIObject)_fieldLeft).InternalFindObject(nOid);
                    if (objFind != null)
                    {
                        return objFind;
                    }
                }
                if (_fieldRight != null)
                {
                    if (_fieldRight.OID_Long == nOid)
                    {
                        return _fieldRight;
                    }
                    objFind = ((InternalIObject)_fieldRight).InternalFindObject(nOid);
                    if (objFind != null)
                    {
                        return objFind;
                    }
                }
                if (_fieldFront != null)
                {
                    if (_fieldFront.OID_Long == nOid)
                    {
                        return _fieldFront;
                    }
                    objFind = ((InternalIObject)_fieldFront).InternalFindObject(nOid);
                    if (objFind != null)
                    {
                        return objFind;
                    }
                }
                if (_fieldRear != null)
                {
                    if (_fieldRear.OID_Long == nOid)
                    {
                        return _fieldRear;
                    }
                    objFind = ((InternalIObject)_fieldRear).InternalFindObject(nOid);
                    if (objFind != null)
                    {
                        return objFind;
                    }
                }
                // Reached only when neither this object nor any edge subtree matched.
                objFind = OnInternalFindObject(nOid);
                return objFind;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterBoardEdges.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Required for each and every object, supports getting the object and its sub objects by Oid
        /// </summary>
        /// <param name="nOid">The Oid of the object being searched for.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            // Widened to long.
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Required for each and every object, supports getting the object and its sub objects by Oid
        /// </summary>
        /// <param name="nOid">The Oid of the object being searched for.</param>
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            // Same visiting order and first-match rule as InternalFindObject, but it recurses
            // through InternalFindObjectDeep on the children.
            try
            {
                ProxyArch.Interfaces.IObject objFind = null;
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                if (_fieldLeft != null)
                {
                    if (_fieldLeft.OID_Long == nOid)
                    {
                        return _fieldLeft;
                    }
                    objFind = ((InternalIObject)_fieldLeft).InternalFindObjectDeep(nOid);
                    if (objFind != null)
                    {
                        return objFind;
                    }
                }
                if (_fieldRight != null)
                {
                    if (_fieldRight.OID_Long == nOid)
                    {
                        return _fieldRight;
                    }
                    objFind = ((InternalIObject)_fieldRight).InternalFindObjectDeep(nOid);
                    if (objFind != null)
                    {
                        return objFind;
                    }
                }
                if (_fieldFront != null)
                {
                    if (_fieldFront.OID_Long == nOid)
                    {
                        return _fieldFront;
                    }
                    objFind = ((InternalIObject)_fieldFront).InternalFindObjectDeep(nOid);
                    if (objFind != null)
                    {
                        return objFind;
                    }
                }
                if (_fieldRear != null)
                {
                    if (_fieldRear.OID_Long == nOid)
                    {
                        return _fieldRear;
                    }
                    objFind = ((InternalIObject)_fieldRear).InternalFindObjectDeep(nOid);
                    if (objFind != null)
                    {
                        return objFind;
                    }
                }
                // The custom deep search runs last.
                objFind = OnInternalFindObjectDeep(nOid);
                return objFind;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterBoardEdges.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Required for each and every object, supports getting only the sub objects by Oid
        /// </summary>
        /// <param name="nServerObjectId">The Oid of the object being searched for.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            // Widened to long.
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Required for each and every object, supports getting only the sub objects by Oid
        /// </summary>
        /// <param name="nServerObjectId">The Oid of the object being searched for.</param>
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            // This object's own OID and the edges' own OIDs are never compared here. Matching is
            // left entirely to each edge's InternalFindServerObject and then to the custom hook.
            try
            {
                ProxyArch.Interfaces.IObject objFind = null;

                if (_fieldLeft != null)
                {
                    objFind = ((InternalIObject)_fieldLeft).InternalFindServerObject(nServerObjectId);
                    if (objFind != null)
                    {
                        return objFind;
                    }
                }
                if (_fieldRight != null)
                {
                    objFind = ((InternalIObject)_fieldRight).InternalFindServerObject(nServerObjectId);
                    if (objFind != null)
                    {
                        return objFind;
                    }
                }
                if (_fieldFront != null)
                {
                    objFind = ((InternalIObject)_fieldFront).InternalFindServerObject(nServerObjectId);
                    if (objFind != null)
                    {
                        return objFind;
                    }
                }
                if (_fieldRear != null)
                {
                    objFind = ((InternalIObject)_fieldRear).InternalFindServerObject(nServerObjectId);
                    if (objFind != null)
                    {
                        return objFind;
                    }
                }
                // Reached only when no edge subtree produced a match.
                objFind = OnInternalFindServerObject(nServerObjectId);

                return objFind;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterBoardEdges.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Goes through all child server objects in a specific object hierarchy level with correct hierarchy level sensitivity.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded"></param>
        /// <param name="nHierarchyLevel">An integer representing the depth of the current hierarchy level.</param>
        /// <param name="dictServerObjects">An dictionary containing the current ServerObject's and their corresponding hierarchy level.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The level is raised once, before the loop, so all four edges are reported one level
            // deeper than this object. Example: called with 2, the edges receive 3.
            try
            {
                nHierarchyLevel++;
                // Resource edges are skipped, so shared resource objects are not collected as
                // children of this object.
                if ((_fieldLeft != null) && !_fieldLeft.IsResourceObject)
                {
                    ((InternalIObject)_fieldLeft).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((_fieldRight != null) && !_fieldRight.IsResourceObject)
                {
                    ((InternalIObject)_fieldRight).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((_fieldFront != null) && !_fieldFront.IsResourceObject)
                {
                    ((InternalIObject)_fieldFront).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((_fieldRear != null) && !_fieldRear.IsResourceObject)
                {
                    ((InternalIObject)_fieldRear).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The custom hook gets the already raised level.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterBoardEdges.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Goes through all child sub objects in a specific object hierarchy.
        /// </summary>
        /// <param name="childObjects">A List containing all sub objects in the current object hierarchy</param>
        public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            // This object is added before its children, giving a pre-order list. Resource edges
            // and named edges are not descended into, so their subtrees are left out.
            try
            {
                childObjects.Add(this);
                if ((_fieldLeft != null) && !_fieldLeft.IsResourceObject && !_fieldLeft.IsNamedObject)
                {
                    ((InternalIObject)_fieldLeft).InternalGetChildSubObjects(childObjects);
                }
                if ((_fieldRight != null) && !_fieldRight.IsResourceObject && !_fieldRight.IsNamedObject)
                {
                    ((InternalIObject)_fieldRight).InternalGetChildSubObjects(childObjects);
                }
                if ((_fieldFront != null) && !_fieldFront.IsResourceObject && !_fieldFront.IsNamedObject)
                {
                    ((InternalIObject)_fieldFront).InternalGetChildSubObjects(childObjects);
                }
                if ((_fieldRear != null) && !_fieldRear.IsResourceObject && !_fieldRear.IsNamedObject)
                {
                    ((InternalIObject)_fieldRear).InternalGetChildSubObjects(childObjects);
                }
                // Custom children are appended after the four edges.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterBoardEdges.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Checks if a specific object is a sub object in the hierarchy using its OID property.
        /// </summary>
        /// <param name="nOid"></param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Widened to long.
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Checks if a specific object is a sub object in the hierarchy using its OID property.
        /// </summary>
        /// <param name="nOid"></param>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            // Returns true as soon as this object, any edge, or anything inside an edge's subtree
            // has the OID. The custom hook is consulted last.
            try
            {
                if (this.OID_Long == nOid)
                {
                    return true;
                }
                if (_fieldLeft != null)
                {
                    if (_fieldLeft.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldLeft).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldRight != null)
                {
                    if (_fieldRight.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldRight).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldFront != null)
                {
                    if (_fieldFront.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldFront).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldRear != null)
                {
                    if (_fieldRear.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldRear).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterBoardEdges.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion lookup objects in hierarchy and GetHierarchyChildren
    }
}
