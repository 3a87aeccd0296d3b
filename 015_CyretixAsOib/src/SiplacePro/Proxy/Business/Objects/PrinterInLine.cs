/*
 * Client-side proxy for a printer-in-line object whose real state lives on a server and is reached
 * through a WCF channel looked up from the session. Constructors either create the server object
 * and pass the returned data contract to LoadData, or build the proxy from data or notifications
 * already received. LoadData settles the OID, registers the instance in the session object cache,
 * rebuilds or reuses the two composite children, and keeps only the printer's id in a coupler so
 * the Printer object is resolved lazily. Most other properties call the channel directly under the
 * object lock, inside the same retry loop. A few cached fields are also kept current by update,
 * create and delete notifications and by the undo hook fed from RollbackManager. The Find and
 * GetChild methods walk the two children and, in the deep and server-object variants, the
 * referenced Printer.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Architecture.Attributes;
    using Architecture.BaseClasses;
    using Architecture.Cache;
    using Architecture.Exceptions;
    using Architecture.Interfaces;
    using Architecture.Objects;
    using Architecture.Rollback;
    using Architecture.Types;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Business.Types;
    using Contracts.Data.Architecture.BaseClasses;
    using Contracts.Data.Architecture.Notifications;
    using Design;
    using Types = Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using AssociationId = Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId;

    /// <summary>
    /// Serializable, and implements IDeserializationCallback so that a deserialized instance is
    /// reattached to a session and, if it is a resource object, put back into that session's cache.
    /// IProxy hands out the current channel, and IUndo lets entries recorded through
    /// RollbackManager restore the cached printer reference and orientation flag without a server
    /// call.
    /// </summary>
    [Serializable]
    public sealed class PrinterInLine : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Holds only the OID of the referenced Printer, not the object. The Printer getter, the
        /// deep search, the server-object search and the child collection build the proxy from this
        /// id on demand. The coupler is readonly, so the same instance lives as long as this object
        /// and changes only through SetOID, with 0 written when the reference is cleared.
        /// </summary>
        private readonly Coupler _fieldPrinterId = new Coupler();
        /// <summary>
        /// Composite child. LoadData rebuilds or reuses it, a create notification fills an empty
        /// slot, an update notification may replace it, and a delete notification clears it.
        /// Outside code can only read it through the property.
        /// </summary>
        private TheHermesStandardWhisperingConfiguration _fieldTheHermesStandardWhisperingConfiguration;
        /// <summary>
        /// Local copy of the orientation flag. The getter returns it without asking the server, so
        /// it is only as current as the last LoadData, successful setter call, update notification
        /// or undo.
        /// </summary>
        private bool _fieldInvertedOrientationInLine;
        /// <summary>
        /// Second composite child, handled exactly like the whispering configuration in LoadData,
        /// the notifications and the searches.
        /// </summary>
        private PrinterConveyorSystem _fieldPrinterConveyorSystem;
        /// <summary>
        /// Lazily resolved Printer for the id in the coupler. LoadData resets it to null so the
        /// next read resolves it again from a possibly changed id; the setter, update notifications
        /// and undo set it directly.
        /// </summary>
        private Printer _fieldPrinter;
        /// <summary>
        /// Creates a new server object pre-filled from whichever arguments carry a value, using the
        /// session chosen by the base default constructor. For example, (true, null, 2) sends
        /// InvertedOrientationInLine = true and ConveyorLaneCount = 2, leaves Printer_Long unset,
        /// and lets the server's defaults apply to everything else.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterInLine(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterInLine(bool? bInvertedOrientationInLine, Printer objPrinter, int? nConveyorLaneCount)
        {
            // The scope object is disposed when the block ends; it gives the operation name as
            // logging context for everything written inside it.
            using (new Log4NetRuntimeContextScope("PrinterInLine"))
            {
                // The start message is built only when debug logging is on, which avoids the
                // logging call on every construction otherwise.
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterInLine(bInvertedOrientationInLine,objPrinter==null?0:objPrinter.OID,nConveyorLaneCount)");
                }
                // All creation work runs inside a session TransactionScope. Commit is reached only
                // when the retry loop exits without an exception, so a rethrown error leaves the
                // using block and disposes the scope without committing.
                using (var transaction = new TransactionScope(SessionInstance))
                {
                    // Attempt counter shared with the helpers through ref parameters; the helpers
                    // decide how far it advances on each failure.
                    var nRetry = 0;
                    // Holding the object lock across all retries keeps other calls on this
                    // instance from running between the server create and LoadData.
                    lock (LockObject)
                    {
                        // Retry loop used by every server call in this class. It ends by break on
                        // success, by a rethrown exception that is not a communication or socket
                        // error, or when the counter reaches MaxNumberOfRetryAttempts. When the
                        // limit is reached without success, control falls through to Commit with
                        // nothing loaded.
                        while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // While the session is marked not alive, a pass only probes the
                                // connection instead of calling the service. During session
                                // initialization the service call is attempted regardless of the
                                // alive flag.
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    // The probe receives the counter by reference, so repeated
                                    // failed probes also use up attempts and the loop cannot spin
                                    // forever on a dead service.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                }
                                else
                                {
                                    // Data contract for the initial values sent with the create
                                    // call; fields left untouched keep the contract's own initial
                                    // values.
                                    var objectData = new Contracts.Data.Business.Objects.PrinterInLine();
                                    // A null nullable argument means "not specified", so nothing
                                    // is copied for it.
                                    if (bInvertedOrientationInLine.HasValue)
                                    {
                                        objectData.InvertedOrientationInLine = bInvertedOrientationInLine.Value;
                                    }
                                    // A null printer is allowed; the new object then has no
                                    // printer reference until one is set.
                                    if (objPrinter != null)
                                    {
                                        // Only the printer's OID is sent, never the proxy itself.
                                        // The reference comes back inside the returned data and is
                                        // stored in the coupler by LoadData.
                                        objectData.Printer_Long = objPrinter.OID_Long;
                                    }
                                    // The lane count is sent as given; no range check against the
                                    // property's RangeValue attribute happens here.
                                    if (nConveyorLaneCount.HasValue)
                                    {
                                        objectData.ConveyorLaneCount = nConveyorLaneCount.Value;
                                    }
                                    // The server returns the data of the object it created, and
                                    // LoadData uses it to assign the OID and register this proxy
                                    // in the session's object cache.
                                    LoadData(GetChannel().CreateWithInitialData(objectData));
                                    // A successful call marks the service alive again, so later
                                    // calls in this session skip the probe branch.
                                    SessionInstance.IsServiceAlive = true;
                                    // break leaves only the retry loop; the lock is then released
                                    // and Commit runs.
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                // Communication failures are handed to the helper together with
                                // the counter by reference, so it can count the attempt and decide
                                // whether the loop runs again.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException soe)
                            {
                                // Socket errors are treated the same way as WCF communication
                                // errors.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, soe, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Any other exception is logged at error level and rethrown with
                                // throw;, which keeps the original stack trace. No further retry
                                // happens in this case.
                                Logger.DoLog("PrinterInLine(bool? bInvertedOrientationInLine,ProxyBiz.Printer objPrinter,int? nConveyorLaneCount): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Reached after a successful create, or after the retry limit ran out without
                    // an exception.
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Same creation sequence as the overload above, but the base is bound to the given
        /// session, so the channel, object cache, OID map and retry limit all come from that
        /// session rather than from a default one.
        /// </summary>
        public PrinterInLine(bool? bInvertedOrientationInLine, Printer objPrinter, int? nConveyorLaneCount,
                             Session session) : base(session)
        {
            using (new Log4NetRuntimeContextScope("PrinterInLine"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterInLine(bInvertedOrientationInLine,objPrinter==null?0:objPrinter.OID,nConveyorLaneCount)");
                }
                using (var transaction = new TransactionScope(SessionInstance))
                {
                    var nRetry = 0;
                    lock (LockObject)
                    {
                        while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Same alive check as in the other constructor: probe while the
                                // service is down, call it otherwise or during initialization.
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                }
                                else
                                {
                                    // Only the arguments that carry a value are copied into the
                                    // contract; a null printer leaves Printer_Long unset.
                                    var objectData = new Contracts.Data.Business.Objects.PrinterInLine();
                                    if (bInvertedOrientationInLine.HasValue)
                                    {
                                        objectData.InvertedOrientationInLine = bInvertedOrientationInLine.Value;
                                    }
                                    if (objPrinter != null)
                                    {
                                        objectData.Printer_Long = objPrinter.OID_Long;
                                    }
                                    if (nConveyorLaneCount.HasValue)
                                    {
                                        objectData.ConveyorLaneCount = nConveyorLaneCount.Value;
                                    }
                                    // LoadData fills the OID and caches from the server's reply;
                                    // the proxy is usable only after this line has run.
                                    LoadData(GetChannel().CreateWithInitialData(objectData));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                // Communication errors count against the retry limit through the
                                // helper.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException soe)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, soe, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Logged under this overload's own signature text so the two
                                // constructors can be told apart in the log, then rethrown
                                // unchanged.
                                Logger.DoLog("PrinterInLine(bool? bInvertedOrientationInLine,ProxyBiz.Printer objPrinter,int? nConveyorLaneCount, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit follows the loop whether it ended by success or by running out of
                    // attempts.
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Delegates with a null printer, so the created object starts without a printer reference.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterInLine(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterInLine(bool? bInvertedOrientationInLine, int? nConveyorLaneCount)
            : this(bInvertedOrientationInLine, null, nConveyorLaneCount)
        {
        }
        /// <summary>
        /// Session-bound form of the overload above; it also passes a null printer.
        /// </summary>
        public PrinterInLine(bool? bInvertedOrientationInLine, int? nConveyorLaneCount,
                             Session session) : this(bInvertedOrientationInLine, null, nConveyorLaneCount, session)
        {
        }
        /// <summary>
        /// Runs after the whole graph has been deserialized. The instance is first bound to the
        /// session set aside for deserialization, then a resource object is put into that session's
        /// static non-server cache under its OID, and finally parent links inside the restored
        /// graph are set again.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object oSender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Ordinary, non-resource instances are not cached here; they only get their session
            // and parent links back.
            if (_session != null
                && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }

        // This constructor is used to create new instances of the class.
        // The constructor will be called when using the following code: PrinterInLine printerInLine = new PrinterInLine();
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterInLine(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterInLine()
        {
            // Unlike the constructors that take arguments, this creation is not wrapped in a
            // TransactionScope. The server creates an object with its own defaults, and the
            // constructor returns as soon as LoadData has run.
            using (new Log4NetRuntimeContextScope("PrinterInLine()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterInLine()");
                }
                // Counter for the retry loop below; each failure path passes it by reference to
                // the helper.
                var nRetry = 0;
                lock (LockObject)
                {
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // The probe path is taken only when the service is marked dead and the
                            // session is not initializing.
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            }
                            else
                            {
                                // Create sends no initial values; every field of the new proxy
                                // comes from the server's reply.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                // return leaves the constructor from inside the lock and the loop
                                // once the data has been loaded.
                                return;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException soe)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, soe, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Non-communication errors end construction immediately and propagate
                            // to the caller after being logged.
                            Logger.DoLog("PrinterInLine(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Session-bound counterpart of the parameterless constructor, with the same
        /// create-and-load sequence and likewise no transaction scope.
        /// </summary>
        public PrinterInLine(Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("PrinterInLine(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterInLine()");
                }
                var nRetry = 0;
                lock (LockObject)
                {
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            }
                            else
                            {
                                // The reply is loaded through LoadData, which also registers the
                                // proxy with this session's cache.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException soe)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, soe, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterInLine(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the proxy from data already received for a sub-object owned by parent; no server
        /// call is made. Order matters: the parent is set before LoadData, and the object is added
        /// to the parent's sub-object cache only after loading, when its OID is known.
        /// </summary>
        internal PrinterInLine(Contracts.Data.Business.Objects.PrinterInLine data, IObject parent,
                                       Session session)
            : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Variant for an object reached through an association. It passes false as the second
        /// SetParent flag and records the association id, which OnUpdatedAssociation later sends to
        /// the server.
        /// </summary>
        internal PrinterInLine(Contracts.Data.Business.Objects.PrinterInLine data, IObject parent, AssociationId aid,
                                       Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is stored after LoadData, so the load itself never depends on the association
            // id.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a create notification. The base constructor receives the
        /// notification, the object type is fixed here, and a nested update notification, when
        /// present, is applied so the cached fields start from the notified values.
        /// </summary>
        internal PrinterInLine(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(Types.ObjectType.PrinterInLine);
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // No LoadData runs on this path, so IsLoaded is set directly; otherwise the object
            // would be treated as not yet loaded.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty, loaded placeholder for an association slot without any data contract.
        /// Its cached fields keep their defaults until an update notification or LoadData fills
        /// them.
        /// </summary>
        internal PrinterInLine(IObject parent, AssociationId aid, Session session) : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(Types.ObjectType.PrinterInLine);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Entry point used by the generic base. Data of any other contract type gives null from
        /// the as cast and is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(ObjectBase data)
        {
            var bizData = data as Contracts.Data.Business.Objects.PrinterInLine;
            if (bizData != null)
            {
                LoadData(bizData);
            }
        }

        /// <summary>
        /// Copies a data contract into this proxy under the object lock. Constructors, Reload and
        /// LoadDataFromBase all end here, and this is where the OID is settled and the instance is
        /// registered in the session caches.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.PrinterInLine data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded is never reloaded, so its cached state
                // stays fixed after the first load, even when Reload is called.
                if ((IsLoaded)
                    && (IsResourceObject))
                {
                    return;
                }
                // Logged at the logger's default level on every load, not only when debug is
                // enabled.
                Logger.DoLog("Loading PrinterInLine with OID: {0}", data.OID_Long);
                // IsLoaded is false while fields are being replaced and goes back to true only at
                // the end; if any step throws, the object stays marked as not loaded.
                IsLoaded = false;
                // A negative OID that is a key in MapOids is replaced by its mapped value before
                // anything is registered. Example: data.OID_Long = -7 with MapOids[-7] = 4100
                // makes this proxy and its cache entries use 4100. A negative id with no entry in
                // the map is kept as it is.
                if ((data.OID_Long < 0)
                    && (SessionInstance.MapOids.ContainsKey(data.OID_Long)))
                {
                    // The data contract itself is changed, so code that reads data.OID_Long after
                    // this call sees the mapped id.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);
                base.LoadData(data);
                // Both cache registrations use the final OID, which is why the mapping step has to
                // come before them.
                SessionInstance.ObjectCache.AddNonServerReference(OID_Long, this);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                _fieldInvertedOrientationInLine = data.InvertedOrientationInLine;
                // A child is kept and reloaded in place only when both its OID and its object type
                // match the incoming data. Otherwise a new or already cached instance is obtained
                // for this association slot, and null data clears the child.
                if (data.TheHermesStandardWhisperingConfiguration != null)
                {
                    if ((_fieldTheHermesStandardWhisperingConfiguration != null)
                        && (_fieldTheHermesStandardWhisperingConfiguration.OID_Long ==
                            data.TheHermesStandardWhisperingConfiguration.OID_Long)
                        && ((int)_fieldTheHermesStandardWhisperingConfiguration.ObjectType ==
                            data.TheHermesStandardWhisperingConfiguration.ObjectType_Int))
                    {
                        // Reusing the instance keeps any outside references to the old child
                        // valid; only its contents are refreshed.
                        _fieldTheHermesStandardWhisperingConfiguration.LoadData(
                            data.TheHermesStandardWhisperingConfiguration);
                    }
                    else
                    {
                        // The association id ties the obtained child to its slot on this object;
                        // the last argument is passed as false here, unlike the true used for the
                        // shuttle options.
                        _fieldTheHermesStandardWhisperingConfiguration = ObjectInstanceHelper.GetOrCreateNonserver<
                            Contracts.Data.Business.Objects.TheHermesStandardWhisperingConfiguration,
                            TheHermesStandardWhisperingConfiguration>(
                            SessionInstance, data.TheHermesStandardWhisperingConfiguration, this,
                            AssociationId.PrinterInLine_m_spTheHermesStandardWhisperingConfiguration, false);
                    }
                }
                else
                {
                    // Null in the data means the server has no such child, so the local one is
                    // dropped.
                    _fieldTheHermesStandardWhisperingConfiguration = null;
                }
                // Same reuse-or-replace rule for the conveyor system child.
                if (data.PrinterConveyorSystem != null)
                {
                    if ((_fieldPrinterConveyorSystem != null)
                        && (_fieldPrinterConveyorSystem.OID_Long == data.PrinterConveyorSystem.OID_Long)
                        && ((int)_fieldPrinterConveyorSystem.ObjectType == data.PrinterConveyorSystem.ObjectType_Int))
                    {
                        _fieldPrinterConveyorSystem.LoadData(data.PrinterConveyorSystem);
                    }
                    else
                    {
                        // A new or cached instance is obtained when OID or object type differ from
                        // the current child.
                        _fieldPrinterConveyorSystem =
                            ObjectInstanceHelper
                                .GetOrCreateNonserver<Contracts.Data.Business.Objects.PrinterConveyorSystem,
                                    PrinterConveyorSystem>(
                                    SessionInstance, data.PrinterConveyorSystem, this,
                                    AssociationId.PrinterInLine_m_spPrinterConveyorSystem, false);
                    }
                }
                else
                {
                    _fieldPrinterConveyorSystem = null;
                }
                // Only the printer id is stored. Clearing _fieldPrinter forces the next Printer
                // access to resolve the object for the new id, so a changed reference never
                // returns the previous printer.
                _fieldPrinterId.SetOID(data.Printer_Long, SessionInstance);
                _fieldPrinter = null;
                // Resource objects are also kept in the static non-server cache, matching what
                // happens after deserialization.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                UpdateObjectType(Types.ObjectType.PrinterInLine);
                // The hook runs before IsLoaded turns true, so it still sees the object as
                // loading.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        // This method is called to ensure that the most current data from the server is loaded into the client proxy
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterInLine.Reload()");
                }
                // Reload makes a single server call per successful pass and hands the result to
                // LoadData, so a loaded resource object keeps its old state even after Reload.
                var nRetry = 0;
                lock (LockObject)
                {
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            }
                            else
                            {
                                // The server finds the object by this OID, the parent's id and the
                                // owning server object's id; all three must be set before Reload
                                // can work.
                                var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException soe)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, soe, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Errors other than communication failures are logged and rethrown;
                            // the cached state is then unchanged.
                            Logger.DoLog("PrinterInLine.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Read-only composite. The getter returns the cached child without a server call, so its
        /// identity changes only through LoadData or notifications.
        /// </summary>
        [Model(true)]
        [Documentation("Contains device specific information which is needed for the HERMES board data whispering protocol.")]
        [PropertyStereoType(PropertyType.Composite)]
        [TypeConverter(typeof (ExpandableObjectConverter))]
        public TheHermesStandardWhisperingConfiguration TheHermesStandardWhisperingConfiguration
        {
            get { return _fieldTheHermesStandardWhisperingConfiguration; }
        }

        /// <summary>
        /// Reads come from the cached field; writes go to the server first and update the cache
        /// only after the call succeeded.
        /// </summary>
        [DefaultValue(false)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation("In case the type supports the inverted line orientation, this can be switched on here.")]
        public bool InvertedOrientationInLine
        {
            get { return _fieldInvertedOrientationInLine; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool InvertedOrientationInLine"))
                {
                    // Comparing with the cached value avoids a server round trip and a rollback
                    // entry when nothing changes.
                    if (_fieldInvertedOrientationInLine.Equals(value))
                    {
                        return;
                    }
                    using (var transaction = new TransactionScope(SessionInstance))
                    {
                        var nRetry = 0;
                        lock (LockObject)
                        {
                            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                    }
                                    else
                                    {
                                        // The server is updated before any local state changes, so
                                        // a failed call leaves the cache and the rollback log
                                        // untouched.
                                        GetChannel().set_InvertedOrientationInLine_Long(OID_Long, ParentId_Long,
                                                                                        ServerObjectId, value);
                                        // The old value is given to RollbackManager after the
                                        // server accepted the new one and before the field is
                                        // overwritten, so the entry holds the value that
                                        // IUndo.Undo later restores.
                                        RollbackManager.Set(_fieldInvertedOrientationInLine,
                                                            Types.PropertyId.PrinterInLine_InvertedOrientationInLine,
                                                            this);
                                        // The cache changes only on a successful pass.
                                        _fieldInvertedOrientationInLine = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException soe)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, soe, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("PrinterInLine:bool InvertedOrientationInLine: Got exception!",
                                                 Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Reached when the loop ends without an exception; if the retry limit ran
                        // out, the field is still unchanged at this point.
                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Read-only composite child, cached and refreshed the same way as the whispering
        /// configuration.
        /// </summary>
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        [Documentation("Defines the settings of the conveyor system.")]
        [TypeConverter(typeof (ExpandableObjectConverter))]
        public PrinterConveyorSystem PrinterConveyorSystem
        {
            get { return _fieldPrinterConveyorSystem; }
        }

        /// <summary>
        /// Not cached: each read asks the server and casts the returned integer to the enum.
        /// Without a session, or when retries run out, the initial Undefined is returned.
        /// </summary>
        [Model(false)]
        public DeviceInLineSpecies DeviceInLineSpecies
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_ProxyBizTypes.DeviceInLineSpecies DeviceInLineSpecies"))
                {
                    var value = DeviceInLineSpecies.Undefined;
                    var nRetry = 0;
                    // With no session there is no channel to ask, so the default is returned at
                    // once.
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                    }
                                    else
                                    {
                                        // The channel carries the enum as an integer; the cast
                                        // maps it back without checking it against the defined
                                        // enum values.
                                        value =
                                            (DeviceInLineSpecies)
                                            GetChannel().get_DeviceInLineSpecies_Int_Long(OID_Long, ParentId_Long,
                                                                                          ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException soe)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, soe, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog(
                                        "PrinterInLine:ProxyBizTypes.DeviceInLineSpecies DeviceInLineSpecies: Got exception!",
                                        Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    return value;
                }
            }
        }

        /// <summary>
        /// Every read is a server call. A non-null result is mapped to a non-server proxy owned by
        /// this object through GetOrCreateNonserver, so repeated reads may give back the cached
        /// instance for that data.
        /// </summary>
        [Model(false)]
        public ConveyorShuttleOption InputShuttle
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_ProxyBiz.ConveyorShuttleOption InputShuttle"))
                {
                    // Stays null when the server reports no shuttle or when all attempts failed.
                    ConveyorShuttleOption value = null;
                    var nRetry = 0;
                    lock (LockObject)
                    {
                        while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                }
                                else
                                {
                                    // The shuttle option comes back as a data contract, not a
                                    // reference id.
                                    var bizValue = GetChannel().get_InputShuttleNi_Long(OID_Long, ParentId_Long,
                                                                                        ServerObjectId);
                                    if (bizValue != null)
                                    {
                                        value =
                                            ObjectInstanceHelper
                                                .GetOrCreateNonserver<Contracts.Data.Business.Objects.
                                                    ConveyorShuttleOption, ConveyorShuttleOption>(
                                                    SessionInstance, bizValue, this, true);
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException soe)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, soe, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog(
                                    "PrinterInLine:ProxyBiz.ConveyorShuttleOption InputShuttle: Got exception!",
                                    Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    return value;
                }
            }

            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.ConveyorShuttleOption InputShuttle"))
                {
                    // The current value is fetched from the server through the getter, so the
                    // no-change check costs its own round trip and runs before the lock is taken.
                    var fieldValue = InputShuttle;
                    if (((fieldValue != null)
                         && (fieldValue.Equals(value)))
                        || ((fieldValue == null)
                            && (value == null)))
                    {
                        // Value hasn't changed so exit immediately.
                        return;
                    }
                    // The value's session is checked against this object's session before anything
                    // is sent to the server.
                    ValidateObjectSessionInstances(value);
                    using (var transaction = new TransactionScope(SessionInstance))
                    {
                        var nRetry = 0;
                        lock (LockObject)
                        {
                            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                    }
                                    else
                                    {
                                        // A non-null option is sent by reference as its OID; null
                                        // uses the plain setter with a null argument to clear the
                                        // slot. Nothing is cached locally and no rollback entry is
                                        // recorded, so the next read shows the server's state.
                                        if (value != null)
                                        {
                                            GetChannel().set_InputShuttleRef_Long(OID_Long, ParentId_Long,
                                                                                  ServerObjectId, value.OID_Long);
                                        }
                                        else
                                        {
                                            GetChannel().set_InputShuttle_Long(OID_Long, ParentId_Long, ServerObjectId,
                                                                               null);
                                        }
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException soe)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, soe, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog(
                                        "PrinterInLine:ProxyBiz.ConveyorShuttleOption InputShuttle: Got exception!",
                                        Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Commit runs after a successful set, or after the retry limit ran out
                        // without an exception.
                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of InputShuttle for the output side, using the output methods of the channel,
        /// with the same read-through behaviour and null handling.
        /// </summary>
        [Model(false)]
        public ConveyorShuttleOption OutputShuttle
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_ProxyBiz.ConveyorShuttleOption OutputShuttle"))
                {
                    // Null when the server has no output shuttle or when no attempt succeeded.
                    ConveyorShuttleOption value = null;
                    var nRetry = 0;
                    lock (LockObject)
                    {
                        while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                }
                                else
                                {
                                    // The reply is a data contract, turned into a proxy below only
                                    // when it is not null.
                                    var bizValue = GetChannel().get_OutputShuttleNi_Long(OID_Long, ParentId_Long,
                                                                                         ServerObjectId);
                                    if (bizValue != null)
                                    {
                                        value =
                                            ObjectInstanceHelper
                                                .GetOrCreateNonserver<Contracts.Data.Business.Objects.
                                                    ConveyorShuttleOption, ConveyorShuttleOption>(
                                                    SessionInstance, bizValue, this, true);
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException soe)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, soe, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog(
                                    "PrinterInLine:ProxyBiz.ConveyorShuttleOption OutputShuttle: Got exception!",
                                    Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    return value;
                }
            }

            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.ConveyorShuttleOption OutputShuttle"))
                {
                    // As for the input shuttle, the comparison uses a fresh server read, not a
                    // cached field.
                    var fieldValue = OutputShuttle;
                    if (((fieldValue != null)
                         && (fieldValue.Equals(value)))
                        || ((fieldValue == null)
                            && (value == null)))
                    {
                        // Value hasn't changed so exit immediately.
                        return;
                    }
                    // The session check happens before the transaction scope is opened.
                    ValidateObjectSessionInstances(value);
                    using (var transaction = new TransactionScope(SessionInstance))
                    {
                        var nRetry = 0;
                        lock (LockObject)
                        {
                            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                    }
                                    else
                                    {
                                        // Same split as the input shuttle: by reference for an
                                        // object, plain setter with null for clearing.
                                        if (value != null)
                                        {
                                            GetChannel().set_OutputShuttleRef_Long(OID_Long, ParentId_Long,
                                                                                   ServerObjectId, value.OID_Long);
                                        }
                                        else
                                        {
                                            GetChannel().set_OutputShuttle_Long(OID_Long, ParentId_Long, ServerObjectId,
                                                                                null);
                                        }
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException soe)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, soe, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog(
                                        "PrinterInLine:ProxyBiz.ConveyorShuttleOption OutputShuttle: Got exception!",
                                        Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Reference to a server object, held as an id in the coupler and turned into a Printer
        /// proxy on first read.
        /// </summary>
        [Model(true)]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")
        ]
        [DefaultValue(null)]
        [PropertyStereoType(PropertyType.Coupler)]
        [Documentation("Reference to the printer server object.")]
        [TypeConverter(typeof (ExpandableObjectConverter))]
        public Printer Printer
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_ProxyBiz.Printer Printer"))
                {
                    try
                    {
                        // Resolves only when nothing is cached and the coupler holds an id; with
                        // no id loaded the getter returns null without touching the server.
                        if ((_fieldPrinter == null)
                            && (_fieldPrinterId.IsLoaded))
                        {
                            _fieldPrinter =
                                ObjectInstanceHelper.GetOrCreateServerFromCoupler<Printer>(SessionInstance,
                                                                                           _fieldPrinterId);
                        }
                        return _fieldPrinter;
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("PrinterInLine:ProxyBiz.Printer Printer: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.Printer Printer"))
                {
                    // Counts as unchanged when the cached printer equals value, or when no id is
                    // loaded and value is null. If an id is loaded but the printer was never
                    // resolved, the call goes ahead even when value is that same printer.
                    if (((_fieldPrinter != null)
                         && (_fieldPrinter.Equals(value)))
                        || ((!_fieldPrinterId.IsLoaded)
                            && (value == null)))
                    {
                        // Value hasn't changed so exit immediately.
                        return;
                    }
                    // The new printer's session is checked before the transaction is opened.
                    ValidateObjectSessionInstances(value);
                    using (var transaction = new TransactionScope(SessionInstance))
                    {
                        var nRetry = 0;
                        lock (LockObject)
                        {
                            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                    }
                                    else
                                    {
                                        // Order on success: server first, then coupler, then a
                                        // rollback entry holding the previous cached printer, then
                                        // the cache. Clearing writes 0 into the coupler and null
                                        // into the cache.
                                        if (value != null)
                                        {
                                            GetChannel().set_PrinterRef_Long(OID_Long, ParentId_Long, ServerObjectId,
                                                                             value.OID_Long);
                                            _fieldPrinterId.SetOID(value.OID_Long, SessionInstance);
                                            RollbackManager.Set(_fieldPrinter, Types.PropertyId.PrinterInLine_PrinterRef,
                                                                this);
                                            _fieldPrinter = value;
                                        }
                                        else
                                        {
                                            GetChannel().set_Printer_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                            _fieldPrinterId.SetOID(0, SessionInstance);
                                            RollbackManager.Set(_fieldPrinter, Types.PropertyId.PrinterInLine_PrinterRef,
                                                                this);
                                            _fieldPrinter = null;
                                        }
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException soe)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, soe, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("PrinterInLine:ProxyBiz.Printer Printer: Got exception!",
                                                 Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Commit follows the loop; on a rethrown error the using block ends
                        // without it.
                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Read-only string fetched from the server on every access; null when there is no session
        /// or no attempt succeeded.
        /// </summary>
        [Model(false)]
        public string PrinterSoftwareVersion
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_string PrinterSoftwareVersion"))
                {
                    string value = null;
                    var nRetry = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                    }
                                    else
                                    {
                                        // Nothing is cached, so two reads can return different
                                        // values if the server changes in between.
                                        value = GetChannel().get_PrinterSoftwareVersion_Long(OID_Long, ParentId_Long,
                                                                                             ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException soe)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, soe, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog(
                                        "PrinterInLine:string PrinterSoftwareVersion: Got exception!",
                                        Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    return value;
                }
            }
        }

        /// <summary>
        /// Server-side printer type name, read fresh on each access and null when unavailable.
        /// </summary>
        [Model(false)]
        public string PrinterTypeName
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_string PrinterTypeName"))
                {
                    string value = null;
                    var nRetry = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                    }
                                    else
                                    {
                                        // Same channel call pattern as the other string getters;
                                        // only a successful call marks the service alive.
                                        value = GetChannel().get_PrinterTypeName_Long(OID_Long, ParentId_Long,
                                                                                      ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException soe)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, soe, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("PrinterInLine:string PrinterTypeName: Got exception!",
                                                 Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    return value;
                }
            }
        }

        /// <summary>
        /// Host name reported by the server for the printer, read on every access; null if there is
        /// no session or retries run out.
        /// </summary>
        [Model(false)]
        public string PrinterHostName
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_string PrinterHostName"))
                {
                    string value = null;
                    var nRetry = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                    }
                                    else
                                    {
                                        value = GetChannel().get_PrinterHostName_Long(OID_Long, ParentId_Long,
                                                                                      ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException soe)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, soe, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("PrinterInLine:string PrinterHostName: Got exception!",
                                                 Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    return value;
                }
            }
        }

        /// <summary>
        /// IP address as a string exactly as the server returns it, read on every access and not
        /// parsed or checked here.
        /// </summary>
        [Model(false)]
        public string PrinterIPAddress
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_string PrinterIPAddress"))
                {
                    string value = null;
                    var nRetry = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                    }
                                    else
                                    {
                                        // No conversion is applied to the returned text.
                                        value = GetChannel().get_PrinterIPAddress_Long(OID_Long, ParentId_Long,
                                                                                       ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException soe)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, soe, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("PrinterInLine:string PrinterIPAddress: Got exception!",
                                                 Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    return value;
                }
            }
        }

        /// <summary>
        /// Not cached: the getter asks the server each time and returns 0, outside the attribute's
        /// 1 to 2 range, when there is no session or retries run out.
        /// </summary>
        [Model(false)]
        [Documentation(
             "Defines the count of independent conveyor lanes. e.g. 1 for single and 2 for dual lane or more for future use.")]
        [DefaultValue(1)]
        [RangeValue(1, 2)]
        public int ConveyorLaneCount
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_int ConveyorLaneCount"))
                {
                    // 0 marks a value that was not obtained from the server.
                    var value = 0;
                    var nRetry = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                    }
                                    else
                                    {
                                        value = GetChannel().get_ConveyorLaneCount_Long(OID_Long, ParentId_Long,
                                                                                        ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException soe)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, soe, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("PrinterInLine:int ConveyorLaneCount: Got exception!",
                                                 Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    return value;
                }
            }

            // There is no no-change check and no rollback entry; every assignment is sent, and the
            // value is not checked against the range attribute here.
            set
            {
                using (new Log4NetRuntimeContextScope("set_int ConveyorLaneCount"))
                {
                    using (var transaction = new TransactionScope(SessionInstance))
                    {
                        var nRetry = 0;
                        lock (LockObject)
                        {
                            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                    }
                                    else
                                    {
                                        // The server decides whether the value is acceptable; a
                                        // rejection that surfaces as a non-communication exception
                                        // is logged and rethrown.
                                        GetChannel().set_ConveyorLaneCount_Long(OID_Long, ParentId_Long, ServerObjectId,
                                                                                value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException soe)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, soe, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("PrinterInLine:int ConveyorLaneCount: Got exception!",
                                                 Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Enum exchanged with the server as an integer in both directions; the Lookup attribute
        /// refers to AllowedConveyorSystemCategories.
        /// </summary>
        [Model(false)]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Editors.LookupEditor", "Siemens.SiplacePro.Framework")]
        [Lookup("AllowedConveyorSystemCategories")]
        public PrinterConveyorSystemCategory ConveyorSystem
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_ProxyBizTypes.PrinterConveyorSystemCategory ConveyorSystem"))
                {
                    // Undefined is returned when all attempts fail.
                    var value = PrinterConveyorSystemCategory.Undefined;
                    var nRetry = 0;
                    lock (LockObject)
                    {
                        while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                }
                                else
                                {
                                    // The integer from the server is cast to the enum without
                                    // validation.
                                    value =
                                        (PrinterConveyorSystemCategory)
                                        GetChannel().get_ConveyorSystem_Int_Long(OID_Long, ParentId_Long,
                                                                                 ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException soe)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, soe, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog(
                                    "PrinterInLine:ProxyBizTypes.PrinterConveyorSystemCategory ConveyorSystem: Got exception!",
                                    Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    return value;
                }
            }

            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.PrinterConveyorSystemCategory ConveyorSystem"))
                {
                    using (var transaction = new TransactionScope(SessionInstance))
                    {
                        var nRetry = 0;
                        lock (LockObject)
                        {
                            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                    }
                                    else
                                    {
                                        // Cast to int because the channel carries the enum as its
                                        // integer value; like ConveyorLaneCount, each set is sent
                                        // even when the value is unchanged and leaves no rollback
                                        // entry.
                                        GetChannel().set_ConveyorSystem_Int_Long(OID_Long, ParentId_Long, ServerObjectId,
                                                                                 (int)value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException soe)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, soe, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog(
                                        "PrinterInLine:ProxyBizTypes.PrinterConveyorSystemCategory ConveyorSystem: Got exception!",
                                        Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Server-reported capability flag; false when there is no session or no call succeeded.
        /// </summary>
        [Model(false)]
        public bool SupportsTheHermesStandardWhispering
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_bool SupportsTheHermesStandardWhispering"))
                {
                    var value = false;
                    var nRetry = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                    }
                                    else
                                    {
                                        // Read fresh on each access; nothing here ties it to the
                                        // cached whispering configuration child.
                                        value = GetChannel().get_SupportsTheHermesStandardWhispering_Long(OID_Long,
                                                                                                          ParentId_Long,
                                                                                                          ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException soe)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, soe, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog(
                                        "PrinterInLine:bool SupportsTheHermesStandardWhispering: Got exception!",
                                        Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    return value;
                }
            }
        }

        /// <summary>
        /// Tells the server that this object's association changed, passing the stored association
        /// id as an integer. It runs under the object lock with the usual retries, but without a
        /// transaction scope.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterInLine.OnUpdatedAssociation()");
                }
                var nRetry = 0;
                lock (LockObject)
                {
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            }
                            else
                            {
                                // The association id is cast to int because the channel carries it
                                // as an integer.
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId,
                                                                         (int)_aid);
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException soe)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, soe, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterInLine.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error,
                                         ex);
                            throw;
                        }
                    }
                }
            }
        }

        // Retrieves the latest instance of the WCF channel that maps to the equivalent server instance.
        private Contracts.Service.Business.Objects.IPrinterInLine GetChannel()
        {
            // The channel is looked up on every call rather than stored, so each pass of a retry
            // loop uses whatever channel the session holds at that moment.
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.IPrinterInLine>(
                "IPrinterInLine", SessionInstance);
        }

        // Returns the most current instance of the WCF channel.
        object IProxy.GetProxy()
        {
            // Gives callers the same per-call channel lookup through IProxy.
            return GetChannel();
        }

        /// <summary>
        /// Dispatches a create notification by association id. A child is created only when the
        /// slot is empty or holds an object with OID 0, so a notification for an already populated
        /// slot leaves the existing child in place; unknown ids go to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.PrinterInLine_m_spTheHermesStandardWhisperingConfiguration:
                    if ((_fieldTheHermesStandardWhisperingConfiguration == null)
                        || (_fieldTheHermesStandardWhisperingConfiguration.OID_Long == 0))
                    {
                        _fieldTheHermesStandardWhisperingConfiguration =
                            ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification
                            <TheHermesStandardWhisperingConfiguration>
                            (SessionInstance, notificationCreate, this);
                    }
                    break;
                // Same rule for the conveyor system slot: an existing child with a real OID is
                // kept.
                case AssociationId.PrinterInLine_m_spPrinterConveyorSystem:
                    if ((_fieldPrinterConveyorSystem == null)
                        || (_fieldPrinterConveyorSystem.OID_Long == 0))
                    {
                        _fieldPrinterConveyorSystem =
                            ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<PrinterConveyorSystem>(
                                SessionInstance, notificationCreate, this);
                    }
                    break;
                // Association ids not owned by this class are passed on so extensions can handle
                // them.
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Returns true when the deleted OID matches one of the two children. That child is removed
        /// from the named server parent, if there is one, and the field is cleared; any other OID
        /// is passed to the custom hook, whose answer is returned.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if ((_fieldTheHermesStandardWhisperingConfiguration != null)
                && (_fieldTheHermesStandardWhisperingConfiguration.OID_Long == nDeleteSubObjectOid))
            {
                // Without a named server parent only the local field is cleared.
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldTheHermesStandardWhisperingConfiguration);
                }
                _fieldTheHermesStandardWhisperingConfiguration = null;
                // The whispering configuration is checked first; when it matches, the conveyor
                // system is not looked at.
                return true;
            }
            if ((_fieldPrinterConveyorSystem != null)
                && (_fieldPrinterConveyorSystem.OID_Long == nDeleteSubObjectOid))
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldPrinterConveyorSystem);
                }
                _fieldPrinterConveyorSystem = null;
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Properties
            foreach (var propPacket in notificationUpdate.Packets)
            {
                // Each packet carries its own version, which is passed along with the value so
                // each property is updated independently.
                var nVersion = propPacket.Version;
                // NewValue is cast to the field's type; a packet whose value does not match throws
                // InvalidCastException, and the remaining packets in the notification are then not
                // applied.
                switch ((Types.PropertyId)propPacket.PropertyId_Int)
                {
                    case Types.PropertyId.PrinterInLine_TheHermesStandardWhisperingConfiguration:
                        // SetVersionAndUpdate receives the property id, the packet version, the
                        // field by reference and the new value.
                        this.SetVersionAndUpdate
                            (Types.PropertyId.PrinterInLine_TheHermesStandardWhisperingConfiguration, nVersion,
                             ref _fieldTheHermesStandardWhisperingConfiguration,
                             (TheHermesStandardWhisperingConfiguration)propPacket.NewValue);
                        break;
                    case Types.PropertyId.PrinterInLine_InvertedOrientationInLine:
                        this.SetVersionAndUpdate(Types.PropertyId.PrinterInLine_InvertedOrientationInLine, nVersion,
                                                 ref _fieldInvertedOrientationInLine,
                                                 (bool)propPacket.NewValue);
                        break;
                    case Types.PropertyId.PrinterInLine_PrinterConveyorSystem:
                        this.SetVersionAndUpdate(Types.PropertyId.PrinterInLine_PrinterConveyorSystem, nVersion,
                                                 ref _fieldPrinterConveyorSystem,
                                                 (PrinterConveyorSystem)propPacket.NewValue);
                        break;
                    // The printer reference arrives as a long OID and is handed over together with
                    // both the cached printer and the coupler.
                    case Types.PropertyId.PrinterInLine_PrinterRef:
                        this.SetVersionAndUpdateReference(Types.PropertyId.PrinterInLine_PrinterRef, nVersion,
                                                          ref _fieldPrinter, _fieldPrinterId,
                                                          (long)propPacket.NewValue);
                        break;
                    default:
                        // Property ids not handled here go to the custom hook, one packet at a
                        // time.
                        OnCustomProcessUpdateNotification(propPacket);
                        break;
                }
            }
        }

        /// <summary>
        /// The int overloads widen the id to long and forward; this conversion cannot lose
        /// information.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Logs around InternalFindObject. The finally block logs the outcome for a hit, a miss or
        /// an exception; after an exception value is still null, so the miss message is written
        /// before the error propagates.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject value = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PrinterInLine[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                // All search logic is in InternalFindObject; this method only adds logging.
                value = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterInLine.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (value != null)
                {
                    Logger.DoLog("PrinterInLine[{2}].FindObject({0}) found object type: {1}", nOid,
                                 value.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("PrinterInLine[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
            return value;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same logging wrapper for the deep search, inside a log context scope.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject value = null;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterInLine[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }
                try
                {
                    value = InternalFindObjectDeep(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PrinterInLine.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (value != null)
                    {
                        Logger.DoLog("PrinterInLine[{2}].FindObjectDeep({0}) found object type: {1}", nOid,
                                     value.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("PrinterInLine[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }
                return value;
            }
        }

        /// <summary>
        /// A null dictionary is rejected before any logging. The closing log line reports the
        /// dictionary's total count, which includes entries that were already in it before the
        /// call.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
                                                   Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterInLine[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded,
                                 nHierarchyLevel, OID_Long);
                }
                try
                {
                    // The actual walk is in InternalGetChildServerObjects; this wrapper adds the
                    // null check and logging.
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PrinterInLine.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("PrinterInLine[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",
                                 bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Rejects a null list, then appends this object and its non-resource, non-named children
        /// through InternalGetChildSubObjects.
        /// </summary>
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
                Logger.DoLog("PrinterInLine.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Logging wrapper for InternalFindServerObject; the result is logged as found or not found
        /// even when an exception is in flight.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject value = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PrinterInLine[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                value = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterInLine.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (value != null)
                {
                    Logger.DoLog("PrinterInLine[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId,
                                 value.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("PrinterInLine[{1}].FindServerObject({0}) did not find Object", nServerObjectId,
                                 OID_Long);
                }
            }
            return value;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Logging wrapper that records the boolean result of InternalIsReferencedInHierarchy;
        /// false is logged if the search throws.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                var value = false;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterInLine[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }
                try
                {
                    value = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PrinterInLine.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("PrinterInLine[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, value, OID_Long);
                }
                return value;
            }
        }

        /// <summary>
        /// Restores a cached property from the first entry of the operation. For the printer
        /// reference, both the cached object and the coupler id are set back, with 0 when the old
        /// printer was null; for the orientation flag only the field changes. No server call is
        /// made, and other property ids go to OnCustomUndo.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only operation[0] is read, so the operation must contain at least one entry.
            var undoProperty = operation[0];
            var undoPropertyId = undoProperty.Id;
            var undoPropertyValue = undoProperty.Value;
            switch (undoPropertyId)
            {
                case Types.PropertyId.PrinterInLine_PrinterRef:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" +
                                 undoPropertyId + "] Value ] [" + _fieldPrinter +
                                 "] Orig Value = [" + undoPropertyValue + "].", "Undo");

                    // The current printer is taken before being overwritten, so the log line above
                    // still shows the value being replaced.
                    var localPrinter = _fieldPrinter;
                    _fieldPrinter = (Printer)undoPropertyValue;
                    // Coupler and cache are kept in step so the getter and the searches see the
                    // same restored reference.
                    if (_fieldPrinter != null)
                    {
                        _fieldPrinterId.SetOID(_fieldPrinter.OID_Long, SessionInstance);
                    }
                    else
                    {
                        _fieldPrinterId.SetOID(0, SessionInstance);
                    }
                    undoPropertyValue = localPrinter;
                    return;
                case Types.PropertyId.PrinterInLine_InvertedOrientationInLine:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" +
                                 undoPropertyId + "] Value ] [" +
                                 _fieldInvertedOrientationInLine + "] Orig Value = [" + undoPropertyValue + "].", "Undo");

                    var localInvertedOrientationInLine = _fieldInvertedOrientationInLine;
                    // The stored value is cast back to bool; an entry of another type would throw
                    // InvalidCastException.
                    _fieldInvertedOrientationInLine = (bool)undoPropertyValue;
                    undoPropertyValue = localInvertedOrientationInLine;
                    return;
            }
            undoPropertyValue = OnCustomUndo(undoPropertyId, undoPropertyValue);
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Searches by OID through this object and its two composite children, recursing into each.
        /// Order is: self, the whispering configuration subtree, the conveyor system subtree, then
        /// the custom hook; the first hit wins. Unlike InternalFindObjectDeep, the Printer
        /// reference is not followed.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }
                IObject value = null;
                if (_fieldTheHermesStandardWhisperingConfiguration != null)
                {
                    if (_fieldTheHermesStandardWhisperingConfiguration.OID_Long == nOid)
                    {
                        return _fieldTheHermesStandardWhisperingConfiguration;
                    }
                    // Recursion goes into the child's own hierarchy before the next child is
                    // tried.
                    value = _fieldTheHermesStandardWhisperingConfiguration.InternalFindObject(nOid);
                    if (value != null)
                    {
                        return value;
                    }
                }
                if (_fieldPrinterConveyorSystem != null)
                {
                    if (_fieldPrinterConveyorSystem.OID_Long == nOid)
                    {
                        return _fieldPrinterConveyorSystem;
                    }
                    value = _fieldPrinterConveyorSystem.InternalFindObject(nOid);
                    if (value != null)
                    {
                        return value;
                    }
                }
                // Reached only when neither child nor their subtrees matched.
                value = OnInternalFindObject(nOid);
                return value;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterInLine.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Like InternalFindObject but also follows the Printer reference, resolving it from the
        /// coupler if needed, so a deep search can create the Printer proxy as a side effect and
        /// searches inside the printer's own hierarchy.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject value = null;
                if (OID_Long == nOid)
                {
                    return this;
                }
                if (_fieldTheHermesStandardWhisperingConfiguration != null)
                {
                    if (_fieldTheHermesStandardWhisperingConfiguration.OID_Long == nOid)
                    {
                        return _fieldTheHermesStandardWhisperingConfiguration;
                    }
                    value = _fieldTheHermesStandardWhisperingConfiguration.InternalFindObjectDeep(nOid);
                    if (value != null)
                    {
                        return value;
                    }
                }
                if (_fieldPrinterConveyorSystem != null)
                {
                    if (_fieldPrinterConveyorSystem.OID_Long == nOid)
                    {
                        return _fieldPrinterConveyorSystem;
                    }
                    value = _fieldPrinterConveyorSystem.InternalFindObjectDeep(nOid);
                    if (value != null)
                    {
                        return value;
                    }
                }
                // Resolution happens only when an id is loaded; with no id the printer step is
                // skipped.
                if (_fieldPrinter == null && _fieldPrinterId.IsLoaded)
                {
                    _fieldPrinter =
                        ObjectInstanceHelper.GetOrCreateServerFromCoupler<Printer>(SessionInstance, _fieldPrinterId);
                }
                if (_fieldPrinter != null)
                {
                    if (_fieldPrinter.OID_Long == nOid)
                    {
                        return _fieldPrinter;
                    }
                    value = _fieldPrinter.InternalFindObjectDeep(nOid);
                    if (value != null)
                    {
                        return value;
                    }
                }
                // The custom hook is asked last, after the children and the printer.
                value = OnInternalFindObjectDeep(nOid);
                return value;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterInLine.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Looks for a server object by id, first inside both children and then by comparing the
        /// coupler's id, which does not need the Printer to be resolved first. This object's own
        /// OID is never compared here.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject value = null;
                if (_fieldTheHermesStandardWhisperingConfiguration != null)
                {
                    value = _fieldTheHermesStandardWhisperingConfiguration.InternalFindServerObject(nServerObjectId);
                    if (value != null)
                    {
                        return value;
                    }
                }
                if (_fieldPrinterConveyorSystem != null)
                {
                    value = _fieldPrinterConveyorSystem.InternalFindServerObject(nServerObjectId);
                    if (value != null)
                    {
                        return value;
                    }
                }
                // Matching on the coupler's id lets the search succeed for a printer that has not
                // been loaded yet; it is resolved only on a match.
                if ((_fieldPrinterId.IsLoaded) && (_fieldPrinterId.OID == nServerObjectId))
                {
                    if (_fieldPrinter == null)
                    {
                        _fieldPrinter = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Printer>(SessionInstance,
                                                                                                   _fieldPrinterId);
                    }
                    // Logs the object type of the printer that was found, at the logger's default
                    // level.
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldPrinter.ObjectType);
                    return _fieldPrinter;
                }
                value = OnInternalFindServerObject(nServerObjectId);
                return value;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterInLine.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Collects server objects reachable below this object into the dictionary, mapping each to
        /// its depth, and recurses into children and the printer.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
                                                           Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised once on entry, so everything recorded from here sits one
                // level deeper than the caller. Example: a call with level 2 records the Printer
                // at 3 and passes 3 on to the children and the printer.
                nHierarchyLevel++;
                // Resource children are skipped entirely, together with anything below them.
                if ((_fieldTheHermesStandardWhisperingConfiguration != null)
                    && (_fieldTheHermesStandardWhisperingConfiguration.IsResourceObject == false))
                {
                    _fieldTheHermesStandardWhisperingConfiguration.InternalGetChildServerObjects(
                        bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((_fieldPrinterConveyorSystem != null) && (_fieldPrinterConveyorSystem.IsResourceObject == false))
                {
                    _fieldPrinterConveyorSystem.InternalGetChildServerObjects(
                        bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // With bOnlyIncludeLoaded true an unresolved printer is left out; otherwise it is
                // resolved from the coupler at this point.
                if (!bOnlyIncludeLoaded && _fieldPrinter == null && _fieldPrinterId.IsLoaded)
                {
                    _fieldPrinter =
                        ObjectInstanceHelper.GetOrCreateServerFromCoupler<Printer>(SessionInstance, _fieldPrinterId);
                }
                // Only an actual server object is recorded; the printer is checked with
                // IsServerObject before being added.
                if (_fieldPrinter != null && _fieldPrinter.IsServerObject)
                {
                    // The first depth recorded for a printer is kept; a repeat visit does not
                    // overwrite it, yet the recursion into the printer still runs.
                    if (!dictServerObjects.ContainsKey(_fieldPrinter))
                    {
                        dictServerObjects.Add(_fieldPrinter, nHierarchyLevel);
                    }
                    _fieldPrinter.InternalGetChildServerObjects(
                        bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The custom hook receives the already raised level.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterInLine.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Appends this object first, then recursively the children that are neither resource nor
        /// named objects, then whatever the custom hook adds, giving a depth-first pre-order list.
        /// The Printer reference is not included.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                childObjects.Add(this);
                if ((_fieldTheHermesStandardWhisperingConfiguration != null)
                    && (_fieldTheHermesStandardWhisperingConfiguration.IsResourceObject == false)
                    && (_fieldTheHermesStandardWhisperingConfiguration.IsNamedObject == false))
                {
                    _fieldTheHermesStandardWhisperingConfiguration.InternalGetChildSubObjects(childObjects);
                }
                if ((_fieldPrinterConveyorSystem != null)
                    && (_fieldPrinterConveyorSystem.IsResourceObject == false)
                    && (_fieldPrinterConveyorSystem.IsNamedObject == false))
                {
                    _fieldPrinterConveyorSystem.InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterInLine.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Returns true if the OID is this object, either child or anything beneath them, or the
        /// cached Printer and its hierarchy. The Printer is checked only when already resolved;
        /// unlike the deep search, nothing is resolved from the coupler here.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }
                if (_fieldTheHermesStandardWhisperingConfiguration != null)
                {
                    if (_fieldTheHermesStandardWhisperingConfiguration.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (_fieldTheHermesStandardWhisperingConfiguration.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldPrinterConveyorSystem != null)
                {
                    if (_fieldPrinterConveyorSystem.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (_fieldPrinterConveyorSystem.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // An id loaded in the coupler but not yet resolved into _fieldPrinter is not seen
                // by this check.
                if (_fieldPrinter != null)
                {
                    if (_fieldPrinter.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (_fieldPrinter.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // Only when nothing above matched does the custom hook decide the answer.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterInLine.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
}
