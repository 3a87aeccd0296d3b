/*
 * Keeps a client-side PrinterProgramData proxy in step with its server object: Reload pulls the
 * server state into this instance, the property setters push value and reference changes to the
 * server, and the private handlers forward add, remove, clear, swap and move operations on the
 * Squeegees, VerificationItems and Barcodes lists. Every server call goes through GetChannel()
 * with the OID_Long, ParentId_Long and ServerObjectId triple, and runs while LockObject is held,
 * so calls on one instance are serialized. Reload and the setters retry up to
 * SessionInstance.MaxNumberOfRetryAttempts and check service liveness first; the list handlers
 * make one attempt. Writes run in a TransactionScope on the same session that commits only after
 * the server call returns.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class PrinterProgramData
    {
#region Methods
        /// <summary>
        /// Replaces this object's local state with the server's copy through LoadData. On success
        /// it marks the service alive and returns at once. If the retry counter reaches the limit
        /// first, the loop ends and the method returns without loading anything and without raising
        /// an exception, so callers cannot tell from the return that nothing changed.
        /// </summary>
        public override void Reload()
        {
            // The scope is disposed when the method leaves, on return and on a rethrown exception
            // alike, so the context name only covers this call.
            using (new Common.Utilities.Log4NetRuntimeContextScope("Reload"))
            {
                // The check keeps the message from being logged when debug output is off.
                if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    Common.Proxy.Logging.Logger.DoLog("Starting PrinterProgramData.Reload()", new object[0]);
                }

                // Counts attempts across all loop passes; ForceCheckAlive and
                // HandleCommunicationError both take it by reference, and the loop only stops
                // without success once they have moved it up to MaxNumberOfRetryAttempts.
                int retryCount = 0;

                // The lock is held for the whole retry loop, including liveness checks and error
                // handling, so no other locked call on this instance can interleave with a reload.
                lock (LockObject)
                {
                    // Example: with a limit of 3, the loop keeps trying until the helpers have
                    // moved the counter to 3; a successful pass returns earlier no matter how many
                    // attempts were used.
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the session is initializing, the server call is attempted even
                            // if the service is not marked alive; otherwise a dead service is
                            // probed first and that pass makes no server call.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // This pass only probes the connection; the next iteration tries
                                // the reload again if the counter is still below the limit.
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // The three identifiers locate this object on the server; the
                                // returned contract object carries the full state to copy in.
                                SiplacePro.Contracts.Data.Business.Objects.PrinterProgramData data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                // LoadData runs inside the lock, so no other locked call on this
                                // instance sees a half-loaded state.
                                LoadData(data);
                                // A successful round trip restores the alive flag, so later calls
                                // on the same session skip the liveness probe.
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            // WCF communication faults are treated as transient and go to the
                            // shared handler, which gets the counter by reference; the loop then
                            // tries again.
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            // Socket errors are handled the same way as WCF communication faults,
                            // so both kinds of network failure use the same retry budget.
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            // Any other exception is treated as non-transient: it is logged at
                            // error level and rethrown at once without using up further retries.
                            Common.Proxy.Logging.Logger.DoLog("PrinterProgramData.Reload(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Forwards an item added to the Squeegees list to the server by passing the new item's
        /// OID_Long. It is the only handler here that returns the value given back by the channel;
        /// every other handler returns -1.
        /// </summary>
        private long OnSqueegeesAdding(object sender, Architecture.Collections.ListChangeArgs args)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnSqueegeesAdding"))
            {
                // Stays -1 if the channel call throws, though in that case the exception escapes
                // and the value is never returned.
                long newState = -1;

                // The transaction is opened before validation, so a validation failure also leaves
                // the scope uncommitted.
                using (Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    // Checks that the added item belongs to an acceptable session before any
                    // server call is made.
                    ValidateObjectSessionInstances(args.Item);

                    // Only the channel call is locked; validation and commit run outside the lock.
                    lock (LockObject)
                    {
                        // The cast assumes the list holds only Squeegee objects; another type
                        // throws InvalidCastException here.
                        newState = GetChannel().SqueegeesAdd2_Long(OID_Long, ParentId_Long, ServerObjectId, ((Squeegee)args.Item).OID_Long);
                    }

                    // Reached only when the channel call returns normally; on an exception the
                    // scope is disposed without Commit.
                    ts.Commit();
                }

                return newState;
            }
        }

        /// <summary>
        /// Forwards a removal from the Squeegees list to the server, identifying the item by its
        /// current position rather than by its OID.
        /// </summary>
        private long OnSqueegeesRemoving(object sender, Architecture.Collections.ListChangeArgs args)
        { 
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnSqueegeesRemoving"))
            {
                long newState = -1;

                using (Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The index is read from the local list at call time, so it only matches
                        // the server's list if the item is still in the local list and both lists
                        // have the same order.
                        GetChannel().SqueegeesRemove_Long(OID_Long, ParentId_Long, ServerObjectId, Squeegees.IndexOf((Squeegee)args.Item));
                    }

                    ts.Commit();
                }

                // Always -1, because the remove call's result is not kept.
                return newState;
            }
        }

        /// <summary>
        /// Asks the server to empty the Squeegees list of this object; no item data is sent.
        /// </summary>
        private long OnSqueegeesClearing(object sender, Architecture.Collections.ListChangeArgs args)
        { 
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnSqueegeesClearing"))
            {
                long newState = -1;

                using (Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Only the owner's identifiers are sent, so the server clears the whole
                        // list in one call.
                        GetChannel().SqueegeesClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                    }

                    ts.Commit();
                }

                return newState;
            }
        }

        /// <summary>
        /// Forwards a swap of two positions in the Squeegees list; Value1 and Value2 are passed
        /// through as given, with no range check on this side.
        /// </summary>
        private long OnSqueegeesSwapping(object sender, Architecture.Collections.ListChangeArgs args)
        { 
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnSqueegeesSwapping"))
            {
                long newState = -1;

                using (Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Example: Value1 = 0 and Value2 = 2 ask the server to exchange the first
                        // and third squeegees.
                        GetChannel().SqueegeesSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }

                    ts.Commit();
                }

                return newState;
            }
        }

        /// <summary>
        /// Forwards a move within the Squeegees list, passing Value1 and Value2 unchanged, as in
        /// the swap handler.
        /// </summary>
        private long OnSqueegeesMoving(object sender, Architecture.Collections.ListChangeArgs args)
        { 
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnSqueegeesMoving"))
            {
                long newState = -1;

                using (Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Which of the two values is the source and which the target is set by the
                        // server method; this side only forwards them.
                        GetChannel().SqueegeesMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }

                    ts.Commit();
                }

                return newState;
            }
        }

        /// <summary>
        /// Forwards an added VerificationItem to the server by OID, following the same validate,
        /// lock, call and commit steps as the squeegee add handler.
        /// </summary>
        private long OnVerificationItemsAdding(object sender, Architecture.Collections.ListChangeArgs args)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnVerificationItemsAdding"))
            {
                long newState = -1;

                using (Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Item);

                    lock (LockObject)
                    {
                        // Unlike the squeegee add, this channel call's result is discarded and the
                        // handler returns -1.
                        GetChannel().VerificationItemsAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((VerificationItem)args.Item).OID_Long);
                    }

                    ts.Commit();
                }

                return newState;
            }
        }

        /// <summary>
        /// Forwards a removal from VerificationItems by the item's current index in the local list.
        /// </summary>
        private long OnVerificationItemsRemoving(object sender, Architecture.Collections.ListChangeArgs args)
        { 
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnVerificationItemsRemoving"))
            {
                long newState = -1;

                using (Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The index comes from VerificationItems, not from the sender, so it
                        // depends on that list still holding the item when the handler runs.
                        GetChannel().VerificationItemsRemove_Long(OID_Long, ParentId_Long, ServerObjectId, VerificationItems.IndexOf((VerificationItem)args.Item));
                    }

                    ts.Commit();
                }

                return newState;
            }
        }

        /// <summary>
        /// Asks the server to clear every verification item of this object in one call.
        /// </summary>
        private long OnVerificationItemsClearing(object sender, Architecture.Collections.ListChangeArgs args)
        { 
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnVerificationItemsClearing"))
            {
                long newState = -1;

                using (Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().VerificationItemsClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                    }

                    ts.Commit();
                }

                return newState;
            }
        }

        /// <summary>
        /// Forwards a swap of two VerificationItems positions, passing Value1 and Value2 through
        /// without checking them.
        /// </summary>
        private long OnVerificationItemsSwapping(object sender, Architecture.Collections.ListChangeArgs args)
        { 
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnVerificationItemsSwapping"))
            {
                long newState = -1;

                using (Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().VerificationItemsSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }

                    ts.Commit();
                }

                return newState;
            }
        }

        /// <summary>
        /// Forwards a move within VerificationItems using Value1 and Value2 as given.
        /// </summary>
        private long OnVerificationItemsMoving(object sender, Architecture.Collections.ListChangeArgs args)
        { 
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnVerificationItemsMoving"))
            {
                long newState = -1;

                using (Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().VerificationItemsMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }

                    ts.Commit();
                }

                return newState;
            }
        }

        /// <summary>
        /// Forwards an added barcode placement to the server by OID after checking its session; the
        /// return value is always -1.
        /// </summary>
        private long OnBarcodesAdding(object sender, Architecture.Collections.ListChangeArgs args)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnBarcodesAdding"))
            {
                long newState = -1;

                using (Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Item);

                    lock (LockObject)
                    {
                        // The list is expected to hold PrinterBarcodePlacement objects; any other
                        // item type fails on this cast before the server is called.
                        GetChannel().BarcodesAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((PrinterBarcodePlacement)args.Item).OID_Long);
                    }

                    ts.Commit();
                }

                return newState;
            }
        }

        /// <summary>
        /// Forwards a removal from Barcodes by the item's current position in the local list.
        /// </summary>
        private long OnBarcodesRemoving(object sender, Architecture.Collections.ListChangeArgs args)
        { 
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnBarcodesRemoving"))
            {
                long newState = -1;

                using (Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // If the local list order differs from the server's, this index points at
                        // a different barcode on the server.
                        GetChannel().BarcodesRemove_Long(OID_Long, ParentId_Long, ServerObjectId, Barcodes.IndexOf((PrinterBarcodePlacement)args.Item));
                    }

                    ts.Commit();
                }

                return newState;
            }
        }

        /// <summary>
        /// Asks the server to clear all barcode placements of this object.
        /// </summary>
        private long OnBarcodesClearing(object sender, Architecture.Collections.ListChangeArgs args)
        { 
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnBarcodesClearing"))
            {
                long newState = -1;

                using (Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().BarcodesClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                    }

                    ts.Commit();
                }

                return newState;
            }
        }

        /// <summary>
        /// Forwards a swap of two Barcodes positions, passing Value1 and Value2 unchanged.
        /// </summary>
        private long OnBarcodesSwapping(object sender, Architecture.Collections.ListChangeArgs args)
        { 
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnBarcodesSwapping"))
            {
                long newState = -1;

                using (Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().BarcodesSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }

                    ts.Commit();
                }

                return newState;
            }
        }

        /// <summary>
        /// Forwards a move within Barcodes; like every list handler here, it makes one attempt with
        /// no retry loop, so a communication error goes straight to the caller.
        /// </summary>
        private long OnBarcodesMoving(object sender, Architecture.Collections.ListChangeArgs args)
        { 
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnBarcodesMoving"))
            {
                long newState = -1;

                using (Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().BarcodesMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }

                    ts.Commit();
                }

                return newState;
            }
        }

#endregion

#region Properties
        /// <summary>
        /// Writes go to the server first and change the local field only after the server call has
        /// returned; the getter reads only the cached field.
        /// </summary>
        [Architecture.Attributes.RangeValue(255)]
        [System.ComponentModel.DefaultValue("")]
        [Architecture.Attributes.Documentation("")]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public string ProductName
        {
            get
            {
                return _fieldProductName;
            }
            set
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_string ProductName"))
                {
                    // Setting the same string again returns before any transaction or server call
                    // is made.
                    if (_fieldProductName.Equals(value))
                    {
                        return;
                    }

                    // The transaction covers the whole retry loop and is committed only after the
                    // loop ends.
                    using (Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;

                        // The lock keeps other locked calls on this instance from changing the
                        // field between the server write and the local update.
                        lock (LockObject)
                        {
                            // If retries run out, the loop ends without changing the field and the
                            // transaction is still committed, since nothing is thrown.
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // As in Reload, a dead service is probed unless the session is
                                    // still initializing.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        // The server is updated first; if this throws, the local
                                        // field and the rollback record stay as they were.
                                        GetChannel().set_ProductName_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // Records the old value before it is overwritten, keyed by
                                        // the property id, so it can be restored if the change is
                                        // rolled back.
                                        RollbackManager.Set(_fieldProductName, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterProgramData_ProductName, this);
                                        // The cached field changes only after the server has
                                        // accepted the value.
                                        _fieldProductName = value;
                                        SessionInstance.IsServiceAlive = true;
                                        // break leaves the retry loop so execution continues to
                                        // the commit, where Reload uses return instead.
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    // Non-communication failures are logged and rethrown, which
                                    // leaves the transaction uncommitted.
                                    Common.Proxy.Logging.Logger.DoLog("PrinterProgramData:string ProductName: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                                    throw;
                                }
                            }
                        }

                        ts.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same sequence as ProductName: skip when equal, send to the server, record
        /// the old value for rollback, then store locally.
        /// </summary>
        [Architecture.Attributes.RangeValue(255)]
        [System.ComponentModel.DefaultValue("")]
        [Architecture.Attributes.Documentation("")]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public string ProductId
        {
            get
            {
                return _fieldProductId;
            }
            set
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_string ProductId"))
                {
                    // A value equal to the current one causes no server traffic.
                    if (_fieldProductId.Equals(value))
                    {
                        return;
                    }

                    using (Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(SessionInstance))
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
                                    }
                                    else
                                    {
                                        // The new id is sent before anything local changes, so a
                                        // failed call leaves _fieldProductId intact.
                                        GetChannel().set_ProductId_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // The rollback entry uses the ProductId property id so the
                                        // right field can be restored.
                                        RollbackManager.Set(_fieldProductId, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterProgramData_ProductId, this);
                                        _fieldProductId = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    Common.Proxy.Logging.Logger.DoLog("PrinterProgramData:string ProductId: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                                    throw;
                                }
                            }
                        }

                        ts.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// A reference to a separate server object held as a coupler id plus a lazily resolved
        /// cached instance; the getter resolves the id on demand and the setter keeps both parts in
        /// step.
        /// </summary>
        [Architecture.Attributes.Documentation("")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [System.ComponentModel.DefaultValue(null)]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Coupler)]
        public PrinterDeposition Deposition
        {
            get
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("get_ProxyBiz.PrinterDeposition Deposition"))
                {
                    try
                    {
                        // Resolves only when nothing is cached and the coupler id is loaded; once
                        // resolved, the instance is reused on later reads.
                        if (_fieldDeposition == null && _fieldDepositionId.IsLoaded)
                        {
                            // Turns the stored coupler id into a PrinterDeposition instance for
                            // this session.
                            _fieldDeposition = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterDeposition>(SessionInstance, _fieldDepositionId);
                        }

                        // Returns null when no id is loaded and nothing is cached.
                        return _fieldDeposition;
                    }
                    catch (System.Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("PrinterProgramData:ProxyBiz.PrinterDeposition Deposition: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                        throw;
                    }
                }
            }
            set
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBiz.PrinterDeposition Deposition"))
                {
                    // Skips the server call when the cached object equals the new value, or when
                    // nothing is referenced and null is being set. An id that is loaded but not
                    // yet resolved skips neither test, so such a value is sent to the server even
                    // if it is unchanged.
                    if ((_fieldDeposition != null && _fieldDeposition.Equals(value)) || (!_fieldDepositionId.IsLoaded && value == null))
                    {
                        return;
                    }

                    // Runs before the transaction opens, so a rejected value never reaches the
                    // server.
                    ValidateObjectSessionInstances(value);

                    using (Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(SessionInstance))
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
                                    }
                                    else
                                    {
                                        // Setting an object and clearing the reference use two
                                        // different server methods.
                                        if (value != null)
                                        {
                                            // Sends only the target's OID; the server links the
                                            // existing object.
                                            GetChannel().set_DepositionRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                            // Updates the coupler id before the cache so a later
                                            // getter call finds an id that matches the cached
                                            // object.
                                            _fieldDepositionId.SetOID(value.OID_Long, SessionInstance);
                                            // The previously cached object, which may be null, is
                                            // recorded for rollback.
                                            RollbackManager.Set(_fieldDeposition, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterProgramData_DepositionRef, this);
                                            _fieldDeposition = value;
                                        }
                                        else
                                        {
                                            // Clearing calls the non-Ref server method with null
                                            // instead of an OID.
                                            GetChannel().set_Deposition_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                            // Resetting the id to 0 marks the reference as empty
                                            // on this side.
                                            _fieldDepositionId.SetOID(0L, SessionInstance);
                                            RollbackManager.Set(_fieldDeposition, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterProgramData_DepositionRef, this);
                                            _fieldDeposition = null;
                                        }

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    Common.Proxy.Logging.Logger.DoLog("PrinterProgramData:ProxyBiz.PrinterDeposition Deposition: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                                    throw;
                                }
                            }
                        }

                        ts.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Exposes the list proxy as read-only, so the Squeegees list instance itself cannot be
        /// replaced from outside.
        /// </summary>
        [Architecture.Attributes.Documentation("")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.CollectionType("Squeegee", Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.ServerObject, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeesCollection_Token1)]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        public Architecture.Collections.ListProxy<Squeegee> Squeegees
        {
            get
            {
                // Changes made through this list reach the server through the OnSqueegees handlers
                // above, not through this getter.
                return _fieldSqueegees;
            }
        }

        /// <summary>
        /// Same coupler design as Deposition: a cached SeparationProcess backed by
        /// _fieldSeparationProcessId, resolved on first read.
        /// </summary>
        [Architecture.Attributes.Documentation("")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [System.ComponentModel.DefaultValue(null)]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Coupler)]
        public SeparationProcess SeparationProcess
        {
            get
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("get_ProxyBiz.SeparationProcess SeparationProcess"))
                {
                    try
                    {
                        // Resolves only when no instance is cached and an id is loaded; otherwise
                        // the cache, possibly null, is returned unchanged.
                        if (_fieldSeparationProcess == null && _fieldSeparationProcessId.IsLoaded)
                        {
                            _fieldSeparationProcess = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<SeparationProcess>(SessionInstance, _fieldSeparationProcessId);
                        }

                        return _fieldSeparationProcess;
                    }
                    catch (System.Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("PrinterProgramData:ProxyBiz.SeparationProcess SeparationProcess: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                        throw;
                    }
                }
            }
            set
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBiz.SeparationProcess SeparationProcess"))
                {
                    // Equality with the cached instance, or null while no id is loaded, means
                    // there is nothing to send.
                    if ((_fieldSeparationProcess != null && _fieldSeparationProcess.Equals(value)) || (!_fieldSeparationProcessId.IsLoaded && value == null))
                    {
                        return;
                    }

                    ValidateObjectSessionInstances(value);

                    using (Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(SessionInstance))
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
                                    }
                                    else
                                    {
                                        if (value != null)
                                        {
                                            // An object is linked through the Ref server method by
                                            // its OID, then the local id, rollback entry and cache
                                            // are updated in that order.
                                            GetChannel().set_SeparationProcessRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                            _fieldSeparationProcessId.SetOID(value.OID_Long, SessionInstance);
                                            RollbackManager.Set(_fieldSeparationProcess, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterProgramData_SeparationProcessRef, this);
                                            _fieldSeparationProcess = value;
                                        }
                                        else
                                        {
                                            // A null value clears the reference on the server and
                                            // resets the local id to 0 before the cached object is
                                            // dropped.
                                            GetChannel().set_SeparationProcess_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                            _fieldSeparationProcessId.SetOID(0L, SessionInstance);
                                            RollbackManager.Set(_fieldSeparationProcess, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterProgramData_SeparationProcessRef, this);
                                            _fieldSeparationProcess = null;
                                        }

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    Common.Proxy.Logging.Logger.DoLog("PrinterProgramData:ProxyBiz.SeparationProcess SeparationProcess: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                                    throw;
                                }
                            }
                        }

                        ts.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// A composite part held directly by this object, with no setter and no server call in this
        /// getter.
        /// </summary>
        [Architecture.Attributes.Documentation("")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Composite)]
        public PrinterCleaning Cleaning
        {
            get
            {
                // Returns the stored instance unchanged; nothing is resolved lazily here, unlike
                // the coupler properties.
                return _fieldCleaning;
            }
        }

#endregion
    }
}
