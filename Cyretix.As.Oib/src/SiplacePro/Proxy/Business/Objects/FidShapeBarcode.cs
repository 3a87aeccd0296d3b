/*
 * Mirrors one barcode fiducial shape kept by a remote service: five doubles, three strings, a
 * vision-system barcode child, a condition child and an ordered list of filter children. Public
 * constructors have the service create the object and pass its reply to LoadData, while internal
 * ones wrap data or notifications arriving under an existing parent. Setters and list-change
 * handlers send each edit over a per-call channel inside a TransactionScope, then trigger a
 * reload. Notification methods patch children and fields, and the search and child-collection
 * methods walk the three children in one fixed order before a custom hook. LockObject and the
 * session's IsServiceAlive flag are the shared state.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    /// <summary>
    /// This is a proxy for a barcode fiducial shape. Its fields mirror the service's copy, and
    /// every change is sent to the service before it is stored locally. All access to the state is
    /// serialized on LockObject.
    /// </summary>
    [Serializable]
    public sealed class FidShapeBarcode : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// LoadData compares this child's OID and ObjectType with the incoming data before it
        /// refreshes the child in place, and sets the field to null whenever the loaded data
        /// carries no such child.
        /// </summary>
        private VisionSystemBarcode _fieldVisionSystemBarcode;
        /// <summary>
        /// The five double fields are written by LoadData, by their setters once the service call
        /// has returned, by versioned update packets and by IUndo.Undo. None of these paths checks
        /// range or sign, so any double the service or caller supplies is stored.
        /// </summary>
        private double _fieldWidth;
        private double _fieldLength;
        private double _fieldSizeTolX;
        private double _fieldSizeTolY;
        private double _fieldModuleSize;
        /// <summary>
        /// The three string fields may hold null, because LoadData copies data values as they are
        /// and update packets cast NewValue to string, which lets null through.
        /// </summary>
        private string _fieldType;
        /// <summary>
        /// This list is created either by LoadData on the first load or by the two internal
        /// constructors that take a parent and no data. ProcessCreateNotification and
        /// ProcessDeleteSubObjectNotification use it without a null check, so those paths expect it
        /// to exist already.
        /// </summary>
        private ListProxy<FiducialBarcodeFilter> _fieldBarcodeFilters;
        private string _fieldOutputFormat;
        private string _fieldReserved;
        /// <summary>
        /// The Conditions setter and IUndo.Undo detach the old value and re-parent and cache the
        /// new one themselves, while LoadData and create notifications pass this object to
        /// ObjectInstanceHelper as the parent instead.
        /// </summary>
        private FiducialBarcodeCondition _fieldConditions;

        /// <summary>
        /// This constructor uses the default session, while the overload below takes an explicit
        /// one. Both create the object on the service with initial values.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FidShapeBarcode(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FidShapeBarcode(double? dWidth, double? dLength, double? dSizeTolX, double? dSizeTolY, double? dModuleSize, string strType, string strOutputFormat, string strReserved)
        {
            // Only the start message is guarded by IsDebugEnabled. The error log in the catch-all
            // below is written at Error level on every failure.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeBarcode(dWidth,dLength,dSizeTolX,dSizeTolY,dModuleSize,strType,strOutputFormat,strReserved)", new object[0]);
            }
            // The create runs inside a transaction, so a failure before the commit leaves no
            // half-created object committed.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // The counter starts at 0 for each construction and is handed by reference to the
                // helper calls below. For example, if MaxNumberOfRetryAttempts is 0, the loop body
                // never runs, no service call is made and the code goes straight to Commit.
                int retryCount = 0;
                // The scope is opened before the lock is taken, so the order of acquisition is
                // transaction first and LockObject second, the same as in the property setters.
                lock (this.LockObject)
                {
                    while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // IsInitializing lets calls go through while the session is still
                            // starting, even if the service has not yet been marked alive.
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }
                            // The data object is built inside the try block, so each retry starts
                            // from a fresh instance filled again from the same arguments.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeBarcode dataObject = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeBarcode();
                            // Only the arguments that were supplied are copied. A null nullable or
                            // a null string leaves the data object's default value in place for
                            // the service to use.
                            if (dWidth.HasValue)
                            {
                                dataObject.Width = dWidth.Value;
                            }
                            if (dLength.HasValue)
                            {
                                dataObject.Length = dLength.Value;
                            }
                            if (dSizeTolX.HasValue)
                            {
                                dataObject.SizeTolX = dSizeTolX.Value;
                            }
                            if (dSizeTolY.HasValue)
                            {
                                dataObject.SizeTolY = dSizeTolY.Value;
                            }
                            if (dModuleSize.HasValue)
                            {
                                dataObject.ModuleSize = dModuleSize.Value;
                            }
                            if (strType != null)
                            {
                                dataObject.Type = strType;
                            }
                            if (strOutputFormat != null)
                            {
                                dataObject.OutputFormat = strOutputFormat;
                            }
                            if (strReserved != null)
                            {
                                dataObject.Reserved = strReserved;
                            }
                            // The service returns the created object, and LoadData takes its OID
                            // and values from that reply, not from the arguments.
                            this.LoadData(this.GetChannel().CreateWithInitialData(dataObject));
                            // IsServiceAlive belongs to the session, so this write affects every
                            // proxy that shares the session and not only this object.
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exception)
                        {
                            // CommunicationException and SocketException get the same treatment
                            // and go back round the loop. Any other exception is logged and
                            // rethrown, which leaves the using block without reaching Commit.
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, this.SessionInstance);
                            continue;
                        }
                        catch (SocketException exception2)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception2, this.SessionInstance);
                            continue;
                        }
                        catch (Exception exception3)
                        {
                            Logger.DoLog("FidShapeBarcode(double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,double? dModuleSize,string strType,string strOutputFormat,string strReserved): Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                            throw;
                        }
                    }
                }
                // Commit is reached after a successful break and also when the counter reaches the
                // limit without one. Only a rethrown exception skips it.
                scope.Commit();
            }
        }

        /// <summary>
        /// This constructor matches the one above but binds to the given session. The base
        /// constructor must run first so that SessionInstance is set before the loop reads it.
        /// </summary>
        public FidShapeBarcode(double? dWidth, double? dLength, double? dSizeTolX, double? dSizeTolY, double? dModuleSize, string strType, string strOutputFormat, string strReserved, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // The start message is the same text as in the overload without a session, so the
            // debug log does not show which of the two constructors ran.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeBarcode(dWidth,dLength,dSizeTolX,dSizeTolY,dModuleSize,strType,strOutputFormat,strReserved)", new object[0]);
            }
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                int retryCount = 0;
                lock (this.LockObject)
                {
                    while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeBarcode dataObject = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeBarcode();
                            if (dWidth.HasValue)
                            {
                                dataObject.Width = dWidth.Value;
                            }
                            if (dLength.HasValue)
                            {
                                dataObject.Length = dLength.Value;
                            }
                            if (dSizeTolX.HasValue)
                            {
                                dataObject.SizeTolX = dSizeTolX.Value;
                            }
                            if (dSizeTolY.HasValue)
                            {
                                dataObject.SizeTolY = dSizeTolY.Value;
                            }
                            if (dModuleSize.HasValue)
                            {
                                dataObject.ModuleSize = dModuleSize.Value;
                            }
                            if (strType != null)
                            {
                                dataObject.Type = strType;
                            }
                            if (strOutputFormat != null)
                            {
                                dataObject.OutputFormat = strOutputFormat;
                            }
                            if (strReserved != null)
                            {
                                dataObject.Reserved = strReserved;
                            }
                            // As in the other overload, CreateWithInitialData and LoadData run
                            // while LockObject is held. LoadData locks the same object again,
                            // which the lock statement allows on the same thread.
                            this.LoadData(this.GetChannel().CreateWithInitialData(dataObject));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exception)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, this.SessionInstance);
                            continue;
                        }
                        catch (SocketException exception2)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception2, this.SessionInstance);
                            continue;
                        }
                        catch (Exception exception3)
                        {
                            // This error text names the session parameter, which is the only place
                            // the two initial-data constructors log differently.
                            Logger.DoLog("FidShapeBarcode(double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,double? dModuleSize,string strType,string strOutputFormat,string strReserved, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// This runs before a filter is added to the list. It checks the session of the item, then
        /// sends the add to the service inside its own transaction. The returned -1 passes no OID
        /// back to the list.
        /// </summary>
        private long OnBarcodeFiltersAdding(object sender, ListChangeArgs args)
        {
            long oID_Long = -1L;
            // Unlike the property setters, the list handlers have no retry loop. A
            // CommunicationException or SocketException from the channel leaves the scope
            // uncommitted and propagates to the code that changed the list.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // Validation runs inside the scope but before LockObject is taken and before any
                // service call. If it throws, nothing is sent, nothing is committed and no reload
                // is requested.
                base.ValidateObjectSessionInstances(args.Item);
                lock (this.LockObject)
                {
                    // Adds send the filter's OID, whereas removes send a position.
                    this.GetChannel().BarcodeFiltersAdd_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId, new long?(((FiducialBarcodeFilter) args.Item).OID_Long));
                }
                scope.Commit();
            }
            // The reload request is queued only after the commit, so the whole object is reloaded
            // when the session commits, which picks up any server-side reordering.
            this.OnBarcodeFiltersAddingBusinessRuleCheck(args);
            return oID_Long;
        }

        /// <summary>
        /// Every list change schedules a reload on commit instead of patching the local list from
        /// the service reply.
        /// </summary>
        private void OnBarcodeFiltersAddingBusinessRuleCheck(ListChangeArgs args)
        {
            // The request is made once per list change, so several changes inside one outer
            // transaction each call RequiresReloadOnCommit with this same object.
            base.SessionInstance.RequiresReloadOnCommit(this);
        }

        /// <summary>
        /// The clearing handler takes no item from args, so unlike the adding handler it runs no
        /// ValidateObjectSessionInstances check before its call.
        /// </summary>
        private long OnBarcodeFiltersClearing(object sender, ListChangeArgs args)
        {
            long oID_Long = -1L;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                lock (this.LockObject)
                {
                    // Clear sends only this object's identity, and the service empties the whole
                    // association.
                    this.GetChannel().BarcodeFiltersClear_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId);
                }
                scope.Commit();
            }
            // args is passed on, but this rule check ignores it, as do the other four list rule
            // checks.
            this.OnBarcodeFiltersClearingBusinessRuleCheck(args);
            return oID_Long;
        }

        private void OnBarcodeFiltersClearingBusinessRuleCheck(ListChangeArgs args)
        {
            base.SessionInstance.RequiresReloadOnCommit(this);
        }

        /// <summary>
        /// Moving and swapping differ only in the channel method they call. Both return -1 and
        /// request the reload only after Commit has returned.
        /// </summary>
        private long OnBarcodeFiltersMoving(object sender, ListChangeArgs args)
        {
            long oID_Long = -1L;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                lock (this.LockObject)
                {
                    // Value1 and Value2 are the list positions from the change arguments, passed
                    // through unchanged.
                    this.GetChannel().BarcodeFiltersMove_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId, args.Value1, args.Value2);
                }
                scope.Commit();
            }
            this.OnBarcodeFiltersMovingBusinessRuleCheck(args);
            return oID_Long;
        }

        private void OnBarcodeFiltersMovingBusinessRuleCheck(ListChangeArgs args)
        {
            base.SessionInstance.RequiresReloadOnCommit(this);
        }

        /// <summary>
        /// args.Item is cast to FiducialBarcodeFilter for IndexOf. An item of another type throws
        /// InvalidCastException inside the lock, so nothing is sent and neither the commit nor the
        /// reload request follows.
        /// </summary>
        private long OnBarcodeFiltersRemoving(object sender, ListChangeArgs args)
        {
            long oID_Long = -1L;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // IndexOf is read while LockObject is held. When the item is not in BarcodeFilters
                // it returns -1, and that value is the position the service receives.
                lock (this.LockObject)
                {
                    // The index is taken before the item leaves the list, because this handler
                    // runs while removing. Sending it after the removal would give -1 or the wrong
                    // slot.
                    this.GetChannel().BarcodeFiltersRemove_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId, this.BarcodeFilters.IndexOf((FiducialBarcodeFilter) args.Item));
                }
                scope.Commit();
            }
            this.OnBarcodeFiltersRemovingBusinessRuleCheck(args);
            return oID_Long;
        }

        private void OnBarcodeFiltersRemovingBusinessRuleCheck(ListChangeArgs args)
        {
            base.SessionInstance.RequiresReloadOnCommit(this);
        }

        /// <summary>
        /// A failed swap call throws out of the lock and the using block, so Commit and the reload
        /// request are both skipped.
        /// </summary>
        private long OnBarcodeFiltersSwapping(object sender, ListChangeArgs args)
        {
            long oID_Long = -1L;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                lock (this.LockObject)
                {
                    // The swap forwards both positions exactly as the list supplied them.
                    this.GetChannel().BarcodeFiltersSwap_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId, args.Value1, args.Value2);
                }
                scope.Commit();
            }
            this.OnBarcodeFiltersSwappingBusinessRuleCheck(args);
            return oID_Long;
        }

        private void OnBarcodeFiltersSwappingBusinessRuleCheck(ListChangeArgs args)
        {
            base.SessionInstance.RequiresReloadOnCommit(this);
        }

        /// <summary>
        /// Each property setter ends in one of these hooks. All of them currently trigger the same
        /// reload, which keeps the per-property call sites separate.
        /// </summary>
        private void OnBusinessRuleCheckSetConditions()
        {
            // The setters call these hooks after their using block ends, so BusinessRuleReload
            // runs once for each property that changed and is not called for an assignment that
            // the equality check skipped.
            this.BusinessRuleReload();
        }

        private void OnBusinessRuleCheckSetLength()
        {
            this.BusinessRuleReload();
        }

        private void OnBusinessRuleCheckSetModuleSize()
        {
            this.BusinessRuleReload();
        }

        private void OnBusinessRuleCheckSetOutputFormat()
        {
            this.BusinessRuleReload();
        }

        private void OnBusinessRuleCheckSetReserved()
        {
            this.BusinessRuleReload();
        }

        private void OnBusinessRuleCheckSetSizeTolX()
        {
            this.BusinessRuleReload();
        }

        private void OnBusinessRuleCheckSetSizeTolY()
        {
            this.BusinessRuleReload();
        }

        private void OnBusinessRuleCheckSetType()
        {
            this.BusinessRuleReload();
        }

        private void OnBusinessRuleCheckSetWidth()
        {
            this.BusinessRuleReload();
        }

        /// <summary>
        /// Deserialization has no constructor call, so the session is attached here first. The
        /// cache entry and the parent links depend on that session.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session is attached from a static session object, and the null check on _session
            // below guards the cache step for the case where no session ended up attached.
            this.SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects are re-registered in the static cache after deserialization.
            if ((this._session != null) && base.IsResourceObject)
            {
                this._session.ObjectCache.AddStaticNonServer(base.OID_Long, this);
            }
            // The parents are restored last, once the session and the cache entry exist.
            this.SetParentsAfterDeserialization();
        }

        /// <summary>
        /// This constructor creates an empty object on the service with the default session. Unlike
        /// the initial-data constructors, it runs no transaction scope.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FidShapeBarcode(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FidShapeBarcode()
        {
            // The implicit call to the parameterless base constructor runs before this body,
            // whereas the overload that takes a session passes it to the base explicitly.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeBarcode()", new object[0]);
            }
            // Only the retry loop guards the Create call. There is no scope here, so no Commit
            // follows the loop.
            int retryCount = 0;
            lock (this.LockObject)
            {
                while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                            continue;
                        }
                        // Create takes no arguments, so every field, the OID included, comes from
                        // the service reply through LoadData.
                        this.LoadData(this.GetChannel().Create());
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException exception)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, this.SessionInstance);
                        continue;
                    }
                    catch (SocketException exception2)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception2, this.SessionInstance);
                        continue;
                    }
                    catch (Exception exception3)
                    {
                        Logger.DoLog("FidShapeBarcode(): Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// This constructor creates an empty object on the given session, again without a
        /// transaction scope.
        /// </summary>
        public FidShapeBarcode(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeBarcode()", new object[0]);
            }
            // Apart from the base call and the error text, this body repeats the parameterless
            // constructor step for step.
            int retryCount = 0;
            lock (this.LockObject)
            {
                while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                            continue;
                        }
                        this.LoadData(this.GetChannel().Create());
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException exception)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, this.SessionInstance);
                        continue;
                    }
                    catch (SocketException exception2)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception2, this.SessionInstance);
                        continue;
                    }
                    catch (Exception exception3)
                    {
                        Logger.DoLog("FidShapeBarcode(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// This constructor wraps data that already exists under a parent. The first true flag
        /// passed to SetParent is the difference from the overload that takes an association id.
        /// </summary>
        internal FidShapeBarcode(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeBarcode data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // Both data-wrapping constructors set the parent before LoadData and add the
            // sub-object cache entry after it, by which point LoadData has assigned the OID
            // through SetOid.
            this.SetParent(parent, true, true);
            this.LoadData(data);
            this.AddToServerObjectSubObjectCache(parent);
        }

        internal FidShapeBarcode(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeBarcode data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // The same as the previous overload, but it also records which association of the
            // parent holds this object. OnUpdatedAssociation reports that id to the service.
            this.SetParent(parent, false, true);
            this.LoadData(data);
            // _aid is assigned after LoadData, and LoadData does not read it, so the order of
            // these two lines does not affect loading.
            this._aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This constructor builds the object from a server create notification. Any update packets
        /// in the notification are applied before the filter list exists. IsLoaded is set without
        /// calling LoadData.
        /// </summary>
        internal FidShapeBarcode(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session, notificationCreate)
        {
            // The base constructor receives the whole notification. This body then sets the parent
            // and fixes the object type before any update packet is applied.
            this.SetParent(parent, false, true);
            base.UpdateObjectType(ObjectType.FidShapeBarcode);
            if (notificationCreate.NotificationUpdate != null)
            {
                // Packets are applied while _fieldBarcodeFilters is still null. None of the
                // handled property ids touches that field, and unknown ids go to
                // OnCustomProcessUpdateNotification.
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // The filter list is bound to its association and wired to the same change handlers
            // that LoadData uses for non-resource objects.
            this._fieldBarcodeFilters = new ListProxy<FiducialBarcodeFilter>(this.SessionInstance, this, AssociationId.FidShapeBarcode_m_spBarcodeFilters, false, false);
            this._fieldBarcodeFilters.ListAdding += new ListChangeEvent(this.OnBarcodeFiltersAdding);
            this._fieldBarcodeFilters.ListRemoving += new ListChangeEvent(this.OnBarcodeFiltersRemoving);
            this._fieldBarcodeFilters.ListClearing += new ListChangeEvent(this.OnBarcodeFiltersClearing);
            this._fieldBarcodeFilters.ListSwapping += new ListChangeEvent(this.OnBarcodeFiltersSwapping);
            this._fieldBarcodeFilters.ListMoving += new ListChangeEvent(this.OnBarcodeFiltersMoving);
            // Because IsLoaded is set to true here, a later LoadData call on this object returns
            // at once if it is a resource object.
            base.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This constructor makes an empty local proxy under a parent for the given association,
        /// with no call to the service.
        /// </summary>
        internal FidShapeBarcode(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // This constructor makes no service call and loads no data. The doubles stay at 0.0,
            // and the strings and the two single children stay null until data, notifications or
            // setters fill them.
            this.SetParent(parent, false, true);
            base.UpdateObjectType(ObjectType.FidShapeBarcode);
            this._fieldBarcodeFilters = new ListProxy<FiducialBarcodeFilter>(this.SessionInstance, this, AssociationId.FidShapeBarcode_m_spBarcodeFilters, false, false);
            this._fieldBarcodeFilters.ListAdding += new ListChangeEvent(this.OnBarcodeFiltersAdding);
            this._fieldBarcodeFilters.ListRemoving += new ListChangeEvent(this.OnBarcodeFiltersRemoving);
            this._fieldBarcodeFilters.ListClearing += new ListChangeEvent(this.OnBarcodeFiltersClearing);
            this._fieldBarcodeFilters.ListSwapping += new ListChangeEvent(this.OnBarcodeFiltersSwapping);
            this._fieldBarcodeFilters.ListMoving += new ListChangeEvent(this.OnBarcodeFiltersMoving);
            // _aid is stored so that OnUpdatedAssociation can later report which association of
            // the parent holds this object.
            this._aid = aid;
            base.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Data of any other type is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // The as cast gives null for any other data type and for null data, so the call is
            // skipped instead of throwing.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeBarcode dataObject = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeBarcode;
            if (dataObject != null)
            {
                this.LoadData(dataObject);
            }
        }

        /// <summary>
        /// LoadData copies a service data object into this proxy. It runs under the object lock and
        /// clears IsLoaded while the state is mixed, then sets it back to true at the end.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeBarcode data)
        {
            // The lock can be re-entered on the same thread, so the constructors and Reload can
            // call LoadData while they already hold LockObject.
            lock (this.LockObject)
            {
                // Once a resource object has been loaded, it is never reloaded from data. Later
                // calls, including Reload, leave it unchanged.
                if (base.IsLoaded && base.IsResourceObject)
                {
                    return;
                }
                // The log call reads data.OID_Long before IsLoaded is cleared, so a null data
                // argument throws here and leaves the proxy's state as it was, unless the resource
                // check above has already returned.
                Logger.DoLog("Loading FidShapeBarcode with OID: {0}", new object[] { data.OID_Long });
                // IsLoaded stays false if any later step throws, because the only place it is set
                // back to true is the last line of this block.
                base.IsLoaded = false;
                // A negative OID from the service is looked up in the session's OID map. When the
                // map has an entry, that mapped value replaces the OID on the data object itself,
                // so both the proxy and the data carry the mapped id.
                if ((data.OID_Long < 0L) && this.SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // For example, a reply with OID -5 and a map entry from -5 to 1200 leaves both
                    // the data and the proxy with 1200. A reply with OID -5 and no entry keeps -5,
                    // and a positive OID such as 42 is never looked up.
                    data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
                }
                base.SetOid(data.OID_Long);
                // base.LoadData receives the data after its OID may have been replaced above, so
                // the base sees the mapped value as well.
                base.LoadData(data);
                // The object is registered in the cache under its final OID. For that reason this
                // must follow SetOid.
                this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(base.OID_Long, this);
                // Unlike the initial-data constructors, LoadData copies all eight scalar values
                // unconditionally, null strings included. These writes make no rollback entry and
                // trigger no business-rule reload.
                this._fieldWidth = data.Width;
                this._fieldLength = data.Length;
                this._fieldSizeTolX = data.SizeTolX;
                this._fieldSizeTolY = data.SizeTolY;
                this._fieldModuleSize = data.ModuleSize;
                this._fieldType = data.Type;
                this._fieldOutputFormat = data.OutputFormat;
                this._fieldReserved = data.Reserved;
                // The child is reused and refreshed only when both the OID and the object type
                // match. Otherwise a new or cached instance is fetched, so a type change for the
                // same OID still yields a fresh proxy.
                if (data.VisionSystemBarcode != null)
                {
                    // For example, a current child with OID 7 and incoming data with OID 7 and the
                    // same type int is refreshed by its own LoadData. Incoming OID 8, or OID 7
                    // with a different type int, goes through GetOrCreateNonserver with this
                    // object as parent and the vision-system barcode association id.
                    if ((this._fieldVisionSystemBarcode != null) && ((this._fieldVisionSystemBarcode.OID_Long == data.VisionSystemBarcode.OID_Long) && ((int) this._fieldVisionSystemBarcode.ObjectType == data.VisionSystemBarcode.ObjectType_Int)))
                    {
                        this._fieldVisionSystemBarcode.LoadData(data.VisionSystemBarcode);
                    }
                    else
                    {
                        this._fieldVisionSystemBarcode = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemBarcode, VisionSystemBarcode>(this.SessionInstance, data.VisionSystemBarcode, this, AssociationId.FidShapeBarcode_m_spVisionSystemBarcode, false);
                    }
                }
                else
                {
                    // A missing child in the data sets the field to null, so the
                    // VisionSystemBarcode getter returns null from then on.
                    this._fieldVisionSystemBarcode = null;
                }
                // On the first load the filter list is created. Resource objects get a list
                // without an association id and without change handlers, so edits to it are never
                // pushed to the service from here.
                if (this._fieldBarcodeFilters == null)
                {
                    if (base.IsResourceObject)
                    {
                        this._fieldBarcodeFilters = new ListProxy<FiducialBarcodeFilter>(base.SessionInstance, this, false, false);
                    }
                    else
                    {
                        this._fieldBarcodeFilters = new ListProxy<FiducialBarcodeFilter>(base.SessionInstance, this, AssociationId.FidShapeBarcode_m_spBarcodeFilters, false, false);
                        this._fieldBarcodeFilters.ListAdding += new ListChangeEvent(this.OnBarcodeFiltersAdding);
                        this._fieldBarcodeFilters.ListRemoving += new ListChangeEvent(this.OnBarcodeFiltersRemoving);
                        this._fieldBarcodeFilters.ListClearing += new ListChangeEvent(this.OnBarcodeFiltersClearing);
                        this._fieldBarcodeFilters.ListSwapping += new ListChangeEvent(this.OnBarcodeFiltersSwapping);
                        this._fieldBarcodeFilters.ListMoving += new ListChangeEvent(this.OnBarcodeFiltersMoving);
                    }
                    // The filters are appended in the order the data supplies them, so the local
                    // list starts out in the same order as the reply.
                    if (data.BarcodeFilters != null)
                    {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter filter in data.BarcodeFilters)
                        {
                            // Each new filter is created with the list itself as its parent, not
                            // this shape, together with the filters association id.
                            FiducialBarcodeFilter orCreateNonserver = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter, FiducialBarcodeFilter>(this.SessionInstance, filter, this._fieldBarcodeFilters, AssociationId.FidShapeBarcode_m_spBarcodeFilters, false);
                            // AddInternal fills the list without raising the adding events. This
                            // keeps the load from sending the filters back to the service as new
                            // additions.
                            this._fieldBarcodeFilters.AddInternal(orCreateNonserver, -1L);
                        }
                    }
                }
                else if (data.BarcodeFilters != null)
                {
                    // On a later load, filters are matched by position against the existing list.
                    // An instance found at an index is refreshed in place, and any other index
                    // gets a new or cached instance. For example, with 3 local filters and 4
                    // incoming ones, indexes the helper matched are reused and the rest are
                    // obtained from the cache.
                    Dictionary<long, FiducialBarcodeFilter> newIndexesAndObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter, FiducialBarcodeFilter>(this._fieldBarcodeFilters, data.BarcodeFilters);
                    // The capacity is the incoming count, and one entry is added per incoming
                    // filter, so the rebuilt list has exactly as many entries as
                    // data.BarcodeFilters, whatever the old local count was.
                    List<FiducialBarcodeFilter> list = new List<FiducialBarcodeFilter>(data.BarcodeFilters.Count);
                    int index = 0;
                    foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter filter2 in data.BarcodeFilters)
                    {
                        FiducialBarcodeFilter item = null;
                        // The dictionary is keyed by position as a long, so the int counter is
                        // cast for each lookup. A position missing from the dictionary means no
                        // reusable instance was found for that slot.
                        if (newIndexesAndObjects.ContainsKey((long) index))
                        {
                            item = newIndexesAndObjects[(long) index];
                            // A reused filter is refreshed in place, so references held elsewhere
                            // to that instance see the new values.
                            item.LoadData(filter2);
                        }
                        else
                        {
                            item = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter, FiducialBarcodeFilter>(this.SessionInstance, filter2, this._fieldBarcodeFilters, AssociationId.FidShapeBarcode_m_spBarcodeFilters, false);
                        }
                        list.Add(item);
                        index++;
                    }
                    // SyncInternal replaces the list contents without firing the server-bound
                    // events.
                    this._fieldBarcodeFilters.SyncInternal(list);
                }
                else
                {
                    // A null filter list in the data clears the local list without events, the
                    // same way an empty list does.
                    this._fieldBarcodeFilters.ClearInternal();
                }
                // The condition child follows the same rule as the vision-system barcode child:
                // the same OID and the same type int mean an in-place LoadData, and anything else
                // means a new or cached instance under the conditions association id.
                if (data.Conditions != null)
                {
                    if ((this._fieldConditions != null) && ((this._fieldConditions.OID_Long == data.Conditions.OID_Long) && ((int) this._fieldConditions.ObjectType == data.Conditions.ObjectType_Int)))
                    {
                        this._fieldConditions.LoadData(data.Conditions);
                    }
                    else
                    {
                        this._fieldConditions = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeCondition, FiducialBarcodeCondition>(this.SessionInstance, data.Conditions, this, AssociationId.FidShapeBarcode_m_spConditions, false);
                    }
                }
                else
                {
                    this._fieldConditions = null;
                }
                // A resource object is also added to the static cache, which is the same
                // registration the deserialization callback performs.
                if (base.IsResourceObject)
                {
                    this.SessionInstance.ObjectCache.AddStaticNonServer(base.OID_Long, this);
                }
                // The object type is set before OnLoadDataComplete so that the hook sees the final
                // type.
                base.UpdateObjectType(ObjectType.FidShapeBarcode);
                // OnLoadDataComplete receives the data after all fields and children are set, but
                // while IsLoaded is still false.
                this.OnLoadDataComplete(data);
                base.IsLoaded = true;
            }
        }

        /// <summary>
        /// The service is told that the association holding this object changed. This object's
        /// server-object id is sent in two argument slots, and the association id is sent as an
        /// int.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Unlike the setters, this call runs in the retry loop without a TransactionScope, and
            // it records no rollback entry and triggers no business-rule reload.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeBarcode.OnUpdatedAssociation()", new object[0]);
            }
            int retryCount = 0;
            lock (this.LockObject)
            {
                while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                            continue;
                        }
                        // ParentId_Long goes in the second slot. _aid is assigned only by the two
                        // constructors that take an AssociationId, so an object built another way
                        // sends whatever value _aid already holds.
                        this.GetChannel().AssociationChanged_Int_Long(base.ServerObjectId, base.ParentId_Long, base.ServerObjectId, (int) this._aid);
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException exception)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, this.SessionInstance);
                        continue;
                    }
                    catch (SocketException exception2)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception2, this.SessionInstance);
                        continue;
                    }
                    catch (Exception exception3)
                    {
                        Logger.DoLog("FidShapeBarcode.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Reload fetches fresh data and runs it through LoadData. For a resource object that is
        /// already loaded, LoadData returns early, so the fetched data is dropped.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeBarcode.Reload()", new object[0]);
            }
            // Reload holds LockObject across both the fetch and LoadData, so no setter on this
            // object can run between the two steps.
            int retryCount = 0;
            lock (this.LockObject)
            {
                while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                            continue;
                        }
                        // The fetch is addressed by the same triple of OID_Long, ParentId_Long and
                        // ServerObjectId that every setter sends.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeBarcode data = this.GetChannel().Reload_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId);
                        this.LoadData(data);
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException exception)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, this.SessionInstance);
                        continue;
                    }
                    catch (SocketException exception2)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception2, this.SessionInstance);
                        continue;
                    }
                    catch (Exception exception3)
                    {
                        Logger.DoLog("FidShapeBarcode.Reload(): Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// A channel is looked up for every call, using the session and the contract name.
        /// </summary>
        private IFidShapeBarcode GetChannel()
        {
            // Each call asks SessionManager again with the contract name and this object's
            // session, so a retry after a communication error uses whatever channel the session
            // hands out at that moment.
            return SessionManager.GetChannel<IFidShapeBarcode>("IFidShapeBarcode", this.SessionInstance);
        }

        object IProxy.GetProxy()
        {
            // GetProxy hands out the same channel that the setters and the other service calls
            // use, typed as object.
            return this.GetChannel();
        }

        /// <summary>
        /// This dispatches a create notification by association id. The filters association goes to
        /// the list. Single children are created only when the field is empty or still has OID 0,
        /// so an existing child is never replaced. Unknown ids go to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // The int from the notification is cast directly to AssociationId. An int with no
            // matching member still casts and falls through to the checks after the switch.
            AssociationId aId = (AssociationId) notificationCreate.AID_Int;
            switch (aId)
            {
                case AssociationId.FidShapeBarcode_m_spBarcodeFilters:
                    // Creates in the filters association are handled entirely by the list's own
                    // ProcessCreateNotification.
                    this._fieldBarcodeFilters.ProcessCreateNotification(notificationCreate);
                    return;

                case AssociationId.FidShapeBarcode_m_spConditions:
                    // For example, a condition field holding an object with OID 0 is replaced,
                    // while one with OID 31 stays and the notification is dropped without reaching
                    // the custom hook.
                    if ((this._fieldConditions == null) || (this._fieldConditions.OID_Long == 0L))
                    {
                        this._fieldConditions = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FiducialBarcodeCondition>(this.SessionInstance, notificationCreate, this);
                    }
                    return;
            }
            // Only an id that is none of the three known associations reaches
            // OnCustomProcessCreateNotification.
            if (aId != AssociationId.FidShapeBarcode_m_spVisionSystemBarcode)
            {
                this.OnCustomProcessCreateNotification(notificationCreate);
            }
            else if ((this._fieldVisionSystemBarcode == null) || (this._fieldVisionSystemBarcode.OID_Long == 0L))
            {
                this._fieldVisionSystemBarcode = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<VisionSystemBarcode>(this.SessionInstance, notificationCreate, this);
            }
        }

        /// <summary>
        /// Children are checked in a fixed order: the vision system barcode, then the filters, then
        /// the conditions. The first match removes the child from the named server parent when
        /// there is one, clears the field and returns true. If nothing matches, the custom hook
        /// decides.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if ((this._fieldVisionSystemBarcode != null) && (this._fieldVisionSystemBarcode.OID_Long == nDeleteSubObjectOid))
            {
                // ServerParentNamed may be null, in which case only the field is cleared and true
                // is still returned.
                if (base.ServerParentNamed != null)
                {
                    base.ServerParentNamed.RemoveSubObject(this._fieldVisionSystemBarcode);
                }
                this._fieldVisionSystemBarcode = null;
                return true;
            }
            // The filter list reports whether it owned the OID. A true result ends the search
            // before the condition child is checked.
            if (this._fieldBarcodeFilters.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if ((this._fieldConditions != null) && (this._fieldConditions.OID_Long == nDeleteSubObjectOid))
            {
                if (base.ServerParentNamed != null)
                {
                    base.ServerParentNamed.RemoveSubObject(this._fieldConditions);
                }
                this._fieldConditions = null;
                return true;
            }
            // When no child matches, the hook's answer is returned, so false tells the caller that
            // nothing under this object held the OID.
            return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Each packet carries its own version, and SetVersionAndUpdate decides whether the value
        /// is applied. A packet for an unknown property goes to the custom hook, and the loop
        /// carries on.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // The packet version and a ref to the field are both passed to
                // SetVersionAndUpdate, which gives the base direct access to the field when it
                // decides to apply the value.
                int version = packet.Version;
                // Any int casts to PropertyId, so an unexpected property id reaches the custom
                // hook instead of failing at the cast.
                PropertyId id = (PropertyId) packet.PropertyId_Int;
                switch (id)
                {
                    case PropertyId.FidShapeBarcode_Width:
                        // The cast is an unboxing cast, so NewValue has to be a boxed double. Any
                        // other type throws here and stops the remaining packets from being
                        // processed.
                        base.SetVersionAndUpdate<double>(PropertyId.FidShapeBarcode_Width, version, ref this._fieldWidth, (double) packet.NewValue);
                        continue;

                    case PropertyId.FidShapeBarcode_Length:
                        base.SetVersionAndUpdate<double>(PropertyId.FidShapeBarcode_Length, version, ref this._fieldLength, (double) packet.NewValue);
                        continue;

                    case PropertyId.FidShapeBarcode_SizeTolX:
                        base.SetVersionAndUpdate<double>(PropertyId.FidShapeBarcode_SizeTolX, version, ref this._fieldSizeTolX, (double) packet.NewValue);
                        continue;

                    case PropertyId.FidShapeBarcode_SizeTolY:
                        base.SetVersionAndUpdate<double>(PropertyId.FidShapeBarcode_SizeTolY, version, ref this._fieldSizeTolY, (double) packet.NewValue);
                        continue;

                    case PropertyId.FidShapeBarcode_ModuleSize:
                        base.SetVersionAndUpdate<double>(PropertyId.FidShapeBarcode_ModuleSize, version, ref this._fieldModuleSize, (double) packet.NewValue);
                        continue;

                    case PropertyId.FidShapeBarcode_Type:
                        // A string cast of a null NewValue gives null, so an update packet can
                        // clear Type. A value of another type throws InvalidCastException.
                        base.SetVersionAndUpdate<string>(PropertyId.FidShapeBarcode_Type, version, ref this._fieldType, (string) packet.NewValue);
                        continue;

                    case PropertyId.FidShapeBarcode_OutputFormat:
                        base.SetVersionAndUpdate<string>(PropertyId.FidShapeBarcode_OutputFormat, version, ref this._fieldOutputFormat, (string) packet.NewValue);
                        continue;

                    case PropertyId.FidShapeBarcode_Reserved:
                        base.SetVersionAndUpdate<string>(PropertyId.FidShapeBarcode_Reserved, version, ref this._fieldReserved, (string) packet.NewValue);
                        continue;

                    case PropertyId.FidShapeBarcode_Conditions:
                        // Unlike the Conditions setter, this path changes the field only. It does
                        // not update parent links or the sub-object cache.
                        base.SetVersionAndUpdate<FiducialBarcodeCondition>(PropertyId.FidShapeBarcode_Conditions, version, ref this._fieldConditions, (FiducialBarcodeCondition) packet.NewValue);
                        continue;

                    case PropertyId.FidShapeBarcode_VisionSystemBarcode:
                        // These child packets replace the field with the object carried in
                        // NewValue, which has to be a proxy of the matching type or null, or the
                        // cast throws.
                        base.SetVersionAndUpdate<VisionSystemBarcode>(PropertyId.FidShapeBarcode_VisionSystemBarcode, version, ref this._fieldVisionSystemBarcode, (VisionSystemBarcode) packet.NewValue);
                        continue;
                }
                // This is reached only when no case matched, because each handled case ends with
                // continue.
                this.OnCustomProcessUpdateNotification(packet);
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            // The int is widened to long without loss, so FindObject(-1) and FindObject(-1L)
            // search for the same OID.
            return this.FindObject((long) nOid);
        }

        /// <summary>
        /// This is the public wrapper. It logs and rethrows, while the search itself is in
        /// InternalFindObject. The log in the finally block runs even when the search throws.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeBarcode[{1}]:FindObject({0})", new object[] { nOid, base.OID_Long });
            }
            try
            {
                // If InternalFindObject throws, foundObject stays null. The catch logs the error,
                // and the finally block then still logs the not-found message before the exception
                // leaves the method.
                foundObject = this.InternalFindObject(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("FidShapeBarcode.FindObject(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
            finally
            {
                // The result messages in finally are not guarded by IsDebugEnabled, unlike the
                // start message, so one of them is logged on every call.
                if (foundObject != null)
                {
                    Logger.DoLog("FidShapeBarcode[{2}].FindObject({0}) found object type: {1}", new object[] { nOid, foundObject.GetType().Name, base.OID_Long });
                }
                else
                {
                    Logger.DoLog("FidShapeBarcode[{1}].FindObject({0}) did not find Object", new object[] { nOid, base.OID_Long });
                }
            }
            return foundObject;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return this.FindObjectDeep((long) nOid);
        }

        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeBarcode[{1}]:FindObjectDeep({0})", new object[] { nOid, base.OID_Long });
            }
            try
            {
                // FindObjectDeep has the same logging and rethrow shape as FindObject, and only
                // the inner call differs.
                foundObject = this.InternalFindObjectDeep(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("FidShapeBarcode.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("FidShapeBarcode[{2}].FindObjectDeep({0}) found object type: {1}", new object[] { nOid, foundObject.GetType().Name, base.OID_Long });
                }
                else
                {
                    Logger.DoLog("FidShapeBarcode[{1}].FindObjectDeep({0}) did not find Object", new object[] { nOid, base.OID_Long });
                }
            }
            return foundObject;
        }

        /// <summary>
        /// A null dictionary is rejected before any logging, so the count in the finally block can
        /// always be read.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeBarcode[{2}]:GetChildServerObjects({0},{1})", new object[] { bOnlyIncludeLoaded, nHierarchyLevel, base.OID_Long });
            }
            try
            {
                // Children add their entries to the caller's dictionary, so the count logged
                // afterwards also includes any entries that were already there before this call.
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("FidShapeBarcode.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
            finally
            {
                Logger.DoLog("FidShapeBarcode[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", new object[] { bOnlyIncludeLoaded, nHierarchyLevel, base.OID_Long, dictServerObjects.Count });
            }
        }

        public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            // Unlike GetChildServerObjects, this wrapper writes no start or result message, only
            // the error log on failure.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("FidShapeBarcode.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        /// <summary>
        /// Undo swaps the stored value and the current one. Only the first property in the
        /// operation is used. Afterwards origValue holds the replaced value in this local variable
        /// only.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty property = operation[0];
            PropertyId id = property.Id;
            // For example, with Width currently 10.0 and a stored value of 12.5, the Width case
            // sets the field to 12.5 and leaves origValue holding a boxed 10.0.
            object origValue = property.Value;
            // Undo writes the fields directly. It makes no service call, records no rollback entry
            // and triggers no business-rule reload, and only the Conditions case also touches
            // parent links and the cache.
            switch (id)
            {
                case PropertyId.FidShapeBarcode_Width:
                {
                    Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldWidth.ToString() + "] Orig Value = [" + ((origValue != null) ? origValue.ToString() : null) + "].", new object[] { "Undo" });
                    // The current double is boxed into an object before the field is overwritten,
                    // so the swap keeps the old value.
                    object fieldWidth = this._fieldWidth;
                    // A null stored value for a double property throws here when it is unboxed.
                    this._fieldWidth = (double) origValue;
                    origValue = fieldWidth;
                    break;
                }
                case PropertyId.FidShapeBarcode_Length:
                {
                    Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldLength.ToString() + "] Orig Value = [" + ((origValue != null) ? origValue.ToString() : null) + "].", new object[] { "Undo" });
                    object fieldLength = this._fieldLength;
                    this._fieldLength = (double) origValue;
                    origValue = fieldLength;
                    break;
                }
                case PropertyId.FidShapeBarcode_SizeTolX:
                {
                    Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldSizeTolX.ToString() + "] Orig Value = [" + ((origValue != null) ? origValue.ToString() : null) + "].", new object[] { "Undo" });
                    object fieldSizeTolX = this._fieldSizeTolX;
                    this._fieldSizeTolX = (double) origValue;
                    origValue = fieldSizeTolX;
                    break;
                }
                case PropertyId.FidShapeBarcode_SizeTolY:
                {
                    Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldSizeTolY.ToString() + "] Orig Value = [" + ((origValue != null) ? origValue.ToString() : null) + "].", new object[] { "Undo" });
                    object fieldSizeTolY = this._fieldSizeTolY;
                    this._fieldSizeTolY = (double) origValue;
                    origValue = fieldSizeTolY;
                    break;
                }
                case PropertyId.FidShapeBarcode_ModuleSize:
                {
                    Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldModuleSize.ToString() + "] Orig Value = [" + ((origValue != null) ? origValue.ToString() : null) + "].", new object[] { "Undo" });
                    object fieldModuleSize = this._fieldModuleSize;
                    this._fieldModuleSize = (double) origValue;
                    origValue = fieldModuleSize;
                    break;
                }
                case PropertyId.FidShapeBarcode_Type:
                {
                    Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldType + "] Orig Value = [" + ((origValue != null) ? origValue.ToString() : null) + "].", new object[] { "Undo" });
                    // A null stored value is a valid undo for the string properties, because a
                    // string cast of null gives null.
                    object fieldType = this._fieldType;
                    this._fieldType = (string) origValue;
                    origValue = fieldType;
                    break;
                }
                case PropertyId.FidShapeBarcode_OutputFormat:
                {
                    Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldOutputFormat + "] Orig Value = [" + ((origValue != null) ? origValue.ToString() : null) + "].", new object[] { "Undo" });
                    object fieldOutputFormat = this._fieldOutputFormat;
                    this._fieldOutputFormat = (string) origValue;
                    origValue = fieldOutputFormat;
                    break;
                }
                case PropertyId.FidShapeBarcode_Reserved:
                {
                    Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldReserved + "] Orig Value = [" + ((origValue != null) ? origValue.ToString() : null) + "].", new object[] { "Undo" });
                    object fieldReserved = this._fieldReserved;
                    this._fieldReserved = (string) origValue;
                    origValue = fieldReserved;
                    break;
                }
                case PropertyId.FidShapeBarcode_Conditions:
                {
                    object[] args = new object[] { "Undo" };
                    Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldConditions + "] Orig Value = [" + ((origValue != null) ? origValue.ToString() : null) + "].", args);
                    // The current condition is detached unless it is the same instance being
                    // restored. The restored one is re-parented and cached, mirroring the setter.
                    if ((this._fieldConditions != null) && (this._fieldConditions != ((FiducialBarcodeCondition) origValue)))
                    {
                        this._fieldConditions.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    FiducialBarcodeCondition fieldConditions = this._fieldConditions;
                    this._fieldConditions = (FiducialBarcodeCondition) origValue;
                    // Restoring a null condition skips SetParent and the cache step and leaves the
                    // field null.
                    if (this._fieldConditions != null)
                    {
                        this._fieldConditions.SetParent(this, false, true);
                        this._fieldConditions.AddToServerObjectSubObjectCache(this);
                    }
                    origValue = fieldConditions;
                    break;
                }
                default:
                    // Properties not handled here are passed to the custom undo hook.
                    origValue = this.OnCustomUndo(id, origValue);
                    break;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            // The int is widened to long, as in the other obsolete overloads.
            return this.FindServerObject((long) nServerObjectId);
        }

        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeBarcode[{1}]:FindServerObject({0})", new object[] { nServerObjectId, base.OID_Long });
            }
            try
            {
                // FindServerObject wraps InternalFindServerObject with the same start, result and
                // error logging that FindObject puts around its search.
                foundObject = this.InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exception)
            {
                Logger.DoLog("FidShapeBarcode.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("FidShapeBarcode[{2}].FindServerObject({0}) found object type: {1}", new object[] { nServerObjectId, foundObject.GetType().Name, base.OID_Long });
                }
                else
                {
                    Logger.DoLog("FidShapeBarcode[{1}].FindServerObject({0}) did not find Object", new object[] { nServerObjectId, base.OID_Long });
                }
            }
            return foundObject;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return this.IsReferencedInHierarchy((long) nOid);
        }

        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool referenced = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeBarcode[{1}]:IsReferencedInHierarchy({0})", new object[] { nOid, base.OID_Long });
            }
            try
            {
                // If the search throws, referenced is still false when the finally block logs it,
                // so the log shows false for a failed call as well.
                referenced = this.InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("FidShapeBarcode.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
            finally
            {
                Logger.DoLog("FidShapeBarcode[{2}].IsReferencedInHierarchy({0}) returning: {1}", new object[] { nOid, referenced, base.OID_Long });
            }
            return referenced;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            return this.InternalFindObject((long) nOid);
        }

        /// <summary>
        /// The search order is this object, then each child's own OID, then a search inside that
        /// child, then the custom hook. The first hit wins, so an OID that appears in two places
        /// resolves to the earlier one.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result;
            try
            {
                // This object's own OID is checked first, so a search for it returns at once
                // without visiting any child.
                if (base.OID_Long == nOid)
                {
                    return this;
                }
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
                if (this._fieldVisionSystemBarcode != null)
                {
                    if (this._fieldVisionSystemBarcode.OID_Long == nOid)
                    {
                        return this._fieldVisionSystemBarcode;
                    }
                    // Each child is cast to InternalIObject to reach the recursive search. A child
                    // that does not implement that interface would throw InvalidCastException
                    // here.
                    foundObject = ((InternalIObject) this._fieldVisionSystemBarcode).InternalFindObject(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                if (this._fieldBarcodeFilters != null)
                {
                    // The filter list carries its own OID_Long, so a search can return the list
                    // object itself and not only a filter inside it.
                    if (this._fieldBarcodeFilters.OID_Long == nOid)
                    {
                        return this._fieldBarcodeFilters;
                    }
                    foundObject = ((InternalIObject) this._fieldBarcodeFilters).InternalFindObject(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                if (this._fieldConditions != null)
                {
                    if (this._fieldConditions.OID_Long == nOid)
                    {
                        return this._fieldConditions;
                    }
                    foundObject = ((InternalIObject) this._fieldConditions).InternalFindObject(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                // OnInternalFindObject is asked only when no child gave a result, and its answer,
                // possibly null, becomes the method's result.
                foundObject = this.OnInternalFindObject(nOid);
                result = foundObject;
            }
            catch (Exception exception)
            {
                // The catch logs at this level and rethrows, so when the public FindObject made
                // the call, the same exception is logged again by that wrapper.
                Logger.DoLog("FidShapeBarcode.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
            return result;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return this.InternalFindObjectDeep((long) nOid);
        }

        /// <summary>
        /// This uses the same order as InternalFindObject but goes down through
        /// InternalFindObjectDeep on each child.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject;
                // Unlike InternalFindObject, the deep search returns straight from the try block
                // instead of through a result variable, and the order of the checks is the same.
                if (base.OID_Long == nOid)
                {
                    return this;
                }
                if (this._fieldVisionSystemBarcode != null)
                {
                    if (this._fieldVisionSystemBarcode.OID_Long == nOid)
                    {
                        return this._fieldVisionSystemBarcode;
                    }
                    foundObject = ((InternalIObject) this._fieldVisionSystemBarcode).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                if (this._fieldBarcodeFilters != null)
                {
                    if (this._fieldBarcodeFilters.OID_Long == nOid)
                    {
                        return this._fieldBarcodeFilters;
                    }
                    foundObject = ((InternalIObject) this._fieldBarcodeFilters).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                if (this._fieldConditions != null)
                {
                    if (this._fieldConditions.OID_Long == nOid)
                    {
                        return this._fieldConditions;
                    }
                    foundObject = ((InternalIObject) this._fieldConditions).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                return this.OnInternalFindObjectDeep(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("FidShapeBarcode.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return this.InternalFindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// This object is itself not a server object, so it never matches here. Only the children
        /// and the custom hook are searched.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject;
                // Children are searched only through their own InternalFindServerObject, and their
                // OID_Long is never compared with the server object id here.
                if (this._fieldVisionSystemBarcode != null)
                {
                    foundObject = ((InternalIObject) this._fieldVisionSystemBarcode).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                if (this._fieldBarcodeFilters != null)
                {
                    foundObject = ((InternalIObject) this._fieldBarcodeFilters).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                if (this._fieldConditions != null)
                {
                    foundObject = ((InternalIObject) this._fieldConditions).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                // The custom hook is the last resort, and its result, possibly null, is returned
                // as is.
                return this.OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception exception)
            {
                Logger.DoLog("FidShapeBarcode.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        /// <summary>
        /// The hierarchy level is raised once for all children. Resource children are skipped, so
        /// shared objects are not collected through this object.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The increment changes only the local copy. For example, a call with level 2
                // passes 3 to every child and to the hook, while the caller's own variable stays
                // at 2.
                nHierarchyLevel++;
                // Resource children are left out, while named children are still visited, which
                // differs from InternalGetChildSubObjects below.
                if ((this._fieldVisionSystemBarcode != null) && !this._fieldVisionSystemBarcode.IsResourceObject)
                {
                    ((InternalIObject) this._fieldVisionSystemBarcode).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((this._fieldBarcodeFilters != null) && !this._fieldBarcodeFilters.IsResourceObject)
                {
                    ((InternalIObject) this._fieldBarcodeFilters).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((this._fieldConditions != null) && !this._fieldConditions.IsResourceObject)
                {
                    ((InternalIObject) this._fieldConditions).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("FidShapeBarcode.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        /// <summary>
        /// This object is added before its children, so the list comes out in parent-first order.
        /// Resource and named children are not descended into.
        /// </summary>
        public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is added even when it has no children, so a successful call grows
                // the list by at least one entry.
                childObjects.Add(this);
                if ((this._fieldVisionSystemBarcode != null) && (!this._fieldVisionSystemBarcode.IsResourceObject && !this._fieldVisionSystemBarcode.IsNamedObject))
                {
                    ((InternalIObject) this._fieldVisionSystemBarcode).InternalGetChildSubObjects(childObjects);
                }
                if ((this._fieldBarcodeFilters != null) && (!this._fieldBarcodeFilters.IsResourceObject && !this._fieldBarcodeFilters.IsNamedObject))
                {
                    ((InternalIObject) this._fieldBarcodeFilters).InternalGetChildSubObjects(childObjects);
                }
                if ((this._fieldConditions != null) && (!this._fieldConditions.IsResourceObject && !this._fieldConditions.IsNamedObject))
                {
                    ((InternalIObject) this._fieldConditions).InternalGetChildSubObjects(childObjects);
                }
                // The custom hook runs after the three children, so anything it adds comes after
                // them in the list.
                this.OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("FidShapeBarcode.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return this.InternalIsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// This returns true as soon as this object, a direct child OID or anything below a child
        /// matches. Otherwise the custom hook decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // The checks follow the order of InternalFindObject but return a bool, so the
                // first match ends the walk with true.
                if (base.OID_Long == nOid)
                {
                    return true;
                }
                if (this._fieldVisionSystemBarcode != null)
                {
                    if (this._fieldVisionSystemBarcode.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject) this._fieldVisionSystemBarcode).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (this._fieldBarcodeFilters != null)
                {
                    if (this._fieldBarcodeFilters.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject) this._fieldBarcodeFilters).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (this._fieldConditions != null)
                {
                    if (this._fieldConditions.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject) this._fieldConditions).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("FidShapeBarcode.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        [Model(true)]
        public double SizeTolX
        {
            get
            {
                return this._fieldSizeTolX;
            }
            set
            {
                // Equals is used instead of == so that a NaN stored in the field counts as equal
                // to a NaN being assigned. Any equal value skips the remote call, the transaction
                // and the business-rule reload.
                if (!this._fieldSizeTolX.Equals(value))
                {
                    using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                    {
                        int retryCount = 0;
                        lock (this.LockObject)
                        {
                            // This is the retry loop shared by every remote write in this class.
                            // The counter is passed by ref to the helper methods, which decide how
                            // far it advances. The loop stops at a successful break or once the
                            // counter reaches MaxNumberOfRetryAttempts.
                            while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // If the service is known to be down and the session is not
                                    // initializing, the liveness check runs first and the loop
                                    // continues. Each pass through here goes through the helper,
                                    // which receives the counter by ref.
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // The server call comes first on purpose. If it throws, the
                                    // catch blocks run before the rollback entry is recorded and
                                    // before the field changes, so the local value only moves once
                                    // the service has accepted it.
                                    this.GetChannel().set_SizeTolX_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId, value);
                                    // The old value is recorded before it is overwritten, so a
                                    // rollback of the surrounding transaction can restore it.
                                    // Moving this line below the assignment would make rollback
                                    // record the new value instead.
                                    base.RollbackManager.Set(this._fieldSizeTolX, PropertyId.FidShapeBarcode_SizeTolX, this);
                                    this._fieldSizeTolX = value;
                                    // A successful call marks the service alive again. That lets
                                    // the next write on any object in this session skip the forced
                                    // liveness check.
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, this.SessionInstance);
                                    continue;
                                }
                                catch (SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception2, this.SessionInstance);
                                    continue;
                                }
                                catch (Exception exception3)
                                {
                                    Logger.DoLog("FidShapeBarcode:double SizeTolX: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                                    throw;
                                }
                            }
                        }
                        // The commit sits outside the lock but inside the using block. An
                        // exception thrown inside the loop bypasses it, so the scope is disposed
                        // without a commit.
                        scope.Commit();
                    }
                    // The business-rule reload runs only after the transaction has been committed.
                    // Running it earlier would reload state before the change is final.
                    this.OnBusinessRuleCheckSetSizeTolX();
                }
            }
        }

        [Model(true)]
        public double SizeTolY
        {
            get
            {
                return this._fieldSizeTolY;
            }
            set
            {
                // Equals treats 0.0 and -0.0 as equal, so assigning -0.0 over a stored 0.0 sends
                // nothing and leaves the stored sign unchanged.
                if (!this._fieldSizeTolY.Equals(value))
                {
                    using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                    {
                        int retryCount = 0;
                        lock (this.LockObject)
                        {
                            while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // Every setter sends the same identity triple of OID_Long,
                                    // ParentId_Long and ServerObjectId, followed by the new value.
                                    this.GetChannel().set_SizeTolY_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId, value);
                                    base.RollbackManager.Set(this._fieldSizeTolY, PropertyId.FidShapeBarcode_SizeTolY, this);
                                    this._fieldSizeTolY = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, this.SessionInstance);
                                    continue;
                                }
                                catch (SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception2, this.SessionInstance);
                                    continue;
                                }
                                catch (Exception exception3)
                                {
                                    Logger.DoLog("FidShapeBarcode:double SizeTolY: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }
                    this.OnBusinessRuleCheckSetSizeTolY();
                }
            }
        }

        [Model(true)]
        public double Width
        {
            get
            {
                return this._fieldWidth;
            }
            set
            {
                // For example, with Width at 5.0, assigning 5.0 returns at once, while assigning
                // 5.25 opens a scope, calls set_Width_Long with 5.25, records 5.0 for rollback and
                // then stores 5.25.
                if (!this._fieldWidth.Equals(value))
                {
                    using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                    {
                        int retryCount = 0;
                        lock (this.LockObject)
                        {
                            while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    this.GetChannel().set_Width_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId, value);
                                    base.RollbackManager.Set(this._fieldWidth, PropertyId.FidShapeBarcode_Width, this);
                                    this._fieldWidth = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, this.SessionInstance);
                                    continue;
                                }
                                catch (SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception2, this.SessionInstance);
                                    continue;
                                }
                                catch (Exception exception3)
                                {
                                    Logger.DoLog("FidShapeBarcode:double Width: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }
                    this.OnBusinessRuleCheckSetWidth();
                }
            }
        }

        [Model(true)]
        public double Length
        {
            get
            {
                return this._fieldLength;
            }
            set
            {
                // If the service call for Length fails with an exception other than
                // CommunicationException or SocketException, the field keeps its old value and the
                // exception propagates without a commit or a reload.
                if (!this._fieldLength.Equals(value))
                {
                    using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                    {
                        int retryCount = 0;
                        lock (this.LockObject)
                        {
                            while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    this.GetChannel().set_Length_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId, value);
                                    base.RollbackManager.Set(this._fieldLength, PropertyId.FidShapeBarcode_Length, this);
                                    this._fieldLength = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, this.SessionInstance);
                                    continue;
                                }
                                catch (SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception2, this.SessionInstance);
                                    continue;
                                }
                                catch (Exception exception3)
                                {
                                    Logger.DoLog("FidShapeBarcode:double Length: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }
                    this.OnBusinessRuleCheckSetLength();
                }
            }
        }

        [Model(true)]
        public double ModuleSize
        {
            get
            {
                return this._fieldModuleSize;
            }
            set
            {
                if (!this._fieldModuleSize.Equals(value))
                {
                    using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                    {
                        int retryCount = 0;
                        lock (this.LockObject)
                        {
                            while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    this.GetChannel().set_ModuleSize_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId, value);
                                    base.RollbackManager.Set(this._fieldModuleSize, PropertyId.FidShapeBarcode_ModuleSize, this);
                                    // The rollback entry is keyed by
                                    // PropertyId.FidShapeBarcode_ModuleSize, the same id that
                                    // IUndo.Undo switches on to restore this field.
                                    this._fieldModuleSize = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, this.SessionInstance);
                                    continue;
                                }
                                catch (SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception2, this.SessionInstance);
                                    continue;
                                }
                                catch (Exception exception3)
                                {
                                    Logger.DoLog("FidShapeBarcode:double ModuleSize: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }
                    this.OnBusinessRuleCheckSetModuleSize();
                }
            }
        }

        [Model(true)]
        public string Type
        {
            get
            {
                return this._fieldType;
            }
            // Strings are compared by value with !=. Assigning an equal string, or null over null,
            // therefore does nothing.
            set
            {
                // String inequality here is ordinal and case-sensitive, so changing only the
                // letter case, such as "a" to "A", counts as a change and is sent to the service.
                if (this._fieldType != value)
                {
                    using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                    {
                        int retryCount = 0;
                        lock (this.LockObject)
                        {
                            while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // The value is sent as it is, with no check for null or empty
                                    // before the call.
                                    this.GetChannel().set_Type_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId, value);
                                    base.RollbackManager.Set(this._fieldType, PropertyId.FidShapeBarcode_Type, this);
                                    this._fieldType = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, this.SessionInstance);
                                    continue;
                                }
                                catch (SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception2, this.SessionInstance);
                                    continue;
                                }
                                catch (Exception exception3)
                                {
                                    Logger.DoLog("FidShapeBarcode:string Type: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }
                    this.OnBusinessRuleCheckSetType();
                }
            }
        }

        /// <summary>
        /// The filter list has no setter, and its contents change through the list events wired
        /// above.
        /// </summary>
        [CollectionType("FiducialBarcodeFilter", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.FiducialBarcodeFilterCollection_Token1), Model(true)]
        public ListProxy<FiducialBarcodeFilter> BarcodeFilters
        {
            get
            {
                // When LoadData creates the list for a resource object, no handlers are attached,
                // so none of this class's channel calls run for changes made through the returned
                // list.
                return this._fieldBarcodeFilters;
            }
        }

        [Model(true)]
        public string OutputFormat
        {
            get
            {
                return this._fieldOutputFormat;
            }
            set
            {
                // OutputFormat uses the same value comparison as Type, so null over a non-null
                // value counts as a change and null is sent.
                if (this._fieldOutputFormat != value)
                {
                    using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                    {
                        int retryCount = 0;
                        lock (this.LockObject)
                        {
                            while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    this.GetChannel().set_OutputFormat_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId, value);
                                    base.RollbackManager.Set(this._fieldOutputFormat, PropertyId.FidShapeBarcode_OutputFormat, this);
                                    this._fieldOutputFormat = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, this.SessionInstance);
                                    continue;
                                }
                                catch (SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception2, this.SessionInstance);
                                    continue;
                                }
                                catch (Exception exception3)
                                {
                                    Logger.DoLog("FidShapeBarcode:string OutputFormat: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }
                    this.OnBusinessRuleCheckSetOutputFormat();
                }
            }
        }

        [Model(true)]
        public string Reserved
        {
            get
            {
                return this._fieldReserved;
            }
            set
            {
                if (this._fieldReserved != value)
                {
                    using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                    {
                        int retryCount = 0;
                        lock (this.LockObject)
                        {
                            while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // Reserved follows the same steps as the other string
                                    // properties: the comparison, the call, the rollback record
                                    // and the hook after commit.
                                    this.GetChannel().set_Reserved_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId, value);
                                    base.RollbackManager.Set(this._fieldReserved, PropertyId.FidShapeBarcode_Reserved, this);
                                    this._fieldReserved = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, this.SessionInstance);
                                    continue;
                                }
                                catch (SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception2, this.SessionInstance);
                                    continue;
                                }
                                catch (Exception exception3)
                                {
                                    Logger.DoLog("FidShapeBarcode:string Reserved: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }
                    this.OnBusinessRuleCheckSetReserved();
                }
            }
        }

        [Model(true)]
        public FiducialBarcodeCondition Conditions
        {
            get
            {
                return this._fieldConditions;
            }
            // Unlike the other setters, Conditions compares by calling Equals on the current
            // object and also re-parents the new value, so it is the only setter that changes
            // sub-object cache membership.
            set
            {
                // While the current value is null, this condition is always true. Assigning null
                // to a null Conditions still performs a remote call and records a rollback entry.
                if ((this._fieldConditions == null) || !this._fieldConditions.Equals(value))
                {
                    // The new value has to belong to this object's session before anything is sent
                    // or any cache is touched.
                    base.ValidateObjectSessionInstances(value);
                    using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                    {
                        int retryCount = 0;
                        lock (this.LockObject)
                        {
                            while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // The old condition object is detached from the sub-object
                                    // cache and its parent is cleared before the replacement is
                                    // attached. The reference check keeps a reassignment of the
                                    // same instance from detaching it.
                                    if ((this._fieldConditions != null) && (this._fieldConditions != value))
                                    {
                                        this._fieldConditions.RemoveFromSubObjectCacheAndSetParentNull();
                                    }
                                    if (value != null)
                                    {
                                        // Only the OID of the condition travels to the service. A
                                        // null OID argument tells the service to clear the
                                        // association.
                                        this.GetChannel().set_Conditions_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId, new long?(value.OID_Long));
                                        // The rollback entry stores the previous condition object,
                                        // which may be null, so an undo can restore either an
                                        // object or an empty association.
                                        base.RollbackManager.Set(this._fieldConditions, PropertyId.FidShapeBarcode_Conditions, this);
                                        this._fieldConditions = value;
                                        // Setting the parent and adding to the cache happen after
                                        // the field assignment, so the cache entry is made for the
                                        // object that is now stored.
                                        this._fieldConditions.SetParent(this, false, true);
                                        this._fieldConditions.AddToServerObjectSubObjectCache(this);
                                    }
                                    else
                                    {
                                        // Clearing sends a null OID, records the old condition and
                                        // then empties the field. When the old object was
                                        // non-null, it has already been detached a few lines
                                        // above.
                                        this.GetChannel().set_Conditions_Long(base.OID_Long, base.ParentId_Long, base.ServerObjectId, null);
                                        base.RollbackManager.Set(this._fieldConditions, PropertyId.FidShapeBarcode_Conditions, this);
                                        this._fieldConditions = null;
                                    }
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, this.SessionInstance);
                                    continue;
                                }
                                catch (SocketException exception2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception2, this.SessionInstance);
                                    continue;
                                }
                                catch (Exception exception3)
                                {
                                    Logger.DoLog("FidShapeBarcode:ProxyBiz.FiducialBarcodeCondition Conditions: Got exception!", Logger.LogLevel.Error, exception3, new object[0]);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }
                    // The reload hook runs only when the assignment got past the equality check,
                    // and only after Commit has returned.
                    this.OnBusinessRuleCheckSetConditions();
                }
            }
        }

        /// <summary>
        /// This child is read-only here. It is replaced only through LoadData, create and delete
        /// notifications, and update packets.
        /// </summary>
        [Documentation("Description of a barcode object in SIPLACE Vision"), TypeConverter(typeof(ExpandableObjectConverter)), Model(true), PropertyStereoType(PropertyType.Composite)]
        public VisionSystemBarcode VisionSystemBarcode
        {
            get
            {
                // The getter is the only accessor, so code outside this class cannot replace this
                // child through the shape.
                return this._fieldVisionSystemBarcode;
            }
        }
    }
}
