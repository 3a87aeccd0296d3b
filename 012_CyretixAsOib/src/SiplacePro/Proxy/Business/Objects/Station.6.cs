/*
 * Implements part of a client-side proxy for a station object that lives on a remote service,
 * reading and writing each station property through calls on the channel returned by GetChannel,
 * keyed by the station's OID_Long. Every accessor and ConfiguredFor repeats one retry pattern:
 * skip the channel call while the session is neither alive nor initializing, call the service,
 * mark the session alive on success, and hand communication and socket failures to
 * ReliableChannelHelper with the shared retry counter. Setters wrap their retry loop in a
 * TransactionScope and commit only after the loop ends without an exception escaping.
 * StaticVisionSystem is the one property cached locally, through _fieldStaticVisionSystem, its id
 * field, the session's ObjectCache and RollbackManager.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Security.Permissions;
using System.Net.Sockets;
using System.ServiceModel;
using System.Runtime.InteropServices;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Global;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.ObjectFramework;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.ServiceFramework;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.TypeConverters;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Proxy.LocaleManagement;
using Cyretix.As.Oib.Common.Proxy.NotificationService;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using DataObjectCollection = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Collections.ObjectBaseReferenceCollection;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Collections;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Interfaces.BO.Business;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Global;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Classes;
using Cyretix.As.Oib.SiplacePro.Contracts.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects{
    /// <summary>
    /// Represents the SIPLACE Proxy Station Business Object.
    /// </summary>
    public sealed partial class Station : ServerObjectBase, IStation {

        #region PROPERTIES

        /// <summary>
        /// The enclosing station type
        /// </summary>
        [DefaultValue(null)]
        [Model(false)]
        public StationType Type {
             // Fetches the type from the service on every read and wraps the returned contract
             // object in its proxy; nothing is cached here, so each read is a full retry loop and
             // round trip.
             get {
                StationType returnValue = null;

                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType ExceptionOutObject = null;

                // The for header has no increment, so the count moves toward
                // MaxNumberOfRetryAttempts only through the calls that take RetryCount by ref; the
                // loop ends on a successful break, on a rethrown exception, or once those calls
                // raise the count to the limit.
                for (int RetryCount = 0; RetryCount < SessionInstance.MaxNumberOfRetryAttempts;) {
                    try {
                        // While the session is initializing, the service call is tried even if
                        // IsServiceAlive is false; otherwise a dead session triggers
                        // ForceCheckAlive and continue restarts the loop without touching the
                        // channel.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref RetryCount);
                            continue;
                        }

                        // Returns the contract-side StationType, which is not yet a proxy object;
                        // it stays null if the service sends null or every attempt fails.
                        ExceptionOutObject = GetChannel().get_TypeNi_Long(OID_Long);

                        // Reached only after the channel call returned normally, so the flag is
                        // raised just on real success.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    } catch (System.ServiceModel.CommunicationException Exception) {
                        // Communication failures are not rethrown here; the helper updates
                        // RetryCount by ref and the loop then tries again or stops at the limit.
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref RetryCount, Exception, SessionInstance);
                    } catch (System.Net.Sockets.SocketException ex) {
                        // SocketException is not a subclass of CommunicationException, so it needs
                        // its own clause to get the same retry handling instead of falling into
                        // the general catch.
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
                    } catch (System.Exception Ex) {
                        // Any other exception is logged and rethrown with throw; so the original
                        // stack trace survives and no retry is attempted. An exception raised
                        // inside one of the two catch clauses above is not caught by this one,
                        // since sibling catch clauses never catch each other's exceptions.
                        Logger.DoLog("Station:ProxyBiz.StationType Type: Got exception!", Logger.LogLevel.Error, Ex);
                        throw;
                    }
                }

                // A null from the service, or no successful call at all, leaves returnValue null
                // instead of creating a proxy.
                if (ExceptionOutObject != null) {
                    // Maps the contract object to its proxy StationType through
                    // ObjectInstanceHelper within this session.
                    returnValue = ObjectInstanceHelper.GetOrCreateStatic<

                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType,
                        StationType

                        >(SessionInstance, ExceptionOutObject);
                }

                // Null here means either the service reported no type or the retry limit was
                // reached without a successful call.
                return returnValue;
            }
            // Lets the type be assigned once: an equal value, or null over null, returns quietly,
            // while any other value is accepted only while the current type is null.
            set {
                // Reading Type runs the full getter, so this comparison costs a service round trip
                // before any write happens.
                StationType currentType = Type;
                if (((currentType != null) && currentType.Equals(value))
                    || ((currentType == null) && (value == null))) {
                    return;
                }
                // Runs before the once-only check, so a value from another session is checked for
                // its session even when the call is about to throw.
                ValidateObjectSessionInstances(value);

                // Type is fetched from the service a second time here. Example: current null and
                // value X passes on to the write; current X and value X already returned above;
                // current X and value Y, or current X and value null, throws ArgumentException.
                if (Type != null) {
                    throw new System.ArgumentException("Attempting to re-initialize object type [Station] error. This type of object can only be initialized once.");
                }
                // The write runs inside a scope bound to this session; if an exception leaves the
                // loop, the using block disposes the scope without reaching Commit.
                using (var TransactionScopeInstance = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    for (int RetryCount = 0; RetryCount < SessionInstance.MaxNumberOfRetryAttempts;) {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref RetryCount);
                                continue;
                            }
                            // A non-null value is sent by reference as its OID_Long through
                            // set_TypeRef_Long; null goes through the separate set_Type_Long call.
                            if (value != null) {
                                GetChannel().set_TypeRef_Long(
                                    this.OID_Long, value.OID_Long);
                            } else {
                                GetChannel().set_Type_Long(
                                    this.OID_Long, null);
                            }
                            SessionInstance.IsServiceAlive = true;
                            break;
                        } catch (System.ServiceModel.CommunicationException Exception) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref RetryCount, Exception, SessionInstance);
                        } catch (System.Net.Sockets.SocketException ex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
                        } catch (System.Exception Ex) {
                            Logger.DoLog("Station:ProxyBiz.StationType Type: Got exception!", Logger.LogLevel.Error, Ex);
                            throw;
                        }
                    }
                    // Reached whenever the loop exits without throwing, which includes the case
                    // where the retry limit ended the loop without a successful write.
                    TransactionScopeInstance.Commit();
                }
            }
        }

        /// <summary>
        /// Plain integer passed through to the service; neither accessor checks its range.
        /// </summary>
        [Model(false)]
        public int VisionAnalysisType {
            get {
                // Zero is returned when the retry limit ends the loop without a successful call,
                // so it cannot be told apart from a stored zero.
                int returnValue = 0;

                for (int RetryCount = 0; RetryCount < SessionInstance.MaxNumberOfRetryAttempts;) {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref RetryCount);
                            continue;
                        }

                        returnValue = GetChannel().get_VisionAnalysisType_Long(OID_Long);

                        SessionInstance.IsServiceAlive = true;
                        break;
                    } catch (System.ServiceModel.CommunicationException Exception) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref RetryCount, Exception, SessionInstance);
                    } catch (System.Net.Sockets.SocketException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
                    } catch (System.Exception Ex) {
                        Logger.DoLog("Station:int VisionAnalysisType: Got exception!", Logger.LogLevel.Error, Ex);
                        throw;
                    }
                }
                return returnValue;
            }
            set {
                // Unlike Type, this setter has no equality check, so assigning the current value
                // still performs a write and a commit.
                using (var TransactionScopeInstance = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    for (int RetryCount = 0; RetryCount < SessionInstance.MaxNumberOfRetryAttempts;) {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref RetryCount);
                                continue;
                            }
                            GetChannel().set_VisionAnalysisType_Long(this.OID_Long, value);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        } catch (System.ServiceModel.CommunicationException Exception) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref RetryCount, Exception, SessionInstance);
                        } catch (System.Net.Sockets.SocketException ex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
                        } catch (System.Exception Ex) {
                            Logger.DoLog("Station:int VisionAnalysisType: Got exception!", Logger.LogLevel.Error, Ex);
                            throw;
                        }
                    }
                    TransactionScopeInstance.Commit();
                }
            }
        }

        /// <summary>
        /// Reference to a sub-object that, unlike the other properties, is cached in
        /// _fieldStaticVisionSystem and tracked by _fieldStaticVisionSystemId.
        /// </summary>
        [Documentation("A link to a StaticVisionSystem object, which that stores SIPLACE Pro placement machine vision data (e.g., Component and Fiducial) from cameras.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        public StaticVisionSystem StaticVisionSystem {
            // Once _fieldStaticVisionSystem is set, each read returns it without calling the
            // service; the loop still checks session liveness first.
            get {
                for (int RetryCount = 0; RetryCount < SessionInstance.MaxNumberOfRetryAttempts;) {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref RetryCount);
                            continue;
                        }
                            // The cache is filled in two stages: first from the session's
                            // ObjectCache by the known id, then from the service if that yields
                            // nothing.
                            if (_fieldStaticVisionSystem == null) {
                                if (_fieldStaticVisionSystemId.IsLoaded) {
                                    // Looks up an existing proxy for the stored OID in the session
                                    // cache; the false argument is passed through as given.
                                    _fieldStaticVisionSystem = SessionInstance.ObjectCache.GetSubObject<StaticVisionSystem>(_fieldStaticVisionSystemId.OID, false);
                                }
                                // Goes to the service when no id is known or the cache had no
                                // object for the known id, for example after that sub-object left
                                // the cache.
                                if (_fieldStaticVisionSystemId.IsEmpty || (_fieldStaticVisionSystem == null)) {
                                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticVisionSystem getOutObject = GetChannel().get_StaticVisionSystemNi_Long(OID_Long);

                                    // On this path the alive flag is set right after the channel
                                    // call; a pure cache hit does not set it at all.
                                    SessionInstance.IsServiceAlive = true;

                                    // If the service reports no object, the field stays null and
                                    // the next read asks the service again.
                                    if (getOutObject != null) {
                                        // The id is stored before the proxy is built, so later
                                        // reads can find the object through
                                        // ObjectCache.GetSubObject.
                                        _fieldStaticVisionSystemId.SetOID(getOutObject.OID_Long, SessionInstance);

                                        // Builds the proxy as a non-server reference owned by this
                                        // station, tied to ServerParentNamed, which the null
                                        // branch of the setter later uses for removal.
                                        _fieldStaticVisionSystem = ObjectInstanceHelper.GetOrCreateNonserverReference<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticVisionSystem, StaticVisionSystem>(SessionInstance, getOutObject, this, ServerParentNamed);
                                    }
                                }
                            }

                        break;
                    } catch (System.ServiceModel.CommunicationException Exception) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref RetryCount, Exception, SessionInstance);
                    } catch (System.Net.Sockets.SocketException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
                    } catch (System.Exception Ex) {
                        Logger.DoLog("Station:ProxyBiz.StaticVisionSystem StaticVisionSystem: Got exception!", Logger.LogLevel.Error, Ex);
                        throw;
                    }
                }
                // May be null when no sub-object exists or the retry limit was reached, in which
                // case the next read starts the lookup again.
                return _fieldStaticVisionSystem;
            }
            // Writes the reference to the service, then updates the cached id and object,
            // recording the previous object with RollbackManager before replacing it.
            set {
                // Skips the write when the cached object equals value, or when no id is loaded and
                // null is assigned. If the object is not cached yet, a non-null value always goes
                // to the service, even if it matches what is stored there.
                if (((_fieldStaticVisionSystem != null)
                            && _fieldStaticVisionSystem.Equals(value))
                            || ((!_fieldStaticVisionSystemId.IsLoaded) && (value == null))) {
                    return;
                }
                // Checks the new value against this station's session before any server call or
                // cache change.
                ValidateObjectSessionInstances(value);

                using (var TransactionScopeInstance = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    for (int RetryCount = 0; RetryCount < SessionInstance.MaxNumberOfRetryAttempts;) {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref RetryCount);
                                continue;
                            }
                            if (value != null) {
                                GetChannel().set_StaticVisionSystemRef_Long(
                                    this.OID_Long, value.OID_Long);

                                // The cached id follows the service only after
                                // set_StaticVisionSystemRef_Long has returned, so a failed call
                                // leaves the local id untouched.
                                _fieldStaticVisionSystemId.SetOID(value.OID_Long, SessionInstance);
                                // Called while the field still holds the old object, so the
                                // previous reference is what gets recorded; moving this below the
                                // assignment would record the new value instead.
                                RollbackManager.Set(_fieldStaticVisionSystem, PropertyId.Station_StaticVisionSystem, this);

                                _fieldStaticVisionSystem = value;

                            } else {
                                GetChannel().set_StaticVisionSystem_Long(
                                    this.OID_Long, null);

                                // OID 0 marks the reference as cleared in the id field.
                                _fieldStaticVisionSystemId.SetOID(0, SessionInstance);

                                // Records the outgoing object for rollback before it is detached
                                // and the field is cleared.
                                RollbackManager.Set(_fieldStaticVisionSystem, PropertyId.Station_StaticVisionSystem, this);

                                // Passes the old object to ServerParentNamed for removal, so this
                                // must run before the field is set to null; with no named parent
                                // nothing is removed.
                                if (ServerParentNamed != null) {
                                    ServerParentNamed.RemoveSubObject(_fieldStaticVisionSystem);
                                }
                                // Clearing the field means the next read goes through the cache
                                // and service lookup again.
                                _fieldStaticVisionSystem = null;
                            }
                            SessionInstance.IsServiceAlive = true;
                            break;
                        } catch (System.ServiceModel.CommunicationException Exception) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref RetryCount, Exception, SessionInstance);
                        } catch (System.Net.Sockets.SocketException ex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
                        } catch (System.Exception Ex) {
                            Logger.DoLog("Station:ProxyBiz.StaticVisionSystem StaticVisionSystem: Got exception!", Logger.LogLevel.Error, Ex);
                            throw;
                        }
                    }
                    // Commits the service write and the local cache changes made in the loop as
                    // one unit; an exception escaping the loop skips this.
                    TransactionScopeInstance.Commit();
                }
            }
        }

        /// <summary>
        /// Enum value carried over the channel as an int.
        /// </summary>
        [Lookup("VisionSystemTypeList")]
        [Model(false)]
        public VisionSystemType VisionSystemType {
             get {
                // Undefined is returned when the retry limit ends the loop without a successful
                // call.
                VisionSystemType returnValue = VisionSystemType.Undefined;

                for (int RetryCount = 0; RetryCount < SessionInstance.MaxNumberOfRetryAttempts;) {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref RetryCount);
                            continue;
                        }

                        // A direct cast, so an int from the service with no named enum member
                        // still becomes a VisionSystemType holding that number rather than
                        // failing.
                        returnValue = (VisionSystemType) GetChannel().get_VisionSystemType_Int_Long(OID_Long);

                        SessionInstance.IsServiceAlive = true;
                        break;
                    } catch (System.ServiceModel.CommunicationException Exception) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref RetryCount, Exception, SessionInstance);
                    } catch (System.Net.Sockets.SocketException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
                    } catch (System.Exception Ex) {
                        Logger.DoLog("Station:ProxyBizTypes.VisionSystemType VisionSystemType: Got exception!", Logger.LogLevel.Error, Ex);
                        throw;
                    }
                }

                return returnValue;
            }
            set {
                using (var TransactionScopeInstance = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    for (int RetryCount = 0; RetryCount < SessionInstance.MaxNumberOfRetryAttempts;) {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref RetryCount);
                                continue;
                            }
                            // The enum goes out as its underlying int, the reverse of the getter's
                            // cast.
                            GetChannel().set_VisionSystemType_Int_Long(this.OID_Long, (int) value);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        } catch (System.ServiceModel.CommunicationException Exception) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref RetryCount, Exception, SessionInstance);
                        } catch (System.Net.Sockets.SocketException ex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
                        } catch (System.Exception Ex) {
                            Logger.DoLog("Station:ProxyBizTypes.VisionSystemType VisionSystemType: Got exception!", Logger.LogLevel.Error, Ex);
                            throw;
                        }
                    }
                    TransactionScopeInstance.Commit();
                }
            }
        }

        /// <summary>
        /// Read-only; the service returns an untyped ArrayList, which is passed to the caller as
        /// received.
        /// </summary>
        [Documentation("Returns a static string Array of the Vision Hardware Configuration Names for this Station Setup")]
        [Model(false)]
        public System.Collections.ArrayList VisionHardwareConfigurationList {
            get {
                ArrayList returnValue = null;

                for (int RetryCount = 0; RetryCount < SessionInstance.MaxNumberOfRetryAttempts;) {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref RetryCount);
                            continue;
                        }

                        // Fetched anew on every read; nothing is cached between calls.
                        returnValue = GetChannel().get_VisionHardwareConfigurationList_Long(OID_Long);

                        SessionInstance.IsServiceAlive = true;
                        break;
                    } catch (System.ServiceModel.CommunicationException Exception) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref RetryCount, Exception, SessionInstance);
                    } catch (System.Net.Sockets.SocketException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
                    } catch (System.Exception Ex) {
                        Logger.DoLog("Station:System.Collections.ArrayList VisionHardwareConfigurationList: Got exception!", Logger.LogLevel.Error, Ex);
                        throw;
                    }
                }
                // Null when the retry limit ends the loop without a successful call.
                return returnValue;
            }
        }

        /// <summary>
        /// String read from and written to the service unchanged; null is a possible value in both
        /// directions.
        /// </summary>
        [Documentation("Gets/sets the Vision Hardware Configuration")]
        [Model(false)]
        public string VisionHardwareConfiguration {
            get {
                string returnValue = null;

                for (int RetryCount = 0; RetryCount < SessionInstance.MaxNumberOfRetryAttempts;) {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref RetryCount);
                            continue;
                        }

                        returnValue = GetChannel().get_VisionHardwareConfiguration_Long(OID_Long);

                        SessionInstance.IsServiceAlive = true;
                        break;
                    } catch (System.ServiceModel.CommunicationException Exception) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref RetryCount, Exception, SessionInstance);
                    } catch (System.Net.Sockets.SocketException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
                    } catch (System.Exception Ex) {
                        Logger.DoLog("Station:string VisionHardwareConfiguration: Got exception!", Logger.LogLevel.Error, Ex);
                        throw;
                    }
                }
                return returnValue;
            }
            set {
                // No equality check or validation happens before the write, so each assignment
                // sends the value and commits.
                using (var TransactionScopeInstance = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    for (int RetryCount = 0; RetryCount < SessionInstance.MaxNumberOfRetryAttempts;) {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref RetryCount);
                                continue;
                            }
                            GetChannel().set_VisionHardwareConfiguration_Long(this.OID_Long, value);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        } catch (System.ServiceModel.CommunicationException Exception) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref RetryCount, Exception, SessionInstance);
                        } catch (System.Net.Sockets.SocketException ex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
                        } catch (System.Exception Ex) {
                            Logger.DoLog("Station:string VisionHardwareConfiguration: Got exception!", Logger.LogLevel.Error, Ex);
                            throw;
                        }
                    }
                    TransactionScopeInstance.Commit();
                }
            }
        }

        /// <summary>
        /// Read-only, untyped ArrayList from the service; null if no attempt succeeded.
        /// </summary>
        [Documentation("Returns a static string Array of the Hardware versions")]
        [Model(false)]
        public System.Collections.ArrayList HardwareVersions {
            get {
                ArrayList returnValue = null;

                for (int RetryCount = 0; RetryCount < SessionInstance.MaxNumberOfRetryAttempts;) {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref RetryCount);
                            continue;
                        }

                        returnValue = GetChannel().get_HardwareVersions_Long(OID_Long);

                        SessionInstance.IsServiceAlive = true;
                        break;
                    } catch (System.ServiceModel.CommunicationException Exception) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref RetryCount, Exception, SessionInstance);
                    } catch (System.Net.Sockets.SocketException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
                    } catch (System.Exception Ex) {
                        Logger.DoLog("Station:System.Collections.ArrayList HardwareVersions: Got exception!", Logger.LogLevel.Error, Ex);
                        throw;
                    }
                }
                return returnValue;
            }
        }

        /// <summary>
        /// String version read and written through the same retry and transaction pattern as
        /// VisionHardwareConfiguration.
        /// </summary>
        [Model(false)]
        public string HardwareVersion {
            get {
                string returnValue = null;

                for (int RetryCount = 0; RetryCount < SessionInstance.MaxNumberOfRetryAttempts;) {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref RetryCount);
                            continue;
                        }

                        returnValue = GetChannel().get_HardwareVersion_Long(OID_Long);

                        SessionInstance.IsServiceAlive = true;
                        break;
                    } catch (System.ServiceModel.CommunicationException Exception) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref RetryCount, Exception, SessionInstance);
                    } catch (System.Net.Sockets.SocketException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
                    } catch (System.Exception Ex) {
                        Logger.DoLog("Station:string HardwareVersion: Got exception!", Logger.LogLevel.Error, Ex);
                        throw;
                    }
                }
                return returnValue;
            }
            set {
                using (var TransactionScopeInstance = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    for (int RetryCount = 0; RetryCount < SessionInstance.MaxNumberOfRetryAttempts;) {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref RetryCount);
                                continue;
                            }
                            GetChannel().set_HardwareVersion_Long(this.OID_Long, value);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        } catch (System.ServiceModel.CommunicationException Exception) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref RetryCount, Exception, SessionInstance);
                        } catch (System.Net.Sockets.SocketException ex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
                        } catch (System.Exception Ex) {
                            Logger.DoLog("Station:string HardwareVersion: Got exception!", Logger.LogLevel.Error, Ex);
                            throw;
                        }
                    }
                    TransactionScopeInstance.Commit();
                }
            }
        }

        /// <summary>
        /// Read-only integer; zero is returned when no attempt succeeded.
        /// </summary>
        [Model(false)]
        public int NumericalSoftwareVersion {
            get {
                int returnValue = 0;

                for (int RetryCount = 0; RetryCount < SessionInstance.MaxNumberOfRetryAttempts;) {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref RetryCount);
                            continue;
                        }

                        returnValue = GetChannel().get_NumericalSoftwareVersion_Long(OID_Long);

                        SessionInstance.IsServiceAlive = true;
                        break;
                    } catch (System.ServiceModel.CommunicationException Exception) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref RetryCount, Exception, SessionInstance);
                    } catch (System.Net.Sockets.SocketException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref RetryCount, ex, SessionInstance);
                    } catch (System.Exception Ex) {
                        Logger.DoLog("Station:int NumericalSoftwareVersion: Got exception!", Logger.LogLevel.Error, Ex);
                        throw;
                    }
                }
                return returnValue;
            }
        }

        #endregion PROPERTIES


        #region ACTIONS

        /// <summary>
        /// Returns if this Station is configured to support the defined Station Topology Configuration: VisionV, LaserV, PivotV, etc.
        /// </summary>
        /// <param name="stc">Station topology configuration type</param>
        /// <param name="sre">Station restriction element type</param>
        public bool ConfiguredFor(StationTopologyConfiguration stc, StationRestrictionElements sre) {
            // The outer try wraps the whole method, so any exception other than a communication or
            // socket error, including one thrown by the helper inside the inner catch clauses, is
            // logged once here and rethrown.
            try {
                // The service takes both enum arguments as plain ints, so they are cast before the
                // loop and reused on every attempt.
                var stc_ = (int)stc;
                var sre_ = (int)sre;

                bool returnValue = false;

                // Same retry scheme as the properties: the counter changes only through the by-ref
                // helper calls, and a dead session that is not initializing is checked with
                // ForceCheckAlive instead of being called.
                for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts;) {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            continue;
                        }
                        returnValue = GetChannel().ConfiguredFor_Int_Long(OID_Long, stc_, sre_);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    } catch (CommunicationException exception) {
                        // Communication and socket failures stay inside the loop for another
                        // attempt; every other exception goes straight out to the outer catch.
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
                    } catch (SocketException exception) {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
                    }
                }

                // False is returned both when the service answers false and when the retry limit
                // ends the loop without a successful call.
                return returnValue;
            } catch (System.Exception Ex) {
                // Logs and rethrows with throw; so callers still see the original exception and
                // its stack trace.
                Logger.DoLog("Station.ConfiguredFor_Int(): Got exception!", Logger.LogLevel.Error, Ex);
                throw;
            }
        }

        #endregion //ACTIONS
    }
}
