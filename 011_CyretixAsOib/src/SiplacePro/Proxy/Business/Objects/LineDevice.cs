/*
 * Client-side proxy for one device entry of a line. It holds a device kind, four references
 * (station, printer, generic device, inspection system) and a list of conveyor lane assignments,
 * and it forwards every change to a remote ILineDevice channel. Instances are created by asking
 * the service to create one, from received data contracts, or from create notifications. LoadData
 * is the common path that fills the fields, syncs the lane list and registers the proxy in the
 * session object cache. Remote calls share one retry loop bounded by the session's
 * MaxNumberOfRetryAttempts, and writes record the previous value with RollbackManager so
 * IUndo.Undo can swap it back. Server update notifications rewrite the same fields, and the
 * Internal* search methods walk only the children already cached in fields.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Socket = System.Net.Sockets;
    using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using DataContractArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
    using DataContractArchNotify = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using DataContractBizObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using ServiceContractBizObjects = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

    /// <summary>
    /// A definition of a device in the line
    /// </summary>
    ///
    [Serializable]
    public sealed class LineDevice :
        NonServerObjectBase,
        IDeserializationCallback,
        IProxy,
        IUndo
    {
        #region fields

        /// <summary>
        /// Lane assignment list. It stays null until LoadData or one of the
        /// notification/association constructors creates it, and every later load reuses the same
        /// instance so subscribers keep their handle. Except for resource objects, its change
        /// events are wired to the OnConveyorLaneAssignments* handlers, which push each edit to the
        /// service.
        /// </summary>
        private ListProxy<ConveyorLaneAssignment> _fieldConveyorLaneAssignments;
        /// <summary>
        /// Cached proxy behind StationInLineRef. Null means either no reference or not fetched yet;
        /// the Coupler below tells the two apart. LoadData and the null branch of the setter reset
        /// it to null, and the getter then refills it from the object cache or the service.
        /// </summary>
        private StationInLine _fieldStationInLineRef;
        /// <summary>
        /// Cached printer proxy. It follows the same null-means-unfetched rule as the station field
        /// and is paired with _fieldPrinterInLineRefId.
        /// </summary>
        private PrinterInLine _fieldPrinterInLineRef;
        /// <summary>
        /// Cached generic device proxy. It is paired with _fieldGenericDeviceInLineRefId and
        /// refilled lazily by the GenericDeviceInLineRef getter.
        /// </summary>
        private GenericDeviceInLine _fieldGenericDeviceInLineRef;
        /// <summary>
        /// Cached inspection system proxy. None of the constructors can set it; it changes through
        /// LoadData, the property setter, update notifications and Undo.
        /// </summary>
        private InspectionSystemInLine _fieldInspectionSystemInLineRef;
        /// <summary>
        /// The device kind starts as Undefined. LoadData casts the integer from the data contract
        /// into it, the setter replaces it after a successful remote call, and update packets
        /// overwrite it through SetVersionAndUpdate.
        /// </summary>
        private DeviceInLineSpecies _fieldDeviceInLineSpecies = DeviceInLineSpecies.Undefined;
        /// <summary>
        /// Couplers keep the referenced object's OID separately from the cached proxy, so a
        /// reference can be known by OID while its proxy is still null. They are readonly because
        /// the same instance is handed to SetVersionAndUpdateReference and re-pointed with SetOID,
        /// never replaced.
        /// </summary>
        private readonly Coupler _fieldStationInLineRefId = new Coupler();
        private readonly Coupler _fieldPrinterInLineRefId = new Coupler();
        private readonly Coupler _fieldGenericDeviceInLineRefId = new Coupler();
        private readonly Coupler _fieldInspectionSystemInLineRefId = new Coupler();

        #endregion fields

        #region ctors/dtor

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="objDeviceInLineSpecies">Specifies which kind of device is referenced</param>
        /// <param name="objStationInLineRef">Reference to a station in line.</param>
        /// <param name="objPrinterInLineRef">Reference to a printer in line.</param>
        /// <param name="objGenericDeviceInLineRef">Reference to a generic device in line.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please " +
            "use LineDevice(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LineDevice(
            DeviceInLineSpecies? objDeviceInLineSpecies,
            StationInLine objStationInLineRef,
            PrinterInLine objPrinterInLineRef,
            GenericDeviceInLine objGenericDeviceInLineRef)
        {
            // The start message is built only when debug logging is on, which saves the string
            // concatenation on the normal path.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineDevice(" +
                    "(DataContractBizTypes.DeviceInLineSpecies)(int)objDeviceInLineSpecies" + "," +
                    "objStationInLineRef==null?0:objStationInLineRef.OID" + "," +
                    "objPrinterInLineRef==null?0:objPrinterInLineRef.OID" + "," +
                    "objGenericDeviceInLineRef==null?0:objGenericDeviceInLineRef.OID" + ")");
            }

            // The whole creation runs inside one session TransactionScope. Commit is reached after
            // the retry loop ends by break or by running out of attempts. When the final catch
            // rethrows, the scope is disposed without Commit.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // Shared retry loop. Each pass either probes the connection or performs the remote
                // call and breaks. nTry is passed by ref to ForceCheckAlive and
                // HandleCommunicationError, so those helpers can change how many passes remain.
                for (int nTry = 0; nTry < SessionInstance.MaxNumberOfRetryAttempts; nTry++)
                {
                    try
                    {
                        // The service is called only when the session believes it is alive, or
                        // while the session is still initializing. Otherwise this pass is spent on
                        // a liveness check and the loop goes round again without touching objData.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                        }
                        else
                        {
                            // A fresh data contract is built on every pass, so a retried pass
                            // never carries fields from a failed one. Only the arguments actually
                            // supplied are copied into it.
                            DataContractBizObjects.LineDevice objData = new DataContractBizObjects.LineDevice();
                            // A null species leaves DeviceInLineSpecies_Int at the contract's
                            // default, and the value the server returns is what LoadData later
                            // stores.
                            if (objDeviceInLineSpecies.HasValue)
                            {
                                objData.DeviceInLineSpecies_Int = (int)objDeviceInLineSpecies;
                            }
                            if (objStationInLineRef != null)
                            {
                                // The reference is sent as the referenced proxy's OID, not as the
                                // object itself.
                                objData.StationInLineRef = objStationInLineRef.OID;

                                // The server parent's OID travels with the reference, and 0 stands
                                // for no server parent. For example, a station with OID 42 whose
                                // ServerParent is null gives StationInLineRef 42 and
                                // StationInLineRef_ServerOID 0.
                                objData.StationInLineRef_ServerOID = objStationInLineRef.ServerParent == null ? 0 : objStationInLineRef.ServerParent.OID;
                            }
                            if (objPrinterInLineRef != null)
                            {
                                objData.PrinterInLineRef = objPrinterInLineRef.OID;

                                // Same encoding as the station: the printer's OID, plus its server
                                // parent's OID or 0.
                                objData.PrinterInLineRef_ServerOID = objPrinterInLineRef.ServerParent == null ? 0 : objPrinterInLineRef.ServerParent.OID;
                            }
                            if (objGenericDeviceInLineRef != null)
                            {
                                objData.GenericDeviceInLineRef = objGenericDeviceInLineRef.OID;

                                // Same encoding for the generic device. This constructor has no
                                // inspection system parameter, so that reference can only be set
                                // afterwards through InspectionSystemInLineRef.
                                objData.GenericDeviceInLineRef_ServerOID = objGenericDeviceInLineRef.ServerParent == null ? 0 : objGenericDeviceInLineRef.ServerParent.OID;
                            }
                            // The service creates the object and returns its data contract.
                            // LoadData then adopts the server-assigned OID, the lane assignments
                            // and the reference OIDs, and registers this instance in the object
                            // cache.
                            LoadData(this.GetChannel().CreateWithInitialData(objData));
                            // A successful call marks the service alive again, which lets later
                            // passes and other proxies skip the liveness probe.
                            SessionInstance.IsServiceAlive = true;
                            // Leaving on success is the only way this loop ends early without an
                            // exception.
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        // Channel faults do not leave the loop. The helper receives the retry
                        // counter by ref, and the loop continues with the next pass.
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
                    }
                    catch (Socket.SocketException e)
                    {
                        // Socket failures are treated exactly like CommunicationException.
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        // Any other exception ends the retries at once: it is logged at error
                        // level and rethrown.
                        Logger.DoLog("LineDevice(" +
                    "ProxyBizTypes.DeviceInLineSpecies? objDeviceInLineSpecies" + "," +
                    "ProxyBiz.StationInLine objStationInLineRef" + "," +
                    "ProxyBiz.PrinterInLine objPrinterInLineRef" + "," +
                    "ProxyBiz.GenericDeviceInLine objGenericDeviceInLineRef" + "): Got exception!",
                    Logger.LogLevel.Error, exc);
                        throw;
                    }
                }

                // Commit is reached only after the loop ends without a rethrow.
                scope.Commit();
            }
        }

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="objDeviceInLineSpecies">Specifies which kind of device is referenced</param>
        /// <param name="objStationInLineRef">Reference to a station in line.</param>
        /// <param name="objPrinterInLineRef">Reference to a printer in line.</param>
        /// <param name="objGenericDeviceInLineRef">Reference to a generic device in line.</param>
        /// <param name="session">The Session object for SPI adapter connection.</param>
        public LineDevice(
            DeviceInLineSpecies? objDeviceInLineSpecies,
            StationInLine objStationInLineRef,
            PrinterInLine objPrinterInLineRef,
            GenericDeviceInLine objGenericDeviceInLineRef,
            ProxyArch.Session session)
              : base(session)
        {
            // Same creation logic as the obsolete overload, except that base(session) binds this
            // proxy to the given session instead of the default one. This is what allows
            // connections to more than one adapter.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineDevice(" +
                    "(DataContractBizTypes.DeviceInLineSpecies)(int)objDeviceInLineSpecies" + "," +
                    "objStationInLineRef==null?0:objStationInLineRef.OID" + "," +
                    "objPrinterInLineRef==null?0:objPrinterInLineRef.OID" + "," +
                    "objGenericDeviceInLineRef==null?0:objGenericDeviceInLineRef.OID" + ")");
            }

            // Creation is transactional here as well, and the scope is committed only when the
            // loop ends without a rethrow.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                for (int nTry = 0; nTry < SessionInstance.MaxNumberOfRetryAttempts; nTry++)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                        }
                        else
                        {
                            // Rebuilt on each pass, so nothing from an earlier failed pass carries
                            // over.
                            DataContractBizObjects.LineDevice objData = new DataContractBizObjects.LineDevice();
                            if (objDeviceInLineSpecies.HasValue)
                            {
                                objData.DeviceInLineSpecies_Int = (int)objDeviceInLineSpecies;
                            }
                            if (objStationInLineRef != null)
                            {
                                objData.StationInLineRef = objStationInLineRef.OID;

                                // A station without a server parent is sent with server OID 0.
                                objData.StationInLineRef_ServerOID = objStationInLineRef.ServerParent == null ? 0 : objStationInLineRef.ServerParent.OID;
                            }
                            if (objPrinterInLineRef != null)
                            {
                                objData.PrinterInLineRef = objPrinterInLineRef.OID;

                                objData.PrinterInLineRef_ServerOID = objPrinterInLineRef.ServerParent == null ? 0 : objPrinterInLineRef.ServerParent.OID;
                            }
                            if (objGenericDeviceInLineRef != null)
                            {
                                objData.GenericDeviceInLineRef = objGenericDeviceInLineRef.OID;

                                objData.GenericDeviceInLineRef_ServerOID = objGenericDeviceInLineRef.ServerParent == null ? 0 : objGenericDeviceInLineRef.ServerParent.OID;
                            }
                            // The returned contract passes through LoadData, which sets the OID
                            // and puts this instance in the session's object cache.
                            LoadData(this.GetChannel().CreateWithInitialData(objData));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        // Communication errors go back to the retry helper together with the
                        // counter.
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
                    }
                    catch (Socket.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        // Non-communication failures are logged with the full signature and
                        // rethrown, so the scope is disposed uncommitted.
                        Logger.DoLog("LineDevice(" +
                    "ProxyBizTypes.DeviceInLineSpecies? objDeviceInLineSpecies" + "," +
                    "ProxyBiz.StationInLine objStationInLineRef" + "," +
                    "ProxyBiz.PrinterInLine objPrinterInLineRef" + "," +
                    "ProxyBiz.GenericDeviceInLine objGenericDeviceInLineRef" + ", " +
                    "ProxyArch.Session session" + "): Got exception!",
                    Logger.LogLevel.Error, exc);
                        throw;
                    }
                }

                // Commit is reached after the loop ends without an exception.
                scope.Commit();
            }
        }

        /// <summary>
        /// Runs after the lane assignment call has committed. It ignores the section lane id and
        /// calls BusinessRuleReload, so this proxy's data is refreshed after the server has applied
        /// the change.
        /// </summary>
        private void OnSetLaneAssignmentOfFirstDeviceLaneBusinessRuleCheck(int sectionLaneId)
        {
            this.BusinessRuleReload();
        }

        /// <summary>
        /// Graph of object is deserialized.
        /// </summary>
        /// <param name="sender">Which object signals.</param>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Restore the Session object instance.
            this.SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);

            // The session is restored first, so _session can be tested here. Only resource objects
            // are put back into the cache as static non-server objects, mirroring what LoadData
            // does for them.
            if (_session != null && this.IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }

            // Restore the object graph with parent object references.
            this.SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Ctor.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please " +
            "use LineDevice(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LineDevice()
        {
            // Debug-only start message.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineDevice()");
            }

            // Unlike the overloads that take initial data, this path opens no TransactionScope;
            // the single Create call is retried on its own.
            for (int nTry = 0; nTry < SessionInstance.MaxNumberOfRetryAttempts; nTry++)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                    }
                    else
                    {
                        // Create takes no arguments, so every field comes from the server's
                        // defaults, and LoadData copies them in.
                        LoadData(this.GetChannel().Create());
                        // Marks the service alive after the successful round trip.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
                }
                catch (Socket.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
                }
                catch (Exception exc)
                {
                    // Other exceptions are logged and rethrown without further retries.
                    Logger.DoLog("LineDevice(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// Ctor.
        /// </summary>
        public LineDevice(ProxyArch.Session session)
              : base(session)
        {
            // Same behavior as the parameterless constructor, but tied to the given session
            // through base(session).
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineDevice()");
            }

            // Retry loop without a transaction scope, as in the parameterless overload.
            for (int nTry = 0; nTry < SessionInstance.MaxNumberOfRetryAttempts; nTry++)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                    }
                    else
                    {
                        // Server-side creation with default values, loaded into this instance.
                        LoadData(this.GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
                }
                catch (Socket.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
                }
                catch (Exception exc)
                {
                    // The log text names this overload so failures can be told apart from the
                    // obsolete one.
                    Logger.DoLog("LineDevice(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        internal LineDevice(
            DataContractBizObjects.LineDevice data,
            IObject parent,
            ProxyArch.Session session)
            : base(session)
        {
            // The parent is set before LoadData so that anything during loading that looks at the
            // parent finds it. The second argument is true here, whereas the association-id
            // constructor passes false.
            SetParent(parent, true, true);
            // Fills this proxy from data the caller already holds; no remote call is made.
            this.LoadData(data);
            // Registers this proxy with the parent's server object only after loading, when its
            // OID is known.
            AddToServerObjectSubObjectCache(parent);
        }

        internal LineDevice(
            DataContractBizObjects.LineDevice data,
            IObject parent,
            ProxyTypes.AssociationId aid,
            ProxyArch.Session session)
            : base(session)
        {
            // Same sequence as the previous constructor, but SetParent is called with false as its
            // second argument and the association id is kept.
            SetParent(parent, false, true);
            this.LoadData(data);
            // _aid is stored after loading, and OnUpdatedAssociation later reports this value to
            // the service.
            this._aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        internal LineDevice(
            IObject parent,
            DataContractArchNotify.NotificationCreateSubObject notificationCreate,
            ProxyArch.Session session)
            : base(session, notificationCreate)
        {
            // Built from a server create notification rather than a data contract. The base
            // constructor receives the notification, and the parent is attached first.
            SetParent(parent, false, true);
            // The object type is set explicitly because this path never runs LoadData, which is
            // where other paths set it.
            this.UpdateObjectType(ProxyTypes.ObjectType.LineDevice);

            // A create notification can carry an update notification. When it does, it is applied
            // at once so species and reference OIDs match the server's state.
            if (notificationCreate.NotificationUpdate != null)
            {
                // This runs before the lane list exists. ProcessUpdateNotification does not read
                // the list for the properties it handles itself, though packets passed to the
                // custom hook could.
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // The list is created with the association id and without loading any items. Its
            // contents arrive later through create notifications routed by
            // ProcessCreateNotification.
            _fieldConveyorLaneAssignments = new ListProxy<ConveyorLaneAssignment>(SessionInstance, this,
                ProxyTypes.AssociationId.LineDevice_m_spConveyorLaneAssignments, false, false);
            // Each list edit is forwarded to the service through these handlers, which keeps the
            // server list in step with client-side edits.
            _fieldConveyorLaneAssignments.ListAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnConveyorLaneAssignmentsAdding);
            _fieldConveyorLaneAssignments.ListRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnConveyorLaneAssignmentsRemoving);
            _fieldConveyorLaneAssignments.ListClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnConveyorLaneAssignmentsClearing);
            _fieldConveyorLaneAssignments.ListSwapping += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnConveyorLaneAssignmentsSwapping);
            _fieldConveyorLaneAssignments.ListMoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnConveyorLaneAssignmentsMoving);

            // The object counts as loaded even though no data contract was read. This matters
            // because LoadData returns early for loaded resource objects.
            IsLoaded = true;
            // Registers with the parent's server object once the object is fully set up.
            AddToServerObjectSubObjectCache(parent);
        }

        internal LineDevice(
            IObject parent,
            ProxyTypes.AssociationId aid,
            ProxyArch.Session session)
            : base(session)
        {
            // Creates an empty placeholder under a parent for a known association, without
            // contacting the service.
            SetParent(parent, false, true);
            this.UpdateObjectType(ProxyTypes.ObjectType.LineDevice);

            // Same list setup as the notification constructor: association-scoped, with handlers
            // wired.
            _fieldConveyorLaneAssignments = new ListProxy<ConveyorLaneAssignment>(SessionInstance, this,
                ProxyTypes.AssociationId.LineDevice_m_spConveyorLaneAssignments, false, false);
            _fieldConveyorLaneAssignments.ListAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnConveyorLaneAssignmentsAdding);
            _fieldConveyorLaneAssignments.ListRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnConveyorLaneAssignmentsRemoving);
            _fieldConveyorLaneAssignments.ListClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnConveyorLaneAssignmentsClearing);
            _fieldConveyorLaneAssignments.ListSwapping += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnConveyorLaneAssignmentsSwapping);
            _fieldConveyorLaneAssignments.ListMoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnConveyorLaneAssignmentsMoving);

            // The association id is remembered for OnUpdatedAssociation.
            this._aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion ctors/dtor

        #region members

        #region ILoadable

        /// <summary>
        /// Entry point used by base-class code holding a data contract of unknown type.
        /// </summary>
        internal override void LoadDataFromBase(DataContractArch.BaseClasses.ObjectBase data)
        {
            // A contract of any other type makes the cast give null, and the call is then ignored
            // without error.
            DataContractBizObjects.LineDevice objData = data as DataContractBizObjects.LineDevice;

            if (objData != null)
            {
                LoadData(objData);
            }
        }
        #endregion

        /// <summary>
        /// Copies a LineDevice data contract into this proxy. It is called by the creating
        /// constructors, Reload, LoadDataFromBase and the data-contract constructors, and it runs
        /// entirely under LockObject.
        /// </summary>
        internal void LoadData(DataContractBizObjects.LineDevice data)
        {
            // The lock keeps concurrent loads, for example a Reload racing a constructor, from
            // interleaving field and list updates.
            lock (LockObject)
            {
                // A resource object that is already loaded is never overwritten, so Reload on such
                // an object fetches data but leaves this instance unchanged.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                Logger.DoLog("Loading LineDevice with OID: {0}", data.OID);

                // IsLoaded stays false while fields are rewritten. If any step below throws, it
                // remains false, and the early-return guard above does not apply on the next call.
                IsLoaded = false;

                // Negative OIDs are temporary client ids. When the session has mapped one to a
                // server OID, the contract is rewritten first; for example, -5 mapped to 1234
                // means this proxy takes OID 1234.
                if (data.OID < 0)
                {
                    // The SubObject is created on the server and needed to be replaced on the client with the same OID as on the server.
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }

                // The OID is set before base.LoadData and before the cache insert, so both see the
                // final id.
                SetOid(data.OID);
                base.LoadData(data);
                // Every load registers this proxy in the cache under its current OID.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
                // The integer from the contract is cast straight to the enum without range
                // checking.
                _fieldDeviceInLineSpecies = (DeviceInLineSpecies)data.DeviceInLineSpecies_Int;
                // The first load builds the list and fills it. Later loads keep the same list
                // object and sync its contents, so external holders of ConveyorLaneAssignments see
                // the update.
                if (_fieldConveyorLaneAssignments == null)
                {
                    // For a resource object, the list gets no association id and no event
                    // handlers, so edits to it are not sent through the handlers below.
                    if (this.IsResourceObject)
                    {
                        _fieldConveyorLaneAssignments = new ListProxy<ConveyorLaneAssignment>(SessionInstance,
                            this, false, false);
                    }
                    else
                    {
                        _fieldConveyorLaneAssignments = new ListProxy<ConveyorLaneAssignment>(SessionInstance,
                            this, ProxyTypes.AssociationId.LineDevice_m_spConveyorLaneAssignments, false, false);
                        _fieldConveyorLaneAssignments.ListAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnConveyorLaneAssignmentsAdding);
                        _fieldConveyorLaneAssignments.ListRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnConveyorLaneAssignmentsRemoving);
                        _fieldConveyorLaneAssignments.ListClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnConveyorLaneAssignmentsClearing);
                        _fieldConveyorLaneAssignments.ListSwapping += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnConveyorLaneAssignmentsSwapping);
                        _fieldConveyorLaneAssignments.ListMoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnConveyorLaneAssignmentsMoving);
                    }
                    // A null collection on first load leaves the list empty.
                    if (data.ConveyorLaneAssignments != null)
                    {
                        foreach (DataContractBizObjects.ConveyorLaneAssignment objData in data.ConveyorLaneAssignments)
                        {
                            // Each entry is looked up in the session or created, keyed by its
                            // data. The list is passed as the new object's container, together
                            // with the association id.
                            ConveyorLaneAssignment fieldConveyorLaneAssignments =
                                    ObjectInstanceHelper.GetOrCreateNonserver<DataContractBizObjects.ConveyorLaneAssignment, ConveyorLaneAssignment>
                                        (SessionInstance, objData, _fieldConveyorLaneAssignments, ProxyTypes.AssociationId.LineDevice_m_spConveyorLaneAssignments, false);

                            // AddInternal adds without raising the ListAdding event, so loading
                            // does not echo every item back to the service.
                            _fieldConveyorLaneAssignments.AddInternal(fieldConveyorLaneAssignments);
                        }
                    }
                }
                else
                {
                    // On reload, a null collection clears the list, while a non-null one is merged
                    // so existing proxies are kept where possible.
                    if (data.ConveyorLaneAssignments != null)
                    {
                        // The dictionary maps a position in the incoming data to an existing proxy
                        // that the helper pairs with that entry. Positions absent from it get new
                        // or cached proxies below.
                        Dictionary<int, ConveyorLaneAssignment> dictOldList = CollectionHelper.GetNewIndexesAndObjects<DataContractBizObjects.ConveyorLaneAssignment, ConveyorLaneAssignment>(_fieldConveyorLaneAssignments, data.ConveyorLaneAssignments);
                        List<ConveyorLaneAssignment> listNewSubObject = new List<ConveyorLaneAssignment>(data.ConveyorLaneAssignments.Count);
                        int index = 0;
                        foreach (DataContractBizObjects.ConveyorLaneAssignment objData in data.ConveyorLaneAssignments)
                        {
                            ConveyorLaneAssignment fieldConveyorLaneAssignments = null;
                            // For example, if the map holds 0 → existing B, incoming entry 0
                            // reloads B in place. Incoming entry 1, with no map entry, goes
                            // through GetOrCreateNonserver.
                            if (dictOldList.ContainsKey(index))
                            {
                                fieldConveyorLaneAssignments = dictOldList[index];
                                // Reused proxies are refreshed from the new data, which keeps
                                // references to them that are held elsewhere valid.
                                fieldConveyorLaneAssignments.LoadData(objData);
                            }
                            else
                            {
                                // Entries with no paired proxy are resolved through the session
                                // cache or created, as on first load.
                                fieldConveyorLaneAssignments = ObjectInstanceHelper.GetOrCreateNonserver<DataContractBizObjects.ConveyorLaneAssignment, ConveyorLaneAssignment>
                                        (SessionInstance, objData, _fieldConveyorLaneAssignments, ProxyTypes.AssociationId.LineDevice_m_spConveyorLaneAssignments, false);
                            }

                            listNewSubObject.Add(fieldConveyorLaneAssignments);
                            ++index;
                        }
                        // SyncInternal replaces the list contents with listNewSubObject in the
                        // incoming order. Like the other *Internal calls, it bypasses the change
                        // handlers.
                        _fieldConveyorLaneAssignments.SyncInternal(listNewSubObject);
                    }
                    else
                    {
                        // The server sent no collection, so the local list is emptied without
                        // calling the service.
                        _fieldConveyorLaneAssignments.ClearInternal();
                    }
                }
                // Each reference is reduced to its OID in the Coupler, and the cached proxy is
                // dropped. The property getters then resolve the proxy on demand from the cache or
                // the service.
                _fieldStationInLineRefId.SetOID(data.StationInLineRef, SessionInstance);
                _fieldStationInLineRef = null;
                _fieldPrinterInLineRefId.SetOID(data.PrinterInLineRef, SessionInstance);
                _fieldPrinterInLineRef = null;
                _fieldGenericDeviceInLineRefId.SetOID(data.GenericDeviceInLineRef, SessionInstance);
                _fieldGenericDeviceInLineRef = null;
                // The inspection system reference is handled like the others, even though no
                // constructor can set it.
                _fieldInspectionSystemInLineRefId.SetOID(data.InspectionSystemInLineRef, SessionInstance);
                _fieldInspectionSystemInLineRef = null;
                // Resource objects are also registered as static non-server objects, the same
                // registration that deserialization restores.
                if (this.IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }
                this.UpdateObjectType(ProxyTypes.ObjectType.LineDevice);

                // The completion hook runs before IsLoaded becomes true, so it sees the object as
                // still loading.
                OnLoadDataComplete(data);
                // Marked loaded only after every step succeeds.
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Reloads all attributes of this object
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineDevice.Reload()");
            }

            // Retry loop without a transaction, since Reload only reads.
            for (int nTry = 0; nTry < SessionInstance.MaxNumberOfRetryAttempts; nTry++)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                    }
                    else
                    {
                        // The object is addressed by its own OID, its parent's id and its server
                        // object's id, the same triple every channel call on this class uses.
                        DataContractBizObjects.LineDevice objData = this.GetChannel().Reload(OID, ParentId, ServerObjectId);
                        // Fresh data goes through LoadData, which syncs the lane list and resets
                        // the reference caches; for a loaded resource object it returns without
                        // changes.
                        this.LoadData(objData);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
                }
                catch (Socket.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
                }
                catch (Exception exc)
                {
                    // Other exceptions are logged and rethrown without retrying.
                    Logger.DoLog("LineDevice.Reload(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// ListAdding handler. It sends the new item's OID to the service inside a transaction and
        /// returns -1; nIndex is never changed.
        /// </summary>
        int OnConveyorLaneAssignmentsAdding(object sender, ListChangeArgs args)
        {
            int nIndex = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // Rejects an item that belongs to a different session before any remote call is
                // made.
                this.ValidateObjectSessionInstances(args.Item);
                // Only the item's OID is sent. This handler has no retry loop, so a communication
                // exception propagates to the list operation.
                this.GetChannel().ConveyorLaneAssignmentsAdd(OID,
                    ParentId,
                    ServerObjectId,
                    ((ConveyorLaneAssignment)args.Item).OID);
                scope.Commit();
            }
            return nIndex;
        }

        /// <summary>
        /// ListRemoving handler. The server is told the position, not the OID, so the index is read
        /// from the list at the moment the handler runs.
        /// </summary>
        int OnConveyorLaneAssignmentsRemoving(object sender, ListChangeArgs args)
        {
            int nIndex = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // IndexOf is taken on the public list at the time of the event; the handler relies
                // on that position to identify the element on the server.
                this.GetChannel().ConveyorLaneAssignmentsRemove(OID,
                                                ParentId,
                                                ServerObjectId,
                                                ConveyorLaneAssignments.IndexOf((ConveyorLaneAssignment)args.Item));
                scope.Commit();
            }
            return nIndex;
        }

        /// <summary>
        /// ListClearing handler. It asks the service to clear the whole list in one call and
        /// returns -1.
        /// </summary>
        int OnConveyorLaneAssignmentsClearing(object sender, ListChangeArgs args)
        {
            int nIndex = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                this.GetChannel().ConveyorLaneAssignmentsClear(OID,
                                               ParentId,
                                               ServerObjectId);
                scope.Commit();
            }
            return nIndex;
        }

        /// <summary>
        /// ListSwapping handler. The two positions come from the event args unchanged and are
        /// forwarded as they are.
        /// </summary>
        int OnConveyorLaneAssignmentsSwapping(object sender, ListChangeArgs args)
        {
            int nIndex = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // Value1 and Value2 are passed through without validation; range checking is left
                // to the list and the service.
                this.GetChannel().ConveyorLaneAssignmentsSwap(OID,
                                              ParentId,
                                              ServerObjectId,
                                              args.Value1,
                                              args.Value2);
                scope.Commit();
            }
            return nIndex;
        }

        /// <summary>
        /// ListMoving handler. It has the same shape as the swap handler, but calls the move
        /// operation with the two positions from the args.
        /// </summary>
        int OnConveyorLaneAssignmentsMoving(object sender, ListChangeArgs args)
        {
            int nIndex = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                this.GetChannel().ConveyorLaneAssignmentsMove(OID,
                                              ParentId,
                                              ServerObjectId,
                                              args.Value1,
                                              args.Value2);
                scope.Commit();
            }
            return nIndex;
        }

        /// <summary>
        /// Mapping of conveyor lanes of the device to the line conveyor lanes
        /// </summary>
        [Documentation("Mapping of conveyor lanes of the device to the line conveyor lanes")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ConveyorLaneAssignment", CollectionTypeAttribute.PartType.Value, 1, ProxyTypes.ObjectStereotype.Object)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<ConveyorLaneAssignment> ConveyorLaneAssignments
        {
            // Returns the live list. It is null until one of the initialising paths has run, and
            // edits made through it reach the service via the wired handlers.
            get { return _fieldConveyorLaneAssignments; }
        }

        /// <summary>
        /// Specifies which kind of device is referenced
        /// </summary>
        [DefaultValue(DeviceInLineSpecies.Undefined)]
        [Documentation("Specifies which kind of device is referenced")]
        [Model(true)]
        public DeviceInLineSpecies DeviceInLineSpecies
        {
            // The getter returns the local copy without any remote call.
            get { return _fieldDeviceInLineSpecies; }
            set
            {
                // Assigning the current value is a no-op, so no remote call or rollback entry is
                // made.
                if (!_fieldDeviceInLineSpecies.Equals(value))
                {
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        for (int nTry = 0; nTry < SessionInstance.MaxNumberOfRetryAttempts; nTry++)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                                }
                                else
                                {
                                    // The server is updated first. If this throws, the field and
                                    // the rollback log are unchanged.
                                    this.GetChannel().set_DeviceInLineSpecies_Int(OID, ParentId, ServerObjectId, (int)value);
                                    // The old value is recorded before the field is overwritten,
                                    // so Undo can restore it. It is boxed as Enum to match
                                    // RollbackManager's signature.
                                    RollbackManager.Set((Enum)_fieldDeviceInLineSpecies, ProxyTypes.PropertyId.LineDevice_DeviceInLineSpecies, this);
                                    // The local value changes only after the server accepted it.
                                    _fieldDeviceInLineSpecies = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
                            }
                            catch (Socket.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("LineDevice:ProxyBizTypes.DeviceInLineSpecies DeviceInLineSpecies: " +
                                    "Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }

                        // Commits the write and its rollback record together.
                        scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Reference to a station in line.
        /// </summary>
        [Documentation("Reference to a station in line.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Reference)]
        public StationInLine StationInLineRef
        {
            // Lazy getter. A cached proxy is returned without any server call, but a liveness
            // probe still runs first when the session thinks the service is down.
            get
            {
                for (int nTry = 0; nTry < SessionInstance.MaxNumberOfRetryAttempts; nTry++)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                        }
                        else
                        {
                            // Nothing to resolve when a proxy is already cached.
                            if (_fieldStationInLineRef == null)
                            {
                                // When the OID is known, the session cache is tried first. This
                                // avoids a round trip when the referenced object is already
                                // loaded.
                                if (_fieldStationInLineRefId.IsLoaded)
                                {
                                    _fieldStationInLineRef = SessionInstance.ObjectCache.GetSubObject<StationInLine>(_fieldStationInLineRefId.OID);
                                }
                                // The service is asked when no OID is known or the cache lookup
                                // failed. A null answer leaves the field null, and the property
                                // then returns null.
                                if (_fieldStationInLineRefId.IsEmpty || _fieldStationInLineRef == null)
                                {
                                    // The Ni call returns the referenced object's data contract
                                    // rather than just an id.
                                    DataContractBizObjects.StationInLine objData = this.GetChannel().get_StationInLineRefNi(OID, ParentId, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    if (objData != null)
                                    {
                                        // The Coupler is refreshed with the server's OID before
                                        // the proxy is built, so the next read can use the cache
                                        // path.
                                        _fieldStationInLineRefId.SetOID(objData.OID, SessionInstance);
                                        // The proxy is resolved or created with this object and
                                        // ServerParentNamed as its owners.
                                        _fieldStationInLineRef = ObjectInstanceHelper.GetOrCreateNonserverReference<DataContractBizObjects.StationInLine, StationInLine>(SessionInstance, objData, this, ServerParentNamed);
                                    }
                                }
                            }
                            // Exits after the first pass that reaches the service branch, whether
                            // or not anything was fetched.
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
                    }
                    catch (Socket.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("LineDevice:ProxyBiz.StationInLine StationInLineRef: Got exception!",
                            Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                // Returns the cached proxy or null. It also returns null if every retry pass was
                // spent on liveness checks.
                return _fieldStationInLineRef;
            }
            set
            {
                // The write is skipped in two cases: the cached proxy already equals value, or
                // value is null while no OID was ever loaded. A null cache with a loaded OID still
                // sends the call, even when the server already holds that reference.
                if ((_fieldStationInLineRef == null || !_fieldStationInLineRef.Equals(value)) && !(!_fieldStationInLineRefId.IsLoaded && value == null))
                {
                    // A proxy from another session is rejected before the transaction opens.
                    this.ValidateObjectSessionInstances(value);
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        for (int nTry = 0; nTry < SessionInstance.MaxNumberOfRetryAttempts; nTry++)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                                }
                                else
                                {
                                    // A non-null value and a null value use different channel
                                    // methods: ...RefRef sends the OID, while ...Ref sends null.
                                    if (value != null)
                                    {
                                        // Server first; local state changes only after this
                                        // returns.
                                        this.GetChannel().set_StationInLineRefRef(OID, ParentId, ServerObjectId, value.OID);
                                        // The Coupler follows the new OID so later reads resolve
                                        // through the cache.
                                        _fieldStationInLineRefId.SetOID(value.OID, SessionInstance);

                                        // The previous proxy, which may be null if it was never
                                        // fetched, is logged for undo before it is replaced.
                                        RollbackManager.Set(_fieldStationInLineRef, ProxyTypes.PropertyId.LineDevice_StationInLineRef, this);
                                        _fieldStationInLineRef = value;
                                    }
                                    else
                                    {
                                        this.GetChannel().set_StationInLineRef(OID, ParentId, ServerObjectId, null);
                                        // Clearing sets the Coupler to 0, which is how the getter
                                        // and setter later recognise that no OID is known.
                                        _fieldStationInLineRefId.SetOID(0, SessionInstance);

                                        RollbackManager.Set(_fieldStationInLineRef, ProxyTypes.PropertyId.LineDevice_StationInLineRef, this);
                                        // The cleared proxy is detached from the named server
                                        // parent's sub-objects. Undo re-attaches it with SetParent
                                        // and AddToServerObjectSubObjectCache.
                                        if (ServerParentNamed != null)
                                        {
                                            ServerParentNamed.RemoveSubObject(_fieldStationInLineRef);
                                        }
                                        _fieldStationInLineRef = null;
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
                            }
                            catch (Socket.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("LineDevice:ProxyBiz.StationInLine StationInLineRef: Got exception!",
                                    Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }

                        // Commits the reference change with its rollback entry.
                        scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Reference to a printer in line.
        /// </summary>
        [Documentation("Reference to a printer in line.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Reference)]
        public PrinterInLine PrinterInLineRef
        {
            // Same lazy-resolution pattern as StationInLineRef: the cached proxy, then the cache
            // lookup by OID, then the service.
            get
            {
                for (int nTry = 0; nTry < SessionInstance.MaxNumberOfRetryAttempts; nTry++)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                        }
                        else
                        {
                            if (_fieldPrinterInLineRef == null)
                            {
                                if (_fieldPrinterInLineRefId.IsLoaded)
                                {
                                    // Cache hit path; it is used only when the printer's OID is
                                    // already known.
                                    _fieldPrinterInLineRef = SessionInstance.ObjectCache.GetSubObject<PrinterInLine>(_fieldPrinterInLineRefId.OID);
                                }
                                if (_fieldPrinterInLineRefId.IsEmpty || _fieldPrinterInLineRef == null)
                                {
                                    // A null reply means the server has no printer reference, and
                                    // the property returns null.
                                    DataContractBizObjects.PrinterInLine objData = this.GetChannel().get_PrinterInLineRefNi(OID, ParentId, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    if (objData != null)
                                    {
                                        _fieldPrinterInLineRefId.SetOID(objData.OID, SessionInstance);
                                        _fieldPrinterInLineRef = ObjectInstanceHelper.GetOrCreateNonserverReference<DataContractBizObjects.PrinterInLine, PrinterInLine>(SessionInstance, objData, this, ServerParentNamed);
                                    }
                                }
                            }
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
                    }
                    catch (Socket.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("LineDevice:ProxyBiz.PrinterInLine PrinterInLineRef: Got exception!",
                            Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                return _fieldPrinterInLineRef;
            }
            set
            {
                // With no OID loaded and a null value there is nothing to clear, so the call is
                // skipped.
                if ((_fieldPrinterInLineRef == null || !_fieldPrinterInLineRef.Equals(value)) && !(!_fieldPrinterInLineRefId.IsLoaded && value == null))
                {
                    this.ValidateObjectSessionInstances(value);
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        for (int nTry = 0; nTry < SessionInstance.MaxNumberOfRetryAttempts; nTry++)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                                }
                                else
                                {
                                    if (value != null)
                                    {
                                        // Sends the printer's OID. The Coupler and the cached
                                        // proxy follow only after success.
                                        this.GetChannel().set_PrinterInLineRefRef(OID, ParentId, ServerObjectId, value.OID);
                                        _fieldPrinterInLineRefId.SetOID(value.OID, SessionInstance);

                                        RollbackManager.Set(_fieldPrinterInLineRef, ProxyTypes.PropertyId.LineDevice_PrinterInLineRef, this);
                                        _fieldPrinterInLineRef = value;
                                    }
                                    else
                                    {
                                        // Clearing calls the plain setter with null and then
                                        // resets the Coupler to 0.
                                        this.GetChannel().set_PrinterInLineRef(OID, ParentId, ServerObjectId, null);
                                        _fieldPrinterInLineRefId.SetOID(0, SessionInstance);

                                        RollbackManager.Set(_fieldPrinterInLineRef, ProxyTypes.PropertyId.LineDevice_PrinterInLineRef, this);
                                        if (ServerParentNamed != null)
                                        {
                                            // Detaches the old printer proxy from the named server
                                            // parent.
                                            ServerParentNamed.RemoveSubObject(_fieldPrinterInLineRef);
                                        }
                                        _fieldPrinterInLineRef = null;
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
                            }
                            catch (Socket.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("LineDevice:ProxyBiz.PrinterInLine PrinterInLineRef: Got exception!",
                                    Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }

                        scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Reference to a generic device in line.
        /// </summary>
        [Documentation("Reference to a generic device in line.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Reference)]
        public GenericDeviceInLine GenericDeviceInLineRef
        {
            // Same resolution order as the other reference getters: cached field, object cache by
            // OID, then service.
            get
            {
                for (int nTry = 0; nTry < SessionInstance.MaxNumberOfRetryAttempts; nTry++)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                        }
                        else
                        {
                            if (_fieldGenericDeviceInLineRef == null)
                            {
                                if (_fieldGenericDeviceInLineRefId.IsLoaded)
                                {
                                    _fieldGenericDeviceInLineRef = SessionInstance.ObjectCache.GetSubObject<GenericDeviceInLine>(_fieldGenericDeviceInLineRefId.OID);
                                }
                                if (_fieldGenericDeviceInLineRefId.IsEmpty || _fieldGenericDeviceInLineRef == null)
                                {
                                    // Service fallback when the OID is unknown or the cache had no
                                    // entry.
                                    DataContractBizObjects.GenericDeviceInLine objData = this.GetChannel().get_GenericDeviceInLineRefNi(OID, ParentId, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    if (objData != null)
                                    {
                                        _fieldGenericDeviceInLineRefId.SetOID(objData.OID, SessionInstance);
                                        _fieldGenericDeviceInLineRef = ObjectInstanceHelper.GetOrCreateNonserverReference<DataContractBizObjects.GenericDeviceInLine, GenericDeviceInLine>(SessionInstance, objData, this, ServerParentNamed);
                                    }
                                }
                            }
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
                    }
                    catch (Socket.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("LineDevice:ProxyBiz.GenericDeviceInLine GenericDeviceInLineRef: Got exception!",
                            Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                return _fieldGenericDeviceInLineRef;
            }
            set
            {
                // Equality and the unloaded-null case short-circuit the write, as in the other
                // reference setters.
                if ((_fieldGenericDeviceInLineRef == null || !_fieldGenericDeviceInLineRef.Equals(value)) && !(!_fieldGenericDeviceInLineRefId.IsLoaded && value == null))
                {
                    this.ValidateObjectSessionInstances(value);
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        for (int nTry = 0; nTry < SessionInstance.MaxNumberOfRetryAttempts; nTry++)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                                }
                                else
                                {
                                    if (value != null)
                                    {
                                        // The OID is sent to the service before any local state
                                        // changes.
                                        this.GetChannel().set_GenericDeviceInLineRefRef(OID, ParentId, ServerObjectId, value.OID);
                                        _fieldGenericDeviceInLineRefId.SetOID(value.OID, SessionInstance);

                                        RollbackManager.Set(_fieldGenericDeviceInLineRef, ProxyTypes.PropertyId.LineDevice_GenericDeviceInLineRef, this);
                                        _fieldGenericDeviceInLineRef = value;
                                    }
                                    else
                                    {
                                        this.GetChannel().set_GenericDeviceInLineRef(OID, ParentId, ServerObjectId, null);
                                        _fieldGenericDeviceInLineRefId.SetOID(0, SessionInstance);

                                        // Records the current proxy for undo before the field is
                                        // cleared.
                                        RollbackManager.Set(_fieldGenericDeviceInLineRef, ProxyTypes.PropertyId.LineDevice_GenericDeviceInLineRef, this);
                                        if (ServerParentNamed != null)
                                        {
                                            ServerParentNamed.RemoveSubObject(_fieldGenericDeviceInLineRef);
                                        }
                                        _fieldGenericDeviceInLineRef = null;
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
                            }
                            catch (Socket.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("LineDevice:ProxyBiz.GenericDeviceInLine GenericDeviceInLineRef: Got exception!",
                                    Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }

                        scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Reference to an inspection system in line.
        /// </summary>
        [Documentation("Reference to an inspection system in line.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Reference)]
        public InspectionSystemInLine InspectionSystemInLineRef
        {
            // Lazy getter for the inspection system; it is the only reference that can change
            // solely after construction.
            get
            {
                for (int nTry = 0; nTry < SessionInstance.MaxNumberOfRetryAttempts; nTry++)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                        }
                        else
                        {
                            if (_fieldInspectionSystemInLineRef == null)
                            {
                                if (_fieldInspectionSystemInLineRefId.IsLoaded)
                                {
                                    _fieldInspectionSystemInLineRef = SessionInstance.ObjectCache.GetSubObject<InspectionSystemInLine>(_fieldInspectionSystemInLineRefId.OID);
                                }
                                if (_fieldInspectionSystemInLineRefId.IsEmpty || _fieldInspectionSystemInLineRef == null)
                                {
                                    // Fetched from the service only when the Coupler holds no
                                    // usable OID or the cache lookup missed.
                                    DataContractBizObjects.InspectionSystemInLine objData = this.GetChannel().get_InspectionSystemInLineRefNi(OID, ParentId, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    if (objData != null)
                                    {
                                        _fieldInspectionSystemInLineRefId.SetOID(objData.OID, SessionInstance);
                                        _fieldInspectionSystemInLineRef = ObjectInstanceHelper.GetOrCreateNonserverReference<DataContractBizObjects.InspectionSystemInLine, InspectionSystemInLine>(SessionInstance, objData, this, ServerParentNamed);
                                    }
                                }
                            }
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
                    }
                    catch (Socket.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("LineDevice:ProxyBiz.InspectionSystemInLine InspectionSystemInLineRef: Got exception!",
                            Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                return _fieldInspectionSystemInLineRef;
            }
            set
            {
                // Skipped when the cached proxy already equals value, or when clearing a reference
                // whose OID was never loaded.
                if ((_fieldInspectionSystemInLineRef == null || !_fieldInspectionSystemInLineRef.Equals(value)) && !(!_fieldInspectionSystemInLineRefId.IsLoaded && value == null))
                {
                    this.ValidateObjectSessionInstances(value);
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        for (int nTry = 0; nTry < SessionInstance.MaxNumberOfRetryAttempts; nTry++)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                                }
                                else
                                {
                                    if (value != null)
                                    {
                                        // The server is updated first, then the Coupler, the
                                        // rollback record and the field, in that order.
                                        this.GetChannel().set_InspectionSystemInLineRefRef(OID, ParentId, ServerObjectId, value.OID);
                                        _fieldInspectionSystemInLineRefId.SetOID(value.OID, SessionInstance);

                                        RollbackManager.Set(_fieldInspectionSystemInLineRef, ProxyTypes.PropertyId.LineDevice_InspectionSystemInLineRef, this);
                                        _fieldInspectionSystemInLineRef = value;
                                    }
                                    else
                                    {
                                        // The null branch uses the plain setter and then resets
                                        // the Coupler to 0.
                                        this.GetChannel().set_InspectionSystemInLineRef(OID, ParentId, ServerObjectId, null);
                                        _fieldInspectionSystemInLineRefId.SetOID(0, SessionInstance);

                                        RollbackManager.Set(_fieldInspectionSystemInLineRef, ProxyTypes.PropertyId.LineDevice_InspectionSystemInLineRef, this);
                                        if (ServerParentNamed != null)
                                        {
                                            ServerParentNamed.RemoveSubObject(_fieldInspectionSystemInLineRef);
                                        }
                                        _fieldInspectionSystemInLineRef = null;
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
                            }
                            catch (Socket.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("LineDevice:ProxyBiz.InspectionSystemInLine InspectionSystemInLineRef: Got exception!",
                                    Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }

                        scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the slot which references this LineDevice
        /// </summary>
        [Model(false)]
        public LineSlot ParentSlot
        {
            // The parent slot is never cached: every read asks the service and resolves the result
            // through GetOrCreateNonserver.
            get
            {
                LineSlot objLocal = null;
                DataContractBizObjects.LineSlot objData = null;
                for (int nTry = 0; nTry < SessionInstance.MaxNumberOfRetryAttempts; nTry++)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                        }
                        else
                        {
                            // The Ni call returns the slot's data contract, or null when no slot
                            // references this device.
                            objData = this.GetChannel().get_ParentSlotNi(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
                    }
                    catch (Socket.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("LineDevice:ProxyBiz.LineSlot ParentSlot: Got exception!",
                            Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                // Resolution happens outside the retry loop, so a failure here is not retried and
                // not logged by this property.
                if (objData != null)
                {
                    // The slot is looked up or created with this object passed in, plus the flag
                    // true.
                    objLocal = ObjectInstanceHelper.GetOrCreateNonserver<DataContractBizObjects.LineSlot, LineSlot>
                        (SessionInstance, objData, this, true);
                }
                return objLocal;
            } // Get
        } // ParentSlot

        /// <summary>
        /// Returns the lowest occupied lane id or the device
        /// </summary>
        [Model(false)]
        public int LowestLaneID
        {
            // Read-only value computed by the service. It is fetched on every read and not cached.
            get
            {
                // Stays 0 if the loop finishes without reaching the service.
                int nLocal = 0;
                for (int nTry = 0; nTry < SessionInstance.MaxNumberOfRetryAttempts; nTry++)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                        }
                        else
                        {
                            // The value is taken as the service returns it.
                            nLocal = this.GetChannel().get_LowestLaneID(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
                    }
                    catch (Socket.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("LineDevice:int LowestLaneID: Got exception!",
                            Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                return nLocal;
            } // Get
        } // LowestLaneID

        /// <summary>
        /// Define the section-wide lane and device-lane mapping
        /// </summary>
        public void SetLaneAssignmentOfFirstDeviceLane(int sectionLaneId)
        {
            // The outer try covers the retry loop and the business rule reload, so a failure in
            // either is logged once and rethrown.
            try
            {
                int nSectionLaneId = sectionLaneId;
                // The lane assignment call runs in its own transaction, committed before the
                // business rule reload starts.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    // The inner loop catches only communication and socket errors. Any other
                    // exception skips Commit and reaches the outer catch.
                    for (int nTry = 0; nTry < SessionInstance.MaxNumberOfRetryAttempts; nTry++)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                            }
                            else
                            {
                                // The service applies the section lane id to this device's first
                                // lane and derives the rest of the mapping on its side.
                                this.GetChannel().SetLaneAssignmentOfFirstDeviceLane
                                    (
                                    OID,
                                    ParentId,
                                    ServerObjectId,
                                    nSectionLaneId
                                    );
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
                        }
                        catch (Socket.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
                        }
                    }

                    // Reached after the loop ends without an exception, whether or not a call
                    // succeeded.
                    scope.Commit();
                }
                // Runs after the scope is disposed, so the reload sees committed state. It can
                // throw, and that also goes to the outer catch.
                OnSetLaneAssignmentOfFirstDeviceLaneBusinessRuleCheck(sectionLaneId);
            }
            catch (Exception exc)
            {
                // Logs failures from the remote call or the reload, then rethrows unchanged.
                Logger.DoLog("LineDevice.SetLaneAssignmentOfFirstDeviceLane(): Got exception!",
                    Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Tells the service that this object's association has changed, sending the stored _aid as
        /// an integer.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineDevice.OnUpdatedAssociation()");
            }

            for (int nTry = 0; nTry < SessionInstance.MaxNumberOfRetryAttempts; nTry++)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                    }
                    else
                    {
                        // The association id is converted to int for transport, in the same way
                        // enum values travel elsewhere in this class.
                        this.GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
                }
                catch (Socket.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("LineDevice.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// A channel is requested from SessionManager on each call, by contract name and session,
        /// rather than stored in a field. Every remote operation here goes through it.
        /// </summary>
        private ServiceContractBizObjects.ILineDevice GetChannel()
        {
            return SessionManager.GetChannel<ServiceContractBizObjects.ILineDevice>("ILineDevice", SessionInstance);
        }

        /// <summary>
        /// Exposes the same channel to callers that only know IProxy.
        /// </summary>
        object IProxy.GetProxy()
        {
            return this.GetChannel();
        }

        /// <summary>
        /// Routes a server create notification to the collection that owns the new sub-object.
        /// </summary>
        internal override void ProcessCreateNotification
            (
            DataContractArchNotify.NotificationCreateSubObject notificationCreate
            )
        {
            // The association id in the notification decides which collection gets the new object.
            ProxyTypes.AssociationId aid = (ProxyTypes.AssociationId)notificationCreate.AID_Int;
            switch (aid)
            {
                // Only the lane assignment association is handled here. The list is dereferenced
                // without a null check, so it must already exist.
                case ProxyTypes.AssociationId.LineDevice_m_spConveyorLaneAssignments:
                    _fieldConveyorLaneAssignments.ProcessCreateNotification(notificationCreate);
                    break;
                default:

                    // Any other association is left to the custom hook.
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Returns true when something owned by this object handled the delete.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification
            (
            int nDeleteSubObjectOid
            )
        {
            // The lane list is asked first; if it owned the deleted OID, the call stops there.
            if (_fieldConveyorLaneAssignments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            // Otherwise the custom hook decides, and its result is returned.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies each property change packet from the server, in packet order, with its version
        /// number.
        /// </summary>
        internal override void ProcessUpdateNotification
            (
            DataContractArchNotify.NotificationUpdate notificationUpdate
            )
        {
            foreach (DataContractArchNotify.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int nVersion = packet.Version;
                // The packet carries the property id as an int, and it is cast back to select the
                // field.
                switch ((ProxyTypes.PropertyId)packet.PropertyId_Int)
                {
                    case ProxyTypes.PropertyId.LineDevice_DeviceInLineSpecies: // Enum
                        // The enum field is passed by ref together with the packet version;
                        // NewValue is cast directly to DeviceInLineSpecies.
                        SetVersionAndUpdate<DeviceInLineSpecies>
                            (ProxyTypes.PropertyId.LineDevice_DeviceInLineSpecies, nVersion, ref _fieldDeviceInLineSpecies, (DeviceInLineSpecies)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.LineDevice_StationInLineRef: // Reference
                        // Reference packets carry the new target's OID. Both the cached proxy
                        // field (by ref) and its Coupler are handed over so the helper can update
                        // them together.
                        SetVersionAndUpdateReference<StationInLine>(ProxyTypes.PropertyId.LineDevice_StationInLineRef, nVersion, ref _fieldStationInLineRef, _fieldStationInLineRefId, (int)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.LineDevice_PrinterInLineRef: // Reference
                        SetVersionAndUpdateReference<PrinterInLine>(ProxyTypes.PropertyId.LineDevice_PrinterInLineRef, nVersion, ref _fieldPrinterInLineRef, _fieldPrinterInLineRefId, (int)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.LineDevice_GenericDeviceInLineRef: // Reference
                        SetVersionAndUpdateReference<GenericDeviceInLine>(ProxyTypes.PropertyId.LineDevice_GenericDeviceInLineRef, nVersion, ref _fieldGenericDeviceInLineRef, _fieldGenericDeviceInLineRefId, (int)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.LineDevice_InspectionSystemInLineRef: // Reference
                        SetVersionAndUpdateReference<InspectionSystemInLine>(ProxyTypes.PropertyId.LineDevice_InspectionSystemInLineRef, nVersion, ref _fieldInspectionSystemInLineRef, _fieldInspectionSystemInLineRefId, (int)packet.NewValue);
                        break;
                    default:
                        // Properties not listed here go to the custom hook, one packet at a time.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        /// <summary>
        /// Find an object with given OID.
        /// </summary>
        /// <param name="nOid">The OID to search for.</param>
        /// <returns>The object with OID nOid, null otherwise.</returns>
        public override IObject FindObject(int nOid)
        {
            // Public wrapper around InternalFindObject that adds logging. The result message is
            // written in finally, so a thrown search also logs "did not find".
            IObject objLocal = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineDevice[{1}]:FindObject({0})", nOid, OID);
            }

            try
            {
                // The search walks only this object and its cached children.
                objLocal = InternalFindObject(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("LineDevice.FindObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                // These result messages are written even when debug logging is off; only the start
                // message is gated.
                if (objLocal != null)
                {
                    Logger.DoLog("LineDevice[{2}].FindObject({0}) found object type: {1}", nOid, objLocal.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("LineDevice[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }

            return objLocal;
        }

        /// <summary>
        /// Find an object deep in object hierarchy with given OID.
        /// </summary>
        /// <param name="nOid">The OID to search for.</param>
        /// <returns>The object with OID nOid, null otherwise.</returns>
        public override IObject FindObjectDeep(int nOid)
        {
            // Logging wrapper around InternalFindObjectDeep, with the same finally-based result
            // message as FindObject.
            IObject objLocal = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineDevice[{1}]:FindObjectDeep({0})", nOid, OID);
            }

            try
            {
                objLocal = InternalFindObjectDeep(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("LineDevice.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if (objLocal != null)
                {
                    Logger.DoLog("LineDevice[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objLocal.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("LineDevice[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }

            return objLocal;
        }

        /// <summary>
        /// Get a dictionary of child server objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Include objects which are actually loaded only.</param>
        /// <param name="nHierarchyLevel">Current level of subobject hierarchy</param>
        /// <param name="dictServerObjects">The dictionary to add the objects to.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // A null dictionary is rejected before any logging or traversal.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineDevice[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }


            try
            {
                // Adds the server objects found below this node into the caller's dictionary.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("LineDevice.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                // Logs the dictionary's total size afterwards, which includes entries the caller
                // added before this call.
                Logger.DoLog("LineDevice[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Add child non-server objects to a given list.
        /// </summary>
        /// <param name="childObjects">The list to add the found child non-server objects to.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // A null list is rejected up front.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                // Appends this object and its eligible descendants to the caller's list.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("LineDevice.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Find a server object.
        /// </summary>
        /// <param name="nServerObjectId">The server object OID to find.</param>
        /// <returns>The server object with OID nServerObjectId, null otherwise.</returns>
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Logging wrapper around InternalFindServerObject, with start logging gated on debug
            // and result logging always on.
            IObject objLocal = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineDevice[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }

            try
            {
                objLocal = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exc)
            {
                Logger.DoLog("LineDevice.FindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if (objLocal != null)
                {
                    Logger.DoLog("LineDevice[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objLocal.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("LineDevice[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }

            return objLocal;
        }

        /// <summary>
        /// Checks if object is referenced in hierarchy.
        /// </summary>
        /// <param name="nOid">The OID of the object we check existance for.</param>
        /// <returns>True if object found, false otherwise.</returns> 
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Logging wrapper around InternalIsReferencedInHierarchy; the answer is logged in
            // finally.
            bool bFound = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineDevice[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }

            try
            {
                bFound = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("LineDevice.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                Logger.DoLog("LineDevice[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bFound, OID);
            }
            return bFound;
        }

        /// <summary>
        /// Reverts one property change recorded by RollbackManager. Only the first entry of the
        /// operation is used, and the current value is swapped with the recorded one.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Each setter records exactly one property, so index 0 holds the id and the previous
            // value.
            UndoProperty prop = operation[0];
            ProxyTypes.PropertyId propertyId = prop.Id;
            object objOldValue = prop.Value;

            switch (propertyId)
            {
                case ProxyTypes.PropertyId.LineDevice_DeviceInLineSpecies:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldDeviceInLineSpecies + "] Orig Value = [" + objOldValue + "].", "Undo");
                    // The current value is kept in a temporary, then replaced by the recorded one,
                    // without calling the service.
                    object objTempDeviceInLineSpecies = _fieldDeviceInLineSpecies;
                    _fieldDeviceInLineSpecies = (DeviceInLineSpecies)objOldValue;
                    objOldValue = objTempDeviceInLineSpecies;
                    break;
                case ProxyTypes.PropertyId.LineDevice_StationInLineRef:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldStationInLineRef + "] Orig Value = [" + objOldValue + "].", "Undo");
                    // The current proxy is detached only when it differs from the one being
                    // restored. Restoring the same instance therefore does not pull it out of the
                    // cache.
                    if (_fieldStationInLineRef != null && _fieldStationInLineRef != (StationInLine)objOldValue)
                    {
                        // Removes the replaced proxy from the sub-object cache and clears its
                        // parent, the reverse of the re-attachment below.
                        _fieldStationInLineRef.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    object objTempStationInLineRef = _fieldStationInLineRef;
                    // The stored value is cast back to the reference type; null restores "no
                    // reference".
                    _fieldStationInLineRef = (StationInLine)objOldValue;
                    if (_fieldStationInLineRef != null)
                    {
                        // A restored proxy is re-parented to this object and registered again.
                        // This undoes the detachment the null branch of the setter performs.
                        _fieldStationInLineRef.SetParent(this, false, true);
                        _fieldStationInLineRef.AddToServerObjectSubObjectCache(this);
                    }
                    // The replaced value ends up in objOldValue, so the swap is symmetric.
                    objOldValue = objTempStationInLineRef;
                    break;
                case ProxyTypes.PropertyId.LineDevice_PrinterInLineRef:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldPrinterInLineRef + "] Orig Value = [" + objOldValue + "].", "Undo");
                    // Same detach, restore and re-attach sequence as for the station reference.
                    if (_fieldPrinterInLineRef != null && _fieldPrinterInLineRef != (PrinterInLine)objOldValue)
                    {
                        _fieldPrinterInLineRef.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    object objTempPrinterInLineRef = _fieldPrinterInLineRef;
                    _fieldPrinterInLineRef = (PrinterInLine)objOldValue;
                    if (_fieldPrinterInLineRef != null)
                    {
                        _fieldPrinterInLineRef.SetParent(this, false, true);
                        _fieldPrinterInLineRef.AddToServerObjectSubObjectCache(this);
                    }
                    objOldValue = objTempPrinterInLineRef;
                    break;
                case ProxyTypes.PropertyId.LineDevice_GenericDeviceInLineRef:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldGenericDeviceInLineRef + "] Orig Value = [" + objOldValue + "].", "Undo");
                    // The generic device proxy is detached when it is being replaced by a
                    // different instance.
                    if (_fieldGenericDeviceInLineRef != null && _fieldGenericDeviceInLineRef != (GenericDeviceInLine)objOldValue)
                    {
                        _fieldGenericDeviceInLineRef.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    object objTempGenericDeviceInLineRef = _fieldGenericDeviceInLineRef;
                    _fieldGenericDeviceInLineRef = (GenericDeviceInLine)objOldValue;
                    if (_fieldGenericDeviceInLineRef != null)
                    {
                        _fieldGenericDeviceInLineRef.SetParent(this, false, true);
                        _fieldGenericDeviceInLineRef.AddToServerObjectSubObjectCache(this);
                    }
                    objOldValue = objTempGenericDeviceInLineRef;
                    break;
                case ProxyTypes.PropertyId.LineDevice_InspectionSystemInLineRef:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldInspectionSystemInLineRef + "] Orig Value = [" + objOldValue + "].", "Undo");
                    // The inspection system reference is handled with the same swap pattern.
                    if (_fieldInspectionSystemInLineRef != null && _fieldInspectionSystemInLineRef != (InspectionSystemInLine)objOldValue)
                    {
                        _fieldInspectionSystemInLineRef.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    object objTempInspectionSystemInLineRef = _fieldInspectionSystemInLineRef;
                    _fieldInspectionSystemInLineRef = (InspectionSystemInLine)objOldValue;
                    if (_fieldInspectionSystemInLineRef != null)
                    {
                        _fieldInspectionSystemInLineRef.SetParent(this, false, true);
                        _fieldInspectionSystemInLineRef.AddToServerObjectSubObjectCache(this);
                    }
                    objOldValue = objTempInspectionSystemInLineRef;
                    break;
                default:
                    // Property ids not owned here are passed to the custom undo hook.
                    objOldValue = OnCustomUndo(propertyId, objOldValue);
                    break;
            }
        }

        /// <summary>
        /// Depth-first search by OID that uses only objects already held in fields. Unfetched
        /// references are not loaded, so an object that exists on the server but is not cached is
        /// not found.
        /// </summary>
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                // This object matches first.
                if (OID == nOid)
                {
                    return this;
                }

                IObject objLocal = null;
                if (_fieldConveyorLaneAssignments != null)
                {
                    // Each child's subtree is searched before the child's own OID is compared. The
                    // order is list, station, printer, generic device, inspection system.
                    objLocal = _fieldConveyorLaneAssignments.InternalFindObject(nOid);
                    if (objLocal != null)
                    {
                        return objLocal;
                    }
                    else if (_fieldConveyorLaneAssignments.OID == nOid)
                    {
                        // The list proxy itself can be the match when its own OID equals nOid.
                        return _fieldConveyorLaneAssignments;
                    }
                }
                // Only a cached station proxy is searched; a null field is skipped.
                if (_fieldStationInLineRef != null)
                {
                    objLocal = _fieldStationInLineRef.InternalFindObject(nOid);
                    if (objLocal != null)
                    {
                        return objLocal;
                    }
                    else if (_fieldStationInLineRef.OID == nOid)
                    {
                        return _fieldStationInLineRef;
                    }
                }
                if (_fieldPrinterInLineRef != null)
                {
                    objLocal = _fieldPrinterInLineRef.InternalFindObject(nOid);
                    if (objLocal != null)
                    {
                        return objLocal;
                    }
                    else if (_fieldPrinterInLineRef.OID == nOid)
                    {
                        return _fieldPrinterInLineRef;
                    }
                }
                if (_fieldGenericDeviceInLineRef != null)
                {
                    objLocal = _fieldGenericDeviceInLineRef.InternalFindObject(nOid);
                    if (objLocal != null)
                    {
                        return objLocal;
                    }
                    else if (_fieldGenericDeviceInLineRef.OID == nOid)
                    {
                        return _fieldGenericDeviceInLineRef;
                    }
                }
                if (_fieldInspectionSystemInLineRef != null)
                {
                    objLocal = _fieldInspectionSystemInLineRef.InternalFindObject(nOid);
                    if (objLocal != null)
                    {
                        return objLocal;
                    }
                    else if (_fieldInspectionSystemInLineRef.OID == nOid)
                    {
                        return _fieldInspectionSystemInLineRef;
                    }
                }

                // When nothing cached matches, the custom hook decides, and it may return null.
                objLocal = OnInternalFindObject(nOid);
                return objLocal;
            }
            catch (Exception exc)
            {
                Logger.DoLog("LineDevice.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Same traversal as InternalFindObject, but each child is asked through its deep variant.
        /// </summary>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject objLocal = null;

                // Self-match comes first, as in the shallow search.
                if (OID == nOid)
                {
                    return this;
                }

                if (_fieldConveyorLaneAssignments != null)
                {
                    // The lane list is searched deeply before the references.
                    objLocal = _fieldConveyorLaneAssignments.InternalFindObjectDeep(nOid);
                    if (objLocal != null)
                    {
                        return objLocal;
                    }
                    else if (_fieldConveyorLaneAssignments.OID == nOid)
                    {
                        return _fieldConveyorLaneAssignments;
                    }
                }
                if (_fieldStationInLineRef != null)
                {
                    objLocal = _fieldStationInLineRef.InternalFindObjectDeep(nOid);
                    if (objLocal != null)
                    {
                        return objLocal;
                    }
                    else if (_fieldStationInLineRef.OID == nOid)
                    {
                        return _fieldStationInLineRef;
                    }
                }
                if (_fieldPrinterInLineRef != null)
                {
                    objLocal = _fieldPrinterInLineRef.InternalFindObjectDeep(nOid);
                    if (objLocal != null)
                    {
                        return objLocal;
                    }
                    else if (_fieldPrinterInLineRef.OID == nOid)
                    {
                        return _fieldPrinterInLineRef;
                    }
                }
                if (_fieldGenericDeviceInLineRef != null)
                {
                    objLocal = _fieldGenericDeviceInLineRef.InternalFindObjectDeep(nOid);
                    if (objLocal != null)
                    {
                        return objLocal;
                    }
                    else if (_fieldGenericDeviceInLineRef.OID == nOid)
                    {
                        return _fieldGenericDeviceInLineRef;
                    }
                }
                if (_fieldInspectionSystemInLineRef != null)
                {
                    objLocal = _fieldInspectionSystemInLineRef.InternalFindObjectDeep(nOid);
                    if (objLocal != null)
                    {
                        return objLocal;
                    }
                    else if (_fieldInspectionSystemInLineRef.OID == nOid)
                    {
                        return _fieldInspectionSystemInLineRef;
                    }
                }

                // Falls back to the custom deep-search hook.
                objLocal = OnInternalFindObjectDeep(nOid);
                return objLocal;
            }
            catch (Exception exc)
            {
                Logger.DoLog("LineDevice.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Looks for a server object among the cached children. Unlike the OID searches, it never
        /// matches this object itself.
        /// </summary>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject objLocal = null;

                if (_fieldConveyorLaneAssignments != null)
                {
                    // The first non-null result wins, and later children are not searched.
                    objLocal = _fieldConveyorLaneAssignments.InternalFindServerObject(nServerObjectId);
                    if (objLocal != null)
                    {
                        return objLocal;
                    }
                }
                if (_fieldStationInLineRef != null)
                {
                    objLocal = _fieldStationInLineRef.InternalFindServerObject(nServerObjectId);
                    if (objLocal != null)
                    {
                        return objLocal;
                    }
                }
                if (_fieldPrinterInLineRef != null)
                {
                    objLocal = _fieldPrinterInLineRef.InternalFindServerObject(nServerObjectId);
                    if (objLocal != null)
                    {
                        return objLocal;
                    }
                }
                if (_fieldGenericDeviceInLineRef != null)
                {
                    objLocal = _fieldGenericDeviceInLineRef.InternalFindServerObject(nServerObjectId);
                    if (objLocal != null)
                    {
                        return objLocal;
                    }
                }
                if (_fieldInspectionSystemInLineRef != null)
                {
                    objLocal = _fieldInspectionSystemInLineRef.InternalFindServerObject(nServerObjectId);
                    if (objLocal != null)
                    {
                        return objLocal;
                    }
                }

                // Custom hook for server objects not reachable through the fields.
                objLocal = OnInternalFindServerObject(nServerObjectId);
                return objLocal;
            }
            catch (Exception exc)
            {
                Logger.DoLog("LineDevice.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Collects the server objects reachable from this node into the dictionary, recursing into
        /// cached children.
        /// </summary>
        public override void InternalGetChildServerObjects
            (
            bool bOnlyIncludeLoaded,
            int nHierarchyLevel,
            Dictionary<ServerObjectBase, int> dictServerObjects
            )
        {
            try
            {
                // The level is raised once before the children are visited, so every direct child
                // sees the same level. For example, a call with level 2 passes 3 to each child.
                nHierarchyLevel++;
                // Resource objects are not descended into.
                if (_fieldConveyorLaneAssignments != null && !_fieldConveyorLaneAssignments.IsResourceObject)
                {
                    _fieldConveyorLaneAssignments.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldStationInLineRef != null && !_fieldStationInLineRef.IsResourceObject)
                {
                    _fieldStationInLineRef.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldPrinterInLineRef != null && !_fieldPrinterInLineRef.IsResourceObject)
                {
                    _fieldPrinterInLineRef.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldGenericDeviceInLineRef != null && !_fieldGenericDeviceInLineRef.IsResourceObject)
                {
                    _fieldGenericDeviceInLineRef.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldInspectionSystemInLineRef != null && !_fieldInspectionSystemInLineRef.IsResourceObject)
                {
                    _fieldInspectionSystemInLineRef.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // The hook receives the already incremented level.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("LineDevice.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Pre-order collection of this object and its non-resource, non-named descendants.
        /// </summary>
        public override void InternalGetChildSubObjects
            (List<IObject> childObjects)
        {
            try
            {
                // This object is always added first, before any of its children.
                childObjects.Add(this);
                // Named and resource children are excluded, which keeps the walk within this
                // object's own unnamed sub-objects.
                if (_fieldConveyorLaneAssignments != null && !_fieldConveyorLaneAssignments.IsResourceObject
                            && !_fieldConveyorLaneAssignments.IsNamedObject)
                {
                    _fieldConveyorLaneAssignments.InternalGetChildSubObjects(childObjects);
                }
                if (_fieldStationInLineRef != null && !_fieldStationInLineRef.IsResourceObject
                            && !_fieldStationInLineRef.IsNamedObject)
                {
                    _fieldStationInLineRef.InternalGetChildSubObjects(childObjects);
                }
                if (_fieldPrinterInLineRef != null && !_fieldPrinterInLineRef.IsResourceObject
                            && !_fieldPrinterInLineRef.IsNamedObject)
                {
                    _fieldPrinterInLineRef.InternalGetChildSubObjects(childObjects);
                }
                if (_fieldGenericDeviceInLineRef != null && !_fieldGenericDeviceInLineRef.IsResourceObject
                            && !_fieldGenericDeviceInLineRef.IsNamedObject)
                {
                    _fieldGenericDeviceInLineRef.InternalGetChildSubObjects(childObjects);
                }
                if (_fieldInspectionSystemInLineRef != null && !_fieldInspectionSystemInLineRef.IsResourceObject
                            && !_fieldInspectionSystemInLineRef.IsNamedObject)
                {
                    _fieldInspectionSystemInLineRef.InternalGetChildSubObjects(childObjects);
                }

                // Custom hook for extra children; it runs after the built-in ones.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("LineDevice.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// True if nOid is this object or appears anywhere under its cached children, in the same
        /// order as InternalFindObject.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // A match on this object ends the search immediately.
                if (OID == nOid)
                {
                    return true;
                }
                // The child's subtree is checked before the child's own OID.
                if (_fieldConveyorLaneAssignments != null)
                {
                    if (_fieldConveyorLaneAssignments.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    else if (_fieldConveyorLaneAssignments.OID == nOid)
                    {
                        return true;
                    }
                }
                if (_fieldStationInLineRef != null)
                {
                    if (_fieldStationInLineRef.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    else if (_fieldStationInLineRef.OID == nOid)
                    {
                        return true;
                    }
                }
                if (_fieldPrinterInLineRef != null)
                {
                    if (_fieldPrinterInLineRef.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    else if (_fieldPrinterInLineRef.OID == nOid)
                    {
                        return true;
                    }
                }
                if (_fieldGenericDeviceInLineRef != null)
                {
                    if (_fieldGenericDeviceInLineRef.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    else if (_fieldGenericDeviceInLineRef.OID == nOid)
                    {
                        return true;
                    }
                }
                if (_fieldInspectionSystemInLineRef != null)
                {
                    if (_fieldInspectionSystemInLineRef.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    else if (_fieldInspectionSystemInLineRef.OID == nOid)
                    {
                        return true;
                    }
                }

                // Falls back to the custom hook, which supplies the final answer.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("LineDevice.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }


        #endregion
    }
}
