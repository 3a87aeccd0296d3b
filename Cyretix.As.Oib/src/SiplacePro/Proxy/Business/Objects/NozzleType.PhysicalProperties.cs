/*
 * Sends each physical setting of a nozzle type to a remote service and keeps a local copy in a
 * backing field, so reads never touch the channel. Every setter follows the same path: a resource
 * object only logs a warning, an unchanged value returns at once, and any other value goes through
 * a transaction scope, a lock on LockObject and a retry loop around the channel call. On success
 * the old value is handed to RollbackManager before the field is overwritten, the session is
 * marked alive, and the scope is committed. Comments and InterferingOutline have getters only.
 * Warning 1591 is restored here and disabled again after the class.
 */
#pragma warning restore 1591
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    using System.ServiceModel;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Data.SqlClient;
    using System.Resources;

    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;

    #region Class: NozzleType
    public sealed partial class NozzleType : ServerObjectBase, ICustomizableResourceObject {
        
        #region Properties
        
        /// <summary>
        /// 
        /// Maximum Diameter (used by optimizer to detect collisions at the TWIN Head segments)
        /// 
        /// </summary>
        /// <remarks>
        /// The default value of this property is 0.
        /// </remarks>
        /// <exception cref="CommunicationException">
        /// A  entry could not be found with the specified identifier or they are of different types at the client - service data binding.
        /// </exception>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation(@"Maximum Diameter (used by optimizer to detect collisions at the TWIN Head segments)")]
        [DefaultValue(0)]
        public double MaxDiameter
        {
            // Returns the cached field without contacting the service, so the value is whatever
            // this class last stored, even while the service is unreachable.
            get
            {
                // The DefaultValue(0) attribute only informs designers and serializers; it does
                // not assign this field.
                return _fieldMaxDiameter;
            }
            // No range check is done here: a negative diameter or NaN passes the guards below and
            // is sent to the service as given.
            set
            {
                // This using has no braces, so its scope covers the whole if/else that follows and
                // is disposed only after the setter finishes, including on the early returns and
                // rethrows.
                using (new Log4NetRuntimeContextScope("set_double MaxDiameter"))
                if (IsResourceObject)
                {
                    // The setter returns after this warning without throwing and without changing
                    // the field, so a caller that ignores IsResourceObject sees its assignment
                    // silently dropped.
                    Logger.DoLog("NozzleType.MaxDiameter: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                }
                else
                {
                    // double.Equals treats NaN as equal to NaN, unlike ==, so setting NaN twice
                    // skips the second call; 0.0 and -0.0 also compare equal, so -0.0 is never
                    // sent while the field holds 0.0. Skipping here avoids a round trip and a
                    // rollback entry for a no-op.
                    if(_fieldMaxDiameter.Equals(value)){
                        return;
                    }
                    // A new transaction scope is opened for each real change; it is committed only
                    // if control leaves the retry loop normally, and an exception skips Commit and
                    // goes straight to Dispose.
                    using (TransactionScope txScope = new TransactionScope(SessionInstance))
                    {
                        // The counter starts at zero on every set call and is passed by ref to
                        // both helper methods, so the helpers, not this loop, decide how fast
                        // attempts are used up.
                        int retries = 0;
                        // The lock is held across every attempt, including any waiting done inside
                        // the helpers, so other code locking the same LockObject waits until this
                        // setter finishes or gives up.
                        lock (LockObject)
                        {
                            // The loop runs until a successful send breaks out or retries reaches
                            // the session limit. For example, with MaxNumberOfRetryAttempts = 3,
                            // if every helper call raises retries by one, at most three passes are
                            // made before control falls through to Commit.
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // The channel is used when the service is thought to be alive,
                                    // or while the session is initializing even if it is not; only
                                    // when both tests fail is the liveness check forced instead.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // No value is sent on this pass; the next iteration tests
                                        // IsServiceAlive again and sends only if it has become
                                        // true or the session is initializing.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);                                                       
                                    }
                                    else
                                    {
                                        // The remote write comes first; if it throws, the rollback
                                        // entry, the field assignment and the alive flag below are
                                        // all skipped, so local state stays at the old value.
                                        GetChannel().set_MaxDiameter_Long(OID_Long, value);
                                        // This must come before the assignment because it reads
                                        // the field while it still holds the previous value, which
                                        // is what a rollback needs to restore. Swapping the two
                                        // lines would record the new value instead.
                                        RollbackManager.Set(_fieldMaxDiameter, PropertyId.NozzleType_MaxDiameter, this);
                                        // The local copy changes only after the service accepted
                                        // the value, so the getter never reports a value the
                                        // server did not receive.
                                        _fieldMaxDiameter = value;
                                        // A successful call is taken as proof that the service is
                                        // reachable, which lets later setters on the same session
                                        // skip the forced liveness check.
                                        SessionInstance.IsServiceAlive = true;
                                        // Leaving the loop here is the only path on which the
                                        // field has changed.
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    // Communication failures are not rethrown; the helper receives
                                    // the counter and the session, and the loop then tries again
                                    // if the counter is still below the limit.
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    // Socket errors are treated the same as communication failures
                                    // and feed the same retry counter.
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Any other exception is logged and rethrown, which ends the
                                    // loop, skips Commit and disposes the scope. An exception from
                                    // RollbackManager.Set lands here after the server has already
                                    // accepted the value while the local field still holds the old
                                    // one.
                                    Logger.DoLog("NozzleType:double MaxDiameter: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                        }
                        }
                        // Commit is reached both after a successful break and after the loop runs
                        // out of attempts; only the break path has changed the field.
                        txScope.Commit();
                     }
                }
            }
        }

        /// <summary>
        /// 
        /// The real height of a component. Used to dictate maximum 
        /// component size per specific head.
        /// 
        /// </summary>
        /// <remarks>
        /// The default value of this property is 0.
        /// </remarks>
        /// <exception cref="CommunicationException">
        /// A  entry could not be found with the specified identifier or they are of different types at the client - service data binding.
        /// </exception>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation(@"The real height of a component. Used to dictate maximum component size per specific head.")]
        [DefaultValue(0)]
        public double RealHeight
        {
            // Like every getter in this class, this only reads the field and never checks
            // IsResourceObject or the service state.
            get
            {
                return _fieldRealHeight;
            }
            // Same flow as MaxDiameter, sending through set_RealHeight_Long and recording under
            // PropertyId.NozzleType_RealHeight; a zero or negative height is not rejected before
            // sending.
            set
            {
                using (new Log4NetRuntimeContextScope("set_double RealHeight"))
                if (IsResourceObject)
                {
                    Logger.DoLog("NozzleType.RealHeight: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                }
                else
                {
                    // The Equals check comes after the resource test, so a resource object logs
                    // its warning even when the value is unchanged.
                    if(_fieldRealHeight.Equals(value)){
                        return;
                    }
                    // Each property opens its own transaction, so setting RealHeight and
                    // MaxDiameter one after the other gives two separate commits.
                    using (TransactionScope txScope = new TransactionScope(SessionInstance))
                    {
                        int retries = 0;
                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);                                                       
                                    }
                                    else
                                    {
                                        // The OID_Long of this object selects the record on the
                                        // service side; the double is sent unchanged, without
                                        // rounding or conversion.
                                        GetChannel().set_RealHeight_Long(OID_Long, value);
                                        // The rollback entry is keyed by this property's own id,
                                        // so undoing it does not touch the other dimensions.
                                        RollbackManager.Set(_fieldRealHeight, PropertyId.NozzleType_RealHeight, this);
                                        _fieldRealHeight = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("NozzleType:double RealHeight: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                        }
                        }
                        // With the attempt limit reached, this Commit still runs but the height
                        // has not changed on either side.
                        txScope.Commit();
                     }
                }
            }
        }

        /// <summary>
        /// 
        /// LowForceNozzle
        /// 
        /// </summary>
        /// <remarks>
        /// The default value of this property is false.
        /// </remarks>
        /// <exception cref="CommunicationException">
        /// A  entry could not be found with the specified identifier or they are of different types at the client - service data binding.
        /// </exception>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation(@"LowForceNozzle")]
        [DefaultValue(false)]
        public bool CanHandleSmallForces
        {
            // Returns the local flag, which can differ from the server only if a change was made
            // there outside this setter.
            get
            {
                return _fieldCanHandleSmallForces;
            }
            // Same guarded retry flow as the numeric setters, with a bool sent through
            // set_CanHandleSmallForces_Long.
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool CanHandleSmallForces"))
                if (IsResourceObject)
                {
                    Logger.DoLog("NozzleType.CanHandleSmallForces: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                }
                else
                {
                    // For a bool, Equals is an exact match, so only a real flip from false to true
                    // or back reaches the service.
                    if(_fieldCanHandleSmallForces.Equals(value)){
                        return;
                    }
                    using (TransactionScope txScope = new TransactionScope(SessionInstance))
                    {
                        int retries = 0;
                        // The lock is taken inside the transaction scope, so the scope exists
                        // before the lock is acquired and is disposed after it is released.
                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);                                                       
                                    }
                                    else
                                    {
                                        // This flag has its own channel method and PropertyId,
                                        // separate from IsLowForce even though both carry the same
                                        // documentation text, so setting one does not set the
                                        // other.
                                        GetChannel().set_CanHandleSmallForces_Long(OID_Long, value);
                                        // The recorded old value is the bool as it was before this
                                        // call, for example false when the caller sets true.
                                        RollbackManager.Set(_fieldCanHandleSmallForces, PropertyId.NozzleType_CanHandleSmallForces, this);
                                        _fieldCanHandleSmallForces = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // The log text names the property and type so the rethrown
                                    // exception can be traced to this setter.
                                    Logger.DoLog("NozzleType:bool CanHandleSmallForces: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                        }
                        }
                        txScope.Commit();
                     }
                }
            }
        }

        /// <summary>
        /// 
        /// LowForce Nozzle
        /// 
        /// </summary>
        /// <remarks>
        /// The default value of this property is false.
        /// </remarks>
        /// <exception cref="CommunicationException">
        /// A  entry could not be found with the specified identifier or they are of different types at the client - service data binding.
        /// </exception>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation(@"LowForce Nozzle")]
        [DefaultValue(false)]
        public bool IsLowForce
        {
            // Holds the IsLowForce flag on its own; nothing in this class keeps it in step with
            // CanHandleSmallForces.
            get
            {
                return _fieldIsLowForce;
            }
            // Follows the shared setter flow, writing through set_IsLowForce_Long and
            // PropertyId.NozzleType_IsLowForce.
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool IsLowForce"))
                if (IsResourceObject)
                {
                    Logger.DoLog("NozzleType.IsLowForce: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                }
                else
                {
                    if(_fieldIsLowForce.Equals(value)){
                        return;
                    }
                    using (TransactionScope txScope = new TransactionScope(SessionInstance))
                    {
                        int retries = 0;
                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // The liveness test is read from the shared session on every
                                    // pass, so a success in another object's setter can let this
                                    // loop send on its next pass.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);                                                       
                                    }
                                    else
                                    {
                                        // The bool is sent directly, unlike the enum property
                                        // below, which is cast to int.
                                        GetChannel().set_IsLowForce_Long(OID_Long, value);
                                        RollbackManager.Set(_fieldIsLowForce, PropertyId.NozzleType_IsLowForce, this);
                                        _fieldIsLowForce = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("NozzleType:bool IsLowForce: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                        }
                        }
                        // A transaction that ends without a successful send is still committed
                        // here, with nothing changed for this property.
                        txScope.Commit();
                     }
                }
            }
        }

        /// <summary>
        /// 
        /// Comments
        /// 
        /// </summary>
        /// <remarks>
        /// The default value of this property is .
        /// </remarks>
        /// <exception cref="CommunicationException">
        /// A  entry could not be found with the specified identifier or they are of different types at the client - service data binding.
        /// </exception>
        [Model(true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        [Documentation(@"Comments")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public DictionaryProxy<int, string> Comments
        {
             // Comments has no setter: the property hands out the dictionary instance held in the
             // field, and callers cannot replace it through this property.
             get
            {
                // The same instance is returned on every read, so callers that keep the reference
                // all see the same dictionary.
                return _fieldComments;
            }
        }

        /// <summary>
        /// 
        /// Determines if the nozzle length is measured and checked at the station
        /// 
        /// </summary>
        /// <remarks>
        /// The default value of this property is @Check.
        /// </remarks>
        /// <exception cref="CommunicationException">
        /// A  entry could not be found with the specified identifier or they are of different types at the client - service data binding.
        /// </exception>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation(@"Determines if the nozzle length is measured and checked at the station")]
        [DefaultValue(ProxyBizTypes.NozzleMeasureMode.Check)]
        public ProxyBizTypes.NozzleMeasureMode NozzleMeasureModeHeight
        {
            // Returns the enum value held locally; the DefaultValue attribute names Check but does
            // not assign the field.
            get
            {
                return _fieldNozzleMeasureModeHeight;
            }
            // Same setter flow, except that the value goes over the channel as an int and the
            // rollback entry keeps the enum.
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.NozzleMeasureMode NozzleMeasureModeHeight"))
                if (IsResourceObject)
                {
                    Logger.DoLog("NozzleType.NozzleMeasureModeHeight: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                }
                else
                {
                    // Enum Equals compares the underlying values, so assigning the current mode
                    // again returns before any transaction is opened.
                    if(_fieldNozzleMeasureModeHeight.Equals(value)){
                        return;
                    }
                    using (TransactionScope txScope = new TransactionScope(SessionInstance))
                    {
                        int retries = 0;
                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);                                                       
                                    }
                                    else
                                    {
                                        // The cast sends the underlying integer of the enum; an
                                        // undefined value such as (NozzleMeasureMode)99 is not
                                        // rejected here and goes to the service as 99.
                                        GetChannel().set_NozzleMeasureModeHeight_Int_Long(OID_Long, (int)value);
                                        // The previous value is recorded as the enum type, not as
                                        // the int that was sent.
                                        RollbackManager.Set(_fieldNozzleMeasureModeHeight, PropertyId.NozzleType_NozzleMeasureModeHeight, this);
                                        // The field is updated only after the int was accepted, so
                                        // a failed send leaves the old mode in place.
                                        _fieldNozzleMeasureModeHeight = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Other exceptions are rethrown after logging, so callers see
                                    // the original exception, not a wrapped one.
                                    Logger.DoLog("NozzleType:ProxyBizTypes.NozzleMeasureMode NozzleMeasureModeHeight: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                        }
                        }
                        txScope.Commit();
                     }
                }
            }
        }

        /// <summary>
        /// 
        /// If true, this overwrites the setting in the component shape. Used for X-series.
        /// 
        /// </summary>
        /// <remarks>
        /// The default value of this property is false.
        /// </remarks>
        /// <exception cref="CommunicationException">
        /// A  entry could not be found with the specified identifier or they are of different types at the client - service data binding.
        /// </exception>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation(@"If true, this overwrites the setting in the component shape. Used for X-series.")]
        [DefaultValue(false)]
        public bool ForceContactlessPickup
        {
            // Returns the local flag; any rule that makes this override a component shape setting
            // is not applied in this getter.
            get
            {
                return _fieldForceContactlessPickup;
            }
            // Shared setter flow with set_ForceContactlessPickup_Long; a warning on a resource
            // object leaves the flag unchanged.
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool ForceContactlessPickup"))
                if (IsResourceObject)
                {
                    Logger.DoLog("NozzleType.ForceContactlessPickup: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                }
                else
                {
                    // An unchanged flag returns before any transaction, lock or channel call.
                    if(_fieldForceContactlessPickup.Equals(value)){
                        return;
                    }
                    using (TransactionScope txScope = new TransactionScope(SessionInstance))
                    {
                        int retries = 0;
                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);                                                       
                                    }
                                    else
                                    {
                                        // The call uses the same GetChannel() as the other
                                        // setters; a CommunicationException or SocketException
                                        // raised here is retried, and anything else ends the
                                        // setter.
                                        GetChannel().set_ForceContactlessPickup_Long(OID_Long, value);
                                        RollbackManager.Set(_fieldForceContactlessPickup, PropertyId.NozzleType_ForceContactlessPickup, this);
                                        _fieldForceContactlessPickup = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("NozzleType:bool ForceContactlessPickup: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                        }
                        }
                        // Commit follows the loop whether it ended by a successful send or by
                        // running out of attempts.
                        txScope.Commit();
                     }
                }
            }
        }

        /// <summary>
        /// 
        /// Marks a Nozzle Type as part of the 01005 advanced technology
        /// 
        /// </summary>
        /// <remarks>
        /// The default value of this property is false.
        /// </remarks>
        /// <exception cref="CommunicationException">
        /// A  entry could not be found with the specified identifier or they are of different types at the client - service data binding.
        /// </exception>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation(@"Marks a Nozzle Type as part of the 01005 advanced technology")]
        [DefaultValue(false)]
        public bool Supports01005
        {
            // Returns the locally held flag for this nozzle type.
            get
            {
                return _fieldSupports01005;
            }
            // Shared setter flow with set_Supports01005_Long and
            // PropertyId.NozzleType_Supports01005.
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool Supports01005"))
                if (IsResourceObject)
                {
                    Logger.DoLog("NozzleType.Supports01005: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                }
                else
                {
                    // As with the other flags, only an actual change from false to true or back
                    // opens a transaction.
                    if(_fieldSupports01005.Equals(value)){
                        return;
                    }
                    using (TransactionScope txScope = new TransactionScope(SessionInstance))
                    {
                        int retries = 0;
                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);                                                       
                                    }
                                    else
                                    {
                                        // If the session has not been marked alive and is not
                                        // initializing, this line is not reached on that pass; the
                                        // forced liveness check runs instead.
                                        GetChannel().set_Supports01005_Long(OID_Long, value);
                                        // The old flag is stored before the assignment so a
                                        // rollback can return the nozzle type to its previous
                                        // setting.
                                        RollbackManager.Set(_fieldSupports01005, PropertyId.NozzleType_Supports01005, this);
                                        _fieldSupports01005 = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("NozzleType:bool Supports01005: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                        }
                        }
                        txScope.Commit();
                     }
                }
            }
        }

        /// <summary>
        /// 
        /// The interfering rotation symmetric outline of the nozzle type.
        /// Important for the calculation of collisions between nozzles and already
        /// placed components on the board.
        /// 
        /// </summary>
        /// <remarks>
        /// The default value of this property is 
        /// </remarks>
        /// <exception cref="CommunicationException">
        /// A  entry could not be found with the specified identifier or they are of different types at the client - service data binding.
        /// </exception>
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        [Documentation(@"The interfering rotation symmetric outline of the nozzle type. Important for the calculation of collisions between nozzles and already placed components on the board.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public RotationSymetricOutline InterferingOutline
        {
             // InterferingOutline is composite and read-only here: the outline object held in the
             // field is returned, and there is no setter to replace it.
             get
            {
                // Every read returns the same reference held in the field.
                return _fieldInterferingOutline;
            }
        }

        /// <summary>
        /// 
        /// The mass of the nozzle in grams. Needed for the calculation of recommended
        /// accelerations of the heads z-axis. 
        /// 
        /// </summary>
        /// <remarks>
        /// The default value of this property is 0.
        /// </remarks>
        /// <exception cref="CommunicationException">
        /// A  entry could not be found with the specified identifier or they are of different types at the client - service data binding.
        /// </exception>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation(@"The mass of the nozzle in grams. Needed for the calculation of recommended accelerations of the heads z-axis.")]
        [DefaultValue(0)]
        public double Mass
        {
            // Returns the mass held locally, with no unit conversion in this class.
            get
            {
                return _fieldMass;
            }
            // Shared setter flow for Mass; no check rejects zero or negative values before they
            // are sent.
            set
            {
                using (new Log4NetRuntimeContextScope("set_double Mass"))
                if (IsResourceObject)
                {
                    Logger.DoLog("NozzleType.Mass: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                }
                else
                {
                    // A mass equal to the stored one, for example 2.5 set twice, returns on the
                    // second call without contacting the service.
                    if(_fieldMass.Equals(value)){
                        return;
                    }
                    using (TransactionScope txScope = new TransactionScope(SessionInstance))
                    {
                        int retries = 0;
                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);                                                       
                                    }
                                    else
                                    {
                                        // The double is sent as given through set_Mass_Long, keyed
                                        // by OID_Long.
                                        GetChannel().set_Mass_Long(OID_Long, value);
                                        // The rollback entry keeps the previous mass under
                                        // PropertyId.NozzleType_Mass.
                                        RollbackManager.Set(_fieldMass, PropertyId.NozzleType_Mass, this);
                                        _fieldMass = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // The log text names Mass so the rethrown exception can be
                                    // traced to this setter.
                                    Logger.DoLog("NozzleType:double Mass: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                        }
                        }
                        txScope.Commit();
                     }
                }
            }
        }

        /// <summary>
        /// 
        /// A coefficient which describes the adhesive behavior of a component
        /// on the nozzle. This is needed for the calculation of recommended
        /// axis accelerations.
        /// 
        /// </summary>
        /// <remarks>
        /// The default value of this property is 0.
        /// </remarks>
        /// <exception cref="CommunicationException">
        /// A  entry could not be found with the specified identifier or they are of different types at the client - service data binding.
        /// </exception>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation(@"A coefficient which describes the adhesive behavior of a component on the nozzle. This is needed for the calculation of recommended axis accelerations.")]
        [DefaultValue(0)]
        public double ComponentAdhesionCoefficient
        {
            // Returns the coefficient last stored by this class; the getter does no calculation
            // with it.
            get
            {
                return _fieldComponentAdhesionCoefficient;
            }
            // Shared setter flow for the adhesion coefficient, with no range or sign check before
            // sending.
            set
            {
                using (new Log4NetRuntimeContextScope("set_double ComponentAdhesionCoefficient"))
                if (IsResourceObject)
                {
                    Logger.DoLog("NozzleType.ComponentAdhesionCoefficient: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                }
                else
                {
                    // NaN matches NaN under Equals, so once NaN is stored, assigning NaN again is
                    // a no-op.
                    if(_fieldComponentAdhesionCoefficient.Equals(value)){
                        return;
                    }
                    using (TransactionScope txScope = new TransactionScope(SessionInstance))
                    {
                        int retries = 0;
                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);                                                       
                                    }
                                    else
                                    {
                                        // The coefficient is sent unchanged; a failed send leaves
                                        // both the field and the rollback record untouched.
                                        GetChannel().set_ComponentAdhesionCoefficient_Long(OID_Long, value);
                                        // The old coefficient is recorded before the field
                                        // changes, keeping the same send, record, assign order as
                                        // every other setter here.
                                        RollbackManager.Set(_fieldComponentAdhesionCoefficient, PropertyId.NozzleType_ComponentAdhesionCoefficient, this);
                                        _fieldComponentAdhesionCoefficient = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("NozzleType:double ComponentAdhesionCoefficient: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                        }
                        }
                        // As in every setter, Commit runs after the loop whether or not a send
                        // succeeded, and is skipped only when an exception escapes.
                        txScope.Commit();
                     }
                }
            }
        }

        #endregion
    }
    #endregion
}

#pragma warning disable 1591
