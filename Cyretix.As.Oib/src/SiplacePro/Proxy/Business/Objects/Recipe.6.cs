/*
 * Exposes a recipe's remote properties and operations by forwarding each one to a service channel
 * from GetChannel(), always addressing the recipe by OID_Long. Every call runs under a lock on
 * LockObject inside a retry loop bounded by SessionInstance.MaxNumberOfRetryAttempts, and the
 * session's IsServiceAlive flag decides whether a pass makes the real call or first runs a
 * liveness check. Writes and some reads are wrapped in a TransactionScope that is committed after
 * the loop. Setters change the server first, then record the old value with RollbackManager, then
 * update the local cache. Several results are then passed through On...BusinessRuleCheck hooks
 * after the commit.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Net.Sockets;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Factories;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class Recipe : ServerObjectBase, IReferableNamedObject, IObject, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// IsMatchingPanelCount
        /// </summary>
        [Model(false)]
        public bool IsMatchingPanelCount
        {
            // Asks the server whether the panel counts match for this recipe. Nothing is cached,
            // so every read goes over the channel; without a session the getter returns false and
            // contacts nothing.
            get
            {
                // Stays false unless a channel call succeeds, so a null session and a loop that
                // runs out of attempts both give false rather than an error.
                bool bIsMatching = false;

                if (SessionInstance != null)
                {
                    // Shares LockObject with the other members of this object, so concurrent reads
                    // and writes on one recipe never interleave their retry loops or their channel
                    // calls.
                    lock (LockObject)
                    {
                        int lCounter;
                        // Each pass either checks liveness or makes the call. With
                        // MaxNumberOfRetryAttempts of 3, and handlers that leave the counter
                        // unchanged, at most three passes run; with a limit of 0 no call is made
                        // and false is returned.
                        for (lCounter = 0; lCounter < SessionInstance.MaxNumberOfRetryAttempts; lCounter++)
                        {
                            try
                            {
                                // While the session is marked dead and is not initialising, the
                                // pass is spent on a liveness check instead of the real call.
                                // During initialisation the call is tried even when the flag is
                                // false.
                                if (SessionInstance.IsServiceAlive == false &&
                                    SessionInstance.IsInitializing == false)
                                {
                                    // Receives the loop counter by reference, so the helper can
                                    // change how many passes remain.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lCounter);
                                }
                                else
                                {
                                    // Only a successful call reaches the next two lines, which
                                    // mark the service alive again and leave the loop.
                                    bIsMatching = GetChannel().get_IsMatchingPanelCount_Long(OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                // Communication failures are passed to the shared handler with the
                                // counter by reference instead of propagating from here, so the
                                // loop can go on to its next pass.
                                ReliableChannelHelper.HandleCommunicationError(ref lCounter, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                // Socket failures take the same path as communication failures.
                                ReliableChannelHelper.HandleCommunicationError(ref lCounter, e, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Any other exception is logged and rethrown unchanged, which ends
                                // the loop and releases the lock at once.
                                Logger.DoLog("Recipe:bool IsMatchingPanelCount: Got exception!",
                                             Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                
                return bIsMatching;
            }
        }

        /// <summary>
        /// IsAnyPanelCountZero
        /// </summary>
        [Model(false)]
        public bool IsAnyPanelCountZero
        {
            // Asks the server whether any panel count of this recipe is zero, using the same
            // guarded retry loop as IsMatchingPanelCount; returns false when there is no session.
            get
            {
                // False is also the answer when every attempt fails without an exception escaping.
                bool bIsZero = false;

                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        int lCounter;
                        for (lCounter = 0; lCounter < SessionInstance.MaxNumberOfRetryAttempts; lCounter++)
                        {
                            try
                            {
                                // A dead, non-initialising session spends this pass on the
                                // liveness check, not on the query.
                                if (SessionInstance.IsServiceAlive == false &&
                                    SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lCounter);
                                }
                                else
                                {
                                    // The service alive flag is set again only after this call has
                                    // returned.
                                    bIsZero = GetChannel().get_IsAnyPanelCountZero_Long(OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                // Handled here so that a dropped connection costs one attempt
                                // instead of ending the read.
                                ReliableChannelHelper.HandleCommunicationError(ref lCounter, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref lCounter, e, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Unexpected errors are logged under this property's name and
                                // rethrown.
                                Logger.DoLog("Recipe:bool IsAnyPanelCountZero: Got exception!",
                                             Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }

                return bIsZero;
            }
        }


        /// <summary>
        /// Enables the proxy mode for an asynchronous recipe. It is allowed to specify additional board elements in the BoardElement2 collection. The optimizer will take these elements as proxies to generate headsteps for the second conveyor lane in case of I Placement.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Enables the proxy mode for an asynchronous recipe. It is allowed to specify additional board elements in the BoardElement2 collection. The optimizer will take these elements as proxies to generate headsteps for the second conveyor lane in case of I Placement.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool EnableProxyMode
        {
            // Returns only the locally cached value; no channel call is made, so it reflects the
            // last value loaded or written through this proxy.
            get
            {
                return _fieldEnableProxyMode;
            }
            set
            {
                // An unchanged value skips the server write, the transaction and the rollback
                // record; setting true when the field is already true does nothing.
                if (_fieldEnableProxyMode.Equals(value) == true) return;
                // Opened before the lock is taken and committed after it is released. If an
                // exception escapes, the scope is disposed without Commit being reached.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        int lCounter;
                        for (lCounter = 0; lCounter < SessionInstance.MaxNumberOfRetryAttempts; lCounter++)
                        {
                            try
                            {
                                // The same liveness gate as the getters guards this write.
                                if (SessionInstance.IsServiceAlive == false &&
                                   SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lCounter);
                                }
                                else
                                {
                                    // The server is written first and the local field only after
                                    // this call returns, so a failed call leaves the cache at the
                                    // old value.
                                    GetChannel().set_EnableProxyMode_Long(OID_Long,
                                                           value);

                                    // Records the value that is about to be replaced; swapping
                                    // this line with the assignment below would record the new
                                    // value instead of the old one.
                                    RollbackManager.Set(_fieldEnableProxyMode,
                                                        PropertyId.Recipe_EnableProxyMode,
                                                        this);

                                    _fieldEnableProxyMode = value;

                                    // Marks the service alive only after both the remote write and
                                    // the local update have run.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref lCounter, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref lCounter, e, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Other exceptions are logged and rethrown, skipping the commit
                                // below.
                                Logger.DoLog("Recipe:bool EnableProxyMode: Got exception!",
                                           Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Reached once the loop has ended, after the lock has been released.
                    transactionScope.Commit();
                }
            }
        }


        /// <summary>
        /// Contains the line for which the recipe is used. In case a Setup is specified, the line of the setup is returned. Mainly used for recipes which should be produced on printers only.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        [Documentation("Contains the line for which the recipe is used. In case a Setup is specified, the line of the setup is returned. Mainly used for recipes which should be produced on printers only.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Line Line
        {
            // Resolves the line lazily: the coupler id in _fieldLineId is held by the recipe,
            // while the Line object is fetched or created from it only on first access and then
            // cached in _fieldLine.
            get
            {
                try
                {
                    // When the id is not loaded, nothing is looked up and the getter returns the
                    // field as it is.
                    if (_fieldLine == null && _fieldLineId.IsLoaded)
                    {
                        // After this succeeds, later reads return the cached object without
                        // another lookup.
                        _fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Line>(SessionInstance, _fieldLineId);
                    }

                    return _fieldLine;
                }
                catch (Exception ex)
                {
                    // Lookup failures are logged and rethrown, leaving the field unset so a later
                    // read tries again.
                    Logger.DoLog("Recipe:ProxyBiz.Line Line: Got exception!",
                                 Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            set
            {
                // Two cases do nothing: assigning the Line already cached, or assigning null when
                // no line id is loaded. If the id is loaded but the Line has not yet been
                // resolved, the first test cannot match, so the write still goes to the server
                // even when it names the same line.
                if ((_fieldLine != null && _fieldLine.Equals(value) == true) ||
                    (_fieldLineId.IsLoaded == false && value == null))
                    return;
                // Runs before the transaction opens, so if it throws, no server call and no
                // rollback record have happened.
                ValidateObjectSessionInstances(value);
                // The remote change, the coupler id update and the rollback record are grouped in
                // one transaction on this session.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        int lCounter;
                        for (lCounter = 0; lCounter < SessionInstance.MaxNumberOfRetryAttempts; lCounter++)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false &&
                                   SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lCounter);
                                }
                                else
                                {
                                    // A non-null Line is written by its OID through the reference
                                    // setter; null goes through a different channel method that
                                    // takes null.
                                    if (value != null)
                                    {
                                        GetChannel().set_LineRef_Long(OID_Long,
                                                           value.OID_Long);
                                        // Keeps the coupler id in step with the server before the
                                        // cached object changes, so the getter's lazy lookup and
                                        // the cache agree.
                                        _fieldLineId.SetOID(value.OID_Long, SessionInstance);

                                        // Stores the Line object being replaced under
                                        // Recipe_LineRef; the null branch records it under the
                                        // same property id.
                                        RollbackManager.Set(_fieldLine,
                                                            PropertyId.Recipe_LineRef,
                                                            this);

                                        _fieldLine = value;
                                    }
                                    else
                                    {
                                        // Clearing uses the non-reference channel setter with a
                                        // null argument.
                                        GetChannel().set_Line_Long(OID_Long,
                                                        null);
                                        // An OID of 0 marks the cleared reference in the coupler
                                        // id.
                                        _fieldLineId.SetOID(0, SessionInstance);

                                        RollbackManager.Set(_fieldLine,
                                                           PropertyId.Recipe_LineRef,
                                                           this);

                                        // With the cache now null, the getter resolves nothing
                                        // until the id is loaded again.
                                        _fieldLine = null;
                                    }

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref lCounter, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref lCounter, e, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Recipe:ProxyBiz.Line Line: Got exception!",
                                           Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // The commit covers whichever branch ran inside the loop.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Links to relevant Setup object, which describes the equipment needed to produce boards in a job.  Use this type of link to maintain a live connection to a Setup.Note: The 'Start' Setup object, associated with a Job, is an object from which an optimizer reads the configuration information about equipment available to produce a board or boards based on the stations in the line.  The Result Setup, associated with a Recipe, is the object to which an optimizer writes optimized equipment configuration information.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        [Documentation("Links to relevant Setup object, which describes the equipment needed to produce boards in a job.  Use this type of link to maintain a live connection to a Setup.Note: The 'Start' Setup object, associated with a Job, is an object from which an optimizer reads the configuration information about equipment available to produce a board or boards based on the stations in the line.  The Result Setup, associated with a Recipe, is the object to which an optimizer writes optimized equipment configuration information.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Setup Setup
        {
            // Lazily resolves the Setup from its coupler id on first access and caches it, the
            // same way the Line getter does.
            get
            {
                try
                {
                    // Without a loaded id, the getter returns the current field without any
                    // lookup.
                    if (_fieldSetup == null && _fieldSetupId.IsLoaded)
                    {
                        _fieldSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Setup>(SessionInstance, _fieldSetupId);
                    }

                    return _fieldSetup;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Recipe:ProxyBiz.Setup Setup: Got exception!",
                                 Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            set
            {
                // No work is done when the same Setup is assigned again, or when null is assigned
                // and no setup id is loaded. An unresolved but loaded id always lets the write
                // through.
                if ((_fieldSetup != null && _fieldSetup.Equals(value) == true) ||
                    (_fieldSetupId.IsLoaded == false && value == null))
                    return;
                // Checked before the transaction opens, so if it throws, the server is untouched.
                ValidateObjectSessionInstances(value);
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        int lCounter;
                        for (lCounter = 0; lCounter < SessionInstance.MaxNumberOfRetryAttempts; lCounter++)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false &&
                                   SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lCounter);
                                }
                                else
                                {
                                    // A Setup is sent by its OID through the reference setter;
                                    // null is sent through the plain setter instead.
                                    if (value != null)
                                    {
                                        GetChannel().set_SetupRef_Long(OID_Long,
                                                           value.OID_Long);
                                        // The coupler id is updated before the rollback record and
                                        // the cache, matching the order used for Line.
                                        _fieldSetupId.SetOID(value.OID_Long, SessionInstance);

                                        // The previous Setup is recorded under Recipe_SetupRef
                                        // before the field is overwritten.
                                        RollbackManager.Set(_fieldSetup,
                                                            PropertyId.Recipe_SetupRef,
                                                            this);

                                        _fieldSetup = value;
                                    }
                                    else
                                    {
                                        GetChannel().set_Setup_Long(OID_Long,
                                                        null);
                                        // Resets the coupler id to OID 0 when the reference is
                                        // cleared.
                                        _fieldSetupId.SetOID(0, SessionInstance);

                                        RollbackManager.Set(_fieldSetup,
                                                           PropertyId.Recipe_SetupRef,
                                                           this);

                                        _fieldSetup = null;
                                    }

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref lCounter, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref lCounter, e, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Recipe:ProxyBiz.Setup Setup: Got exception!",
                                           Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Committed once the lock has been released and the loop has ended.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// DoesPCBCountMatch
        /// </summary>
        
        public bool DoesPCBCountMatch(Int32 nCompare)
        {
            // Sends nCompare to the server inside a transaction, then lets
            // OnDoesPCBCountMatchBusinessRuleCheck decide the final answer outside the lock and
            // the transaction. If the server answers true for 4, the hook receives (true, 4), and
            // its result is what the caller gets.
            try
            {
                Int32 lCompare = nCompare;
                bool bReturn = false;
                // Stays false if no attempt reaches the server, and that false is what the hook
                // then receives.
                bool bValue = false;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        int lCounter;
                        for (lCounter = 0; lCounter < SessionInstance.MaxNumberOfRetryAttempts; lCounter++)
                        {
                            // Unlike the property accessors, this inner try has no catch-all;
                            // other exceptions leave the lock and the transaction unchanged and
                            // are logged once by the outer handler.
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false &&
                                   SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lCounter);
                                }
                                else
                                {
                                    // The server does the comparison; this proxy only forwards the
                                    // number.
                                    bValue = GetChannel().DoesPCBCountMatch_Long(OID_Long,
                                                                    lCompare);
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref lCounter, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref lCounter, e, SessionInstance);
                            }
                        }
                    }
                    bReturn = bValue;
                    // Reached only when the loop ends without an escaping exception.
                    transactionScope.Commit();
                }
                // Receives the original argument and the server's answer; its return value
                // replaces the server's answer.
                bReturn = OnDoesPCBCountMatchBusinessRuleCheck(bReturn, nCompare);
                return bReturn;
            }
            catch (Exception ex)
            {
                // Failures from the channel, the transaction or the hook all end up here and are
                // rethrown after logging.
                Logger.DoLog("Recipe.DoesPCBCountMatch(): Got exception!",
                             Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// GetProductionTime
        /// </summary>
        
        public double GetProductionTime()
        {
            // Reads a value computed by the server, with no transaction and no business-rule hook;
            // returns 0 when no attempt succeeds.
            try
            {
                double returnValue = 0;
                double dResult = 0;
                lock (LockObject)
                {
                    int lCounter;
                    for (lCounter = 0; lCounter < SessionInstance.MaxNumberOfRetryAttempts; lCounter++)
                    {
                        try
                        {
                            // A pass taken by the liveness check does not return a result; only a
                            // pass that reaches the channel does.
                            if (SessionInstance.IsServiceAlive == false &&
                               SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lCounter);
                            }
                            else
                            {
                                // The result is kept in a local and returned only after the lock
                                // is released.
                                dResult = GetChannel().GetProductionTime_Long(OID_Long);
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref lCounter, e, SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref lCounter, e, SessionInstance);
                        }
                    }
                }
                returnValue = dResult;
                return returnValue;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Recipe.GetProductionTime(): Got exception!",
                             Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// GetPlacementRate
        /// </summary>
        
        public double GetPlacementRate()
        {
            // Same shape as GetProductionTime, but queries the placement rate; 0 is returned if
            // every attempt is used up.
            try
            {
                double returnValue = 0;
                double dResult = 0;
                lock (LockObject)
                {
                    int lCounter;
                    for (lCounter = 0; lCounter < SessionInstance.MaxNumberOfRetryAttempts; lCounter++)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false &&
                               SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lCounter);
                            }
                            else
                            {
                                // On success the alive flag is restored and the loop ends with the
                                // server's value.
                                dResult = GetChannel().GetPlacementRate_Long(OID_Long);
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref lCounter, e, SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref lCounter, e, SessionInstance);
                        }
                    }
                }
                returnValue = dResult;
                return returnValue;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Recipe.GetPlacementRate(): Got exception!",
                             Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// GetPCBOffsetToPlacementNest
        /// </summary>
        
        public void GetPCBOffsetToPlacementNest(bool bRightSideFixed, out double pdX, out double pdY, out double pdZ, out bool pbReturn)
        {
            // Passes the right-side flag to the server and gets three offsets and a flag back
            // through out parameters, with no transaction.
            try
            {
                bool lRightSideFixed = bRightSideFixed;
                double dX = 0;
                double dY = 0;
                double dZ = 0;
                bool bReturn = false;
                // The outputs are zeroed first and receive the server's values only after the
                // loop, so a caller whose attempts all fail gets 0, 0, 0 and false.
                pdX = 0.0;
                pdY = 0.0;
                pdZ = 0.0;
                pbReturn = false;
                lock (LockObject)
                {
                    int lCounter;
                    for (lCounter = 0; lCounter < SessionInstance.MaxNumberOfRetryAttempts; lCounter++)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false &&
                               SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lCounter);
                            }
                            else
                            {
                                // The channel fills the locals; the caller's out parameters are
                                // assigned from them only after the lock is released.
                                GetChannel().GetPCBOffsetToPlacementNest_Long(OID_Long,
                                                                 lRightSideFixed,
                                                                 out dX,
                                                                 out dY,
                                                                 out dZ,
                                                                 out bReturn);
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref lCounter, e, SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref lCounter, e, SessionInstance);
                        }
                    }
                }
                // Copies happen outside the lock, once the loop has ended.
                pdX = dX;
                pdY = dY;
                pdZ = dZ;
                pbReturn = bReturn;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Recipe.GetPCBOffsetToPlacementNest(): Got exception!",
                             Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// SetAllFixed
        /// </summary>
        
        public void SetAllFixed(bool bSetFeedersFixed, bool bSetComponentsFixed)
        {
            // Sends both flags to the server in one call inside a transaction, then calls
            // OnSetAllFixedBusinessRuleCheck with the same flags after the commit.
            try
            {
                bool lSetFeedersFixed = bSetFeedersFixed;
                bool lSetComponentsFixed = bSetComponentsFixed;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        int lCounter;
                        for (lCounter = 0; lCounter < SessionInstance.MaxNumberOfRetryAttempts; lCounter++)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false &&
                                   SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lCounter);
                                }
                                else
                                {
                                    // Feeders and components are fixed in a single remote call, so
                                    // both flags travel together on each attempt.
                                    GetChannel().SetAllFixed_Long(OID_Long,
                                                     lSetFeedersFixed,
                                                     lSetComponentsFixed);
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref lCounter, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref lCounter, e, SessionInstance);
                            }
                        }
                    }
                    // Commits before the hook runs, so the hook sees the state after the remote
                    // change.
                    transactionScope.Commit();
                }
                // Any exception from the hook is also logged and rethrown by the outer handler.
                OnSetAllFixedBusinessRuleCheck(bSetFeedersFixed, bSetComponentsFixed);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Recipe.SetAllFixed(): Got exception!",
                             Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// SetAllUnFixed
        /// </summary>
        
        public void SetAllUnFixed(bool bSetFeedersUnFixed, bool bSetComponentsUnFixed)
        {
            // Mirrors SetAllFixed: one remote call with both flags inside a transaction, then
            // OnSetAllUnFixedBusinessRuleCheck with the original arguments.
            try
            {
                bool lSetFeedersUnFixed = bSetFeedersUnFixed;
                bool lSetComponentsUnFixed = bSetComponentsUnFixed;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        int lCounter;
                        for (lCounter = 0; lCounter < SessionInstance.MaxNumberOfRetryAttempts; lCounter++)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false &&
                                   SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lCounter);
                                }
                                else
                                {
                                    // Only this call differs from SetAllFixed; the retry, liveness
                                    // and commit steps are the same.
                                    GetChannel().SetAllUnFixed_Long(OID_Long,
                                                       lSetFeedersUnFixed,
                                                       lSetComponentsUnFixed);
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref lCounter, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref lCounter, e, SessionInstance);
                            }
                        }
                    }
                    transactionScope.Commit();
                }
                // Runs outside the lock and after the commit.
                OnSetAllUnFixedBusinessRuleCheck(bSetFeedersUnFixed, bSetComponentsUnFixed);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Recipe.SetAllUnFixed(): Got exception!",
                             Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// GetCombinedBoardWidth
        /// </summary>
        
        public double GetCombinedBoardWidth()
        {
            // Unlike the other reads here, this one runs inside a transaction and passes the
            // server's value through a hook that may replace it. If the server returns 250.0, the
            // caller gets whatever OnGetCombinedBoardWidthBusinessRuleCheck returns for 250.0.
            try
            {
                double returnValue = 0;

                double dReturn = 0;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        int lCounter;
                        for (lCounter = 0; lCounter < SessionInstance.MaxNumberOfRetryAttempts; lCounter++)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false &&
                                   SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lCounter);
                                }
                                else
                                {
                                    // Remains 0 when no attempt reaches the server, and that 0 is
                                    // what the hook receives.
                                    dReturn = GetChannel().GetCombinedBoardWidth_Long(OID_Long);
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref lCounter, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref lCounter, e, SessionInstance);
                            }
                        }
                    }
                    // Copied inside the scope, before the commit.
                    returnValue = dReturn;

                    transactionScope.Commit();
                }
                // Called after the commit and the release of the lock.
                returnValue = OnGetCombinedBoardWidthBusinessRuleCheck(returnValue);

                return returnValue;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Recipe.GetCombinedBoardWidth(): Got exception!",
                             Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// GetCombinedBoardLength
        /// </summary>
        
        public double GetCombinedBoardLength()
        {
            // Mirrors GetCombinedBoardWidth for the length: a transaction, then
            // OnGetCombinedBoardLengthBusinessRuleCheck decides the returned value.
            try
            {
                double returnValue = 0;

                double dReturn = 0;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        int lCounter;
                        for (lCounter = 0; lCounter < SessionInstance.MaxNumberOfRetryAttempts; lCounter++)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false &&
                                   SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lCounter);
                                }
                                else
                                {
                                    // The server computes the combined length for this recipe's
                                    // OID.
                                    dReturn = GetChannel().GetCombinedBoardLength_Long(OID_Long);
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref lCounter, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref lCounter, e, SessionInstance);
                            }
                        }
                    }
                    returnValue = dReturn;

                    transactionScope.Commit();
                }
                // The hook's return value replaces the server's value.
                returnValue = OnGetCombinedBoardLengthBusinessRuleCheck(returnValue);

                return returnValue;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Recipe.GetCombinedBoardLength(): Got exception!",
                             Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// CalculateLotsizeAssembledPCBsFromBoard
        /// </summary>
        
        public int CalculateLotsizeAssembledPCBsFromBoard(Int32 lLotsizeBoards)
        {
            // Sends a lot size given in boards and returns the server's count, with no transaction
            // and no hook. The input is not checked here, so zero or negative values are sent
            // unchanged; 0 is returned if no attempt succeeds.
            try
            {
                int returnValue = 0;
                int lInput = lLotsizeBoards;

                Int32 lReturn = 0;
                lock (LockObject)
                {
                    int lCounter;
                    for (lCounter = 0; lCounter < SessionInstance.MaxNumberOfRetryAttempts; lCounter++)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false &&
                               SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lCounter);
                            }
                            else
                            {
                                // The conversion is done entirely by the server; this proxy only
                                // forwards the number and returns the result.
                                lReturn = GetChannel().CalculateLotsizeAssembledPCBsFromBoard_Long(OID_Long,
                                                                                  lInput);
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref lCounter, e, SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref lCounter, e, SessionInstance);
                        }
                    }
                }
                // Assigned after the lock is released, then returned unchanged.
                returnValue = lReturn;
                return returnValue;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Recipe.CalculateLotsizeAssembledPCBsFromBoard(): Got exception!",
                             Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
 }
