/*
 * Exposes station-setup settings as properties that mirror an object held by a remote service, so
 * every write reaches the server before the local copy changes. The flag, string and enum setters
 * share one pattern. Each skips an equal value, opens a TransactionScope on the session and takes
 * LockObject. It then loops under a retry budget that the channel helpers advance through a shared
 * count: it checks liveness, sends the value, logs the old value with RollbackManager and stores
 * the new one. The Scanner reference is loaded lazily, first from the session's object cache and
 * then from the server. The getters of the flags, the placing-area collection and the
 * conveyor-system setup return cached fields without a server call.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Proxy.Logging;

    /// <summary>
    /// Class StationSetup.
    /// </summary>
    public sealed partial class StationSetup : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        #region Properties

        #region EndOfCluster

        #region Attributes

        /// <summary>
        /// EndOfCluster is read from its cached field, and only writes reach the server. Its setter
        /// is the template that every later flag, string and enum setter in this class repeats with
        /// a different channel method and PropertyId.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("False means that the station is clustered with subsequent stations. Individual stations are always the end of a cluster." +
            "Cluster stands for two or more stations that operate logically in parallel. Unlike LCU, SIPLACE Pro only supports homogeneous clusters. The station types and their setups must be identi" +
            "cal. 95% of the clusters in the field are currently homogeneous.The last station in the line must have IStationSetup.EndOfCluster = true")]
        [DefaultValue(true)]
        #endregion Attributes
        public bool EndOfCluster
        {
            // Returns the local copy without locking or a round trip, so a read sees the last
            // value set through this proxy or loaded into the field, not a fresh server value.
            get
            {
                return _fieldEndOfCluster;
            }

            set
            {
                // The logging context scope is named after the accessor and covers the whole
                // setter, including the early return, so log lines from the helpers below carry
                // this name.
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool EndOfCluster"))
                {
                    // Writing the value already held ends here, with no transaction, no lock and
                    // no server call. Setting true while the field holds true therefore changes
                    // nothing and adds no rollback entry.
                    if (_fieldEndOfCluster.Equals(value))
                    {
                        return;
                    }

                    // The transaction scope opens before the lock and is committed only after the
                    // lock is released. If an exception escapes the loop, the using block disposes
                    // the scope without reaching Commit.
                    using (var transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        // count is the retry budget. Nothing in this setter increments it; it
                        // changes only through the helpers that receive it by reference. The loop
                        // therefore ends on the break after a successful write, or when those
                        // helpers bring count up to MaxNumberOfRetryAttempts.
                        var count = 0;
                        // Every accessor in this class that talks to the server takes the same
                        // LockObject, so a server write and its rollback entry cannot interleave
                        // with another thread's access through this proxy.
                        lock (LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // While the session is flagged dead, a pass only probes
                                    // liveness and attempts no write; a later pass that finds the
                                    // service alive does the write. During initialisation the
                                    // probe is bypassed and the write is tried directly.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        // The server is written first. If this call throws, the
                                        // rollback log and the local field are still untouched, so
                                        // the next retry starts from exactly the same state.
                                        GetChannel().set_EndOfCluster_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // RollbackManager receives the old value before the field
                                        // is overwritten; swapping these two lines would record
                                        // the new value and make an undo restore nothing. For a
                                        // change from true to false, true is logged and false
                                        // stored.
                                        RollbackManager.Set(_fieldEndOfCluster, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_EndOfCluster, this);
                                        _fieldEndOfCluster = value;

                                        // A successful round trip marks the session alive, so
                                        // later accessors on any proxy of this session skip the
                                        // liveness probe.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exception)
                                {
                                    // WCF communication faults go to the shared handler together
                                    // with the retry count, and the loop tries again while the
                                    // count stays below the limit.
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, exception, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exception)
                                {
                                    // Socket-level failures are treated exactly like communication
                                    // faults and share the same retry budget.
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, exception, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    // Any other exception is logged with the property name and
                                    // rethrown unchanged. That leaves the loop and the lock and
                                    // skips Commit, so the transaction scope is disposed
                                    // uncommitted.
                                    Logger.DoLog("StationSetup:bool EndOfCluster: Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                    throw;
                                }
                            }
                        }

                        // Commit is reached once the loop has ended, after the lock has been
                        // released.
                        transaction.Commit();
                    }
                }
            }
        }

        #endregion EndOfCluster
        #region BarcodeSystem

        #region Attributes

        /// <summary>
        /// BarcodeSystem is a Scanner reference that is resolved on demand. Its identity is kept in
        /// _fieldBarcodeSystemId apart from the proxy object, so the object can be looked up again
        /// from the OID alone.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Reference)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Reference to the associated reference object")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        #endregion Attributes
        public Scanner BarcodeSystem
        {
            get
            {
                // Unlike the flag getters, this getter runs under the lock and the retry loop
                // because the first read may have to fetch the Scanner from the server.
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_ProxyBiz.Scanner BarcodeSystem"))
                {
                    var count = 0;
                    lock (LockObject)
                    {
                        while (count < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Same liveness gate as the setters: a dead session is probed, and
                                // the reference is looked up only on a pass where the service
                                // counts as alive or the session is initialising.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                }
                                else
                                {
                                    // Lookup is lazy. Once a Scanner is held, later reads skip
                                    // both cache and server and return it on the first alive pass.
                                    if (_fieldBarcodeSystem == null)
                                    {
                                        // With a loaded OID the session's object cache is tried
                                        // first, which saves a round trip when the Scanner is
                                        // already cached for this session.
                                        if (_fieldBarcodeSystemId.IsLoaded)
                                        {
                                            _fieldBarcodeSystem = SessionInstance.ObjectCache.GetSubObject<Scanner>(_fieldBarcodeSystemId.OID, true);
                                        }

                                        // The server is asked when no OID is known or when the
                                        // cache had no object for it. For example, a loaded OID
                                        // that is missing from the cache still ends in a server
                                        // call.
                                        if (_fieldBarcodeSystemId.IsEmpty || _fieldBarcodeSystem == null)
                                        {
                                            // The reply is the server-side data contract for the
                                            // Scanner, or null when the setup has no scanner
                                            // assigned.
                                            var value = GetChannel().get_BarcodeSystemNi_Long(OID_Long, ParentId_Long, ServerObjectId);
                                            // A reply, including a null one, proves the service is
                                            // reachable, so the session is marked alive before the
                                            // result is inspected.
                                            SessionInstance.IsServiceAlive = true;
                                            // A null reply leaves both the field and the OID as
                                            // they were. The getter then returns null, and the
                                            // next read asks the server again.
                                            if (value != null)
                                            {
                                                // The OID is recorded before the proxy object is
                                                // built, so the id and the object stay in step for
                                                // later cache lookups.
                                                _fieldBarcodeSystemId.SetOID(value.OID_Long, SessionInstance);
                                                // The contract object is turned into a Scanner proxy
                                                // through ObjectInstanceHelper, passing the session,
                                                // this setup and ServerParentNamed so that an
                                                // existing instance can be reused.
                                                _fieldBarcodeSystem = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverReference<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Scanner, Scanner>(SessionInstance, value, this, ServerParentNamed);
                                            }
                                        }
                                    }

                                    // The loop ends after one alive pass whether or not a Scanner
                                    // was found; only communication and socket faults repeat it.
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exception)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, exception, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exception)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, exception, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("StationSetup:ProxyBiz.Scanner BarcodeSystem: Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                throw;
                            }
                        }
                    }

                    // The field is returned after the lock is released. It can be null when the
                    // server reported no scanner or when the retry budget ran out before any
                    // fetch.
                    return _fieldBarcodeSystem;
                }
            }

            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBiz.Scanner BarcodeSystem"))
                {
                    // Two cases are no-ops: assigning the Scanner already held, compared with
                    // Equals, and clearing a reference whose OID was never loaded. Any other
                    // assignment, including null over a loaded OID, goes on to the server.
                    if (((_fieldBarcodeSystem != null) && _fieldBarcodeSystem.Equals(value)) || ((!_fieldBarcodeSystemId.IsLoaded) && (value == null)))
                    {
                        return;
                    }

                    // The value is validated against the session before the transaction and the
                    // lock are opened, ahead of any server call.
                    ValidateObjectSessionInstances(value);

                    using (var transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        var count = 0;
                        lock (LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        // Assigning and clearing use different channel calls. A
                                        // non-null Scanner is sent by its OID through the Ref
                                        // method, while null goes through the plain setter with a
                                        // null payload.
                                        if (value != null)
                                        {
                                            // When this setup has a negative OID and a
                                            // ServerObjectId of zero, the Scanner's own
                                            // ServerObjectId is sent in that slot instead of this
                                            // object's. For example, OID_Long -5 with
                                            // ServerObjectId 0 sends value.ServerObjectId.
                                            if ((OID_Long < 0) && (ServerObjectId == 0))
                                            {
                                                GetChannel().set_BarcodeSystemRef_Long(OID_Long, ParentId_Long, value.ServerObjectId, value.OID_Long);
                                            }
                                            else
                                            {
                                                GetChannel().set_BarcodeSystemRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                            }

                                            // The id is updated before the rollback entry, but the
                                            // entry still stores the previous Scanner object
                                            // because the field changes only on the next line but
                                            // one.
                                            _fieldBarcodeSystemId.SetOID(value.OID_Long, SessionInstance);
                                            RollbackManager.Set(_fieldBarcodeSystem, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_BarcodeSystem, this);
                                            _fieldBarcodeSystem = value;
                                        }
                                        else
                                        {
                                            GetChannel().set_BarcodeSystem_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                            _fieldBarcodeSystemId.SetOID(0L, SessionInstance);
                                            // The old reference is logged for rollback before it
                                            // is detached from the parent and nulled, while it is
                                            // still reachable through the field.
                                            RollbackManager.Set(_fieldBarcodeSystem, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_BarcodeSystem, this);
                                            // Without a named server parent there is no sub-object
                                            // list to update, so the old Scanner is dropped only
                                            // locally.
                                            if (ServerParentNamed != null)
                                            {
                                                // The previous Scanner leaves the parent's
                                                // sub-objects before the field is cleared, because
                                                // afterwards no reference to it remains here.
                                                ServerParentNamed.RemoveSubObject(_fieldBarcodeSystem);
                                            }

                                            _fieldBarcodeSystem = null;
                                        }

                                        // Both branches mark the session alive and leave the loop
                                        // once their server call has returned without an
                                        // exception.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exception)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, exception, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exception)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, exception, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("StationSetup:ProxyBiz.Scanner BarcodeSystem: Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                    throw;
                                }
                            }
                        }

                        // Commit runs after the lock is released, as in the flag setters.
                        transaction.Commit();
                    }
                }
            }
        }

        #endregion BarcodeSystem
        #region PlacingAreas

        #region Attributes

        /// <summary>
        /// PlacingAreas exposes a collection field and never calls the server in its getter. The
        /// two CollectionType attributes name its PlacingArea and SPIPlacingArea parts, with
        /// StaticObject and Object stereotypes and separate PropertyId tokens.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Reference to the collection of station placingAreas")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("PlacingArea",
       Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SPIPlacingAreaCollection_Token1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("SPIPlacingArea",
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SPIPlacingAreaCollection_Token2)]
        #endregion Attributes
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<PlacingArea, SPIPlacingArea> PlacingAreas
        {
            get
            {
                // There is no setter, so the same collection instance is returned on every read
                // and cannot be replaced through this property.
                return _fieldPlacingAreas;
            }
        }

        #endregion PlacingAreas
        #region WhisperDownTheMachine

        #region Attributes

        /// <summary>
        /// WhisperDownTheMachine follows the EndOfCluster pattern, but its declared default is
        /// false instead of true.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Whisper down the machine")]
        [DefaultValue(false)]
        #endregion Attributes
        public bool WhisperDownTheMachine
        {
            get
            {
                // Reads return the cached flag without a lock or a server call.
                return _fieldWhisperDownTheMachine;
            }

            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool WhisperDownTheMachine"))
                {
                    // With the default false held, setting false returns here, and only setting
                    // true goes on to the server.
                    if (_fieldWhisperDownTheMachine.Equals(value))
                    {
                        return;
                    }

                    using (var transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        var count = 0;
                        lock (LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        // Turning the flag on from false sends true to the server
                                        // for this object's OID, parent id and server object id
                                        // before anything changes locally.
                                        GetChannel().set_WhisperDownTheMachine_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // Switching on logs false as the old value, so an undo can
                                        // turn the flag off again.
                                        RollbackManager.Set(_fieldWhisperDownTheMachine, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_WhisperDownTheMachine, this);
                                        _fieldWhisperDownTheMachine = value;

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exception)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, exception, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exception)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, exception, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    // The log text names this property, which tells apart failures
                                    // of the otherwise identical setters.
                                    Logger.DoLog("StationSetup:bool WhisperDownTheMachine: Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                    throw;
                                }
                            }
                        }

                        transaction.Commit();
                    }
                }
            }
        }

        #endregion WhisperDownTheMachine
        #region SlowConveyorMode

        #region Attributes

        /// <summary>
        /// SlowConveyorMode follows the same write path, with false as its declared default.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Slow conveyor mode")]
        [DefaultValue(false)]
        #endregion Attributes
        public bool SlowConveyorMode
        {
            get
            {
                // Reads return the cached flag without a lock or a server call.
                return _fieldSlowConveyorMode;
            }

            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool SlowConveyorMode"))
                {
                    // Repeating the current value leaves no rollback entry and opens no
                    // transaction.
                    if (_fieldSlowConveyorMode.Equals(value))
                    {
                        return;
                    }

                    using (var transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        var count = 0;
                        lock (LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        // If this call fails with a communication or socket fault,
                                        // the field keeps its old value and the loop sends the
                                        // same value again on the next pass.
                                        GetChannel().set_SlowConveyorMode_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // The previous mode is logged for undo only after the
                                        // server accepted the new one.
                                        RollbackManager.Set(_fieldSlowConveyorMode, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_SlowConveyorMode, this);
                                        _fieldSlowConveyorMode = value;

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exception)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, exception, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exception)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, exception, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    // Unexpected exceptions leave the field and the rollback log
                                    // unchanged, because both updates come after the server call.
                                    Logger.DoLog("StationSetup:bool SlowConveyorMode: Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                    throw;
                                }
                            }
                        }

                        transaction.Commit();
                    }
                }
            }
        }

        #endregion SlowConveyorMode
        #region StationConveyorSystemSetup

        #region Attributes

        /// <summary>
        /// StationConveyorSystemSetup is a composite value exposed read-only. The getter hands out
        /// the held object and no setter exists, so the object cannot be swapped through this
        /// class.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Setup Settings for the conveyor system")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        #endregion Attributes
        public StationConveyorSystemSetup StationConveyorSystemSetup
        {
            get
            {
                // No lock or server access here: the reference is returned as held in the field.
                return _fieldStationConveyorSystemSetup;
            }
        }

        #endregion StationConveyorSystemSetup
        #region OmitStation

        #region Attributes

        /// <summary>
        /// OmitStation uses the shared setter pattern, with false as its declared default.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("In case a station is omitted the optimizer won\'t assign any placement post ion of fiducial measuring to t" +
            "his station, further line control won\'t take this station into account while download. This mode has to be " +
            "also enabled on the station software by setting it in the pass through mode.")]
        [DefaultValue(false)]
        #endregion Attributes
        public bool OmitStation
        {
            get
            {
                // Reads return the cached flag without a lock or a server call.
                return _fieldOmitStation;
            }

            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool OmitStation"))
                {
                    // Only a real change from the held value reaches the server.
                    if (_fieldOmitStation.Equals(value))
                    {
                        return;
                    }

                    using (var transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        var count = 0;
                        lock (LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // During session initialisation this gate lets the write
                                    // through even when the service is not yet flagged alive.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        // For example, omitting a station that is currently
                                        // included sends true, then logs false for undo and stores
                                        // true.
                                        GetChannel().set_OmitStation_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldOmitStation, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_OmitStation, this);
                                        _fieldOmitStation = value;

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exception)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, exception, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exception)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, exception, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    // The logged message names OmitStation; the exception itself
                                    // is rethrown unchanged to the caller.
                                    Logger.DoLog("StationSetup:bool OmitStation: Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                    throw;
                                }
                            }
                        }

                        transaction.Commit();
                    }
                }
            }
        }

        #endregion OmitStation
        #region HeavyBoardConveyorMode

        #region Attributes

        /// <summary>
        /// HeavyBoardConveyorMode uses the shared setter pattern, with false as its declared
        /// default.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Switches the heavy board conveyor mode on and off for the station. The mode includes that the buffer conveyo" +
            "rs are left empty and the conveyor is operated with less acceleration.")]
        [DefaultValue(false)]
        #endregion Attributes
        public bool HeavyBoardConveyorMode
        {
            get
            {
                // Reads return the cached flag without a lock or a server call.
                return _fieldHeavyBoardConveyorMode;
            }

            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool HeavyBoardConveyorMode"))
                {
                    // Re-applying the held mode is a no-op and leaves no rollback entry.
                    if (_fieldHeavyBoardConveyorMode.Equals(value))
                    {
                        return;
                    }

                    using (var transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        var count = 0;
                        lock (LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        // The new mode goes to the server first, so a failed call
                                        // leaves the proxy showing the previous mode.
                                        GetChannel().set_HeavyBoardConveyorMode_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // The old mode is recorded under this property's own
                                        // PropertyId, so an undo restores only this flag.
                                        RollbackManager.Set(_fieldHeavyBoardConveyorMode, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_HeavyBoardConveyorMode, this);
                                        _fieldHeavyBoardConveyorMode = value;

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exception)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, exception, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exception)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, exception, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("StationSetup:bool HeavyBoardConveyorMode: Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                    throw;
                                }
                            }
                        }

                        // The transaction commits once the loop ends and the lock is released.
                        transaction.Commit();
                    }
                }
            }
        }

        #endregion HeavyBoardConveyorMode
        #region SoftwareVersion

        #region Attributes

        /// <summary>
        /// SoftwareVersion is a string setting with an empty default. The setter forwards the
        /// string as given, and only an ordinal equality check stands between the caller and the
        /// server.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The attribute contains the station software version, which was selected in the station, when the setup" +
            " was created.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(50)]
        [DefaultValue("")]
        #endregion Attributes
        public string SoftwareVersion
        {
            get
            {
                // Reads return the cached string without a lock or a server call.
                return _fieldSoftwareVersion;
            }

            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_string SoftwareVersion"))
                {
                    // String.Equals compares ordinally and case-sensitively, so changing "V1" to
                    // "v1" counts as a change and is sent. A null value is never equal here, so
                    // null reaches the server call.
                    if (_fieldSoftwareVersion.Equals(value))
                    {
                        return;
                    }

                    using (var transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        var count = 0;
                        lock (LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        // The string goes to the server before the local copy
                                        // changes, as with the flags.
                                        GetChannel().set_SoftwareVersion_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // The previous string, for example "V1" when changing to
                                        // "V2", is logged for undo before being replaced.
                                        RollbackManager.Set(_fieldSoftwareVersion, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_SoftwareVersion, this);
                                        _fieldSoftwareVersion = value;

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exception)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, exception, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exception)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, exception, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    // Failures other than communication or socket faults are
                                    // logged under the SoftwareVersion name and rethrown.
                                    Logger.DoLog("StationSetup:string SoftwareVersion: Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                    throw;
                                }
                            }
                        }

                        transaction.Commit();
                    }
                }
            }
        }

        #endregion SoftwareVersion
        #region ArbitrarySetupMode

        #region Attributes

        /// <summary>
        /// ArbitrarySetupMode holds an enum value whose declared default is ExactPosition, and
        /// writes it with the shared setter pattern.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Contains the mode in which way arbitrary setup of components is supported.")]
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ArbitrarySetupMode.ExactPosition)]
        #endregion Attributes
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ArbitrarySetupMode ArbitrarySetupMode
        {
            get
            {
                // Reads return the cached enum without a lock or a server call.
                return _fieldArbitrarySetupMode;
            }

            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBizTypes.ArbitrarySetupMode ArbitrarySetupMode"))
                {
                    // Enum equality compares type and underlying value, so setting the member
                    // already held returns without a server call.
                    if (_fieldArbitrarySetupMode.Equals(value))
                    {
                        return;
                    }

                    using (var transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        var count = 0;
                        lock (LockObject)
                        {
                            while (count < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    }
                                    else
                                    {
                                        // The enum travels over the channel as its int value,
                                        // which is why this channel method carries the Int suffix;
                                        // the server receives the numeric member, not its name.
                                        GetChannel().set_ArbitrarySetupMode_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                        // The old value is logged as the enum itself, not its int
                                        // form, before the field takes the new member.
                                        RollbackManager.Set(_fieldArbitrarySetupMode, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_ArbitrarySetupMode, this);
                                        _fieldArbitrarySetupMode = value;

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exception)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, exception, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exception)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, exception, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    // The logged text names the enum type and property; the
                                    // exception is rethrown and the transaction is left
                                    // uncommitted.
                                    Logger.DoLog("StationSetup:ProxyBizTypes.ArbitrarySetupMode ArbitrarySetupMode: Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                    throw;
                                }
                            }
                        }

                        // Commit runs after the retry loop and outside the lock, closing the same
                        // transaction pattern as every other setter here.
                        transaction.Commit();
                    }
                }
            }
        }

        #endregion ArbitrarySetupMode
        #endregion Properties
    }
}
