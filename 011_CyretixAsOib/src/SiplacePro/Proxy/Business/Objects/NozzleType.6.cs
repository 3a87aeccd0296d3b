/*
 * Exposes a remote nozzle type's properties on the client side, as one part of the partial
 * NozzleType class. Properties marked Model(true) keep a local _field copy. Their getter returns
 * that copy without a round trip. Their setter pushes the new value through GetChannel() keyed by
 * OID, records the old value with RollbackManager, and only then updates the copy, all inside a
 * TransactionScope on SessionInstance. Properties marked Model(false) have only a getter, which
 * asks the channel on every read. Every remote call uses the same retry loop, which reads and
 * updates SessionInstance.IsServiceAlive and leaves the counting of failed attempts to
 * ReliableChannelHelper.
 */
using System;
using System.Collections;
using System.ComponentModel;

using Cyretix.As.Oib.Common.Proxy.Logging;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Helpers;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Delegates;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;

using Cyretix.As.Oib.SiplacePro.Proxy.Channels;
using Cyretix.As.Oib.SiplacePro.Proxy.Services;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;



namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects{
    #region NozzleType


    /// <summary>
    /// <br>Nozzle types.Nozzle types describe how the nozzle can be handled.</br>
    /// <br>Direct inheritance: ServerObjectBase.</br>
    /// <br>Direct implementations: DeserializationCallback, Proxy, Object, SiplaceUndo, CustomizableResourceObject.</br>
    /// <br>All implementations: DeserializationCallback, Proxy, Object, SiplaceUndo, CustomizableResourceObject.</br>
    /// </summary>
    public sealed partial class NozzleType : ServerObjectBase, ICustomizableResourceObject {

        #region propertiesò

        #region Bool IsMechanicalGripper

        /// <summary>
        /// <br>Defines if a nozzle is a mechanical gripper. Is this the case, vacuum check and height check will be disabled, Nozzle cannot be rejected component presence and absence checks will be disabled. Additionally a set of component shape handling parameters will be set to compatible values.</br>
        /// <br></br>
        /// </summary>



        [Documentation("Defines if a nozzle is a mechanical gripper. Is this the case, vacuum check and height check will be disabled, Nozzle cannot be rejected component presence and absence checks will be disabled. Additionally a set of component shape handling parameters will be set to compatible values.")]
        [DefaultValue(false)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool IsMechanicalGripper{
            // Returns the cached field with no remote call, so the value is whatever was last
            // loaded or successfully set through this proxy instance.
            get { return _fieldIsMechanicalGripper; }
            set{
                // Resource objects are read-only through this proxy. The setter logs a warning and
                // returns without throwing, so the caller sees no error and the value stays as it
                // was.
                if(IsResourceObject) {
                    Logger.DoLog("NozzleType.IsMechanicalGripper: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
                // An unchanged value stops here, before any transaction or remote call. Assigning
                // true over true therefore costs nothing and leaves no rollback record.
                if (_fieldIsMechanicalGripper.Equals(value))
                    return;
                // The scope groups the remote write with its rollback record. Commit is reached
                // only when the loop ends without an exception escaping it, so a rethrown error
                // leaves the using block without committing.
                using(TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    // The loop header has no increment. retryCounter moves toward
                    // SessionInstance.MaxNumberOfRetryAttempts only through the ref calls into
                    // ReliableChannelHelper, and a successful call leaves by break. If
                    // MaxNumberOfRetryAttempts is 0, the body never runs and the cached value
                    // stays unchanged.
                    for(int retryCounter = 0; retryCounter < SessionInstance.MaxNumberOfRetryAttempts;) {
                        try {
                            // While the session is marked not alive and is not initializing, no
                            // channel call is attempted. The helper checks liveness, may advance
                            // the counter, and the loop starts over. During initialization, calls
                            // go through even if the service is marked dead.
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                continue;
                            }
                            // The remote write comes first, so if it throws, the rollback record
                            // and the local assignment below are both skipped and the proxy stays
                            // in step with the server.
                            GetChannel().set_IsMechanicalGripper(OID, value);
                            // This must run before the assignment on the next line, because it
                            // receives the field's current value as the value to restore. Swapping
                            // the two lines would record the new value instead of the old one.
                            RollbackManager.Set(_fieldIsMechanicalGripper, PropertyId.NozzleType_IsMechanicalGripper, this);
                            _fieldIsMechanicalGripper = value;
                            // A successful round trip marks the service alive again, so later
                            // calls on the same session skip the liveness check at the top of the
                            // loop.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        } catch(System.ServiceModel.CommunicationException communicationException) {
                            // Communication faults are not rethrown. The helper receives the
                            // counter by ref so it can count this attempt, and the loop then tries
                            // the channel call again.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, SessionInstance);
                        } catch(System.Net.Sockets.SocketException socketException) {
                            // Socket faults take the same path as communication faults and are
                            // retried through the same counter.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, SessionInstance);
                        } catch(Exception exception) {
                            // Any other exception is logged and rethrown with a bare throw, which
                            // keeps the original stack trace. There is no retry, and the
                            // transaction is left uncommitted.
                            Logger.DoLog("NozzleType:bool IsMechanicalGripper: Got exception!",Logger.LogLevel.Error,exception);
                            throw;
                        }
                    } ;
                    // Commit also runs when the attempts run out without a successful call, unless
                    // a helper threw. In that case the field keeps its old value and nothing was
                    // recorded for rollback.
                    transactionScope.Commit();
                }
            }
        }
        #endregion

        #region Bool SoftTouch

        /// <summary>
        /// <br>Soft touch nozzle, which cause the usage of special travel profiles.</br>
        /// <br></br>
        /// </summary>



        [Documentation("Soft touch nozzle, which cause the usage of special travel profiles.")]
        [DefaultValue(false)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool SoftTouch{
            // Reads the cached soft-touch flag, which is refreshed only by a successful set
            // through this proxy or by whatever loads the fields.
            get { return _fieldSoftTouch; }
            set{
                // As with the other setters, a resource object only gets a warning logged, and the
                // assignment is silently dropped.
                if(IsResourceObject) {
                    Logger.DoLog("NozzleType.SoftTouch: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
                // Setting the same flag again returns before any transaction is opened.
                if (_fieldSoftTouch.Equals(value))
                    return;
                using(TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    for(int retryCounter = 0; retryCounter < SessionInstance.MaxNumberOfRetryAttempts;) {
                        try {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                continue;
                            }
                            // The server is updated before the local copy. Until this call
                            // succeeds, _fieldSoftTouch still holds the previous value.
                            GetChannel().set_SoftTouch(OID, value);
                            // The old flag is recorded under PropertyId.NozzleType_SoftTouch
                            // before it is overwritten. The rollback entry and the field both
                            // belong to this instance.
                            RollbackManager.Set(_fieldSoftTouch, PropertyId.NozzleType_SoftTouch, this);
                            _fieldSoftTouch = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        } catch(System.ServiceModel.CommunicationException communicationException) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, SessionInstance);
                        } catch(System.Net.Sockets.SocketException socketException) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, SessionInstance);
                        } catch(Exception exception) {
                            // Non-network errors are logged with the property name and rethrown
                            // unchanged.
                            Logger.DoLog("NozzleType:bool SoftTouch: Got exception!",Logger.LogLevel.Error,exception);
                            throw;
                        }
                    } ;
                    // The commit follows the loop whether it ended by break or by running out of
                    // attempts.
                    transactionScope.Commit();
                }
            }
        }
        #endregion

        #region Double AllowedMaximumForce

        /// <summary>
        /// <br>Force which is allowed at maximum for the nozzle. (0.0 means undefined)</br>
        /// <br></br>
        /// </summary>



        [RangeValue(0, 9999)]
        [Documentation("Force which is allowed at maximum for the nozzle. (0.0 means undefined)")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double AllowedMaximumForce{
            // Returns the cached force. The documented meaning of 0.0 is undefined, and 0 is also
            // the declared default.
            get { return _fieldAllowedMaximumForce; }
            set{
                if(IsResourceObject) {
                    Logger.DoLog("NozzleType.AllowedMaximumForce: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
                // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. So assigning
                // -0.0 over 0.0, or NaN over NaN, returns here without contacting the server.
                if (_fieldAllowedMaximumForce.Equals(value))
                    return;
                using(TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    for(int retryCounter = 0; retryCounter < SessionInstance.MaxNumberOfRetryAttempts;) {
                        try {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                continue;
                            }
                            // The value is sent to the channel as given. RangeValue(0, 9999) on
                            // the property declares the range, but this setter does not compare
                            // the value against it.
                            GetChannel().set_AllowedMaximumForce(OID, value);
                            // Stores the previous force for rollback before the field is replaced
                            // on the next line.
                            RollbackManager.Set(_fieldAllowedMaximumForce, PropertyId.NozzleType_AllowedMaximumForce, this);
                            _fieldAllowedMaximumForce = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        } catch(System.ServiceModel.CommunicationException communicationException) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, SessionInstance);
                        } catch(System.Net.Sockets.SocketException socketException) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, SessionInstance);
                        } catch(Exception exception) {
                            Logger.DoLog("NozzleType:double AllowedMaximumForce: Got exception!",Logger.LogLevel.Error,exception);
                            throw;
                        }
                    } ;
                    // Reached after a successful write, or after the attempts are used up with the
                    // field unchanged.
                    transactionScope.Commit();
                }
            }
        }
        #endregion

        #region Bool IsCustomObject

        /// <summary>
        /// Model(false) marks a property with no backing field in this file. Each read of
        /// IsCustomObject is a fresh remote call, with no caching between reads.
        /// </summary>
        [Model(false)]
        public bool IsCustomObject{
            get{
                // Returned as-is if the attempts run out without a successful call. A false result
                // therefore does not by itself prove the server answered.
                bool getterReturnValue=false;
                for(int retryCounter = 0; retryCounter < SessionInstance.MaxNumberOfRetryAttempts;) {
                    try {
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                            continue;
                        }
                        // Unlike the setters, the getters open no TransactionScope and record
                        // nothing for rollback. Only the liveness flag is touched.
                        getterReturnValue = GetChannel().get_IsCustomObject(OID);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    } catch(System.ServiceModel.CommunicationException communicationException) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, SessionInstance);
                    } catch(System.Net.Sockets.SocketException socketException) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, SessionInstance);
                    } catch(Exception exception) {
                        Logger.DoLog("NozzleType:bool IsCustomObject: Got exception!",Logger.LogLevel.Error,exception);
                        // Unexpected errors are logged and rethrown, so the caller never receives
                        // the default value for them.
                        throw;
                    }
                } ;
                return getterReturnValue;
            }
        }
        #endregion

        #region Types.ResourceIDs BaseResourceObjectId

        [Model(false)]
        public ResourceIDs BaseResourceObjectId{
            get{
                // Undefined is the result when no call succeeds before the retry limit is reached.
                ResourceIDs getterReturnValue=ResourceIDs.Undefined;
                for(int retryCounter = 0; retryCounter < SessionInstance.MaxNumberOfRetryAttempts;) {
                    try {
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                            continue;
                        }
                        // The channel returns a plain int, and the cast to ResourceIDs does no
                        // checking. An integer that matches no ResourceIDs member is still
                        // returned as that enum type with the same numeric value.
                        getterReturnValue = (ResourceIDs)GetChannel().get_BaseResourceObjectId_Int(OID);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    } catch(System.ServiceModel.CommunicationException communicationException) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, SessionInstance);
                    } catch(System.Net.Sockets.SocketException socketException) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, SessionInstance);
                    } catch(Exception exception) {
                        // Logged with the property name, then rethrown with its original stack
                        // trace.
                        Logger.DoLog("NozzleType:ProxyBizTypes.ResourceIDs BaseResourceObjectId: Got exception!",Logger.LogLevel.Error,exception);
                        throw;
                    }
                } ;
                return getterReturnValue;
            }
        }
        #endregion

        #region System.Collections.ArrayList MCNumberList

        /// <summary>
        /// <br>MC-compatible nozzle number List (type of int) depending on the Nozzle Series (type)</br>
        /// <br></br>
        /// </summary>



        [Documentation("MC-compatible nozzle number List (type of int) depending on the Nozzle Series (type)")]
        [Model(false)]
        public ArrayList MCNumberList{
            get{
                // Null is returned if the attempts run out. Callers should be ready for a null
                // list as well as an empty one.
                System.Collections.ArrayList getterReturnValue=null;
                for(int retryCounter = 0; retryCounter < SessionInstance.MaxNumberOfRetryAttempts;) {
                    try {
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                            continue;
                        }
                        // The ArrayList comes straight from the channel, and every read makes a
                        // new remote call. A caller that needs the list several times can keep the
                        // result instead of reading the property repeatedly.
                        getterReturnValue = GetChannel().get_MCNumberList(OID);
                        SessionInstance.IsServiceAlive = true;
                        // Leaves the loop with the fetched list only after the service has been
                        // marked alive.
                        break;
                    } catch(System.ServiceModel.CommunicationException communicationException) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, SessionInstance);
                    } catch(System.Net.Sockets.SocketException socketException) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, SessionInstance);
                    } catch(Exception exception) {
                        Logger.DoLog("NozzleType:System.Collections.ArrayList MCNumberList: Got exception!",Logger.LogLevel.Error,exception);
                        throw;
                    }
                } ;
                return getterReturnValue;
            }
        }
        #endregion

        #region Int DefaultMCNumber

        [Model(false)]
        public int DefaultMCNumber{
            get{
                // Starts at 0. When the retries run out, the returned 0 cannot be told apart from
                // a genuine default number of 0.
                int getterReturnValue=0;
                for(int retryCounter = 0; retryCounter < SessionInstance.MaxNumberOfRetryAttempts;) {
                    try {
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                            continue;
                        }
                        // Fetched fresh on every read, so two reads in a row may differ if the
                        // server side changes in between.
                        getterReturnValue = GetChannel().get_DefaultMCNumber(OID);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    } catch(System.ServiceModel.CommunicationException communicationException) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, SessionInstance);
                    } catch(System.Net.Sockets.SocketException socketException) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, SessionInstance);
                    } catch(Exception exception) {
                        Logger.DoLog("NozzleType:int DefaultMCNumber: Got exception!",Logger.LogLevel.Error,exception);
                        throw;
                    }
                } ;
                // Returns either the fetched number or the initial 0.
                return getterReturnValue;
            }
        }
        #endregion

        #region Double NominalHeight

        /// <summary>
        /// <br>Nozzle height information used for depicting nozzles in SIPLACE Pro Desk.Note: With a caliper, a user can distinguish the specific nozzle by nozzle height.  We recommend using nozzle ring colors as the primary means of identifying nozzles.</br>
        /// <br></br>
        /// </summary>



        [RangeValue(0, 300)]
        [Documentation("Nozzle height information used for depicting nozzles in SIPLACE Pro Desk.Note: With a caliper, a user can distinguish the specific nozzle by nozzle height.  We recommend using nozzle ring colors as the primary means of identifying nozzles.")]
        [DefaultValue(0)]
        [Model(true)]
        public double NominalHeight{
            // Returns the cached height. RangeValue(0, 300) and the default of 0 are declared on
            // the property.
            get { return _fieldNominalHeight; }
            set{
                if(IsResourceObject) {
                    Logger.DoLog("NozzleType.NominalHeight: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
                // Uses double.Equals like AllowedMaximumForce, so a repeated value, including NaN
                // over NaN, is skipped.
                if (_fieldNominalHeight.Equals(value))
                    return;
                using(TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    for(int retryCounter = 0; retryCounter < SessionInstance.MaxNumberOfRetryAttempts;) {
                        try {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                continue;
                            }
                            // The server receives the height first. The local copy below changes
                            // only if this call returns normally.
                            GetChannel().set_NominalHeight(OID, value);
                            // Records the old height under PropertyId.NozzleType_NominalHeight
                            // before the field is overwritten.
                            RollbackManager.Set(_fieldNominalHeight, PropertyId.NozzleType_NominalHeight, this);
                            _fieldNominalHeight = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        } catch(System.ServiceModel.CommunicationException communicationException) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, SessionInstance);
                        } catch(System.Net.Sockets.SocketException socketException) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, SessionInstance);
                        } catch(Exception exception) {
                            Logger.DoLog("NozzleType:double NominalHeight: Got exception!",Logger.LogLevel.Error,exception);
                            throw;
                        }
                    } ;
                    // Commits the transaction scope once the loop has exited.
                    transactionScope.Commit();
                }
            }
        }
        #endregion

        #region Bool IsHeavyGripper

        /// <summary>
        /// Read-only and not cached: every access calls the channel.
        /// </summary>
        [Model(false)]
        public bool IsHeavyGripper{
            get{
                // False is both the default answer and the result when no attempt succeeds.
                bool getterReturnValue=false;
                for(int retryCounter = 0; retryCounter < SessionInstance.MaxNumberOfRetryAttempts;) {
                    try {
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                            continue;
                        }
                        // The live value is read by OID on each access. No field in this file
                        // stores it.
                        getterReturnValue = GetChannel().get_IsHeavyGripper(OID);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    } catch(System.ServiceModel.CommunicationException communicationException) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, SessionInstance);
                    } catch(System.Net.Sockets.SocketException socketException) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, SessionInstance);
                    } catch(Exception exception) {
                        Logger.DoLog("NozzleType:bool IsHeavyGripper: Got exception!",Logger.LogLevel.Error,exception);
                        throw;
                    }
                } ;
                return getterReturnValue;
            }
        }
        #endregion

        #region NozzleMeasureModeVacuum NozzleMeasureModeVacuum

        /// <summary>
        /// <br>Determines if the vaccum is measured and checked at the station</br>
        /// <br></br>
        /// </summary>



        [DefaultValue(NozzleMeasureMode.Check)]
        [Documentation("Determines if the vaccum is measured and checked at the station")]
        [Model(true)]
        public NozzleMeasureMode NozzleMeasureModeVacuum{
            // Returns the cached measure mode. The declared default is NozzleMeasureMode.Check.
            get { return _fieldNozzleMeasureModeVacuum; }
            set{
                if(IsResourceObject) {
                    Logger.DoLog("NozzleType.NozzleMeasureModeVacuum: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
                // Compares the enum values, so re-assigning the current mode does nothing.
                if (_fieldNozzleMeasureModeVacuum.Equals(value))
                    return;
                using(TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    for(int retryCounter = 0; retryCounter < SessionInstance.MaxNumberOfRetryAttempts;) {
                        try {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                continue;
                            }
                            // The mode travels as its underlying int through the _Int channel
                            // method. Renumbering NozzleMeasureMode members would change what the
                            // server receives.
                            GetChannel().set_NozzleMeasureModeVacuum_Int(OID, (int)value);
                            // The enum value, not the int sent to the channel, is what gets
                            // recorded for rollback.
                            RollbackManager.Set(_fieldNozzleMeasureModeVacuum, PropertyId.NozzleType_NozzleMeasureModeVacuum, this);
                            // The local copy is updated only after both the remote write and the
                            // rollback record.
                            _fieldNozzleMeasureModeVacuum = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        } catch(System.ServiceModel.CommunicationException communicationException) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, SessionInstance);
                        } catch(System.Net.Sockets.SocketException socketException) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, SessionInstance);
                        } catch(Exception exception) {
                            Logger.DoLog("NozzleType:ProxyBizTypes.NozzleMeasureMode NozzleMeasureModeVacuum: Got exception!",Logger.LogLevel.Error,exception);
                            throw;
                        }
                    } ;
                    // Commits after the loop, as in the other setters.
                    transactionScope.Commit();
                }
            }
        }
        #endregion

        #region NozzleMeasureModeHeight NozzleMeasureModeHeight

        /// <summary>
        /// <br>Determines if the nozzle length is measured and checked at the station</br>
        /// <br></br>
        /// </summary>



        [DefaultValue(NozzleMeasureMode.Check)]
        [Documentation("Determines if the nozzle length is measured and checked at the station")]
        [Model(true)]
        public NozzleMeasureMode NozzleMeasureModeHeight{
            // Returns the cached height-check mode, which starts at the declared default of
            // NozzleMeasureMode.Check.
            get { return _fieldNozzleMeasureModeHeight; }
            set{
                // Resource objects keep their mode, and the attempt is only logged as a warning.
                if(IsResourceObject) {
                    Logger.DoLog("NozzleType.NozzleMeasureModeHeight: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
                if (_fieldNozzleMeasureModeHeight.Equals(value))
                    return;
                using(TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    for(int retryCounter = 0; retryCounter < SessionInstance.MaxNumberOfRetryAttempts;) {
                        try {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                continue;
                            }
                            // Sent as an int, the same way as the vacuum mode. The two properties
                            // share the NozzleMeasureMode type but are kept in separate fields and
                            // PropertyId entries.
                            GetChannel().set_NozzleMeasureModeHeight_Int(OID, (int)value);
                            // Saves the current height mode for rollback before the assignment
                            // below.
                            RollbackManager.Set(_fieldNozzleMeasureModeHeight, PropertyId.NozzleType_NozzleMeasureModeHeight, this);
                            _fieldNozzleMeasureModeHeight = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        } catch(System.ServiceModel.CommunicationException communicationException) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, SessionInstance);
                        } catch(System.Net.Sockets.SocketException socketException) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, SessionInstance);
                        } catch(Exception exception) {
                            Logger.DoLog("NozzleType:ProxyBizTypes.NozzleMeasureMode NozzleMeasureModeHeight: Got exception!",Logger.LogLevel.Error,exception);
                            throw;
                        }
                    } ;
                    // The transaction commits here once the retry loop has exited.
                    transactionScope.Commit();
                }
            }
        }
        #endregion

        #region Bool RejectPossible

        /// <summary>
        /// <br>Defines whether the nozzle can be rejected in the reject bin at the station.</br>
        /// <br></br>
        /// </summary>



        [DefaultValue(true)]
        [Documentation("Defines whether the nozzle can be rejected in the reject bin at the station.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool RejectPossible{
            // Returns the cached flag. The declared default is true, unlike the other bool flags
            // in this class.
            get { return _fieldRejectPossible; }
            set{
                // Like every setter here, a resource object keeps its value, and only a warning is
                // logged.
                if(IsResourceObject) {
                    Logger.DoLog("NozzleType.RejectPossible: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
                if (_fieldRejectPossible.Equals(value))
                    return;
                using(TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    for(int retryCounter = 0; retryCounter < SessionInstance.MaxNumberOfRetryAttempts;) {
                        try {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                continue;
                            }
                            // Writes the flag remotely before any local state changes.
                            GetChannel().set_RejectPossible(OID, value);
                            // Records the old flag so the rollback machinery can restore it.
                            RollbackManager.Set(_fieldRejectPossible, PropertyId.NozzleType_RejectPossible, this);
                            _fieldRejectPossible = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        } catch(System.ServiceModel.CommunicationException communicationException) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, SessionInstance);
                        } catch(System.Net.Sockets.SocketException socketException) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, SessionInstance);
                        } catch(Exception exception) {
                            Logger.DoLog("NozzleType:bool RejectPossible: Got exception!",Logger.LogLevel.Error,exception);
                            throw;
                        }
                    } ;
                    // Commits after a successful write, or after the attempts run out with the
                    // field unchanged.
                    transactionScope.Commit();
                }
            }
        }
        #endregion


        #endregion
    }
    #endregion
}
