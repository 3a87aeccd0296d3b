/*
 * Exposes a nozzle type as a client-side proxy whose properties hold locally cached values, and
 * whose writable properties push changes to a remote service through a channel keyed by OID_Long.
 * Every setter here follows the same sequence. It drops writes on resource objects with a warning
 * and skips unchanged values. It then opens a TransactionScope on the session, takes the object's
 * lock, and loops until the channel call succeeds or the session's retry limit is reached. After a
 * successful remote call, the old value goes to RollbackManager, the field is overwritten and the
 * session is flagged alive, and Commit closes the scope. Getters only read the cached fields and
 * never contact the service.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    /// <summary>
    /// NozzleType
    /// </summary>
    public sealed partial class NozzleType : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.ICustomizableResourceObject, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        /// <summary>
        /// Returns or sets the value for the property "RealHeight".
        /// Returns or sets the data value.
        /// </summary>
        /// <remarks>
        /// The real height of a component. Used to dictate maximum component size per specific head.
        /// </remarks>
        /// <DefaultValue>
        /// 0
        /// </DefaultValue>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("The real height of a component. Used to dictate maximum component size per specific" +
            " head.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)] 
        public double RealHeight {
            // The getter reads only the cached field. It takes no lock and makes no service call,
            // so it returns whatever was last stored in the field, which may differ from the
            // server's current value.
            get {
                return _fieldRealHeight;
            }
            // The setter sends the new height to the service first and caches it locally only
            // after that call returns without throwing.
            set {
                // Resource objects are treated as read-only here. The write is dropped after a
                // warning and no exception is raised, so the only signals a caller gets are the
                // log entry and an unchanged getter value.
                if (IsResourceObject)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType.RealHeight: Calling setter on a Resource object will just return. Please adjust th" +
                            "e client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
                    // The early return leaves the field, the rollback record and the session
                    // untouched.
                    return;
                }

                // Check if incoming value already stored
                if (_fieldRealHeight.Equals(value))
                {
                    // Nothing to do
                    return;
                }
                // Code reaches this point only when double.Equals reports a difference. That
                // method treats NaN as equal to NaN and 0.0 as equal to -0.0, so storing -0.0 over
                // 0.0 never reaches the service. The scope opens before the lock and wraps the
                // whole retry loop, so it spans every attempt for this one set.
                using(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    // retryAttempt counts attempts for this call only and starts at zero. It
                    // changes only when passed by ref to the two helper methods, so the loop
                    // relies on them to move it toward MaxNumberOfRetryAttempts.
                    int retryAttempt = 0;
                    // The lock on LockObject keeps the remote call, the rollback record and the
                    // field write together. Two threads setting properties under the same lock
                    // object cannot interleave those three steps.
                    lock (this.LockObject)
                    {
                        // If MaxNumberOfRetryAttempts is zero or negative, the body never runs. No
                        // service call is made, the field keeps its value, and Commit below is
                        // still reached.
                        while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            // Each pass of the loop is one attempt. Only the two communication
                            // exception types keep the loop going after a failure.
                            try
                            {
                                // A session that is neither alive nor initializing is probed
                                // before any write. While the session is initializing, the write
                                // goes straight to the channel even if the alive flag is false.
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    // ForceCheckAlive gets retryAttempt by ref, so the probe may
                                    // change the count. The following continue re-tests the loop
                                    // condition instead of calling the channel.
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                                    // Skipping to the loop test means a session still marked dead
                                    // after the probe is probed again on the next pass, until the
                                    // count reaches the limit.
                                    continue;
                                }
                                // The remote write comes first. If it throws, neither the rollback
                                // record nor the cached field is touched, so local state still
                                // holds the previously cached value.
                                GetChannel().set_RealHeight_Long(
                                    this.OID_Long ,  value);
                                // RollbackManager receives the previous value before the field is
                                // overwritten, together with the property id that identifies which
                                // property it belongs to. Swapping this line with the next would
                                // hand it the new value instead.
                                RollbackManager.Set(this._fieldRealHeight, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_RealHeight, this);
                                // The cached value changes only after the service accepted the
                                // write, so the getter never shows a height the channel call
                                // rejected with an exception.
                                this._fieldRealHeight = value;
                                // Marking the session alive after a success lets later setters on
                                // this session skip the probe at the top of their loops.
                                this.SessionInstance.IsServiceAlive = true;

                                // break is the only normal exit after a successful write. Without
                                // it, the loop would send the same value again on every pass.
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            {
                                // A communication failure goes to the helper with the attempt
                                // counter, and then the loop goes round again. If the counter
                                // reaches the limit, the loop ends with the field unchanged.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                // Socket failures get the same handling as communication failures:
                                // the helper receives the counter by ref, then the next attempt
                                // starts at the top of the loop.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, this.SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                // Any other exception is logged at Error level with the property's
                                // type and name.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType:double RealHeight: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                // The bare throw keeps the original stack trace. Control leaves
                                // the using block without reaching Commit, so the scope is only
                                // disposed.
                                throw;
                            }
                        }
                    }
                    // Commit runs once after the loop, whether the loop ended by break or by
                    // reaching the retry limit. Only an exception escaping the loop skips it.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Returns or sets the value for the property "CanHandleSmallForces".
        /// Returns or sets the data value.
        /// </summary>
        /// <DefaultValue>
        /// false
        /// </DefaultValue>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("LowForceNozzle")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)] 
        public bool CanHandleSmallForces {
            // Returns the cached flag without a service call. Its declared default is false.
            get {
                return _fieldCanHandleSmallForces;
            }
            set {
                // A resource object keeps its flag. The warning names this property, so the log
                // shows which setter was called.
                if (IsResourceObject)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType.CanHandleSmallForces: Calling setter on a Resource object will just return. P" +
                            "lease adjust the client code to check if IsResourceObject before making calls." +
                            "", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
                    // No transaction is opened on this path.
                    return;
                }

                // Check if incoming value already stored
                if (_fieldCanHandleSmallForces.Equals(value))
                {
                    // Nothing to do
                    return;
                }
                // For a bool, only an actual flip reaches this scope. For example, storing false
                // while false is cached returns early, with no transaction and no remote call.
                using(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    // The counter is local to this set call, so a failed set earlier does not
                    // shorten the retries here.
                    int retryAttempt = 0;
                    // The lock object is shared by all setters of this instance, so a flag change
                    // waits for any other property write in progress.
                    lock (this.LockObject)
                    {
                        // The loop bound is read from the session on each pass rather than copied
                        // once.
                        while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The liveness test is the same as in the other setters: skip the
                                // probe only when the session is alive or still initializing.
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    // After the probe, the loop test decides whether another
                                    // attempt remains.
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                                    continue;
                                }
                                // Sends the flag through its own channel operation, keyed by
                                // OID_Long. It is followed by the same rollback record, field
                                // write and alive flag as the other setters.
                                GetChannel().set_CanHandleSmallForces_Long(
                                    this.OID_Long ,  value);
                                // The old flag is recorded under NozzleType_CanHandleSmallForces,
                                // not under the IsLowForce id.
                                RollbackManager.Set(this._fieldCanHandleSmallForces, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_CanHandleSmallForces, this);
                                this._fieldCanHandleSmallForces = value;
                                // Any setter that succeeds sets this session-wide flag, not just
                                // this property.
                                this.SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            {
                                // After the helper runs, the loop may try the flag write again
                                // with the same value.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                // A socket failure follows the same retry path as a communication
                                // failure.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, this.SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType:bool CanHandleSmallForces: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                // Rethrowing here leaves both the cached flag and the rollback
                                // record as they were before the call.
                                throw;
                            }
                        }
                    }
                    // Reached after a successful write or after the retry limit is reached.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Returns or sets the value for the property "IsLowForce".
        /// Returns or sets the data value.
        /// </summary>
        /// <DefaultValue>
        /// false
        /// </DefaultValue>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("LowForce Nozzle")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)] 
        public bool IsLowForce {
            // Returns the cached flag only. This flag is separate from CanHandleSmallForces:
            // neither setter reads or changes the other's field.
            get {
                return _fieldIsLowForce;
            }
            set {
                // Resource objects ignore the assignment and log a warning at Warn level.
                if (IsResourceObject)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType.IsLowForce: Calling setter on a Resource object will just return. Please adju" +
                            "st the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
                    return;
                }

                // Check if incoming value already stored
                if (_fieldIsLowForce.Equals(value))
                {
                    // Nothing to do
                    return;
                }
                // Only a change from the cached value opens a transaction. Setting true when true
                // is cached does nothing.
                using(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    // Starts at zero for every set, whatever the earlier calls consumed.
                    int retryAttempt = 0;
                    lock (this.LockObject)
                    {
                        // The loop continues while the counter is below the session's maximum. The
                        // counter moves only inside the helper calls.
                        while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Writes made during session initialization bypass the probe even
                                // when the alive flag is false.
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                                    continue;
                                }
                                // The flag is passed as is to the channel, with no conversion.
                                GetChannel().set_IsLowForce_Long(
                                    this.OID_Long ,  value);
                                // Records the old flag before the local field is overwritten on
                                // the next line.
                                RollbackManager.Set(this._fieldIsLowForce, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_IsLowForce, this);
                                this._fieldIsLowForce = value;
                                this.SessionInstance.IsServiceAlive = true;

                                // Leaves the retry loop as soon as the write has succeeded.
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            {
                                // The loop continues after the helper returns.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                // Socket errors use the same helper and counter.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, this.SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                // Unexpected failures are logged and rethrown. The cached flag
                                // stays as it was.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType:bool IsLowForce: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit follows the loop on every path that does not throw.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Returns the value of the field or property 'Comments'.
        /// Collection of tokenized comments used for filtering and querying
        /// </summary>
        /// <DefaultValue>
        /// Nothing
        /// </DefaultValue>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Comments")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType( // This property is implemented by a collection, here are its generic arguments defined
            "int", 
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key,
            1 /* as second generic argument*/, 
            Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int, 
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CommentCollection_Token1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType( // This property is implemented by a collection, here are its generic arguments defined
            "string", 
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key,
            1 /* as second generic argument*/, 
            Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.String, 
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CommentCollection_Token2)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)] 
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string> Comments {
            // This property has only a getter, so callers cannot replace the collection instance
            // through it. The getter returns the same backing dictionary each time and makes no
            // service call. The CollectionType attributes declare an int key and a string value.
            get {
                return _fieldComments;
            }
        }

        /// <summary>
        /// Returns or sets the value for the property "NozzleMeasureModeHeight".
        /// Returns or sets the data value.
        /// </summary>
        /// <remarks>
        /// Determines if the nozzle length is measured and checked at the station
        /// </remarks>
        /// <DefaultValue>
        /// Check
        /// </DefaultValue>
        [System.ComponentModel.DefaultValueAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.NozzleMeasureMode.Check)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Determines if the nozzle length is measured and checked at the station")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)] 
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.NozzleMeasureMode NozzleMeasureModeHeight {
            // Returns the cached enum value. Its declared default is NozzleMeasureMode.Check.
            get {
                return _fieldNozzleMeasureModeHeight;
            }
            set {
                // A resource object keeps its measure mode. The warning is the only effect.
                if (IsResourceObject)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType.NozzleMeasureModeHeight: Calling setter on a Resource object will just return." +
                            " Please adjust the client code to check if IsResourceObject before making calls" +
                            ".", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
                    return;
                }

                // Check if incoming value already stored
                if (_fieldNozzleMeasureModeHeight.Equals(value))
                {
                    // Nothing to do
                    return;
                }
                // Enum Equals compares the underlying values, so assigning the value already
                // cached returns before this scope opens.
                using(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    // The counter is reset to zero for this set.
                    int retryAttempt = 0;
                    lock (this.LockObject)
                    {
                        // Each pass below is one attempt at the remote write.
                        while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Probe the session only if it is not alive and not initializing.
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                                    continue;
                                }
                                // The enum is cast to int for the channel, and the setter itself
                                // does no range check. Any value of the enum type, named or not,
                                // is sent as its underlying integer.
                                GetChannel().set_NozzleMeasureModeHeight_Int_Long(
                                    this.OID_Long , (int) value);
                                // RollbackManager gets the enum value itself, not the int sent to
                                // the channel.
                                RollbackManager.Set(this._fieldNozzleMeasureModeHeight, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_NozzleMeasureModeHeight, this);
                                // The field stores the enum value, so the getter returns exactly
                                // what was assigned.
                                this._fieldNozzleMeasureModeHeight = value;
                                this.SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            {
                                // A communication error moves to the next attempt through the
                                // helper.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                // A socket error moves to the next attempt the same way.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, this.SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType:ProxyBizTypes.NozzleMeasureMode NozzleMeasureModeHeight: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                // Rethrow keeps the stack trace, and the cached mode is unchanged.
                                throw;
                            }
                        }
                    }
                    // Closes the transaction once the loop is done.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Returns or sets the value for the property "ForceContactlessPickup".
        /// Returns or sets the data value.
        /// </summary>
        /// <remarks>
        /// If true, this overwrites the setting in the component shape. Used for X-series.
        /// </remarks>
        /// <DefaultValue>
        /// false
        /// </DefaultValue>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("If true, this overwrites the setting in the component shape. Used for X-series.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)] 
        public bool ForceContactlessPickup {
            // Returns the cached flag only. Its declared default is false.
            get {
                return _fieldForceContactlessPickup;
            }
            set {
                // On a resource object the flag stays as it is and a warning is logged.
                if (IsResourceObject)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType.ForceContactlessPickup: Calling setter on a Resource object will just retur" +
                            "n. Please adjust the client code to check if IsResourceObject before making cal" +
                            "ls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
                    return;
                }

                // Check if incoming value already stored
                if (_fieldForceContactlessPickup.Equals(value))
                {
                    // Nothing to do
                    return;
                }
                // Reached only when the new flag differs from the cached one.
                using(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    // Each set call gets its own attempt count.
                    int retryAttempt = 0;
                    lock (this.LockObject)
                    {
                        // The number of attempts is bounded by the session, not by this class.
                        while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Same liveness rule as the other setters.
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                                    continue;
                                }
                                // The server call happens before any local change, so a failure
                                // here leaves the proxy's cached flag untouched.
                                GetChannel().set_ForceContactlessPickup_Long(
                                    this.OID_Long ,  value);
                                // The old value is recorded under this property's own id.
                                RollbackManager.Set(this._fieldForceContactlessPickup, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_ForceContactlessPickup, this);
                                // Updated only after the remote write returned without throwing.
                                this._fieldForceContactlessPickup = value;
                                this.SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            {
                                // The helper gets the counter, and the loop then retries the same
                                // write.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                // Socket errors take the same retry path.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, this.SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType:bool ForceContactlessPickup: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                // Rethrown after logging. The scope is disposed without Commit.
                                throw;
                            }
                        }
                    }
                    // Runs once the loop has exited normally.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Returns or sets the value for the property "Supports01005".
        /// Returns or sets the data value.
        /// </summary>
        /// <remarks>
        /// Marks a Nozzle Type as part of the 01005 advanced technology
        /// </remarks>
        /// <DefaultValue>
        /// false
        /// </DefaultValue>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Marks a Nozzle Type as part of the 01005 advanced technology")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)] 
        public bool Supports01005 {
            // Returns the cached flag without contacting the service.
            get {
                return _fieldSupports01005;
            }
            set {
                // Resource objects never change this flag through the setter.
                if (IsResourceObject)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType.Supports01005: Calling setter on a Resource object will just return. Ple" +
                            "ase adjust the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
                    return;
                }

                // Check if incoming value already stored
                if (_fieldSupports01005.Equals(value))
                {
                    // Nothing to do
                    return;
                }
                // Skipped entirely when the value is unchanged.
                using(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int retryAttempt = 0;
                    // Shares this instance's lock with every other setter on the class.
                    lock (this.LockObject)
                    {
                        while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // When the session is flagged dead outside initialization, probe
                                // first.
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                                    continue;
                                }
                                // The bool is sent unchanged, keyed by this object's OID_Long.
                                GetChannel().set_Supports01005_Long(
                                    this.OID_Long ,  value);
                                // Old value first, then the overwrite on the next line.
                                RollbackManager.Set(this._fieldSupports01005, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_Supports01005, this);
                                this._fieldSupports01005 = value;
                                // A success here also clears a dead-session state for later calls.
                                this.SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            {
                                // Retry through the helper after a communication failure.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                // Retry through the helper after a socket failure.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, this.SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType:bool Supports01005: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                // Other failures end the set with an exception.
                                throw;
                            }
                        }
                    }
                    // Commit after the loop.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Returns the value of the field or property 'InterferingOutline'.
        /// Interfering outline of nozzle type.
        /// </summary>
        /// <DefaultValue>
        /// Nothing
        /// </DefaultValue>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("The interfering rotation symmetric outline of the nozzle type. Important for the" +
            " calculation of collisions between nozzles and already placed components on the" +
            " board.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)] 
        public RotationSymetricOutline InterferingOutline {
            // The outline is a composite with only a getter. The property always returns the
            // backing instance without a service call, and this class gives no way to replace it.
            get {
                return _fieldInterferingOutline;
            }
        }

        /// <summary>
        /// Returns or sets the value for the property "Mass".
        /// Returns or sets the data value.
        /// </summary>
        /// <remarks>
        /// The mass of the nozzle in grams. Needed for the calculation of recommended accelerations of the heads z-axis.
        /// </remarks>
        /// <DefaultValue>
        /// 0
        /// </DefaultValue>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("The mass of the nozzle in grams. Needed for the calculation of recommended acce" +
            "lerations of the heads z-axis.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)] 
        public double Mass {
            // Returns the cached mass. Its declared default is 0.
            get {
                return _fieldMass;
            }
            set {
                // Mass on a resource object is not writable through this setter.
                if (IsResourceObject)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType.Mass: Calling setter on a Resource object will just return. Please adjus" +
                            "t the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
                    return;
                }

                // Check if incoming value already stored
                if (_fieldMass.Equals(value))
                {
                    // Nothing to do
                    return;
                }
                // Because double.Equals is used, assigning NaN while NaN is cached returns early.
                // Assigning 0.0 while -0.0 is cached also returns early.
                using(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    // Counter for this set call only.
                    int retryAttempt = 0;
                    lock (this.LockObject)
                    {
                        // Loop until a break, a rethrow, or the counter reaching the session
                        // limit.
                        while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Probe only a dead session that is not initializing.
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                                    continue;
                                }
                                // The double is passed as is, with no rounding or range check in
                                // this setter.
                                GetChannel().set_Mass_Long(
                                    this.OID_Long ,  value);
                                // Records the mass held before this set.
                                RollbackManager.Set(this._fieldMass, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_Mass, this);
                                this._fieldMass = value;
                                // The session counts as alive after any successful write.
                                this.SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            {
                                // A communication failure is retried after the helper runs.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                // A socket failure is retried after the helper runs.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, this.SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType:double Mass: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                // Other exceptions leave the cached mass unchanged and propagate.
                                throw;
                            }
                        }
                    }
                    // Commit closes the scope after the loop.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Returns or sets the value for the property "ComponentAdhesionCoefficient".
        /// Returns or sets the data value.
        /// </summary>
        /// <remarks>
        /// A coefficient which describes the adhesive behavior of a component on the nozzle. This is needed for the calculation of recommended axis accelerations.
        /// </remarks>
        /// <DefaultValue>
        /// 0
        /// </DefaultValue>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("A coefficient which describes the adhesive behavior of a component on the nozzle" +
            ". This is needed for the calculation of recommended axis accelerations.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)] 
        public double ComponentAdhesionCoefficient {
            // Returns the cached coefficient only.
            get {
                return _fieldComponentAdhesionCoefficient;
            }
            set {
                // Resource objects keep their coefficient. The call only logs a warning.
                if (IsResourceObject)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType.ComponentAdhesionCoefficient: Calling setter on a Resource object will ju" +
                            "st return. Please adjust the client code to check if IsResourceObject before ma" +
                            "king calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
                    return;
                }

                // Check if incoming value already stored
                if (_fieldComponentAdhesionCoefficient.Equals(value))
                {
                    // Nothing to do
                    return;
                }
                // Opened only for a value that differs under double.Equals.
                using(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int retryAttempt = 0;
                    lock (this.LockObject)
                    {
                        // The same retry bound as the other setters applies.
                        while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Skip the probe while the session is initializing.
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                                    continue;
                                }
                                // Writes the coefficient remotely before any local change.
                                GetChannel().set_ComponentAdhesionCoefficient_Long(
                                    this.OID_Long ,  value);
                                // The rollback record holds the coefficient cached before this
                                // set.
                                RollbackManager.Set(this._fieldComponentAdhesionCoefficient, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_ComponentAdhesionCoefficient, this);
                                // The cache follows the server only after a successful call.
                                this._fieldComponentAdhesionCoefficient = value;
                                this.SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            {
                                // A communication error is handed to the helper, and the loop
                                // continues.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                // A socket error is handed to the helper, and the loop continues.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, this.SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType:double ComponentAdhesionCoefficient: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                // Rethrown unchanged after logging at Error level.
                                throw;
                            }
                        }
                    }
                    // Commit once the retries are done.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Returns or sets the value for the property "DpMomentOfInertia".
        /// Returns or sets the data value.
        /// </summary>
        /// <remarks>
        /// Moment of inertia of the nozzle type relative to the Z-Axis used to parameterize the DP Axis drive controller.
        /// </remarks>
        /// <DefaultValue>
        /// 0
        /// </DefaultValue>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(0, 1000000)]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Moment of inertia of the nozzle type relative to the Z-Axis used to parameteriz" +
            "e the DP Axis drive controller.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)] 
        public double DpMomentOfInertia {
            // Returns the cached moment of inertia only.
            get {
                return _fieldDpMomentOfInertia;
            }
            set {
                // Resource objects are skipped before any range or equality check.
                if (IsResourceObject)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType.DpMomentOfInertia: Calling setter on a Resource object will just return" +
                            ". Please adjust the client code to check if IsResourceObject before making call" +
                            "s.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
                    return;
                }

                // Check if incoming value already stored
                if (_fieldDpMomentOfInertia.Equals(value))
                {
                    // Nothing to do
                    return;
                }
                // The RangeValueAttribute declares 0 to 1000000, but this setter makes no
                // comparison against it. A value such as 2000000 that differs from the cached one
                // reaches this scope.
                using(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int retryAttempt = 0;
                    lock (this.LockObject)
                    {
                        // The attempt limit comes from the session.
                        while (retryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Probe a dead session before writing, unless it is initializing.
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempt);
                                    continue;
                                }
                                // Sends the value exactly as assigned.
                                GetChannel().set_DpMomentOfInertia_Long(
                                    this.OID_Long ,  value);
                                // The prior value goes to RollbackManager before the overwrite.
                                RollbackManager.Set(this._fieldDpMomentOfInertia, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_DpMomentOfInertia, this);
                                this._fieldDpMomentOfInertia = value;
                                // Marks the session alive for the setters that follow.
                                this.SessionInstance.IsServiceAlive = true;

                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            {
                                // Communication failures are retried through the helper.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                // Socket failures are retried through the helper.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, this.SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType:double DpMomentOfInertia: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                // Any other failure propagates after logging, and the field is
                                // unchanged.
                                throw;
                            }
                        }
                    }
                    // Commit runs after the loop unless an exception escaped.
                    scope.Commit();
                }
            }
        }
    }
}
