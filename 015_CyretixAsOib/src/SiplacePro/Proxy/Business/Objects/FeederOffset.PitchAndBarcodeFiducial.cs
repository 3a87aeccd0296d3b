/*
 * Holds part of a FeederOffset proxy: eight feeder settings whose values are cached in local
 * fields and written through to a remote service. Every setter follows the same path. It returns
 * early if the value is unchanged, then opens a TransactionScope on the shared SessionInstance and
 * locks LockObject. Inside a bounded retry loop it calls the channel, records the old value with
 * RollbackManager, updates the field, marks the service alive and commits. Primitive getters only
 * read their cached field. BarcodeFiducialType instead resolves its object lazily from a stored ID
 * holder the first time it is read.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    
    
    public sealed partial class FeederOffset : global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, global::System.Runtime.Serialization.IDeserializationCallback, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        
        /// <summary>
        /// This time describes the time needed to switch from another component sort to this one. (e.g. level change.) This time is introduced to enable the user to adjust the timing for the wafer feeder.
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(0, 9999)]
        [global::System.ComponentModel.DefaultValueAttribute(15)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute(@"This time describes the time needed to switch from another component sort to this one. (e.g. level change.) This time is introduced to enable the user to adjust the timing for the wafer feeder.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int ComponentChangingTime
        {
            // Returns the locally cached value only, with no remote call and no lock. After a set
            // attempt that never reached the server, it still reports the previous value.
            get
            {
                return this._fieldComponentChangingTime;
            }
            // The setter does not check value against the 0–9999 range declared in the attributes;
            // whatever int is passed is sent to the channel as is. The order is: compare, open
            // transaction, lock, retry remote write, then commit.
            set
            {
              // Opens a scope object tagged with this accessor's signature string; it is disposed
              // when the setter leaves by any path, including the early return and a rethrown
              // exception.
              using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope(@"set_int ComponentChangingTime"))
              {
                    // An unchanged value skips everything that follows, so setting 15 over 15
                    // opens no transaction, makes no remote call and adds no rollback entry. This
                    // comparison runs before the lock is taken.
                    if (this._fieldComponentChangingTime.Equals(value))
                    {
                        return;
                    }
                    // The transaction scope wraps the lock and the whole retry loop. It is
                    // committed only after the loop ends without an escaping exception; otherwise
                    // the using block just disposes it.
                    using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                    {
                        // The counter is local to one set call and starts at zero each time. In
                        // the shown code it changes only through the ref argument passed to the
                        // two ReliableChannelHelper methods.
                        int numberofRetryAttempt = 0;
                        // Holds LockObject across the remote call, the rollback record and the
                        // field write. Other code locking the same object therefore never sees the
                        // server updated while the field still holds the old value.
                        lock (this.LockObject)
                        {
                            // The loop ends in one of three ways: the break after a successful
                            // write, a rethrown non-communication exception, or the counter
                            // reaching SessionInstance.MaxNumberOfRetryAttempts. In the last case
                            // the field keeps its old value.
                            while (numberofRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                              try
                              {
                                // The remote write is skipped only when the session is both not
                                // alive and not initializing. For example, IsServiceAlive=false
                                // with IsInitializing=true still attempts the write, while
                                // IsServiceAlive=false with IsInitializing=false goes to
                                // ForceCheckAlive instead.
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    // This pass writes nothing. The helper receives the session
                                    // and the retry counter by reference, and the loop then
                                    // re-evaluates both the bound and the alive check.
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numberofRetryAttempt);
                                }
                                else
                                {
                                    // The remote call comes first on purpose. If it throws,
                                    // neither RollbackManager nor the local field has been
                                    // touched, so local state still matches the last value the
                                    // server accepted.
                                    this.GetChannel().set_ComponentChangingTime_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    // Records the current field value, which is the pre-change
                                    // value, under this property's id. This must run before the
                                    // assignment below, or the new value would be recorded
                                    // instead.
                                    this.RollbackManager.Set(this._fieldComponentChangingTime, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_ComponentChangingTime, this);
                                    // Updated only after the server call succeeded and the
                                    // rollback entry exists.
                                    this._fieldComponentChangingTime = value;
                                    // A completed remote call counts as proof the service is
                                    // reachable. This flag lets later setters skip
                                    // ForceCheckAlive.
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                              }
                              catch (global::System.ServiceModel.CommunicationException toHandle)
                              {
                                  // Communication failures stay inside the loop. The helper gets
                                  // the counter by reference, so it can advance toward the retry
                                  // bound before the next pass.
                                  global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberofRetryAttempt, toHandle, this.SessionInstance);
                              }
                              catch (global::System.Net.Sockets.SocketException toHandle)
                              {
                                  // Socket errors are routed to the same helper as communication
                                  // errors and likewise stay within the retry loop.
                                  global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberofRetryAttempt, toHandle, this.SessionInstance);
                              }
                              catch (global::System.Exception e)
                              {
                                  // Any other exception is logged with the property name and
                                  // rethrown with throw, which keeps the original stack trace.
                                  // This leaves the lock, skips Commit, and leaves the field and
                                  // rollback state as they were before the failing step.
                                  global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederOffset:int ComponentChangingTime: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                  throw;
                              }
                            }
                        }
                        // Reached after a successful break, and also when the retry bound is hit
                        // without a write.
                        transactionScope.Commit();
                    }
              }
            }
        }
        /// <summary>
        /// Pitch (spacing between successive components).  The pitch values defined in the IFeederOffset of a component overrides the one which is defined in the IFeederOffset of a ComponentShape.
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(0, 999)]
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute(@"Pitch (spacing between successive components).  The pitch values defined in the IFeederOffset of a component overrides the one which is defined in the IFeederOffset of a ComponentShape.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Editors.LookupEditor", "Siemens.SiplacePro.Framework")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Lookup("SupportedPitches")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        public int Pitch
        {
            // Plain read of the cached pitch. The lookup and editor attributes affect only
            // tooling, not this accessor.
            get
            {
                return this._fieldPitch;
            }
            // Uses the same write-through sequence as ComponentChangingTime. The 0–999 range and
            // the SupportedPitches lookup are metadata only; the setter forwards any int it
            // receives.
            set
            {
              using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope(@"set_int Pitch"))
              {
                    // Equal ints return early. Setting Pitch to 0 on a fresh object whose field is
                    // still 0 never reaches the server.
                    if (this._fieldPitch.Equals(value))
                    {
                        return;
                    }
                    using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                    {
                        int numberofRetryAttempt = 0;
                        lock (this.LockObject)
                        {
                            while (numberofRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                              try
                              {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numberofRetryAttempt);
                                }
                                else
                                {
                                    // The remote write for pitch carries OID_Long, ParentId_Long
                                    // and ServerObjectId to identify the target. A throw here
                                    // leaves the field and rollback history untouched.
                                    this.GetChannel().set_Pitch_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    // The old pitch is captured under FeederOffset_Pitch before
                                    // being overwritten, so a rollback can restore it.
                                    this.RollbackManager.Set(this._fieldPitch, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_Pitch, this);
                                    this._fieldPitch = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                              }
                              catch (global::System.ServiceModel.CommunicationException toHandle)
                              {
                                  // Retries after a communication error go through the helper,
                                  // which owns the counter update.
                                  global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberofRetryAttempt, toHandle, this.SessionInstance);
                              }
                              catch (global::System.Net.Sockets.SocketException toHandle)
                              {
                                  global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberofRetryAttempt, toHandle, this.SessionInstance);
                              }
                              catch (global::System.Exception e)
                              {
                                  // Logged with the Pitch-specific message, then rethrown so the
                                  // caller sees the original exception.
                                  global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederOffset:int Pitch: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                  throw;
                              }
                            }
                        }
                        // Committing here closes the transaction around the pitch write.
                        transactionScope.Commit();
                    }
              }
            }
        }
        /// <summary>
        /// Contains the pick up position value of a tape feeder, in case it had been changed from the calculated default value. 0 represents an unchanged value.
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(0, 999)]
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute(@"Contains the pick up position value of a tape feeder, in case it had been changed from the calculated default value. 0 represents an unchanged value.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int UserDefinedTapeFeederPickUpPosition
        {
            // Returns the cached pick-up position as last written by this proxy.
            get
            {
                return this._fieldUserDefinedTapeFeederPickUpPosition;
            }
            // Same guarded write-through pattern. The documented 0–999 range is not checked here,
            // so out-of-range values are sent to the server unchanged.
            set
            {
              using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope(@"set_int UserDefinedTapeFeederPickUpPosition"))
              {
                    // A value equal to the cached one, including resetting 0 to 0, is a no-op.
                    if (this._fieldUserDefinedTapeFeederPickUpPosition.Equals(value))
                    {
                        return;
                    }
                    using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                    {
                        int numberofRetryAttempt = 0;
                        lock (this.LockObject)
                        {
                            while (numberofRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                              try
                              {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numberofRetryAttempt);
                                }
                                else
                                {
                                    // The server is updated before any local state for the pick-up
                                    // position.
                                    this.GetChannel().set_UserDefinedTapeFeederPickUpPosition_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    // Records the previous position under its own property id
                                    // before the overwrite.
                                    this.RollbackManager.Set(this._fieldUserDefinedTapeFeederPickUpPosition, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_UserDefinedTapeFeederPickUpPosition, this);
                                    // This assignment happens only after both the remote call and
                                    // the rollback record succeed.
                                    this._fieldUserDefinedTapeFeederPickUpPosition = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                              }
                              catch (global::System.ServiceModel.CommunicationException toHandle)
                              {
                                  global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberofRetryAttempt, toHandle, this.SessionInstance);
                              }
                              catch (global::System.Net.Sockets.SocketException toHandle)
                              {
                                  global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberofRetryAttempt, toHandle, this.SessionInstance);
                              }
                              catch (global::System.Exception e)
                              {
                                  // Non-communication errors are logged for this property and
                                  // propagate out of the lock and transaction.
                                  global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederOffset:int UserDefinedTapeFeederPickUpPosition: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                  throw;
                              }
                            }
                        }
                        // Runs only when no exception escaped the retry loop.
                        transactionScope.Commit();
                    }
              }
            }
        }
        /// <summary>
        /// Offset Vector X of optional barcode fiducial measured from pickup point.
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(-500, 500)]
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute(@"Offset Vector X of optional barcode fiducial measured from pickup point.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetBarcodeFiducialX
        {
            // Returns the cached X offset as a double, with no conversion or rounding.
            get
            {
                return this._fieldOffsetBarcodeFiducialX;
            }
            // Follows the shared setter path. The -500 to 500 range is metadata only and is not
            // checked in this code.
            set
            {
              using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope(@"set_double OffsetBarcodeFiducialX"))
              {
                    // double.Equals is used, not ==, so NaN compared with NaN counts as equal and
                    // returns early. 0.0 and -0.0 also compare equal, so switching between them
                    // sends nothing to the server.
                    if (this._fieldOffsetBarcodeFiducialX.Equals(value))
                    {
                        return;
                    }
                    using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                    {
                        int numberofRetryAttempt = 0;
                        lock (this.LockObject)
                        {
                            while (numberofRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                              try
                              {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numberofRetryAttempt);
                                }
                                else
                                {
                                    // The double is passed to the channel as is. If this call
                                    // throws, the X offset field keeps its previous value.
                                    this.GetChannel().set_OffsetBarcodeFiducialX_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    // The pre-change X offset goes into the rollback manager while
                                    // the field still holds it.
                                    this.RollbackManager.Set(this._fieldOffsetBarcodeFiducialX, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_OffsetBarcodeFiducialX, this);
                                    this._fieldOffsetBarcodeFiducialX = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                              }
                              catch (global::System.ServiceModel.CommunicationException toHandle)
                              {
                                  // Communication failures on the X offset write are retried under
                                  // the shared counter.
                                  global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberofRetryAttempt, toHandle, this.SessionInstance);
                              }
                              catch (global::System.Net.Sockets.SocketException toHandle)
                              {
                                  global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberofRetryAttempt, toHandle, this.SessionInstance);
                              }
                              catch (global::System.Exception e)
                              {
                                  // Logged with the X offset message and rethrown.
                                  global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederOffset:double OffsetBarcodeFiducialX: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                  throw;
                              }
                            }
                        }
                        // Commits the X offset change.
                        transactionScope.Commit();
                    }
              }
            }
        }
        /// <summary>
        /// Offset Vector Y of optional barcode fiducial measured from pickup point.
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(-500, 500)]
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute(@"Offset Vector Y of optional barcode fiducial measured from pickup point.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetBarcodeFiducialY
        {
            // Returns the cached Y offset.
            get
            {
                return this._fieldOffsetBarcodeFiducialY;
            }
            // Mirrors the X offset setter, with its own channel method and property id.
            set
            {
              using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope(@"set_double OffsetBarcodeFiducialY"))
              {
                    // Same double.Equals semantics as for X: NaN matches NaN and -0.0 matches 0.0,
                    // so neither triggers a write.
                    if (this._fieldOffsetBarcodeFiducialY.Equals(value))
                    {
                        return;
                    }
                    using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                    {
                        int numberofRetryAttempt = 0;
                        lock (this.LockObject)
                        {
                            while (numberofRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                              try
                              {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numberofRetryAttempt);
                                }
                                else
                                {
                                    // The remote write for Y, done before any local change.
                                    this.GetChannel().set_OffsetBarcodeFiducialY_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    // The rollback entry holds the previous Y value.
                                    this.RollbackManager.Set(this._fieldOffsetBarcodeFiducialY, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_OffsetBarcodeFiducialY, this);
                                    this._fieldOffsetBarcodeFiducialY = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                              }
                              catch (global::System.ServiceModel.CommunicationException toHandle)
                              {
                                  // Routed to the shared error helper so the loop can retry.
                                  global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberofRetryAttempt, toHandle, this.SessionInstance);
                              }
                              catch (global::System.Net.Sockets.SocketException toHandle)
                              {
                                  global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberofRetryAttempt, toHandle, this.SessionInstance);
                              }
                              catch (global::System.Exception e)
                              {
                                  // Logged with the Y offset message and rethrown.
                                  global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederOffset:double OffsetBarcodeFiducialY: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                  throw;
                              }
                            }
                        }
                        // Commits the Y offset change.
                        transactionScope.Commit();
                    }
              }
            }
        }
        /// <summary>
        /// Reference to the optional barcode fiducial type.
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute(@"Reference to the optional barcode fiducial type.")]
        [global::System.ComponentModel.TypeConverterAttribute(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
        public global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialType BarcodeFiducialType
        {
            // Lazy resolver for the referenced fiducial type. The object is fetched once and then
            // cached in the field.
            get
            {
            // Unlike the primitive getters, this read opens a context scope, because it may call
            // out through ObjectInstanceHelper.
            using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope(@"get_ProxyBiz.FiducialType BarcodeFiducialType"))
              {
                try
                {
                    // Resolves only when nothing is cached and the ID holder reports IsLoaded.
                    // When IsLoaded is false the getter returns the cached field, which stays null
                    // until a setter assigns an object.
                    if (((this._fieldBarcodeFiducialType == null) 
                                && (this._fieldBarcodeFiducialTypeId.IsLoaded == true)))
                    {
                        // Gets or creates the FiducialType instance for the stored ID in this
                        // session and caches it, so later reads skip this call.
                        this._fieldBarcodeFiducialType = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialType>(this.SessionInstance, this._fieldBarcodeFiducialTypeId);
                    }
                    // Returns the cached object, which may be null.
                    return this._fieldBarcodeFiducialType;
                }
                catch (global::System.Exception e)
                {
                    // Resolution failures are logged and rethrown; the cached field stays null, so
                    // the next read retries resolution.
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederOffset:ProxyBiz.FiducialType BarcodeFiducialType: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                    throw;
                }
              }
            }
            // Writes the reference by OID, or clears it when value is null. It uses the same
            // transaction, lock and retry scheme as the primitive setters.
            set
            {
              using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope(@"set_ProxyBiz.FiducialType BarcodeFiducialType"))
              {
                    // Returns early in two cases: the cached object equals value, or no ID is
                    // loaded and value is null, so there is nothing to clear. If an ID is loaded
                    // but the getter has not yet filled the cache, the same object is still
                    // written to the server again.
                    if (((this._fieldBarcodeFiducialType != null) 
                                && (this._fieldBarcodeFiducialType.Equals(value) == true)) 
                                || ((this._fieldBarcodeFiducialTypeId.IsLoaded == false) 
                                && (value == null)))
                    {
                        return;
                    }
                    // Runs before the transaction and lock are opened, and before any remote call,
                    // with the incoming value, which may be null.
                    this.ValidateObjectSessionInstances(value);
                    using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                    {
                        int numberofRetryAttempt = 0;
                        lock (this.LockObject)
                        {
                            while (numberofRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                              try
                              {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numberofRetryAttempt);
                                }
                                else
                                {
                                    // Setting and clearing use different channel methods, so the
                                    // branch must be chosen per value.
                                    if ((value != null))
                                    {
                                        // Sends the referenced object's OID_Long as the new
                                        // reference.
                                        this.GetChannel().set_BarcodeFiducialTypeRef_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value.OID_Long);
                                        // The ID holder is updated before the cache, so later
                                        // getter logic sees the new OID.
                                        this._fieldBarcodeFiducialTypeId.SetOID(value.OID_Long, this.SessionInstance);
                                        // Records the previously cached object, not the old ID.
                                        // That object is null if the getter never resolved it.
                                        this.RollbackManager.Set(this._fieldBarcodeFiducialType, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_BarcodeFiducialTypeRef, this);
                                        // Caching the passed object means the getter returns it
                                        // directly, without resolving.
                                        this._fieldBarcodeFiducialType = value;
                                    }
                                    else
                                    {
                                        // Clears the reference on the server by sending a null
                                        // long? through the non-Ref channel method.
                                        this.GetChannel().set_BarcodeFiducialType_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, default(global::System.Nullable<long>));
                                        // Setting the OID to 0 represents an empty reference in
                                        // the ID holder.
                                        this._fieldBarcodeFiducialTypeId.SetOID(0, this.SessionInstance);
                                        // Uses the same property id as the set branch, so set and
                                        // clear are both recorded as the BarcodeFiducialTypeRef
                                        // property.
                                        this.RollbackManager.Set(this._fieldBarcodeFiducialType, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_BarcodeFiducialTypeRef, this);
                                        // Resets the cache to null; with the ID now 0, later gets
                                        // return null as well.
                                        this._fieldBarcodeFiducialType = default(global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialType);
                                    }
                                    // Shared by both branches; reached only after their remote
                                    // call succeeded.
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                              }
                              catch (global::System.ServiceModel.CommunicationException toHandle)
                              {
                                  // Communication failures in either branch are handled here and
                                  // retried.
                                  global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberofRetryAttempt, toHandle, this.SessionInstance);
                              }
                              catch (global::System.Net.Sockets.SocketException toHandle)
                              {
                                  global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberofRetryAttempt, toHandle, this.SessionInstance);
                              }
                              catch (global::System.Exception e)
                              {
                                  // Other failures in either branch are logged and rethrown,
                                  // ending the loop and skipping Commit.
                                  global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederOffset:ProxyBiz.FiducialType BarcodeFiducialType: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                  throw;
                              }
                            }
                        }
                        // Commits the reference change.
                        transactionScope.Commit();
                    }
              }
            }
        }
        /// <summary>
        /// Index of the handling data set which should be used in case of a Bulk Feeder X.
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(0, 100)]
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute(@"Index of the handling data set which should be used in case of a Bulk Feeder X.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int BulkFeederXParameterIndex
        {
            // Returns the cached parameter index.
            get
            {
                return this._fieldBulkFeederXParameterIndex;
            }
            // Standard write-through setter. The declared 0–100 range is not checked before
            // sending.
            set
            {
              using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope(@"set_int BulkFeederXParameterIndex"))
              {
                    // Equal indices return early with no transaction.
                    if (this._fieldBulkFeederXParameterIndex.Equals(value))
                    {
                        return;
                    }
                    using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                    {
                        int numberofRetryAttempt = 0;
                        lock (this.LockObject)
                        {
                            while (numberofRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                              try
                              {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numberofRetryAttempt);
                                }
                                else
                                {
                                    // The index is written remotely before local state changes.
                                    this.GetChannel().set_BulkFeederXParameterIndex_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    // Saves the old index for rollback before the overwrite.
                                    this.RollbackManager.Set(this._fieldBulkFeederXParameterIndex, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_BulkFeederXParameterIndex, this);
                                    this._fieldBulkFeederXParameterIndex = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                              }
                              catch (global::System.ServiceModel.CommunicationException toHandle)
                              {
                                  // The communication error handler for the index write.
                                  global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberofRetryAttempt, toHandle, this.SessionInstance);
                              }
                              catch (global::System.Net.Sockets.SocketException toHandle)
                              {
                                  global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberofRetryAttempt, toHandle, this.SessionInstance);
                              }
                              catch (global::System.Exception e)
                              {
                                  // Logged with the index message and rethrown.
                                  global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederOffset:int BulkFeederXParameterIndex: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                  throw;
                              }
                            }
                        }
                        // Commits the index change.
                        transactionScope.Commit();
                    }
              }
            }
        }
        /// <summary>
        /// Specifies if the waiting time value is customized (always true for linear reserves, optionally on tape reserves)
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(false)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute(@"Specifies if the waiting time value is customized (always true for linear reserves, optionally on tape reserves)")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool CustomWaitingTime
        {
            // Returns the cached flag.
            get
            {
                return this._fieldCustomWaitingTime;
            }
            // The flag uses the same setter scheme as the numeric settings.
            set
            {
              using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope(@"set_bool CustomWaitingTime"))
              {
                    // A bool has only two values, so only an actual toggle, false to true or true
                    // to false, reaches the server.
                    if (this._fieldCustomWaitingTime.Equals(value))
                    {
                        return;
                    }
                    using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                    {
                        int numberofRetryAttempt = 0;
                        lock (this.LockObject)
                        {
                            while (numberofRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                              try
                              {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numberofRetryAttempt);
                                }
                                else
                                {
                                    // The toggled flag is sent to the server first.
                                    this.GetChannel().set_CustomWaitingTime_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    // The previous flag is recorded for rollback.
                                    this.RollbackManager.Set(this._fieldCustomWaitingTime, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_CustomWaitingTime, this);
                                    this._fieldCustomWaitingTime = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                              }
                              catch (global::System.ServiceModel.CommunicationException toHandle)
                              {
                                  global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberofRetryAttempt, toHandle, this.SessionInstance);
                              }
                              catch (global::System.Net.Sockets.SocketException toHandle)
                              {
                                  global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberofRetryAttempt, toHandle, this.SessionInstance);
                              }
                              catch (global::System.Exception e)
                              {
                                  // Logged with the flag's message and rethrown.
                                  global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederOffset:bool CustomWaitingTime: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                  throw;
                              }
                            }
                        }
                        // Commits the flag change.
                        transactionScope.Commit();
                    }
              }
            }
        }
        /// <summary>
        /// Contains the value of the Pickup Window Type ID in case the custom pickup window flag is activated otherwise the automatically calculated
        /// ID is used.
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(0, 99)]
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute(@"Contains the value of the Pickup Window Type ID in case the custom pickup window flag is activated otherwise the automatically calculated ID is used.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int CustomTapeFeederPickupWindowTypeID
        {
            // Returns the cached window type ID.
            get
            {
                return this._fieldCustomTapeFeederPickupWindowTypeID;
            }
            // Same write-through setter. The 0–99 range is metadata only here, and this setter
            // does not read CustomWaitingTime or any other flag.
            set
            {
              using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope(@"set_int CustomTapeFeederPickupWindowTypeID"))
              {
                    // Equal IDs return early.
                    if (this._fieldCustomTapeFeederPickupWindowTypeID.Equals(value))
                    {
                        return;
                    }
                    using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                    {
                        int numberofRetryAttempt = 0;
                        lock (this.LockObject)
                        {
                            while (numberofRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                              try
                              {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numberofRetryAttempt);
                                }
                                else
                                {
                                    // The new window type ID is sent to the server before the
                                    // field changes.
                                    this.GetChannel().set_CustomTapeFeederPickupWindowTypeID_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    // Records the previous window type ID before the assignment.
                                    this.RollbackManager.Set(this._fieldCustomTapeFeederPickupWindowTypeID, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_CustomTapeFeederPickupWindowTypeID, this);
                                    this._fieldCustomTapeFeederPickupWindowTypeID = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                              }
                              catch (global::System.ServiceModel.CommunicationException toHandle)
                              {
                                  // The communication error handler for the window type ID write.
                                  global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberofRetryAttempt, toHandle, this.SessionInstance);
                              }
                              catch (global::System.Net.Sockets.SocketException toHandle)
                              {
                                  global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberofRetryAttempt, toHandle, this.SessionInstance);
                              }
                              catch (global::System.Exception e)
                              {
                                  // Logged with the window type message and rethrown.
                                  global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederOffset:int CustomTapeFeederPickupWindowTypeID: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                  throw;
                              }
                            }
                        }
                        // The final commit for the window type ID change.
                        transactionScope.Commit();
                    }
              }
            }
        }
    }
}
