/*
 * Adds lot-size, panel-count, printer-program, proxy-mode, line and setup properties to Recipe,
 * plus a PCB-count query. Each one is forwarded to the remote service channel from GetChannel(),
 * keyed by this object's OID_Long. Every server call follows the same pattern: open a log context
 * scope, lock LockObject, then retry while the counter is below
 * SessionInstance.MaxNumberOfRetryAttempts. Communication and socket errors go to
 * ReliableChannelHelper, and any other exception is logged and rethrown. Writes run inside a
 * TransactionScope that is committed after the loop, and writes to cached properties record the
 * previous value with RollbackManager before overwriting it. Reads of the unmodeled properties
 * reach the server on every call, EnableProxyMode reads a local field, and Line and Setup are
 * resolved lazily from a stored id.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region def. Imports
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;

    using Cyretix.As.Oib.SiplacePro.Proxy;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    #endregion

    public sealed partial class Recipe : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReferableNamedObject
    {       
        #region def. accessors

        #region def. LotSizeBoards
        /// <summary>
        /// Board lot size, kept only on the server: nothing is cached, so every get and set is a
        /// remote call, and it carries isModeled: false with none of the stereotype, documentation
        /// or default attributes of the modeled properties below.
        /// </summary>
        [Model(isModeled: false)]
        public int LotSizeBoards
        {
            // Reads the value from the server, retrying on communication failures; the result is
            // whatever the first successful call returns.
            get
            {
                // The scope label names the accessor so that log lines written during the call,
                // including those from the retry helper, can be traced to this getter.
                using (new Log4NetRuntimeContextScope("get_int LotSizeBoards"))
                {
                    // Default returned when no session exists or the retry loop runs out of
                    // attempts without a successful call, so a caller sees 0 rather than an
                    // exception in those cases.
                    int returnValue = 0;
                    int retryAttemptCounter = 0;
    
                    // With no session the getter makes no remote call and returns 0 at once.
                    if (SessionInstance != null)
                    {
                        // The lock is held across the whole retry loop, including any liveness
                        // checks, so other code locking the same LockObject waits until every
                        // attempt is finished.
                        lock (LockObject)
                        {
                            // The loop ends in one of three ways: break after a successful call,
                            // the counter reaching MaxNumberOfRetryAttempts, or a rethrown
                            // exception; the counter changes only through the ref parameter passed
                            // to ReliableChannelHelper.
                            while (retryAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // While the session is flagged as not alive, the remote call
                                    // is skipped and a liveness check is made instead. During
                                    // initialization the call is attempted even with the flag
                                    // down, so startup reads are not blocked by a stale flag.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // Passing the counter by ref lets the helper charge this
                                        // attempt against the retry limit; the loop then tries
                                        // again with the updated IsServiceAlive state.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCounter);
                                    }
                                    else
                                    {
                                        // OID_Long identifies this recipe on the server; the
                                        // channel is fetched again on each attempt rather than
                                        // held in a local, so a retry uses whatever GetChannel()
                                        // returns at that point.
                                        returnValue = GetChannel().get_LotSizeBoards_Long(OID_Long);
                                        // A successful round trip proves the service is reachable,
                                        // so the flag is raised and later calls from any object on
                                        // this session skip the liveness check.
                                        SessionInstance.IsServiceAlive = true;
                                        // Leaves the retry loop immediately so the value just read
                                        // is returned.
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e)
                                {
                                    // Communication failures are not rethrown; the helper gets the
                                    // counter by ref and the exception, and the loop continues
                                    // with another attempt if the limit allows.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    // Socket errors get exactly the same retry treatment as WCF
                                    // communication errors.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
                                }
                                catch(Exception e)
                                {
                                    // Any other exception is logged at error level and rethrown
                                    // with throw; so the stack trace is kept; it is not retried
                                    // and the default value is never returned for it.
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Recipe:int LotSizeBoards: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                	throw;
                                }
                            }
                        }
                    }

                    // Returned from inside the log scope so that the scope is disposed only after
                    // the value is handed back.
                    return returnValue;
                }
            }
            // Writes the value straight to the server inside a transaction; there is no equality
            // check, so setting the same value still makes a remote call.
            set
            { 
                using (new Log4NetRuntimeContextScope("set_int LotSizeBoards"))
                {
                    // This setter has no SessionInstance null check; the transaction is opened on
                    // the session before the lock is taken, so the whole retry loop runs inside
                    // it.
                    using (var transaction = new TransactionScope(SessionInstance))
                    {    
                        int retryAttemptCounter = 0;

                        lock (LockObject)
                        {
                            while (retryAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCounter);
                                    }
                                    else
                                    {
                                        // Only the server is updated; no local field or
                                        // RollbackManager entry is involved, because the value is
                                        // never cached.
                                        GetChannel().set_LotSizeBoards_Long(OID_Long, value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
                                }
                                catch(Exception e)
                                {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Recipe:int LotSizeBoards: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                	throw;
                                }
                            }
                        }
                        // Commit runs once the loop ends, whether by break or by running out of
                        // attempts. An exception rethrown from the general catch skips it, and the
                        // using block then disposes the scope without committing.
                        transaction.Commit();
                    }
                }
            }
        }
        #endregion

        #region def. LotSizeAssembledPCBs
        /// <summary>
        /// Count of assembled PCBs in the lot, server-only like LotSizeBoards: each get and set is
        /// a remote call with the same retry, default and transaction behavior.
        /// </summary>
        [Model(isModeled: false)]
        public int LotSizeAssembledPCBs
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_int LotSizeAssembledPCBs"))
                {
                    // Returned as 0 when there is no session or every attempt failed with a
                    // communication or socket error.
                    int returnValue = 0;
                    int retryAttemptCounter = 0;
    
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (retryAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCounter);
                                    }
                                    else
                                    {
                                        // Same lookup by OID_Long as the other getters, only the
                                        // channel operation differs.
                                        returnValue = GetChannel().get_LotSizeAssembledPCBs_Long(OID_Long);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
                                }
                                catch(Exception e)
                                {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Recipe:int LotSizeAssembledPCBs: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                	throw;
                                }
                            }
                        }
                    }

                    return returnValue;
                }
            }
            // Unconditional write: no comparison with the current server value is made before the
            // remote call.
            set
            { 
                using (new Log4NetRuntimeContextScope("set_int LotSizeAssembledPCBs"))
                {
                    using (var transaction = new TransactionScope(SessionInstance))
                    {    
                        int retryAttemptCounter = 0;

                        lock (LockObject)
                        {
                            while (retryAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCounter);
                                    }
                                    else
                                    {
                                        // Sends the new count to the server; the proxy keeps no
                                        // copy to roll back.
                                        GetChannel().set_LotSizeAssembledPCBs_Long(OID_Long, value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
                                }
                                catch(Exception e)
                                {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Recipe:int LotSizeAssembledPCBs: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                	throw;
                                }
                            }
                        }
                        // Committed even if the loop exhausted its attempts without the server
                        // accepting the value, as long as no exception escaped.
                        transaction.Commit();
                    }
                }
            }
        }
        #endregion

        #region def. IsMatchingPanelCount
        /// <summary>
        /// Read-only flag computed on the server; it has no setter and is fetched again on every
        /// read.
        /// </summary>
        [Model(isModeled: false)]
        public bool IsMatchingPanelCount
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_bool IsMatchingPanelCount"))
                {
                    // False is also what a caller sees when no session exists or all retries
                    // failed, which cannot be told apart from a real false answer.
                    bool returnValue = false;
                    int retryAttemptCounter = 0;
    
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (retryAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCounter);
                                    }
                                    else
                                    {
                                        // The server evaluates the panel-count match for this
                                        // recipe; the proxy only relays the boolean.
                                        returnValue = GetChannel().get_IsMatchingPanelCount_Long(OID_Long);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
                                }
                                catch(Exception e)
                                {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Recipe:bool IsMatchingPanelCount: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                	throw;
                                }
                            }
                        }
                    }

                    return returnValue;
                }
            }
        }
        #endregion

        #region def. IsAnyPanelCountZero
        /// <summary>
        /// Read-only server flag with the same retry pattern and no local caching.
        /// </summary>
        [Model(isModeled: false)]
        public bool IsAnyPanelCountZero
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_bool IsAnyPanelCountZero"))
                {
                    // A missing session or exhausted retries yields false, the same value as a
                    // genuine negative answer.
                    bool returnValue = false;
                    int retryAttemptCounter = 0;
    
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (retryAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCounter);
                                    }
                                    else
                                    {
                                        // Evaluated entirely on the server for this recipe's
                                        // OID_Long.
                                        returnValue = GetChannel().get_IsAnyPanelCountZero_Long(OID_Long);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
                                }
                                catch(Exception e)
                                {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Recipe:bool IsAnyPanelCountZero: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                	throw;
                                }
                            }
                        }
                    }

                    return returnValue;
                }
            }
        }
        #endregion

        #region def. EnableProxyMode
        /// <summary>
        /// Enables the proxy mode for an asynchronous recipe. It is
        ///             allowed to specify additional board elements in the BoardElement2
        ///             collection. The optimizer will take these elements as proxies to
        ///             generate headsteps for the second conveyor lane in case of I
        ///             Placement.
        /// </summary>
        [Model(isModeled: true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation("Enables the proxy mode for an asynchronous recipe. It is" + 
" allowed to specify additional board elements in the BoardElement2" + 
" collection. The optimizer will take these elements as proxies to" + 
" generate headsteps for the second conveyor lane in case of I" + 
" Placement.")]
        [DefaultValue(false)]
        public bool EnableProxyMode
        {
            // Returns the locally held field with no server round trip, so the value reflects what
            // this proxy last loaded or set.
            get{ return _fieldEnableProxyMode;  }
            // Writes to the server first and updates the cached field only after the remote call
            // succeeds, keeping the field and the server in step.
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool EnableProxyMode"))
                {
                    // Assigning the value already held returns before any transaction, lock or
                    // remote call is made.
                    if (_fieldEnableProxyMode.Equals(value))
                    {
                        return;
                    }

                    // Unlike the getter, the setter needs a live session; the transaction wraps
                    // the server write and the rollback record together.
                    using (var transaction = new TransactionScope(SessionInstance))
                    {    
                        int retryAttemptCounter = 0;

                        lock (LockObject)
                        {
                            while (retryAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCounter);
                                    }
                                    else
                                    {
                                        // If this call throws, the two lines after it never run,
                                        // so neither the rollback record nor the field changes.
                                        GetChannel().set_EnableProxyMode_Long(OID_Long, value);
                                        // The old value must be recorded before the field is
                                        // overwritten on the next line; swapping the two would
                                        // record the new value and undo nothing.
                                        RollbackManager.Set(_fieldEnableProxyMode, PropertyId.Recipe_EnableProxyMode, this);
                                        // The cache is updated only after a successful server
                                        // write and a rollback record, so a later get returns the
                                        // new value without asking the server.
                                        _fieldEnableProxyMode = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
                                }
                                catch(Exception e)
                                {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Recipe:bool EnableProxyMode: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                	throw;
                                }
                            }
                        }
                        // Reached after a successful write or after the attempts run out; in the
                        // latter case the field still holds the old value because the assignment
                        // never ran.
                        transaction.Commit();
                    }
                }
            }
        }
        #endregion

        #region def. PrinterProgramProductName
        /// <summary>
        /// Printer program product name, read from the server on every access; there is no setter.
        /// </summary>
        [Model(isModeled: false)]
        public string PrinterProgramProductName
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_string PrinterProgramProductName"))
                {
                    // Null stands for both "no session" and "every attempt failed", so callers
                    // should expect null here.
                    string returnValue = null;
                    int retryAttemptCounter = 0;
    
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (retryAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCounter);
                                    }
                                    else
                                    {
                                        // Whatever string the server returns, including null, is
                                        // passed through unchanged.
                                        returnValue = GetChannel().get_PrinterProgramProductName_Long(OID_Long);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
                                }
                                catch(Exception e)
                                {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Recipe:string PrinterProgramProductName: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                	throw;
                                }
                            }
                        }
                    }

                    return returnValue;
                }
            }
        }
        #endregion

        #region def. PrinterProgramProductName2
        /// <summary>
        /// Second printer program product name, read-only and fetched from the server with the same
        /// retry pattern as PrinterProgramProductName.
        /// </summary>
        [Model(isModeled: false)]
        public string PrinterProgramProductName2
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_string PrinterProgramProductName2"))
                {
                    // Null is returned when there is no session or the retries are exhausted.
                    string returnValue = null;
                    int retryAttemptCounter = 0;
    
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (retryAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCounter);
                                    }
                                    else
                                    {
                                        // Each read is a fresh remote call; the proxy keeps no
                                        // copy of the name.
                                        returnValue = GetChannel().get_PrinterProgramProductName2_Long(OID_Long);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
                                }
                                catch(Exception e)
                                {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Recipe:string PrinterProgramProductName2: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                	throw;
                                }
                            }
                        }
                    }

                    return returnValue;
                }
            }
        }
        #endregion

        #region def. Line
        /// <summary>
        /// Contains the line for which the recipe is used. In case a Setup is
        ///             specified, the line of the setup is returned.   Mainly used
        ///             for recipes which should be produced on printers only.
        /// </summary>
        [Model(isModeled: true)]
        [PropertyStereoType(PropertyType.Coupler)]
        [Documentation("Contains the line for which the recipe is used. In case a Setup is" + 
" specified, the line of the setup is returned. Mainly used" + 
" for recipes which should be produced on printers only.")]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DefaultValue((string)null)]
        public Line Line
        {
            // Resolves the line object lazily from the stored id; this getter makes no retried
            // channel call of its own, and only the lookup helper is involved.
            get
            {
                using (new Log4NetRuntimeContextScope("get_ProxyBiz.Line Line"))
                {
                    try
                    {
                        // Resolution happens only while no object is cached and the id is loaded;
                        // once cached, later reads return the same instance without a lookup.
                        if ((_fieldLine == null) && _fieldLineId.IsLoaded)
                        {
                            // The helper receives the session and the id holder and hands back a
                            // Line proxy; the result is cached in _fieldLine for later reads.
                            _fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>(SessionInstance, _fieldLineId);
                        }
                
                        return _fieldLine;
                    }
                    catch(Exception e)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Recipe:ProxyBiz.Line Line: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                    	// Errors from the lazy lookup are logged and rethrown; the getter has no
                    	// retry loop to absorb them.
                    	throw;
                    }
                }
            }
            // Stores the reference on the server, then keeps the id, the rollback record and the
            // cached object in step with it.
            set
            { 
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.Line Line"))
                {
                    // Skips the write when the cached object equals the new one, or when no id is
                    // loaded and null is assigned, so clearing an already empty reference makes no
                    // remote call. A value equal to the line not yet resolved from a loaded id is
                    // not caught here and is written again.
                    if ((_fieldLine != null && _fieldLine.Equals(value)) || (_fieldLineId.IsLoaded == false && value == null))
                    {
                        return;
                    }

                    // Checked before the transaction opens, so a value from an unsuitable session
                    // is rejected before any server call is made.
                    ValidateObjectSessionInstances(value);
                    
                    using (var transaction = new TransactionScope(SessionInstance))
                    {    
                        int retryAttemptCounter = 0;

                        lock (LockObject)
                        {
                            while (retryAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCounter);
                                    }
                                    else
                                    {
                                        // Assigning an object and clearing the reference use two
                                        // different channel operations.
                                        if (value != null)
                                        {
                                            // The server receives only the OID of the new line,
                                            // linked to this recipe's OID.
                                            GetChannel().set_LineRef_Long(OID_Long, value.OID_Long);
                                            // The id holder is updated next, so after the write
                                            // the getter's lazy path would resolve the same OID.
                                            _fieldLineId.SetOID(value.OID_Long, SessionInstance);
                                            // The previous cached object, possibly null if it was
                                            // never resolved, is recorded for rollback before
                                            // being replaced.
                                            RollbackManager.Set(_fieldLine, PropertyId.Recipe_LineRef, this);
                                            // Caching the assigned object means the next get
                                            // returns it directly without a lookup.
                                            _fieldLine = value;
                                        }
                                        else
                                        {
                                            // Clearing sends null through a separate channel
                                            // operation rather than an OID of 0.
                                            GetChannel().set_Line_Long(OID_Long, null);
                                            // The stored id is reset to 0 along with the server
                                            // reference.
                                            _fieldLineId.SetOID(0,SessionInstance);
                                            // The old line is recorded before the cache is
                                            // cleared, so the clear can be undone.
                                            RollbackManager.Set(_fieldLine, PropertyId.Recipe_LineRef, this);
                                            _fieldLine = null;
                                        }
                                        // Set only after both branches' local updates, marking the
                                        // round trip as successful.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
                                }
                                catch(Exception e)
                                {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Recipe:ProxyBiz.Line Line: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                	// Non-communication errors escape the loop, skipping Commit,
                                	// after being logged.
                                	throw;
                                }
                            }
                        }
                        // Committed when the loop ends by break or by exhausting its attempts
                        // without a rethrow.
                        transaction.Commit();
                    }
                }
            }
        }
        #endregion

        #region def. Setup
        /// <summary>
        /// Links to relevant Setup object, which describes the equipment needed to
        ///             produce boards in a job.  Use this type of link to maintain a live
        ///             connection to a Setup.Note: The 'Start' Setup object, associated
        ///             with a Job, is an object from which an optimizer reads the
        ///             configuration information about equipment available to produce a
        ///             board or boards based on the stations in the line.  The Result
        ///             Setup, associated with a Recipe, is the object to which an
        ///             optimizer writes optimized equipment configuration information.
        /// </summary>
        [Model(isModeled: true)]
        [PropertyStereoType(PropertyType.Coupler)]
        [Documentation("Links to relevant Setup object, which describes the equipment needed to" + 
" produce boards in a job.  Use this type of link to maintain a live" + 
" connection to a Setup.Note: The 'Start' Setup object, associated" + 
" with a Job, is an object from which an optimizer reads the" + 
" configuration information about equipment available to produce a" + 
" board or boards based on the stations in the line.  The Result" + 
" Setup, associated with a Recipe, is the object to which an" + 
" optimizer writes optimized equipment configuration information.")]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DefaultValue((string)null)]
        public Setup Setup
        {
            // Lazily resolves the linked Setup from its stored id, mirroring Line: no server retry
            // loop, only the lookup helper.
            get
            {
                using (new Log4NetRuntimeContextScope("get_ProxyBiz.Setup Setup"))
                {
                    try
                    {
                        // A lookup is made only while nothing is cached and the id is loaded; an
                        // unloaded id leaves the getter returning null.
                        if ((_fieldSetup == null) && _fieldSetupId.IsLoaded)
                        {
                            // The resolved Setup proxy is kept in the field so repeated reads
                            // return the same instance.
                            _fieldSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldSetupId);
                        }
                
                        return _fieldSetup;
                    }
                    catch(Exception e)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Recipe:ProxyBiz.Setup Setup: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                    	throw;
                    }
                }
            }
            // Same sequence as the Line setter: server first, then id, rollback record and cache,
            // all inside one transaction.
            set
            { 
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.Setup Setup"))
                {
                    // Returns early when the cached setup equals the new value, or when the
                    // reference is already empty and null is assigned.
                    if ((_fieldSetup != null && _fieldSetup.Equals(value)) || (_fieldSetupId.IsLoaded == false && value == null))
                    {
                        return;
                    }

                    // Session validation runs before the transaction and lock, so a rejected value
                    // causes no remote call.
                    ValidateObjectSessionInstances(value);
                    
                    using (var transaction = new TransactionScope(SessionInstance))
                    {    
                        int retryAttemptCounter = 0;

                        lock (LockObject)
                        {
                            while (retryAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCounter);
                                    }
                                    else
                                    {
                                        if (value != null)
                                        {
                                            // Links the setup to this recipe on the server by OID.
                                            GetChannel().set_SetupRef_Long(OID_Long, value.OID_Long);
                                            _fieldSetupId.SetOID(value.OID_Long, SessionInstance);
                                            // The rollback record must hold the previous cached
                                            // setup, so it is taken before the field is reassigned
                                            // below.
                                            RollbackManager.Set(_fieldSetup, PropertyId.Recipe_SetupRef, this);
                                            _fieldSetup = value;
                                        }
                                        else
                                        {
                                            // Clearing uses a distinct channel operation that
                                            // takes null instead of an OID.
                                            GetChannel().set_Setup_Long(OID_Long, null);
                                            // The local id is zeroed to match the cleared server
                                            // reference.
                                            _fieldSetupId.SetOID(0,SessionInstance);
                                            RollbackManager.Set(_fieldSetup, PropertyId.Recipe_SetupRef, this);
                                            _fieldSetup = null;
                                        }
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
                                }
                                catch(Exception e)
                                {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Recipe:ProxyBiz.Setup Setup: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                	throw;
                                }
                            }
                        }
                        // Committed after the loop whether or not a write succeeded, unless an
                        // exception was rethrown.
                        transaction.Commit();
                    }
                }
            }
        }
        #endregion

        #endregion


        #region def. methods

        #region def.DoesPCBCountMatch
        /// <summary>
        /// Asks the server whether the PCB count matches nCompare, then lets
        /// OnDoesPCBCountMatchBusinessRuleCheck decide the final answer from that result and the
        /// argument.
        /// </summary>
        public bool DoesPCBCountMatch(int nCompare)
        {
            using (new Log4NetRuntimeContextScope("DoesPCBCountMatch_Long"))
            {                
                try
                {
                    // The argument is copied to a local that is sent to the server, while the
                    // untouched parameter goes to the business-rule check afterwards.
                    int _nCompare = nCompare;

                    // Final result, filled from the server answer after the loop and then replaced
                    // by the business-rule check.
                    bool returnValue = false;
                
                    // Holds the raw server answer; it stays false if every attempt fails, and that
                    // false is still passed to the rule check.
                    bool _returnValue = false;
                    
                    // Even this query runs inside a transaction, committed after the retry loop
                    // like the property setters.
                    using (var transaction = new TransactionScope(SessionInstance))
                    {    
                        int retryAttemptCounter = 0;
                        // Unlike the getters, there is no SessionInstance null check before the
                        // lock and the retry loop.
                        lock (LockObject)
                        {
                            while (retryAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // Same liveness gate as the accessors: a check while the
                                    // session is flagged down and not initializing, otherwise the
                                    // real call.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCounter);
                                    }
                                    else
                                    {
                                        // The server evaluates the comparison for this recipe's
                                        // OID and the given count.
                                        _returnValue = GetChannel().DoesPCBCountMatch_Long(OID_Long, _nCompare);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }                                
                                }
                                catch (System.ServiceModel.CommunicationException e)
                                {
                                    // The inner try has no general catch; any other exception
                                    // leaves the loop and the transaction and reaches the outer
                                    // catch, which logs and rethrows it.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
                                }
                            }
                        }
                        // Copied after the loop so that returnValue carries the server answer, or
                        // false if no attempt succeeded.
                        returnValue = _returnValue;
                        transaction.Commit();
                    }

                    // Runs after the transaction has been committed; its return value replaces the
                    // server answer, so a rule can override it for a given nCompare.
                    returnValue = OnDoesPCBCountMatchBusinessRuleCheck(returnValue, nCompare);

                    return returnValue;
                }
                catch(Exception e)
                {
                    // Logs every exception raised in this method, including those from the rule
                    // check and from inside the retry loop, then rethrows it with the stack trace
                    // kept.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Recipe.DoesPCBCountMatch(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                	throw;
                }
            }
        }

        #endregion

        
        #endregion
    }
}
