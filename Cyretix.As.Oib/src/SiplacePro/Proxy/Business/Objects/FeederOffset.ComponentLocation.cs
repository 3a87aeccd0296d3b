/*
 * Keeps a set of pick-up offsets and feeder settings on a proxy object and sends each change to a
 * remote service. Each setter follows one path: return if the value is unchanged, open a
 * TransactionScope on the session, take LockObject, then loop until the channel call succeeds or
 * the retry count reaches SessionInstance.MaxNumberOfRetryAttempts. A successful pass calls the
 * matching set_..._Long method on GetChannel(), records the old value with RollbackManager, stores
 * the new value and marks the service alive. The scope commits after the loop. Communication and
 * socket failures go to ReliableChannelHelper for another attempt, while any other exception is
 * logged and rethrown. FiducialType is the exception to this shape: it is resolved lazily from a
 * stored id and can be cleared with null.
 */
#region IMPORTS

using System;
using System.ComponentModel;
using System.Linq;

using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    public sealed partial class FeederOffset : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo

        {

        #region PROPERTIES



        /// <summary>
        /// Bounds are ±999.999 and the default is 0. The setter below does not compare value
        /// against these bounds itself; it forwards whatever it receives to
        /// set_ComponentLocationX_Long.
        /// </summary>
        [Model(true), RangeValue(-999.999, 999.999), DefaultValue(0), Documentation("Use this property to adjust the X coordinate from which a component will be picked up in a feeder (X is the direction of board travel).    Values set in ComponentPackage's Offset X property will overwrite values set those set in this property."), PropertyStereoType(PropertyType.Primitive)]

        /// <summary>

        /// Gets or sets the ComponentLocationX.

        /// </summary>

        public double ComponentLocationX

            {

            // Returns the backing field directly, with no remote call, no lock and no logging
            // scope, so a read always reflects the last value written to the field.
            get

                {

                return _fieldComponentLocationX;

                }

            // The order of steps inside the retry loop matters. The remote write comes first, so
            // if it throws, neither the local field nor the rollback record changes.
            set

                {

                // The logging context wraps the whole setter, including the retry loop. Because it
                // is a using block, it is disposed on every exit: the early return for an
                // unchanged value, the break after success and a rethrown exception.
                using (new Log4NetRuntimeContextScope($"set_double {nameof(ComponentLocationX)}"))

                    {

                    // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. Assigning
                    // either of those pairs is therefore a no-op: no transaction, no remote call
                    // and no rollback entry.
                    if (_fieldComponentLocationX.Equals(value))

                        { return; }



                    // The scope is opened before the lock and committed only after the loop. If an
                    // exception escapes, the using block disposes the scope without reaching
                    // Commit.
                    using (TransactionScope scope = new TransactionScope(SessionInstance))

                        {

                        // Counts attempts for this one assignment and starts at zero on every
                        // call. It is passed by ref to ReliableChannelHelper, so the helper can
                        // advance it; that is what ends the loop when failures persist.
                        int retries = 0;

                        // LockObject is held across all attempts. Another thread locking the same
                        // object cannot interleave its remote write and field update with this
                        // one, and the lock statement releases it even when an exception is
                        // rethrown.
                        lock (LockObject)

                            {

                            // Example: with MaxNumberOfRetryAttempts of 3, the loop body runs
                            // while retries is 0, 1 or 2. A successful call breaks out at once;
                            // otherwise the loop goes on only while the helpers keep retries below
                            // 3. If the loop ends without a successful call, the field keeps its
                            // old value.
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)

                                {

                                try

                                    {

                                    // While the service is marked not alive and the session is not
                                    // initializing, no write is attempted. During initialization
                                    // the write goes ahead whatever IsServiceAlive says.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)

                                        {

                                        // This branch has no break, so after the helper has seen
                                        // the counter the loop tests retries again. A later pass
                                        // can then take the else branch if IsServiceAlive has
                                        // become true.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);

                                        }

                                    else

                                        {

                                        // Sends the new value together with this object's
                                        // OID_Long, ParentId_Long and ServerObjectId. Everything
                                        // below it on this branch runs only if this call returns
                                        // without throwing.
                                        GetChannel().set_ComponentLocationX_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                        // Must run before the assignment below, because it is
                                        // handed the field's old value, which is what an undo
                                        // needs. Swapping the two lines would record the new value
                                        // and make the undo a no-op.
                                        RollbackManager.Set(_fieldComponentLocationX, PropertyId.FeederOffset_ComponentLocationX, this);

                                        // The local copy changes only now, after the server has
                                        // accepted the value and the rollback record exists.
                                        _fieldComponentLocationX = value;

                                        // A completed call shows the channel works, so the flag is
                                        // set back to true. Later setters that test it at the top
                                        // of their loop will then write directly.
                                        SessionInstance.IsServiceAlive = true;

                                        // Leaves the retry loop after the first success; without
                                        // it the same value would be sent again on every pass
                                        // until the counter ran out.
                                        break;

                                        }

                                    }

                                catch (System.ServiceModel.CommunicationException communicationException)

                                    {

                                    // Handle communication exception in a reusable custom way defined in a static class so that the exception handling code can be used by all classes

                                    ReliableChannelHelper.HandleCommunicationError(ref retries, communicationException, SessionInstance);

                                    }

                                catch (System.Net.Sockets.SocketException socketException)

                                    {

                                    // Handle communication exception in a reusable custom way defined in a static class so that the exception handling code can be used by all classes

                                    ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance);

                                    }

                                catch (Exception exception)

                                    {

                                    // Exceptions other than the two communication types are not
                                    // retried. Each is logged with the class, type and property
                                    // name and rethrown unchanged, which releases the lock and
                                    // disposes the scope without Commit.
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog($"{nameof(FeederOffset)}:{"double"} {nameof(ComponentLocationX)}: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);

                                    throw;

                                    }

                                }

                            }

                        // Reached after the loop ends, whether by the break after a successful
                        // write or by retries reaching the maximum.
                        scope.Commit();

                        }

                    }

                }

            }

        /// <summary>
        /// Same ±999.999 bounds and zero default as ComponentLocationX. The two are separate remote
        /// calls, so setting X and then Y opens two transactions and leaves two rollback entries.
        /// </summary>
        [Model(true), RangeValue(-999.999, 999.999), DefaultValue(0), Documentation("Use this property to adjust the Y coordinate from which a component will be picked up in a feeder (Y is perpendicular to the direction of board travel).  Values set in ComponentPackage's Offset Y property will overwrite values set those set in this property."), PropertyStereoType(PropertyType.Primitive)]

        /// <summary>

        /// Gets or sets the ComponentLocationY.

        /// </summary>

        public double ComponentLocationY

            {

            // Reads the backing field without taking LockObject.
            get

                {

                return _fieldComponentLocationY;

                }

            // Built the same way as the ComponentLocationX setter; only the channel method, the
            // PropertyId and the backing field differ. A change to the retry pattern has to be
            // repeated in every setter of this class to keep them consistent.
            set

                {

                using (new Log4NetRuntimeContextScope($"set_double {nameof(ComponentLocationY)}"))

                    {

                    // Example: if the field holds 0.25 and 0.25 is assigned, Equals returns true
                    // and the setter returns before any transaction is opened.
                    if (_fieldComponentLocationY.Equals(value))

                        { return; }



                    using (TransactionScope scope = new TransactionScope(SessionInstance))

                        {

                        int retries = 0;

                        lock (LockObject)

                            {

                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)

                                {

                                try

                                    {

                                    // The same liveness test as the other setters: a dead service
                                    // outside initialization sends the pass to ForceCheckAlive
                                    // instead of the channel.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)

                                        {

                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);

                                        }

                                    else

                                        {

                                        // If this throws a communication or socket error, the
                                        // catch blocks below run and _fieldComponentLocationY
                                        // stays as it was for the next attempt.
                                        GetChannel().set_ComponentLocationY_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                        // PropertyId.FeederOffset_ComponentLocationY tells the
                                        // rollback record which property the saved old value
                                        // belongs to.
                                        RollbackManager.Set(_fieldComponentLocationY, PropertyId.FeederOffset_ComponentLocationY, this);

                                        _fieldComponentLocationY = value;

                                        SessionInstance.IsServiceAlive = true;

                                        break;

                                        }

                                    }

                                catch (System.ServiceModel.CommunicationException communicationException)

                                    {

                                    // Handle communication exception in a reusable custom way defined in a static class so that the exception handling code can be used by all classes

                                    ReliableChannelHelper.HandleCommunicationError(ref retries, communicationException, SessionInstance);

                                    }

                                catch (System.Net.Sockets.SocketException socketException)

                                    {

                                    // Handle communication exception in a reusable custom way defined in a static class so that the exception handling code can be used by all classes

                                    ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance);

                                    }

                                catch (Exception exception)

                                    {

                                    // The message uses the literal type text and nameof, so an
                                    // entry reads "FeederOffset:double ComponentLocationY: Got
                                    // exception!".
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog($"{nameof(FeederOffset)}:{"double"} {nameof(ComponentLocationY)}: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);

                                    throw;

                                    }

                                }

                            }

                        scope.Commit();

                        }

                    }

                }

            }

        /// <summary>
        /// Same numeric bounds and default as the X and Y location offsets.
        /// </summary>
        [Model(true), RangeValue(-999.999, 999.999), DefaultValue(0), Documentation("Use this property to adjust the Z coordinate from which a component will be picked up in a feeder. By setting this property to 1.0, for example, ensures a component will be picked up 1 mm above its nominal position.  Values set in ComponentPackage's Offset Z property will overwrite values set those set in this property."), PropertyStereoType(PropertyType.Primitive)]

        /// <summary>

        /// Gets or sets the ComponentLocationZ.

        /// </summary>

        public double ComponentLocationZ

            {

            get

                {

                // Plain field read; it does not consult the server.
                return _fieldComponentLocationZ;

                }

            set

                {

                using (new Log4NetRuntimeContextScope($"set_double {nameof(ComponentLocationZ)}"))

                    {

                    // The comparison is exact. Assigning 1.0000000001 over 1.0 is a real change,
                    // so it goes to the server even though the two values are nearly the same.
                    if (_fieldComponentLocationZ.Equals(value))

                        { return; }



                    using (TransactionScope scope = new TransactionScope(SessionInstance))

                        {

                        // A fresh counter for this assignment, independent of any earlier failed
                        // assignment to this or another property.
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

                                        // The Z value goes through its own channel method with the
                                        // same three identifiers as the other setters.
                                        GetChannel().set_ComponentLocationZ_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                        // Stores the old Z value under
                                        // PropertyId.FeederOffset_ComponentLocationZ before the
                                        // field is overwritten.
                                        RollbackManager.Set(_fieldComponentLocationZ, PropertyId.FeederOffset_ComponentLocationZ, this);

                                        _fieldComponentLocationZ = value;

                                        SessionInstance.IsServiceAlive = true;

                                        break;

                                        }

                                    }

                                catch (System.ServiceModel.CommunicationException communicationException)

                                    {

                                    // Handle communication exception in a reusable custom way defined in a static class so that the exception handling code can be used by all classes

                                    ReliableChannelHelper.HandleCommunicationError(ref retries, communicationException, SessionInstance);

                                    }

                                catch (System.Net.Sockets.SocketException socketException)

                                    {

                                    // Handle communication exception in a reusable custom way defined in a static class so that the exception handling code can be used by all classes

                                    ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance);

                                    }

                                catch (Exception exception)

                                    {

                                    // Logged before rethrowing, so the failure appears in the log
                                    // even if a caller catches it.
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog($"{nameof(FeederOffset)}:{"double"} {nameof(ComponentLocationZ)}: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);

                                    throw;

                                    }

                                }

                            }

                        scope.Commit();

                        }

                    }

                }

            }

        /// <summary>
        /// Unlike the offsets, no RangeValue or PropertyStereoType is attached, so Angle carries no
        /// bounds metadata. Any double is accepted; for example, π/2 ≈ 1.5708 is a quarter turn.
        /// </summary>
        [Model(true), DefaultValue(0), Documentation("Angle as expressed in radians to adjust for the component's angle in a feeder. Note: Values set in this property will be overwritten by values set in ComponentPackage's Angle property.")]

        /// <summary>

        /// Gets or sets the Angle.

        /// </summary>

        public double Angle

            {

            get

                {

                return _fieldAngle;

                }

            set

                {

                using (new Log4NetRuntimeContextScope($"set_double {nameof(Angle)}"))

                    {

                    // Angles are compared exactly, so 0 and 2π (about 6.2832) count as different
                    // values and both reach the server even though they describe the same
                    // direction.
                    if (_fieldAngle.Equals(value))

                        { return; }



                    using (TransactionScope scope = new TransactionScope(SessionInstance))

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

                                        // The channel receives the angle exactly as assigned; no
                                        // conversion or normalization happens here.
                                        GetChannel().set_Angle_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                        // Records the previous angle under
                                        // PropertyId.FeederOffset_Angle, ahead of the field
                                        // update.
                                        RollbackManager.Set(_fieldAngle, PropertyId.FeederOffset_Angle, this);

                                        _fieldAngle = value;

                                        SessionInstance.IsServiceAlive = true;

                                        break;

                                        }

                                    }

                                catch (System.ServiceModel.CommunicationException communicationException)

                                    {

                                    // Handle communication exception in a reusable custom way defined in a static class so that the exception handling code can be used by all classes

                                    ReliableChannelHelper.HandleCommunicationError(ref retries, communicationException, SessionInstance);

                                    }

                                catch (System.Net.Sockets.SocketException socketException)

                                    {

                                    // Handle communication exception in a reusable custom way defined in a static class so that the exception handling code can be used by all classes

                                    ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance);

                                    }

                                catch (Exception exception)

                                    {

                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog($"{nameof(FeederOffset)}:{"double"} {nameof(Angle)}: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);

                                    // Rethrowing keeps the original exception and stack trace for
                                    // the caller.
                                    throw;

                                    }

                                }

                            }

                        scope.Commit();

                        }

                    }

                }

            }

        /// <summary>
        /// Range 0 to 360000 milliseconds, so the upper bound is 360 seconds, or six minutes. The
        /// default 0 means no wait.
        /// </summary>
        [Model(true), RangeValue(0, 360000), DefaultValue(0), Documentation("Time (in ms) the Head is waiting for the component to be available for pick up. Values set in ComponentPackage's WaitTime property will overwrite values set those set in this property."), PropertyStereoType(PropertyType.Primitive)]

        /// <summary>

        /// Gets or sets the WaitTime.

        /// </summary>

        public int WaitTime

            {

            get

                {

                return _fieldWaitTime;

                }

            set

                {

                // The context text says set_int rather than set_double, matching the property's
                // type.
                using (new Log4NetRuntimeContextScope($"set_int {nameof(WaitTime)}"))

                    {

                    // int.Equals is a plain equality test, so only an identical number skips the
                    // write.
                    if (_fieldWaitTime.Equals(value))

                        { return; }



                    using (TransactionScope scope = new TransactionScope(SessionInstance))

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

                                        // The int is passed unchanged to set_WaitTime_Long, and
                                        // the retry logic around it matches the double setters.
                                        GetChannel().set_WaitTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                        // The old wait time is saved under
                                        // PropertyId.FeederOffset_WaitTime before the assignment
                                        // below replaces it.
                                        RollbackManager.Set(_fieldWaitTime, PropertyId.FeederOffset_WaitTime, this);

                                        _fieldWaitTime = value;

                                        SessionInstance.IsServiceAlive = true;

                                        break;

                                        }

                                    }

                                catch (System.ServiceModel.CommunicationException communicationException)

                                    {

                                    // Handle communication exception in a reusable custom way defined in a static class so that the exception handling code can be used by all classes

                                    ReliableChannelHelper.HandleCommunicationError(ref retries, communicationException, SessionInstance);

                                    }

                                catch (System.Net.Sockets.SocketException socketException)

                                    {

                                    // Handle communication exception in a reusable custom way defined in a static class so that the exception handling code can be used by all classes

                                    ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance);

                                    }

                                catch (Exception exception)

                                    {

                                    // The type text here is "int", so entries read
                                    // "FeederOffset:int WaitTime: Got exception!".
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog($"{nameof(FeederOffset)}:{"int"} {nameof(WaitTime)}: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);

                                    throw;

                                    }

                                }

                            }

                        scope.Commit();

                        }

                    }

                }

            }

        /// <summary>
        /// Range 1 to 255 with default 4, so zero lies outside the declared range. As with the
        /// other properties, the setter does not compare value against these bounds itself.
        /// </summary>
        [Model(true), RangeValue(1, 255), DefaultValue(4), Documentation("No of components on the tape after which the tape will be cut"), PropertyStereoType(PropertyType.Primitive)]

        /// <summary>

        /// Gets or sets the ComponentCutOffCount.

        /// </summary>

        public int ComponentCutOffCount

            {

            get

                {

                return _fieldComponentCutOffCount;

                }

            set

                {

                using (new Log4NetRuntimeContextScope($"set_int {nameof(ComponentCutOffCount)}"))

                    {

                    // Assigning the current count again, for example 4 over 4, returns here with
                    // no remote traffic.
                    if (_fieldComponentCutOffCount.Equals(value))

                        { return; }



                    using (TransactionScope scope = new TransactionScope(SessionInstance))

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

                                        // The cut-off count travels as an int through
                                        // set_ComponentCutOffCount_Long.
                                        GetChannel().set_ComponentCutOffCount_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                        // Saved under PropertyId.FeederOffset_ComponentCutOffCount
                                        // so that an undo restores the earlier count.
                                        RollbackManager.Set(_fieldComponentCutOffCount, PropertyId.FeederOffset_ComponentCutOffCount, this);

                                        _fieldComponentCutOffCount = value;

                                        SessionInstance.IsServiceAlive = true;

                                        break;

                                        }

                                    }

                                catch (System.ServiceModel.CommunicationException communicationException)

                                    {

                                    // Handle communication exception in a reusable custom way defined in a static class so that the exception handling code can be used by all classes

                                    ReliableChannelHelper.HandleCommunicationError(ref retries, communicationException, SessionInstance);

                                    }

                                catch (System.Net.Sockets.SocketException socketException)

                                    {

                                    // Handle communication exception in a reusable custom way defined in a static class so that the exception handling code can be used by all classes

                                    ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance);

                                    }

                                catch (Exception exception)

                                    {

                                    // Failures other than communication or socket errors stop the
                                    // assignment immediately, with no retry.
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog($"{nameof(FeederOffset)}:{"int"} {nameof(ComponentCutOffCount)}: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);

                                    throw;

                                    }

                                }

                            }

                        scope.Commit();

                        }

                    }

                }

            }

        /// <summary>
        /// Bounds of ±100, narrower than the ±999.999 of the component location offsets.
        /// </summary>
        [Model(true), RangeValue(-100, 100), DefaultValue(0), Documentation("Offset Vector X of optional fiducial measured from Pickup point."), PropertyStereoType(PropertyType.Primitive)]

        /// <summary>

        /// Gets or sets the OffsetFiducialX.

        /// </summary>

        public double OffsetFiducialX

            {

            get

                {

                return _fieldOffsetFiducialX;

                }

            set

                {

                using (new Log4NetRuntimeContextScope($"set_double {nameof(OffsetFiducialX)}"))

                    {

                    // An unchanged fiducial X offset skips the transaction entirely.
                    if (_fieldOffsetFiducialX.Equals(value))

                        { return; }



                    using (TransactionScope scope = new TransactionScope(SessionInstance))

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

                                        // Only after this call succeeds are the rollback record
                                        // and the field touched.
                                        GetChannel().set_OffsetFiducialX_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                        // Records the previous fiducial X offset under its own
                                        // PropertyId.
                                        RollbackManager.Set(_fieldOffsetFiducialX, PropertyId.FeederOffset_OffsetFiducialX, this);

                                        _fieldOffsetFiducialX = value;

                                        SessionInstance.IsServiceAlive = true;

                                        break;

                                        }

                                    }

                                catch (System.ServiceModel.CommunicationException communicationException)

                                    {

                                    // Handle communication exception in a reusable custom way defined in a static class so that the exception handling code can be used by all classes

                                    ReliableChannelHelper.HandleCommunicationError(ref retries, communicationException, SessionInstance);

                                    }

                                catch (System.Net.Sockets.SocketException socketException)

                                    {

                                    // Handle communication exception in a reusable custom way defined in a static class so that the exception handling code can be used by all classes

                                    ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance);

                                    }

                                catch (Exception exception)

                                    {

                                    // Logs the property as OffsetFiducialX with type text
                                    // "double".
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog($"{nameof(FeederOffset)}:{"double"} {nameof(OffsetFiducialX)}: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);

                                    throw;

                                    }

                                }

                            }

                        scope.Commit();

                        }

                    }

                }

            }

        /// <summary>
        /// Same ±100 bounds and zero default as OffsetFiducialX.
        /// </summary>
        [Model(true), RangeValue(-100, 100), DefaultValue(0), Documentation("Offset Vector Y of optional fiducial measured from Pickup point."), PropertyStereoType(PropertyType.Primitive)]

        /// <summary>

        /// Gets or sets the OffsetFiducialY.

        /// </summary>

        public double OffsetFiducialY

            {

            get

                {

                return _fieldOffsetFiducialY;

                }

            set

                {

                using (new Log4NetRuntimeContextScope($"set_double {nameof(OffsetFiducialY)}"))

                    {

                    // An exact double comparison, as in the other double setters.
                    if (_fieldOffsetFiducialY.Equals(value))

                        { return; }



                    using (TransactionScope scope = new TransactionScope(SessionInstance))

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

                                        // Sends the Y component of the fiducial offset; X and Y
                                        // are written separately, each in its own transaction.
                                        GetChannel().set_OffsetFiducialY_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                        // The undo record for Y is separate from the one for X, so
                                        // undoing one leaves the other as set.
                                        RollbackManager.Set(_fieldOffsetFiducialY, PropertyId.FeederOffset_OffsetFiducialY, this);

                                        _fieldOffsetFiducialY = value;

                                        SessionInstance.IsServiceAlive = true;

                                        break;

                                        }

                                    }

                                catch (System.ServiceModel.CommunicationException communicationException)

                                    {

                                    // Handle communication exception in a reusable custom way defined in a static class so that the exception handling code can be used by all classes

                                    ReliableChannelHelper.HandleCommunicationError(ref retries, communicationException, SessionInstance);

                                    }

                                catch (System.Net.Sockets.SocketException socketException)

                                    {

                                    // Handle communication exception in a reusable custom way defined in a static class so that the exception handling code can be used by all classes

                                    ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance);

                                    }

                                catch (Exception exception)

                                    {

                                    // Uses nameof(OffsetFiducialY) in the message, so entries can
                                    // be told apart from OffsetFiducialX failures.
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog($"{nameof(FeederOffset)}:{"double"} {nameof(OffsetFiducialY)}: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);

                                    throw;

                                    }

                                }

                            }

                        scope.Commit();

                        }

                    }

                }

            }

        /// <summary>
        /// A Coupler property: instead of a plain value it links to another FiducialType object.
        /// The link is kept both as a cached reference in _fieldFiducialType and as an id in
        /// _fieldFiducialTypeId.
        /// </summary>
        [Model(true), DefaultValue(null), Documentation("Use TypeRef object property to maintain a connection to a live 'type' object (e.g., StationType for Station)."), TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)), SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework"), PropertyStereoType(PropertyType.Coupler)]

        /// <summary>

        /// Gets or sets the FiducialType.

        /// </summary>

        public FiducialType FiducialType

            {

            // Lazy resolution: the linked object is looked up only on the first read after the id
            // is loaded, then cached in the field so later reads return the same reference without
            // another lookup.
            get

                {

                using (new Log4NetRuntimeContextScope($"get_ProxyBiz.FiducialType {nameof(FiducialType)}"))

                    {

                    try

                        {

                        // Both conditions are needed. A cached reference is returned as it is, and
                        // an id that is not loaded leaves nothing to resolve, so the getter
                        // returns null.
                        if (_fieldFiducialType == null && _fieldFiducialTypeId.IsLoaded)

                            {

                            // Turns the stored id into a FiducialType for this session. If this
                            // throws, the field stays null and the next read tries again.
                            _fieldFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldFiducialTypeId);

                            }

                        return _fieldFiducialType;

                        }

                    catch (Exception exception)

                        {

                        // The getter has no retry loop; any failure during resolution is logged
                        // and rethrown.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog($"{nameof(FeederOffset)}:{"ProxyBiz.FiducialType"} {nameof(FiducialType)}: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);

                        throw;

                        }

                    }

                }

            set

                {

                using (new Log4NetRuntimeContextScope($"set_ProxyBiz.FiducialType {nameof(FiducialType)}"))

                    {

                    // There are two no-op cases: value equals the cached reference, or no id is
                    // loaded and value is null, so there is nothing to clear. Example: on an
                    // object with no loaded id, FiducialType = null returns here without a remote
                    // call.
                    if ((_fieldFiducialType != null && _fieldFiducialType.Equals(value)) || (!_fieldFiducialTypeId.IsLoaded && value == null))

                        { return; }



                    // Runs before the transaction and the lock, so if it throws, nothing has been
                    // sent, recorded or changed.
                    base.ValidateObjectSessionInstances(value);



                    using (TransactionScope scope = new TransactionScope(SessionInstance))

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

                                        // Setting and clearing use different channel methods.
                                        // set_FiducialTypeRef_Long takes the linked object's
                                        // OID_Long, while set_FiducialType_Long is called with
                                        // null to remove the link.
                                        if (value != null)

                                            {

                                            GetChannel().set_FiducialTypeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);

                                            // The id is updated right after the remote call, so
                                            // IsLoaded and the stored OID follow the new object
                                            // before the cached reference is replaced.
                                            _fieldFiducialTypeId.SetOID(value.OID_Long, SessionInstance);

                                            // The rollback entry is given the cached reference as
                                            // it was before this assignment.
                                            RollbackManager.Set(_fieldFiducialType, PropertyId.FeederOffset_FiducialTypeRef, this);

                                            _fieldFiducialType = value;

                                            }

                                        else

                                            {

                                            GetChannel().set_FiducialType_Long(OID_Long, ParentId_Long, ServerObjectId, null);

                                            // Clearing stores OID 0 in the id in place of an
                                            // object id.
                                            _fieldFiducialTypeId.SetOID(0, SessionInstance);

                                            RollbackManager.Set(_fieldFiducialType, PropertyId.FeederOffset_FiducialTypeRef, this);

                                            // With the field null, a later read goes back through
                                            // the getter's resolution check, which depends on what
                                            // the id now reports.
                                            _fieldFiducialType = null;

                                            }

                                        // Shared by both branches, so the service is marked alive
                                        // after either a set or a clear succeeds.
                                        SessionInstance.IsServiceAlive = true;

                                        break;

                                        }

                                    }

                                catch (System.ServiceModel.CommunicationException communicationException)

                                    {

                                    // Handle communication exception in a reusable custom way defined in a static class so that the exception handling code can be used by all classes

                                    ReliableChannelHelper.HandleCommunicationError(ref retries, communicationException, SessionInstance);

                                    }

                                catch (System.Net.Sockets.SocketException socketException)

                                    {

                                    // Handle communication exception in a reusable custom way defined in a static class so that the exception handling code can be used by all classes

                                    ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance);

                                    }

                                catch (Exception exception)

                                    {

                                    // The type text in this message is "ProxyBiz.FiducialType"
                                    // rather than a primitive name.
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog($"{nameof(FeederOffset)}:{"ProxyBiz.FiducialType"} {nameof(FiducialType)}: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);

                                    throw;

                                    }

                                }

                            }

                        // Commits once, after the loop, whichever branch ran.
                        scope.Commit();

                        }

                    }

                }

            }

        /// <summary>
        /// Range 1 to 1000 with default 1; the Documentation text is empty.
        /// </summary>
        [Model(true), RangeValue(1, 1000), DefaultValue(1), Documentation("")]

        /// <summary>

        /// Gets or sets the XFeederTravelProfile.

        /// </summary>

        public int XFeederTravelProfile

            {

            get

                {

                return _fieldXFeederTravelProfile;

                }

            set

                {

                using (new Log4NetRuntimeContextScope($"set_int {nameof(XFeederTravelProfile)}"))

                    {

                    // Assigning the current profile number again skips the transaction.
                    if (_fieldXFeederTravelProfile.Equals(value))

                        { return; }



                    using (TransactionScope scope = new TransactionScope(SessionInstance))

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

                                        // The profile number is written through
                                        // set_XFeederTravelProfile_Long with the same identifiers
                                        // as every other setter.
                                        GetChannel().set_XFeederTravelProfile_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                        // Saves the previous profile number under
                                        // PropertyId.FeederOffset_XFeederTravelProfile.
                                        RollbackManager.Set(_fieldXFeederTravelProfile, PropertyId.FeederOffset_XFeederTravelProfile, this);

                                        _fieldXFeederTravelProfile = value;

                                        SessionInstance.IsServiceAlive = true;

                                        break;

                                        }

                                    }

                                catch (System.ServiceModel.CommunicationException communicationException)

                                    {

                                    // Handle communication exception in a reusable custom way defined in a static class so that the exception handling code can be used by all classes

                                    ReliableChannelHelper.HandleCommunicationError(ref retries, communicationException, SessionInstance);

                                    }

                                catch (System.Net.Sockets.SocketException socketException)

                                    {

                                    // Handle communication exception in a reusable custom way defined in a static class so that the exception handling code can be used by all classes

                                    ReliableChannelHelper.HandleCommunicationError(ref retries, socketException, SessionInstance);

                                    }

                                catch (Exception exception)

                                    {

                                    // Logged with type text "int" and the property name before
                                    // rethrowing.
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog($"{nameof(FeederOffset)}:{"int"} {nameof(XFeederTravelProfile)}: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);

                                    throw;

                                    }

                                }

                            }

                        // Follows the same rule as all the other setters: the commit runs after
                        // the loop, whether it ended by a break or by running out of retries.
                        scope.Commit();

                        }

                    }

                }

            }

        #endregion

        }

    }
