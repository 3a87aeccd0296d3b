/*
 * Holds the CAD import-format settings of one object as local fields: coordinate, angle and column
 * positions, top and bottom list names, rotation directions and angle offsets. Every change is
 * pushed to a remote service through the channel from GetChannel, addressed by OID_Long. Getters
 * only read the local fields. Each setter runs the same sequence: return early on an equal value,
 * open a TransactionScope on SessionInstance, take LockObject, then retry the remote call until it
 * succeeds or tryCounter reaches SessionInstance.MaxNumberOfRetryAttempts. A successful call
 * records the old value with RollbackManager, stores the new value and sets IsServiceAlive to
 * true, while Commit runs only if no exception escapes the loop.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class CadWizardFormat : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        
        /// <summary>
        /// <para>XPosition Property (ICadWizardFormat)&#xA;X coordinates of placement data imported from a CAD file.</para>
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("X coordinates of placement data imported from a CAD file.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification="Generic rethrow.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification="Will change for all types.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated code will not change.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2200:RethrowToPreserveStackDetails", Justification="Generic rethrow.")]
        public int XPosition {
            // Returns the locally held value and makes no service call. A read therefore shows the
            // last value this proxy stored, not a fresh value from the service.
            get {
                return this._fieldXPosition;
            }
            set {
                // An unchanged value returns here before any transaction, lock or remote call, so
                // no rollback entry is recorded either. For example, setting 10 when the field
                // already holds 10 does nothing at all.
                if (_fieldXPosition.Equals(value))
                {
                    return;
                }
                // The scope is opened outside the lock and wraps the whole retry loop. Its
                // disposal at the end of the using block runs whether the loop ends normally or an
                // exception escapes it.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope __trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    // The counter is local, so each set starts with a fresh retry budget. Nothing
                    // in this method increments it; it changes only through the ref parameter
                    // passed to ReliableChannelHelper.
                    int tryCounter = 0;
                    // The lock is held across the remote call and every retry. Another setter
                    // using the same LockObject waits until this whole sequence has finished.
                    lock (LockObject)
                    {
                        // The condition is tested before each pass. If MaxNumberOfRetryAttempts is
                        // zero or less, the body never runs: no remote call is made, the field
                        // keeps its old value, and execution still reaches Commit.
                        while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // When the service is marked not alive and the session is not
                                // initializing, this pass makes no remote call. During
                                // initialization the call is attempted even if IsServiceAlive is
                                // false.
                                if (!SessionInstance.IsServiceAlive
                                    && !SessionInstance.IsInitializing)
                                {
                                    // tryCounter is passed by ref, so any change the helper makes
                                    // is what the while condition tests on the next pass. That is
                                    // the only way this branch can move the loop toward its limit.
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
                                }
                                else
                                {
                                    // The remote set comes first, so if it throws, the rollback
                                    // entry and the field update below are skipped. The local
                                    // field therefore never takes a value whose remote call threw.
                                    GetChannel().set_XPosition_Long(OID_Long, value);
                                    // The old value is recorded because _fieldXPosition has not
                                    // been overwritten yet. For a change from 10 to 25, the
                                    // service gets 25, RollbackManager gets 10 under the XPosition
                                    // property id, and the field then becomes 25. Placing this
                                    // after the assignment would record 25 instead.
                                    RollbackManager.Set(_fieldXPosition, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_XPosition, this);
                                    _fieldXPosition = value;
                                    // A completed call marks the service reachable on the shared
                                    // session. Later setters of any property then take the
                                    // remote-call branch instead of the alive check.
                                    SessionInstance.IsServiceAlive = true;
                                    // Leaving the loop right after the first success means a
                                    // changed value is sent once per set. Without the break, the
                                    // loop would call the service again with the same value.
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                // Communication faults are not rethrown here. The helper receives
                                // the exception and the counter by ref, and the while condition
                                // then decides whether another pass is made.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tryCounter, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                // Socket failures are handled the same way as communication
                                // faults, so they also stay inside the loop instead of propagating
                                // to the caller.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tryCounter, socketException, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                // Any other exception type is logged at Error level with the type
                                // and property name, and ends the set at once without a retry.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:int XPosition: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                // A bare throw keeps the original stack trace. The exception
                                // leaves both the lock and the using block, so the Commit below is
                                // skipped.
                                throw;
                            }
                        }
                    }
                    // This is reached after a successful break, or when the counter reaches the
                    // limit with no exception escaping. In both cases the scope is committed
                    // before it is disposed.
                    __trans.Commit();
                }
            }
        }
        
        /// <summary>
        /// <para>YPosition Property (ICadWizardFormat)&#xA;Y coordinates of placement data imported from a CAD file.</para>
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Y coordinates of placement data imported from a CAD file.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification="Generic rethrow.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification="Will change for all types.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated code will not change.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2200:RethrowToPreserveStackDetails", Justification="Generic rethrow.")]
        public int YPosition {
            // Returns the cached Y value without taking LockObject or looking at IsServiceAlive,
            // so a read never waits on a setter that is retrying.
            get {
                return this._fieldYPosition;
            }
            set {
                // Integer comparison is exact. Setting 0 over 0 returns here, while setting -1
                // over 0 goes through the full remote sequence.
                if (_fieldYPosition.Equals(value))
                {
                    return;
                }
                // Each changed Y value gets its own TransactionScope on the same SessionInstance
                // used by every other setter of this object.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope __trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    // A fresh counter per call: a failed earlier set of another property does not
                    // shrink the attempts available here.
                    int tryCounter = 0;
                    // Writers are serialized on LockObject while the getter above stays lock-free,
                    // so a read during a retry returns the old value.
                    lock (LockObject)
                    {
                        // MaxNumberOfRetryAttempts and tryCounter are both read fresh on every
                        // pass, so changes made by the helper take effect on the next test.
                        while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Both session flags are re-read on every pass. If the alive flag
                                // becomes true between passes, the next pass attempts the remote
                                // call.
                                if (!SessionInstance.IsServiceAlive
                                    && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
                                }
                                else
                                {
                                    // OID_Long identifies this object to the service, and the int
                                    // is sent unchanged, with no conversion or range check in this
                                    // setter.
                                    GetChannel().set_YPosition_Long(OID_Long, value);
                                    // Captures the pre-change Y value. Changing 40 to 55 hands
                                    // RollbackManager the value 40 tagged
                                    // CadWizardFormat_YPosition.
                                    RollbackManager.Set(_fieldYPosition, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_YPosition, this);
                                    // The field is updated only after both the remote call and the
                                    // rollback record have completed without throwing.
                                    _fieldYPosition = value;
                                    SessionInstance.IsServiceAlive = true;
                                    // Ends the retry loop so the lock is released and the scope is
                                    // committed.
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                // After this returns, the loop re-tests tryCounter against the
                                // limit to choose between another attempt and falling through to
                                // Commit.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tryCounter, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tryCounter, socketException, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                // The log text names the owning type and the property, so errors
                                // from different setters can be told apart in the log.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:int YPosition: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                // Rethrows with the original stack. The lock is released and the
                                // scope is disposed without Commit.
                                throw;
                            }
                        }
                    }
                    // Commit covers only the single Y change made in this call.
                    __trans.Commit();
                }
            }
        }
        
        /// <summary>
        /// <para>AnglePosition Property (ICadWizardFormat)&#xA;Angle of placement data imported from a CAD file.</para>
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Angle of placement data imported from a CAD file.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification="Generic rethrow.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification="Will change for all types.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated code will not change.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2200:RethrowToPreserveStackDetails", Justification="Generic rethrow.")]
        public int AnglePosition {
            // Returns the stored angle. No unit conversion or normalization happens on read.
            get {
                return this._fieldAnglePosition;
            }
            set {
                // Compared as an int, so 90 over 90 returns early, while 90 over 450 is treated as
                // a change even though the two may describe the same orientation.
                if (_fieldAnglePosition.Equals(value))
                {
                    return;
                }
                // A separate transaction per angle change, even when other properties of this
                // object are set right before or after.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope __trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int tryCounter = 0;
                    // The same LockObject guards all setters here, so an angle change and, for
                    // example, a YPosition change from two threads run one after the other.
                    lock (LockObject)
                    {
                        // Retries end when tryCounter reaches the session's limit. With a limit of
                        // 3 and a helper that adds one per failure, at most three attempts are
                        // made.
                        while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The alive check is skipped while the session is initializing, so
                                // values set during startup reach the service without a prior
                                // check.
                                if (!SessionInstance.IsServiceAlive
                                    && !SessionInstance.IsInitializing)
                                {
                                    // No remote call happens in this pass. Only the helper runs,
                                    // with the counter passed by ref.
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
                                }
                                else
                                {
                                    // The angle is passed as is: 450 is sent as 450, not reduced
                                    // to 90.
                                    GetChannel().set_AnglePosition_Long(OID_Long, value);
                                    // The rollback entry receives the angle held before this call,
                                    // because the assignment below has not run yet.
                                    RollbackManager.Set(_fieldAnglePosition, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_AnglePosition, this);
                                    _fieldAnglePosition = value;
                                    // Sets the shared session flag, which also affects every other
                                    // proxy object using this SessionInstance.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                // Handled without leaving the loop; the next pass re-reads both
                                // the counter and IsServiceAlive.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tryCounter, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tryCounter, socketException, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                // Logs only exceptions that are neither communication nor socket
                                // errors, then stops the set.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:int AnglePosition: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commits once the loop has ended without an escaping exception.
                    __trans.Commit();
                }
            }
        }
        
        /// <summary>
        /// <para>SidePos Property (ICadWizardFormat)&#xA;Column position of BoardSide data in CAD file to be imported.</para>
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Column position of BoardSide data in CAD file to be imported.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification="Generic rethrow.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification="Will change for all types.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated code will not change.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2200:RethrowToPreserveStackDetails", Justification="Generic rethrow.")]
        public int SidePos {
            // Returns the stored column index of the board side data.
            get {
                return this._fieldSidePos;
            }
            set {
                // Equal indexes return early with no service call, so re-entering the same column
                // costs nothing.
                if (_fieldSidePos.Equals(value))
                {
                    return;
                }
                // The scope wraps the whole retried call, and its lifetime ends with this using
                // block.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope __trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int tryCounter = 0;
                    lock (LockObject)
                    {
                        // The counter starts at zero, so with a positive limit at least one pass
                        // always runs.
                        while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // A dead service outside initialization routes this pass to the
                                // helper instead of the channel.
                                if (!SessionInstance.IsServiceAlive
                                    && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
                                }
                                else
                                {
                                    // No range check is made on the column index here. A value of
                                    // -1 is sent to the service exactly as given.
                                    GetChannel().set_SidePos_Long(OID_Long, value);
                                    // Records the previous column index under the SidePos property
                                    // id before the local field changes.
                                    RollbackManager.Set(_fieldSidePos, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_SidePos, this);
                                    // Ordering matters here: the field changes only after the
                                    // service call and the rollback record both return normally.
                                    _fieldSidePos = value;
                                    SessionInstance.IsServiceAlive = true;
                                    // Stops retrying as soon as the value has been sent.
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                // Communication errors are passed on together with the live
                                // counter, so retry bookkeeping stays in the helper.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tryCounter, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tryCounter, socketException, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                // The message names SidePos, and the exception object itself is
                                // passed to the logger.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:int SidePos: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                // Propagates to the caller, and the using block disposes the scope
                                // uncommitted.
                                throw;
                            }
                        }
                    }
                    // Commits after the loop, including the case where the counter ran out with no
                    // exception.
                    __trans.Commit();
                }
            }
        }
        
        /// <summary>
        /// <para>CommentPos Property (ICadWizardFormat)&#xA;Column position of user comments in CAD file to be imported.</para>
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Column position of user comments in CAD file to be imported.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification="Generic rethrow.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification="Will change for all types.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated code will not change.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2200:RethrowToPreserveStackDetails", Justification="Generic rethrow.")]
        public int CommentPos {
            // Returns the stored column index of the comment data, read locally.
            get {
                return this._fieldCommentPos;
            }
            set {
                // Setting the same column again is a no-op: no transaction, no lock and no
                // rollback entry.
                if (_fieldCommentPos.Equals(value))
                {
                    return;
                }
                // Each changed column value gets a fresh scope on SessionInstance.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope __trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int tryCounter = 0;
                    // The lock spans the whole retry loop, so a slow service delays other setters
                    // of this object for that time.
                    lock (LockObject)
                    {
                        while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Evaluated on every pass, so the branch taken can differ between
                                // attempts.
                                if (!SessionInstance.IsServiceAlive
                                    && !SessionInstance.IsInitializing)
                                {
                                    // The helper may change tryCounter through the ref argument
                                    // before the condition is tested again.
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
                                }
                                else
                                {
                                    // The column index is sent as an int with no validation in
                                    // this setter.
                                    GetChannel().set_CommentPos_Long(OID_Long, value);
                                    // For a change from 3 to 7, RollbackManager receives 3 under
                                    // CadWizardFormat_CommentPos.
                                    RollbackManager.Set(_fieldCommentPos, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_CommentPos, this);
                                    _fieldCommentPos = value;
                                    // Marks the session alive only after a call that returned
                                    // without throwing.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                // The set is not aborted here. Control returns to the loop test
                                // after the helper runs.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tryCounter, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tryCounter, socketException, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                // Unexpected exceptions are logged with the property name, and the
                                // exception object is kept for the log entry.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:int CommentPos: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // The transaction is committed only on the non-throwing path out of the loop.
                    __trans.Commit();
                }
            }
        }
        
        /// <summary>
        /// <para>TopName Property (ICadWizardFormat)&#xA;Name of a placement list associated with the topside of a board from an imported CAD file.</para>
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(50)]
        [System.ComponentModel.DefaultValue("")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Name of a placement list associated with the topside of a board from an imported CAD file.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification="Generic rethrow.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification="Will change for all types.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated code will not change.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2200:RethrowToPreserveStackDetails", Justification="Generic rethrow.")]
        public string TopName {
            // Returns the stored top-side list name as it was last set through this proxy.
            get {
                return this._fieldTopName;
            }
            set {
                // string.Equals here is ordinal and case-sensitive: "Top" over "TOP" counts as a
                // change and is sent, while "" over "" returns early. A null value compares
                // unequal to a non-null field and goes on to the service.
                if (_fieldTopName.Equals(value))
                {
                    return;
                }
                // The scope covers the whole name change, including every retry.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope __trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int tryCounter = 0;
                    // Serializes this name change with all other setters on LockObject.
                    lock (LockObject)
                    {
                        // The loop stops after a success or when the counter meets the session
                        // limit.
                        while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Outside initialization, an unreachable service is probed first
                                // and no name is sent in that pass.
                                if (!SessionInstance.IsServiceAlive
                                    && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
                                }
                                else
                                {
                                    // The string is passed unchanged. This setter does no trimming
                                    // and no length check.
                                    GetChannel().set_TopName_Long(OID_Long, value);
                                    // Registers the old name with RollbackManager before the field
                                    // is replaced.
                                    RollbackManager.Set(_fieldTopName, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_TopName, this);
                                    // Stores the reference passed in, so the getter returns
                                    // exactly what was set.
                                    _fieldTopName = value;
                                    SessionInstance.IsServiceAlive = true;
                                    // Leaves the retry loop after the first accepted send.
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                // Communication failures are given to the helper together with the
                                // counter reference.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tryCounter, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                // Socket failures take the same path as communication failures.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tryCounter, socketException, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                // The log entry names TopName and records the exception at Error
                                // level.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:string TopName: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                // The exception is rethrown and Commit is skipped.
                                throw;
                            }
                        }
                    }
                    // Commits the name change.
                    __trans.Commit();
                }
            }
        }
        
        /// <summary>
        /// <para>BottomName Property (ICadWizardFormat)&#xA;Name of a placement list associated with the bottom side of a Board from an imported CAD file (not all Boards have bottom sides).</para>
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(50)]
        [System.ComponentModel.DefaultValue("")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Name of a placement list associated with the bottom side of a Board from an imported CAD file (not all Boards have bottom sides).")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification="Generic rethrow.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification="Will change for all types.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated code will not change.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2200:RethrowToPreserveStackDetails", Justification="Generic rethrow.")]
        public string BottomName {
            // Returns the stored bottom-side list name.
            get {
                return this._fieldBottomName;
            }
            set {
                // An ordinal, case-sensitive comparison, so only an exact repeat of the current
                // name is skipped.
                if (_fieldBottomName.Equals(value))
                {
                    return;
                }
                // The bottom name has its own transaction, independent of any TopName change.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope __trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int tryCounter = 0;
                    // Holding LockObject keeps the remote set, the rollback record and the field
                    // write together as one step for other setters.
                    lock (LockObject)
                    {
                        // Each pass either calls the service, probes its state or handles an
                        // error.
                        while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Both flags live on the shared session, so another object's
                                // activity can change which branch runs.
                                if (!SessionInstance.IsServiceAlive
                                    && !SessionInstance.IsInitializing)
                                {
                                    // The helper receives the session and the counter by ref.
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
                                }
                                else
                                {
                                    // The name is sent as is, with no length check in this setter.
                                    GetChannel().set_BottomName_Long(OID_Long, value);
                                    // RollbackManager gets the previous bottom name under
                                    // CadWizardFormat_BottomName.
                                    RollbackManager.Set(_fieldBottomName, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_BottomName, this);
                                    // The local copy changes only after the service call has
                                    // returned.
                                    _fieldBottomName = value;
                                    SessionInstance.IsServiceAlive = true;
                                    // No further attempt is made once the name has been sent.
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                // The error and the counter go to the helper, and the loop
                                // condition is tested next.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tryCounter, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tryCounter, socketException, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                // Other exceptions are logged with the BottomName context before
                                // being rethrown.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:string BottomName: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commits after a normal exit from the retry loop.
                    __trans.Commit();
                }
            }
        }

        /// <summary>
        /// <para>TopRotateDirection Property (ICadWizardFormat)&#xA;Corrective rotation required to translate placement list rotation values for the topside of a board imported via CAD file to SIPLACE Pro.</para>
        /// </summary>
        [System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RotationDirection.Counterclockwise)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Corrective rotation required to translate placement list rotation values for the t" +
            "opside of a board imported via CAD file to SIPLACE Pro.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification="Generic rethrow.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification="Will change for all types.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated code will not change.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2200:RethrowToPreserveStackDetails", Justification="Generic rethrow.")]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RotationDirection TopRotateDirection {
            // Returns the stored enum value, not the int sent over the channel.
            get {
                return this._fieldTopRotateDirection;
            }
            set {
                // Enum Equals compares the type and the underlying value, so setting
                // Counterclockwise over Counterclockwise returns early.
                if (_fieldTopRotateDirection.Equals(value))
                {
                    return;
                }
                // The scope wraps the enum change and its retries.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope __trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int tryCounter = 0;
                    lock (LockObject)
                    {
                        // The retry budget comes from the session, so it is the same for every
                        // property.
                        while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The alive check runs before any cast or channel call in this
                                // pass.
                                if (!SessionInstance.IsServiceAlive
                                    && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
                                }
                                else
                                {
                                    // The channel takes the enum's underlying int. The cast passes
                                    // the number as it is, so the service receives whatever
                                    // underlying value the caller supplied.
                                    GetChannel().set_TopRotateDirection_Int_Long(OID_Long, ((int)(value)));
                                    // The old value is recorded as the enum, not as the int sent
                                    // over the channel.
                                    RollbackManager.Set(_fieldTopRotateDirection, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_TopRotateDirection, this);
                                    // Stores the enum so the getter returns the typed value.
                                    _fieldTopRotateDirection = value;
                                    SessionInstance.IsServiceAlive = true;
                                    // Ends the loop after the first send.
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                // The helper decides the retry bookkeeping, and the loop re-tests
                                // the counter.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tryCounter, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tryCounter, socketException, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                // The message is built from two concatenated literals and names
                                // TopRotateDirection.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:ProxyBizTypes.RotationDirection TopRotateDirection: Got exception" +
                                    "!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                // Rethrows with the original stack, so the transaction is not
                                // committed.
                                throw;
                            }
                        }
                    }
                    // Commits the rotation direction change.
                    __trans.Commit();
                }
            }
        }

        /// <summary>
        /// <para>BottomRotateDirection Property (ICadWizardFormat)&#xA;Corrective rotation required to translate placement list rotation values for the bottom side of a Board imported via CAD file to SIPLACE Pro (not all Boards have bottom sides).</para>
        /// </summary>
        [System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RotationDirection.Clockwise)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Corrective rotation required to translate placement list rotation values for the bottom side of a Board imported via CAD file to SIPLACE Pro (not all Boards have bottom sides).")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification="Generic rethrow.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification="Will change for all types.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated code will not change.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2200:RethrowToPreserveStackDetails", Justification="Generic rethrow.")]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RotationDirection BottomRotateDirection {
            // Returns the stored bottom rotation direction.
            get {
                return this._fieldBottomRotateDirection;
            }
            set {
                // An unchanged direction skips the service call and the rollback record.
                if (_fieldBottomRotateDirection.Equals(value))
                {
                    return;
                }
                // A separate transaction for the bottom direction, independent of the top one.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope __trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int tryCounter = 0;
                    lock (LockObject)
                    {
                        // Same retry limit as the other setters, read from SessionInstance.
                        while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // While the session is initializing, this check never diverts the
                                // call to the helper.
                                if (!SessionInstance.IsServiceAlive
                                    && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
                                }
                                else
                                {
                                    // The enum is converted to its underlying int for the channel
                                    // method.
                                    GetChannel().set_BottomRotateDirection_Int_Long(OID_Long, ((int)(value)));
                                    // The previous direction is registered under
                                    // CadWizardFormat_BottomRotateDirection before the overwrite.
                                    RollbackManager.Set(_fieldBottomRotateDirection, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_BottomRotateDirection, this);
                                    // Updated only after the remote call and the rollback record
                                    // succeed.
                                    _fieldBottomRotateDirection = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                // Communication errors keep the loop running, with the counter
                                // handled by the helper.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tryCounter, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tryCounter, socketException, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                // The log text names BottomRotateDirection, and the exception is
                                // attached.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:ProxyBizTypes.RotationDirection BottomRotateDirection: Got exc" +
                                    "eption!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                // Propagates, leaving the lock and the scope.
                                throw;
                            }
                        }
                    }
                    // Commits the bottom rotation change.
                    __trans.Commit();
                }
            }
        }

        /// <summary>
        /// <para>TopAngleOffset Property (ICadWizardFormat)&#xA;Corrective angle in radians required to translate placement list data for the top side of a board imported via CAD file to SIPLACE Pro.</para>
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Corrective angle in radians required to translate placement list data for the " +
            "top side of a board imported via CAD file to SIPLACE Pro.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification="Generic rethrow.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification="Will change for all types.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated code will not change.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2200:RethrowToPreserveStackDetails", Justification="Generic rethrow.")]
        public double TopAngleOffset {
            // Returns the stored top-side offset as a double.
            get {
                return this._fieldTopAngleOffset;
            }
            set {
                // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so setting
                // NaN over NaN or flipping the sign of zero sends nothing. A value of
                // 0.30000000000000004 over 0.3 differs and is sent.
                if (_fieldTopAngleOffset.Equals(value))
                {
                    return;
                }
                // The scope wraps the offset change and every retry of it.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope __trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int tryCounter = 0;
                    lock (LockObject)
                    {
                        // Attempts stop at the session's retry limit.
                        while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Both session flags are checked anew on each pass.
                                if (!SessionInstance.IsServiceAlive
                                    && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
                                }
                                else
                                {
                                    // The double cast leaves the value unchanged, and the offset
                                    // is sent exactly as given.
                                    GetChannel().set_TopAngleOffset_Long(OID_Long, ((double)(value)));
                                    // Records the offset held before this call for rollback.
                                    RollbackManager.Set(_fieldTopAngleOffset, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_TopAngleOffset, this);
                                    // The field takes the new offset only after the service call
                                    // returned.
                                    _fieldTopAngleOffset = value;
                                    SessionInstance.IsServiceAlive = true;
                                    // Leaves the loop after a successful send.
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                // Communication failures go to the helper along with the counter.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tryCounter, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tryCounter, socketException, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                // Other exceptions are logged with the TopAngleOffset context.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:double TopAngleOffset: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                // Rethrows, so Commit is skipped for this change.
                                throw;
                            }
                        }
                    }
                    // Commits the top offset change.
                    __trans.Commit();
                }
            }
        }

        /// <summary>
        /// <para>BottomAngleOffset Property (ICadWizardFormat)&#xA;Corrective angle required to translate placement list data for the bottom side of a Board  imported via CAD file to SIPLACE Pro (not all Boards have bottom sides) .</para>
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"BottomAngleOffset Property (ICadWizardFormat) Corrective angle required to translate placement list data for the bottom side of a Board  imported via CAD file to SIPLACE Pro (not all Boards have bottom sides) .")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification="Generic rethrow.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification="Will change for all types.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated code will not change.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2200:RethrowToPreserveStackDetails", Justification="Generic rethrow.")]
        public double BottomAngleOffset {
            // Returns the stored bottom-side offset.
            get {
                return this._fieldBottomAngleOffset;
            }
            set {
                // Uses the same double.Equals rules as the top offset: NaN over NaN and -0.0 over
                // 0.0 return early.
                if (_fieldBottomAngleOffset.Equals(value))
                {
                    return;
                }
                // A separate transaction for the bottom offset.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope __trans = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int tryCounter = 0;
                    lock (LockObject)
                    {
                        // The shared retry limit bounds these attempts as well.
                        while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Outside initialization, a service marked dead is probed before
                                // any send.
                                if (!SessionInstance.IsServiceAlive
                                    && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
                                }
                                else
                                {
                                    // The offset is sent unchanged, with no range or unit
                                    // adjustment in this setter.
                                    GetChannel().set_BottomAngleOffset_Long(OID_Long, ((double)(value)));
                                    // The rollback entry receives the previous bottom offset under
                                    // CadWizardFormat_BottomAngleOffset.
                                    RollbackManager.Set(_fieldBottomAngleOffset, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CadWizardFormat_BottomAngleOffset, this);
                                    // The local value changes only after the remote call has
                                    // completed.
                                    _fieldBottomAngleOffset = value;
                                    SessionInstance.IsServiceAlive = true;
                                    // Stops retrying once the offset has been sent.
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                // Communication errors are handled by the helper, and the loop
                                // then re-tests the counter.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tryCounter, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                // Socket errors follow the same retry path.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tryCounter, socketException, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                // Unexpected exceptions are logged with BottomAngleOffset in the
                                // message.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat:double BottomAngleOffset: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                // Rethrows with the original stack, and the transaction stays
                                // uncommitted.
                                throw;
                            }
                        }
                    }
                    // Commits the bottom offset change once the loop exits without an exception.
                    __trans.Commit();
                }
            }
        }
    }
}
