/*
 * Adds production settings to the partial BoardSide proxy, each held in a local field that the
 * getter returns without contacting the service. Every setter follows the same path: it skips
 * unchanged values, opens a TransactionScope on SessionInstance, takes LockObject, and loops until
 * the remote channel accepts the value or the retry count reaches
 * SessionInstance.MaxNumberOfRetryAttempts. Only after the channel call returns does the setter
 * give the old value to RollbackManager, store the new one, mark the service alive, and later
 * commit the scope. The collection and list properties have no setter and expose the instances
 * they hold.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using AddinIndependentBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Logging = Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class BoardSide
    {
        #region Properties

        /// <summary>
        /// Carries the identifier shared by grouped board sides; the RangeValue attribute is
        /// metadata only, and the setter forwards the string without checking its length.
        /// </summary>
        [RangeValue(255)]
        [DefaultValue("")]
        [Documentation("The guid links two or more board sides together, which are produced. Used by LED Pairing.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string GroupGuid
        {
            get
            {
                return _fieldGroupGuid;
            }
            // Ordering matters here: remote write first, then rollback record, then local field,
            // then commit, so the local value never changes unless the channel call returned
            // without throwing.
            set
            {
                using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("set_string GroupGuid"))
                {
                    // An equal value returns before any transaction, lock or remote call, so
                    // assigning the current value costs only the log context scope.
                    if (_fieldGroupGuid.Equals(value))
                        return;

                    // The scope wraps the whole retry loop, so a single Commit covers the one
                    // remote write that succeeds, however many attempts it took.
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        // The counter is passed by ref to the helper methods, so it is they, not
                        // this loop, that advance it toward MaxNumberOfRetryAttempts.
                        int retries = 0;

                        // Holding LockObject for the full loop keeps other code that locks the
                        // same object from interleaving its own channel call or field update with
                        // this one.
                        lock (LockObject)
                        {
                            // The loop has three exits: break after a successful call, a rethrown
                            // non-communication exception, or the retry count reaching the limit.
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // While the session is initializing the call is attempted even
                                    // if the service is not yet marked alive; otherwise a dead
                                    // service is probed first instead of sending.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // No value is sent on this pass; the probe may change
                                        // IsServiceAlive and retries, and the loop re-tests both
                                        // conditions on its next turn.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    }
                                    else
                                    {
                                        // The channel method takes this object's OID_Long, its
                                        // parent's id and ServerObjectId together with the new
                                        // string, which identify the target object on the server
                                        // side.
                                        GetChannel().set_GroupGuid_Long(OID_Long,
                                            ParentId_Long,
                                            ServerObjectId,
                                            value);
                                        
                                        // the command has been acknowledged, so we can change the local value now
                                        RollbackManager.Set(_fieldGroupGuid, PropertyId.BoardSide_GroupGuid, this);
                                        // RollbackManager.Set on the line above receives
                                        // _fieldGroupGuid before this assignment, so it holds the
                                        // previous value; for example old "" and new "A1" records
                                        // "", then stores "A1".
                                        _fieldGroupGuid = value;
                                        // A successful round trip is proof the service answered,
                                        // so the flag is set here, which lets later setters skip
                                        // the ForceCheckAlive branch.
                                        SessionInstance.IsServiceAlive = true;
                                        // Leaving the loop at once keeps the acknowledged value
                                        // from being sent again.
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException commException)
                                {
                                    // WCF communication failures go to the shared helper with the
                                    // retry counter, so the loop may try again instead of throwing
                                    // to the caller.
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, commException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, sockException, SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    // Anything other than a communication or socket error is
                                    // logged and rethrown unchanged; the field keeps its old value
                                    // because the assignment was not reached.
                                    Logging.Logger.DoLog($"BoardSide:string GroupGuid: Got exception!", Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Reached once the loop ends by break or by the retry limit; a rethrown
                        // exception leaves the using block without passing this Commit.
                        scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Enum property sent to the server as its integer value; the default declared for tools is
        /// Undefined.
        /// </summary>
        [Documentation("Determines the position correction method the station will use to correct the component positions while placing.")]
        [Model(true)]
        [DefaultValue(Types.PositionCorrectionMethod.Undefined)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Types.PositionCorrectionMethod CorrectionMethod
        {
            get
            {
                return _fieldCorrectionMethod;
            }
            // Same pattern as GroupGuid, but the enum is cast to int for the channel, so the
            // server sees the underlying number rather than the name.
            set
            {
                using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("set_ProxyBizTypes.PositionCorrectionMethod CorrectionMethod"))
                {
                    // Enum Equals compares values, so assigning the same member returns here with
                    // no remote call.
                    if (_fieldCorrectionMethod.Equals(value))
                        return;

                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int retries = 0;

                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // When the service is marked down outside initialization, this
                                    // pass only probes; the enum value is sent on a later pass if
                                    // the probe succeeds.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    }
                                    else
                                    {
                                        // The (int) cast passes the enum's underlying number; any
                                        // int-valued member, including values not named in the
                                        // enum, is forwarded as is.
                                        GetChannel().set_CorrectionMethod_Int_Long(OID_Long,
                                            ParentId_Long,
                                            ServerObjectId,
                                            (int)value);
                                        
                                        // the command has been acknowledged, so we can change the local value now
                                        RollbackManager.Set(_fieldCorrectionMethod, PropertyId.BoardSide_CorrectionMethod, this);
                                        // The old method was recorded for rollback on the line
                                        // before, so it is still known after this overwrite.
                                        _fieldCorrectionMethod = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException commException)
                                {
                                    // Communication errors are retried through the helper rather
                                    // than surfacing; socket errors below take the same route.
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, commException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, sockException, SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    Logging.Logger.DoLog($"BoardSide:ProxyBizTypes.PositionCorrectionMethod CorrectionMethod: Got exception!", Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Commits after the loop; a rethrown exception from the general catch
                        // skips this call.
                        scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Getter-only: callers receive the held ListProxy instance and cannot replace it, only
        /// work with the list it holds.
        /// </summary>
        [Documentation("List of assigned process attributes")]
        [Model(true)]
        [CollectionType("ProcessAttribute", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ProcessAttributeCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ListProxy<ProcessAttribute> ProcessAttributes
        {
            get
            {
                return _fieldProcessAttributes;
            }
        }
        
        /// <summary>
        /// Enum property for the order in which two board sides are produced; sent to the server as
        /// an int.
        /// </summary>
        [Documentation("The sequence order of the production in case 2 board sides are produced.")]
        [Model(true)]
        [DefaultValue(Types.BoardSideProductionSequence.Undefined)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Types.BoardSideProductionSequence ProductionSequence
        {
            get
            {
                return _fieldProductionSequence;
            }
            set
            {
                // The context name identifies this setter in log output for everything logged
                // inside the scope.
                using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("set_ProxyBizTypes.BoardSideProductionSequence ProductionSequence"))
                {
                    // Unchanged values return early, so no transaction or lock is taken.
                    if (_fieldProductionSequence.Equals(value))
                        return;

                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int retries = 0;

                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // Both flags are read from the shared session, so another
                                    // object's failed call can send this setter into the probe
                                    // branch.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    }
                                    else
                                    {
                                        // Sends the enum as its integer value, addressed by the
                                        // same three ids as every other setter here.
                                        GetChannel().set_ProductionSequence_Int_Long(OID_Long,
                                            ParentId_Long,
                                            ServerObjectId,
                                            (int)value);
                                        
                                        // the command has been acknowledged, so we can change the local value now
                                        RollbackManager.Set(_fieldProductionSequence, PropertyId.BoardSide_ProductionSequence, this);
                                        // Assigned only after the channel call returned, so a
                                        // thrown exception leaves the old sequence in place.
                                        _fieldProductionSequence = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException commException)
                                {
                                    // Each caught communication error consumes a retry through the
                                    // helper before the loop re-tests the limit.
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, commException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, sockException, SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    Logging.Logger.DoLog($"BoardSide:ProxyBizTypes.BoardSideProductionSequence ProductionSequence: Got exception!", Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // The single commit for this setter's transaction scope.
                        scope.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Boolean flag that the setter forwards unchanged to the channel.
        /// </summary>
        [Documentation("Selects the board side for PCB counting")]
        [Model(true)]
        [DefaultValue(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool CountAsAssembledPCB
        {
            get
            {
                return _fieldCountAsAssembledPCB;
            }
            set
            {
                // bool Equals returns early when the flag already holds the requested value, so
                // toggling to the same state sends nothing.
                using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("set_bool CountAsAssembledPCB"))
                {
                    if (_fieldCountAsAssembledPCB.Equals(value))
                        return;

                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int retries = 0;

                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // A service marked down is probed before any attempt; during
                                    // initialization the call is sent regardless.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    }
                                    else
                                    {
                                        // The bool goes to the channel without conversion, unlike
                                        // the enum setters, which cast to int.
                                        GetChannel().set_CountAsAssembledPCB_Long(OID_Long,
                                            ParentId_Long,
                                            ServerObjectId,
                                            value);
                                        
                                        // the command has been acknowledged, so we can change the local value now
                                        RollbackManager.Set(_fieldCountAsAssembledPCB, PropertyId.BoardSide_CountAsAssembledPCB, this);
                                        // The previous flag was handed to RollbackManager first;
                                        // for example true replaced by false records true.
                                        _fieldCountAsAssembledPCB = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException commException)
                                {
                                    // Retried through the helper; the general catch further down
                                    // is only for other exception types.
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, commException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, sockException, SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    // Logged with the property name in the message, then rethrown
                                    // so the caller sees the original exception.
                                    Logging.Logger.DoLog($"BoardSide:bool CountAsAssembledPCB: Got exception!", Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Commit after the loop; skipped only when an exception escapes it.
                        scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Enum weight class, sent to the server as its integer value.
        /// </summary>
        [Documentation("Determines the weight class of the board.")]
        [Model(true)]
        [DefaultValue(Types.BoardWeightClass.Undefined)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Types.BoardWeightClass BoardWeightClass
        {
            get
            {
                return _fieldBoardWeightClass;
            }
            set
            {
                using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("set_ProxyBizTypes.BoardWeightClass BoardWeightClass"))
                {
                    // Same-value assignments stop here without touching the server.
                    if (_fieldBoardWeightClass.Equals(value))
                        return;

                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int retries = 0;

                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // Probe branch when the service is known down outside
                                    // initialization; the value is sent only on a pass that takes
                                    // the else branch.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    }
                                    else
                                    {
                                        // The (int) cast carries the enum's number to the channel
                                        // method with the _Int_Long suffix.
                                        GetChannel().set_BoardWeightClass_Int_Long(OID_Long,
                                            ParentId_Long,
                                            ServerObjectId,
                                            (int)value);
                                        
                                        // the command has been acknowledged, so we can change the local value now
                                        RollbackManager.Set(_fieldBoardWeightClass, PropertyId.BoardSide_BoardWeightClass, this);
                                        // Local field changes only after the acknowledged call and
                                        // the rollback record of the old class.
                                        _fieldBoardWeightClass = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException commException)
                                {
                                    // Communication and socket errors both route to
                                    // HandleCommunicationError with the shared retry counter.
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, commException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, sockException, SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    Logging.Logger.DoLog($"BoardSide:ProxyBizTypes.BoardWeightClass BoardWeightClass: Got exception!", Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Closes the setter's transaction with a single commit.
                        scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// The range 0 to 9999 is declared as metadata; this setter forwards the int it is given
        /// without checking it against that range.
        /// </summary>
        [Documentation("Defines the period in seconds after which time the fiducial has to be measured again by the station. 0 means never.")]
        [Model(true)]
        [RangeValue(0, 9999)]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int FiducialMeasurementExpirationTime
        {
            get
            {
                return _fieldFiducialMeasurementExpirationTime;
            }
            set
            {
                using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("set_int FiducialMeasurementExpirationTime"))
                {
                    // int Equals compares by value, so setting 30 when 30 is stored returns here
                    // without a call.
                    if (_fieldFiducialMeasurementExpirationTime.Equals(value))
                        return;

                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int retries = 0;

                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // Outside initialization a down service is probed first; the
                                    // seconds value is sent on a later pass.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    }
                                    else
                                    {
                                        // The integer goes to the channel unchanged; 0 is sent
                                        // like any other number.
                                        GetChannel().set_FiducialMeasurementExpirationTime_Long(OID_Long,
                                            ParentId_Long,
                                            ServerObjectId,
                                            value);
                                        
                                        // the command has been acknowledged, so we can change the local value now
                                        RollbackManager.Set(_fieldFiducialMeasurementExpirationTime, PropertyId.BoardSide_FiducialMeasurementExpirationTime, this);
                                        // The rollback record made on the previous line keeps the
                                        // earlier period, for example 0 before 120 is stored.
                                        _fieldFiducialMeasurementExpirationTime = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException commException)
                                {
                                    // Retries are consumed through the helper; once the limit is
                                    // reached the loop ends without storing the value.
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, commException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, sockException, SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    // Non-communication exceptions are logged and rethrown,
                                    // leaving the period unchanged.
                                    Logging.Logger.DoLog($"BoardSide:int FiducialMeasurementExpirationTime: Got exception!", Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Commit after the loop; an escaping exception bypasses it.
                        scope.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Boolean forwarded unchanged to the channel.
        /// </summary>
        [Documentation("Determines if the board barcode label for this board side is located on the opposite side and has to be read by a barcode reader from below.")]
        [Model(true)]
        [DefaultValue(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool BarcodeLocatedOnTheOtherSide
        {
            get
            {
                return _fieldBarcodeLocatedOnTheOtherSide;
            }
            set
            {
                using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("set_bool BarcodeLocatedOnTheOtherSide"))
                {
                    // Returns early when the flag already matches, so no transaction is opened.
                    if (_fieldBarcodeLocatedOnTheOtherSide.Equals(value))
                        return;

                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int retries = 0;

                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // The same liveness gate as the other setters, read from the
                                    // shared session flags.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    }
                                    else
                                    {
                                        // Sends the bool together with this object's OID, parent
                                        // id and server object id.
                                        GetChannel().set_BarcodeLocatedOnTheOtherSide_Long(OID_Long,
                                            ParentId_Long,
                                            ServerObjectId,
                                            value);
                                        
                                        // the command has been acknowledged, so we can change the local value now
                                        RollbackManager.Set(_fieldBarcodeLocatedOnTheOtherSide, PropertyId.BoardSide_BarcodeLocatedOnTheOtherSide, this);
                                        // Updated only after the call returned; the old flag was
                                        // recorded for rollback first.
                                        _fieldBarcodeLocatedOnTheOtherSide = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException commException)
                                {
                                    // Communication failures are retried through the helper
                                    // instead of reaching the caller.
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, commException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, sockException, SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    Logging.Logger.DoLog($"BoardSide:bool BarcodeLocatedOnTheOtherSide: Got exception!", Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // One commit per setter call, after the retry loop has ended.
                        scope.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Getter-only composite: callers get the held FiducialList and cannot assign a different
        /// list through this property.
        /// </summary>
        [Documentation("List of fiducial placements which are used for height measurement and not for vision system.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public FiducialList HeightMeasurementPoints
        {
            get
            {
                return _fieldHeightMeasurementPoints;
            }
        }
        
        /// <summary>
        /// Boolean forwarded to the channel; the setter applies no rule of its own beyond skipping
        /// unchanged values.
        /// </summary>
        [Documentation("If switched on all measurement points of the board side (including these on the subpanels) are measured even if no touchless placement is used.")]
        [Model(true)]
        [DefaultValue(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool EnforceMeasureOfHeightMeasurementPoints
        {
            get
            {
                return _fieldEnforceMeasureOfHeightMeasurementPoints;
            }
            set
            {
                using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("set_bool EnforceMeasureOfHeightMeasurementPoints"))
                {
                    // Early return for an unchanged flag, before the lock or any remote work.
                    if (_fieldEnforceMeasureOfHeightMeasurementPoints.Equals(value))
                        return;

                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int retries = 0;

                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // Probe instead of sending when the service is marked down and
                                    // the session is not initializing.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    }
                                    else
                                    {
                                        // The bool is passed without conversion along with the
                                        // three object ids.
                                        GetChannel().set_EnforceMeasureOfHeightMeasurementPoints_Long(OID_Long,
                                            ParentId_Long,
                                            ServerObjectId,
                                            value);
                                        
                                        // the command has been acknowledged, so we can change the local value now
                                        RollbackManager.Set(_fieldEnforceMeasureOfHeightMeasurementPoints, PropertyId.BoardSide_EnforceMeasureOfHeightMeasurementPoints, this);
                                        // The rollback record on the line before keeps the earlier
                                        // flag so it can be restored later.
                                        _fieldEnforceMeasureOfHeightMeasurementPoints = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException commException)
                                {
                                    // Communication errors use the helper's retry handling; the
                                    // loop then re-checks liveness before trying again.
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, commException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, sockException, SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    Logging.Logger.DoLog($"BoardSide:bool EnforceMeasureOfHeightMeasurementPoints: Got exception!", Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Commits once the loop ends without an escaping exception.
                        scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Getter-only collection: the held ListProxy is returned and the reference cannot be
        /// replaced through this property.
        /// </summary>
        [Documentation("List of vacuum tools, where one of those has to be used in each production area where the board side is produced.")]
        [Model(true)]
        [CollectionType("VacuumToolSettings", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.VacuumToolSettingsCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ListProxy<VacuumToolSettings> VacuumToolList
        {
            get
            {
                return _fieldVacuumToolList;
            }
        }
        
        /// <summary>
        /// Enum alignment mode whose declared default is Default rather than Undefined; sent to the
        /// server as an int.
        /// </summary>
        [Documentation("Determines how the dual gantry alignment has to be done.")]
        [Model(true)]
        [DefaultValue(Types.DualGantryPositionCorrectionAlignmentMode.Default)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Types.DualGantryPositionCorrectionAlignmentMode DualGantryAlignmentPositionCorrectionMode
        {
            get
            {
                return _fieldDualGantryAlignmentPositionCorrectionMode;
            }
            set
            {
                using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("set_ProxyBizTypes.DualGantryPositionCorrectionAlignmentMode DualGantryAlignmentPositionCorrectionMode"))
                {
                    // Same-value assignments return before any remote call or transaction.
                    if (_fieldDualGantryAlignmentPositionCorrectionMode.Equals(value))
                        return;

                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int retries = 0;

                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // While initializing, the value is sent even if the service is
                                    // not yet marked alive.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    }
                                    else
                                    {
                                        // The enum is cast to int for the channel, the same way as
                                        // the other enum setters in this class.
                                        GetChannel().set_DualGantryAlignmentPositionCorrectionMode_Int_Long(OID_Long,
                                            ParentId_Long,
                                            ServerObjectId,
                                            (int)value);
                                        
                                        // the command has been acknowledged, so we can change the local value now
                                        RollbackManager.Set(_fieldDualGantryAlignmentPositionCorrectionMode, PropertyId.BoardSide_DualGantryAlignmentPositionCorrectionMode, this);
                                        // Stored only after the acknowledged call and after the
                                        // previous mode was recorded for rollback.
                                        _fieldDualGantryAlignmentPositionCorrectionMode = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException commException)
                                {
                                    // Communication errors consume a retry through the helper
                                    // before the loop tries again.
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, commException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, sockException, SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    // Logged with the property name, then rethrown; the mode keeps
                                    // its old value.
                                    Logging.Logger.DoLog($"BoardSide:ProxyBizTypes.DualGantryPositionCorrectionAlignmentMode DualGantryAlignmentPositionCorrectionMode: Got exception!", Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Final commit for this setter's transaction scope.
                        scope.Commit();
                    }
                }
            }
        }
        #endregion
    }
}
