/*
 * Keeps a client-side copy of a printer board side that a remote service holds, and sends every
 * change through a service channel taken from the session. LoadData copies contract data into the
 * cached fields: it reuses composite children when their OID and type match, syncs the
 * OptionalFiducials list, and stores each reference as a coupler OID that the getters resolve on
 * first use. Constructors, Reload and setters call the service inside a retry loop under the
 * object lock. Setters also use a transaction scope and record the old value, so IUndo.Undo can
 * swap it back. Create, update and delete notifications patch the fields, and the Find and
 * GetChild methods walk the composites, the collection and the references.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Types = Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

    /// <summary>
    /// The board side information that is required for printing.
    /// </summary>
    [Serializable]
    public sealed partial class PrinterBoardSide : Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Architecture.Interfaces.IProxy, Architecture.Interfaces.IUndo
    {
        #region Serialization

        /// <summary>
        /// Implements IDeserializationCallback for build callback chain.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender)
        {
            // Set a reference to the current session.
            SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects go into the session's static cache, and only when a session is
            // present. Other objects are not registered at this point.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Parent links are restored last, after the session and the cache have been set up for
            // this instance.
            SetParentsAfterDeserialization();
        }

        #endregion

        #region Construction

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <remarks>This constructor only works when connecting to one SPI adapter. Please use 
        /// <see cref="PrinterBoardSide(ProxyArch.Session)"/> if you are connecting to more than one 
        /// adapter.
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterBoardSide(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterBoardSide()
        {
            // Apart from the log text, this body matches the session constructor. It asks the
            // service to create a new object and loads the data it returns, retrying on connection
            // failures. The session comes from whatever the parameterless base constructor
            // provides.
            using (new Common.Utilities.Log4NetRuntimeContextScope("PrinterBoardSide()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterBoardSide()");
                }

                // retryCount is passed by reference to the channel helpers, which decide how far
                // each failure advances it. The loop ends once the count reaches
                // MaxNumberOfRetryAttempts. With a maximum of zero or less, no attempt is made and
                // nothing is loaded.
                int retryCount = 0;

                // The lock is held for the whole retry sequence. Any other member of this instance
                // that locks LockObject waits until loading finishes or gives up.
                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // If the session already marks the service as down and is not still
                            // initializing, the helper probes the connection instead of calling
                            // the service. continue then re-tests the loop bound with the possibly
                            // advanced retryCount.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            // The service creates the object and returns its contract data, which
                            // LoadData copies into the fields. IsServiceAlive is set to true only
                            // after both steps succeed.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        // Communication error
                        catch (CommunicationException ex)
                        {
                            // Transport failures go to the helper with the counter by reference.
                            // The loop then tries again for as long as the bound allows.
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (SocketException socketEx)
                        {
                            // Socket errors are treated exactly like channel communication errors.
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                        }
                        // Application Error
                        catch (Exception ex)
                        {
                            // Any other exception is logged and rethrown unchanged. Construction
                            // ends at once, with no further attempts.
                            Logger.DoLog("PrinterBoardSide(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Constructor taking a session instance
        /// </summary>
        /// <param name="session">Session instance
        /// </param>
        public PrinterBoardSide(ProxyArch.Session session) : base(session)
        {
            // Same flow as the parameterless constructor, except that the base class receives the
            // given session. The retry limit, the liveness flags and the channel therefore all
            // come from that session.
            using (new Common.Utilities.Log4NetRuntimeContextScope("PrinterBoardSide(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterBoardSide()");
                }

                int retryCount = 0;

                lock (LockObject)
                {
                    // When the attempts run out, the loop exits without an exception and the
                    // object holds no loaded data.
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        // Communication error
                        catch (CommunicationException ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (SocketException socketEx)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                        }
                        // Application Error
                        catch (Exception ex)
                        {
                            // This log text names the session overload, so the two public
                            // constructors can be told apart in the error log.
                            Logger.DoLog("PrinterBoardSide(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="data">Server data</param>
        /// <param name="parent">Direct Parent</param>
        /// <param name="session">Session instance</param>
        internal PrinterBoardSide(Contracts.Data.Business.Objects.PrinterBoardSide data, IObject parent, Architecture.Objects.Session session) 
               : base(session) 
        { 
            // Builds a proxy from data the service has already returned, with no service call of
            // its own. Unlike the other internal constructors, it passes true as the second
            // SetParent argument. The parent is set first, then the data, and the object is added
            // to the parent's sub-object cache only after LoadData has set its OID.
            SetParent(parent, true, true);
            LoadData(data); 
            AddToServerObjectSubObjectCache(parent);
        }

        internal PrinterBoardSide(Contracts.Data.Business.Objects.PrinterBoardSide data, IObject parent, Types.AssociationId aid, Architecture.Objects.Session session) 
               : base(session) 
        { 
            // Same as the previous constructor, except for the SetParent argument and the
            // association id. The association id is the value OnUpdatedAssociation later sends to
            // the service.
            SetParent(parent, false, true);
            LoadData(data); 
            // _aid is assigned after LoadData. LoadData does not read it, so this order has no
            // effect on loading.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);}

        /// <summary>
        /// Constructor used when there is a create notification. 
        /// </summary>
        /// <param name="parent">Parent object.</param>
		/// <param name="notificationCreate">CreateNotification.</param>
		/// <param name="session">Session handle.</param>
        internal PrinterBoardSide( IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Architecture.Objects.Session session) : base(session, notificationCreate)
        {
            // Load from Contract.
		    SetParent(parent, false, true);
            // The object type is set here because this path never calls LoadData, which is where
            // the data-driven constructors set it.
            UpdateObjectType(Types.ObjectType.PrinterBoardSide);

			// Any embedded update is applied before the collection exists. The cases that
			// ProcessUpdateNotification handles itself touch only scalar, composite and reference
			// fields, never the collection.
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			// Create collection for OptionalFiducials.
            _fieldOptionalFiducials = new Architecture.Collections.ListProxy<PrinterFiducialPlacement>(SessionInstance, this, Types.AssociationId.PrinterBoardSide_m_spOptionalFiducials, false, false);
            // These five handlers forward list edits to the service. They are attached here
            // because this path skips LoadData, which is where the collection is created
            // otherwise.
            _fieldOptionalFiducials.ListAdding += OnOptionalFiducialsAdding;
            _fieldOptionalFiducials.ListRemoving += OnOptionalFiducialsRemoving;
            _fieldOptionalFiducials.ListClearing += OnOptionalFiducialsClearing;
            _fieldOptionalFiducials.ListSwapping += OnOptionalFiducialsSwapping;
            // IsLoaded is set directly because no contract data is copied on this path.
            // Registration with the parent's sub-object cache comes last, after the collection is
            // wired.
            _fieldOptionalFiducials.ListMoving += OnOptionalFiducialsMoving;IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);}

        internal PrinterBoardSide( IObject parent, Types.AssociationId aid, Architecture.Objects.Session session) 
               : base(session) 
        { 
            // Builds an empty object locally without calling the service. Fields keep their
            // initializers, for example UnderClearance 42 and UseSupportVacuumWhilePrinting
            // NotAllowed, and the collection is created empty with all handlers attached.
            SetParent(parent, false, true);
            UpdateObjectType(Types.ObjectType.PrinterBoardSide);
            _fieldOptionalFiducials = new Architecture.Collections.ListProxy<PrinterFiducialPlacement>(SessionInstance, this, Types.AssociationId.PrinterBoardSide_m_spOptionalFiducials, false, false);
            _fieldOptionalFiducials.ListAdding += OnOptionalFiducialsAdding;
            _fieldOptionalFiducials.ListRemoving += OnOptionalFiducialsRemoving;
            _fieldOptionalFiducials.ListClearing += OnOptionalFiducialsClearing;
            _fieldOptionalFiducials.ListSwapping += OnOptionalFiducialsSwapping;
            _fieldOptionalFiducials.ListMoving += OnOptionalFiducialsMoving;
            // The association id is stored so that OnUpdatedAssociation can report it later.
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Base-typed entry point. Data of any other contract type fails the as-cast and is
            // ignored silently, so the object stays as it was.
            Contracts.Data.Business.Objects.PrinterBoardSide cd = data as Contracts.Data.Business.Objects.PrinterBoardSide;
            if (cd != null) { LoadData(cd); }
        }

        /// <summary>
        /// Load server data
        /// </summary>
        /// <param name="data">Server data</param>
        internal void LoadData(Contracts.Data.Business.Objects.PrinterBoardSide data)
        {
            // The whole copy runs under the object lock, so on one instance it cannot interleave
            // with a setter, a handler or Reload, which take the same lock.
            lock (LockObject)
            {
                // A resource object that is already loaded is never refreshed. Later LoadData and
                // Reload calls return here and leave every field untouched.
                if (IsLoaded && IsResourceObject) {
                    return;
                }
                Logger.DoLog("Loading PrinterBoardSide with OID: {0}", data.OID_Long);
                // IsLoaded stays false for the whole copy and becomes true only at the very end.
                // If an exception interrupts the load, the flag remains false.
                IsLoaded = false;
                // A negative OID is looked up in the session's OID map and replaced, which also
                // changes the incoming data object in place. Example: data.OID_Long -7 with
                // MapOids[-7] = 1500 leads to SetOid(1500). A negative OID with no map entry is
                // kept as it is.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);
                base.LoadData(data);
                // The object is registered in the session cache only after SetOid. The OID used
                // for that call is therefore the final OID, after any mapping of a negative one.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                // Enum fields arrive as integers and are cast without a range check. C# accepts an
                // integer that matches no named member, and such a value prints as a plain number.
                _fieldUseSupportVacuumWhilePrinting = (Proxy.Business.Types.UseSupportVacuumWhilePrinting)data.UseSupportVacuumWhilePrinting_Int;
                _fieldFirstOrSecondPass = (Proxy.Business.Types.BoardSideProductionSequence)data.FirstOrSecondPass_Int;
                // UnderClearance is copied as it arrives. The 3 to 42 range attribute on the
                // property is not applied during loading.
                _fieldUnderClearance = data.UnderClearance;
                _fieldVacuumSource = (Proxy.Business.Types.VacuumSource)data.VacuumSource_Int;
                _fieldHoldStencil = data.HoldStencil;
                // The existing PrinterProgramData instance is reused and reloaded only when its
                // OID and object type both match the incoming data; otherwise the helper supplies
                // an instance for the new data. Example: cached OID 310 with incoming OID 310 of
                // the same type reloads in place, so references held elsewhere stay valid.
                // Incoming OID 311 replaces the cached child.
                if (data.PrinterProgram != null)
                {
                    if (_fieldPrinterProgram!=null && _fieldPrinterProgram.OID_Long == data.PrinterProgram.OID_Long && (int)_fieldPrinterProgram.ObjectType == data.PrinterProgram.ObjectType_Int)
                    {
                        _fieldPrinterProgram.LoadData(data.PrinterProgram);
                    } else {
                        _fieldPrinterProgram = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.PrinterProgramData, PrinterProgramData>(SessionInstance, data.PrinterProgram, this, Types.AssociationId.PrinterBoardSide_m_spPrinterProgram);
                    }
                }
                else
                {
                    // A null composite in the contract drops the cached child. Its former instance
                    // is no longer reachable through this object.
                    _fieldPrinterProgram = null;
                }
                // Edges follows the same reuse-or-replace rule as PrinterProgram, comparing OID
                // and object type.
                if (data.Edges != null)
                {
                    if (_fieldEdges!=null && _fieldEdges.OID_Long == data.Edges.OID_Long && (int)_fieldEdges.ObjectType == data.Edges.ObjectType_Int)
                    {
                        _fieldEdges.LoadData(data.Edges);
                    } else {
                        _fieldEdges = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.PrinterBoardEdges, PrinterBoardEdges>(SessionInstance, data.Edges, this, Types.AssociationId.PrinterBoardSide_m_spEdges);
                    }
                }
                else
                {
                    _fieldEdges = null;
                }
                // The collection is loaded by the proxy if the collection object is null.
                // If the collection property is null in the contract, and it was previously 
                // loaded, then it is cleared by calling .ClearInternal().
                if (_fieldOptionalFiducials == null)
                {
                    // If resource object then we do not need notifications.
                    if (IsResourceObject)
                    {
                        // A resource object gets a collection without an association id or change
                        // handlers. Edits to it are therefore not forwarded by this class's
                        // OptionalFiducials handlers.
                        _fieldOptionalFiducials = new Architecture.Collections.ListProxy<PrinterFiducialPlacement>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldOptionalFiducials = new Architecture.Collections.ListProxy<PrinterFiducialPlacement>(SessionInstance, this, Types.AssociationId.PrinterBoardSide_m_spOptionalFiducials, false, false);
                        _fieldOptionalFiducials.ListAdding += OnOptionalFiducialsAdding;
                        _fieldOptionalFiducials.ListRemoving += OnOptionalFiducialsRemoving;
                        _fieldOptionalFiducials.ListClearing += OnOptionalFiducialsClearing;
                        _fieldOptionalFiducials.ListSwapping += OnOptionalFiducialsSwapping;
                        _fieldOptionalFiducials.ListMoving += OnOptionalFiducialsMoving;
                    }

                    if (data.OptionalFiducials != null)
                    {
                        // On first load, each contract element is turned into a proxy whose parent
                        // is the collection, not this object. Each one is appended through
                        // AddInternal with position -1, in the order of the contract list.
                        foreach (Contracts.Data.Business.Objects.PrinterFiducialPlacement newValue in data.OptionalFiducials)
                        {
                            var newObj = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.PrinterFiducialPlacement, PrinterFiducialPlacement>(SessionInstance, newValue, _fieldOptionalFiducials, Types.AssociationId.PrinterBoardSide_m_spOptionalFiducials);
                            _fieldOptionalFiducials.AddInternal(newObj, -1);
                        }
                    }
                }
                else if (data.OptionalFiducials != null)
                {
                    // Collection already loaded; loop through and update/insert/append new instances as necessary.
                    Dictionary<long, PrinterFiducialPlacement> newIndices = Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects(_fieldOptionalFiducials, data.OptionalFiducials);
                    // Refresh of a collection that was already loaded. newList is built in the
                    // order of the contract list, sized to its count. Positions found in
                    // newIndices reuse the object stored there and reload it with the new data,
                    // while all other positions go through the helper.
                    List<PrinterFiducialPlacement> newList = new List<PrinterFiducialPlacement>(data.OptionalFiducials.Count);
                    // i counts positions in data.OptionalFiducials and is the key looked up in
                    // newIndices. It advances for every element, reused or not, so it always
                    // matches the contract position.
                    int i = 0;
                    foreach (Contracts.Data.Business.Objects.PrinterFiducialPlacement newObjData in data.OptionalFiducials)
                    {
                        PrinterFiducialPlacement newObj = null;
                        // Is it a new index?
                        if (newIndices.ContainsKey(i))
                        {
                            // Yes, use new object from "newIndices".
                            newObj = newIndices[i];
                            newObj.LoadData(newObjData);
                        }
                        else
                        {
                            // No, create a new instance.
                            newObj = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.PrinterFiducialPlacement, PrinterFiducialPlacement>(SessionInstance, newObjData, _fieldOptionalFiducials, Types.AssociationId.PrinterBoardSide_m_spOptionalFiducials);
                        }
                        // Every element of the contract list, reused or obtained from the helper,
                        // ends up in newList exactly once.
                        newList.Add(newObj);
                        ++i;
                    }
                    // SyncInternal receives the complete ordered list. After the call, the
                    // collection's membership and order follow the contract.
                    _fieldOptionalFiducials.SyncInternal(newList);
                }
                else { _fieldOptionalFiducials.ClearInternal(); }
                // A coupler stores only the referenced OID. Each cached object is set to null next
                // to it, so the next getter, search or traversal resolves it again from the new
                // OID.
                _fieldDedicatedBoardSupportId.SetOID(data.DedicatedBoardSupport_Long, SessionInstance);
                _fieldDedicatedBoardSupport = null;
                _fieldDedicatedBoardSupport180Id.SetOID(data.DedicatedBoardSupport180_Long, SessionInstance);
                _fieldDedicatedBoardSupport180 = null;
                _fieldStencilImageId.SetOID(data.StencilImage_Long, SessionInstance);
                _fieldStencilImage = null;
                // Resource objects are also placed in the static cache, the same step
                // OnDeserialization takes for deserialized resource objects.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                UpdateObjectType(Types.ObjectType.PrinterBoardSide);
                // OnLoadDataComplete runs after every field has been copied and before IsLoaded is
                // set. A hook that reads the properties therefore sees the new values.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Reloads server data.
        /// </summary>
        public override void Reload()
        {
            // Fetches fresh contract data by OID, parent id and server object id and passes it to
            // LoadData, using the same retry loop as the constructors. For a resource object that
            // is already loaded, LoadData's early return discards the fetched data.
            using (new Common.Utilities.Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterBoardSide.Reload()");
                }

                int retryCount = 0;

                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the session marks the service as down and is not initializing,
                            // the loop probes the connection instead of calling Reload_Long.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            // LoadData takes LockObject again while this method already holds it.
                            // The C# lock is re-entrant for the same thread, so the nested acquire
                            // does not block.
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        // Communication error
                        catch (CommunicationException ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (SocketException socketEx)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                        }
                        // Application Error
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterBoardSide.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            // Non-communication errors end the reload at once. The object keeps
                            // whatever state it had before the call.
                            throw;
                        }
                    }
                }
            }
        }

        #endregion

        #region Collection Operations (OptionalFiducials)

        /// <summary>
        /// Called when [optional fiducials adding].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="Architecture.Collections.ListChangeArgs"/> instance containing the event data.</param>
        private long OnOptionalFiducialsAdding(object sender, Architecture.Collections.ListChangeArgs args)
        {
            // Forwards an add to the service, identifying the item by its OID. There is no retry
            // loop here, unlike the property setters: a communication error propagates, Commit is
            // skipped and the transaction scope is disposed without committing.
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnOptionalFiducialsAdding"))
            {
                long retValue = -1;
                using (var ts = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    // The item's session is checked before the lock is taken and before anything
                    // is sent to the service.
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                    {
                        // The service receives only the item's OID, so the item must already carry
                        // the OID the service knows.
                        GetChannel().OptionalFiducialsAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((PrinterFiducialPlacement)args.Item).OID_Long);
                    }
                    ts.Commit();
                }
                // The handler returns -1 on every path. Nothing from the service call feeds into
                // the result.
                return retValue;
            }
        }

        /// <summary>
        /// Called when [optional fiducials removing].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="Architecture.Collections.ListChangeArgs"/> instance containing the event data.</param>
        private long OnOptionalFiducialsRemoving(object sender, Architecture.Collections.ListChangeArgs args)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnOptionalFiducialsRemoving"))
            {
                long retValue = -1;
                using (var ts = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The service identifies the element to remove by its position, not its
                        // OID. The index is therefore looked up in OptionalFiducials here, inside
                        // the lock.
                        GetChannel().OptionalFiducialsRemove_Long(OID_Long, ParentId_Long, ServerObjectId, OptionalFiducials.IndexOf((PrinterFiducialPlacement)args.Item));
                    }
                    ts.Commit();
                }
                return retValue;
            }
        }

        /// <summary>
        /// Called when [optional fiducials clearing].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="Architecture.Collections.ListChangeArgs"/> instance containing the event data.</param>
        private long OnOptionalFiducialsClearing(object sender, Architecture.Collections.ListChangeArgs args)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnOptionalFiducialsClearing"))
            {
                long retValue = -1;
                using (var ts = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // A clear sends only this object's identifiers. No item data or count goes
                        // to the service.
                        GetChannel().OptionalFiducialsClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                    }
                    ts.Commit();
                }
                return retValue;
            }
        }

        /// <summary>
        /// Called when [optional fiducials swapping].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="Architecture.Collections.ListChangeArgs"/> instance containing the event data.</param>
        private long OnOptionalFiducialsSwapping(object sender, Architecture.Collections.ListChangeArgs args)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnOptionalFiducialsSwapping"))
            {
                long retValue = -1;
                using (var ts = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The two values carried by the event arguments are passed to the service
                        // unchanged, in the order received, as the swap operands.
                        GetChannel().OptionalFiducialsSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }
                    ts.Commit();
                }
                return retValue;
            }
        }

        /// <summary>
        /// Called when [optional fiducials moving].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="Architecture.Collections.ListChangeArgs"/> instance containing the event data.</param>
        private long OnOptionalFiducialsMoving(object sender, Architecture.Collections.ListChangeArgs args)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnOptionalFiducialsMoving"))
            {
                long retValue = -1;
                using (var ts = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // A move forwards both event values in the order received. As with the
                        // other handlers, a failure is not retried and Commit is skipped.
                        GetChannel().OptionalFiducialsMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }
                    ts.Commit();
                }
                return retValue;
            }
        }

        #endregion

        #region Properties

        #region Getter/Setter

        #region PrinterProgram (PropertyStereoType: Composite)
        /// <summary>
        /// Setter not available because of stereotype.
        /// </summary>
        [Proxy.Architecture.Attributes.Model(true)]
        [Proxy.Architecture.Attributes.PropertyStereoType(Proxy.Architecture.Types.PropertyType.Composite)]
        [Proxy.Architecture.Attributes.Documentation("")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public PrinterProgramData PrinterProgram
        {
            // This composite child has no setter. It changes only through LoadData and through
            // create, update and delete notifications, all of which assign the backing field.
            get { return _fieldPrinterProgram; }
        }
        #endregion

        #region UseSupportVacuumWhilePrinting (PropertyStereoType: Primitive)
        /// <summary>
        /// The value of the property ''.
        /// </summary>
        [Proxy.Architecture.Attributes.Model(true)]
        [Proxy.Architecture.Attributes.PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
        [Proxy.Architecture.Attributes.Documentation("")]
        [DefaultValue(Business.Types.UseSupportVacuumWhilePrinting.NotAllowed)]
        public Proxy.Business.Types.UseSupportVacuumWhilePrinting UseSupportVacuumWhilePrinting
        {
            get { return _fieldUseSupportVacuumWhilePrinting; }
            set
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBizTypes.UseSupportVacuumWhilePrinting UseSupportVacuumWhilePrinting"))
                {
                    // An unchanged value returns early. No transaction scope, service call or
                    // rollback entry is created for it.
                    if (_fieldUseSupportVacuumWhilePrinting.Equals(value))
                    {
                        return;
                    }
                    // The transaction scope wraps the whole retry loop and is committed after the
                    // loop ends. Only an exception rethrown from inside the loop skips Commit.
                    using (var ts = new Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;

                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }

                                    // Order matters: the service is updated first, then the old
                                    // value is recorded for undo, then the cached field changes.
                                    // If the service call throws, neither the rollback record nor
                                    // the field has been touched, so the next attempt starts from
                                    // the same state.
                                    GetChannel().set_UseSupportVacuumWhilePrinting_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                    // The PropertyId recorded here is the same one IUndo.Undo
                                    // switches on to restore this field.
                                    RollbackManager.Set(_fieldUseSupportVacuumWhilePrinting, Types.PropertyId.PrinterBoardSide_UseSupportVacuumWhilePrinting, this);
                                    _fieldUseSupportVacuumWhilePrinting = value;
                                    // A successful write also marks the service as alive for the
                                    // whole session, not just this object.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                // Communication error
                                catch (CommunicationException ex)
                                {
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (SocketException socketEx)
                                {
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                                }
                                // Application Error
                                catch (Exception ex)
                                {
                                    Logger.DoLog("PrinterBoardSide:ProxyBizTypes.UseSupportVacuumWhilePrinting UseSupportVacuumWhilePrinting: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        ts.Commit();
                    }
                }
            }
        }
        #endregion

        #region FirstOrSecondPass (PropertyStereoType: Primitive)
        /// <summary>
        /// The value of the property ''.
        /// </summary>
        [Proxy.Architecture.Attributes.Model(true)]
        [Proxy.Architecture.Attributes.PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
        [Proxy.Architecture.Attributes.Documentation("")]
        [DefaultValue(Business.Types.BoardSideProductionSequence.Undefined)]
        public Proxy.Business.Types.BoardSideProductionSequence FirstOrSecondPass
        {
            get { return _fieldFirstOrSecondPass; }
            set
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBizTypes.BoardSideProductionSequence FirstOrSecondPass"))
                {
                    // Same guard, transaction and retry pattern as UseSupportVacuumWhilePrinting,
                    // applied to the production-sequence enum.
                    if (_fieldFirstOrSecondPass.Equals(value))
                    {
                        return;
                    }
                    using (var ts = new Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;

                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }

                                    // The enum is sent as its underlying integer. LoadData casts
                                    // the same integer back when the data returns from the
                                    // service.
                                    GetChannel().set_FirstOrSecondPass_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                    // The old value goes to the rollback manager only after the
                                    // service accepted the new one.
                                    RollbackManager.Set(_fieldFirstOrSecondPass, Types.PropertyId.PrinterBoardSide_FirstOrSecondPass, this);
                                    _fieldFirstOrSecondPass = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                // Communication error
                                catch (CommunicationException ex)
                                {
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (SocketException socketEx)
                                {
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                                }
                                // Application Error
                                catch (Exception ex)
                                {
                                    Logger.DoLog("PrinterBoardSide:ProxyBizTypes.BoardSideProductionSequence FirstOrSecondPass: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        ts.Commit();
                    }
                }
            }
        }
        #endregion

        #region UnderClearance (PropertyStereoType: Primitive)
        /// <summary>
        /// The value of the property ''.
        /// </summary>
        [Proxy.Architecture.Attributes.Model(true)]
        [Proxy.Architecture.Attributes.PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
        [Proxy.Architecture.Attributes.Documentation("")]
        [Proxy.Architecture.Attributes.RangeValue(3,42)]
        [DefaultValue(42)]
        public double UnderClearance
        {
            // The attributes declare a range of 3 to 42 and a default of 42, matching the field
            // initializer. The setter forwards the double exactly as given.
            get { return _fieldUnderClearance; }
            set
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_double UnderClearance"))
                {
                    // double.Equals treats two NaN values as equal, so assigning NaN a second time
                    // makes no call. 0.0 and -0.0 also compare equal, so switching between them is
                    // skipped as well.
                    if (_fieldUnderClearance.Equals(value))
                    {
                        return;
                    }
                    using (var ts = new Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;

                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }

                                    // Unlike the enum setters, the double goes to the service as
                                    // it is, with no integer conversion.
                                    GetChannel().set_UnderClearance_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldUnderClearance, Types.PropertyId.PrinterBoardSide_UnderClearance, this);
                                    // The field changes only after the service call and the
                                    // rollback record have both succeeded.
                                    _fieldUnderClearance = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                // Communication error
                                catch (CommunicationException ex)
                                {
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (SocketException socketEx)
                                {
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                                }
                                // Application Error
                                catch (Exception ex)
                                {
                                    Logger.DoLog("PrinterBoardSide:double UnderClearance: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        ts.Commit();
                    }
                }
            }
        }
        #endregion

        #region Edges (PropertyStereoType: Composite)
        /// <summary>
        /// Setter not available because of stereotype.
        /// </summary>
        [Proxy.Architecture.Attributes.Model(true)]
        [Proxy.Architecture.Attributes.PropertyStereoType(Proxy.Architecture.Types.PropertyType.Composite)]
        [Proxy.Architecture.Attributes.Documentation("")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public PrinterBoardEdges Edges
        {
            // Read-only composite, replaced only by LoadData and by create, update and delete
            // notifications.
            get { return _fieldEdges; }
        }
        #endregion

        #region OptionalFiducials (PropertyStereoType: Collection)
        /// <summary>
        /// Setter not available because of stereotype.
        /// </summary>
        [Proxy.Architecture.Attributes.Model(true)]
        [Proxy.Architecture.Attributes.PropertyStereoType(Proxy.Architecture.Types.PropertyType.Collection)]
        [Proxy.Architecture.Attributes.CollectionType("PrinterFiducialPlacement", Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Proxy.Types.ObjectStereotype.Object, Proxy.Types.PropertyId.PrinterFiducialPlacementCollection_Token1)]
        [Proxy.Architecture.Attributes.Documentation("")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Architecture.Collections.ListProxy<PrinterFiducialPlacement> OptionalFiducials
        {
            // The collection object itself is returned. When it was built with the handlers, edits
            // made through it go through the OnOptionalFiducials methods to the service.
            get { return _fieldOptionalFiducials; }
        }
        #endregion

        #region DedicatedBoardSupport (PropertyStereoType: Coupler)
		/// <summary>
        /// The value of the property '' is not part of an aggregate. 
        /// The object is owned by: 
        /// <c>Server</c>.
        /// </summary>
        [Proxy.Architecture.Attributes.Model(true)]
        [Proxy.Architecture.Attributes.PropertyStereoType(Proxy.Architecture.Types.PropertyType.Coupler)]
        [Proxy.Architecture.Attributes.Documentation("")]
        [Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DefaultValue((string)null)]
        public DedicatedBoardSupport DedicatedBoardSupport
        {
            get
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("get_ProxyBiz.DedicatedBoardSupport DedicatedBoardSupport"))
                {
                    try
                    {
                        // Lazy resolution: the coupler holds only an OID. The object is fetched or
                        // created from it on the first read and then cached until LoadData, the
                        // setter or Undo replaces it. An unloaded coupler makes the getter return
                        // null without any lookup.
                        if (_fieldDedicatedBoardSupport == null && _fieldDedicatedBoardSupportId.IsLoaded)
                        {
                            _fieldDedicatedBoardSupport = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<DedicatedBoardSupport>(SessionInstance, _fieldDedicatedBoardSupportId);
                        }
                        return _fieldDedicatedBoardSupport;
                    }
                    catch(Exception ex)
                    {
                        // Resolution errors are logged and rethrown. The cached field stays null,
                        // so the next read tries again.
                        Logger.DoLog("PrinterBoardSide:ProxyBiz.DedicatedBoardSupport DedicatedBoardSupport: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            set
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBiz.DedicatedBoardSupport DedicatedBoardSupport"))
                {
                    // Returns early when the cached object already equals the value, or when no
                    // reference is set and null is assigned. A cached null with a loaded coupler
                    // does not count as equal, so assigning the same reference before it was ever
                    // read still reaches the service.
                    if ((_fieldDedicatedBoardSupport != null && _fieldDedicatedBoardSupport.Equals(value)) || (!_fieldDedicatedBoardSupportId.IsLoaded && (value == null)))
                    {
                        return;
                    }
                    // The session check runs before the transaction scope opens and before the
                    // lock is taken.
                    ValidateObjectSessionInstances(value);
                    using (var ts = new Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;

                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }

                                    // Setting a value sends the referenced OID through the Ref
                                    // operation and stores that OID in the coupler. Clearing calls
                                    // a different operation with null and stores 0. In both
                                    // branches the rollback manager records the previous cached
                                    // object, which is still null if the reference was never read.
                                    if (value != null)
                                    {
                                        GetChannel().set_DedicatedBoardSupportRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                        _fieldDedicatedBoardSupportId.SetOID(value.OID_Long, SessionInstance);
                                        RollbackManager.Set(_fieldDedicatedBoardSupport, Types.PropertyId.PrinterBoardSide_DedicatedBoardSupportRef, this);
                                        _fieldDedicatedBoardSupport = value;
                                    }
                                    else
                                    {
                                        GetChannel().set_DedicatedBoardSupport_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                        _fieldDedicatedBoardSupportId.SetOID(0, SessionInstance);
                                        RollbackManager.Set(_fieldDedicatedBoardSupport, Types.PropertyId.PrinterBoardSide_DedicatedBoardSupportRef, this);
                                        _fieldDedicatedBoardSupport = null;
                                    }
                                    // The liveness flag is set only after the coupler and the
                                    // cached field have been updated in the chosen branch.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                // Communication error
                                catch (CommunicationException ex)
                                {
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (SocketException socketEx)
                                {
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                                }
                                // Application Error
                                catch (Exception ex)
                                {
                                    Logger.DoLog("PrinterBoardSide:ProxyBiz.DedicatedBoardSupport DedicatedBoardSupport: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        ts.Commit();
                    }
                }
            }
        }
        #endregion

        #region DedicatedBoardSupport180 (PropertyStereoType: Coupler)
		/// <summary>
        /// The value of the property '' is not part of an aggregate. 
        /// The object is owned by: 
        /// <c>Server</c>.
        /// </summary>
        [Proxy.Architecture.Attributes.Model(true)]
        [Proxy.Architecture.Attributes.PropertyStereoType(Proxy.Architecture.Types.PropertyType.Coupler)]
        [Proxy.Architecture.Attributes.Documentation("")]
        [Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DefaultValue((string)null)]
        public DedicatedBoardSupport DedicatedBoardSupport180
        {
            get
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("get_ProxyBiz.DedicatedBoardSupport DedicatedBoardSupport180"))
                {
                    try
                    {
                        // Same lazy resolution as DedicatedBoardSupport, with its own coupler and
                        // cached field. Both references resolve to the DedicatedBoardSupport type,
                        // but they are kept fully separate.
                        if (_fieldDedicatedBoardSupport180 == null && _fieldDedicatedBoardSupport180Id.IsLoaded)
                        {
                            _fieldDedicatedBoardSupport180 = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<DedicatedBoardSupport>(SessionInstance, _fieldDedicatedBoardSupport180Id);
                        }
                        return _fieldDedicatedBoardSupport180;
                    }
                    catch(Exception ex)
                    {
                        Logger.DoLog("PrinterBoardSide:ProxyBiz.DedicatedBoardSupport DedicatedBoardSupport180: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            set
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBiz.DedicatedBoardSupport DedicatedBoardSupport180"))
                {
                    // Same early-return rule as DedicatedBoardSupport, applied to this reference's
                    // coupler and cached field.
                    if ((_fieldDedicatedBoardSupport180 != null && _fieldDedicatedBoardSupport180.Equals(value)) || (!_fieldDedicatedBoardSupport180Id.IsLoaded && (value == null)))
                    {
                        return;
                    }
                    ValidateObjectSessionInstances(value);
                    using (var ts = new Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;

                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }

                                    // Mirrors the DedicatedBoardSupport branches but uses this
                                    // reference's own service operations and PropertyId, which
                                    // IUndo.Undo maps back to these two fields.
                                    if (value != null)
                                    {
                                        GetChannel().set_DedicatedBoardSupport180Ref_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                        _fieldDedicatedBoardSupport180Id.SetOID(value.OID_Long, SessionInstance);
                                        RollbackManager.Set(_fieldDedicatedBoardSupport180, Types.PropertyId.PrinterBoardSide_DedicatedBoardSupport180Ref, this);
                                        _fieldDedicatedBoardSupport180 = value;
                                    }
                                    else
                                    {
                                        GetChannel().set_DedicatedBoardSupport180_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                        _fieldDedicatedBoardSupport180Id.SetOID(0, SessionInstance);
                                        RollbackManager.Set(_fieldDedicatedBoardSupport180, Types.PropertyId.PrinterBoardSide_DedicatedBoardSupport180Ref, this);
                                        // Clearing leaves the coupler at OID 0 and the cached
                                        // field at null. Undo restores the same pair.
                                        _fieldDedicatedBoardSupport180 = null;
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                // Communication error
                                catch (CommunicationException ex)
                                {
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (SocketException socketEx)
                                {
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                                }
                                // Application Error
                                catch (Exception ex)
                                {
                                    Logger.DoLog("PrinterBoardSide:ProxyBiz.DedicatedBoardSupport DedicatedBoardSupport180: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        ts.Commit();
                    }
                }
            }
        }
        #endregion

        #region StencilImage (PropertyStereoType: Coupler)
		/// <summary>
        /// The value of the property '' is not part of an aggregate. 
        /// The object is owned by: 
        /// <c>Server</c>.
        /// </summary>
        [Proxy.Architecture.Attributes.Model(true)]
        [Proxy.Architecture.Attributes.PropertyStereoType(Proxy.Architecture.Types.PropertyType.Coupler)]
        [Proxy.Architecture.Attributes.Documentation("")]
        [Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DefaultValue((string)null)]
        public StencilImage StencilImage
        {
            get
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("get_ProxyBiz.StencilImage StencilImage"))
                {
                    try
                    {
                        // Resolves a StencilImage from its coupler on the first read and caches
                        // it. Errors are logged inside the logging context scope and then
                        // rethrown.
                        if (_fieldStencilImage == null && _fieldStencilImageId.IsLoaded)
                        {
                            _fieldStencilImage = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<StencilImage>(SessionInstance, _fieldStencilImageId);
                        }
                        return _fieldStencilImage;
                    }
                    catch(Exception ex)
                    {
                        Logger.DoLog("PrinterBoardSide:ProxyBiz.StencilImage StencilImage: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            set
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBiz.StencilImage StencilImage"))
                {
                    // An unchanged or already-empty reference returns before the session check and
                    // the transaction begin.
                    if ((_fieldStencilImage != null && _fieldStencilImage.Equals(value)) || (!_fieldStencilImageId.IsLoaded && (value == null)))
                    {
                        return;
                    }
                    ValidateObjectSessionInstances(value);
                    using (var ts = new Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;

                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }

                                    // The coupler and the cached field are updated together after
                                    // the service call, so the getter and the Find methods see the
                                    // same OID.
                                    if (value != null)
                                    {
                                        GetChannel().set_StencilImageRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                        _fieldStencilImageId.SetOID(value.OID_Long, SessionInstance);
                                        RollbackManager.Set(_fieldStencilImage, Types.PropertyId.PrinterBoardSide_StencilImageRef, this);
                                        _fieldStencilImage = value;
                                    }
                                    else
                                    {
                                        GetChannel().set_StencilImage_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                        _fieldStencilImageId.SetOID(0, SessionInstance);
                                        RollbackManager.Set(_fieldStencilImage, Types.PropertyId.PrinterBoardSide_StencilImageRef, this);
                                        _fieldStencilImage = null;
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                // Communication error
                                catch (CommunicationException ex)
                                {
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (SocketException socketEx)
                                {
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                                }
                                // Application Error
                                catch (Exception ex)
                                {
                                    Logger.DoLog("PrinterBoardSide:ProxyBiz.StencilImage StencilImage: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        ts.Commit();
                    }
                }
            }
        }
        #endregion

        #region VacuumSource (PropertyStereoType: Primitive)
        /// <summary>
        /// The value of the property ''.
        /// </summary>
        [Proxy.Architecture.Attributes.Model(true)]
        [Proxy.Architecture.Attributes.PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
        [Proxy.Architecture.Attributes.Documentation("")]
        [DefaultValue(Business.Types.VacuumSource.Any)]
        public Proxy.Business.Types.VacuumSource VacuumSource
        {
            get { return _fieldVacuumSource; }
            set
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBizTypes.VacuumSource VacuumSource"))
                {
                    // Equality on the enum compares the underlying values. Re-assigning the
                    // current value makes no service call and records nothing for undo.
                    if (_fieldVacuumSource.Equals(value))
                    {
                        return;
                    }
                    using (var ts = new Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;

                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }

                                    // The enum travels as its integer value, the same form
                                    // LoadData reads back from the contract.
                                    GetChannel().set_VacuumSource_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                    // The recorded PropertyId lets IUndo.Undo restore this field
                                    // later.
                                    RollbackManager.Set(_fieldVacuumSource, Types.PropertyId.PrinterBoardSide_VacuumSource, this);
                                    _fieldVacuumSource = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                // Communication error
                                catch (CommunicationException ex)
                                {
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (SocketException socketEx)
                                {
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                                }
                                // Application Error
                                catch (Exception ex)
                                {
                                    Logger.DoLog("PrinterBoardSide:ProxyBizTypes.VacuumSource VacuumSource: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        ts.Commit();
                    }
                }
            }
        }
        #endregion

        #region HoldStencil (PropertyStereoType: Primitive)
        /// <summary>
        /// The value of the property ''.
        /// </summary>
        [Proxy.Architecture.Attributes.Model(true)]
        [Proxy.Architecture.Attributes.PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
        [Proxy.Architecture.Attributes.Documentation("")]
        [DefaultValue(false)]
        public bool HoldStencil
        {
            get { return _fieldHoldStencil; }
            set
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_bool HoldStencil"))
                {
                    // Only a real change, from true to false or the other way, reaches the service
                    // and the rollback manager.
                    if (_fieldHoldStencil.Equals(value))
                    {
                        return;
                    }
                    using (var ts = new Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;

                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }

                                    // The bool is sent directly. The field is updated only after
                                    // the call succeeds and the old value has been recorded.
                                    GetChannel().set_HoldStencil_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldHoldStencil, Types.PropertyId.PrinterBoardSide_HoldStencil, this);
                                    _fieldHoldStencil = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                // Communication error
                                catch (CommunicationException ex)
                                {
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (SocketException socketEx)
                                {
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                                }
                                // Application Error
                                catch (Exception ex)
                                {
                                    Logger.DoLog("PrinterBoardSide:bool HoldStencil: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        ts.Commit();
                    }
                }
            }
        }
        #endregion
        #endregion // Getter/Setter

        #region RPC like Properties
        #region PrinterProgramProductName (Pseudo Property)
        /// <remarks>
        /// View doc of proxy server method remarks for this documentation.
        /// </remarks>
        /// <value>The RPC like member does not support the value attribute.&lt;d&gt;</value>
        [Proxy.Architecture.Attributes.Model(false)]
        public string PrinterProgramProductName
        {
            // Read from the service on every access and never cached. With no session, or when
            // every attempt ends in a communication error, the getter returns null.
            get
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("get_string PrinterProgramProductName"))
                {
                    string retValue = null;

                    int retryCount = 0;

                    // Unlike the other members, this getter checks SessionInstance for null before
                    // using it. It opens no transaction scope because it only reads.
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }

                                    // The service computes the name from this object's OID, parent
                                    // id and server object id.
                                    retValue = GetChannel().get_PrinterProgramProductName_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                // Communication error
                                catch (CommunicationException ex)
                                {
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (SocketException socketEx)
                                {
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                                }
                                // Application Error
                                catch (Exception ex)
                                {
                                    Logger.DoLog("PrinterBoardSide:string PrinterProgramProductName: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    return retValue;
                }
            }
        }
        #endregion
        #endregion // RpcLike
        #endregion

        #region Event
        #region OnUpdated ASSOCIATION

        /// <summary>
        /// Call to server side UpdateRef with the parameter _aid.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Sends the stored association id to the service as an integer, using the same retry
            // loop as the constructors. There is no transaction scope around the call.
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterBoardSide.OnUpdatedAssociation()");
                }

                int retryCount = 0;

                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            // A successful call marks the service as alive and ends the loop.
                            // Communication failures retry through the helpers.
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        // Communication error
                        catch (CommunicationException ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (SocketException socketEx)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                        }
                        // Application Error
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterBoardSide.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        #endregion
        #endregion // Event

        #region GetChannel
        /// <summary>
        /// Every service call in this class gets its channel through this method. The channel is
        /// requested on each call from the session manager, by service name and this object's
        /// session, and is never kept in a field.
        /// </summary>
        private Contracts.Service.Business.Objects.IPrinterBoardSide GetChannel()
        {
            return (Contracts.Service.Business.Objects.IPrinterBoardSide) Architecture.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.IPrinterBoardSide>("IPrinterBoardSide", SessionInstance);
        }
        #endregion

        #region IProxy Members

        object Architecture.Interfaces.IProxy.GetProxy()
        {
            // The IProxy interface hands out the same channel this class uses internally.
            return GetChannel();
        }

        #endregion

        #region ProcessCreateNotification
        internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // Convert AssociationId_Int to Type AssociationId
            Types.AssociationId aid = (Types.AssociationId)notificationCreate.AID_Int;
			// Dispatches on the association id carried by the notification. For the two
			// composites, a new instance is created only when none exists or the existing one has
			// OID 0. Example: cached Edges with OID 88 ignores the notification, while cached
			// Edges with OID 0 is replaced by the created instance.
			switch (aid)
			{
			case  Types.AssociationId.PrinterBoardSide_m_spEdges:
                if (_fieldEdges == null || _fieldEdges.OID_Long == 0)
                {
                    _fieldEdges = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<PrinterBoardEdges>(SessionInstance, notificationCreate, this);
				}
                break;
			case  Types.AssociationId.PrinterBoardSide_m_spOptionalFiducials:
                // Creation of collection elements is handled entirely by the collection.
                _fieldOptionalFiducials.ProcessCreateNotification(notificationCreate);
                break;
			case Types.AssociationId.PrinterBoardSide_m_spPrinterProgram:
				if (_fieldPrinterProgram == null || _fieldPrinterProgram.OID_Long == 0)
				{
					_fieldPrinterProgram = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<PrinterProgramData>(SessionInstance, notificationCreate, this);
				}
                break;
            // Association ids not listed here go to the custom hook.
            default:
				OnCustomProcessCreateNotification(notificationCreate);
                break;
			}
        }
        #endregion

        #region ProcessDeleteSubObjectNotification
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Checks PrinterProgram, then Edges, then the collection, then the custom hook, and
            // stops at the first match. true tells the caller the OID was handled here.
            if (_fieldPrinterProgram != null && (_fieldPrinterProgram as Architecture.Interfaces.IObject).OID_Long == nDeleteSubObjectOid)
            {
                // A matched composite is removed from the named server parent, when there is one,
                // before the field is cleared.
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldPrinterProgram);
                }
                _fieldPrinterProgram = null;
                return true;
            }
            if (_fieldEdges != null && (_fieldEdges as Architecture.Interfaces.IObject).OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldEdges);
                }
                _fieldEdges = null;
                return true;
            }
            // The collection decides about its own elements. A true result is passed straight back
            // to the caller.
            if (_fieldOptionalFiducials.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        #endregion

        #region ProcessUpdateNotification
        internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied in the order received, each with its own version number.
            // NewValue is unboxed with a direct cast, which needs the exact boxed type, so an int
            // in a double packet throws InvalidCastException. Enum cases accept a boxed int of the
            // matching underlying type, because the runtime allows unboxing between an enum and
            // that integer type.
            foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int newVersion = packet.Version;
                switch ((Types.PropertyId)packet.PropertyId_Int)
                {
                case Types.PropertyId.PrinterBoardSide_PrinterProgram:
                    {
                        // Composite packets replace the child through the ref field, and
                        // SetVersionAndUpdate receives the packet's version.
                        SetVersionAndUpdate(Types.PropertyId.PrinterBoardSide_PrinterProgram, newVersion, ref _fieldPrinterProgram, (PrinterProgramData)packet.NewValue);
                    }
                    break;
                case Types.PropertyId.PrinterBoardSide_UseSupportVacuumWhilePrinting:
                    {
                        SetVersionAndUpdate(Types.PropertyId.PrinterBoardSide_UseSupportVacuumWhilePrinting, newVersion, ref _fieldUseSupportVacuumWhilePrinting, (Proxy.Business.Types.UseSupportVacuumWhilePrinting)packet.NewValue);
                    }
                    break;
                case Types.PropertyId.PrinterBoardSide_FirstOrSecondPass:
                    {
                        SetVersionAndUpdate(Types.PropertyId.PrinterBoardSide_FirstOrSecondPass, newVersion, ref _fieldFirstOrSecondPass, (Proxy.Business.Types.BoardSideProductionSequence)packet.NewValue);
                    }
                    break;
                case Types.PropertyId.PrinterBoardSide_UnderClearance:
                    {
                        SetVersionAndUpdate(Types.PropertyId.PrinterBoardSide_UnderClearance, newVersion, ref _fieldUnderClearance, (double)packet.NewValue);
                    }
                    break;
                case Types.PropertyId.PrinterBoardSide_Edges:
                    {
                        SetVersionAndUpdate(Types.PropertyId.PrinterBoardSide_Edges, newVersion, ref _fieldEdges, (PrinterBoardEdges)packet.NewValue);
                    }
                    break;
                case Types.PropertyId.PrinterBoardSide_DedicatedBoardSupportRef:
                    {
                        // Reference packets carry a long OID. SetVersionAndUpdateReference
                        // receives both the cached object field and its coupler, so the two can be
                        // updated together.
                        SetVersionAndUpdateReference(Types.PropertyId.PrinterBoardSide_DedicatedBoardSupportRef, newVersion, ref _fieldDedicatedBoardSupport, _fieldDedicatedBoardSupportId, (long)packet.NewValue);
                    }
                    break;
                case Types.PropertyId.PrinterBoardSide_DedicatedBoardSupport180Ref:
                    {
                        SetVersionAndUpdateReference(Types.PropertyId.PrinterBoardSide_DedicatedBoardSupport180Ref, newVersion, ref _fieldDedicatedBoardSupport180, _fieldDedicatedBoardSupport180Id, (long)packet.NewValue);
                    }
                    break;
                case Types.PropertyId.PrinterBoardSide_StencilImageRef:
                    {
                        SetVersionAndUpdateReference(Types.PropertyId.PrinterBoardSide_StencilImageRef, newVersion, ref _fieldStencilImage, _fieldStencilImageId, (long)packet.NewValue);
                    }
                    break;
                case Types.PropertyId.PrinterBoardSide_VacuumSource:
                    {
                        SetVersionAndUpdate(Types.PropertyId.PrinterBoardSide_VacuumSource, newVersion, ref _fieldVacuumSource, (Proxy.Business.Types.VacuumSource)packet.NewValue);
                    }
                    break;
                case Types.PropertyId.PrinterBoardSide_HoldStencil:
                    {
                        SetVersionAndUpdate(Types.PropertyId.PrinterBoardSide_HoldStencil, newVersion, ref _fieldHoldStencil, (bool)packet.NewValue);
                    }
                    break;
                // Property ids not listed here go to the custom hook, one packet at a time.
                default:
                    OnCustomProcessUpdateNotification(packet);
                    break;
                }
            }
        }
        #endregion

        #region FindObject
        /// <summary>
        /// Finds an object in the proxy model 
        /// </summary>
        /// <param name="nOid">
        /// The OID to find
        /// </param>
        /// <returns>
        /// An object if found, null otherwise.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindObject(int nOid)
        {
            // The int overload widens the OID to long. All of the work happens in the long
            // overload.
            return FindObject((long)nOid);
        }


        /// <summary>
        /// Finds an object in the proxy model 
        /// </summary>
        /// <param name="nOid">
        /// The OID to find
        /// </param>
        /// <returns>
        /// An object if found, null otherwise.
        /// </returns>
        public override Architecture.Interfaces.IObject FindObject(long nOid)
        {
            Architecture.Interfaces.IObject retval = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PrinterBoardSide[{1}]:FindObject({0})", nOid, OID_Long);
            }

            // Delegates to InternalFindObject. The finally block logs the outcome on every path,
            // including when an exception is rethrown, in which case it reports a miss because
            // retval is still null.
            try
            {
                retval = InternalFindObject( nOid );
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterBoardSide.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (retval != null)
                {
                    Logger.DoLog("PrinterBoardSide[{2}].FindObject({0}) found object type: {1}", nOid, retval.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("PrinterBoardSide[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
            return retval;
        }

        #endregion

        #region FindObjectDeep
        /// <summary>
        /// A proxy recursive version of FindObject
        /// </summary>
        /// <param name="nOid">
        /// The OID to find
        /// </param>
        /// <returns>
        /// An object if found, null otherwise.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            // Widens to long and forwards to the deep search.
            return FindObjectDeep((long)nOid);
        }


        /// <summary>
        /// A proxy recursive version of FindObject
        /// </summary>
        /// <param name="nOid">
        /// The OID to find
        /// </param>
        /// <returns>
        /// An object if found, null otherwise.
        /// </returns>
        public override Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                Architecture.Interfaces.IObject retval = null;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterBoardSide[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }

                try
                {
                    // Like FindObject, but the search follows the three references and may resolve
                    // ones that were not yet read.
                    retval = InternalFindObjectDeep( nOid );
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PrinterBoardSide.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (retval != null)
                    {
                        Logger.DoLog("PrinterBoardSide[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retval.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("PrinterBoardSide[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }
                return retval;
            }
        }
        #endregion

        #region GetChildSeverObjects
        /// <summary>
        /// Recursively returns all first level child ServerObjects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">
        /// Only return dirty object marked as loaded 
        /// </param>
        /// <param name="nHierarchyLevel">
        /// Interntal param for recursiion setting.
        /// </param>
        /// <param name="dictServerObjects">
        /// The resulting objects
        /// </param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // A null dictionary is rejected before anything is logged. The dictionary is
                // filled in place, and its final count is logged even when an exception is
                // rethrown.
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterBoardSide[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }

                try
                {
                    // The hierarchy level passed in is raised by one inside the internal method
                    // before anything is recorded.
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PrinterBoardSide.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("PrinterBoardSide[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }
        #endregion

        #region GetChildSubObjects

        public override void GetChildSubObjects(System.Collections.Generic.List<Architecture.Interfaces.IObject> childObjects)
        {
            // A null list is rejected. The list is filled in place, starting with this object.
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
                Logger.DoLog("PrinterBoardSide.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion

        #region FindServerObject
        /// <summary>
        /// Find a ServerObject based on its internal Server OID existing in the Proxy instance.
        /// </summary>
        /// <param name="nServerObjectId">
        /// The internal Server OID 
        /// </param>
        /// <returns>
        /// A ServerObject or null
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            // Widens to long and forwards.
            return FindServerObject((long)nServerObjectId);
        }


        /// <summary>
        /// Find a ServerObject based on its internal Server OID existing in the Proxy instance.
        /// </summary>
        /// <param name="nServerObjectId">
        /// The internal Server OID 
        /// </param>
        /// <returns>
        /// A ServerObject or null
        /// </returns>
        public override Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            Architecture.Interfaces.IObject retval = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PrinterBoardSide[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                // Searches the children and references by server object id. This object's own OID
                // is never compared on this path.
                retval = InternalFindServerObject( nServerObjectId );
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterBoardSide.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (retval != null)
                {
                    Logger.DoLog("PrinterBoardSide[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retval.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("PrinterBoardSide[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return retval;
        }

        #endregion

        #region IsReferencedInHierarchy
        /// <summary>
        /// Determin if the OID existts in the proxy hierarchy..
        /// </summary>
        /// <param name="nOid">
        /// The OID to search for
        /// </param>
        /// <returns>
        /// true if the OID is found
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Widens to long and forwards.
            return IsReferencedInHierarchy((long)nOid);
        }


        /// <summary>
        /// Determin if the OID existts in the proxy hierarchy..
        /// </summary>
        /// <param name="nOid">
        /// The OID to search for
        /// </param>
        /// <returns>
        /// true if the OID is found
        /// </returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool retval = false;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterBoardSide[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }

                try
                {
                    // The boolean result is logged in the finally block. When an exception is
                    // rethrown, it is logged once as an error and once more with a result of
                    // false.
                    retval = InternalIsReferencedInHierarchy( nOid );
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PrinterBoardSide.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("PrinterBoardSide[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retval, OID_Long);
                }
                return retval;
            }
        }
        #endregion

        #region IUndo
		void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
		{
			// Only the first item of the operation is applied. Its Id selects the field, and its
			// Value is the value the setter passed to RollbackManager.Set. Undo changes only the
			// local fields and couplers and makes no service call.
			var item = operation[0];
			var id = item.Id;
			var val = item.Value;
			switch (id)
			{
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBoardSide_UseSupportVacuumWhilePrinting:
				    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" +  id.ToString() + "] Value ] [" + _fieldUseSupportVacuumWhilePrinting.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
					// The current value is kept in a temporary and written back into val after the
					// swap.
					object tempUseSupportVacuumWhilePrinting = _fieldUseSupportVacuumWhilePrinting;
					// The target is a value type, so a null val throws on this unboxing cast. A
					// boxed int of the enum's underlying type is accepted.
					_fieldUseSupportVacuumWhilePrinting = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.UseSupportVacuumWhilePrinting) val;
					val = tempUseSupportVacuumWhilePrinting;
				    break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBoardSide_FirstOrSecondPass:
				    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" +  id.ToString() + "] Value ] [" + _fieldFirstOrSecondPass.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
					object tempFirstOrSecondPass = _fieldFirstOrSecondPass;
					_fieldFirstOrSecondPass = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSideProductionSequence) val;
					val = tempFirstOrSecondPass;
				    break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBoardSide_UnderClearance:
				    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" +  id.ToString() + "] Value ] [" + _fieldUnderClearance.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
					object tempUnderClearance = _fieldUnderClearance;
					// (double) val must unbox a double. A boxed float or int throws
					// InvalidCastException here.
					_fieldUnderClearance = (double) val;
					val = tempUnderClearance;
				    break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBoardSide_DedicatedBoardSupportRef:
				    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" +  id.ToString() + "] Value ] [" + _fieldDedicatedBoardSupport?.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
					object tempDedicatedBoardSupport = _fieldDedicatedBoardSupport;
					// Reference undo restores the object and then re-syncs the coupler, using 0
					// when the restored value is null. This stops the getter from resolving a
					// different object from a stale OID.
					_fieldDedicatedBoardSupport = (DedicatedBoardSupport) val;
					if (_fieldDedicatedBoardSupport != null)
					{
						_fieldDedicatedBoardSupportId.SetOID(_fieldDedicatedBoardSupport.OID_Long, SessionInstance);
					}
					else
					{
						_fieldDedicatedBoardSupportId.SetOID(0, SessionInstance);
					}
					val = tempDedicatedBoardSupport;
				    break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBoardSide_DedicatedBoardSupport180Ref:
				    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" +  id.ToString() + "] Value ] [" + _fieldDedicatedBoardSupport180?.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
					object tempDedicatedBoardSupport180 = _fieldDedicatedBoardSupport180;
					// Same swap and coupler re-sync as for the first board support reference,
					// applied to the 180 fields.
					_fieldDedicatedBoardSupport180 = (DedicatedBoardSupport) val;
					if (_fieldDedicatedBoardSupport180 != null)
					{
						_fieldDedicatedBoardSupport180Id.SetOID(_fieldDedicatedBoardSupport180.OID_Long, SessionInstance);
					}
					else
					{
						_fieldDedicatedBoardSupport180Id.SetOID(0, SessionInstance);
					}
					val = tempDedicatedBoardSupport180;
				    break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBoardSide_StencilImageRef:
				    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" +  id.ToString() + "] Value ] [" + _fieldStencilImage?.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
					object tempStencilImage = _fieldStencilImage;
					// The stencil image is restored the same way, and its coupler follows the
					// restored object's OID, or 0 for null.
					_fieldStencilImage = (StencilImage) val;
					if (_fieldStencilImage != null)
					{
						_fieldStencilImageId.SetOID(_fieldStencilImage.OID_Long, SessionInstance);
					}
					else
					{
						_fieldStencilImageId.SetOID(0, SessionInstance);
					}
					val = tempStencilImage;
				    break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBoardSide_VacuumSource:
				    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" +  id.ToString() + "] Value ] [" + _fieldVacuumSource.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
					object tempVacuumSource = _fieldVacuumSource;
					_fieldVacuumSource = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VacuumSource) val;
					val = tempVacuumSource;
				    break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBoardSide_HoldStencil:
				    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" +  id.ToString() + "] Value ] [" + _fieldHoldStencil.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
					object tempHoldStencil = _fieldHoldStencil;
					// The bool unboxing needs a boxed bool. The previous value goes into val, like
					// in the other cases.
					_fieldHoldStencil = (bool) val;
					val = tempHoldStencil;
				    break;
			    default:
					// Ids not handled here go to OnCustomUndo, and its result is stored in val.
					val = OnCustomUndo(id, val);
				    break;
			}
		}

        #endregion

        #region InternalFindObject
        /// <summary>
        /// Internal implementation of [FindObject()].
        /// </summary>
        /// <param name="nOid">
        /// The OID to find
        /// </param>
        /// <returns>
        /// An object if found, null otherwise.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            // Widens to long and forwards.
            return InternalFindObject((long)nOid);
        }


        /// <summary>
        /// Internal implementation of [FindObject()].
        /// </summary>
        /// <param name="nOid">
        /// The OID to find
        /// </param>
        /// <returns>
        /// An object if found, null otherwise.
        /// </returns>
        public override Architecture.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                // Search order is this object, PrinterProgram, Edges and then the collection, each
                // checked by OID and then recursed into, followed by the custom hook; the first
                // hit wins. The couplers are not examined, so an object reachable only through a
                // reference is found only by InternalFindObjectDeep.
                if (OID_Long == nOid)
                {
                    return this;
                }
                Architecture.Interfaces.IObject retval = null;
                if (_fieldPrinterProgram != null)
                {
                    if (_fieldPrinterProgram.OID_Long == nOid)
                    {
                        return _fieldPrinterProgram;
                    }
                    retval = (_fieldPrinterProgram as Architecture.Interfaces.InternalIObject).InternalFindObject(nOid);
                    if (retval != null)
                    {
                        return retval;
                    }
                }
                if (_fieldEdges != null)
                {
                    if (_fieldEdges.OID_Long == nOid)
                    {
                        return _fieldEdges;
                    }
                    retval = (_fieldEdges as Architecture.Interfaces.InternalIObject).InternalFindObject(nOid);
                    if (retval != null)
                    {
                        return retval;
                    }
                }
                // The collection is matched by its own OID first, so the ListProxy itself can be
                // the result.
                if (_fieldOptionalFiducials != null)
                {
                    if (_fieldOptionalFiducials.OID_Long == nOid)
                    {
                        return _fieldOptionalFiducials;
                    }
                    retval = (_fieldOptionalFiducials as Architecture.Interfaces.InternalIObject).InternalFindObject(nOid);
                    if (retval != null)
                    {
                        return retval;
                    }
                }
                // Nothing matched in the composites or the collection, so the hook gets the final
                // say.
                retval = OnInternalFindObject(nOid);
                return retval;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterBoardSide.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region InternalFindObjectDeep
        /// <summary>
        /// A recursive version of InternalFindObject
        /// </summary>
        /// <param name="nOid">
        /// The OID to find
        /// </param>
        /// <returns>
        /// An object if found, null otherwise.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            // Widens to long and forwards.
            return InternalFindObjectDeep((long)nOid);
        }


        /// <summary>
        /// A recursive version of InternalFindObject
        /// </summary>
        /// <param name="nOid">
        /// The OID to find
        /// </param>
        /// <returns>
        /// An object if found, null otherwise.
        /// </returns>
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                Architecture.Interfaces.IObject retval = null;
                // Same order as InternalFindObject, then the three references. Each reference with
                // a loaded coupler but no cached object is resolved and cached before it is
                // checked, so a deep search can load referenced objects as a side effect.
                if (OID_Long == nOid)
                {
                    return this;
                }
                if (_fieldPrinterProgram != null)
                {
                    if (_fieldPrinterProgram.OID_Long == nOid)
                    {
                        return _fieldPrinterProgram;
                    }
                    retval = (_fieldPrinterProgram as Architecture.Interfaces.InternalIObject).InternalFindObjectDeep(nOid);
                    if (retval != null)
                    {
                        return retval;
                    }
                }
                if (_fieldEdges != null)
                {
                    if (_fieldEdges.OID_Long == nOid)
                    {
                        return _fieldEdges;
                    }
                    retval = (_fieldEdges as Architecture.Interfaces.InternalIObject).InternalFindObjectDeep(nOid);
                    if (retval != null)
                    {
                        return retval;
                    }
                }
                if (_fieldOptionalFiducials != null)
                {
                    if (_fieldOptionalFiducials.OID_Long == nOid)
                    {
                        return _fieldOptionalFiducials;
                    }
                    retval = (_fieldOptionalFiducials as Architecture.Interfaces.InternalIObject).InternalFindObjectDeep(nOid);
                    if (retval != null)
                    {
                        return retval;
                    }
                }
                // Resolution happens only if nothing earlier matched, because every hit returns at
                // once.
                if (_fieldDedicatedBoardSupport == null && _fieldDedicatedBoardSupportId.IsLoaded)
                {
                    _fieldDedicatedBoardSupport = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<DedicatedBoardSupport>(SessionInstance, _fieldDedicatedBoardSupportId);
                }
                if (_fieldDedicatedBoardSupport != null)
                {
                    if (_fieldDedicatedBoardSupport.OID_Long == nOid)
                    {
                        return _fieldDedicatedBoardSupport;
                    }
                    // After its own OID, the referenced object's own deep search is tried.
                    retval = (_fieldDedicatedBoardSupport as Architecture.Interfaces.InternalIObject).InternalFindObjectDeep(nOid);
                    if (retval != null)
                    {
                        return retval;
                    }
                }
                if (_fieldDedicatedBoardSupport180 == null && _fieldDedicatedBoardSupport180Id.IsLoaded)
                {
                    // The 180 reference is resolved and searched only when DedicatedBoardSupport
                    // and its subtree did not match.
                    _fieldDedicatedBoardSupport180 = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<DedicatedBoardSupport>(SessionInstance, _fieldDedicatedBoardSupport180Id);
                }
                if (_fieldDedicatedBoardSupport180 != null)
                {
                    if (_fieldDedicatedBoardSupport180.OID_Long == nOid)
                    {
                        return _fieldDedicatedBoardSupport180;
                    }
                    retval = (_fieldDedicatedBoardSupport180 as Architecture.Interfaces.InternalIObject).InternalFindObjectDeep(nOid);
                    if (retval != null)
                    {
                        return retval;
                    }
                }
                if (_fieldStencilImage == null && _fieldStencilImageId.IsLoaded)
                {
                    // The stencil image is the last reference searched before the hook.
                    _fieldStencilImage = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<StencilImage>(SessionInstance, _fieldStencilImageId);
                }
                if (_fieldStencilImage != null)
                {
                    if (_fieldStencilImage.OID_Long == nOid)
                    {
                        return _fieldStencilImage;
                    }
                    retval = (_fieldStencilImage as Architecture.Interfaces.InternalIObject).InternalFindObjectDeep(nOid);
                    if (retval != null)
                    {
                        return retval;
                    }
                }
                retval = OnInternalFindObjectDeep(nOid);
                return retval;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterBoardSide.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region InternalFindServerObject
        /// <summary>
        /// Find a ServerObject based on its internal Server OID existing in the Proxy instance.
        /// </summary>
        /// <param name="nServerObjectId">
        /// The internal Server OID 
        /// </param>
        /// <returns>
        /// A ServerObject or null
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            // Widens to long and forwards.
            return InternalFindServerObject((long)nServerObjectId);
        }


        /// <summary>
        /// Find a ServerObject based on its internal Server OID existing in the Proxy instance.
        /// </summary>
        /// <param name="nServerObjectId">
        /// The internal Server OID 
        /// </param>
        /// <returns>
        /// A ServerObject or null
        /// </returns>
        public override Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                Architecture.Interfaces.IObject retval = null;
                // The composites and the collection are searched first, by recursion. For the
                // references the coupler OID is compared, so a match is found even before the
                // object is resolved, and only then is it resolved and logged. Example: a
                // StencilImage coupler OID of 900 and a search for 900 return the StencilImage,
                // creating it from the coupler if it was not cached.
                if (_fieldPrinterProgram != null)
                {
                    retval = (_fieldPrinterProgram as Architecture.Interfaces.InternalIObject).InternalFindServerObject(nServerObjectId);
                    if (retval != null)
                    {
                        return retval;
                    }
                }
                if (_fieldEdges != null)
                {
                    retval = (_fieldEdges as Architecture.Interfaces.InternalIObject).InternalFindServerObject(nServerObjectId);
                    if (retval != null)
                    {
                        return retval;
                    }
                }
                if (_fieldOptionalFiducials != null)
                {
                    retval = (_fieldOptionalFiducials as Architecture.Interfaces.InternalIObject).InternalFindServerObject(nServerObjectId);
                    if (retval != null)
                    {
                        return retval;
                    }
                }
                // Unlike the deep search, the referenced objects are not recursed into. Only their
                // own ids are compared.
                if (_fieldDedicatedBoardSupportId.IsLoaded && _fieldDedicatedBoardSupportId.OID == nServerObjectId)
                {
                    if (_fieldDedicatedBoardSupport == null)
                    {
                        _fieldDedicatedBoardSupport = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<DedicatedBoardSupport>(SessionInstance, _fieldDedicatedBoardSupportId);
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldDedicatedBoardSupport.ObjectType);
                    return _fieldDedicatedBoardSupport;
                }
                if (_fieldDedicatedBoardSupport180Id.IsLoaded && _fieldDedicatedBoardSupport180Id.OID == nServerObjectId)
                {
                    if (_fieldDedicatedBoardSupport180 == null)
                    {
                        _fieldDedicatedBoardSupport180 = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<DedicatedBoardSupport>(SessionInstance, _fieldDedicatedBoardSupport180Id);
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldDedicatedBoardSupport180.ObjectType);
                    return _fieldDedicatedBoardSupport180;
                }
                if (_fieldStencilImageId.IsLoaded && _fieldStencilImageId.OID == nServerObjectId)
                {
                    if (_fieldStencilImage == null)
                    {
                        _fieldStencilImage = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<StencilImage>(SessionInstance, _fieldStencilImageId);
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldStencilImage.ObjectType);
                    return _fieldStencilImage;
                }
                // The hook is reached only when no child and no reference matched.
                retval = OnInternalFindServerObject(nServerObjectId);
                return retval;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterBoardSide.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region InternalGetChildServerObjects
        /// <summary>
        /// Return all child ServerObjects.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised once, so every object added by this call shares it. A call
                // with level 2 records this object's references at level 3 and passes 3 on to its
                // children.
                nHierarchyLevel += 1;
                // Composite children that are resource objects are skipped along with everything
                // below them.
                if (_fieldPrinterProgram != null && !_fieldPrinterProgram.IsResourceObject)
                {
                    (_fieldPrinterProgram as Architecture.Interfaces.InternalIObject).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldEdges != null && !_fieldEdges.IsResourceObject)
                {
                    (_fieldEdges as Architecture.Interfaces.InternalIObject).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldOptionalFiducials != null && !_fieldOptionalFiducials.IsResourceObject)
                {
                    (_fieldOptionalFiducials as Architecture.Interfaces.InternalIObject).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // When bOnlyIncludeLoaded is set, an unresolved reference stays unresolved and is
                // not reported. Otherwise the coupler is resolved first.
                if (!bOnlyIncludeLoaded && _fieldDedicatedBoardSupport == null && _fieldDedicatedBoardSupportId.IsLoaded)
                {
                    _fieldDedicatedBoardSupport = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<DedicatedBoardSupport>(SessionInstance, _fieldDedicatedBoardSupportId);
                }
                if (_fieldDedicatedBoardSupport != null && _fieldDedicatedBoardSupport.IsServerObject)
                {
                    // An object already in the dictionary keeps the level it was first recorded
                    // with. Recursion into it still happens either way.
                    if (!dictServerObjects.ContainsKey(_fieldDedicatedBoardSupport as Architecture.BaseClasses.ServerObjectBase))
                    {
                        dictServerObjects.Add(_fieldDedicatedBoardSupport as Architecture.BaseClasses.ServerObjectBase, nHierarchyLevel);
                    }
                    (_fieldDedicatedBoardSupport as Architecture.Interfaces.InternalIObject).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (!bOnlyIncludeLoaded && _fieldDedicatedBoardSupport180 == null && _fieldDedicatedBoardSupport180Id.IsLoaded)
                {
                    _fieldDedicatedBoardSupport180 = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<DedicatedBoardSupport>(SessionInstance, _fieldDedicatedBoardSupport180Id);
                }
                // The 180 reference follows the same resolve, add and recurse sequence.
                if (_fieldDedicatedBoardSupport180 != null && _fieldDedicatedBoardSupport180.IsServerObject)
                {
                    if (!dictServerObjects.ContainsKey(_fieldDedicatedBoardSupport180 as Architecture.BaseClasses.ServerObjectBase))
                    {
                        dictServerObjects.Add(_fieldDedicatedBoardSupport180 as Architecture.BaseClasses.ServerObjectBase, nHierarchyLevel);
                    }
                    (_fieldDedicatedBoardSupport180 as Architecture.Interfaces.InternalIObject).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (!bOnlyIncludeLoaded && _fieldStencilImage == null && _fieldStencilImageId.IsLoaded)
                {
                    _fieldStencilImage = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<StencilImage>(SessionInstance, _fieldStencilImageId);
                }
                // Only references that report IsServerObject are added and recursed into.
                if (_fieldStencilImage != null && _fieldStencilImage.IsServerObject)
                {
                    if (!dictServerObjects.ContainsKey(_fieldStencilImage as Architecture.BaseClasses.ServerObjectBase))
                    {
                        dictServerObjects.Add(_fieldStencilImage as Architecture.BaseClasses.ServerObjectBase, nHierarchyLevel);
                    }
                    (_fieldStencilImage as Architecture.Interfaces.InternalIObject).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The hook sees the raised level and the same dictionary.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterBoardSide.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region InternalGetChildSubObjects
        /// <summary>
        /// Return this object and all child sub objects.
        /// </summary>
        /// <param name="childObjects">
        /// The found objects.
        /// </param>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is added first, before its children. Resource and named composites
                // are excluded together with their subtrees, and referenced objects are never
                // added.
                childObjects.Add(this);
                if (_fieldPrinterProgram != null && !_fieldPrinterProgram.IsResourceObject && !_fieldPrinterProgram.IsNamedObject)
                {
                    (_fieldPrinterProgram as Architecture.Interfaces.InternalIObject).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldEdges != null && !_fieldEdges.IsResourceObject && !_fieldEdges.IsNamedObject)
                {
                    (_fieldEdges as Architecture.Interfaces.InternalIObject).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldOptionalFiducials != null && !_fieldOptionalFiducials.IsResourceObject && !_fieldOptionalFiducials.IsNamedObject)
                {
                    (_fieldOptionalFiducials as Architecture.Interfaces.InternalIObject).InternalGetChildSubObjects(childObjects);
                }
                // The hook runs after the built-in children, so its additions come last in the
                // list.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterBoardSide.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region InternalIsReferencedInHierarchy
        /// <summary>
        /// Determin if the OID existts in the proxy hierarchy..
        /// </summary>
        /// <param name="nOid">
        /// The OID to search for
        /// </param>
        /// <returns>
        /// true if the OID is found
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Widens to long and forwards.
            return InternalIsReferencedInHierarchy((long)nOid);
        }


        /// <summary>
        /// Determin if the OID existts in the proxy hierarchy..
        /// </summary>
        /// <param name="nOid">
        /// The OID to search for
        /// </param>
        /// <returns>
        /// true if the OID is found
        /// </returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // Checks this object, the composites and the collection, then the three
                // references, recursing into each, then the hook. Unlike InternalFindObjectDeep it
                // never resolves couplers, so a reference that was never read is not examined and
                // its OID gives false unless the hook reports it.
                if (OID_Long == nOid)
                {
                    return true;
                }
                if (_fieldPrinterProgram != null)
                {
                    if (_fieldPrinterProgram.OID_Long == nOid)
                    {
                        return true;
                    }
                    if ((_fieldPrinterProgram as Architecture.Interfaces.InternalIObject).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldEdges != null)
                {
                    if (_fieldEdges.OID_Long == nOid)
                    {
                        return true;
                    }
                    if ((_fieldEdges as Architecture.Interfaces.InternalIObject).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldOptionalFiducials != null)
                {
                    if (_fieldOptionalFiducials.OID_Long == nOid)
                    {
                        return true;
                    }
                    if ((_fieldOptionalFiducials as Architecture.Interfaces.InternalIObject).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // Only a cached reference object is checked. The coupler's OID alone does not
                // count as a match here.
                if (_fieldDedicatedBoardSupport != null)
                {
                    if (_fieldDedicatedBoardSupport.OID_Long == nOid)
                    {
                        return true;
                    }
                    if ((_fieldDedicatedBoardSupport as Architecture.Interfaces.InternalIObject).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldDedicatedBoardSupport180 != null)
                {
                    if (_fieldDedicatedBoardSupport180.OID_Long == nOid)
                    {
                        return true;
                    }
                    if ((_fieldDedicatedBoardSupport180 as Architecture.Interfaces.InternalIObject).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldStencilImage != null)
                {
                    if (_fieldStencilImage.OID_Long == nOid)
                    {
                        return true;
                    }
                    if ((_fieldStencilImage as Architecture.Interfaces.InternalIObject).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                // The hook decides when nothing cached in this object matched.
                return OnInternalIsReferencedInHierarchy( nOid );
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterBoardSide.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region Fields
		/// <summary>
		/// This modifier and the field declaration after the region directives form one
		/// declaration. Fields written without a modifier are private by default in a C# class.
		/// </summary>
		private 
        #region Fields from Instance

		#region PrinterProgram (PropertyStereoType: Composite)
	    
		PrinterProgramData _fieldPrinterProgram;

		#endregion
		#region UseSupportVacuumWhilePrinting (PropertyStereoType: Primitive)
		    
		/// <summary>
		/// Starts at NotAllowed, the same value as the property's DefaultValue attribute, until
		/// LoadData or a setter changes it.
		/// </summary>
		Proxy.Business.Types.UseSupportVacuumWhilePrinting _fieldUseSupportVacuumWhilePrinting = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.UseSupportVacuumWhilePrinting.NotAllowed;

		#endregion
		#region FirstOrSecondPass (PropertyStereoType: Primitive)
		    
		/// <summary>
		/// Starts at the enum's zero value until LoadData, the setter, an update notification or
		/// Undo assigns it.
		/// </summary>
		Proxy.Business.Types.BoardSideProductionSequence _fieldFirstOrSecondPass;

		#endregion
		#region UnderClearance (PropertyStereoType: Primitive)
		    
		/// <summary>
		/// Starts at 42, which matches both the DefaultValue and the upper bound of the RangeValue
		/// attribute.
		/// </summary>
		double _fieldUnderClearance = 42;

		#endregion
		#region Edges (PropertyStereoType: Composite)
	    
		/// <summary>
		/// Null until LoadData or a create notification supplies edges. Set back to null by a
		/// delete notification or by contract data without edges.
		/// </summary>
		PrinterBoardEdges _fieldEdges;

		#endregion
		#region OptionalFiducials (PropertyStereoType: Collection)
	    
        /// <summary>
        /// Created in LoadData or in the two constructors that build an object locally. Its
        /// elements take the collection as their parent.
        /// </summary>
        Architecture.Collections.ListProxy<PrinterFiducialPlacement> _fieldOptionalFiducials;

		#endregion
		#region DedicatedBoardSupport (PropertyStereoType: Coupler)
		/// <summary>
		/// The coupler instance is never replaced; only its OID changes through SetOID. It pairs
		/// with the cached object field below, which can stay null while the coupler is loaded,
		/// until something reads it.
		/// </summary>
		private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldDedicatedBoardSupportId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
		DedicatedBoardSupport _fieldDedicatedBoardSupport;

		#endregion
		#region DedicatedBoardSupport180 (PropertyStereoType: Coupler)
		/// <summary>
		/// Coupler for the second board support reference. It is kept separate from the first,
		/// although both resolve to the same type.
		/// </summary>
		private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldDedicatedBoardSupport180Id = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
		DedicatedBoardSupport _fieldDedicatedBoardSupport180;

		#endregion
		#region StencilImage (PropertyStereoType: Coupler)
		/// <summary>
		/// Coupler for the stencil image reference, paired with the cached StencilImage field that
		/// follows.
		/// </summary>
		private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldStencilImageId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
		StencilImage _fieldStencilImage;

		#endregion
		#region VacuumSource (PropertyStereoType: Primitive)
		    
		/// <summary>
		/// Starts at the enum's zero value until data or a setter provides one.
		/// </summary>
		Proxy.Business.Types.VacuumSource _fieldVacuumSource;

		#endregion
		#region HoldStencil (PropertyStereoType: Primitive)
		    
		/// <summary>
		/// Starts false, matching the property's DefaultValue attribute.
		/// </summary>
		bool _fieldHoldStencil;

		#endregion
        #endregion // Fields from Instance
        #endregion // Fields
    }
}
