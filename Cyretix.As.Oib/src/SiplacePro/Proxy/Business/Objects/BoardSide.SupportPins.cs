/*
 * Keeps a local copy of part of a board side's state and sends every change to the server through
 * a channel. Getters return cached fields without a server call. The one exception is
 * SupportPinList, which the getter resolves from a stored id the first time it is read. Setters
 * that are not skipped by an equality check share one sequence: open a TransactionScope on
 * SessionInstance, take LockObject, call the remote setter, record the old value with
 * RollbackManager, update the cached field and mark the service alive. Failed or impossible
 * attempts are retried until SessionInstance.MaxNumberOfRetryAttempts is reached. The transaction
 * is committed after that loop.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    using Cyretix.As.Oib.Common.Utilities;

    /// <summary>
    /// Proxy class for the BoardSide class.
    /// </summary>
    public sealed partial class BoardSide : NonServerObjectBase, IDeserializationCallback
    {
        /// <summary>Stores a reference to a PCB detection inkspot via its name</summary>
        [Documentation("Stores a reference to a PCB detection inkspot via its name")]
        [DefaultValue("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [RangeValue(200)]
        public string GlobalDetectionInkSpotRef
        {
            // Returns the cached name with no server round trip, so it shows the last value a
            // successful set (or other code assigning the field) left behind.
            get
            {
                return _fieldGlobalDetectionInkSpotRef;
            }
            set
            {
                // The scope tags log output written during this setter with the given name,
                // including the error logged in the catch-all below.
                using (new Log4NetRuntimeContextScope("set_string GlobalDetectionInkSpotRef"))
                {
                    // Abort, if new value equals old value.
                    if (_fieldGlobalDetectionInkSpotRef.Equals(value))
                    {
                        // Strings are compared by content, so assigning an equal name returns
                        // before any transaction, lock or server call and leaves no rollback
                        // entry.
                        return;
                    }

                    // Setting of a property must be done in a transaction.
                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        // The helpers below receive this counter by reference and so can advance
                        // it; the loop stops once it reaches
                        // SessionInstance.MaxNumberOfRetryAttempts.
                        int apiAttemptCount = 0;

                        // Make the setter thread safe!
                        lock (LockObject)
                        {
                            // With MaxNumberOfRetryAttempts at zero or less the body never runs,
                            // the field stays unchanged and control goes straight to Commit.
                            while (apiAttemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // The server is only called while the session reports the
                                    // service alive or is still initializing; in any other state
                                    // this attempt goes to the liveness check below instead.
                                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        // The remote object is addressed by three ids: this
                                        // object's OID_Long, its ParentId_Long and ServerObjectId;
                                        // the new value is passed as given.
                                        GetChannel().set_GlobalDetectionInkSpotRef_Long(OID_Long, ParentId_Long, ServerObjectId,  value );

                                        // Runs after the server accepted the value but before the
                                        // field is overwritten, so the rollback entry holds the
                                        // old name; swapping these two lines would record the new
                                        // one.
                                        RollbackManager.Set(_fieldGlobalDetectionInkSpotRef, PropertyId.BoardSide_GlobalDetectionInkSpotRef, this);

                                        // The cache changes only after the remote call returned,
                                        // so an exception from the channel leaves the old name in
                                        // place.
                                        _fieldGlobalDetectionInkSpotRef = value;

                                        // A call that went through shows the connection works, so
                                        // the flag is set even when the branch was entered only
                                        // because IsInitializing was true.
                                        SessionInstance.IsServiceAlive = true;

                                        break; // skip ForceCheckAlive
                                    }
                                    
                                    // Reached only when the service was not marked alive and the
                                    // session was not initializing; the loop then tests the
                                    // session state again on the next pass.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref apiAttemptCount);
                                }
                                catch (System.ServiceModel.CommunicationException exc)
                                {
                                    // The communication error is handed to the helper with the
                                    // counter and not rethrown here, so the loop tries again while
                                    // attempts remain.
                                    ReliableChannelHelper.HandleCommunicationError(ref apiAttemptCount, exc, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exc)
                                {
                                    // Socket errors take the same path as communication errors.
                                    ReliableChannelHelper.HandleCommunicationError(ref apiAttemptCount, exc, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    // Any other exception is logged and rethrown; the rethrow
                                    // leaves the transaction's using block before Commit, and the
                                    // lock statement releases LockObject.
                                    Logger.DoLog("BoardSide:string GlobalDetectionInkSpotRef: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }                            
                            }
                        } // unlock
                        
                        // Reached when the loop ends, either through break after a successful call
                        // or because the counter reached its limit.
                        transaction.Commit();
                    } // using
                }
            }
        }

        /// <summary>An additional interfering edge in Z direction on the BoardSide, which has to taken into account, when the placement head moves over
        /// the board in order to prevent from a collision.</summary>
        [Documentation("An additional interfering edge in Z direction on the BoardSide, which has to taken into account, when the placement head moves over the board in order to prevent from a collision.")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [RangeValue(0, 1000)]
        public double InterferingEdgeZ
        {
            get
            {
                // Returns the cached edge height without contacting the server.
                return _fieldInterferingEdgeZ;
            }
            set
            {
                // Log output inside this setter carries the name given to the scope.
                using (new Log4NetRuntimeContextScope("set_double InterferingEdgeZ"))
                {
                    // Abort, if new value equals old value.
                    if (_fieldInterferingEdgeZ.Equals(value))
                    {
                        // double.Equals counts NaN as equal to NaN and 0.0 as equal to -0.0, so
                        // setting NaN over NaN, or -0.0 over 0.0, returns here without a server
                        // call.
                        return;
                    }

                    // Setting of a property must be done in a transaction.
                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        // Each set starts with a fresh counter, so earlier failed sets do not
                        // shorten this one's retries.
                        int apiAttemptCount = 0;

                        // Make the setter thread safe!
                        lock (LockObject)
                        {
                            // The loop runs at most until the counter reaches the session's limit;
                            // success leaves it early through break.
                            while (apiAttemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        // The setter does not compare value with the 0 to 1000
                                        // bounds named in RangeValue; any double, including
                                        // negative ones, is passed to the channel.
                                        GetChannel().set_InterferingEdgeZ_Long(OID_Long, ParentId_Long, ServerObjectId,  value );

                                        // Records the previous edge value for rollback; it must
                                        // come before the assignment below, or the entry would
                                        // hold the new value.
                                        RollbackManager.Set(_fieldInterferingEdgeZ, PropertyId.BoardSide_InterferingEdgeZ, this);

                                        // The new height is cached only once the server has
                                        // accepted it.
                                        _fieldInterferingEdgeZ = value;

                                        // Marks the session alive after a successful remote call.
                                        SessionInstance.IsServiceAlive = true;

                                        break; // skip ForceCheckAlive
                                    }
                                    
                                    // The liveness check is used instead of a remote set when the
                                    // session is neither alive nor initializing.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref apiAttemptCount);
                                }
                                catch (System.ServiceModel.CommunicationException exc)
                                {
                                    // Communication errors are counted through the helper and the
                                    // loop continues.
                                    ReliableChannelHelper.HandleCommunicationError(ref apiAttemptCount, exc, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exc)
                                {
                                    // Socket failures are counted the same way as communication
                                    // failures.
                                    ReliableChannelHelper.HandleCommunicationError(ref apiAttemptCount, exc, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    // Errors of any other type end the setter: they are logged,
                                    // rethrown and leave the transaction uncommitted.
                                    Logger.DoLog("BoardSide:double InterferingEdgeZ: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }                            
                            }
                        } // unlock
                        
                        // Commits the transaction opened for this set once the retry loop has
                        // finished.
                        transaction.Commit();
                    } // using
                }
            }
        }

        /// <summary>Gerber data</summary>
        [Documentation("Gerber data")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public GerberData GerberData
        {
            // This property has no setter, so no transaction, lock or rollback applies to it here.
            get
            {
                // Hands out the cached composite object itself, so callers work on the instance
                // the proxy holds, not a copy; a null field gives null.
                return _fieldGerberData;
            }
        }

        /// <summary>If True, the optimizer chooses initial (locator) fiducials from all fiducials on the board, regardless if these are belonging to panels,
        /// that don't have a component placement position.</summary>
        [Documentation("If True, the optimizer chooses initial (locator) fiducials from all fiducials on the board, regardless if these are belonging to panels, that don't have a component placement position.")]
        [DefaultValue(false)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool UseExtendedFiducialSet
        {
            get
            {
                // Returns the cached flag without a server call.
                return _fieldUseExtendedFiducialSet;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool UseExtendedFiducialSet"))
                {
                    // Abort, if new value equals old value.
                    if (_fieldUseExtendedFiducialSet.Equals(value))
                    {
                        // A bool only differs when it actually flips, so only a change from true
                        // to false or from false to true goes past this point.
                        return;
                    }

                    // Setting of a property must be done in a transaction.
                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        // The counter is local to this call and shared only with the retry helpers
                        // through ref.
                        int apiAttemptCount = 0;

                        // Make the setter thread safe!
                        lock (LockObject)
                        {
                            // Retries are bounded by the session-wide limit, which every setter in
                            // this class reads.
                            while (apiAttemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        // The flag is sent with the three ids that address this
                                        // board side on the server.
                                        GetChannel().set_UseExtendedFiducialSet_Long(OID_Long, ParentId_Long, ServerObjectId,  value );

                                        // The old flag goes to RollbackManager before the cached
                                        // field changes, so rolling back can restore it.
                                        RollbackManager.Set(_fieldUseExtendedFiducialSet, PropertyId.BoardSide_UseExtendedFiducialSet, this);

                                        // The local copy is set only after the server call
                                        // succeeded.
                                        _fieldUseExtendedFiducialSet = value;

                                        // A successful call sets the session's alive flag that the
                                        // next attempt tests.
                                        SessionInstance.IsServiceAlive = true;

                                        break; // skip ForceCheckAlive
                                    }
                                    
                                    // The session is neither alive nor initializing; the helper
                                    // gets the counter by reference before the loop tests again.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref apiAttemptCount);
                                }
                                catch (System.ServiceModel.CommunicationException exc)
                                {
                                    // Communication failures do not leave the loop; the helper
                                    // receives the error and the counter.
                                    ReliableChannelHelper.HandleCommunicationError(ref apiAttemptCount, exc, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exc)
                                {
                                    // Socket failures are counted like communication failures.
                                    ReliableChannelHelper.HandleCommunicationError(ref apiAttemptCount, exc, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    // Unexpected exceptions are logged with the property name and
                                    // rethrown without a commit.
                                    Logger.DoLog("BoardSide:bool UseExtendedFiducialSet: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }                            
                            }
                        } // unlock
                        
                        // Commit follows the loop whether it ended through break or through the
                        // attempt limit.
                        transaction.Commit();
                    } // using
                }
            }
        }

        /// <summary>The support pin list defines a set of support pin positions that are used to produce this board side.</summary>
        [Documentation("The support pin list defines a set of support pin positions that are used to produce this board side.")]
        [DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public SupportPinList SupportPinList
        {
            get
            {
                // The scope also wraps the lazy load below, so helper failures are logged under
                // this getter's name.
                using (new Log4NetRuntimeContextScope("get_ProxyBiz.SupportPinList SupportPinList"))
                {
                    try
                    {
                        // Lazy resolution: the helper is called only when nothing is cached and
                        // the stored id is loaded; if the id is not loaded the getter returns null
                        // without any lookup.
                        if (_fieldSupportPinList == null && _fieldSupportPinListId.IsLoaded)
                        {
                            // The resolved instance is cached, so later reads skip the helper
                            // until the setter replaces or clears it.
                            _fieldSupportPinList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<SupportPinList>(SessionInstance, _fieldSupportPinListId);
                        }

                        return _fieldSupportPinList;
                    }
                    catch (Exception exc)
                    {
                        // Failures while resolving the reference are logged and rethrown to the
                        // caller.
                        Logger.DoLog("BoardSide:ProxyBiz.SupportPinList SupportPinList: Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
            }
            set
            {
                // Unlike the primitive setters, this one compares object references and the stored
                // id.
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.SupportPinList SupportPinList"))
                {
                    // Abort, if new value equals old value. Also abort, if both self object ref. and
                    // foreign object ref. are void.
                    if ((_fieldSupportPinList != null && _fieldSupportPinList.Equals(value)) ||
                        (!_fieldSupportPinListId.IsLoaded && value == null))
                    {
                        // Example: when the id is loaded but the list was never read,
                        // _fieldSupportPinList is null, so the first test cannot match, and even
                        // the same list is sent to the server again.
                        return;
                    }

                    // Runs with value possibly null and before the transaction is opened or the
                    // lock taken, so nothing has been sent to the server when it is called.
                    ValidateObjectSessionInstances(value);

                    // Setting of a property must be done in a transaction.
                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        // Fresh attempt counter for this reference change.
                        int apiAttemptCount = 0;

                        // Make the setter thread safe!
                        lock (LockObject)
                        {
                            // One limit on attempts covers both the null and the non-null branch.
                            while (apiAttemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // Both branches below run only while the service is alive or
                                    // the session is initializing.
                                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        // Non-null and null take different remote setters: a list
                                        // is sent only as its OID through the Ref setter, while
                                        // clearing goes through the primary setter with null.
                                        if (value != null)
                                        {
                                            // Pass only OIDs of a coupler object, never pass coupler objects directly (especially very dangerous for void values!).
                                            GetChannel().set_SupportPinListRef_Long(OID_Long, ParentId_Long, ServerObjectId,  value.OID_Long );
                                            // The stored id follows the new reference right after
                                            // the server call, so the getter's IsLoaded test
                                            // matches the list now cached.
                                            _fieldSupportPinListId.SetOID(value.OID_Long, SessionInstance);

                                            // The old cached object is recorded before it is
                                            // replaced; this can be null when the list had never
                                            // been resolved by the getter.
                                            RollbackManager.Set(_fieldSupportPinList, PropertyId.BoardSide_SupportPinListRef, this);

                                            // Caching the new list means the getter returns it
                                            // directly without calling ObjectInstanceHelper.
                                            _fieldSupportPinList = (SupportPinList)value;
                                        }
                                        else
                                        {
                                            // Setter at the server side for the "primary" property.
                                            GetChannel().set_SupportPinList_Long(OID_Long, ParentId_Long, ServerObjectId,  null );

                                            _fieldSupportPinListId.SetOID(0, SessionInstance);   // 0 results into Nullable.HasValue == false.

                                            // Clearing records the previously cached list for
                                            // rollback, in the same order as the non-null branch.
                                            RollbackManager.Set(_fieldSupportPinList, PropertyId.BoardSide_SupportPinListRef, this);

                                            // With the field null, the getter's lazy load depends
                                            // on the state of _fieldSupportPinListId.
                                            _fieldSupportPinList = null;
                                        }

                                        // Either branch counts as a successful call and marks the
                                        // session alive.
                                        SessionInstance.IsServiceAlive = true;

                                        break; // skip ForceCheckAlive
                                    }

                                    // Without a live or initializing session neither branch is
                                    // taken, and this attempt goes to the liveness check.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref apiAttemptCount);
                                }
                                catch (System.ServiceModel.CommunicationException exc)
                                {
                                    // Communication errors during either remote setter are counted
                                    // and the loop continues.
                                    ReliableChannelHelper.HandleCommunicationError(ref apiAttemptCount, exc, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exc)
                                {
                                    // Socket errors are counted like communication errors.
                                    ReliableChannelHelper.HandleCommunicationError(ref apiAttemptCount, exc, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    // Any other exception is logged under the same text as the
                                    // getter and rethrown, so the transaction is not committed.
                                    Logger.DoLog("BoardSide:ProxyBiz.SupportPinList SupportPinList: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }                            
                            }
                        } // unlock

                        // Commits the reference change once the loop has ended.
                        transaction.Commit();
                    } // using
                }
            }
        }

        /// <summary>When true, the optimizer will use the custom warpage maximum value instead of a default, when calculating the height limits of the placement head..</summary>
        [Documentation("When true, the optimizer will use the custom warpage maximum value instead of a default, when calculating the height limits of the placement head..")]
        [DefaultValue(false)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool UseCustomWarpage
        {
            get
            {
                // Returns the cached switch; the getter does not read WarpageMaximum.
                return _fieldUseCustomWarpage;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool UseCustomWarpage"))
                {
                    // Abort, if new value equals old value.
                    if (_fieldUseCustomWarpage.Equals(value))
                    {
                        // Reassigning the current flag returns here, before a transaction is
                        // opened.
                        return;
                    }

                    // Setting of a property must be done in a transaction.
                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        // Counter for retries of this single set.
                        int apiAttemptCount = 0;

                        // Make the setter thread safe!
                        lock (LockObject)
                        {
                            // Attempts stop at the session's limit; success exits earlier through
                            // break.
                            while (apiAttemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        // The new flag is sent to the server before anything local
                                        // changes.
                                        GetChannel().set_UseCustomWarpage_Long(OID_Long, ParentId_Long, ServerObjectId,  value );

                                        // The previous flag is kept for rollback before being
                                        // overwritten.
                                        RollbackManager.Set(_fieldUseCustomWarpage, PropertyId.BoardSide_UseCustomWarpage, this);

                                        // The local flag is updated only after the server accepted
                                        // it.
                                        _fieldUseCustomWarpage = value;

                                        // Records that the service answered.
                                        SessionInstance.IsServiceAlive = true;

                                        break; // skip ForceCheckAlive
                                    }
                                    
                                    // Used when the service is down and the session not
                                    // initializing; the counter is passed by reference.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref apiAttemptCount);
                                }
                                catch (System.ServiceModel.CommunicationException exc)
                                {
                                    // Communication errors are counted through the helper, then
                                    // the loop tries again.
                                    ReliableChannelHelper.HandleCommunicationError(ref apiAttemptCount, exc, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exc)
                                {
                                    // Socket errors are handled the same way as communication
                                    // errors.
                                    ReliableChannelHelper.HandleCommunicationError(ref apiAttemptCount, exc, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    // Other exceptions are logged and rethrown, skipping Commit.
                                    Logger.DoLog("BoardSide:bool UseCustomWarpage: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }                            
                            }
                        } // unlock
                        
                        // Commit after the loop finishes.
                        transaction.Commit();
                    } // using
                }
            }
        }

        /// <summary>Defines a maximum value of the board warpage.</summary>
        [Documentation("Defines a maximum value of the board warpage.")]
        [DefaultValue(2)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [RangeValue(0, 100)]
        public double WarpageMaximum
        {
            get
            {
                // Returns the cached maximum; DefaultValue(2) is only metadata and is not applied
                // by this getter.
                return _fieldWarpageMaximum;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double WarpageMaximum"))
                {
                    // Abort, if new value equals old value.
                    if (_fieldWarpageMaximum.Equals(value))
                    {
                        // double.Equals counts NaN as equal to NaN, so setting NaN twice in a row
                        // calls the server only once.
                        return;
                    }

                    // Setting of a property must be done in a transaction.
                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        // Starts this set's retry count at zero.
                        int apiAttemptCount = 0;

                        // Make the setter thread safe!
                        lock (LockObject)
                        {
                            // The loop is bounded by SessionInstance.MaxNumberOfRetryAttempts like
                            // every other setter here.
                            while (apiAttemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        // The bounds 0 to 100 from RangeValue are not checked in
                                        // this setter; the value is sent as given.
                                        GetChannel().set_WarpageMaximum_Long(OID_Long, ParentId_Long, ServerObjectId,  value );

                                        // The old maximum is recorded for rollback before the
                                        // field changes.
                                        RollbackManager.Set(_fieldWarpageMaximum, PropertyId.BoardSide_WarpageMaximum, this);

                                        // Cached only after a successful server call.
                                        _fieldWarpageMaximum = value;

                                        // The session is marked alive after the call succeeded.
                                        SessionInstance.IsServiceAlive = true;

                                        break; // skip ForceCheckAlive
                                    }
                                    
                                    // Liveness check when no call could be attempted; it receives
                                    // the counter by reference.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref apiAttemptCount);
                                }
                                catch (System.ServiceModel.CommunicationException exc)
                                {
                                    // Communication errors are counted through the helper and the
                                    // loop continues.
                                    ReliableChannelHelper.HandleCommunicationError(ref apiAttemptCount, exc, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exc)
                                {
                                    // Socket errors take the same path as communication errors.
                                    ReliableChannelHelper.HandleCommunicationError(ref apiAttemptCount, exc, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    // Logs and rethrows any other exception; the transaction is
                                    // then disposed without Commit.
                                    Logger.DoLog("BoardSide:double WarpageMaximum: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }                            
                            }
                        } // unlock
                        
                        // Commits after the retry loop.
                        transaction.Commit();
                    } // using
                }
            }
        }

        /// <summary>Switches the component shortage tracking on and off. Shortage tracking is a line feature, which assures that the amount of all
        /// components of a board are available in the current setup of the line. Otherwise it is prevented that the production of the board will be
        /// started.</summary>
        [Documentation("Switches the component shortage tracking on and off. Shortage tracking is a line feature, which assures that the amount of all components of a board are available in the current setup of the line. Otherwise it is prevented that the production of the board will be started.")]
        [DefaultValue(false)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool ComponentShortageTracking
        {
            get
            {
                // Returns the cached tracking switch.
                return _fieldComponentShortageTracking;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool ComponentShortageTracking"))
                {
                    // Abort, if new value equals old value.
                    if (_fieldComponentShortageTracking.Equals(value))
                    {
                        // Only a real flip of the flag continues past this check.
                        return;
                    }

                    // Setting of a property must be done in a transaction.
                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        // Retry counter for this set.
                        int apiAttemptCount = 0;

                        // Make the setter thread safe!
                        lock (LockObject)
                        {
                            // Attempts are limited by the session setting.
                            while (apiAttemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        // Sends the new switch to the server object addressed by
                                        // the three ids.
                                        GetChannel().set_ComponentShortageTracking_Long(OID_Long, ParentId_Long, ServerObjectId,  value );

                                        // Saves the previous switch for rollback before replacing
                                        // it.
                                        RollbackManager.Set(_fieldComponentShortageTracking, PropertyId.BoardSide_ComponentShortageTracking, this);

                                        // The local value changes only after the server call
                                        // returned.
                                        _fieldComponentShortageTracking = value;

                                        // Marks the session alive after a successful call.
                                        SessionInstance.IsServiceAlive = true;

                                        break; // skip ForceCheckAlive
                                    }
                                    
                                    // Runs when the service is down and the session not
                                    // initializing.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref apiAttemptCount);
                                }
                                catch (System.ServiceModel.CommunicationException exc)
                                {
                                    // Communication errors are counted, then the loop retries.
                                    ReliableChannelHelper.HandleCommunicationError(ref apiAttemptCount, exc, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exc)
                                {
                                    // Socket errors are counted the same way.
                                    ReliableChannelHelper.HandleCommunicationError(ref apiAttemptCount, exc, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    // Any other exception is logged and rethrown without
                                    // committing.
                                    Logger.DoLog("BoardSide:bool ComponentShortageTracking: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }                            
                            }
                        } // unlock
                        
                        // Commit once the loop has ended.
                        transaction.Commit();
                    } // using
                }
            }
        }

        /// <summary>Switches if a board side is used in a Product Group. The name of the product group is set in the attribute ProductGroupName</summary>
        [Documentation("Switches if a board side is used in a Product Group. The name of the product group is set in the attribute ProductGroupName")]
        [DefaultValue(false)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool BoardGrouping
        {
            get
            {
                // Returns the cached grouping flag; it is not checked against ProductGroupName.
                return _fieldBoardGrouping;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool BoardGrouping"))
                {
                    // Abort, if new value equals old value.
                    if (_fieldBoardGrouping.Equals(value))
                    {
                        // Assigning the current flag again is a no-op.
                        return;
                    }

                    // Setting of a property must be done in a transaction.
                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        // Retry counter for this set.
                        int apiAttemptCount = 0;

                        // Make the setter thread safe!
                        lock (LockObject)
                        {
                            // Attempts are bounded by the session's limit.
                            while (apiAttemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        // The flag is sent without touching ProductGroupName; the
                                        // two properties are set independently.
                                        GetChannel().set_BoardGrouping_Long(OID_Long, ParentId_Long, ServerObjectId,  value );

                                        // The old flag is stored for rollback before the
                                        // assignment.
                                        RollbackManager.Set(_fieldBoardGrouping, PropertyId.BoardSide_BoardGrouping, this);

                                        // Updated only after the server accepted the value.
                                        _fieldBoardGrouping = value;

                                        // The call succeeded, so the session is marked alive.
                                        SessionInstance.IsServiceAlive = true;

                                        break; // skip ForceCheckAlive
                                    }
                                    
                                    // Liveness check in place of a call when the service is down.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref apiAttemptCount);
                                }
                                catch (System.ServiceModel.CommunicationException exc)
                                {
                                    // Communication errors are counted and retried.
                                    ReliableChannelHelper.HandleCommunicationError(ref apiAttemptCount, exc, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exc)
                                {
                                    // Socket errors are counted and retried.
                                    ReliableChannelHelper.HandleCommunicationError(ref apiAttemptCount, exc, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    // Other exceptions are logged and rethrown, so Commit is
                                    // skipped.
                                    Logger.DoLog("BoardSide:bool BoardGrouping: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }                            
                            }
                        } // unlock
                        
                        // Commits the grouping change after the loop.
                        transaction.Commit();
                    } // using
                }
            }
        }

        /// <summary>The attribute determines the product group to which the board side is belonging. All board sides which have the
        /// identical value are belonging to the same product group.</summary>
        [Documentation("The attribute determines the product group to which the board side is belonging. All board sides which have the identical value are belonging to the same product group.")]
        [DefaultValue("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [RangeValue(255)]
        public string ProductGroupName
        {
            get
            {
                // Returns the cached group name; board sides whose names are equal form a group.
                return _fieldProductGroupName;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_string ProductGroupName"))
                {
                    // Abort, if new value equals old value.
                    if (_fieldProductGroupName.Equals(value))
                    {
                        // Content comparison: assigning an equal name does nothing.
                        return;
                    }

                    // Setting of a property must be done in a transaction.
                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        // Fresh counter for this rename.
                        int apiAttemptCount = 0;

                        // Make the setter thread safe!
                        lock (LockObject)
                        {
                            // Retries run until the session's limit.
                            while (apiAttemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                    {
                                        // The 255-character limit from RangeValue is not checked
                                        // here; the string is passed to the channel as given.
                                        GetChannel().set_ProductGroupName_Long(OID_Long, ParentId_Long, ServerObjectId,  value );

                                        // The old name is recorded for rollback before it is
                                        // replaced.
                                        RollbackManager.Set(_fieldProductGroupName, PropertyId.BoardSide_ProductGroupName, this);

                                        // The new name is cached only after the server accepted
                                        // it.
                                        _fieldProductGroupName = value;

                                        // Marks the service alive after the call.
                                        SessionInstance.IsServiceAlive = true;

                                        break; // skip ForceCheckAlive
                                    }
                                    
                                    // Reached when no call could be attempted in this pass.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref apiAttemptCount);
                                }
                                catch (System.ServiceModel.CommunicationException exc)
                                {
                                    // Communication errors are counted and retried.
                                    ReliableChannelHelper.HandleCommunicationError(ref apiAttemptCount, exc, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exc)
                                {
                                    // Socket errors are counted and retried.
                                    ReliableChannelHelper.HandleCommunicationError(ref apiAttemptCount, exc, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    // Other exceptions are logged and rethrown without committing.
                                    Logger.DoLog("BoardSide:string ProductGroupName: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }                            
                            }
                        } // unlock
                        
                        // Commits the rename once the loop ends.
                        transaction.Commit();
                    } // using
                }
            }
        }
    }
}
