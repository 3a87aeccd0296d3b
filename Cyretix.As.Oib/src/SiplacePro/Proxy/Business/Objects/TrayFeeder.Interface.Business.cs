/*
 * Exposes tray feeder operations that run on the service: the Type reference, tray reserve and
 * component assignment, offsets, feeder type, component copy and level queries, plus lookup,
 * hierarchy walks and undo. Each remote member repeats one pattern: under LockObject, and inside a
 * TransactionScope when it changes data, it loops until the channel call succeeds or the retry
 * count reaches SessionInstance.MaxNumberOfRetryAttempts, checking liveness first when the service
 * is marked down and not initializing. Changing operations then run a matching
 * On...BusinessRuleCheck after Commit. The Find, Get and IsReferenced members are logging wrappers
 * around Internal versions that search this object, its Carriers list and its Type reference.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using System.Collections.Generic;
    using System.Net.Sockets;
    using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;

    public sealed partial class TrayFeeder
    {
        ///<summary>
        /// Type of tray feeder: Matrix, Waffle, 19mm, 25mm, 45mm, 53mm, or Bulk (Read-only: returns TrayFeeder.
        /// eMatrix, TrayFeeder.eWaffle, TrayFeeder.e19mm, TrayFeeder.e25mm, TrayFeeder.e45mm, TrayFeeder.e53mm,
        /// or TrayFeeder.eBulk)
        /// -
        ///</summary>
        [Model(false)]
        public TrayFeederType TrayFeederType
        {
            // This is an alias of Type: both reading and writing go through that property,
            // including its late binding and its service call.
            get 
            {
                return this.Type;
            }
            set
            {
                this.Type = value;
            }
        }

        ///<summary>
        /// Type of tray feeder: Matrix, Waffle, 19mm, 25mm, 45mm, 53mm, or Bulk (Read-only: returns TrayFeeder.
        /// eMatrix, TrayFeeder.eWaffle, TrayFeeder.e19mm, TrayFeeder.e25mm, TrayFeeder.e45mm, TrayFeeder.e53mm,
        /// or TrayFeeder.eBulk)
        /// -
        ///</summary>
        [Model(true)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayFeederType Type
        {
            // The reference is bound late: only the OID is kept in _fieldTypeId until the first
            // read needs the object.
            get 
            {
                try 
                {
                    // Late bind the _Object;
                    if (this._fieldType == null && this._fieldTypeId.IsLoaded)
                    {
                        // GetOrCreateServerFromCoupler turns the stored OID into a TrayFeederType
                        // proxy. The result is cached in _fieldType until LoadData, the setter or
                        // Undo replaces it.
                        this._fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<TrayFeederType>(SessionInstance, this._fieldTypeId);
                    }
                    // Returns null when no type OID has been loaded.
                    return this._fieldType;
                }
                catch (Exception x)
                {
                    // A failure while resolving the type is logged and rethrown, and _fieldType
                    // stays null, so the next read tries to resolve it again.
                    Logger.DoLog("TrayFeeder:ProxyBiz.TrayFeederType Type: Got exception!", Logger.LogLevel.Error, x);
                    throw;
                }
            }
            set
            {
                // The service call is skipped when the value is unchanged, or when clearing a
                // reference that was never loaded. If _fieldType has not been resolved yet, the
                // equality test cannot match, so the call goes ahead even when the value is the
                // same type.
                if((this._fieldType != null && this._fieldType.Equals(value)) || (!this._fieldTypeId.IsLoaded && value == null)) return;
                // The value's session is checked before the transaction opens and before any retry
                // starts.
                ValidateObjectSessionInstances(value);
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    var numRetry = 0;
                    lock (LockObject)
                    {
                        while (numRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // While the session is initializing, the call goes ahead even
                                // though the alive flag is false.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry);
                                }
                                else
                                {
                                    if (value != null)
                                    {
                                        // The service is updated first. The coupler OID, the
                                        // rollback record and the cached object change only after
                                        // the call returns, so a failed call leaves local state as
                                        // it was.
                                        GetChannel().set_TypeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                        this._fieldTypeId.SetOID(value.OID_Long, SessionInstance);
                                        // The previous object is recorded under
                                        // PropertyId.TrayFeeder_Type, the id that the Undo switch
                                        // below handles by restoring both the object and the
                                        // coupler OID.
                                        RollbackManager.Set(this._fieldType, PropertyId.TrayFeeder_Type, this);
                                        this._fieldType = value;
                                    }
                                    else
                                    {
                                        // Clearing the type uses set_Type_Long with null and
                                        // stores OID 0, the same value Undo stores when the type
                                        // it restores is null.
                                        GetChannel().set_Type_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                        this._fieldTypeId.SetOID(0, SessionInstance);
                                        RollbackManager.Set(this._fieldType, PropertyId.TrayFeeder_Type, this);
                                        this._fieldType = null;
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException cx)
                            {
                                // Communication faults are retried, and the ref count lets the
                                // helper end the loop.
                                ReliableChannelHelper.HandleCommunicationError(ref numRetry, cx, SessionInstance);
                            }
                            catch (SocketException sx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetry, sx, SessionInstance);
                            }
                            catch (Exception x)
                            {
                                // Other exceptions abort the setter without Commit, and the local
                                // fields are left as they were before the call.
                                Logger.DoLog("TrayFeeder:ProxyBiz.TrayFeederType Type: Got exception!", Logger.LogLevel.Error, x);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        ///<summary>
        /// Add a TrayReserve object to the tray feeder.
        ///</summary>
        /// <param name="pReserve">Reserve object.</param>
        /// <param name="lLevel">Level to assign the reserve to (0, 1, 2, ...)</param>
        /// <param name="bFitReserve">If TRUE, the reserve will be fitted into the remaining space in the feeder.</param>
        public bool AddTrayReserve(TrayReserve pReserve, int lLevel, bool bFitReserve)
        {
            try 
            {
                // A null reserve is passed on as a null OID and is not rejected here.
                var lOIDpReserve = (pReserve == null ? (long?)null : pReserve.OID_Long);
                var lLevelValue = lLevel;
                var bFitReserveValue = bFitReserve;
                var returnValue = false;
                // bInternalResult starts as false, so if the loop ends without a successful call
                // the method reports false.
                var bInternalResult = false;
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    var numRetry = 0;
                    lock (LockObject)
                    {
                        // The loop ends in one of three ways: a break after a successful call, an
                        // exception, or numRetry reaching the limit. numRetry changes only through
                        // the ref arguments of the helper calls.
                        while (numRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry);
                                }
                                else
                                {
                                    // The service's boolean answer is kept as it is. The two flag
                                    // arguments are passed exactly as the caller gave them.
                                    bInternalResult = GetChannel().AddTrayReserve_Long(OID_Long, ParentId_Long, ServerObjectId, lOIDpReserve, lLevelValue, bFitReserveValue);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException cx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetry, cx, SessionInstance);
                            }
                            catch (SocketException sx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetry, sx, SessionInstance);
                            }
                        }
                        // The result is copied while the lock is still held; returnValue is what
                        // the business rule check receives.
                        returnValue = bInternalResult;
                    }
                    // Unlike the constructors, these operations have no catch-all inside the loop.
                    // Other exceptions leave the loop and the using block without Commit and are
                    // logged once by the outer catch.
                    transactionScope.Commit();
                }
                // The business rule check runs after Commit and outside the lock, and its return
                // value replaces the result. Here it reloads the object and passes the service's
                // answer through unchanged.
                returnValue = OnAddTrayReserveBusinessRuleCheck(returnValue, pReserve, lLevel, bFitReserve);
                return returnValue;
            }
            catch (Exception x)
            {
                Logger.DoLog("TrayFeeder.AddTrayReserve(): Got exception!", Logger.LogLevel.Error, x);
                throw;
            }
        }

        ///<summary>
        /// Remove a TrayReserve object from the tray feeder.
        ///</summary>
        /// <param name="pReserve">Reserve object.</param>
        public bool RemoveTrayReserve(TrayReserve pReserve)
        {
            try 
            {
                // The reserve is identified by its OID only, and a null reserve is sent as null.
                var lOIDpReserve = (pReserve == null ? (long?)null : pReserve.OID_Long);
                var returnValue = false;
                var bInternalResult = false;
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    var numRetry = 0;
                    lock (LockObject)
                    {
                        while (numRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry);
                                }
                                else
                                {
                                    // Removes the reserve by object.
                                    // RemoveTrayReserveFromLevelIndex below does the same by level
                                    // and position.
                                    bInternalResult = GetChannel().RemoveTrayReserve_Long(OID_Long, ParentId_Long, ServerObjectId, lOIDpReserve);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException cx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetry, cx, SessionInstance);
                            }
                            catch (SocketException sx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetry, sx, SessionInstance);
                            }
                        }
                        returnValue = bInternalResult;
                    }
                    transactionScope.Commit();
                }
                // The check runs exactly once, after Commit, whether the service answered true or
                // false.
                returnValue = OnRemoveTrayReserveBusinessRuleCheck(returnValue, pReserve);
                return returnValue;
            }
            catch (Exception x)
            {
                Logger.DoLog("TrayFeeder.RemoveTrayReserve(): Got exception!", Logger.LogLevel.Error, x);
                throw;
            }
        }

        ///<summary>
        /// Remove a TrayReserve object from the tray feeder.
        ///</summary>
        /// <param name="lIndex">0-based index of the tray reserve.</param>
        /// <param name="lLevel">Level of the tray reserve (0-based).</param>
        public bool RemoveTrayReserveFromLevelIndex(int lIndex, int lLevel)
        {
            try 
            {
                // Index and level are sent to the service as given, and no bounds are checked
                // here.
                var lIndexValue = lIndex;
                var lLevelValue = lLevel;
                var returnValue = false;
                var bInternalResult = false;
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    var numRetry = 0;
                    lock (LockObject)
                    {
                        while (numRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry);
                                }
                                else
                                {
                                    // The channel takes the index before the level, which is the
                                    // same order as the method's parameters.
                                    bInternalResult = GetChannel().RemoveTrayReserveFromLevelIndex_Long(OID_Long, ParentId_Long, ServerObjectId, lIndexValue, lLevelValue);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException cx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetry, cx, SessionInstance);
                            }
                            catch (SocketException sx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetry, sx, SessionInstance);
                            }
                        }
                        returnValue = bInternalResult;
                    }
                    transactionScope.Commit();
                }
                // This operation also gets a reload through its business rule check, like the
                // other reserve operations.
                returnValue = OnRemoveTrayReserveFromLevelIndexBusinessRuleCheck(returnValue, lIndex, lLevel);
                return returnValue;
            }
            catch (Exception x)
            {
                Logger.DoLog("TrayFeeder.RemoveTrayReserveFromLevelIndex(): Got exception!", Logger.LogLevel.Error, x);
                throw;
            }
        }

        ///<summary>
        /// Assign a component to specific reservation in feeder level.
        ///</summary>
        /// <param name="lLevel">Feeder level to assign.</param>
        /// <param name="pReserve">TrayReserve to assign.</param>
        /// <param name="pComponent">Component to assign component to.</param>
        public bool AssignComponent(int lLevel, TrayReserve pReserve, Component pComponent)
        {
            try 
            {
                var lLevelValue = lLevel;
                // Either the reserve or the component may be null, and each then becomes a null
                // OID.
                var lOIDpReserve = (pReserve == null ? (long?)null : pReserve.OID_Long);
                var lOIDpComponent = (pComponent == null ? (long?)null : pComponent.OID_Long);
                var returnValue = false;
                var bInternalResult = false;
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    var numRetry = 0;
                    lock (LockObject)
                    {
                        while (numRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry);
                                }
                                else
                                {
                                    // The level comes first, then the reserve OID and the
                                    // component OID, matching the method's parameter order.
                                    bInternalResult = GetChannel().AssignComponent_Long(OID_Long, ParentId_Long, ServerObjectId, lLevelValue, lOIDpReserve, lOIDpComponent);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException cx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetry, cx, SessionInstance);
                            }
                            catch (SocketException sx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetry, sx, SessionInstance);
                            }
                        }
                        returnValue = bInternalResult;
                    }
                    transactionScope.Commit();
                }
                // A false answer from the service still reaches the caller only after the reload
                // in the check.
                returnValue = OnAssignComponentBusinessRuleCheck(returnValue, lLevel, pReserve, pComponent);
                return returnValue;
            }
            catch (Exception x)
            {
                Logger.DoLog("TrayFeeder.AssignComponent(): Got exception!", Logger.LogLevel.Error, x);
                throw;
            }
        }

        ///<summary>
        /// Retrieve the tray feeder’s offset.
        ///</summary>
        /// <param name="pdX">Reference double containing return value after call.</param>
        /// <param name="pdY">Reference double containing return value after call.</param>
        /// <param name="pdZ">Reference double containing return value after call.</param>
        public void GetOffset(out double pdX, out double pdY, out double pdZ)
        {
            try 
            {
                // The locals receive the channel's out values. The out parameters are set to 0
                // first so they are definitely assigned; if the loop ends without a successful
                // call, the caller gets 0, 0, 0.
                double dX = 0;
                double dY = 0;
                double dZ = 0;
                pdX = 0;
                pdY = 0;
                pdZ = 0;
                // This is a read-only query, so no TransactionScope is opened, only the lock.
                var numRetry = 0;
                lock (LockObject)
                {
                    while (numRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry);
                            }
                            else
                            {
                                // Reads the offset from the service instead of returning the
                                // cached _fieldOffsetX, _fieldOffsetY and _fieldOffsetZ, and it
                                // does not write the result into those fields.
                                GetChannel().GetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, out dX, out dY, out dZ);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException cx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetry, cx, SessionInstance);
                        }
                        catch (SocketException sx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetry, sx, SessionInstance);
                        }
                    }
                }
                // The results are copied to the out parameters after the lock has been released.
                pdX = dX;
                pdY = dY;
                pdZ = dZ;
            }
            catch (Exception x)
            {
                // On any exception the out parameters keep the zeros assigned at the start.
                Logger.DoLog("TrayFeeder.GetOffset(): Got exception!", Logger.LogLevel.Error, x);
                throw;
            }
        }

        ///<summary>
        /// Assign a tray feeder’s map / component offset.
        ///</summary>
        /// <param name="dX">Offset X vector in mm's.</param>
        /// <param name="dY">Offset Y vector in mm's.</param>
        /// <param name="dZ">Offset Z vector.</param>
        public void SetOffset(double dX, double dY, double dZ)
        {
            try 
            {
                var dXValue = dX;
                var dYValue = dY;
                var dZValue = dZ;
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    var numRetry = 0;
                    lock (LockObject)
                    {
                        while (numRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry);
                                }
                                else
                                {
                                    // All three values go out in one call, unlike the OffsetX,
                                    // OffsetY and OffsetZ setters, which each send one value and
                                    // record their own rollback entry.
                                    GetChannel().SetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, dXValue, dYValue, dZValue);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException cx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetry, cx, SessionInstance);
                            }
                            catch (SocketException sx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetry, sx, SessionInstance);
                            }
                        }
                    }
                    transactionScope.Commit();
                }
                // The cached offsets are updated only afterwards, by the business rule check.
                // Because no rollback entry is recorded per field here, that check asks the
                // session to reload this object on rollback instead.
                OnSetOffsetBusinessRuleCheck(dX, dY, dZ);
            }
            catch (Exception x)
            {
                Logger.DoLog("TrayFeeder.SetOffset(): Got exception!", Logger.LogLevel.Error, x);
                throw;
            }
        }

        ///<summary>
        /// All components in feeder are being marked as fixed.
        ///</summary>
        public void SetAllFixed()
        {
            try 
            {
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    var numRetry = 0;
                    lock (LockObject)
                    {
                        while (numRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry);
                                }
                                else
                                {
                                    // Marks all components fixed on the service with no arguments
                                    // beyond the object identity. The local Fixed field is not
                                    // changed here; the business rule check after Commit calls
                                    // BusinessRuleReload.
                                    GetChannel().SetAllFixed_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException cx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetry, cx, SessionInstance);
                            }
                            catch (SocketException sx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetry, sx, SessionInstance);
                            }
                        }
                    }
                    transactionScope.Commit();
                }
                OnSetAllFixedBusinessRuleCheck();
            }
            catch (Exception x)
            {
                Logger.DoLog("TrayFeeder.SetAllFixed(): Got exception!", Logger.LogLevel.Error, x);
                throw;
            }
        }

        ///<summary>
        /// Specify feeder type and associate  feeder with this type.
        ///</summary>
        /// <param name="pFeederType">Feeder type to assign.</param>
        public void PutFeederType(ProxyBiz.Interfaces.IFeederType pFeederType)
        {
            try 
            {
                // The argument is cast to ObjectBase to reach its OID. A null pFeederType throws
                // NullReferenceException, and a type not derived from ObjectBase throws
                // InvalidCastException; both happen before any transaction and are logged by the
                // outer catch.
                var lOIDpFeederType = ((ProxyArch.BaseClasses.ObjectBase)pFeederType).OID_Long;
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    var numRetry = 0;
                    lock (LockObject)
                    {
                        while (numRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry);
                                }
                                else
                                {
                                    // Only the feeder type's OID is sent, and the association is
                                    // made by the service.
                                    GetChannel().PutFeederType_Long(OID_Long, ParentId_Long, ServerObjectId, lOIDpFeederType);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException cx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetry, cx, SessionInstance);
                            }
                            catch (SocketException sx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetry, sx, SessionInstance);
                            }
                        }
                    }
                    transactionScope.Commit();
                }
                OnPutFeederTypeBusinessRuleCheck(pFeederType);
            }
            catch (Exception x)
            {
                Logger.DoLog("TrayFeeder.PutFeederType(): Got exception!", Logger.LogLevel.Error, x);
                throw;
            }
        }

        ///<summary>
        /// Copy the components from the source feeder into this feeder.
        ///</summary>
        /// <param name="sourceFeeder">Source feeder.</param>
        public void CopyComponents(ProxyBiz.Interfaces.IFeeder sourceFeeder)
        {
            try 
            {
                // The same cast rule as in PutFeederType applies: sourceFeeder must be non-null
                // and derive from ObjectBase, or the call fails before any transaction opens.
                var lOIDpsourceFeeder = ((ProxyArch.BaseClasses.ObjectBase)sourceFeeder).OID_Long;
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    var numRetry = 0;
                    lock (LockObject)
                    {
                        while (numRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry);
                                }
                                else
                                {
                                    // Only the source feeder's OID is sent; the copying itself
                                    // happens on the service.
                                    GetChannel().CopyComponents_Long(OID_Long, ParentId_Long, ServerObjectId, lOIDpsourceFeeder);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException cx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetry, cx, SessionInstance);
                            }
                            catch (SocketException sx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetry, sx, SessionInstance);
                            }
                        }
                    }
                    transactionScope.Commit();
                }
                // The reload in the check runs after Commit, so the copied components are already
                // committed when it runs.
                OnCopyComponentsBusinessRuleCheck(sourceFeeder);
            }
            catch (Exception x)
            {
                Logger.DoLog("TrayFeeder.CopyComponents(): Got exception!", Logger.LogLevel.Error, x);
                throw;
            }
        }

        ///<summary>
        /// Retrieve the current level to which the given tray carrier type is assigned.
        ///</summary>
        /// <param name="carrierType">CarrierType to get level for.</param>
        public int GetLevel(CarrierType carrierType)
        {
            try 
            {
                // A null carrier type is sent as a null OID.
                var lOIDcarrierType = (carrierType == null ? (long?)null : carrierType.OID_Long);
                var returnValue = 0;
                // Despite its name, this variable holds the int level. It stays 0 if the loop ends
                // without a successful call.
                var bInternalResult = 0;
                var numRetry = 0;
                // This is a query: the lock orders it with other calls on this object, but no
                // transaction is opened and no business rule check follows.
                lock (LockObject)
                {
                    while (numRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry);
                            }
                            else
                            {
                                // GetLevel_Long takes a carrier type OID, while the Carrier
                                // overload below uses GetLevel2_Long.
                                bInternalResult = GetChannel().GetLevel_Long(OID_Long, ParentId_Long, ServerObjectId, lOIDcarrierType);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException cx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetry, cx, SessionInstance);
                        }
                        catch (SocketException sx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetry, sx, SessionInstance);
                        }
                    }
                    returnValue = bInternalResult;
                }
                return returnValue;
            }
            catch (Exception x)
            {
                Logger.DoLog("TrayFeeder.GetLevel(): Got exception!", Logger.LogLevel.Error, x);
                throw;
            }
        }

        ///<summary>
        /// Retrieve the current level to which the given carrier type is assigned.
        ///</summary>
        /// <param name="carrier">Carrier type to get level for.</param>
        public int GetLevel(Carrier carrier)
        {
            try 
            {
                var lOIDcarrier = (carrier == null ? (long?)null : carrier.OID_Long);
                var returnValue = 0;
                var bInternalResult = 0;
                var numRetry = 0;
                lock (LockObject)
                {
                    while (numRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry);
                            }
                            else
                            {
                                // The second overload maps to the channel's GetLevel2_Long, which
                                // is why its log text names GetLevel2.
                                bInternalResult = GetChannel().GetLevel2_Long(OID_Long, ParentId_Long, ServerObjectId, lOIDcarrier);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException cx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetry, cx, SessionInstance);
                        }
                        catch (SocketException sx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetry, sx, SessionInstance);
                        }
                    }
                    returnValue = bInternalResult;
                }
                return returnValue;
            }
            catch (Exception x)
            {
                Logger.DoLog("TrayFeeder.GetLevel2(): Got exception!", Logger.LogLevel.Error, x);
                throw;
            }
        }

        ///<summary>
        /// Move a given tray from its previously assigned level to the specified level. If any trays are assigned to the level the existing trays will be fitted into the remaining space on the feeder.
        ///</summary>
        /// <param name="trayReserve">Known level of tray reserve.</param>
        /// <param name="nToLevel">Level tray reserve moved to.</param>
        public bool MoveTrayToLevel(TrayReserve trayReserve, int nToLevel)
        {
            try 
            {
                // The tray reserve is identified by OID, and nToLevel is passed on as given.
                var lOIDtrayReserve = (trayReserve == null ? (long?)null : trayReserve.OID_Long);
                var nToLevelValue = nToLevel;
                var returnValue = false;
                var bInternalResult = false;
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    var numRetry = 0;
                    lock (LockObject)
                    {
                        while (numRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry);
                                }
                                else
                                {
                                    bInternalResult = GetChannel().MoveTrayToLevel_Long(OID_Long, ParentId_Long, ServerObjectId, lOIDtrayReserve, nToLevelValue);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException cx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetry, cx, SessionInstance);
                            }
                            catch (SocketException sx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetry, sx, SessionInstance);
                            }
                        }
                        returnValue = bInternalResult;
                    }
                    transactionScope.Commit();
                }
                // The result goes through the move check, which reloads the object before the
                // service's answer is returned.
                returnValue = OnMoveTrayToLevelBusinessRuleCheck(returnValue, trayReserve, nToLevel);
                return returnValue;
            }
            catch (Exception x)
            {
                Logger.DoLog("TrayFeeder.MoveTrayToLevel(): Got exception!", Logger.LogLevel.Error, x);
                throw;
            }
        }

        ///<summary>
        /// Assigns a feeder with a TrayReserve and index, which does not already exist in the feeder.
        ///</summary>
        /// <param name="trayReserveType">A tray reserve.</param>
        /// <param name="nLevel">The feeder level to which this reserve belongs.</param>
        /// <param name="bFitReserve">True if workbench feeder should shift all trays, when a new one is added.</param>
        public bool AddTrayReserve(TrayReserveType trayReserveType, int nLevel, bool bFitReserve)
        {
            try 
            {
                // This overload takes a reserve type rather than a reserve object.
                var lOIDtrayReserveType = (trayReserveType == null ? (long?)null : trayReserveType.OID_Long);
                var nLevelValue = nLevel;
                var bFitReserveValue = bFitReserve;
                var returnValue = false;
                var bInternalResult = false;
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    var numRetry = 0;
                    lock (LockObject)
                    {
                        while (numRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry);
                                }
                                else
                                {
                                    // It goes through AddTrayReserve2_Long, and its rule check and
                                    // log text carry the 2 suffix as well.
                                    bInternalResult = GetChannel().AddTrayReserve2_Long(OID_Long, ParentId_Long, ServerObjectId, lOIDtrayReserveType, nLevelValue, bFitReserveValue);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException cx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetry, cx, SessionInstance);
                            }
                            catch (SocketException sx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetry, sx, SessionInstance);
                            }
                        }
                        returnValue = bInternalResult;
                    }
                    transactionScope.Commit();
                }
                returnValue = OnAddTrayReserve2BusinessRuleCheck(returnValue, trayReserveType, nLevel, bFitReserve);
                return returnValue;
            }
            catch (Exception x)
            {
                Logger.DoLog("TrayFeeder.AddTrayReserve2(): Got exception!", Logger.LogLevel.Error, x);
                throw;
            }
        }

        protected override void OnUpdatedAssociation()
        {
            // Sends the stored association id to the service. No transaction is opened, and other
            // exceptions are logged and rethrown from inside the loop.
            var numRetry = 0;
            lock (LockObject)
            {
                while (numRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry);
                        }
                        else
                        {
                            // _aid is sent as an int. In this class it is set only by the internal
                            // constructors that take an AssociationId.
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException cx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetry, cx, SessionInstance);
                    }
                    catch (SocketException sx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetry, sx, SessionInstance);
                    }
                    catch (Exception x)
                    {
                        Logger.DoLog("TrayFeeder.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, x);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Every remote call in this class goes through this method. SessionManager is asked for
        /// the ITrayFeeder channel by contract name and session on each call, and nothing is cached
        /// here.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITrayFeeder GetChannel()
        {
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITrayFeeder>("ITrayFeeder", SessionInstance);
        }

        /// <summary>
        /// IProxy hands the service channel to callers outside this class.
        /// </summary>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }


        /// <summary>
        /// The Int32 overloads widen the id to long and delegate, so both overloads share one
        /// search.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(Int32 nOid)
        {
            return FindObject((long)nOid);
        }


        /// <summary>
        /// This is a thin wrapper that adds logging and error reporting around InternalFindObject,
        /// which does the search.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject foundObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrayFeeder[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                foundObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayFeeder.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The finally block logs the outcome even when the search throws. In that case
                // foundObject is still null, so "did not find" is logged before the exception
                // moves on.
                if (foundObject != null)
                {
                    Logger.DoLog("TrayFeeder[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("TrayFeeder[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

            return foundObject;
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(Int32 nOid)
        {
            return FindObjectDeep((long)nOid);
        }


        /// <summary>
        /// The deep search also follows the Type reference, which FindObject does not, and it may
        /// resolve that reference as a side effect.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject foundObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrayFeeder[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }

            try
            {
                foundObject = InternalFindObjectDeep(nOid);
            }
            catch(Exception ex)
            {
                Logger.DoLog("TrayFeeder.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("TrayFeeder[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("TrayFeeder[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }

            return foundObject;
        }


        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            // The null check runs before logging, so the finally block below can read
            // dictServerObjects.Count without failing.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrayFeeder[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayFeeder.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The logged count is the dictionary's total, which includes any entries the
                // caller added before this call.
                Logger.DoLog("TrayFeeder[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }


        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Null is rejected up front, because the internal walk adds to this list without
            // checking it.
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
                Logger.DoLog("TrayFeeder.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(Int32 nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }


        /// <summary>
        /// Searches by server object id, not by OID; see InternalFindServerObject for the order of
        /// the search.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject foundObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrayFeeder[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                foundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayFeeder.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("TrayFeeder[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("TrayFeeder[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }

            return foundObject;
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(Int32 nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }


        public override Boolean IsReferencedInHierarchy(long nOid)
        {
            Boolean foundResult = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrayFeeder[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }

            try
            {
                foundResult = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayFeeder.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The result is always logged, also when an exception was thrown, in which case
                // false is logged.
                Logger.DoLog("TrayFeeder[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, foundResult, OID_Long);
            }

            return foundResult;
        }


        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty undoProperty = operation[0]; //There is only one property decorated in each undo operation
            PropertyId id = undoProperty.Id;
            object oldPropertyValue = undoProperty.Value;
            // Each case swaps values: the field takes the stored old value, and the value it had
            // is written back into undoProperty. For example, with StartTrack 5 and stored value
            // 3, Undo sets the field to 3 and stores 5, so a second Undo returns it to 5.
            switch (id)
            {
                case PropertyId.TrayFeeder_StartTrack:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldStartTrack + "] Orig Value = [" + oldPropertyValue + "].", "Undo");
                    object previousValue = this._fieldStartTrack;
                    // The stored value must hold an Int32, or this unboxing cast throws.
                    this._fieldStartTrack = (Int32)oldPropertyValue;
                    oldPropertyValue = previousValue;
                    break;
                }
                case PropertyId.TrayFeeder_Fixed:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldFixed + "] Orig Value = [" + oldPropertyValue + "].", "Undo");
                    object previousValue = this._fieldFixed;
                    // The same swap applies to Fixed, with the stored value unboxed as Boolean.
                    this._fieldFixed = (Boolean)oldPropertyValue;
                    oldPropertyValue = previousValue;
                    break;
                }
                case PropertyId.TrayFeeder_OffsetX:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldOffsetX + "] Orig Value = [" + oldPropertyValue + "].", "Undo");
                    object previousValue = this._fieldOffsetX;
                    // The offset cases unbox the stored value as double. An int in the undo record
                    // would make the cast throw.
                    this._fieldOffsetX = (double)oldPropertyValue;
                    oldPropertyValue = previousValue;
                    break;
                }
                case PropertyId.TrayFeeder_OffsetY:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldOffsetY + "] Orig Value = [" + oldPropertyValue + "].", "Undo");
                    object previousValue = this._fieldOffsetY;
                    this._fieldOffsetY = (double)oldPropertyValue;
                    oldPropertyValue = previousValue;
                    break;
                }
                case PropertyId.TrayFeeder_CarrierOffsetX:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldCarrierOffsetX + "] Orig Value = [" + oldPropertyValue + "].", "Undo");
                    object previousValue = this._fieldCarrierOffsetX;
                    this._fieldCarrierOffsetX = (double)oldPropertyValue;
                    oldPropertyValue = previousValue;
                    break;
                }
                case PropertyId.TrayFeeder_OffsetZ:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldOffsetZ + "] Orig Value = [" + oldPropertyValue + "].", "Undo");
                    object previousValue = this._fieldOffsetZ;
                    this._fieldOffsetZ = (double)oldPropertyValue;
                    oldPropertyValue = previousValue;
                    break;
                }
                case PropertyId.TrayFeeder_CarrierOffsetY:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldCarrierOffsetY + "] Orig Value = [" + oldPropertyValue + "].", "Undo");
                    object previousValue = this._fieldCarrierOffsetY;
                    this._fieldCarrierOffsetY = (double)oldPropertyValue;
                    oldPropertyValue = previousValue;
                    break;
                }
                case PropertyId.TrayFeeder_Type:
                {
                    // The Type case restores both the cached object and the coupler OID, so the
                    // late-bound getter stays consistent with the restored value.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldType + "] Orig Value = [" + oldPropertyValue + "].", "Undo");
                    TrayFeederType previousValue = this._fieldType;
                    this._fieldType = (TrayFeederType) oldPropertyValue;
                    if(this._fieldType != null)
                    {
                        this._fieldTypeId.SetOID(this._fieldType.OID_Long, SessionInstance);
                    }
                    else
                    {
                        // A null old value stores OID 0, the same value the setter uses when it
                        // clears the type.
                        this._fieldTypeId.SetOID(0, SessionInstance);
                    }
                    oldPropertyValue = previousValue;
                    break;
                }
                default:
                {
                    // Properties not handled here go to OnCustomUndo, and its return value is
                    // stored back in the same way as for the built-in cases.
                    oldPropertyValue = OnCustomUndo(id, oldPropertyValue);
                    break;
                }
            }
            // The swapped value is stored back for every case, including the custom one.
            undoProperty.Value = oldPropertyValue;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(Int32 nOid)
        {
            return InternalFindObject((long)nOid);
        }


        /// <summary>
        /// The search order is: this object, then the Carriers list itself, then the list's
        /// contents, then OnInternalFindObject. The first match wins, and the Type reference is not
        /// searched here.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                IObject foundObject = null;

                //This object is being looked for
                if (OID_Long == nOid)
                {
                    return (IObject)this;
                }

                if (this._fieldCarriers != null)
                {
                    //The object is holder is being looked for
                    if (this._fieldCarriers.OID_Long == nOid)
                    {
                        return (IObject)_fieldCarriers;
                    }
                    //Try to find the object
                    foundObject = ((InternalIObject)this._fieldCarriers).InternalFindObject(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                // This fallback hook covers lookups that the walk above does not, and its result,
                // possibly null, is returned as it is.
                foundObject = OnInternalFindObject(nOid);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayFeeder.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(Int32 nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }


        /// <summary>
        /// Works like InternalFindObject and also checks the Type reference. If only the type's OID
        /// is loaded, the reference is resolved here, so a deep search can create the
        /// TrayFeederType proxy as a side effect.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject foundObject = null;

                //This object is being looked for
                if (OID_Long == nOid)
                {
                    return (IObject)this;
                }

                if (this._fieldCarriers != null)
                { //The object is holder is being looked for
                    if (this._fieldCarriers.OID_Long == nOid)
                    {
                        return (IObject)_fieldCarriers;
                    }
                    //Try to find the object
                    foundObject = ((InternalIObject)this._fieldCarriers).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                // Late bind the _Object;
                if (this._fieldType == null && this._fieldTypeId.IsLoaded)
                {
                    this._fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<TrayFeederType>(SessionInstance, this._fieldTypeId);
                }


                // The type object is matched by its own OID first and then searched deeply, in the
                // same way as the carrier list.
                if (this._fieldType != null)
                { //The object is holder is being looked for
                    if (this._fieldType.OID_Long == nOid)
                    {
                        return (IObject)_fieldType;
                    }
                    //Try to find the object
                    foundObject = ((InternalIObject)this._fieldType).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                foundObject = OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayFeeder.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }


        /// <summary>
        /// Looks in the Carriers list first and then matches the Type reference by the coupler's
        /// OID. This object's own id is not compared.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject foundObject = null;

                if (this._fieldCarriers != null)
                {
                    //Try to find the server object
                    foundObject = ((InternalIObject)this._fieldCarriers).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                // Comparing _fieldTypeId.OID avoids resolving the type unless it is the one being
                // sought; the type is resolved only on a match.
                if (this._fieldTypeId.IsLoaded && this._fieldTypeId.OID == nServerObjectId)
                {
                    // Late bind the _Object;
                    if (this._fieldType == null)
                    {
                        this._fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<TrayFeederType>(SessionInstance, this._fieldTypeId);
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, this._fieldType.ObjectType);

                    return (IObject)_fieldType;
                }

                foundObject = OnInternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayFeeder.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                // The level is raised once before descending, so both children and the hook
                // receive the higher value. For example, a call with level 2 passes 3 to Carriers,
                // Type and OnInternalGetChildServerObjects.
                nHierarchyLevel++;
                if (this._fieldCarriers != null && !this._fieldCarriers.IsResourceObject)
                {
                    ((InternalIObject)this._fieldCarriers).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // Unlike the deep find, this walk does not resolve the Type reference, so a type
                // that has not been resolved yet is not walked. Children marked as resource
                // objects are skipped.
                if (this._fieldType != null && !this._fieldType.IsResourceObject)
                {
                    ((InternalIObject)this._fieldType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayFeeder.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// This object is added first, so it always comes before its children in the list.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // Add self.
                childObjects.Add((IObject)this);

                // Named objects are skipped as well as resource objects.
                if (this._fieldCarriers != null && !this._fieldCarriers.IsResourceObject && !this._fieldCarriers.IsNamedObject)
                {
                    ((InternalIObject)this._fieldCarriers).InternalGetChildSubObjects(childObjects);
                }
                // Only a Type object that is already resolved is walked; an OID held only in the
                // coupler is not looked up here.
                if (this._fieldType != null && !this._fieldType.IsResourceObject && !this._fieldType.IsNamedObject)
                {
                    ((InternalIObject)this._fieldType).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayFeeder.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }


        /// <summary>
        /// Checks this object, the Carriers list and its contents, then the Type object if it is
        /// already resolved. The hook decides when none of these match.
        /// </summary>
        public override Boolean InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }

                if (this._fieldCarriers != null)
                {
                    //The object is holder is being looked for
                    if (this._fieldCarriers.OID_Long == nOid)
                    {
                        return true;
                    }
                    //Try to find the object
                    if (((InternalIObject)this._fieldCarriers).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }


                if (this._fieldType != null)
                {
                    //The object is holder is being looked for
                    if (this._fieldType.OID_Long == nOid)
                    {
                        return true;
                    }
                    //Try to find the object
                    if (((InternalIObject)this._fieldType).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrayFeeder.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
}
