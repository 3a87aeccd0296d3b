using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Drawing;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Contracts;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;
using Cyretix.As.Oib.SiplacePro.Common.Types.Enums;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Proxy.Communication.Interfaces;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Interfaces.Converters;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;

using Cyretix.As.Oib.SiplacePro.Proxy;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Collections;

using ServiceRef = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using DataRef = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// This interface defines a circular lead.  Dimensions are in millimeters.
    /// </summary>
    [Serializable()]
    public sealed class LeadBallCircle: NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Instance Member Variables

        /// <summary>
        /// object color
        /// </summary>
        private System.Drawing.Color _fieldColor;

        /// <summary>
        /// illumination value of the lead to be used with a placement machine vision system
        /// </summary>
        private int _fieldReflectivity = -1;

        /// <summary>
        /// object diameter in mm
        /// </summary>
        private double _fieldDiameter = 0.25;

        /// <summary>
        /// tolerance applied to lead diameter in mm
        /// </summary>
        private double _fieldDiameterTol = 0.005;

        /// <summary>
        /// offset vector X in mm
        /// </summary>
        private double _fieldOffsetX;

        /// <summary>
        /// offset vector Y in mm
        /// </summary>
        private double _fieldOffsetY;

        /// <summary>
        /// specifies if the lead is brighter than the background
        /// </summary>
        private bool _fieldFeatureIsBright = true;

        #endregion


        #region Constructors

        /// <summary>
        /// constructor for constructing with initial data
        /// </summary>
        /// <remarks>For internal use only.</remarks>
        /// <param name="objColor">Color of the lead.</param>
        /// <param name="nReflectivity">Illumination values between -1 (dull) and 100 (reflective) to be used with a placement machine vision system.  Default = -1.</param>
        /// <param name="dDiameter">Object diameter as expressed in mm's.</param>
        /// <param name="dDiameterTol">Tolerances affect the vision system search area. Typically you would adjust these properties only when dealing with leads of unusual dimensions.  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing and/or the placing of less than acceptable components.</param>
        /// <param name="dOffsetX">Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.</param>
        /// <param name="dOffsetY">Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.</param>
        /// <param name="bFeatureIsBright">Specifies if lead is brighter than background (contrast)</param>
        /// <exception cref="CFailException">when an operation fails.</exception>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadBallCircle(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LeadBallCircle(Nullable<System.Drawing.Color> objColor, Nullable<int> nReflectivity, Nullable<double> dDiameter, Nullable<double> dDiameterTol, Nullable<double> dOffsetX, Nullable<double> dOffsetY, Nullable<bool> bFeatureIsBright): base()
        {
            // The constructor runs the create call on the server, loads the returned data into
            // this instance, and commits the session transaction. The obsolete overloads use
            // base(), which takes the session from the base class default. The overloads with a
            // Session argument bind to the given adapter session.
            using (new Log4NetRuntimeContextScope("LeadBallCircle"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting LeadBallCircle(objColor,nReflectivity,dDiameter,dDiameterTol,dOffsetX,dOffsetY,bFeatureIsBright)");
                }
                // The transaction scope spans the whole retry loop, so the commit is reached only
                // when the loop ends without an exception escaping it.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int retryAttempts = 0;

                    lock (LockObject)
                    {
                        // ForceCheckAlive and HandleCommunicationError both receive retryAttempts
                        // by ref. They are the only places that advance it, so the loop ends once
                        // they push it to MaxNumberOfRetryAttempts.
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            #region Connection Re-establish & Retry Logic

                            try
                            {
                                // When the service is marked dead and the session is not
                                // initializing, no remote call is made. The loop checks liveness,
                                // restarts, and tests the condition again. During initialization
                                // the call is attempted even if the service is marked dead.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    continue;
                                }
                            #endregion

                            // Only arguments that have a value overwrite the new data object. A
                            // null argument leaves that field at the data object's own default, so
                            // passing all nulls sends an object carrying only those defaults.
                            DataRef.LeadBallCircle returnData = new DataRef.LeadBallCircle();

                            if (objColor.HasValue)
                            {
                                returnData.Color = objColor.Value;
                            }
                            if (nReflectivity.HasValue)
                            {
                                returnData.Reflectivity = nReflectivity.Value;
                            }
                            if (dDiameter.HasValue)
                            {
                                returnData.Diameter = dDiameter.Value;
                            }
                            if (dDiameterTol.HasValue)
                            {
                                returnData.DiameterTol = dDiameterTol.Value;
                            }
                            if (dOffsetX.HasValue)
                            {
                                returnData.OffsetX = dOffsetX.Value;
                            }
                            if (dOffsetY.HasValue)
                            {
                                returnData.OffsetY = dOffsetY.Value;
                            }
                            if (bFeatureIsBright.HasValue)
                            {
                                returnData.FeatureIsBright = bFeatureIsBright.Value;
                            }
                            
                            // The server's reply, not the arguments, becomes the local state. Any
                            // value the server changes or assigns, such as the OID, is what this
                            // instance ends up holding.
                            LoadData(GetChannel().CreateWithInitialData(returnData));
                            // The service is marked alive only after a remote call returns, so a
                            // failed attempt never sets this flag.
                            SessionInstance.IsServiceAlive = true;
                            break;
                            #region Connection Re-establish & Retry Logic
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                // Communication and socket failures are counted and the attempt is
                                // retried. Any other exception falls through to the last catch, is
                                // logged and rethrown at once without a retry.
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("LeadBallCircle(System.Drawing.Color? objColor,int? nReflectivity,double? dDiameter,double? dDiameterTol,double? dOffsetX,double? dOffsetY,bool? bFeatureIsBright): Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }

                        #endregion
                    }

                    // The commit runs after the lock is released and the loop has ended.
                    transactionScope.Commit();
                }

            }
        }

        /// <summary>
        /// constructor for constructing with initial data
        /// </summary>
        /// <remarks>For internal use only.</remarks>
        /// <param name="objColor">Color of the lead.</param>
        /// <param name="nReflectivity">Illumination values between -1 (dull) and 100 (reflective) to be used with a placement machine vision system.  Default = -1.</param>
        /// <param name="dDiameter">Object diameter as expressed in mm's.</param>
        /// <param name="dDiameterTol">Tolerances affect the vision system search area. Typically you would adjust these properties only when dealing with leads of unusual dimensions.  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing and/or the placing of less than acceptable components.</param>
        /// <param name="dOffsetX">Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.</param>
        /// <param name="dOffsetY">Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.</param>
        /// <param name="bFeatureIsBright">Specifies if lead is brighter than background (contrast)</param>
        /// <param name="session">Adapter specific session for this connection.</param>
        /// <exception cref="CFailException">when an operation fails.</exception>
        public LeadBallCircle(Nullable<System.Drawing.Color> objColor, Nullable<int> nReflectivity, Nullable<double> dDiameter, Nullable<double> dDiameterTol, Nullable<double> dOffsetX, Nullable<double> dOffsetY, Nullable<bool> bFeatureIsBright, Session session): base(session)
        {
            using (new Log4NetRuntimeContextScope("LeadBallCircle"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting LeadBallCircle(objColor,nReflectivity,dDiameter,dDiameterTol,dOffsetX,dOffsetY,bFeatureIsBright)");
                }
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int retryAttempts = 0;

                    lock (LockObject)
                    {
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            #region Connection Re-establish & Retry Logic

                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    continue;
                                }
                            #endregion

                            DataRef.LeadBallCircle returnData = new DataRef.LeadBallCircle();

                            if (objColor.HasValue)
                            {
                                returnData.Color = objColor.Value;
                            }
                            if (nReflectivity.HasValue)
                            {
                                returnData.Reflectivity = nReflectivity.Value;
                            }
                            if (dDiameter.HasValue)
                            {
                                returnData.Diameter = dDiameter.Value;
                            }
                            if (dDiameterTol.HasValue)
                            {
                                returnData.DiameterTol = dDiameterTol.Value;
                            }
                            if (dOffsetX.HasValue)
                            {
                                returnData.OffsetX = dOffsetX.Value;
                            }
                            if (dOffsetY.HasValue)
                            {
                                returnData.OffsetY = dOffsetY.Value;
                            }
                            if (bFeatureIsBright.HasValue)
                            {
                                returnData.FeatureIsBright = bFeatureIsBright.Value;
                            }
                            
                            LoadData(GetChannel().CreateWithInitialData(returnData));
                            SessionInstance.IsServiceAlive = true;
                            break;
                            #region Connection Re-establish & Retry Logic
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("LeadBallCircle(System.Drawing.Color? objColor,int? nReflectivity,double? dDiameter,double? dDiameterTol,double? dOffsetX,double? dOffsetY,bool? bFeatureIsBright, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }

                        #endregion
                    }

                    transactionScope.Commit();
                }

            }
        }


        /// <summary>
        /// OnDeserialization(object sender)
        /// </summary>
        void IDeserializationCallback.OnDeserialization(System.Object sender)
        {
            // The session must be set before the cache test below, because _session is read right
            // after. Restoring parents comes last, so this object is already cached when its
            // parents are reattached.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects enter the static non-server cache, keyed by OID_Long. Other
            // objects are not registered here.
            if ((_session != null) && (IsResourceObject))
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// default constructor
        /// </summary>
        /// <remarks>For internal use only.</remarks>
        /// <exception cref="CFailException">when an operation fails.</exception>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadBallCircle(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LeadBallCircle(): base()
        {
            using (new Log4NetRuntimeContextScope("LeadBallCircle()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting LeadBallCircle()");
                }
                // Unlike the overloads with initial data, this constructor opens no
                // TransactionScope around the create call.
                int retryAttempts = 0;

                lock (LockObject)
                {
                    while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        #region Connection Re-establish & Retry Logic

                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                continue;
                            }
                        #endregion

                            // Create() takes no initial data, so the server decides every starting
                            // value and LoadData copies them in.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                        break;

                        #region Connection Re-establish & Retry Logic
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("LeadBallCircle(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                #endregion
            }

            }
        }

        /// <summary>
        /// default constructor
        /// </summary>
        /// <param name="session">Adapter specific session for this connection.</param>
        /// <remarks>For internal use only.</remarks>
        /// <exception cref="CFailException">when an operation fails.</exception>
        public LeadBallCircle(Session session): base(session)
        {
            using (new Log4NetRuntimeContextScope("LeadBallCircle(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting LeadBallCircle()");
                }
                int retryAttempts = 0;

                lock (LockObject)
                {
                    while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        #region Connection Re-establish & Retry Logic

                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                continue;
                            }
                        #endregion

                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                        break;

                        #region Connection Re-establish & Retry Logic
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("LeadBallCircle(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                #endregion
            }

            }
        }

        /// <summary>
        /// Internal constructor used during tree structure building.
        /// </summary>
        internal LeadBallCircle(DataRef.LeadBallCircle data, IObject parent, Session session): base(session)
        {
            // This constructor makes no remote call. The parent is set before LoadData so that the
            // parent is already known when the data is loaded and the object is cached. The
            // sub-object cache entry is added last.
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Internal constructor for creating a subobject with an AssociationId.
        /// </summary>
        /// <exception cref="CFailException">when an operation fails.</exception>
        internal LeadBallCircle(DataRef.LeadBallCircle data, IObject parent, AssociationId aid, Session session): base(session)
        {
            // The association id is stored after LoadData, so nothing LoadData does reads it from
            // this constructor's argument.
            this.SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Internal constructor for setting the parent and OID of a subobject that is created but not pushed yet to the Plant Model.
        /// </summary>
        /// <param name="parent">The subobject parent where this subobject will be added.</param>
        /// <param name="notificationCreate">The NotificationCreate that was received for this subobject.</param>
        /// <param name="session">Adapter specific session for this connection.</param>
        /// <exception cref="CFailException">when an operation fails.</exception>
        internal LeadBallCircle(IObject parent, NotificationCreateSubObject notificationCreate, Session session): base(session, notificationCreate)
        {
            // The object type is set explicitly because no data object is loaded here. The server
            // notice supplies the OID through the base constructor, and any property values come
            // only from the optional update below.
            this.SetParent(parent, false, true);
            this.UpdateObjectType(ObjectType.LeadBallCircle);
            // A create notice may arrive without property values. In that case the fields keep
            // their initializer defaults: Reflectivity -1, Diameter 0.25, DiameterTol 0.005,
            // FeatureIsBright true, and zero offsets.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // IsLoaded is set to true without any data load. Later LoadData calls on a resource
            // object therefore return early.
            this.IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Internal constructor for setting the parent and OID of a subobject that is created but not pushed yet to the Plant Model.
        /// </summary>
        /// <param name="parent">The subobject parent where this subobject will be added.</param>
        /// <param name="aid">The association id of this subobject.</param>
        /// <param name="session">Adapter specific session for this connection.</param>
        /// <exception cref="CFailException">when an operation fails.</exception>
        internal LeadBallCircle(IObject parent, AssociationId aid, Session session): base(session)
        {
            // This sets up a local sub-object with only parent, type and association id. Every
            // property keeps its field initializer until a load or a notice changes it.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.LeadBallCircle);
            _aid = aid;
            this.IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion

        /// <summary>
        /// The base class passes a generic data object. Data of any other runtime type is silently
        /// ignored and leaves this object unchanged.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            DataRef.LeadBallCircle myDataRef = data as DataRef.LeadBallCircle;
            if (myDataRef != null)
            {
                LoadData(myDataRef);
            }
        }

        /// <summary>
        /// LoadData copies a server data object into the fields under the object lock and registers
        /// the object in the session caches.
        /// </summary>
        internal void LoadData(DataRef.LeadBallCircle data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded is never overwritten. Its later Reload
                // results and tree-building data are dropped here. Only non-resource objects take
                // fresh data every time.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                Logger.DoLog("Loading LeadBallCircle with OID: {0}", data.OID_Long);
                // IsLoaded stays false while the fields are being replaced. If anything below
                // throws, it is left false, so the object is not treated as loaded.
                IsLoaded = false;
                // Re-associate OIDs for new objects, if necessary
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // Reload the OID
                SetOid(data.OID_Long);
                // The base data is loaded before this object registers under OID_Long, so the base
                // state is in place when the object becomes visible in the cache.
                base.LoadData(data);
                // This registration runs for every object that reaches this point. Resource
                // objects are also added to the static cache below, so they appear in both caches.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                this._fieldColor = data.Color;
                this._fieldReflectivity = data.Reflectivity;
                this._fieldDiameter = data.Diameter;
                this._fieldDiameterTol = data.DiameterTol;
                this._fieldOffsetX = data.OffsetX;
                this._fieldOffsetY = data.OffsetY;
                this._fieldFeatureIsBright = data.FeatureIsBright;
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                // The object type is set after the fields are loaded, and OnLoadDataComplete sees
                // a fully filled object before IsLoaded turns true.
                UpdateObjectType(ObjectType.LeadBallCircle);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// This method reloads the object from the Center.
        /// </summary>
        /// <exception cref="CFailException">when an operation fails.</exception>
        public override void Reload()
        {
            // Reload asks the server for this object by OID, parent and server object id, and
            // passes the result through LoadData. A loaded resource object therefore keeps its
            // current values.
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting LeadBallCircle.Reload()");
                }
                int retryAttempts = 0;

                // All remote calls and field changes on one instance serialize on LockObject, so a
                // reload cannot interleave with a property set on another thread.
                lock (LockObject)
                {
                    while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        #region Connection Re-establish & Retry Logic

                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                continue;
                            }
                        #endregion

                            DataRef.LeadBallCircle returnData = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(returnData);
                            SessionInstance.IsServiceAlive = true;
                        break;

                        #region Connection Re-establish & Retry Logic
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("LeadBallCircle.Reload(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                #endregion
            }

            }
        }


        #region Instance Properties


        /// <summary>
        /// Color of the lead.
        /// </summary>
        [Documentation("Color of the lead.")]
        [DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public System.Drawing.Color Color
        {
            get
            {
                return this._fieldColor;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_System.Drawing.Color Color"))
                {
                    // Setting the current value returns before any transaction or remote call, so
                    // no rollback entry is recorded. Color.Equals also compares the name and
                    // known-color state, not just ARGB. A named colour and a FromArgb colour with
                    // the same ARGB are therefore unequal and still reach the server.
                    if (_fieldColor.Equals(value))
                    {
                        return;
                    }

                    // Each property set is its own transaction scope around a single remote set
                    // call.
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int retryAttempts = 0;

                        lock (LockObject)
                        {
                            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                #region Connection Re-establish & Retry Logic

                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    continue;
                                }
                                #endregion

                                    // The server is written first. If the call throws, no rollback
                                    // entry is recorded and the local field keeps its old value,
                                    // so local and server state do not diverge on a failed
                                    // attempt.
                                    GetChannel().set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // The old value is recorded before the field is overwritten.
                                    // The undo handler later receives this value through
                                    // UndoOperation.
                                    RollbackManager.Set(_fieldColor, PropertyId.LeadBallCircle_Color, this);
                                    _fieldColor = value;
                                    SessionInstance.IsServiceAlive = true;
                                break;

                                #region Connection Re-establish & Retry Logic
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("LeadBallCircle:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                        #endregion
                    }


                        // The commit sits outside the lock, after the retry loop has ended.
                        transactionScope.Commit();
                    }

                }
            }
        }

        /// <summary>
        /// Illumination values between -1 (dull) and 100 (reflective) to be used with a placement machine vision system.  Default = -1.
        /// </summary>
        /// <exception cref="CFailException">when an operation fails.</exception>
        [RangeValue(-1, 100)]
        [DefaultValue(-1)]
        [Documentation("Illumination values between -1 (dull) and 100 (reflective) to be used with a placement machine vision system.  Default = -1.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int Reflectivity
        {
            get
            {
                return this._fieldReflectivity;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_int Reflectivity"))
                {
                    // Int equality: setting the same number skips the server round trip and the
                    // rollback entry.
                    if (_fieldReflectivity.Equals(value))
                    {
                        return;
                    }

                    // The range attribute lists -1 to 100. Nothing in this setter checks the
                    // value, so an out-of-range number goes to the server unchanged.
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int retryAttempts = 0;

                        lock (LockObject)
                        {
                            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                #region Connection Re-establish & Retry Logic

                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    continue;
                                }
                                #endregion

                                    GetChannel().set_Reflectivity_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldReflectivity, PropertyId.LeadBallCircle_Reflectivity, this);
                                    _fieldReflectivity = value;
                                    SessionInstance.IsServiceAlive = true;
                                break;

                                #region Connection Re-establish & Retry Logic
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("LeadBallCircle:int Reflectivity: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                        #endregion
                    }


                        transactionScope.Commit();
                    }

                }
            }
        }

        /// <summary>
        /// Object diameter as expressed in mm's.
        /// </summary>
        /// <exception cref="CFailException">when an operation fails.</exception>
        [RangeValue(0, 1000)]
        [DefaultValue(0.25)]
        [Documentation("Object diameter as expressed in mm's.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double Diameter
        {
            get
            {
                return this._fieldDiameter;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double Diameter"))
                {
                    // double.Equals is an exact comparison. A value differing only in the last bit
                    // is sent to the server. NaN equals NaN, so assigning NaN twice sends it only
                    // once.
                    if (_fieldDiameter.Equals(value))
                    {
                        return;
                    }

                    // The range attribute lists 0 to 1000. This setter does not check it before
                    // the remote call.
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int retryAttempts = 0;

                        lock (LockObject)
                        {
                            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                #region Connection Re-establish & Retry Logic

                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    continue;
                                }
                                #endregion

                                    // Order matters: remote set, then rollback record, then local
                                    // field. Swapping them would leave a rollback entry or a
                                    // changed field after a failed call.
                                    GetChannel().set_Diameter_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldDiameter, PropertyId.LeadBallCircle_Diameter, this);
                                    _fieldDiameter = value;
                                    SessionInstance.IsServiceAlive = true;
                                break;

                                #region Connection Re-establish & Retry Logic
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("LeadBallCircle:double Diameter: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                        #endregion
                    }


                        transactionScope.Commit();
                    }

                }
            }
        }

        /// <summary>
        /// Tolerances affect the vision system search area. Typically you would adjust these properties only when dealing with leads of unusual dimensions.  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing and/or the placing of less than acceptable components.
        /// </summary>
        /// <exception cref="CFailException">when an operation fails.</exception>
        [RangeValue(0, 100)]
        [DefaultValue(0.005)]
        [Documentation("Tolerances affect the vision system search area. Typically you would adjust these properties only when dealing with leads of unusual dimensions.  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing and/or the placing of less than acceptable components.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double DiameterTol
        {
            get
            {
                return this._fieldDiameterTol;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double DiameterTol"))
                {
                    if (_fieldDiameterTol.Equals(value))
                    {
                        return;
                    }

                    // The range attribute lists 0 to 100. It is not enforced here before sending.
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int retryAttempts = 0;

                        lock (LockObject)
                        {
                            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                #region Connection Re-establish & Retry Logic

                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    continue;
                                }
                                #endregion

                                    // Diameter and DiameterTol are sent separately, each in its
                                    // own transaction, so setting both takes two server calls.
                                    GetChannel().set_DiameterTol_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldDiameterTol, PropertyId.LeadBallCircle_DiameterTol, this);
                                    _fieldDiameterTol = value;
                                    SessionInstance.IsServiceAlive = true;
                                break;

                                #region Connection Re-establish & Retry Logic
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("LeadBallCircle:double DiameterTol: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                        #endregion
                    }


                        transactionScope.Commit();
                    }

                }
            }
        }

        /// <summary>
        /// Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.
        /// </summary>
        /// <exception cref="CFailException">when an operation fails.</exception>
        [RangeValue(-100, 100)]
        [DefaultValue(0)]
        [Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetX
        {
            get
            {
                return this._fieldOffsetX;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double OffsetX"))
                {
                    if (_fieldOffsetX.Equals(value))
                    {
                        return;
                    }

                    // The range attribute lists -100 to 100. It is not enforced here.
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int retryAttempts = 0;

                        lock (LockObject)
                        {
                            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                #region Connection Re-establish & Retry Logic

                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    continue;
                                }
                                #endregion

                                    // Server write, then rollback record, then local field. A
                                    // thrown call leaves OffsetX and the undo history untouched.
                                    GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldOffsetX, PropertyId.LeadBallCircle_OffsetX, this);
                                    _fieldOffsetX = value;
                                    SessionInstance.IsServiceAlive = true;
                                break;

                                #region Connection Re-establish & Retry Logic
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("LeadBallCircle:double OffsetX: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                        #endregion
                    }


                        transactionScope.Commit();
                    }

                }
            }
        }

        /// <summary>
        /// Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.
        /// </summary>
        /// <exception cref="CFailException">when an operation fails.</exception>
        [RangeValue(-100, 100)]
        [DefaultValue(0)]
        [Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetY
        {
            get
            {
                return this._fieldOffsetY;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double OffsetY"))
                {
                    if (_fieldOffsetY.Equals(value))
                    {
                        return;
                    }

                    // The range attribute lists -100 to 100. It is not enforced here.
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int retryAttempts = 0;

                        lock (LockObject)
                        {
                            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                #region Connection Re-establish & Retry Logic

                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    continue;
                                }
                                #endregion

                                    // Server write, then rollback record, then local field. A
                                    // thrown call leaves OffsetY and the undo history untouched.
                                    GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldOffsetY, PropertyId.LeadBallCircle_OffsetY, this);
                                    _fieldOffsetY = value;
                                    SessionInstance.IsServiceAlive = true;
                                break;

                                #region Connection Re-establish & Retry Logic
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("LeadBallCircle:double OffsetY: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                        #endregion
                    }


                        transactionScope.Commit();
                    }

                }
            }
        }

        /// <summary>
        /// Specifies if lead is brighter than background (contrast)
        /// </summary>
        /// <exception cref="CFailException">when an operation fails.</exception>
        [DefaultValue(true)]
        [Documentation("Specifies if lead is brighter than background (contrast)")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool FeatureIsBright
        {
            get
            {
                return this._fieldFeatureIsBright;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool FeatureIsBright"))
                {
                    if (_fieldFeatureIsBright.Equals(value))
                    {
                        return;
                    }

                    // A bool has only two states, so every call that passes the equality check
                    // flips the contrast on the server.
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int retryAttempts = 0;

                        lock (LockObject)
                        {
                            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                #region Connection Re-establish & Retry Logic

                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    continue;
                                }
                                #endregion

                                    // Server write, then rollback record, then local field. A
                                    // thrown call leaves FeatureIsBright and the undo history
                                    // untouched.
                                    GetChannel().set_FeatureIsBright_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldFeatureIsBright, PropertyId.LeadBallCircle_FeatureIsBright, this);
                                    _fieldFeatureIsBright = value;
                                    SessionInstance.IsServiceAlive = true;
                                break;

                                #region Connection Re-establish & Retry Logic
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("LeadBallCircle:bool FeatureIsBright: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                        #endregion
                    }


                        transactionScope.Commit();
                    }

                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Called when association updated is sent by the server for this object.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // This is called when the server reports a changed association. The current _aid is
            // pushed back to the server as an int, with the same retry rules as the property
            // setters.
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting LeadBallCircle.OnUpdatedAssociation()");
                }
                int retryAttempts = 0;

                lock (LockObject)
                {
                    while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        #region Connection Re-establish & Retry Logic

                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                continue;
                            }
                        #endregion

                            // The association id enum is sent as its int value. The first and
                            // third arguments are both ServerObjectId.
                            GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (int)(_aid));
                            SessionInstance.IsServiceAlive = true;
                        break;

                        #region Connection Re-establish & Retry Logic
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("LeadBallCircle.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                #endregion
            }

            }
        }

        /// <summary>
        /// Provides access to the channel used to communicate with the Service. This is used by the Proxy internally.
        /// </summary>
        private ServiceRef.ILeadBallCircle GetChannel()
        {
            // The channel is looked up by the contract name string and the session. The string
            // must match the name the session registers for this contract.
            return SessionManager.GetChannel<ServiceRef.ILeadBallCircle>("ILeadBallCircle", SessionInstance);
        }

        /// <summary>
        /// The explicit interface gives callers the raw service channel without making GetChannel
        /// public.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        /// <summary>
        /// This method is called when this object has been created in the Plant Model and an association to the parent has been created.
        /// </summary>
        /// <param name="notificationCreate"></param>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            AssociationId aid = (AssociationId)(notificationCreate.AID_Int);
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// This method is called when a subobject has to be deleted in the PlantModel.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// This method is called when the Update Notification from CAIFEX is received. This
        /// method handels the change of subscribed properties of this object.
        ///
        /// Call this method if you want to simulate an Update Notification.
        /// </summary>
        /// <param name="notificationUpdate">The NotificationUpdate that was received from the Center.</param>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are applied in list order. If the same property appears twice in one notice,
            // both packets are handed to their update path in turn.
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // The packet version is passed on with each versioned property, so the base update
                // logic can decide whether the new value applies.
                int nVersion = packet.Version;
                switch ((PropertyId)(packet.PropertyId_Int))
                {
                    case PropertyId.LeadBallCircle_Color:
                        // The colour is assigned straight from ColorValue, with no version
                        // argument and no NewValue cast, unlike the other properties.
                        _fieldColor = packet.ColorValue;
                        break;
                    case PropertyId.LeadBallCircle_Reflectivity:
                        // NewValue is unboxed with a direct cast. A packet whose boxed type does
                        // not match, such as a long for an int property, throws
                        // InvalidCastException and stops processing the remaining packets.
                        this.SetVersionAndUpdate<int>(PropertyId.LeadBallCircle_Reflectivity, nVersion, ref _fieldReflectivity, (int)packet.NewValue);
                        break;
                    case PropertyId.LeadBallCircle_Diameter:
                        this.SetVersionAndUpdate<double>(PropertyId.LeadBallCircle_Diameter, nVersion, ref _fieldDiameter, (double)packet.NewValue);
                        break;
                    case PropertyId.LeadBallCircle_DiameterTol:
                        this.SetVersionAndUpdate<double>(PropertyId.LeadBallCircle_DiameterTol, nVersion, ref _fieldDiameterTol, (double)packet.NewValue);
                        break;
                    case PropertyId.LeadBallCircle_OffsetX:
                        this.SetVersionAndUpdate<double>(PropertyId.LeadBallCircle_OffsetX, nVersion, ref _fieldOffsetX, (double)packet.NewValue);
                        break;
                    case PropertyId.LeadBallCircle_OffsetY:
                        this.SetVersionAndUpdate<double>(PropertyId.LeadBallCircle_OffsetY, nVersion, ref _fieldOffsetY, (double)packet.NewValue);
                        break;
                    case PropertyId.LeadBallCircle_FeatureIsBright:
                        this.SetVersionAndUpdate<bool>(PropertyId.LeadBallCircle_FeatureIsBright, nVersion, ref _fieldFeatureIsBright, (bool)packet.NewValue);
                        break;


                    default:
                        // Property ids that are not listed here are passed to the custom hook
                        // instead of being dropped.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        /// <summary>
        /// This method is used to find an object using an OID.
        /// </summary>
        /// <param name="nOid">The OID of the object to find.</param>
        /// <returns>An object with the given OID or null if not found.</returns>
        /// <remarks>
        /// Every object has an OID that uniquely identifies a single
        /// instance of the object.  Using this within the Proxy objects
        /// will allow you to more quickly find any DataDictionary
        /// object.
        /// </remarks>
        /// <exception cref="CFailException">when an operation fails.</exception>
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override IObject FindObject(int nOid)
        {
            // Widening int to long is lossless, so every legacy int OID maps to the same long OID.
            return FindObject((long)(nOid));
        }

        /// <summary>
        /// This method is used to find an object using an OID.
        /// </summary>
        /// <param name="nOid">The OID of the object to find.</param>
        /// <returns>An object with the given OID or null if not found.</returns>
        /// <remarks>
        /// Every object has an OID that uniquely identifies a single
        /// instance of the object.  Using this within the Proxy objects
        /// will allow you to more quickly find any DataDictionary
        /// object.
        /// </remarks>
        /// <exception cref="CFailException">when an operation fails.</exception>
        public override IObject FindObject(long nOid)
        {
            // Lookup and logging are kept apart. The finally block logs found or not found whether
            // or not the search threw.
            IObject returnValue = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadBallCircle[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                returnValue = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("LeadBallCircle.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (returnValue != null)
                {
                    Logger.DoLog("LeadBallCircle[{2}].FindObject({0}) found object type: {1}", nOid, returnValue.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("LeadBallCircle[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// This method is used to deep find an object using an OID.
        /// </summary>
        /// <param name="nOid">The OID of the object to find.</param>
        /// <returns>An object with the given OID or null if not found.</returns>
        /// <remarks>
        /// Every object has an OID that uniquely identifies a single
        /// instance of the object.  Using this within the Proxy objects
        /// will allow you to more quickly find any DataDictionary
        /// object.
        ///
        /// This method does not use the IServerObjectIterator, hence it finds only loaded objects
        /// </remarks>
        /// <exception cref="CFailException">when an operation fails.</exception>
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)(nOid));
        }

        /// <summary>
        /// This method is used to deep find an object using an OID.
        /// </summary>
        /// <param name="nOid">The OID of the object to find.</param>
        /// <returns>An object with the given OID or null if not found.</returns>
        /// <remarks>
        /// Every object has an OID that uniquely identifies a single
        /// instance of the object.  Using this within the Proxy objects
        /// will allow you to more quickly find any DataDictionary
        /// object.
        ///
        /// This method does not use the IServerObjectIterator, hence it finds only loaded objects
        /// </remarks>
        /// <exception cref="CFailException">when an operation fails.</exception>
        public override IObject FindObjectDeep(long nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject returnValue = null;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting LeadBallCircle[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }
                try
                {
                    returnValue = InternalFindObjectDeep(nOid);
                }
                catch (Exception e)
                {
                    Logger.DoLog("LeadBallCircle.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    if (returnValue != null)
                    {
                        Logger.DoLog("LeadBallCircle[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnValue.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("LeadBallCircle[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }

                return returnValue;
            }
        }

        /// <summary>
        /// This method is used to get all children and/or sub-children objects of this object.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Whether to include only loaded objects.</param>
        /// <param name="nHierarchyLevel">The nested hierarchy level (should always begin by 0 being the level of the object where the search is started).</param>
        /// <param name="dictServerObjects">Dictionary to store all server objects found. Neither null nor empty at entry.</param>
        /// <exception cref="CFailException">when an operation fails.</exception>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // The null check has to come before the try, because the finally block below reads
                // dictServerObjects.Count.
                if (dictServerObjects == null)
                {
                    throw new System.ArgumentNullException("dictServerObjects");
                }

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting LeadBallCircle[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }
                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception e)
                {
                    Logger.DoLog("LeadBallCircle.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    // This logs the total entries in the dictionary, including any entries the
                    // caller passed in, not only those added by this call.
                    Logger.DoLog("LeadBallCircle[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }


        /// <summary>
        /// This method is used to get all the loaded subobjects of this object.
        /// </summary>
        /// <param name="childObjects">Empty list to store all the sub objects found. Neither null nor empty at entry.</param>
        /// <exception cref="CFailException">when an operation fails.</exception>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // The list is checked before delegating, because InternalGetChildSubObjects adds to it
            // without a null check.
            if (childObjects == null)
            {
                throw new System.ArgumentNullException("childObjects");
            }



            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("LeadBallCircle.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }

        }

        /// <summary>
        /// This method is used to find a ServerObject using an OID.
        /// </summary>
        /// <param name="nServerObjectId">The OID of the object to find.</param>
        /// <returns>An IObject with the given OID.</returns>
        /// <remarks>
        /// Every object has an OID that uniquely identifies a single
        /// instance of the object.  Using this within the Proxy objects
        /// will allow you to more quickly find any DataDictionary
        /// object.
        /// </remarks>
        /// <exception cref="CFailException">when an operation fails.</exception>
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)(nServerObjectId));
        }

        /// <summary>
        /// This method is used to find a ServerObject using an OID.
        /// </summary>
        /// <param name="nServerObjectId">The OID of the object to find.</param>
        /// <returns>An IObject with the given OID.</returns>
        /// <remarks>
        /// Every object has an OID that uniquely identifies a single
        /// instance of the object.  Using this within the Proxy objects
        /// will allow you to more quickly find any DataDictionary
        /// object.
        /// </remarks>
        /// <exception cref="CFailException">when an operation fails.</exception>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject returnValue = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LeadBallCircle[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                returnValue = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("LeadBallCircle.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (returnValue != null)
                {
                    Logger.DoLog("LeadBallCircle[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnValue.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("LeadBallCircle[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// This method is used to find out if this object is referenced in the hierarcy.
        /// </summary>
        /// <param name="nOid">The OID of the object to find.</param>
        /// <returns>If the object has been found or not.</returns>
        /// <remarks>
        /// Every object has an OID that uniquely identifies a single
        /// instance of the object.  Using this within the Proxy objects
        /// will allow you to more quickly find any DataDictionary
        /// object.
        /// </remarks>
        /// <exception cref="CFailException">when an operation fails.</exception>
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)(nOid));
        }

        /// <summary>
        /// This method is used to find out if this object is referenced in the hierarcy.
        /// </summary>
        /// <param name="nOid">The OID of the object to find.</param>
        /// <returns>If the object has been found or not.</returns>
        /// <remarks>
        /// Every object has an OID that uniquely identifies a single
        /// instance of the object.  Using this within the Proxy objects
        /// will allow you to more quickly find any DataDictionary
        /// object.
        /// </remarks>
        /// <exception cref="CFailException">when an operation fails.</exception>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool returnValue = false;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting LeadBallCircle[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }
                try
                {
                    returnValue = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception e)
                {
                    Logger.DoLog("LeadBallCircle.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    Logger.DoLog("LeadBallCircle[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, OID_Long);
                }

                return returnValue;
            }
        }

        #endregion

        #region Undo

        /// <summary>
        /// Method for Undo handling. This method must revert the change in the concrete object according to the operation information stored in the relative parameter
        /// </summary>
        /// <param name="operation"></param>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property in the operation is reverted. Any further entries in the
            // same UndoOperation are not read here.
            UndoProperty undoProperty = operation[0];
            PropertyId id = undoProperty.Id;
            // oldValue comes in boxed and is unboxed by direct cast in each case. It must hold
            // exactly the field's type, as recorded by RollbackManager.Set in the matching setter.
            object oldValue = undoProperty.Value;

            switch (id)
            {
                case PropertyId.LeadBallCircle_Color:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldColor.ToString() + "] Orig Value = [" + ((oldValue != null) ? oldValue.ToString() : null) + "].", "Undo");
                    System.Drawing.Color col = _fieldColor;
                    // Undo changes only the local field. No remote call is made in this method.
                    _fieldColor = (System.Drawing.Color)oldValue;
                    oldValue = col;
                   break;
                case PropertyId.LeadBallCircle_Reflectivity:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldReflectivity.ToString() + "] Orig Value = [" + ((oldValue != null) ? oldValue.ToString() : null) + "].", "Undo");
                    object nRef = _fieldReflectivity;
                    _fieldReflectivity = (int)oldValue;
                    oldValue = nRef;
                   break;
                case PropertyId.LeadBallCircle_Diameter:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldDiameter.ToString() + "] Orig Value = [" + ((oldValue != null) ? oldValue.ToString() : null) + "].", "Undo");
                    object dRef = _fieldDiameter;
                    _fieldDiameter = (double)oldValue;
                    oldValue = dRef;
                   break;
                case PropertyId.LeadBallCircle_DiameterTol:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldDiameterTol.ToString() + "] Orig Value = [" + ((oldValue != null) ? oldValue.ToString() : null) + "].", "Undo");
                    object dtRef = _fieldDiameterTol;
                    _fieldDiameterTol = (double)oldValue;
                    oldValue = dtRef;
                   break;
                case PropertyId.LeadBallCircle_OffsetX:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldOffsetX.ToString() + "] Orig Value = [" + ((oldValue != null) ? oldValue.ToString() : null) + "].", "Undo");
                    object oxRef = _fieldOffsetX;
                    _fieldOffsetX = (double)oldValue;
                    oldValue = oxRef;
                   break;
                case PropertyId.LeadBallCircle_OffsetY:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldOffsetY.ToString() + "] Orig Value = [" + ((oldValue != null) ? oldValue.ToString() : null) + "].", "Undo");
                    object oyRef = _fieldOffsetY;
                    _fieldOffsetY = (double)oldValue;
                    oldValue = oyRef;
                   break;
                case PropertyId.LeadBallCircle_FeatureIsBright:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldFeatureIsBright.ToString() + "] Orig Value = [" + ((oldValue != null) ? oldValue.ToString() : null) + "].", "Undo");
                    object fibRef = _fieldFeatureIsBright;
                    _fieldFeatureIsBright = (bool)oldValue;
                    oldValue = fibRef;
                   break;
                default:
                    // Property ids not handled above go to the custom undo hook.
                    oldValue = OnCustomUndo(id, oldValue);
                    break;
            }
         }


        #endregion

        #region Base Class Methods
        /// <summary>
        /// This method is used to find an object using an OID.
        /// </summary>
        /// <param name="nOid">The OID of the object to find.</param>
        /// <returns>An object with the given OID or null if not found.</returns>
        /// <remarks>
        /// Every object has an OID that uniquely identifies a single
        /// instance of the object.  Using this within the Proxy objects
        /// will allow you to more quickly find any DataDictionary
        /// object.
        /// </remarks>
        /// <exception cref="CFailException">when an operation fails.</exception>
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)(nOid));
        }

        /// <summary>
        /// This method is used to find an object using an OID.
        /// </summary>
        /// <param name="nOid">The OID of the object to find.</param>
        /// <returns>An object with the given OID or null if not found.</returns>
        /// <remarks>
        /// Every object has an OID that uniquely identifies a single
        /// instance of the object.  Using this within the Proxy objects
        /// will allow you to more quickly find any DataDictionary
        /// object.
        /// </remarks>
        /// <exception cref="CFailException">when an operation fails.</exception>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // A match on this object's own OID returns right away. Only a miss is handed to
                // the extension hook.
                if (OID_Long == nOid)
                {
                    return this;
                }





                return OnInternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("LeadBallCircle.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// This method is used to deep find an object using an OID.
        /// </summary>
        /// <param name="nOid">The OID of the object to find.</param>
        /// <returns>An object with the given OID or null if not found.</returns>
        /// <remarks>
        /// Every object has an OID that uniquely identifies a single
        /// instance of the object.  Using this within the Proxy objects
        /// will allow you to more quickly find any DataDictionary
        /// object.
        ///
        /// This method does not use the IServerObjectIterator, hence it finds only loaded objects
        /// </remarks>
        /// <exception cref="CFailException">when an operation fails.</exception>
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)(nOid));
        }

        /// <summary>
        /// This method is used to deep find an object using an OID.
        /// </summary>
        /// <param name="nOid">The OID of the object to find.</param>
        /// <returns>An object with the given OID or null if not found.</returns>
        /// <remarks>
        /// Every object has an OID that uniquely identifies a single
        /// instance of the object.  Using this within the Proxy objects
        /// will allow you to more quickly find any DataDictionary
        /// object.
        ///
        /// This method does not use the IServerObjectIterator, hence it finds only loaded objects
        /// </remarks>
        /// <exception cref="CFailException">when an operation fails.</exception>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // A match on this object's own OID returns right away. Otherwise the search
                // continues through the hook, which covers only objects already loaded.
                if (OID_Long == nOid)
                {
                    return this;
                }





                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("LeadBallCircle.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// This method is used to find a ServerObject using an OID.
        /// </summary>
        /// <param name="nServerObjectId">The OID of the object to find.</param>
        /// <returns>An IObject with the given OID.</returns>
        /// <remarks>
        /// Every object has an OID that uniquely identifies a single
        /// instance of the object.  Using this within the Proxy objects
        /// will allow you to more quickly find any DataDictionary
        /// object.
        /// </remarks>
        /// <exception cref="CFailException">when an operation fails.</exception>
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)(nServerObjectId));
        }

        /// <summary>
        /// This method is used to find a ServerObject using an OID.
        /// </summary>
        /// <param name="nServerObjectId">The OID of the object to find.</param>
        /// <returns>An IObject with the given OID.</returns>
        /// <remarks>
        /// Every object has an OID that uniquely identifies a single
        /// instance of the object.  Using this within the Proxy objects
        /// will allow you to more quickly find any DataDictionary
        /// object.
        /// </remarks>
        /// <exception cref="CFailException">when an operation fails.</exception>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {



                // This object never matches itself as a server object. Every lookup goes through
                // the hook.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("LeadBallCircle.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        /// <summary>
        /// This method is used to get all children and/or sub-children objects of this object.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Whether to include only loaded objects.</param>
        /// <param name="nHierarchyLevel">The nested hierarchy level (should always begin by 0 being the level of the object where the search is started).</param>
        /// <param name="dictServerObjects">Dictionary to store all server objects found. Neither null nor empty at entry.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before delegating, because anything found below this object
                // is one level deeper. For example, a search started at level 0 here reports
                // children at level 1.
                nHierarchyLevel++;





                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("LeadBallCircle.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }


        /// <summary>
        /// This method is used to get all the loaded subobjects of this object. This method requires conversion from (IObject) to (T) where T is a ServerObject Type
        /// </summary>
        /// <param name="childObjects">Empty list to store all the sub objects found. Neither null nor empty at entry.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object adds itself before its own sub-objects, so the list holds parents
                // ahead of children in walk order.
                childObjects.Add(this);





                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("LeadBallCircle.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }


        /// <summary>
        /// This method is used to find out if this object is referenced in the hierarcy.
        /// </summary>
        /// <param name="nOid">The OID of the object to find.</param>
        /// <returns>If the object has been found or not.</returns>
        /// <remarks>
        /// Every object has an OID that uniquely identifies a single
        /// instance of the object.  Using this within the Proxy objects
        /// will allow you to more quickly find any DataDictionary
        /// object.
        /// </remarks>
        /// <exception cref="CFailException">when an operation fails.</exception>
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)(nOid));
        }

        /// <summary>
        /// This method is used to find out if this object is referenced in the hierarcy.
        /// </summary>
        /// <param name="nOid">The OID of the object to find.</param>
        /// <returns>If the object has been found or not.</returns>
        /// <remarks>
        /// Every object has an OID that uniquely identifies a single
        /// instance of the object.  Using this within the Proxy objects
        /// will allow you to more quickly find any DataDictionary
        /// object.
        /// </remarks>
        /// <exception cref="CFailException">when an operation fails.</exception>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // An object counts as referenced in its own hierarchy when the OID is its own.
                if (OID_Long == nOid)
                {
                    return true;
                }



                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("LeadBallCircle.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion
    }
}
