/*
 * Forwards station queries and offset updates to a remote service, and keeps the local copies of
 * the station's fields in step with server notifications. Each remote call opens a
 * TransactionScope on SessionInstance and converts its arguments to Int32 or Double. It then calls
 * the server inside a retry loop whose counter only the ReliableChannelHelper calls advance, and
 * commits the scope once the loop ends. Incoming create, delete and update notifications go to the
 * Comments and ExternalLinks collections or to the matching property field, and ids with no case
 * here go to the OnCustom hooks. The lookup and traversal overrides wrap Internal helpers with
 * logging and rethrow any exception after logging it.
 */
using System;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Summary description for Station.
    /// </summary>
    public sealed partial class Station :
        ServerObjectBase,
        IDownloadableDevice,
        IRestrictionTargetBase,
        IObject,
        IDeserializationCallback,
        IProxy,
        IUndo
    {
        /// <summary>
        /// Returns the configuration type of the station (Assembly, DCA, ...) based on the restrictions requested by the user
        /// </summary>
        /// <param name="stc">Station topology type for which restrictions have to be verified</param>
        /// <param name="sre">Restrictions to apply</param>
        /// <returns>Configuration type</returns>
        public ConfigureType GetConfiguredType(StationTopologyConfiguration stc, StationRestrictionElements sre)
        {
            // The outer try is there to log any exception that escapes the retry loop or the
            // transaction scope, and then rethrow it unchanged.
            try
            {
                // convert C# integer to OpenAccess p-integer
                Int32 _stc = (Int32)stc;
                // The server method takes Int32 parameters, so each enum is sent as its numeric
                // value rather than as the enum type.
                Int32 _sre = (Int32)sre;

                // creates the default return value 
                ConfigureType _retVal = ConfigureType.Undefined;
                // Holds the raw server result; if the loop ends without a successful call, it
                // stays 0 and that 0 is what gets cast to ConfigureType below.
                Int32 _retVal_Int = 0;

                // Commit is reached only after the loop; if an exception escapes the loop, the
                // using block disposes the scope without committing it.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    // The header has no increment: i changes only through the ref parameter of the
                    // ReliableChannelHelper calls, and a successful call leaves through break.
                    // With MaxNumberOfRetryAttempts of 3, for example, the loop stops once the
                    // helpers have raised i to 3, unless a call succeeds first.
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            // While the session is flagged as not alive, the server is not called;
                            // during initialization the call is attempted whatever the alive flag
                            // says.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // ForceCheckAlive receives i by ref, so this pass may count toward
                                // the limit; continue re-tests the loop condition without calling
                                // the server.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }

                            // calls the server method
                            _retVal_Int = GetChannel().GetConfiguredType_Int(this.OID, _stc, _sre);

                            // connection is alive
                            SessionInstance.IsServiceAlive = true;

                            // Reached only after the server call returned without throwing and the
                            // session was marked alive, so the result is kept and no further
                            // attempts are made.
                            break;
                        }
                        catch (CommunicationException ce)
                        {
                            // Only communication failures are retried. The helper is given i by
                            // ref and the session, so it can move the attempt count and session
                            // state before the next pass.
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            // A raw socket error is handled exactly like a WCF
                            // CommunicationException, so either one leads to another pass while i
                            // is below the limit.
                            ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
                        }
                    }
                    // convert OpenAccess p-integer into C# integer
                    _retVal = (ConfigureType)_retVal_Int;

                    // commits the transaction
                    scope.Commit();
                }
                // Returned only after the scope has been committed and disposed.
                return _retVal;
            }
            catch (Exception ex)
            {
                // Any exception type not caught in the loop lands here, including one raised by
                // Commit, by the retry helpers or by GetChannel.
                Logger.DoLog("Station.GetConfiguredType_Int(): Got exception!", Logger.LogLevel.Error, ex);
                // A bare throw keeps the original stack trace, so callers see the same exception
                // after it has been logged.
                throw;
            }
        }

        /// <summary>
        /// Returns the configuration type of the station (Assembly, DCA, ...) based on the restrictions requested by the user
        /// </summary>
        /// <param name="stc">Station topology type for which restrictions have to be verified</param>
        /// <param name="sre1">First Restrictions to apply</param>
        /// <param name="sre2">Second Restrictions to apply</param>
        /// <returns>Configuration type</returns>
        public ConfigureType GetConfiguredType( StationTopologyConfiguration stc, StationRestrictionElements sre1, StationRestrictionElements sre2)
        {
            // Same transaction and retry structure as the single-restriction overload, but both
            // restriction sets are sent to GetConfiguredType2_Int in one server call.
            try
            {
                // convert C# integer to OpenAccess p-integer
                Int32 _stc = (Int32)stc;
                Int32 _sre1 = (Int32)sre1;
                // Each restriction set is converted on its own, and the two keep their order, sre1
                // then sre2, in the server call.
                Int32 _sre2 = (Int32)sre2;

                // creates the default return value 
                ConfigureType _retVal = ConfigureType.Undefined;
                // Stays 0 when the loop exits without a successful call; that value is then cast
                // to ConfigureType.
                Int32 _retVal_Int = 0;

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    // As in the other methods, the counter moves only inside ReliableChannelHelper
                    // through the ref argument.
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                    // No server call happens on this pass; the next pass checks
                                    // both the counter and the alive flag again.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                    continue;
                                }

                                // calls the server method
                                _retVal_Int = GetChannel().GetConfiguredType2_Int(this.OID, _stc, _sre1, _sre2);

                                // connection is alive
                                SessionInstance.IsServiceAlive = true;

                                // Leaves the loop on the first call that returns without a
                                // communication error.
                                break;
                            }
                        catch (CommunicationException ce)
                        {
                            // Communication failures are retried while the helper leaves i below
                            // MaxNumberOfRetryAttempts.
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
                        }
                    }
                    // convert OpenAccess p-integer into C# integer
                    _retVal = (ConfigureType) _retVal_Int;

                    // commits the transaction
                    scope.Commit();
                }
                // The converted result is returned after Commit has run.
                return _retVal;
            }
            catch (Exception ex)
            {
                // Logs the failure and rethrows, so the transaction scope has already been
                // disposed uncommitted when the caller sees the exception.
                Logger.DoLog("Station.GetConfiguredType2_Int(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Returns if the default topology supports the requested restriction based on the configure type
        /// </summary>
        /// <param name="sre">Restrictions to apply</param>
        /// <param name="configureType">Configure type to check</param>
        /// <returns>Returns <value> true </value> if the Topology supports the requested input, <value> false </value> otherwise.</returns>
        public bool DefaultTopologySupports(StationRestrictionElements sre, ConfigureType configureType)
        {
            // Same retry and transaction pattern, but the server answers with a bool, so no enum
            // conversion of the result is needed.
            try
            {
                // convert C# integer to OpenAccess p-integer
                Int32 _sre = (Int32)sre;
                Int32 _configureType = (Int32)configureType;

                // creates the default return value 
                bool _retVal = false;
                // Starts as false, so a loop that ends without a successful call reports the
                // request as not supported.
                bool _retVal_bool = false;

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    // The loop ends on success through break, or when the retry helpers have
                    // pushed i up to MaxNumberOfRetryAttempts.
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                    // Skips the call while the session is flagged dead and not
                                    // initializing, and leaves ForceCheckAlive to update i.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                    continue;
                                }

                                // calls the server method
                                _retVal_bool = GetChannel().DefaultTopologySupports_Int(this.OID, _sre, _configureType);

                                // connection is alive
                                SessionInstance.IsServiceAlive = true;

                                // The server's answer is now in _retVal_bool and the session is
                                // flagged alive for later calls.
                                break;
                            }
                        catch (CommunicationException ce)
                        {
                            // Handles channel-level failures; any other exception leaves the loop
                            // and reaches the outer catch.
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            // Socket failures go through the same helper as channel failures.
                            ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
                        }
                    }
                    // Copied inside the scope, before Commit, so a throwing Commit means the
                    // caller never gets this value.
                    _retVal = _retVal_bool;

                    // commits the transaction
                    scope.Commit();
                }
                // Returned after the scope has been committed and disposed.
                return _retVal;
            }
            catch (Exception ex)
            {
                // Logs and rethrows without changing the exception.
                Logger.DoLog("Station.DefaultTopologySupports_Int(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Returns if the default topology supports the requested restriction based on the configure type
        /// </summary>
        /// <param name="sre1">First Restrictions to apply</param>
        /// <param name="sre2">Second Restrictions to apply</param>
        /// <param name="configureType">Configure type to check</param>
        /// <returns>Returns <value> true </value> if the Topology supports the requested input, <value> false </value> otherwise.</returns>
        public bool DefaultTopologySupports(StationRestrictionElements sre1, StationRestrictionElements sre2, ConfigureType configureType)
        {
            // Two-restriction form of DefaultTopologySupports, sent as one call to
            // DefaultTopologySupports2_Int.
            try
            {
                // convert C# integer to OpenAccess p-integer
                Int32 _sre1 = (Int32)sre1;
                Int32 _sre2 = (Int32)sre2;
                // The server call receives the values in the order sre1, sre2, configure type.
                Int32 _configureType = (Int32)configureType;

                // creates the default return value 
                bool _retVal = false;
                // Default answer of false if no call succeeds before the attempts run out.
                bool _retVal_bool = false;

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                    continue;
                                }

                                // calls the server method
                                _retVal_bool = GetChannel().DefaultTopologySupports2_Int(this.OID, _sre1,
                                                                                         _sre2, _configureType);

                                // connection is alive
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
                        }
                    }
                    // The bool from the last successful call, or false if none succeeded.
                    _retVal = _retVal_bool;

                    // commits the transaction
                    scope.Commit();
                }
                // Returned only on the normal path after Commit.
                return _retVal;
            }
            catch (Exception ex)
            {
                // Logs and rethrows, so the scope was disposed without Commit.
                Logger.DoLog("Station.DefaultTopologySupports2_Int(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Returns the offsets the station
        /// </summary>
        public void GetOffset(out double pdX, out double pdY, out double pdZ)
        {
            // Reads the station's X, Y and Z offsets from the server in one call, using the same
            // retry and transaction pattern.
            try
            {
                // The server writes the offsets into these locals through out parameters. They
                // start at 0 so they hold a value even when the loop ends without a successful
                // call.
                Double _pdX = 0;
                Double _pdY = 0;
                Double _pdZ = 0;

                // The out parameters are set before any remote work, so a caller whose retries all
                // fail without an exception receives 0, 0 and 0.
                pdX = 0;
                pdY = 0;
                pdZ = 0;

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                    // While the session is flagged dead and not initializing, this
                                    // pass skips the server and lets ForceCheckAlive adjust i.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                    continue;
                                }

                                // calls the server method
                                GetChannel().GetOffset(this.OID, out _pdX, out _pdY, out _pdZ);

                                // connection is alive
                                SessionInstance.IsServiceAlive = true;

                                // One successful call fills all three offsets, so the loop stops
                                // here.
                                break;
                            }
                        catch (CommunicationException ce)
                        {
                            // Failed attempts leave the locals as they were, and the loop tries
                            // again while i is still below the limit.
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
                        }
                    }
                    // The caller's out parameters get the values from the last successful call,
                    // copied before the scope is committed.
                    pdX = _pdX;
                    pdY = _pdY;
                    pdZ = _pdZ;

                    // commits the transaction
                    scope.Commit();
                }
            }
            catch (Exception ex)
            {
                // Logs and rethrows; the out parameters may already hold values set before the
                // failure.
                Logger.DoLog("Station.GetOffset(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Sets the offset of a station
        /// </summary>
        public void SetOffset(double dX, double dY, double dZ)
        {
            // Sends new X, Y and Z offsets to the server, then runs OnSetOffsetBusinessRuleCheck
            // with the caller's values.
            try
            {
                // The copies are what goes to the server, and the original parameters go to the
                // business rule check after the scope ends.
                Double _dX = dX;
                Double _dY = dY;
                Double _dZ = dZ;

                // The server update runs inside this scope, and the scope is committed only after
                // the retry loop ends.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    // A successful call leaves through break; otherwise only the helpers move i
                    // toward MaxNumberOfRetryAttempts.
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                    // Skips the server call while the service is flagged dead
                                    // outside initialization.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                    continue;
                                }

                                // calls the server method
                                GetChannel().SetOffset(this.OID, _dX, _dY, _dZ);

                                // connection is alive
                                SessionInstance.IsServiceAlive = true;

                                // The server accepted the offsets, so the loop stops and the scope
                                // is committed.
                                break;
                            }
                        catch (CommunicationException ce)
                        {
                            // Channel failures lead to another attempt as long as the helper
                            // leaves i below the limit.
                            ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            // Socket failures are retried the same way.
                            ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
                        }
                    }

                    // commits the transaction
                    scope.Commit();
                }
                // Runs only after the scope has been committed and disposed, and is skipped if
                // anything threw. It also runs when the loop ended without any successful call.
                this.OnSetOffsetBusinessRuleCheck(dX, dY, dZ);
            }
            
            catch (Exception ex)
            {
                // Any failure, including one from the business rule check, is logged and rethrown.
                Logger.DoLog("Station.SetOffset(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }

        }

        #region Private Methods

        /// <summary>
        /// Return the WCF-proxy of the server object
        /// </summary>
        private IStation GetChannel()
        {
            // A channel is fetched on every call, and on every retry pass, so each attempt uses
            // whatever IStation channel the session manager returns for SessionInstance at that
            // moment.
            return SessionManager.GetChannel<IStation>("IStation", SessionInstance);
        }

        #region IProxy Member

        /// <summary>
        /// Explicit IProxy member: code that holds this object as an IProxy gets the same IStation
        /// channel that GetChannel returns.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion IProxy Member

        #endregion Private Methods

        /// <summary>
        /// Routes a create notification by its association id. Comments and external links go to
        /// their own collections, and every other id goes to OnCustomProcessCreateNotification.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // AID_Int is cast to AssociationId; a number with no named member still reaches the
            // default case rather than failing.
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.Station_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;

                case AssociationId.Station_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;

                default:
                    this.OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Offers the deleted OID to each owned collection in turn and stops at the first that
        /// reports handling it. Only if neither does is the custom hook asked, and its answer is
        /// returned.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(Int32 nDeleteSubObjectOid)
        {
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;

            return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies the packets one by one in their stored order; an exception from one packet
        /// leaves the later packets unapplied.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // Each packet's version is passed with its new value to the update helper for that
                // property.
                Int32 _nVersion = packet.Version;

                // PropertyId_Int is cast to PropertyId; ids without a case fall through to the
                // custom hook.
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.Station_CanScanComponentBarcodes:
                        // Unboxing to Boolean needs a boxed Boolean; a boxed value of any other
                        // type throws InvalidCastException here.
                        SetVersionAndUpdate(PropertyId.Station_CanScanComponentBarcodes, _nVersion, ref _fieldCanScanComponentBarcodes, (Boolean)packet.NewValue);
                        break;

                    case PropertyId.Station_HasPCBBarcodeReadingSystem:
                        SetVersionAndUpdate(PropertyId.Station_HasPCBBarcodeReadingSystem, _nVersion, ref _fieldHasPCBBarcodeReadingSystem, (Boolean)packet.NewValue);
                        break;

                    case PropertyId.Station_OffsetX:
                        // Double properties need a boxed Double; a value sent as a boxed Int32,
                        // such as 5 instead of 5.0, throws InvalidCastException and stops the
                        // remaining packets.
                        SetVersionAndUpdate(PropertyId.Station_OffsetX, _nVersion, ref _fieldOffsetX, (Double)packet.NewValue);
                        break;

                    case PropertyId.Station_OffsetY:
                        SetVersionAndUpdate(PropertyId.Station_OffsetY, _nVersion, ref _fieldOffsetY, (Double)packet.NewValue);
                        break;

                    case PropertyId.Station_OffsetZ:
                        SetVersionAndUpdate(PropertyId.Station_OffsetZ, _nVersion, ref _fieldOffsetZ, (Double)packet.NewValue);
                        break;

                    case PropertyId.Station_SkipPCB:
                        // Unboxing to this enum also accepts a boxed value of the enum's
                        // underlying integer type.
                        SetVersionAndUpdate(PropertyId.Station_SkipPCB, _nVersion, ref _fieldSkipPCB, (SkipBoardWithUnknownBarcode)packet.NewValue);
                        break;

                    case PropertyId.Station_IPName:
                        // The string cast passes null through and throws InvalidCastException for
                        // a non-string value.
                        SetVersionAndUpdate(PropertyId.Station_IPName, _nVersion, ref _fieldIPName, (string)packet.NewValue);
                        break;

                    case PropertyId.Station_IPAddress:
                        SetVersionAndUpdate(PropertyId.Station_IPAddress, _nVersion, ref _fieldIPAddress, (Int32)packet.NewValue);
                        break;

                    case PropertyId.Station_FixedConveyorRailDefaultDistanceOffset:
                        SetVersionAndUpdate(PropertyId.Station_FixedConveyorRailDefaultDistanceOffset, _nVersion, ref _fieldFixedConveyorRailDefaultDistanceOffset, (Double)packet.NewValue);
                        break;

                    case PropertyId.Station_Allow407TraceSOKO:
                        SetVersionAndUpdate(PropertyId.Station_Allow407TraceSOKO, _nVersion, ref _fieldAllow407TraceSOKO, (Boolean)packet.NewValue);
                        break;

                    case PropertyId.Station_MaxNumberOfPlacementsPerGantry:
                        SetVersionAndUpdate(PropertyId.Station_MaxNumberOfPlacementsPerGantry, _nVersion, ref _fieldMaxNumberOfPlacementsPerGantry, (Int32)packet.NewValue);
                        break;

                    case PropertyId.Station_TraceabilitySystem:
                        SetVersionAndUpdate(PropertyId.Station_TraceabilitySystem, _nVersion, ref _fieldTraceabilitySystem, (Boolean)packet.NewValue);
                        break;

                    case PropertyId.Station_HardwareConfiguration:
                        // Reference properties carry an Int32 in the packet. That number goes to
                        // SetVersionAndUpdateReference, which gets the reference field by ref and
                        // its Id field by value.
                        SetVersionAndUpdateReference(PropertyId.Station_HardwareConfiguration, _nVersion, ref _fieldHardwareConfiguration, _fieldHardwareConfigurationId, (Int32)packet.NewValue);
                        break;

                    case PropertyId.Station_EnableAlternativeComponents:
                        SetVersionAndUpdate(PropertyId.Station_EnableAlternativeComponents, _nVersion, ref _fieldEnableAlternativeComponents, (Boolean)packet.NewValue);
                        break;

                    case PropertyId.Station_OddShapedComponentOption:
                        SetVersionAndUpdate(PropertyId.Station_OddShapedComponentOption, _nVersion, ref _fieldOddShapedComponentOption, (Boolean)packet.NewValue);
                        break;

                    case PropertyId.Station_SoftwareVersion:
                        SetVersionAndUpdate(PropertyId.Station_SoftwareVersion, _nVersion, ref _fieldSoftwareVersion, (string)packet.NewValue);
                        break;

                    case PropertyId.Station_DefaultStationTopologyConfiguration:
                        // Accepts a boxed StationTopologyConfiguration or a boxed value of its
                        // underlying integer type.
                        SetVersionAndUpdate(PropertyId.Station_DefaultStationTopologyConfiguration, _nVersion, ref _fieldDefaultStationTopologyConfiguration, (StationTopologyConfiguration)packet.NewValue);
                        break;

                    case PropertyId.Station_WhisperDownTheLine:
                        SetVersionAndUpdate(PropertyId.Station_WhisperDownTheLine, _nVersion, ref _fieldWhisperDownTheLine, (Boolean)packet.NewValue);
                        break;

                    case PropertyId.Station_StaticVisionSystem:
                        // Handled like HardwareConfiguration: an Int32 from the packet, applied
                        // through the reference helper together with the Id field.
                        SetVersionAndUpdateReference(PropertyId.Station_StaticVisionSystem, _nVersion, ref _fieldStaticVisionSystem, _fieldStaticVisionSystemId, (Int32)packet.NewValue);
                        break;

                    default:
                        // Property ids not listed above are handed to the custom hook, one packet
                        // at a time.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        /// <summary>
        /// Delegates the search by OID to InternalFindObject and logs whether anything was found.
        /// </summary>
        public override IObject FindObject(int nOid)
        {
            IObject _retVal = null;

            // The start message is guarded by IsDebugEnabled, but the outcome message in finally
            // is logged without that check.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }

            try
            {
                _retVal = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                // Logged at error level before the finally block adds its own outcome entry.
                Logger.DoLog("Station.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The finally block also runs after the catch rethrows; _retVal is still null
                // then, so a failed search is also logged as not finding the object.
                if (_retVal != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, _retVal.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }

            // Null when InternalFindObject found nothing for this OID.
            return _retVal;
        }

        /// <summary>
        /// Same logging pattern as FindObject, with the search done by InternalFindObjectDeep.
        /// </summary>
        public override IObject FindObjectDeep(int nOid)
        {
            IObject _retVal = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
            }

            try
            {
                // Any exception from the deep search is logged below and rethrown to the caller.
                _retVal = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Station.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Runs on both the normal and the exception path, so an error is followed by a
                // not-found entry.
                if (_retVal != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, _retVal.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                }
            }

            return _retVal;
        }

        /// <summary>
        /// Adds the child server objects to the caller's dictionary through
        /// InternalGetChildServerObjects, with logging around the call.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Checked before the try, so a missing dictionary throws ArgumentNullException without
            // an error log entry, and the finally block never dereferences null.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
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
                // Count is the dictionary's total, including any entries it held before this call,
                // not only those added here.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Fills the caller's list through InternalGetChildSubObjects, logging only when that call
        /// fails.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Checked before the try, so a null list is not logged as an error.
            if (childObjects == null) throw new ArgumentNullException("childObjects");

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
        /// Looks up by server object id rather than OID, with the same logging pattern as
        /// FindObject.
        /// </summary>
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject _retVal = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }

            try
            {
                // Null when no object matches nServerObjectId.
                _retVal = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Station.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (_retVal != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, _retVal.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }

            return _retVal;
        }

        /// <summary>
        /// Reports whether the OID is referenced anywhere below this station, as decided by
        /// InternalIsReferencedInHierarchy.
        /// </summary>
        public override bool IsReferencedInHierarchy(Int32 nOid)
        {
            bool _retVal = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
            }

            try
            {
                _retVal = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Station.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Also runs after an exception, when _retVal is still false, so the log shows
                // false even though no answer was returned.
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, _retVal, ToString());
            }

            return _retVal;
        }
    }
}
