/*
 * Declares part of the ComponentShape proxy class, covering pickup, inspection and vision
 * settings, each backed by a private field that its getter returns directly. Every setter here
 * follows one sequence: return if the value is unchanged, open a TransactionScope on the shared
 * SessionInstance, take LockObject, then loop until the remote set call succeeds or retryCount
 * reaches SessionInstance.MaxNumberOfRetryAttempts. On success the old value is passed to
 * RollbackManager before the field is overwritten, and the session is marked alive. Commit runs
 * after the lock is released. Communication and socket errors go to ReliableChannelHelper, which
 * receives the retry counter by reference; any other exception is logged and rethrown.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.ServiceModel;

    public sealed partial class ComponentShape : ServerObjectBase, IRestrictionObjectBase, IObject, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Specifies the presence test to be used after picking up the ComponentShape.
        /// </summary>
        [Documentation("Specifies the presence test to be used after picking up the ComponentShape."), Model(true), PropertyStereoType(PropertyType.Primitive), DefaultValue(PickupComponentPresenceCheckMode.PresenceOnly)]
        public PickupComponentPresenceCheckMode TestModeAfterPickup
        {
            get
            {
                // Returns the cached field without contacting the server, so the result is the
                // last value this proxy stored.
                return _fieldTestModeAfterPickup;
            }
            set
            {
                // The scope object is created first and disposed when the setter exits by any
                // path, including the early return just below.
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.PickupComponentPresenceCheckMode TestModeAfterPickup"))
                {
                    // Equals on the enum compares underlying values. An unchanged assignment
                    // returns here, so it produces no transaction, lock, server call or rollback
                    // entry.
                    if (_fieldTestModeAfterPickup.Equals(value))
                    {
                        return;
                    }
                    // The transaction scope is opened before the lock is taken and outlives it. It
                    // is committed only after the retry loop finishes, and an exception that
                    // escapes the block skips Commit.
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        // Counts attempts for this one assignment. Only the two
                        // ReliableChannelHelper calls, which take it by reference, change it in
                        // this method.
                        int retryCount = 0;
                        // Holding LockObject for the whole retry loop keeps the channel call,
                        // rollback record and field write of one setter from interleaving with
                        // another setter that locks the same object.
                        lock (LockObject)
                        {
                            // The loop ends through break after a successful remote call, or when
                            // retryCount, as advanced by the helpers, reaches the session limit.
                            // In that second case the field keeps its old value and execution
                            // still continues to Commit. A limit of 0 or less means the body never
                            // runs.
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // No remote call is attempted while the session flags the
                                    // service as down and is not initializing. During
                                    // initialization the call is made even if IsServiceAlive is
                                    // false.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        // continue re-evaluates the loop condition, so a retry
                                        // budget used up by ForceCheckAlive ends the loop before
                                        // any set call.
                                        continue;
                                    }
                                    // The enum is sent as its int value. Nothing here checks the
                                    // range, so a value outside the defined members is passed
                                    // through as its number.
                                    GetChannel().set_TestModeAfterPickup_Int_Long(OID_Long, (int)value);
                                    // This runs before the field is overwritten so that the
                                    // rollback entry receives the previous value. It runs after
                                    // the remote call so that a call that throws leaves no entry.
                                    RollbackManager.Set(_fieldTestModeAfterPickup, PropertyId.ComponentShape_TestModeAfterPickup, this);
                                    _fieldTestModeAfterPickup = value;
                                    // Marks the session alive once a call has gone through, so
                                    // later setters skip the ForceCheckAlive branch until
                                    // something clears the flag.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    // A communication failure does not leave the loop here. The
                                    // handler gets the counter by reference, and the loop
                                    // condition then decides whether another attempt is made.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
                                }
                                catch (SocketException sockException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockException, SessionInstance);
                                }
                                catch (Exception exception2)
                                {
                                    // Any other exception is logged with the property name and
                                    // rethrown. As it leaves the using blocks, the lock is
                                    // released and Commit is skipped.
                                    Logger.DoLog("ComponentShape:ProxyBizTypes.PickupComponentPresenceCheckMode TestModeAfterPickup: Got exception!", Logger.LogLevel.Error, exception2, new object[0]);
                                    throw;
                                }
                            }
                        }
                        // Reached after the loop ends, whether by a successful break or by the
                        // retry limit.
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// True if. Default: falseUsed for tantal components on X feeders. If set, the station will stop after a pickup error to prevent cutting into such a component.
        /// </summary>
        [Documentation("True if. Default: falseUsed for tantal components on X feeders. If set, the station will stop after a pickup error to prevent cutting into such a component."), Model(true), PropertyStereoType(PropertyType.Primitive), DefaultValue(false)]
        public bool StopAfterPickupError
        {
            get
            {
                // A plain field read with no lock taken, so it may run while a setter on another
                // thread is still inside its retry loop.
                return _fieldStopAfterPickupError;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool StopAfterPickupError"))
                {
                    // With the field already true, assigning true returns here. Only a real change
                    // from false to true or back reaches the server.
                    if (_fieldStopAfterPickupError.Equals(value))
                    {
                        return;
                    }
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            // Each new assignment starts from a fresh retryCount of zero, so
                            // failures from an earlier setter call do not shorten this budget.
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // The bool is passed directly, unlike the enum-typed
                                    // properties, which are cast to int first.
                                    GetChannel().set_StopAfterPickupError_Long(OID_Long,value);
                                    // Suppose the field was false and true is being set: false is
                                    // then recorded under ComponentShape_StopAfterPickupError, and
                                    // true is stored only on the next line.
                                    RollbackManager.Set(_fieldStopAfterPickupError, PropertyId.ComponentShape_StopAfterPickupError, this);
                                    _fieldStopAfterPickupError = value;
                                    SessionInstance.IsServiceAlive = true;
                                    // break leaves only the retry loop. The lock is released next
                                    // and then Commit runs.
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
                                }
                                catch (SocketException sockException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockException, SessionInstance);
                                }
                                catch (Exception exception2)
                                {
                                    Logger.DoLog("ComponentShape:bool StopAfterPickupError: Got exception!", Logger.LogLevel.Error, exception2, new object[0]);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Used for MeasurementDepth attribute of Vision DIPF leaded components: lead inspection, BGAs: ball inspection, chips: dimension control
        /// </summary>
        [Documentation("Used for MeasurementDepth attribute of Vision DIPF leaded components: lead inspection, BGAs: ball inspection, chips: dimension control"), Model(true), PropertyStereoType(PropertyType.Primitive), DefaultValue(false)]
        public bool DoInspection
        {
            get
            {
                // Returns the cached flag. This is false unless a set on this proxy succeeded or
                // the field was filled elsewhere in the class.
                return _fieldDoInspection;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool DoInspection"))
                {
                    if (_fieldDoInspection.Equals(value))
                    {
                        return;
                    }
                    // A new TransactionScope is created for every changed assignment, so setting
                    // two properties in a row gives two separate commits unless SessionInstance
                    // groups them.
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // The check runs at the start of every attempt. If
                                    // IsServiceAlive turns false between attempts, the next pass
                                    // goes through ForceCheckAlive instead of the set call.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // The server-side object is identified by OID_Long. GetChannel
                                    // is called again on each attempt, so a retry uses whatever
                                    // channel it returns at that moment.
                                    GetChannel().set_DoInspection_Long(OID_Long,value);
                                    RollbackManager.Set(_fieldDoInspection, PropertyId.ComponentShape_DoInspection, this);
                                    // The field changes only after both the remote call and the
                                    // rollback record have completed without an exception.
                                    _fieldDoInspection = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
                                }
                                catch (SocketException sockException)
                                {
                                    // SocketException gets the same handling as
                                    // CommunicationException, sharing the same retry counter.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockException, SessionInstance);
                                }
                                catch (Exception exception2)
                                {
                                    Logger.DoLog("ComponentShape:bool DoInspection: Got exception!", Logger.LogLevel.Error, exception2, new object[0]);
                                    // throw without an operand keeps the original stack trace for
                                    // the caller.
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Used for MeasurementDepth attribute of Vision DIPF
        /// </summary>
        [Documentation("Used for MeasurementDepth attribute of Vision DIPF"), Model(true), PropertyStereoType(PropertyType.Primitive), DefaultValue(false)]
        public bool DoFaceDownRecognition
        {
            get
            {
                return _fieldDoFaceDownRecognition;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool DoFaceDownRecognition"))
                {
                    // Skipping an unchanged value also keeps a second, identical rollback entry
                    // from being recorded for this property.
                    if (_fieldDoFaceDownRecognition.Equals(value))
                    {
                        return;
                    }
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        // Every setter here locks LockObject, so assigning DoFaceDownRecognition
                        // waits while another setter on the same object is inside its retry loop.
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // If this call throws a CommunicationException, neither
                                    // RollbackManager nor the field is touched, and the attempt is
                                    // retried through the catch below.
                                    GetChannel().set_DoFaceDownRecognition_Long(OID_Long,value);
                                    RollbackManager.Set(_fieldDoFaceDownRecognition, PropertyId.ComponentShape_DoFaceDownRecognition, this);
                                    _fieldDoFaceDownRecognition = value;
                                    SessionInstance.IsServiceAlive = true;
                                    // Leaving by break also skips the retry-limit check for this
                                    // pass, so a call that succeeds on the last allowed attempt
                                    // still counts as success.
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
                                }
                                catch (SocketException sockException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockException, SessionInstance);
                                }
                                catch (Exception exception2)
                                {
                                    // The message text names the property, which is the only way
                                    // to tell from the log which setter failed.
                                    Logger.DoLog("ComponentShape:bool DoFaceDownRecognition: Got exception!", Logger.LogLevel.Error, exception2, new object[0]);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Mass in grams.
        /// </summary>
        [Documentation("Mass in grams."), Model(true), PropertyStereoType(PropertyType.Primitive), DefaultValue(0)]
        public double Weight
        {
            get
            {
                // The value is in grams according to the property's documentation. The getter
                // applies no conversion.
                return _fieldWeight;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double Weight"))
                {
                    // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. With the
                    // field at 0, assigning -0.0 returns here without a server call, and assigning
                    // NaN over NaN does the same.
                    if (_fieldWeight.Equals(value))
                    {
                        return;
                    }
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // The double is sent unchanged. Nothing here checks the range,
                                    // so a negative or NaN mass is passed through as given.
                                    GetChannel().set_Weight_Long(OID_Long,value);
                                    RollbackManager.Set(_fieldWeight, PropertyId.ComponentShape_Weight, this);
                                    // After this line the getter returns the new mass, while the
                                    // rollback entry recorded just above still holds the previous
                                    // one.
                                    _fieldWeight = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
                                }
                                catch (SocketException sockException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockException, SessionInstance);
                                }
                                catch (Exception exception2)
                                {
                                    Logger.DoLog("ComponentShape:double Weight: Got exception!", Logger.LogLevel.Error, exception2, new object[0]);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Specifies the amount of vacuum leakage allowed.
        /// </summary>
        [Documentation("Specifies the amount of vacuum leakage allowed."), Model(true), PropertyStereoType(PropertyType.Primitive), DefaultValue(0)]
        public double VacuumLeackage
        {
            get
            {
                // Returns the cached allowed leakage without any server round trip.
                return _fieldVacuumLeackage;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double VacuumLeackage"))
                {
                    // The comparison is exact, so 0.5 replaced by 0.5000001 is a change and goes
                    // to the server.
                    if (_fieldVacuumLeackage.Equals(value))
                    {
                        return;
                    }
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            // MaxNumberOfRetryAttempts is read again on each pass, so a change to
                            // it on the session during the loop affects when this loop stops.
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // The remote call is made while LockObject is held, so a slow
                                    // server response keeps other setters on this object waiting.
                                    GetChannel().set_VacuumLeackage_Long(OID_Long,value);
                                    RollbackManager.Set(_fieldVacuumLeackage, PropertyId.ComponentShape_VacuumLeackage, this);
                                    // The assignment happens inside the lock, so another setter on
                                    // this object that compares its field after taking the lock
                                    // sees a consistent state.
                                    _fieldVacuumLeackage = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
                                }
                                catch (SocketException sockException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockException, SessionInstance);
                                }
                                catch (Exception exception2)
                                {
                                    Logger.DoLog("ComponentShape:double VacuumLeackage: Got exception!", Logger.LogLevel.Error, exception2, new object[0]);
                                    // The exception propagates out of the lock and transaction
                                    // blocks without Commit, and the field still holds its earlier
                                    // value.
                                    throw;
                                }
                            }
                        }
                        // Commit runs outside the lock, so another setter on this object may start
                        // its own server call before this commit completes.
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// A collection of Comments for the ComponentShape.
        /// </summary>
        [Documentation("A collection of Comments for the ComponentShape."), Model(true), PropertyStereoType(PropertyType.Collection), TypeConverter(typeof(ExpandableObjectConverter)), CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1), CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
        public DictionaryProxy<int, string> Comments
        {
            get
            {
                // No setter exists. Callers change comments by working on the returned
                // DictionaryProxy, so none of the transaction, lock or retry steps used by the
                // other properties run on this path.
                return _fieldComments;
            }
        }

        /// <summary>
        /// If activated, 603 stations and greater will suppress limit checks on the lead dimensions.
        /// </summary>
        [Documentation("If activated, 603 stations and greater will suppress limit checks on the lead dimensions."), Model(true), PropertyStereoType(PropertyType.Primitive), DefaultValue(false)]
        public bool SuppressLimitCheck
        {
            get
            {
                // Returns the cached flag only. Whether limit checks are actually suppressed
                // depends on the station that reads the value.
                return _fieldSuppressLimitCheck;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool SuppressLimitCheck"))
                {
                    // An unchanged flag returns before the transaction scope is created, so no
                    // empty transaction is committed.
                    if (_fieldSuppressLimitCheck.Equals(value))
                    {
                        return;
                    }
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        // Lock acquisition happens inside the transaction scope, so a thread
                        // waiting here already has its scope open.
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // The object identity and the new flag are the only data sent.
                                    // The old value stays local until RollbackManager records it.
                                    GetChannel().set_SuppressLimitCheck_Long(OID_Long,value);
                                    RollbackManager.Set(_fieldSuppressLimitCheck, PropertyId.ComponentShape_SuppressLimitCheck, this);
                                    _fieldSuppressLimitCheck = value;
                                    SessionInstance.IsServiceAlive = true;
                                    // If this break is reached, IsServiceAlive has just been set
                                    // to true by the line above.
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
                                }
                                catch (SocketException sockException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockException, SessionInstance);
                                }
                                catch (Exception exception2)
                                {
                                    Logger.DoLog("ComponentShape:bool SuppressLimitCheck: Got exception!", Logger.LogLevel.Error, exception2, new object[0]);
                                    // Errors other than communication and socket failures are not
                                    // retried: one such exception ends the setter on its first
                                    // occurrence.
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// VisionSystemType, which is compatible with this ComponentShape
        /// </summary>
        [Documentation("VisionSystemType, which is compatible with this ComponentShape"), Model(true), PropertyStereoType(PropertyType.Primitive), DefaultValue(Types.VisionSystemType.SiplaceVision)]
        public Types.VisionSystemType VisionCompatibility
        {
            get
            {
                // Returns the cached vision system type. A new object starts from the field's
                // initial value, which this file does not set.
                return _fieldVisionCompatibility;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.VisionSystemType VisionCompatibility"))
                {
                    // Enum Equals compares the stored values, so two names defined with the same
                    // number count as unchanged.
                    if (_fieldVisionCompatibility.Equals(value))
                    {
                        return;
                    }
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            // During initialization the alive check is bypassed, so a first call
                            // can go straight to the channel while IsServiceAlive is still false.
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // As with TestModeAfterPickup, the enum goes through the
                                    // _Int_Long channel method as its int value, and the server
                                    // receives only the number.
                                    GetChannel().set_VisionCompatibility_Int_Long(OID_Long, (int)value);
                                    // The previous enum value is recorded with
                                    // ComponentShape_VisionCompatibility, so a rollback can tell
                                    // this property apart from the other enum-typed ones.
                                    RollbackManager.Set(_fieldVisionCompatibility, PropertyId.ComponentShape_VisionCompatibility, this);
                                    _fieldVisionCompatibility = value;
                                    SessionInstance.IsServiceAlive = true;
                                    // Only a successful call reaches this break. Every other exit
                                    // from this attempt is either an exception handled by the
                                    // catches or a continue.
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
                                }
                                catch (SocketException sockException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockException, SessionInstance);
                                }
                                catch (Exception exception2)
                                {
                                    Logger.DoLog("ComponentShape:ProxyBizTypes.VisionSystemType VisionCompatibility: Got exception!", Logger.LogLevel.Error, exception2, new object[0]);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Marks a component shape as a  component shape, which requires special advanced processing technology (e.g. 0201, 01005)
        /// </summary>
        [Documentation("Marks a component shape as a  component shape, which requires special advanced processing technology (e.g. 0201, 01005)"), Model(true), PropertyStereoType(PropertyType.Primitive), DefaultValue(SpecialPlacementProcess.Standard)]
        public SpecialPlacementProcess SpecialPlacementProcess
        {
            get
            {
                // The property has the same name as its enum type, and the getter returns the
                // cached value of that type.
                return _fieldSpecialPlacementProcess;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.SpecialPlacementProcess SpecialPlacementProcess"))
                {
                    // Reassigning the current process value returns immediately and never takes
                    // the lock.
                    if (_fieldSpecialPlacementProcess.Equals(value))
                    {
                        return;
                    }
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // When the service is flagged down, this attempt does no
                                    // remote work and goes straight back to the loop condition
                                    // through continue.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // The enum is cast to int for the channel, as with the other
                                    // enum-typed properties in this file.
                                    GetChannel().set_SpecialPlacementProcess_Int_Long(OID_Long, (int)value);
                                    RollbackManager.Set(_fieldSpecialPlacementProcess, PropertyId.ComponentShape_SpecialPlacementProcess, this);
                                    // After this line a reader on another thread sees the new
                                    // process value, even though Commit has not yet run.
                                    _fieldSpecialPlacementProcess = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
                                }
                                catch (SocketException sockException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockException, SessionInstance);
                                }
                                catch (Exception exception2)
                                {
                                    Logger.DoLog("ComponentShape:ProxyBizTypes.SpecialPlacementProcess SpecialPlacementProcess: Got exception!", Logger.LogLevel.Error, exception2, new object[0]);
                                    // The log call passes an empty argument array, so the message
                                    // text is logged with no format arguments.
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Tolerance value in mm for coplanarity measuring
        /// </summary>
        [Documentation("Tolerance value in mm for coplanarity measuring"), Model(true), PropertyStereoType(PropertyType.Primitive), DefaultValue(0)]
        public double CoplanarityTolerance
        {
            get
            {
                // Returns the cached tolerance in millimetres as stored, with no unit conversion.
                return _fieldCoplanarityTolerance;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double CoplanarityTolerance"))
                {
                    // A tolerance of 0.0 replaced by -0.0 is treated as unchanged and returns
                    // here, because double.Equals compares them as equal.
                    if (_fieldCoplanarityTolerance.Equals(value))
                    {
                        return;
                    }
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            // When no attempt succeeds before the limit, the setter returns
                            // normally and the tolerance keeps its earlier value. A caller can
                            // spot this only by reading the property back.
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // The double is sent as given. Nothing here checks the range,
                                    // so a negative tolerance reaches the server unchanged.
                                    GetChannel().set_CoplanarityTolerance_Long(OID_Long,value);
                                    RollbackManager.Set(_fieldCoplanarityTolerance, PropertyId.ComponentShape_CoplanarityTolerance, this);
                                    // The new tolerance becomes visible only after the server
                                    // accepted it and the old one was recorded for rollback.
                                    _fieldCoplanarityTolerance = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
                                }
                                catch (SocketException sockException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockException, SessionInstance);
                                }
                                catch (Exception exception2)
                                {
                                    Logger.DoLog("ComponentShape:double CoplanarityTolerance: Got exception!", Logger.LogLevel.Error, exception2, new object[0]);
                                    // The rethrow leaves retryCount unused, since the loop is
                                    // exited at once.
                                    throw;
                                }
                            }
                        }
                        // Runs once per changed assignment, after the lock has been released.
                        transactionScope.Commit();
                    }
                }
            }
        }
    }
}
