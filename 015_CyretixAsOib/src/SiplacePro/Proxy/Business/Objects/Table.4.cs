/*
 * Forwards table operations to a remote service. Each public method turns its proxy arguments into
 * plain values or object ids, calls the matching _Long operation on GetChannel() with this table's
 * OID_Long, and maps the result back. Every call runs in a retry loop under LockObject that reads
 * and updates the liveness flags on the shared SessionInstance, and hands CommunicationException
 * and SocketException to ReliableChannelHelper. The eight changing methods also wrap the loop in a
 * session TransactionScope, commit after it, and then call an On...BusinessRuleCheck hook; the
 * five query methods do neither. Any exception that escapes is logged with the method name and
 * rethrown.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    public sealed partial class Table : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
        /// <summary>
        /// Reads the table offset as three doubles in one server call. This is a query, so no
        /// TransactionScope is opened and no business rule hook runs.
        /// </summary>
        public void GetOffset(out System.Double pdX, out System.Double pdY, out System.Double pdZ) {
            // The scope is named after the server operation and is disposed by the using block on
            // every exit, including the rethrow in the catch below.
            using (var __log4net = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GetOffset_Long")) {
                try {
                    // The channel writes into these locals, and they are copied to the out
                    // parameters only after the loop. The caller's values therefore change in one
                    // step, once the locked section is over.
                    System.Double _pdX__ = 0;
                    System.Double _pdY__ = 0;
                    System.Double _pdZ__ = 0;
                    // The outs start at zero. When the loop ends by reaching the limit without a
                    // successful call, execution still reaches the copy below and hands back these
                    // zeros with no exception.
                    pdX = 0;
                    pdY = 0;
                    pdZ = 0;
                    // Each call keeps its own counter, so earlier failures in other methods do not
                    // shorten this call's retries.
                    int __retryAttemptCount = 0;
                    // Holding LockObject for the whole loop keeps the liveness check, the server
                    // call and the flag update in one step against other code that locks the same
                    // object.
                    lock (LockObject) {
                        // The counter changes only through the ref calls to ReliableChannelHelper;
                        // a break after success is the only other way out. If
                        // MaxNumberOfRetryAttempts is zero or less, the body never runs and no
                        // server call is made. The int counter is widened to Int64 for the
                        // comparison.
                        while (__retryAttemptCount < (System.Int64)SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                // The server is called unless the session is marked dead and is
                                // not initializing. During initialization, the call goes ahead
                                // even when IsServiceAlive is false.
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
                                    // The probe gets the counter by ref, so each pass through here
                                    // can use up one of the allowed attempts. After it returns,
                                    // the loop tests the flags again.
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref __retryAttemptCount);
                                }
                                else {
                                    // The three out arguments go to the locals, not to pdX, pdY
                                    // and pdZ, so a failed attempt cannot leave partial values in
                                    // the caller's variables.
                                    GetChannel().GetOffset_Long(OID_Long, out _pdX__, out _pdY__, out _pdZ__);
                                    // Everything went fine.
                                    SessionInstance.IsServiceAlive = true;
                                    // Without this break, a successful read would be repeated
                                    // until the counter reached the limit.
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException _ex_) {
                                // In WCF, FaultException derives from CommunicationException, so a
                                // fault reported by the service is also handled here and counted
                                // against the retries, not passed straight to the caller.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __retryAttemptCount, _ex_, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException _ex_) {
                                // Socket errors get the same handling as channel errors, so both
                                // kinds of failure share one counter and one limit.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __retryAttemptCount, _ex_, this.SessionInstance);
                            }
                        }
                    }
                    // The server values reach the caller only here, after the lock is released.
                    pdX = _pdX__;
                    pdY = _pdY__;
                    pdZ = _pdZ__;
                    return;
                }
                catch (System.Exception ex) {
                    // Exceptions that are not caught inside the loop end up here, for example a
                    // TimeoutException, which is not a CommunicationException, or anything thrown
                    // by the helpers. The bare throw keeps the original stack trace.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.GetOffset(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                    throw;
                }
            }
        }
        /// <summary>
        /// Sends a new table offset. Unlike GetOffset, the call runs inside a session transaction,
        /// and the business rule hook runs after the commit.
        /// </summary>
        public void SetOffset(System.Double dX, System.Double dY, System.Double dZ) {
            using (var __log4net = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("SetOffset_Long")) {
                try {
                    // The arguments are copied into locals before the transaction starts. The hook
                    // below still gets the original parameters.
                    System.Double _dX = dX;
                    System.Double _dY = dY;
                    System.Double _dZ = dZ;
                    // The scope is opened before the lock is taken and is committed only after the
                    // lock is released. An exception that leaves the using block disposes the
                    // scope without reaching Commit.
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _proxyTransactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int __retryAttemptCount = 0;
                        lock (LockObject) {
                            // If the limit is zero or less, this loop is skipped, yet Commit and
                            // the hook below still run with no server call made.
                            while (__retryAttemptCount < (System.Int64)SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref __retryAttemptCount);
                                    }
                                    else {
                                        // A void operation: success shows only through the break
                                        // and the liveness flag, with no return value to check.
                                        GetChannel().SetOffset_Long(OID_Long, _dX, _dY, _dZ);
                                        // Everything went fine.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException _ex_) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __retryAttemptCount, _ex_, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException _ex_) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __retryAttemptCount, _ex_, this.SessionInstance);
                                }
                            }
                        }
                        // Commit runs whenever the loop ends without an exception, including the
                        // case where it ran out of attempts without a break.
                        _proxyTransactionScope.Commit();
                    }
                    // The hook runs outside the transaction, so it sees the committed state. If it
                    // throws, the commit has already happened, and the outer catch logs and
                    // rethrows.
                    OnSetOffsetBusinessRuleCheck(dX, dY, dZ);
                    return;
                }
                catch (System.Exception ex) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.SetOffset(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                    throw;
                }
            }
        }
        /// <summary>
        /// Loads a feeder onto the table from lStartTrack, fixed or not. The server's bool passes
        /// through the transaction and can then be replaced by the business rule hook.
        /// </summary>
        public bool LoadFeeder(Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder pFeeder, System.Int32 lStartTrack, System.Boolean bIsFixed) {
            using (var __log4net = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("LoadFeeder_Long")) {
                try {
                    // The feeder must derive from ObjectBase, because only its object id is sent.
                    // Another implementation of IFeeder throws here, before any server call, and
                    // the outer catch logs it. A null feeder (blank feeder) is sent as a null id.
                    System.Int64? _pFeeder = pFeeder == null ? (System.Int64?)null : ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)(pFeeder)).OID_Long;
                    // These casts to the same type change nothing; the values are passed
                    // unchanged.
                    System.Int32 _lStartTrack = ((System.Int32)(lStartTrack));
                    System.Boolean _bIsFixed = ((System.Boolean)(bIsFixed));
                    // _ref__pReturnValue holds the raw server answer, and _lpReturnValue is what
                    // is returned after the hook. Both start false, so false comes back if no call
                    // succeeds.
                    System.Boolean _lpReturnValue = false;
                    System.Boolean _ref__pReturnValue = false;
                    // The transaction covers only the server call and the copy of its result. The
                    // hook runs after the scope is disposed.
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _proxyTransactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int __retryAttemptCount = 0;
                        lock (LockObject) {
                            while (__retryAttemptCount < (System.Int64)SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref __retryAttemptCount);
                                    }
                                    else {
                                        // _pFeeder is a nullable id. A null feeder is sent as a
                                        // null id, which the other feeder methods in this class do
                                        // not allow.
                                        _ref__pReturnValue = GetChannel().LoadFeeder_Long(OID_Long, _pFeeder, _lStartTrack, _bIsFixed);
                                        // Everything went fine.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException _ex_) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __retryAttemptCount, _ex_, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException _ex_) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __retryAttemptCount, _ex_, this.SessionInstance);
                                }
                            }
                        }
                        // The raw server result is copied inside the scope, before Commit, so the
                        // value committed and the value given to the hook are the same.
                        _lpReturnValue = _ref__pReturnValue;
                        // Commit is reached even when every attempt failed. In that case
                        // _lpReturnValue is still false.
                        _proxyTransactionScope.Commit();
                    }
                    // The hook gets the server result and the original arguments, and its return
                    // value replaces the result. It can turn true into false or the reverse.
                    _lpReturnValue = OnLoadFeederBusinessRuleCheck(_lpReturnValue, pFeeder, lStartTrack, bIsFixed);
                    return _lpReturnValue;
                }
                catch (System.Exception ex) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.LoadFeeder(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                    throw;
                }
            }
        }
        /// <summary>
        /// Removes whatever feeder occupies lTrack. No feeder object is needed, so nothing is cast
        /// and no null check applies.
        /// </summary>
        public bool RemoveFeederFromTrack(System.Int32 lTrack) {
            using (var __log4net = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("RemoveFeederFromTrack_Long")) {
                try {
                    // A cast to the same type. The track number is sent as given, with no range
                    // check on this side.
                    System.Int32 _lTrack = ((System.Int32)(lTrack));
                    System.Boolean _lpReturnValue = false;
                    System.Boolean _ref__pReturnValue = false;
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _proxyTransactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int __retryAttemptCount = 0;
                        lock (LockObject) {
                            while (__retryAttemptCount < (System.Int64)SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref __retryAttemptCount);
                                    }
                                    else {
                                        // The server decides whether the track held a feeder; the
                                        // bool comes back unchanged unless the hook below changes
                                        // it.
                                        _ref__pReturnValue = GetChannel().RemoveFeederFromTrack_Long(OID_Long, _lTrack);
                                        // Everything went fine.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException _ex_) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __retryAttemptCount, _ex_, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException _ex_) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __retryAttemptCount, _ex_, this.SessionInstance);
                                }
                            }
                        }
                        // This copy happens inside the transaction, so an exception in Commit
                        // still leaves it unreturned, because the outer catch rethrows.
                        _lpReturnValue = _ref__pReturnValue;
                        _proxyTransactionScope.Commit();
                    }
                    // The hook gets the track number, not a feeder, since this method never
                    // resolves which feeder was removed.
                    _lpReturnValue = OnRemoveFeederFromTrackBusinessRuleCheck(_lpReturnValue, lTrack);
                    return _lpReturnValue;
                }
                catch (System.Exception ex) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.RemoveFeederFromTrack(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                    throw;
                }
            }
        }
        /// <summary>
        /// Looks up the track where pFeeder sits. As a query, it has no transaction and no hook, so
        /// the server's bool and track come back as they are.
        /// </summary>
        public bool GetFeederTrack(Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder pFeeder, out System.Int32 plTrack) {
            using (var __log4net = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GetFeederTrack_Long")) {
                try {
                    // There is no null branch here. A null pFeeder throws NullReferenceException
                    // when OID_Long is read, and a feeder that does not derive from ObjectBase
                    // throws InvalidCastException. Both happen before any server call, and the
                    // outer catch logs and rethrows them.
                    System.Int64 _pFeeder = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)(pFeeder)).OID_Long;
                    System.Int32 _plTrack = 0;
                    // The track out starts at zero and keeps that value if no attempt succeeds. In
                    // that case the method returns false with track 0.
                    plTrack = 0;
                    System.Boolean _lpReturnValue = false;
                    System.Boolean _ref__pReturnValue = false;
                    int __retryAttemptCount = 0;
                    lock (LockObject) {
                        while (__retryAttemptCount < (System.Int64)SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref __retryAttemptCount);
                                }
                                else {
                                    // The track goes into a local first, so a failed attempt
                                    // leaves plTrack at zero.
                                    _ref__pReturnValue = GetChannel().GetFeederTrack_Long(OID_Long, _pFeeder, out _plTrack);
                                    // Everything went fine.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException _ex_) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __retryAttemptCount, _ex_, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException _ex_) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __retryAttemptCount, _ex_, this.SessionInstance);
                            }
                        }
                    }
                    // The track is copied before the return value is set. Both come from the same
                    // successful call or are both still their defaults.
                    plTrack = _plTrack;
                    _lpReturnValue = _ref__pReturnValue;
                    // No hook runs for queries, so this is exactly what the server returned.
                    return _lpReturnValue;
                }
                catch (System.Exception ex) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.GetFeederTrack(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                    throw;
                }
            }
        }
        /// <summary>
        /// Asks the server whether pFeeder is on this table. The answer is not cached, so every
        /// call goes to the server.
        /// </summary>
        public bool HasFeeder(Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder pFeeder) {
            using (var __log4net = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("HasFeeder_Long")) {
                try {
                    // Same as GetFeederTrack: a null or non-ObjectBase feeder throws here, before
                    // the lock is taken.
                    System.Int64 _pFeeder = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)(pFeeder)).OID_Long;
                    System.Boolean _lpReturnValue = false;
                    System.Boolean _ref__pReturnValue = false;
                    int __retryAttemptCount = 0;
                    lock (LockObject) {
                        while (__retryAttemptCount < (System.Int64)SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref __retryAttemptCount);
                                }
                                else {
                                    // The only argument beyond this table's id is the feeder id,
                                    // so the answer depends on server state alone.
                                    _ref__pReturnValue = GetChannel().HasFeeder_Long(OID_Long, _pFeeder);
                                    // Everything went fine.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException _ex_) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __retryAttemptCount, _ex_, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException _ex_) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __retryAttemptCount, _ex_, this.SessionInstance);
                            }
                        }
                    }
                    // Returns false both when the server says no and when every attempt failed.
                    // Callers cannot tell these apart from the return value.
                    _lpReturnValue = _ref__pReturnValue;
                    return _lpReturnValue;
                }
                catch (System.Exception ex) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.HasFeeder(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                    throw;
                }
            }
        }
        /// <summary>
        /// Removes a tray reserve from the table. This method takes the concrete TrayReserve type,
        /// so no interface cast is needed.
        /// </summary>
        public bool RemoveTrayReserve(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserve pTrayReserve) {
            using (var __log4net = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("RemoveTrayReserve_Long")) {
                try {
                    // A null reserve becomes a null id through Nullable instead of throwing, and
                    // it is still sent to the server.
                    System.Nullable<System.Int64> _pTrayReserve = ((pTrayReserve != null) ? (new System.Nullable<System.Int64>(pTrayReserve.OID_Long)) : ((System.Nullable<System.Int64>)(null)));
                    System.Boolean _lpReturnValue = false;
                    System.Boolean _ref__pReturnValue = false;
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _proxyTransactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int __retryAttemptCount = 0;
                        lock (LockObject) {
                            while (__retryAttemptCount < (System.Int64)SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref __retryAttemptCount);
                                    }
                                    else {
                                        // What the server does with a null reserve id decides the
                                        // result; no check on this side rejects it.
                                        _ref__pReturnValue = GetChannel().RemoveTrayReserve_Long(OID_Long, _pTrayReserve);
                                        // Everything went fine.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException _ex_) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __retryAttemptCount, _ex_, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException _ex_) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __retryAttemptCount, _ex_, this.SessionInstance);
                                }
                            }
                        }
                        _lpReturnValue = _ref__pReturnValue;
                        _proxyTransactionScope.Commit();
                    }
                    // The hook receives the proxy object, which may be null, not the id that was
                    // sent.
                    _lpReturnValue = OnRemoveTrayReserveBusinessRuleCheck(_lpReturnValue, pTrayReserve);
                    return _lpReturnValue;
                }
                catch (System.Exception ex) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.RemoveTrayReserve(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                    throw;
                }
            }
        }
        /// <summary>
        /// Removes pFeeder from the table inside a transaction. The result can then be changed by
        /// the business rule hook.
        /// </summary>
        public bool RemoveFeeder(Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder pFeeder) {
            using (var __log4net = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("RemoveFeeder_Long")) {
                try {
                    // Unlike LoadFeeder, a null feeder is not turned into a null id here; reading
                    // OID_Long throws, and the transaction below is never opened.
                    System.Int64 _pFeeder = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)(pFeeder)).OID_Long;
                    System.Boolean _lpReturnValue = false;
                    System.Boolean _ref__pReturnValue = false;
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _proxyTransactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int __retryAttemptCount = 0;
                        lock (LockObject) {
                            while (__retryAttemptCount < (System.Int64)SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref __retryAttemptCount);
                                    }
                                    else {
                                        // The server identifies the feeder only by its id, so the
                                        // proxy object's local state plays no part in the removal.
                                        _ref__pReturnValue = GetChannel().RemoveFeeder_Long(OID_Long, _pFeeder);
                                        // Everything went fine.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException _ex_) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __retryAttemptCount, _ex_, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException _ex_) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __retryAttemptCount, _ex_, this.SessionInstance);
                                }
                            }
                        }
                        _lpReturnValue = _ref__pReturnValue;
                        _proxyTransactionScope.Commit();
                    }
                    // The hook gets the feeder proxy itself, so it can act on the object that was
                    // just removed.
                    _lpReturnValue = OnRemoveFeederBusinessRuleCheck(_lpReturnValue, pFeeder);
                    return _lpReturnValue;
                }
                catch (System.Exception ex) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.RemoveFeeder(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                    throw;
                }
            }
        }
        /// <summary>
        /// Asks for a free track area starting at lStartTrack. The result is wrapped as a proxy
        /// TrackArea only when this table has a named server parent.
        /// </summary>
        public bool GetEmptyTrackArea(System.Int32 lStartTrack, out Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrackArea ppTrackArea) {
            using (var __log4net = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GetEmptyTrackArea_Long")) {
                try {
                    System.Int32 _lStartTrack = ((System.Int32)(lStartTrack));
                    // This local holds the contract data object. The out parameter is the proxy
                    // type, and the two are linked only by the conversion below.
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea _ppTrackArea = null;
                    // The out starts as null and stays null if the call fails, the server returns
                    // no area, or the parent check below fails.
                    ppTrackArea = null;
                    System.Boolean _lpReturnValue = false;
                    System.Boolean _ref__pReturnValue = false;
                    int __retryAttemptCount = 0;
                    lock (LockObject) {
                        while (__retryAttemptCount < (System.Int64)SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref __retryAttemptCount);
                                }
                                else {
                                    // The contract object from the server is not given to the
                                    // caller directly; it only feeds the conversion below.
                                    _ref__pReturnValue = GetChannel().GetEmptyTrackArea_Long(OID_Long, _lStartTrack, out _ppTrackArea);
                                    // Everything went fine.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException _ex_) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __retryAttemptCount, _ex_, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException _ex_) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __retryAttemptCount, _ex_, this.SessionInstance);
                            }
                        }
                    }
                    // Assign output-parameter only if the requesting object is NAMED.
                    // Prevent NULL-Id-Error for unnamed result-holders.
                    if (((this.ServerParentNamed != null) 
                                && ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase)(_ppTrackArea) != (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase)(null)))) {
                        // GetOrCreateNonserver builds or reuses a proxy for the contract object,
                        // with this table as its owner, within SessionInstance. Both null checks
                        // run first. Casting to the contract ObjectBase makes the null test use
                        // that type's equality operator.
                        ppTrackArea = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrackArea)(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrackArea>(SessionInstance, _ppTrackArea, (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(this), false)));
                    }
                    // The bool is set apart from the out. A true result can come back with a null
                    // area when this table has no named server parent.
                    _lpReturnValue = _ref__pReturnValue;
                    return _lpReturnValue;
                }
                catch (System.Exception ex) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.GetEmptyTrackArea(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                    throw;
                }
            }
        }
        /// <summary>
        /// Moves pFeeder away from the position that began at lOldStartTrack. The new position is
        /// decided on the server, and the change runs inside a transaction with a business rule
        /// hook.
        /// </summary>
        public bool ChangeFeeder(Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder pFeeder, System.Int32 lOldStartTrack) {
            using (var __log4net = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("ChangeFeeder_Long")) {
                try {
                    // A null or non-ObjectBase feeder throws here, before the scope is created, so
                    // no transaction is opened for it.
                    System.Int64 _pFeeder = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)(pFeeder)).OID_Long;
                    // The old start track is sent as given. Finding it is left to the caller, for
                    // example by calling GetFeederTrack first.
                    System.Int32 _lOldStartTrack = ((System.Int32)(lOldStartTrack));
                    System.Boolean _lpReturnValue = false;
                    System.Boolean _ref__pReturnValue = false;
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _proxyTransactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int __retryAttemptCount = 0;
                        lock (LockObject) {
                            while (__retryAttemptCount < (System.Int64)SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref __retryAttemptCount);
                                    }
                                    else {
                                        // A single server call both locates and moves the feeder,
                                        // so the operation cannot be split between attempts.
                                        _ref__pReturnValue = GetChannel().ChangeFeeder_Long(OID_Long, _pFeeder, _lOldStartTrack);
                                        // Everything went fine.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException _ex_) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __retryAttemptCount, _ex_, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException _ex_) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __retryAttemptCount, _ex_, this.SessionInstance);
                                }
                            }
                        }
                        _lpReturnValue = _ref__pReturnValue;
                        _proxyTransactionScope.Commit();
                    }
                    // The hook gets the feeder and the old track, and can change the result after
                    // the commit.
                    _lpReturnValue = OnChangeFeederBusinessRuleCheck(_lpReturnValue, pFeeder, lOldStartTrack);
                    return _lpReturnValue;
                }
                catch (System.Exception ex) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.ChangeFeeder(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                    throw;
                }
            }
        }
        /// <summary>
        /// Asks which track is the first one where pFeeder could start. The bool and the track both
        /// come from the server, with no hook.
        /// </summary>
        public bool GetFirstPossibleStartTrack(Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder pFeeder, out System.Int32 plStartTrack) {
            using (var __log4net = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GetFirstPossibleStartTrack_Long")) {
                try {
                    // The feeder must be non-null and derive from ObjectBase; otherwise this line
                    // throws before the server is asked.
                    System.Int64 _pFeeder = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)(pFeeder)).OID_Long;
                    System.Int32 _plStartTrack = 0;
                    // A zero track with a false return means either no possible start was found or
                    // no attempt succeeded.
                    plStartTrack = 0;
                    System.Boolean _lpReturnValue = false;
                    System.Boolean _ref__pReturnValue = false;
                    int __retryAttemptCount = 0;
                    lock (LockObject) {
                        while (__retryAttemptCount < (System.Int64)SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref __retryAttemptCount);
                                }
                                else {
                                    // The track is written to the local and reaches the caller
                                    // only after the loop ends with a break.
                                    _ref__pReturnValue = GetChannel().GetFirstPossibleStartTrack_Long(OID_Long, _pFeeder, out _plStartTrack);
                                    // Everything went fine.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException _ex_) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __retryAttemptCount, _ex_, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException _ex_) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __retryAttemptCount, _ex_, this.SessionInstance);
                            }
                        }
                    }
                    // Copied outside the lock, together with the return value below, so both come
                    // from one answer.
                    plStartTrack = _plStartTrack;
                    _lpReturnValue = _ref__pReturnValue;
                    return _lpReturnValue;
                }
                catch (System.Exception ex) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.GetFirstPossibleStartTrack(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                    throw;
                }
            }
        }
        /// <summary>
        /// Sets feeders, components, or both on this table as fixed, in one transaction. Passing
        /// false for a flag sends false to the server for that group; what the server does with it
        /// is its own rule.
        /// </summary>
        public void SetAllFixed(System.Boolean bSetFeedersFixed, System.Boolean bSetComponentsFixed) {
            using (var __log4net = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("SetAllFixed_Long")) {
                try {
                    // Casts to the same type; the flags are passed unchanged.
                    System.Boolean _bSetFeedersFixed = ((System.Boolean)(bSetFeedersFixed));
                    System.Boolean _bSetComponentsFixed = ((System.Boolean)(bSetComponentsFixed));
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _proxyTransactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int __retryAttemptCount = 0;
                        lock (LockObject) {
                            while (__retryAttemptCount < (System.Int64)SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref __retryAttemptCount);
                                    }
                                    else {
                                        // A single server call covers both groups, so they cannot
                                        // be committed one without the other.
                                        GetChannel().SetAllFixed_Long(OID_Long, _bSetFeedersFixed, _bSetComponentsFixed);
                                        // Everything went fine.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException _ex_) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __retryAttemptCount, _ex_, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException _ex_) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __retryAttemptCount, _ex_, this.SessionInstance);
                                }
                            }
                        }
                        // Reached after a success or after running out of attempts. In both cases
                        // the scope is committed.
                        _proxyTransactionScope.Commit();
                    }
                    // The void hook gets the original flags and cannot change a result, but any
                    // exception it throws is still logged and rethrown.
                    OnSetAllFixedBusinessRuleCheck(bSetFeedersFixed, bSetComponentsFixed);
                    return;
                }
                catch (System.Exception ex) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.SetAllFixed(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                    throw;
                }
            }
        }
        /// <summary>
        /// The counterpart of SetAllFixed, with the same structure: one transacted server call for
        /// both groups, then a void hook.
        /// </summary>
        public void SetAllUnFixed(System.Boolean bSetFeedersUnFixed, System.Boolean bSetComponentsUnFixed) {
            using (var __log4net = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("SetAllUnFixed_Long")) {
                try {
                    System.Boolean _bSetFeedersUnFixed = ((System.Boolean)(bSetFeedersUnFixed));
                    System.Boolean _bSetComponentsUnFixed = ((System.Boolean)(bSetComponentsUnFixed));
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _proxyTransactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int __retryAttemptCount = 0;
                        lock (LockObject) {
                            while (__retryAttemptCount < (System.Int64)SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref __retryAttemptCount);
                                    }
                                    else {
                                        // This is a separate server operation from SetAllFixed,
                                        // not SetAllFixed with the flags inverted.
                                        GetChannel().SetAllUnFixed_Long(OID_Long, _bSetFeedersUnFixed, _bSetComponentsUnFixed);
                                        // Everything went fine.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException _ex_) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __retryAttemptCount, _ex_, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException _ex_) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __retryAttemptCount, _ex_, this.SessionInstance);
                                }
                            }
                        }
                        // Commit happens before the hook, so a hook failure cannot undo the unfix.
                        _proxyTransactionScope.Commit();
                    }
                    // The hook runs last and only after the scope has been disposed.
                    OnSetAllUnFixedBusinessRuleCheck(bSetFeedersUnFixed, bSetComponentsUnFixed);
                    return;
                }
                catch (System.Exception ex) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.SetAllUnFixed(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, new object[0]);
                    // The bare throw passes the original exception on to the caller after it has
                    // been logged.
                    throw;
                }
            }
        }
    }
}
