/*
 * Client-side proxy for one line device record held by a remote service. It carries the device
 * kind, a list of conveyor lane assignments, and four references to station, printer, generic
 * device and inspection system objects that are resolved only when first read. Constructors either
 * ask the service to create a record or build the proxy from data or notifications handed in by a
 * parent. Incoming data always passes through LoadData under a lock. Setters and list change
 * events send each edit to the service channel inside a TransactionScope and record the prior
 * value with RollbackManager, which IUndo.Undo later swaps back.
 */
#region Using directives

using System;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.ComponentModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.Common.Proxy.Logging;

#endregion Using directives

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{

    #region LineDevice Class

    /// <summary>
    /// This class implements the proxy declaration of a linedevice that contains a 
    /// <see cref="PrinterInLine" />, <see cref="StationInLine" />, <see cref="GenericDeviceInLine" /> or <see cref="InspectionSystemInLine" /> and assigns it to sections of a line.
    /// </summary>
    [Serializable]
    public sealed class LineDevice : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {

        #region Fields

        /// <summary>
        /// Conveyor lane assignment list, created either in LoadData or in the notification-based
        /// constructors. Lists built for non-resource objects get the five change handlers that
        /// forward edits to the service. A resource object's list gets no handlers, so its edits
        /// stay local to the proxy.
        /// </summary>
        private ListProxy<ConveyorLaneAssignment> _fieldConveyorLaneAssignments;
        /// <summary>
        /// Each reference is kept as a pair: a readonly Coupler that holds the referenced OID, and
        /// a separate object field that the getter fills lazily. LoadData, the setters and update
        /// notifications keep the OID current. Clearing a reference sets the OID to 0 rather than
        /// replacing the Coupler.
        /// </summary>
        private readonly Coupler _fieldStationInLineRefId = new Coupler();
        /// <summary>
        /// Resolved station object. LoadData sets it to null whenever the OID is refreshed, so the
        /// next getter call looks the object up again instead of returning one from before the
        /// reload.
        /// </summary>
        private StationInLine _fieldStationInLineRef;
        /// <summary>
        /// Printer reference OID, paired with the printer object field in the same way as the
        /// station pair.
        /// </summary>
        private readonly Coupler _fieldPrinterInLineRefId = new Coupler();
        private PrinterInLine _fieldPrinterInLineRef;
        /// <summary>
        /// Generic device reference OID, paired with its object field in the same way as the
        /// station pair.
        /// </summary>
        private readonly Coupler _fieldGenericDeviceInLineRefId = new Coupler();
        private GenericDeviceInLine _fieldGenericDeviceInLineRef;
        /// <summary>
        /// Inspection system reference OID. Neither creation overload has a parameter for it, so it
        /// is only set through LoadData, update notifications, its setter or Undo.
        /// </summary>
        private readonly Coupler _fieldInspectionSystemInLineRefId = new Coupler();
        private InspectionSystemInLine _fieldInspectionSystemInLineRef;
        /// <summary>
        /// Device kind as the proxy's enum. LoadData casts it from the integer the service sends,
        /// and the setter sends it back as Int32.
        /// </summary>
        private DeviceInLineSpecies _fieldDeviceInLineSpecies;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="objDeviceInLineSpecies">Specifies which kind of device is referenced</param>
        /// <param name="objStationInLineRef">Reference to a station in line.</param>
        /// <param name="objPrinterInLineRef">Reference to a printer in line.</param>
        /// <param name="objGenericDeviceInLineRef">Reference to a generic device in line.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LineDevice(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LineDevice(DeviceInLineSpecies? objDeviceInLineSpecies,
            StationInLine objStationInLineRef,
            PrinterInLine objPrinterInLineRef,
            GenericDeviceInLine objGenericDeviceInLineRef)
            : base()
        {
            // Only the start message depends on debug logging. The error message in the final
            // catch below is written whatever the log level.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineDevice((DataContractBizTypes.DeviceInLineSpecies)(int)objDeviceInLineSpecies,objStationInLineRef==null?0:objStationInLineRef.OID,objPrinterInLineRef==null?0:objPrinterInLineRef.OID,objGenericDeviceInLineRef==null?0:objGenericDeviceInLineRef.OID)");
            }

            // The scope wraps the whole retry loop, so the create request and the local load are
            // committed together by the Commit after the loop. If an exception escapes the loop,
            // the using block disposes the scope without ever reaching Commit.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                // Retry counter. The loop body never increments i itself; only ForceCheckAlive and
                // HandleCommunicationError, which receive it by ref, can change it. The loop
                // therefore ends in one of three ways: break after a successful call, a rethrow,
                // or those helpers pushing i up to MaxNumberOfRetryAttempts.
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // When the session has marked the service as down and is not initializing,
                        // no request is sent on this pass. ForceCheckAlive gets the chance to
                        // probe the service and adjust the counter, and then the loop tries again.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            // The contract object carries only the values the caller supplied.
                            // Parameters left null are not written, so those fields keep the
                            // contract type's defaults.
                            global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice initialData = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice();
                            // The kind is nullable so that "not specified" can be told apart from
                            // every enum value. The cast to Int32 happens only when a value is
                            // present.
                            if (objDeviceInLineSpecies != null)
                            {
                                initialData.DeviceInLineSpecies_Int =(Int32)objDeviceInLineSpecies;
                            }
                            if (objStationInLineRef != null)
                            {
                                // Each reference is sent as two numbers: the object's own OID and
                                // the OID of its ServerParent, or 0 when it has none. For example,
                                // a station with OID 42 under a server parent with OID 7 is sent
                                // as 42 and 7; without a parent it is sent as 42 and 0.
                                initialData.StationInLineRef_Long = objStationInLineRef.OID_Long;
                                initialData.StationInLineRef_ServerOID_Long = objStationInLineRef.ServerParent == null ? 0 : objStationInLineRef.ServerParent.OID_Long;
                            }
                            if (objPrinterInLineRef != null)
                            {
                                initialData.PrinterInLineRef_Long = objPrinterInLineRef.OID_Long;
                                initialData.PrinterInLineRef_ServerOID_Long = objPrinterInLineRef.ServerParent == null ? 0 : objPrinterInLineRef.ServerParent.OID_Long;
                            }
                            if (objGenericDeviceInLineRef != null)
                            {
                                initialData.GenericDeviceInLineRef_Long = objGenericDeviceInLineRef.OID_Long;
                                initialData.GenericDeviceInLineRef_ServerOID_Long = objGenericDeviceInLineRef.ServerParent == null ? 0 : objGenericDeviceInLineRef.ServerParent.OID_Long;
                            }
                            // The service creates the record and returns its data. LoadData turns
                            // that data into this proxy's OID, kind, lane list and reference OIDs
                            // before the session is flagged as alive again.
                            LoadData(GetChannel().CreateWithInitialData(initialData));
                            SessionInstance.IsServiceAlive = true;
                            // Breaking out is the only normal exit after a successful create.
                            // Without it, the next pass would send the create request a second
                            // time.
                            break;
                        }
                    }
                    catch (CommunicationException exception)
                    {
                        // Communication and socket failures go to the helper, with the counter
                        // passed by ref, and the loop continues. Any other exception type falls to
                        // the next catch, which ends the loop at once.
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        // Unexpected exceptions are logged at error level and rethrown with a bare
                        // throw, so callers see the original exception and stack trace.
                        Logger.DoLog("LineDevice(ProxyBizTypes.DeviceInLineSpecies? objDeviceInLineSpecies,ProxyBiz.StationInLine objStationInLineRef,ProxyBiz.PrinterInLine objPrinterInLineRef,ProxyBiz.GenericDeviceInLine objGenericDeviceInLineRef): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }

                // Commit runs whether the loop ended by break or because the counter reached the
                // attempt limit. In the second case no create request succeeded and LoadData never
                // ran, so the proxy holds no service data.
                transaction.Commit();
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="objDeviceInLineSpecies">Specifies which kind of device is referenced</param>
        /// <param name="objStationInLineRef">Reference to a station in line.</param>
        /// <param name="objPrinterInLineRef">Reference to a printer in line.</param>
        /// <param name="objGenericDeviceInLineRef">Reference to a generic device in line.</param>
        /// <param name="session">Reference to specific instance of adapter</param>
        public LineDevice(DeviceInLineSpecies? objDeviceInLineSpecies,
            StationInLine objStationInLineRef,
            PrinterInLine objPrinterInLineRef,
            GenericDeviceInLine objGenericDeviceInLineRef, Session session)
            : base(session)
        {
            // Same flow as the obsolete overload. The difference is that the given session goes to
            // the base constructor, so SessionInstance below is that session and not the one the
            // parameterless base constructor uses.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineDevice((DataContractBizTypes.DeviceInLineSpecies)(int)objDeviceInLineSpecies,objStationInLineRef==null?0:objStationInLineRef.OID,objPrinterInLineRef==null?0:objPrinterInLineRef.OID,objGenericDeviceInLineRef==null?0:objGenericDeviceInLineRef.OID)");
            }

            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            // Initial data is filled exactly as in the obsolete overload,
                            // including 0 for a reference whose object has no ServerParent.
                            global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice initialData = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice();
                            if (objDeviceInLineSpecies != null)
                            {
                                initialData.DeviceInLineSpecies_Int =(Int32)objDeviceInLineSpecies;
                            }
                            if (objStationInLineRef != null)
                            {
                                initialData.StationInLineRef_Long = objStationInLineRef.OID_Long;
                                initialData.StationInLineRef_ServerOID_Long = objStationInLineRef.ServerParent == null ? 0 : objStationInLineRef.ServerParent.OID_Long;
                            }
                            if (objPrinterInLineRef != null)
                            {
                                initialData.PrinterInLineRef_Long = objPrinterInLineRef.OID_Long;
                                initialData.PrinterInLineRef_ServerOID_Long = objPrinterInLineRef.ServerParent == null ? 0 : objPrinterInLineRef.ServerParent.OID_Long;
                            }
                            if (objGenericDeviceInLineRef != null)
                            {
                                initialData.GenericDeviceInLineRef_Long = objGenericDeviceInLineRef.OID_Long;
                                initialData.GenericDeviceInLineRef_ServerOID_Long = objGenericDeviceInLineRef.ServerParent == null ? 0 : objGenericDeviceInLineRef.ServerParent.OID_Long;
                            }
                            // As above, the returned data goes through LoadData before the session
                            // is marked alive. The Commit after the loop also runs when the
                            // attempts ran out.
                            LoadData(GetChannel().CreateWithInitialData(initialData));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("LineDevice(ProxyBizTypes.DeviceInLineSpecies? objDeviceInLineSpecies,ProxyBiz.StationInLine objStationInLineRef,ProxyBiz.PrinterInLine objPrinterInLineRef,ProxyBiz.GenericDeviceInLine objGenericDeviceInLineRef, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }

                transaction.Commit();
            }
        }

        /// <summary>
        /// Invoked after <see cref="SetLaneAssignmentOfFirstDeviceLane" /> to reload the business rule state.
        /// </summary>
        private void OnSetLaneAssignmentOfFirstDeviceLaneBusinessRuleCheck(int sectionLaneId)
        {
            // Runs once the lane assignment request has been committed, and refreshes the business
            // rule state through BusinessRuleReload.
            BusinessRuleReload();
        }

        /// <summary>
        /// Restores the session and the cache registration after deserialization.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object _sender)
        {
            // The session is set first, to the one reserved for deserialization, because the cache
            // registration and the parent fix-up that follow both go through it.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Only resource objects return to the static non-server cache. This mirrors the
            // AddStaticNonServer call at the end of LoadData, and uses the same OID_Long key.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Parent links are restored last, once the session and the cache entry are in place.
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LineDevice(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LineDevice() : base()
        {
            // The parameterless constructors create an empty record with Create. Unlike the
            // overloads that take initial data, they do not wrap the request in a
            // TransactionScope.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineDevice()");
            }

            // Same retry loop as the creation overloads. If the attempts run out, the constructor
            // still returns normally, with no data loaded and no OID taken from the service.
            int i = 0;
            while (i < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                    }
                    else
                    {
                        // The service returns the new record's data, and LoadData builds the OID,
                        // lane list and reference OIDs from it.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("LineDevice(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="session">Reference to specific instance of adapter</param>
        public LineDevice(Session session) : base(session)
        {
            // Same flow as the parameterless constructor, with the given session passed to the
            // base. The start message is the same text as in that overload.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineDevice()");
            }

            int i = 0;
            while (i < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                    }
                    else
                    {
                        // The created record is loaded into this proxy before the session is
                        // marked alive.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("LineDevice(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }

        /// <summary>
        /// Primary constructor - Aggregated.
        /// </summary>
        /// <param name="data">Initial data to set.</param>
        /// <param name="parent">Reference to the parent object.</param>
        /// <param name="session">Reference to specific instance of adapter</param>
        internal LineDevice(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice data, IObject parent, Session session) : base(session)
        {
           // Aggregated form: SetParent gets true as its second flag, where the aggregation
           // constructors pass false. The parent is set before LoadData. The sub-object cache call
           // runs last, after LoadData has taken the OID from the data.
           SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Primary constructor - Aggregation.
        /// </summary>
        /// <param name="data">Initial data to set.</param>
        /// <param name="parent">Reference to the parent object.</param>
        /// <param name="aid">Aggregation ID to the parent object.</param>
        /// <param name="session">Reference to specific instance of adapter</param>
        internal LineDevice(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice data, IObject parent, AssociationId aid, Session session) : base(session)
        {
            // Aggregation form: like the aggregated constructor, but SetParent's second flag is
            // false. The association id that links this object to its parent is stored in _aid,
            // which OnUpdatedAssociation later sends to the service.
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Primary constructor - Aggregation.
        /// </summary>
        /// <param name="notificationCreate">notification create data.</param>
        /// <param name="session">Reference to specific instance of adapter</param>
        /// <param name="parent">Reference to the parent object.</param>
        internal LineDevice(IObject parent, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
        {
            // Built from a create notification, whose data goes to the base constructor. No
            // LoadData runs here, so properties come only from the update notification that may be
            // embedded below.
            SetParent(parent, false, true);

            // The object type is set explicitly, because LoadData, which would otherwise set it,
            // is not called on this path.
            UpdateObjectType(ObjectType.LineDevice);

            // The embedded update, when present, carries initial property values. Each packet is
            // applied by PropertyId through ProcessUpdateNotification, setting the device kind or
            // a reference OID.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

        //lazy load ConveyorLaneAssignments
            _fieldConveyorLaneAssignments = new ListProxy<ConveyorLaneAssignment>(SessionInstance, this, AssociationId.LineDevice_m_spConveyorLaneAssignments, false, false);
            // The list starts empty and is not filled here. Its handlers forward later adds,
            // removes, clears, swaps and moves to the service. Because the list already exists, a
            // later LoadData takes its reconcile path instead of building a new list.
            _fieldConveyorLaneAssignments.ListAdding += new ListChangeEvent(this.OnConveyorLaneAssignmentsAdding);
            _fieldConveyorLaneAssignments.ListRemoving += new ListChangeEvent(this.OnConveyorLaneAssignmentsRemoving);
            _fieldConveyorLaneAssignments.ListClearing += new ListChangeEvent(this.OnConveyorLaneAssignmentsClearing);
            _fieldConveyorLaneAssignments.ListSwapping += new ListChangeEvent(this.OnConveyorLaneAssignmentsSwapping);
            _fieldConveyorLaneAssignments.ListMoving += new ListChangeEvent(this.OnConveyorLaneAssignmentsMoving);
            
            // Marks the proxy as loaded even though no LoadData has run. For a resource object,
            // any later LoadData call will now return at its first check.
            IsLoaded = true;

            // Registration with the parent's sub-object cache comes last, after parent, type,
            // properties and list are in place.
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Primary constructor - Aggregation.
        /// </summary>
        /// <param name="parent">Reference to the parent object.</param>
        /// <param name="aid">Aggregation ID to the parent object.</param>
        /// <param name="session">Reference to specific instance of adapter</param>
        internal LineDevice(IObject parent, AssociationId aid, Session session) : base(session)
        {
            // Aggregation constructor without data. It sets parent and type, builds an empty list
            // with handlers and stores the association id. The OID and primitive fields stay as
            // the base constructor left them until LoadData or notifications supply values.
            SetParent(parent, false, true);

            UpdateObjectType(ObjectType.LineDevice);

        //lazy load ConveyorLaneAssignments
            _fieldConveyorLaneAssignments = new ListProxy<ConveyorLaneAssignment>(SessionInstance, this, AssociationId.LineDevice_m_spConveyorLaneAssignments, false, false);
            _fieldConveyorLaneAssignments.ListAdding += new ListChangeEvent(this.OnConveyorLaneAssignmentsAdding);
            _fieldConveyorLaneAssignments.ListRemoving += new ListChangeEvent(this.OnConveyorLaneAssignmentsRemoving);
            _fieldConveyorLaneAssignments.ListClearing += new ListChangeEvent(this.OnConveyorLaneAssignmentsClearing);
            _fieldConveyorLaneAssignments.ListSwapping += new ListChangeEvent(this.OnConveyorLaneAssignmentsSwapping);
            _fieldConveyorLaneAssignments.ListMoving += new ListChangeEvent(this.OnConveyorLaneAssignmentsMoving);
            
            _aid = aid;
            IsLoaded = true;

            // Registered in the parent's sub-object cache only after _aid and IsLoaded are set.
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion Constructors

        #region Load

        /// <remarks />
        internal override void LoadDataFromBase(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Entry point used through the base type. Data of any other contract type is ignored
            // without error; only a LineDevice contract object reaches LoadData.
            global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice localData = data as global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice;

            if (localData != null)
            {
                LoadData(localData);
            }
        }

        /// <remarks />
        internal void LoadData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice data)
        {
            // All loading happens under LockObject, so two loads of the same proxy run one after
            // the other. IsLoaded is false while a load is in progress.
            lock (LockObject)
            {
                // A resource object that is already loaded is never overwritten by later data.
                // Non-resource objects are reloaded on every call.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                // This informational log call is made on every load and is not gated by
                // IsDebugEnabled.
                Logger.DoLog("Loading LineDevice with OID: {0}", data.OID_Long);

                // IsLoaded is set back to true only on the last line, so it stays false if any
                // step below throws.
                IsLoaded = false;

                // in case the server sends a source OID for a value that had to be
                // changed earlier, we need to convert again.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // The incoming data object itself is rewritten. For example, data arriving
                    // with OID -5 while MapOids maps -5 to 1234 becomes 1234 before SetOid. A
                    // negative OID with no entry, or any non-negative OID, is kept as it is.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // The OID is set before base.LoadData and before the cache call below, because
                // that cache call is keyed by OID_Long.
                SetOid(data.OID_Long);

                //base calls
                base.LoadData(data);

                // The object is registered as a newly created non-server object under its final
                // OID. Resource objects are also added to the static cache near the end of this
                // method.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // fields
                _fieldDeviceInLineSpecies = (DeviceInLineSpecies)(data.DeviceInLineSpecies_Int);

                // The list is built only on the first load. Later loads keep the same ListProxy
                // instance and reconcile its contents, so anyone holding the list sees the new
                // data.
                if (_fieldConveyorLaneAssignments == null)
                {
                    // A resource object's list gets no association id and no handlers. Other
                    // objects get all five handlers, so their list edits reach the service.
                    if (IsResourceObject)
                    {
                        _fieldConveyorLaneAssignments = new ListProxy<ConveyorLaneAssignment>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldConveyorLaneAssignments = new ListProxy<ConveyorLaneAssignment>(SessionInstance, this, AssociationId.LineDevice_m_spConveyorLaneAssignments, false, false);
                        _fieldConveyorLaneAssignments.ListAdding += new ListChangeEvent(this.OnConveyorLaneAssignmentsAdding);
                        _fieldConveyorLaneAssignments.ListRemoving += new ListChangeEvent(this.OnConveyorLaneAssignmentsRemoving);
                        _fieldConveyorLaneAssignments.ListClearing += new ListChangeEvent(this.OnConveyorLaneAssignmentsClearing);
                        _fieldConveyorLaneAssignments.ListSwapping += new ListChangeEvent(this.OnConveyorLaneAssignmentsSwapping);
                        _fieldConveyorLaneAssignments.ListMoving += new ListChangeEvent(this.OnConveyorLaneAssignmentsMoving);
                    }
                    // On the first load, each incoming item is resolved through
                    // GetOrCreateNonserver and appended with AddInternal. A null collection from
                    // the service leaves the new list empty.
                    if (data.ConveyorLaneAssignments != null)
                    {
                        foreach (global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorLaneAssignment item in data.ConveyorLaneAssignments)
                        {
                            ConveyorLaneAssignment newItem = ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorLaneAssignment, ConveyorLaneAssignment>(SessionInstance, item, _fieldConveyorLaneAssignments, AssociationId.LineDevice_m_spConveyorLaneAssignments, false);
                            _fieldConveyorLaneAssignments.AddInternal(newItem, -1L);
                        }
                    }
                }
                else
                {
                    if (data.ConveyorLaneAssignments != null)
                    {
                        // Later loads reuse existing item proxies where they can. CollectionHelper
                        // returns a map from incoming position to an existing proxy; mapped
                        // proxies are refreshed in place with LoadData, and every other position
                        // is resolved through GetOrCreateNonserver.
                        Dictionary<long, ConveyorLaneAssignment> recyclableItems = CollectionHelper.GetNewIndexesAndObjects<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorLaneAssignment, ConveyorLaneAssignment>(_fieldConveyorLaneAssignments, data.ConveyorLaneAssignments);
                        List<ConveyorLaneAssignment> newItems = new List<ConveyorLaneAssignment>(data.ConveyorLaneAssignments.Count);
                        int index = 0;
                        foreach (global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorLaneAssignment item in data.ConveyorLaneAssignments)
                        {
                            ConveyorLaneAssignment value = null;
                            // For example, with three incoming items and recyclableItems holding
                            // keys 0 and 2: positions 0 and 2 reuse their proxies after LoadData,
                            // position 1 is fetched or created, and newItems ends up with three
                            // entries in the incoming order.
                            if (recyclableItems.ContainsKey(index))
                            {
                                value = recyclableItems[index];
                                value.LoadData(item);
                            }
                            else
                            {
                                value = ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorLaneAssignment, ConveyorLaneAssignment>(SessionInstance, item, _fieldConveyorLaneAssignments, AssociationId.LineDevice_m_spConveyorLaneAssignments, false);
                            }
                            newItems.Add(value);
                            index++;
                        }
                        // The list is synchronised against the complete ordered newItems in a
                        // single call rather than item by item.
                        _fieldConveyorLaneAssignments.SyncInternal(newItems);
                    }
                    else
                    {
                        // On a reload, a null collection from the service clears the existing
                        // list. On a first load, a null collection leaves the new list empty.
                        _fieldConveyorLaneAssignments.ClearInternal();
                    }
                }
                // Each reference keeps only its OID from the data, and its object field is
                // dropped. The getters then resolve the object afresh from the object cache or the
                // service.
                _fieldStationInLineRefId.SetOID(data.StationInLineRef_Long, SessionInstance);
                _fieldStationInLineRef = null;
                _fieldPrinterInLineRefId.SetOID(data.PrinterInLineRef_Long, SessionInstance);
                _fieldPrinterInLineRef = null;
                _fieldGenericDeviceInLineRefId.SetOID(data.GenericDeviceInLineRef_Long, SessionInstance);
                _fieldGenericDeviceInLineRef = null;
                _fieldInspectionSystemInLineRefId.SetOID(data.InspectionSystemInLineRef_Long, SessionInstance);
                _fieldInspectionSystemInLineRef = null;

                // Resource objects also go into the static non-server cache. OnDeserialization
                // repeats this registration after deserialization.
                if(IsResourceObject)
                {
                SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                // The object type is set after all fields are populated, just before the
                // completion hook receives the data.
                UpdateObjectType(ObjectType.LineDevice);

                OnLoadDataComplete(data);

                // From here on the proxy counts as loaded, which also switches on the early return
                // at the top for resource objects.
                IsLoaded = true;
            }
        }

        #endregion Load

        #region methods
        /// <summary>
        /// Method which gets called to reload data from the instance's data object.
        /// 
        /// All currently accessed properties of data target objects that are not in their default state are being reloaded.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineDevice.Reload()");
            }

            // Same retry loop as the constructors, but without a TransactionScope. The fresh data
            // goes through LoadData, so an already loaded resource object keeps its current state.
            int i = 0;
            while (i < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                    }
                    else
                    {
                        // The service identifies this record by OID_Long, ParentId_Long and
                        // ServerObjectId, passed in that order by most channel calls in this
                        // class.
                        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice result = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        LoadData(result);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("LineDevice.Reload(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }
        /// <remarks />
        private long OnConveyorLaneAssignmentsAdding(object sender, ListChangeArgs args)
        {
            // Each list handler returns -1L, and no handler changes that value. None of them has a
            // retry loop, so a communication failure here propagates to the list operation that
            // raised the event.
            long oid = -1L;
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                // The item's session is checked before the add request is sent. Commit is reached
                // only if the request returns without throwing.
                ValidateObjectSessionInstances(args.Item);
                GetChannel().ConveyorLaneAssignmentsAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((ConveyorLaneAssignment)args.Item).OID_Long);
                transaction.Commit();
            }
            return oid;
        }
        /// <remarks />       
        private long OnConveyorLaneAssignmentsRemoving(object sender, ListChangeArgs args)
        {
            long oid = -1L;
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                // A removal is sent to the service as a position, not an OID. The index is looked
                // up in ConveyorLaneAssignments at the moment the event fires.
                GetChannel().ConveyorLaneAssignmentsRemove_Long(OID_Long, ParentId_Long, ServerObjectId, ConveyorLaneAssignments.IndexOf((ConveyorLaneAssignment)args.Item));
                transaction.Commit();
            }
            return oid;
        }
        /// <remarks />       
        private long OnConveyorLaneAssignmentsClearing(object sender, ListChangeArgs args)
        {
            long oid = -1L;
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                // Clearing sends only the owner's identity; no per-item requests are made.
                GetChannel().ConveyorLaneAssignmentsClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                transaction.Commit();
            }
            return oid;
        }
        /// <remarks />       
        private long OnConveyorLaneAssignmentsSwapping(object sender, ListChangeArgs args)
        {
            long oid = -1L;
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                // The two values from the event args are passed through to the swap request as
                // they are, in the order given.
                GetChannel().ConveyorLaneAssignmentsSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                transaction.Commit();
            }
            return oid;
        }
        /// <remarks />       
        private long OnConveyorLaneAssignmentsMoving(object sender, ListChangeArgs args)
        {
            long oid = -1L;
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                // Move passes Value1 and Value2 through in the same way, inside its own committed
                // transaction.
                GetChannel().ConveyorLaneAssignmentsMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                transaction.Commit();
            }
            return oid;
        }
        #endregion

        #region network helpers

        /// <summary>
        /// Returns the DataContractServiceProxy for this object
        /// </summary>
        private global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILineDevice GetChannel()
        {
            // The channel is looked up by the contract name "ILineDevice" for this object's
            // session. Every service call in this class goes through here, so all of them use that
            // session's channel.
            return SessionManager.GetChannel<global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILineDevice>("ILineDevice", SessionInstance);
        }

        #endregion network helpers

        #region IProxy

        /// <remarks />
        object IProxy.GetProxy()
        {
            // Returns the same channel as GetChannel, typed as object. A null channel is returned
            // as null.
            global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILineDevice webService = GetChannel();
            if (webService == null)
            {
                return null;
            }
            return webService;
        }

        #endregion IProxy

        #region notification

        /// <remarks />
        internal override void ProcessCreateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // The association id decides which collection receives the new sub-object. Only the
            // lane assignment list is handled here; any other association goes to
            // OnCustomProcessCreateNotification.
            AssociationId localAID = (AssociationId)notificationCreate.AID_Int;
            // aggregations/compositions
            if (localAID == AssociationId.LineDevice_m_spConveyorLaneAssignments)
            {
                _fieldConveyorLaneAssignments.ProcessCreateNotification(notificationCreate);
                return;
            }

            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <remarks />
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {

            // cached object list
            if (_fieldConveyorLaneAssignments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

            // A true result from the list stops the search. Otherwise the custom hook's result is
            // returned, telling the caller whether the deletion was handled.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <remarks />
        internal override void ProcessUpdateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied in order, each with a PropertyId, a version and a new value. The
            // kind value is cast straight to the enum. Reference packets carry the new OID as
            // Int64, which SetVersionAndUpdateReference applies together with the Coupler and the
            // object field.
            foreach (global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                PropertyId pid = (PropertyId)packet.PropertyId_Int;
                int version = packet.Version;
                switch (pid)
                {
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LineDevice_DeviceInLineSpecies:
                        SetVersionAndUpdate<DeviceInLineSpecies>(PropertyId.LineDevice_DeviceInLineSpecies, version, ref _fieldDeviceInLineSpecies, (DeviceInLineSpecies)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LineDevice_StationInLineRef:
                        SetVersionAndUpdateReference<StationInLine>(PropertyId.LineDevice_StationInLineRef, version, ref _fieldStationInLineRef, _fieldStationInLineRefId, (Int64)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LineDevice_PrinterInLineRef:
                        SetVersionAndUpdateReference<PrinterInLine>(PropertyId.LineDevice_PrinterInLineRef, version, ref _fieldPrinterInLineRef, _fieldPrinterInLineRefId, (Int64)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LineDevice_GenericDeviceInLineRef:
                        SetVersionAndUpdateReference<GenericDeviceInLine>(PropertyId.LineDevice_GenericDeviceInLineRef, version, ref _fieldGenericDeviceInLineRef, _fieldGenericDeviceInLineRefId, (Int64)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LineDevice_InspectionSystemInLineRef:
                        SetVersionAndUpdateReference<InspectionSystemInLine>(PropertyId.LineDevice_InspectionSystemInLineRef, version, ref _fieldInspectionSystemInLineRef, _fieldInspectionSystemInLineRefId, (Int64)packet.NewValue);
                        break;
                    default:
                        // Property ids not listed above go to OnCustomProcessUpdateNotification,
                        // so packets for other properties still reach a handler.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        #endregion notification

        #region global object list

        /// <summary>
        /// Search the global object cache for an object with the given OID.
        /// </summary>
        /// <param name="nOid">OID to look for.</param>
        /// <returns>Returns a reference to an object with the given OID or null reference if there's no object with this OID.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(Int32 nOid)
        {
            // The Int32 overloads only widen the OID to Int64 and forward it. Every Int32 value
            // fits in Int64, so the result is the same as calling the Int64 overload.
            return FindObject((Int64)nOid);
        }
        
        /// <summary>
        /// Search the global object cache for an object with the given OID.
        /// </summary>
        /// <param name="nOid">OID to look for.</param>
        /// <returns>Returns a reference to an object with the given OID or null reference if there's no object with this OID.</returns>
        public override IObject FindObject(Int64 nOid)
        {
            // localIObject is assigned inside the return expression so that finally can log the
            // result. If the search throws, it is still null and finally logs "did not find"
            // before the exception leaves. That finally log is not gated by IsDebugEnabled.
            IObject localIObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineDevice[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                return localIObject = InternalFindObject(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("LineDevice.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if(localIObject!=null)
                {
                    Logger.DoLog("LineDevice[{2}].FindObject({0}) found object type: {1}", nOid, localIObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("LineDevice[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <summary>
        /// Searches the global object cache for an object with the given OID, including children of this object plus the sub-object list.
        /// </summary>
        /// <param name="nOid">OID to look for.</param>
        /// <returns>Returns a reference to an object with the given OID or null reference if there's no object with this OID.</returns>
        /// <remarks>If it is possible to know in advance whether the searched object is a child or not, implement it in the
        /// proxy object instance itself so it is a lot faster.</remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(Int32 nOid)
        {
           return FindObjectDeep((Int64)nOid);
        }

        /// <summary>
        /// Searches the global object cache for an object with the given OID, including children of this object plus the sub-object list.
        /// </summary>
        /// <param name="nOid">OID to look for.</param>
        /// <returns>Returns a reference to an object with the given OID or null reference if there's no object with this OID.</returns>
        /// <remarks>If it is possible to know in advance whether the searched object is a child or not, implement it in the
        /// proxy object instance itself so it is a lot faster.</remarks>
        public override IObject FindObjectDeep(Int64 nOid)
        {
            // Same wrapper pattern as FindObject: the start log depends on debug level, the result
            // log in finally does not.
            IObject localIObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineDevice[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }

            try
            {
                return localIObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("LineDevice.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (localIObject != null)
                {
                    Logger.DoLog("LineDevice[{2}].FindObjectDeep({0}) found object type: {1}", nOid, localIObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("LineDevice[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <summary>
        /// Stores children of the object in a dictionary using its OID as key.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Indicates whether only objects that are already loaded are to be included.</param>
        /// <param name="nHierarchyLevel">This value controls the hierarchy level from which the
        /// current object starts. Starts with 0 which means all child objects are
        /// being collected, 1 means the children of the child objects are being collected and so on. -1 and below is invalid.</param>
        /// <param name="dictServerObjects">Object dictionary that will contain all objects. The
        /// method expects a valid, empty dictionary so clear the dictionary first.
        /// </param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The null check comes before the try, so the finally block, which reads
            // dictServerObjects.Count, never sees a null dictionary.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineDevice[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("LineDevice.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                // The count is logged even after an exception, and then reflects whatever had been
                // added before the failure.
                Logger.DoLog("LineDevice[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Stores the sub-object list including the list itself.
        /// </summary>
        /// <param name="childObjects">List to store the child object's references.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Same null check as GetChildServerObjects. There is no start log here.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
         
            try
            {
                // Delegates to InternalGetChildSubObjects, which adds this object first and then
                // its eligible children.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("LineDevice.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        
        /// <summary>
        /// Search the global server object cache for a server object with the given server object ID.
        /// </summary>
        /// <param name="nServerObjectId">Server object ID to look for.</param>
        /// <returns>Returns a reference to a server object with the given OID or <see langword="null" /> if
        /// there's no matching object.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(Int32 nServerObjectId)
        {
            return FindServerObject((Int64)nServerObjectId);
        }

        /// <summary>
        /// Search the global server object cache for a server object with the given server object ID.
        /// </summary>
        /// <param name="nServerObjectId">Server object ID to look for.</param>
        /// <returns>Returns a reference to a server object with the given OID or <see langword="null" /> if
        /// there's no matching object.</returns>
        public override IObject FindServerObject(Int64 nServerObjectId)
        {
            // Same wrapper pattern. The id searched for is a server object id, not an OID.
            IObject localIObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineDevice[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                return localIObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exception)
            {
                Logger.DoLog("LineDevice.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (localIObject != null)
                {
                    Logger.DoLog("LineDevice[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, localIObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("LineDevice[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }
        /// <summary>
        /// Search the global object cache for an object with the given OID.
        /// </summary>
        /// <param name="nOid">OID to look for.</param>
        /// <returns>Returns <see langword="true" /> if an object with that OID is in the hierarchy else <see langword="false" />.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(Int32 nOid)
        {
            return IsReferencedInHierarchy((Int64)nOid);
        }
        /// <summary>
        /// Search the global object cache for an object with the given OID.
        /// </summary>
        /// <param name="nOid">OID to look for.</param>
        /// <returns>Returns <see langword="true" /> if an object with that OID is in the hierarchy else <see langword="false" />.</returns>
        public override bool IsReferencedInHierarchy(Int64 nOid)
        {
            // returnValue starts as false, so finally logs false when the internal search throws.
            bool returnValue = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineDevice[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }

            try
            {
                return returnValue = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("LineDevice.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                Logger.DoLog("LineDevice[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, OID_Long);
            }
        }

        #endregion global object list

        #region UndoManager

        /// <summary>
        /// Callback method which will be invoked by the UndoManager.
        /// </summary>
        /// <remarks />
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is undone, and its PropertyId picks which
            // field is restored. The setters record prior values through RollbackManager.Set under
            // these same PropertyId values.
            UndoProperty property = operation[0];
            PropertyId pid = property.Id;
            object origValue = property.Value;
            switch (pid)
            {
                case PropertyId.LineDevice_DeviceInLineSpecies:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + pid + "] Value ] [" + _fieldDeviceInLineSpecies + "] Orig Value = [" + origValue + "].", "Undo");
						// Undoing the kind is a plain swap: the current value is held in value,
						// the original is restored, and origValue then holds the value that was
						// replaced.
						object value = _fieldDeviceInLineSpecies;
						_fieldDeviceInLineSpecies = (DeviceInLineSpecies)(origValue);
						origValue = value;
                        break;
                    }
                case PropertyId.LineDevice_StationInLineRef:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + pid + "] Value ] [" + _fieldStationInLineRef + "] Orig Value = [" + origValue + "].", "Undo");
                        // The comparison is by reference after the cast. If the current station is
                        // a different instance from the one being restored, it is first detached:
                        // removed from the sub-object cache and its parent cleared. A null
                        // origValue casts to null; an origValue of another type throws
                        // InvalidCastException.
                        if (_fieldStationInLineRef != null && (object)_fieldStationInLineRef != (StationInLine)origValue)
                        {
                            _fieldStationInLineRef.RemoveFromSubObjectCacheAndSetParentNull();
                        }
                        StationInLine localStationInLine = _fieldStationInLineRef;
                        _fieldStationInLineRef = (StationInLine)(origValue);
                        // A non-null restored station is reattached with this object as its parent
                        // and added to the sub-object cache. Restoring null leaves the field null
                        // and attaches nothing.
                        if (_fieldStationInLineRef != null)
                        {
                            _fieldStationInLineRef.SetParent(this, false, true);
                            _fieldStationInLineRef.AddToServerObjectSubObjectCache(this);
                        }
                        origValue = localStationInLine;
                    }
                    break;
                case PropertyId.LineDevice_PrinterInLineRef:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + pid + "] Value ] [" + _fieldPrinterInLineRef + "] Orig Value = [" + origValue + "].", "Undo");
                        // Same detach, restore and reattach sequence as for the station, applied
                        // to the printer reference.
                        if (_fieldPrinterInLineRef != null && (object)_fieldPrinterInLineRef != (PrinterInLine)origValue)
                        {
                            _fieldPrinterInLineRef.RemoveFromSubObjectCacheAndSetParentNull();
                        }
                        PrinterInLine localPrinterInLine = _fieldPrinterInLineRef;
                        _fieldPrinterInLineRef = (PrinterInLine)(origValue);
                        if (_fieldPrinterInLineRef != null)
                        {
                            _fieldPrinterInLineRef.SetParent(this, false, true);
                            _fieldPrinterInLineRef.AddToServerObjectSubObjectCache(this);
                        }
                        origValue = localPrinterInLine;
                    }
                    break;
                case PropertyId.LineDevice_GenericDeviceInLineRef:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + pid + "] Value ] [" + _fieldGenericDeviceInLineRef + "] Orig Value = [" + origValue + "].", "Undo");
                        // Same sequence for the generic device reference.
                        if (_fieldGenericDeviceInLineRef != null && (object)_fieldGenericDeviceInLineRef != (GenericDeviceInLine)origValue)
                        {
                            _fieldGenericDeviceInLineRef.RemoveFromSubObjectCacheAndSetParentNull();
                        }
                        GenericDeviceInLine localGenericDeviceInLine = _fieldGenericDeviceInLineRef;
                        _fieldGenericDeviceInLineRef = (GenericDeviceInLine)(origValue);
                        if (_fieldGenericDeviceInLineRef != null)
                        {
                            _fieldGenericDeviceInLineRef.SetParent(this, false, true);
                            _fieldGenericDeviceInLineRef.AddToServerObjectSubObjectCache(this);
                        }
                        origValue = localGenericDeviceInLine;
                    }
                    break;
                case PropertyId.LineDevice_InspectionSystemInLineRef:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + pid + "] Value ] [" + _fieldInspectionSystemInLineRef + "] Orig Value = [" + origValue + "].", "Undo");
                        // Same sequence for the inspection system reference.
                        if (_fieldInspectionSystemInLineRef != null && (object)_fieldInspectionSystemInLineRef != (InspectionSystemInLine)origValue)
                        {
                            _fieldInspectionSystemInLineRef.RemoveFromSubObjectCacheAndSetParentNull();
                        }
                        InspectionSystemInLine localInspectionSystemInLine = _fieldInspectionSystemInLineRef;
                        _fieldInspectionSystemInLineRef = (InspectionSystemInLine)(origValue);
                        if (_fieldInspectionSystemInLineRef != null)
                        {
                            _fieldInspectionSystemInLineRef.SetParent(this, false, true);
                            _fieldInspectionSystemInLineRef.AddToServerObjectSubObjectCache(this);
                        }
                        origValue = localInspectionSystemInLine;
                    }
                    break;
                default:
                    // Unknown ids go to OnCustomUndo, whose return value replaces origValue.
                    origValue = OnCustomUndo(pid, origValue);
                    break;
            }
        }

        #endregion UndoManager

        #region Internal

        /// <summary>
        /// Search the global object cache for an object with the given OID.
        /// </summary>
        /// <param name="nOid">OID to look for.</param>
        /// <returns>Returns a reference to an object with the given OID or null reference if there's no object with this OID.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(Int32 nOid)
        {
            return InternalFindObject((Int64)nOid);
        }

        /// <summary>
        /// Search the global object cache for an object with the given OID.
        /// </summary>
        /// <param name="nOid">OID to look for.</param>
        /// <returns>Returns a reference to an object with the given OID or null reference if there's no object with this OID.</returns>
        public override IObject InternalFindObject(Int64 nOid)
        {
            try
            {
                // The search order is fixed: this object, the lane list, then station, printer,
                // generic device and inspection system, then OnInternalFindObject; the first hit
                // wins. Only resolved references are searched, so a reference whose object field
                // is null, as it is right after LoadData, is skipped even if its Coupler holds an
                // OID.
                if (OID_Long == nOid)
                {
                    return this;
                }

                IObject retObject = null;

                // check aggregations
                if (_fieldConveyorLaneAssignments != null)
                {
                    // The list's own OID is compared before its items are searched, so the list
                    // object itself can be the result.
                    if (_fieldConveyorLaneAssignments.OID_Long == nOid)
                    {
                        return _fieldConveyorLaneAssignments;
                    }
                    retObject = ((InternalIObject)_fieldConveyorLaneAssignments).InternalFindObject(nOid);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                }

                if (_fieldStationInLineRef != null)
                {
                    if (_fieldStationInLineRef.OID_Long == nOid)
                    {
                        return _fieldStationInLineRef;
                    }
                    retObject = ((InternalIObject)_fieldStationInLineRef).InternalFindObject(nOid);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                }

                if (_fieldPrinterInLineRef != null)
                {
                    if (_fieldPrinterInLineRef.OID_Long == nOid)
                    {
                        return _fieldPrinterInLineRef;
                    }
                    retObject = ((InternalIObject)_fieldPrinterInLineRef).InternalFindObject(nOid);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                }

                if (_fieldGenericDeviceInLineRef != null)
                {
                    if (_fieldGenericDeviceInLineRef.OID_Long == nOid)
                    {
                        return _fieldGenericDeviceInLineRef;
                    }
                    retObject = ((InternalIObject)_fieldGenericDeviceInLineRef).InternalFindObject(nOid);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                }

                if (_fieldInspectionSystemInLineRef != null)
                {
                    if (_fieldInspectionSystemInLineRef.OID_Long == nOid)
                    {
                        return _fieldInspectionSystemInLineRef;
                    }
                    retObject = ((InternalIObject)_fieldInspectionSystemInLineRef).InternalFindObject(nOid);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                }

                // When no field matches, the hook decides, and its result, possibly null, is
                // returned.
                retObject = OnInternalFindObject(nOid);
                return retObject;
            }
            catch (Exception exception)
            {
                Logger.DoLog("LineDevice.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Searches the global object cache for an object with the given OID, including children of this object plus the sub-object list.
        /// </summary>
        /// <param name="nOid">OID to look for.</param>
        /// <returns>Returns a reference to an object with the given OID or null reference if there's no object with this OID.</returns>
        /// <remarks>If it is possible to know in advance whether the searched object is a child or not, implement it in the
        /// proxy object instance itself so it is a lot faster.</remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(Int32 nOid)
        {
            return InternalFindObjectDeep((Int64)nOid);
        }

        /// <summary>
        /// Searches the global object cache for an object with the given OID, including children of this object plus the sub-object list.
        /// </summary>
        /// <param name="nOid">OID to look for.</param>
        /// <returns>Returns a reference to an object with the given OID or null reference if there's no object with this OID.</returns>
        /// <remarks>If it is possible to know in advance whether the searched object is a child or not, implement it in the
        /// proxy object instance itself so it is a lot faster.</remarks>
        public override IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {

                IObject retObject = null;

                // Same order, and the same restriction to resolved references, as
                // InternalFindObject. Children are searched with InternalFindObjectDeep, and the
                // fallback is OnInternalFindObjectDeep.
                if (OID_Long == nOid)
                {
                    return this;
                }

                // check all aggregations
                if (_fieldConveyorLaneAssignments != null)
                {
                    if (_fieldConveyorLaneAssignments.OID_Long == nOid)
                    {
                        return _fieldConveyorLaneAssignments;
                    }
                    retObject = ((InternalIObject)_fieldConveyorLaneAssignments).InternalFindObjectDeep(nOid);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                }

                if (_fieldStationInLineRef != null)
                {
                    if (_fieldStationInLineRef.OID_Long == nOid)
                    {
                        return _fieldStationInLineRef;
                    }
                    retObject = ((InternalIObject)_fieldStationInLineRef).InternalFindObjectDeep(nOid);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                }

                if (_fieldPrinterInLineRef != null)
                {
                    if (_fieldPrinterInLineRef.OID_Long == nOid)
                    {
                        return _fieldPrinterInLineRef;
                    }
                    retObject = ((InternalIObject)_fieldPrinterInLineRef).InternalFindObjectDeep(nOid);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                }

                if (_fieldGenericDeviceInLineRef != null)
                {
                    if (_fieldGenericDeviceInLineRef.OID_Long == nOid)
                    {
                        return _fieldGenericDeviceInLineRef;
                    }
                    retObject = ((InternalIObject)_fieldGenericDeviceInLineRef).InternalFindObjectDeep(nOid);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                }

                if (_fieldInspectionSystemInLineRef != null)
                {
                    if (_fieldInspectionSystemInLineRef.OID_Long == nOid)
                    {
                        return _fieldInspectionSystemInLineRef;
                    }
                    retObject = ((InternalIObject)_fieldInspectionSystemInLineRef).InternalFindObjectDeep(nOid);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                }

                retObject = OnInternalFindObjectDeep(nOid);
                return retObject;
            }
            catch (Exception exception)
            {
                Logger.DoLog("LineDevice.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Search the global server object cache for a server object with the given server object ID.
        /// </summary>
        /// <param name="nServerObjectId">Server object ID to look for.</param>
        /// <returns>Returns a reference to a server object with the given OID or <see langword="null" /> if
        /// there's no matching object.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return InternalFindServerObject((Int64)nServerObjectId);
        }

        /// <summary>
        /// Search the global server object cache for a server object with the given server object ID.
        /// </summary>
        /// <param name="nServerObjectId">Server object ID to look for.</param>
        /// <returns>Returns a reference to a server object with the given OID or <see langword="null" /> if
        /// there's no matching object.</returns>
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {

                // Unlike the OID searches, neither this object nor its direct children are
                // compared themselves. The id is passed down to the list and to each resolved
                // reference in the usual order, then to OnInternalFindServerObject.
                IObject retObject = null;

                // check all aggregations
                if (_fieldConveyorLaneAssignments != null)
                {
                    retObject = ((InternalIObject)_fieldConveyorLaneAssignments).InternalFindServerObject(nServerObjectId);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                }

                if (_fieldStationInLineRef != null)
                {
                    retObject = ((InternalIObject)_fieldStationInLineRef).InternalFindServerObject(nServerObjectId);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                }

                if (_fieldPrinterInLineRef != null)
                {
                    retObject = ((InternalIObject)_fieldPrinterInLineRef).InternalFindServerObject(nServerObjectId);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                }

                if (_fieldGenericDeviceInLineRef != null)
                {
                    retObject = ((InternalIObject)_fieldGenericDeviceInLineRef).InternalFindServerObject(nServerObjectId);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                }

                if (_fieldInspectionSystemInLineRef != null)
                {
                    retObject = ((InternalIObject)_fieldInspectionSystemInLineRef).InternalFindServerObject(nServerObjectId);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                }

                retObject = OnInternalFindServerObject(nServerObjectId);
                return retObject;
            }
            catch (Exception exception)
            {
                Logger.DoLog("LineDevice.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Stores children of the object in a dictionary using its OID as key.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Indicates whether only objects that are already loaded are to be included.</param>
        /// <param name="nHierarchyLevel">This value controls the hierarchy level from which the
        /// current object starts. Starts with 0 which means all child objects are
        /// being collected, 1 means the children of the child objects are being collected and so on. -1 and below is invalid.</param>
        /// <param name="dictServerObjects">Object dictionary that will contain all objects. The
        /// method expects a valid, empty dictionary so clear the dictionary first.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                // The level is raised once, before descending, so each direct child gets the
                // caller's level plus one. For example, called with 0, the list and references
                // receive 1 and pass 2 on to their own children. Resource-object children are
                // skipped, and only the children and the hook can add entries.
                nHierarchyLevel++;
                if (_fieldConveyorLaneAssignments != null && !_fieldConveyorLaneAssignments.IsResourceObject)
                {
                    ((InternalIObject)_fieldConveyorLaneAssignments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldStationInLineRef != null && !_fieldStationInLineRef.IsResourceObject)
                {
                    ((InternalIObject)_fieldStationInLineRef).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldPrinterInLineRef != null && !_fieldPrinterInLineRef.IsResourceObject)
                {
                    ((InternalIObject)_fieldPrinterInLineRef).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldGenericDeviceInLineRef != null && !_fieldGenericDeviceInLineRef.IsResourceObject)
                {
                    ((InternalIObject)_fieldGenericDeviceInLineRef).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldInspectionSystemInLineRef != null && !_fieldInspectionSystemInLineRef.IsResourceObject)
                {
                    ((InternalIObject)_fieldInspectionSystemInLineRef).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("LineDevice.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Stores the sub-object list including the list itself.
        /// </summary>
        /// <param name="childObjects">List to store the child object's references.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added first, so the result lists parents before children. A child
                // is descended into only when it is neither a resource object nor a named object.
                childObjects.Add(this);
                if (_fieldConveyorLaneAssignments != null && !_fieldConveyorLaneAssignments.IsResourceObject && !_fieldConveyorLaneAssignments.IsNamedObject)
                {
                    ((InternalIObject)_fieldConveyorLaneAssignments).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldStationInLineRef != null && !_fieldStationInLineRef.IsResourceObject && !_fieldStationInLineRef.IsNamedObject)
                {
                    ((InternalIObject)_fieldStationInLineRef).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldPrinterInLineRef != null && !_fieldPrinterInLineRef.IsResourceObject && !_fieldPrinterInLineRef.IsNamedObject)
                {
                    ((InternalIObject)_fieldPrinterInLineRef).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldGenericDeviceInLineRef != null && !_fieldGenericDeviceInLineRef.IsResourceObject && !_fieldGenericDeviceInLineRef.IsNamedObject)
                {
                    ((InternalIObject)_fieldGenericDeviceInLineRef).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldInspectionSystemInLineRef != null && !_fieldInspectionSystemInLineRef.IsResourceObject && !_fieldInspectionSystemInLineRef.IsNamedObject)
                {
                    ((InternalIObject)_fieldInspectionSystemInLineRef).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("LineDevice.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Search the global object cache for an object with the given OID.
        /// </summary>
        /// <param name="nOid">OID to look for.</param>
        /// <returns>Returns <see langword="true" /> if an object with that OID is in the hierarchy else <see langword="false" />.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return InternalIsReferencedInHierarchy((Int64)nOid);
        }
        /// <summary>
        /// Search the global object cache for an object with the given OID.
        /// </summary>
        /// <param name="nOid">OID to look for.</param>
        /// <returns>Returns <see langword="true" /> if an object with that OID is in the hierarchy else <see langword="false" />.</returns>
        public override bool InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                // Same order as InternalFindObject, but returns true or false. A match on a direct
                // child's OID returns true before that child's hierarchy is searched.
                if (OID_Long == nOid)
                {
                    return true;
                }
                // check all aggregations
                if (_fieldConveyorLaneAssignments != null)
                {
                    if (_fieldConveyorLaneAssignments.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldConveyorLaneAssignments).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                if (_fieldStationInLineRef != null)
                {
                    if (_fieldStationInLineRef.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldStationInLineRef).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                if (_fieldPrinterInLineRef != null)
                {
                    if (_fieldPrinterInLineRef.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldPrinterInLineRef).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                if (_fieldGenericDeviceInLineRef != null)
                {
                    if (_fieldGenericDeviceInLineRef.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldGenericDeviceInLineRef).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                if (_fieldInspectionSystemInLineRef != null)
                {
                    if (_fieldInspectionSystemInLineRef.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldInspectionSystemInLineRef).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("LineDevice.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        #endregion Internal

        #region Public Aggregations

        /// <summary>
        /// Mapping of conveyor lanes of the device to the line conveyor lanes        
        /// </summary>
        [Documentation(@"Mapping of conveyor lanes of the device to the line conveyor lanes")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType(@"ConveyorLaneAssignment", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ConveyorLaneAssignmentCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<ConveyorLaneAssignment> ConveyorLaneAssignments
        {
            // Returns the list instance created during loading or construction; it is null before
            // either has run. The same instance survives later reloads.
            get { return _fieldConveyorLaneAssignments; }
        }

        #endregion Public Aggregations

        #region Public Primitives

        /// <summary>
        /// Specifies which kind of device is referenced        
        /// </summary>
        [Documentation(@"Specifies which kind of device is referenced")]
        [Model(true)]
        [DefaultValue(DeviceInLineSpecies.Undefined)]
        [PropertyStereoType(PropertyType.Primitive)]
        public DeviceInLineSpecies DeviceInLineSpecies
        {
            get { return _fieldDeviceInLineSpecies; }
            set
            {
                // Assigning the current value again returns before any transaction is opened or
                // request sent.
                if (_fieldDeviceInLineSpecies.Equals(value))
                {
                    return;
                }
                using (TransactionScope txs = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else
                            {
                                // The order matters: the service is updated first, then the old
                                // value is recorded with RollbackManager, and only then is the
                                // field changed. A failing request therefore leaves both the field
                                // and the rollback record untouched.
                                GetChannel().set_DeviceInLineSpecies_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (Int32)(value));
                                RollbackManager.Set(_fieldDeviceInLineSpecies, PropertyId.LineDevice_DeviceInLineSpecies, this);
                                _fieldDeviceInLineSpecies = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("LineDevice:ProxyBizTypes.DeviceInLineSpecies DeviceInLineSpecies: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }

                    }
                    // Commit runs even if the attempts ran out before the request reached the
                    // service. In that case the field keeps its old value.
                    txs.Commit();
                }
            }
        }

        #endregion Public Primitives

        #region Public references

        /// <summary>
        /// Reference to a station in line.        
        /// </summary>
        [Documentation(@"Reference to a station in line.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Reference)]
        public StationInLine StationInLineRef
        {
            get
            {
                // Even a cached read sits inside the retry loop, so while the service is marked
                // down, a read of an already resolved station first goes through ForceCheckAlive.
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            // A resolved object is returned without further lookups.
                            if (_fieldStationInLineRef != null)
                            {
                                break;
                            }
                            // When an OID is known, the session's object cache is tried first, and
                            // no service request is made on a hit.
                            if (_fieldStationInLineRefId.IsLoaded)
                            {
                                _fieldStationInLineRef = SessionInstance.ObjectCache.GetSubObject<StationInLine>(_fieldStationInLineRefId.OID, false);
                            }
                            // The service is asked only when no OID is known or the cache had no
                            // object. If it answers null, the field and Coupler are left as they
                            // were and the getter returns null, so a reference that is unset on
                            // the service costs one request on every read.
                            if (_fieldStationInLineRefId.IsEmpty || _fieldStationInLineRef == null)
                            {
                                global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine objectAggregator = GetChannel().get_StationInLineRefNi_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                if (objectAggregator != null)
                                {
                                    // The Coupler gets the OID before the proxy is built so that
                                    // the two stay in step. GetOrCreateNonserverReference receives
                                    // this object and ServerParentNamed along with the data.
                                    _fieldStationInLineRefId.SetOID(objectAggregator.OID_Long, SessionInstance);
                                    _fieldStationInLineRef = ObjectInstanceHelper.GetOrCreateNonserverReference<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine, StationInLine>(SessionInstance, objectAggregator, this,ServerParentNamed);
                                    
                                }
                            }
                            break;
                        }
                    }
                    catch (CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("LineDevice:ProxyBiz.StationInLine StationInLineRef: Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                // Returns null when the attempts ran out before a lookup finished.
                return _fieldStationInLineRef;
            }
            set
            {
                // Two cases do nothing: the value equals the resolved station, or no OID is loaded
                // and null is being assigned. If the station was never resolved, assigning that
                // same object still sends a request, because the first test needs a non-null
                // field.
                if ((_fieldStationInLineRef != null && _fieldStationInLineRef.Equals(value)) || (!_fieldStationInLineRefId.IsLoaded && value == null))
                {
                    return;
                }
                // The session check on the value runs before the transaction is opened and before
                // any request is sent.
                ValidateObjectSessionInstances(value);
                using (TransactionScope txs = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else
                            {
                                if (value != null)
                                {
                                    // Setting an object sends its OID through
                                    // set_StationInLineRefRef_Long. The Coupler is then updated,
                                    // the old object recorded for rollback, and the new one
                                    // stored, in that order.
                                    GetChannel().set_StationInLineRefRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                    _fieldStationInLineRefId.SetOID(value.OID_Long, SessionInstance);
                                    RollbackManager.Set(_fieldStationInLineRef, PropertyId.LineDevice_StationInLineRef, this);
                                    _fieldStationInLineRef = value;
                                }
                                else
                                {
                                    // Clearing uses a separate channel method with null and resets
                                    // the Coupler OID to 0. The old object is recorded for
                                    // rollback and, when a named server parent exists, removed
                                    // from its sub-objects before the field is dropped.
                                    GetChannel().set_StationInLineRef_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                    _fieldStationInLineRefId.SetOID(0, SessionInstance);
                                    RollbackManager.Set(_fieldStationInLineRef, PropertyId.LineDevice_StationInLineRef, this);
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
                        catch (CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("LineDevice:ProxyBiz.StationInLine StationInLineRef: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }

                    }
                    txs.Commit();
                }
            }
        }
        /// <summary>
        /// Reference to a printer in line.        
        /// </summary>
        [Documentation(@"Reference to a printer in line.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Reference)]
        public PrinterInLine PrinterInLineRef
        {
            get
            {
                // Same lookup order as StationInLineRef: the resolved field, then the object cache
                // by Coupler OID, then the service.
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            if (_fieldPrinterInLineRef != null)
                            {
                                break;
                            }
                            if (_fieldPrinterInLineRefId.IsLoaded)
                            {
                                _fieldPrinterInLineRef = SessionInstance.ObjectCache.GetSubObject<PrinterInLine>(_fieldPrinterInLineRefId.OID, false);
                            }
                            // A service request is made only when the OID is empty or the cache
                            // missed. A null answer leaves the printer unset and is asked for
                            // again on the next read.
                            if (_fieldPrinterInLineRefId.IsEmpty || _fieldPrinterInLineRef == null)
                            {
                                global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterInLine objectAggregator = GetChannel().get_PrinterInLineRefNi_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                if (objectAggregator != null)
                                {
                                    _fieldPrinterInLineRefId.SetOID(objectAggregator.OID_Long, SessionInstance);
                                    _fieldPrinterInLineRef = ObjectInstanceHelper.GetOrCreateNonserverReference<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterInLine, PrinterInLine>(SessionInstance, objectAggregator, this,ServerParentNamed);
                                    
                                }
                            }
                            break;
                        }
                    }
                    catch (CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("LineDevice:ProxyBiz.PrinterInLine PrinterInLineRef: Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                return _fieldPrinterInLineRef;
            }
            set
            {
                // Same no-op tests as the station setter, including a request being sent when the
                // printer was never resolved.
                if ((_fieldPrinterInLineRef != null && _fieldPrinterInLineRef.Equals(value)) || (!_fieldPrinterInLineRefId.IsLoaded && value == null))
                {
                    return;
                }
                ValidateObjectSessionInstances(value);
                using (TransactionScope txs = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else
                            {
                                if (value != null)
                                {
                                    GetChannel().set_PrinterInLineRefRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                    _fieldPrinterInLineRefId.SetOID(value.OID_Long, SessionInstance);
                                    RollbackManager.Set(_fieldPrinterInLineRef, PropertyId.LineDevice_PrinterInLineRef, this);
                                    _fieldPrinterInLineRef = value;
                                }
                                else
                                {
                                    // Clearing the printer follows the same order as clearing the
                                    // station: service, Coupler to 0, rollback record, removal
                                    // from the named parent, field to null.
                                    GetChannel().set_PrinterInLineRef_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                    _fieldPrinterInLineRefId.SetOID(0, SessionInstance);
                                    RollbackManager.Set(_fieldPrinterInLineRef, PropertyId.LineDevice_PrinterInLineRef, this);
                                    if (ServerParentNamed != null)
                                    {
                                        ServerParentNamed.RemoveSubObject(_fieldPrinterInLineRef);
                                    }
                                    _fieldPrinterInLineRef = null;
                                }
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("LineDevice:ProxyBiz.PrinterInLine PrinterInLineRef: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }

                    }
                    txs.Commit();
                }
            }
        }
        /// <summary>
        /// Reference to a generic device in line.        
        /// </summary>
        [Documentation(@"Reference to a generic device in line.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Reference)]
        public GenericDeviceInLine GenericDeviceInLineRef
        {
            get
            {
                // Same three-step lookup for the generic device, again inside the retry loop.
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            if (_fieldGenericDeviceInLineRef != null)
                            {
                                break;
                            }
                            if (_fieldGenericDeviceInLineRefId.IsLoaded)
                            {
                                _fieldGenericDeviceInLineRef = SessionInstance.ObjectCache.GetSubObject<GenericDeviceInLine>(_fieldGenericDeviceInLineRefId.OID, false);
                            }
                            if (_fieldGenericDeviceInLineRefId.IsEmpty || _fieldGenericDeviceInLineRef == null)
                            {
                                global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine objectAggregator = GetChannel().get_GenericDeviceInLineRefNi_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                if (objectAggregator != null)
                                {
                                    _fieldGenericDeviceInLineRefId.SetOID(objectAggregator.OID_Long, SessionInstance);
                                    _fieldGenericDeviceInLineRef = ObjectInstanceHelper.GetOrCreateNonserverReference<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine, GenericDeviceInLine>(SessionInstance, objectAggregator, this,ServerParentNamed);
                                    
                                }
                            }
                            break;
                        }
                    }
                    catch (CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("LineDevice:ProxyBiz.GenericDeviceInLine GenericDeviceInLineRef: Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                return _fieldGenericDeviceInLineRef;
            }
            set
            {
                // Same no-op tests and the same request, Coupler, rollback, field order as the
                // other reference setters.
                if ((_fieldGenericDeviceInLineRef != null && _fieldGenericDeviceInLineRef.Equals(value)) || (!_fieldGenericDeviceInLineRefId.IsLoaded && value == null))
                {
                    return;
                }
                ValidateObjectSessionInstances(value);
                using (TransactionScope txs = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else
                            {
                                if (value != null)
                                {
                                    GetChannel().set_GenericDeviceInLineRefRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                    _fieldGenericDeviceInLineRefId.SetOID(value.OID_Long, SessionInstance);
                                    RollbackManager.Set(_fieldGenericDeviceInLineRef, PropertyId.LineDevice_GenericDeviceInLineRef, this);
                                    _fieldGenericDeviceInLineRef = value;
                                }
                                else
                                {
                                    GetChannel().set_GenericDeviceInLineRef_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                    _fieldGenericDeviceInLineRefId.SetOID(0, SessionInstance);
                                    RollbackManager.Set(_fieldGenericDeviceInLineRef, PropertyId.LineDevice_GenericDeviceInLineRef, this);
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
                        catch (CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("LineDevice:ProxyBiz.GenericDeviceInLine GenericDeviceInLineRef: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }

                    }
                    txs.Commit();
                }
            }
        }
        /// <summary>
        /// Reference to an inspection system in line.        
        /// </summary>
        [Documentation(@"Reference to an inspection system in line.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Reference)]
        public InspectionSystemInLine InspectionSystemInLineRef
        {
            get
            {
                // Same three-step lookup for the inspection system. This getter is the only way
                // the reference is resolved after LoadData or after construction.
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            if (_fieldInspectionSystemInLineRef != null)
                            {
                                break;
                            }
                            if (_fieldInspectionSystemInLineRefId.IsLoaded)
                            {
                                _fieldInspectionSystemInLineRef = SessionInstance.ObjectCache.GetSubObject<InspectionSystemInLine>(_fieldInspectionSystemInLineRefId.OID, false);
                            }
                            if (_fieldInspectionSystemInLineRefId.IsEmpty || _fieldInspectionSystemInLineRef == null)
                            {
                                global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystemInLine objectAggregator = GetChannel().get_InspectionSystemInLineRefNi_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                if (objectAggregator != null)
                                {
                                    _fieldInspectionSystemInLineRefId.SetOID(objectAggregator.OID_Long, SessionInstance);
                                    _fieldInspectionSystemInLineRef = ObjectInstanceHelper.GetOrCreateNonserverReference<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystemInLine, InspectionSystemInLine>(SessionInstance, objectAggregator, this,ServerParentNamed);
                                    
                                }
                            }
                            break;
                        }
                    }
                    catch (CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("LineDevice:ProxyBiz.InspectionSystemInLine InspectionSystemInLineRef: Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                return _fieldInspectionSystemInLineRef;
            }
            set
            {
                // Same setter pattern. This is the only public way to set the inspection system
                // reference, since the creation constructors take no parameter for it.
                if ((_fieldInspectionSystemInLineRef != null && _fieldInspectionSystemInLineRef.Equals(value)) || (!_fieldInspectionSystemInLineRefId.IsLoaded && value == null))
                {
                    return;
                }
                ValidateObjectSessionInstances(value);
                using (TransactionScope txs = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else
                            {
                                if (value != null)
                                {
                                    GetChannel().set_InspectionSystemInLineRefRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                    _fieldInspectionSystemInLineRefId.SetOID(value.OID_Long, SessionInstance);
                                    RollbackManager.Set(_fieldInspectionSystemInLineRef, PropertyId.LineDevice_InspectionSystemInLineRef, this);
                                    _fieldInspectionSystemInLineRef = value;
                                }
                                else
                                {
                                    GetChannel().set_InspectionSystemInLineRef_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                    _fieldInspectionSystemInLineRefId.SetOID(0, SessionInstance);
                                    RollbackManager.Set(_fieldInspectionSystemInLineRef, PropertyId.LineDevice_InspectionSystemInLineRef, this);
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
                        catch (CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("LineDevice:ProxyBiz.InspectionSystemInLine InspectionSystemInLineRef: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }

                    }
                    txs.Commit();
                }
            }
        }
        #endregion Public references

        #region Public link end helpers

        /// <summary>
        /// Returns the <see cref="LineSlot" /> where this <see cref="LineDevice" /> is assigned.        
        /// </summary>
        [Model(false)]
        public LineSlot ParentSlot
        {
            get
            {
                // Not cached: every read asks the service, and a non-null answer becomes a proxy
                // through GetOrCreateNonserver with this object and true as arguments. Returns
                // null when the service reports no slot or the attempts run out.
                LineSlot result = null;
                global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSlot data = null;
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            data = GetChannel().get_ParentSlotNi_Long(OID_Long, ParentId_Long, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("LineDevice:ProxyBiz.LineSlot ParentSlot: Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                // The proxy is built after the loop, outside its try, so an exception from it is
                // not logged by this getter.
                if (data != null)
                {
                    result = ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSlot, LineSlot>(SessionInstance, data, this, true);
                }
                return result;
            }

        }

        /// <summary>
        /// Returns the id of the conveyor-lane of this <see cref="LineDevice" /> with the lowest index.        
        /// </summary>
        [Model(false)]
        public Int32 LowestLaneID
        {
            get
            {
                // The value is never cached; each read asks the service, and 0 is returned if the
                // attempts run out.
                Int32 result = 0;
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            result = GetChannel().get_LowestLaneID_Long(OID_Long, ParentId_Long, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("LineDevice:int LowestLaneID: Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                return result;
            }

        }
        
        /// <summary>
        /// Specifies which conveyor lane of this <see cref="LineDevice" /> is the first one from entry.
        /// </summary>
        /// <param name="sectionLaneId">The LineSectionLane.Id.</param>
        public void SetLaneAssignmentOfFirstDeviceLane(Int32 sectionLaneId)
        {
            try
            {
                // The parameter is copied before the loop, and the copy is what is sent.
                Int32 localSectionLaneId = sectionLaneId;
                // The inner catches handle only communication and socket errors. Anything else
                // leaves the using block without Commit and reaches the outer catch, which logs
                // and rethrows.
                using (TransactionScope txs = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else
                            {
                                GetChannel().SetLaneAssignmentOfFirstDeviceLane_Long(OID_Long, ParentId_Long, ServerObjectId, localSectionLaneId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                    }
                    txs.Commit();
                }
                // The business rule reload runs after the Commit, outside the transaction,
                // including when the attempts ran out without the request reaching the service.
                OnSetLaneAssignmentOfFirstDeviceLaneBusinessRuleCheck(sectionLaneId);
            }
            catch (Exception exception)
            {
                Logger.DoLog("LineDevice.SetLaneAssignmentOfFirstDeviceLane(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion Public link end helpers

        #region helper methods

        /// <remarks />
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LineDevice.OnUpdatedAssociation()");
            }

            int i = 0;
            while (i < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                    }
                    else
                    {
                        // Sends the association id stored in _aid, as Int32, so the service learns
                        // under which association this object now hangs. It uses the same retry
                        // loop, without a transaction.
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (Int32)(_aid));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("LineDevice.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }

        #endregion helper methods

    }

    #endregion LineDevice Class
}
