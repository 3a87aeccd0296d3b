/*
 * Keeps a client-side proxy of one server object that describes an inspection area at a placement
 * position: length, width, X and Y offsets, an omit flag, and a dictionary of camera blobs keyed
 * by a camera type paired with a blob vision type. The scalar values are cached in fields.
 * LoadData fills them from contract data that the constructors or Reload fetch over a service
 * channel, and update notifications and undo keep them current. Setters write to the server first,
 * then record the old value for rollback, then change the cache. The display values,
 * TeachDataAvailable and Inspect are not cached and go to the server on every access. Most remote
 * calls share one pattern under LockObject: a loop bounded by MaxNumberOfRetryAttempts probes
 * liveness while the session is marked down, hands communication and socket errors to the retry
 * helper, and rethrows anything else.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.IO;
using System.ComponentModel;
using Cyretix.As.Oib.Common;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Context;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Context;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Packets;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Iterators;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// <para>
    ///   Placement position setting for inspection purpose.
    /// </para>
    /// </summary>
    [Serializable()]
    public sealed class PlacementPositionInspection : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Fields

        /// <summary>
        /// Cached length of the inspection area. It is written by LoadData, by the Length setter
        /// after the server accepted the value, by update notifications and by undo. The getter
        /// returns it without a server call.
        /// </summary>
        double _fieldLength;
        /// <summary>
        /// Cached width. It is written through the same four paths as the length field and is never
        /// fetched on read.
        /// </summary>
        double _fieldWidth;
        /// <summary>
        /// Cached X offset. Unlike length and width, its property carries no range attribute, so
        /// negative values reach this field as readily as positive ones.
        /// </summary>
        double _fieldOffsetX;
        /// <summary>
        /// Cached Y offset. It is kept in step with the server through the same setter,
        /// notification, load and undo paths as the X offset.
        /// </summary>
        double _fieldOffsetY;
        /// <summary>
        /// Cached omit flag. It stays false, the C# default, until LoadData, a notification, the
        /// setter or undo changes it.
        /// </summary>
        bool _fieldOmit;

        /// <summary>
        /// Camera blobs keyed by a pair of a camera type (a session server object) and a blob
        /// vision type (an enum). It stays null until a notification or association constructor, or
        /// the first LoadData, creates it. Later loads reconcile the entries in place instead of
        /// replacing the instance, so event handlers attached once stay attached and callers
        /// holding the CameraBlobs reference keep seeing the live collection.
        /// </summary>
        DictionaryProxy<KeyValuePair<CameraType, Business.Types.BlobVisionType>, CameraBlob> _fieldCameraBlobs;

        #endregion // Fields

        #region Constructors

        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. Please use PlacementPositionInspection(ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PlacementPositionInspection(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PlacementPositionInspection(Nullable<double> dLength, Nullable<double> dWidth, Nullable<double> dOffsetX, Nullable<double> dOffsetY, Nullable<bool> bOmit)
        {
            using (new Log4NetRuntimeContextScope("PlacementPositionInspection"))
            {
                if (Logger.IsDebugEnabled) { Logger.DoLog("Starting PlacementPositionInspection(dLength,dWidth,dOffsetX,dOffsetY,bOmit)"); }

                // The transaction scope encloses the whole retry loop. Commit is reached only when
                // the loop ends normally; an exception rethrown from inside leaves through Dispose
                // without a commit.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // retries changes only through the ref arguments of the helper calls. The loop
                    // therefore ends either by the break after a successful create or when the
                    // helpers have pushed retries up to MaxNumberOfRetryAttempts.
                    int retries = 0;

                    // Every remote call of this instance and LoadData take this same lock, so they
                    // run one at a time. LoadData locks it again from inside this block, which
                    // Monitor allows on the same thread.
                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {

                            try
                            {
                                // When the session is marked down and not initializing, this pass
                                // only probes liveness and sends nothing; the next pass tries
                                // again. During initialization the create goes out even while the
                                // service is marked down.
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                }
                                else
                                {
                                    // Only arguments that carry a value are copied into the
                                    // contract object. For example, dLength 12.5 with every other
                                    // argument null sends an object whose Width, offsets and Omit
                                    // stay as the contract type's constructor left them.
                                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection __data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection();
                                    if (dLength.HasValue) { __data.Length = dLength.Value; }
                                    if (dWidth.HasValue) { __data.Width = dWidth.Value; }
                                    if (dOffsetX.HasValue) { __data.OffsetX = dOffsetX.Value; }
                                    if (dOffsetY.HasValue) { __data.OffsetY = dOffsetY.Value; }
                                    if (bOmit.HasValue) { __data.Omit = bOmit.Value; }
                                    // The server replies with the created object's data. LoadData
                                    // turns the reply into this proxy's OID, its cached scalar
                                    // fields and its camera-blob dictionary, including the change
                                    // handlers for non-resource objects.
                                    LoadData(this.GetChannel().CreateWithInitialData(__data));

                                    // A successful call marks the service alive, so later calls
                                    // from any object of this session skip the liveness probe
                                    // until something marks it down again.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }

                            }
                            catch (CommunicationException aExcept)
                            {
                                // Communication failures go to the helper together with retries by
                                // ref. The helper decides how far the counter advances, and the
                                // loop condition re-reads it before the next pass.
                                ReliableChannelHelper.HandleCommunicationError(ref retries, aExcept, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException aExcept)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, aExcept, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Any exception other than a communication or socket failure is
                                // logged and rethrown unchanged. It leaves the loop, the lock and
                                // the transaction scope, and Commit is not called.
                                Logger.DoLog("PlacementPositionInspection(double? dLength,double? dWidth,double? dOffsetX,double? dOffsetY,bool? bOmit): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // Reached once the loop ends by either route, a successful break or an
                    // exhausted retry count. Only an exception thrown out of the loop skips this
                    // commit.
                    transactionScope.Commit();
                }
            }


        }




        /// <param name="session">
        ///   The session this object belongs to.
        /// </param>
        public PlacementPositionInspection(Nullable<double> dLength, Nullable<double> dWidth, Nullable<double> dOffsetX, Nullable<double> dOffsetY, Nullable<bool> bOmit, Session session)
            : base(session)
        {
            // Same flow as the obsolete overload with initial values. Here the given session goes
            // to the base constructor, so SessionInstance, the retry limit and the channel all
            // come from that session.
            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting PlacementPositionInspection(dLength,dWidth,dOffsetX,dOffsetY,bOmit)"); }

            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                int retries = 0;

                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {

                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            }
                            else
                            {
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection __data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection();
                                if (dLength.HasValue) { __data.Length = dLength.Value; }
                                if (dWidth.HasValue) { __data.Width = dWidth.Value; }
                                if (dOffsetX.HasValue) { __data.OffsetX = dOffsetX.Value; }
                                if (dOffsetY.HasValue) { __data.OffsetY = dOffsetY.Value; }
                                if (bOmit.HasValue) { __data.Omit = bOmit.Value; }
                                // CreateWithInitialData runs on the channel resolved for this
                                // session. LoadData then maps a negative returned OID through this
                                // session's MapOids before storing it.
                                LoadData(this.GetChannel().CreateWithInitialData(__data));

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }

                        }
                        catch (CommunicationException aExcept)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, aExcept, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException aExcept)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, aExcept, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PlacementPositionInspection(double? dLength,double? dWidth,double? dOffsetX,double? dOffsetY,bool? bOmit, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                // Committed after the loop ends by a break or by running out of retries; a
                // rethrown exception bypasses it.
                transactionScope.Commit();
            }

        }

        /// <summary>
        /// Handles the deserialization completion notification, by setting the session from the deserialized state to a valid instance.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The deserialization session is set first because the next statement reads _session.
            // Cache registration needs both a session and a resource object, while parent
            // restoration runs in every case.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            if ((_session != null) && (this.IsResourceObject)) { _session.ObjectCache.AddStaticNonServer(OID_Long, this); }
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. Please use PlacementPositionInspection(ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PlacementPositionInspection(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PlacementPositionInspection()
        {
            using (new Log4NetRuntimeContextScope("PlacementPositionInspection()"))
            {
                if (Logger.IsDebugEnabled) { Logger.DoLog("Starting PlacementPositionInspection()"); }


                // Unlike the overloads that take initial values, this creation runs without a
                // transaction scope, so there is nothing to commit after the loop.
                int retries = 0;

                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {

                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            }
                            else
                            {
                                // Create takes no arguments, so every initial value comes from the
                                // server. The returned data goes through LoadData like any other
                                // load.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }

                        }
                        catch (CommunicationException aExcept)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, aExcept, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException aExcept)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, aExcept, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PlacementPositionInspection(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

            }

        }

        /// <param name="session">
        ///   The session this object belongs to.
        /// </param>
        public PlacementPositionInspection(Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("PlacementPositionInspection(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled) { Logger.DoLog("Starting PlacementPositionInspection()"); }


                int retries = 0;

                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {

                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            }
                            else
                            {
                                // Same create call as the obsolete parameterless overload, but on
                                // the channel resolved for the session handed to the base
                                // constructor.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }

                        }
                        catch (CommunicationException aExcept)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, aExcept, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException aExcept)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, aExcept, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PlacementPositionInspection(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

            }
        }

        #endregion // Constructors

        #region ContractData constructors

        /// <summary>
        /// Wraps data already received from the server as part of a parent, with no remote call.
        /// The parent is set before LoadData runs, and the object joins the parent's sub-object
        /// cache only after its OID and fields are loaded.
        /// </summary>
        internal PlacementPositionInspection(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection data, IObject parent, Session session)
            : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the previous constructor except for the first SetParent flag and the association
        /// id stored after loading.
        /// </summary>
        internal PlacementPositionInspection(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // In this class _aid is assigned only by the two constructors that take an association
            // id. OnUpdatedAssociation sends it to the server.
            _aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a server create notification without fetching data. The scalar
        /// fields come only from the embedded update notification, if there is one; otherwise they
        /// keep their C# defaults of 0 and false.
        /// </summary>
        internal PlacementPositionInspection(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ProxyTypes.ObjectType.PlacementPositionInspection);
            // Applied before the dictionary exists. The cases handled directly in
            // ProcessUpdateNotification touch only scalar fields, so they work on the still-null
            // dictionary field.
            if (notificationCreate.NotificationUpdate != null) { ProcessUpdateNotification(notificationCreate.NotificationUpdate); }

            {
                // Two flags, both false, are passed to the dictionary proxy. Every place in this
                // class that builds the dictionary passes the same list, so keep them alike when
                // changing one.
                List<bool> conversions = new List<bool>();
                conversions.Add(false);
                conversions.Add(false);
                _fieldCameraBlobs = new DictionaryProxy<KeyValuePair<CameraType, Business.Types.BlobVisionType>, CameraBlob>(SessionInstance, this, ProxyTypes.AssociationId.PlacementPositionInspection_m_spCameraBlobs, false, conversions);
            }
            // With these three handlers attached, additions, removals and clears on the dictionary
            // are forwarded to the server by the handlers further down.
            _fieldCameraBlobs.DictionaryAdding += new DictionaryChangeEvent(OnCameraBlobsAdding);
            _fieldCameraBlobs.DictionaryRemoving += new DictionaryChangeEvent(OnCameraBlobsRemoving);
            _fieldCameraBlobs.DictionaryClearing += new DictionaryChangeEvent(OnCameraBlobsClearing);

            // The object is marked loaded without a LoadData call. A later LoadData still runs for
            // a non-resource instance, because only loaded resource objects return early there.
            base.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates a proxy for an association slot of the parent without any server call. Scalar
        /// fields stay 0 and false, and the dictionary gets the same setup and handlers as in the
        /// notification constructor.
        /// </summary>
        internal PlacementPositionInspection(IObject parent, ProxyTypes.AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ProxyTypes.ObjectType.PlacementPositionInspection);

            {
                List<bool> conversions = new List<bool>();
                conversions.Add(false);
                conversions.Add(false);
                _fieldCameraBlobs = new DictionaryProxy<KeyValuePair<CameraType, Business.Types.BlobVisionType>, CameraBlob>(SessionInstance, this, ProxyTypes.AssociationId.PlacementPositionInspection_m_spCameraBlobs, false, conversions);
            }
            _fieldCameraBlobs.DictionaryAdding += new DictionaryChangeEvent(OnCameraBlobsAdding);
            _fieldCameraBlobs.DictionaryRemoving += new DictionaryChangeEvent(OnCameraBlobsRemoving);
            _fieldCameraBlobs.DictionaryClearing += new DictionaryChangeEvent(OnCameraBlobsClearing);
            _aid = aid;
            base.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }

        

        /// <param name="data">
        ///   Contract data class.
        /// </param>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Loads only contract data of this exact contract type or a subtype. Any other type,
            // and null, make the as-cast yield null, and the call does nothing.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection __data = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection;
            if (__data != null)
            {
                LoadData(__data);
            }
        }

        /// <param name="data">
        ///   Contract data class.
        /// </param>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection data)
        {
            // The lock is held for the whole load, so setters, Reload and other loads on this
            // instance wait for it. The plain scalar getters take no lock and can observe fields
            // mid-load.
            lock (LockObject)
            {
                // Resource objects load once. After their first complete load, every further call
                // returns here unchanged, including the one made by Reload. Non-resource objects
                // reload on every call.
                if (base.IsLoaded && base.IsResourceObject) return;

                Logger.DoLog("Loading PlacementPositionInspection with OID: {0}", data.OID_Long);	

                // IsLoaded stays false for the whole load and turns true only at the end. An
                // exception part-way through leaves it false.
                base.IsLoaded = false;
                // A negative OID that the session has mapped is replaced before use. For example,
                // data.OID_Long -7 with MapOids[-7] = 4021 is stored as 4021. An unmapped negative
                // OID is kept as it is. The incoming data object is changed as well.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);
                base.LoadData(data);
                // The cache entry is keyed by OID_Long, so SetOid must run before this call or the
                // object would be registered under the previous id.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                _fieldLength = data.Length;
                _fieldWidth = data.Width;
                _fieldOffsetX = data.OffsetX;
                _fieldOffsetY = data.OffsetY;
                _fieldOmit = data.Omit;
                // The first load builds the dictionary and fills it. Every later load takes the
                // else branch and reconciles the existing instance, keeping its handlers.
                if (_fieldCameraBlobs == null)
                {
                    List<bool> conversions = new List<bool>();
                    conversions.Add(false);
                    conversions.Add(false);
                    // A resource instance gets a dictionary without an association id and without
                    // the three handlers of this class. Any other instance gets the camera-blob
                    // association id, and its changes are forwarded by those handlers.
                    if (IsResourceObject)
                    {
                        _fieldCameraBlobs = new DictionaryProxy<KeyValuePair<CameraType, Business.Types.BlobVisionType>, CameraBlob>(SessionInstance, this, false, conversions);
                    }
                    else
                    {
                        _fieldCameraBlobs = new DictionaryProxy<KeyValuePair<CameraType, Business.Types.BlobVisionType>, CameraBlob>(SessionInstance, this, ProxyTypes.AssociationId.PlacementPositionInspection_m_spCameraBlobs, false, conversions);
                        _fieldCameraBlobs.DictionaryAdding += new DictionaryChangeEvent(OnCameraBlobsAdding);
                        _fieldCameraBlobs.DictionaryRemoving += new DictionaryChangeEvent(OnCameraBlobsRemoving);
                        _fieldCameraBlobs.DictionaryClearing += new DictionaryChangeEvent(OnCameraBlobsClearing);
                    }
                    // A null collection in the data leaves the freshly built dictionary empty
                    // rather than failing.
                    if (data.CameraBlobs_Int != null)
                    {
                        foreach (KeyValuePair<KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, int>, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob> item in data.CameraBlobs_Int)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType keyCameraBlobs_IntKey1 = item.Key.Key;
                            // The camera-type half of the key is resolved through the session into
                            // its server-object proxy, so keys hold session proxies rather than
                            // contract data.
                            CameraType newKeyCameraBlobs_IntKey1 = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, CameraType>(SessionInstance, keyCameraBlobs_IntKey1);
                            // Casting an int to the enum performs no check. A number with no named
                            // member is stored as that number and later sent back as the same int.
                            Business.Types.BlobVisionType newKeyCameraBlobs_IntKey2 = (Business.Types.BlobVisionType) item.Key.Value;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob dataItem = item.Value;
                            // The blob is found or created as a non-server object whose container
                            // is this dictionary, under the camera-blob association id.
                            CameraBlob oldCameraBlobsItem = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob, CameraBlob>(SessionInstance, dataItem, _fieldCameraBlobs, ProxyTypes.AssociationId.PlacementPositionInspection_m_spCameraBlobs, false);
                            _fieldCameraBlobs.AddInternal(new KeyValuePair<CameraType, Business.Types.BlobVisionType>(newKeyCameraBlobs_IntKey1, newKeyCameraBlobs_IntKey2), oldCameraBlobsItem, -1);
                        }
                    }
                }
                else
                {
                    if (data.CameraBlobs_Int != null)
                    {
                        // The keys to remove are computed from the dictionary before anything in
                        // it changes, then applied only after the incoming entries have been added
                        // or replaced.
                        List<KeyValuePair<CameraType, Business.Types.BlobVisionType>> deleteItemsList = CollectionHelper.GetItemsToBeRemovedIObjectKeyAndEnumKey<CameraType, Business.Types.BlobVisionType, CameraBlob, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob>(ref _fieldCameraBlobs, data.CameraBlobs_Int);
                        foreach (KeyValuePair<KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, int>, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob> item in data.CameraBlobs_Int)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType keyCameraBlobs_IntKey1 = item.Key.Key;
                            CameraType newKeyCameraBlobs_IntKey1 = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, CameraType>(SessionInstance, keyCameraBlobs_IntKey1);
                            Business.Types.BlobVisionType newKeyCameraBlobs_IntKey2 = (Business.Types.BlobVisionType) item.Key.Value;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob dataItem = item.Value;
                            CameraBlob oldCameraBlobsItem = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob, CameraBlob>(SessionInstance, dataItem, _fieldCameraBlobs, ProxyTypes.AssociationId.PlacementPositionInspection_m_spCameraBlobs, false);
                            // The composite key pairs the resolved camera-type proxy with the enum
                            // value, matching how the first-load branch builds keys.
                            KeyValuePair<CameraType, Business.Types.BlobVisionType> newKey = new KeyValuePair<CameraType, Business.Types.BlobVisionType>(newKeyCameraBlobs_IntKey1, newKeyCameraBlobs_IntKey2);
                            bool keyExists = _fieldCameraBlobs.ContainsKey(newKey);
                            // An existing key is replaced only when the resolved blob differs from
                            // the stored one. For example, if key (camera C, type 2) holds blob X
                            // and the lookup returns X again, nothing changes. If it returns Y, X
                            // is removed and Y added under the same key.
                            if (keyExists && (oldCameraBlobsItem != _fieldCameraBlobs[newKey]))
                            {
                                _fieldCameraBlobs.RemoveInternal(newKey);
                                _fieldCameraBlobs.AddInternal(newKey, oldCameraBlobsItem, -1);
                            }
                            else if (!keyExists)
                            {
                                // New keys are added directly. Keys that exist with the same blob
                                // fall through both branches and stay untouched.
                                _fieldCameraBlobs.AddInternal(newKey, oldCameraBlobsItem, -1);
                            }
                        }
                        // Removals run last, after the adds and replacements, using the list taken
                        // before any change.
                        foreach (KeyValuePair<CameraType, Business.Types.BlobVisionType> deleteItem in deleteItemsList)
                        {
                            _fieldCameraBlobs.RemoveInternal(deleteItem);
                        }
                    }
                    else
                    {
                        // A null collection on reload empties the dictionary instead of leaving
                        // the previous entries in place.
                        _fieldCameraBlobs.ClearInternal();
                    }
                }
                // Resource objects also go into the static non-server cache under the OID set
                // earlier in this load.
                if (IsResourceObject) SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                UpdateObjectType(ProxyTypes.ObjectType.PlacementPositionInspection);
                // OnLoadDataComplete runs while IsLoaded is still false. IsLoaded turns true only
                // after the hook returns without an exception.
                OnLoadDataComplete(data);
                base.IsLoaded = true;
            }
        }

        #endregion //ContractData constructors

        #region Methods

        /// <summary>
        /// (inherited from Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)
        /// Reloads this object from the server
        /// </summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled) { Logger.DoLog("Starting PlacementPositionInspection.Reload()"); }

                int retries = 0;

                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {

                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            }
                            else
                            {
                                // The server locates the object by its OID together with the
                                // parent id and the owning server object id, and returns fresh
                                // contract data.
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection __result = GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                // For a resource object that is already loaded, LoadData returns
                                // at once, so the reply leaves the cached values unchanged. For
                                // other objects the fields and dictionary are refreshed.
                                LoadData(__result);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }

                        }
                        catch (CommunicationException aExcept)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, aExcept, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException aExcept)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, aExcept, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PlacementPositionInspection.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        #region Collection handlers
        /// <summary>
        /// Forwards an addition on the camera-blob dictionary to the server. The key is split into
        /// the camera type's OID and the enum as an int; the value is sent as the blob's OID.
        /// </summary>
        long OnCameraBlobsAdding(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCameraBlobsAdding"))
            {                
                long oid = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {

                    // args.Key must be the composite key pair and args.Value a CameraBlob. Other
                    // runtime types make the casts here or in the channel call throw.
                    KeyValuePair<CameraType, Business.Types.BlobVisionType> __keyValuePairBlobVisionType = (KeyValuePair<CameraType, Business.Types.BlobVisionType>)args.Key;
                    // Both the camera type and the blob go through ValidateObjectSessionInstances
                    // before anything is sent.
                    ValidateObjectSessionInstances(__keyValuePairBlobVisionType.Key);

                    ValidateObjectSessionInstances(args.Value);


                    

                    lock (LockObject)
                    {
                        // There is no retry loop in this handler. A communication failure leaves
                        // it with the transaction scope disposed and no Commit.
                        GetChannel().CameraBlobs_IntAdd_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, new Nullable<long>(__keyValuePairBlobVisionType.Key.OID_Long), (int)__keyValuePairBlobVisionType.Value, new Nullable<long>(((CameraBlob)args.Value).OID_Long));
                    }

                    transactionScope.Commit();
                }
                // oid keeps its initial -1; nothing in this handler assigns it.
                return oid;

            }
        }

        /// <summary>
        /// Forwards a removal on the camera-blob dictionary to the server, inside its own
        /// transaction scope.
        /// </summary>
        long OnCameraBlobsRemoving(object sender, DictionaryChangeArgs args)
        {

            using (new Log4NetRuntimeContextScope("OnCameraBlobsRemoving"))
            {

                long oid = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {

                    KeyValuePair<CameraType, Business.Types.BlobVisionType> __keyValuePairBlobVisionType = (KeyValuePair<CameraType, Business.Types.BlobVisionType>)args.Key;

                    lock (LockObject)
                    {
                        // A removal needs only the key: the camera type's OID and the enum value
                        // as an int. The blob itself is not sent.
                        GetChannel().CameraBlobs_IntRemove_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, new Nullable<long>(__keyValuePairBlobVisionType.Key.OID_Long), (int)__keyValuePairBlobVisionType.Value);
                    }

                    transactionScope.Commit();
                }
                return oid;
            }
        }

        /// <summary>
        /// Forwards a clear of the camera-blob dictionary to the server as one call, inside its own
        /// transaction scope.
        /// </summary>
        long OnCameraBlobsClearing(object sender, DictionaryChangeArgs args)
        {

            using (new Log4NetRuntimeContextScope("OnCameraBlobsClearing"))
            {

                long oid = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {

                    

                    lock (LockObject)
                    {
                        // Only this object's ids are sent; no keys or blobs are listed, so a
                        // single call covers the whole collection.
                        GetChannel().CameraBlobs_IntClear_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                    }

                    transactionScope.Commit();
                }
                // Like the other two handlers, it always returns -1.
                return oid;
            }
        }
        #endregion // Collection handlers

        #endregion // Methods

        #region Properties

        
        ///<summary>
        ///    <para>Length of the inspection area in [mm].</para>
        ///</summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 9999)]
        [DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Length of the inspection area in [mm].")]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public double Length
        {
            // Returns the cached field without a lock or server call. It shows the last value
            // loaded, set, notified or undone.
            get 
            {
                return _fieldLength;
            }

            // The range attribute above is metadata only. The setter sends any value, such as
            // 12000, to the server unchanged, and whatever the server does with it decides the
            // outcome.
            set
            {



                using (new Log4NetRuntimeContextScope("set_double Length"))
                {

                    // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. Setting
                    // NaN over NaN, or -0.0 over 0.0, therefore returns here without a server call
                    // or rollback entry.
                    if (_fieldLength.Equals(value))
                        return;

                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int retries = 0;

                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {

                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    }
                                    else
                                    {
                                        // The server is written first. Only when the call returns
                                        // without an exception are the old value recorded and the
                                        // cache changed, so a failed call leaves both untouched.
                                        GetChannel().set_Length_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (double)value);
                                        // The old value is handed to RollbackManager before the
                                        // field is overwritten. IUndo.Undo later receives it under
                                        // the Length property id and puts it back into the field.
                                        RollbackManager.Set(_fieldLength, ProxyTypes.PropertyId.PlacementPositionInspection_Length, this);
                                        _fieldLength = (double)value;

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }

                                }
                                catch (CommunicationException aExcept)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, aExcept, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException aExcept)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, aExcept, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("PlacementPositionInspection:double Length: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Committed once the loop ends by a successful break or by exhausting
                        // retries. A rethrown exception skips it.
                        transactionScope.Commit();
                    }

                }
            }
        }

        
        ///<summary>
        ///    <para>Width of the inspection area in [mm].</para>
        ///</summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 9999)]
        [DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Width of the inspection area in [mm].")]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public double Width
        {
            get 
            {
                return _fieldWidth;
            }

            // Same sequence as Length: equality shortcut, server write, rollback record of the old
            // width, then cache update, all inside one transaction scope.
            set
            {



                using (new Log4NetRuntimeContextScope("set_double Width"))
                {

                    if (_fieldWidth.Equals(value))
                        return;

                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int retries = 0;

                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {

                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    }
                                    else
                                    {
                                        GetChannel().set_Width_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (double)value);
                                        // Recorded under the Width property id. Undo dispatches on
                                        // that id to restore _fieldWidth, so the id and the field
                                        // must stay paired in both places.
                                        RollbackManager.Set(_fieldWidth, ProxyTypes.PropertyId.PlacementPositionInspection_Width, this);
                                        _fieldWidth = (double)value;

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }

                                }
                                catch (CommunicationException aExcept)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, aExcept, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException aExcept)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, aExcept, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("PlacementPositionInspection:double Width: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        transactionScope.Commit();
                    }

                }
            }
        }

        
        ///<summary>
        ///    <para>Offset in X of the inspection area, relative to the placement position in [mm].</para>
        ///</summary>
        [DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset in X of the inspection area, relative to the placement position in [mm].")]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public double OffsetX
        {
            get 
            {
                return _fieldOffsetX;
            }

            // OffsetX has no range attribute. A negative offset such as -1.5 passes the equality
            // check and goes to the server like any other value.
            set
            {



                using (new Log4NetRuntimeContextScope("set_double OffsetX"))
                {

                    if (_fieldOffsetX.Equals(value))
                        return;

                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int retries = 0;

                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {

                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    }
                                    else
                                    {
                                        GetChannel().set_OffsetX_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (double)value);
                                        // The old X offset is recorded only after the server
                                        // accepted the new one, so the rollback log never holds an
                                        // entry for a write that failed.
                                        RollbackManager.Set(_fieldOffsetX, ProxyTypes.PropertyId.PlacementPositionInspection_OffsetX, this);
                                        _fieldOffsetX = (double)value;

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }

                                }
                                catch (CommunicationException aExcept)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, aExcept, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException aExcept)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, aExcept, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("PlacementPositionInspection:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        transactionScope.Commit();
                    }

                }
            }
        }

        
        ///<summary>
        ///    <para>Offset in Y of the inspection area, relative to the placement position in [mm].</para>
        ///</summary>
        [DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset in Y of the inspection area, relative to the placement position in [mm].")]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public double OffsetY
        {
            get 
            {
                return _fieldOffsetY;
            }

            // Same sequence as OffsetX. The cached Y offset changes only after the server call
            // returns without an exception.
            set
            {



                using (new Log4NetRuntimeContextScope("set_double OffsetY"))
                {

                    if (_fieldOffsetY.Equals(value))
                        return;

                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int retries = 0;

                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {

                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    }
                                    else
                                    {
                                        GetChannel().set_OffsetY_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (double)value);
                                        // Paired with the OffsetY case in Undo, which expects a
                                        // boxed double under this property id.
                                        RollbackManager.Set(_fieldOffsetY, ProxyTypes.PropertyId.PlacementPositionInspection_OffsetY, this);
                                        _fieldOffsetY = (double)value;

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }

                                }
                                catch (CommunicationException aExcept)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, aExcept, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException aExcept)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, aExcept, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("PlacementPositionInspection:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        transactionScope.Commit();
                    }

                }
            }
        }

        
        ///<summary>
        ///    <para>If omit is set, the inspection will be skipped.</para>
        ///</summary>
        [DefaultValue(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("If omit is set, the inspection will be skipped.")]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public bool Omit
        {
            get 
            {
                return _fieldOmit;
            }

            // Boolean variant of the same setter. Assigning the value already cached returns
            // before any transaction scope or server call is opened.
            set
            {



                using (new Log4NetRuntimeContextScope("set_bool Omit"))
                {

                    if (_fieldOmit.Equals(value))
                        return;

                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int retries = 0;

                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {

                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    }
                                    else
                                    {
                                        GetChannel().set_Omit_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                        // Stored as a boxed bool. The Omit case in Undo casts it
                                        // back to bool, so a value of any other type under this id
                                        // would fail there.
                                        RollbackManager.Set(_fieldOmit, ProxyTypes.PropertyId.PlacementPositionInspection_Omit, this);
                                        _fieldOmit = value;

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }

                                }
                                catch (CommunicationException aExcept)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, aExcept, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException aExcept)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, aExcept, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("PlacementPositionInspection:bool Omit: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        transactionScope.Commit();
                    }

                }
            }
        }

        
        ///<summary>
        ///    <para>Contains the data, which was taught at the station.</para>
        ///</summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Contains the data, which was taught at the station.")]
        [TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("CameraType", CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.StaticObject, ProxyTypes.PropertyId.CameraBlobCollection_Token1)]
        [CollectionType("BlobVisionType", CollectionTypeAttribute.PartType.Key, 2, ProxyTypes.ObjectStereotype.Enum, ProxyTypes.PropertyId.CameraBlobCollection_Token2)]
        [CollectionType("CameraBlob", CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.Object, ProxyTypes.PropertyId.CameraBlobCollection_Token3)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<KeyValuePair<CameraType, Business.Types.BlobVisionType>, CameraBlob> CameraBlobs
        {
            // Returns the live dictionary instance, not a copy. For non-resource objects, edits
            // through it reach the server via the handlers of this class. It is null only while no
            // constructor path or load has built it.
            get 
            {
                return _fieldCameraBlobs;
            }

        }
        
        ///<summary>
        ///    <para>Length of the inspection area in [mm]. if not taught the property returns the length of the component shape</para>
        ///</summary>
        [Model(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 9999)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Length of the inspection area in [mm]. if not taught the property returns the length of the component shape")]
        public double DisplayLength
        {
            // Not cached: every read makes a server call under the lock, so reading it repeatedly
            // costs one round trip per read.
            get
            {
                double result = 0;

                using (new Log4NetRuntimeContextScope("get_double DisplayLength"))
                {
                    int retries = 0;
                    // Without a session the getter makes no call and returns 0.
                    if(SessionInstance != null)
                    { 
                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {

                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    }
                                    else
                                    {
                                        // The server computes the value. The property description
                                        // states that it falls back to the component shape's
                                        // length when nothing was taught.
                                        result = (double)GetChannel().get_DisplayLength_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }

                                }
                                catch (CommunicationException aExcept)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, aExcept, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException aExcept)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, aExcept, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("PlacementPositionInspection:double DisplayLength: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;

                                }
                            }
                        }
                    }
                }
                // If the loop ended without a successful call, result still holds its initial 0.
                return result;
            }

            // Unlike Length, there is no equality shortcut, no rollback record and no local cache.
            // Every assignment goes to the server, and the next read fetches the value back.
            set
            {



                using (new Log4NetRuntimeContextScope("set_double DisplayLength"))
                {

                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int retries = 0;

                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {

                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    }
                                    else
                                    {
                                        GetChannel().set_DisplayLength_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (double)value);

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }

                                }
                                catch (CommunicationException aExcept)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, aExcept, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException aExcept)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, aExcept, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("PlacementPositionInspection:double DisplayLength: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        transactionScope.Commit();
                    }
                }
            }
        }

        ///<summary>
        ///    <para>Width of the inspection area in [mm].</para>
        ///</summary>
        [Model(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 9999)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Width of the inspection area in [mm].")]
        public double DisplayWidth
        {
            // Same pattern as DisplayLength: a server call on every read, and 0 when there is no
            // session or no call succeeded.
            get
            {
                double result = 0;

                using (new Log4NetRuntimeContextScope("get_double DisplayWidth"))
                {
                    int retries = 0;
                    if(SessionInstance != null)
                    { 
                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {

                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    }
                                    else
                                    {
                                        result = (double)GetChannel().get_DisplayWidth_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }

                                }
                                catch (CommunicationException aExcept)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, aExcept, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException aExcept)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, aExcept, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("PlacementPositionInspection:double DisplayWidth: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;

                                }
                            }
                        }
                    }
                }
                return result;
            }

            // Writes straight to the server inside a transaction scope. No local field or rollback
            // entry is kept, so undo cannot restore this value.
            set
            {



                using (new Log4NetRuntimeContextScope("set_double DisplayWidth"))
                {

                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int retries = 0;

                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {

                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    }
                                    else
                                    {
                                        GetChannel().set_DisplayWidth_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (double)value);

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }

                                }
                                catch (CommunicationException aExcept)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, aExcept, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException aExcept)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, aExcept, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("PlacementPositionInspection:double DisplayWidth: Got exception!", Logger.LogLevel.Error, ex);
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
        /// TeachDataAvailable is read-only and fetched from the server on each read. It is false
        /// when there is no session or when the retry loop ends without a successful call.
        /// </summary>
        [Model(false)]
        public bool TeachDataAvailable
        {
            get 
            {
                bool result = false;

                using (new Log4NetRuntimeContextScope("get_bool TeachDataAvailable"))
                {
                    int retries = 0;
                    if(SessionInstance != null)
                    { 
                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {

                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    }
                                    else
                                    {
                                        result = (bool)GetChannel().get_TeachDataAvailable_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }

                                }
                                catch (CommunicationException aExcept)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, aExcept, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException aExcept)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, aExcept, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("PlacementPositionInspection:bool TeachDataAvailable: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;

                                }
                            }
                        }
                    }
                }
                return result;
            }

        }
        
        [Model(false)]
        public bool Inspect
        {
            // Read from the server on every access. The result is false without a session or when
            // no call succeeded.
            get 
            {
                bool result = false;

                using (new Log4NetRuntimeContextScope("get_bool Inspect"))
                {
                    int retries = 0;
                    if(SessionInstance != null)
                    { 
                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {

                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    }
                                    else
                                    {
                                        result = (bool)GetChannel().get_Inspect_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }

                                }
                                catch (CommunicationException aExcept)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, aExcept, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException aExcept)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, aExcept, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("PlacementPositionInspection:bool Inspect: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;

                                }
                            }
                        }
                    }
                }
                return result;
            }

            // No local state changes: the value is only sent to the server, and the getter asks
            // the server again.
            set
            {



                using (new Log4NetRuntimeContextScope("set_bool Inspect"))
                {

                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int retries = 0;

                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {

                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    }
                                    else
                                    {
                                        GetChannel().set_Inspect_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }

                                }
                                catch (CommunicationException aExcept)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, aExcept, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException aExcept)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, aExcept, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("PlacementPositionInspection:bool Inspect: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        transactionScope.Commit();
                    }
                }
            }
        }
        #endregion // Properties

        #region AID handling
        /// <summary>
        /// Handle updated associations.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Tells the server that this object's association changed, using the same retry
            // pattern as the setters but without a transaction scope.
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled) { Logger.DoLog("Starting PlacementPositionInspection.OnUpdatedAssociation()"); }

                int retries = 0;

                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {

                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            }
                            else
                            {
                                // The stored association id is sent as an int together with the
                                // server object id and the parent id.
                                GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (int)_aid);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }

                        }
                        catch (CommunicationException aExcept)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, aExcept, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException aExcept)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, aExcept, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PlacementPositionInspection.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        #endregion //AID handling



        #region Service operation call
        /// <summary>
        /// Asks the session manager for the channel of this service contract in this object's
        /// session on every call. Nothing is cached in this class.
        /// </summary>
        private IPlacementPositionInspection GetChannel()
        {
            return SessionManager.GetChannel<IPlacementPositionInspection>("IPlacementPositionInspection", SessionInstance);
        }

        /// <summary>
        /// Hands out the same channel to callers that see the object only through IProxy.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion // Service operation call

        #region Notification processing

        /// <summary>
        /// Processes the 'Create object/sub object' notifications.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // Create notifications for the camera-blob association go to the dictionary. All other
            // associations go to the custom hook.
            if (notificationCreate.AID_Int == (int)ProxyTypes.AssociationId.PlacementPositionInspection_m_spCameraBlobs)
            {
                _fieldCameraBlobs.ProcessCreateNotification(notificationCreate);
                return;
            }

            OnCustomProcessCreateNotification(notificationCreate);
        }

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The dictionary gets the first chance to claim a deleted sub-object. Only when it
            // reports false is the custom hook asked, and the hook's answer is returned.
            if (_fieldCameraBlobs.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Process the 'Update' notifications.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are applied one after another in the order received, each with its own
            // version number.
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int version = packet.Version;
                // Property ids without a case here go to the custom update hook.
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.PlacementPositionInspection_Length:
                        // The field is passed by ref together with the packet version. The cast
                        // unboxes NewValue, so it must be a boxed double; a boxed float or int
                        // would throw InvalidCastException.
                        SetVersionAndUpdate(PropertyId.PlacementPositionInspection_Length, version, ref _fieldLength, (double)packet.NewValue);
                        break;
                    case PropertyId.PlacementPositionInspection_Width:
                        SetVersionAndUpdate(PropertyId.PlacementPositionInspection_Width, version, ref _fieldWidth, (double)packet.NewValue);
                        break;
                    case PropertyId.PlacementPositionInspection_OffsetX:
                        SetVersionAndUpdate(PropertyId.PlacementPositionInspection_OffsetX, version, ref _fieldOffsetX, (double)packet.NewValue);
                        break;
                    case PropertyId.PlacementPositionInspection_OffsetY:
                        SetVersionAndUpdate(PropertyId.PlacementPositionInspection_OffsetY, version, ref _fieldOffsetY, (double)packet.NewValue);
                        break;
                    case PropertyId.PlacementPositionInspection_Omit:
                        // Same as the double cases, except NewValue must be a boxed bool.
                        SetVersionAndUpdate(PropertyId.PlacementPositionInspection_Omit, version, ref _fieldOmit, (bool)packet.NewValue);
                        break;
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        #endregion // Notification processing

        #region FindObject

        /// <summary>
        /// Called internally by Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.FindObject(). Use Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.FindObject() instead.
        /// </summary>
        /// <param name="nOid">
        ///   The persistant id of the objet to find.
        /// </param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int overload widens to long, so each int OID reaches the long overload with the
            // same numeric value.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Called internally by Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.FindObject(). Use Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.FindObject() instead.
        /// </summary>
        /// <param name="nOid">
        ///   The persistant id of the objet to find.
        /// </param>
        public override IObject FindObject(long nOid)
        {
            IObject foundObject = null;

            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting PlacementPositionInspection[{1}]:FindObject({0})", nOid, this.OID_Long); }

            try
            {
                // The search itself happens in InternalFindObject; this wrapper adds logging and
                // rethrows failures after logging them.
                foundObject = InternalFindObject(nOid);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacementPositionInspection.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The finally block logs the outcome whether the search returned an object,
                // returned null or threw. A throw is logged as "did not find", since foundObject
                // is still null.
                if (foundObject != null) { Logger.DoLog("PlacementPositionInspection[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.OID_Long); }
                else { Logger.DoLog("PlacementPositionInspection[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long); }
            }
        }

        /// <summary>
        /// Called internally by cyretix.as.oib.siplace.rpc. Use cyretix.as.oib.siplace.rpc.session.findobject() instead.
        /// </summary>
        /// <param name="nOid">The persistant id of the objet to find. This method is deeper compared to the FindObject function. E.g. sometimes it searches the object in sub collection of existing collection.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // Widens the int OID to long and delegates to the long overload.
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Called internally by cyretix.as.oib.siplace.rpc. Use cyretix.as.oib.siplace.rpc.session.findobject() instead.
        /// </summary>
        /// <param name="nOid">The persistant id of the objet to find. This method is deeper compared to the FindObject function. E.g. sometimes it searches the object in sub collection of existing collection.</param>
        public override IObject FindObjectDeep(long nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {

                IObject foundObject = null;

                if (Logger.IsDebugEnabled) { Logger.DoLog("Starting PlacementPositionInspection[{1}]:FindObjectDeep({0})", nOid, this.OID_Long); }

                try
                {
                    // Delegates to InternalFindObjectDeep, which asks the dictionary with its deep
                    // search rather than the plain one.
                    foundObject = InternalFindObjectDeep(nOid);
                    return foundObject;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PlacementPositionInspection.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (foundObject != null) { Logger.DoLog("PlacementPositionInspection[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.OID_Long); }
                    else { Logger.DoLog("PlacementPositionInspection[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long); }
                }
            }
        }

        #endregion // FindObject

        #region GetChildServerObjects
        /// <summary>
        /// Called internally by cyretix.as.oib.siplace.rpc. 
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If true only include those objects for which Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase.IsLoaded is true; otherwise include all ServerObjects.</param>
        /// <param name="nHierarchyLevel">Indicates the current hierarchical level. Use this value to control the maximum number of levels traversed.</param>
        /// <param name="dictServerObjects">Add or update child ServerObjects to this dictionary.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {

                // The null check runs before the try, so the finally block, which reads
                // dictServerObjects.Count, never runs with a null dictionary.
                if (dictServerObjects == null)
                {
                    throw (new ArgumentNullException("dictServerObjects"));
                }

                if (Logger.IsDebugEnabled) { Logger.DoLog("Starting PlacementPositionInspection[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long); }

                try
                {
                    // Children are collected by InternalGetChildServerObjects, which raises the
                    // hierarchy level before descending.
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    return;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PlacementPositionInspection.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // The logged count is the dictionary's total size, including entries added
                    // before this call.
                    Logger.DoLog("PlacementPositionInspection[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
                }
            }
        }

        
        /// <summary>
        /// Called internally by cyretix.as.oib.siplace.rpc. 
        /// This version also includes subobjects.
        /// </summary>
        /// <param name="childObjects">Contains the found child SubObjects after return of this method.</param> 
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Rejects a null list before delegating; the internal method adds to the list without
            // checking it.
            if (childObjects == null)
            {
                throw (new ArgumentNullException("childObjects"));
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
                return;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacementPositionInspection.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion // GetChildServerObjects

        #region FindServerObject
        /// <summary>
        /// Called internally by cyretix.as.oib.siplace.rpc.
        /// </summary>
        /// <param name="nServerObjectId">The OID of the ServerObject to find.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Widens the int id to long and delegates to the long overload.
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Called internally by cyretix.as.oib.siplace.rpc.
        /// </summary>
        /// <param name="nServerObjectId">The OID of the ServerObject to find.</param>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject foundObject = null;

            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting PlacementPositionInspection[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long); }

            try
            {
                // Delegates to InternalFindServerObject, which never returns this object itself,
                // only objects found through the dictionary or the hook.
                foundObject = InternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacementPositionInspection.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null) { Logger.DoLog("PlacementPositionInspection[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, this.OID_Long); }
                else { Logger.DoLog("PlacementPositionInspection[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long); }
            }
        }

        #endregion // FindServerObject

        #region IsReferencedInHierarchy
        /// <summary>
        /// Called internally by cyretix.as.oib.siplace.rpc.
        /// </summary>
        /// <param name="nOid">The ServerObjects OID.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Widens the int OID to long and delegates to the long overload.
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Called internally by cyretix.as.oib.siplace.rpc.
        /// </summary>
        /// <param name="nOid">The ServerObjects OID.</param>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {

                bool result = false;

                if (Logger.IsDebugEnabled) { Logger.DoLog("Starting PlacementPositionInspection[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long); }

                try
                {
                    // True when the OID is this object, the dictionary, anything inside the
                    // dictionary, or whatever the custom hook reports.
                    result = InternalIsReferencedInHierarchy(nOid);
                    return result;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PlacementPositionInspection.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // The returned result is logged on every exit. On an exception it still shows
                    // false.
                    Logger.DoLog("PlacementPositionInspection[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, this.OID_Long);
                }
            }
        }
        #endregion // IsReferencedInHierarchy

        #region UndoImplementation 
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is used. Each case puts the stored value
            // back into the matching field and logs the current and restored values.
            UndoProperty undoProperty = operation[0];
            ProxyTypes.PropertyId propId = undoProperty.Id;
            Object valueToRestore = undoProperty.Value;

            switch (propId)
            {
                case ProxyTypes.PropertyId.PlacementPositionInspection_Length:
                // The log text allows a null stored value, but the unboxing cast that follows
                // requires the boxed double that the Length setter recorded.
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldLength.ToString() + "] Orig Value = [" + (valueToRestore == null ? null : valueToRestore.ToString()) + "].", "Undo");
                    Object sdLength = _fieldLength;
                    // Only the local field changes here; no server call is made, so the server
                    // side is restored by whatever drives the rollback.
                    _fieldLength = (double)valueToRestore;
                    valueToRestore = sdLength;
                    break;
                case ProxyTypes.PropertyId.PlacementPositionInspection_Width:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldWidth.ToString() + "] Orig Value = [" + (valueToRestore == null ? null : valueToRestore.ToString()) + "].", "Undo");
                    Object sdWidth = _fieldWidth;
                    _fieldWidth = (double)valueToRestore;
                    valueToRestore = sdWidth;
                    break;
                case ProxyTypes.PropertyId.PlacementPositionInspection_OffsetX:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldOffsetX.ToString() + "] Orig Value = [" + (valueToRestore == null ? null : valueToRestore.ToString()) + "].", "Undo");
                    Object sdOffsetX = _fieldOffsetX;
                    _fieldOffsetX = (double)valueToRestore;
                    valueToRestore = sdOffsetX;
                    break;
                case ProxyTypes.PropertyId.PlacementPositionInspection_OffsetY:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldOffsetY.ToString() + "] Orig Value = [" + (valueToRestore == null ? null : valueToRestore.ToString()) + "].", "Undo");
                    Object sdOffsetY = _fieldOffsetY;
                    _fieldOffsetY = (double)valueToRestore;
                    valueToRestore = sdOffsetY;
                    break;
                case ProxyTypes.PropertyId.PlacementPositionInspection_Omit:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldOmit.ToString() + "] Orig Value = [" + (valueToRestore == null ? null : valueToRestore.ToString()) + "].", "Undo");
                    Object sdOmit = _fieldOmit;
                    // Requires a boxed bool, as recorded by the Omit setter.
                    _fieldOmit = (bool)valueToRestore;
                    valueToRestore = sdOmit;
                    break;
                default:
                    // Property ids without a case go to OnCustomUndo, which receives the stored
                    // value and returns a replacement.
                    valueToRestore = OnCustomUndo(propId, valueToRestore);
                    break;
            }
        }
        #endregion // UndoImplementation

        #region Internal FindObject implementations

        /// <summary>
        /// Called internally by Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.FindObject(). Use Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.FindObject() instead.
        /// </summary>
        /// <param name="nOid">
        ///   The persistant id of the objet to find.
        /// </param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // Widens the int OID to long and delegates.
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Called internally by Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.FindObject(). Use Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.FindObject() instead.
        /// </summary>
        /// <param name="nOid">
        ///   The persistant id of the objet to find.
        /// </param>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {

                // Search order: this object, the dictionary itself, anything inside the
                // dictionary, then the custom hook. The first hit wins.
                if (OID_Long == nOid)
                {
                    return this;
                }

                IObject findResult = null;

                if (_fieldCameraBlobs != null)
                {
                    if (_fieldCameraBlobs.OID_Long == nOid)
                    {
                        return _fieldCameraBlobs;
                    }
                    // The dictionary searches its own entries. A non-null result ends the search
                    // before the hook is asked.
                    findResult = ((InternalIObject)_fieldCameraBlobs).InternalFindObject(nOid);
                    if (findResult != null)
                    {
                        return findResult;
                    }
                }

                // Also reached when the dictionary is null. The hook is then the only place
                // searched beyond this object.
                findResult = OnInternalFindObject(nOid);

                return findResult;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacementPositionInspection.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Called internally by cyretix.as.oib.siplace.rpc. 
        /// </summary>
        /// <param name="nOid">The persistant id of the objet to find. This method is deeper compared to the FindObject function. E.g. sometimes it searches the object in sub collection of existing collection.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // Widens the int OID to long and delegates.
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Called internally by cyretix.as.oib.siplace.rpc. 
        /// </summary>
        /// <param name="nOid">The persistant id of the objet to find. This method is deeper compared to the FindObject function. E.g. sometimes it searches the object in sub collection of existing collection.</param>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {


                IObject findResult = null;

                if (OID_Long == nOid)
                {
                    return this;
                }

                if (_fieldCameraBlobs != null)
                {
                    if (_fieldCameraBlobs.OID_Long == nOid)
                    {
                        return _fieldCameraBlobs;
                    }
                    // Same order as InternalFindObject, except that the dictionary is asked with
                    // its deep variant.
                    findResult = ((InternalIObject)_fieldCameraBlobs).InternalFindObjectDeep(nOid);
                    if (findResult != null)
                    {
                        return findResult;
                    }
                }

                findResult = OnInternalFindObjectDeep(nOid);

                return findResult;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacementPositionInspection.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion // InternalFindObject

        #region InternalFindServerObject
        /// <summary>
        /// Called internally by cyretix.as.oib.siplace.rpc.
        /// </summary>
        /// <param name="nServerObjectId">The OID of the ServerObject to find.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // Widens the int id to long and delegates.
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Called internally by cyretix.as.oib.siplace.rpc.
        /// </summary>
        /// <param name="nServerObjectId">The OID of the ServerObject to find.</param>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {


                IObject findResult = null;

                // This object itself is never returned. Only the dictionary and then the custom
                // hook are searched for a server object.
                if (_fieldCameraBlobs != null)
                {
                    findResult = ((InternalIObject)_fieldCameraBlobs).InternalFindServerObject(nServerObjectId);
                    if (findResult != null)
                    {
                        return findResult;
                    }
                }

                findResult = OnInternalFindServerObject(nServerObjectId);

                return findResult;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacementPositionInspection.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion // InternalFindServerObject

        #region InternalGetChildServerObjects

        /// <summary>
        /// Called internally by cyretix.as.oib.siplace.rpc. 
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If true only include those objects for which Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase.IsLoaded is true; otherwise include all ServerObjects.</param>
        /// <param name="nHierarchyLevel">Indicates the current hierarchical level. Use this value to control the maximum number of levels traversed.</param>
        /// <param name="dictServerObjects">Add or update child ServerObjects to this dictionary.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before descending. For example, called with 2, both the
                // dictionary and the hook receive 3.
                nHierarchyLevel++;

                // A resource dictionary is skipped entirely; the hook still runs.
                if ((_fieldCameraBlobs != null) && !_fieldCameraBlobs.IsResourceObject)
                {
                    ((InternalIObject)_fieldCameraBlobs).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacementPositionInspection.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Called internally by cyretix.as.oib.siplace.rpc. 
        /// This version also includes subobjects
        /// </summary>
        /// <param name="childObjects">Contains the found child SubObjects after return of this method.</param> 
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added first, so the list holds a parent before its sub-objects.
                childObjects.Add((IObject)this);

                // Skipped for resource or named dictionaries. The hook is called in every case.
                if ((_fieldCameraBlobs != null) && !_fieldCameraBlobs.IsResourceObject && !_fieldCameraBlobs.IsNamedObject)
                {
                    ((InternalIObject)_fieldCameraBlobs).InternalGetChildSubObjects(childObjects);
                }


                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacementPositionInspection.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion // InternalGetChildServerObjects

        #region InternalIsReferencedInHierarchy
        /// <summary>
        /// Called internally by cyretix.as.oib.siplace.rpc.
        /// </summary>
        /// <param name="nOid">The ServerObjects OID.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Widens the int OID to long and delegates.
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Called internally by cyretix.as.oib.siplace.rpc.
        /// </summary>
        /// <param name="nOid">The ServerObjects OID.</param>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {

                // True for this object's own OID, for the dictionary's OID, or for anything the
                // dictionary reports. Otherwise the custom hook decides.
                if (OID_Long == nOid)
                {
                    return true;
                }

                if (_fieldCameraBlobs != null)
                {
                    if (_fieldCameraBlobs.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldCameraBlobs).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacementPositionInspection.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion // InternalIsReferencedInHierarchy

    }
}
