/*
 * Keeps a client-side copy of one nozzle's advanced settings and passes changes on to a remote
 * service, reached through a channel tied to this proxy's session. Constructors either create the
 * object on the server and load the data it returns, or wrap data, a create notification or bare
 * parent links that the surrounding framework hands in. Most property setters send the value to
 * the server first, then record the old value for rollback and update the local field, all inside
 * a transaction scope. Most getters read the local copy. Notifications, Undo and the search
 * helpers keep the local fields and the single nested sensor-settings object in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ContractArch = Cyretix.As.Oib.SiplacePro.Contracts.Data;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Houses the additional settings of a nozzle
    /// </summary>
    [Serializable]
    public sealed class AdvancedNozzleSettings : NonServerObjectBase, IProxy, IUndo, System.Runtime.Serialization.IDeserializationCallback
    {
        #region Deserialization
        /// <summary>
        /// The binary serializer calls this once the whole object graph is rebuilt. The session is
        /// read from the static Session.InitializingSessionForDeserialization, so this object and
        /// its sub-objects get whatever session that member holds at that moment. The session has
        /// to be in place before the cache registration and parent restoration below can use it.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // Restore session instance for object and sub objects
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);

            // The session field is tested for null here, so when no session was handed over the
            // cache registration is skipped rather than failing. Resource objects are entered as
            // static non-server entries keyed by OID, the same registration that LoadData makes
            // for them.
            if (_session != null && IsResourceObject)
            {
                // The key is this proxy's OID, which was restored by deserialization, so the cache
                // entry points back to this exact instance.
                _session.ObjectCache.AddStaticNonServer(this.OID, this);
            }

            // Parent links are restored last, after the session and cache registration are
            // settled.
            SetParentsAfterDeserialization();
        }
        #endregion

        #region Fields
        /// <summary>
        /// Nested sensor-settings proxy, or null when the server data has none. LoadData reuses it
        /// when OID and object type match the incoming data, the AdvancedComponentSensorSettings
        /// setter replaces it, and a delete notification clears it. The search and hierarchy
        /// helpers at the end of the class descend into it as the only child this class knows
        /// about.
        /// </summary>
        private ComponentSensorSettings _fieldAdvancedComponentSensorSettings;
        /// <summary>
        /// Cached copies of the server values. The initial values match the DefaultValue attributes
        /// on the properties. They stay visible when a proxy is built without data, as the
        /// constructor taking only a parent, an association id and a session does.
        /// </summary>
        private Double _fieldDeltaZHeight = 0d;
        /// <summary>
        /// The RangeValue bounds of ±2π on ReferenceRunAngle span the same range as ±360 on
        /// ReferenceRunAngleDegrees (2π × 180/π = 360), but this field is only written through
        /// ReferenceRunAngle, LoadData, notifications and Undo.
        /// </summary>
        private Double _fieldReferenceRunAngle = 0d;
        private Boolean _fieldReducedDurationPlaceDown = false;
        private Boolean _fieldDisableAutomaticNozzleChange = false;
        /// <summary>
        /// Stored as a plain Int32. The class never interprets or masks its bits; it only sends,
        /// stores and restores the number.
        /// </summary>
        private Int32 _fieldComponentPresenceCheckMode = 0; // defaultNone
        private Int32 _fieldComponentAbsenceCheckMode = 0; // defaultNone
        /// <summary>
        /// The initial 100 equals the property's DefaultValue. RangeValue gives 0 to 100000, but
        /// nothing in this class checks that bound before sending a value.
        /// </summary>
        private Int32 _fieldComponentPickupWaitingTime = 100; // Waiting time specified in component shape in ms
        private Int32 _fieldComponentPlaceWaitingTime = 100; // Waiting time specified in component shape in ms
        /// <summary>
        /// Kept separately from _fieldAdvancedComponentSensorSettings. Neither property's setter
        /// touches the other field. The constructors that take a sensor-settings object derive this
        /// flag from whether that object is null.
        /// </summary>
        private Boolean _fieldHasAdvancedComponentSensorSettings = false;
        /// <summary>
        /// The four Overwrite flags pair with the two check modes and the two waiting times. This
        /// class stores each of them on its own and never combines a flag with its value.
        /// </summary>
        private Boolean _fieldOverwriteComponentAbsenceCheckMode = false;
        private Boolean _fieldOverwriteComponentPresenceCheckMode = false;
        private Boolean _fieldOverwriteComponentPickupWaitingTime = false;
        private Boolean _fieldOverwriteComponentPlaceWaitingTime = false;
        private Boolean _fieldDeactivateMechanicalCentering = false;
        private Boolean _fieldDeactivateExternalAirBlastRemoval = false;
        #endregion
        #region Constructors
        /// <summary>
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use AdvancedNozzleSettings(ProxyArch.Session session) if you are
        /// connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use AdvancedNozzleSettings(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public AdvancedNozzleSettings()
            : base()
        {
            // Creates a new object on the server with server-side defaults and loads the reply
            // into this proxy. No session is given to the base constructor here, so
            // SessionInstance is whatever the base sets up by itself. Debug logging is only
            // formatted when enabled.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting AdvancedNozzleSettings()");
            }

            // Retry loop shared by every server call in this class. Each pass either probes the
            // service or makes the real call. The counter is handed to the helpers by reference,
            // so they can move it and change how many passes remain. On success IsServiceAlive is
            // set and the loop breaks. If the passes run out with no break and nothing thrown, the
            // constructor returns with no data loaded. With MaxNumberOfRetryAttempts at zero or
            // below, no call happens at all.
            for (Int32 i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; ++i)
            {
                try
                {
                    // A service marked dead is only probed on this pass and not called; the real
                    // call waits for a later pass. While the session is initializing, the call is
                    // made even when IsServiceAlive is false.
                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                    {
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                    }
                    else
                    {
                        // Create asks the server for a new object. LoadData then sets the OID,
                        // enters this proxy in the session cache and copies the fields, so the
                        // proxy holds real data only once this line has succeeded.
                        this.LoadData(GetChannel().Create());

                        // if we reached this point, server was reachable, set the flag
                        this.SessionInstance.IsServiceAlive = true;
                        // This is the only successful exit from the loop. The liveness flag above
                        // is set only after LoadData returned without throwing.
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException commEx)
                {
                    // WCF communication faults stay inside the loop. The helper receives the
                    // exception, the session and the counter by reference, and the loop goes on
                    // with whatever counter value results.
                    ReliableChannelHelper.HandleCommunicationError(ref i, commEx, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sockEx)
                {
                    // Socket-level failures take the same route as communication faults, including
                    // the shared counter.
                    ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, this.SessionInstance);
                }
                catch (Exception ex)
                {
                    // Any other exception is logged at error level and rethrown by the bare throw
                    // with its original stack trace. This ends both the retry loop and the
                    // constructor.
                    Logger.DoLog("AdvancedNozzleSettings(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        
        public AdvancedNozzleSettings(ProxyArch.Session session)
            : base(session)
        {
            // Same create-and-load sequence as the parameterless constructor, but bound to the
            // given session from the base constructor on. The channel, the cache and the retry
            // count all come from that session.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting AdvancedNozzleSettings()");
            }

            // Passes are counted against the given session's MaxNumberOfRetryAttempts. A session
            // configured with zero passes leaves this proxy unloaded.
            for (Int32 i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; ++i)
            {
                try
                {
                    // The probe-or-call choice is the same as in every other loop here; it reads
                    // the liveness flags of the session passed in.
                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                    {
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                    }
                    else
                    {
                        // No transaction scope wraps this create, unlike the constructors that
                        // send initial values.
                        this.LoadData(GetChannel().Create());

                        // if we reached this point, server was reachable, set the flag
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException commEx)
                {
                    // The counter is passed by reference, so the helper's handling of a
                    // communication fault decides the remaining passes through it.
                    ReliableChannelHelper.HandleCommunicationError(ref i, commEx, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sockEx)
                {
                    // Socket failures share the communication-fault path.
                    ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, this.SessionInstance);
                }
                catch (Exception ex)
                {
                    // The log text names the session overload so the two constructors can be told
                    // apart in the error log.
                    Logger.DoLog("AdvancedNozzleSettings(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Creates the settings on the server with the given initial values; values left null keep the server defaults.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use AdvancedNozzleSettings(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public AdvancedNozzleSettings(Double? dDeltaZHeight, Double? dReferenceRunAngle, Boolean? bReducedDurationPlaceDown, Boolean? bDisableAutomaticNozzleChange, Int32? nComponentPresenceCheckMode, Int32? nComponentAbsenceCheckMode, Int32? nComponentPickupWaitingTime, Int32? nComponentPlaceWaitingTime, Boolean? bHasAdvancedComponentSensorSettings, Boolean? bOverwriteComponentAbsenceCheckMode, Boolean? bOverwriteComponentPresenceCheckMode, Boolean? bOverwriteComponentPickupWaitingTime, Boolean? bOverwriteComponentPlaceWaitingTime, Boolean? bDeactivateMechanicalCentering, Boolean? bDeactivateExternalAirBlastRemoval)
            : base()
        {
            // Creates the object on the server in one call that already carries the chosen values,
            // so no setter round trip per value is needed. Without a session argument,
            // SessionInstance comes from the parameterless base constructor.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting AdvancedNozzleSettings(dDeltaZHeight,dReferenceRunAngle,bReducedDurationPlaceDown,bDisableAutomaticNozzleChange,nComponentPresenceCheckMode,nComponentAbsenceCheckMode,nComponentPickupWaitingTime,nComponentPlaceWaitingTime,bHasAdvancedComponentSensorSettings,bOverwriteComponentAbsenceCheckMode,bOverwriteComponentPresenceCheckMode,bOverwriteComponentPickupWaitingTime,bOverwriteComponentPlaceWaitingTime,bDeactivateMechanicalCentering,bDeactivateExternalAirBlastRemoval)");
            }

            // The transaction scope spans every pass. Commit is only reached after the loop, so an
            // exception rethrown from inside leaves the scope through its Dispose without Commit.
            using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
            {
                for (Int32 i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; ++i)
                {
                    try
                    {
                        // A dead service is probed first; the initial data is only built and sent
                        // on a pass that makes the real call.
                        if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                        }
                        else
                        {
                            // The contract object is rebuilt on every pass, so each retry sends
                            // the same values from a fresh instance. Only arguments with a value
                            // are copied; a null argument leaves the contract's own initial value.
                            // For example, passing only dDeltaZHeight = 1.5 sets that single field
                            // and leaves the other fourteen untouched.
                            ContractArch.Business.Objects.AdvancedNozzleSettings initialData = new ContractArch.Business.Objects.AdvancedNozzleSettings();
                            if (dDeltaZHeight.HasValue) initialData.DeltaZHeight = dDeltaZHeight.Value;
                            if (dReferenceRunAngle.HasValue) initialData.ReferenceRunAngle = dReferenceRunAngle.Value;
                            if (bReducedDurationPlaceDown.HasValue) initialData.ReducedDurationPlaceDown = bReducedDurationPlaceDown.Value;
                            if (bDisableAutomaticNozzleChange.HasValue) initialData.DisableAutomaticNozzleChange = bDisableAutomaticNozzleChange.Value;
                            if (nComponentPresenceCheckMode.HasValue) initialData.ComponentPresenceCheckMode = nComponentPresenceCheckMode.Value;
                            if (nComponentAbsenceCheckMode.HasValue) initialData.ComponentAbsenceCheckMode = nComponentAbsenceCheckMode.Value;
                            if (nComponentPickupWaitingTime.HasValue) initialData.ComponentPickupWaitingTime = nComponentPickupWaitingTime.Value;
                            if (nComponentPlaceWaitingTime.HasValue) initialData.ComponentPlaceWaitingTime = nComponentPlaceWaitingTime.Value;
                            // HasValue is false only for a real null. The wrapping overloads pass
                            // this flag as a non-null value built from a null test, so it is
                            // always copied on those paths.
                            if (bHasAdvancedComponentSensorSettings.HasValue) initialData.HasAdvancedComponentSensorSettings = bHasAdvancedComponentSensorSettings.Value;
                            if (bOverwriteComponentAbsenceCheckMode.HasValue) initialData.OverwriteComponentAbsenceCheckMode = bOverwriteComponentAbsenceCheckMode.Value;
                            if (bOverwriteComponentPresenceCheckMode.HasValue) initialData.OverwriteComponentPresenceCheckMode = bOverwriteComponentPresenceCheckMode.Value;
                            if (bOverwriteComponentPickupWaitingTime.HasValue) initialData.OverwriteComponentPickupWaitingTime = bOverwriteComponentPickupWaitingTime.Value;
                            if (bOverwriteComponentPlaceWaitingTime.HasValue) initialData.OverwriteComponentPlaceWaitingTime = bOverwriteComponentPlaceWaitingTime.Value;
                            if (bDeactivateMechanicalCentering.HasValue) initialData.DeactivateMechanicalCentering = bDeactivateMechanicalCentering.Value;
                            if (bDeactivateExternalAirBlastRemoval.HasValue) initialData.DeactivateExternalAirBlastRemoval = bDeactivateExternalAirBlastRemoval.Value;

                            // CreateWithInitialData returns the server's version of the new
                            // object, and LoadData copies that. The local fields therefore show
                            // what the server stored, not the raw arguments.
                            this.LoadData(GetChannel().CreateWithInitialData(initialData));

                            // if we reached this point, server was reachable, set the flag
                            this.SessionInstance.IsServiceAlive = true;
                            // The break ends the loop before Commit, so Commit follows a success.
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        // Communication faults inside the transaction go to the helper without
                        // leaving the scope.
                        ReliableChannelHelper.HandleCommunicationError(ref i, commEx, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // The long log text lists every parameter type so this overload can be
                        // told apart from its session twin.
                        Logger.DoLog("AdvancedNozzleSettings(double? dDeltaZHeight,double? dReferenceRunAngle,bool? bReducedDurationPlaceDown,bool? bDisableAutomaticNozzleChange,int? nComponentPresenceCheckMode,int? nComponentAbsenceCheckMode,int? nComponentPickupWaitingTime,int? nComponentPlaceWaitingTime,bool? bHasAdvancedComponentSensorSettings,bool? bOverwriteComponentAbsenceCheckMode,bool? bOverwriteComponentPresenceCheckMode,bool? bOverwriteComponentPickupWaitingTime,bool? bOverwriteComponentPlaceWaitingTime,bool? bDeactivateMechanicalCentering,bool? bDeactivateExternalAirBlastRemoval): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Commit runs once the loop has ended, whether through break or by running out of
                // passes.
                transaction.Commit();
            }
        }

        /// <summary>
        /// Creates the settings on the server with the given initial values; values left null keep the server defaults.
        /// </summary>
        public AdvancedNozzleSettings(Double? dDeltaZHeight, Double? dReferenceRunAngle, Boolean? bReducedDurationPlaceDown, Boolean? bDisableAutomaticNozzleChange, Int32? nComponentPresenceCheckMode, Int32? nComponentAbsenceCheckMode, Int32? nComponentPickupWaitingTime, Int32? nComponentPlaceWaitingTime, Boolean? bHasAdvancedComponentSensorSettings, Boolean? bOverwriteComponentAbsenceCheckMode, Boolean? bOverwriteComponentPresenceCheckMode, Boolean? bOverwriteComponentPickupWaitingTime, Boolean? bOverwriteComponentPlaceWaitingTime, Boolean? bDeactivateMechanicalCentering, Boolean? bDeactivateExternalAirBlastRemoval, ProxyArch.Session session)
            : base(session)
        {
            // Session-bound twin of the previous constructor. The non-obsolete overloads that take
            // a sensor-settings argument all end up here.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting AdvancedNozzleSettings(dDeltaZHeight,dReferenceRunAngle,bReducedDurationPlaceDown,bDisableAutomaticNozzleChange,nComponentPresenceCheckMode,nComponentAbsenceCheckMode,nComponentPickupWaitingTime,nComponentPlaceWaitingTime,bHasAdvancedComponentSensorSettings,bOverwriteComponentAbsenceCheckMode,bOverwriteComponentPresenceCheckMode,bOverwriteComponentPickupWaitingTime,bOverwriteComponentPlaceWaitingTime,bDeactivateMechanicalCentering,bDeactivateExternalAirBlastRemoval)");
            }

            // The transaction scope belongs to the given session, the same one the base
            // constructor received.
            using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
            {
                for (Int32 i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; ++i)
                {
                    try
                    {
                        // The liveness test reads the flags of the session passed in, so two
                        // sessions can be in different states.
                        if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                        }
                        else
                        {
                            // Rebuilt on every pass, copying only the arguments that have a value;
                            // null arguments keep the contract's initial values.
                            ContractArch.Business.Objects.AdvancedNozzleSettings initialData = new ContractArch.Business.Objects.AdvancedNozzleSettings();
                            if (dDeltaZHeight.HasValue) initialData.DeltaZHeight = dDeltaZHeight.Value;
                            if (dReferenceRunAngle.HasValue) initialData.ReferenceRunAngle = dReferenceRunAngle.Value;
                            if (bReducedDurationPlaceDown.HasValue) initialData.ReducedDurationPlaceDown = bReducedDurationPlaceDown.Value;
                            if (bDisableAutomaticNozzleChange.HasValue) initialData.DisableAutomaticNozzleChange = bDisableAutomaticNozzleChange.Value;
                            if (nComponentPresenceCheckMode.HasValue) initialData.ComponentPresenceCheckMode = nComponentPresenceCheckMode.Value;
                            if (nComponentAbsenceCheckMode.HasValue) initialData.ComponentAbsenceCheckMode = nComponentAbsenceCheckMode.Value;
                            if (nComponentPickupWaitingTime.HasValue) initialData.ComponentPickupWaitingTime = nComponentPickupWaitingTime.Value;
                            if (nComponentPlaceWaitingTime.HasValue) initialData.ComponentPlaceWaitingTime = nComponentPlaceWaitingTime.Value;
                            if (bHasAdvancedComponentSensorSettings.HasValue) initialData.HasAdvancedComponentSensorSettings = bHasAdvancedComponentSensorSettings.Value;
                            if (bOverwriteComponentAbsenceCheckMode.HasValue) initialData.OverwriteComponentAbsenceCheckMode = bOverwriteComponentAbsenceCheckMode.Value;
                            if (bOverwriteComponentPresenceCheckMode.HasValue) initialData.OverwriteComponentPresenceCheckMode = bOverwriteComponentPresenceCheckMode.Value;
                            if (bOverwriteComponentPickupWaitingTime.HasValue) initialData.OverwriteComponentPickupWaitingTime = bOverwriteComponentPickupWaitingTime.Value;
                            if (bOverwriteComponentPlaceWaitingTime.HasValue) initialData.OverwriteComponentPlaceWaitingTime = bOverwriteComponentPlaceWaitingTime.Value;
                            if (bDeactivateMechanicalCentering.HasValue) initialData.DeactivateMechanicalCentering = bDeactivateMechanicalCentering.Value;
                            if (bDeactivateExternalAirBlastRemoval.HasValue) initialData.DeactivateExternalAirBlastRemoval = bDeactivateExternalAirBlastRemoval.Value;

                            // The server reply replaces anything set above; local fields come only
                            // from LoadData.
                            this.LoadData(GetChannel().CreateWithInitialData(initialData));

                            // if we reached this point, server was reachable, set the flag
                            this.SessionInstance.IsServiceAlive = true;
                            // Leaving here skips the remaining passes and goes straight to Commit.
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        // Communication faults are retried through the helper rather than
                        // rethrown.
                        ReliableChannelHelper.HandleCommunicationError(ref i, commEx, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx)
                    {
                        // Socket failures follow the same retry route.
                        ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Unexpected exceptions are logged and rethrown, which skips Commit.
                        Logger.DoLog("AdvancedNozzleSettings(double? dDeltaZHeight,double? dReferenceRunAngle,bool? bReducedDurationPlaceDown,bool? bDisableAutomaticNozzleChange,int? nComponentPresenceCheckMode,int? nComponentAbsenceCheckMode,int? nComponentPickupWaitingTime,int? nComponentPlaceWaitingTime,bool? bHasAdvancedComponentSensorSettings,bool? bOverwriteComponentAbsenceCheckMode,bool? bOverwriteComponentPresenceCheckMode,bool? bOverwriteComponentPickupWaitingTime,bool? bOverwriteComponentPlaceWaitingTime,bool? bDeactivateMechanicalCentering,bool? bDeactivateExternalAirBlastRemoval, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Commit is called after the loop ends; a rethrown exception never reaches it.
                transaction.Commit();
            }
        }

        /// <summary>
        /// Chains to the eleven-argument overload below. Both Overwrite check flags and both check
        /// modes are passed as null. That overload chains on to the sixteen-argument form and
        /// finally to the fifteen-value create constructor, all without a session, so waiting times
        /// and their Overwrite flags are null as well.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use AdvancedNozzleSettings(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public AdvancedNozzleSettings(Double? dDeltaZHeight, Double? dReferenceRunAngle, ComponentSensorSettings objAdvancedComponentSensorSettings, Boolean? bReducedDurationPlaceDown, Business.Types.ComponentPresenceCheck? objOverwriteComponentPresenceCheck, Boolean? bDeactivateMechanicalCentering, Boolean? bDeactivateExternalAirBlastRemoval, Boolean? bDisableAutomaticNozzleChange)
            : this(dDeltaZHeight, dReferenceRunAngle, objAdvancedComponentSensorSettings, bReducedDurationPlaceDown, bDeactivateMechanicalCentering, bDeactivateExternalAirBlastRemoval, bDisableAutomaticNozzleChange, (Boolean?)null, (Int32?)null, (Boolean?)null, (Int32?)null)
        {
        }

        /// <summary>
        /// Forwards to the sixteen-argument overload. Both waiting times, their two Overwrite flags
        /// and the gripper flag are passed as null. That overload then creates through the
        /// fifteen-value constructor without a session.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use AdvancedNozzleSettings(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public AdvancedNozzleSettings(Double? dDeltaZHeight, Double? dReferenceRunAngle, ComponentSensorSettings objAdvancedComponentSensorSettings, Boolean? bReducedDurationPlaceDown, Boolean? bDeactivateMechanicalCentering, Boolean? bDeactivateExternalAirBlastRemoval, Boolean? bDisableAutomaticNozzleChange, Boolean? bOverwriteComponentPresenceCheckMode, Int32? nComponentPresenceCheckMode, Boolean? bOverwriteComponentAbsenceCheckMode, Int32? nComponentAbsenceCheckMode)
            : this(dDeltaZHeight, dReferenceRunAngle, objAdvancedComponentSensorSettings, bReducedDurationPlaceDown, bDeactivateMechanicalCentering, bDeactivateExternalAirBlastRemoval, bDisableAutomaticNozzleChange, nComponentPresenceCheckMode, nComponentAbsenceCheckMode, (Boolean?)null, (Int32?)null, (Int32?)null, bOverwriteComponentAbsenceCheckMode, bOverwriteComponentPresenceCheckMode, (Boolean?)null, (Boolean?)null)
        {
        }

        /// <summary>
        /// Session version of the overload above. The forwarding is the same, and the session is
        /// passed through to the session-bound create constructor.
        /// </summary>
        public AdvancedNozzleSettings(Double? dDeltaZHeight, Double? dReferenceRunAngle, ComponentSensorSettings objAdvancedComponentSensorSettings, Boolean? bReducedDurationPlaceDown, Boolean? bDeactivateMechanicalCentering, Boolean? bDeactivateExternalAirBlastRemoval, Boolean? bDisableAutomaticNozzleChange, Boolean? bOverwriteComponentPresenceCheckMode, Int32? nComponentPresenceCheckMode, Boolean? bOverwriteComponentAbsenceCheckMode, Int32? nComponentAbsenceCheckMode, ProxyArch.Session session)
            : this(dDeltaZHeight, dReferenceRunAngle, objAdvancedComponentSensorSettings, bReducedDurationPlaceDown, bDeactivateMechanicalCentering, bDeactivateExternalAirBlastRemoval, bDisableAutomaticNozzleChange, nComponentPresenceCheckMode, nComponentAbsenceCheckMode, (Boolean?)null, (Int32?)null, (Int32?)null, bOverwriteComponentAbsenceCheckMode, bOverwriteComponentPresenceCheckMode, (Boolean?)null, (Boolean?)null, session)
        {
        }

        /// <summary>
        /// Forwards to the overload above with all four Overwrite-flag and check-mode values null.
        /// From there it goes through the sixteen-argument session overload to the create
        /// constructor.
        /// </summary>
        public AdvancedNozzleSettings(Double? dDeltaZHeight, Double? dReferenceRunAngle, ComponentSensorSettings objAdvancedComponentSensorSettings, Boolean? bReducedDurationPlaceDown, Business.Types.ComponentPresenceCheck? objOverwriteComponentPresenceCheck, Boolean? bDeactivateMechanicalCentering, Boolean? bDeactivateExternalAirBlastRemoval, Boolean? bDisableAutomaticNozzleChange, ProxyArch.Session session)
            : this(dDeltaZHeight, dReferenceRunAngle, objAdvancedComponentSensorSettings, bReducedDurationPlaceDown, bDeactivateMechanicalCentering, bDeactivateExternalAirBlastRemoval, bDisableAutomaticNozzleChange, (Boolean?)null, (Int32?)null, (Boolean?)null, (Int32?)null, session)
        {
        }

        /// <summary>
        /// Reorders its arguments into the fifteen-value session constructor. The sensor-settings
        /// object is reduced to HasAdvancedComponentSensorSettings = (object != null). That is a
        /// Boolean? that always has a value, so the flag is always sent: false for a null object,
        /// true otherwise.
        /// </summary>
        public AdvancedNozzleSettings(Double? dDeltaZHeight, Double? dReferenceRunAngle, ComponentSensorSettings objAdvancedComponentSensorSettings, Boolean? bReducedDurationPlaceDown, Boolean? bDeactivateMechanicalCentering, Boolean? bDeactivateExternalAirBlastRemoval, Boolean? bDisableAutomaticNozzleChange, Int32? nComponentPresenceCheckMode, Int32? nComponentAbsenceCheckMode, Boolean? bIsMechanicalGripper, Int32? nComponentPickupWaitingTime, Int32? nComponentPlaceWaitingTime, Boolean? bOverwriteComponentAbsenceCheckMode, Boolean? bOverwriteComponentPresenceCheckMode, Boolean? bOverwriteComponentPickupWaitingTime, Boolean? bOverwriteComponentPlaceWaitingTime, ProxyArch.Session session)
            : this(dDeltaZHeight, dReferenceRunAngle, bReducedDurationPlaceDown, bDisableAutomaticNozzleChange, nComponentPresenceCheckMode, nComponentAbsenceCheckMode, nComponentPickupWaitingTime, nComponentPlaceWaitingTime, new Boolean?(objAdvancedComponentSensorSettings != null), bOverwriteComponentAbsenceCheckMode, bOverwriteComponentPresenceCheckMode, bOverwriteComponentPickupWaitingTime, bOverwriteComponentPlaceWaitingTime, bDeactivateMechanicalCentering, bDeactivateExternalAirBlastRemoval, session)
        {
        }

        /// <summary>
        /// Sessionless twin of the overload above, ending in the obsolete fifteen-value
        /// constructor. The same null test turns the sensor-settings object into the
        /// HasAdvancedComponentSensorSettings flag.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use AdvancedNozzleSettings(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public AdvancedNozzleSettings(Double? dDeltaZHeight, Double? dReferenceRunAngle, ComponentSensorSettings objAdvancedComponentSensorSettings, Boolean? bReducedDurationPlaceDown, Boolean? bDeactivateMechanicalCentering, Boolean? bDeactivateExternalAirBlastRemoval, Boolean? bDisableAutomaticNozzleChange, Int32? nComponentPresenceCheckMode, Int32? nComponentAbsenceCheckMode, Boolean? bIsMechanicalGripper, Int32? nComponentPickupWaitingTime, Int32? nComponentPlaceWaitingTime, Boolean? bOverwriteComponentAbsenceCheckMode, Boolean? bOverwriteComponentPresenceCheckMode, Boolean? bOverwriteComponentPickupWaitingTime, Boolean? bOverwriteComponentPlaceWaitingTime)
            : this(dDeltaZHeight, dReferenceRunAngle, bReducedDurationPlaceDown, bDisableAutomaticNozzleChange, nComponentPresenceCheckMode, nComponentAbsenceCheckMode, nComponentPickupWaitingTime, nComponentPlaceWaitingTime, new Boolean?(objAdvancedComponentSensorSettings != null), bOverwriteComponentAbsenceCheckMode, bOverwriteComponentPresenceCheckMode, bOverwriteComponentPickupWaitingTime, bOverwriteComponentPlaceWaitingTime, bDeactivateMechanicalCentering, bDeactivateExternalAirBlastRemoval)
        {
        }

        #region Constructors used internally

        /// <summary>
        /// Wraps data the framework already holds, without any server call.
        /// AddToServerObjectSubObjectCache comes after LoadData, which is where the OID gets set,
        /// so the cache entry is made under the final OID.
        /// </summary>
        internal AdvancedNozzleSettings(ContractArch.Business.Objects.AdvancedNozzleSettings data, IObject parent, ProxyArch.Session session) :
            base(session)
        {
            // Unlike the other internal constructors, this one passes true as the first SetParent
            // flag.
            SetParent(parent, true, true);
            LoadData(data); 
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the constructor above, but also records the association id under which the
        /// parent holds this object. OnUpdatedAssociation later sends that id to the server.
        /// </summary>
        internal AdvancedNozzleSettings(ContractArch.Business.Objects.AdvancedNozzleSettings data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, ProxyArch.Session session) :
            base(session)
        {
            SetParent(parent, false, true);
            LoadData(data); 
            // _aid is assigned after LoadData and before the cache registration.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a create notification. The notification goes to the base
        /// constructor, LoadData is never called, and no server round trip is made.
        /// </summary>
        internal AdvancedNozzleSettings(IObject parent, ContractArch.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Session session) :
                base(session, notificationCreate)
        {
            SetParent(parent, false, true);

            // The object type is set explicitly because LoadData, which normally sets it, is
            // skipped on this path.
            UpdateObjectType(SiplacePro.Proxy.Types.ObjectType.AdvancedNozzleSettings);

            // A create notification may carry its initial values as an embedded update. Without
            // one, the fields keep their initializer values, for example 100 for both waiting
            // times.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // Marked loaded without fetched data. If this is a resource object, a later LoadData
            // returns early and keeps these values.
            this.IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Creates an empty proxy bound to a parent and an association. There is no data and no
        /// server call, the fields stay at their initializer values, and IsLoaded is already true.
        /// </summary>
        internal AdvancedNozzleSettings(Architecture.Interfaces.IObject parent, 
                                        Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, 
                                        Session session) :
            base(session)
        {
            SetParent(parent, false, true);

            UpdateObjectType(SiplacePro.Proxy.Types.ObjectType.AdvancedNozzleSettings);
            _aid = aid;
            this.IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);

        }
        

        #endregion

        #endregion

        #region LoadData Methods
        
        /// <summary>
        /// Entry point for callers that hold only the contract base type. Data of any other
        /// concrete type is ignored without error, and the proxy stays as it was.
        /// </summary>
        internal override void LoadDataFromBase(ContractArch.Architecture.BaseClasses.ObjectBase data)
        {
            ContractArch.Business.Objects.AdvancedNozzleSettings objData = data as ContractArch.Business.Objects.AdvancedNozzleSettings;

            if (objData != null)
            {
                LoadData(objData);
            }
        }

        /// <summary>
        /// Copies one contract object into this proxy while holding LockObject, so concurrent loads
        /// of the same proxy run one after the other.
        /// </summary>
        internal void LoadData(ContractArch.Business.Objects.AdvancedNozzleSettings data)
        {
            // Block this method to force reloading!
            lock (this.LockObject)
            {
                // Resource objects load only once. After that they ignore further data, so Reload
                // fetches from the server but changes nothing locally for them.
                if (this.IsLoaded && this.IsResourceObject) return;

                // data.OID is read here, so a null data argument fails on this line with a
                // NullReferenceException, before any state changes.
                Logger.DoLog("Loading AdvancedNozzleSettings with OID: {0}", data.OID);

                // IsLoaded stays false while the fields are half copied. If anything below throws,
                // it remains false.
                this.IsLoaded = false;

                // Negative OIDs are looked up in the session's MapOids. When a mapping exists, the
                // data object itself is changed before the OID is applied. For example, data.OID =
                // -7 with MapOids[-7] = 4321 leads to SetOid(4321); an unmapped -7 is kept as it
                // is.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }

                // The OID is set before base.LoadData and before the cache registrations below,
                // which are keyed on it.
                SetOid(data.OID);

                base.LoadData(data);

                // The proxy enters the session cache under its OID before its own fields are
                // filled in.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

                // Primitive values are copied one to one, with no check against the RangeValue
                // bounds and no rollback entry.
                _fieldDeltaZHeight = data.DeltaZHeight;
                _fieldReferenceRunAngle = data.ReferenceRunAngle;
                _fieldReducedDurationPlaceDown = data.ReducedDurationPlaceDown;
                _fieldDisableAutomaticNozzleChange = data.DisableAutomaticNozzleChange;
                _fieldComponentPresenceCheckMode = data.ComponentPresenceCheckMode;
                _fieldComponentAbsenceCheckMode = data.ComponentAbsenceCheckMode;
                _fieldComponentPickupWaitingTime = data.ComponentPickupWaitingTime;
                _fieldComponentPlaceWaitingTime = data.ComponentPlaceWaitingTime;
                _fieldHasAdvancedComponentSensorSettings = data.HasAdvancedComponentSensorSettings;
                _fieldOverwriteComponentAbsenceCheckMode = data.OverwriteComponentAbsenceCheckMode;
                _fieldOverwriteComponentPresenceCheckMode = data.OverwriteComponentPresenceCheckMode;
                _fieldOverwriteComponentPickupWaitingTime = data.OverwriteComponentPickupWaitingTime;
                _fieldOverwriteComponentPlaceWaitingTime = data.OverwriteComponentPlaceWaitingTime;
                _fieldDeactivateMechanicalCentering = data.DeactivateMechanicalCentering;
                _fieldDeactivateExternalAirBlastRemoval = data.DeactivateExternalAirBlastRemoval;
                // For sensor settings, null in the data clears the local reference. Otherwise the
                // existing child proxy is reused when both OID and object type match; if not, a
                // proxy is obtained for the new data.
                if (data.AdvancedComponentSensorSettings != null)
                {
                    // The object type is compared as an integer because the contract carries it as
                    // ObjectType_Int. An OID match with a different type still leads to a new
                    // proxy.
                    if (_fieldAdvancedComponentSensorSettings != null && 
                        _fieldAdvancedComponentSensorSettings.OID == data.AdvancedComponentSensorSettings.OID &&
                        (Int32)_fieldAdvancedComponentSensorSettings.ObjectType == data.AdvancedComponentSensorSettings.ObjectType_Int)
                    {
                        // Reloading in place keeps the same child instance, so code already
                        // holding that child sees the new values.
                        _fieldAdvancedComponentSensorSettings.LoadData(data.AdvancedComponentSensorSettings);
                    }
                    else
                    {
                        // The child proxy for the incoming data comes from ObjectInstanceHelper,
                        // with this object as parent and the sensor-settings association id.
                        _fieldAdvancedComponentSensorSettings = ProxyArch.ObjectInstanceHelper.GetOrCreateNonserver<ContractArch.Business.Objects.ComponentSensorSettings, ComponentSensorSettings>(SessionInstance, data.AdvancedComponentSensorSettings, this, SiplacePro.Proxy.Types.AssociationId.AdvancedNozzleSettings_m_spAdvancedComponentSensorSettings, false);
                    }
                }
                else
                {
                    // The reference is simply dropped here. The previous child is not passed to
                    // RemoveFromSubObjectCacheAndSetParentNull on this path, unlike in the
                    // property setter.
                    _fieldAdvancedComponentSensorSettings = null;
                }

                // Resource objects also get a static cache entry, the same registration
                // OnDeserialization repeats after a restore.
                if (IsResourceObject)
                {
                    this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID, this);
                }
                
                // The type is set and OnLoadDataComplete runs after all fields and the child are
                // in place, so the hook sees a complete object.
                this.UpdateObjectType(SiplacePro.Proxy.Types.ObjectType.AdvancedNozzleSettings);
                OnLoadDataComplete(data);

                // Only now is the proxy marked loaded; for a resource object, this is the point
                // that makes later loads return early.
                this.IsLoaded = true;
            }
        }
        #endregion
        #region Operations (synchronous)
        public override void Reload()
        {
            // Fetches the current server state by OID, parent id and server object id, and hands
            // it to LoadData. For resource objects that are already loaded, LoadData returns
            // early, so nothing changes locally.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting AdvancedNozzleSettings.Reload()");
            }

            // Same retry pattern as the constructors. No transaction scope wraps the reload.
            for (Int32 i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; ++i)
            {
                try
                {
                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                    {
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                    }
                    else
                    {
                        // The call passes this proxy's OID, ParentId and ServerObjectId, the same
                        // three ids that every property call in this class uses.
                        ContractArch.Business.Objects.AdvancedNozzleSettings data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                        LoadData(data); 

                        // if we reached this point, server was reachable, set the flag
                        this.SessionInstance.IsServiceAlive = true;
                        // The break follows a completed LoadData, so a failed load is retried or
                        // rethrown rather than counted as success.
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException commEx)
                {
                    // A communication fault during a reload is handed to the helper, and the loop
                    // may try again.
                    ReliableChannelHelper.HandleCommunicationError(ref i, commEx, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sockEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, this.SessionInstance);
                }
                catch (Exception ex)
                {
                    // Unexpected failures, including any thrown from LoadData, are logged and
                    // rethrown.
                    Logger.DoLog("AdvancedNozzleSettings.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        #endregion

        #region Properties
        /// <summary> 
        /// Defines the distance from the nozzle tip (nominal nozzle length) to the deepest immersion
        /// on the tip. (e.g. used for MELF components) 
        /// </summary>
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [RangeValue(-50, 50)]
        [DefaultValue(0d)]
        [Documentation("Defines the distance from the nozzle tip (nominal nozzle length) to the deepest immersion on the tip. (e.g. used for MELF components)")]
        [Model(true)]
        public Double DeltaZHeight
        {
            // Returns the cached value without a server call. The value changes through this
            // setter, LoadData, update notifications and Undo.
            get
            {
                return _fieldDeltaZHeight;
            }
            // Double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so assigning
            // either member of such a pair while the other is held makes no server call.
            set
            {
                
                // Don't process if value is equal.
                if (_fieldDeltaZHeight.Equals(value))
                {
                    return;
                }
            
                // The scope covers every pass; a rethrown exception leaves it without Commit.
                using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
                {
                    for (Int32 i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            // A dead service is probed and the value is sent on a later pass,
                            // provided one remains.
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                            }
                            else
                            {
                                // The server is written first. Only after it accepts the value are
                                // the old value recorded and the field changed, so a failed call
                                // leaves both untouched.
                                GetChannel().set_DeltaZHeight(OID, ParentId, ServerObjectId, value);

                                // RollbackManager.Set receives the value from before the change.
                                // IUndo.Undo later writes that value back into the field for this
                                // property id.
                                RollbackManager.Set(_fieldDeltaZHeight, SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_DeltaZHeight, this);
                                _fieldDeltaZHeight = value;

                                // if we reached this point, server was reachable, set the flag
                                this.SessionInstance.IsServiceAlive = true;
                                // A successful write breaks out here; the remaining passes are not
                                // used.
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            // Communication faults go to the helper, which may leave passes for
                            // another try.
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Other exceptions are logged and rethrown, skipping Commit.
                            Logger.DoLog("AdvancedNozzleSettings:double DeltaZHeight: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Committed after the loop. This also happens when the loop ran out without a
                    // successful call, and in that case the field is unchanged.
                    transaction.Commit();
                }
            }
        }

        /// <summary> 
        /// Defines the angle to which the nozzle is rotated during reference run 
        /// </summary>
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [RangeValue(-2 * Math.PI, 2 * Math.PI)]
        [DefaultValue(0d)]
        [Documentation("Defines the angle to which the nozzle is rotated during reference run")]
        [Model(true)]
        public Double ReferenceRunAngle
        {
            get
            {
                // Cached value; writes through ReferenceRunAngleDegrees do not update it.
                return _fieldReferenceRunAngle;
            }
            // The ±2π RangeValue is not checked here. For example, 7.0 (above 2π ≈ 6.283) is sent
            // unchanged.
            set
            {
                
                // Don't process if value is equal.
                if (_fieldReferenceRunAngle.Equals(value))
                {
                    return;
                }
            
                using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
                {
                    for (Int32 i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            // Same probe-or-call choice as every other server call here.
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                            }
                            else
                            {
                                // Sent before any local change, as with every cached property.
                                GetChannel().set_ReferenceRunAngle(OID, ParentId, ServerObjectId, value);

                                // Writes through ReferenceRunAngleDegrees bypass both this field
                                // and this rollback record.
                                RollbackManager.Set(_fieldReferenceRunAngle, SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_ReferenceRunAngle, this);
                                _fieldReferenceRunAngle = value;

                                // if we reached this point, server was reachable, set the flag
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            // Retry handling for WCF faults, shared with the other setters.
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("AdvancedNozzleSettings:double ReferenceRunAngle: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit after the loop, whether or not the value reached the server.
                    transaction.Commit();
                }
            }
        }


        /// <summary> 
        /// Reduce the duration of the nozzle in lower position, while placing a component. This increases
        /// the performance of the station, but can lead to placement errors. Use this only on small nozzles. 
        /// </summary>
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [DefaultValue(false)]
        [Documentation("Reduce the duration of the nozzle in lower position, while placing a component. This increases the performance of the station, but can lead to placement errors. Use this only on small nozzles.")]
        [Model(true)]
        public Boolean ReducedDurationPlaceDown
        {
            get
            {
                // Cached flag; no server call on read.
                return _fieldReducedDurationPlaceDown;
            }
            // Assigning the value already held makes no server call and leaves no rollback entry.
            set
            {
                
                // Don't process if value is equal.
                if (_fieldReducedDurationPlaceDown.Equals(value))
                {
                    return;
                }
            
                using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
                {
                    for (Int32 i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                            }
                            else
                            {
                                // The server call comes before the rollback record, so a throw
                                // here leaves no rollback entry.
                                GetChannel().set_ReducedDurationPlaceDown(OID, ParentId, ServerObjectId, value);

                                // The previous flag is recorded for Undo before the field changes.
                                RollbackManager.Set(_fieldReducedDurationPlaceDown, SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_ReducedDurationPlaceDown, this);
                                _fieldReducedDurationPlaceDown = value;

                                // if we reached this point, server was reachable, set the flag
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            // Communication faults are retried through the helper.
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("AdvancedNozzleSettings:bool ReducedDurationPlaceDown: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Committed once the loop is done.
                    transaction.Commit();
                }
            }
        }

        /// <summary> 
        /// Disables the automatic nozzle change at the station. This is mandatory for special nozzles which
        /// can't be put in the nozzle changer. 
        /// </summary>
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [DefaultValue(false)]
        [Documentation("Disables the automatic nozzle change at the station. This is mandatory for special nozzles which can't be put in the nozzle changer.")]
        [Model(true)]
        public Boolean DisableAutomaticNozzleChange
        {
            get
            {
                // Cached flag from the last load, setter, notification or undo.
                return _fieldDisableAutomaticNozzleChange;
            }
            // An unchanged value returns at once, with no transaction scope opened.
            set
            {
                
                // Don't process if value is equal.
                if (_fieldDisableAutomaticNozzleChange.Equals(value))
                {
                    return;
                }
            
                using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
                {
                    for (Int32 i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                            }
                            else
                            {
                                // On success, the old value is recorded and the field is changed,
                                // in that order.
                                GetChannel().set_DisableAutomaticNozzleChange(OID, ParentId, ServerObjectId, value);

                                RollbackManager.Set(_fieldDisableAutomaticNozzleChange, SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_DisableAutomaticNozzleChange, this);
                                _fieldDisableAutomaticNozzleChange = value;

                                // if we reached this point, server was reachable, set the flag
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            // Fault handling identical to the other setters.
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("AdvancedNozzleSettings:bool DisableAutomaticNozzleChange: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit follows the loop.
                    transaction.Commit();
                }
            }
        }

        /// <summary> 
        /// Defines the presence check mode. Bit set of ComponentPresenceChecking 
        /// </summary>
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [DefaultValue(0)]
        [Documentation("Defines the presence check mode. Bit set of ComponentPresenceChecking")]
        [Model(true)]
        public Int32 ComponentPresenceCheckMode
        {
            get
            {
                // Returned as the raw Int32, with no bits interpreted.
                return _fieldComponentPresenceCheckMode;
            }
            // Any Int32 is accepted. For example, 5 is sent, stored and later rolled back as 5,
            // with no masking or validation here.
            set
            {
                
                // Don't process if value is equal.
                if (_fieldComponentPresenceCheckMode.Equals(value))
                {
                    return;
                }
            
                using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
                {
                    for (Int32 i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                            }
                            else
                            {
                                // The whole integer goes to the server in one call.
                                GetChannel().set_ComponentPresenceCheckMode(OID, ParentId, ServerObjectId, value);

                                // The previous mode is kept for Undo.
                                RollbackManager.Set(_fieldComponentPresenceCheckMode, SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_ComponentPresenceCheckMode, this);
                                _fieldComponentPresenceCheckMode = value;

                                // if we reached this point, server was reachable, set the flag
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("AdvancedNozzleSettings:int ComponentPresenceCheckMode: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Committed after the loop.
                    transaction.Commit();
                }
            }
        }

        /// <summary> 
        /// Defines the absence check mode. Bit set of ComponentPresenceChecking
        /// </summary>
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [DefaultValue(0)]
        [Documentation("Defines the absence check mode. Bit set of ComponentPresenceChecking")]
        [Model(true)]
        public Int32 ComponentAbsenceCheckMode
        {
            get
            {
                // Raw Int32, as stored by the last load, notification, setter or undo.
                return _fieldComponentAbsenceCheckMode;
            }
            // Same handling as the presence mode: no validation, and equal values skip the server.
            set
            {
                
                // Don't process if value is equal.
                if (_fieldComponentAbsenceCheckMode.Equals(value))
                {
                    return;
                }
            
                using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
                {
                    for (Int32 i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                            }
                            else
                            {
                                // The server is written before the local field.
                                GetChannel().set_ComponentAbsenceCheckMode(OID, ParentId, ServerObjectId, value);

                                // The old absence mode is recorded before it is replaced.
                                RollbackManager.Set(_fieldComponentAbsenceCheckMode, SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_ComponentAbsenceCheckMode, this);
                                _fieldComponentAbsenceCheckMode = value;

                                // if we reached this point, server was reachable, set the flag
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("AdvancedNozzleSettings:int ComponentAbsenceCheckMode: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit after the loop.
                    transaction.Commit();
                }
            }
        }

        /// <summary> 
        /// Replaces the waiting time on pick up in milliseconds of a component shape picked by this nozzle, if activated via OverwriteComponentPickupWaitingTime.
        /// </summary>
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [RangeValue(0, 100000)]
        [DefaultValue(100)]
        [Documentation("Replaces the waiting time on pick up in milliseconds of a component shape picked by this nozzle, if activated via OverwriteComponentPickupWaitingTime.")]
        [Model(true)]
        public Int32 ComponentPickupWaitingTime
        {
            get
            {
                // Cached milliseconds value.
                return _fieldComponentPickupWaitingTime;
            }
            // The 0 to 100000 RangeValue is not enforced by this setter. For example, -1 or 200000
            // would still be sent to the server unchanged.
            set
            {
                
                // Don't process if value is equal.
                if (_fieldComponentPickupWaitingTime.Equals(value))
                {
                    return;
                }
            
                using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
                {
                    for (Int32 i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                            }
                            else
                            {
                                // Sent as given; any rejection would have to come back from the
                                // server as an exception.
                                GetChannel().set_ComponentPickupWaitingTime(OID, ParentId, ServerObjectId, value);

                                // The old waiting time is recorded for Undo.
                                RollbackManager.Set(_fieldComponentPickupWaitingTime, SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_ComponentPickupWaitingTime, this);
                                _fieldComponentPickupWaitingTime = value;

                                // if we reached this point, server was reachable, set the flag
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("AdvancedNozzleSettings:int ComponentPickupWaitingTime: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Committed after the loop.
                    transaction.Commit();
                }
            }
        }

        /// <summary> 
        /// Replaces the waiting time on place in milliseconds of a component shape picked by this nozzle, if activated via OverwriteComponentPlaceWaitingTime
        /// </summary>
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [RangeValue(0, 100000)]
        [DefaultValue(100)]
        [Documentation("Replaces the waiting time on place in milliseconds of a component shape picked by this nozzle, if activated via OverwriteComponentPlaceWaitingTime")]
        [Model(true)]
        public Int32 ComponentPlaceWaitingTime
        {
            get
            {
                // Cached milliseconds value; it starts at 100 until data is loaded.
                return _fieldComponentPlaceWaitingTime;
            }
            // Like the pickup time, the value is forwarded without a range check; an equal value
            // skips everything.
            set
            {
                
                // Don't process if value is equal.
                if (_fieldComponentPlaceWaitingTime.Equals(value))
                {
                    return;
                }
            
                using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
                {
                    for (Int32 i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                            }
                            else
                            {
                                // The server sees the new value before the local field does.
                                GetChannel().set_ComponentPlaceWaitingTime(OID, ParentId, ServerObjectId, value);

                                // The previous place time is recorded for Undo.
                                RollbackManager.Set(_fieldComponentPlaceWaitingTime, SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_ComponentPlaceWaitingTime, this);
                                _fieldComponentPlaceWaitingTime = value;

                                // if we reached this point, server was reachable, set the flag
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("AdvancedNozzleSettings:int ComponentPlaceWaitingTime: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit follows the loop.
                    transaction.Commit();
                }
            }
        }

        /// <summary> 
        /// Specifies if the nozzle type has advanced component sensor settings 
        /// </summary>
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [DefaultValue(false)]
        [Documentation("Specifies if the nozzle type has advanced component sensor settings")]
        [Model(true)]
        public Boolean HasAdvancedComponentSensorSettings
        {
            get
            {
                // Cached flag; it is independent of whether the sensor-settings object is present.
                return _fieldHasAdvancedComponentSensorSettings;
            }
            // Changing this flag does not create, remove or otherwise affect the
            // AdvancedComponentSensorSettings object.
            set
            {
                
                // Don't process if value is equal.
                if (_fieldHasAdvancedComponentSensorSettings.Equals(value))
                {
                    return;
                }
            
                using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
                {
                    for (Int32 i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                            }
                            else
                            {
                                // Only the flag is sent to the server.
                                GetChannel().set_HasAdvancedComponentSensorSettings(OID, ParentId, ServerObjectId, value);

                                // The old flag is recorded for Undo, which has its own case for
                                // it.
                                RollbackManager.Set(_fieldHasAdvancedComponentSensorSettings, SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_HasAdvancedComponentSensorSettings, this);
                                _fieldHasAdvancedComponentSensorSettings = value;

                                // if we reached this point, server was reachable, set the flag
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("AdvancedNozzleSettings:bool HasAdvancedComponentSensorSettings: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Committed after the loop.
                    transaction.Commit();
                }
            }
        }

        /// <summary> 
        /// Special settings of the component sensor 
        /// </summary>
        [PropertyStereoType(Architecture.Types.PropertyType.Aggregate)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Documentation("Special settings of the component sensor")]
        [Model(true)]
        public Business.Objects.ComponentSensorSettings AdvancedComponentSensorSettings
        {
            get
            {
                // Returns the cached child proxy, which may be null.
                return _fieldAdvancedComponentSensorSettings;
            }
            // The early exit needs a non-null current value. With null held, even assigning null
            // again goes to the server.
            set
            {                
                // Don't process if value is equal.
                if (_fieldAdvancedComponentSensorSettings != null && _fieldAdvancedComponentSensorSettings.Equals(value))
                {
                    return;
                }
            
                // The session check runs once, before the transaction and the retries. An
                // exception from it reaches the caller directly.
                this.ValidateObjectSessionInstances(value);
                using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
                {
                    for (Int32 i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            // As elsewhere, a dead service is probed before any change is made.
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                            }
                            else
                            {
                                // A replaced child is removed from the sub-object cache and its
                                // parent link is cleared. Assigning the same instance skips this
                                // step.
                                if (_fieldAdvancedComponentSensorSettings != null && _fieldAdvancedComponentSensorSettings != value)
                                {
                                    _fieldAdvancedComponentSensorSettings.RemoveFromSubObjectCacheAndSetParentNull();
                                }

                                if (value != null)
                                {
                                    // The server receives only the child's OID, not its values.
                                    GetChannel().set_AdvancedComponentSensorSettings(OID, ParentId, ServerObjectId, value.OID);

                                    // Recorded for rollback in the same way as the primitive
                                    // properties, but IUndo.Undo has no case for this property id
                                    // and hands it to OnCustomUndo.
                                    RollbackManager.Set(_fieldAdvancedComponentSensorSettings, SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_AdvancedComponentSensorSettings, this);
                                    _fieldAdvancedComponentSensorSettings = value;

                                    // The new child is linked to this object and entered in the
                                    // sub-object cache, as the internal constructors do for
                                    // themselves.
                                    _fieldAdvancedComponentSensorSettings.SetParent(this, false, true);
                                    _fieldAdvancedComponentSensorSettings.AddToServerObjectSubObjectCache(this);
                                }
                                else
                                {
                                    // Null is sent in place of an OID to clear the reference on
                                    // the server.
                                    GetChannel().set_AdvancedComponentSensorSettings(OID, ParentId, ServerObjectId, null); 
                                    RollbackManager.Set(_fieldAdvancedComponentSensorSettings, SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_AdvancedComponentSensorSettings, this);
                                    // The local reference is cleared only after the server call
                                    // succeeded.
                                    _fieldAdvancedComponentSensorSettings = null;
                                }

                                // if we reached this point, server was reachable, set the flag
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("AdvancedNozzleSettings:ProxyBiz.ComponentSensorSettings AdvancedComponentSensorSettings: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Committed after the loop.
                    transaction.Commit();
                }
            }
        }

        /// <summary> 
        /// Defines the angle (in degrees) to which the nozzle is rotated during reference run 
        /// </summary>
        [RangeValue(-360d, 360d)]
        [DefaultValue(0d)]
        [Documentation("Defines the angle (in degrees) to which the nozzle is rotated during reference run")]
        [Model(false)]
        public Double ReferenceRunAngleDegrees
        {
            // Not cached: every read is a server call through the retry loop. If the passes run
            // out without a successful call and without an exception, the initial 0d is returned,
            // which looks the same as a real zero angle.
            get
            {
                Double value = 0d;
                for (Int32 i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; ++i)
                {
                    try
                    {
                        if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                        }
                        else
                        {
                            // The degree value is computed or stored on the server side; nothing
                            // local is read.
                            value = GetChannel().get_ReferenceRunAngleDegrees(OID, ParentId, ServerObjectId);
                            
                            // if we reached this point, server was reachable, set the flag
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, commEx, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("AdvancedNozzleSettings:double ReferenceRunAngleDegrees: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return value;
            }
            // No equality check, no rollback record and no local field update. Each write goes
            // straight to the server, and ReferenceRunAngle keeps its cached value until something
            // else updates that field.
            set
            {
                using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
                {
                    for (Int32 i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                            }
                            else
                            {
                                // Undo cannot revert this write because nothing was recorded.
                                GetChannel().set_ReferenceRunAngleDegrees(OID, ParentId, ServerObjectId, value);
                                // if we reached this point, server was reachable, set the flag
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("AdvancedNozzleSettings:double ReferenceRunAngleDegrees: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Committed after the loop, with no local state changed.
                    transaction.Commit();
                }
            }
        }

        /// <summary> 
        /// This property was never used in SIPLACE Pro and is obsolete. 
        /// </summary>
        [Model(false)]
        [Obsolete("This property was never used in SIPLACE Pro and is obsolete.")]
        public String OverwriteComponentPresenceCheck
        {
            // No field and no server call. Reads always return string.Empty, and writes are
            // discarded.
            get
            {
                return string.Empty;
            }
            set
            {
            }
        }

        /// <summary> 
        /// Indicates whether the nozzle component absence checking mode is overwriting the 
        /// setting in the component shape 
        /// </summary>
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [DefaultValue(false)]
        [Documentation("Indicates whether the nozzle component absence checking mode is overwriting the setting in the component shape")]
        [Model(true)]
        public Boolean OverwriteComponentAbsenceCheckMode
        {
            get
            {
                // Cached flag.
                return _fieldOverwriteComponentAbsenceCheckMode;
            }
            // Equal values skip the server; otherwise the usual write, record and update sequence
            // follows.
            set
            {
                
                // Don't process if value is equal.
                if (_fieldOverwriteComponentAbsenceCheckMode.Equals(value))
                {
                    return;
                }
            
                using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
                {
                    for (Int32 i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                            }
                            else
                            {
                                // Server first, then rollback record and field.
                                GetChannel().set_OverwriteComponentAbsenceCheckMode(OID, ParentId, ServerObjectId, value);

                                // The previous flag is recorded for Undo.
                                RollbackManager.Set(_fieldOverwriteComponentAbsenceCheckMode, SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_OverwriteComponentAbsenceCheckMode, this);
                                _fieldOverwriteComponentAbsenceCheckMode = value;

                                // if we reached this point, server was reachable, set the flag
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("AdvancedNozzleSettings:bool OverwriteComponentAbsenceCheckMode: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit after the loop.
                    transaction.Commit();
                }
            }
        }

        /// <summary> 
        /// Indicates whether the nozzle component prensence checking mode is overwriting the 
        /// setting in the component shape 
        /// </summary>
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [DefaultValue(false)]
        [Documentation("Indicates whether the nozzle component prensence checking mode is overwriting the setting in the component shape")]
        [Model(true)]
        public Boolean OverwriteComponentPresenceCheckMode
        {
            get
            {
                // Cached flag.
                return _fieldOverwriteComponentPresenceCheckMode;
            }
            // Same sequence as the absence flag, for the presence flag.
            set
            {
                
                // Don't process if value is equal.
                if (_fieldOverwriteComponentPresenceCheckMode.Equals(value))
                {
                    return;
                }
            
                using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
                {
                    for (Int32 i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                            }
                            else
                            {
                                // Only the flag is sent; ComponentPresenceCheckMode keeps its own
                                // value.
                                GetChannel().set_OverwriteComponentPresenceCheckMode(OID, ParentId, ServerObjectId, value);

                                // The old flag is recorded for Undo.
                                RollbackManager.Set(_fieldOverwriteComponentPresenceCheckMode, SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_OverwriteComponentPresenceCheckMode, this);
                                _fieldOverwriteComponentPresenceCheckMode = value;

                                // if we reached this point, server was reachable, set the flag
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("AdvancedNozzleSettings:bool OverwriteComponentPresenceCheckMode: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Committed after the loop.
                    transaction.Commit();
                }
            }
        }
        
        /// <summary> 
        /// Determines if the Pickup waiting time of a component shape, picked with this nozzle will be overwritten by the value in ComponentPickupWaitingTime.
        /// </summary>
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [DefaultValue(false)]
        [Documentation("Determines if the Pickup waiting time of a component shape, picked with this nozzle will be overwritten by the value in ComponentPickupWaitingTime.")]
        [Model(true)]
        public Boolean OverwriteComponentPickupWaitingTime
        {
            get
            {
                // Cached flag.
                return _fieldOverwriteComponentPickupWaitingTime;
            }
            // Toggling this flag leaves ComponentPickupWaitingTime as it is on both sides of the
            // call.
            set
            {
                
                // Don't process if value is equal.
                if (_fieldOverwriteComponentPickupWaitingTime.Equals(value))
                {
                    return;
                }
            
                using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
                {
                    for (Int32 i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                            }
                            else
                            {
                                // Server write before the local change.
                                GetChannel().set_OverwriteComponentPickupWaitingTime(OID, ParentId, ServerObjectId, value);

                                // The previous flag is kept for Undo.
                                RollbackManager.Set(_fieldOverwriteComponentPickupWaitingTime, SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_OverwriteComponentPickupWaitingTime, this);
                                _fieldOverwriteComponentPickupWaitingTime = value;

                                // if we reached this point, server was reachable, set the flag
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("AdvancedNozzleSettings:bool OverwriteComponentPickupWaitingTime: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit after the loop.
                    transaction.Commit();
                }
            }
        }

        /// <summary> 
        /// Determines if the place waiting time of a component shape, picked with this nozzle will be overwritten by the value in ComponentPlaceWaitingTime.
        /// </summary>
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [DefaultValue(false)]
        [Documentation("Determines if the place waiting time of a component shape, picked with this nozzle will be overwritten by the value in ComponentPlaceWaitingTime.")]
        [Model(true)]
        public Boolean OverwriteComponentPlaceWaitingTime
        {
            get
            {
                // Cached flag.
                return _fieldOverwriteComponentPlaceWaitingTime;
            }
            // Same pattern as the pickup flag.
            set
            {
                // Don't process if value is equal.
                if (_fieldOverwriteComponentPlaceWaitingTime.Equals(value))
                {
                    return;
                }
            
                using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
                {
                    for (Int32 i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                            }
                            else
                            {
                                // Sent before the local field changes.
                                GetChannel().set_OverwriteComponentPlaceWaitingTime(OID, ParentId, ServerObjectId, value);

                                // The old flag is recorded for Undo.
                                RollbackManager.Set(_fieldOverwriteComponentPlaceWaitingTime, SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_OverwriteComponentPlaceWaitingTime, this);
                                _fieldOverwriteComponentPlaceWaitingTime = value;

                                // if we reached this point, server was reachable, set the flag
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("AdvancedNozzleSettings:bool OverwriteComponentPlaceWaitingTime: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Committed after the loop.
                    transaction.Commit();
                }
            }
        }

        /// <summary> 
        /// Deactivates the mechanical centring of a nozzle type. (e.g. grippers will be destroyed when pressed in the center hole)
        /// </summary>
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [DefaultValue(false)]
        [Documentation("Deactivates the mechanical centring of a nozzle type. (e.g. grippers will be destroyed when pressed in the center hole)")]
        [Model(true)]
        public Boolean DeactivateMechanicalCentering
        {
            get
            {
                // Cached flag.
                return _fieldDeactivateMechanicalCentering;
            }
            // Equal values return at once; otherwise the flag is sent, recorded and stored.
            set
            {
                
                // Don't process if value is equal.
                if (_fieldDeactivateMechanicalCentering.Equals(value))
                {
                    return;
                }
            
                using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
                {
                    for (Int32 i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                            }
                            else
                            {
                                // The server write comes first.
                                GetChannel().set_DeactivateMechanicalCentering(OID, ParentId, ServerObjectId, value);

                                // The previous flag is kept for Undo.
                                RollbackManager.Set(_fieldDeactivateMechanicalCentering, SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_DeactivateMechanicalCentering, this);
                                _fieldDeactivateMechanicalCentering = value;

                                // if we reached this point, server was reachable, set the flag
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("AdvancedNozzleSettings:bool DeactivateMechanicalCentering: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit after the loop.
                    transaction.Commit();
                }
            }
        }

        /// <summary> 
        /// Deactivates the external air blast removal function at the centering station.
        /// </summary>
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [DefaultValue(false)]
        [Documentation("Deactivates the external air blast removal function at the centering station.")]
        [Model(true)]
        public Boolean DeactivateExternalAirBlastRemoval
        {
            get
            {
                // Cached flag.
                return _fieldDeactivateExternalAirBlastRemoval;
            }
            // Same sequence as the other Boolean settings.
            set
            {
                
                // Don't process if value is equal.
                if (_fieldDeactivateExternalAirBlastRemoval.Equals(value))
                {
                    return;
                }
            
                using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(SessionInstance))
                {
                    for (Int32 i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                            }
                            else
                            {
                                // Sent to the server before any local change.
                                GetChannel().set_DeactivateExternalAirBlastRemoval(OID, ParentId, ServerObjectId, value);

                                // The previous flag is recorded for Undo.
                                RollbackManager.Set(_fieldDeactivateExternalAirBlastRemoval, SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_DeactivateExternalAirBlastRemoval, this);
                                _fieldDeactivateExternalAirBlastRemoval = value;

                                // if we reached this point, server was reachable, set the flag
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("AdvancedNozzleSettings:bool DeactivateExternalAirBlastRemoval: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit after the loop.
                    transaction.Commit();
                }
            }
        }

        #endregion

        #region NotifyPropertiesChanges
        protected override void OnUpdatedAssociation()
        {
            // Sends this object's association to the server as the integer value of _aid, using
            // the usual retry loop and no transaction scope. _aid is set by the internal
            // constructors that take an AssociationId; otherwise it holds whatever the base class
            // assigned.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting AdvancedNozzleSettings.OnUpdatedAssociation()");
            }

            for (Int32 i = 0; i < this.SessionInstance.MaxNumberOfRetryAttempts; ++i)
            {
                try
                {
                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                    {
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                    }
                    else
                    {
                        // The AssociationId enum is cast to its Int32 value for the call.
                        GetChannel().AssociationChanged_Int(this.ServerObjectId, this.ParentId, this.ServerObjectId, (Int32)_aid);
                        
                        // if we reached this point, server was reachable, set the flag
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException commEx)
                {
                    // Communication faults are retried through the helper.
                    ReliableChannelHelper.HandleCommunicationError(ref i, commEx, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sockEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, this.SessionInstance);
                }
                catch (Exception ex)
                {
                    // Other failures are logged and rethrown to the framework that triggered this
                    // override.
                    Logger.DoLog("AdvancedNozzleSettings.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        #endregion

        #region GetProxy methods
        /// <summary>
        /// Resolves the channel for this proxy's session, typed to the IAdvancedNozzleSettings
        /// contract and looked up by that contract's name. Every server call in this class calls
        /// this on each pass, so a retry gets the channel again.
        /// </summary>
        private Contracts.Service.Business.Objects.IAdvancedNozzleSettings GetChannel()
        {
            return ProxyArch.SessionManager.GetChannel<Contracts.Service.Business.Objects.IAdvancedNozzleSettings>("IAdvancedNozzleSettings", this.SessionInstance);
        }

        /// <summary>
        /// Exposes the same channel, untyped, through IProxy.
        /// </summary>
        Object IProxy.GetProxy()
        {
            return this.GetChannel();
        }
        #endregion

        #region Notifications
        internal override void ProcessCreateNotification(ContractArch.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // The notification's association id selects the target. Only the sensor-settings
            // association is handled here; every other id goes to
            // OnCustomProcessCreateNotification.
            SiplacePro.Proxy.Types.AssociationId AID = (SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int;

            switch (AID)
            {
                case SiplacePro.Proxy.Types.AssociationId.AdvancedNozzleSettings_m_spAdvancedComponentSensorSettings:
                    // An existing child with a nonzero OID is kept. A missing child, or one still
                    // at OID 0, is replaced by the proxy built for the notification. The return
                    // keeps the custom hook from ever seeing this association.
                    if (_fieldAdvancedComponentSensorSettings == null || _fieldAdvancedComponentSensorSettings.OID == 0)
                    {
                        _fieldAdvancedComponentSensorSettings = ProxyArch.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ComponentSensorSettings>(SessionInstance, notificationCreate, this);
                    }
                    return;
                default:
                    this.OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        internal override Boolean ProcessDeleteSubObjectNotification(Int32 nDeleteSubObjectOid)
        {
            // Returns true when the deleted OID is the sensor-settings child. Otherwise the custom
            // hook's answer is returned.
            if (_fieldAdvancedComponentSensorSettings != null)
            {
                if (_fieldAdvancedComponentSensorSettings.OID == nDeleteSubObjectOid)
                {
                    //Remove the child object from the parent named object list,
                    //if the proxy for that object is instantiated (simple performance optimization to prevent loading proxies)
                    if (ServerParentNamed != null)
                    {
                        // The named parent's list is only updated when that parent proxy is
                        // present; otherwise only the local reference is cleared.
                        ServerParentNamed.RemoveSubObject(_fieldAdvancedComponentSensorSettings);
                    }
                    // The field is cleared after the list update, so RemoveSubObject still
                    // receives the child.
                    _fieldAdvancedComponentSensorSettings = null;
                    return true;
                }
            }
            // Reached when there is no child or the OID belongs to something else.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(ContractArch.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Applies the packets in their given order, each chosen by property id. Unknown ids go
            // to OnCustomProcessUpdateNotification one packet at a time.
            foreach (ContractArch.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                Int32 nVersion = packet.Version;
                // NewValue is unboxed with a cast to the field's exact type. A packet whose boxed
                // type differs, such as an Int32 for a Double property, throws
                // InvalidCastException and stops the remaining packets.
                switch ((SiplacePro.Proxy.Types.PropertyId)packet.PropertyId_Int)
                {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_DeltaZHeight:
                        {
                            // The field goes by reference together with the property id and the
                            // packet version, so SetVersionAndUpdate can write it in place. No
                            // server call is made from here.
                            this.SetVersionAndUpdate(SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_DeltaZHeight, nVersion, ref _fieldDeltaZHeight, (Double)packet.NewValue);
                            break;
                        }
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_ReferenceRunAngle:
                        {
                            // The radian field is updated here; ReferenceRunAngleDegrees has no
                            // case because it holds no local value.
                            this.SetVersionAndUpdate(SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_ReferenceRunAngle, nVersion, ref _fieldReferenceRunAngle, (Double)packet.NewValue);
                            break;
                        }
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_ReducedDurationPlaceDown:
                        {
                            this.SetVersionAndUpdate(SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_ReducedDurationPlaceDown, nVersion, ref _fieldReducedDurationPlaceDown, (Boolean)packet.NewValue);
                            break;
                        }
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_DisableAutomaticNozzleChange:
                        {
                            this.SetVersionAndUpdate(SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_DisableAutomaticNozzleChange, nVersion, ref _fieldDisableAutomaticNozzleChange, (Boolean)packet.NewValue);
                            break;
                        }
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_ComponentPresenceCheckMode:
                        {
                            // Check modes arrive as boxed Int32 values and are stored without
                            // interpretation.
                            this.SetVersionAndUpdate(SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_ComponentPresenceCheckMode, nVersion, ref _fieldComponentPresenceCheckMode, (Int32)packet.NewValue);
                            break;
                        }
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_ComponentAbsenceCheckMode:
                        {
                            this.SetVersionAndUpdate(SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_ComponentAbsenceCheckMode, nVersion, ref _fieldComponentAbsenceCheckMode, (Int32)packet.NewValue);
                            break;
                        }
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_ComponentPickupWaitingTime:
                        {
                            // Waiting times are applied without any check against the 0 to 100000
                            // bound.
                            this.SetVersionAndUpdate(SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_ComponentPickupWaitingTime, nVersion, ref _fieldComponentPickupWaitingTime, (Int32)packet.NewValue);
                            break;
                        }
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_ComponentPlaceWaitingTime:
                        {
                            this.SetVersionAndUpdate(SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_ComponentPlaceWaitingTime, nVersion, ref _fieldComponentPlaceWaitingTime, (Int32)packet.NewValue);
                            break;
                        }
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_HasAdvancedComponentSensorSettings:
                        {
                            // Updating this flag leaves the sensor-settings object alone; that
                            // object has its own case below.
                            this.SetVersionAndUpdate(SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_HasAdvancedComponentSensorSettings, nVersion, ref _fieldHasAdvancedComponentSensorSettings, (Boolean)packet.NewValue);
                            break;
                        }
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_OverwriteComponentAbsenceCheckMode:
                        {
                            this.SetVersionAndUpdate(SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_OverwriteComponentAbsenceCheckMode, nVersion, ref _fieldOverwriteComponentAbsenceCheckMode, (Boolean)packet.NewValue);
                            break;
                        }
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_OverwriteComponentPresenceCheckMode:
                        {
                            this.SetVersionAndUpdate(SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_OverwriteComponentPresenceCheckMode, nVersion, ref _fieldOverwriteComponentPresenceCheckMode, (Boolean)packet.NewValue);
                            break;
                        }
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_OverwriteComponentPickupWaitingTime:
                        {
                            this.SetVersionAndUpdate(SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_OverwriteComponentPickupWaitingTime, nVersion, ref _fieldOverwriteComponentPickupWaitingTime, (Boolean)packet.NewValue);
                            break;
                        }
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_OverwriteComponentPlaceWaitingTime:
                        {
                            this.SetVersionAndUpdate(SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_OverwriteComponentPlaceWaitingTime, nVersion, ref _fieldOverwriteComponentPlaceWaitingTime, (Boolean)packet.NewValue);
                            break;
                        }
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_DeactivateMechanicalCentering:
                        {
                            this.SetVersionAndUpdate(SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_DeactivateMechanicalCentering, nVersion, ref _fieldDeactivateMechanicalCentering, (Boolean)packet.NewValue);
                            break;
                        }
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_DeactivateExternalAirBlastRemoval:
                        {
                            this.SetVersionAndUpdate(SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_DeactivateExternalAirBlastRemoval, nVersion, ref _fieldDeactivateExternalAirBlastRemoval, (Boolean)packet.NewValue);
                            break;
                        }
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_AdvancedComponentSensorSettings:
                        {
                            // NewValue is cast to ComponentSensorSettings, a reference cast, so a
                            // null value passes through as null.
                            this.SetVersionAndUpdate(SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_AdvancedComponentSensorSettings, nVersion, ref _fieldAdvancedComponentSensorSettings, (ComponentSensorSettings)packet.NewValue);
                            break;
                        }
                    default:
                        // Unknown property ids are passed on to the custom hook.
                        this.OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        #endregion

        #region FindObject
        /// <summary>
        /// This method searches only the internal data structure after the object with the given OID, does not include it self.
        /// </summary>
        /// <param name="nOid">the object id</param>
        /// <returns>the object</returns>
        public override IObject FindObject( Int32 nOid )
        {
            // Logging wrapper around InternalFindObject. The finally block logs the outcome even
            // when the search throws; objfound is then still null, so the log shows not found
            // before the exception propagates.
            IObject objfound = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting AdvancedNozzleSettings[{1}]:FindObject({0})", nOid, this.OID);
            }

            try
            {
                // InternalFindObject returns this object itself when nOid equals its OID, then
                // searches the sensor-settings child.
                objfound = this.InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("AdvancedNozzleSettings.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                // Rethrown after logging, so callers see the original exception.
                throw;
            }
            finally
            {
                if (objfound != null)
                {
                    Logger.DoLog( "AdvancedNozzleSettings[{2}].FindObject({0}) found object type: {1}", nOid, objfound.GetType().Name, this.OID);
                }
                else
                {
                    Logger.DoLog( "AdvancedNozzleSettings[{1}].FindObject({0}) did not find Object", nOid, this.OID);
                }
            }
            return objfound;
        }

        /// <summary>
        /// This method searches after the object with the given OID deeply through the whole architecture including referenced objects itself and not to forget it self.
        /// </summary>
        /// <param name="nOid">the object id</param>
        /// <returns>the object</returns>
        public override IObject FindObjectDeep(Int32 nOid)
        {
            // Same wrapper around InternalFindObjectDeep, whose search order here matches
            // InternalFindObject: self, child subtree, the child itself, then the hook.
            IObject objfound = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting AdvancedNozzleSettings[{1}]:FindObjectDeep({0})", nOid, this.OID);
            }
            try
            {
                objfound = this.InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("AdvancedNozzleSettings.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                // Logged and rethrown unchanged.
                throw;
            }
            finally
            {
                if (objfound != null)
                {
                    Logger.DoLog( "AdvancedNozzleSettings[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objfound.GetType().Name, this.OID);
                }
                else
                {
                    Logger.DoLog( "AdvancedNozzleSettings[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID);
                }
            }
            return objfound;
        }
        #endregion

        #region GetChildServerObjects
        /// <summary>
        /// See InternalGetChildServerObjects
        /// </summary>
        /// <param name="dictServerObjects">The chained dictionary that contains the found objects.</param>
        /// <param name="nHierarchyLevel">The hierarchy level starting with 0 (self).</param>
        /// <param name="bOnlyIncludeLoaded">If true it only adds objects which are already loaded, otherwise all references are followed and related objects initially loaded.</param>
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            // The null check comes before the try, so the finally block, which reads
            // dictServerObjects.Count, never runs with a null dictionary.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting AdvancedNozzleSettings[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID);
            }
            try
            {
                // nHierarchyLevel is passed unchanged; the internal method raises it by one before
                // descending.
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("AdvancedNozzleSettings.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The count includes every entry in the dictionary, including any the caller added
                // before, not only those added by this call.
                Logger.DoLog( "AdvancedNozzleSettings[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID, dictServerObjects.Count);
            }
        }
        #endregion

        #region GetChildSubObjects
        /// <summary>
        /// Searches all child subobjects including itself and other referenced subobjects.
        /// </summary>
        /// <param name="childObjects">The list that should contain the found objects</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // A null list throws ArgumentNullException before anything is added.
            if (childObjects == null) throw new ArgumentNullException("childObjects");
            try
            {
                // This object adds itself first, then its child, through the internal method.
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("AdvancedNozzleSettings.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region FindServerObjects
        /// <summary>
        /// This method searches a referenced serverobject deeply through the whole architecture including referenced objects.
        /// </summary>
        /// <param name="nServerObjectId">the server object id</param>
        /// <returns>the object</returns>
        public override IObject FindServerObject(Int32 nServerObjectId)
        {
            // Unlike FindObject, the internal search never matches this object itself, only the
            // sensor-settings subtree and the custom hook.
            IObject objfound = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting AdvancedNozzleSettings[{1}]:FindServerObject({0})", nServerObjectId, this.OID);
            }
            try
            {
                // The outcome is logged in the finally block whether or not a match was found.
                objfound = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("AdvancedNozzleSettings.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objfound != null)
                {
                    Logger.DoLog( "AdvancedNozzleSettings[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objfound.GetType().Name, this.OID);
                }
                else
                {
                    Logger.DoLog( "AdvancedNozzleSettings[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID);
                }
            }
            return objfound;
        }
        #endregion

        #region IsReferencedInHierarchy
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Wraps InternalIsReferencedInHierarchy. The finally block logs the result, which is
            // still false when the check throws.
            Boolean bResult = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting AdvancedNozzleSettings[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID);
            }
            try
            {
                // True for this object's own OID, anything under the child, the child itself, or
                // whatever the hook reports.
                bResult = this.InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("AdvancedNozzleSettings.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog( "AdvancedNozzleSettings[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, this.OID);
            }
            return bResult;
        }

        #endregion

        #region LUndo

        #endregion
        void IUndo.Undo(Architecture.Rollback.UndoOperation operation)
        {
            // Reverts one property. Only the first entry of the operation is read, and its id
            // selects the field that gets the recorded value back. No server call is made here, so
            // only the local copy changes.
            Architecture.Rollback.UndoProperty property = operation[0];
            SiplacePro.Proxy.Types.PropertyId propertyId = property.Id;
            Object rollbackValue = property.Value;
            
            // The setter handed RollbackManager.Set the old field value, so each cast expects that
            // same type, for example Double for DeltaZHeight. A recorded value of another type
            // would throw InvalidCastException.
            switch (propertyId)
            {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_DeltaZHeight:
                    // This is a single value type - Rollback!
                    Logger.DoLog("Object [" + ObjectTypeName + "] " + "OID [" + OID + "] PropertyId [" + propertyId + "] " + "Value ] [" + _fieldDeltaZHeight + "] " + "Orig Value = [" + rollbackValue + "].", "Undo");
                    object _old_AdvancedNozzleSettings_DeltaZHeight = _fieldDeltaZHeight;
                    // The radian-unit field takes back its recorded value; the degrees property is
                    // not involved.
                    _fieldDeltaZHeight = (Double)rollbackValue;
                    rollbackValue = _old_AdvancedNozzleSettings_DeltaZHeight;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_ReferenceRunAngle:
                    // This is a single value type - Rollback!
                    Logger.DoLog("Object [" + ObjectTypeName + "] " + "OID [" + OID + "] PropertyId [" + propertyId + "] " + "Value ] [" + _fieldReferenceRunAngle + "] " + "Orig Value = [" + rollbackValue + "].", "Undo");
                    object _old_AdvancedNozzleSettings_ReferenceRunAngle = _fieldReferenceRunAngle;
                    _fieldReferenceRunAngle = (Double)rollbackValue;
                    rollbackValue = _old_AdvancedNozzleSettings_ReferenceRunAngle;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_ReducedDurationPlaceDown:
                    // This is a single value type - Rollback!
                    Logger.DoLog("Object [" + ObjectTypeName + "] " + "OID [" + OID + "] PropertyId [" + propertyId + "] " + "Value ] [" + _fieldReducedDurationPlaceDown + "] " + "Orig Value = [" + rollbackValue + "].", "Undo");
                    object _old_AdvancedNozzleSettings_ReducedDurationPlaceDown = _fieldReducedDurationPlaceDown;
                    _fieldReducedDurationPlaceDown = (Boolean)rollbackValue;
                    rollbackValue = _old_AdvancedNozzleSettings_ReducedDurationPlaceDown;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_DisableAutomaticNozzleChange:
                    // This is a single value type - Rollback!
                    Logger.DoLog("Object [" + ObjectTypeName + "] " + "OID [" + OID + "] PropertyId [" + propertyId + "] " + "Value ] [" + _fieldDisableAutomaticNozzleChange + "] " + "Orig Value = [" + rollbackValue + "].", "Undo");
                    object _old_AdvancedNozzleSettings_DisableAutomaticNozzleChange = _fieldDisableAutomaticNozzleChange;
                    _fieldDisableAutomaticNozzleChange = (Boolean)rollbackValue;
                    rollbackValue = _old_AdvancedNozzleSettings_DisableAutomaticNozzleChange;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_ComponentPresenceCheckMode:
                    // This is a single value type - Rollback!
                    Logger.DoLog("Object [" + ObjectTypeName + "] " + "OID [" + OID + "] PropertyId [" + propertyId + "] " + "Value ] [" + _fieldComponentPresenceCheckMode + "] " + "Orig Value = [" + rollbackValue + "].", "Undo");
                    object _old_AdvancedNozzleSettings_ComponentPresenceCheckMode = _fieldComponentPresenceCheckMode;
                    // Check modes come back as the exact Int32 that was replaced.
                    _fieldComponentPresenceCheckMode = (Int32)rollbackValue;
                    rollbackValue = _old_AdvancedNozzleSettings_ComponentPresenceCheckMode;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_ComponentAbsenceCheckMode:
                    // This is a single value type - Rollback!
                    Logger.DoLog("Object [" + ObjectTypeName + "] " + "OID [" + OID + "] PropertyId [" + propertyId + "] " + "Value ] [" + _fieldComponentAbsenceCheckMode + "] " + "Orig Value = [" + rollbackValue + "].", "Undo");
                    object _old_AdvancedNozzleSettings_ComponentAbsenceCheckMode = _fieldComponentAbsenceCheckMode;
                    _fieldComponentAbsenceCheckMode = (Int32)rollbackValue;
                    rollbackValue = _old_AdvancedNozzleSettings_ComponentAbsenceCheckMode;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_ComponentPickupWaitingTime:
                    // This is a single value type - Rollback!
                    Logger.DoLog("Object [" + ObjectTypeName + "] " + "OID [" + OID + "] PropertyId [" + propertyId + "] " + "Value ] [" + _fieldComponentPickupWaitingTime + "] " + "Orig Value = [" + rollbackValue + "].", "Undo");
                    object _old_AdvancedNozzleSettings_ComponentPickupWaitingTime = _fieldComponentPickupWaitingTime;
                    // A rolled-back waiting time is restored locally; this method sends nothing to
                    // the server.
                    _fieldComponentPickupWaitingTime = (Int32)rollbackValue;
                    rollbackValue = _old_AdvancedNozzleSettings_ComponentPickupWaitingTime;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_ComponentPlaceWaitingTime:
                    // This is a single value type - Rollback!
                    Logger.DoLog("Object [" + ObjectTypeName + "] " + "OID [" + OID + "] PropertyId [" + propertyId + "] " + "Value ] [" + _fieldComponentPlaceWaitingTime + "] " + "Orig Value = [" + rollbackValue + "].", "Undo");
                    object _old_AdvancedNozzleSettings_ComponentPlaceWaitingTime = _fieldComponentPlaceWaitingTime;
                    _fieldComponentPlaceWaitingTime = (Int32)rollbackValue;
                    rollbackValue = _old_AdvancedNozzleSettings_ComponentPlaceWaitingTime;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_HasAdvancedComponentSensorSettings:
                    // This is a single value type - Rollback!
                    Logger.DoLog("Object [" + ObjectTypeName + "] " + "OID [" + OID + "] PropertyId [" + propertyId + "] " + "Value ] [" + _fieldHasAdvancedComponentSensorSettings + "] " + "Orig Value = [" + rollbackValue + "].", "Undo");
                    object _old_AdvancedNozzleSettings_HasAdvancedComponentSensorSettings = _fieldHasAdvancedComponentSensorSettings;
                    // Only the flag is restored; the sensor-settings object is not touched.
                    _fieldHasAdvancedComponentSensorSettings = (Boolean)rollbackValue;
                    rollbackValue = _old_AdvancedNozzleSettings_HasAdvancedComponentSensorSettings;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_OverwriteComponentAbsenceCheckMode:
                    // This is a single value type - Rollback!
                    Logger.DoLog("Object [" + ObjectTypeName + "] " + "OID [" + OID + "] PropertyId [" + propertyId + "] " + "Value ] [" + _fieldOverwriteComponentAbsenceCheckMode + "] " + "Orig Value = [" + rollbackValue + "].", "Undo");
                    object _old_AdvancedNozzleSettings_OverwriteComponentAbsenceCheckMode = _fieldOverwriteComponentAbsenceCheckMode;
                    _fieldOverwriteComponentAbsenceCheckMode = (Boolean)rollbackValue;
                    rollbackValue = _old_AdvancedNozzleSettings_OverwriteComponentAbsenceCheckMode;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_OverwriteComponentPresenceCheckMode:
                    // This is a single value type - Rollback!
                    Logger.DoLog("Object [" + ObjectTypeName + "] " + "OID [" + OID + "] PropertyId [" + propertyId + "] " + "Value ] [" + _fieldOverwriteComponentPresenceCheckMode + "] " + "Orig Value = [" + rollbackValue + "].", "Undo");
                    object _old_AdvancedNozzleSettings_OverwriteComponentPresenceCheckMode = _fieldOverwriteComponentPresenceCheckMode;
                    _fieldOverwriteComponentPresenceCheckMode = (Boolean)rollbackValue;
                    rollbackValue = _old_AdvancedNozzleSettings_OverwriteComponentPresenceCheckMode;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_OverwriteComponentPickupWaitingTime:
                    // This is a single value type - Rollback!
                    Logger.DoLog("Object [" + ObjectTypeName + "] " + "OID [" + OID + "] PropertyId [" + propertyId + "] " + "Value ] [" + _fieldOverwriteComponentPickupWaitingTime + "] " + "Orig Value = [" + rollbackValue + "].", "Undo");
                    object _old_AdvancedNozzleSettings_OverwriteComponentPickupWaitingTime = _fieldOverwriteComponentPickupWaitingTime;
                    _fieldOverwriteComponentPickupWaitingTime = (Boolean)rollbackValue;
                    rollbackValue = _old_AdvancedNozzleSettings_OverwriteComponentPickupWaitingTime;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_OverwriteComponentPlaceWaitingTime:
                    // This is a single value type - Rollback!
                    Logger.DoLog("Object [" + ObjectTypeName + "] " + "OID [" + OID + "] PropertyId [" + propertyId + "] " + "Value ] [" + _fieldOverwriteComponentPlaceWaitingTime + "] " + "Orig Value = [" + rollbackValue + "].", "Undo");
                    object _old_AdvancedNozzleSettings_OverwriteComponentPlaceWaitingTime = _fieldOverwriteComponentPlaceWaitingTime;
                    _fieldOverwriteComponentPlaceWaitingTime = (Boolean)rollbackValue;
                    rollbackValue = _old_AdvancedNozzleSettings_OverwriteComponentPlaceWaitingTime;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_DeactivateMechanicalCentering:
                    // This is a single value type - Rollback!
                    Logger.DoLog("Object [" + ObjectTypeName + "] " + "OID [" + OID + "] PropertyId [" + propertyId + "] " + "Value ] [" + _fieldDeactivateMechanicalCentering + "] " + "Orig Value = [" + rollbackValue + "].", "Undo");
                    object _old_AdvancedNozzleSettings_DeactivateMechanicalCentering = _fieldDeactivateMechanicalCentering;
                    _fieldDeactivateMechanicalCentering = (Boolean)rollbackValue;
                    rollbackValue = _old_AdvancedNozzleSettings_DeactivateMechanicalCentering;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AdvancedNozzleSettings_DeactivateExternalAirBlastRemoval:
                    // This is a single value type - Rollback!
                    Logger.DoLog("Object [" + ObjectTypeName + "] " + "OID [" + OID + "] PropertyId [" + propertyId + "] " + "Value ] [" + _fieldDeactivateExternalAirBlastRemoval + "] " + "Orig Value = [" + rollbackValue + "].", "Undo");
                    object _old_AdvancedNozzleSettings_DeactivateExternalAirBlastRemoval = _fieldDeactivateExternalAirBlastRemoval;
                    _fieldDeactivateExternalAirBlastRemoval = (Boolean)rollbackValue;
                    rollbackValue = _old_AdvancedNozzleSettings_DeactivateExternalAirBlastRemoval;
                    break;
                // Property ids not listed here, including the sensor-settings reference, go to
                // OnCustomUndo with the recorded value.
                default:
                    rollbackValue = this.OnCustomUndo(propertyId, rollbackValue);
                    break;
            }
        }

        #region Additional overrides
   
        #region LInternal
        /// <summary>
        /// InternalFindObject won't includes its own OID but all nested referenced objects.
        /// </summary>
        /// <param name="nOid"></param>
        public override IObject InternalFindObject(Int32 nOid)
        {
            try
            {
                // Search order: this object, then the sensor-settings child's subtree, then the
                // child's own OID, and finally OnInternalFindObject. The first match wins.
                if (this.OID == nOid)
                {
                    return this;
                }
                
                IObject objfound = null;
                if (_fieldAdvancedComponentSensorSettings != null)
                {
                    // The child is cast to InternalIObject to reach its internal search.
                    objfound = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldAdvancedComponentSensorSettings).InternalFindObject(nOid);
                    if (objfound != null)
                    {
                        return objfound;
                    }

                    if (_fieldAdvancedComponentSensorSettings.OID == nOid)
                    {
                        return _fieldAdvancedComponentSensorSettings;
                    }
                }
                // The hook runs only when nothing above matched, including when there is no child.
                objfound = OnInternalFindObject(nOid);
                return objfound; 
            }
            catch (Exception ex)
            {
                // Exceptions are logged with this class name and rethrown unchanged.
                Logger.DoLog("AdvancedNozzleSettings.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// InternalFindObject includes its own OID and all nested referenced objects.
        /// </summary>
        /// <param name="nOid"></param>
        public override IObject InternalFindObjectDeep(Int32 nOid)
        {
            try
            {
                IObject objFound = null;
                // The deep search checks this object first, exactly as the non-deep one does.
                if (this.OID == nOid)
                {
                    return this;
                }
                
                if (_fieldAdvancedComponentSensorSettings != null)
                {
                    // The child's deep search may reach further than its plain search.
                    objFound = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldAdvancedComponentSensorSettings).InternalFindObjectDeep(nOid);
                    if (objFound != null)
                    {
                        return objFound;
                    }

                    if (_fieldAdvancedComponentSensorSettings.OID == nOid)
                    {
                        return _fieldAdvancedComponentSensorSettings;
                    }
                }
                // Falls back to the deep-search hook when neither this object nor the child
                // matched.
                objFound = OnInternalFindObjectDeep(nOid);
                return objFound; 
            }
            catch (Exception ex)
            {
                Logger.DoLog("AdvancedNozzleSettings.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// InternalFindServerObject wont's include its own OID but all nested referenced server objects.
        /// </summary>
        /// <param name="nServerObjectId"></param>
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            try
            {
                // No self check here: the search starts in the child subtree and falls back to
                // OnInternalFindServerObject.
                IObject objfound = null;
                if (_fieldAdvancedComponentSensorSettings != null)
                {
                    objfound = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldAdvancedComponentSensorSettings).InternalFindServerObject(nServerObjectId);
                    if (objfound != null)
                    {
                        return objfound;
                    }

                }
                // The hook also runs when there is no child.
                objfound = OnInternalFindServerObject(nServerObjectId);
                return objfound; 
            }
            catch (Exception ex)
            {
                Logger.DoLog("AdvancedNozzleSettings.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Recursively searches for child serverobjects and adds them to the given collection. This object does not add itself.
        /// </summary>
        /// <param name="nHierarchyLevel">The hierarchy level starting with 0 (self).</param>
        /// <param name="bOnlyIncludeLoaded">If true it only adds objects which are already loaded, otherwise all references are followed and related objects initially loaded.</param>
        /// <param name="dictServerObjects">The chained dictionary that contains the found objects.</param>
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                // Increase hierarchy level as we called FindServerObject from a proxy
                nHierarchyLevel++;
                // Level example: GetChildServerObjects(…, 0, …) arrives here with 0, and both the
                // child and the hook receive 1. Resource children are skipped, so their server
                // objects are not collected through this path.
                if (_fieldAdvancedComponentSensorSettings != null && !_fieldAdvancedComponentSensorSettings.IsResourceObject)
                {
                    (((InternalIObject)_fieldAdvancedComponentSensorSettings) as InternalIObject).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // The hook receives the already increased level.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("AdvancedNozzleSettings.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// This method searches all child subobjects including this optject itself and all referenced otherobjects.
        /// </summary>
        /// <param name="childObjects">The list that should contain the found subobjects</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its child, so the list runs parent first. It is
                // added even if already present, because List.Add does not check for duplicates.
                childObjects.Add(this);
                // Only a child that is neither a resource object nor a named object is descended
                // into.
                if (_fieldAdvancedComponentSensorSettings != null && !_fieldAdvancedComponentSensorSettings.IsResourceObject && !_fieldAdvancedComponentSensorSettings.IsNamedObject)
                {
                    (((InternalIObject)_fieldAdvancedComponentSensorSettings) as InternalIObject).InternalGetChildSubObjects(childObjects);
                }

                // The hook can append further sub-objects after the child's.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("AdvancedNozzleSettings.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Is refrenced in hierarchy. Checks - recursively - whether nOid is referenced from OID of this object.
        /// </summary>
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            try
            {
                // Returns true as soon as nOid is this object, something under the sensor-settings
                // child, or the child itself. Otherwise the hook answers.
                if (this.OID == nOid)
                {
                    return true;
                }
                if (_fieldAdvancedComponentSensorSettings != null)
                {
                    if (((InternalIObject)_fieldAdvancedComponentSensorSettings).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldAdvancedComponentSensorSettings.OID == nOid)
                    {
                        return true;
                    }
                }

                // Reached when there is no child or none of the checks above matched.
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                // Logged and rethrown, so the public wrapper logs it again before passing it on.
                Logger.DoLog("AdvancedNozzleSettings.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #endregion
    }
}
