namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.ServiceModel;
    using System.Runtime.Serialization;
    using System.ComponentModel;

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;

    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using IEnumeratorBase = Cyretix.As.Oib.SiplacePro.Proxy.Types.IEnumeratorBase;

    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Audit;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

    using AuditDataFidShapeDiamond = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeDiamond;

    using Cyretix.As.Oib.Common.Proxy.Audit;

    /// <summary>
    /// Serializable so a whole object graph can be copied; after deserialization the session link
    /// and cache entry are rebuilt in IDeserializationCallback.OnDeserialization rather than
    /// carried in the stream. IProxy exposes the raw service channel, and IUndo restores single
    /// fields from recorded values.
    /// </summary>
    [Serializable()]
    public sealed class FidShapeDiamond : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Has no initializer, so it holds default(Color), which is Color.Empty, until LoadData, an
        /// update notification, the setter or Undo assigns it.
        /// </summary>
        private System.Drawing.Color _fieldColor;
        /// <summary>
        /// The initial values of this field and of the ones below match the DefaultValue attributes
        /// on their properties; they are what the association-id constructor leaves in place,
        /// because that path loads no data.
        /// </summary>
        private bool _fieldFeatureIsBright = true;
        private double _fieldWidth = (double)0.3D;
        private double _fieldLength = (double)1.6D;
        private double _fieldSizeTolX = (double)0.2D;
        private double _fieldSizeTolY = (double)0.05D;
        private bool _fieldOpen = false;
        private double _fieldThickness = (double)0.1D;
        private double _fieldThicknessTol = (double)0.01D;
        private double _fieldOffsetX = (double)0D;
        private double _fieldOffsetY = (double)0D;

        #region construction

        #region public constructors (Client supplied objects)

        /// <summary>
        /// Binds to the default session through base(), so it fits a single adapter connection; it
        /// otherwise matches the constructor that takes a Session. Arguments left null are not
        /// written to the create data, so those properties keep whatever the fresh data object
        /// holds.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FidShapeDiamond(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FidShapeDiamond(bool? bFeatureIsBright, double? dWidth, double? dLength, double? dSizeTolX, double? dSizeTolY, bool? bOpen, double? dThickness, double? dThicknessTol, System.Drawing.Color? objColor, double? dOffsetX, double? dOffsetY)
            : base()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeDiamond(bFeatureIsBright,dWidth,dLength,dSizeTolX,dSizeTolY,bOpen,dThickness,dThicknessTol,objColor,dOffsetX,dOffsetY)");
            }
            // Groups the create call in one transaction; Commit runs only after the retry loop
            // exits without an exception, because a rethrown error leaves the using block before
            // it and the scope is disposed uncommitted.
            using (var tx = new TransactionScope(SessionInstance))
            {
                int nRetryLoopControl;
                // The for statement has no increment: nRetryLoopControl changes only through the
                // ref calls to ReliableChannelHelper, so those helpers decide when retries run
                // out. If MaxNumberOfRetryAttempts is zero the body never runs and no create call
                // is made.
                for (nRetryLoopControl = 0; nRetryLoopControl < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        // While the session is still initializing the call is attempted even if
                        // the service is not yet marked alive; otherwise a dead service is probed
                        // first and continue goes back to the loop test without calling the
                        // channel.
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryLoopControl);
                            continue;
                        }
                        // Only arguments that carry a value are copied; for example, passing
                        // dWidth = 0.5 and null for the rest sets Width alone on the create data.
                        var __createData = new AuditDataFidShapeDiamond();
                        if (bFeatureIsBright.HasValue) __createData.FeatureIsBright = bFeatureIsBright.Value;
                        if (dWidth.HasValue) __createData.Width = dWidth.Value;
                        if (dLength.HasValue) __createData.Length = dLength.Value;
                        if (dSizeTolX.HasValue) __createData.SizeTolX = dSizeTolX.Value;
                        if (dSizeTolY.HasValue) __createData.SizeTolY = dSizeTolY.Value;
                        if (bOpen.HasValue) __createData.Open = bOpen.Value;
                        if (dThickness.HasValue) __createData.Thickness = dThickness.Value;
                        if (dThicknessTol.HasValue) __createData.ThicknessTol = dThicknessTol.Value;
                        if (objColor.HasValue) __createData.Color = objColor.Value;
                        if (dOffsetX.HasValue) __createData.OffsetX = dOffsetX.Value;
                        if (dOffsetY.HasValue) __createData.OffsetY = dOffsetY.Value;

                        // The service returns the stored object, and LoadData copies its values
                        // and OID into this proxy, so the local fields reflect what the server
                        // accepted rather than the raw arguments.
                        LoadData(GetChannel().CreateWithInitialData(__createData));
                        // Marks the service alive after a successful round trip so later calls
                        // skip the liveness probe; break ends the retry loop.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        // Communication failures are not rethrown here; the helper updates the
                        // counter, and the loop either retries or ends when the counter reaches
                        // MaxNumberOfRetryAttempts.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopControl, ce, SessionInstance);
                    }
                    // note: we must catch SocketException here, because in case of Silverlight the SPC proxy dll does not (yet?) wraps this exception in a CommunicationException
                    catch (System.Net.Sockets.SocketException sockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopControl, sockEx, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // Any other exception is logged with the full signature and rethrown
                        // unchanged, so it ends the retry loop on the first occurrence.
                        Logger.DoLog("FidShapeDiamond(bool? bFeatureIsBright,double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,bool? bOpen,double? dThickness,double? dThicknessTol,System.Drawing.Color? objColor,double? dOffsetX,double? dOffsetY): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                // Reached after the loop exits, whether by break after a successful call or by the
                // counter reaching MaxNumberOfRetryAttempts.
                tx.Commit();
            }
        }

        /// <summary>
        /// Same flow as the constructor above but bound to the given session through base(session),
        /// so objects on several adapters each use their own session's channel, retry limit and
        /// liveness flag.
        /// </summary>
        public FidShapeDiamond(bool? bFeatureIsBright, double? dWidth, double? dLength, double? dSizeTolX, double? dSizeTolY, bool? bOpen, double? dThickness, double? dThicknessTol, System.Drawing.Color? objColor, double? dOffsetX, double? dOffsetY, Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeDiamond(bFeatureIsBright,dWidth,dLength,dSizeTolX,dSizeTolY,bOpen,dThickness,dThicknessTol,objColor,dOffsetX,dOffsetY)");
            }
            using (var tx = new TransactionScope(SessionInstance))
            {
                int nRetryLoopControl;
                // The counter is shared with ReliableChannelHelper through ref, as in the other
                // retry loops; each new attempt fetches the channel again through GetChannel.
                for (nRetryLoopControl = 0; nRetryLoopControl < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryLoopControl);
                            continue;
                        }
                        var __createData = new AuditDataFidShapeDiamond();
                        if (bFeatureIsBright.HasValue) __createData.FeatureIsBright = bFeatureIsBright.Value;
                        if (dWidth.HasValue) __createData.Width = dWidth.Value;
                        if (dLength.HasValue) __createData.Length = dLength.Value;
                        if (dSizeTolX.HasValue) __createData.SizeTolX = dSizeTolX.Value;
                        if (dSizeTolY.HasValue) __createData.SizeTolY = dSizeTolY.Value;
                        if (bOpen.HasValue) __createData.Open = bOpen.Value;
                        if (dThickness.HasValue) __createData.Thickness = dThickness.Value;
                        if (dThicknessTol.HasValue) __createData.ThicknessTol = dThicknessTol.Value;
                        if (objColor.HasValue) __createData.Color = objColor.Value;
                        if (dOffsetX.HasValue) __createData.OffsetX = dOffsetX.Value;
                        if (dOffsetY.HasValue) __createData.OffsetY = dOffsetY.Value;

                        // Creates the object on the service with the collected initial values and
                        // loads the reply, including the OID the service assigned.
                        LoadData(GetChannel().CreateWithInitialData(__createData));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopControl, ce, SessionInstance);
                    }
                    // note: we must catch SocketException here, because in case of Silverlight the SPC proxy dll does not (yet?) wraps this exception in a CommunicationException
                    catch (System.Net.Sockets.SocketException sockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopControl, sockEx, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("FidShapeDiamond(bool? bFeatureIsBright,double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,bool? bOpen,double? dThickness,double? dThicknessTol,System.Drawing.Color? objColor,double? dOffsetX,double? dOffsetY, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                tx.Commit();
            }
        }

        /// <summary>
        /// Runs once the formatter has rebuilt the graph; fields were restored from the stream, but
        /// the session link and cache registration must be set up again here.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Attaches the object to the session that is marked as the one receiving deserialized
            // objects.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects are put into the static non-server cache; if no session was
            // set, registration is skipped.
            if ((_session != null) && (IsResourceObject))
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            // Restores parent links for this object after deserialization.
            SetParentsAfterDeserialization();
        }

        #endregion public constructors (Client supplied objects)

        #region public constructors (Equipment supplied objects)
        /// <summary>
        /// Asks the service to create an object with server-side defaults and loads the reply;
        /// unlike the constructors that take initial values, this one opens no TransactionScope.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FidShapeDiamond(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FidShapeDiamond()
            : base()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeDiamond()");
            }
            int nRetryLoopControl;
            for (nRetryLoopControl = 0; nRetryLoopControl < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    // The same liveness gate as the other retry loops: skip the probe while the
                    // session is initializing, otherwise probe before calling.
                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryLoopControl);
                        continue;
                    }

                    // Create takes no arguments, so every field comes from the service reply
                    // through LoadData.
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopControl, ce, SessionInstance);
                }
                // note: we must catch SocketException here, because in case of Silverlight the SPC proxy dll does not (yet?) wraps this exception in a CommunicationException
                catch (System.Net.Sockets.SocketException sockEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopControl, sockEx, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("FidShapeDiamond(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }
        /// <summary>
        /// Session-bound form of the default constructor; the log messages name the Session
        /// parameter, while the start message is the same as the parameterless one.
        /// </summary>
        public FidShapeDiamond(Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeDiamond()");
            }
            int nRetryLoopControl;
            for (nRetryLoopControl = 0; nRetryLoopControl < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryLoopControl);
                        continue;
                    }

                    // Loads the service-created object into this proxy under the given session.
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopControl, ce, SessionInstance);
                }
                // note: we must catch SocketException here, because in case of Silverlight the SPC proxy dll does not (yet?) wraps this exception in a CommunicationException
                catch (System.Net.Sockets.SocketException sockEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopControl, sockEx, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("FidShapeDiamond(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }


        #endregion public constructors (Equipment supplied objects)


        #region public constructors (Audit supplied objects)

        /// <summary>
        /// Builds the object from audit data that a parent already holds, so no service call is
        /// made. SetParent runs before LoadData so that the parent link exists when the object is
        /// cached.
        /// </summary>
        internal FidShapeDiamond(AuditDataFidShapeDiamond data, IObject parent, Session session)
            : base(session)
        {
            // The first flag here is true, while the association-id variant below passes false;
            // the flags are passed through to SetParent unchanged.
            SetParent(parent, true, true);
            LoadData(data);

            // Registers this object in the parent's sub-object cache after loading, so it can be
            // found by its OID through the parent.
            AddToServerObjectSubObjectCache(parent);

        }

        /// <summary>
        /// Same as the audit constructor above but also stores the association id that
        /// OnUpdatedAssociation later sends to the service.
        /// </summary>
        internal FidShapeDiamond(AuditDataFidShapeDiamond data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // Set after LoadData, which does not touch _aid.
            _aid = aid;

            AddToServerObjectSubObjectCache(parent);
        }

        #endregion public constructors (Audit supplied objects)

        #region public constructors ()
        /// <summary>
        /// Built from a create notification: the base class takes the notification, and any update
        /// packet it carries is applied before the object counts as loaded.
        /// </summary>
        internal FidShapeDiamond(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.FidShapeDiamond);

            // A create notification may arrive without an update part; then the fields keep their
            // initial values.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // Marks the object loaded without going through LoadData, so a later LoadData on a
            // loaded resource object returns early.
            IsLoaded = true;

            // Caches the object under its parent once its fields are final.
            AddToServerObjectSubObjectCache(parent);

        }

        /// <summary>
        /// Creates a placeholder tied to an association id with no data from the service; all
        /// fields keep their initial values until a notification or Reload changes them.
        /// </summary>
        internal FidShapeDiamond(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.FidShapeDiamond);


            _aid = aid;


            // Set directly because no LoadData call happens on this path.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);

        }



        #endregion
        #endregion construction

        #region overrides
        /// <summary>
        /// Entry point for loading from the base data type; data of any other type, or null, leaves
        /// the object unchanged with no error.
        /// </summary>
        internal override void LoadDataFromBase(ObjectBase data)
        {
            var objFidShapeDiamond = data as AuditDataFidShapeDiamond;
            if (objFidShapeDiamond != null)
            {
                LoadData(objFidShapeDiamond);
            }
        }

        /// <summary>
        /// Copies a data object into this proxy under LockObject so that concurrent loads do not
        /// interleave field writes. Callers include the constructors, Reload and LoadDataFromBase.
        /// </summary>
        internal void LoadData(AuditDataFidShapeDiamond data)
        {
            lock (LockObject)
            {
                // Exclude reloading of IComponent resource Objects after a session Reconnect
                if (IsLoaded && IsResourceObject)
                    return;

                // Logs unconditionally, unlike the start messages that check IsDebugEnabled.
                Logger.DoLog("Loading FidShapeDiamond with OID: {0}", data.OID);

                // IsLoaded stays false while fields are copied; if any step throws, the object
                // remains marked unloaded.
                IsLoaded = false;

                // handle temporary OIDS
                if (data.OID < 0)
                {
                    // A negative OID is treated as temporary and replaced if the session has a
                    // mapping: with MapOids[-5] = 1203, data.OID -5 becomes 1203. Without a
                    // mapping the negative OID is kept. The data object itself is changed, not a
                    // copy.
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                // The OID must be set before base.LoadData and the cache calls below, which use
                // it.
                SetOid(data.OID);
                base.LoadData(data);

                // Adds the object to the session cache under its final OID before the fields are
                // copied.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

                // The eleven fields are taken as they come; no range from the RangeValue
                // attributes is applied here.
                _fieldFeatureIsBright = data.FeatureIsBright;
                _fieldWidth = data.Width;
                _fieldLength = data.Length;
                _fieldSizeTolX = data.SizeTolX;
                _fieldSizeTolY = data.SizeTolY;
                _fieldOpen = data.Open;
                _fieldThickness = data.Thickness;
                _fieldThicknessTol = data.ThicknessTol;
                // Color is copied like the other fields, so on this path it does take part in
                // loading even though update notifications set it without a version.
                _fieldColor = data.Color;
                _fieldOffsetX = data.OffsetX;
                _fieldOffsetY = data.OffsetY;

                // Resource objects are also kept in the static cache, which the guard at the top
                // of this method and OnDeserialization rely on.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }
                // Ensures the object reports its own type even if base.LoadData set a different
                // one.
                UpdateObjectType(ObjectType.FidShapeDiamond);

                // The completion hook runs while the lock is still held and before IsLoaded
                // returns to true.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }

        }

        /// <summary>
        /// Fetches the current state from the service and loads it through LoadData. For a resource
        /// object that is already loaded, LoadData returns at once, so the service reply is not
        /// applied.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeDiamond.Reload()");
            }

            int nRetryLoopControl;
            for (nRetryLoopControl = 0; nRetryLoopControl < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryLoopControl);
                        continue;
                    }

                    // The object is addressed by three ids, OID, parent id and server object id,
                    // the same triple the property setters send.
                    AuditDataFidShapeDiamond __returnValue = GetChannel().Reload(OID, ParentId, base.ServerObjectId);
                    LoadData(__returnValue);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopControl, ce, SessionInstance);
                }
                // note: we must catch SocketException here, because in case of Silverlight the SPC proxy dll does not (yet?) wraps this exception in a CommunicationException
                catch (System.Net.Sockets.SocketException sockEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopControl, sockEx, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("FidShapeDiamond.Reload(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }



        #endregion overrides

        #region public properties - primitives

        /// <summary>
        /// The attributes describe the property to metadata readers; the getter returns the cached
        /// field without a service call.
        /// </summary>
        [DefaultValue((bool)true)]
        [Documentation("Specifies if lead is brighter than background (contrast)")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool FeatureIsBright 
        {
            get
            {
                return _fieldFeatureIsBright;
            }
            set 
            { 
                // Setting the current value is a no-op: no transaction, no service call and no
                // rollback record.
                if (_fieldFeatureIsBright.Equals(value)) return; 
                // Each property change opens its own transaction, so a setter called inside an
                // outer transaction joins whatever the session's TransactionScope does with
                // nesting.
                using (var tx = new TransactionScope(SessionInstance))
                {
                    int nRetryLoopControl;
                    for (nRetryLoopControl = 0; nRetryLoopControl < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryLoopControl);
                                continue;
                            }

                            // The service call comes first; if it throws a non-communication
                            // exception, neither the rollback record nor the local field has
                            // changed yet.
                            GetChannel().set_FeatureIsBright(OID, ParentId, base.ServerObjectId, value);
                            // Records the value being replaced before the field is overwritten, so
                            // a later undo can restore it; the order matters because after the
                            // next line the old value is gone.
                            RollbackManager.Set(_fieldFeatureIsBright, PropertyId.FidShapeDiamond_FeatureIsBright, this);
                            _fieldFeatureIsBright = value;
                            // Only a successful call marks the service alive and breaks out; a
                            // communication error falls through to the handler and the loop
                            // retries the whole sequence.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopControl, ce, SessionInstance);
                        }
                        // note: we must catch SocketException here, because in case of Silverlight the SPC proxy dll does not (yet?) wraps this exception in a CommunicationException
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopControl, sockEx, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("FidShapeDiamond:bool FeatureIsBright: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    tx.Commit();
                }
            }
        }

        /// <summary>
        /// The setter passes the value to the service without checking it against the 0 to 300
        /// range given here.
        /// </summary>
        [RangeValue(0, 300)]
        [DefaultValue((double)0.3D)]
        [Documentation("Width")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double Width 
        {
            get
            {
                return _fieldWidth;
            }
            set 
            { 
                // double.Equals treats NaN as equal to NaN, so assigning NaN when the field
                // already holds NaN makes no service call.
                if (_fieldWidth.Equals(value)) return; 
                using (var tx = new TransactionScope(SessionInstance))
                {
                    int nRetryLoopControl;
                    for (nRetryLoopControl = 0; nRetryLoopControl < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryLoopControl);
                                continue;
                            }

                            // Sends only this one property; the other fields are not re-sent.
                            GetChannel().set_Width(OID, ParentId, base.ServerObjectId, value);
                            RollbackManager.Set(_fieldWidth, PropertyId.FidShapeDiamond_Width, this);
                            _fieldWidth = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopControl, ce, SessionInstance);
                        }
                        // note: we must catch SocketException here, because in case of Silverlight the SPC proxy dll does not (yet?) wraps this exception in a CommunicationException
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopControl, sockEx, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("FidShapeDiamond:double Width: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    tx.Commit();
                }
            }
        }

        /// <summary>
        /// Same setter flow as Width with its own property id, default 1.6 and range 0 to 300.
        /// </summary>
        [RangeValue(0, 300)]
        [DefaultValue((double)1.6D)]
        [Documentation("Length")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double Length 
        {
            get
            {
                return _fieldLength;
            }
            set 
            { 
                // double.Equals treats 0.0 and -0.0 as equal, so switching between them is
                // skipped.
                if (_fieldLength.Equals(value)) return; 
                using (var tx = new TransactionScope(SessionInstance))
                {
                    int nRetryLoopControl;
                    for (nRetryLoopControl = 0; nRetryLoopControl < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryLoopControl);
                                continue;
                            }

                            GetChannel().set_Length(OID, ParentId, base.ServerObjectId, value);
                            // The property id tells the rollback and undo code which field the
                            // recorded value belongs to.
                            RollbackManager.Set(_fieldLength, PropertyId.FidShapeDiamond_Length, this);
                            _fieldLength = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopControl, ce, SessionInstance);
                        }
                        // note: we must catch SocketException here, because in case of Silverlight the SPC proxy dll does not (yet?) wraps this exception in a CommunicationException
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopControl, sockEx, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("FidShapeDiamond:double Length: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    tx.Commit();
                }
            }
        }

        /// <summary>
        /// Range 0 to 100, default 0.2; like the other setters, the value is sent without a local
        /// range check.
        /// </summary>
        [RangeValue(0, 100)]
        [DefaultValue((double)0.2D)]
        [Documentation("SizeTolX")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SizeTolX 
        {
            get
            {
                return _fieldSizeTolX;
            }
            set 
            { 
                if (_fieldSizeTolX.Equals(value)) return; 
                using (var tx = new TransactionScope(SessionInstance))
                {
                    int nRetryLoopControl;
                    for (nRetryLoopControl = 0; nRetryLoopControl < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryLoopControl);
                                continue;
                            }

                            // Sent against the same OID, parent id and server object id as every
                            // other setter.
                            GetChannel().set_SizeTolX(OID, ParentId, base.ServerObjectId, value);
                            RollbackManager.Set(_fieldSizeTolX, PropertyId.FidShapeDiamond_SizeTolX, this);
                            _fieldSizeTolX = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopControl, ce, SessionInstance);
                        }
                        // note: we must catch SocketException here, because in case of Silverlight the SPC proxy dll does not (yet?) wraps this exception in a CommunicationException
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopControl, sockEx, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("FidShapeDiamond:double SizeTolX: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    tx.Commit();
                }
            }
        }

        /// <summary>
        /// Default 0.05, range 0 to 100; the flow matches SizeTolX with its own property id.
        /// </summary>
        [RangeValue(0, 100)]
        [DefaultValue((double)0.05D)]
        [Documentation("SizeTolY")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SizeTolY 
        {
            get
            {
                return _fieldSizeTolY;
            }
            set 
            { 
                if (_fieldSizeTolY.Equals(value)) return; 
                using (var tx = new TransactionScope(SessionInstance))
                {
                    int nRetryLoopControl;
                    for (nRetryLoopControl = 0; nRetryLoopControl < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryLoopControl);
                                continue;
                            }

                            GetChannel().set_SizeTolY(OID, ParentId, base.ServerObjectId, value);
                            // The old value, not the new one, is what goes into the rollback
                            // record.
                            RollbackManager.Set(_fieldSizeTolY, PropertyId.FidShapeDiamond_SizeTolY, this);
                            _fieldSizeTolY = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopControl, ce, SessionInstance);
                        }
                        // note: we must catch SocketException here, because in case of Silverlight the SPC proxy dll does not (yet?) wraps this exception in a CommunicationException
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopControl, sockEx, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("FidShapeDiamond:double SizeTolY: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    tx.Commit();
                }
            }
        }

        /// <summary>
        /// Boolean property with no range attribute; the same no-op check, service call, rollback
        /// record and field write apply.
        /// </summary>
        [DefaultValue((bool)false)]
        [Documentation("Open or closed")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool Open 
        {
            get
            {
                return _fieldOpen;
            }
            set 
            { 
                // For a bool the check means only a real flip from false to true or back reaches
                // the service.
                if (_fieldOpen.Equals(value)) return; 
                using (var tx = new TransactionScope(SessionInstance))
                {
                    int nRetryLoopControl;
                    for (nRetryLoopControl = 0; nRetryLoopControl < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryLoopControl);
                                continue;
                            }

                            GetChannel().set_Open(OID, ParentId, base.ServerObjectId, value);
                            RollbackManager.Set(_fieldOpen, PropertyId.FidShapeDiamond_Open, this);
                            _fieldOpen = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopControl, ce, SessionInstance);
                        }
                        // note: we must catch SocketException here, because in case of Silverlight the SPC proxy dll does not (yet?) wraps this exception in a CommunicationException
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopControl, sockEx, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("FidShapeDiamond:bool Open: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    tx.Commit();
                }
            }
        }

        /// <summary>
        /// Default 0.1, range 0 to 100; the value is stored whether Open is true or false, as the
        /// setter does not look at Open.
        /// </summary>
        [RangeValue(0, 100)]
        [DefaultValue((double)0.1D)]
        [Documentation("Thickness of the feature if open")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double Thickness 
        {
            get
            {
                return _fieldThickness;
            }
            set 
            { 
                if (_fieldThickness.Equals(value)) return; 
                using (var tx = new TransactionScope(SessionInstance))
                {
                    int nRetryLoopControl;
                    for (nRetryLoopControl = 0; nRetryLoopControl < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryLoopControl);
                                continue;
                            }

                            GetChannel().set_Thickness(OID, ParentId, base.ServerObjectId, value);
                            // Recorded under the Thickness id so that undo writes it back to
                            // _fieldThickness and not to ThicknessTol.
                            RollbackManager.Set(_fieldThickness, PropertyId.FidShapeDiamond_Thickness, this);
                            _fieldThickness = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopControl, ce, SessionInstance);
                        }
                        // note: we must catch SocketException here, because in case of Silverlight the SPC proxy dll does not (yet?) wraps this exception in a CommunicationException
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopControl, sockEx, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("FidShapeDiamond:double Thickness: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    tx.Commit();
                }
            }
        }

        /// <summary>
        /// Default 0.01, range 0 to 100, with the same setter sequence as Thickness.
        /// </summary>
        [RangeValue(0, 100)]
        [DefaultValue((double)0.01D)]
        [Documentation("Thickness tolerance")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double ThicknessTol 
        {
            get
            {
                return _fieldThicknessTol;
            }
            set 
            { 
                if (_fieldThicknessTol.Equals(value)) return; 
                using (var tx = new TransactionScope(SessionInstance))
                {
                    int nRetryLoopControl;
                    for (nRetryLoopControl = 0; nRetryLoopControl < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryLoopControl);
                                continue;
                            }

                            GetChannel().set_ThicknessTol(OID, ParentId, base.ServerObjectId, value);
                            // If this setter runs inside an outer transaction, the rollback record
                            // joins that transaction's scope as managed by RollbackManager.
                            RollbackManager.Set(_fieldThicknessTol, PropertyId.FidShapeDiamond_ThicknessTol, this);
                            _fieldThicknessTol = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopControl, ce, SessionInstance);
                        }
                        // note: we must catch SocketException here, because in case of Silverlight the SPC proxy dll does not (yet?) wraps this exception in a CommunicationException
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopControl, sockEx, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("FidShapeDiamond:double ThicknessTol: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    tx.Commit();
                }
            }
        }

        /// <summary>
        /// Holds a System.Drawing.Color value; the getter returns the cached field.
        /// </summary>
        [Documentation("Changes an object's color")]
        [DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public System.Drawing.Color Color 
        {
            get
            {
                return _fieldColor;
            }
            set 
            { 
                // Color.Equals compares the stored name and state as well as the ARGB value, so
                // Color.Red and Color.FromArgb(255, 0, 0) count as different and the service call
                // is made.
                if (_fieldColor.Equals(value)) return; 
                using (var tx = new TransactionScope(SessionInstance))
                {
                    int nRetryLoopControl;
                    for (nRetryLoopControl = 0; nRetryLoopControl < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryLoopControl);
                                continue;
                            }

                            // Sends the Color struct as is through the channel.
                            GetChannel().set_Color(OID, ParentId, base.ServerObjectId, value);
                            RollbackManager.Set(_fieldColor, PropertyId.FidShapeDiamond_Color, this);
                            _fieldColor = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopControl, ce, SessionInstance);
                        }
                        // note: we must catch SocketException here, because in case of Silverlight the SPC proxy dll does not (yet?) wraps this exception in a CommunicationException
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopControl, sockEx, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("FidShapeDiamond:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    tx.Commit();
                }
            }
        }

        /// <summary>
        /// The range here allows negative values, from -100 to 100; default 0.
        /// </summary>
        [RangeValue(-100, 100)]
        [DefaultValue(0)]
        [Documentation("OffsetX")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetX 
        {
            get
            {
                return _fieldOffsetX;
            }
            set 
            { 
                // A new value of 0 when the field holds 0 returns at once; any other change goes
                // through the full service round trip.
                if (_fieldOffsetX.Equals(value)) return; 
                using (var tx = new TransactionScope(SessionInstance))
                {
                    int nRetryLoopControl;
                    for (nRetryLoopControl = 0; nRetryLoopControl < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryLoopControl);
                                continue;
                            }

                            GetChannel().set_OffsetX(OID, ParentId, base.ServerObjectId, value);
                            RollbackManager.Set(_fieldOffsetX, PropertyId.FidShapeDiamond_OffsetX, this);
                            _fieldOffsetX = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopControl, ce, SessionInstance);
                        }
                        // note: we must catch SocketException here, because in case of Silverlight the SPC proxy dll does not (yet?) wraps this exception in a CommunicationException
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopControl, sockEx, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("FidShapeDiamond:double OffsetX: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    tx.Commit();
                }
            }
        }

        /// <summary>
        /// Same as OffsetX for the Y axis, with its own property id and range -100 to 100.
        /// </summary>
        [RangeValue(-100, 100)]
        [DefaultValue(0)]
        [Documentation("OffsetY")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetY 
        {
            get
            {
                return _fieldOffsetY;
            }
            set 
            { 
                if (_fieldOffsetY.Equals(value)) return; 
                using (var tx = new TransactionScope(SessionInstance))
                {
                    int nRetryLoopControl;
                    for (nRetryLoopControl = 0; nRetryLoopControl < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryLoopControl);
                                continue;
                            }

                            GetChannel().set_OffsetY(OID, ParentId, base.ServerObjectId, value);
                            // The rollback entry keeps the pre-change Y offset under the OffsetY
                            // property id.
                            RollbackManager.Set(_fieldOffsetY, PropertyId.FidShapeDiamond_OffsetY, this);
                            _fieldOffsetY = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopControl, ce, SessionInstance);
                        }
                        // note: we must catch SocketException here, because in case of Silverlight the SPC proxy dll does not (yet?) wraps this exception in a CommunicationException
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopControl, sockEx, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("FidShapeDiamond:double OffsetY: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    tx.Commit();
                }
            }
        }

        #endregion public properties - primitives

        #region protected methods

        /// <summary>
        /// Tells the service that this object's association changed, sending the stored association
        /// id; unlike the setters it opens no TransactionScope and changes no local field.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeDiamond.OnUpdatedAssociation()");
            }

            int nRetryLoopControl;
            for (nRetryLoopControl = 0; nRetryLoopControl < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryLoopControl);
                        continue;
                    }

                    // The association id is sent as an int. For objects built without an
                    // association id, _aid holds whatever the base class set.
                    GetChannel().AssociationChanged_Int(base.ServerObjectId, ParentId, base.ServerObjectId, (int)_aid);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopControl, ce, SessionInstance);
                }
                // note: we must catch SocketException here, because in case of Silverlight the SPC proxy dll does not (yet?) wraps this exception in a CommunicationException
                catch (System.Net.Sockets.SocketException sockEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopControl, sockEx, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("FidShapeDiamond.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        #endregion protected methods


        #region private methods
        /// <summary>
        /// Looks up the typed service channel by interface name for this object's session, so the
        /// channel depends on the session the object was built with.
        /// </summary>
        IFidShapeDiamond GetChannel()
        {
            return SessionManager.GetChannel<IFidShapeDiamond>("IFidShapeDiamond", SessionInstance);
        }

        /// <summary>
        /// Exposes the same channel through IProxy for callers that hold the object only by
        /// interface.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion private methods

        #region notification handlers
        /// <summary>
        /// Hands the create notification to the custom hook; this class adds no handling of its
        /// own.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            var associationId = (AssociationId)notificationCreate.AID_Int;
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// This object holds no sub-objects of its own here, so the result comes entirely from the
        /// custom hook.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies each packet in order; a later packet for the same property overwrites an earlier
        /// one, as far as SetVersionAndUpdate accepts it.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (var updatePacket in notificationUpdate.Packets)
            {
                // The packet version goes to SetVersionAndUpdate together with the property id, so
                // the field change is tied to that version.
                var version = updatePacket.Version;
                switch ((PropertyId)updatePacket.PropertyId_Int)
                {


                    case PropertyId.FidShapeDiamond_FeatureIsBright:
                        // The unboxing cast requires NewValue to be a boxed bool; a value of
                        // another type throws InvalidCastException and stops the remaining
                        // packets.
                        this.SetVersionAndUpdate(PropertyId.FidShapeDiamond_FeatureIsBright, version, ref _fieldFeatureIsBright, (bool)updatePacket.NewValue);
                        break;


                    case PropertyId.FidShapeDiamond_Width:
                        // Double properties need NewValue boxed as exactly double; a boxed int
                        // such as 1 would throw rather than convert.
                        this.SetVersionAndUpdate(PropertyId.FidShapeDiamond_Width, version, ref _fieldWidth, (double)updatePacket.NewValue);
                        break;


                    case PropertyId.FidShapeDiamond_Length:
                        this.SetVersionAndUpdate(PropertyId.FidShapeDiamond_Length, version, ref _fieldLength, (double)updatePacket.NewValue);
                        break;


                    case PropertyId.FidShapeDiamond_SizeTolX:
                        this.SetVersionAndUpdate(PropertyId.FidShapeDiamond_SizeTolX, version, ref _fieldSizeTolX, (double)updatePacket.NewValue);
                        break;


                    case PropertyId.FidShapeDiamond_SizeTolY:
                        this.SetVersionAndUpdate(PropertyId.FidShapeDiamond_SizeTolY, version, ref _fieldSizeTolY, (double)updatePacket.NewValue);
                        break;


                    case PropertyId.FidShapeDiamond_Open:
                        this.SetVersionAndUpdate(PropertyId.FidShapeDiamond_Open, version, ref _fieldOpen, (bool)updatePacket.NewValue);
                        break;


                    case PropertyId.FidShapeDiamond_Thickness:
                        this.SetVersionAndUpdate(PropertyId.FidShapeDiamond_Thickness, version, ref _fieldThickness, (double)updatePacket.NewValue);
                        break;


                    case PropertyId.FidShapeDiamond_ThicknessTol:
                        this.SetVersionAndUpdate(PropertyId.FidShapeDiamond_ThicknessTol, version, ref _fieldThicknessTol, (double)updatePacket.NewValue);
                        break;


                    case PropertyId.FidShapeDiamond_Color:
                        // Color is read from ColorValue and assigned directly, with no version
                        // passed and no SetVersionAndUpdate call.
                        _fieldColor = updatePacket.ColorValue;
                        break;


                    case PropertyId.FidShapeDiamond_OffsetX:
                        this.SetVersionAndUpdate(PropertyId.FidShapeDiamond_OffsetX, version, ref _fieldOffsetX, (double)updatePacket.NewValue);
                        break;


                    case PropertyId.FidShapeDiamond_OffsetY:
                        this.SetVersionAndUpdate(PropertyId.FidShapeDiamond_OffsetY, version, ref _fieldOffsetY, (double)updatePacket.NewValue);
                        break;

                    default:
                        // Property ids not listed above go to the custom hook, so packets for
                        // other properties are not dropped silently.
                        OnCustomProcessUpdateNotification(updatePacket);
                        break;
                }
            }
        }
        #endregion

        #region object management
        /// <summary>
        /// Logging wrapper around InternalFindObject; it returns the object with the given OID, or
        /// null.
        /// </summary>
        public override IObject FindObject(int nOid)
        {
            IObject objFound = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeDiamond[{1}]:FindObject({0})", nOid, OID);
            }

            try
            {
                objFound = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("FidShapeDiamond.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (objFound != null)
                {
                    Logger.DoLog("FidShapeDiamond[{2}].FindObject({0}) found object type: {1}", nOid, objFound.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("FidShapeDiamond[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }

            return objFound;
        }

        /// <summary>
        /// Logging wrapper around InternalFindObjectDeep with the same found or not-found reporting
        /// as FindObject.
        /// </summary>
        public override IObject FindObjectDeep(int nOid)
        {
            IObject objFound = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeDiamond[{1}]:FindObjectDeep({0})", nOid, OID);
            }

            try
            {
                objFound = InternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("FidShapeDiamond.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (objFound != null)
                {
                    Logger.DoLog("FidShapeDiamond[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objFound.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("FidShapeDiamond[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }

            return objFound;
        }

        /// <summary>
        /// Collects server objects below this one into the dictionary; the integer passed in is
        /// raised by one before the hook sees it.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Checked before logging and before the finally block, which reads
            // dictServerObjects.Count and would otherwise fail on null.
            if (dictServerObjects == null)
                throw new System.ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeDiamond[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("FidShapeDiamond.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Reports the dictionary's total size, which includes any entries the caller put
                // there before this call.
                Logger.DoLog("FidShapeDiamond[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Appends this object and its sub-objects to the caller's list; a null list is rejected
        /// before anything is added.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
                throw new System.ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("FidShapeDiamond.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Logging wrapper around InternalFindServerObject; the id searched for is a server object
        /// id, not an OID.
        /// </summary>
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject objFound = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeDiamond[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }

            try
            {
                objFound = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("FidShapeDiamond.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (objFound != null)
                {
                    Logger.DoLog("FidShapeDiamond[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objFound.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("FidShapeDiamond[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }

            return objFound;
        }

        /// <summary>
        /// Returns whether the OID is this object or is reported as referenced by the hook; the
        /// finally block logs the result, which is false if an exception was thrown.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool bReferenced = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeDiamond[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }

            try
            {
                bReferenced = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("FidShapeDiamond.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("FidShapeDiamond[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenced, OID);
            }

            return bReferenced;
        }
        #endregion

        #region undo

        /// <summary>
        /// Writes a recorded value back into one field without calling the service. Only the first
        /// property in the operation is read, so an operation holding several is applied for its
        /// first entry alone.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Indexing at 0 assumes the operation holds at least one property; an empty one fails
            // at this point.
            UndoProperty __undoProperty = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId __propertyId = __undoProperty.Id;
            object __propertyValue = __undoProperty.Value;
            switch (__propertyId)
            {
                case PropertyId.FidShapeDiamond_FeatureIsBright:
                    // Logs the current field value next to the value being restored before the
                    // field changes.
                    Logger.DoLog(("Object [" + ObjectTypeName + ("] OID [" + OID + ("] PropertyId [" + __propertyId + ("] Value ] [" + _fieldFeatureIsBright.ToString() + ("] Orig Value = [" + __propertyValue + "]."))))), "Undo");
                    bool __temp_FeatureIsBright = _fieldFeatureIsBright;
                    // The stored value must be a boxed bool; for example, a record of true written
                    // over a current false makes FeatureIsBright true again, with no
                    // RollbackManager entry and no service call.
                    _fieldFeatureIsBright = (bool)__propertyValue;
                    __propertyValue = __temp_FeatureIsBright;
                    break;
                case PropertyId.FidShapeDiamond_Width:
                    Logger.DoLog(("Object [" + ObjectTypeName + ("] OID [" + OID + ("] PropertyId [" + __propertyId + ("] Value ] [" + _fieldWidth + ("] Orig Value = [" + __propertyValue + "]."))))), "Undo");
                    double __temp_Width = _fieldWidth;
                    // For instance, if the setter moved Width from 0.3 to 0.5 and 0.3 is the
                    // stored value, _fieldWidth becomes 0.3 here.
                    _fieldWidth = (double)__propertyValue;
                    __propertyValue = __temp_Width;
                    break;
                case PropertyId.FidShapeDiamond_Length:
                    Logger.DoLog(("Object [" + ObjectTypeName + ("] OID [" + OID + ("] PropertyId [" + __propertyId + ("] Value ] [" + _fieldLength + ("] Orig Value = [" + __propertyValue + "]."))))), "Undo");
                    double __temp_Length = _fieldLength;
                    _fieldLength = (double)__propertyValue;
                    __propertyValue = __temp_Length;
                    break;
                case PropertyId.FidShapeDiamond_SizeTolX:
                    Logger.DoLog(("Object [" + ObjectTypeName + ("] OID [" + OID + ("] PropertyId [" + __propertyId + ("] Value ] [" + _fieldSizeTolX + ("] Orig Value = [" + __propertyValue + "]."))))), "Undo");
                    double __temp_SizeTolX = _fieldSizeTolX;
                    _fieldSizeTolX = (double)__propertyValue;
                    __propertyValue = __temp_SizeTolX;
                    break;
                case PropertyId.FidShapeDiamond_SizeTolY:
                    Logger.DoLog(("Object [" + ObjectTypeName + ("] OID [" + OID + ("] PropertyId [" + __propertyId + ("] Value ] [" + _fieldSizeTolY + ("] Orig Value = [" + __propertyValue + "]."))))), "Undo");
                    double __temp_SizeTolY = _fieldSizeTolY;
                    _fieldSizeTolY = (double)__propertyValue;
                    __propertyValue = __temp_SizeTolY;
                    break;
                case PropertyId.FidShapeDiamond_Open:
                    Logger.DoLog(("Object [" + ObjectTypeName + ("] OID [" + OID + ("] PropertyId [" + __propertyId + ("] Value ] [" + _fieldOpen.ToString() + ("] Orig Value = [" + __propertyValue + "]."))))), "Undo");
                    bool __temp_Open = _fieldOpen;
                    _fieldOpen = (bool)__propertyValue;
                    __propertyValue = __temp_Open;
                    break;
                case PropertyId.FidShapeDiamond_Thickness:
                    Logger.DoLog(("Object [" + ObjectTypeName + ("] OID [" + OID + ("] PropertyId [" + __propertyId + ("] Value ] [" + _fieldThickness + ("] Orig Value = [" + __propertyValue + "]."))))), "Undo");
                    double __temp_Thickness = _fieldThickness;
                    _fieldThickness = (double)__propertyValue;
                    __propertyValue = __temp_Thickness;
                    break;
                case PropertyId.FidShapeDiamond_ThicknessTol:
                    Logger.DoLog(("Object [" + ObjectTypeName + ("] OID [" + OID + ("] PropertyId [" + __propertyId + ("] Value ] [" + _fieldThicknessTol + ("] Orig Value = [" + __propertyValue + "]."))))), "Undo");
                    double __temp_ThicknessTol = _fieldThicknessTol;
                    _fieldThicknessTol = (double)__propertyValue;
                    __propertyValue = __temp_ThicknessTol;
                    break;
                case PropertyId.FidShapeDiamond_Color:
                    Logger.DoLog(("Object [" + ObjectTypeName + ("] OID [" + OID + ("] PropertyId [" + __propertyId + ("] Value ] [" + _fieldColor + ("] Orig Value = [" + __propertyValue + "]."))))), "Undo");
                    System.Drawing.Color __temp_Color = _fieldColor;
                    // The stored object must unbox to Color; a different type throws
                    // InvalidCastException.
                    _fieldColor = (System.Drawing.Color)__propertyValue;
                    __propertyValue = __temp_Color;
                    break;
                case PropertyId.FidShapeDiamond_OffsetX:
                    Logger.DoLog(("Object [" + ObjectTypeName + ("] OID [" + OID + ("] PropertyId [" + __propertyId + ("] Value ] [" + _fieldOffsetX + ("] Orig Value = [" + __propertyValue + "]."))))), "Undo");
                    double __temp_OffsetX = _fieldOffsetX;
                    _fieldOffsetX = (double)__propertyValue;
                    __propertyValue = __temp_OffsetX;
                    break;
                case PropertyId.FidShapeDiamond_OffsetY:
                    Logger.DoLog(("Object [" + ObjectTypeName + ("] OID [" + OID + ("] PropertyId [" + __propertyId + ("] Value ] [" + _fieldOffsetY + ("] Orig Value = [" + __propertyValue + "]."))))), "Undo");
                    double __temp_OffsetY = _fieldOffsetY;
                    _fieldOffsetY = (double)__propertyValue;
                    __propertyValue = __temp_OffsetY;
                    break;
                default:
                    // Property ids not handled above go to the custom undo hook.
                    __propertyValue = OnCustomUndo(__propertyId, __propertyValue);
                    break;
            }
        }
        #endregion undo
        #region hierarcy traversal
        /// <summary>
        /// Matches this object by OID first; otherwise the result is whatever the hook returns,
        /// which may be null.
        /// </summary>
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return this;
                }
                IObject objFound = null;

                objFound =   OnInternalFindObject(nOid);
                return objFound;
            }
            catch (Exception e)
            {
                Logger.DoLog("FidShapeDiamond.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Matches only this object's own OID before deferring to the hook.
        /// </summary>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject objFound = null;

                if (OID == nOid)
                {
                    return this; // We do not look deep in the hierarchy
                }

                objFound = OnInternalFindObjectDeep(nOid);
                return objFound;
            }
            catch (Exception e)
            {
                Logger.DoLog("FidShapeDiamond.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Has no check against this object's own id; the result comes only from the hook.
        /// </summary>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject objFound = null;

                objFound = OnInternalFindServerObject(nServerObjectId);
                return objFound;
            }
            catch (Exception e)
            {
                Logger.DoLog("FidShapeDiamond.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The increment changes only this method's copy of the int, so the caller's level
                // is unchanged; a call with level 2 passes 3 to the hook.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("FidShapeDiamond.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its sub-objects, so it comes first among the entries
                // this call appends; the list is not checked for duplicates.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
               }
            catch (Exception e)
            {
                Logger.DoLog("FidShapeDiamond.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// An OID equal to this object's own counts as referenced; otherwise the hook decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return true;
                }

                  return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("FidShapeDiamond.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion hierarcy traversal
    }
}
