/*
 * Exposes station properties whose values live on a server, each call addressed by OID_Long over
 * the channel from GetChannel. Properties backed by a local field return it on get and, on a
 * changed set, write to the server, hand the old value to RollbackManager, then store the new one.
 * The others query the server on every get and write without caching or rollback. Every remote
 * call runs under LockObject in a retry loop bounded by SessionInstance.MaxNumberOfRetryAttempts,
 * with ReliableChannelHelper re-checking the service and absorbing communication and socket
 * errors; setters wrap that loop in a TransactionScope and commit after it.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    using System.Collections;

    using Cyretix.As.Oib.Common.Proxy.Logging;

    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Client;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Search;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Utilities;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    public sealed partial class Station : ServerObjectBase, IStation {

        /// <summary>
        /// Read-only and not cached: every get is a server round trip under the lock, so code that
        /// reads this repeatedly pays for each read.
        /// </summary>
        [Documentation("Determine the software platform of the placement machine (e.g., one, two, three)")]
        [Model(false)]
        public SWPlatform SoftwarePlatform {
            get {
                // Undef is what the caller gets when there is no session, when
                // MaxNumberOfRetryAttempts is zero or less so the loop never runs, or when the
                // loop ends without reaching the successful branch.
                SWPlatform return_SWPlatform_Value = SWPlatform.Undef;

                // The only code that changes retryCount is the helpers it is passed to by ref, so
                // on a failing path the loop ends only if they advance it, throw, or the call
                // finally succeeds.
                int retryCount = 0;
                // Without a session there is nothing to call through, so the getter skips the
                // remote read entirely and returns the default.
                if (SessionInstance != null) {
                    // The lock is held for the whole loop, alive checks and retries included, so
                    // other callers locking the same LockObject wait until this read succeeds or
                    // gives up.
                    lock (LockObject) {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                // A pass that finds the service marked dead and no initialization
                                // running is spent on ForceCheckAlive and makes no remote call;
                                // the read itself happens on a later pass once the flags allow it.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { // If the service is NOT alive and NOT initializing, Check if alive!
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                } else {
                                    // The server returns an int that is cast straight to
                                    // SWPlatform; C# does not check enum casts, so a number with
                                    // no matching member comes through as that raw value rather
                                    // than as Undef.
                                    return_SWPlatform_Value = (SWPlatform)GetChannel().get_SoftwarePlatform_Int_Long(OID_Long);
                                    // Marking the session alive after a successful call lets later
                                    // calls through the same session go straight to the remote
                                    // call instead of an alive check.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            } catch (System.ServiceModel.CommunicationException commEx) {
                                // Communication failures count as retryable: the helper gets the
                                // counter by ref and the loop goes round again while the count
                                // stays below the limit.
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
                            } catch (System.Net.Sockets.SocketException socketEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                            } catch (System.Exception genEx) {
                                // Any other exception is logged and rethrown with a bare throw,
                                // which keeps the original stack trace; the lock is released as
                                // the exception leaves the lock block.
                                Logger.DoLog("Station:ProxyBizTypes.SWPlatform SoftwarePlatform: Got exception!", Logger.LogLevel.Error, genEx, new object[0]);
                                throw ;
                            }
                        }
                    }
                }
                return return_SWPlatform_Value;
            }
        }

        /// <summary>
        /// Cached property: the getter returns the stored field and never contacts the server, so
        /// it shows the value as last stored here, not a fresh server value. The DefaultValue
        /// attribute is designer metadata and does not assign the field.
        /// </summary>
        [RangeValue(50)]
        [System.ComponentModel.DefaultValue(" ")]
        [Documentation("Specify the version of the station computer software")]
        [Model(true)]
        public string SoftwareVersion {
            get {
                return _fieldSoftwareVersion;
            }
            set {
                // Setting the current value again returns before any transaction, lock or remote
                // call, so a no-op set leaves no rollback entry. String Equals is ordinal and
                // case-sensitive, so "V1" to "v1" counts as a change.
                if (_fieldSoftwareVersion.Equals(value)) {
                    return; 
                }
                // The scope is opened before the lock and committed only after the loop; an
                // exception escaping the loop leaves the using block without reaching Commit.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    int retryCount = 0;
                    lock (LockObject) {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { // If the service is NOT alive and NOT initializing, Check if alive!
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                } else {
                                    // The server write comes first and the rollback entry and
                                    // field change only after it returns, so a failed or retried
                                    // write leaves both the field and RollbackManager untouched
                                    // until one attempt succeeds.
                                    GetChannel().set_SoftwareVersion_Long(OID_Long, value);
                                    // The old value is handed over before the field is
                                    // overwritten, so RollbackManager receives the value that was
                                    // in force before this set, keyed by the property id and this
                                    // object.
                                    RollbackManager.Set(_fieldSoftwareVersion, PropertyId.Station_SoftwareVersion, this);
                                    _fieldSoftwareVersion = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            } catch (System.ServiceModel.CommunicationException commEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
                            } catch (System.Net.Sockets.SocketException socketEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                            } catch (System.Exception genEx) {
                                Logger.DoLog("Station:string SoftwareVersion: Got exception!", Logger.LogLevel.Error, genEx, new object[0]);
                                throw ;
                            }
                        }
                    }
                    // Commit is reached whenever the loop exits without an exception, including
                    // when it stops because the retry count reached the limit with no write done;
                    // the field then still holds its old value.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Returns whatever ArrayList the channel gives back on each call; the result is null when
        /// there is no session or no successful call, so callers must handle null as well as an
        /// empty list.
        /// </summary>
        [Documentation("Returns a static string Array of the available Software Versions for this Station (Type)")]
        [Model(false)]
        public ArrayList SoftwareVersions {
            get {
                ArrayList return_ArrayList_Value = null;

                int retryCount = 0;
                if (SessionInstance != null) {
                    lock (LockObject) {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { // If the service is NOT alive and NOT initializing, Check if alive!
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                } else {
                                    // The list from the channel is returned as received, and this
                                    // property keeps no reference to it between calls.
                                    return_ArrayList_Value = GetChannel().get_SoftwareVersions_Long(OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            } catch (System.ServiceModel.CommunicationException commEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
                            } catch (System.Net.Sockets.SocketException socketEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                            } catch (System.Exception genEx) {
                                Logger.DoLog("Station:System.Collections.ArrayList SoftwareVersions: Got exception!", Logger.LogLevel.Error, genEx, new object[0]);
                                throw ;
                            }
                        }
                    }
                }
                return return_ArrayList_Value;
            }
        }

        /// <summary>
        /// Cached like SoftwareVersion: the getter returns the field, and the DefaultValue of
        /// Standard is metadata for designers that does not itself assign the field.
        /// </summary>
        [System.ComponentModel.DefaultValue(StationTopologyConfiguration.Standard)]
        [Documentation("The default station topology configuration is the template for the topology configuration in the station setup. It is copied to the station setup when ever a station setup is created based on this station.")]
        [Lookup("StationTopologyConfigurations")]
        [Model(true)]
        public StationTopologyConfiguration DefaultStationTopologyConfiguration {
            get {
                return _fieldDefaultStationTopologyConfiguration;
            }
            set {
                // For an enum field Equals compares the underlying values, so setting the same
                // configuration twice in a row sends only the first one to the server.
                if (_fieldDefaultStationTopologyConfiguration.Equals(value)) {
                    return; 
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    int retryCount = 0;
                    lock (LockObject) {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { // If the service is NOT alive and NOT initializing, Check if alive!
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                } else {
                                    // The enum travels to the server as its int value with no
                                    // range check here, so any value the enum variable holds,
                                    // named member or not, is sent as is.
                                    GetChannel().set_DefaultStationTopologyConfiguration_Int_Long(OID_Long, ((int)(value)));
                                    // As in the other cached setters, the old configuration is
                                    // recorded only after the server call returned, so nothing is
                                    // recorded for an attempt that threw.
                                    RollbackManager.Set(_fieldDefaultStationTopologyConfiguration, PropertyId.Station_DefaultStationTopologyConfiguration, this);
                                    _fieldDefaultStationTopologyConfiguration = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            } catch (System.ServiceModel.CommunicationException commEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
                            } catch (System.Net.Sockets.SocketException socketEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                            } catch (System.Exception genEx) {
                                Logger.DoLog("Station:ProxyBizTypes.StationTopologyConfiguration DefaultStationTopologyConfiguration: Got exception!", Logger.LogLevel.Error, genEx, new object[0]);
                                throw ;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Not cached: every get asks the server and every set writes to it. The string is sent as
        /// given; neither the DefaultValue nor the RangeValue attribute is checked by this code.
        /// </summary>
        [RangeValue(15)]
        [System.ComponentModel.DefaultValue("255.255.255.255")]
        [Documentation("Specify the IP Address string")]
        [Model(false)]
        public string IPAddressString {
            get {
                // null comes back when there is no session or no attempt succeeded, which a caller
                // cannot tell apart from the server itself returning null.
                string return_String_Value = null;

                int retryCount = 0;
                if (SessionInstance != null) {
                    lock (LockObject) {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { // If the service is NOT alive and NOT initializing, Check if alive!
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                } else {
                                    return_String_Value = GetChannel().get_IPAddressString_Long(OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            } catch (System.ServiceModel.CommunicationException commEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
                            } catch (System.Net.Sockets.SocketException socketEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                            } catch (System.Exception genEx) {
                                Logger.DoLog("Station:string IPAddressString: Got exception!", Logger.LogLevel.Error, genEx, new object[0]);
                                throw ;
                            }
                        }
                    }
                }
                return return_String_Value;
            }
            // Unlike the cached setters, this one has no equality check and records nothing with
            // RollbackManager, so every assignment, even of the current value, opens a transaction
            // and calls the server.
            set {
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    int retryCount = 0;
                    lock (LockObject) {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { // If the service is NOT alive and NOT initializing, Check if alive!
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                } else {
                                    // Nothing is stored locally after the write; the next get
                                    // queries the server rather than reading a field.
                                    GetChannel().set_IPAddressString_Long(OID_Long, value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            } catch (System.ServiceModel.CommunicationException commEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
                            } catch (System.Net.Sockets.SocketException socketEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                            } catch (System.Exception genEx) {
                                Logger.DoLog("Station:string IPAddressString: Got exception!", Logger.LogLevel.Error, genEx, new object[0]);
                                throw ;
                            }
                        }
                    }
                    // Commit follows the loop here too, so a loop that ran out of attempts still
                    // commits a transaction in which nothing was written.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Cached host name: get returns the field; a changed set writes to the server, then
        /// records the old name with RollbackManager, then stores the new one.
        /// </summary>
        [RangeValue(50)]
        [System.ComponentModel.DefaultValue("")]
        [Documentation("Station computer or \'Host\' name.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string IPName {
            get {
                return _fieldIPName;
            }
            set {
                // The comparison is ordinal, so changing only letter case, e.g. "Host1" to
                // "HOST1", counts as a change and goes to the server.
                if (_fieldIPName.Equals(value)) {
                    return; 
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    int retryCount = 0;
                    lock (LockObject) {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { // If the service is NOT alive and NOT initializing, Check if alive!
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                } else {
                                    GetChannel().set_IPName_Long(OID_Long, value);
                                    // Recorded before the assignment that follows, so
                                    // RollbackManager receives the name that was current before
                                    // this set, not the new one.
                                    RollbackManager.Set(_fieldIPName, PropertyId.Station_IPName, this);
                                    _fieldIPName = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            } catch (System.ServiceModel.CommunicationException commEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
                            } catch (System.Net.Sockets.SocketException socketEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                            } catch (System.Exception genEx) {
                                Logger.DoLog("Station:string IPName: Got exception!", Logger.LogLevel.Error, genEx, new object[0]);
                                throw ;
                            }
                        }
                    }
                    // Reached only if no exception escaped the loop; an exception leaves the using
                    // block with the scope uncommitted.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Read-only flag fetched from the server on every get; false is returned both when the
        /// server says false and when there is no session or no successful call.
        /// </summary>
        [Model(false)]
        public bool IsOptionalRev12NozzleChangerPerPocket {
            get {
                bool return_Boolean_Value = false;

                int retryCount = 0;
                if (SessionInstance != null) {
                    lock (LockObject) {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { // If the service is NOT alive and NOT initializing, Check if alive!
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                } else {
                                    // The boolean is taken directly from the channel, with no
                                    // local copy, so each read reflects only that call's answer.
                                    return_Boolean_Value = GetChannel().get_IsOptionalRev12NozzleChangerPerPocket_Long(OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            } catch (System.ServiceModel.CommunicationException commEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
                            } catch (System.Net.Sockets.SocketException socketEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                            } catch (System.Exception genEx) {
                                Logger.DoLog("Station:bool IsOptionalRev12NozzleChangerPerPocket: Got exception!", Logger.LogLevel.Error, genEx, new object[0]);
                                throw ;
                            }
                        }
                    }
                }
                return return_Boolean_Value;
            }
        }

        /// <summary>
        /// Same pattern as IsOptionalRev12NozzleChangerPerPocket; reading both takes two server
        /// calls that each take and release the lock, so the pair is not read as one consistent
        /// snapshot.
        /// </summary>
        [Model(false)]
        public bool IsAlwaysRev12NozzleChangerPerPocket {
            get {
                bool return_Boolean_Value = false;

                int retryCount = 0;
                if (SessionInstance != null) {
                    lock (LockObject) {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { // If the service is NOT alive and NOT initializing, Check if alive!
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                } else {
                                    // Marking the service alive only after this returns means a
                                    // call that throws leaves the flag as it was for the helpers
                                    // to handle.
                                    return_Boolean_Value = GetChannel().get_IsAlwaysRev12NozzleChangerPerPocket_Long(OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            } catch (System.ServiceModel.CommunicationException commEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
                            } catch (System.Net.Sockets.SocketException socketEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                            } catch (System.Exception genEx) {
                                Logger.DoLog("Station:bool IsAlwaysRev12NozzleChangerPerPocket: Got exception!", Logger.LogLevel.Error, genEx, new object[0]);
                                throw ;
                            }
                        }
                    }
                }
                return return_Boolean_Value;
            }
        }

        /// <summary>
        /// Read-only and not cached; because false is also the no-session fallback, a false here
        /// does not by itself show the option is unsupported when the session is missing.
        /// </summary>
        [Model(false)]
        public bool IsLongBoardOptionSupported {
            get {
                bool return_Boolean_Value = false;

                int retryCount = 0;
                if (SessionInstance != null) {
                    lock (LockObject) {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { // If the service is NOT alive and NOT initializing, Check if alive!
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                } else {
                                    // The channel answer is returned unchanged; no other property
                                    // in this object reads or stores it.
                                    return_Boolean_Value = GetChannel().get_IsLongBoardOptionSupported_Long(OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            } catch (System.ServiceModel.CommunicationException commEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
                            } catch (System.Net.Sockets.SocketException socketEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                            } catch (System.Exception genEx) {
                                Logger.DoLog("Station:bool IsLongBoardOptionSupported: Got exception!", Logger.LogLevel.Error, genEx, new object[0]);
                                throw ;
                            }
                        }
                    }
                }
                return return_Boolean_Value;
            }
        }

        /// <summary>
        /// Read-only server query with the same retry and fallback behaviour; the log text on the
        /// general-exception path names this property so failures can be told apart in the log.
        /// </summary>
        [Model(false)]
        public bool IsAlternativeComponentsOptionSupported {
            get {
                bool return_Boolean_Value = false;

                int retryCount = 0;
                if (SessionInstance != null) {
                    lock (LockObject) {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { // If the service is NOT alive and NOT initializing, Check if alive!
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                } else {
                                    // Each get repeats this remote call, so callers that need the
                                    // value several times should hold it locally.
                                    return_Boolean_Value = GetChannel().get_IsAlternativeComponentsOptionSupported_Long(OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            } catch (System.ServiceModel.CommunicationException commEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
                            } catch (System.Net.Sockets.SocketException socketEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                            } catch (System.Exception genEx) {
                                Logger.DoLog("Station:bool IsAlternativeComponentsOptionSupported: Got exception!", Logger.LogLevel.Error, genEx, new object[0]);
                                throw ;
                            }
                        }
                    }
                }
                return return_Boolean_Value;
            }
        }

        /// <summary>
        /// Readable and writable but not cached: get always calls the server, and set has no
        /// equality check and leaves no rollback record. The DefaultValue of false matches the
        /// getter's fallback when no session exists.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        [Documentation("Specify if the machine supports the SOKO to allow per pocket configuration for the Rev 12 Nozzle Changer.")]
        [Model(false)]
        public bool AllowPerPocketRev12NozzleChanger {
            get {
                bool return_Boolean_Value = false;

                int retryCount = 0;
                if (SessionInstance != null) {
                    lock (LockObject) {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { // If the service is NOT alive and NOT initializing, Check if alive!
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                } else {
                                    // The getter returns the server's current answer, so it
                                    // reflects a set made through this property only once the
                                    // server has accepted it.
                                    return_Boolean_Value = GetChannel().get_AllowPerPocketRev12NozzleChanger_Long(OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            } catch (System.ServiceModel.CommunicationException commEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
                            } catch (System.Net.Sockets.SocketException socketEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                            } catch (System.Exception genEx) {
                                Logger.DoLog("Station:bool AllowPerPocketRev12NozzleChanger: Got exception!", Logger.LogLevel.Error, genEx, new object[0]);
                                throw ;
                            }
                        }
                    }
                }
                return return_Boolean_Value;
            }
            set {
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    int retryCount = 0;
                    lock (LockObject) {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { // If the service is NOT alive and NOT initializing, Check if alive!
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                } else {
                                    // The value is written straight to the server; since no local
                                    // field changes, this object keeps no previous value for it.
                                    GetChannel().set_AllowPerPocketRev12NozzleChanger_Long(OID_Long, value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            } catch (System.ServiceModel.CommunicationException commEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
                            } catch (System.Net.Sockets.SocketException socketEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                            } catch (System.Exception genEx) {
                                Logger.DoLog("Station:bool AllowPerPocketRev12NozzleChanger: Got exception!", Logger.LogLevel.Error, genEx, new object[0]);
                                throw ;
                            }
                        }
                    }
                    // Commit runs after the loop whether or not the write was reached, as in the
                    // other setters here.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Cached boolean with rollback, handled like the other field-backed properties: get
        /// returns the field, and a changed set writes remotely, records the old value, then stores
        /// the new one.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        [Documentation("Specify if the machine is in the \'Whisper-down-the-line\' mode")]
        [Model(true)]
        public bool WhisperDownTheLine {
            get {
                return _fieldWhisperDownTheLine;
            }
            set {
                // Assigning the value already held returns at once, so toggling requires an actual
                // change, e.g. false to true, before any transaction or server call happens.
                if (_fieldWhisperDownTheLine.Equals(value)) {
                    return; 
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    int retryCount = 0;
                    lock (LockObject) {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { // If the service is NOT alive and NOT initializing, Check if alive!
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                } else {
                                    GetChannel().set_WhisperDownTheLine_Long(OID_Long, value);
                                    // The old flag goes to RollbackManager only after the server
                                    // accepted the new one, so a failed attempt records nothing.
                                    RollbackManager.Set(_fieldWhisperDownTheLine, PropertyId.Station_WhisperDownTheLine, this);
                                    _fieldWhisperDownTheLine = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            } catch (System.ServiceModel.CommunicationException commEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
                            } catch (System.Net.Sockets.SocketException socketEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                            } catch (System.Exception genEx) {
                                Logger.DoLog("Station:bool WhisperDownTheLine: Got exception!", Logger.LogLevel.Error, genEx, new object[0]);
                                throw ;
                            }
                        }
                    }
                    // The commit covers the single server write made inside the loop, or none if
                    // the loop ran out of attempts.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Read-only server query, separate from WhisperDownTheLine: reading it neither consults
        /// nor changes that property's field, and setting WhisperDownTheLine does not check this
        /// flag.
        /// </summary>
        [Documentation("Specify the station type")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [Model(false)]
        public bool SupportsWisperingDownTheLine {
            get {
                bool return_Boolean_Value = false;

                int retryCount = 0;
                if (SessionInstance != null) {
                    lock (LockObject) {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { // If the service is NOT alive and NOT initializing, Check if alive!
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                } else {
                                    // Each get is a fresh remote call; nothing here is stored for
                                    // later reads.
                                    return_Boolean_Value = GetChannel().get_SupportsWisperingDownTheLine_Long(OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            } catch (System.ServiceModel.CommunicationException commEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
                            } catch (System.Net.Sockets.SocketException socketEx) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                            } catch (System.Exception genEx) {
                                Logger.DoLog("Station:bool SupportsWisperingDownTheLine: Got exception!", Logger.LogLevel.Error, genEx, new object[0]);
                                throw ;
                            }
                        }
                    }
                }
                // false here stands for a server answer of false, no session, or no successful
                // attempt alike.
                return return_Boolean_Value;
            }
        }
    }
}
