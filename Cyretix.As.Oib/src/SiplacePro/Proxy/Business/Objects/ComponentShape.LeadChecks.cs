/*
 * Keeps a local copy of a component shape's pick-and-place settings in step with the server: a
 * reject flag, a custom mass and its switch, three vision check flags, pitch, Z creep distance and
 * an upright-pick check, plus a read-only glue handling part. Each getter returns its backing
 * field without any server call. Each setter follows the same path. An unchanged value returns at
 * once. Otherwise it opens a TransactionScope on SessionInstance, takes LockObject, and retries a
 * remote write keyed by OID_Long until it succeeds or retryCount reaches
 * SessionInstance.MaxNumberOfRetryAttempts. A successful write records the old value with
 * RollbackManager, updates the field and marks the service alive. The scope is committed after the
 * lock is released.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class ComponentShape : ServerObjectBase, IRestrictionObjectBase
    {
        ///<summary>
        ///<para>Specifies if the component shape is put in the reject bin in case of a failed coplanarity measuring.</para>
        ///</summary>        
        [Model(true)]
        [DefaultValue(false)]
        [Documentation("Specifies if the component shape is put in the reject bin in case of a failed coplanarity measuring.")]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool DoNotReject3DCoplanarity
        {
            // Returns the cached flag only; it changes solely after the setter's remote write has
            // gone through.
            get
            {
                return _fieldDoNotReject3DCoplanarity;
            }

            set
            {
                // Tags log output with the setter name for the whole call, including the early
                // return for an unchanged value.
                using (new Log4NetRuntimeContextScope("set_bool DoNotReject3DCoplanarity"))
                {
                    // Setting the current value is a no-op: no transaction, no lock, no remote
                    // call and no rollback entry. For example, assigning true while the field is
                    // already true returns here.
                    if (_fieldDoNotReject3DCoplanarity.Equals(value))
                    {
                        return;
                    }

                    // The scope spans the whole retry loop. Commit is reached only when the loop
                    // ends without an exception. A rethrown exception disposes the scope without
                    // committing.
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        // Counts attempts for this one assignment. Both the liveness probe and the
                        // error handlers receive it by reference, so they decide how quickly the
                        // loop runs out.
                        int retryCount = 0;
                        // Holding LockObject across all retries stops two threads from
                        // interleaving remote writes and field updates on this object.
                        lock (LockObject)
                        {
                            // The loop ends once retryCount reaches the session limit, say 3. If
                            // that happens without a successful write, the field keeps its old
                            // value and the Commit below still runs.
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // When the session is not marked alive, no write is tried
                                    // unless the session is still initializing; during
                                    // initialization the write goes ahead without a probe.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        // The continue re-tests the loop bound, so the write is
                                        // tried again only if retryCount is still below the limit
                                        // after the probe.
                                        continue;
                                    }

                                    // The remote write comes first. If it throws, neither the
                                    // rollback record nor the cached field is touched, so the
                                    // local value never runs ahead of the server.
                                    GetChannel().set_DoNotReject3DCoplanarity_Long(OID_Long, value);
                                    // The old value is handed over before the assignment below;
                                    // swapping these two lines would record the new value as the
                                    // one to restore.
                                    RollbackManager.Set(_fieldDoNotReject3DCoplanarity, PropertyId.ComponentShape_DoNotReject3DCoplanarity, this);
                                    _fieldDoNotReject3DCoplanarity = value;

                                    // A call that returned shows the channel works, so the flag is
                                    // set and later setters on this session skip the probe.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException comException)
                                {
                                    // Communication faults are not rethrown. The helper gets
                                    // retryCount by reference, and the loop tries again while the
                                    // count allows.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, comException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    // Socket errors take the same retry path as channel
                                    // communication errors.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Any other exception ends the loop at once. It is logged with
                                    // the property name and rethrown, so the Commit below is
                                    // skipped.
                                    Logger.DoLog("ComponentShape:bool DoNotReject3DCoplanarity: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Runs after the lock is released, both after a successful write and after
                        // the attempts ran out.
                        scope.Commit();
                    }
                }
            }
        }
        ///<summary>
        ///<para>User specified mass of the component.</para>
        ///</summary>        
        [Model(true)]
        [DefaultValue(0)]
        [RangeValue(0, 10000)]
        [Documentation("User specified mass of the component.")]
        [PropertyStereoType(PropertyType.Primitive)]
        public double CustomMass
        {
            get
            {
                // Returns the stored custom mass whether or not UseCustomMassDefinition is on;
                // this getter does not consult that switch.
                return _fieldCustomMass;
            }

            set
            {
                using (new Log4NetRuntimeContextScope("set_double CustomMass"))
                {
                    // double.Equals treats two NaN values as equal and 0.0 as equal to -0.0, so
                    // assigning -0.0 over 0.0 returns here with no server call.
                    if (_fieldCustomMass.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        // Starts at zero on every assignment, so failures from an earlier set do
                        // not shorten this one's attempts.
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // Same liveness rule as the other setters. If the probe keeps
                                    // failing, no mass is sent and the field stays as it was.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }

                                    // The setter itself does not check the 0 to 10000 range from
                                    // RangeValue, so a value such as 12000 is sent to the channel
                                    // as given.
                                    GetChannel().set_CustomMass_Long(OID_Long, value);
                                    // Gives RollbackManager the mass being replaced, under the
                                    // CustomMass property id, before the field takes the new
                                    // value.
                                    RollbackManager.Set(_fieldCustomMass, PropertyId.ComponentShape_CustomMass, this);
                                    _fieldCustomMass = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException comException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, comException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ComponentShape:double CustomMass: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Commits one transaction per mass assignment, separate from any
                        // transaction opened for the switch property below.
                        scope.Commit();
                    }
                }
            }
        }
        ///<summary>
        ///<para>Switch whether the custom mass or the calculated mass is returned by the Mass attribute of the component shape.</para>
        ///</summary>        
        [Model(true)]
        [DefaultValue(false)]
        [Documentation("Switch whether the custom mass or the calculated mass is returned by the Mass attribute of the component shape.")]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool UseCustomMassDefinition
        {
            get
            {
                // Returns only the cached switch; which mass the Mass attribute yields is not
                // worked out in this file.
                return _fieldUseCustomMassDefinition;
            }

            set
            {
                using (new Log4NetRuntimeContextScope("set_bool UseCustomMassDefinition"))
                {
                    // Toggling the switch compares booleans exactly, so only a real change from
                    // false to true or back reaches the server.
                    if (_fieldUseCustomMassDefinition.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope scope = new TransactionScope(SessionInstance))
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

                                    // Writing the switch neither sends nor changes CustomMass.
                                    // Setting both properties takes two remote calls, two rollback
                                    // entries and two transactions.
                                    GetChannel().set_UseCustomMassDefinition_Long(OID_Long, value);
                                    // The rollback entry is filed under the switch's own property
                                    // id, apart from the entry for the mass value.
                                    RollbackManager.Set(_fieldUseCustomMassDefinition, PropertyId.ComponentShape_UseCustomMassDefinition, this);
                                    _fieldUseCustomMassDefinition = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException comException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, comException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ComponentShape:bool UseCustomMassDefinition: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // When this setter opens the outermost scope, the switch change is
                        // committed on its own here.
                        scope.Commit();
                    }
                }
            }
        }
        ///<summary>
        ///<para>Switches the SIPLACE Vision check for the colinearity.</para>
        ///</summary>        
        [Model(true)]
        [DefaultValue(false)]
        [Documentation("Switches the SIPLACE Vision check for the colinearity.")]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool CheckColinearity
        {
            get
            {
                // The three vision check flags (colinearity, lead length, lead width) are separate
                // fields; reading one never affects the others.
                return _fieldCheckColinearity;
            }

            set
            {
                using (new Log4NetRuntimeContextScope("set_bool CheckColinearity"))
                {
                    if (_fieldCheckColinearity.Equals(value))
                    {
                        return;
                    }

                    // Each check flag gets its own transaction, so setting all three flags means
                    // three scopes and three commits.
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // During session initialization this write is attempted even
                                    // when the service is not marked alive.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }

                                    // The value goes to the channel method for colinearity, keyed
                                    // by this object's OID_Long.
                                    GetChannel().set_CheckColinearity_Long(OID_Long, value);
                                    // The field's previous value is what gets recorded, so it must
                                    // still be unassigned at this point.
                                    RollbackManager.Set(_fieldCheckColinearity, PropertyId.ComponentShape_CheckColinearity, this);
                                    _fieldCheckColinearity = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException comException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, comException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ComponentShape:bool CheckColinearity: Got exception!", Logger.LogLevel.Error, ex);
                                    // Rethrowing keeps the original exception for the caller after
                                    // it has been logged under this property's name.
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }
        ///<summary>
        ///<para>Switches the SIPLACE Vision check for lead length.</para>
        ///</summary>        
        [Model(true)]
        [DefaultValue(false)]
        [Documentation("Switches the SIPLACE Vision check for lead length.")]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool CheckLeadLength
        {
            get
            {
                // Returns the cached lead-length check flag without any remote read.
                return _fieldCheckLeadLength;
            }

            set
            {
                using (new Log4NetRuntimeContextScope("set_bool CheckLeadLength"))
                {
                    if (_fieldCheckLeadLength.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope scope = new TransactionScope(SessionInstance))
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

                                    // Only after this call returns are the rollback entry and
                                    // field updated; a communication error drops to the handler
                                    // with the field unchanged.
                                    GetChannel().set_CheckLeadLength_Long(OID_Long, value);
                                    RollbackManager.Set(_fieldCheckLeadLength, PropertyId.ComponentShape_CheckLeadLength, this);
                                    _fieldCheckLeadLength = value;

                                    // Marks the service alive so the next setter on this session
                                    // goes straight to its write.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException comException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, comException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ComponentShape:bool CheckLeadLength: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Also reached when the loop ended without a write; in that case the field
                        // still holds its previous value.
                        scope.Commit();
                    }
                }
            }
        }
        ///<summary>
        ///<para>Switches the SIPLACE Vision check for lead width.</para>
        ///</summary>        
        [Model(true)]
        [DefaultValue(false)]
        [Documentation("Switches the SIPLACE Vision check for lead width.")]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool CheckLeadWidth
        {
            get
            {
                // Returns the cached lead-width check flag without any remote read.
                return _fieldCheckLeadWidth;
            }

            set
            {
                using (new Log4NetRuntimeContextScope("set_bool CheckLeadWidth"))
                {
                    if (_fieldCheckLeadWidth.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        // The lock is taken inside the transaction scope and released before
                        // Commit, the same order as the other setters.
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

                                    GetChannel().set_CheckLeadWidth_Long(OID_Long, value);
                                    RollbackManager.Set(_fieldCheckLeadWidth, PropertyId.ComponentShape_CheckLeadWidth, this);
                                    // Assigned last, after the server accepted the value and the
                                    // old value was recorded.
                                    _fieldCheckLeadWidth = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException comException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, comException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ComponentShape:bool CheckLeadWidth: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Commits only if no unexpected exception escaped the loop.
                        scope.Commit();
                    }
                }
            }
        }
        ///<summary>
        ///<para>Global Pitch value of the component shape. (spacing between successive components).  It can be overwritten by the pitch values entered in the feeder offset for each assigned feeders (in case there is a value higher that zero).</para>
        ///</summary>        
        [Model(true)]
        [DefaultValue(0)]
        [RangeValue(0, 999)]
        [Documentation("Global Pitch value of the component shape. (spacing between successive components).  It can be overwritten by the pitch values entered in the feeder offset for each assigned feeders (in case there is a value higher that zero).")]
        [PropertyStereoType(PropertyType.Primitive)]
        public int Pitch
        {
            get
            {
                // Returns the cached global pitch; any per-feeder override is not applied here.
                return _fieldPitch;
            }

            set
            {
                using (new Log4NetRuntimeContextScope("set_int Pitch"))
                {
                    // int comparison is exact, so assigning 0 over a stored 0 returns without a
                    // call.
                    if (_fieldPitch.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope scope = new TransactionScope(SessionInstance))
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
                                        // The probe may change retryCount, so a dead service can
                                        // use up pitch attempts before any write is sent.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }

                                    // The 0 to 999 range from RangeValue is not enforced here; a
                                    // value such as -5 or 1200 reaches the channel as given.
                                    GetChannel().set_Pitch_Long(OID_Long, value);
                                    // The pitch being replaced goes to RollbackManager before the
                                    // assignment overwrites it.
                                    RollbackManager.Set(_fieldPitch, PropertyId.ComponentShape_Pitch, this);
                                    _fieldPitch = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException comException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, comException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ComponentShape:int Pitch: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }
        ///<summary>
        ///<para>Handling information and parameters concerning the gluing process of the Component Shape</para>
        ///</summary>        
        [Model(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Documentation("Handling information and parameters concerning the gluing process of the Component Shape")]
        [PropertyStereoType(PropertyType.Composite)]
        public GlueHandlingInfo GlueHandlingInfo
        {
            get
            {
                // There is no setter, so this property never replaces the value held in the field;
                // no transaction or server call happens here.
                return _fieldGlueHandlingInfo;
            }
        }
        ///<summary>
        ///<para>In the placement process, the value determines the distance, which the placement head will creep before the component is expected to touch the board surface. This can be used for components which have pins that are mounted through hole. The attribute takes only affect on stations running station software 706 and higher. On other stations this will be ignored.</para>
        ///</summary>        
        [Model(true)]
        [DefaultValue(0)]
        [RangeValue(0, 40)]
        [Documentation("In the placement process, the value determines the distance, which the placement head will creep before the component is expected to touch the board surface. This can be used for components which have pins that are mounted through hole. The attribute takes only affect on stations running station software 706 and higher. On other stations this will be ignored.")]
        [PropertyStereoType(PropertyType.Primitive)]
        public double CreepDistanceZ
        {
            get
            {
                // Returns the cached Z creep distance without a server round trip.
                return _fieldCreepDistanceZ;
            }

            set
            {
                using (new Log4NetRuntimeContextScope("set_double CreepDistanceZ"))
                {
                    // double.Equals does the comparison, so 2.5 over a stored 2.5 returns here,
                    // while 2.5000001 counts as a change and is sent.
                    if (_fieldCreepDistanceZ.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope scope = new TransactionScope(SessionInstance))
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

                                    // The RangeValue bounds of 0 to 40 are not checked in this
                                    // setter; the double goes to the channel unchanged.
                                    GetChannel().set_CreepDistanceZ_Long(OID_Long, value);
                                    // Recorded under the CreepDistanceZ property id with the
                                    // distance that was in effect before this call.
                                    RollbackManager.Set(_fieldCreepDistanceZ, PropertyId.ComponentShape_CreepDistanceZ, this);
                                    _fieldCreepDistanceZ = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException comException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, comException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ComponentShape:double CreepDistanceZ: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Commits the creep distance change once the lock is released.
                        scope.Commit();
                    }
                }
            }
        }
        ///<summary>
        ///<para>Check if a component is picked upright. A component sensor is required for this option.</para>
        ///</summary>        
        [Model(true)]
        [DefaultValue(false)]
        [Documentation("Check if a component is picked upright. A component sensor is required for this option.")]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool CheckForUprightPickedComponents
        {
            get
            {
                // Returns the cached upright-pick flag; no sensor or server check happens on read.
                return _fieldCheckForUprightPickedComponents;
            }

            set
            {
                using (new Log4NetRuntimeContextScope("set_bool CheckForUprightPickedComponents"))
                {
                    if (_fieldCheckForUprightPickedComponents.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // If the session is neither alive nor initializing, the probe
                                    // runs first and the write waits for the next pass.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }

                                    // The flag is sent as given; nothing in this setter checks for
                                    // the component sensor that the documentation mentions.
                                    GetChannel().set_CheckForUprightPickedComponents_Long(OID_Long, value);
                                    RollbackManager.Set(_fieldCheckForUprightPickedComponents, PropertyId.ComponentShape_CheckForUprightPickedComponents, this);
                                    _fieldCheckForUprightPickedComponents = value;

                                    // The session is marked alive only after a write has returned,
                                    // never after a failed one.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException comException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, comException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ComponentShape:bool CheckForUprightPickedComponents: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Ends the transaction for this flag; an exception rethrown from the catch
                        // above skips this line.
                        scope.Commit();
                    }
                }
            }
        }
    }
}
