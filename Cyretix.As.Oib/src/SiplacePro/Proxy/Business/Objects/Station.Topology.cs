/*
 * Gives the Station proxy remote calls, cached-state upkeep and object lookup. The topology
 * queries and the offset read and write each send this station's OID_Long and integer-converted
 * arguments to the "IStation" service channel. Each call runs inside one retry loop, under
 * LockObject, driven by the shared SessionInstance alive flag and its retry counter. Create,
 * delete and update notifications are routed to the comment and external-link collections, or to
 * cached property fields through versioned setters; anything unrecognised goes to custom hooks.
 * The find and child-enumeration overrides delegate to internal helpers and add logging.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Proxy.Utilities;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Collections.Generic;





    public sealed partial class Station : ServerObjectBase, IDownloadableDevice, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IStation
    {

        #region methods

        /// <summary>
        /// Asks the service whether this station is configured for the given topology configuration
        /// and restriction element. The retry pattern here is shared by every remote method below:
        /// call when the session is alive or initialising, otherwise check liveness; retry on
        /// communication or socket errors until the counter reaches the session maximum.
        /// </summary>
        public bool ConfiguredFor(StationTopologyConfiguration stc, StationRestrictionElements
            sre)
        {
            // Labels log output for the duration of the call; the scope is disposed when the using
            // block ends, including when an exception escapes.
            using (new Log4NetRuntimeContextScope("ConfiguredFor_Int_Long"))
            {
                try
                {
                    // The channel contract takes plain integers, so both enum arguments are
                    // converted to their underlying int values before sending.
                    int tempIn0 = (int)stc;
                    int tempIn1 = (int)sre;
                    // Stays false unless a call succeeds, so false is returned when the loop ends
                    // without success and neither helper has thrown.
                    bool tempOut = false;
                    int nNumberOfRetryAttempts = 0;
                    // Serialises the whole retry sequence against other code that locks the same
                    // LockObject, so calls on this object do not interleave their attempts or the
                    // shared counter handling.
                    lock (LockObject)
                    {
                        // The counter is passed by reference to both helpers, so they alone decide
                        // how fast the loop runs out. If MaxNumberOfRetryAttempts is 0 or less, no
                        // call is made and the default result is returned.
                        while ((nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts))
                        {
                            try
                            {
                                // A call is attempted when the session is alive, and also while it
                                // is still initialising, even if it has not yet been marked alive.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // A dead session is probed instead of called; the helper
                                    // receives the counter by reference, and the loop then goes
                                    // round again to retry the real call.
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                                }
                                else
                                {
                                    // The station is identified on the service by its long OID,
                                    // and the boolean reply is kept in tempOut.
                                    tempOut = GetChannel().ConfiguredFor_Int_Long(this.OID_Long, tempIn0,
                                        tempIn1);
                                    // A completed call proves the connection works, so the shared
                                    // session flag is set for later calls from any object using
                                    // this session.
                                    SessionInstance.IsServiceAlive = true;
                                    // Leaves the loop after the first successful call, so a
                                    // successful call is never repeated.
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exc)
                            {
                                // Only WCF communication errors and socket errors are treated as
                                // retryable. Any other exception leaves the loop and the lock at
                                // once and reaches the outer catch.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref
                                    nNumberOfRetryAttempts, exc, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exc)
                            {
                                // Socket errors get the same handling as communication errors,
                                // including the counter update by reference.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref
                                    nNumberOfRetryAttempts, exc, SessionInstance);
                            }
                        }
                    }
                    return tempOut;
                }
                catch (Exception ex)
                {
                    // Logs every escaping exception at error level with its context, whether it
                    // came from the channel, a helper or the conversions.
                    Logger.DoLog("Station.ConfiguredFor_Int(): Got exception!",
                        Logger.LogLevel.Error, ex);
                    // A bare rethrow keeps the original exception and stack trace for the caller.
                    throw;
                }
            }
        }

        /// <summary>
        /// Returns how this station is configured for one topology configuration and one
        /// restriction element. The reply comes back as an int and is converted to ConfigureType;
        /// the retry loop matches ConfiguredFor.
        /// </summary>
        public ConfigureType GetConfiguredType(StationTopologyConfiguration stc, StationRestrictionElements
            sre)
        {
            using (new Log4NetRuntimeContextScope("GetConfiguredType_Int_Long"))
            {
                try
                {
                    int tempIn0 = (int)stc;
                    int tempIn1 = (int)sre;
                    // Stays 0 if no call succeeds, so the method then returns (ConfigureType)0.
                    int tempOut = 0;
                    int nNumberOfRetryAttempts = 0;
                    lock (LockObject)
                    {
                        while ((nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts))
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                                }
                                else
                                {
                                    // The raw integer reply is converted to the enum only after
                                    // the lock is released.
                                    tempOut = GetChannel().GetConfiguredType_Int_Long(this.OID_Long, tempIn0,
                                        tempIn1);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exc)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref
                                    nNumberOfRetryAttempts, exc, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exc)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref
                                    nNumberOfRetryAttempts, exc, SessionInstance);
                            }
                        }
                    }
                    // Casting an int to an enum does not check that the value is defined. A reply
                    // of, say, 99 is returned as (ConfigureType)99 rather than causing an error.
                    return (ConfigureType)tempOut;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Station.GetConfiguredType_Int(): Got exception!",
                        Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Two-restriction overload of GetConfiguredType. All three enum arguments are sent as ints
        /// to the separate GetConfiguredType2 service operation, under its own log context label.
        /// </summary>
        public ConfigureType GetConfiguredType(StationTopologyConfiguration stc, StationRestrictionElements
            sre1, StationRestrictionElements sre2)
        {
            using (new Log4NetRuntimeContextScope("GetConfiguredType2_Int_Long"))
            {
                try
                {
                    int tempIn0 = (int)stc;
                    int tempIn1 = (int)sre1;
                    int tempIn2 = (int)sre2;
                    int tempOut = 0;
                    int nNumberOfRetryAttempts = 0;
                    lock (LockObject)
                    {
                        while ((nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts))
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                                }
                                else
                                {
                                    // The argument order sent is topology configuration, then
                                    // first and second restriction element, matching the parameter
                                    // order.
                                    tempOut = GetChannel().GetConfiguredType2_Int_Long(this.OID_Long,
                                        tempIn0, tempIn1, tempIn2);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exc)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref
                                    nNumberOfRetryAttempts, exc, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exc)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref
                                    nNumberOfRetryAttempts, exc, SessionInstance);
                            }
                        }
                    }
                    // As in the single-restriction overload, 0 or any undefined reply passes
                    // through the enum cast unchecked.
                    return (ConfigureType)tempOut;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Station.GetConfiguredType2_Int(): Got exception!",
                        Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Asks whether the station's default topology supports the given configure type for one
        /// restriction element. No topology configuration is passed; the service is expected to use
        /// the station's default one.
        /// </summary>
        public bool DefaultTopologySupports(StationRestrictionElements sre, ConfigureType
            configureType)
        {
            using (new Log4NetRuntimeContextScope("DefaultTopologySupports_Int_Long"))
            {
                try
                {
                    int tempIn0 = (int)sre;
                    // The configure type is sent as its underlying int, so the service receives
                    // exactly the enum's numeric value.
                    int tempIn1 = (int)configureType;
                    bool tempOut = false;
                    int nNumberOfRetryAttempts = 0;
                    lock (LockObject)
                    {
                        while ((nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts))
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                                }
                                else
                                {
                                    tempOut = GetChannel().DefaultTopologySupports_Int_Long(this.OID_Long, tempIn0,
                                        tempIn1);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exc)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref
                                    nNumberOfRetryAttempts, exc, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exc)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref
                                    nNumberOfRetryAttempts, exc, SessionInstance);
                            }
                        }
                    }
                    // False here means either a negative answer from the service or that no call
                    // succeeded; the return value alone cannot tell them apart.
                    return tempOut;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Station.DefaultTopologySupports_Int(): Got exception!",
                        Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Two-restriction variant of DefaultTopologySupports, calling the DefaultTopologySupports2
        /// operation with both restriction elements before the configure type.
        /// </summary>
        public bool DefaultTopologySupports(StationRestrictionElements sre1, StationRestrictionElements
            sre2, ConfigureType configureType)
        {
            using (new Log4NetRuntimeContextScope("DefaultTopologySupports2_Int_Long"))
            {
                try
                {
                    int tempIn0 = (int)sre1;
                    int tempIn1 = (int)sre2;
                    int tempIn2 = (int)configureType;
                    bool tempOut = false;
                    int nNumberOfRetryAttempts = 0;
                    lock (LockObject)
                    {
                        while ((nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts))
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                                }
                                else
                                {
                                    tempOut = GetChannel().DefaultTopologySupports2_Int_Long(this.OID_Long,
                                        tempIn0, tempIn1, tempIn2);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exc)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref
                                    nNumberOfRetryAttempts, exc, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exc)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref
                                    nNumberOfRetryAttempts, exc, SessionInstance);
                            }
                        }
                    }
                    return tempOut;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Station.DefaultTopologySupports2_Int(): Got exception!",
                        Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Reads the station's X, Y and Z offset from the service rather than from the cached
        /// _fieldOffset values that update notifications maintain.
        /// </summary>
        public void GetOffset(out double pdX, out double pdY, out double pdZ)
        {
            using (new Log4NetRuntimeContextScope("GetOffset_Long"))
            {
                try
                {
                    double tempOut0 = 0;
                    double tempOut1 = 0;
                    double tempOut2 = 0;
                    // The outputs start at zero and are overwritten only after the loop. A caller
                    // therefore gets 0, 0, 0 when no call succeeded and no exception was thrown.
                    pdX = 0;
                    pdY = 0;
                    pdZ = 0;
                    int nNumberOfRetryAttempts = 0;
                    lock (LockObject)
                    {
                        while ((nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts))
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                                }
                                else
                                {
                                    // The channel writes into local temporaries. The out
                                    // parameters are assigned only once the lock has been
                                    // released.
                                    GetChannel().GetOffset_Long(this.OID_Long, out tempOut0, out tempOut1,
                                        out tempOut2);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exc)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref
                                    nNumberOfRetryAttempts, exc, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exc)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref
                                    nNumberOfRetryAttempts, exc, SessionInstance);
                            }
                        }
                    }
                    // These copies run after every loop exit, so the zero defaults flow through
                    // when the service was never reached.
                    pdX = tempOut0;
                    pdY = tempOut1;
                    pdZ = tempOut2;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Station.GetOffset(): Got exception!", Logger.LogLevel.Error,
                        ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Sends a new X, Y, Z offset to the service inside a session transaction, then runs the
        /// business-rule hook with the same values.
        /// </summary>
        public void SetOffset(double dX, double dY, double dZ)
        {
            using (new Log4NetRuntimeContextScope("SetOffset_Long"))
            {
                try
                {
                    double tempIn0 = dX;
                    double tempIn1 = dY;
                    double tempIn2 = dZ;
                    // The TransactionScope is created with the session before any channel call, so
                    // the remote write happens inside that session transaction.
                    using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                    {
                        int nNumberOfRetryAttempts = 0;
                        lock (LockObject)
                        {
                            while ((nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts))
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                                    }
                                    else
                                    {
                                        GetChannel().SetOffset_Long(this.OID_Long, tempIn0, tempIn1,
                                            tempIn2);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exc)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref
                                        nNumberOfRetryAttempts, exc, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exc)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref
                                        nNumberOfRetryAttempts, exc, SessionInstance);
                                }
                            }
                        }
                        // Commit is reached after the loop exits by any route, not only after a
                        // successful call. If an exception leaves the loop, Commit is skipped and
                        // the scope is only disposed.
                        objTransactionScope.Commit();
                    }
                    // The business-rule check runs after the transaction scope has been committed
                    // and disposed, and it receives the caller's original values.
                    OnSetOffsetBusinessRuleCheck(dX, dY, dZ);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Station.SetOffset(): Got exception!", Logger.LogLevel.Error,
                        ex);
                    throw;
                }
            }
        }
        #endregion

        /// <summary>
        /// Obtains the typed service channel for the contract named "IStation" from the session
        /// manager for this object's session. Every remote method above fetches it again on each
        /// attempt instead of caching it.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStation GetChannel()
        {
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStation>("IStation", SessionInstance);
        }

        /// <summary>
        /// Explicit IProxy implementation; it exposes the raw service channel, so callers using it
        /// bypass the retry loop, the locking and the logging.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Routes a created sub-object by its association id. Comments and external links are added
        /// to their own collections, and every other association goes to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // The integer association id from the notification is cast without validation, so an
            // unknown value simply falls to the default branch.
            switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int)
            {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Station_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    return;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Station_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    return;
                // Associations this class does not manage are left to
                // OnCustomProcessCreateNotification, so extensions can handle them without
                // changing this switch.
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    return;
            }
        }

        /// <summary>
        /// Offers a deleted sub-object OID to each owner in turn: comments, then external links,
        /// then the custom hook. The first one that reports true ends the search; true means some
        /// owner held the object.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            // Only when neither collection claimed the OID does the custom hook decide the result.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies each property change in the notification to its cached field. The packet's
        /// version goes with every update, and the packets are applied in the order they appear.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // The packet version is handed to each setter so that the field's update can be
                // tied to the version the server reported.
                int nVersion = packet.Version;
                // Each NewValue is unboxed to its exact field type. For example, a boxed int sent
                // for OffsetX would throw InvalidCastException on the double cast rather than be
                // converted.
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.Station_CanScanComponentBarcodes:
                        SetVersionAndUpdate<bool>(PropertyId.Station_CanScanComponentBarcodes, nVersion,
                            ref _fieldCanScanComponentBarcodes, ((bool)(packet.NewValue)));
                        break;
                    case PropertyId.Station_HasPCBBarcodeReadingSystem:
                        SetVersionAndUpdate<bool>(PropertyId.Station_HasPCBBarcodeReadingSystem, nVersion,
                            ref _fieldHasPCBBarcodeReadingSystem, ((bool)(packet.NewValue)));
                        break;
                    case PropertyId.Station_OffsetX:
                        SetVersionAndUpdate<double>(PropertyId.Station_OffsetX, nVersion, ref _fieldOffsetX,
                            ((double)(packet.NewValue)));
                        break;
                    case PropertyId.Station_OffsetY:
                        SetVersionAndUpdate<double>(PropertyId.Station_OffsetY, nVersion, ref _fieldOffsetY,
                            ((double)(packet.NewValue)));
                        break;
                    case PropertyId.Station_OffsetZ:
                        SetVersionAndUpdate<double>(PropertyId.Station_OffsetZ, nVersion, ref _fieldOffsetZ,
                            ((double)(packet.NewValue)));
                        break;
                    case PropertyId.Station_SkipPCB:
                        SetVersionAndUpdate<SkipBoardWithUnknownBarcode>(PropertyId.Station_SkipPCB, nVersion,
                            ref _fieldSkipPCB, ((SkipBoardWithUnknownBarcode)(packet.NewValue)));
                        break;
                    case PropertyId.Station_IPAddress:
                        // The IP address is held as an int field here, separate from the string
                        // IPName updated further down.
                        SetVersionAndUpdate<int>(PropertyId.Station_IPAddress, nVersion, ref _fieldIPAddress,
                            ((int)(packet.NewValue)));
                        break;
                    case PropertyId.Station_FixedConveyorRailDefaultDistanceOffset:
                        SetVersionAndUpdate<double>(PropertyId.Station_FixedConveyorRailDefaultDistanceOffset,
                            nVersion, ref _fieldFixedConveyorRailDefaultDistanceOffset, ((double)(packet.NewValue)));
                        break;
                    case PropertyId.Station_Allow407TraceSOKO:
                        SetVersionAndUpdate<bool>(PropertyId.Station_Allow407TraceSOKO, nVersion, ref
                            _fieldAllow407TraceSOKO, ((bool)(packet.NewValue)));
                        break;
                    case PropertyId.Station_MaxNumberOfPlacementsPerGantry:
                        SetVersionAndUpdate<int>(PropertyId.Station_MaxNumberOfPlacementsPerGantry, nVersion,
                            ref _fieldMaxNumberOfPlacementsPerGantry, ((int)(packet.NewValue)));
                        break;
                    case PropertyId.Station_TraceabilitySystem:
                        SetVersionAndUpdate<bool>(PropertyId.Station_TraceabilitySystem, nVersion, ref _fieldTraceabilitySystem,
                            ((bool)(packet.NewValue)));
                        break;
                    case PropertyId.Station_HardwareConfiguration:
                        // Reference properties arrive as the target object's long OID. The setter
                        // receives the current id field by value, together with the reference
                        // field by reference.
                        SetVersionAndUpdateReference<HardwareConfiguration>(PropertyId.Station_HardwareConfiguration, nVersion,
                            ref _fieldHardwareConfiguration, _fieldHardwareConfigurationId, ((long)(packet.NewValue)));
                        break;
                    case PropertyId.Station_EnableAlternativeComponents:
                        SetVersionAndUpdate<bool>(PropertyId.Station_EnableAlternativeComponents, nVersion,
                            ref _fieldEnableAlternativeComponents, ((bool)(packet.NewValue)));
                        break;
                    case PropertyId.Station_OddShapedComponentOption:
                        SetVersionAndUpdate<bool>(PropertyId.Station_OddShapedComponentOption, nVersion, ref
                            _fieldOddShapedComponentOption, ((bool)(packet.NewValue)));
                        break;
                    case PropertyId.Station_ProvideVisionDumps:
                        SetVersionAndUpdate<bool>(PropertyId.Station_ProvideVisionDumps, nVersion, ref _fieldProvideVisionDumps,
                            ((bool)(packet.NewValue)));
                        break;
                    case PropertyId.Station_SoftwareVersion:
                        SetVersionAndUpdate<string>(PropertyId.Station_SoftwareVersion, nVersion, ref _fieldSoftwareVersion,
                            ((string)(packet.NewValue)));
                        break;
                    case PropertyId.Station_DefaultStationTopologyConfiguration:
                        SetVersionAndUpdate<StationTopologyConfiguration>(PropertyId.Station_DefaultStationTopologyConfiguration,
                            nVersion, ref _fieldDefaultStationTopologyConfiguration, ((StationTopologyConfiguration)(packet.NewValue)));
                        break;
                    case PropertyId.Station_IPName:
                        SetVersionAndUpdate<string>(PropertyId.Station_IPName, nVersion, ref _fieldIPName,
                            ((string)(packet.NewValue)));
                        break;
                    case PropertyId.Station_WhisperDownTheLine:
                        SetVersionAndUpdate<bool>(PropertyId.Station_WhisperDownTheLine, nVersion, ref _fieldWhisperDownTheLine,
                            ((bool)(packet.NewValue)));
                        break;
                    case PropertyId.Station_StaticVisionSystem:
                        // The static vision system reference is updated the same way as the
                        // hardware configuration, from a long OID in the packet.
                        SetVersionAndUpdateReference<StaticVisionSystem>(PropertyId.Station_StaticVisionSystem, nVersion,
                            ref _fieldStaticVisionSystem, _fieldStaticVisionSystemId, ((long)(packet.NewValue)));
                        break;
                    case PropertyId.Station_SetupCenterServicesWithoutVerification:
                        SetVersionAndUpdate<bool>(PropertyId.Station_SetupCenterServicesWithoutVerification,
                            nVersion, ref _fieldSetupCenterServicesWithoutVerification, ((bool)(packet.NewValue)));
                        break;
                    // Property ids not listed here go packet by packet to
                    // OnCustomProcessUpdateNotification, so the other packets in the notification
                    // still get processed.
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        /// <summary>
        /// Legacy int overload; widening the OID to long loses nothing, so it behaves exactly like
        /// the long version.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Searches this object's direct scope through InternalFindObject and returns null when
        /// nothing matches, logging the start and the result.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject objRetObject = null;
            // The start message is built only when debug logging is on; the result messages in
            // finally are written without that check.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }
            try
            {
                objRetObject = InternalFindObject(nOid);
                return objRetObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Station.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Finally also runs when InternalFindObject throws. In that case objRetObject is
                // still null, so a "did not find" line follows the error entry.
                if (objRetObject != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, objRetObject.GetType().Name,
                        ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }
        }

        /// <summary>
        /// Legacy int overload forwarding to the long FindObjectDeep.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same pattern as FindObject but through InternalFindObjectDeep, and wrapped in its own
        /// log context scope.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {

                IObject objRetObject = null;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
                }
                try
                {
                    objRetObject = InternalFindObjectDeep(nOid);
                    return objRetObject;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Station.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // As in FindObject, an exception leaves the result null, so this logs "did not
                    // find" after the error message.
                    if (objRetObject != null)
                    {
                        Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, objRetObject.GetType().Name,
                            ToString());
                    }
                    else
                    {
                        Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                    }
                }

            }
        }

        /// <summary>
        /// Adds child server objects to the caller's dictionary through
        /// InternalGetChildServerObjects, passing on the loaded-only flag and the hierarchy level
        /// unchanged.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
            Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // The null check runs before the try block, so the finally block's
                // dictServerObjects.Count can never meet a null dictionary.
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel,
                        ToString());
                }
                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Station.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // The count is the dictionary's total size, including entries the caller added
                    // beforehand, not just those added by this call.
                    Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded,
                        nHierarchyLevel, ToString(), dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Fills the caller's list through InternalGetChildSubObjects; unlike
        /// GetChildServerObjects, it opens no log context and writes no start or count messages.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Station.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Legacy int overload forwarding the widened id to the long FindServerObject overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
    }

}
