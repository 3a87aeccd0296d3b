/*
 * Holds the editable settings of a nozzle type: five vacuum values in mbar, a 0201-support flag, a
 * base resource id and a maximum diameter, plus a read-only link to a cross-section object. Each
 * value is cached in a private field, and each getter returns that field without contacting the
 * server. Every setter takes the same path. It returns early for resource objects or unchanged
 * values, opens a TransactionScope on SessionInstance, and then, under LockObject, repeats the
 * remote set call until it succeeds or the retry counter reaches the session's limit. After a
 * successful remote call it hands the old value to RollbackManager before overwriting the cache,
 * and it commits the scope once the loop ends.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Net.Sockets;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System.ServiceModel;

    #endregion

    public sealed partial class NozzleType : ServerObjectBase, ICustomizableResourceObject {
        
        #region region properties
        
        /// <summary>
        /// Represents a nozzle's maximum suction values in mbar's. 
        /// Values differ per nozzle type. 
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Represents a nozzle's maximum suction values in mbar's.   Values differ per nozzle type.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 10000)]
        [DefaultValue(10000)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int MaxVacOpen {
            // Returns only the locally cached value; a change made on the server by someone else
            // is not seen here until the field is refreshed elsewhere.
            get { 
                return _fieldMaxVacOpen; 
            }
            set { 
                // Resource objects are not writable through this proxy, so the setter logs a
                // warning and returns without throwing; a caller never learns of the refusal
                // except through the log.
                if (IsResourceObject) {
                    Logger.DoLog("NozzleType.MaxVacOpen: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
            
                // Unchanged values leave before any transaction, lock or remote call, so setting
                // 10000 when the cache already holds 10000 costs nothing and records nothing for
                // rollback, while 9000 continues.
                if (_fieldMaxVacOpen.Equals(value))
                    return;
                // The scope is opened before the lock is taken and is committed only after the
                // retry loop finishes; an exception rethrown inside leaves the using block without
                // reaching Commit, so the scope is disposed uncommitted.
                using(var scope = new TransactionScope(SessionInstance))
                {
                    // The counter is passed by reference to ReliableChannelHelper, which is the
                    // only code here that changes it; this setter never increments it itself.
                    var numberOfRetries = 0;
                    // LockObject serialises this object's writes, so the remote call, the rollback
                    // record and the field update happen as one step relative to other setters on
                    // the same instance.
                    lock (LockObject)
                    {
                     // Bounds the attempts by the session-wide limit; the loop leaves through the
                     // break after a successful call, or through a rethrown exception, or when the
                     // helper has advanced the counter to the limit.
                     while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try {
                            // The remote call is skipped while the session is marked dead, unless
                            // it is still initializing, in which case calls go through even though
                            // IsServiceAlive is false.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // This branch does not break, so after the liveness check the loop
                                // tests the counter again and, if the session now reports alive,
                                // the next pass makes the remote call.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                            }
                            else
                            {
                                // The server is written first; if this call throws, neither the
                                // rollback record nor the cached field changes, so the cache still
                                // matches the last value the server accepted. The setter itself
                                // does not compare value against the RangeValue bounds.
                                GetChannel().set_MaxVacOpen_Long(OID_Long, value); 
                                // Receives the pre-change value, tagged with this property's id
                                // and object, which is why it must run before the field is
                                // overwritten; after the assignment the old value would be lost.
                                RollbackManager.Set(_fieldMaxVacOpen, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_MaxVacOpen, this);
                                // The cache is updated only after the server accepted the value
                                // and the old one was recorded, keeping getter, server and
                                // rollback data in step.
                                _fieldMaxVacOpen = value;
                                // A successful call proves the channel works, so the session is
                                // marked alive again; other setters then skip the liveness branch
                                // on their next pass.
                                SessionInstance.IsServiceAlive = true;
                                // Leaves the retry loop after exactly one successful write, so the
                                // value is never sent twice by this loop.
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            // Channel faults are treated as recoverable: the helper receives the
                            // counter by reference and the loop decides from its new value whether
                            // another pass happens.
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            // Socket failures get the same handling as channel faults, so the loop
                            // may try again rather than propagate the error.
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                        }
                        catch (Exception ex) {
                            // Any other exception is logged with the property name and rethrown
                            // unchanged; nothing was recorded for rollback, because the failure
                            // happened before or inside the remote call.
                            Logger.DoLog("NozzleType:int MaxVacOpen: Got exception!", Logger.LogLevel.Error, ex);
                            throw; 
                        }
                     }}
                    // Reached after a successful break and also when the loop ends without one; it
                    // is skipped only when an exception escapes.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Minimum vacuum difference, Represents a nozzle's maximum suction values in mbar's.  Values differ per nozzle type. 
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Minimum vacuum difference, Represents a nozzle's maximum suction values in mbar's.  Values differ per nozzle type.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 10000)]
        [DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int MinVacDiff {
            // Like every getter in this class, a plain read of the cached field with no lock and
            // no remote call.
            get { 
                return _fieldMinVacDiff; 
            }
            set { 
                // Same refusal as the other setters: a warning is logged and the value stays
                // unchanged, so the caller should test IsResourceObject first.
                if (IsResourceObject) {
                    Logger.DoLog("NozzleType.MinVacDiff: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
            
                // Equal values return at once; for example, setting 0 on a fresh object whose
                // cached value is already 0 sends nothing to the server.
                if (_fieldMinVacDiff.Equals(value))
                    return;
                using(var scope = new TransactionScope(SessionInstance))
                {
                    var numberOfRetries = 0;
                    lock (LockObject)
                    {
                     while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try {
                            // While initializing, the session may still be marked not alive, yet
                            // calls are allowed so that setup can proceed.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                            }
                            else
                            {
                                // Sends the integer unchanged to the server under this object's
                                // OID_Long; a value outside 0–10000 is not rejected by this code.
                                GetChannel().set_MinVacDiff_Long(OID_Long, value); 
                                // Records the old difference value under NozzleType_MinVacDiff;
                                // using the wrong property id here would attach the rollback entry
                                // to another property.
                                RollbackManager.Set(_fieldMinVacDiff, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_MinVacDiff, this);
                                _fieldMinVacDiff = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            // After the helper runs, control returns to the while test, which
                            // either ends the loop or makes another pass.
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                        }
                        catch (Exception ex) {
                            // The log text names this property and its type, which tells apart the
                            // identical setters in the log.
                            Logger.DoLog("NozzleType:int MinVacDiff: Got exception!", Logger.LogLevel.Error, ex);
                            throw; 
                        }
                     }}
                    // The scope belongs to SessionInstance, so it is committed against the same
                    // session the channel calls used.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Cubic vacuum, When handling rectangular components, this method's return values 
        /// represent an acceptable nozzle-to-component seal in mbar's. 
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Cubic vacuum, When handling rectangular components, this method\'s return values represent an acceptable nozzle-to-component seal in mbar\'s.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 10000)]
        [DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int CubicVac {
            get { 
                // Returns the cached value for rectangular components, which may differ from the
                // value on the server if another client changed it.
                return _fieldCubicVac; 
            }
            set { 
                // The same resource-object guard as the other setters; nothing is sent and nothing
                // is logged as an error.
                if (IsResourceObject) {
                    Logger.DoLog("NozzleType.CubicVac: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
            
                // Integer equality ends the call early, so writing the current value again opens
                // no transaction.
                if (_fieldCubicVac.Equals(value))
                    return;
                using(var scope = new TransactionScope(SessionInstance))
                {
                    var numberOfRetries = 0;
                    lock (LockObject)
                    {
                     while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // The counter is shared with the catch handlers through ref, so
                                // liveness checks and communication errors both count toward the
                                // same limit.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                            }
                            else
                            {
                                // The remote set must succeed before any local state changes; a
                                // failure here leaves the cache and the rollback record untouched.
                                GetChannel().set_CubicVac_Long(OID_Long, value); 
                                // Old value first, then the new one is stored, so a later rollback
                                // can restore what the server held before this call.
                                RollbackManager.Set(_fieldCubicVac, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_CubicVac, this);
                                _fieldCubicVac = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            // Retried, not rethrown; the setter only fails outward for exceptions
                            // other than channel or socket errors.
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                        }
                        catch (Exception ex) {
                            Logger.DoLog("NozzleType:int CubicVac: Got exception!", Logger.LogLevel.Error, ex);
                            throw; 
                        }
                     }}
                    // Commit happens outside the lock, so the lock is released before the
                    // transaction is finished.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Non cubic vacuum, When handling cylindrical components, this property's 
        /// return value represents an acceptable nozzle-to-component seal in mbar's. 
        /// Note: NonCubicVac values are always lower than CubicVac values as the 
        /// nozzle-to- component seal is not as efficient.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Non cubic vacuum, When handling cylindrical components, this property\'s return value represents an acceptable nozzle-to-component seal in mbar\'s.  Note: NonCubicVac values are always lower than CubicVac values as the nozzle-to- component seal is not as efficient.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 10000)]
        [DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int NonCubicVac {
            get { 
                // Returns the cached value for cylindrical components; no check against CubicVac
                // is made here or in the setter.
                return _fieldNonCubicVac; 
            }
            set { 
                // Resource objects keep their values; this guard returns before any transaction is
                // opened.
                if (IsResourceObject) {
                    Logger.DoLog("NozzleType.NonCubicVac: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
            
                // Compares with the cached field, not the server, so a value changed remotely
                // since the last read may still be taken as unchanged.
                if (_fieldNonCubicVac.Equals(value))
                    return;
                using(var scope = new TransactionScope(SessionInstance))
                {
                    var numberOfRetries = 0;
                    lock (LockObject)
                    {
                     while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try {
                            // Both flags are read inside the loop, so a session that turns alive
                            // during retries lets the next pass reach the remote call.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                            }
                            else
                            {
                                // The value is sent as is; whether the server enforces it being
                                // lower than CubicVac is not decided here.
                                GetChannel().set_NonCubicVac_Long(OID_Long, value); 
                                // Must come before the assignment below, since it receives the
                                // value held before this change.
                                RollbackManager.Set(_fieldNonCubicVac, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_NonCubicVac, this);
                                _fieldNonCubicVac = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            // The helper decides through the ref counter how many more passes
                            // remain.
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                        }
                        catch (Exception ex) {
                            // Logged at error level, then rethrown with its stack trace kept,
                            // because plain throw is used.
                            Logger.DoLog("NozzleType:int NonCubicVac: Got exception!", Logger.LogLevel.Error, ex);
                            throw; 
                        }
                     }}
                    // Reached on success and on loop exit; an escaping exception skips it.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Leaky tolerance, If a nozzle or its associated flexible hose (which supplies 
        /// the compressed air) is not operating up to specifications (because it is 
        /// misshapen, punctured etc.), components may be dropped or placed incorrectly.  
        /// This property's return values represent acceptable nozzle suction values in mbar's.
        /// Max: 10000
        /// Min: 0
        /// Default: 0
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Leaky tolerance, If a nozzle or its associated flexible hose (which supplies the compressed air) is not operating up to specifications (because it is misshapen, punctured etc.), components may be dropped or placed incorrectly.  This property\'s return values represent acceptable nozzle suction values in mbar\'s. Max: 10000Min: 0Default: 0")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 10000)]
        [DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int VacTolLeaky {
            get { 
                // Cached leaky tolerance; reading it never blocks on LockObject.
                return _fieldVacTolLeaky; 
            }
            set { 
                // Setting a value on a resource object is ignored with a warning, leaving the
                // tolerance as read.
                if (IsResourceObject) {
                    Logger.DoLog("NozzleType.VacTolLeaky: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
            
                // Unchanged values return before a transaction opens; for example, the default 0
                // set again does nothing.
                if (_fieldVacTolLeaky.Equals(value))
                    return;
                using(var scope = new TransactionScope(SessionInstance))
                {
                    var numberOfRetries = 0;
                    lock (LockObject)
                    {
                     while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // The liveness check happens inside the lock, so other setters on
                                // this object wait until it finishes.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                            }
                            else
                            {
                                // The tolerance goes to the server before the cache changes; a
                                // value above 10000 is not stopped by this setter.
                                GetChannel().set_VacTolLeaky_Long(OID_Long, value); 
                                // The rollback entry is keyed by NozzleType_VacTolLeaky and
                                // carries the previous tolerance.
                                RollbackManager.Set(_fieldVacTolLeaky, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_VacTolLeaky, this);
                                _fieldVacTolLeaky = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            // Channel errors do not escape; the loop continues or ends depending
                            // on the counter the helper updates.
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                        }
                        catch (Exception ex) {
                            // Non-communication errors end the setter at once, with no further
                            // attempts.
                            Logger.DoLog("NozzleType:int VacTolLeaky: Got exception!", Logger.LogLevel.Error, ex);
                            throw; 
                        }
                     }}
                    // The scope commit ends the transaction opened for this single property write.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Dirty tolerance, If a nozzle is not operating up to specifications (because 
        /// it is dirty other otherwise obstructed), components may be dropped or placed 
        /// incorrectly.  This property's return values represent acceptable nozzle 
        /// suction values in mbar's.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Dirty tolerance, If a nozzle is not operating up to specifications (because it is dirty other otherwise obstructed), components may be dropped or placed incorrectly.  This property\'s return values represent acceptable nozzle suction values in mbar\'s.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 10000)]
        [DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int VacTolDirty {
            get { 
                // Cached dirty tolerance, returned without contacting the server.
                return _fieldVacTolDirty; 
            }
            set { 
                // A resource object refuses writes, so client code should check IsResourceObject
                // before calling.
                if (IsResourceObject) {
                    Logger.DoLog("NozzleType.VacTolDirty: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
            
                // Equal values skip the remote call, the rollback record and the transaction
                // entirely.
                if (_fieldVacTolDirty.Equals(value))
                    return;
                using(var scope = new TransactionScope(SessionInstance))
                {
                    var numberOfRetries = 0;
                    lock (LockObject)
                    {
                     while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // No break follows, so a failed liveness check leads to another
                                // loop pass or to loop exit.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                            }
                            else
                            {
                                // The remote write comes first so that a failure leaves the local
                                // tolerance and rollback data unchanged.
                                GetChannel().set_VacTolDirty_Long(OID_Long, value); 
                                // The previous tolerance is recorded before it is replaced by the
                                // assignment below.
                                RollbackManager.Set(_fieldVacTolDirty, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_VacTolDirty, this);
                                _fieldVacTolDirty = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            // Counted toward the same session retry limit as liveness checks.
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                        }
                        catch (Exception ex) {
                            // Rethrown after logging, so the transaction scope is disposed without
                            // a commit.
                            Logger.DoLog("NozzleType:int VacTolDirty: Got exception!", Logger.LogLevel.Error, ex);
                            throw; 
                        }
                     }}
                    // Commits whether the write succeeded or the attempts ran out.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// A link to NozzleCrossSection object, which contains data describing 
        /// the area nozzles use to handle components.  This data is useful so 
        /// users can visually determine in SIPLACE Pro Desk whether a nozzle is 
        /// a good fit for a specified component shape.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("A link to NozzleCrossSection object, which contains data describing the area nozzles use to handle components.  This data is useful so users can visually determine in SIPLACE Pro Desk whether a nozzle is a good fit for a specified component shape.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        public NozzleCrossSection CrossSection { get { return _fieldCrossSection; } }

        /// <summary>
        /// Returns 'True' if the feeder/nozzle/vision system/camera works with 0201 components.
        /// Default: False
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Returns \'True\' if the feeder/nozzle/vision system/camera works with 0201 components. Default: False")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [DefaultValue(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool Supports0201 {
            get { 
                // Returns the cached flag; its default is false.
                return _fieldSupports0201; 
            }
            set { 
                // Resource objects refuse the change, so the flag keeps its current value.
                if (IsResourceObject) {
                    Logger.DoLog("NozzleType.Supports0201: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
            
                // Boolean equality: setting true when the flag is already true returns at once.
                if (_fieldSupports0201.Equals(value))
                    return;
                using(var scope = new TransactionScope(SessionInstance))
                {
                    var numberOfRetries = 0;
                    lock (LockObject)
                    {
                     while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try {
                            // The same liveness gate as the numeric setters, so a flag write waits
                            // on a dead session just like a value write.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                            }
                            else
                            {
                                // Sends the bool directly; the server receives true or false for
                                // this object's OID_Long.
                                GetChannel().set_Supports0201_Long(OID_Long, value); 
                                // Records the previous flag for rollback before the field is
                                // flipped.
                                RollbackManager.Set(_fieldSupports0201, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_Supports0201, this);
                                _fieldSupports0201 = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            // Channel faults are retried rather than surfaced to the caller.
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                        }
                        catch (Exception ex) {
                            // The log text names the type as bool, which tells this setter apart
                            // in error logs.
                            Logger.DoLog("NozzleType:bool Supports0201: Got exception!", Logger.LogLevel.Error, ex);
                            throw; 
                        }
                     }}
                    // Commits the scope opened for this flag change.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Base ResourceID, System resource identifier for an original nozzletype (e.g., 412 PP) 
        /// or an original feeder type on which a user-defined nozzle or a user-defined feeder is based.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Base ResourceID, System resource identifier for an original nozzletype (e.g., 412 PP)  or an original feeder type on which a user-defined nozzle or a user-defined feeder is based.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs.Undefined)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs BaseTypeID {
            get { 
                // Returns the cached enum value; its default is ResourceIDs.Undefined.
                return _fieldBaseTypeID; 
            }
            set { 
                // Resource objects cannot change their base type; the setter logs and returns.
                if (IsResourceObject) {
                    Logger.DoLog("NozzleType.BaseTypeID: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
            
                // Enum equality compares the underlying values, so the same id set again ends the
                // call early.
                if (_fieldBaseTypeID.Equals(value))
                    return;
                using(var scope = new TransactionScope(SessionInstance))
                {
                    var numberOfRetries = 0;
                    lock (LockObject)
                    {
                     while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // The base-type write goes through the same retry and liveness
                                // handling as every other property.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                            }
                            else
                            {
                                // The channel takes the enum as its underlying int, so the server
                                // receives the numeric id while the field below keeps the enum
                                // type.
                                GetChannel().set_BaseTypeID_Int_Long(OID_Long, (int)value); 
                                // Passes the old enum value, not its int form, to the rollback
                                // record.
                                RollbackManager.Set(_fieldBaseTypeID, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_BaseTypeID, this);
                                _fieldBaseTypeID = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            // Recoverable errors advance the shared counter through the helper.
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                        }
                        catch (Exception ex) {
                            // The log text uses its own type name for this property, which is the
                            // string to search for in the log.
                            Logger.DoLog("NozzleType:ProxyBizTypes.ResourceIDs BaseTypeID: Got exception!", Logger.LogLevel.Error, ex);
                            throw; 
                        }
                     }}
                    // Commits the base-type change along with whatever else the scope holds for
                    // this session.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Maximum Diameter (used by optimizer to detect collisions at the TWIN Head segments)
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Maximum Diameter (used by optimizer to detect collisions at the TWIN Head segments)")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double MaxDiameter {
            get { 
                // Returns the cached diameter as a double.
                return _fieldMaxDiameter; 
            }
            set { 
                // Resource objects keep their diameter; no transaction is started.
                if (IsResourceObject) {
                    Logger.DoLog("NozzleType.MaxDiameter: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
            
                // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so setting
                // either twice returns early, while values differing in the last bit still go to
                // the server.
                if (_fieldMaxDiameter.Equals(value))
                    return;
                using(var scope = new TransactionScope(SessionInstance))
                {
                    var numberOfRetries = 0;
                    lock (LockObject)
                    {
                     while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // The diameter write waits on the same liveness gate and counter
                                // as the integer properties.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                            }
                            else
                            {
                                // The double is sent unchanged; no range attribute is declared for
                                // this property, and no bound is checked here.
                                GetChannel().set_MaxDiameter_Long(OID_Long, value); 
                                // Captures the previous diameter for rollback before the field
                                // changes.
                                RollbackManager.Set(_fieldMaxDiameter, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_MaxDiameter, this);
                                _fieldMaxDiameter = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            // The helper may end further attempts by advancing the counter to the
                            // session limit.
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                        }
                        catch (Exception ex) {
                            // Other errors are logged with the property name and rethrown to the
                            // caller.
                            Logger.DoLog("NozzleType:double MaxDiameter: Got exception!", Logger.LogLevel.Error, ex);
                            throw; 
                        }
                     }}
                    // Ends the transaction for the diameter write, releasing the scope created
                    // before the lock.
                    scope.Commit();
                }
            }
        }
        #endregion region properties
    }
}
