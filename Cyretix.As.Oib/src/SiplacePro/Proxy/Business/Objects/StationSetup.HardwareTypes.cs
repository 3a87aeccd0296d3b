/*
 * Adds station properties to StationSetup whose reads and writes go to a remote service through
 * GetChannel(). Each call names the object by OID_Long, ParentId_Long and ServerObjectId. Every
 * accessor runs the same loop under LockObject: check that the session is alive or initializing,
 * make one channel call, mark the service alive and stop. ReliableChannelHelper handles
 * communication and socket errors, bounded by SessionInstance.MaxNumberOfRetryAttempts. Setters
 * wrap that loop in a TransactionScope committed afterwards. The three model properties keep a
 * local field, skip unchanged values and pass the old value to RollbackManager; the rest cache
 * nothing and ask the server on each access.
 */
using System;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System.Collections;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class StationSetup : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        #region Additional Properties

        /// <summary>
        /// Controls the distribution of component placements in stations with more than one placement area.
        /// </summary>
        [Documentation("Controls the distribution of component placements in stations with more than one placement area.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(Proxy.Business.Types.ComponentPlacementDistributionMode.Undefined)]
        public ComponentPlacementDistributionMode PlacementDistributionMode
        {
            // The getter returns only the locally held field and makes no server call, so a value
            // changed on the server by some other path is not seen through this getter.
            get { return _fieldPlacementDistributionMode; }
            set
            {
                // The comparison is against the cached field, not the server. Assigning the value
                // already held returns at once, with no transaction, no server call and no
                // rollback entry.
                if (_fieldPlacementDistributionMode.Equals(value))
                {
                    return;
                }

                // The transaction scope spans the whole retry loop. Commit is reached only by
                // leaving the loop normally, so an exception rethrown from the last catch leaves
                // the scope through Dispose without Commit.
                using (var ts = new TransactionScope(SessionInstance))
                {
                    // The attempt counter belongs to this single assignment and starts at zero
                    // each time. It is passed by ref to ReliableChannelHelper, so the helper can
                    // advance it and so move the loop toward its limit.
                    var numberOfRetryAttempts = 0;

                    // LockObject is held for the whole loop, retries included, so other accessors
                    // that lock the same object cannot interleave their channel calls with this
                    // one.
                    lock (LockObject)
                    {
                        // The loop runs while the counter is below the limit. With
                        // MaxNumberOfRetryAttempts = 3 it runs for counter values 0, 1 and 2, and
                        // ends once the helpers have raised it to 3. With a limit of 0 or less the
                        // body never runs and no server call is made.
                        while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The call is attempted only when the session reports the service
                                // alive, or while the session is still initializing. Otherwise the
                                // helper is first asked to probe the service.
                                if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                    // This goes back to the loop condition rather than straight to
                                    // the call. Any counter change made by the probe is therefore
                                    // checked against the retry limit before the next try.
                                    continue;
                                }

                                // The enum travels as its int value. The server call comes first,
                                // so if it throws, the rollback record and the local field below
                                // stay untouched.
                                GetChannel().set_PlacementDistributionMode_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);

                                // The field is read before it is overwritten. RollbackManager
                                // therefore receives the pre-change value, together with the
                                // property's PropertyId and this object.
                                RollbackManager.Set(this._fieldPlacementDistributionMode, PropertyId.StationSetup_PlacementDistributionMode,
                                    this);
                                // The cached field is updated only after the server accepted the
                                // value. It thus matches the last successful write made through
                                // this proxy.
                                _fieldPlacementDistributionMode = value;

                                // A completed call shows the service is reachable, so the flag is
                                // set back to true. Later accessors then skip the probe at the top
                                // of their loops.
                                SessionInstance.IsServiceAlive = true;

                                // Leaves the loop after exactly one successful call, so the value
                                // is sent and recorded once.
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                // Communication errors go to the helper with the counter by ref
                                // and are not rethrown here. The loop then re-checks the counter
                                // and may try again.
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                // Socket errors get the same handling as communication errors and
                                // share the same counter.
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
                            }
                            catch (Exception ex1)
                            {
                                Logger.DoLog("StationSetup:ProxyBizTypes.ComponentPlacementDistributionMode PlacementDistributionMode: Got exception!", Logger.LogLevel.Error, ex1);
                                // Any other exception is logged with this property's name and
                                // rethrown unchanged. It ends the loop at once without a retry and
                                // leaves the transaction uncommitted.
                                throw;
                            }
                        }

                    }

                    // Reached only when the loop ends without an exception escaping it.
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Defines how the pre pick of components is handled at the station
        /// </summary>
        [Documentation("Defines how the pre pick of components is handled at the station")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(Proxy.Business.Types.StationPrePickMode.Default)]
        public StationPrePickMode PrePickMode
        {
            // Cached like PlacementDistributionMode: the value comes from the local field, with no
            // server round trip.
            get { return _fieldPrePickMode; }
            set
            {
                // An unchanged value returns before the transaction scope is even created, so
                // repeated assignments of the same mode cost nothing.
                if (_fieldPrePickMode.Equals(value))
                {
                    return;
                }

                // The setter runs inside a transaction, so its change becomes part of the
                // session's transaction rather than a standalone write.
                using (var ts = new TransactionScope(SessionInstance))
                {
                    var numberOfRetryAttempts = 0;

                    lock (LockObject)
                    {
                        while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                    continue;
                                }

                                // The enum is cast to int for the channel call, so its numeric
                                // value, not its name, reaches the server.
                                GetChannel().set_PrePickMode_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);

                                // The rollback record and the field update sit after the server
                                // call inside the try. A communication error on the call therefore
                                // leaves both unchanged, and the next attempt starts from the same
                                // state.
                                RollbackManager.Set(this._fieldPrePickMode, PropertyId.StationSetup_PrePickMode,
                                    this);
                                _fieldPrePickMode = value;

                                // The service is flagged alive again only after the write
                                // succeeded.
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
                            }
                            catch (Exception ex1)
                            {
                                // The log text names this property, so a failure here can be told
                                // apart from the other accessors in the log.
                                Logger.DoLog("StationSetup:ProxyBizTypes.StationPrePickMode PrePickMode: Got exception!", Logger.LogLevel.Error, ex1);
                                throw;
                            }
                        }

                    }

                    // Commits the transaction opened for this assignment once the loop is left
                    // without an exception.
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Activates the periodic measurement of fiducials in case the fiducial expiration time is set on a board side.
        /// </summary>
        [Documentation("Activates the periodic measurement of fiducials in case the fiducial expiration time is set on a board side.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(false)]
        public bool ActivatePeriodicFiducialMeasurement
        {
            // The bool is read from the local field, so reading it costs no server call.
            get { return _fieldActivatePeriodicFiducialMeasurement; }
            set
            {
                // For a bool, Equals compares values, so assigning true when the field already
                // holds true is a no-op.
                if (_fieldActivatePeriodicFiducialMeasurement.Equals(value))
                {
                    return;
                }

                // As with the enum properties, the server write, the rollback record and the field
                // update share one transaction.
                using (var ts = new TransactionScope(SessionInstance))
                {
                    var numberOfRetryAttempts = 0;

                    lock (LockObject)
                    {
                        while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                    continue;
                                }

                                // Unlike the enum properties, the bool is passed to the channel
                                // directly, without a cast.
                                GetChannel().set_ActivatePeriodicFiducialMeasurement_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                // The previous bool is captured before the assignment below, so
                                // the recorded value is the one in effect before this change.
                                RollbackManager.Set(this._fieldActivatePeriodicFiducialMeasurement, PropertyId.StationSetup_ActivatePeriodicFiducialMeasurement,
                                    this);
                                _fieldActivatePeriodicFiducialMeasurement = value;

                                // A completed write marks the service as reachable for the next
                                // accessor.
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
                            }
                            catch (Exception ex1)
                            {
                                // Unexpected exceptions are logged and rethrown. The field keeps
                                // its old value because the assignment above was not reached.
                                Logger.DoLog("StationSetup:bool ActivatePeriodicFiducialMeasurement: Got exception!", Logger.LogLevel.Error, ex1);
                                throw;
                            }
                        }

                    }

                    // Commits the transaction for this assignment.
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Exposes the StationType associated with this StationSetup instance
        /// </summary>
        /// <value>The StationType object of the StationSetup</value>
        [Model(false)]
        public StationType StationType
        {
            // Each read asks the server; nothing is cached. The contract object is turned into a
            // proxy only after the loop and outside the lock.
            get
            {
                // This is the value returned. It stays null unless the server returned a station
                // type.
                StationType stType = null;

                // Holds the contract-level object exactly as the channel returned it, before
                // mapping to the proxy type.
                Contracts.Data.Business.Objects.StationType ridlStationType = null;

                // A fresh counter per read, so earlier failures in other accessors do not shorten
                // this loop.
                var numberOfRetryAttempts = 0;

                // Without a session there is no server to ask. The loop is skipped and the getter
                // returns null.
                if (SessionInstance != null)
                {
                    // Reads take the same lock as writes, so a read cannot overlap a write on this
                    // object in progress.
                    lock (LockObject)
                    {
                        while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The same probe-first rule applies to reads: no channel call
                                // until the session is alive or still initializing.
                                if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                    continue;
                                }
                                // The channel returns a contract data object, not a proxy; the
                                // conversion happens below.
                                ridlStationType = GetChannel().get_StationTypeNi_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                // Communication failures on a read are handed to the helper and
                                // may be retried, just like writes.
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
                            }
                            catch (Exception ex1)
                            {
                                // Unexpected errors are logged and rethrown, so a caller never
                                // receives a partly built result.
                                Logger.DoLog("StationSetup:ProxyBiz.StationType StationType: Got exception!", Logger.LogLevel.Error, ex1);
                                throw;
                            }
                        }
                    }
                }

                // A null from the server, no session, or a loop that ended without a successful
                // call all leave this null, and the getter then returns null.
                if (ridlStationType != null)
                {
                    // Converts the contract object into the StationType proxy type through
                    // ObjectInstanceHelper, using the session.
                    stType = ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.StationType, StationType>(SessionInstance, ridlStationType);
                }

                // Returns the proxy, or null when no station type was obtained.
                return stType;
            }
        }

        /// <summary>
        /// Returns a static string Array of the allowed PCB Camera Names for this Station Setup
        /// </summary>
        [Documentation("Returns a static string Array of the allowed PCB Camera Names for this Station Setup")]
        [Model(false)]
        public ArrayList PCBCameraTypeNameList
        {
            // Read-only: each access returns the list the server sends, with no local copy.
            get
            {
                // Stays null when there is no session, or when the loop ends without a successful
                // call.
                ArrayList returnValue = null;

                var numberOfRetryAttempts = 0;

                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                    continue;
                                }
                                // The ArrayList from the channel is handed to the caller as it is.
                                returnValue = GetChannel().get_PCBCameraTypeNameList_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
                            }
                            catch (Exception ex1)
                            {
                                // Logged and rethrown; communication failures are handled by the
                                // two catches above instead.
                                Logger.DoLog("StationSetup:System.Collections.ArrayList PCBCameraTypeNameList: Got exception!", Logger.LogLevel.Error, ex1);
                                throw;
                            }
                        }
                    }
                }

                // A null result means no list was obtained, not necessarily an empty one from the
                // server.
                return returnValue;
            }
        }

        /// <summary>
        /// Unlike the three model properties, this string has no local field. Both get and set go
        /// to the server on every access.
        /// </summary>
        [Model(false)]
        public string PCBCameraTypeName
        {
            get
            {
                // Returned unchanged, as null, when there is no session.
                string returnValue = null;

                var numberOfRetryAttempts = 0;

                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                    continue;
                                }
                                // The server's current camera type name is fetched on every read.
                                returnValue = GetChannel().get_PCBCameraTypeName_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
                            }
                            catch (Exception ex1)
                            {
                                Logger.DoLog("StationSetup:string PCBCameraTypeName: Got exception!", Logger.LogLevel.Error, ex1);
                                throw;
                            }
                        }
                    }
                }

                return returnValue;
            }
            // The setter has no equality check and records nothing with RollbackManager. Every
            // assignment, even of the current value, makes a server call inside its own
            // transaction.
            set
            {
                using (var ts = new TransactionScope(SessionInstance))
                {
                    var numberOfRetryAttempts = 0;

                    lock (LockObject)
                    {
                        while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                    continue;
                                }
                                // The string, null included, is passed unchanged to the channel.
                                // No check against PCBCameraTypeNameList is made here.
                                GetChannel().set_PCBCameraTypeName_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
                            }
                            catch (Exception ex1)
                            {
                                // The same log text is used by the getter and the setter, so the
                                // log alone does not show which one failed.
                                Logger.DoLog("StationSetup:string PCBCameraTypeName: Got exception!", Logger.LogLevel.Error, ex1);
                                throw;
                            }
                        }

                    }

                    // Commits the transaction opened for this write.
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Returns a static string Array of the Barcode System Type Names for this Station Setup
        /// </summary>
        [Documentation("Returns a static string Array of the Barcode System Type Names for this Station Setup")]
        [Model(false)]
        public ArrayList BarcodeSystemTypeNameList
        {
            // Each read fetches the barcode system type names from the server, with no caching.
            get
            {
                // Stays null when there is no session, or when the loop ends without a successful
                // call.
                ArrayList returnValue = null;

                var numberOfRetryAttempts = 0;

                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                    continue;
                                }
                                // The ArrayList from the channel is returned to the caller as it
                                // is.
                                returnValue = GetChannel().get_BarcodeSystemTypeNameList_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
                            }
                            catch (Exception ex1)
                            {
                                Logger.DoLog("StationSetup:System.Collections.ArrayList BarcodeSystemTypeNameList: Got exception!", Logger.LogLevel.Error, ex1);
                                throw;
                            }
                        }
                    }
                }

                // Returns the server's list, or null when none was obtained.
                return returnValue;
            }
        }

        /// <summary>
        /// The Lookup attribute names BarcodeSystemTypeNameList, which ties this property to the
        /// list property above.
        /// </summary>
        [Lookup("BarcodeSystemTypeNameList")]
        [Model(false)]
        public string BarcodeSystemTypeName
        {
            get
            {
                // Returned as null when there is no session.
                string returnValue = null;

                var numberOfRetryAttempts = 0;

                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                    continue;
                                }
                                // Read directly from the server on every access.
                                returnValue = GetChannel().get_BarcodeSystemTypeName_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
                            }
                            catch (Exception ex1)
                            {
                                Logger.DoLog("StationSetup:string BarcodeSystemTypeName: Got exception!", Logger.LogLevel.Error, ex1);
                                throw;
                            }
                        }
                    }
                }

                return returnValue;
            }
            // Like PCBCameraTypeName, the setter has no change check and no rollback record; each
            // assignment reaches the server.
            set
            {
                using (var ts = new TransactionScope(SessionInstance))
                {
                    var numberOfRetryAttempts = 0;

                    lock (LockObject)
                    {
                        while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                    continue;
                                }
                                // The value is sent as given. It is not checked here against
                                // BarcodeSystemTypeNameList, despite the Lookup link.
                                GetChannel().set_BarcodeSystemTypeName_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
                            }
                            catch (Exception ex1)
                            {
                                Logger.DoLog("StationSetup:string BarcodeSystemTypeName: Got exception!", Logger.LogLevel.Error, ex1);
                                throw;
                            }
                        }

                    }

                    // Commits the transaction for this write.
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Returns a static string Array of the PCBTransport Names for this Station Setup
        /// </summary>
        [Documentation("Returns a static string Array of the PCBTransport Names for this Station Setup")]
        [Model(false)]
        public ArrayList PCBTransportList
        {
            // Each read fetches the transport names from the server; nothing is kept locally.
            get
            {
                ArrayList returnValue = null;

                var numberOfRetryAttempts = 0;

                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                    continue;
                                }
                                // The ArrayList from the channel is returned to the caller as it
                                // is.
                                returnValue = GetChannel().get_PCBTransportList_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
                            }
                            catch (Exception ex1)
                            {
                                Logger.DoLog("StationSetup:System.Collections.ArrayList PCBTransportList: Got exception!", Logger.LogLevel.Error, ex1);
                                throw;
                            }
                        }
                    }
                }

                // Returns the server's list, or null when none was obtained.
                return returnValue;
            }
        }

        /// <summary>
        /// Carries no Documentation or Lookup attribute, unlike the properties around it. Reads and
        /// writes still go straight to the server.
        /// </summary>
        [Model(false)]
        public string PCBTransport
        {
            get
            {
                // Returned as null when there is no session.
                string returnValue = null;

                var numberOfRetryAttempts = 0;

                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                    continue;
                                }
                                // The current transport name is fetched from the server on every
                                // read.
                                returnValue = GetChannel().get_PCBTransport_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
                            }
                            catch (Exception ex1)
                            {
                                Logger.DoLog("StationSetup:string PCBTransport: Got exception!", Logger.LogLevel.Error, ex1);
                                throw;
                            }
                        }
                    }
                }

                return returnValue;
            }
            // Every assignment is sent to the server, even when the name is unchanged, and nothing
            // is recorded with RollbackManager.
            set
            {
                using (var ts = new TransactionScope(SessionInstance))
                {
                    var numberOfRetryAttempts = 0;

                    lock (LockObject)
                    {
                        while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                    continue;
                                }
                                // The string is passed unchanged. It is not checked here against
                                // PCBTransportList.
                                GetChannel().set_PCBTransport_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
                            }
                            catch (Exception ex1)
                            {
                                Logger.DoLog("StationSetup:string PCBTransport: Got exception!", Logger.LogLevel.Error, ex1);
                                throw;
                            }
                        }

                    }

                    // Commits the transaction for this write.
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Returns the LongBoard Stopper position in the Front of the machine.
        /// </summary>
        [Documentation("Returns the LongBoard Stopper position in the Front of the machine.")]
        [Model(false)]
        public double LongBoardStopperOffsetFront
        {
            // Unlike the enum and bool properties, this double is not cached: each read asks the
            // server.
            get
            {
                // Defaults to 0 when there is no session or no call succeeded. Such a 0 cannot be
                // told apart from a real zero offset returned by the server.
                double returnValue = 0;

                var numberOfRetryAttempts = 0;

                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                    continue;
                                }
                                // The offset is read from the server with the same retry and
                                // alive-check rules as the other accessors.
                                returnValue = GetChannel().get_LongBoardStopperOffsetFront_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
                            }
                            catch (Exception ex1)
                            {
                                Logger.DoLog("StationSetup:double LongBoardStopperOffsetFront: Got exception!", Logger.LogLevel.Error, ex1);
                                throw;
                            }
                        }
                    }
                }

                // Returns the server's offset, or 0 when none was obtained.
                return returnValue;
            }
            // No equality check and no rollback record here. Each assignment makes a server call
            // inside its own transaction, even when the value is the same.
            set
            {
                using (var ts = new TransactionScope(SessionInstance))
                {
                    var numberOfRetryAttempts = 0;

                    lock (LockObject)
                    {
                        while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                    continue;
                                }
                                // The double is sent as given; no range or unit check is made on
                                // this side.
                                GetChannel().set_LongBoardStopperOffsetFront_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, se, SessionInstance);
                            }
                            catch (Exception ex1)
                            {
                                // Unexpected errors are logged with the property name and
                                // rethrown, which leaves the transaction uncommitted.
                                Logger.DoLog("StationSetup:double LongBoardStopperOffsetFront: Got exception!", Logger.LogLevel.Error, ex1);
                                throw;
                            }
                        }

                    }

                    // Commits the transaction once the loop is left without an exception.
                    ts.Commit();
                }
            }
        }

        #endregion

    }
}
